/*
 * Draws the borderless, topmost overlay windows that sit over a parent Form1, plus a small value
 * holder and a form whose content comes from its resources. EPGWindow shows the current and next
 * show, a clock, the minutes left and an elapsed-time bar. OsdWindow shows a short message in a
 * chosen font and colour. Both overlays are placed with SetWindowPos and shown with ShowWindow
 * without taking focus, and each hides itself when a WinForms timer fires. Both forward a message
 * with id 0x8888 to the parent window when RemoteMode2 is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using MulticastTV.Properties;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Drawing.Drawing2D;

namespace MulticastTV
{
	/// <summary>
	/// Label10 Tag class
	/// </summary>
	public class Label10Tag
	{
		/// <summary>
		/// The three values are stored as passed, with no checks for null or range, and each can be
		/// replaced later through its property.
		/// </summary>
		private string name;
		private int num;
		private string ip;

		/// <summary>
		/// Label10Tag's Constructor
		/// </summary>
		public Label10Tag(string _name, int _num, string _ip)
		{
			name = _name;
			num = _num;
			ip = _ip;
		}

		/// <summary>
		/// Label10 Tag name
		/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Label10 Tag num
		/// </summary>
		public int Num
		{
			get { return num; }
			set { num = value; }
		}

		/// <summary>
		/// Label10 Tag ip
		/// </summary>
		public string Ip
		{
			get { return ip; }
			set { ip = value; }
		}
	}

	/// <summary>
	/// current EPG object
	/// </summary>
	public class EPGWindow : Form
	{
		/// <summary>
		/// HWND_TOPMOST with SWP_NOACTIVATE makes SetWindowPos place the window above all
		/// non-topmost windows while the keyboard focus stays where it was.
		/// </summary>
		private const int HWND_TOPMOST = -1;
		private const uint SWP_NOACTIVATE = 0x0010;

		public const UInt32 WS_POPUP = 0x80000000;
		public const int WS_EX_TOPMOST = 0x00000008;
		public const int WS_EX_TOOLWINDOW = 0x00000080;
		public const int WS_EX_LAYERED = 0x00080000;
		public const int WS_EX_TRANSPARENT = 0x00000020;
		public const int WS_EX_NOACTIVATE = 0x08000000;

		public const int SW_SHOWNOACTIVATE = 4;
		public const int SW_HIDE = 0;

		public const UInt32 AW_HOR_POSITIVE = 0x00000001;
		public const UInt32 AW_HOR_NEGATIVE = 0x00000002;
		public const UInt32 AW_VER_POSITIVE = 0x00000004;
		public const UInt32 AW_VER_NEGATIVE = 0x00000008;
		public const UInt32 AW_CENTER = 0x00000010;
		public const UInt32 AW_HIDE = 0x00010000;
		public const UInt32 AW_ACTIVATE = 0x00020000;
		public const UInt32 AW_SLIDE = 0x00040000;
		public const UInt32 AW_BLEND = 0x00080000;

		[DllImport("user32.dll")]
		private static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, UInt32 uFlags);

		[DllImport("user32.dll")]
		static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		/// <summary>
		/// An empty itemb means there is no next show, so updateText and refreshTimeLine then
		/// compute neither the bar share nor the minutes left.
		/// </summary>
		private string itema;
		private string itemb;
		private string time;
		private string diff;
		/// <summary>
		/// Start times kept from the last updateText call; refreshTimeLine reuses them, so it gives
		/// meaningful values only after updateText has run.
		/// </summary>
		private DateTime ItemTimeA;
		private DateTime ItemTimeB;
		/// <summary>
		/// Elapsed share of the current show, at most 1. It is negative before the show starts and
		/// infinite when both start times are equal, and Paint fills the bar only for a finite,
		/// positive width.
		/// </summary>
		private float percent;
		private Form1 parent;
		/// <summary>
		/// Set when an update arrives or the popup is shown, and cleared on hide; it is public, so
		/// other code can read whether the popup is up.
		/// </summary>
		public bool fsodshown;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// clockupdate rewrites the HH:mm text every second, and HideFsOsd hides the popup after
		/// the configured timeout.
		/// </summary>
		private System.Windows.Forms.Timer clockupdate = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer HideFsOsd = new System.Windows.Forms.Timer();

		/// <summary>
		/// EPGWindow constructor
		/// </summary>
		/// <param name="pr">parent Form1</param>
		public EPGWindow(Form1 pr)
		{
			InitializeComponent();
			// Creates the native window now, so Handle is valid for SetWindowPos, ShowWindow and
			// the forwarded message before the form is first shown.
			this.CreateHandle();
			parent = pr;
			itema = "";
			itemb = "";
			time = DateTime.Now.ToString("HH:mm");
			diff = "";

			clockupdate.Interval = 1000;
			clockupdate.Tick += new EventHandler(clockupdate_Tick);
			clockupdate.Start();

			// The timeout is read only here, so a later change to EPGPopUpTimeOut affects only
			// windows created afterwards.
			HideFsOsd.Interval = Settings.Default.EPGPopUpTimeOut;
			HideFsOsd.Tick += new EventHandler(HideFsOsd_Tick);
		}

		/// <summary>
		/// update the text
		/// </summary>
		/// <param name="iA">current show</param>
		/// <param name="iB">next show</param>
		/// <param name="dA">current show's start time"</param>
		/// <param name="dB">next show's start time</param>
		public void updateText(string iA, string iB, DateTime dA, DateTime dB)
		{
			// Stopping and starting again restarts the countdown, so the popup stays up for a full
			// timeout after the latest update.
			HideFsOsd.Stop(); // restart timer
			HideFsOsd.Start();

			fsodshown = true;

			itema = iA;
			itemb = iB;
			ItemTimeA = dA;
			ItemTimeB = dB;

			// DateTime.MinValue marks missing EPG data. The texts and bar are cleared and
			// repainted, but showWindow is not called.
			if (ItemTimeA == DateTime.MinValue)// retnull
			{
				itema = ""; itemb = ""; diff = ""; percent = 0;
				this.Invalidate(this.ClientRectangle);
				this.Update();
				return;
			}

			// Any exception from the computation, the repaint or the showing is swallowed, and
			// fields already assigned keep their new values.
			try
			{
				if (itemb != "")
				{
					double t, doneT;
					t = ItemTimeB.Subtract(ItemTimeA).TotalMinutes;
					doneT = DateTime.Now.Subtract(ItemTimeA).TotalMinutes;
					// Elapsed share of the current show. Start 20:00, next 21:00, now 20:15 gives
					// 15 / 60 = 0.25 and diff "45 min", capped at 1 as in refreshTimeLine. If both times
					// are equal, the float division gives infinity instead of throwing, and Paint skips the bar.
					percent = Math.Min((float)doneT / (float)t, 1.0f);
					// Minutes until the next show, with the quote-escaped suffix: 45.0 gives "45
					// min". Once the next show has started the value is negative, for example "-5
					// min".
					diff = ItemTimeB.Subtract(System.DateTime.Now).TotalMinutes.ToString("0\' min");
				}
				else { diff = ""; percent = 0; }

				this.Invalidate(this.ClientRectangle);
				this.Update();
				// showWindow acts only in full screen with EpgFs set, so in other modes an update
				// just repaints.
				showWindow();
			}
			catch{}
		}

		/// <summary>
		/// refresh TimeLine
		/// </summary>
		public void refreshTimeLine()
		{
			// Recomputes the bar and minutes left against the current time without restarting the
			// hide timer or showing the window. With no next show, percent and diff stay as
			// updateText left them.
			if (itemb != "")
			{
				double t, doneT;
				t = ItemTimeB.Subtract(ItemTimeA).TotalMinutes;
				doneT = DateTime.Now.Subtract(ItemTimeA).TotalMinutes;
				percent = Math.Min((float)doneT / (float)t, 1.0f);
				diff = ItemTimeB.Subtract(System.DateTime.Now).TotalMinutes.ToString("0\' min");
			}

			this.Invalidate(this.ClientRectangle);
			this.Update();
		}

		/// <summary>
		/// reset data
		/// </summary>
		public void clear()
		{
			// Clears only the texts and the bar; visibility and the hide timer are left unchanged.
			itema = ""; itemb = ""; diff = ""; percent = 0;
			this.Invalidate(this.ClientRectangle);
			this.Update();
		}

		private void EPGWindow_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// Layout comes from the client area, so a repaint of only a strip draws the same picture.
			int ClipWidth = e.ClipRectangle.Width, Width = this.Width, ClipHeight = e.ClipRectangle.Height, Height = this.Height;
			int cw = this.ClientRectangle.Width, ch = this.ClientRectangle.Height;
			// The track has a 3 % margin on each side, is 4 px high and is centred vertically.
			// With a 512-wide client, x = 15 and width = 512 - 30 = 482. At percent 0.25 the
			// filled part is (int)(0.25 * 481.28) = 120 px.
			Rectangle timerect1 = new Rectangle((int)(float)(cw * 0.03), ch / 2 - 2, cw - (int)(float)(cw * 0.06), 4);
			Rectangle timerect2 = new Rectangle((int)(float)(cw * 0.03), ch / 2 - 2, (int)(percent * (cw - cw * 0.06)), 4);

			// A gradient brush cannot be built on an empty rectangle, so nothing at all is drawn
			// while any of these sizes is zero.
			if (ClipWidth != 0 && Width != 0 && ClipHeight != 0 && Height != 0 && cw != 0 && ch != 0 && timerect1.Width != 0 && timerect1.Height != 0)
			{
				// The whole track is drawn in translucent green, and the elapsed part is then
				// drawn over it in opaque green of the same hues.
				LinearGradientBrush timerect1backgroundbrush = new LinearGradientBrush(timerect1, Color.FromArgb(40, 28, 192, 0), Color.FromArgb(40, 35, 246, 0), LinearGradientMode.Horizontal);
				g.FillRectangle(timerect1backgroundbrush, timerect1);
				timerect1backgroundbrush.Dispose();

				if (percent != 0 && !float.IsInfinity(percent) && timerect2.Width > 0)
				{
					LinearGradientBrush timerect2backgroundbrush = new LinearGradientBrush(timerect2, Color.FromArgb(255, 28, 192, 0), Color.FromArgb(255, 35, 246, 0), LinearGradientMode.Horizontal);
					g.FillRectangle(timerect2backgroundbrush, timerect2);
					timerect2backgroundbrush.Dispose();
				}

				// Create string formatting options.
				StringFormat format_1 = new StringFormat();
				format_1.Alignment = StringAlignment.Far;
				format_1.LineAlignment = StringAlignment.Center;
				format_1.Trimming = StringTrimming.EllipsisCharacter;

				// Create string formatting options.
				StringFormat format_2 = new StringFormat();
				format_2.Alignment = StringAlignment.Near;
				format_2.LineAlignment = StringAlignment.Center;
				format_2.FormatFlags = StringFormatFlags.LineLimit;
				format_2.Trimming = StringTrimming.EllipsisCharacter;

				// The font height scales with the client height: 64 px gives 12.
				Font font = new Font("Verdana", ch * 0.1875f, FontStyle.Bold);
				// The top half holds the clock on the right and the current show on the left. The
				// bottom half holds the minutes left and the next show. Show names get 75 % of the
				// width and are cut with an ellipsis.
				Rectangle rect1 = new Rectangle(0, 1, cw - (int)(float)(cw * 0.03), ch / 2 + 1);
				e.Graphics.DrawString(time, font, Brushes.White, rect1, format_1);

				Rectangle rect2 = new Rectangle(0, ch / 2 + 1, cw - (int)(float)(cw * 0.03), ch / 2);
				e.Graphics.DrawString(diff, font, Brushes.White, rect2, format_1);

				Rectangle rect3 = new Rectangle((int)(float)(cw * 0.03), 1, (int)(cw * 0.75), ch / 2 + 1);
				e.Graphics.DrawString(itema, font, Brushes.White, rect3, format_2);

				Rectangle rect4 = new Rectangle((int)(float)(cw * 0.03), ch / 2 + 1, (int)(cw * 0.75), ch / 2);
				e.Graphics.DrawString(itemb, font, Brushes.White, rect4, format_2);
				font.Dispose();
				format_1.Dispose();
				format_2.Dispose();
			}
		}

		/// <summary>
		/// Only the string changes; the new time appears at the next repaint, for example from
		/// updateText or refreshTimeLine.
		/// </summary>
		private void clockupdate_Tick(object sender, EventArgs e)
		{
			time = DateTime.Now.ToString("HH:mm");
		}

		#region 添加FsOsd自动消隐
		/// <summary>
		/// The timer is not stopped here, so it fires again each interval and hides the window
		/// again.
		/// </summary>
		private void HideFsOsd_Tick(object sender, EventArgs e)
		{
			hideWindow();
			fsodshown = false;
		}

		/// <summary>
		/// Keeps the popup up for another full timeout without changing its contents.
		/// </summary>
		public void restarthideOSD()
		{
			HideFsOsd.Stop();
			HideFsOsd.Start();
		}
		#endregion

		/// <summary>
		/// showWindow from OsdWindow
		/// </summary>
		public void showWindow()
		{
			if (Settings.Default.FullScreen && Settings.Default.EpgFs)
			{
				StartPosition = FormStartPosition.Manual;

				// The width is a percentage of the parent's width, capped at that width: 50 % of
				// 1280 gives 640.
				float WindowWidth = (float)Settings.Default.EpgPopUpWidthPercent / 100 * parent.Width;

				if (WindowWidth > parent.Width)
				{
					WindowWidth = parent.Width;
				}
				
				// Alignment values other than right, center and left leave the popup at screen x =
				// 1.
				float WindowLoc = 1;

				if (Settings.Default.EpgPopUpAlign == "right")
				{
					// With the parent at x 0 and an offset of 20, 1280 - 640 + 0 - 20 gives 620. A
					// negative result is clamped to 0.
					WindowLoc = parent.Width - (int)Math.Round(WindowWidth, 0) + parent.Location.X - Settings.Default.EpgPopUpXOffset;// 右
					if (WindowLoc <= 0)
					{
						WindowLoc = 0;
					}
				}
				else if (Settings.Default.EpgPopUpAlign == "center")
				{
					// (1280 - 640) / 2 + 0 gives 320 with the parent at x 0.
					WindowLoc = (parent.Width - WindowWidth) / 2 + parent.Location.X;// 中
					if (WindowLoc <= 0)
					{
						WindowLoc = 0;
					}
				}
				else if (Settings.Default.EpgPopUpAlign == "left")
				{
					WindowLoc = Settings.Default.EpgPopUpXOffset + parent.Location.X;// 左
					// If the offset would push the right edge past the parent's right edge, the
					// popup falls back to screen x 0.
					if (WindowLoc + WindowWidth > parent.Width + parent.Location.X)
					{
						WindowLoc = 0;
					}
				}

				// The bottom edge sits EPGpopupYOffset above the parent's bottom. A parent at y 0
				// and 720 high, a popup 64 high and an offset of 20 give y = 636.
				SetWindowPos(Handle.ToInt32(), HWND_TOPMOST, (int)WindowLoc, parent.Height - Settings.Default.EPGPopUpHeight - Settings.Default.EPGpopupYOffset + parent.Location.Y,
				(int)WindowWidth, Settings.Default.EPGPopUpHeight, SWP_NOACTIVATE);
				ShowWindow(Handle, SW_SHOWNOACTIVATE);
				fsodshown = true;
			}
		}

		/// <summary>
		/// hideWindow from OsdWindow
		/// </summary>
		public void hideWindow()
		{
			ShowWindow(this.Handle, SW_HIDE);
			fsodshown = false;
		}
		
		protected override void WndProc(ref Message m)
		{
			// The message is queued on the parent with PostMessage and reported as handled here,
			// so the parent processes it later. WParam and LParam are cut to 32 bits.
			if (m.Msg == 0x8888 && Settings.Default.RemoteMode2)
			{
				PostMessage(parent.Handle, m.Msg, m.WParam.ToInt32(), m.LParam.ToInt32());
				m.Result = IntPtr.Zero;
			}
			else//Windows正常消息处理
				base.WndProc(ref m);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(1)))));
			this.BackgroundImage = global::MulticastTV.Properties.Resources.epg2_512x64;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(512, 64);
			this.ControlBox = false;
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EPGWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "EPGWindow";
			this.TopMost = true;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.EPGWindow_Paint);
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// OsdWindow Class
	/// </summary>
	public class OsdWindow : Form
	{
		private const int HWND_TOPMOST = -1;
		private const uint SWP_NOACTIVATE = 0x0010;
		private const int SW_SHOWNA = 8;

		public const UInt32 WS_POPUP = 0x80000000;
		public const int WS_EX_TOPMOST = 0x00000008;
		public const int WS_EX_TOOLWINDOW = 0x00000080;
		public const int WS_EX_LAYERED = 0x00080000;
		public const int WS_EX_TRANSPARENT = 0x00000020;
		public const int WS_EX_NOACTIVATE = 0x08000000;

		public const int SW_SHOWNOACTIVATE = 4;
		public const int SW_HIDE = 0;

		public const UInt32 AW_HOR_POSITIVE = 0x00000001;
		public const UInt32 AW_HOR_NEGATIVE = 0x00000002;
		public const UInt32 AW_VER_POSITIVE = 0x00000004;
		public const UInt32 AW_VER_NEGATIVE = 0x00000008;
		public const UInt32 AW_CENTER = 0x00000010;
		public const UInt32 AW_HIDE = 0x00010000;
		public const UInt32 AW_ACTIVATE = 0x00020000;
		public const UInt32 AW_SLIDE = 0x00040000;
		public const UInt32 AW_BLEND = 0x00080000;

		[DllImport("user32.dll")]
		private static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, UInt32 uFlags);

		[DllImport("user32.dll")]
		static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		/// <summary>
		/// These are defaults until Start replaces them. Text is drawn only when align is "left" or
		/// "right".
		/// </summary>
		private Font font = new Font("Verdana", 22, FontStyle.Bold);
		private Color color = Settings.Default.OSDcolor;
		/// <summary>
		/// volatile, so getText sees the latest text written by Start, even from another thread.
		/// </summary>
		private volatile string input = "";
		private string align = "";
		private int opacity = 100;
		private StringFormat stringFormat;
		private StringFormat stringFormat2;
		private Form1 parent;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Timer ThideOsd = new System.Windows.Forms.Timer();

		/// <summary>
		/// The offsets are static, so a Start call on any OsdWindow moves every instance the next
		/// time it is placed.
		/// </summary>
		private static int xoffset = 25;
		private static int yoffset = 25;

		/// <summary>
		/// OsdWindow Constructor
		/// </summary>
		/// <param name="pr">parent Form1</param>
		public OsdWindow(Form1 pr)
		{
			InitializeComponent();
			parent = pr;
			stringFormat2 = new StringFormat();
			stringFormat2.Alignment = StringAlignment.Near;
			stringFormat2.LineAlignment = StringAlignment.Center;
			stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Far;
			stringFormat.LineAlignment = StringAlignment.Center;

			// A default of 1.5 s; every Start call replaces it with the caller's timeout.
			ThideOsd.Interval = 1500;
			ThideOsd.Tick += new EventHandler(ThideOsd_Tick);
		}

		private void OsdWindow_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

			int ClipWidth = e.ClipRectangle.Width, ClipHeight = e.ClipRectangle.Height;
			int Width = this.Width, Height = this.Height;

			if (Width != 0 && Height != 0 && ClipWidth != 0 && ClipHeight != 0)
			{
				const int osdBorder = 2;

				// Coloured text is drawn at an offset of 2 px. In left mode, nine black copies at
				// offsets 0..2 in X and Y form an outline behind it.
				// Laid out in the window, not the clip: under Mono the first paint's clip is still the
				// designer size, taller than the window, and centred text fell below it.
				Rectangle inner = new Rectangle(osdBorder, osdBorder, Math.Max(1, Width - osdBorder), Math.Max(1, Height - osdBorder));
				Rectangle outer = new Rectangle(0, 0, Width, Height);
				SolidBrush brush = new SolidBrush(color);

				if (align == "left")
				{
					for (int xborder = 0; xborder <= osdBorder; ++xborder)
					{
						outer.X = xborder;
						for (int yborder = 0; yborder <= osdBorder; ++yborder)
						{
							outer.Y = yborder;
							e.Graphics.DrawString(input, font, Brushes.Black, outer, stringFormat2);
						}
					}

					e.Graphics.DrawString(input, font, brush, inner, stringFormat2);
				}
				else if (align == "right")
				{
					// Right mode draws ten grey "l" characters as a strip, then draws the text
					// over them from the same left-aligned origin.
					e.Graphics.DrawString("llllllllll", font, Brushes.Gray, inner, stringFormat2);
					e.Graphics.DrawString(input, font, brush, inner, stringFormat2);
				}
				brush.Dispose();
			}
		}
		
		/// <summary>
		/// Start Method of OsdWindow
		/// </summary>
		public void Start(string text, string edge, Font f, Color c, int size, int alpha, int timeout, int xofs, int yofs)
		{
			// A window of zero size ignores the call, so nothing is stored or shown.
			if (Size == new System.Drawing.Size(0, 0))//非空
				return;

			StartPosition = FormStartPosition.Manual;

			input = text;
			align = edge;
			font = f;
			// ChangeFontSize returns f itself when it already has this size, and otherwise a new
			// font.
			font = ChangeFontSize(font, size);

			opacity = alpha;

			xoffset = xofs;
			yoffset = yofs;

			this.color = c;

			// Restarting the countdown keeps each message up for the full timeout.
			this.ThideOsd.Stop();
			this.ThideOsd.Interval = timeout;
			this.ThideOsd.Start();

			this.Invalidate(this.ClientRectangle);
			this.Update();
			showWindow();
		}

		private void showWindow()
		{
			// Outside right mode a visible window is hidden first, then shown again below after it
			// has been resized.
			if (this.Visible && align != "right")
			{
				hideWindow();
			}

			int ImageWidth = parent.Width;
			// Ascent and descent are taken from the family's design metrics and scaled by the
			// size, in the font's unit. The height is three descents plus one ascent, so an ascent
			// of 20 and a descent of 4 give 32.
			float ascent = font.Size * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style);
			float descent = font.Size * font.FontFamily.GetCellDescent(font.Style) / font.FontFamily.GetEmHeight(font.Style);
			int ImageHeight = (int)Math.Round(descent * 3 + ascent);
			int TextWidth;

			// Right mode sizes the window for a fixed run of "l" characters, whatever the text is.
			// Otherwise it measures the text plus one extra "l".
			if (align == "right")
			{
				TextWidth = TextRenderer.MeasureText("lllllllllll", font).Width;
			}
			else
			{
				TextWidth = TextRenderer.MeasureText(input + "l", font).Width;
			}

			// The window sits at the parent's top-left plus the static offsets. Its width is the
			// text width plus 2, capped at the parent's width minus the offset, and at least 1:
			// parent 800, offset 25 and text 300 give 302.
			SetWindowPos(Handle.ToInt32(), HWND_TOPMOST, parent.Location.X + xoffset, parent.Location.Y + yoffset,
				Math.Max(1, Math.Min(ImageWidth - xoffset, TextWidth + 2)), Math.Max(1, ImageHeight), SWP_NOACTIVATE);

			if (!this.Visible)
				ShowWindow(Handle, SW_SHOWNOACTIVATE);

			// If the OSD ends up holding the focus, the focus goes back to the parent's picture
			// box.
			if (Focused)//the pictureBox1.Focus
			{
				parent.pictureBox1.Focus();
			}
		}

		/// <summary>
		/// hideWindow from OsdWindow
		/// </summary>
		public void hideWindow()
		{
			ShowWindow(Handle, SW_HIDE);
		}

		/// <summary>
		/// Stopping after the hide means each Start call hides the OSD only once.
		/// </summary>
		private void ThideOsd_Tick(object sender, EventArgs e)
		{
			hideWindow();
			ThideOsd.Stop();
		}

		/// <summary>
		/// ChangeFontSize Method
		/// </summary>
		/// <param name="font"></param>
		/// <param name="fontSize"></param>
		/// <returns></returns>
		public static Font ChangeFontSize(Font font, float fontSize)
		{
			// A null font, or one already of the requested size, is returned as the same object.
			// Otherwise a new Font copies the name, style, unit and character set with the new
			// size.
			if (font != null)
			{
				if (font.Size != fontSize)
				{
					font = new Font(
						font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
				}
			}
			return font;
		}

		protected override void WndProc(ref Message m)
		{
			// This is the same forwarding as in EPGWindow, so the message reaches the parent
			// whichever overlay receives it.
			if (m.Msg == 0x8888 && Settings.Default.RemoteMode2)
			{
				PostMessage(parent.Handle, m.Msg, m.WParam.ToInt32(), m.LParam.ToInt32());
				m.Result = IntPtr.Zero;
			}
			else//Windows正常消息处理
				base.WndProc(ref m);
		}

		// A popup: under X11 the window manager then leaves it unmanaged and gives it no focus,
		// so keys stay with the picture while the OSD shows.
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Style |= unchecked((int)WS_POPUP);
				return cp;
			}
		}

		/// <summary>
		/// getText method
		/// </summary>
		public string getText()
		{
			// Returns the last text passed to Start, even after the window has hidden.
			return input;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The hide timer is not in components: it goes with the window, so it never ticks on a disposed one.
			if (disposing)
				ThideOsd.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(1)))));
			this.ClientSize = new System.Drawing.Size(292, 73);
			this.ControlBox = false;
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OsdWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "OsdWindow";
			this.TopMost = true;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OsdWindow_Paint);
			this.ResumeLayout(false);
		}
		#endregion

	}

	/// <summary>
	/// HowToUpgrade Class
	/// </summary>
	public class HowToUpgrade : Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// HowToUpgrade Constructor
		/// </summary>
		public HowToUpgrade()
		{
			// The layout and text, including the contents of the rich text box, are applied from
			// the form's resources by ApplyResources.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HowToUpgrade));
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.Name = "richTextBox1";
			// 
			// HowToUpgrade
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.richTextBox1);
			this.Name = "HowToUpgrade";
			this.TopMost = true;
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.RichTextBox richTextBox1;
		#endregion
	}
}
