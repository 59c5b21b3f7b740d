/*
 * Holds the saved settings: a list of screen-split profiles, a set of shortcut key codes, a
 * selected number and several on/off flags. The constructor builds four default profiles. Each has
 * one monitor sized to the primary screen and cut into two full-height columns, using a 16:21 or
 * 12:21 width ratio with the wide column on the left or the right. The profile and monitor types
 * offer a shallow Clone and a DeepCopy that also copies their arrays. IsEqualContent compares only
 * the flags, the selected number and the profile count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;

namespace MibeNia
{
    [Serializable]
    public class SettingsDataClass : ICloneable
    {
        public List<ProfileItemType> ProfileItems;
        public ShortCutKeyType ShortCutKey;
        public uint SelectedNumber { get; set; }

        public bool LaunchAutomatically { get; set; }
        public bool ShowPreviewWindow { get; set; }
        public bool EnableScreenSplit { get; set; }
        public bool ShowInTaskbar { get; set; }
        /// <summary>
        /// Read from the live list, so it throws if ProfileItems has been set to null.
        /// </summary>
        public int ProfileCount { get { return this.ProfileItems.Count; } }



        public SettingsDataClass()
        {
            this.SelectedNumber = 0;
            this.LaunchAutomatically = true;
            this.ShowInTaskbar = true;
            this.EnableScreenSplit = true;
            this.ShowInTaskbar = true;
            this.ShowPreviewWindow = true;

            this.ShortCutKey.ChangeNext = 0;
            this.ShortCutKey.ChangePrev = 0;
            this.ShortCutKey.MoveWindowIndex = 0;
            this.ShortCutKey.SnapToBottom = 0;
            this.ShortCutKey.SnapToLeft = 0;
            this.ShortCutKey.SnapToRight = 0;
            this.ShortCutKey.SnapToTop = 0;

            this.ProfileItems = new List<ProfileItemType>();

            // Every default profile has the same shape. HSize holds two column widths, and VSize
            // holds one array per column with a single row height that fills the screen height.
            ProfileItemType pi1 = new ProfileItemType();
            pi1.Monitors = new ProfileItemType.MonitorType[1];
            pi1.Monitors[0] = new ProfileItemType.MonitorType();
            pi1.Monitors[0].HSize = new uint[2];
            pi1.Monitors[0].VSize = new uint[2][];
            pi1.Monitors[0].VSize[0] = new uint[1];
            pi1.Monitors[0].VSize[1] = new uint[1];
            pi1.EnableSplit = true;
            pi1.DispList = pi1.EnableSplit;
            pi1.ProfileSCKey = 0;
            pi1.ProfileName = Properties.Resources.IDS_PROFILE_WSVL;
            // Read from the primary screen when the object is constructed, so the defaults fit
            // whatever screen is primary at that moment.
            pi1.Monitors[0].Resolution = new System.Windows.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
            // Example at width 1920: 1920 * 16 / 21 = 1462.857, which floors to 1462 for the left
            // column.
            pi1.Monitors[0].HSize[0] = (uint)Math.Floor(pi1.Monitors[0].Resolution.Width * 16.0 / 21.0);
            // Taking the right column as width minus the floored left column makes the two always
            // add up to the full width: 1920 - 1462 = 458.
            pi1.Monitors[0].HSize[1] = (uint)pi1.Monitors[0].Resolution.Width - pi1.Monitors[0].HSize[0];
            pi1.Monitors[0].VSize[0][0] = (uint)pi1.Monitors[0].Resolution.Height;
            pi1.Monitors[0].VSize[1][0] = (uint)pi1.Monitors[0].Resolution.Height;
            ProfileItems.Add(pi1);


            ProfileItemType pi2 = new ProfileItemType();
            pi2.Monitors = new ProfileItemType.MonitorType[1];
            pi2.Monitors[0] = new ProfileItemType.MonitorType();
            pi2.Monitors[0].HSize = new uint[2];
            pi2.Monitors[0].VSize = new uint[2][];
            pi2.Monitors[0].VSize[0] = new uint[1];
            pi2.Monitors[0].VSize[1] = new uint[1];
            pi2.EnableSplit = true;
            pi2.DispList = pi2.EnableSplit;
            pi2.ProfileSCKey = 0;
            pi2.ProfileName = Properties.Resources.IDS_PROFILE_WSVR;
            pi2.Monitors[0].Resolution = new System.Windows.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
            // Mirrors the first profile: the wide column goes on the right. At width 1920 that
            // gives HSize[1] = 1462 and HSize[0] = 458.
            pi2.Monitors[0].HSize[1] = (uint)Math.Floor(pi2.Monitors[0].Resolution.Width * 16.0 / 21.0);
            pi2.Monitors[0].HSize[0] = (uint)pi2.Monitors[0].Resolution.Width - pi2.Monitors[0].HSize[1];
            pi2.Monitors[0].VSize[0][0] = (uint)pi2.Monitors[0].Resolution.Height;
            pi2.Monitors[0].VSize[1][0] = (uint)pi2.Monitors[0].Resolution.Height;
            ProfileItems.Add(pi2);


            ProfileItemType pi3 = new ProfileItemType();
            pi3.Monitors = new ProfileItemType.MonitorType[1];
            pi3.Monitors[0] = new ProfileItemType.MonitorType();
            pi3.Monitors[0].HSize = new uint[2];
            pi3.Monitors[0].VSize = new uint[2][];
            pi3.Monitors[0].VSize[0] = new uint[1];
            pi3.Monitors[0].VSize[1] = new uint[1];
            pi3.EnableSplit = true;
            pi3.DispList = pi3.EnableSplit;
            pi3.ProfileSCKey = 0;
            pi3.ProfileName = Properties.Resources.IDS_PROFILE_SSVL;
            pi3.Monitors[0].Resolution = new System.Windows.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
            // Narrower ratio: 1920 * 12 / 21 = 1097.14, which floors to 1097, leaving 823 for the
            // right column.
            pi3.Monitors[0].HSize[0] = (uint)Math.Floor(pi3.Monitors[0].Resolution.Width * 12.0 / 21.0);
            pi3.Monitors[0].HSize[1] = (uint)pi3.Monitors[0].Resolution.Width - pi3.Monitors[0].HSize[0];
            pi3.Monitors[0].VSize[0][0] = (uint)pi3.Monitors[0].Resolution.Height;
            pi3.Monitors[0].VSize[1][0] = (uint)pi3.Monitors[0].Resolution.Height;
            ProfileItems.Add(pi3);


            ProfileItemType pi4 = new ProfileItemType();
            pi4.Monitors = new ProfileItemType.MonitorType[1];
            pi4.Monitors[0] = new ProfileItemType.MonitorType();
            pi4.Monitors[0].HSize = new uint[2];
            pi4.Monitors[0].VSize = new uint[2][];
            pi4.Monitors[0].VSize[0] = new uint[1];
            pi4.Monitors[0].VSize[1] = new uint[1];
            pi4.EnableSplit = true;
            pi4.DispList = pi4.EnableSplit;
            pi4.ProfileSCKey = 0;
            pi4.ProfileName = Properties.Resources.IDS_PROFILE_SSVR;
            pi4.Monitors[0].Resolution = new System.Windows.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
            // Mirror of the previous profile, with the 1097-wide column on the right and the 823
            // remainder on the left at width 1920.
            pi4.Monitors[0].HSize[1] = (uint)Math.Floor(pi4.Monitors[0].Resolution.Width * 12.0 / 21.0);
            pi4.Monitors[0].HSize[0] = (uint)pi4.Monitors[0].Resolution.Width - pi4.Monitors[0].HSize[1];
            pi4.Monitors[0].VSize[0][0] = (uint)pi4.Monitors[0].Resolution.Height;
            pi4.Monitors[0].VSize[1][0] = (uint)pi4.Monitors[0].Resolution.Height;
            ProfileItems.Add(pi4);


        }//コンストラクタ

        /// <summary>
        /// Shallow copy: the clone shares the same ProfileItems list and profile objects, so
        /// editing a profile through the clone also changes the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Returns true even when profile names, monitor sizes or shortcut keys differ, as long as
        /// the count and these flags match. Passing null throws a NullReferenceException.
        /// </summary>
        public Boolean IsEqualContent(SettingsDataClass sdc)
        {
            if (this.EnableScreenSplit != sdc.EnableScreenSplit)
            {
                return false;
            }

            if (this.LaunchAutomatically != sdc.LaunchAutomatically)
            {
                return false;
            }

            if (this.ProfileCount != sdc.ProfileCount)
            {
                return false;
            }

            if (this.SelectedNumber != sdc.SelectedNumber)
            {
                return false;
            }

            if (this.ShowInTaskbar != sdc.ShowInTaskbar)
            {
                return false;
            }

            if (this.ShowPreviewWindow != sdc.ShowPreviewWindow)
            {
                return false;
            }

            return true;
        }

    }//SettingsDataClass




    public class ProfileItemType : ICloneable
    {
        public uint ProfileSCKey;

        public Boolean EnableSplit = true;
        public Boolean DispList = true;
        public MonitorType[] Monitors;
        public string ProfileName = string.Empty;

        public object Clone()
        {
            return this.MemberwiseClone();
        }
        /// <summary>
        /// MemberwiseClone copies the key, the flags and the name reference; strings cannot change,
        /// so sharing the name is harmless. The Monitors array and each monitor are then copied, so
        /// the result shares no arrays with this profile. A null Monitors stays null, but every
        /// element must be non-null.
        /// </summary>
        public ProfileItemType DeepCopy()
        {
            ProfileItemType retval = (ProfileItemType)this.MemberwiseClone();
            if (Monitors != null)
            {
                // The array is cloned first so that the loop below replaces elements in the copy's
                // own array rather than in the original's.
                retval.Monitors = (MonitorType[])Monitors.Clone();
                for (int i = 0; i < retval.Monitors.Length; i++)
                {
                    retval.Monitors[i] = Monitors[i].DeepCopy();
                }
            }
            return retval;
        }


        public class MonitorType : ICloneable
        {
            /// <summary>
            /// Size is a struct, so MemberwiseClone copies it by value and the copies never share
            /// it.
            /// </summary>
            public System.Windows.Size Resolution = new System.Windows.Size();

            /// <summary>
            /// Widths of the columns, in pixels, as the constructor fills them.
            /// </summary>
            public uint[] HSize;
            /// <summary>
            /// One array of row heights per column, indexed in step with HSize.
            /// </summary>
            public uint[][] VSize;

            public object Clone()
            {
                return this.MemberwiseClone();
            }
            public MonitorType DeepCopy()
            {
                MonitorType retval = (MonitorType)this.MemberwiseClone();
                if (HSize != null)
                {
                    retval.HSize = (uint[])HSize.Clone();
                }
                if (VSize != null)
                {
                    // Cloning a jagged array copies only its outer level; the inner row arrays are
                    // still shared until the loop below replaces them.
                    retval.VSize = (uint[][])VSize.Clone();
                }

                // The loop is bounded by HSize.Length, so VSize must have at least that many
                // entries. Any VSize entries past that count keep sharing their inner arrays with
                // the original, and null inner arrays are left as null.
                if ((HSize != null) && (VSize != null))
                {
                    for (int i = 0; i < retval.HSize.Length; i++)
                    {
                        if (VSize[i] != null)
                        {
                            retval.VSize[i] = (uint[])VSize[i].Clone();
                        }
                    }
                }
                return retval;
            }
        }

    }//ProfileItemType
}
