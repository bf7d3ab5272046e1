using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Serves the stand-in site in its own process and points the program at it.</summary>
public class SiteFixture : IDisposable
{
    private readonly Process site;

    public SiteFixture()
    {
        // Binding port 0 lets the system pick a free port. The listener is stopped at once so the
        // site process can bind it.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        site = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(dir, "Site.exe")}\" http://127.0.0.1:{port}/ \"{Path.Combine(dir, "site.json")}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        // Blocks until the site prints its Serving line, which comes after its listener starts, so
        // no request goes out early.
        site.StandardOutput.ReadLine();
        App.SiteUrl = $"http://127.0.0.1:{port}";
    }

    public void Dispose() => site.Kill();
}

public class ScrapeTests : IClassFixture<SiteFixture>
{
    private static readonly CT Text = BaseConfig.Current;
    /// <summary>
    /// xUnit makes a new instance per test, so this count starts at 0 in each.
    /// </summary>
    private int dialogs;

    /// <summary>
    /// Searches child controls at every depth; Single throws unless exactly one control has the
    /// name.
    /// </summary>
    internal static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    /// <summary>While the form is there, each other window it opens is closed as a user would.</summary>
    internal static void CloseDialogs(Form form, Action closed)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
        // Every 100 ms, each open form other than the given one is closed and counted. ToList
        // copies the forms first, because closing one changes Application.OpenForms. Ticks only
        // come while the loop is pumped.
        timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).ToList().ForEach(f => { closed(); f.Close(); });
        form.Disposed += (s, e) => timer.Dispose();
    }

    /// <summary>Opens the main window with no waits, types the keyword and limit and presses Start;
    /// a dialog it opens is closed as a user would.</summary>
    private FrmMelvaVex Start(string keyword, int limit, Action<AppSettings> settings = null)
    {
        // Awaits in the form's handlers then resume on this thread, and Pump runs them through
        // DoEvents.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var form = new FrmMelvaVex();
        var cfg = form.Session.Cfg;
        // Every wait range is set to 0 before settings runs, so a test can raise just one range,
        // as the Stop test does.
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        settings?.Invoke(cfg);
        CloseDialogs(form, () => dialogs++);
        form.Show();
        Find<TextBox>(form, "Keyword").Text = keyword;
        Find<TextBox>(form, "TargetLimit").Text = limit.ToString();
        Find<Button>(form, "BtnStart").PerformClick();
        return form;
    }

    private static void Pump(Func<bool> done)
    {
        // Pumps every 5 ms for at most 30 seconds. Running out of time does not fail here; the
        // assertions that follow do.
        for (var until = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < until; Thread.Sleep(5))
            Application.DoEvents();
    }

    private FrmMelvaVex Scrape(string keyword, int limit, Action<AppSettings> settings = null)
    {
        var form = Start(keyword, limit, settings);
        Pump(() => !form.Session.IsProcessing);
        return form;
    }

    [Fact]
    public void ThreePageSearchCollectsEveryAdAndFetchesEachSellerOnce()
    {
        using var form = Scrape("car", 20);
        var session = form.Session;

        // Eight ads over pages of three fill pages 1 to 3. With 7 inserts and 1 update, one seller
        // appears on two ads, and Ravi's row keeps the later ad, /item/5.
        Assert.Equal(Enumerable.Range(1, 8).Select(i => "/item/" + i), session.Targets.Select(t => t.Url));
        Assert.Contains(session.Logs, l => l.Message == Text.GoToPage + 3);
        Assert.Equal(string.Format(Text.Counts, 7, 1, 0), session.Logs.Last().Message);
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, session.Results.Select(r => r.Id));
        var twoAds = session.Results.Single(r => r.Name == "Ravi");
        Assert.Equal(("8123400002", "/item/5"), (twoAds.Phone, twoAds.Url));
        Assert.Null(session.Results.Single(r => r.Name == "Vikram").Phone);
        Assert.Equal(7, Find<DataGridView>(form, "GridResults").Rows.Count);
        Assert.True(Find<Button>(form, "BtnStart").Enabled);
    }

    [Fact]
    public void LimitUnderTheAdsStopsAtTheLimit()
    {
        // A limit of 4 under eight ads keeps 4 targets and logs the limit with the Data noun.
        using var form = Scrape("car", 4);

        Assert.Equal(4, form.Session.Targets.Count);
        Assert.Contains(form.Session.Logs, l => l.Message == string.Format(Text.ReachedLimitTarget, 4, Text.Data));
        Assert.Equal(string.Format(Text.Counts, 4, 0, 0), form.Session.Logs.Last().Message);
    }

    [Fact]
    public void KeywordWithNoResultStopsWithAWarning()
    {
        // The site answers an empty search with only a jhp_result_0 div. The run ends on
        // NoResultStop, and exactly one extra window is closed.
        using var form = Scrape("nothing-like-this", 10);

        Assert.Empty(form.Session.Targets);
        Assert.Equal(Text.NoResultStop, form.Session.Logs.Last().Message);
        Assert.Equal(1, dialogs);
    }

    [Fact]
    public void SellerThatCanNotBeFetchedStopsWithTheError()
    {
        using var form = Scrape("scooter", 10);

        // Formatting with "" leaves "Error at step 2: ", so only the step is checked, not the
        // error text.
        Assert.StartsWith(string.Format(Text.ErrorWithAt, 2, ""), form.Session.Logs.Last().Message);
        Assert.Empty(form.Session.Results);
    }

    [Fact]
    public void StopEndsARunningScrape()
    {
        // A one-second detail wait keeps the run going long enough for Stop to be pressed once
        // IsStopScroll is set.
        using var form = Start("car", 20, cfg => cfg.IntervalDetailMin = cfg.IntervalDetailMax = 1);
        Pump(() => form.Session.IsStopScroll);

        Find<Button>(form, "BtnStop").PerformClick();
        // Checked right after the click and before any pumping, so Stop must clear IsProcessing at
        // once.
        Assert.False(form.Session.IsProcessing);
        Pump(() => form.Session.Logs.Last().Message.StartsWith("Done"));

        Assert.Equal(string.Format(Text.Counts, 0, 0, 0), form.Session.Logs.Last().Message);
        Assert.Empty(form.Session.Results);
    }

    [Fact]
    public void FiltersIgnoreOrSkipWhatTheyName()
    {
        using var form = Scrape("car", 20, cfg =>
        {
            cfg.IsSaveOnlyHasPhone = true;
            cfg.FilterPhoneInitial = "98,";
            cfg.PhoneFormat = "+91";
            // The two blocked URLs are separated by a CRLF. Six targets are left, and 2 inserted,
            // 1 updated and 3 ignored account for all six. Both phones kept get the +91 prefix.
            cfg.FilterUrls = "/item/7\r\n/item/8";
        });
        var session = form.Session;

        Assert.Equal(6, session.Targets.Count);
        Assert.DoesNotContain(session.Targets, t => t.Url == "/item/7" || t.Url == "/item/8");
        Assert.Equal(string.Format(Text.Counts, 2, 1, 3), session.Logs.Last().Message);
        Assert.Equal(new[] { "+918123400002", "+917000000005" }, session.Results.Select(r => r.Phone));
    }
}
