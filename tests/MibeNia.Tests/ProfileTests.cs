/*
 * Tests what IniProcClass writes to profile.ini and reads back inside a TempProfile folder. They
 * also cover how a smaller layout removes keys on saving, how the four built-in templates are
 * sized from the primary screen, and that DeepCopy shares no arrays with its source. Assertions
 * check both the raw INI text, through TempProfile.Read, and the objects loaded back, so the file
 * format is pinned as well as the round trip.
 */
using System.Windows.Forms;
using Xunit;

namespace MibeNia.Tests
{
    /// <summary>
    /// profile.ini: what IniProcClass writes and reads back, and the built-in defaults.
    /// </summary>
    public class ProfileTests
    {
        /// <summary>
        /// vsize[i] holds the entries for hsize[i]; e.g. widths {640, 800, 480} sum to 1920, and
        /// each of the three VSize arrays sums to 1200. The helper does not check that the counts
        /// match.
        /// </summary>
        private static ProfileItemType.MonitorType Monitor(double width, double height, uint[] hsize, params uint[][] vsize)
        {
            ProfileItemType.MonitorType monitor = new ProfileItemType.MonitorType();
            monitor.Resolution = new System.Windows.Size(width, height);
            monitor.HSize = hsize;
            monitor.VSize = vsize;
            return monitor;
        }

        [Fact]
        public void SaveAndLoadKeepEverySetting()
        {
            using (TempProfile profile = new TempProfile())
            {
                SettingsDataClass settings = new SettingsDataClass();
                ProfileItemType custom = new ProfileItemType();
                custom.ProfileName = "Two displays";
                // Stored as a number and written to the file as eight hex digits with an 0x
                // prefix, as the assert on Shortcutkey shows.
                custom.ProfileSCKey = 0x00020041;
                custom.EnableSplit = false;
                custom.DispList = false;
                custom.Monitors = new[]
                {
                    Monitor(1920, 1200, new uint[] { 640, 800, 480 }, new uint[] { 600, 600 }, new uint[] { 1200 }, new uint[] { 300, 500, 400 }),
                    Monitor(1024, 768, new uint[] { 1024 }, new uint[] { 768 }),
                };
                // A new SettingsDataClass already holds the four templates, so this becomes the
                // fifth profile, index 4, which SelectedNumber points at.
                settings.ProfileItems.Add(custom);
                settings.SelectedNumber = 4;
                settings.LaunchAutomatically = false;
                settings.ShowPreviewWindow = false;
                settings.EnableScreenSplit = false;
                settings.ShowInTaskbar = false;
                settings.ShortCutKey.ChangeNext = 0x00060027;
                settings.ShortCutKey.ChangePrev = 0x00060025;
                settings.ShortCutKey.SnapToTop = 1;
                settings.ShortCutKey.SnapToLeft = 2;
                settings.ShortCutKey.SnapToRight = 3;
                settings.ShortCutKey.SnapToBottom = 4;
                settings.ShortCutKey.MoveWindowIndex = 2;

                new IniProcClass().SaveToProfile(settings);
                SettingsDataClass loaded = new IniProcClass().LoadFromProfile();

                // The file numbers profiles and the selection from one, as the resident part reads them.
                Assert.Equal("5", profile.Read("SelectProfile", "SelectedNumber"));
                Assert.Equal("0x00020041", profile.Read("Profile05", "Shortcutkey"));
                // Mon01 is the first monitor, HSize03 its third entry (480) and VSize02 the second
                // value under it: {300, 500, 400}[1] = 500. Indices in keys are one-based and two
                // digits.
                Assert.Equal("500", profile.Read("Profile05", "Mon01HSize03VSize02"));

                // IsEqualContent compares the whole settings; the field checks below show which
                // part differs if it fails.
                Assert.True(settings.IsEqualContent(loaded));
                ProfileItemType back = loaded.ProfileItems[4];
                Assert.Equal(custom.ProfileName, back.ProfileName);
                Assert.Equal(custom.ProfileSCKey, back.ProfileSCKey);
                Assert.False(back.EnableSplit);
                Assert.False(back.DispList);
                Assert.Equal(2, back.Monitors.Length);
                for (int m = 0; m < 2; m++)
                {
                    Assert.Equal(custom.Monitors[m].Resolution, back.Monitors[m].Resolution);
                    Assert.Equal(custom.Monitors[m].HSize, back.Monitors[m].HSize);
                    Assert.Equal(custom.Monitors[m].VSize, back.Monitors[m].VSize);
                }
                Assert.Equal(settings.ShortCutKey, loaded.ShortCutKey);
                // The templates, not only the added profile, come back unchanged.
                Assert.Equal(settings.ProfileItems[0].Monitors[0].HSize, loaded.ProfileItems[0].Monitors[0].HSize);
            }
        }

