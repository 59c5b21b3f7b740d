namespace MibeNia
{
    partial class Form1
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.listBoxProfiles = new System.Windows.Forms.ListBox();
            this.buttonEdit = new CustomDrawButton(this.components);
            this.buttonNew = new CustomDrawButton(this.components);
            this.buttonDelete = new CustomDrawButton(this.components);
            this.buttonCancel = new CustomDrawButton(this.components);
            this.buttonOK = new CustomDrawButton(this.components);
            this.buttonHelp = new CustomDrawButton(this.components);
            this.checkBoxEnableScreenSplit = new System.Windows.Forms.CheckBox();
            this.checkBoxLaunchAutomatically = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPreviewWindow = new System.Windows.Forms.CheckBox();
            this.checkBoxShowInTaskbar = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanelFotter = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelFotter.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxProfiles
            // 
            resources.ApplyResources(this.listBoxProfiles, "listBoxProfiles");
            this.listBoxProfiles.Name = "listBoxProfiles";
            this.listBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.listBoxProfiles_SelectedIndexChanged);
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.DownImage = global::MibeNia.Properties.Resources.bt_down_center;
            this.buttonEdit.FocusImage = global::MibeNia.Properties.Resources.bt_over_center;
            this.buttonEdit.ForeColor = System.Drawing.Color.Black;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.NormalImage = global::MibeNia.Properties.Resources.bt_normal_center;
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.DownImage = global::MibeNia.Properties.Resources.bt_down_center;
            this.buttonNew.FocusImage = global::MibeNia.Properties.Resources.bt_over_center;
            this.buttonNew.ForeColor = System.Drawing.Color.Black;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.NormalImage = global::MibeNia.Properties.Resources.bt_normal_center;
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.DownImage = global::MibeNia.Properties.Resources.bt_down_center;
            this.buttonDelete.FocusImage = global::MibeNia.Properties.Resources.bt_over_center;
            this.buttonDelete.ForeColor = System.Drawing.Color.Black;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.NormalImage = global::MibeNia.Properties.Resources.bt_normal_center;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DownImage = global::MibeNia.Properties.Resources.bt_down_center;
            this.buttonCancel.FocusImage = global::MibeNia.Properties.Resources.bt_over_center;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalImage = global::MibeNia.Properties.Resources.bt_normal_center;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DownImage = global::MibeNia.Properties.Resources.bt_down_center;
            this.buttonOK.FocusImage = global::MibeNia.Properties.Resources.bt_over_center;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.NormalImage = global::MibeNia.Properties.Resources.bt_normal_center;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.DownImage = global::MibeNia.Properties.Resources.bt_down_center;
            this.buttonHelp.FocusImage = global::MibeNia.Properties.Resources.bt_over_center;
            this.buttonHelp.ForeColor = System.Drawing.Color.Black;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.NormalImage = global::MibeNia.Properties.Resources.bt_normal_center;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // checkBoxEnableScreenSplit
            // 
            resources.ApplyResources(this.checkBoxEnableScreenSplit, "checkBoxEnableScreenSplit");
            this.checkBoxEnableScreenSplit.Name = "checkBoxEnableScreenSplit";
            this.checkBoxEnableScreenSplit.UseVisualStyleBackColor = true;
            // 
            // checkBoxLaunchAutomatically
            // 
            resources.ApplyResources(this.checkBoxLaunchAutomatically, "checkBoxLaunchAutomatically");
            this.checkBoxLaunchAutomatically.Name = "checkBoxLaunchAutomatically";
            this.checkBoxLaunchAutomatically.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowPreviewWindow
            // 
            resources.ApplyResources(this.checkBoxShowPreviewWindow, "checkBoxShowPreviewWindow");
            this.checkBoxShowPreviewWindow.Name = "checkBoxShowPreviewWindow";
            this.checkBoxShowPreviewWindow.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowInTaskbar
            // 
            resources.ApplyResources(this.checkBoxShowInTaskbar, "checkBoxShowInTaskbar");
            this.checkBoxShowInTaskbar.Name = "checkBoxShowInTaskbar";
            this.checkBoxShowInTaskbar.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelFotter
            // 
            this.flowLayoutPanelFotter.BackgroundImage = global::MibeNia.Properties.Resources.bt_normal_back;
            resources.ApplyResources(this.flowLayoutPanelFotter, "flowLayoutPanelFotter");
            this.flowLayoutPanelFotter.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelFotter.Controls.Add(this.buttonOK);
            this.flowLayoutPanelFotter.Controls.Add(this.buttonHelp);
            this.flowLayoutPanelFotter.Name = "flowLayoutPanelFotter";
            // 
            // Form1
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.listBoxProfiles);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.checkBoxEnableScreenSplit);
            this.Controls.Add(this.checkBoxLaunchAutomatically);
            this.Controls.Add(this.checkBoxShowPreviewWindow);
            this.Controls.Add(this.checkBoxShowInTaskbar);
            this.Controls.Add(this.flowLayoutPanelFotter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.flowLayoutPanelFotter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxProfiles;
        private CustomDrawButton buttonEdit;
        private CustomDrawButton buttonNew;
        private CustomDrawButton buttonDelete;
        private CustomDrawButton buttonCancel;
        private CustomDrawButton buttonOK;
        private CustomDrawButton buttonHelp;
        private System.Windows.Forms.CheckBox checkBoxEnableScreenSplit;
        private System.Windows.Forms.CheckBox checkBoxLaunchAutomatically;
        private System.Windows.Forms.CheckBox checkBoxShowPreviewWindow;
        private System.Windows.Forms.CheckBox checkBoxShowInTaskbar;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFotter;
    }
}
