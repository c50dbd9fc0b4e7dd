/*
 * Drives FrmAvizinfoInternationalSetting as a user would. Each test builds an AppSettings, opens
 * the dialog on a session around it, and reaches the private controls by reflection. It then
 * checks both what the controls show and what is written back into that same AppSettings. Parallel
 * execution is switched off for the assembly, so only one test at a time uses the forms and the
 * key container.
 */
using Sunny.UI;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// The key container the dialog keeps Password encrypted under; tests encrypt and decrypt
        /// with it to match what the dialog stores.
        /// </summary>
        static readonly string Key = Module1.SERT("\u0F6Fེཬཽཏ༯༭ེ༬དྷཷ\u0F48བྷཕ༯ཊ\u0F6Dཷགྷཕ", 1576800027);
        /// <summary>
        /// The six interval boxes in screen order, min then max for list, next page and detail;
        /// tests pair them by position with expected values.
        /// </summary>
        static readonly string[] Intervals = { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };

        /// <summary>
        /// Opens the dialog as the start does, for a session whose Cfg is cfg itself.
        /// </summary>
        static FrmAvizinfoInternationalSetting Open(AppSettings cfg)
        {
            var form = new FrmAvizinfoInternationalSetting(new AppSession("AvizinfoInternational", "Avizinfo International", cfg));
            // Show raises Load, whose handler InitializeComponent wires up, before any test reads
            // a control.
            form.Show();
            return form;
        }

        /// <summary>
        /// A misspelled control name makes GetField return null, and the test then fails with a
        /// NullReferenceException.
        /// </summary>
        static T Get<T>(Form form, string name) =>
            (T)typeof(FrmAvizinfoInternationalSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static string Text(Form form, string name) => Get<Control>(form, name).Text;

        /// <summary>
        /// Builds the expected preview: one line per initial, each "8" plus the initial plus a
        /// fixed suffix, joined by CRLF, with the PhoneInitial caption last. The leading "8" fits
        /// the 08xxxxxxxxxx format that every caller sets or selects.
        /// </summary>
        static string Preview(params string[] items) =>
            string.Join("\r\n", items.Select(item => "8" + item + Module1.SERT("\u1C8B\u1C8B", 419503347))) + "\r\n" + BaseConfig<CT>.Current.PhoneInitial;

        [Fact]
        public void OpeningShowsTheSessionsSettings()
        {
            var cfg = new AppSettings { Username = "ani", Password = "rahasia".EncryptRSA(Key), PhoneFormat = "08xxxxxxxxxx", FilterPhoneInitial = "12", IsSaveOnlyHasPhone = true,
                IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4, IntervalNextPageMax = 6, IntervalDetailMin = 7, IntervalDetailMax = 9, FilterUrls = "a.com" };
            using (var form = Open(cfg))
            {
                // Password appears in plain text, so the dialog decrypts the stored value under
                // Key.
                Assert.Equal(new[] { "ani", "rahasia", "08xxxxxxxxxx", "12", "a.com" }, new[] { "Username", "Password", "PhoneFormat", "FilterPhoneInitial", "FilterUrls" }.Select(name => Text(form, name)));
                Assert.True(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal(new[] { "2", "3", "4", "6", "7", "9" }, Intervals.Select(name => Text(form, name)));
                Assert.Equal(Preview("12"), Text(form, "FilterPhoneInitialInfo"));
            }
        }

        [Fact]
        public void ChoosingAFormatStoresItAndRecomputesThePreview()
        {
            var cfg = new AppSettings { FilterPhoneInitial = "12" };
            using (var form = Open(cfg))
            {
                // Index 1 is the second item added in InitializeComponent. Setting it raises
                // SelectedIndexChanged, which writes into cfg without waiting for OK.
                Get<ComboBox>(form, "PhoneFormat").SelectedIndex = 1;
                Assert.Equal("08xxxxxxxxxx", cfg.PhoneFormat);
                Assert.Equal(Preview("12"), Text(form, "FilterPhoneInitialInfo"));
            }
        }

        [Fact]
        public void TypedPhoneInitialsLoseEveryCAndArePreviewedOneALine()
        {
            var cfg = new AppSettings { PhoneFormat = "08xxxxxxxxxx" };
            using (var form = Open(cfg))
            {
                // Setting Text raises TextChanged. The handler removes the c, so the box itself
                // ends up holding 12,34, and the comma split yields two preview lines.
                Get<TextBox>(form, "FilterPhoneInitial").Text = "12,3c4";
                Assert.Equal("12,34", Text(form, "FilterPhoneInitial"));
                Assert.Equal("12,34", cfg.FilterPhoneInitial);
                Assert.Equal(Preview("12", "34"), Text(form, "FilterPhoneInitialInfo"));
            }
        }

        [Fact]
        public void TickingSaveOnlyHasPhoneStoresIt()
        {
            var cfg = new AppSettings();
            using (var form = Open(cfg))
            {
                Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
                Assert.True(cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void ResetDefaultShowsAFreshAppSettings()
        {
            var cfg = new AppSettings { Username = "ani", PhoneFormat = "08xxxxxxxxxx", FilterPhoneInitial = "12", IsSaveOnlyHasPhone = true, IntervalListMin = 9, IntervalDetailMax = 9, FilterUrls = "a.com" };
            using (var form = Open(cfg))
            {
                Get<Button>(form, "BtnReset").PerformClick();
                // The text defaults come from a fresh AppSettings, while the interval defaults are
                // pinned here as 1 and 5 for each pair.
                var fresh = new AppSettings();
                Assert.Equal(new[] { fresh.Username, fresh.PhoneFormat, fresh.FilterPhoneInitial, fresh.FilterUrls }, new[] { "Username", "PhoneFormat", "FilterPhoneInitial", "FilterUrls" }.Select(name => Text(form, name)));
                Assert.False(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal(new[] { "1", "5", "1", "5", "1", "5" }, Intervals.Select(name => Text(form, name)));
            }
        }

        [Fact]
        public void OkStoresWhatWasTypedOnlyWhenEveryIntervalIsANumber()
        {
            var cfg = new AppSettings();
            using (var form = Open(cfg))
            {
                Get<TextBox>(form, "Username").Text = "ani";
                Get<TextBox>(form, "Password").Text = "rahasia";
                Get<TextBox>(form, "FilterUrls").Text = "a.com";
                // Fills the boxes with 2 to 7 in order, then blanks the last one so that one
                // interval is not a number.
                for (int i = 0; i < Intervals.Length; i++)
                    Get<TextBox>(form, Intervals[i]).Text = (i + 2).ToString();
                Get<TextBox>(form, "IntervalDetailMax").Text = "";
                var ok = (Button)form.AcceptButton;
                // With a blank interval CheckData refuses, so the form stays open and nothing, not
                // even Username, reaches cfg.
                ok.PerformClick();
                Assert.True(form.Visible);
                Assert.Equal("", cfg.Username);

                Get<TextBox>(form, "IntervalDetailMax").Text = "8";
                ok.PerformClick();
                // Now every interval parses, so OK closes with DialogResult.OK and writes all
                // fields together, with Password stored encrypted under Key.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new object[] { "ani", "rahasia", "a.com", 2, 3, 4, 5, 6, 8 }, new object[] { cfg.Username, cfg.Password.DecryptRSA(Key), cfg.FilterUrls,
                    cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
            }
        }

        [Fact]
        public void CaptionsComeFromCtIniAndKeepEnglishWhereItIsSilent()
        {
            using (var form = Open(new AppSettings()))
            {
                // The expected captions are those that CT.ini in the run's folder supplies.
                // NextPage keeps its English default because the file sets no line for it.
                Assert.Equal(new[] { "Pengaturan", "Masuk", "Ambil daftar", "Ambil detail", "Next page" },
                    new[] { form.Text, Text(form, "LblLogin"), Text(form, "LblIntervalList"), Text(form, "LblIntervalDetail"), Text(form, "LblIntervalNextPage") });
            }
        }
    }
}
