/*
 * Reads and writes the application's settings as an INI file in a fixed folder under the user's
 * local application data, using the Win32 private-profile calls. SaveToProfile and
 * InitializeProfile both go through saveToIni, which flattens a SettingsDataClass into a
 * SelectProfile section, one ProfileNN section per profile and an Option section. loadFromIni
 * rebuilds the object from the same keys. Numbers that are 0-based in memory are 1-based in the
 * file, booleans are stored as 1 or 0, and shortcut keys as eight-digit hex. SaveLocalizeToProfile
 * writes resource strings into the same file and leaves all other keys in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MibeNia
{
	/// <summary>
	/// Class to process the profile(*.ini).
	/// </summary>
	public class IniProcClass
	{
		/// <summary>
		/// Starts and ends with a backslash so it can be appended directly to the local application
		/// data path and then followed by the file name.
		/// </summary>
		private const string PathProfile = @"\Toshiba\SplitScreenUtility\";
		private const string FileProfile = "profile.ini";
		private const string FileDefault = "default.ini";

		/// <summary>
		/// Key names for the Localize section, which only SaveLocalizeToProfile writes.
		/// </summary>
		private struct LocalizeKeys
		{
			public const string Lang = "Lang";
			public const string AppName = "AppName";
			public const string Settings = "Settings";
			public const string Exit = "Exit";
			public const string TurnOn = "TurnOn";
			public const string TurnOff = "TurnOff";
		}
		/// <summary>
		/// Key names for the Option section; the shortcut keys are stored as hex text, the index
		/// and flags as decimal.
		/// </summary>
		private struct OptionKeys
		{
			public const string ChangeNextSCKey = "ChangeNextShortcutkey";
			public const string ChangePrevSCKey = "ChangePrevShortcutkey";
			public const string MoveWindowSCKeyIndex = "MoveWindowShortcutkeyIndex";
			public const string LaunchAutomatically = "LaunchAutomatically";
			public const string ShowPreviewWindow = "ShowPreviewWindow";
			public const string EnableScreenSplit = "EnableScreenSplit";
			public const string ShowInTaskbar = "ShowInTaskbar";
			public const string SnapToTopSCKey = "ShortcutSnapToTop";
			public const string SnapToLeftSCKey = "ShortcutSnapToLeft";
			public const string SnapToRightSCKey = "ShortcutSnapToRight";
			public const string SnapToBottomSCKey = "ShortcutSnapToBottom";

		}
		/// <summary>
		/// Keys of the SelectProfile section that say how many profile sections follow and which
		/// one is selected.
		/// </summary>
		private struct ProfileInfoKeys
		{
			public const string ProfileCount = "ProfileCount";
			public const string SelectedNumber = "SelectedNumber";
		}
		private struct ProfileItemKeys
		{
			public const string EnableSplit = "EnableSplit";
			public const string DispList = "DispList";

			public const string ProfileName = "Name";
			public const string ProfileSCKey = "Shortcutkey";
			/// <summary>
			/// Composite key templates filled with 1-based monitor and split indices, two digits
			/// each: monitor 1 gives Mon01HSize, its second horizontal split gives Mon01HSize02,
			/// and the third vertical size under that split gives Mon01HSize02VSize03.
			/// </summary>
			public const string MonHSize = "Mon{0:D2}HSize";
			public const string MonVSize = "Mon{0:D2}VSize";
			public const string MonHSizeHSplit = "Mon{0:D2}HSize{1:D2}";
			public const string MonHSizeVSplit = "Mon{0:D2}HSize{1:D2}VSize{2:D2}";
		}
		/// <summary>
		/// ProfileItem is a template too: profile index 0 is written to and read from section
		/// Profile01.
		/// </summary>
		private struct SectionNames
		{
			public const string ProfileInfo = "SelectProfile";
			public const string ProfileItem = "Profile{0:D2}";
			public const string Option = "Option";
			public const string Localize = "Localize";
		}
		/// <summary>
		/// The profile path.
		/// </summary>
		private string ProfilePath;

		/// <summary>
		/// Constractor.
		/// </summary>
		public IniProcClass()
		{
			// CreateDirectory does nothing when the folder already exists, so every instance can
			// call it unconditionally and later writes always have a folder to go into.
			string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			string dir = appData + PathProfile;
			Directory.CreateDirectory(dir);

			// Only the path is fixed here; nothing is read until one of the Load methods is
			// called.
			ProfilePath = dir + FileProfile;
		}

		/// <summary>
		/// Booleans go into the file as 1 or 0.
		/// </summary>
		private int b2i(bool v)
		{
			if(v)
				return 1;
			else
				return 0;
		}
		/// <summary>
		/// Any positive value reads as true, so a file holding 2 still counts as enabled; only 0
		/// gives false.
		/// </summary>
		private bool ui2b(uint i)
		{
			if(0 < i)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Save profile.
		/// </summary>
		/// <param name="val">Profile data.</param>
		public void SaveToProfile(SettingsDataClass val)
		{
			saveToIni(ProfilePath, val);
		}

		/// <summary>
		/// Initialize the settings.
		/// </summary>
		public void InitializeProfile()
		{
			// Writes whatever a freshly constructed SettingsDataClass holds, so the initial values
			// come from that class's constructor.
			SettingsDataClass dat = new SettingsDataClass();
			saveToIni(ProfilePath, dat);
		}

		/// <summary>
		/// Save Localize settings.
		/// </summary>
		/// <remarks>
		/// profile.ini
		/// </remarks>
		public void SaveLocalizeToProfile()
		{
			// Only the Name key of sections Profile01 to Profile04 is replaced with the resource
			// text; their monitor and split keys stay as they were.
			NativeMethods.WritePrivateProfileString(String.Format(SectionNames.ProfileItem, 1), ProfileItemKeys.ProfileName,
				Properties.Resources.IDS_PROFILE_WSVL, ProfilePath);
			NativeMethods.WritePrivateProfileString(String.Format(SectionNames.ProfileItem, 2), ProfileItemKeys.ProfileName,
				Properties.Resources.IDS_PROFILE_WSVR, ProfilePath);
			NativeMethods.WritePrivateProfileString(String.Format(SectionNames.ProfileItem, 3), ProfileItemKeys.ProfileName,
				Properties.Resources.IDS_PROFILE_SSVL, ProfilePath);
			NativeMethods.WritePrivateProfileString(String.Format(SectionNames.ProfileItem, 4), ProfileItemKeys.ProfileName,
				Properties.Resources.IDS_PROFILE_SSVR, ProfilePath);

			// The system default locale identifier is stored as a decimal number.
			NativeMethods.WritePrivateProfileString(SectionNames.Localize, LocalizeKeys.Lang, String.Format("{0}", NativeMethods.GetSystemDefaultLCID()), ProfilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Localize, LocalizeKeys.AppName, Properties.Resources.IDS_APPLICATION_NAME, ProfilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Localize, LocalizeKeys.Exit, Properties.Resources.IDS_EXIT, ProfilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Localize, LocalizeKeys.Settings, Properties.Resources.IDS_SETTINGS, ProfilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Localize, LocalizeKeys.TurnOn, Properties.Resources.IDS_TURNONSPLIT, ProfilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Localize, LocalizeKeys.TurnOff, Properties.Resources.IDS_TURNOFFSPLIT, ProfilePath);
		}
		/// <summary>
		/// Save profile.
		/// </summary>
		private void saveToIni(string profilePath, SettingsDataClass val)
		{
			//SelectProfile
			NativeMethods.WritePrivateProfileString(SectionNames.ProfileInfo, ProfileInfoKeys.ProfileCount, val.ProfileCount.ToString(), profilePath);
			// SelectedNumber is 0-based in memory and 1-based in the file; loadFromIni subtracts
			// the one again. Example: 0 is written as 1.
			uint selectedNumber = val.SelectedNumber + 1;
			NativeMethods.WritePrivateProfileString(SectionNames.ProfileInfo, ProfileInfoKeys.SelectedNumber, selectedNumber.ToString(), profilePath);
			// ProfileItems is indexed directly, so it must hold at least ProfileCount entries.
			for(int p = 0; p < val.ProfileCount; p++)
			{
				ProfileItemType pitem = val.ProfileItems[p];
				string sectionProfile = string.Format(SectionNames.ProfileItem, p + 1);

				// A null key and value make the Win32 call delete the whole section first, so
				// monitor or split keys from an earlier, larger layout cannot survive and be read
				// back by loadFromIni.
				NativeMethods.WritePrivateProfileStringByPtr(sectionProfile, IntPtr.Zero, IntPtr.Zero, profilePath);

				NativeMethods.WritePrivateProfileString(sectionProfile, ProfileItemKeys.EnableSplit, b2i(pitem.EnableSplit).ToString(), profilePath);
				NativeMethods.WritePrivateProfileString(sectionProfile, ProfileItemKeys.DispList, b2i(pitem.DispList).ToString(), profilePath);
				NativeMethods.WritePrivateProfileString(sectionProfile, ProfileItemKeys.ProfileName, pitem.ProfileName.ToString(), profilePath);
				// Written as 0x plus eight hex digits, e.g. 65 becomes 0x00000041; loadFromIni
				// parses it back with Convert.ToUInt32 base 16, which accepts the 0x prefix.
				NativeMethods.WritePrivateProfileString(sectionProfile, ProfileItemKeys.ProfileSCKey, String.Format("0x{0,0:X8}", pitem.ProfileSCKey), profilePath);

				for(int m = 0; m < pitem.Monitors.Length; m++)
				{
					NativeMethods.WritePrivateProfileString(sectionProfile, String.Format(ProfileItemKeys.MonHSize, m + 1), pitem.Monitors[m].Resolution.Width.ToString(), profilePath);
					NativeMethods.WritePrivateProfileString(sectionProfile, String.Format(ProfileItemKeys.MonVSize, m + 1), pitem.Monitors[m].Resolution.Height.ToString(), profilePath);

					// HSize values are numbered from 1 per monitor; loadFromIni stops at the first
					// missing or zero value, so a zero written here cuts the list short on reload.
					for(int nh = 0; nh < pitem.Monitors[m].HSize.Length; nh++)
					{
						NativeMethods.WritePrivateProfileString(sectionProfile, String.Format(ProfileItemKeys.MonHSizeHSplit, (m + 1), (nh + 1)), pitem.Monitors[m].HSize[nh].ToString(), profilePath);
					}
					// VSize is walked by its own length, one inner array per horizontal split; a
					// null inner array writes no keys for that split.
					for(int vi = 0; vi < pitem.Monitors[m].VSize.Length; vi++)
					{
						if(null != pitem.Monitors[m].VSize[vi])
						{
							for(int nv = 0; nv < pitem.Monitors[m].VSize[vi].Length; nv++)
							{
								NativeMethods.WritePrivateProfileString(sectionProfile, String.Format(ProfileItemKeys.MonHSizeVSplit, (m + 1), (vi + 1), (nv + 1)), pitem.Monitors[m].VSize[vi][nv].ToString(), profilePath);
							}
						}
					}
				}
			}

			//Option
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.ChangeNextSCKey, String.Format("0x{0,0:X8}", val.ShortCutKey.ChangeNext), profilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.ChangePrevSCKey, String.Format("0x{0,0:X8}", val.ShortCutKey.ChangePrev), profilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.SnapToTopSCKey, String.Format("0x{0,0:X8}", val.ShortCutKey.SnapToTop), profilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.SnapToLeftSCKey, String.Format("0x{0,0:X8}", val.ShortCutKey.SnapToLeft), profilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.SnapToRightSCKey, String.Format("0x{0,0:X8}", val.ShortCutKey.SnapToRight), profilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.SnapToBottomSCKey, String.Format("0x{0,0:X8}", val.ShortCutKey.SnapToBottom), profilePath);
			// MoveWindowIndex is stored as plain decimal, not hex like the other shortcut values.
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.MoveWindowSCKeyIndex, val.ShortCutKey.MoveWindowIndex.ToString(), profilePath);
			// The four option flags are written as 1 or 0 through b2i.
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.LaunchAutomatically, b2i(val.LaunchAutomatically).ToString(), profilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.ShowPreviewWindow, b2i(val.ShowPreviewWindow).ToString(), profilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.EnableScreenSplit, b2i(val.EnableScreenSplit).ToString(), profilePath);
			NativeMethods.WritePrivateProfileString(SectionNames.Option, OptionKeys.ShowInTaskbar, b2i(val.ShowInTaskbar).ToString(), profilePath);
			
		}

		/// <summary>
		/// Load profile.
		/// </summary>
		public SettingsDataClass LoadFromProfile()
		{
			return loadFromIni(ProfilePath);
		}
		/// <summary>
		/// Returns the in-code defaults without reading or writing the file.
		/// </summary>
		public SettingsDataClass LoadFromDefault()
		{
			return new SettingsDataClass();
		}

		private SettingsDataClass loadFromIni(string profilePath)
		{
			SettingsDataClass ret = new SettingsDataClass();
			// sbText is reused for every string read; each call overwrites it, and values longer
			// than its 1024-character capacity come back truncated.
			StringBuilder sbText = new StringBuilder(1024);

			// ProfileInfo
			uint ProfileCount     = NativeMethods.GetPrivateProfileInt(SectionNames.ProfileInfo, ProfileInfoKeys.ProfileCount, Program.MaxTemplateCount, profilePath);
			// A missing SelectedNumber defaults to 1, which the next line turns into 0.
			// ProfileCount, read above, defaults to Program.MaxTemplateCount when absent and acts
			// only as an upper bound, since the loop below stops at the first empty profile.
			ret.SelectedNumber = NativeMethods.GetPrivateProfileInt(SectionNames.ProfileInfo, ProfileInfoKeys.SelectedNumber, 1, profilePath);
			ret.SelectedNumber = ret.SelectedNumber - 1;
			// Option
			ret.LaunchAutomatically = ui2b(NativeMethods.GetPrivateProfileInt(SectionNames.Option, OptionKeys.LaunchAutomatically, 1, profilePath));
			// Each missing option flag defaults to 1 and therefore reads as true.
			ret.EnableScreenSplit = ui2b(NativeMethods.GetPrivateProfileInt(SectionNames.Option, OptionKeys.EnableScreenSplit, 1, profilePath));
			ret.ShowInTaskbar = ui2b(NativeMethods.GetPrivateProfileInt(SectionNames.Option, OptionKeys.ShowInTaskbar, 1, profilePath));
			ret.ShowPreviewWindow = ui2b(NativeMethods.GetPrivateProfileInt(SectionNames.Option, OptionKeys.ShowPreviewWindow, 1, profilePath));

			// Drops whatever items the new SettingsDataClass starts with, so the result holds only
			// profiles found in the file; with no profile sections at all, ProfileItems ends up
			// empty.
			ret.ProfileItems.Clear();
			// Profile   
			for(uint p = 0; p < ProfileCount; p++)
			{
				// p = 0 reads section Profile01, matching the numbering used by saveToIni.
				string sectionProfile = string.Format(SectionNames.ProfileItem, p + 1);

				ProfileItemType pitem = new ProfileItemType();
				pitem.DispList = ui2b(NativeMethods.GetPrivateProfileInt(sectionProfile, ProfileItemKeys.DispList, 1, profilePath));
				pitem.EnableSplit = ui2b(NativeMethods.GetPrivateProfileInt(sectionProfile, ProfileItemKeys.EnableSplit, 1, profilePath));

				// An absent name yields the empty default string.
				NativeMethods.GetPrivateProfileString(sectionProfile, ProfileItemKeys.ProfileName, "", sbText, (uint)sbText.Capacity, profilePath);
				pitem.ProfileName = sbText.ToString();

				NativeMethods.GetPrivateProfileString(sectionProfile, ProfileItemKeys.ProfileSCKey, "", sbText, (uint)sbText.Capacity, profilePath);
				// An empty result means the key is absent, and whatever ProfileSCKey the new
				// ProfileItemType already holds is kept.
				if(sbText.Length > 0)
				{
					pitem.ProfileSCKey = Convert.ToUInt32(sbText.ToString(), 16);
				}

				List<ProfileItemType.MonitorType> monitorsList = new List<ProfileItemType.MonitorType>();
				// Reads monitors 01, 02 and so on until one lacks a width or height (either reads
				// as 0), with a cap of 255 monitors.
				for(int m = 0; m < 255; ++m)
				{
					ProfileItemType.MonitorType monitor = new ProfileItemType.MonitorType();
					monitor.Resolution.Width = NativeMethods.GetPrivateProfileInt(sectionProfile, String.Format(ProfileItemKeys.MonHSize, m + 1), 0, profilePath);
					monitor.Resolution.Height = NativeMethods.GetPrivateProfileInt(sectionProfile, String.Format(ProfileItemKeys.MonVSize, m + 1), 0, profilePath);
					if(monitor.Resolution.Width == 0 || monitor.Resolution.Height == 0)
					{
						break;
					}

					List<uint> hsizeList = new List<uint>();
					// Horizontal sizes are read until the first zero or missing value, at most
					// Program.MaxSplitCount of them. Example: HSize01=960 and HSize02=960 with no
					// HSize03 give two entries.
					for(int nh = 0; nh < Program.MaxSplitCount; ++nh)
					{
						uint hval = NativeMethods.GetPrivateProfileInt(sectionProfile, String.Format(ProfileItemKeys.MonHSizeHSplit, (m + 1), (nh + 1)), 0, profilePath);
						if(hval == 0)
						{
							break;
						}
						hsizeList.Add(hval);
					}
					monitor.HSize = hsizeList.ToArray();
					// One VSize array per horizontal size read, so after loading VSize and HSize
					// have equal length; an inner array is empty when no VSize keys exist for that
					// split.
					monitor.VSize = new uint[hsizeList.Count][];
					for(int vi = 0; vi < hsizeList.Count; ++vi)
					{
						List<uint> vsizeList = new List<uint>();
						for(int nv = 0; nv < Program.MaxSplitCount; ++nv)
						{
							uint vval = NativeMethods.GetPrivateProfileInt(sectionProfile, String.Format(ProfileItemKeys.MonHSizeVSplit, (m + 1), (vi + 1), (nv + 1)), 0, profilePath);
							if(vval == 0)
							{
								break;
							}
							vsizeList.Add(vval);
						}
						monitor.VSize[vi] = vsizeList.ToArray();
					}
					monitorsList.Add(monitor);
				}
				// A profile section with no monitors ends the whole profile loop, not just this
				// profile, so later sections are not read even if ProfileCount says they exist.
				if(monitorsList.Count == 0)
				{
					break;
				}
				pitem.Monitors = monitorsList.ToArray();
				ret.ProfileItems.Add(pitem);
			}
			//Option
			ret.ShortCutKey.MoveWindowIndex = NativeMethods.GetPrivateProfileInt(SectionNames.Option, OptionKeys.MoveWindowSCKeyIndex, 0, profilePath);

			// Each shortcut key is parsed as hex only when present; an absent key leaves the value
			// from the new SettingsDataClass unchanged. Text that is not valid hex makes
			// Convert.ToUInt32 throw a FormatException out of this method.
			NativeMethods.GetPrivateProfileString(SectionNames.Option, OptionKeys.ChangeNextSCKey, "", sbText, (uint)sbText.Capacity, profilePath);
			if(sbText.Length > 0)
				ret.ShortCutKey.ChangeNext = Convert.ToUInt32(sbText.ToString(), 16);

			NativeMethods.GetPrivateProfileString(SectionNames.Option, OptionKeys.ChangePrevSCKey, "", sbText, (uint)sbText.Capacity, profilePath);
			if(sbText.Length > 0)
				ret.ShortCutKey.ChangePrev = Convert.ToUInt32(sbText.ToString(), 16);
			NativeMethods.GetPrivateProfileString(SectionNames.Option, OptionKeys.SnapToBottomSCKey, "", sbText, (uint)sbText.Capacity, profilePath);
			if(sbText.Length > 0)
				ret.ShortCutKey.SnapToBottom = Convert.ToUInt32(sbText.ToString(), 16);
			NativeMethods.GetPrivateProfileString(SectionNames.Option, OptionKeys.SnapToLeftSCKey, "", sbText, (uint)sbText.Capacity, profilePath);
			if(sbText.Length > 0)
				ret.ShortCutKey.SnapToLeft = Convert.ToUInt32(sbText.ToString(), 16);
			NativeMethods.GetPrivateProfileString(SectionNames.Option, OptionKeys.SnapToRightSCKey, "", sbText, (uint)sbText.Capacity, profilePath);
			if(sbText.Length > 0)
				ret.ShortCutKey.SnapToRight = Convert.ToUInt32(sbText.ToString(), 16);
			NativeMethods.GetPrivateProfileString(SectionNames.Option, OptionKeys.SnapToTopSCKey, "", sbText, (uint)sbText.Capacity, profilePath);
			if(sbText.Length > 0)
				ret.ShortCutKey.SnapToTop = Convert.ToUInt32(sbText.ToString(), 16);

			return ret;
		}

	}
}
