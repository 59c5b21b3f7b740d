using System;
using System.Windows.Forms;

namespace MibeNia
{
    /// <summary>
    /// The settings window: the profile in use, the profiles themselves and the options. OK saves
    /// them to profile.ini and tells the resident part to reload it.
    /// </summary>
    public partial class Form1 : Form
    {
        private IniProcClass iniProc = new IniProcClass();

        /// <summary>
        /// The settings being edited.
        /// </summary>
        private SettingsDataClass settings;

        /// <summary>
        /// ShowInTaskbar as loaded: the resident part is told to add or remove its icon when it changes.
        /// </summary>
        private bool loadedShowInTaskbar;

        /// <summary>
        /// The one help window, hidden rather than closed between uses.
        /// </summary>
        private FormHelp formHelp;

        /// <summary>
        /// Form1のコンストラクタ
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // テキストを設定する
            Text = string.Format("{0} : {1}", Properties.Resources.IDS_APPLICATION_NAME, Properties.Resources.IDS_SETTINGS);
            buttonNew.Text = Properties.Resources.IDS_NEWPROFILE;
            buttonHelp.Text = Properties.Resources.IDS_HELP;
            buttonOK.Text = Properties.Resources.IDS_OK;
            buttonCancel.Text = Properties.Resources.IDS_CANCEL;

            // profile.iniが無ければ既定値を使う
            settings = iniProc.LoadFromProfile();
            if (settings.ProfileCount == 0)
            {
                settings = iniProc.LoadFromDefault();
            }
            loadedShowInTaskbar = settings.ShowInTaskbar;

            checkBoxEnableScreenSplit.Checked = settings.EnableScreenSplit;
            checkBoxLaunchAutomatically.Checked = settings.LaunchAutomatically;
            checkBoxShowPreviewWindow.Checked = settings.ShowPreviewWindow;
            checkBoxShowInTaskbar.Checked = settings.ShowInTaskbar;

            // A selection past the profiles read (a stored 0 wraps to uint.MaxValue) falls back to the first.
            ListProfiles(settings.SelectedNumber < settings.ProfileCount ? (int)settings.SelectedNumber : 0);
        }

        /// <summary>
        /// プロファイル一覧を作り直して選択する
        /// </summary>
        private void ListProfiles(int selected)
        {
            listBoxProfiles.Items.Clear();
            foreach (ProfileItemType item in settings.ProfileItems)
            {
                listBoxProfiles.Items.Add(item.ProfileName);
            }
            listBoxProfiles.SelectedIndex = selected;
        }

        private void listBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxProfiles.SelectedIndex < 0)
            {
                return;
            }
            settings.SelectedNumber = (uint)listBoxProfiles.SelectedIndex;
            // The templates cannot be deleted, and no profile is added past the maximum.
            buttonDelete.Enabled = listBoxProfiles.SelectedIndex >= Program.MaxTemplateCount;
            buttonNew.Enabled = settings.ProfileCount < Program.MaxProfileCount;
        }

        /// <summary>
        /// 選択中のプロファイルを画面分割エディタで編集する
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            int index = (int)settings.SelectedNumber;
            using (FormSplitControl fsc = new FormSplitControl(settings.ProfileItems[index].DeepCopy()))
            {
                if (fsc.ShowDialog(this) == DialogResult.OK)
                {
                    fsc.SwapProfileItemMonInfo();
                    settings.ProfileItems[index] = fsc.ProfileItem;
                }
            }
        }

        /// <summary>
        /// 選択中のプロファイルを複製して追加する
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            ProfileItemType item = settings.ProfileItems[(int)settings.SelectedNumber].DeepCopy();
            item.ProfileName = Properties.Resources.IDS_PROFILE_CUSTOM;
            settings.ProfileItems.Add(item);
            ListProfiles(settings.ProfileCount - 1);
        }

        /// <summary>
        /// 確認の上、選択中のプロファイルを削除する
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int index = (int)settings.SelectedNumber;
            if (MessageBox.Show(this, Properties.Resources.IDS_MSG_DELETE_PROFILE, Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            settings.ProfileItems.RemoveAt(index);
            ListProfiles(index - 1);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            if (formHelp == null)
            {
                formHelp = new FormHelp();
            }
            formHelp.Show();
            formHelp.ActiveHelp();
        }

        /// <summary>
        /// 保存して常駐側に再読み込みを通知する
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            settings.EnableScreenSplit = checkBoxEnableScreenSplit.Checked;
            settings.LaunchAutomatically = checkBoxLaunchAutomatically.Checked;
            settings.ShowPreviewWindow = checkBoxShowPreviewWindow.Checked;
            settings.ShowInTaskbar = checkBoxShowInTaskbar.Checked;
            iniProc.SaveToProfile(settings);

            if (settings.ShowInTaskbar != loadedShowInTaskbar)
            {
                Broadcast(settings.ShowInTaskbar ? Program.TSUMsgSubTrayIconAdd : Program.TSUMsgSubTrayIconDelete);
            }
            Broadcast(Program.TSUMsgSubReloadProfile);
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends TSUMsg with the sub-message in wParam to every top-level window.
        /// </summary>
        private void Broadcast(uint subMessage)
        {
            NativeMethods.PostMessage(NativeMethods.HWND_BROADCAST, Program.TSUMsg, (IntPtr)subMessage, IntPtr.Zero);
        }
    }
}
