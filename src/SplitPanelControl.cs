/*
 * Draws a panel with a green background, a close button in the top-right corner and optional
 * horizontal and vertical splitter lines through its centre. It also hit-tests the pointer against
 * those lines. Each MouseMove sets the Focus flag of each visible splitter the pointer is near,
 * shows the cut cursor and repaints only the strip whose focus changed. A click while a splitter
 * has focus reports the panel's MatrixIndex and the last orientation hit through notifySplitFunc.
 * The close button reports through notifyCloseFunc. The shared bEraseBackground flag is raised by
 * resizes and Show changes and cleared by the next Paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Reflection;

namespace MibeNia
{
    public class SplitPanelControl : UserControl
    {
        /// <summary>
        /// cutCursor is created in the constructor and owned by this control, so it is disposed
        /// here alongside the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (cutCursor != null))
            {
                cutCursor.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Show is the caller's request to display the line. Focus is true while the pointer is
        /// inside that line's hit band.
        /// </summary>
        private struct SplitterState
        {
            public bool Focus;
            public bool Show;
        }

        /// <summary>
        /// These are fields, not properties, so statements such as HSplitter.Focus = true modify
        /// the stored struct in place. Through a property of struct type, that assignment would not
        /// compile.
        /// </summary>
        private SplitterState	HSplitter = new SplitterState() { Focus = false, Show = false };
        private SplitterState	VSplitter = new SplitterState() { Focus = false, Show = false };

        /// <summary>
        /// The 13-pixel back line is drawn first and the 3-pixel patterned line on top of it. The
        /// centre width also sets how far GetSplitterRect widens the repaint strip.
        /// </summary>
        private int splitBackLineSize   = 13;
        private int splitCenterLineSize =  3;

        /// <summary>
        /// When true, the next Paint fills the whole client area with green and then clears the
        /// flag. Later paints only redraw the splitter lines over what is already there.
        /// </summary>
        bool bEraseBackground = true;
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackgroundImage = global::MibeNia.Properties.Resources.close;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(326, 6);
            this.button1.Margin = new System.Windows.Forms.Padding(6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 24);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 36);
            this.label1.TabIndex = 1;
            // 
            // SplitPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "SplitPanelControl";
            this.Size = new System.Drawing.Size(362, 332);
            this.SizeChanged += new System.EventHandler(this.SplitPanelControl_SizeChanged);
            this.Click += new System.EventHandler(this.SplitPanelControl_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SplitPanelControl_Paint);
            this.MouseEnter += new System.EventHandler(this.SplitPanelControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.SplitPanelControl_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SplitPanelControl_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private Label label1;

        /// <summary>
        /// Both conditions must hold. For example, with Show true and Height 200 the line is
        /// neither drawn nor hit-tested, because UpdateInCutRect also checks this.
        /// </summary>
        private bool HSplitterDraw
        {
            get
            {
                if (HSplitter.Show == true && Height >= 256)	// スプリッター表示高さ条件
                {
                    return true;
                }
                return false;
            }
        }

        private bool VSplitterDraw
        {
            get
            {
                if (VSplitter.Show == true && Width >= 256)		// スプリッター表示幅条件
                {
                    return true;
                }
                return false;
            }
        }

        public SplitPanelControl()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // The cut cursor is loaded from an embedded manifest resource. The stream is closed as
            // soon as the Cursor has been built.
            using (System.IO.Stream cutStream = assembly.GetManifestResourceStream("MibeNia.Cursor.Cut.cur"))
            {
                cutCursor = new Cursor(cutStream);
            }
            // コンストラクタ
            notifyCloseFunc = null;
            notifySplitFunc = null;
            notifyFocusSplitFunc = null;

            matrixIndex = new Point(0, 0);
        }

        #region プロパティ

        public bool IsShowHSplitter {
            get { return this.HSplitter.Show; }
            set {
                this.HSplitter.Show = value;
                this.bEraseBackground = true;
            }
        }
        public bool IsShowVSplitter {
            get { return this.VSplitter.Show; }
            set {
                this.VSplitter.Show = value;
                this.bEraseBackground = true;
            }
        }

        // マトリクスインデックス
        public Point MatrixIndex
        {
            get { return this.matrixIndex; }
            set { this.matrixIndex = value; }
        }

        /// <summary>
        /// X閉じるボタンを表示するかどうか。
        /// </summary>
        public bool VisibleCloseButton
        {
            get { return this.button1.Visible; }
            set { this.button1.Visible = value; }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// スプリッターの位置から矩形を作成する。X,Yは中央と仮定。
        /// </summary>
        /// <param name="orient">スプリッターの向き</param>
        private Rectangle GetSplitterRect(Orientation orient)
        {
            // The method builds a zero-width strip at the centre and widens it by
            // splitCenterLineSize on each side. For example, with Width 400 the vertical strip
            // starts at X 197 with width 6, and spans the full height.
            Rectangle ret;
            if (orient == Orientation.Vertical)
            {
                ret = new Rectangle(this.ClientRectangle.Width / 2, this.ClientRectangle.Top,
                                    0, this.ClientRectangle.Bottom);
                ret.Inflate(this.splitCenterLineSize, 0);
            }
            else
            {
                ret = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Height / 2,
                                    this.ClientRectangle.Right, 0);
                ret.Inflate(0, this.splitCenterLineSize);
            }
            return ret;
        }

        private void DrawSplitter(Orientation orient, Graphics g)
        {
            Pen penLine;
            Pen penBack = new Pen(SystemColors.ControlText, this.splitBackLineSize);
            if (orient == Orientation.Horizontal)
            {
				// The horizontal line is highlighted only when the vertical one is not focused.
				// Where both hit bands overlap at the centre, only the vertical line shows the
				// highlight.
				penLine = new Pen((this.VSplitter.Focus == false && this.HSplitter.Focus == true)? SystemColors.Highlight : SystemColors.ControlDark, this.splitCenterLineSize);
				penLine.DashStyle = DashStyle.Dot;
				g.DrawLine(penBack, 
					       this.ClientRectangle.Left, this.ClientRectangle.Height / 2,
						   this.ClientRectangle.Right, this.ClientRectangle.Height / 2);
				g.DrawLine(penLine, 
					       this.ClientRectangle.Left, this.ClientRectangle.Height / 2, 
						   this.ClientRectangle.Right, this.ClientRectangle.Height / 2);
            }
            else
            {
                // The vertical line is highlighted whenever it has focus, regardless of the
                // horizontal state.
                penLine = new Pen(this.VSplitter.Focus? SystemColors.Highlight : SystemColors.ControlDark, this.splitCenterLineSize);
				penLine.DashStyle = DashStyle.Dash;
				g.DrawLine(penBack,
					       this.ClientRectangle.Width / 2, this.ClientRectangle.Top,
						   this.ClientRectangle.Width / 2, this.ClientRectangle.Bottom);
				g.DrawLine(penLine,
					       this.ClientRectangle.Width / 2, this.ClientRectangle.Top, 
						   this.ClientRectangle.Width / 2, this.ClientRectangle.Bottom);
            }
            // Both pens are created on every call, so they are disposed here to release their GDI
            // handles.
            penLine.Dispose();
            penBack.Dispose();
        }

        /// <summary>
        /// スプリッターをフォーカスする。
        /// </summary>
        /// <param name="orient">スプリッターの向き</param>
        /// <param name="b">フォーカスするかどうか</param>
        public void SetFocusSplitter(Orientation orient, bool b)
        {
            if (orient == Orientation.Vertical)
            {
                // The strip is invalidated only when the value actually changes, so repeated calls
                // with the same state cause no repaint.
                if (this.VSplitter.Focus != b)
                {
                    this.VSplitter.Focus = b;

                    Rectangle rectInv = GetSplitterRect(Orientation.Vertical);
                    this.Invalidate(rectInv);
                }
            }
            else
            {
                if (this.HSplitter.Focus != b)
                {
                    this.HSplitter.Focus = b;

                    Rectangle rectInv = GetSplitterRect(Orientation.Horizontal);
                    this.Invalidate(rectInv);
                }
            }
        }

        /// <summary>
        /// ペイント。
        /// </summary>
        private void SplitPanelControl_Paint(object sender, PaintEventArgs e)
        {
            // 移動していなくてもスプリッターが描画領域から逸脱した場合のために無条件で移動しておく
            button1.Left = this.ClientRectangle.Right - button1.Width  - 16;
            button1.Top  = this.ClientRectangle.Top                    + 16;
            // Drawing goes to a Graphics created for the whole control, which the using block
            // disposes; e.Graphics is not used.
            using (Graphics g = this.CreateGraphics())
            {
                // Strip-only invalidations from focus changes arrive here with the flag already
                // false. In that case only the lines are redrawn.
                if (this.bEraseBackground)
                {
					g.FillRectangle(Brushes.Green, this.ClientRectangle);
                    this.bEraseBackground = false;
                }
                // The horizontal line is painted first, so the vertical line lies on top where
                // they cross.
                if (this.HSplitterDraw)
                {
                    DrawSplitter(Orientation.Horizontal, g);
                }
                if (this.VSplitterDraw)
                {
                    DrawSplitter(Orientation.Vertical, g);
                }
            }
        }

        Cursor cutCursor;
        /// <summary>
        /// This holds the orientation of the last hit. UpdateInCutRect writes it only on a hit, so
        /// it keeps its old value otherwise. Click reads it.
        /// </summary>
        Orientation orientSplitter;

        /// <summary>
        /// 矩形の中かどうか。
        /// </summary>
        private bool IsInRect(Rectangle rect, int x, int y)
        {
            // Right and Bottom are included here, unlike Rectangle.Contains, which excludes them.
            if (rect.Left <= x && x <= rect.Right && rect.Top <= y && y <= rect.Bottom)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 切る場所かどうか調べて設定する
        /// </summary>
        private void UpdateInCutRect(int x, int y, ref Orientation orient)
        {
            // Each band starts one pixel thick along the centre line and is widened by 16 on both
            // sides. For example, with Height 300, rcH becomes Y 134 with height 33, and the
            // inclusive test accepts y from 134 to 167.
            Rectangle rcH = new Rectangle(this.ClientRectangle.Left,  this.ClientRectangle.Height / 2, this.ClientRectangle.Width, 1);
            Rectangle rcV = new Rectangle(this.ClientRectangle.Width / 2, this.ClientRectangle.Top,     1,  this.ClientRectangle.Height);
            {
                rcH.Inflate(0, 16);
                rcV.Inflate(16, 0);
                if (HSplitterDraw && IsInRect(rcH, x, y))
                {
                    orient = Orientation.Horizontal;
                    this.HSplitter.Focus = true;
                }
                else
                {
                    this.HSplitter.Focus = false;
                }
                // The vertical test runs after the horizontal one. When the pointer is inside both
                // bands, orient ends up Vertical and both Focus flags are true.
                if (VSplitterDraw && IsInRect(rcV, x, y))
                {
                    orient = Orientation.Vertical;
                    this.VSplitter.Focus = true;
                }
                else
                {
                    this.VSplitter.Focus = false;
                }
            }
        }

        /// <summary>
        /// ホバー
        /// </summary>
        private void SplitPanelControl_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 画像ボックスのペイント。
        /// </summary>
        private void pictureBoxAll_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// ボタンを押したときの処理。
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// マウス移動
        /// </summary>
        private void SplitPanelControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The focus state from before the update is saved so that only a strip whose focus
            // changed gets invalidated.
            bool bV  = this.VSplitter.Focus;
            bool bH  = this.HSplitter.Focus;
            // The field is passed by ref so that a hit writes orientSplitter directly.
            UpdateInCutRect(e.X, e.Y, ref this.orientSplitter);
            // The cut cursor appears only while the control is visible and some splitter has
            // focus.
            if ((this.HSplitter.Focus == true || this.VSplitter.Focus == true) && this.Visible == true) {
                this.Cursor = cutCursor;
            }
            else {
                this.Cursor = Cursors.Default;
            }
            if (bV != this.VSplitter.Focus) {
                Rectangle rcV = GetSplitterRect(Orientation.Vertical);
                this.Invalidate(rcV);
            }

            if (bH != this.HSplitter.Focus) {
                Rectangle rcH = GetSplitterRect(Orientation.Horizontal);
                this.Invalidate(rcH);
            }

            // This reports only the vertical splitter's focus on every move, whatever the
            // horizontal state is.
            if (this.notifyFocusSplitFunc != null) {
                this.notifyFocusSplitFunc(this.matrixIndex, Orientation.Vertical, this.VSplitter.Focus);
            }
        }

        /// <summary>
        /// 閉じる。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.notifyCloseFunc != null)
            {
                this.notifyCloseFunc(this.MatrixIndex);
            }
        }

        /// <summary>
        /// クリック
        /// </summary>
        private void SplitPanelControl_Click(object sender, EventArgs e)
        {
            // The split orientation is whatever the most recent MouseMove recorded. Nothing is
            // reported unless a splitter currently has focus.
            if (this.HSplitter.Focus == true || this.VSplitter.Focus == true) {
                notifySplitFunc(this.MatrixIndex, orientSplitter);
            }
        }

        /// <summary>
        /// ボタンにマウスが入ったとき
        /// </summary>
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            // Pointing at the button clears both focus flags and repaints their strips. This way
            // the highlight and the cut cursor do not persist over the button.
            this.Cursor = Cursors.Default;
            if (this.VSplitter.Focus == true) {
                this.VSplitter.Focus = false;
                Rectangle rcV = GetSplitterRect(Orientation.Vertical);
                this.Invalidate(rcV);
            }

            if (this.HSplitter.Focus == true) {
                this.HSplitter.Focus = false;
                Rectangle rcH = GetSplitterRect(Orientation.Horizontal);
                this.Invalidate(rcH);
            }

            if (this.notifyFocusSplitFunc != null) {
                this.notifyFocusSplitFunc(this.matrixIndex, Orientation.Vertical, this.VSplitter.Focus);
            }
        }

        /// <summary>
        /// ボタンからマウスが出たとき
        /// </summary>
        private void button1_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 外に出たとき
        /// </summary>
        private void SplitPanelControl_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // On leaving the control, any focused splitter is cleared and its strip repainted. The
            // listener is then told the vertical focus, which is now false.
            if (this.VSplitter.Focus == true || this.HSplitter.Focus == true) {
                if (this.VSplitter.Focus == true) {
                    this.VSplitter.Focus = false;
                    Rectangle rcV = GetSplitterRect(Orientation.Vertical);
                    this.Invalidate(rcV);
                }
                if (this.HSplitter.Focus == true) {
                    this.HSplitter.Focus = false;
                    Rectangle rcH = GetSplitterRect(Orientation.Horizontal);
                    this.Invalidate(rcH);
                }
            }
            if (this.notifyFocusSplitFunc != null) {
                this.notifyFocusSplitFunc(this.matrixIndex, Orientation.Vertical, this.VSplitter.Focus);
            }
        }

        /// <summary>
        /// マウスが入ったとき。
        /// </summary>
        private void SplitPanelControl_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// サイズ変更時。
        /// </summary>
        private void SplitPanelControl_SizeChanged(object sender, EventArgs e)
        {
            // A new size moves the centre lines, so the next Paint must refill the whole
            // background before drawing them.
            this.bEraseBackground = true;
        }

        #endregion

        /// <summary>
        /// Each callback carries the panel's MatrixIndex so the owner can tell which panel raised
        /// it.
        /// </summary>
        public delegate void NotifyCloseFunc(Point matrixIndex);
        public delegate void NotifySplitFunc(Point matrixIndex, Orientation orient);
        public delegate void NotifyFocusSplitFunc(Point matrixIndex, Orientation orient, bool isFocus);

        public NotifyCloseFunc       notifyCloseFunc;       // 閉じたときの通知関数。
        public NotifySplitFunc       notifySplitFunc;       // 分割通知関数
        public NotifyFocusSplitFunc  notifyFocusSplitFunc;  // フォーカス通知関数

        /// <summary>
        /// This starts at (0, 0) and is changed only through MatrixIndex. It is passed to every
        /// notification.
        /// </summary>
        private Point  matrixIndex;
    }
}
