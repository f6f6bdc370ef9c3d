using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmImovinaNetSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = new UITabControl { Name = nameof(Tab1), Dock = DockStyle.Fill };
            TabOptions = new TabPage { Name = nameof(TabOptions) };
            TabFilters = new TabPage { Name = nameof(TabFilters) };
            LblLogin = new UILabel(); LblUsername = new UILabel(); LblPassword = new UILabel(); LblOptions = new UILabel();
            LblPhoneFormat = new UILabel { Text = "Phone format" };
            LblFilterPhoneInitial = new UILabel { Text = "Phone initials" };
            FilterPhoneInitialInfo = new UILabel();
            LblInterval = new UILabel(); LblIntervalList = new UILabel(); LblIntervalNextPage = new UILabel(); LblIntervalDetail = new UILabel();
            LblSecond1 = new UILabel(); LblSecond2 = new UILabel(); LblSecond3 = new UILabel(); LblFilterUrls = new UILabel();
            uiLabel11 = new UILabel { Text = "-" }; uiLabel7 = new UILabel { Text = "-" }; uiLabel1 = new UILabel { Text = "-" };
            Username = new UITextBox(); Password = new UITextBox { PasswordChar = '*' }; FilterPhoneInitial = new UITextBox();
            IntervalListMin = new UITextBox(); IntervalListMax = new UITextBox();
            IntervalNextPageMin = new UITextBox(); IntervalNextPageMax = new UITextBox();
            IntervalDetailMin = new UITextBox(); IntervalDetailMax = new UITextBox();
            FilterUrls = new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };
            IsSaveOnlyHasPhone = new UICheckBox();
            PhoneFormat = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "+55 (##) #####-####", "(##) #####-####", "+## ## #########" });
            BtnReset = new UISymbolButton();
            Tab1.SuspendLayout();
            SuspendLayout();

            Place(TabOptions, LblLogin, nameof(LblLogin), 10, 10, 200);
            Place(TabOptions, LblUsername, nameof(LblUsername), 20, 40, 120);
            Place(TabOptions, Username, nameof(Username), 150, 40, 220);
            Place(TabOptions, LblPassword, nameof(LblPassword), 20, 70, 120);
            Place(TabOptions, Password, nameof(Password), 150, 70, 220);
            Place(TabOptions, LblOptions, nameof(LblOptions), 10, 110, 200);
            Place(TabOptions, IsSaveOnlyHasPhone, nameof(IsSaveOnlyHasPhone), 20, 140, 400);
            Place(TabOptions, LblPhoneFormat, nameof(LblPhoneFormat), 20, 170, 120);
            Place(TabOptions, PhoneFormat, nameof(PhoneFormat), 150, 170, 220);
            Place(TabOptions, LblFilterPhoneInitial, nameof(LblFilterPhoneInitial), 20, 200, 120);
            Place(TabOptions, FilterPhoneInitial, nameof(FilterPhoneInitial), 150, 200, 220);
            Place(TabOptions, FilterPhoneInitialInfo, nameof(FilterPhoneInitialInfo), 150, 228, 420);
            Place(TabOptions, LblInterval, nameof(LblInterval), 10, 265, 200);
            PlaceInterval(295, LblIntervalList, nameof(LblIntervalList), IntervalListMin, nameof(IntervalListMin), uiLabel11, nameof(uiLabel11), IntervalListMax, nameof(IntervalListMax), LblSecond1, nameof(LblSecond1));
            PlaceInterval(325, LblIntervalNextPage, nameof(LblIntervalNextPage), IntervalNextPageMin, nameof(IntervalNextPageMin), uiLabel7, nameof(uiLabel7), IntervalNextPageMax, nameof(IntervalNextPageMax), LblSecond2, nameof(LblSecond2));
            PlaceInterval(355, LblIntervalDetail, nameof(LblIntervalDetail), IntervalDetailMin, nameof(IntervalDetailMin), uiLabel1, nameof(uiLabel1), IntervalDetailMax, nameof(IntervalDetailMax), LblSecond3, nameof(LblSecond3));
            Place(TabOptions, BtnReset, nameof(BtnReset), 20, 395, 160);
            Place(TabFilters, LblFilterUrls, nameof(LblFilterUrls), 10, 10, 400);
            Place(TabFilters, FilterUrls, nameof(FilterUrls), 10, 40, 560);
            FilterUrls.Height = 360;

            Load += FrmImovinaNetSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;

            Tab1.Controls.Add(TabOptions);
            Tab1.Controls.Add(TabFilters);
            Controls.Add(Tab1);
            ClientSize = new Size(600, 460);
            Name = nameof(FrmImovinaNetSetting);
            Tab1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private static void Place(Control parent, Control control, string name, int x, int y, int width)
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
        }

        private void PlaceInterval(int y, Control label, string labelName, Control min, string minName, Control separator, string separatorName, Control max, string maxName, Control seconds, string secondsName)
        {
            Place(TabOptions, label, labelName, 20, y, 120);
            Place(TabOptions, min, minName, 150, y, 50);
            Place(TabOptions, separator, separatorName, 205, y, 15);
            Place(TabOptions, max, maxName, 225, y, 50);
            Place(TabOptions, seconds, secondsName, 285, y, 100);
        }
    }
}
