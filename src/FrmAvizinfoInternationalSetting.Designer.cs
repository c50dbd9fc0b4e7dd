using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmAvizinfoInternationalSetting
    {
        private void InitializeComponent()
        {
            TabOptions = new TabPage();
            TabOptions.Controls.AddRange(new Control[]
            {
                LblLogin = new UILabel { Bounds = new Rectangle(10, 10, 420, 23) },
                LblUsername = new UILabel { Bounds = new Rectangle(20, 40, 125, 23) },
                Username = new UITextBox { Bounds = new Rectangle(150, 38, 260, 23) },
                LblPassword = new UILabel { Bounds = new Rectangle(20, 70, 125, 23) },
                Password = new UITextBox { Bounds = new Rectangle(150, 68, 260, 23), PasswordChar = '*' },
                LblOptions = new UILabel { Bounds = new Rectangle(10, 105, 420, 23) },
                IsSaveOnlyHasPhone = new UICheckBox { Bounds = new Rectangle(20, 132, 390, 23) },
                LblPhoneFormat = new UILabel { Bounds = new Rectangle(20, 165, 125, 23), Text = "Phone format" },
                PhoneFormat = new UIComboBox { Bounds = new Rectangle(150, 162, 260, 23), DropDownStyle = ComboBoxStyle.DropDownList },
                LblFilterPhoneInitial = new UILabel { Bounds = new Rectangle(20, 195, 125, 23), Text = "Phone initial" },
                FilterPhoneInitial = new UITextBox { Bounds = new Rectangle(150, 192, 260, 23) },
                FilterPhoneInitialInfo = new UILabel { Bounds = new Rectangle(150, 220, 260, 75) },
                LblInterval = new UILabel { Bounds = new Rectangle(10, 305, 420, 23) },
                LblIntervalList = new UILabel { Bounds = new Rectangle(20, 335, 125, 23) },
                IntervalListMin = new UITextBox { Bounds = new Rectangle(150, 333, 50, 23) },
                uiLabel11 = new UILabel { Bounds = new Rectangle(205, 335, 15, 23), Text = "-" },
                IntervalListMax = new UITextBox { Bounds = new Rectangle(225, 333, 50, 23) },
                LblSecond1 = new UILabel { Bounds = new Rectangle(280, 335, 130, 23) },
                LblIntervalNextPage = new UILabel { Bounds = new Rectangle(20, 365, 125, 23) },
                IntervalNextPageMin = new UITextBox { Bounds = new Rectangle(150, 363, 50, 23) },
                uiLabel7 = new UILabel { Bounds = new Rectangle(205, 365, 15, 23), Text = "-" },
                IntervalNextPageMax = new UITextBox { Bounds = new Rectangle(225, 363, 50, 23) },
                LblSecond2 = new UILabel { Bounds = new Rectangle(280, 365, 130, 23) },
                LblIntervalDetail = new UILabel { Bounds = new Rectangle(20, 395, 125, 23) },
                IntervalDetailMin = new UITextBox { Bounds = new Rectangle(150, 393, 50, 23) },
                uiLabel1 = new UILabel { Bounds = new Rectangle(205, 395, 15, 23), Text = "-" },
                IntervalDetailMax = new UITextBox { Bounds = new Rectangle(225, 393, 50, 23) },
                LblSecond3 = new UILabel { Bounds = new Rectangle(280, 395, 130, 23) },
                BtnReset = new UISymbolButton { Bounds = new Rectangle(20, 430, 150, 30) },
            });
            TabFilters = new TabPage();
            TabFilters.Controls.AddRange(new Control[]
            {
                LblFilterUrls = new UILabel { Bounds = new Rectangle(10, 10, 420, 23) },
                FilterUrls = new UITextBox { Bounds = new Rectangle(10, 38, 420, 420), Multiline = true, ScrollBars = ScrollBars.Vertical },
            });
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            PhoneFormat.Items.AddRange(new object[] { new AppSettings().PhoneFormat, "08xxxxxxxxxx" });
            ClientSize = new Size(450, 540);
            Controls.Add(Tab1);
            Tab1.BringToFront();
            Load += FrmAvizinfoInternationalSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            BtnReset.Click += BtnReset_Click;
        }
    }
}
