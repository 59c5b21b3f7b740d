namespace MibeNia {
    partial class FormSplitScreen {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplitScreen));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.splitterH1 = new System.Windows.Forms.Splitter();
            this.splitterH3 = new System.Windows.Forms.Splitter();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panelH2 = new CustomPanelClass();
            this.splitterH2V1 = new System.Windows.Forms.Splitter();
            this.splitterH2V3 = new System.Windows.Forms.Splitter();
            this.splitPanelControlH2V2 = new SplitPanelControl();
            this.panelH2V3 = new CustomPanelClass();
            this.splitPanelControlH2V3 = new SplitPanelControl();
            this.panelH2V1 = new CustomPanelClass();
            this.splitPanelControlH2V1 = new SplitPanelControl();
            this.panelH1 = new CustomPanelClass();
            this.splitterH1V3 = new System.Windows.Forms.Splitter();
            this.splitterH1V1 = new System.Windows.Forms.Splitter();
            this.splitPanelControlH1V2 = new SplitPanelControl();
            this.panelH1V3 = new CustomPanelClass();
            this.splitPanelControlH1V3 = new SplitPanelControl();
            this.panelH1V1 = new CustomPanelClass();
            this.splitPanelControlH1V1 = new SplitPanelControl();
            this.panelH3 = new CustomPanelClass();
            this.splitterH3V3 = new System.Windows.Forms.Splitter();
            this.splitterH3V1 = new System.Windows.Forms.Splitter();
            this.splitPanelControlH3V2 = new SplitPanelControl();
            this.panelH3V3 = new CustomPanelClass();
            this.splitPanelControlH3V3 = new SplitPanelControl();
            this.panelH3V1 = new CustomPanelClass();
            this.splitPanelControlH3V1 = new SplitPanelControl();
            this.panelH2.SuspendLayout();
            this.panelH2V3.SuspendLayout();
            this.panelH2V1.SuspendLayout();
            this.panelH1.SuspendLayout();
            this.panelH1V3.SuspendLayout();
            this.panelH1V1.SuspendLayout();
            this.panelH3.SuspendLayout();
            this.panelH3V3.SuspendLayout();
            this.panelH3V1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // splitterH1
            // 
            this.splitterH1.BackColor = System.Drawing.SystemColors.Control;
            this.splitterH1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitterH1, "splitterH1");
            this.splitterH1.Name = "splitterH1";
            this.splitterH1.TabStop = false;
            this.splitterH1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterH1_SplitterMoved);
            // 
            // splitterH3
            // 
            this.splitterH3.BackColor = System.Drawing.SystemColors.Control;
            this.splitterH3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitterH3, "splitterH3");
            this.splitterH3.Name = "splitterH3";
            this.splitterH3.TabStop = false;
            this.splitterH3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterH3_SplitterMoved);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panelH2
            // 
            this.panelH2.BottomSplitter = null;
            this.panelH2.Controls.Add(this.splitterH2V1);
            this.panelH2.Controls.Add(this.splitterH2V3);
            this.panelH2.Controls.Add(this.splitPanelControlH2V2);
            this.panelH2.Controls.Add(this.panelH2V3);
            this.panelH2.Controls.Add(this.panelH2V1);
            resources.ApplyResources(this.panelH2, "panelH2");
            this.panelH2.LeftSplitter = null;
            this.panelH2.Name = "panelH2";
            this.panelH2.RightSplitter = null;
            this.panelH2.TopSplitter = null;
            // 
            // splitterH2V1
            // 
            this.splitterH2V1.BackColor = System.Drawing.SystemColors.Control;
            this.splitterH2V1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitterH2V1, "splitterH2V1");
            this.splitterH2V1.Name = "splitterH2V1";
            this.splitterH2V1.TabStop = false;
            // 
            // splitterH2V3
            // 
            this.splitterH2V3.BackColor = System.Drawing.SystemColors.Control;
            this.splitterH2V3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitterH2V3, "splitterH2V3");
            this.splitterH2V3.Name = "splitterH2V3";
            this.splitterH2V3.TabStop = false;
            // 
            // splitPanelControlH2V2
            // 
            this.splitPanelControlH2V2.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH2V2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH2V2, "splitPanelControlH2V2");
            this.splitPanelControlH2V2.IsShowHSplitter = false;
            this.splitPanelControlH2V2.IsShowVSplitter = false;
            this.splitPanelControlH2V2.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH2V2.Name = "splitPanelControlH2V2";
            this.splitPanelControlH2V2.VisibleCloseButton = true;
            // 
            // panelH2V3
            // 
            this.panelH2V3.BottomSplitter = null;
            this.panelH2V3.Controls.Add(this.splitPanelControlH2V3);
            resources.ApplyResources(this.panelH2V3, "panelH2V3");
            this.panelH2V3.LeftSplitter = null;
            this.panelH2V3.Name = "panelH2V3";
            this.panelH2V3.RightSplitter = null;
            this.panelH2V3.TopSplitter = null;
            // 
            // splitPanelControlH2V3
            // 
            this.splitPanelControlH2V3.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH2V3.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH2V3, "splitPanelControlH2V3");
            this.splitPanelControlH2V3.IsShowHSplitter = false;
            this.splitPanelControlH2V3.IsShowVSplitter = false;
            this.splitPanelControlH2V3.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH2V3.Name = "splitPanelControlH2V3";
            this.splitPanelControlH2V3.VisibleCloseButton = true;
            // 
            // panelH2V1
            // 
            this.panelH2V1.BottomSplitter = null;
            this.panelH2V1.Controls.Add(this.splitPanelControlH2V1);
            resources.ApplyResources(this.panelH2V1, "panelH2V1");
            this.panelH2V1.LeftSplitter = null;
            this.panelH2V1.Name = "panelH2V1";
            this.panelH2V1.RightSplitter = null;
            this.panelH2V1.TopSplitter = null;
            // 
            // splitPanelControlH2V1
            // 
            this.splitPanelControlH2V1.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH2V1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH2V1, "splitPanelControlH2V1");
            this.splitPanelControlH2V1.IsShowHSplitter = false;
            this.splitPanelControlH2V1.IsShowVSplitter = false;
            this.splitPanelControlH2V1.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH2V1.Name = "splitPanelControlH2V1";
            this.splitPanelControlH2V1.VisibleCloseButton = true;
            // 
            // panelH1
            // 
            this.panelH1.BottomSplitter = null;
            this.panelH1.Controls.Add(this.splitterH1V3);
            this.panelH1.Controls.Add(this.splitterH1V1);
            this.panelH1.Controls.Add(this.splitPanelControlH1V2);
            this.panelH1.Controls.Add(this.panelH1V3);
            this.panelH1.Controls.Add(this.panelH1V1);
            resources.ApplyResources(this.panelH1, "panelH1");
            this.panelH1.LeftSplitter = null;
            this.panelH1.Name = "panelH1";
            this.panelH1.RightSplitter = null;
            this.panelH1.TopSplitter = null;
            // 
            // splitterH1V3
            // 
            this.splitterH1V3.BackColor = System.Drawing.SystemColors.Control;
            this.splitterH1V3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitterH1V3, "splitterH1V3");
            this.splitterH1V3.Name = "splitterH1V3";
            this.splitterH1V3.TabStop = false;
            this.splitterH1V3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterH1V3_SplitterMoved);
            // 
            // splitterH1V1
            // 
            this.splitterH1V1.BackColor = System.Drawing.SystemColors.Control;
            this.splitterH1V1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitterH1V1, "splitterH1V1");
            this.splitterH1V1.Name = "splitterH1V1";
            this.splitterH1V1.TabStop = false;
            this.splitterH1V1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterH1V1_SplitterMoved);
            // 
            // splitPanelControlH1V2
            // 
            this.splitPanelControlH1V2.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH1V2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH1V2, "splitPanelControlH1V2");
            this.splitPanelControlH1V2.IsShowHSplitter = false;
            this.splitPanelControlH1V2.IsShowVSplitter = false;
            this.splitPanelControlH1V2.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH1V2.Name = "splitPanelControlH1V2";
            this.splitPanelControlH1V2.VisibleCloseButton = true;
            // 
            // panelH1V3
            // 
            this.panelH1V3.BottomSplitter = null;
            this.panelH1V3.Controls.Add(this.splitPanelControlH1V3);
            resources.ApplyResources(this.panelH1V3, "panelH1V3");
            this.panelH1V3.LeftSplitter = null;
            this.panelH1V3.Name = "panelH1V3";
            this.panelH1V3.RightSplitter = null;
            this.panelH1V3.TopSplitter = null;
            // 
            // splitPanelControlH1V3
            // 
            this.splitPanelControlH1V3.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH1V3.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH1V3, "splitPanelControlH1V3");
            this.splitPanelControlH1V3.IsShowHSplitter = false;
            this.splitPanelControlH1V3.IsShowVSplitter = false;
            this.splitPanelControlH1V3.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH1V3.Name = "splitPanelControlH1V3";
            this.splitPanelControlH1V3.VisibleCloseButton = true;
            // 
            // panelH1V1
            // 
            this.panelH1V1.BottomSplitter = null;
            this.panelH1V1.Controls.Add(this.splitPanelControlH1V1);
            resources.ApplyResources(this.panelH1V1, "panelH1V1");
            this.panelH1V1.LeftSplitter = null;
            this.panelH1V1.Name = "panelH1V1";
            this.panelH1V1.RightSplitter = null;
            this.panelH1V1.TopSplitter = null;
            // 
            // splitPanelControlH1V1
            // 
            this.splitPanelControlH1V1.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH1V1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH1V1, "splitPanelControlH1V1");
            this.splitPanelControlH1V1.IsShowHSplitter = false;
            this.splitPanelControlH1V1.IsShowVSplitter = false;
            this.splitPanelControlH1V1.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH1V1.Name = "splitPanelControlH1V1";
            this.splitPanelControlH1V1.VisibleCloseButton = true;
            // 
            // panelH3
            // 
            this.panelH3.BottomSplitter = null;
            this.panelH3.Controls.Add(this.splitterH3V3);
            this.panelH3.Controls.Add(this.splitterH3V1);
            this.panelH3.Controls.Add(this.splitPanelControlH3V2);
            this.panelH3.Controls.Add(this.panelH3V3);
            this.panelH3.Controls.Add(this.panelH3V1);
            resources.ApplyResources(this.panelH3, "panelH3");
            this.panelH3.LeftSplitter = null;
            this.panelH3.Name = "panelH3";
            this.panelH3.RightSplitter = null;
            this.panelH3.TopSplitter = null;
            // 
            // splitterH3V3
            // 
            this.splitterH3V3.BackColor = System.Drawing.SystemColors.Control;
            this.splitterH3V3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitterH3V3, "splitterH3V3");
            this.splitterH3V3.Name = "splitterH3V3";
            this.splitterH3V3.TabStop = false;
            this.splitterH3V3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterH3V3_SplitterMoved);
            // 
            // splitterH3V1
            // 
            this.splitterH3V1.BackColor = System.Drawing.SystemColors.Control;
            this.splitterH3V1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitterH3V1, "splitterH3V1");
            this.splitterH3V1.Name = "splitterH3V1";
            this.splitterH3V1.TabStop = false;
            this.splitterH3V1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterH3V1_SplitterMoved);
            // 
            // splitPanelControlH3V2
            // 
            this.splitPanelControlH3V2.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH3V2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH3V2, "splitPanelControlH3V2");
            this.splitPanelControlH3V2.IsShowHSplitter = false;
            this.splitPanelControlH3V2.IsShowVSplitter = false;
            this.splitPanelControlH3V2.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH3V2.Name = "splitPanelControlH3V2";
            this.splitPanelControlH3V2.VisibleCloseButton = true;
            // 
            // panelH3V3
            // 
            this.panelH3V3.BottomSplitter = null;
            this.panelH3V3.Controls.Add(this.splitPanelControlH3V3);
            resources.ApplyResources(this.panelH3V3, "panelH3V3");
            this.panelH3V3.LeftSplitter = null;
            this.panelH3V3.Name = "panelH3V3";
            this.panelH3V3.RightSplitter = null;
            this.panelH3V3.TopSplitter = null;
            // 
            // splitPanelControlH3V3
            // 
            this.splitPanelControlH3V3.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH3V3.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH3V3, "splitPanelControlH3V3");
            this.splitPanelControlH3V3.IsShowHSplitter = false;
            this.splitPanelControlH3V3.IsShowVSplitter = false;
            this.splitPanelControlH3V3.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH3V3.Name = "splitPanelControlH3V3";
            this.splitPanelControlH3V3.VisibleCloseButton = true;
            // 
            // panelH3V1
            // 
            this.panelH3V1.BottomSplitter = null;
            this.panelH3V1.Controls.Add(this.splitPanelControlH3V1);
            resources.ApplyResources(this.panelH3V1, "panelH3V1");
            this.panelH3V1.LeftSplitter = null;
            this.panelH3V1.Name = "panelH3V1";
            this.panelH3V1.RightSplitter = null;
            this.panelH3V1.TopSplitter = null;
            // 
            // splitPanelControlH3V1
            // 
            this.splitPanelControlH3V1.BackColor = System.Drawing.Color.Transparent;
            this.splitPanelControlH3V1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitPanelControlH3V1, "splitPanelControlH3V1");
            this.splitPanelControlH3V1.IsShowHSplitter = false;
            this.splitPanelControlH3V1.IsShowVSplitter = false;
            this.splitPanelControlH3V1.MatrixIndex = new System.Drawing.Point(0, 0);
            this.splitPanelControlH3V1.Name = "splitPanelControlH3V1";
            this.splitPanelControlH3V1.VisibleCloseButton = true;
            // 
            // FormSplitScreen
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Green;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelH2);
            this.Controls.Add(this.splitterH1);
            this.Controls.Add(this.panelH1);
            this.Controls.Add(this.splitterH3);
            this.Controls.Add(this.panelH3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplitScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Green;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSplitScreen_Paint);
            this.panelH2.ResumeLayout(false);
            this.panelH2V3.ResumeLayout(false);
            this.panelH2V1.ResumeLayout(false);
            this.panelH1.ResumeLayout(false);
            this.panelH1V3.ResumeLayout(false);
            this.panelH1V1.ResumeLayout(false);
            this.panelH3.ResumeLayout(false);
            this.panelH3V3.ResumeLayout(false);
            this.panelH3V1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private CustomPanelClass panelH1;
        private System.Windows.Forms.Splitter splitterH1;
        private CustomPanelClass panelH3;
        private System.Windows.Forms.Splitter splitterH3;
        private SplitPanelControl splitPanelControlH1V2;
        private System.Windows.Forms.Splitter splitterH1V3;
        private CustomPanelClass panelH1V3;
        private SplitPanelControl splitPanelControlH1V3;
        private System.Windows.Forms.Splitter splitterH1V1;
        private CustomPanelClass panelH1V1;
        private SplitPanelControl splitPanelControlH1V1;
        private SplitPanelControl splitPanelControlH3V2;
        private System.Windows.Forms.Splitter splitterH3V3;
        private CustomPanelClass panelH3V3;
        private SplitPanelControl splitPanelControlH3V3;
        private System.Windows.Forms.Splitter splitterH3V1;
        private CustomPanelClass panelH3V1;
        private SplitPanelControl splitPanelControlH3V1;
        private CustomPanelClass panelH2V1;
        private SplitPanelControl splitPanelControlH2V1;
        private CustomPanelClass panelH2V3;
        private SplitPanelControl splitPanelControlH2V3;
        private SplitPanelControl splitPanelControlH2V2;
        private CustomPanelClass panelH2;
        private System.Windows.Forms.Splitter splitterH2V1;
        private System.Windows.Forms.Splitter splitterH2V3;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
