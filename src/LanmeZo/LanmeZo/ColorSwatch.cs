/*
 * A button whose whole client area is filled with m_Col, in place of the normal button drawing.
 */
#pragma warning disable 1591
#pragma warning disable 108

using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	/// <summary>
	/// Summary description for ColorSwatch.
	/// </summary>
	public class ColorSwatch : System.Windows.Forms.Button
	{
		public System.Drawing.Color m_Col = new Color();

		public ColorSwatch()
		{
		}
		/// <summary>
		/// Base painting is not called, so no border or text is drawn.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle rect = this.ClientRectangle ;
			using (SolidBrush brush = new SolidBrush(m_Col))
				e.Graphics.FillRectangle(brush,rect);
		}
	}
}
