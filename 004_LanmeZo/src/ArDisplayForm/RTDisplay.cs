/*
 * Provides a control that draws nothing itself and holds a public raw pointer to a native CArView.
 */
namespace ArDisplayForm
{
    using System.Runtime.ExceptionServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public class RTDisplay : UserControl
    {
        /// <summary>
        /// This pointer is only stored here: this control never sets, reads or frees it.
        /// </summary>
        public unsafe CArView* m_pView;

        public RTDisplay()
        {
        }

        private void DisposeComponents()
        {
        }

        /// <summary>
        /// Leaving this override empty skips the default background fill, so WinForms never paints
        /// over the surface.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // DisposeComponents is empty, so disposing only reaches base.Dispose.
                    this.DisposeComponents();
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
    }
}
