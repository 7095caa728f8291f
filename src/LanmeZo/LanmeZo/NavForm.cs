/*
 * The navigation window's code beside its designer: the constructor (which also creates the render
 * surface m_pDisplay), the display mouse handling, the background image chooser, and the handlers of
 * the toolbar and the three tabs. The window keeps its settings in its CNavInfo, moves its own
 * camera about the host document, and shows the stand-in renderer's image of that camera: a
 * progressive preview while navigating, a full-size render on Raytrace.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LanmeZo
{
    public partial class NavForm
    {
        /// <summary>
        /// The window's camera, taken as a copy named "*Nav*" of a document view; MoveCamera and
        /// the clip handlers change it, and Set Current View, Named Views and Farm copy it back
        /// into the document.
        /// </summary>
        private HostView m_pView;
        /// <summary>
        /// Preview renderer at the display's size; Restart sets it to null and the next timer tick
        /// builds a fresh one, so passes start over from the first.
        /// </summary>
        private HostRenderer m_pRenderer;
        /// <summary>
        /// Last rendered image, shown by Draw; the background worker replaces it from its own
        /// thread, so every read and swap goes through m_ImageLock.
        /// </summary>
        private Bitmap m_pImage;
        /// <summary>
        /// Background picture loaded from file; Aspect and NewRenderer use it only while m_bImage
        /// is set.
        /// </summary>
        private Bitmap m_pBackground;
        private readonly object m_ImageLock = new object();
        /// <summary>
        /// View names of a running slide show, stepped through by slideTimer_Tick with m_SlideStart
        /// counting up to m_SlideMax.
        /// </summary>
        private List<string> m_Slides;
        /// <summary>
        /// Frame views taken from the Animation dialog when it closes with Retry.
        /// </summary>
        private List<HostView> m_AnimationFrames;

        public NavForm()
        {
            try
            {
                // m_bIgnore stays 1 until ShowInfo clears it from NavForm_Shown, so change events
                // raised while the controls are set up here return without touching m_pInfo.
                m_bIgnore = 1;
                InitializeComponent();
                m_Initialized = 0;
                m_bButton = (int)MouseButtons.None;
                pageWidth.Minimum = new decimal(0);
                pageWidth.Maximum = new decimal(1000);
                pageWidth.DecimalPlaces = 2;
                pageHeight.Minimum = new decimal(0);
                pageHeight.Maximum = new decimal(1000);
                pageHeight.DecimalPlaces = 2;
                pageDensity.Minimum = 0;
                int maxPixels = 10000;
                pixelHeight.Maximum = maxPixels;
                pageUnits.Items.Add("Inches");
                pageUnits.Items.Add("Centimeters");
                DepthOfField.DecimalPlaces = 3;
                DepthOfField.Increment = (decimal)(0.01);
                DepthOfField.Maximum = new decimal(10);
                FocalDistance.Maximum = 100000000;
                FocalDistance.Enabled = true;
                toolStrip1.Visible = true;
                toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
                toolStrip1.Renderer = new ToolStripProfessionalRenderer(new ToolstripColors());

                XOffset.Maximum = new decimal(1000);
                XOffset.Minimum = new decimal(-1000);
                YOffset.Maximum = new decimal(1000);
                YOffset.Minimum = new decimal(-1000);

                // The render surface is created in code at displayHolder's bounds and brought to
                // the front so it covers the holder; Restart later resizes and centres it.
                m_pDisplay = new NavDisplay();
                m_pDisplay.Bounds = displayHolder.Bounds;
                Controls.Add(m_pDisplay);
                m_pDisplay.BringToFront();
                m_pDisplay.MouseDown += new MouseEventHandler(display_MouseDown);
                m_pDisplay.MouseUp += new MouseEventHandler(display_MouseUp);
                m_pDisplay.MouseMove += new MouseEventHandler(display_MouseMove);
                m_pDisplay.Paint += new PaintEventHandler(display_Paint);
                m_pDisplay.KeyUp += new KeyEventHandler(display_KeyUp);
                toolStrip1.ContextMenuStrip = contextMenuStrip2;
            }
            catch
            {
                // A failure partway through disposes the half-built form before the exception
                // passes on.
                base.Dispose(true);
                throw;
            }
        }

        private unsafe HostDocument Doc
        {
            // Looked up from m_pHost on each use rather than kept.
            get { return HostDocument.FromServices(m_pHost); }
        }

        private void display_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing a button ends camera movement in timer1_Tick; the rest runs only while a
            // region drag is in progress.
            m_bButton = 0;
            if (m_bDragRegion == 0)
                return;
            // The dragged rectangle becomes the render region, as fractions of the display.
            Rectangle r = m_pDisplay.RectangleToClient(regionRectangle);
            // regionRectangle is in screen coordinates, so it is first moved into the display's
            // client space; each edge is then divided by the display size and clamped to 0..1. For
            // example, a 400-pixel-wide display and a drag from x 100 to 300 give rStartX 0.25 and
            // rStopX 0.75.
            rStartX = Math.Max(0f, (float)r.Left / m_pDisplay.Width);
            rStopX = Math.Min(1f, (float)r.Right / m_pDisplay.Width);
            rStartY = Math.Max(0f, (float)r.Top / m_pDisplay.Height);
            rStopY = Math.Min(1f, (float)r.Bottom / m_pDisplay.Height);
            m_bDragRegion = 0;
            m_bRegion = 0;
            m_pDisplay.Cursor = Cursors.Default;
            // The toolbar and panel are enabled again once the region is set.
            toolStrip1.Enabled = true;
            panel1.Enabled = true;
            Draw();
        }

        private void display_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bDragRegion == 0)
                return;
            Point p = m_pDisplay.PointToScreen(e.Location);
            // The rectangle is rebuilt from the press point and the mouse by taking the min and
            // max on each axis, so dragging up or to the left still gives a positive width and
            // height.
            regionRectangle = Rectangle.FromLTRB(Math.Min(p.X, regionStartPoint.X), Math.Min(p.Y, regionStartPoint.Y), Math.Max(p.X, regionStartPoint.X), Math.Max(p.Y, regionStartPoint.Y));
            Draw();
        }

        DialogResult getImage()
        {
            openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
            openFileDialog1.FilterIndex = 1;
            // RestoreDirectory puts the working directory back after the dialog closes.
            openFileDialog1.RestoreDirectory = true;

            return openFileDialog1.ShowDialog();
        }

        // Height over width of the image the window renders.
        public unsafe double Aspect()
        {
            // A fixed aspect with a loaded background image follows the image. Otherwise, pixel or
            // print mode with both pixel sizes positive follows those sizes, so 1920 by 1080 gives
            // 0.5625. Failing both, the display holder's shape is used, with each side at least 1
            // so the division cannot fail.
            if (m_pInfo->m_FixAspect != 0 && m_pInfo->m_bImage != 0 && m_pBackground != null)
                return (double)m_pBackground.Height / m_pBackground.Width;
            if (m_pInfo->m_SizeMode != 0 && m_pInfo->m_Pixels[0] > 0 && m_pInfo->m_Pixels[1] > 0)
                return (double)m_pInfo->m_Pixels[1] / m_pInfo->m_Pixels[0];
            return (double)Math.Max(1, displayHolder.Height) / Math.Max(1, displayHolder.Width);
        }

        // Shows the last image on the display, with the render region when one is set.
        public void Draw()
        {
            // Nothing is drawn before the display has a handle and a size; drawing goes straight
            // onto the control through CreateGraphics.
            if (m_pDisplay == null || m_pDisplay.Width <= 0 || m_pDisplay.Height <= 0 || !m_pDisplay.IsHandleCreated)
                return;
            using (Graphics g = m_pDisplay.CreateGraphics())
            {
                // The lock keeps the worker from swapping or disposing the image while it is being
                // stretched onto the display.
                lock (m_ImageLock)
                {
                    if (m_pImage != null)
                        g.DrawImage(m_pImage, 0, 0, m_pDisplay.Width, m_pDisplay.Height);
                    else
                        g.Clear(Color.Gray);
                }
                // During a drag the live rectangle is drawn. Otherwise the stored region, turned
                // back from fractions into pixels, is drawn only when Render Region is checked and
                // the region is not empty.
                if (m_bDragRegion != 0)
                    g.DrawRectangle(Pens.Red, m_pDisplay.RectangleToClient(regionRectangle));
                else if (RenderRegion.Checked && rStopX > rStartX && rStopY > rStartY)
                    g.DrawRectangle(Pens.Red, rStartX * m_pDisplay.Width, rStartY * m_pDisplay.Height, (rStopX - rStartX) * m_pDisplay.Width, (rStopY - rStartY) * m_pDisplay.Height);
            }
        }

        /// <summary>
        /// Takes ownership of image: the previous bitmap is disposed under the same lock Draw uses,
        /// so Draw cannot pick up a freed one.
        /// </summary>
        private void SetImage(Bitmap image)
        {
            lock (m_ImageLock)
            {
                if (m_pImage != null)
                    m_pImage.Dispose();
                m_pImage = image;
            }
        }

        // The renderer for the window's camera at the given size, with the window's settings.
        private unsafe HostRenderer NewRenderer(int width, int height)
        {
            // For projection 1 a copy is changed, so m_pView keeps its own target height; putting
            // the copy's target at the eye's height levels the view.
            HostView view = m_pView;
            if (m_pInfo->m_Projection == 1)
            {
                // Two-point perspective: a level camera keeps the verticals vertical.
                view = m_pView.Copy(m_pView.Name);
                view.Target[2] = view.Eye[2];
            }
            HostRenderer r = Module1.NewRenderer(Doc, view, m_pInfo, width, height);
            // Projection 2 overrides the field of view with 150.
            if (m_pInfo->m_Projection == 2)
                r.Fov = 150f;
            if (m_pInfo->m_bImage != 0 && m_pBackground != null)
                r.SetBackground(m_pBackground, m_pInfo->m_Scale[0], m_pInfo->m_Scale[1], m_pInfo->m_Offset[0] / 100f, m_pInfo->m_Offset[1] / 100f);
            // The region reaches the renderer as the same 0..1 fractions the display uses.
            if (RenderRegion.Checked && rStopX > rStartX && rStopY > rStartY)
                r.Region = RectangleF.FromLTRB(rStartX, rStartY, rStopX, rStopY);
            return r;
        }

        // Starts the preview again (the camera or a setting changed).
        private void Restart()
        {
            // Dropping the renderer is all a restart needs, because timer1_Tick builds a new one
            // on its next tick.
            m_pRenderer = null;
            if (m_Initialized != 0)
            {
                // Before NavForm_Shown sets m_Initialized, the display is not sized. After that it
                // is centred in displayHolder; for example, a 400-wide display in a 600-wide
                // holder sits 100 pixels in from the holder's left.
                SizeDisplay();
                m_pDisplay.Location = new Point(displayHolder.Left + (displayHolder.Width - m_pDisplay.Width) / 2, displayHolder.Top + (displayHolder.Height - m_pDisplay.Height) / 2);
            }
        }

        // Copies the navigation record into the controls.
        private unsafe void ShowInfo()
        {
            m_bIgnore = 1;
            // Stored indexes are capped at the last item so they cannot go past the list; below,
            // the trackbar takes the field of view truncated to a whole number.
            MotionDropdown.SelectedIndex = Math.Min(m_pInfo->m_Motion, MotionDropdown.Items.Count - 1);
            Projection.SelectedIndex = Math.Min(m_pInfo->m_Projection, Projection.Items.Count - 1);
            Display.SelectedIndex = Math.Min(m_pInfo->m_Display, Display.Items.Count - 1);
            FOVSpin.Value = RenderTabForm.Clamp(FOVSpin, (decimal)m_pInfo->m_FOV);
            FOV.Value = Math.Max(FOV.Minimum, Math.Min(FOV.Maximum, (int)m_pInfo->m_FOV));
            Speed.Value = Math.Max(Speed.Minimum, Math.Min(Speed.Maximum, m_pInfo->m_Speed));
            SpeedVal.Text = Speed.Value.ToString();
            radioViewport.Checked = m_pInfo->m_SizeMode == 0;
            radioPixels.Checked = m_pInfo->m_SizeMode == 1;
            radioPrint.Checked = m_pInfo->m_SizeMode == 2;
            totalPixels.Value = RenderTabForm.Clamp(totalPixels, m_pInfo->m_TotalPixels);
            pageUnits.SelectedIndex = m_pInfo->m_PageUnits;
            FixAspect.Checked = m_pInfo->m_FixAspect != 0;
            checkImage.Checked = m_pInfo->m_bImage != 0;
            XScale.Value = RenderTabForm.Clamp(XScale, (decimal)m_pInfo->m_Scale[0]);
            YScale.Value = RenderTabForm.Clamp(YScale, (decimal)m_pInfo->m_Scale[1]);
            XOffset.Value = RenderTabForm.Clamp(XOffset, (decimal)m_pInfo->m_Offset[0]);
            YOffset.Value = RenderTabForm.Clamp(YOffset, (decimal)m_pInfo->m_Offset[1]);
            FocalDistance.Value = RenderTabForm.Clamp(FocalDistance, (decimal)m_pInfo->m_FocalDistance);
            DepthOfField.Value = RenderTabForm.Clamp(DepthOfField, (decimal)m_pInfo->m_DepthOfField);
            nearClip.Value = RenderTabForm.Clamp(nearClip, (decimal)m_pView.NearClip);
            farClip.Value = RenderTabForm.Clamp(farClip, (decimal)m_pView.FarClip);
            // m_bIgnore is cleared before ShowSize, which sets and restores it itself.
            m_bIgnore = 0;
            ShowSize();
        }

        private unsafe void ShowSize()
        {
            // The caller's m_bIgnore is saved and put back, so ShowSize works both inside ShowInfo
            // and from a handler without switching the handlers on or off wrongly.
            int ignore = m_bIgnore;
            m_bIgnore = 1;
            int density = Math.Max(1, m_pInfo->m_PageDensity);
            pixelWidth.Value = RenderTabForm.Clamp(pixelWidth, m_pInfo->m_Pixels[0]);
            pixelHeight.Value = RenderTabForm.Clamp(pixelHeight, m_pInfo->m_Pixels[1]);
            pageDensity.Value = RenderTabForm.Clamp(pageDensity, m_pInfo->m_PageDensity);
            // Page size is pixels divided by density, with density at least 1: 3000 pixels at 300
            // per unit give 10.
            pageWidth.Value = RenderTabForm.Clamp(pageWidth, (decimal)m_pInfo->m_Pixels[0] / density);
            pageHeight.Value = RenderTabForm.Clamp(pageHeight, (decimal)m_pInfo->m_Pixels[1] / density);
            m_bIgnore = ignore;
            // Mode 0 enables only the total pixel count, mode 1 the pixel sizes, and mode 2 the
            // page size, units and density.
            bool pixels = m_pInfo->m_SizeMode == 1, print = m_pInfo->m_SizeMode == 2;
            totalPixels.Enabled = totalPixelsLabel.Enabled = m_pInfo->m_SizeMode == 0;
            pixelWidth.Enabled = pixelHeight.Enabled = pixelWidthLabel.Enabled = pixelHeightLabel.Enabled = pixels;
            pageWidth.Enabled = pageHeight.Enabled = pageWidthLabel.Enabled = pageHeightLabel.Enabled = print;
            pageUnits.Enabled = pageUnitsLabel.Enabled = pageDensity.Enabled = pageDensityLabel.Enabled = print;
        }

        // The size of a full render: the total pixel count at the viewport's shape, or the pixel size.
        private unsafe Size OutputSize()
        {
            return Module1.OutputSize(m_pInfo->m_SizeMode, m_pInfo->m_TotalPixels, m_pInfo->m_Pixels[0], m_pInfo->m_Pixels[1], Aspect());
        }

        private unsafe void NavForm_Shown(object sender, EventArgs e)
        {
            // The opener may already have set m_pInfo; a fresh record is made only when it is
            // still null, and the display shares the same record.
            if (m_pInfo == null)
                m_pInfo = Module1.NewNavInfo(Doc);
            m_pDisplay.m_pInfo = m_pInfo;
            m_pView = Doc.GetCurrentView().Copy("*Nav*");
            // ShowInfo switches the change handlers on, and m_Initialized is set before Restart so
            // that Restart sizes the display.
            ShowInfo();
            NamedViewList.Items.Clear();
            Module1.GetNavViews(this, Doc);
            m_Initialized = 1;
            Restart();
            // Every 50 ms the timer drives both camera movement and preview passes.
            timer1.Interval = 50;
            timer1.Start();
        }

        private void NavForm_SizeChanged(object sender, EventArgs e)
        {
            // Before the form is shown, this only drops the renderer.
            Restart();
        }

        private void NavForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            slideTimer.Stop();
            // The worker is only asked to stop; closing does not wait for it.
            if (backgroundWorker1.IsBusy)
                backgroundWorker1.CancelAsync();
            if (m_pOpenNavForms != null)
                m_pOpenNavForms.Remove(this);
        }

        // Moves the camera while a mouse button is held (the speed follows the distance the mouse
        // moved from where it was pressed), and adds a preview pass when the camera stands still.
        private unsafe void timer1_Tick(object sender, EventArgs e)
        {
            if (m_pInfo == null || m_pView == null)
                return;
            // Movement uses the offset from m_MouseLocation, so holding the mouse still away from
            // that point keeps the camera moving; in region mode there is no movement.
            if (m_bButton != 0 && m_bRegion == 0)
            {
                Point p = m_pDisplay.PointToClient(Control.MousePosition);
                MoveCamera(p.X - m_MouseLocation.X, p.Y - m_MouseLocation.Y);
            }
            // No preview pass runs while a full render is in the worker, so the two never both set
            // m_pImage.
            if (backgroundWorker1.IsBusy || m_pDisplay.Width < 2 || m_pDisplay.Height < 2)
                return;
            if (m_pRenderer == null)
                m_pRenderer = NewRenderer(m_pDisplay.Width, m_pDisplay.Height);
            // One pass runs per tick until m_Passes (at least 1) are done; after that the tick
            // idles until Restart drops the renderer.
            if (m_pRenderer.Pass >= Math.Max(1, m_pInfo->m_Passes))
                return;
            m_pRenderer.RenderPass();
            SetImage(m_pRenderer.ToBitmap());
            Draw();
        }

        private unsafe void MoveCamera(int dx, int dy)
        {
            float[] eye = m_pView.Eye, target = m_pView.Target;
            // f is the vector from eye to target and dist is its length; a zero length leaves the
            // camera where it is.
            float fx = target[0] - eye[0], fy = target[1] - eye[1], fz = target[2] - eye[2];
            float dist = (float)Math.Sqrt(fx * fx + fy * fy + fz * fz);
            if (dist <= 0)
                return;
            // step grows with the vertical mouse offset, the distance to the target and the speed.
            // With dist 10, speed 100 and the mouse 100 pixels above the press point (dy -100),
            // step is 0.0005 × 100 × 10 = 0.5 per tick.
            float step = -dy * 0.0005f * dist * m_pInfo->m_Speed / 100f;
            // m_bButton 1 turns and moves the camera; any other nonzero value pans.
            if (m_bButton == 1)
            {
                // Turn about the vertical, and walk (level) or fly (along the view) forwards.
                double a = -dx * 0.0005 * m_pInfo->m_Speed / 100.0;
                float rx = (float)(fx * Math.Cos(a) - fy * Math.Sin(a)), ry = (float)(fx * Math.Sin(a) + fy * Math.Cos(a));
                fx = rx; fy = ry;
                float h = (float)Math.Sqrt(fx * fx + fy * fy);
                // Motion 1 moves along the full unit view direction, climbing or sinking with it;
                // any other motion moves along the level direction only, with no vertical part.
                float mx = m_pInfo->m_Motion == 1 ? fx / dist : (h > 0 ? fx / h : 0), my = m_pInfo->m_Motion == 1 ? fy / dist : (h > 0 ? fy / h : 0);
                float mz = m_pInfo->m_Motion == 1 ? fz / dist : 0;
                eye[0] += mx * step; eye[1] += my * step; eye[2] += mz * step;
            }
            else
            {
                // Pan: slide sideways and up or down.
                float h = (float)Math.Sqrt(fx * fx + fy * fy);
                float side = dx * 0.0005f * dist * m_pInfo->m_Speed / 100f;
                // The side step runs along (fy, -fx) over h, at right angles to the level view
                // direction; a view looking straight up or down has h 0 and moves only vertically.
                if (h > 0) { eye[0] += fy / h * side; eye[1] -= fx / h * side; }
                // The vertical part is minus step, so with this button a mouse above the press
                // point lowers the camera.
                eye[2] -= step;
            }
            // The target is rebuilt from the moved eye and the (possibly turned) forward vector,
            // so the distance to it stays the same.
            target[0] = eye[0] + fx; target[1] = eye[1] + fy; target[2] = eye[2] + fz;
            Restart();
        }

        // Raytrace: renders the window's camera at the output size in the background.
        private void Raytrace_Click(object sender, EventArgs e)
        {
            // A second click during a render cancels it.
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                return;
            }
            Size size = OutputSize();
            // The renderer is built here on the UI thread at the output size and handed to the
            // worker as its argument.
            backgroundWorker1.RunWorkerAsync(NewRenderer(size.Width, size.Height));
        }

        private unsafe void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; m_pImage changes only through SetImage's lock.
            HostRenderer r = (HostRenderer)e.Argument;
            HostRenderSettings rs = Doc.RenderSettings;
            int passes = Math.Max(1, m_pInfo->m_Passes);
            // The loop ends after m_Passes passes (at least 1) or on cancellation; either way the
            // renderer becomes the result and no error is reported.
            while (r.Pass < passes && !backgroundWorker1.CancellationPending)
            {
                r.RenderPass();
                Bitmap image = r.ToBitmap();
                // Autosave writes every AutosavePasses-th pass, or every pass when that setting is
                // 0 or less: with 5, passes 5, 10, 15 and so on are saved.
                if (rs.Autosave && rs.AutosaveFile.Length > 0 && r.Pass % Math.Max(1, rs.AutosavePasses) == 0)
                    Module1.SaveImage(image, rs.AutosaveFile);
                SetImage(image);
                // Progress is the percentage of passes done: pass 3 of 12 reports 25.
                backgroundWorker1.ReportProgress(r.Pass * 100 / passes);
            }
            e.Result = r;
        }

        // A finished render is kept in the autosave file when the render settings ask for it.
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HostRenderSettings rs = Doc.RenderSettings;
            // A cancelled run also finishes without an error, so its last pass is saved as well.
            if (e.Error == null && rs.Autosave && rs.AutosaveFile.Length > 0)
                lock (m_ImageLock)
                    if (m_pImage != null)
                        Module1.SaveImage(m_pImage, rs.AutosaveFile);
            // DoWork never draws, so the final image is shown here.
            Draw();
        }

        private void GetCurrentView_Click(object sender, EventArgs e)
        {
            // The camera is replaced by a copy of the document's current view, dropping any moves
            // made in this window.
            HostView cur = Doc.GetCurrentView();
            m_pView = cur.Copy("*Nav*");
            Restart();
        }

        private void SetCurrentView_Click(object sender, EventArgs e)
        {
            HostView cur = Doc.GetCurrentView();
            // The arrays are cloned so the document's view does not share them with the window's
            // camera.
            cur.Eye = (float[])m_pView.Eye.Clone();
            cur.Target = (float[])m_pView.Target.Clone();
            cur.Lens = m_pView.Lens;
            cur.NearClip = m_pView.NearClip;
            cur.FarClip = m_pView.FarClip;
            // The document is told that its views changed.
            Doc.Notify(HostChange.Views, cur);
        }

        // Saves the window's camera as a named view of the document.
        private void NamedViews_Click(object sender, EventArgs e)
        {
            using (ViewName dlg = new ViewName())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(dlg.m_pName))
                    return;
                HostDocument doc = Doc;
                // A view with the same name is replaced, and the name goes into the list only
                // once.
                HostView old = doc.FindView(dlg.m_pName);
                if (old != null)
                    doc.Views.Remove(old);
                HostView view = m_pView.Copy(dlg.m_pName);
                doc.Views.Add(view);
                doc.Notify(HostChange.Views, view);
                if (!NamedViewList.Items.Contains(dlg.m_pName))
                    NamedViewList.Items.Add(dlg.m_pName);
            }
        }

        private void NamedViewList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection, or a name the document no longer has, is ignored.
            HostView view = NamedViewList.SelectedItem == null ? null : Doc.FindView(NamedViewList.SelectedItem.ToString());
            if (view == null)
                return;
            m_pView = view.Copy("*Nav*");
            Restart();
        }

        private unsafe void MotionDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Motion only affects how MoveCamera moves, so the preview is not restarted.
            if (m_bIgnore == 0)
                m_pInfo->m_Motion = MotionDropdown.SelectedIndex;
        }

        private unsafe void Projection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            // Projection changes the view and field of view NewRenderer uses, so the preview
            // restarts.
            m_pInfo->m_Projection = Projection.SelectedIndex;
            Restart();
        }

        private unsafe void Display_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pInfo->m_Display = Display.SelectedIndex;
            Restart();
        }

        private unsafe void SetFOV(float fov)
        {
            m_pInfo->m_FOV = fov;
            // m_bIgnore keeps the other control's change event from calling SetFOV again while the
            // pair is synchronised; the trackbar gets the value truncated, so 45.7 becomes 45.
            m_bIgnore = 1;
            FOVSpin.Value = RenderTabForm.Clamp(FOVSpin, (decimal)fov);
            FOV.Value = Math.Max(FOV.Minimum, Math.Min(FOV.Maximum, (int)fov));
            m_bIgnore = 0;
            Restart();
        }

        private void FOVSpin_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
                SetFOV((float)FOVSpin.Value);
        }

        private void FOV_Scroll(object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
                SetFOV(FOV.Value);
        }

        private unsafe void Speed_Scroll(object sender, EventArgs e)
        {
            // There is no m_bIgnore check and no restart, since speed only scales MoveCamera.
            m_pInfo->m_Speed = Speed.Value;
            SpeedVal.Text = Speed.Value.ToString();
        }

        private unsafe void SetMode(RadioButton radio, int mode)
        {
            // CheckedChanged fires both for the button losing the check and for the one gaining
            // it; only the checked one changes the mode.
            if (m_bIgnore != 0 || !radio.Checked)
                return;
            m_pInfo->m_SizeMode = mode;
            ShowSize();
            // Restart is needed because the mode decides which size Aspect follows.
            Restart();
        }

        private void radioViewport_CheckedChanged(object sender, EventArgs e)
        {
            SetMode(radioViewport, 0);
        }

        private void radioPixels_CheckedChanged(object sender, EventArgs e)
        {
            SetMode(radioPixels, 1);
        }

        private void radioPrint_CheckedChanged(object sender, EventArgs e)
        {
            SetMode(radioPrint, 2);
        }

        private unsafe void totalPixels_ValueChanged(object sender, EventArgs e)
        {
            // The total pixel count only matters to OutputSize, so the preview keeps running.
            if (m_bIgnore == 0)
                m_pInfo->m_TotalPixels = (int)totalPixels.Value;
        }

        private unsafe void SetPixels(int width, int height)
        {
            m_pInfo->m_Pixels[0] = width;
            m_pInfo->m_Pixels[1] = height;
            // ShowSize rewrites the page fields from the new pixels under m_bIgnore, so their
            // handlers do not call back here; Restart follows because Aspect may follow the pixel
            // sizes.
            ShowSize();
            Restart();
        }

        private unsafe void pixelWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
                SetPixels((int)pixelWidth.Value, m_pInfo->m_Pixels[1]);
        }

        private unsafe void pixelHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
                SetPixels(m_pInfo->m_Pixels[0], (int)pixelHeight.Value);
        }

        private unsafe void pageWidth_ValueChanged(object sender, EventArgs e)
        {
            // Page size times density gives pixels: 8.5 at 300 per unit gives 2550.
            if (m_bIgnore == 0)
                SetPixels((int)Math.Round(pageWidth.Value * m_pInfo->m_PageDensity), m_pInfo->m_Pixels[1]);
        }

        private unsafe void pageHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
                SetPixels(m_pInfo->m_Pixels[0], (int)Math.Round(pageHeight.Value * m_pInfo->m_PageDensity));
        }

        private unsafe void pageDensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pInfo->m_PageDensity = (int)pageDensity.Value;
            // Both pixel sizes are recomputed from the page size shown, so the printed size stays
            // and only the pixel count changes.
            SetPixels((int)Math.Round(pageWidth.Value * m_pInfo->m_PageDensity), (int)Math.Round(pageHeight.Value * m_pInfo->m_PageDensity));
        }

        // Another unit keeps the printed size: the density is converted (2.54 cm to the inch).
        private unsafe void pageUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0 || pageUnits.SelectedIndex < 0 || pageUnits.SelectedIndex == m_pInfo->m_PageUnits)
                return;
            // Index 1 divides by 2.54: 300 per inch becomes round(300 / 2.54) = 118 per
            // centimetre. The pixel sizes stay as they are, and ShowSize shows the page again from
            // them, so 2550 / 118 gives about 21.61.
            m_pInfo->m_PageDensity = (int)Math.Round(pageUnits.SelectedIndex == 1 ? m_pInfo->m_PageDensity / 2.54 : m_pInfo->m_PageDensity * 2.54);
            m_pInfo->m_PageUnits = pageUnits.SelectedIndex;
            ShowSize();
        }

        private unsafe void FixAspect_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pInfo->m_FixAspect = FixAspect.Checked ? 1 : 0;
            // Restart follows because Aspect follows the background image when the aspect is
            // fixed.
            Restart();
        }

        private unsafe void checkImage_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pInfo->m_bImage = checkImage.Checked ? 1 : 0;
            // The picture is loaded lazily from the stored path when the box is checked and
            // nothing is loaded yet; a path whose first character is '\0' loads nothing.
            if (checkImage.Checked && m_pBackground == null && m_pInfo->m_BackgroundImage[0] != '\0')
                m_pBackground = new Bitmap(Module1.GetWString(m_pInfo->m_BackgroundImage));
            Restart();
        }

        private unsafe void imageButton_Click(object sender, EventArgs e)
        {
            if (getImage() != DialogResult.OK)
                return;
            // The path is stored in the record's 256-character buffer, and the previous bitmap is
            // disposed before the new one replaces it.
            Module1.SetWString(m_pInfo->m_BackgroundImage, 256, openFileDialog1.FileName);
            if (m_pBackground != null)
                m_pBackground.Dispose();
            m_pBackground = new Bitmap(openFileDialog1.FileName);
            // If the box was unchecked, checking it runs its handler too, which finds the picture
            // already loaded and does not reload it.
            checkImage.Checked = true;
            m_pInfo->m_bImage = 1;
            Restart();
        }

        private unsafe void XScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0) return;
            // Scales and offsets reach the renderer with the background image through NewRenderer,
            // so each change restarts the preview.
            m_pInfo->m_Scale[0] = (float)XScale.Value;
            Restart();
        }

        private unsafe void YScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0) return;
            m_pInfo->m_Scale[1] = (float)YScale.Value;
            Restart();
        }

        private unsafe void XOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0) return;
            m_pInfo->m_Offset[0] = (float)XOffset.Value;
            Restart();
        }

        private unsafe void YOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0) return;
            m_pInfo->m_Offset[1] = (float)YOffset.Value;
            Restart();
        }

        private void nearClip_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0) return;
            // The clip distances belong to the window's camera, not to m_pInfo.
            m_pView.NearClip = (float)nearClip.Value;
            Restart();
        }

        private void farClip_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0) return;
            m_pView.FarClip = (float)farClip.Value;
            Restart();
        }

        private unsafe void FocalDistance_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0) return;
            // Focal distance and depth of field live in m_pInfo and reach the renderer through
            // NewRenderer.
            m_pInfo->m_FocalDistance = (float)FocalDistance.Value;
            Restart();
        }

        private unsafe void DepthOfField_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0) return;
            m_pInfo->m_DepthOfField = (float)DepthOfField.Value;
            Restart();
        }

        // Writes the document as a model file.
        private void exportValbeLiaModelFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Model Files|*.txt|All Files|*.*";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                Module1.ExportModel(Doc, saveFileDialog1.FileName);
        }

        // Batch rendering: Start renders the jobs in the dialog; Farm packages them for the render farm.
        private unsafe void Batch_Click(object sender, EventArgs e)
        {
            using (BatchForm dlg = new BatchForm())
            {
                // m_pBatchForm points at the dialog only while it is open.
                m_pBatchForm = dlg;
                dlg.m_pInfo = m_pInfo;
                dlg.m_pHost = m_pHost;
                // An empty farm folder is passed on as null.
                dlg.m_pFarmFolder = string.IsNullOrEmpty(Doc.FarmFolder) ? null : Doc.FarmFolder;
                // Retry asks for the jobs to go to the farm.
                if (dlg.ShowDialog(this) == DialogResult.Retry)
                    FarmJobAndBatch();
                m_pBatchForm = null;
            }
        }

        private void FarmJobAndBatch()
        {
            // One FarmJob dialog is created on first use and kept, so its entries carry over
            // between calls.
            if (m_pFarmJob == null)
                m_pFarmJob = new FarmJob();
            if (m_pFarmJob.ShowDialog(this) == DialogResult.OK)
                Farm_Batch();
        }

        // Farm: packages the window's camera as one job for the render farm folder.
        private void Farm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Doc.FarmFolder))
            {
                MessageBox.Show(this, "Choose a render farm folder in the Options first.", Text);
                return;
            }
            HostDocument doc = Doc;
            // Any earlier "*Nav*" view is removed, so the document holds exactly one view by that
            // name, carrying the current camera.
            HostView old = doc.FindView("*Nav*");
            if (old != null)
                doc.Views.Remove(old);
            doc.Views.Add(m_pView.Copy("*Nav*"));
            FarmJobAndBatch();
        }

        // No cloud rendering service stands behind this host: the request is refused.
        private void Cloud_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "The cloud rendering service is not available.", Text);
        }

        private unsafe void SunStudy_Click(object sender, EventArgs e)
        {
            // pSunStudy points at the dialog while it is open and is cleared once the dialog is
            // disposed.
            using (pSunStudy = new SunStudy())
            {
                pSunStudy.m_pInfo = m_pInfo;
                pSunStudy.m_pHost = m_pHost;
                pSunStudy.ShowDialog(this);
            }
            pSunStudy = null;
        }

        // Slide shows: Preview shows the slides one after another in this window.
        private unsafe void Slides_Click(object sender, EventArgs e)
        {
            using (pSlideForm = new SlideShowForm())
            {
                pSlideForm.m_pInfo = m_pInfo;
                pSlideForm.m_pHost = m_pHost;
                // Retry with at least one slide starts the show.
                if (pSlideForm.ShowDialog(this) == DialogResult.Retry && pSlideForm.listBox1.Items.Count > 0)
                {
                    m_Slides = new List<string>();
                    foreach (object o in pSlideForm.listBox1.Items)
                        m_Slides.Add(o.ToString());
                    // The delay goes from seconds to milliseconds, with 100 as the least: 2.5 s
                    // gives 2500 ms and 0 gives 100.
                    m_mSecSlide = (uint)Math.Max(100, pSlideForm.DelaySeconds * 1000);
                    m_SlideStart = 0;
                    m_SlideMax = (uint)m_Slides.Count;
                    // The first slide is shown at once by calling the tick directly; the timer
                    // shows the rest.
                    slideTimer_Tick(this, EventArgs.Empty);
                    slideTimer.Interval = (int)m_mSecSlide;
                    slideTimer.Start();
                }
            }
            pSlideForm = null;
        }

        private void slideTimer_Tick(object sender, EventArgs e)
        {
            if (m_Slides == null || m_SlideStart >= m_SlideMax)
            {
                slideTimer.Stop();
                return;
            }
            // The index advances even when the name is not found, so a deleted view is skipped
            // instead of stalling the show.
            HostView view = Doc.FindView(m_Slides[(int)m_SlideStart++]);
            if (view != null)
            {
                m_pView = view.Copy("*Nav*");
                Restart();
            }
        }

        private unsafe void Animation_Click(object sender, EventArgs e)
        {
            using (pAnimation = new Animation())
            {
                pAnimation.m_pInfo = m_pInfo;
                pAnimation.m_pHost = m_pHost;
                if (pAnimation.ShowDialog(this) == DialogResult.Retry)
                {
                    m_AnimationFrames = pAnimation.FrameViews();
                    m_Frame = 0;
                    // The frame interval is 1000 ms divided by the frame rate (at least 1), with
                    // 10 ms as the floor: 24 gives 41 ms, and 200 gives 5, which becomes 10.
                    animationTimer.Interval = Math.Max(10, 1000 / Math.Max(1, m_pInfo->m_FramesPerSecond));
                    animationTimer.Start();
                }
            }
            pAnimation = null;
        }
    }
}
