/*
 * Edits the session's AppSettings. When the form loads, SetCfg copies the config into the
 * controls, and SdhInit is then set so that later edits rebuild the phone-prefix preview. The
 * handlers for PhoneFormat, IsSaveOnlyHasPhone and FilterPhoneInitial write straight into
 * Session.Config, so those edits take effect without a separate save. The login, interval and URL
 * boxes are only filled in here. The constructor registers the form in App.TranslateForms and sets
 * its captions through TranslateForm.
 */
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmImovinaNetSetting : UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false until the Load handler has filled the controls, so change events raised by
        /// SetCfg during loading do not call SetFilterPhoneInitial.
        /// </summary>
        bool SdhInit;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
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

        public FrmImovinaNetSetting(AppSession session)
        {
            // Cleared before InitializeComponent, so any events raised while the controls are
            // built see the flag as false.
            SdhInit = false;

            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            // The form stays referenced from App.TranslateForms, and TranslateForm runs once now
            // to set the first captions.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs even while SdhInit is false, so the selection made by SetCfg on load is
            // also written to the config.
            Session.Config.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        private void FrmImovinaNetSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Config);
            // The flag is set after SetCfg and before the explicit call, so the preview is built
            // once from the loaded values.
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only the controls are reset. Handlers that write to Session.Config copy the defaults
            // for the phone format, the phone-only option and the prefixes into the live config
            // when those controls change. The other fields are only shown.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Config.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so that an empty stored password leaves the box blank instead of
            // keeping the previous value.
            Password.Text = "";

            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // The item is found by exact match on the stored format text, not by a stored index.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password))
                Password.Text = cfg.Password.DecryptRSA(Module1.SERT("볥", 15550427));

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            // The numeric intervals are shown with ToString. This method never parses them back.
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
            // Each caption comes from a property of BaseConfig<CT>.Current. The window title,
            // TabOptions and LblOptions all use Options.
            CT ctl = Sunny.UI.BaseConfig<CT>.Current;

            Text = ctl.Options;

            TabOptions.Text = ctl.Options;
            TabFilters.Text = ctl.Filters;

            LblLogin.Text = ctl.Login;
            LblUsername.Text = ctl.Username;
            LblPassword.Text = ctl.Password;
            LblOptions.Text = ctl.Options;
            IsSaveOnlyHasPhone.Text = ctl.IsSaveOnlyHasPhone;
            LblInterval.Text = ctl.Interval;
            LblIntervalList.Text = ctl.GetList;
            LblIntervalNextPage.Text = ctl.NextPage;
            LblIntervalDetail.Text = ctl.GetDetail;
            LblSecond1.Text = ctl.Seconds;
            LblSecond2.Text = ctl.Seconds;
            LblSecond3.Text = ctl.Seconds;
            LblFilterUrls.Text = ctl.FilterBlockedUrls;
            BtnReset.Text = ctl.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // Stays empty when either input is empty or an exception occurs, so the label then
            // shows only the trailing text.
            string s = "";

            try
            {
                // Writing Text back can raise TextChanged, which calls this method again while
                // SdhInit is true. The config then receives the cleaned text.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("梜", 1686857915), "");

                Session.Config.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text)
                    && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The part of the format text between two markers becomes the prefix c for
                    // every entry.
                    string c = PhoneFormat.Text.GetBetween(Module1.SERT("죳", 1899153627), Module1.SERT("ې", 1811154681));
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty entries. For example, three parts
                        // give three labels, and two adjacent separators give a label that holds
                        // only c and the suffix.
                        string[] arrListStr = FilterPhoneInitial.Text.Split(Module1.SERT("꼂", 622899001), StringSplitOptions.None);
                        List<string> filterPhoneInitialLabel = new List<string>();
                        foreach (string filterPhoneInitial in arrListStr)
                        {
                            filterPhoneInitialLabel.Add(c + filterPhoneInitial + Module1.SERT("퍅퍅", 1240060733));
                        }
                        s = string.Join(Module1.SERT("끝끑", 1709617265), filterPhoneInitialLabel);
                    }
                }

            }
            catch (Exception ee)
            {
                // Errors are logged through App.Debug and not rethrown, so the label below is
                // still updated.
                App.Debug(Module1.SERT("뒿", 8803622) + ee.Message, Module1.SERT("濦濑濑濌濑", 1296789411));
            }

            // The label always ends with the PhoneInitial text, even when s is empty.
            FilterPhoneInitialInfo.Text = s + Module1.SERT("뷕뷛", 967359995) + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
