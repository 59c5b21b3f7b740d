/*
 * Tests that Program.Main, started through the assembly entry point, handles /localizeprofile by
 * writing profile.ini without opening a form. They also check that /locale picks the language of
 * the names it writes and that an unknown culture is passed over. Each test runs in a fresh
 * TempProfile folder, and the class saves and restores the UI culture and the LANG and LC_ALL
 * variables, because the tests change them and they are process-wide.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MibeNia.Tests
{
    /// <summary>
    /// The /localizeprofile and /locale switches, run through Program.Main.
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        /// <summary>
        /// xUnit creates the class once per test, so these hold the values from before that test,
        /// for Dispose to restore.
        /// </summary>
        private readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
        private readonly string lang = Environment.GetEnvironmentVariable("LANG");
        private readonly string lcAll = Environment.GetEnvironmentVariable("LC_ALL");

        public CommandLineTests()
        {
            // Under POSIX locale rules LC_ALL takes precedence over LANG, so it is cleared for the
            // LANG values the tests set to take effect.
            Environment.SetEnvironmentVariable("LC_ALL", null);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            Environment.SetEnvironmentVariable("LANG", lang);
            Environment.SetEnvironmentVariable("LC_ALL", lcAll);
        }

        /// <summary>
        /// Expected strings come from the resources in the named culture, so the tests follow the
        /// resource files rather than fixed text.
        /// </summary>
        private static string Text(string name, string culture)
        {
            return Properties.Resources.ResourceManager.GetString(name, new CultureInfo(culture));
        }

        [Fact]
        public void LocalizeProfileWritesTheDefaultsAndTheLocalizeSectionWithoutAWindow()
        {
            Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            using (TempProfile profile = new TempProfile())
            {
                Ui.RunMain("/localizeprofile");

                Assert.Empty(Application.OpenForms);
                // Four templates are written, as sections Profile01 to Profile04.
                Assert.Equal("4", profile.Read("SelectProfile", "ProfileCount"));
                Assert.Equal(Text("IDS_PROFILE_WSVL", "en"), profile.Read("Profile01", "Name"));
                Assert.Equal(Text("IDS_PROFILE_SSVR", "en"), profile.Read("Profile04", "Name"));
                // 1033 is the en-US locale id, matching LANG en_US.
                Assert.Equal("1033", profile.Read("Localize", "Lang"));
                Assert.Equal(Text("IDS_APPLICATION_NAME", "en"), profile.Read("Localize", "AppName"));
                Assert.Equal(Text("IDS_EXIT", "en"), profile.Read("Localize", "Exit"));
                Assert.Equal(Text("IDS_SETTINGS", "en"), profile.Read("Localize", "Settings"));
                Assert.Equal(Text("IDS_TURNONSPLIT", "en"), profile.Read("Localize", "TurnOn"));
                Assert.Equal(Text("IDS_TURNOFFSPLIT", "en"), profile.Read("Localize", "TurnOff"));
            }
        }

        [Fact]
        public void LocaleSwitchWritesTheNamesInThatLanguage()
        {
            Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
            using (TempProfile profile = new TempProfile())
            {
                Ui.RunMain("/locale", "ja-JP", "/localizeprofile");

                // If the Japanese and English resources were equal, the checks below would pass
                // even with the switch ignored.
                Assert.NotEqual(Text("IDS_PROFILE_CUSTOM", "en"), Text("IDS_PROFILE_CUSTOM", "ja"));
                Assert.Equal(Text("IDS_PROFILE_WSVR", "ja"), profile.Read("Profile02", "Name"));
                Assert.Equal(Text("IDS_TURNOFFSPLIT", "ja"), profile.Read("Localize", "TurnOff"));
                // 1041 is the ja-JP locale id.
                Assert.Equal("1041", profile.Read("Localize", "Lang"));
            }
        }

        [Fact]
        public void UnknownLocaleIsIgnored()
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            using (TempProfile profile = new TempProfile())
            {
                // xx-NOPE is no known culture; the asserts expect the switch to leave the
                // invariant UI culture in place and the names to come out in English rather than
                // the run to fail.
                Ui.RunMain("/locale", "xx-NOPE", "/localizeprofile");

                Assert.Equal(CultureInfo.InvariantCulture, Thread.CurrentThread.CurrentUICulture);
                Assert.Equal(Text("IDS_PROFILE_SSVL", "en"), profile.Read("Profile03", "Name"));
            }
        }
    }
}
