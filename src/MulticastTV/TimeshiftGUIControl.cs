/*
 * Paints a timeshift bar on a panel: a gray outline over the lower half of the control, filled
 * light green for the first 90 percent and shaded from light green to yellow over the rest. The
 * bold scale font is rebuilt on each paint to fit the height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MulticastTV
{
    class TimeshiftGUIControl : System.Windows.Forms.Panel
    {
        Font scaleFont = new Font(Control.DefaultFont, FontStyle.Bold);

        protected override void OnPaint(PaintEventArgs e)
        {
            // Integer math: width 200 gives 180 px of solid green.
            int shifted_length_in_px = this.Width * 90 / 100;

            Color inTimeshiftWindow = Color.LightGreen;
            Color warningMode = Color.Yellow;

            Rectangle recScalebar = new Rectangle(0, this.Height / 2 - 2, this.Width - 1, this.Height / 2 - 1);
            Rectangle recBar = new Rectangle(1, this.Height / 2 + 1 - 2, this.Width - 2, this.Height / 2 - 2);

            
            Pen barPenGray = new Pen(Color.Gray, 1f);

            e.Graphics.DrawRectangle(barPenGray, recScalebar);
            
            //Draw the gradient ends opposed to the middle.
            Rectangle leftRectBar = new Rectangle(recBar.X, recBar.Y, shifted_length_in_px, recBar.Height);
            // Begins one pixel past the green part and takes the rest of the inner bar's width.
            Rectangle rightRectBar = new Rectangle(shifted_length_in_px + 1, recBar.Y, recBar.Width - shifted_length_in_px-1, recBar.Height);
            e.Graphics.FillRectangle(new SolidBrush(inTimeshiftWindow), leftRectBar);
            // LinearGradientBrush throws on an empty rectangle, as on a control about 30 px wide or less.
            if (rightRectBar.Width > 0 && rightRectBar.Height > 0)
                e.Graphics.FillRectangle(new LinearGradientBrush(rightRectBar, inTimeshiftWindow, warningMode, LinearGradientMode.Horizontal), rightRectBar);
            // A quarter of the height, at least 6 points: height 40 gives 10, height 16 gives 6.
            int fontSize = Math.Max(6, (int)(0.25f * this.Height));

            scaleFont = new Font(scaleFont.FontFamily, fontSize, scaleFont.Style);
        }
       
    }
}
