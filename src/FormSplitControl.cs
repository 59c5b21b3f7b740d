/*
 * Shows one split-editing overlay per connected screen on top of a borderless, topmost,
 * semi-transparent backdrop, and writes the edited layouts back into a profile. The constructor
 * builds a FormSplitScreen for each entry of Screen.AllScreens, seeding it from the matching
 * profile monitor or from an unsplit default. Only the primary screen's overlay gets the close and
 * checkbox callbacks. The first Paint positions and shows the overlays, and NotifyClose collects
 * their monitor data on OK and closes everything. The fss array and Screen.AllScreens are indexed
 * in the same order, and any display-settings change closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MibeNia
{
    public class FormSplitControl : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One-shot flag, so the overlays are positioned and shown on the first Paint only.
        /// </summary>
        bool IsShowSplitScreen = false;
        /// <summary>
        /// One overlay per screen, indexed like Screen.AllScreens. It stays null when the profile
        /// has no monitors, and Dispose and Paint check for that.
        /// </summary>
        FormSplitScreen[] fss;
        public ProfileItemType ProfileItem;
        bool m_bChecked;
        bool m_bSwaped;
        /// <summary>
        /// Created only when exactly two screens exist and null otherwise, so the closing code
        /// tests it first.
        /// </summary>
        Form2ndScreen m_2ndScreen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // SystemEvents is static and keeps a reference to this handler, so the handler is
            // removed here to stop display changes from reaching a disposed form.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= new EventHandler(displaySettingChanged);
            // The overlays are owned forms created by this one and are disposed along with it.
            if (disposing && (fss != null))
            {
                for (int i = 0; i < fss.Length; i++)
                {
                    fss[i].Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pixels painted Green become see-through because of TransparencyKey, and the rest of the
        /// black backdrop is drawn at 60% opacity. Paint relies on this to leave the taskbar areas
        /// uncovered.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplitControl));
            this.SuspendLayout();
            // 
            // FormSplitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(571, 486);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSplitControl";
            this.Opacity = 0.6;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormSplitControl";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Green;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSplitControl_Paint);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Swaps the profile's first two monitor entries under the same test SwapMonInfo uses: more
        /// than one screen, and the first enumerated screen is not primary. Entries past index 1
        /// are left untouched.
        /// </summary>
        public void SwapProfileItemMonInfo()
        {
            int screenCount = Screen.AllScreens.Length;
            if (screenCount > 1 && !Screen.AllScreens[0].Primary)
            {
                ProfileItemType.MonitorType temp = ProfileItem.Monitors[0];
                ProfileItem.Monitors[0] = ProfileItem.Monitors[1];
                ProfileItem.Monitors[1] = temp;
            }
        }

        /// <summary>
        /// Exchanges the monitor data held by overlays 0 and 1 when the first enumerated screen is
        /// not primary. With one screen it does nothing.
        /// </summary>
        public void SwapMonInfo()
        {
            int screenCount = Screen.AllScreens.Length;
            if (screenCount > 1 && !Screen.AllScreens[0].Primary)
            {
                ProfileItemType.MonitorType temp = fss[0].monInfo;
                fss[0].monInfo = fss[1].monInfo;
                fss[1].monInfo = temp;
            }
        }

        public FormSplitControl(ProfileItemType profileItem)
        {
            InitializeComponent();
            // With no monitor entries the form closes before fss is created, leaving fss null.
            if (profileItem.Monitors.Length <= 0)
            {
                //0枚の場合は表示できないので閉じる
                Close();
                return;
            }
            SuspendLayout();
            ProfileItem = profileItem;
            m_bChecked = false;
            m_bSwaped = false;
            int screenCount = Screen.AllScreens.Length;
            fss = new FormSplitScreen[screenCount];
            for (int i = 0; i < screenCount; i++)
            {
                Screen monitor = Screen.AllScreens[i];
                double screenHeight = monitor.Bounds.Height;
                double screenWidth = monitor.Bounds.Width;
                // Screens beyond the profile's monitor count get an unsplit layout: one column as
                // wide as the screen and one row as tall. For example, a 1920x1080 screen gives
                // HSize {1920} and VSize {{1080}}.
                if (i >= ProfileItem.Monitors.Length)
                {
                    //モニタ数と設定数が異なった場合は初期化する
                    ProfileItemType.MonitorType monitorWork = new ProfileItemType.MonitorType();
                    monitorWork.Resolution.Width = screenWidth;
                    monitorWork.Resolution.Height = screenHeight;
                    monitorWork.HSize = new uint[1];
                    monitorWork.HSize[0] = (uint)monitorWork.Resolution.Width;
                    monitorWork.VSize = new uint[1][];
                    monitorWork.VSize[0] = new uint[1];
                    monitorWork.VSize[0][0] = (uint)monitorWork.Resolution.Height;
                    fss[i] = new FormSplitScreen(monitorWork, i, monitor.Primary);
                }
                else
                {
                    // The overlay receives the result of DeepCopy instead of the profile's own
                    // entry. ProfileItem.Monitors is only replaced in NotifyClose, on OK.
                    fss[i] = new FormSplitScreen(ProfileItem.Monitors[i].DeepCopy(), i, monitor.Primary);
                }
                AddOwnedForm(fss[i]);
                // Only the primary screen's overlay reports OK/Cancel and checkbox changes back to
                // this form.
                if(monitor.Primary)
                {
                    fss[i].NotifyClose=NotifyClose;
                    fss[i].NotifyChecked = NotifyChecked;
                }
            }

            Rectangle b = Screen.PrimaryScreen.Bounds;
            Rectangle w = Screen.PrimaryScreen.WorkingArea;

            // When the working area starts at the screen's top-left corner, there is no taskbar on
            // the top or left, so the form fills the working area.
            if (b.Left == w.Left && b.Top == w.Top)
            {
                Rectangle window = Screen.PrimaryScreen.WorkingArea;
                SetDesktopBounds(window.Left, window.Top, window.Width, window.Height);     //タスクバーなし
            }
            else if(w.Top>0)
            {
                // Taskbar at the top: the form is raised by w.Top and grown by the same amount.
                // With bounds 0,0,1920,1080 and a working-area top of 40, it is placed at y -40
                // with height 1120.
                Rectangle window = Screen.PrimaryScreen.Bounds;
                SetBounds(window.Left, -w.Top, window.Width, window.Height+w.Top);      //タスクバーが上にあるか左右1/3に表示される設定
            }
            else
            {
                // Remaining case, a taskbar on the left: the form covers the primary screen's full
                // bounds.
                Rectangle window = Screen.PrimaryScreen.Bounds;
                SetBounds(window.Left, window.Top, window.Width, window.Height);
            }

            if (screenCount==2)
            {
                m_2ndScreen = new Form2ndScreen();
                // The second-screen form covers whichever of the two screens is not primary.
                Rectangle s = Screen.AllScreens[0].Primary ? Screen.AllScreens[1].WorkingArea : Screen.AllScreens[0].WorkingArea;
                m_2ndScreen.SetBounds(s.Left, s.Top, s.Width, s.Height);
                m_2ndScreen.Show();
            }
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingChanged);
            ResumeLayout();
            // A single screen has no second-screen option, so the checkbox is hidden.
            if (screenCount<2)
            {
                fss[0].checkBox1_Show(false);
            }
            else if (Screen.AllScreens[0].Primary)
            {
                fss[0].checkBox1_Show(true);
                fss[1].Visible = false;
                // Primary listed first: its overlay fss[0] carries the checkbox, which starts
                // checked when the secondary layout has more than one column.
                if (fss[1].monInfo.HSize.Length==1)
                {
                    fss[0].checkBox1_Check(false);
                }
                else
                {
                    fss[0].checkBox1_Check(true);
                }
            }
            else
            {
                // Primary listed second: the monitor data of overlays 0 and 1 is exchanged first.
                // Then fss[1] carries the checkbox, and the check follows the column count now
                // held by fss[0].
                SwapMonInfo();
                fss[1].checkBox1_Show(true);
                fss[0].Visible = false;
                if (fss[0].monInfo.HSize.Length == 1)
                {
                    fss[1].checkBox1_Check(false);
                }
                else
                {
                    fss[1].checkBox1_Check(true);
                }
            }
            // Ends with the secondary overlay hidden and m_bChecked false, whatever the checkbox
            // shows.
            NotifyChecked(false);
        }

        /// <summary>
        /// On OK, each overlay first commits its edits with UpdateToProfile, then its monInfo is
        /// collected in fss order, so the profile gets one entry per screen. On any other result
        /// the profile is left alone. In both cases all overlays, the second-screen form and this
        /// form close, with DialogResult set before Close.
        /// </summary>
        void NotifyClose(DialogResult result)
        {
            if (result == DialogResult.OK)
            {
                List<ProfileItemType.MonitorType> mons = new List<ProfileItemType.MonitorType>();
                for (int i = 0; i < fss.Length; i++)
                {
                    fss[i].UpdateToProfile();
                    mons.Add(fss[i].monInfo);
                }
                ProfileItem.Monitors = mons.ToArray();
            }
            if (fss != null)
            {
                for (int i = 0; i < fss.Length; i++)
                {
                    fss[i].Close();
                }
            }
            DialogResult = result;
            if (m_2ndScreen != null)
            {
                m_2ndScreen.Close();
            }
            Close();
        }
        /// <summary>
        /// With AllScreens[0] primary, primid is 0 and secondaryid is 1; otherwise the reverse. On
        /// one screen secondaryid is 1, but the Length test short-circuits before fss[1] is read.
        /// </summary>
        void NotifyChecked(bool bChecked)
        {
            m_bChecked = bChecked;
            int primid = 1;
            int secondaryid = 0;
            if (Screen.AllScreens[0].Primary)
            {
                primid = 0;
                secondaryid = 1;
            }
            if (Screen.AllScreens.Length > 1 && fss[secondaryid] != null)
            {
                // Checking shows the secondary overlay only if the primary overlay's checkbox is
                // also checked. Unchecking always hides it.
                if (bChecked)
                {
                    if (fss[primid].IsCheckBox1())
                    {
                        fss[secondaryid].Visible = true;
                    }
                }
                else
                {
                    fss[secondaryid].Visible = false;
                }
            }
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        private void FormSplitControl_Paint(object sender, PaintEventArgs e)
        {
            if (IsShowSplitScreen == false && fss != null)
            {
                // Each overlay is placed over its own screen's working area, inserted after this
                // window in z-order, and then made topmost itself.
                NativeMethods.SetWindowTopmost(Handle);
                for (int i = 0; i < fss.Length; i++)
                {
                    Screen s = Screen.AllScreens[i];
                    NativeMethods.SetWindowPos(fss[i].Handle, this.Handle, s.WorkingArea.Left, s.WorkingArea.Top,
                        s.WorkingArea.Width, s.WorkingArea.Height, NativeMethods.SetWindowPosFlags.ShowWindow);
                    // Every overlay is shown, as SWP_SHOWWINDOW does on Windows, so that each
                    // restores its profile now: a form that is never shown never paints under
                    // Mono. A secondary overlay whose display is not split hides itself again
                    // (UpdateFromProfile), so it shows only while the second-screen option is
                    // checked.
                    fss[i].Show();
                    NativeMethods.SetWindowTopmost(fss[i].Handle);
                }
                IsShowSplitScreen = true;
            }
            Graphics g = CreateGraphics();
            try{
                Brush bb = new SolidBrush(Color.Black);
                Brush bg = new SolidBrush(Color.Green);
                // Screens with no reserved area are painted fully black. Otherwise each band
                // between the bounds and the working area is painted green, which TransparencyKey
                // makes see-through.
                foreach (Screen s in Screen.AllScreens)
                {
                    if(s.Bounds==s.WorkingArea)
                    {
                        g.FillRectangle(bb, s.Bounds);
                        continue;
                    }
                    if(s.Bounds.Left<s.WorkingArea.Left)
                    {
                        Rectangle r=s.Bounds;
                        r.Width=s.WorkingArea.Left-s.Bounds.Left;
                        g.FillRectangle(bg, r);
                    }
                    if(s.Bounds.Top<s.WorkingArea.Top)
                    {
                        Rectangle r=s.Bounds;
                        r.Y=s.WorkingArea.Top;
                        r.Height=s.WorkingArea.Top-s.Bounds.Top;
                        g.FillRectangle(bg, r);
                    }
                    // Example: a bounds right of 1920 and a working-area right of 1880 give a
                    // green band at x 1880, 40 pixels wide.
                    if (s.WorkingArea.Right < s.Bounds.Right)
                    {
                        Rectangle r = s.Bounds;
                        r.X = s.WorkingArea.Right;
                        r.Width = s.Bounds.Right-s.WorkingArea.Right;
                        g.FillRectangle(bg, r);
                    }
                    if(s.WorkingArea.Bottom<s.Bounds.Bottom)
                    {
                        Rectangle r=s.Bounds;
                        r.Y=s.WorkingArea.Bottom;
                        r.Height=s.Bounds.Bottom-s.WorkingArea.Bottom;
                        g.FillRectangle(bg, r);
                    }
                }
                bb.Dispose();
                bg.Dispose();
                            }
            finally
            {
				if(g!=null)
			        g.Dispose();
            }
        }

        /// <summary>
        /// The overlays were laid out per screen at construction, so any change in display settings
        /// closes this form and the second-screen form instead of adjusting them.
        /// </summary>
        void displaySettingChanged(object sender, EventArgs e)
        {
            Close();
            if (m_2ndScreen != null)
            {
                m_2ndScreen.Close();
            }
        }
    }
}
