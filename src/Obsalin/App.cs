/*
 * Keeps the site address for the whole process, a console debug writer, and the plain records for
 * leads, lead targets and log lines. Program's first argument or the test fixture replaces the
 * address before a scrape starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// Static, so one assignment holds for every later reader in the process.
        /// </summary>
        public static string SiteUrl { get; set; } = "https://www.olx.in";
        public static List<Form> TranslateForms { get; } = new List<Form>();

        public static void Debug(string message) => Console.WriteLine(message);
    }

    public class FrmWithCallBack : Sunny.UI.UIForm { }

    public class Lead
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
    }

    public class LeadTarget
    {
        public string Url { get; set; }
        public string UserId { get; set; }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }
        public string Process { get; set; }
    }
}
