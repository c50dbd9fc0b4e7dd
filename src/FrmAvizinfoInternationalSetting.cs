/*
 * A settings dialog that loads the session's AppSettings into its controls and writes edits back
 * to Session.Cfg. Phone format, the save-only-with-phone checkbox and the phone-prefix filter are
 * written straight away by their event handlers. Credentials, the six interval boxes and the URL
 * filter are written only when CheckData passes. SdhInit stays false until Load has filled the
 * controls, so the phone-filter preview is not rebuilt while SetCfg runs the first time. Reset
 * calls SetCfg again after that, so the handlers do fire then.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmAvizinfoInternationalSetting : UIEditForm
    {
        /// <summary>
        /// Shared settings object; this form edits Session.Cfg in place rather than a copy.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// Set true only at the end of Load's SetCfg call, and it gates the preview rebuild in both
        /// phone handlers.
        /// </summary>
        bool SdhInit;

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

        public FrmAvizinfoInternationalSetting(AppSession session)
        {
            // Set before InitializeComponent so no handler raised during designer setup rebuilds
            // the preview.
            SdhInit = false;
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Registering the form in App.TranslateForms lets other code re-run TranslateForm
            // later; the call just after it applies the current texts now.
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written even while SdhInit is false, so SetCfg's selection during Load already
            // updates Cfg.PhoneFormat.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
            {
                SetFilterPhoneInitial();
            }
        }
        private void FrmAvizinfoInternationalSetting_Load(object sender, EventArgs e)
        {
            // Controls are filled before SdhInit is set, so the Text and index changes made here
            // skip the preview rebuild, which then runs once below.
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls with a fresh AppSettings instance. Fields tied to immediate
            // handlers may reach Session.Cfg now; the rest wait for CheckData.
            SetCfg(new AppSettings());
        }
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
            {
                SetFilterPhoneInitial();
            }
        }

        /// <summary>
        /// Nothing is saved unless all six interval boxes parse as int. For example, "5" passes,
        /// while "5s" or an empty box fails, and focus moves to the first failing box.
        /// </summary>
        protected override bool CheckData()
        {
            var intervals = new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax };
            var invalid = intervals.FirstOrDefault(box => !int.TryParse(box.Text, out _));
            if (invalid != null)
            {
                invalid.Focus();
                return false;
            }
            Session.Cfg.Username = Username.Text;
            // The stored password is the EncryptRSA result, not the typed text; SetCfg reverses it
            // with DecryptRSA and the same SERT arguments.
            Session.Cfg.Password = Password.Text.EncryptRSA(Module1.SERT("\u0F6Fེཬཽཏ༯༭ེ༬དྷཷ\u0F48བྷཕ༯ཊ\u0F6Dཷགྷཕ", 1576800027));
            Session.Cfg.IntervalListMin = int.Parse(IntervalListMin.Text);
            Session.Cfg.IntervalListMax = int.Parse(IntervalListMax.Text);
            Session.Cfg.IntervalNextPageMin = int.Parse(IntervalNextPageMin.Text);
            Session.Cfg.IntervalNextPageMax = int.Parse(IntervalNextPageMax.Text);
            Session.Cfg.IntervalDetailMin = int.Parse(IntervalDetailMin.Text);
            Session.Cfg.IntervalDetailMax = int.Parse(IntervalDetailMax.Text);
            Session.Cfg.FilterUrls = FilterUrls.Text;
            return true;
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so that an empty stored password does not leave the previous box value
            // showing.
            Password.Text = "";
            // Set before PhoneFormat so that, during a reset, the preview built by PhoneFormat's
            // handler uses the new filter text.
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password))
            {
                Password.Text = cfg.Password.DecryptRSA(Module1.SERT("\u0F6Fེཬཽཏ༯༭ེ༬དྷཷ\u0F48བྷཕ༯ཊ\u0F6Dཷགྷཕ", 1576800027));
            }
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
            // Every caption comes from the current CT configuration; the phone-filter labels are
            // not set here.
            CT current = BaseConfig<CT>.Current;
            base.Text = current.Options;
            this.TabOptions.Text = current.Options;
            this.TabFilters.Text = current.Filters;
            this.LblLogin.Text = current.Login;
            this.LblUsername.Text = current.Username;
            this.LblPassword.Text = current.Password;
            this.LblOptions.Text = current.Options;
            this.IsSaveOnlyHasPhone.Text = current.IsSaveOnlyHasPhone;
            this.LblInterval.Text = current.Interval;
            this.LblIntervalList.Text = current.GetList;
            this.LblIntervalNextPage.Text = current.NextPage;
            this.LblIntervalDetail.Text = current.GetDetail;
            this.LblSecond1.Text = current.Seconds;
            this.LblSecond2.Text = current.Seconds;
            this.LblSecond3.Text = current.Seconds;
            this.LblFilterUrls.Text = current.FilterBlockedUrls;
            this.BtnReset.Text = current.ResetDefault;
        }
        public void SetFilterPhoneInitial()
        {
            // Stays empty if the phone format or filter is empty, or if an exception occurs, so
            // the label then shows only the PhoneInitial text.
            string filterInfo = "";
            string filterPrefix = "";
            try
            {
                // Any "c" characters are stripped. Assigning the result can raise
                // FilterPhoneInitial_TextChanged again, but a second pass has no "c" left to
                // remove.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("c", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The prefix is whatever StringHelper.GetBetween returns for the phone format
                    // between "0" and "x".
                    filterPrefix = StringHelper.GetBetween(PhoneFormat.Text, "0", "x");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty entries, so "12,,34" gives three
                        // lines, the middle one holding just the prefix and suffix.
                        var filters = FilterPhoneInitial.Text.Split(new[] { "," }, StringSplitOptions.None);
                        var phoneFilterList = new List<string>();
                        foreach (var filter in filters)
                        {
                            // Each line is prefix + entry + a fixed SERT suffix. For example,
                            // "12,34" becomes two lines joined by CRLF.
                            phoneFilterList.Add($"{filterPrefix}{filter}{Module1.SERT("\u1C8B\u1C8B", 419503347)}");
                        }
                        filterInfo = string.Join("\r\n", phoneFilterList);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged through App.Debug; the label is still updated below.
                App.Debug(Module1.SERT("ﲎﲸﲩﲛﲴﲱﲩﲸﲯﲍﲵﲲﲳﲸﲔﲳﲴﲩﲴﲼﲱﳧﳽ", 648346845) + ex.Message, Module1.SERT("池汗汗汊汗", 1574399013));
            }
            FilterPhoneInitialInfo.Text = filterInfo + "\r\n" + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from Dispose() and not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
