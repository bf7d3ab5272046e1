// Stand-in for the classifieds site: serves its search pages and seller profiles from site.json.
// Run as: mono Site.exe http://127.0.0.1:PORT/ site.json
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

internal static class Site
{
    private const int PageSize = 3;

    private static void Main(string[] args)
    {
        var site = JObject.Parse(File.ReadAllText(args[1]));
        var listener = new HttpListener();
        listener.Prefixes.Add(args[0]);
        listener.Start();
        Console.WriteLine("Serving " + args[0]);
        while (true)
        {
            var context = listener.GetContext();
            var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            string body = null, type = "text/html";
            if (path.StartsWith("/items/q-"))
                body = SearchPage(site, path.Substring("/items/q-".Length), int.TryParse(context.Request.QueryString["page"], out var page) ? page : 1);
            else if (path.StartsWith("/api/users/"))
            {
                var user = site["users"].FirstOrDefault(u => (string)u["id"] == path.Substring("/api/users/".Length));
                if (user != null)
                    (body, type) = (new JObject { ["data"] = user }.ToString(), "application/json");
            }
            var bytes = Encoding.UTF8.GetBytes(body ?? "Not found");
            context.Response.StatusCode = body == null ? 404 : 200;
            context.Response.ContentType = type + "; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    /// <summary>The ads whose title holds the keyword, a page of them, and the link on while more follow.</summary>
    private static string SearchPage(JObject site, string keyword, int page)
    {
        var ads = site["ads"].Where(ad => ((string)ad["title"]).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        var html = new StringBuilder("<html><body>");
        if (ads.Count == 0)
            html.Append("<div class=\"jhp_result_0\"></div>");
        foreach (var ad in ads.Skip((page - 1) * PageSize).Take(PageSize))
            html.Append($"<div class=\"g\"><a href=\"/item/{ad["id"]}\" data-user=\"{ad["user"]}\">{WebUtility.HtmlEncode((string)ad["title"])}</a></div>");
        if (page * PageSize < ads.Count)
            html.Append($"<search-page-empty-box></search-page-empty-box><a class=\"jhp_nav_btn__next\" href=\"/items/q-{Uri.EscapeDataString(keyword)}?page={page + 1}\">Next</a>");
        return html.Append("</body></html>").ToString();
    }
}