        [Fact]
        public void SavingASmallerLayoutDropsTheOldKeys()
        {
            using (TempProfile profile = new TempProfile())
            {
                SettingsDataClass settings = new SettingsDataClass();
                settings.ProfileItems[0].Monitors[0] = Monitor(1280, 800, new uint[] { 400, 400, 480 }, new uint[] { 400, 400 }, new uint[] { 800 }, new uint[] { 800 });
                new IniProcClass().SaveToProfile(settings);
                settings.ProfileItems[0].Monitors[0] = Monitor(1280, 800, new uint[] { 1280 }, new uint[] { 800 });
                new IniProcClass().SaveToProfile(settings);

                // Both keys were written by the first save, for the second HSize and for the
                // second VSize of the first HSize; null means the second save removed them from
                // the file.
                Assert.Null(profile.Read("Profile01", "Mon01HSize02"));
                Assert.Null(profile.Read("Profile01", "Mon01HSize01VSize02"));
                ProfileItemType.MonitorType back = new IniProcClass().LoadFromProfile().ProfileItems[0].Monitors[0];
                Assert.Equal(new uint[] { 1280 }, back.HSize);
                Assert.Equal(new[] { new uint[] { 800 } }, back.VSize);
            }
        }

        [Fact]
        public void NoProfileFileLoadsNothingAndDefaultsAreTheFourTemplates()
        {
            using (new TempProfile())
            {
                // With no profile.ini, loading yields no profiles, the case in which Form1 falls
                // back to LoadFromDefault.
                Assert.Equal(0, new IniProcClass().LoadFromProfile().ProfileCount);

                SettingsDataClass defaults = new IniProcClass().LoadFromDefault();
                int width = Screen.PrimaryScreen.Bounds.Width;
                // The templates split the screen width 16/21 or 12/21 by integer division, the
                // rest going to the other part: width 1920 gives 30720 / 21 = 1462 and 458, or
                // 23040 / 21 = 1097 and 823.
                uint wide = (uint)(width * 16 / 21);
                uint half = (uint)(width * 12 / 21);
                Assert.Equal(new uint[] { wide, (uint)width - wide }, defaults.ProfileItems[0].Monitors[0].HSize);
                // Templates 0 and 1 mirror each other, as do 2 and 3.
                Assert.Equal(new uint[] { (uint)width - wide, wide }, defaults.ProfileItems[1].Monitors[0].HSize);
                Assert.Equal(new uint[] { half, (uint)width - half }, defaults.ProfileItems[2].Monitors[0].HSize);
                Assert.Equal(new uint[] { (uint)width - half, half }, defaults.ProfileItems[3].Monitors[0].HSize);
                // The second part of template 3 has one entry, the full screen height.
                Assert.Equal((uint)Screen.PrimaryScreen.Bounds.Height, defaults.ProfileItems[3].Monitors[0].VSize[1][0]);
                Assert.Equal(0u, defaults.SelectedNumber);
            }
        }

        [Fact]
        public void DeepCopyIsEditedApartFromTheOriginal()
        {
            ProfileItemType original = new SettingsDataClass().ProfileItems[0];
            uint width = original.Monitors[0].HSize[0];
            uint height = original.Monitors[0].VSize[0][0];

            // An inner VSize array, an HSize array and a Monitors slot are each changed on the
            // copy, so the asserts catch sharing at any of the three levels.
            ProfileItemType copy = original.DeepCopy();
            copy.Monitors[0].HSize[0] = 1;
            copy.Monitors[0].VSize[0][0] = 1;
            copy.Monitors[0] = null;

            Assert.Equal(width, original.Monitors[0].HSize[0]);
            Assert.Equal(height, original.Monitors[0].VSize[0][0]);
            Assert.NotNull(original.Monitors[0]);
        }
    }
}
