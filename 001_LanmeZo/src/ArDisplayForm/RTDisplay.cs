/*
 * A user control that carries a raw view pointer, suppresses its background painting and, on
 * explicit disposal, runs an empty Cleanup step before base disposal.
 */
namespace ArDisplayForm
{
    public class RTDisplay : System.Windows.Forms.UserControl
    {
        public unsafe CArView * m_pView;

        /// <summary>
        /// The empty body skips the base background fill.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) { }

        private void Cleanup()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
