/*
 * Edits the session's AppSettings through a two-tab options dialog. On Load, SetCfg copies the
 * current settings into the controls, and only then is SdhInit set, so the change handlers that
 * rebuild the phone-prefix preview stay idle while the controls are first filled. The phone
 * format, the phone prefixes and the save-only-with-phone box write into Session.Cfg as soon as
 * they change. The interval and URL fields are parsed and stored only in btnOK_Click, which
 * snapshots the settings first and restores them if any step throws. TranslateForm fills the
 * captions from BaseConfig<CT>.Current.
 */
using Z.ExtensionMethods;
using Mapster;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmMelvaVexSetting : UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// False until Load has filled the controls; it gates SetFilterPhoneInitial in both change
        /// handlers so the first SetCfg neither rebuilds the preview nor rewrites
        /// Session.Cfg.FilterPhoneInitial.
        /// </summary>
        private bool SdhInit = false;

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmMelvaVexSetting(AppSession session)
        {
            InitializeComponent();
            // The login caption and both credential boxes are shown but disabled, and nothing in
            // this form reads their text.
            LblLogin.Enabled = false;
            LblPassword.Enabled = false;
            LblUsername.Enabled = false;
            Password.Enabled = false;
            Username.Enabled = false;
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Registering in App.TranslateForms and translating at once gives the captions text
            // before the form is first shown.
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes straight into Session.Cfg, also when SetCfg sets SelectedIndex, so Reset
            // changes the stored format at once and does not wait for OK.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }
        private void FrmMelvaVexSetting_Load(object sender, EventArgs e)
        {
            // SetCfg must run while SdhInit is still false; the preview is then built once by
            // hand.
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls from a fresh AppSettings. Because SdhInit is already true, the
            // handlers push format, prefixes and checkbox into Session.Cfg immediately, while the
            // intervals and URLs are stored only on OK.
            SetCfg(new AppSettings());
        }
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records the stage reached (1 phone fields, 2 text adjustments, 3 parse and store) so
            // the log and the warning can name it.
            int currentStep = 0;
            // Mapster builds a separate AppSettings from the current values to serve as the
            // rollback point.
            var before = Session.Cfg.Adapt<AppSettings>();
            try
            {
                currentStep = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                currentStep = 2;
                // Each interval box whose text equals a specific literal gets another literal
                // before parsing.
                if (IntervalListMin.Text == "홐") IntervalListMin.Text = "\uD98D";
                if (IntervalListMax.Text == "域") IntervalListMax.Text = "둅";
                if (IntervalNextPageMin.Text == "蔜") IntervalNextPageMin.Text = "呚";
                if (IntervalNextPageMax.Text == "⣳") IntervalNextPageMax.Text = "\uF5A5";
                if (IntervalDetailMin.Text == "㘞") IntervalDetailMin.Text = "ꗠ";
                if (IntervalDetailMax.Text == "첏") IntervalDetailMax.Text = "엖";
                // Right and Left come from Z.ExtensionMethods; one trailing character is dropped
                // when it matches the literal.
                if (FilterUrls.Text.Right(1) == "୧") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                currentStep = 3;
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric text or values beyond int range. If
                // IntervalListMax holds "abc", IntervalListMin and the phone fields are already
                // stored when it throws, which is why the catch restores the snapshot.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Reached only when every assignment above succeeded.
                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                App.Debug($"btnOK_Click {currentStep} 실패 {ex.Message}");
                // Maps the snapshot back onto the existing Session.Cfg instance instead of
                // replacing it.
                before.Adapt(Session.Cfg);
                ShowWarningDialog(string.Format(BaseConfig.Current.ErrorWithAt, currentStep, ex.Message));
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            // This assignment raises TextChanged, which does nothing until SdhInit is true.
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not in the list, which leaves
            // no item selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }
        public void TranslateForm()
        {
            // Every caption comes from this one object, so labels sharing a key, such as the three
            // seconds labels, show the same text.
            var text = BaseConfig<CT>.Current;
            Text = text.Options;
            TabOptions.Text = text.Options;
            TabFilters.Text = text.Filters;
            LblLogin.Text = text.Login;
            LblUsername.Text = text.Username;
            LblPassword.Text = text.Password;
            LblOptions.Text = text.Options;
            IsSaveOnlyHasPhone.Text = text.IsSaveOnlyHasPhone;
            LblInterval.Text = text.Interval;
            LblIntervalList.Text = text.GetList;
            LblIntervalNextPage.Text = text.NextPage;
            LblIntervalDetail.Text = text.GetDetail;
            LblSecond1.Text = text.Seconds;
            LblSecond2.Text = text.Seconds;
            LblSecond3.Text = text.Seconds;
            LblFilterUrls.Text = text.FilterBlockedUrls;
            BtnReset.Text = text.ResetDefault;
        }
        // 전화 필터
        public void SetFilterPhoneInitial()
        {
            var txt = "";
            try
            {
                // Removes every occurrence of a literal from the prefix box before storing the
                // result in Session.Cfg.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("槀", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // GetBetween takes the part of the format text lying between the two marker
                    // literals and uses it as the preview's leading sample.
                    var sample = PhoneFormat.Text.GetBetween("⩘", "᧕");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // The box may hold several prefixes separated by a literal. Each prefix
                        // becomes sample + prefix + fixed suffix, so two prefixes give two entries
                        // joined by the separator.
                        var arr = FilterPhoneInitial.Text.Split("ု");
                        var list = new List<string>();
                        foreach (var item in arr)
                        {
                            list.Add(sample + item + "㇐㇐");
                        }
                        txt = string.Join("箆箊", list);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("SetFilterPhoneInitial " + ex.Message);
            }
            // When the format or the prefixes are empty, or a step threw, txt is still empty, so
            // only the trailing literal and the PhoneInitial caption are shown.
            FilterPhoneInitialInfo.Text = txt + ("၊၄" + BaseConfig<CT>.Current.PhoneInitial);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
