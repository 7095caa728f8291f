/*
 * A button that carries an image buffer (a bitmap, a raw pixel pointer, width, height and stride)
 * and a render dialog pointer. It disposes the bitmap during managed disposal.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ArDisplayForm
{
	public partial class DisplayButton : Button
	{
		public unsafe DisplayButton()
		{
			try
			{
				this.m_pDibBits = null;
				this.ClientSizeChanged += new EventHandler(this.Resize);
			}
			catch
			{
				// If setup throws, the base control is disposed before the exception is rethrown,
				// so a partly built button is released.
				base.Dispose(true);
				throw;
			}
		}

		private void ReleaseBitmap()
		{
			if (this.m_pBitmap != null)
			{
				IDisposable disposable = this.m_pBitmap;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			bool flag = bDisposing;
			if (flag)
			{
				try
				{
					this.ReleaseBitmap();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		public Bitmap m_pBitmap = null;

		public unsafe void* m_pDibBits;

		public int m_SizeX;

		public int m_SizeY;

		public int m_Stride;

		public unsafe CRenderDlg* m_pRenderDlg;
	}
}
