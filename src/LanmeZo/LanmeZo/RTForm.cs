/*
 * The viewport render panel, hosted in the native real-time dialog (CRTDlg): an RTDisplay on the
 * renderer's view of the document's current view, refined pass by pass, and a Raytrace button that
 * asks the dialog to ray trace (Module1.OnRayTrace opens the RaytraceForm).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArDisplayForm;

namespace LanmeZo
{
    public class RTForm : UserControl
    {
        public unsafe CCPServices* m_pHost;
        public unsafe CRTDlg* m_pDlg;
        public RTDisplay rtDisplay;
        public Button Raytrace;
        private Timer timer1;
        private HostRenderer m_pRenderer;
        private Bitmap m_pImage;

        public RTForm()
        {
            Size = new Size(480, 392);
            rtDisplay = new RTDisplay();
            rtDisplay.Location = new Point(0, 0);
            rtDisplay.Size = new Size(480, 360);
            rtDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rtDisplay.Paint += new PaintEventHandler(rtDisplay_Paint);
            rtDisplay.SizeChanged += new EventHandler(rtDisplay_SizeChanged);
            Raytrace = new Button { Text = "Raytrace...", Location = new Point(400, 366), Size = new Size(80, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Raytrace.Click += new EventHandler(Raytrace_Click);
            Controls.Add(rtDisplay);
            Controls.Add(Raytrace);
            timer1 = new Timer();
            timer1.Interval = 50;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        private unsafe HostDocument Doc
        {
            get { return HostDocument.FromServices(m_pHost); }
        }

        protected override unsafe void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (rtDisplay.m_pView == null)
                rtDisplay.m_pView = NativeObject.Alloc<CArView>(Doc.GetCurrentView());
            timer1.Start();
        }

        private void rtDisplay_SizeChanged(object sender, EventArgs e)
        {
            m_pRenderer = null;
        }

        // Adds a pass to the image of the display's view until the render settings' passes are done.
        private unsafe void timer1_Tick(object sender, EventArgs e)
        {
            if (rtDisplay.m_pView == null || rtDisplay.Width < 2 || rtDisplay.Height < 2)
                return;
            if (m_pRenderer == null)
                m_pRenderer = new HostRenderer(Doc, NativeObject.Get<HostView>(rtDisplay.m_pView), rtDisplay.Width, rtDisplay.Height);
            if (m_pRenderer.Pass >= Math.Max(1, Doc.RenderSettings.Passes))
                return;
            m_pRenderer.RenderPass();
            if (m_pImage != null)
                m_pImage.Dispose();
            m_pImage = m_pRenderer.ToBitmap();
            rtDisplay.Invalidate();
        }

        private void rtDisplay_Paint(object sender, PaintEventArgs e)
        {
            if (m_pImage != null)
                e.Graphics.DrawImage(m_pImage, 0, 0, rtDisplay.Width, rtDisplay.Height);
            else
                e.Graphics.Clear(Color.Gray);
        }

        private unsafe void Raytrace_Click(object sender, EventArgs e)
        {
            Module1.OnRayTrace(m_pDlg);
        }

        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer1.Dispose();
                if (m_pImage != null)
                    m_pImage.Dispose();
                if (rtDisplay.m_pView != null)
                    NativeObject.Free(rtDisplay.m_pView);
                rtDisplay.m_pView = null;
            }
            base.Dispose(disposing);
        }
    }
}
