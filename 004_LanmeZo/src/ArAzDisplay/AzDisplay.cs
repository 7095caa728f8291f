/*
 * Paints an azimuth dial on a button: a grey disc inset 20 pixels on a white background, with a
 * needle from its centre at angle m_Azimuth.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ArAzDisplay {
	public class AzDisplay : Button {
		public float m_Azimuth;
		
		public AzDisplay() {
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e){
			Pen pen1 = null;
			Brush brush1 = null;
		
			Rectangle r = this.ClientRectangle;
			Brush brush2 = new SolidBrush(Color.White);
			e.Graphics.FillRectangle(brush2, r);

			brush2.Dispose();
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			pen1 = new Pen(this.ForeColor);
			pen1.Width = 2f;
			r = this.ClientRectangle;
			// Forcing the rectangle square from the width keeps the dial a circle whatever the
			// height. It is also why one centre value serves for both x and y below.
			r.Size = new Size(r.Width, r.Width);
			r.Size -= new Size(0x28, 0x28);
			r.X += 20;
			r.Y += 20;
			e.Graphics.DrawEllipse(pen1, r);
			brush1 = new SolidBrush(Color.FromArgb(255,128,128,128));
			e.Graphics.FillEllipse(brush1, r);

			float num2 = r.Width / 2f;
			// Negating m_Azimuth and adding 1.5708 rotates the needle away from the plain cosine
			// and sine direction before it is scaled to the disc radius.
			float num4 = ((float)ArWinSin.cos((float)(-m_Azimuth + 1.570790052413940))) * num2;
			float num3 = -ArWinSin.sin((float)(-m_Azimuth + 1.570790052413940)) * num2;
			float num1 = (r.Width / 2f) + 20f;
			e.Graphics.DrawLine(pen1, (float)0f + num1, (float)0f + num1, (float)num4 + num1, (float)num3 + num1);

			pen1.Dispose();
			brush1.Dispose();
		}
	}
}
