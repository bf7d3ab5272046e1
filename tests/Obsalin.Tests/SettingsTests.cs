/*
 * Drives the settings dialog against a fresh AppSession holding default AppSettings. Each test
 * types into named controls, presses OK or Reset, then reads back session.Cfg or the controls.
 * xUnit builds a new instance per test, so every test gets its own session and dialog, and Dispose
 * removes the dialog.
 */
using System;
using System.Windows.Forms;
using Obsalin;
using Xunit;

public class SettingsTests : IDisposable
{
    private static readonly CT Text = BaseConfig.Current;
    private readonly AppSession session = new AppSession("", "", new AppSettings());
    private readonly FrmMelvaVexSetting dialog;

    public SettingsTests()
    {
        dialog = new FrmMelvaVexSetting(session);
        dialog.Show();
    }

    public void Dispose() => dialog.Dispose();

    /// <summary>
    /// Reuses ScrapeTests.Find, which throws unless exactly one control has the name.
    /// </summary>
    private T Find<T>(string name) where T : Control => ScrapeTests.Find<T>(dialog, name);

    private void Type(string box, string text) => Find<TextBox>(box).Text = text;

    [Fact]
    public void OkPutsEveryFieldIntoTheSettings()
    {
        // The wait labels show the GetList and GetDetail texts.
        Assert.Equal((Text.GetList, Text.GetDetail), (Find<Label>("LblIntervalList").Text, Find<Label>("LblIntervalDetail").Text));
        Find<ComboBox>("PhoneFormat").SelectedItem = "91";
        Type("FilterPhoneInitial", "98,70");
        Find<CheckBox>("IsSaveOnlyHasPhone").Checked = true;
        Type("IntervalListMin", "2");
        Type("IntervalListMax", "3");
        Type("IntervalNextPageMin", "4");
        Type("IntervalNextPageMax", "5");
        Type("IntervalDetailMin", "6");
        Type("IntervalDetailMax", "7");
        Type("FilterUrls", "/item/7");

        // After OK, all ten fields are read from session.Cfg, the six waits in order 2 to 7.
        Find<Button>("btnOK").PerformClick();

        var cfg = session.Cfg;
        Assert.Equal(("91", "98,70", true, "/item/7"), (cfg.PhoneFormat, cfg.FilterPhoneInitial, cfg.IsSaveOnlyHasPhone, cfg.FilterUrls));
        Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 },
            new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
    }

    [Fact]
    public void ResetShowsTheDefaults()
    {
        Find<ComboBox>("PhoneFormat").SelectedItem = "0";
        Type("FilterPhoneInitial", "98");
        Find<CheckBox>("IsSaveOnlyHasPhone").Checked = true;
        Type("IntervalDetailMax", "9");
        Type("FilterUrls", "/item/1");

        Find<Button>("BtnReset").PerformClick();

        // Expected values come from a new AppSettings rather than fixed numbers, so the test
        // follows any change to the defaults.
        var defaults = new AppSettings();
        // -1 means no phone format is selected after Reset.
        Assert.Equal(-1, Find<ComboBox>("PhoneFormat").SelectedIndex);
        Assert.Equal(defaults.FilterPhoneInitial, Find<TextBox>("FilterPhoneInitial").Text);
        Assert.False(Find<CheckBox>("IsSaveOnlyHasPhone").Checked);
        Assert.Equal(defaults.IntervalDetailMax.ToString(), Find<TextBox>("IntervalDetailMax").Text);
        Assert.Equal(defaults.FilterUrls, Find<TextBox>("FilterUrls").Text);
    }

    [Fact]
    public void AnEmptyWaitLeavesEveryWaitAsItWasAndWarns()
    {
        var warnings = 0;
        // Counts the windows the dialog opens. Each is closed as a user would close it, and the
        // dialog itself is never counted.
        ScrapeTests.CloseDialogs(dialog, () => warnings++);
        Type("IntervalListMax", "4");
        Type("IntervalNextPageMin", "");
        Type("IntervalDetailMax", "8");

        // IntervalListMax (4) and IntervalDetailMax (8) were typed validly, yet with one wait left
        // empty all three stay at their defaults and one warning appears.
        Find<Button>("btnOK").PerformClick();

        var defaults = new AppSettings();
        Assert.Equal(defaults.IntervalListMax, session.Cfg.IntervalListMax);
        Assert.Equal(defaults.IntervalNextPageMin, session.Cfg.IntervalNextPageMin);
        Assert.Equal(defaults.IntervalDetailMax, session.Cfg.IntervalDetailMax);
        Assert.Equal(1, warnings);
    }

    [Fact]
    public void PreviewFollowsThePhoneInitials()
    {
        var preview = Find<Label>("FilterPhoneInitialInfo");
        Find<ComboBox>("PhoneFormat").SelectedItem = "+91";
        Type("FilterPhoneInitial", "98");
        // The preview label is rebuilt on each edit: it holds the current initials, drops the
        // earlier ones, and ends with the PhoneInitial text.
        Assert.Contains("98", preview.Text);

        Type("FilterPhoneInitial", "70");

        Assert.Contains("70", preview.Text);
        Assert.DoesNotContain("98", preview.Text);
        Assert.EndsWith(Text.PhoneInitial, preview.Text);
    }
}
