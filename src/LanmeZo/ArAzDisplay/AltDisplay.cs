/*
 * Draws an altitude gauge on a button face: a white background, a right-hand half-circle dial
 * inset 20 pixels, and a needle from the dial's centre at the angle in m_Altitude, read as
 * radians. A new value shows only after the control is redrawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ArAzDisplay
{
    public class AltDisplay : Button
    {
        /// <summary>
        /// Angle in radians: 0 points the needle right, π/2 straight up, and any value of 0 or less
        /// draws in red.
        /// </summary>
        public float m_Altitude;

        public AltDisplay()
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
                    // Runs in finally so the base control is still released if the cleanup hook
                    // throws.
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
            Brush backgroundBrush = new SolidBrush(Color.White);
            Rectangle client = ClientRectangle;
            e.Graphics.FillRectangle(backgroundBrush, client);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            if (m_Altitude > 0)
            {
                pen = new Pen(ForeColor);
            }
            else
            {
                pen = new Pen(Color.FromArgb(0xff, 255, 0, 0));
            }
            pen.Width = 2;
            Rectangle dial = ClientRectangle;
            dial.Size = dial.Size - new Size(40, 40);
            dial.X = dial.X + 20;
            dial.Y = dial.Y + 20;
            // Angles run clockwise from the x-axis, so starting at -90 and sweeping 180 traces the
            // top, the right and the bottom: the dial's right half.
            e.Graphics.DrawArc(pen, dial, -90, 180);
            float radius = (float)(dial.Width / 2d);
            float dx = (float)((float)Math.Cos(m_Altitude) * (double)radius);
            // Negated because screen y grows downward; for example, π/2 gives dx 0 and dy -radius,
            // straight up.
            float dy = (float)(-(float)Math.Sin(m_Altitude) * (double)radius);
            centre = (float)(dial.Width / 2d + 20d);
            float centreY = (float)(dial.Height / 2d + 20d);
            e.Graphics.DrawLine(pen, centre, centreY, dx + centre, dy + centreY);
            pen.Dispose();
            backgroundBrush.Dispose();
        }
    }
}
