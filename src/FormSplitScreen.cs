/*
 * Shows a borderless, topmost overlay on one monitor in which the user divides the screen into up
 * to three columns, each holding up to three rows, and writes the resulting sizes back into a
 * monitor profile. Its green back colour is also the form's transparency key, so only the cells,
 * splitters and buttons show over the desktop. The designer's panels, splitters and
 * SplitPanelControl cells are gathered into arrays indexed [column][row] with the Horizontal and
 * Vertical enums, so every operation works by matrix position. Cells report close, split and focus
 * requests through delegates to NotifyCloseSplit, NotifySplit and NotifyFocusSplit. These show or
 * hide cells with SetAreaVisible, resize panels, and then refresh the split-line flags with
 * UpdateCutterLine. The profile is applied to the layout once, on the first Paint, and
 * UpdateToProfile turns the current splitter positions back into profile units.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 画面分割設定の画面
/// </summary>
namespace MibeNia {
    public partial class FormSplitScreen : Form {
        // 画面分割出来る最大数
        private const int MaxSplitCount = 3;

        // 減算・登録End時に親Formに伝えるProxyFunc
        public delegate void NotifyCloseFunc(DialogResult result);
        /// <summary>
        /// Set by the owner after construction; the constructor resets it to null, and the OK and
        /// Cancel handlers call it only when it is non-null, passing DialogResult.OK or
        /// DialogResult.Cancel.
        /// </summary>
        public NotifyCloseFunc NotifyClose;

        // チェックボックスの状態を親Formに伝えるProxyFunc
        public delegate void NotifyCheckedFunc(bool bChecked);
        /// <summary>
        /// Receives the check box state from checkBox1_CheckedChanged, and true from
        /// UpdateFromProfile when the form stays visible.
        /// </summary>
        public NotifyCheckedFunc NotifyChecked;

        // 画面構造を表す配列
        private SplitPanelControl[][] areas;

        // 横パネルの配列
        private CustomPanelClass[] panelsH;

        // 縦パネルの配列
        private CustomPanelClass[][] panelsV;

        // 縦スプリッタの配列
        private System.Windows.Forms.Splitter[][] splitterV;

        // 横スプリッタの配列
        private System.Windows.Forms.Splitter[] splitterH;

        // OKキャンセル 非表示フラグ
        private Boolean m_isShowButton;

        // モニター情報
        public ProfileItemType.MonitorType monInfo;

        // スプリットフォームの入っているモニタのScreenクラス
        private Screen screen;

        /// <summary>
        /// 初回描画かどうかのフラグ
        /// </summary>
        private bool IsFirstInitalize = false;

        /// <summary>
        /// 画面Xの縮尺の表し方
        /// </summary>
        private enum Horizontal {
            /// <summary>
            /// These values double as array indices into areas, panelsH and splitterH, and into the
            /// outer dimension of panelsV and splitterV, so they must stay within 0 to 2, below
            /// MaxSplitCount.
            /// </summary>
            Left = 0,
            Center = 1,
            Right = 2,
        }

        /// <summary>
        /// 画面Yの縮尺の表し方
        /// </summary>
        private enum Vertical {
            /// <summary>
            /// Used as the inner (row) index of areas, panelsV and splitterV; Center is the row
            /// that has no row panel or row splitter of its own.
            /// </summary>
            Top = 0,
            Center = 1,
            Bottom = 2,
        }

        /// <summary>
        /// Formの初期化
        /// </summary>
        public FormSplitScreen(ProfileItemType.MonitorType moninfo, Int32 scrn,Boolean isShowButton) {
            m_isShowButton = isShowButton;
            InitializeComponent();

            // Layout stays suspended through all the rewiring and hiding below and resumes at the
            // end of the constructor, so the docked panels are laid out once instead of after
            // every change.
            this.SuspendLayout();

            // リソースから文字列を取ってくるのはISUが汚くなるので、
            // コードでプロパティを書き換えている
            buttonOK.Text = Properties.Resources.ResourceManager.GetString("IDS_OK");
            buttonCancel.Text = Properties.Resources.ResourceManager.GetString("IDS_CANCEL");
            checkBox1.Text = Properties.Resources.ResourceManager.GetString("IDS_ENABLE2ND");

            // スクリーン取得 
            // プライマリ画面番号は常に0番目とは限らない。PC依存。
            // プロファイル側の配列番号指定からScreenクラスを取得する。
            if (scrn < Screen.AllScreens.Length) {
                // scrn only decides whether the profile's monitor number is in range. The screen
                // itself is picked by role: with buttons, the primary screen; without them, the
                // other one, judged by whether AllScreens[0] is the primary.
                if (isShowButton) {
                    // プライマリ側にプロファイル情報を表示する
                    screen = Screen.AllScreens[Screen.AllScreens[0].Primary ? 0 : 1];
                } else {
                    // 2画面目以降側にプロファイル情報を表示する
                    screen = Screen.AllScreens[Screen.AllScreens[0].Primary ? 1 : 0];
                }
            } else {
                // 指定が壊れていたら && 1モニタ前提で、プライマリ画面を使用する
                screen = Screen.PrimaryScreen;
            }

            // プロファイル情報をメンバに保持
            this.monInfo = moninfo;

            // 親ウィンドウにクローズを通知するために使用する代理人
            NotifyClose = null;

            // 親ウィンドウにチェックボックスの変更を通知するために使用する代理人
            NotifyChecked = null;

            // 横
            splitterH = new Splitter[MaxSplitCount];
            // Only the Left and Right columns have a column splitter; the Center entry is null, so
            // loops over splitterH have to skip null entries.
            splitterH[(Int32)Horizontal.Left] = this.splitterH1;
            splitterH[(Int32)Horizontal.Center] = null;
            splitterH[(Int32)Horizontal.Right] = this.splitterH3;

            // 縦
            splitterV = new Splitter[MaxSplitCount][];
            // Each column has one splitter under its Top row and one above its Bottom row; the
            // Center row entry stays null.
            splitterV[(Int32)Horizontal.Left] = new Splitter[MaxSplitCount];
            splitterV[(Int32)Horizontal.Left][(Int32)Vertical.Top] = this.splitterH1V1;
            splitterV[(Int32)Horizontal.Left][(Int32)Vertical.Center] = null;
            splitterV[(Int32)Horizontal.Left][(Int32)Vertical.Bottom] = this.splitterH1V3;

            splitterV[(Int32)Horizontal.Center] = new Splitter[MaxSplitCount];
            splitterV[(Int32)Horizontal.Center][(Int32)Vertical.Top] = this.splitterH2V1;
            splitterV[(Int32)Horizontal.Center][(Int32)Vertical.Center] = null;
            splitterV[(Int32)Horizontal.Center][(Int32)Vertical.Bottom] = this.splitterH2V3;

            splitterV[(Int32)Horizontal.Right] = new Splitter[MaxSplitCount];
            splitterV[(Int32)Horizontal.Right][(Int32)Vertical.Top] = this.splitterH3V1;
            splitterV[(Int32)Horizontal.Right][(Int32)Vertical.Center] = null;
            splitterV[(Int32)Horizontal.Right][(Int32)Vertical.Bottom] = this.splitterH3V3;

            // スプリッタの最低幅の値を決める
            Int32 localx;
            Int32 localy;
            // Every existing splitter gets Program.MinimumSplitSize as both MinSize and MinExtra,
            // so a drag cannot shrink either neighbouring side below that size.
            for (localx = 0; localx < MaxSplitCount; localx++) {
                if (splitterH[localx] != null) {
                    splitterH[localx].MinSize = Program.MinimumSplitSize;
                    splitterH[localx].MinExtra = Program.MinimumSplitSize;
                }
                for (localy = 0; localy < MaxSplitCount; localy++) {
                    if (splitterV[localx][localy] != null) {
                        splitterV[localx][localy].MinSize = Program.MinimumSplitSize;
                        splitterV[localx][localy].MinExtra = Program.MinimumSplitSize;
                    }
                }
            }

            // スプリットエリア
            areas = new SplitPanelControl[MaxSplitCount][];
            // areas holds all nine cells with no null entry, so code may index any [x][y] from 0
            // to 2 without a null check.
            areas[(Int32)Horizontal.Left] = new SplitPanelControl[MaxSplitCount];
            areas[(Int32)Horizontal.Left][(Int32)Vertical.Top] = this.splitPanelControlH1V1;
            areas[(Int32)Horizontal.Left][(Int32)Vertical.Center] = this.splitPanelControlH1V2;
            areas[(Int32)Horizontal.Left][(Int32)Vertical.Bottom] = this.splitPanelControlH1V3;

            areas[(Int32)Horizontal.Center] = new SplitPanelControl[MaxSplitCount];
            areas[(Int32)Horizontal.Center][(Int32)Vertical.Top] = this.splitPanelControlH2V1;
            areas[(Int32)Horizontal.Center][(Int32)Vertical.Center] = this.splitPanelControlH2V2;
            areas[(Int32)Horizontal.Center][(Int32)Vertical.Bottom] = this.splitPanelControlH2V3;

            areas[(Int32)Horizontal.Right] = new SplitPanelControl[MaxSplitCount];
            areas[(Int32)Horizontal.Right][(Int32)Vertical.Top] = this.splitPanelControlH3V1;
            areas[(Int32)Horizontal.Right][(Int32)Vertical.Center] = this.splitPanelControlH3V2;
            areas[(Int32)Horizontal.Right][(Int32)Vertical.Bottom] = this.splitPanelControlH3V3;

            // スプリットパネル
            panelsH = new CustomPanelClass[MaxSplitCount];
            // The Left column panel is linked to splitterH1 as its right splitter, and the Right
            // column panel to splitterH3 as its left splitter; the Center column panel keeps no
            // splitter link.
            panelsH[(Int32)Horizontal.Left] = this.panelH1;
            panelH1.RightSplitter = this.splitterH1;
            panelsH[(Int32)Horizontal.Center] = this.panelH2;
            panelsH[(Int32)Horizontal.Right] = this.panelH3;
            panelH3.LeftSplitter = this.splitterH3;

            panelsV = new CustomPanelClass[MaxSplitCount][];
            // HだけV範囲
            panelsV[(Int32)Horizontal.Left] = new CustomPanelClass[MaxSplitCount];
            // Each column has row panels only for Top and Bottom, each linked to the splitter that
            // faces the Center row. The Center cell sits directly in the column panel, so
            // panelsV[x][Center] is null, and the Get/Set helpers fall back or do nothing for that
            // row.
            panelsV[(Int32)Horizontal.Left][(Int32)Vertical.Top] = this.panelH1V1;
            this.panelH1V1.BottomSplitter = this.splitterH1V1;
            panelsV[(Int32)Horizontal.Left][(Int32)Vertical.Center] = null;
            panelsV[(Int32)Horizontal.Left][(Int32)Vertical.Bottom] = this.panelH1V3;
            this.panelH1V3.TopSplitter = this.splitterH1V3;
            // HだけV範囲
            panelsV[(Int32)Horizontal.Center] = new CustomPanelClass[MaxSplitCount];
            panelsV[(Int32)Horizontal.Center][(Int32)Vertical.Top] = this.panelH2V1;
            this.panelH2V1.BottomSplitter = this.splitterH2V1;
            panelsV[(Int32)Horizontal.Center][(Int32)Vertical.Center] = null;
            panelsV[(Int32)Horizontal.Center][(Int32)Vertical.Bottom] = this.panelH2V3;
            this.panelH2V3.TopSplitter = this.splitterH2V3;
            // HだけV範囲
            panelsV[(Int32)Horizontal.Right] = new CustomPanelClass[MaxSplitCount];
            panelsV[(Int32)Horizontal.Right][(Int32)Vertical.Top] = this.panelH3V1;
            this.panelH3V1.BottomSplitter = this.splitterH3V1;
            panelsV[(Int32)Horizontal.Right][(Int32)Vertical.Center] = null;
            panelsV[(Int32)Horizontal.Right][(Int32)Vertical.Bottom] = this.panelH3V3;
            this.panelH3V3.TopSplitter = this.splitterH3V3;

            // Each cell learns its own [column,row] address and hands it back through the three
            // delegates, so one handler serves all nine cells.
            for (localx = 0; localx < MaxSplitCount; localx++) {
                for (localy = 0; localy < MaxSplitCount; localy++) {
                    // エリアに自分の番地を登録
                    areas[localx][localy].MatrixIndex = new Point(localx, localy);

                    // NotifyFunc登録
                    areas[localx][localy].notifyCloseFunc = new
                        SplitPanelControl.NotifyCloseFunc(this.NotifyCloseSplit);
                    areas[localx][localy].notifySplitFunc = new
                        SplitPanelControl.NotifySplitFunc(this.NotifySplit);
                    areas[localx][localy].notifyFocusSplitFunc = new
                        SplitPanelControl.NotifyFocusSplitFunc(this.NotifyFocusSplit);
                }
            }

            // 全て非表示にする
            Int32[] seachList = { (Int32)Horizontal.Right, (Int32)Horizontal.Left, (Int32)Horizontal.Center };
            // Hides every cell except the center one through NotifyCloseSplit, so closing here
            // follows the same path as a user click. With the order {2,0,1}, the visits are (2,2),
            // (2,0), (2,1), (0,2), (0,0), (0,1), (1,2), (1,0). The break at (1,1) leaves only the
            // inner loop, but x = 1 is the last outer value. Each side column loses its Bottom and
            // Top rows before its Center row, so closing the Center row finds no row to drop and
            // hides the whole column.
            foreach (Int32 x in seachList) {
                foreach (Int32 y in seachList) {
                    if (x == (Int32)Horizontal.Center && y == (Int32)Vertical.Center) {
                        // 中心だけ閉じない
                        break;
                    }
                    NotifyCloseSplit(new Point(x, y));
                }
            }

            // 中心だけバツボタンを表示させない
            areas[(Int32)Horizontal.Center][(Int32)Vertical.Center].VisibleCloseButton = false;

            // ボタンの設置
            buttonOK.Left = this.ClientRectangle.Left + 16;
            // Places OK 16 pixels from the bottom-left of the client area, with Cancel 16 pixels
            // to its right on the same line.
            buttonOK.Top = this.ClientRectangle.Bottom - buttonOK.Height - 16;
            buttonCancel.Left = buttonOK.Right + 16;
            buttonCancel.Top = buttonOK.Top;

            // fs3は非表示
            if (isShowButton) {
                // BringToFront lifts the controls above the docked panels in the form's z-order.
                buttonOK.BringToFront();
                buttonCancel.BringToFront();
                checkBox1.BringToFront();
                // Unchecking the box here raises checkBox1_CheckedChanged, but NotifyChecked is
                // still null at this point, so the owner is not told.
                checkBox1.Checked = false;
            } else {
                // Without buttons, the OK, Cancel and check box controls are hidden, and the
                // screen chosen above is the non-primary one.
                buttonOK.Visible = false;
                buttonCancel.Visible = false;
                checkBox1.Visible = false;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// プロファイル情報から画面分割の状態を再構築する
        /// </summary>
        private void UpdateFromProfile() {
            Int32 localx;
            Int32 localy;
            // Column count from the profile, capped at MaxSplitCount; for example, an HSize with
            // four entries uses only the first three.
            Int32 HsplitCount =
                (monInfo.HSize.Length > MaxSplitCount) ?
                (MaxSplitCount) :
                (monInfo.HSize.Length);

            // セカンドモニタが見えていない場合
            // 同時に、自分は後で削除される必要な存在であることを教えてやる
            if (HsplitCount == 1 && !screen.Primary) {
                // A single column on a non-primary screen hides this form instead of reporting.
                // Otherwise a subscribed owner is told the check is on.
                this.Visible = false;
            } else if (NotifyChecked != null) {
                NotifyChecked(true);
            }

            // 横分割の展開
            // expand横分割
            for (localx = 0; localx < HsplitCount - 1; localx++) {
                // Each Vertical split at the center cell adds one column: the first opens Left and
                // the second opens Right. Two columns therefore occupy Left and Center, and three
                // occupy all.
                NotifySplit(new Point((Int32)Horizontal.Center, (Int32)Vertical.Center),
                            Orientation.Vertical);
            }

            // The offset stays 0, so each HSize entry is used as a width and not as a position,
            // matching the differences UpdateToProfile stores.
            Int32 targetWidthOffset = 0;
            Int32 targetRef;
            Int32 targetWidth;
            // デフォルトと横幅合わせをする
            for (localx = 0; localx < HsplitCount; localx++) {
                targetRef = (Int32)monInfo.HSize[localx];
                targetWidth = targetRef - targetWidthOffset;
                // Profile widths are in resolution units and are scaled to the working area. For
                // example, HSize 960 of a 1920-wide resolution on a 1280-wide working area gives
                // 960*1280/1920 = 640 pixels. Multiplying first keeps integer division from
                // dropping the fraction early.
                targetWidth = (targetWidth * screen.WorkingArea.Width)
                    / (Int32)monInfo.Resolution.Width;
                // SetAreaRealWidth does nothing when the column panel is null.
                this.SetAreaRealWidth(localx, targetWidth);
            }

            Int32 VsplitCount;
            for (localx = 0; localx < HsplitCount; localx++) {
                // 縦分割の展開
                if (monInfo.VSize[localx] != null) {
                    // 縦分割の有効数を求める
                    VsplitCount = (monInfo.VSize[localx].Length > MaxSplitCount) ?
                    (MaxSplitCount) :
                    (monInfo.VSize[localx].Length);

                    // A column whose VSize is null or empty keeps only its Center row.
                    if (0 < VsplitCount) {
                        // expand縦分割
                        for (localy = 0; localy < VsplitCount - 1; localy++) {
                            // With a single column only the center column is visible, so every
                            // row is added there, not at column 0.
                            if (HsplitCount == 1) {
                                // 横分割数が1なら、元の値を使ってsplitしなければならない。
                                NotifySplit(
                                new Point((Int32)Horizontal.Center, (Int32)Vertical.Center),
                                Orientation.Horizontal);
                            }
                            else {
                                // 横分割数が2 or 3なら、X座標はattributeに従う
                                NotifySplit(new Point(localx, (Int32)Vertical.Center),
                                            Orientation.Horizontal);
                            }
                        }
                    }
                }
            }

            Int32 targetHeightOffset;
            Int32 vmax;
            Int32 vmaxMaxIndex;
            // デフォルトと縦幅合わせをする
            for (localx = 0; localx < HsplitCount; localx++) {
                if (monInfo.VSize[localx] != null) {
                    vmax = monInfo.VSize[localx].Length;
                    // vmax keeps the full length for the single-row test below, while vmaxMaxIndex
                    // caps the loop at three rows.
                    vmaxMaxIndex = vmax > MaxSplitCount ? MaxSplitCount : vmax;

                    for (localy = 0; localy < vmaxMaxIndex; localy++) {
                        targetHeightOffset = 0;
                        targetRef = (Int32)monInfo.VSize[localx][localy];
                        targetWidth = targetRef - targetHeightOffset;
                        // Scaled the same way as the widths: 540 of a 1080-high resolution on a
                        // 1040-high working area gives 540*1040/1080 = 520 pixels. targetWidth is
                        // reused here to hold the height.
                        targetWidth = (targetWidth * screen.WorkingArea.Height)
                            / (Int32)monInfo.Resolution.Height;
                        // SetAreaRealHeight acts only on rows that have a panel, so a value sent
                        // to the Center row changes nothing. With two rows, only the Top panel is
                        // sized; with three, the Top and Bottom panels are sized.
                        if (localy == 0 && vmax == 1) {
                            // 縦分割数が1なら、中央の行に設定する
                            this.SetAreaRealHeight(localx, (Int32)Vertical.Center,
                                                   targetWidth);
                        }
                        else {
                            // 縦分割数が2 or 3なら、y座標はattributeに従う
                            // A single column is the center one, as in the split above.
                            this.SetAreaRealHeight(HsplitCount == 1 ? (Int32)Horizontal.Center : localx,
                                                   localy, targetWidth);
                        }
                    }
                }
            }
            // Refreshes the split-line flags once, after all the splits and sizes above.
            UpdateCutterLine();
        }

        /// <summary>
        /// 設定をUIからプロファイルに反映する
        /// </summary>
        public void UpdateToProfile() {
            // Rebuilds HSize and VSize from the visible splitters, read left to right and top to
            // bottom in array-index order.
            List<UInt32> hsize = new List<UInt32>();
            UInt32 localPositionOffset = 0;
            Int32 index;
            UInt32 localPosition;
            for (index = 0; index < MaxSplitCount; index++) {
                if (splitterH[index] != null && splitterH[index].Visible) {
                    // X方向はスプリットバーのLeftを使用する
                    localPosition = (UInt32)(splitterH[index].Left) + (UInt32)(splitterH[index].Width / 2);
                    hsize.Add(localPosition - localPositionOffset);
                    localPositionOffset = localPosition;// 位置を残しておく
                }
            }
            // The last column runs from the last boundary to the client width, so hsize has one
            // entry per visible splitter plus one.
            hsize.Add((UInt32)ClientRectangle.Width - localPositionOffset);// 終端の数値を入れる

            // 尻合わせをする
            UInt32 sum = 0;
            for (index = 0; index < hsize.Count; index++) {
                // Scales pixels back to resolution units, truncating each entry. Take a client
                // area 1000 wide with a boundary at 333, a working area of 1000 and a resolution
                // of 1920: 333*1920/1000 = 639 and 667*1920/1000 = 1280, which sum to 1919.
                hsize[index] = (hsize[index] * (UInt32)monInfo.Resolution.Width)
                                / (UInt32)screen.WorkingArea.Width;
                sum += hsize[index];
            }
            // The shortfall from truncation goes into the last entry, so in the example 1280
            // becomes 1281 and the widths add up to 1920.
            if (sum != monInfo.Resolution.Width) {
                hsize[hsize.Count - 1] += ((UInt32)monInfo.Resolution.Width - sum);
            }

            // プロファイルに反映
            monInfo.HSize = (hsize.ToArray());
            // VSize is sized to the column count found above, and each visible column panel takes
            // the next slot through indexV. The number of visible column panels therefore has to
            // equal hsize.Count.
            monInfo.VSize = new UInt32[hsize.Count][];

            // 縦方向
            int indexV = 0;
            for (index = 0; index < MaxSplitCount; index++) {
                // SetAreaVisible never hides panelsH[Center], so the Center column is counted
                // whenever it is visible.
                if (panelsH[index] != null && panelsH[index].Visible) {
                    // Y方向はスプリットバーのTopを使用する
                    List<UInt32> vsize = new List<UInt32>();
                    localPositionOffset = 0;
                    for (Int32 indexInner = 0; indexInner < MaxSplitCount; indexInner++) {
                        if (splitterV[index][indexInner] != null &&
                            splitterV[index][indexInner].Visible) {
                            // Same midpoint rule as for the columns, using Top and Height; the
                            // last row runs to the client height.
                            localPosition = (UInt32)(splitterV[index][indexInner].Top)
                                            + (UInt32)(splitterV[index][indexInner].Height / 2);
                            vsize.Add(localPosition - localPositionOffset);
                            localPositionOffset = localPosition;// 位置を残しておく
                        }
                    }
                    vsize.Add((UInt32)ClientRectangle.Height - localPositionOffset);

                    // 尻合わせをする
                    sum = 0;
                    for (Int32 indexInner = 0; indexInner < vsize.Count; indexInner++) {
                        // Rows are scaled, and their truncation shortfall is moved into the last
                        // row, exactly as for the columns but against Resolution.Height.
                        vsize[indexInner] = (vsize[indexInner] * (UInt32)monInfo.Resolution.Height)
                                        / (UInt32)screen.WorkingArea.Height;
                        sum += vsize[indexInner];
                    }
                    if (sum != monInfo.Resolution.Height) {
                        vsize[vsize.Count - 1] += (UInt32)monInfo.Resolution.Height - sum;
                    }

                    // プロファイルに反映
                    monInfo.VSize[indexV] = (vsize.ToArray());
                    indexV++;
                }
            }
        }

        /// <summary>
        /// OKボタン押下を親Formに通知する
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            // Only forwards the result; what happens to the form is left to the owner's handler.
            if (NotifyClose != null) {
                NotifyClose(DialogResult.OK);
            }
        }

        /// <summary>
        /// キャンセルボタン押下を親Formに通知する
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e) {
            if (NotifyClose != null) {
                NotifyClose(DialogResult.Cancel);
            }
        }

        /// <summary>
        /// スプリットパネルの状態を反映
        /// </summary>
        /// <param name="matrixIndex">スプリットパネルの番地</param>
        /// <param name="orient">横分割or縦分割</param>
        private void NotifySplit(Point matrixIndex, Orientation orient) {
            // spixel starts as the requesting cell and is moved to the cell that will be opened.
            // If no case applies, it stays put and SetAreaVisible just shows the requesting cell
            // again.
            Point spixel = matrixIndex;
            int[] splitHeights = new int[MaxSplitCount];
            int loop;
            int index;
            int width;
            int[] splitWidths = new int[MaxSplitCount];

            // Horizontal means the cell's column gains a row; Vertical means the grid gains a
            // column.
            if (orient == Orientation.Horizontal) {
                // 縦分割の場合の分割値を取得する
                if (matrixIndex.Y > (int)Vertical.Bottom) {
                    // 入力が正しくない
                    return;
                }
                // All three row heights of the column are read first; the Center row's height
                // comes from the cell itself because it has no row panel.
                for (int localIndex = 0; localIndex < MaxSplitCount; localIndex++) {
                    splitHeights[localIndex] = this.GetAreaHeight(matrixIndex.X, localIndex);
                }

                switch (matrixIndex.Y) {
                    // 上から分かれる場合
                    case (int)Vertical.Top:
                        // 下が生きている場合はスライドさせない
                        if (!areas[matrixIndex.X][(int)Vertical.Bottom].Visible) {
                            // 下の領域を作成する
                            spixel.Y = (int)Vertical.Bottom;
                            // Splitting Top while Bottom is hidden halves Top, less half of
                            // splitterH[Left].Width, and Bottom takes the old Center height. With
                            // Top 400, Center 300 and a width of 4, Top becomes 198 and Bottom
                            // 300. The Center value is copied but later ignored by SetAreaHeight.
                            splitHeights[(int)Vertical.Top] =
                                splitHeights[(int)Vertical.Top] / 2 - splitterH[(int)Horizontal.Left].Width / 2;
                            splitHeights[(int)Vertical.Bottom] = splitHeights[(int)Vertical.Center];
                            splitHeights[(int)Vertical.Center] = splitHeights[(int)Vertical.Top];
                        }
                        break;
                    case (int)Vertical.Center:
                        // Splitting Center opens Top first if it is hidden, otherwise Bottom; when
                        // both are already visible, nothing new is shown.
                        if (!areas[matrixIndex.X][(int)Vertical.Top].Visible) {
                            // 上が殺されているので、上の領域を作成する
                            spixel.Y = (int)Vertical.Top;
                            // Center 600 with a width of 4 gives Top 298; the Center value written
                            // here is ignored later because the Center row has no panel.
                            splitHeights[(int)Vertical.Top] = splitHeights[(int)Vertical.Center] / 2
                                - splitterH[(int)Horizontal.Left].Width / 2;
                            splitHeights[(int)Vertical.Center] = splitHeights[(int)Vertical.Top];
                        } else if (!areas[matrixIndex.X][(int)Vertical.Bottom].Visible) {
                            // 下が殺されているので、下の領域を作成する
                            spixel.Y = (int)Vertical.Bottom;
                            // The same halving applies when opening Bottom: Center 600 gives 298,
                            // and Bottom takes that value.
                            splitHeights[(int)Vertical.Center] =
                                splitHeights[(int)Vertical.Center] / 2 -
                                splitterH[(int)Horizontal.Left].Width / 2;
                            splitHeights[(int)Vertical.Bottom] = splitHeights[(int)Vertical.Center];
                        }
                        break;
                    // A Bottom request opens nothing; the heights read above are just written
                    // back.
                    default:
                        break;
                }
                // 位置決めと表示・高さ半分を実行
                SetAreaVisible(spixel.X, spixel.Y, true);
                for (loop = 0; loop < MaxSplitCount; loop++) {
                    SetAreaHeight(matrixIndex.X, loop, splitHeights[loop]);
                }
            } else {
                // 横分割の場合の分割値を取得する
                // 分割は中心でしか行われない
                spixel.Y = (int)Vertical.Center;

                // GetAreaWidth reads each column's Center cell width, since panelsV[x][Center] is
                // always null.
                for (index = 0; index < MaxSplitCount; index++) {
                    splitWidths[index] = this.GetAreaWidth(index);
                }

                switch (matrixIndex.X) {
                    // 左から分かれる場合
                    case (int)Horizontal.Left:
                        // 右が生きている場合はスライドさせない
                        if (!areas[(int)Horizontal.Right][(int)Vertical.Center].Visible) {
                            // 右の領域を作成する
                            spixel.X = (int)Horizontal.Right;

                            // From Left, with Right hidden, Left is halved less half of
                            // splitterV[Left][Top].Height. Right takes the old Center width, and
                            // Center takes the new Left width, so Left and Center end up equal.
                            splitWidths[(int)Horizontal.Left] =
                                splitWidths[(int)Horizontal.Left] / 2 - splitterV[(int)Horizontal.Left][(int)Vertical.Top].Height / 2;
                            splitWidths[(int)Horizontal.Right] = splitWidths[(int)Horizontal.Center];
                            splitWidths[(int)Horizontal.Center] = splitWidths[(int)Horizontal.Left];
                        }
                        break;
                    case (int)Horizontal.Center:
                        // From Center, Left is opened first and Right only when Left is already
                        // visible, which is why two splits from the center give Left and then
                        // Right.
                        if (!areas[(int)Horizontal.Left][(int)Vertical.Center].Visible) {
                            // 左が殺されているので、左の領域を作成する
                            spixel.X = (int)Horizontal.Left;
                            // A Center column 1280 wide with a splitter height of 4 gives Left =
                            // 638, and Center is set to the same value.
                            splitWidths[(int)Horizontal.Left] = splitWidths[(int)Horizontal.Center] / 2 -
                                    splitterV[(int)Horizontal.Left][(int)Vertical.Top].Height / 2;
                            splitWidths[(int)Horizontal.Center] = splitWidths[(int)Horizontal.Left];
                        } else if (!areas[(int)Horizontal.Right][(int)Vertical.Center].Visible) {
                            // 右が殺されているので、右の領域を作成する
                            spixel.X = (int)Horizontal.Right;

                            // Opening Right halves Center in the same way and gives Right the same
                            // width.
                            splitWidths[(int)Horizontal.Center] =
                            splitWidths[(int)Horizontal.Center] / 2 -
                                    splitterV[(int)Horizontal.Left][(int)Vertical.Top].Height / 2;

                            splitWidths[(int)Horizontal.Right] = splitWidths[(int)Horizontal.Center];
                        }
                        break;
                    case (int)Horizontal.Right:
                        // From Right, with Left hidden, Left takes the old Center width, and
                        // Center and Right each get half of Right, less half the splitter height.
                        if (!areas[(int)Horizontal.Left][(int)Vertical.Center].Visible) {
                            // 左が殺されているので、左の領域を作成する
                            spixel.X = (int)Horizontal.Left;

                            splitWidths[(int)Horizontal.Left] = splitWidths[(int)Horizontal.Center];

                            splitWidths[(int)Horizontal.Center] =
                                splitWidths[(int)Horizontal.Right] / 2 -
                                    splitterV[(int)Horizontal.Left][(int)Vertical.Top].Height / 2;

                            splitWidths[(int)Horizontal.Right] = splitWidths[(int)Horizontal.Center];
                        }
                        break;
                }
                // 位置決めと表示・幅半分を実行
                SetAreaVisible(spixel.X, spixel.Y, true);
                // Widths go to the column panels only after the cell is shown, because showing a
                // side column's Center cell resets its column panel to Size 0.
                for (width = 0; width < MaxSplitCount; width++) {
                    SetAreaWidth(width, splitWidths[width]);
                }
            }
            UpdateCutterLine();
        }

        /// <summary>
        /// スプリット線を表示するかどうかを求める。
        /// </summary>
        private void UpdateCutterLine() {
            // maxCenterH counts the visible cells in the Center row, which equals the number of
            // open columns; maxCenterV counts the visible cells in each column.
            Int32 maxCenterH = 0; // 縦中央は最大何行立ってるか
            Int32[] maxCenterV = new Int32[MaxSplitCount]; // 横方向は何個立ってるか
            for (Int32 indexX = 0; indexX < MaxSplitCount; indexX++) {
                if (areas[indexX][(Int32)Vertical.Center].Visible) {
                    maxCenterH++;
                }
                maxCenterV[indexX] = 0;
                for (Int32 indexY = 0; indexY < MaxSplitCount; indexY++) {
                    if (areas[indexX][indexY].Visible) {
                        maxCenterV[indexX]++;
                    }
                }
            }

            for (Int32 localX = 0; localX < MaxSplitCount; localX++) {
                for (Int32 localY = 0; localY < MaxSplitCount; localY++) {
                    // IsShowVSplitter is set on every cell while fewer than three columns are open
                    // and cleared once all three are. Invalidate is called only when the flag
                    // changes, so unchanged cells are not repainted.
                    if (maxCenterH < MaxSplitCount) {
                        if (!areas[localX][localY].IsShowVSplitter) {
                            // 表示する必要がある場合は、必要に応じて表示する
                            areas[localX][localY].IsShowVSplitter = true;
                            areas[localX][localY].Invalidate();
                        }
                    } else if (areas[localX][localY].IsShowVSplitter) {
                        // 書かなくてよい場合は
                        // 隠しておく。
                        areas[localX][localY].IsShowVSplitter = false;
                        areas[localX][localY].Invalidate();
                    }
                    // IsShowHSplitter follows the same rule per column: it is set while that
                    // column has fewer than three visible rows.
                    if (maxCenterV[localX] < MaxSplitCount) {
                        if (!areas[localX][localY].IsShowHSplitter) {
                            // 表示する必要がある場合は表示する
                            areas[localX][localY].IsShowHSplitter = true;
                            areas[localX][localY].Invalidate();
                        }
                    } else if (areas[localX][localY].IsShowHSplitter) {
                        // 書かなくていい場合は隠しておく。
                        areas[localX][localY].IsShowHSplitter = false;
                        areas[localX][localY].Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// スプリットされている総数
        /// </summary>
        private Int32 VisibleSplitCount {
            get {
                // Counts visible cells, from 0 to 9; SetAreaVisible uses a count of 1 to hide the
                // center cell's close button.
                Int32 ret = 0;
                for (Int32 localX = 0; localX < MaxSplitCount; localX++) {
                    for (Int32 localY = 0; localY < MaxSplitCount; localY++) {
                        if (areas[localX][localY].Visible) {
                            ret++;
                        }
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// スプリットパネルの高さを取得する
        /// </summary>
        /// <param name="x">横</param>
        /// <param name="y">縦</param>
        /// <returns>スプリットパネルの高さ</returns>
        private Int32 GetAreaHeight(Int32 x, Int32 y) {
            // Top and Bottom rows report their row panel's height; the Center row has no panel, so
            // the cell's own height is used.
            if (panelsV[x][y] != null) {
                return panelsV[x][y].Height;
            } else {
                // スプリットパネがない場合は親要素から高さを取得する
                // その場限りの暫定的な対処です
                return areas[x][y].Height;
            }
        }

        /// <summary>
        /// スプリットパネルの幅を取得する
        /// </summary>
        /// <param name="x">横</param>
        /// <returns>スプリットパネルの幅</returns>
        private Int32 GetAreaWidth(Int32 x) {
            // panelsV[x][Center] is null for every column as built in the constructor, so this
            // returns the Center cell's width.
            if (panelsV[x][(Int32)Vertical.Center] != null) {
                return panelsV[x][(Int32)Vertical.Center].Width;
            } else {
                // スプリットパネがない場合は親要素から幅を取得する
                // その場限りの暫定的な対処です
                return areas[x][(Int32)Vertical.Center].Width;
            }
        }

        /// <summary>
        /// スプリットパネルの高さを設定する
        /// </summary>
        /// <param name="x">横</param>
        /// <param name="y">縦</param>
        /// <param name="height">スプリットパネルの高さ</param>
        private void SetAreaHeight(Int32 x, Int32 y, Int32 height) {
            // Does nothing for the Center row, which has no row panel; NotifySplit relies on this
            // when it writes all three rows.
            if (panelsV[x][y] != null) {
                panelsV[x][y].Height = height;
            }
        }

        /// <summary>
        /// スプリットパネルの幅を設定する
        /// </summary>
        /// <param name="x">横</param>
        /// <param name="width">スプリットパネルの幅</param>
        private void SetAreaWidth(Int32 x, Int32 width) {
            // Sets the column panel's Width property directly, unlike SetAreaRealWidth, which goes
            // through the panel's SetWidth.
            if (panelsH[x] != null) {
                panelsH[x].Width = width;
            }
        }

        /// <summary>
        /// スプリットパネルの高さを設定する
        /// </summary>
        /// <param name="x">横</param>
        /// <param name="y">縦</param>
        /// <param name="height">スプリットパネルの高さ</param>
        private void SetAreaRealHeight(Int32 x, Int32 y, Int32 height) {
            // Same null rule as SetAreaHeight, but through the panel's SetHeight; used only when
            // the profile is applied.
            if (panelsV[x][y] != null) {
                panelsV[x][y].SetHeight(height);
            }
        }

        /// <summary>
        /// スプリットパネルの幅を設定する
        /// </summary>
        /// <param name="x">横</param>
        /// <param name="width">スプリットパネルの幅</param>
        private void SetAreaRealWidth(Int32 x, Int32 width) {
            if (panelsH[x] != null) {
                panelsH[x].SetWidth(width);
            }
        }

        /// <summary>
        /// 列を閉じる
        /// </summary>
        /// <param name="x">列</param>
        private void DeleteSplitX(Int32 x) {
        }

        /// <summary>
        /// Splitパネルを表示/非表示
        /// </summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        /// <param name="visible">可/不可</param>
        private void SetAreaVisible(Int32 x, Int32 y, Boolean visible) {
            // The center cell is never hidden directly. Instead the center takes over a side
            // column, Right if that column's Center row is visible, otherwise Left, and that
            // source column is hidden.
            if (x == (Int32)Horizontal.Center && y == (Int32)Vertical.Center && visible == false) {
                // サイズが0なので、残りの2画面を生かしてやる
                Int32 soruceIndex = -1;
                if (areas[(Int32)Horizontal.Right][(Int32)Vertical.Center].Visible) {
                    soruceIndex = (Int32)Horizontal.Right;
                } else if (areas[(Int32)Horizontal.Left][(Int32)Vertical.Center].Visible) {
                    soruceIndex = (Int32)Horizontal.Left;
                }

                // With no visible side column, nothing is hidden, so the last remaining cell
                // cannot be closed this way.
                if (soruceIndex>=0) {
                    // とりあえず、横＝その列の高さ
                    SetAreaHeight((Int32)Horizontal.Center,
                                  (Int32)Vertical.Center,
                                  GetAreaHeight(soruceIndex, (Int32)Vertical.Center));

                    // 残りの2つにも高さを伝播できたら行う
                    foreach (Int32 localIndex in new Int32[2] { (Int32)Vertical.Top, (Int32)Vertical.Bottom }) {
                        // Each visible Top or Bottom row of the source column is opened in the
                        // center column and given the source row's height. The test against Center
                        // is always true for these two rows.
                        if (areas[soruceIndex][localIndex].Visible) {
                            if (localIndex != (Int32)Vertical.Center) {
                                // 残りの2つも生かしてやる
                                SetAreaVisible((Int32)Horizontal.Center, localIndex, true);
                            }
                            SetAreaHeight((Int32)Horizontal.Center, localIndex,
                                          GetAreaHeight(soruceIndex, localIndex));
                        }
                    }

                    // スプリット元を一斉に閉じる
                    for (Int32 index = 0; index < MaxSplitCount; index++) {
                        // The source column's three cells are hidden through the normal branch;
                        // hiding its Center row also hides its column panel and column splitter.
                        SetAreaVisible(soruceIndex, index, false);
                    }
                }
            } else {
                // 正常系の動作
                if (0 <= x && x < MaxSplitCount && 0 <= y && y < MaxSplitCount) {
                    if (areas[x][y] != null) {
                        areas[x][y].Visible = visible;
                        if (visible == false) {
                            // サイズを0にしなければ、見えなくなっても、領域は確保されたまま。
                            areas[x][y].Size = new Size(0, 0);
                        }
                    }
                    // The row panel's Size is set to 0 whether it is being shown or hidden, so
                    // callers must set the height after showing.
                    if (panelsV[x][y] != null) {
                        panelsV[x][y].Visible = visible;
                        panelsV[x][y].Size = new Size(0, 0);
                    }
                    if (splitterV[x][y] != null) {
                        splitterV[x][y].Visible = visible;
                    }

                    // Opening the Right column copies the Center column's row layout to it. Each
                    // visible Top or Bottom row of the Center column is shown in Right with the
                    // same height. The Center column's row is then shown or hidden to match Left
                    // and given Left's height.
                    if (x == (Int32)Horizontal.Right && y == (Int32)Vertical.Center && visible) {
                        // 開かれたときに中心を参考にする
                        // 1列の時間は同じ表示のはず
                        foreach (Int32 i in new Int32[2] { (Int32)Vertical.Top, (Int32)Vertical.Bottom }) {
                            if (areas[(Int32)Horizontal.Center][i].Visible) {
                                // 表示させる
                                SetAreaVisible((Int32)Horizontal.Right, i, true);
                                SetAreaHeight((Int32)Horizontal.Right, i, GetAreaHeight((Int32)Horizontal.Center, i));
                            }
                            // 元も
                            SetAreaVisible((Int32)Horizontal.Center, i, areas[(Int32)Horizontal.Left][i].Visible);
                            SetAreaHeight((Int32)Horizontal.Center, i, GetAreaHeight((Int32)Horizontal.Left, i));
                        }
                    }
                }
                // Only the Center row carries a column. Showing or hiding it also toggles that
                // column's splitter and, for the side columns, the column panel, whose Size is
                // reset to 0.
                if (y == (Int32)Vertical.Center) {
                    if (splitterH[x] != null) {
                        splitterH[x].Visible = visible;
                    }
                    if (x != (Int32)Horizontal.Center && panelsH[x] != null) {
                        panelsH[x].Visible = visible;
                        panelsH[x].Size = new Size(0, 0);
                    }
                }
            }

            // The center cell's close button is hidden while it is the only visible cell, so the
            // last cell cannot be closed from its button.
            if (this.VisibleSplitCount == 1) {
                areas[(Int32)Horizontal.Center][(Int32)Vertical.Center].VisibleCloseButton = false;
            } else {
                areas[(Int32)Horizontal.Center][(Int32)Vertical.Center].VisibleCloseButton = true;
            }
        }

        /// <summary>
        /// Xボタンが押されたときの処理
        /// Xボタンが押されたパネルを指定しなければ、閉じる
        /// </summary>
        /// <param name="matrixIndex">パネルの番地</param>
        private void NotifyCloseSplit(Point matrixIndex) {
            // spliX is the cell actually hidden, which may differ from the clicked cell.
            Point spliX = matrixIndex;
            int buf = 0;
            // Closing a Center row hides the Bottom row if it is visible, else the Top row, else
            // the Center cell itself, so a column with extra rows loses a side row instead of its
            // Center cell.
            if (1 == spliX.Y) {
                // 縦の中心から消されたときの画面の優先順位
                Int32[] closeFromCenterRank = { 2, 0 };
                foreach (int localIndex in closeFromCenterRank) {
                    if (areas[matrixIndex.X][localIndex].Visible) {
                        spliX.Y = localIndex;
                        break;
                    }
                }
            }
            // When Center was clicked and Bottom is hidden in its place, Top grows by the Center
            // height plus the Top splitter height. For example, Top 300, Center 298 and a splitter
            // of 4 give 602.
            if (2 == spliX.Y && matrixIndex.Y != 2) {
                // バトンが移せる場合
                // 床側パネルの高さ+スプリットバーの高さ＋隙間を足して、天井側へバトンをパス
                buf = GetAreaHeight(matrixIndex.X, 1);
                // The sum is taken before SetAreaVisible below, which sets a hidden cell's size to
                // 0.
                buf += GetAreaHeight(matrixIndex.X, 0);
                if (splitterV[matrixIndex.X][0] != null) {
                    buf += splitterV[matrixIndex.X][0].Height;
                }
            } else if (matrixIndex.X == 1 && matrixIndex.Y == (Int32)Vertical.Center &&
                       areas[(Int32)Horizontal.Left][(Int32)Vertical.Center].Visible
                       && spliX.Y != (Int32)Vertical.Top) {
                // 左右が残っていて、中心バーが閉じられ、左側を残さざるを得ない場合
                // 左の幅+中央の幅＋スプリットバーの幅を足して、横パネルに加算する
                buf = GetAreaWidth((Int32)Horizontal.Left);
                // When the center cell is clicked with no row left to drop and the Left column is
                // open, Left is to receive its own width plus the Center width plus the splitter
                // width, for example 400 + 300 + 4 = 704.
                buf += GetAreaWidth((Int32)Horizontal.Center);
                buf += splitterH[(Int32)Horizontal.Left].Width;
            }

            // 消す
            SetAreaVisible(spliX.X, spliX.Y, false);
            // Both conditions are tested again after hiding. areas[Left][Center].Visible is read
            // anew, so when the Left column was the one folded into the center, no width is
            // written.
            if (2 == spliX.Y && matrixIndex.Y != 2) {
                // 表示と高さをパスする
                SetAreaHeight(matrixIndex.X, 0, buf);
            } else if (matrixIndex.X == 1 && matrixIndex.Y == (Int32)Vertical.Center &&
                       areas[(Int32)Horizontal.Left][(Int32)Vertical.Center].Visible
                       && spliX.Y != (Int32)Vertical.Top) {
                // 幅のパス
                SetAreaWidth((Int32)Horizontal.Left, buf);
            }
            UpdateCutterLine();
        }

        /// <summary>
        /// 上左
        /// </summary>
        private void splitterH1V1_SplitterMoved(object sender, SplitterEventArgs e) {
            // Repaints the two cells on either side of this row splitter after a drag.
            splitPanelControlH1V1.Invalidate();
            splitPanelControlH1V2.Invalidate();
        }
        /// <summary>
        /// 上右
        /// </summary>
        private void splitterH1V3_SplitterMoved(object sender, SplitterEventArgs e) {
            splitPanelControlH1V2.Invalidate();
            splitPanelControlH1V3.Invalidate();
        }
        /// <summary>
        /// 上中左
        /// </summary>
        private void splitterH2V1_SplitterMoved(object sender, SplitterEventArgs e) {
            splitPanelControlH2V1.Invalidate();
            splitPanelControlH2V2.Invalidate();
        }
        /// <summary>
        /// 上中右
        /// </summary>
        private void splitterH2V3_SplitterMoved(object sender, SplitterEventArgs e) {
            splitPanelControlH2V2.Invalidate();
            splitPanelControlH2V3.Invalidate();
        }
        /// <summary>
        /// 中左
        /// </summary>
        private void splitterH3V1_SplitterMoved(object sender, SplitterEventArgs e) {
            splitPanelControlH3V1.Invalidate();
            splitPanelControlH3V2.Invalidate();
        }
        /// <summary>
        /// 中右
        /// </summary>
        private void splitterH3V3_SplitterMoved(object sender, SplitterEventArgs e) {
            splitPanelControlH3V2.Invalidate();
            splitPanelControlH3V3.Invalidate();
        }
        /// <summary>
        /// 左中
        /// </summary>
        private void splitterH1_SplitterMoved(object sender, SplitterEventArgs e) {
            // A column splitter borders every row of its two columns, so all six of those cells
            // are repainted.
            for (Int32 localY = 0; localY < MaxSplitCount; localY++) {
                areas[(Int32)Horizontal.Left][localY].Invalidate();
                areas[(Int32)Horizontal.Center][localY].Invalidate();
            }
        }
        /// <summary>
        /// 中右
        /// </summary>
        private void splitterH3_SplitterMoved(object sender, SplitterEventArgs e) {
            for (Int32 localY = 0; localY < MaxSplitCount; localY++) {
                areas[(Int32)Horizontal.Center][localY].Invalidate();
                areas[(Int32)Horizontal.Right][localY].Invalidate();
            }
        }

        private void FormSplitScreen_Paint(object sender, PaintEventArgs e) {
            // The profile is applied once, on the first Paint instead of in the constructor, so
            // the owner has had the chance to set NotifyChecked before UpdateFromProfile calls it.
            // The flag is set first, so a later Paint never runs the rebuild again.
            if (IsFirstInitalize == false) {
                IsFirstInitalize = true;
                this.SuspendLayout();
                // パラメータを登録して、画面を復元してやる
                this.UpdateFromProfile();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// スプリットパネルのFocus状態の変更
        /// </summary>
        /// <param name="matrixIndex">スプリットパネルの番地</param>
        /// <param name="orient">縦横</param>
        /// <param name="isFocus">Focus状態</param>
        private void NotifyFocusSplit(Point matrixIndex, Orientation orient, Boolean isFocus) {
            Int32 i;
            for (i = 0; i < MaxSplitCount; i++) {
                // Tells every other visible cell in the same column about the focus change, always
                // passing Orientation.Vertical.
                if (i != matrixIndex.Y && areas[matrixIndex.X][i].Visible == true) {
                    areas[matrixIndex.X][i].SetFocusSplitter(
                    Orientation.Vertical,
                    isFocus);
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            // メッセージ送信
            if (NotifyChecked != null) {
                NotifyChecked(checkBox1.Checked);
            }
        }

        public void checkBox1_Show(Boolean bShow) {
            if (bShow) {
                checkBox1.Show();
            } else {
                checkBox1.Hide();
            }
        }

        public void checkBox1_Check(Boolean bCheck) {
            // Setting Checked raises checkBox1_CheckedChanged when the value changes, so the new
            // state is also sent to NotifyChecked.
            checkBox1.Checked = bCheck;
        }

        public Boolean IsCheckBox1() {
            return checkBox1.Checked;
        }
    }
}
