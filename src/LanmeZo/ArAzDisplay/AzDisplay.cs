/*
 * Draws a compass-style azimuth dial on a button face: a white background, a grey disc inset 20
 * pixels, and a needle from its centre at the angle in m_Azimuth, read as radians. A new value
 * shows only after the control is redrawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ArAzDisplay
{
    public class AzDisplay : Button
    {
        public float m_Azimuth;

        public AzDisplay()
        {
        }

        protected override void Dispose(bool e)
        {
            if (e != false)
            {
                try
                {
                    this._mFinalise();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            else
            {
                base.Dispose(false);
                return;
            }
        }

        private void _mFinalise()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Pen pen = null;
            float centre;
            Brush dialBrush = null;
            Brush backgroundBrush = new SolidBrush(Color.White);
            Rectangle client = ClientRectangle;
            e.Graphics.FillRectangle(backgroundBrush, client);
            backgroundBrush.Dispose();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pen = new Pen(ForeColor);
            pen.Width = 2;
            Rectangle dial = ClientRectangle;
            // Height is set to the width so the dial is a circle and one centre value serves both
            // axes; a control shorter than it is wide clips the bottom of the dial.
            dial.Size = new Size(dial.Width, dial.Width);
            dial.Size = dial.Size - new Size(40, 40);
            dial.X = dial.X + 20;
            dial.Y = dial.Y + 20;
            e.Graphics.DrawEllipse(pen, dial);
            dialBrush = new SolidBrush(Color.FromArgb(0xff, 128, 128, 128));
            // The fill is drawn after the outline, so it covers the inner half of the 2-pixel
            // stroke.
            e.Graphics.FillEllipse(dialBrush, dial);
            float radius = (float)(dial.Width / 2d);
            // The screen angle is π/2 minus the azimuth, so 0 points up and a growing azimuth
            // turns clockwise; for example, π/2 gives about 0, a needle pointing right.
            float dx = (float)((float)Math.Cos((float)(-m_Azimuth + 1.57079f)) * (double)radius);
            float dy = (float)(-(float)Math.Sin((float)(-m_Azimuth + 1.57079f)) * (double)radius);
            centre = (float)(dial.Width / 2d + 20d);
            e.Graphics.DrawLine(pen, centre, centre, dx + centre, dy + centre);
            pen.Dispose();
            dialBrush.Dispose();
        }
    }
}
