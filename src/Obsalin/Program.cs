using System;
using System.Windows.Forms;

namespace Obsalin
{
    internal static class Program
    {
        /// <summary>The first argument, when given, is the address of the site to scrape.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 0) App.SiteUrl = args[0];
            Application.EnableVisualStyles();
            Application.Run(new FrmMelvaVex());
        }
    }
}
