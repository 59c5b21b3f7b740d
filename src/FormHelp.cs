using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class FormHelp : Form
    {
        /// <summary>
        /// FormHelpのコンストラクタ
        /// </summary>
        public FormHelp()
        {
            // InitializeComponent must run first, because it creates the controls used below.
            InitializeComponent();

            // テキストを設定する
            Text = string.Format("{0} : {1}", Properties.Resources.ResourceManager.GetString("IDS_APPLICATION_NAME"), Properties.Resources.ResourceManager.GetString("IDS_HELP"));
            buttonOK.Text = Properties.Resources.ResourceManager.GetString("IDS_OK");

            // リソースからRTF形式でヘルプの内容を読み込む
            richTextBoxHelp.Rtf = MibeNia.Properties.Resources.ResourceManager.GetString("help");
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The form is hidden rather than closed, so the same instance can be shown again.
            // buttonOK is both AcceptButton and CancelButton, so Enter and Esc also end up here.
            Hide();
        }

        /// <summary>
        /// 画面が閉じられる前に発生します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHelp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form and its loaded help alive for reopening. Hide then makes
            // the close look finished to the user. Any other reason, such as logging off, closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// 画面が表示された後に発生します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHelp_Shown(object sender, EventArgs e)
        {
            // キャレットを非表示にする
            NativeMethods.HideCaret(richTextBoxHelp.Handle);
        }

        /// <summary>
        /// ヘルプ画面をアクティブにする
        /// </summary>
        public void ActiveHelp()
        {
            // ヘルプの内容にフォーカスを設定する
            // フォーカスを設定しないとスクロールボタンが効かない
            richTextBoxHelp.Focus();
        }
    }
}
