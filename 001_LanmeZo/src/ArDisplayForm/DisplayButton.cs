/*
 * A button subclass that exposes a bitmap, a raw pixel pointer, size and stride fields and a
 * renderer pointer, and hooks client-size changes to Resize.
 */
namespace ArDisplayForm
{
	public partial class DisplayButton : System.Windows.Forms.Button
	{
		public System.Drawing.Bitmap m_pBitmap;
		public unsafe void * m_pDibBits;
		public int m_SizeX;
		public int m_SizeY;
		public int m_Stride;
		public unsafe CRenderDlg * m_pRenderDlg;
		public unsafe DisplayButton()
		{
			bool ReturnValue = false;
			try
			{
				m_pDibBits = null;
				this.ClientSizeChanged += new System.EventHandler(this.Resize);
				ReturnValue = true;
			}
			finally
			{
				// Reached only if the constructor body throws before finishing.
				if (!ReturnValue)
				{
				    base.Dispose(true);
				}
			}
		}
	}
}
