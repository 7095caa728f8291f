/*
 * Paints an altitude gauge on a button: a white background, a right-hand half circle inset 20
 * pixels, and a needle from its centre at angle m_Altitude, using ArWinSin's cos and sin.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ArAzDisplay
{
	public class AltDisplay : Button {
		public float m_Altitude;

		public AltDisplay() {
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e){
			Pen pen1 = null;
			Brush brush1 = new SolidBrush(Color.White);

			Rectangle r = this.ClientRectangle;
			e.Graphics.FillRectangle(brush1, r);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// The needle and arc use ForeColor only for altitudes above zero; zero or negative
			// draws them in red.
			if (m_Altitude > 0d){
				pen1 = new Pen(this.ForeColor);
			} else{
				pen1 = new Pen(Color.FromArgb(255,255,0,0));
			}
			pen1.Width = 2f;
			r = this.ClientRectangle;
			r.Size -= new Size(0x28,0x28);
			r.X += 20;
			r.Y += 20;
			e.Graphics.DrawArc(pen1, r, -90f, 180f);

			float num3 = r.Width / 2f;
			float num4 = ArWinSin.cos((float)m_Altitude) * num3;
			// The sine is negated because screen y grows downwards, so a positive altitude tips
			// the needle up.
			float num2 = -ArWinSin.sin((float)m_Altitude) * num3;

			float num1 = (r.Width / 2f) + 20f;
			float num5 = (r.Height / 2f) + 20f;
			e.Graphics.DrawLine(pen1, (float)0f + num1, (float)0f + num5, (float)num4 + num1, (float)num2 + num5);
			pen1.Dispose();
			brush1.Dispose();
		}
	}
}
