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
				this.ClientSizeChanged += new EventHandler(this.ResizeBitmap);
			}
			catch
			{
				// If setup throws, the base control is disposed before the exception is rethrown,
				// so a partly built button is released.
				base.Dispose(true);
				throw;
			}
		}

		private unsafe void ReleaseBitmap()
		{
			if (this.m_pBitmap != null)
			{
				IDisposable disposable = this.m_pBitmap;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			if (this.m_pDibBits != null)
			{
				Marshal.FreeHGlobal((IntPtr)this.m_pDibBits);
				this.m_pDibBits = null;
			}
		}

		// A new image buffer of the client size: 32-bit pixels the renderer writes, shown as the
		// button's image.
		private unsafe void ResizeBitmap(object sender, EventArgs e)
		{
			int w = Math.Max(1, this.ClientSize.Width), h = Math.Max(1, this.ClientSize.Height);
			this.Image = null;
			this.ReleaseBitmap();
			this.m_SizeX = w;
			this.m_SizeY = h;
			this.m_Stride = w * 4;
			this.m_pDibBits = (void*)Marshal.AllocHGlobal(this.m_Stride * h);
			for (int i = 0; i < this.m_Stride * h; i++)
				((byte*)this.m_pDibBits)[i] = 0;
			this.m_pBitmap = new Bitmap(w, h, this.m_Stride, System.Drawing.Imaging.PixelFormat.Format32bppRgb, (IntPtr)this.m_pDibBits);
			this.Image = this.m_pBitmap;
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
