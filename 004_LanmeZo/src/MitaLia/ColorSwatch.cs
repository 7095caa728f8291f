/*
 * A button that paints only a solid fill of m_Col over its client area; after setting m_Col, call
 * Invalidate to repaint it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MitaLia {
	public class ColorSwatch : Button {
		public Color m_Col;
		public ColorSwatch(){
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e){
			Rectangle r = this.ClientRectangle;
			using (SolidBrush b = new SolidBrush(m_Col)) e.Graphics.FillRectangle(b, r);
		}
	}
}
