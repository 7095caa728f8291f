/*
 * A user control holding a native view pointer. Disposing runs the resource release before the
 * base cleanup.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ArDisplayForm
{
	public class RTDisplay : UserControl
	{
		public RTDisplay()
		{
		}

		private void ReleaseResources()
		{
		}

		/// <summary>
		/// The empty override means the background is never erased before painting.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			bool flag = bDisposing;
			if (flag)
			{
				try
				{
					this.ReleaseResources();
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

		public unsafe CArView* m_pView;
	}
}
