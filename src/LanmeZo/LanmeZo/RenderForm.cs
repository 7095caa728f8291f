/*
 * The render window's panel, hosted in the native render dialog (CRenderDlg): the image surface
 * displayButton, the statistics the dialog shows through Module1 (pass, elapsed time, rays, pixels,
 * faces, meshes, resolution, lighting) and Start/Stop. Start renders the document's current view at
 * the render settings' output size, shown fitted to the surface, one pass a tick, until the render
 * settings' passes are done; the image is saved every N passes when the render settings ask for it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ArDisplayForm;

namespace LanmeZo
{
    /// <summary>
    /// A user control that lays out an image surface, seven caption and value label pairs, a
    /// lighting line and Start/Stop buttons, and drives a progressive render from a timer. Start
    /// builds a fresh HostRenderer for the current view, sends resolution, face, mesh and lighting
    /// text to the native dialog through Module1, then restarts the stopwatch and the timer. Each
    /// tick renders one pass, draws it fitted into the surface bitmap, reports pass, time and
    /// rates, autosaves when asked, and calls StopRender once enough passes are done. m_pHost and
    /// m_pRenderDlg must be set before Start is clicked.
    /// </summary>
    public class RenderForm : UserControl
    {
        /// <summary>
        /// Read through Doc on every Start and every tick to find the document.
        /// </summary>
        public unsafe CCPServices* m_pHost;
        /// <summary>
        /// StopRender checks it for null, but Start_Click and timer1_Tick pass it to Module1
        /// unchecked.
        /// </summary>
        public unsafe CRenderDlg* m_pRenderDlg;
        public DisplayButton displayButton;
        public Label Pass;
        public Label ElapsedTime;
        public Label RaysPerSecond;
        public Label PixelsPerSecond;
        public Label FaceCount;
        public Label MeshCount;
        public Label Resolution;
        public Label lightingSettings;
        public Button Start;
        public Button Stop;
        private Timer timer1;
        /// <summary>
        /// Null until the first Start, and ticks return while it is null; each Start replaces it,
        /// so the pass count begins again.
        /// </summary>
        private HostRenderer m_pRenderer;
        /// <summary>
        /// Restarted by Start and stopped by StopRender; its elapsed time feeds the elapsed label
        /// and both per-second rates.
        /// </summary>
        private Stopwatch m_Clock = new Stopwatch();

        public RenderForm()
        {
            Size = new Size(648, 556);
            displayButton = new DisplayButton();
            displayButton.Location = new Point(4, 4);
            displayButton.Size = new Size(640, 480);
            displayButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            displayButton.FlatStyle = FlatStyle.Flat;
            Controls.Add(displayButton);
            string[] captions = { "Pass:", "Elapsed:", "Rays/sec:", "Pixels/sec:", "Faces:", "Meshes:", "Resolution:" };
            Label[] values = new Label[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                // Four columns 160 px apart and rows 20 px apart; for example i = 5 gives x = 4 +
                // 160 = 164 and y = 492 + 20 = 512, with the value label 70 px to the right.
                int x = 4 + (i % 4) * 160, y = 492 + (i / 4) * 20;
                Controls.Add(new Label { Text = captions[i], Location = new Point(x, y), Size = new Size(70, 18), Anchor = AnchorStyles.Bottom | AnchorStyles.Left });
                values[i] = new Label { Location = new Point(x + 70, y), Size = new Size(88, 18), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
                Controls.Add(values[i]);
            }
            // These assignments follow the order of captions, so both must be reordered together.
            Pass = values[0]; ElapsedTime = values[1]; RaysPerSecond = values[2]; PixelsPerSecond = values[3];
            FaceCount = values[4]; MeshCount = values[5]; Resolution = values[6];
            lightingSettings = new Label { Location = new Point(4, 532), Size = new Size(470, 18), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.Add(lightingSettings);
            Start = new Button { Text = "Start", Location = new Point(488, 528), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Stop = new Button { Text = "Stop", Location = new Point(568, 528), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Visible = false };
            Start.Click += new EventHandler(Start_Click);
            Stop.Click += new EventHandler(Stop_Click);
            Controls.Add(Start);
            Controls.Add(Stop);
            timer1 = new Timer();
            // A Windows Forms timer raises Tick on the UI thread, so each pass blocks the UI while
            // it runs and ticks never overlap.
            timer1.Interval = 10;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        private unsafe HostDocument Doc
        {
            get { return HostDocument.FromServices(m_pHost); }
        }

        // Starts rendering the current view at the render settings' output size.
        private unsafe void Start_Click(object sender, EventArgs e)
        {
            HostDocument doc = Doc;
            Size size = Module1.OutputSize(doc);
            int x = size.Width, y = size.Height;
            m_pRenderer = new HostRenderer(doc, doc.GetCurrentView(), x, y);
            int lights = doc.Lights.FindAll(l => l.On).Count;
            // fixed pins the string so the native call gets a char pointer, which stays valid only
            // for that one call.
            fixed (char* res = x + " x " + y)
                Module1.ShowRes(m_pRenderDlg, res);
            // The face count is twelve per object, so 10 objects show 120.
            fixed (char* faces = (doc.Objects.Count * 12).ToString(), meshes = doc.Objects.Count.ToString())
                Module1.ShowMeshStats(m_pRenderDlg, faces, meshes);
            fixed (char* info = (doc.Sun.On ? "Sun, " : "") + lights + " light(s), " + doc.RenderSettings.Passes + " passes")
                Module1.ShowLightingInfo(m_pRenderDlg, info);
            Module1.ResetStartButton(m_pRenderDlg);
            m_Clock.Restart();
            timer1.Start();
        }

        private unsafe void Stop_Click(object sender, EventArgs e)
        {
            StopRender();
        }

        public unsafe void StopRender()
        {
            timer1.Stop();
            m_Clock.Stop();
            if (m_pRenderDlg != null)
                Module1.UpdateStartButton(m_pRenderDlg);
        }

        // One pass: the image, scaled to fit, goes into the surface's pixels, the statistics into
        // the labels.
        private unsafe void timer1_Tick(object sender, EventArgs e)
        {
            HostRenderSettings rs = Doc.RenderSettings;
            // Nothing happens until a render has started and the surface has its pixel buffer.
            if (m_pRenderer == null || displayButton.m_pDibBits == null)
                return;
            m_pRenderer.RenderPass();
            Bitmap image = m_pRenderer.ToBitmap();
            int x, y;
            Module1.GetSurfaceSize(m_pRenderDlg, &x, &y);
            // The image is fitted and centred. A 1920×1080 image on a 640×480 surface gives scale
            // = min(0.333, 0.444) = 0.333, drawn at 640×360 with a top offset of (480 − 360) / 2 =
            // 60.
            float scale = Math.Min((float)x / image.Width, (float)y / image.Height);
            using (Graphics g = Graphics.FromImage(displayButton.m_pBitmap))
                g.DrawImage(image, (x - image.Width * scale) / 2, (y - image.Height * scale) / 2, image.Width * scale, image.Height * scale);
            Module1.ShowRenderStats(m_pRenderDlg);
            // The 0.001 s floor keeps the first tick from dividing by zero.
            double secs = Math.Max(0.001, m_Clock.Elapsed.TotalSeconds);
            // This counts pixels over all passes, and long is needed: at 1920×1080 an int would
            // overflow after about 1036 passes.
            long pixels = (long)m_pRenderer.Width * m_pRenderer.Height * m_pRenderer.Pass;
            fixed (char* pass = m_pRenderer.Pass.ToString(), time = m_Clock.Elapsed.ToString(@"hh\:mm\:ss"), rays = ((long)(m_pRenderer.Rays / secs)).ToString(), px = ((long)(pixels / secs)).ToString())
                Module1.DisplayStats(m_pRenderDlg, pass, time, rays, px);
            // An autosave every AutosavePasses passes, floored at 1; with 5 it saves at passes 5,
            // 10, 15 and so on.
            if (rs.Autosave && rs.AutosaveFile.Length > 0 && m_pRenderer.Pass % Math.Max(1, rs.AutosavePasses) == 0)
                Module1.SaveImage(image, rs.AutosaveFile);
            // The image is disposed only after the autosave has used it.
            image.Dispose();
            // A Passes value below 1 counts as 1, so the render always stops after at least one
            // pass.
            if (m_pRenderer.Pass >= Math.Max(1, rs.Passes))
                StopRender();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer1.Dispose();
            base.Dispose(disposing);
        }
    }
}
