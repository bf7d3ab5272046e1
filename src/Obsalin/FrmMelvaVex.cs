using Microsoft.Web.WebView2.Core;
using Mapster;
using Microsoft.Web.WebView2.Core.DevToolsProtocolExtension;
using Serenity.IO;
using Sunny.UI;
using System;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using WebView2.DevTools.Dom.Input;
using WebView2.DevTools.Dom.Page;
using ZXing.QrCode.Internal;

using System.Threading.Tasks;
using Obsalin.Shared;
using System.Drawing.Imaging;
using HttpHelpers;
using AngleSharp;

namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmMelvaVex : FrmWithCallBack
    {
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
                    iconNoResult = null;
                    notFoundText = null;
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
                    await GetList();

                    if (!Session.IsProcessing)
                        return;

                    lastProcess = 14;
                    var lastPage = pages.LastOrDefault();
                    if (lastPage != null)
                    {
                        await lastPage.ScrollIntoViewIfNeededAsync();
                    }

                    lastProcess = 15;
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
                    Session.Page++;
                    Session.ScrollKe = 1;

                    lastProcess = 18;
                    if (nextPage != null)
                    {
                        lastProcess = 19;

                        var sleepTime = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                        ShowWaiting(sleepTime);
                        await Task.Delay(sleepTime * 1000);

                        if (!Session.IsProcessing)
                            return;

                        lastProcess = 20;
                        AddLog($"{BaseConfig.Current.GoToPage}{Session.Page}");
                        await nextPage.ScrollIntoViewIfNeededAsync();
                        await nextPage.ClickAsync();
                        await Driver.WaitElementSafe(".g", true, 30000);

                        lastProcess = 21;
                        sleepTime = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                        ShowWaiting(sleepTime);
                        await Task.Delay(sleepTime * 1000);

                        lastProcess = 22;

                        // get page
                        var pageResult = await Driver.FindElementSafe(".jhp_result_0");
                        if (pageResult == null)
                        {
                            lastProcess = 23;
                            Session.IsStopScroll = true;
                            AddLog(BaseConfig.Current.ReachedLimitList, "ExecuteScriptAsync");
                            await GetList();
                            GetDetail();
                            return;
                        }
                        pageResult = null;
                    }
                    else
                    {
                        AddLog(BaseConfig.Current.LinkNextPageNotFound);
                    }
                    lastPage = null;
                    nextPage = null;
                }
                else
                {
                    Session.IsStopScroll = true;
                    AddLog(BaseConfig.Current.NoResultStop);
                    StopScrape();
                }

                lastProcess = 24;

                if (Session.IsStopScroll == false)
                    ScrollAndNextPage();
                pages = null;
            }
            catch (Exception ex)
            {
                AddLog(string.Format(BaseConfig.Current.ErrorWithAt, lastProcess, ex.Message));
                StopScrape();
            }
        }
    }
}
