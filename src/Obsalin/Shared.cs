using System;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin.Shared
{
    public class RandomGenerator
    {
        private static readonly Random Random = new Random();

        /// <summary>A number from min to max, both included.</summary>
        public int RandomNumber(int min, int max) => Random.Next(min, max + 1);
    }

    public static class DriverExtensions
    {
        /// <summary>The element, or null when it is absent or the page can't be asked.</summary>
        public static async Task<HtmlElement> FindElementSafe(this WebView2DevToolsContext driver, string selector)
        {
            try { return await driver.QuerySelectorAsync(selector); }
            catch { return null; }
        }

        public static async Task<HtmlElement> WaitElementSafe(this WebView2DevToolsContext driver, string selector, bool visible, int timeout)
        {
            try { return await driver.WaitForSelectorAsync(selector, visible, timeout); }
            catch { return null; }
        }
    }
}
