/*
 * Draws a Windows Forms button from one of three caller-supplied images, chosen by a hover or
 * press state, over a transparent background, with centered text and a dotted focus rectangle. The
 * mouse overrides set the shared buttonState field and call Invalidate. OnPaint then hands off to
 * CustomPaint, which reads that state. BackColor is shadowed so that an unset color falls back to
 * the parent's color. Dispose also disposes all three assigned images, so the button owns any
 * image given to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MibeNia
{
	/// <summary>
	/// Buttonコントロール
	/// </summary>
	public class CustomDrawButton : System.Windows.Forms.Button
	{
		/// <summary>
		/// ボタンの状態を取得する
		/// </summary>
		private enum ButtonState
		{
			/// <summary>
			/// 通常
			/// </summary>
			Normal,
			/// <summary>
			/// フォーカスがある
			/// </summary>
			Focus,
			/// <summary>
			/// ダウン
			/// </summary>
			Down
		}
		// マウスの状態
		private enum MouseState
		{
			Leave,
			Enter,
			Down
		}
		/// <summary>
		/// Each image is stretched to ClientRectangle when drawn. A null image means nothing is
		/// drawn for that state, leaving only the text and focus rectangle.
		/// </summary>
		private System.Drawing.Image _normalImage = null;	// 通常時のイメージ
		private System.Drawing.Image _focusImage = null;		// フォーカスがある場合のイメージ
		private System.Drawing.Image _downImage = null;		// ボタンが押下された場合のイメージ
		/// <summary>
		/// ボタンの状態
		/// </summary>
		private ButtonState buttonState;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The format and pen are shared by every paint. The constructors configure them once, and
		/// Dispose releases them.
		/// </summary>
		System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
		System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Black);
		/// <summary>
		/// Color.Empty, the struct default, marks the color as unset, which the BackColor getter
		/// and ShouldSerializeBackColor both test for.
		/// </summary>
		System.Drawing.Color _BackColor;

		/// <summary>
		/// 通常時のイメージ
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue("")
		]
		public System.Drawing.Image NormalImage
		{
			get
			{
				return _normalImage;
			}
			set
			{
				_normalImage = value;
			}
		}
		/// <summary>
		/// フォーカスがある場合のイメージ
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue("")
		]
		public System.Drawing.Image FocusImage
		{
			get
			{
				return _focusImage;
			}
			set
			{
				_focusImage = value;
			}
		}
		/// <summary>
		/// ボタンが押下された場合のイメージ
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue("")
		]
		public System.Drawing.Image DownImage
		{
			get
			{
				return _downImage;
			}
			set
			{
				_downImage = value;
			}
		}

		/// <summary>
		/// CustomDrawButtonのコンストラクタ
		/// </summary>
		public CustomDrawButton()
		{
			// InitializeComponent runs before the style and format setup, so that setup is applied
			// last.
			InitializeComponent();

			// 背景色を透過扱いにする
			SetStyle(ControlStyles.Opaque, false);
			
			// 背景色は透明
			base.BackColor = Color.Transparent;

			// テキストの表示位置を指定する
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;

			// 点線を指定
			blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

			// CustomPaint reassigns ForeColor on every paint from buttonState, so this value and
			// any designer value are replaced once the button is painted.
			ForeColor = Color.Black;
		}
		/// <summary>
		/// Adding to the container makes the button disposed along with it. FormHelp's designer
		/// code uses this overload.
		/// </summary>
		public CustomDrawButton(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();

			// 背景色を透過扱いにする
			SetStyle(ControlStyles.Opaque, false);

			// 背景色は透明
			base.BackColor = Color.Transparent;

			// テキストの表示位置を指定する
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;

			// 点線を指定
			blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

			ForeColor = Color.Black;
		}

		/// <summary>
		/// ペイント処理を行います
		/// </summary>
		/// <param name="pevent"></param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
		{
			// base.OnPaint is not called, so the standard button face never appears; only what
			// CustomPaint draws is shown.
			CustomPaint(pevent.Graphics);
		}


		/// <summary>
		/// OwnerDraw描画処理
		/// ボタンの状態毎にイメージを変えてDrawするようにしてある
		/// </summary>
		/// <param name="screenGraphics"></param>
		private void CustomPaint(System.Drawing.Graphics screenGraphics)
		{
			// A zero-width or zero-height control skips all drawing.
			if (this.Width > 0 && this.Height > 0)
			{
				screenGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				screenGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				// デザインモードじゃない時だけ、画像を出す
				if (DesignMode == false)
				{
					// 現在の状態に応じて画像を描画する
					switch (buttonState)
					{
						// In design mode this switch is skipped, so only the text and focus
						// rectangle show in the designer.
						case CustomDrawButton.ButtonState.Normal:	// 通常
							if (_normalImage != null)
							{
								screenGraphics.DrawImage(_normalImage, ClientRectangle);
							}
							break;
						case CustomDrawButton.ButtonState.Down:		// ダウン
							if (_downImage != null)
							{
								screenGraphics.DrawImage(_downImage, ClientRectangle);
							}
							break;
						case CustomDrawButton.ButtonState.Focus:		// フォーカスあり
							if (_focusImage != null)
							{
								screenGraphics.DrawImage(_focusImage, ClientRectangle);
							}
							break;
					}
				}


				// 点線を書く(フォーカスあるとき)
				Rectangle actualRect = new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
				// actualRect is one pixel smaller because DrawRectangle draws width+1 pixels. The
				// inset then moves the dots inward: an 80x24 client gives actualRect 0,0,79,23 and
				// rect 1,1,77,21.
				if (Focused)
				{
					Rectangle rect = actualRect;
					rect.Inflate(-1, -1);
					screenGraphics.DrawRectangle(blackPen, rect);
				}



				// ボタンの状態に応じて文字色を変化させる
				if (buttonState == CustomDrawButton.ButtonState.Down)
				{
					// White text is used only while in the Down state; every other state uses
					// black.
					ForeColor = Color.White;
				}
				else
				{
					ForeColor = Color.Black;
				}

				// 文字を書く
				using (Brush textBrush = new SolidBrush(ForeColor))
				using (Brush disabledForeBrush = new SolidBrush(SystemColors.GrayText))
				{
					// When Enabled is false, the text is drawn in the system GrayText color
					// regardless of ForeColor.
					screenGraphics.DrawString(this.Text, this.Font, (Enabled) ? textBrush : disabledForeBrush, ClientRectangle, stringFormat);
				}
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);
			// Keyboard focus changes only repaint to show or hide the dotted rectangle; they leave
			// buttonState untouched.
			Invalidate();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
			Invalidate();
		}

		protected override void OnMouseEnter(System.EventArgs e)
		{
			base.OnMouseEnter (e);
			// The Focus state means the mouse is hovering over the button, not that the control
			// has input focus.
			buttonState = CustomDrawButton.ButtonState.Focus;
			Invalidate();
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave (e);
			buttonState = CustomDrawButton.ButtonState.Normal;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown (mevent);
			buttonState = CustomDrawButton.ButtonState.Down;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp (mevent);
			// buttonState is not changed here, so the Down image stays until OnMouseLeave sets
			// Normal.
			Invalidate();
		}
		#region 以下背景色設定プロパティ
		/// <summary>
		/// ボタンの背景色
		/// 背景色が設定されていない場合は、親コントロールの背景色を採用する
		/// </summary>
		new public Color BackColor
		{
			get
			{
				// ボタンにBackColorが設定されていたら、ボタンのBackColorを使う
				if (_BackColor != Color.Empty)
				{
					// An explicitly set color wins. Otherwise the getter uses the parent's color,
					// or Control.DefaultBackColor when there is no parent.
					return _BackColor;
				}
				else
				{
					// ButtonにBackColorが指定されていない場合は、親コントロールの背景色を使う
					if (Parent != null)
					{
						return Parent.BackColor;
					}
					else
					{
						return Control.DefaultBackColor;
					}
				}
			}
			set
			{
				// プロパティウィンドウなどで設定された背景色を設定する
				_BackColor = value;
				// Repaints so the new value is picked up by the next paint.
				Invalidate();
			}
		}

		/// <summary>
		/// BackColorをデフォルトに戻す
		/// </summary>
		public override void ResetBackColor()
		{
			// 背景色はデフォルト
			BackColor = Color.Empty;
		}

		/// <summary>
		/// BackColorをシリアライズする必要性があるかどうか
		/// </summary>
		/// <returns></returns>
		private bool ShouldSerializeBackColor()
		{
			// 設定されたBackColorがあれば、シリアライズする必要あり
			return (_BackColor != Color.Empty);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, only the base class cleanup runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (stringFormat != null)
				{
					stringFormat.Dispose();
					stringFormat = null;
				}
				if (blackPen != null)
				{
					blackPen.Dispose();
					blackPen = null;
				}
				if (_normalImage != null)
				{
					_normalImage.Dispose();
					_normalImage = null;
				}
				if (_focusImage != null)
				{
					_focusImage.Dispose();
					_focusImage = null;
				}
				if (_downImage != null)
				{
					_downImage.Dispose();
					_downImage = null;
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CustomDrawButton
			// 
			this.ResumeLayout(false);

		}
	}
}
