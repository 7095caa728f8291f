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

        /// <summary>
        /// Fills the control with BackColor and draws the image's luminance histogram as grey bars
        /// with its red, green and blue histograms as lines over them, scaled so the tallest
        /// luminance level fills the height; taller color levels are cut at the top.
        /// </summary>
        protected override unsafe void OnPaint(PaintEventArgs e)
        {
            Rectangle client = base.ClientRectangle;
            using (SolidBrush back = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(back, client);
            }
            if (this.m_pImage == null || client.Width < 2 || client.Height < 2)
            {
                return;
            }
            int* counts = stackalloc int[4 * 256];
            int max = 1;
            for (int channel = 0; channel < 4; channel++)
            {
                this.m_pImage->GetHistogram(channel, counts + channel * 256);
            }
            for (int i = 3 * 256; i < 4 * 256; i++)
            {
                max = (counts[i] > max) ? counts[i] : max;
            }
            float dx = client.Width / 256f;
            float dy = (client.Height - 1) / (float)max;
            for (int v = 0; v < 256; v++)
            {
                float h = counts[3 * 256 + v] * dy;
                e.Graphics.FillRectangle(Brushes.Gray, v * dx, client.Height - h, dx, h);
            }
            Color[] colors = { Color.Red, Color.Lime, Color.Blue };
            for (int channel = 0; channel < 3; channel++)
            {
                PointF[] line = new PointF[256];
                for (int v = 0; v < 256; v++)
                {
                    line[v] = new PointF((v + 0.5f) * dx, System.Math.Max(0f, client.Height - 1 - counts[channel * 256 + v] * dy));
                }
                using (Pen pen = new Pen(colors[channel]))
                {
                    e.Graphics.DrawLines(pen, line);
                }
            }
        }
    }
}
