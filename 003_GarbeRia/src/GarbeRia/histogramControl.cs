/*
 * A control that paints itself. The styles set in the constructor stop the system from painting
 * the background and send all drawing through the control's own paint code. They also redraw the
 * whole control on resize and draw through an off-screen buffer. Disposal releases only the
 * component container and then the base control.
 */
namespace GarbeRia
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class histogramControl : UserControl
    {
        /// <summary>
        /// Dispose never touches this native image pointer, so its memory is managed elsewhere.
        /// </summary>
        public unsafe MyCArNativeImage* m_pImage;
        private Container components;

        public histogramControl()
        {
            try
            {
                this.InitializeComponent();
                // Because Opaque skips the background erase, any paint code must fill every pixel
                // itself.
                base.SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }
            catch
            {
                // If setup throws, the partly built control is disposed before the exception is
                // rethrown.
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // The finally block makes base disposal run even if disposing the container
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void InitializeComponent()
        {
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
