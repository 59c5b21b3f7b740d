namespace MibeNia
{
    partial class FormHelp
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHelp));
            this.richTextBoxHelp = new System.Windows.Forms.RichTextBox();
            this.flowLayoutPanelHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.buttonOK = new CustomDrawButton(this.components);
            this.flowLayoutPanelFotter = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
            this.flowLayoutPanelFotter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxHelp
            // 
            this.richTextBoxHelp.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxHelp.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.richTextBoxHelp, "richTextBoxHelp");
            this.richTextBoxHelp.Name = "richTextBoxHelp";
            this.richTextBoxHelp.ReadOnly = true;
            this.richTextBoxHelp.TabStop = false;
            // 
            // flowLayoutPanelHeader
            // 
            this.flowLayoutPanelHeader.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.flowLayoutPanelHeader, "flowLayoutPanelHeader");
            this.flowLayoutPanelHeader.Controls.Add(this.pictureBoxHeader);
            this.flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            // 
            // pictureBoxHeader
            // 
            this.pictureBoxHeader.BackColor = System.Drawing.Color.White;
            this.pictureBoxHeader.BackgroundImage = global::MibeNia.Properties.Resources.bland_b;
            resources.ApplyResources(this.pictureBoxHeader, "pictureBoxHeader");
            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.TabStop = false;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.DownImage = global::MibeNia.Properties.Resources.bt_down_center;
            this.buttonOK.FocusImage = global::MibeNia.Properties.Resources.bt_over_center;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.NormalImage = global::MibeNia.Properties.Resources.bt_normal_parser_l;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // flowLayoutPanelFotter
            // 
            this.flowLayoutPanelFotter.BackgroundImage = global::MibeNia.Properties.Resources.bt_normal_back;
            resources.ApplyResources(this.flowLayoutPanelFotter, "flowLayoutPanelFotter");
            this.flowLayoutPanelFotter.Controls.Add(this.buttonOK);
            this.flowLayoutPanelFotter.Name = "flowLayoutPanelFotter";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.richTextBoxHelp);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FormHelp
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanelFotter);
            this.Controls.Add(this.flowLayoutPanelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHelp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormHelp_FormClosing);
            this.Shown += new System.EventHandler(FormHelp_Shown);
            this.flowLayoutPanelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
            this.flowLayoutPanelFotter.ResumeLayout(false);
            this.flowLayoutPanelFotter.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

		private CustomDrawButton buttonOK;
        private System.Windows.Forms.RichTextBox richTextBoxHelp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHeader;
        private System.Windows.Forms.PictureBox pictureBoxHeader;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFotter;
        private System.Windows.Forms.Panel panel1;

    }
}
