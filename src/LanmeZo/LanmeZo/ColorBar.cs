/*
 * A button that turns a mouse position into a color value. It writes the value into the picker
 * dialog at m_pDlg, and m_Type chooses which field is set. m_pDlg must be set before MouseIn is
 * called.
 */
#pragma warning disable 1591
#pragma warning disable 108

using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	/// <summary>
	/// Summary description for ColorBar.
	/// </summary>
	public unsafe class ColorBar : System.Windows.Forms.Button
	{
		public Int32 m_Type;
		public Int32 m_Index;
		public CColorPickerDlg* m_pDlg = null;
		public System.Drawing.Bitmap m_pBitmap=null;

		public ColorBar()
		{
		}

		/// <summary>
		/// Each coordinate is clamped to the client area and divided by size minus one. With width
		/// 101, x = 50 gives 0.5 and x = 150 gives 1.0. Hue is scaled to 0 to 359.9999. For types 2
		/// and 3, y is flipped so the bottom edge is 0.
		/// </summary>
		public void MouseIn(Int32 x, Int32 y)
		{
			if(m_Type == 0) // RGB colorbar
			{
				x = Math.Max(0, Math.Min(x, this.ClientRectangle.Width-1));
				m_pDlg->m_Red[m_Index] = x / (float) (this.ClientRectangle.Width-1);
			} 
			else if(m_Type == 1)
			{
				x = Math.Max(0, Math.Min(x, this.ClientRectangle.Width-1));
				m_pDlg->m_HSV[m_Index] = x / (float) (this.ClientRectangle.Width-1);
				if(m_Index==0)
					m_pDlg->m_HSV[0] *= 359.9999f;
			}
			else if(m_Type == 2)
			{
				y = ((this.ClientRectangle.Height-1)-y);		
				y = Math.Max(0, Math.Min(y, this.ClientRectangle.Height-1));
				m_pDlg->m_HSV[0] = y / (float) (this.ClientRectangle.Height-1) * 359.9999f;
			}
			else if(m_Type == 3)
			{
				x = Math.Max(0, Math.Min(x, this.ClientRectangle.Width-1));
				m_pDlg->m_HSV[1] = x / (float) (this.ClientRectangle.Width-1);

				y = ((this.ClientRectangle.Height-1)-y);
				y = Math.Max(0, Math.Min(y, this.ClientRectangle.Height-1));
				m_pDlg->m_HSV[2] = y / (float) (this.ClientRectangle.Height-1);
			}
		}
	}
}
