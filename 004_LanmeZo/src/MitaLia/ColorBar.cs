/*
 * A button subclass that carries a type, an index, a native picker pointer and a bitmap.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace MitaLia
{
	/// <summary>
	/// Color selection button.
	/// </summary>
	public partial class ColorBar : System.Windows.Forms.Button
	{
		public int m_Type;
		public int m_Index;

		unsafe public CColorPickerNative *m_pNative;

		public Bitmap m_pBitmap;
	}
}
