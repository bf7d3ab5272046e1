/*
 * Drives a search-and-collect run in an embedded WebView2 page, then fetches each collected
 * seller's details over HTTP into a results grid. A click on Start resets the shared Session and
 * opens the search page. ScrollAndNextPage then runs in rounds: it waits, checks for end-of-list
 * markers, gathers anchors through GetList and moves to the next page. When the list ends or the
 * target limit is reached, GetDetail turns the targets into leads. Every method reads and writes
 * the same Session object, and StopScrape clears its flags so that pending waits and loops end at
 * their next check.
 */
using Microsoft.Web.WebView2.Core;
using Mapster;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using ZXing.QrCode.Internal;

using System.Threading.Tasks;
using Obsalin.Shared;
using System.Drawing.Imaging;
using AngleSharp;
using Newtonsoft.Json;

namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmMelvaVex : FrmWithCallBack
    {
        /// <summary>
        /// One static client, shared by all instances of the form, serves every seller request.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// Holds all run state: keyword, limit, seen URLs, targets, page and scroll counters, stop
        /// flags, results, counts and logs.
        /// </summary>
        public AppSession Session { get; } = new AppSession("", "", new AppSettings());
        /// <summary>
        /// The browser page that is navigated, queried, scrolled and clicked.
        /// </summary>
        public WebView2DevToolsContext Driver { get; } = new WebView2DevToolsContext();

        public FrmMelvaVex()
        {
            InitializeComponent();
            // Adds the form to App.TranslateForms, then applies the current texts once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        public void TranslateForm()
        {
            // Reads the active CT text set, so calling this again after that set changes relabels
            // the form.
            var text = BaseConfig<CT>.Current;
            Text = text.Title;
            LblKeyword.Text = text.Keyword;
            LblLimit.Text = text.Limit;
            BtnStart.Text = text.Start;
            BtnStop.Text = text.Stop;
            BtnSettings.Text = text.Settings;
        }

        private async void BtnStart_Click(object sender, EventArgs e)
        {
            try
            {
                Session.SearchKeyword = Keyword.Text;
                // Non-numeric input throws here, which the catch logs as step 0 before stopping.
                Session.TargetLimit = Convert.ToInt32(TargetLimit.Text);
                // Clearing the seen URLs means links from an earlier run are not treated as
                // duplicates.
                Session.Targets.Clear();
                Session.ListIds.Clear();
                Session.Page = 1;
                Session.ScrollKe = 1;
                Session.IsStopScroll = false;
                Session.IsProcessing = true;
                BtnStart.Enabled = false;
                BtnStop.Enabled = true;
                // The keyword is escaped for the path, so "red car" becomes "red%20car".
                await Driver.NavigateAsync($"{App.SiteUrl}/items/q-{Uri.EscapeDataString(Session.SearchKeyword)}");
            }
            catch (Exception ex)
            {
                AddLog(string.Format(BaseConfig.Current.ErrorWithAt, 0, ex.Message));
                StopScrape();
                return;
            }
            // Reached only when navigation succeeded, because the catch returns.
            await ScrollAndNextPage();
        }

        private void BtnStop_Click(object sender, EventArgs e) => StopScrape();

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            using (var setting = new FrmMelvaVexSetting(Session))
                setting.ShowDialog(this);
        }

        /// <summary>
        /// With IsProcessing false, loops exit at their next check, and with IsStopScroll true the
        /// current round does not schedule another.
        /// </summary>
        public void StopScrape()
        {
            Session.IsProcessing = false;
            Session.IsStopScroll = true;
            BtnStart.Enabled = true;
            BtnStop.Enabled = false;
        }

        public void AddLog(string message, string process = "")
        {
            var log = new Log { Time = DateTime.Now, Message = message, Process = process };
            Session.Logs.Add(log);
            ListLog.Items.Add($"{log.Time:HH:mm:ss} {message}");
            // Keeps the newest entry in view.
            ListLog.TopIndex = ListLog.Items.Count - 1;
        }

        public void ShowWaiting(int seconds) => LblStatus.Text = string.Format(BaseConfig.Current.Waiting, seconds);

        /// <summary>
        /// The ads of the page; each new one whose URL holds no blocked line becomes a target while
        /// the targets are under the limit.
        /// </summary>
        private async Task<List<WebView2.DevTools.Dom.HtmlElement>> GetList()
        {
            // Blocked fragments are given one per line, and blank lines are dropped, so an empty
            // setting blocks nothing.
            var blocked = Session.Cfg.FilterUrls.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var ads = (await Driver.QuerySelectorAllAsync(".g a")).ToList();
            foreach (var ad in ads)
            {
                // The limit is checked before each anchor, so with a limit of 0 no target is
                // added.
                if (Session.Targets.Count >= Session.TargetLimit)
                    break;
                var url = await ad.GetAttributeAsync("href");
                // The block test is a substring match: a fragment "promo" skips ".../promo-12". A
                // URL already seen is also skipped.
                if (Session.ListIds.Contains(url) || blocked.Any(url.Contains))
                    continue;
                Session.ListIds.Add(url);
                Session.Targets.Add(new LeadTarget { Url = url, UserId = await ad.GetAttributeAsync("data-user") });
            }
            // Returns every anchor on the page, not only the new ones, and the caller uses that
            // count to judge whether the page has results.
            return ads;
        }

        /// <summary>
        /// Fetches each target's seller into a lead: ignored without a phone when only those are
        /// saved, or when the phone starts with a filtered initial; a seller already there is replaced.
        /// </summary>
        private async void GetDetail()
        {
            // Records the step reached, so the error log shows where a failure happened.
            var lastProcess = 0;
            try
            {
                // Iterates over a copy of the targets.
                foreach (var target in Session.Targets.ToList())
                {
                    lastProcess = 1;
                    if (!Session.IsProcessing)
                        break;
                    // Waits a random number of seconds between the configured bounds, then
                    // rechecks IsProcessing so that Stop pressed during the wait takes effect.
                    var sleepTime = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
                    ShowWaiting(sleepTime);
                    await Task.Delay(sleepTime * 1000);
                    if (!Session.IsProcessing)
                        break;

                    lastProcess = 2;
                    var json = await Http.GetStringAsync($"{App.SiteUrl}/api/users/{target.UserId}");
                    var user = JsonConvert.DeserializeObject<OlxUser>(json).data;

                    lastProcess = 3;
                    var lead = new Lead { Id = user.id.ToString(), Name = user.name, Url = target.Url };
                    if (!string.IsNullOrEmpty(user.phone))
                        lead.Phone = Session.Cfg.PhoneFormat + user.phone;
                    var initials = Session.Cfg.FilterPhoneInitial.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    // Initials are tested against the raw phone, not the prefixed one. With
                    // initials "9,8", a raw phone "812" is ignored.
                    if ((Session.Cfg.IsSaveOnlyHasPhone && lead.Phone == null) || (lead.Phone != null && initials.Any(user.phone.StartsWith)))
                    {
                        Session.JmlIgnored++;
                        continue;
                    }

                    lastProcess = 4;
                    // A seller is matched by Id, so a repeat replaces the earlier lead and counts
                    // as an update.
                    var index = Session.Results.FindIndex(r => r.Id == lead.Id);
                    if (index >= 0)
                    {
                        Session.Results[index] = lead;
                        Session.JmlUpdate++;
                    }
                    else
                    {
                        Session.Results.Add(lead);
                        Session.JmlInsert++;
                    }
                    // A fresh list is bound each time, which makes the grid show the changed
                    // results.
                    GridResults.DataSource = Session.Results.ToList();
                }
                // Runs after the loop ends, including after a break caused by Stop, and logs the
                // insert, update and ignore counts.
                AddLog(string.Format(BaseConfig.Current.Counts, Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored));
                StopScrape();
            }
            catch (Exception ex)
            {
                AddLog(string.Format(BaseConfig.Current.ErrorWithAt, lastProcess, ex.Message));
                StopScrape();
            }
        }

        /// <summary>
        /// One round of the list stage: it waits, checks for end conditions, collects anchors and
        /// moves to the next page. If scrolling has not been stopped, it starts the next round
        /// itself.
        /// </summary>
        private async Task ScrollAndNextPage()
        {
            var lastProcess = 0;
            try
            {
                lastProcess = 1;
                Session.LastProcess = DateTime.Now.ToString();
                lastProcess = 2;
                if (Session.IsStopScroll != true)
                {
                    lastProcess = 3;
                    // The delay uses the list interval bounds.
                    var sleepTime = new RandomGenerator().RandomNumber(Session.Cfg.IntervalListMin,Session.Cfg.IntervalListMax);
                    ShowWaiting(sleepTime);
                    await Task.Delay(sleepTime * 1000);

                    lastProcess = 4;
                    // ICON noresult
                    var iconNoResult = await Driver.FindElementSafe(".jhp_result_0");
                    if (iconNoResult != null)
                    {
                        lastProcess = 5;
                        StopScrape();
                        AddLog(BaseConfig.Current.NoResultStop, "ExecuteScriptAsync");
                        ShowWarningDialog(BaseConfig.Current.NoResultStop);
                        return;
                    }

                    lastProcess = 6;
                    // text not found
                    var notFoundText = await Driver.FindElementSafe("search-page-empty-box");
                    // When this element is absent, the list is treated as finished: the remaining
                    // anchors are collected and the detail stage starts.
                    if (notFoundText == null)
                    {
                        lastProcess = 7;
                        Session.IsStopScroll = true;
                        AddLog(BaseConfig.Current.ReachedLimitList, "ExecuteScriptAsync");
                        await GetList();
                        GetDetail();
                        return;
                    }

                    lastProcess = 8;
                    // After more than 1000 scrolls, the list stage ends and the detail stage
                    // starts.
                    if (Session.ScrollKe > 1000)
                    {
                        lastProcess = 9;
                        Session.IsStopScroll = true;
                        AddLog(string.Format(BaseConfig.Current.ReachedLimitScroll, Session.ScrollKe));
                        await GetList();
                        GetDetail();
                        return;
                    }

                    if (!Session.IsProcessing)
                        return;

                    lastProcess = 10;
                    if (notFoundText != null)
                    {
                        await notFoundText.ScrollIntoViewIfNeededAsync();
                    }
                }

                lastProcess = 11;

                // get page
                var pages = await GetList();
                var pageCount = pages.Count;
                if (Session.IsDebug)
                    AddLog(string.Format(BaseConfig.Current.GetPages, Session.Page, pageCount, Session.Targets.Count), "GetPages");

                lastProcess = 12;
                if (pageCount > 0)
                {
                    lastProcess = 13;
                    // Collects again. Seen URLs are skipped, so only anchors that appeared since
                    // the previous call are added.
                    await GetList();

                    if (!Session.IsProcessing)
                        return;

                    lastProcess = 14;
                    var lastPage = pages.LastOrDefault();
                    if (lastPage != null)
                    {
                        // Scrolling to the last anchor brings later items into view.
                        await lastPage.ScrollIntoViewIfNeededAsync();
                    }

                    lastProcess = 15;
                    // Once the limit is reached, scrolling stops and the detail stage runs.
                    if (Session.Targets.Count >= Session.TargetLimit)
                    {
                        Session.IsStopScroll = true;
                        AddLog(string.Format(BaseConfig.Current.ReachedLimitTarget, Session.TargetLimit, BaseConfig.Current.Data), "GetPages");
                        GetDetail();
                        return;
                    }

                    lastProcess = 16;
                    var nextPage = await Driver.FindElementSafe(".jhp_nav_btn__next");

                    lastProcess = 17;
                    // The page number is increased before checking whether a next link exists, and
                    // the scroll count restarts at 1.
                    Session.Page++;
                    Session.ScrollKe = 1;

                    lastProcess = 18;
                    if (nextPage != null)
                    {
                        lastProcess = 19;

                        // Waits a random next-page interval before clicking and rechecks
                        // IsProcessing afterwards.
                        var sleepTime = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                        ShowWaiting(sleepTime);
                        await Task.Delay(sleepTime * 1000);

                        if (!Session.IsProcessing)
                            return;

                        lastProcess = 20;
                        AddLog($"{BaseConfig.Current.GoToPage}{Session.Page}");
                        await nextPage.ScrollIntoViewIfNeededAsync();
                        await nextPage.ClickAsync();
                        // Waits up to 30000 ms for the result anchors to appear on the new page.
                        await Driver.WaitElementSafe(".g", true, 30000);

                        lastProcess = 21;
                        sleepTime = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                        ShowWaiting(sleepTime);
                        await Task.Delay(sleepTime * 1000);

                        lastProcess = 22;

                        // get page
                        var pageResult = await Driver.FindElementSafe(".jhp_result_0");
                        if (pageResult != null)
                        {
                            lastProcess = 23;
                            Session.IsStopScroll = true;
                            AddLog(BaseConfig.Current.ReachedLimitList, "ExecuteScriptAsync");
                            await GetList();
                            GetDetail();
                            return;
                        }
                    }
                    else
                    {
                        // Only logs; IsStopScroll stays false, so another round follows.
                        AddLog(BaseConfig.Current.LinkNextPageNotFound);
                    }
                }
                else
                {
                    // A page with no anchors ends the run without a detail stage.
                    Session.IsStopScroll = true;
                    AddLog(BaseConfig.Current.NoResultStop);
                    StopScrape();
                }

                lastProcess = 24;

                // The next round is started without being awaited.
                if (Session.IsStopScroll == false)
                    ScrollAndNextPage();
            }
            catch (Exception ex)
            {
                // Logs the last step reached with the error message and stops the run.
                AddLog(string.Format(BaseConfig.Current.ErrorWithAt, lastProcess, ex.Message));
                StopScrape();
            }
        }
    }
}
