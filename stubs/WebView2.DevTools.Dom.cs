// Stand-in for the WebView2 browser and its DevTools DOM library, neither of which runs here:
// pages are loaded and queried with AngleSharp, and nothing is rendered.
using System;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;

namespace WebView2.DevTools.Dom
{
    public class WebView2DevToolsContext
    {
        private readonly IBrowsingContext browser = BrowsingContext.New(Configuration.Default.WithDefaultLoader());
        private IDocument document;

        public async Task NavigateAsync(string url) => document = await browser.OpenAsync(url);

        public Task<HtmlElement> QuerySelectorAsync(string selector) => Task.FromResult(Wrap(document?.QuerySelector(selector)));

        public Task<HtmlElement[]> QuerySelectorAllAsync(string selector) =>
            Task.FromResult(document?.QuerySelectorAll(selector).Select(Wrap).ToArray() ?? new HtmlElement[0]);

        /// <summary>The page is loaded whole before this is called, so an absent element never comes.</summary>
        public async Task<HtmlElement> WaitForSelectorAsync(string selector, bool visible, int timeout) =>
            await QuerySelectorAsync(selector) ?? throw new TimeoutException($"Waiting for selector `{selector}` failed: timeout {timeout}ms exceeded");

        private HtmlElement Wrap(IElement element) => element == null ? null : new HtmlElement(this, element);
    }

    public class HtmlElement
    {
        private readonly WebView2DevToolsContext context;
        private readonly IElement element;

        internal HtmlElement(WebView2DevToolsContext context, IElement element)
        {
            this.context = context;
            this.element = element;
        }

        public Task ClickAsync() => element is IHtmlAnchorElement anchor ? context.NavigateAsync(anchor.Href) : Task.CompletedTask;

        public Task ScrollIntoViewIfNeededAsync() => Task.CompletedTask;

        public Task<string> GetAttributeAsync(string name) => Task.FromResult(element.GetAttribute(name));
    }
}
