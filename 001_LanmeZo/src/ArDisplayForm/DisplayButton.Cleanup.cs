/*
 * Disposes the button's bitmap on explicit disposal, then hands off to the base Button's Dispose
 * in both paths.
 */
namespace ArDisplayForm
{
    public partial class DisplayButton
    {
        private void Cleanup()
        {
            /* Cleanup the Bitmap object if necessary */
            if (null != m_pBitmap)
                ((System.IDisposable)m_pBitmap).Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes base disposal run even if disposing the bitmap throws.
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
