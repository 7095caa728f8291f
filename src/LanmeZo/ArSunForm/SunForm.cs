/*
 * Shows a document's sun, sky and lights settings on three tab pages and keeps the controls and
 * the document in step. Reset copies the document into the controls with bIgnore raised, so the
 * controls' change events stay quiet while they are filled. After that, each change event leads
 * into SunChanged or SkyChanged, which write every control of that group back through Module1 and
 * report the change to the host. The four round dials built in the constructor turn mouse
 * positions into angles and write them to the azimuth, altitude, HDR rotation and image azimuth
 * boxes, whose own change events then save them. The lights page mirrors the document's lights and
 * their selection, and rebuilds itself through Reset after lights are added, removed or edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArAzDisplay;
using LanmeZo;
namespace ArSunForm
{
    public unsafe partial class SunForm : UserControl
    {
        public SunForm()
        {
            // If building the controls throws, the partly built control is disposed and the same
            // exception is passed on.
            try
            {
                InitializeComponent();
                // The dials over the sun and sky settings, and the light list's columns.
                m_pAzimuthDisplay = Dial(new AzDisplay(), SunSettings, new Point(6, 88), AzimuthDisplay_MouseMove, AzimuthDisplay_MouseDown);
                m_pAltitudeDisplay = Dial(new AltDisplay(), SunSettings, new Point(160, 88), AltitudeDisplay_MouseMove, AltitudeDisplay_MouseDown);
                m_pHdrRotationDisplay = Dial(new AzDisplay(), HdrPanel, new Point(3, 216), HdrRotationDisplay_MouseMove, HdrRotationDisplay_MouseDown);
                // The image azimuth dial takes the designer's ImageAzHolder position. The holder
                // itself stays hidden and disabled, and its size matches the 132 by 126 that Dial
                // gives every dial.
                m_pImageAzDisplay = Dial(new AzDisplay(), BitmapPanel, ImageAzHolder.Location, ImageAzDisplay_MouseMove, ImageAzDisplay_MouseDown);
                LightList.Columns.Add("Name", 100);
                LightList.Columns.Add("Type", 80);
                LightList.Columns.Add("Output", 70);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Gives the dial a fixed size and a hand cursor, wires its move and press handlers, adds
        /// it to the parent and returns it typed as passed in, so the AzDisplay and AltDisplay
        /// fields can hold it directly.
        /// </summary>
        private static T Dial<T>(T dial, Control parent, Point at, MouseEventHandler move, MouseEventHandler down) where T : Button
        {
            dial.Location = at;
            dial.Size = new Size(132, 126);
            dial.Cursor = Cursors.Hand;
            dial.MouseMove += move;
            dial.MouseDown += down;
            parent.Controls.Add(dial);
            return dial;
        }

        private HostDocument Doc
        {
            // Resolved again from m_pSunDlg on every access and never cached, so m_pSunDlg must be
            // set before Reset or any handler that reads Doc runs.
            get { return Module1.HostOf(m_pSunDlg); }
        }

        /// <summary>
        /// Every page from the document: the sun's date, time and place (and the position they
        /// give), its intensities; the sky's HDR image, bitmap and gradient; the lights.
        /// </summary>
        public void Reset()
        {
            HostDocument doc = Doc;
            // bIgnore stays 1 until every control is filled. Each assignment below can raise a
            // ValueChanged or SelectedIndexChanged event, and that handler would otherwise write
            // the half-loaded controls back into the document.
            bIgnore = 1;
            SunData(false);
            HostSky sky = doc.Sky;
            m_pFileName = sky.HdrFile;
            Module1.ShowImage(BrowseHdr, sky.HdrFile);
            Module1.SetValue(HdrRotation, sky.HdrRotation);
            // The dials keep their angles in radians, so 90 degrees becomes 90 × π / 180 ≈ 1.571.
            m_pHdrRotationDisplay.m_Azimuth = (float)(sky.HdrRotation * Math.PI / 180);
            Module1.SetValue(SkyIntensity, sky.HdrIntensity);
            Mirror.Checked = sky.HdrMirror;
            Module1.ShowImage(imageButton, sky.Bitmap.Image);
            Module1.PlacementData(sky.Bitmap, false, Projection, ImageAz, Top, Bottom);
            m_pImageAzDisplay.m_Azimuth = (float)(sky.Bitmap.Azimuth * Math.PI / 180);
            Module1.SetValue(ImageIntensity, sky.Bitmap.Intensity);
            Module1.GradientData(sky.Gradient, false, typeDropdown, topColor, middleColor, bottomColor, topAngle, middleAngle, bottomAngle, middleLabel, bottomLabel);
            Module1.SetValue(ColorIntensity, sky.Gradient.Intensity);
            // BeginUpdate and EndUpdate stop the list from repainting once per item. Any selection
            // event raised while it is cleared and refilled is stopped by the bIgnore test in
            // LightList_SelectedIndexChanged.
            LightList.BeginUpdate();
            LightList.Items.Clear();
            foreach (HostLight l in doc.Lights)
                LightList.Items.Add(Module1.LightListItem(l));
            LightList.EndUpdate();
            bIgnore = 0;
            // Which fields are enabled and which projection fields are visible depend on the
            // Manual and Projection values just loaded, so these calls come after loading.
            // Invalidate(true) also repaints the dials.
            EnableControls();
            SetImageProjectionControls();
            Invalidate(true);
        }

        private void SunData(bool save)
        {
            // One call serves both directions: Reset passes false to load Doc.Sun into these
            // controls and dials, and SunChanged passes true to read them back.
            Module1.SunData(Doc.Sun, save, Date, Time, TimeTrackBar, DaylightTime, Manual, m_pAzimuthDisplay, m_pAltitudeDisplay, TimeZone, Longitude, Latitude, Azimuth, Altitude, Intensity, AutoSkyIntensity, Cloudiness);
        }

        /// <summary>
        /// The pages the lighting in use needs: the sky page (with the panel of the sky's kind)
        /// for an HDR, colour or bitmap sky, the lights page when artificial lights are on.
        /// </summary>
        public void SetTabs()
        {
            HostDocument doc = Doc;
            // SkyLight values 2, 3 and 4 choose the HDR, gradient and bitmap panels. Any value
            // below 2 removes the sky page.
            int sky = doc.Lighting.SkyLight;
            ShowTab(SkySettings, 1, sky >= 2);
            ShowTab(LightsTab, 2, doc.Lighting.ArtificialLights != 0);
            HdrPanel.Visible = sky == 2;
            ColorPanel.Visible = sky == 3;
            BitmapPanel.Visible = sky == 4;
        }

        private void ShowTab(TabPage page, int index, bool show)
        {
            // The insert index is capped at the current page count. With only the sun page
            // present, the lights page (index 2) goes in at 1, and a sky page shown later at index
            // 1 lands before it, so the order stays sun, sky, lights. Adding a page already
            // present, or removing one that is absent, is skipped.
            if (show && !tabControl1.TabPages.Contains(page))
                tabControl1.TabPages.Insert(Math.Min(index, tabControl1.TabPages.Count), page);
            else if (!show && tabControl1.TabPages.Contains(page))
                tabControl1.TabPages.Remove(page);
        }

        // The sun's controls into the document; the position follows from the place and time
        // unless it is given directly.
        private void SunChanged()
        {
            // Returns while Reset, the track bar or an earlier save is setting controls.
            if (bIgnore != 0)
                return;
            // bIgnore is raised during the save so that any control change made inside SunData
            // cannot re-enter this method.
            bIgnore = 1;
            SunData(true);
            bIgnore = 0;
            // The host is told only after the flag is lowered, and it receives the whole sun
            // object.
            Module1.LightingChanged(this, Doc, HostChange.Sun, Doc.Sun);
        }

        // The sky's controls into the document.
        private void SkyChanged()
        {
            if (bIgnore != 0)
                return;
            // Writes every sky setting, not just the one that changed, so the HDR, bitmap and
            // gradient values all stay saved whichever panel is showing.
            HostDocument doc = Doc;
            HostSky sky = doc.Sky;
            // A null file name is stored as an empty string.
            sky.HdrFile = m_pFileName ?? "";
            sky.HdrRotation = decimal.ToSingle(HdrRotation.Value);
            sky.HdrIntensity = decimal.ToSingle(SkyIntensity.Value);
            sky.HdrMirror = Mirror.Checked;
            // The bitmap's image path is not saved here; imageButton_Click writes it straight to
            // the document.
            Module1.PlacementData(sky.Bitmap, true, Projection, ImageAz, Top, Bottom);
            sky.Bitmap.Intensity = decimal.ToSingle(ImageIntensity.Value);
            Module1.GradientData(sky.Gradient, true, typeDropdown, topColor, middleColor, bottomColor, topAngle, middleAngle, bottomAngle, middleLabel, bottomLabel);
            sky.Gradient.Intensity = decimal.ToSingle(ColorIntensity.Value);
            // The dials are set from the values just stored in the document, after their
            // conversion to float, rather than from the boxes.
            m_pHdrRotationDisplay.m_Azimuth = (float)(sky.HdrRotation * Math.PI / 180);
            m_pImageAzDisplay.m_Azimuth = (float)(sky.Bitmap.Azimuth * Math.PI / 180);
            m_pHdrRotationDisplay.Invalidate();
            m_pImageAzDisplay.Invalidate();
            Module1.LightingChanged(this, doc, HostChange.Background, sky);
        }

        private void TimeTrackBar_Scroll(object sender, EventArgs e)
        {
            // The bar counts minutes of the day, from 0 to 1439, so a value of 750 gives Date's
            // day at 12:30. bIgnore keeps Time's own ValueChanged from saving, so SunChanged runs
            // once, after the time is set.
            bIgnore = 1;
            Time.Value = Date.Value.Date.AddMinutes(TimeTrackBar.Value);
            bIgnore = 0;
            SunChanged();
        }

        private void DaylightTime_CheckedChanged(object sender, EventArgs e) { SunChanged(); }
        private void TimeZone_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void Longitude_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void Latitude_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void Altitude_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void Azimuth_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void Time_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void Cloudiness_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void Intensity_ValueChanged(object sender, EventArgs e) { SunChanged(); }
        private void AutoSkyIntensity_ValueChanged(object sender, EventArgs e) { SunChanged(); }

        private void Manual_CheckedChanged(object sender, EventArgs e)
        {
            // Switches which group of fields is editable before saving, so the saved sun takes its
            // position from the boxes and dials or from place and time, to match the new mode.
            EnableControls();
            SunChanged();
        }

        private void Mirror_CheckedChanged(object sender, EventArgs e) { SkyChanged(); }
        private void SkyIntensity_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void HdrRotation_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void Bottom_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void Top_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void ImageAz_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void BitmapIntensity_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void ColorIntensity_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void topAngle_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void middleAngle_ValueChanged(object sender, EventArgs e) { SkyChanged(); }
        private void bottomAngle_ValueChanged(object sender, EventArgs e) { SkyChanged(); }

        /// <summary>
        /// True while the list of either combo box is open. The SelectedIndexChanged handlers skip
        /// their work then, so moving through the open list saves nothing.
        /// </summary>
        private bool m_bDropped;

        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            m_bDropped = true;
        }

        // A choice made in a dropped list counts once the list closes.
        private void comboBox1_DropDownClosed(object sender, EventArgs e)
        {
            // When the list closes, the sender's handler runs even if the choice did not change.
            // Refresh repaints first so the closed list is cleared from the screen.
            m_bDropped = false;
            Refresh();
            if (sender == Projection) Projection_SelectedIndexChanged(sender, e);
            else typeDropdown_SelectedIndexChanged(sender, e);
        }

        private void Projection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bDropped)
                return;
            // Visibility is updated before saving so the fields shown match the new projection.
            SetImageProjectionControls();
            SkyChanged();
        }

        private void typeDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bDropped)
                return;
            SkyChanged();
        }

        private void BrowseHdr_Click(object sender, EventArgs e)
        {
            // A null result leaves the file and the picture unchanged. Otherwise the path is kept
            // in m_pFileName, which SkyChanged stores.
            string file = Module1.BrowseFile(openFileDialog1, Module1.HdrFilter, m_pFileName, this);
            if (file == null)
                return;
            m_pFileName = file;
            Module1.ShowImage(BrowseHdr, file);
            SkyChanged();
        }

        private void imageButton_Click(object sender, EventArgs e)
        {
            // The path goes into the document here because SkyChanged saves the bitmap's placement
            // and intensity but not its file.
            string file = GetImageFile(Doc.Sky.Bitmap.Image);
            if (file == null)
                return;
            Doc.Sky.Bitmap.Image = file;
            Module1.ShowImage(imageButton, file);
            SkyChanged();
        }

        private void PickColor(Button button)
        {
            // The button's back colour is the gradient colour itself: picking starts from it, and
            // SkyChanged passes the three colour buttons to GradientData. A false result keeps the
            // old colour and saves nothing.
            Color c = button.BackColor;
            if (!Module1.PickColor(ref c, this))
                return;
            button.BackColor = c;
            SkyChanged();
        }

        private void topColor_Click(object sender, EventArgs e) { PickColor(topColor); }
        private void middleColor_Click(object sender, EventArgs e) { PickColor(middleColor); }
        private void bottomColor_Click(object sender, EventArgs e) { PickColor(bottomColor); }

        // Dragging a page's background scrolls the dialog.
        private void DragScroll(MouseEventArgs e, bool down)
        {
            // Module1.DragScroll receives the last mouse point and returns the one to keep for the
            // next call; down is true only for button presses.
            m_LastMouse = Module1.DragScroll(this, m_LastMouse, e, down);
        }

        private void SunSettings_MouseMove(object sender, MouseEventArgs e) { DragScroll(e, false); }
        private void SunSettings_MouseDown(object sender, MouseEventArgs e) { DragScroll(e, true); }
        private void SunSettings_MouseUp(object sender, MouseEventArgs e) { Cursor = Cursors.Default; }
        private void SkySettings_MouseMove(object sender, MouseEventArgs e) { DragScroll(e, false); }
        private void SkySettings_MouseDown(object sender, MouseEventArgs e) { DragScroll(e, true); }
        private void SkySettings_MouseUp(object sender, MouseEventArgs e) { Cursor = Cursors.Default; }
        private void SunForm_MouseMove(object sender, MouseEventArgs e) { DragScroll(e, false); }
        private void SunForm_MouseDown(object sender, MouseEventArgs e) { DragScroll(e, true); }
        private void SunForm_MouseUp(object sender, MouseEventArgs e) { Cursor = Cursors.Default; }

        // Lights page: the host's selection follows the list's.
        private void LightList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing reaches the host while m_bNoPick or bIgnore is nonzero; Reset relies on this
            // while it clears and refills the list.
            if (m_bNoPick != 0 || bIgnore != 0)
                return;
            List<int> ids = Module1.SelectedLightIds(LightList);
            // Every light in the document is set, so lights missing from the list's selection are
            // deselected.
            foreach (HostLight l in Doc.Lights)
                l.Selected = ids.Contains(l.Id);
        }

        private void TagLights(string kind)
        {
            HostDocument doc = Doc;
            // NewLights returns the lights it made, and only those end up selected. Reset then
            // reloads the list so they appear.
            List<HostLight> made = Module1.NewLights(doc, kind, null);
            foreach (HostLight l in doc.Lights)
                l.Selected = made.Contains(l);
            Reset();
        }

        private void Tag_Click(object sender, EventArgs e) { TagLights("Point"); }
        private void TagSpotlight_Click(object sender, EventArgs e) { TagLights("Spot"); }
        private void TagAreaLight_Click(object sender, EventArgs e) { TagLights("Rectangular"); }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu is cancelled when nothing is selected. Aim is offered when at least one
            // selected light is a spot or has a nonzero Distribution. Ids that FindLight cannot
            // resolve count as not aimable.
            List<int> ids = Module1.SelectedLightIds(LightList);
            e.Cancel = ids.Count == 0;
            aimLight.Enabled = ids.Exists(id => Doc.FindLight(id) is HostLight l && (l.Distribution != 0 || l.Kind == "Spot"));
        }

        private void Untag_Click(object sender, EventArgs e)
        {
            List<int> ids = Module1.SelectedLightIds(LightList);
            // Nothing is removed unless the prompt returns OK. Lights are removed one id at a
            // time, then Reset rebuilds the list from the lights that remain.
            if (ids.Count == 0 || MessageBox.Show(this, "Remove the selected lights?", "Lights", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            HostDocument doc = Doc;
            foreach (int id in ids)
                doc.RemoveLight(id);
            Reset();
        }

        private void aimLight_Click(object sender, EventArgs e)
        {
            Doc.AimLights(Module1.SelectedLightIds(LightList));
        }

        private void LightProperties_Click(object sender, EventArgs e)
        {
            HostDocument doc = Doc;
            // Ids no longer found in the document map to null and are dropped. The list is
            // reloaded only when the dialog returns OK.
            List<HostLight> lights = Module1.SelectedLightIds(LightList).ConvertAll(id => doc.FindLight(id));
            lights.RemoveAll(l => l == null);
            if (Module1.EditLightProperties(doc, lights, m_pSunDlg, this) == DialogResult.OK)
                Reset();
        }

        public void EnableControls()
        {
            // With Manual checked, the azimuth and altitude boxes and dials are enabled and the
            // place, date and time fields are disabled; unchecked reverses both groups. The local
            // is flipped halfway so one variable serves both groups.
            bool bDisable = Manual.Checked;
            Azimuth.Enabled = bDisable;
            Altitude.Enabled = bDisable;
            m_pAzimuthDisplay.Enabled = bDisable;
            m_pAltitudeDisplay.Enabled = bDisable;
            bDisable = !bDisable;
            Longitude.Enabled = bDisable;
            Latitude.Enabled = bDisable;
            TimeZone.Enabled = bDisable;
            DaylightTime.Enabled = bDisable;
            this.Date.Enabled = bDisable;
            this.Time.Enabled = bDisable;
            this.TimeTrackBar.Enabled = bDisable;
        }

        public void SetImageProjectionControls()
        {
            // With the designer's item order Planar, Cylindrical, Spherical, index 0 hides the
            // azimuth dial and box, and any other index, including -1 for no choice, shows them.
            // Top and Bottom show only for index 1.
            bool flag = Projection.SelectedIndex != 0;
            m_pImageAzDisplay.Visible = flag;
            ImageAz.Visible = flag;
            flag = Projection.SelectedIndex == 1;
            Top.Visible = flag;
            TopLbl.Visible = flag;
            Bottom.Visible = flag;
            BottomLbl.Visible = flag;
        }

        public string GetImageFile(string pFileName)
        {
            // Only jpg, png, tif and bmp files are offered. The dialog opens at the current file,
            // and any result other than OK returns null.
            openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = pFileName;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                return openFileDialog1.FileName;
            else
                return null;
        }

        /// <summary>
        /// While the left button is held, the pointer's offset from the dial centre (with y flipped
        /// so that up is positive) goes to Module1.atan2 in (x, y) order. The result is turned into
        /// degrees with 180 / 3.141593, and the box's ValueChanged then saves it through
        /// SkyChanged.
        /// </summary>
        private void ImageAzDisplay_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                decimal d;
                int x, y, ix, iy;
                Rectangle r = m_pImageAzDisplay.ClientRectangle;
                ix = r.Width / 2;
                iy = r.Width / 2;
                x = e.X - ix;
                y = iy - e.Y;
                d = (decimal)(Module1.atan2(x, y) * 180.0 / 3.141593);
                this.ImageAz.Value = d;
            }
        }

        /// <summary>
        /// Repeats the move calculation on press, so a single click sets the angle without
        /// dragging.
        /// </summary>
        private void ImageAzDisplay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                decimal d;
                int x, y, ix, iy;
                Rectangle r = m_pImageAzDisplay.ClientRectangle;
                ix = r.Width / 2;
                iy = r.Width / 2;
                x = e.X - ix;
                y = iy - e.Y;
                d = (decimal)(Module1.atan2(x, y) * 180.0 / 3.141593);
                this.ImageAz.Value = d;
            }
        }

        /// <summary>
        /// Here the centre is the middle of both width and height, and atan2 gets its arguments in
        /// (y, x) order, the reverse of the azimuth dials.
        /// </summary>
        private void AltitudeDisplay_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x, y, ix, iy;
                double angle;
                decimal d;
                Rectangle r = m_pAltitudeDisplay.ClientRectangle;
                ix = r.Width / 2;
                iy = r.Height / 2;
                x = e.X - ix;
                y = iy - e.Y;

                // The angle is held within -90 to 90: a raw 120 becomes 90, -135 becomes -90, and
                // 45 stays 45. The second test repeats the first, so values above 90 end at 90
                // either way.
                if (Module1.atan2(y, x) * 180.0 / 3.141593 > 90.0)
                {
                    angle = 90.0;
                }
                else
                {
                    angle = Module1.atan2(y, x) * 180.0 / 3.141593;
                }

                if (angle < -90.0)
                {
                    angle = -90.0;
                }
                else
                {
                    if (Module1.atan2(y, x) * 180.0 / 3.141593 > 90.0)
                    {
                        angle = 90.0;
                    }
                    else
                    {
                        angle = Module1.atan2(y, x) * 180.0 / 3.141593;
                    }
                }

                d = (decimal)angle;

                this.Altitude.Value = d;
            }
        }

        /// <summary>
        /// Same calculation on press, so a click without dragging sets the altitude.
        /// </summary>
        private void AltitudeDisplay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x, y, ix, iy;
                double angle;
                decimal d;
                Rectangle r = m_pAltitudeDisplay.ClientRectangle;
                ix = r.Width / 2;
                iy = r.Height / 2;
                x = e.X - ix;
                y = iy - e.Y;

                if (Module1.atan2(y, x) * 180.0 / 3.141593 > 90.0)
                {
                    angle = 90.0;
                }
                else
                {
                    angle = Module1.atan2(y, x) * 180.0 / 3.141593;
                }

                if (angle < -90.0)
                {
                    angle = -90.0;
                }
                else
                {
                    if (Module1.atan2(y, x) * 180.0 / 3.141593 > 90.0)
                    {
                        angle = 90.0;
                    }
                    else
                    {
                        angle = Module1.atan2(y, x) * 180.0 / 3.141593;
                    }
                }

                d = (decimal)angle;

                this.Altitude.Value = d;
            }
        }

        /// <summary>
        /// Same calculation as the image dial, written to Azimuth, whose ValueChanged saves the sun
        /// through SunChanged.
        /// </summary>
        private void AzimuthDisplay_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                decimal d;
                int x, y, ix, iy;
                Rectangle r = m_pAzimuthDisplay.ClientRectangle;
                ix = r.Width / 2;
                iy = r.Width / 2;
                x = e.X - ix;
                y = iy - e.Y;
                d = (decimal)(Module1.atan2(x, y) * 180.0 / 3.141593);
                this.Azimuth.Value = d;
            }
        }

        /// <summary>
        /// Runs on press so a single click sets the azimuth.
        /// </summary>
        private void AzimuthDisplay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                decimal d;
                int x, y, ix, iy;
                Rectangle r = m_pAzimuthDisplay.ClientRectangle;
                ix = r.Width / 2;
                iy = r.Width / 2;
                x = e.X - ix;
                y = iy - e.Y;
                d = (decimal)(Module1.atan2(x, y) * 180.0 / 3.141593);
                this.Azimuth.Value = d;
            }
        }

        /// <summary>
        /// Same calculation as the other azimuth dials, written to HdrRotation, whose ValueChanged
        /// saves the sky and moves this dial to the stored angle.
        /// </summary>
        private void HdrRotationDisplay_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                decimal d;
                int x, y, ix, iy;
                Rectangle r = m_pHdrRotationDisplay.ClientRectangle;
                ix = r.Width / 2;
                iy = r.Width / 2;
                x = e.X - ix;
                y = iy - e.Y;
                d = (decimal)(Module1.atan2(x, y) * 180.0 / 3.141593);
                this.HdrRotation.Value = d;
            }
        }

        /// <summary>
        /// Runs on press so a single click sets the rotation.
        /// </summary>
        private void HdrRotationDisplay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                decimal d;
                int x, y, ix, iy;
                Rectangle r = m_pHdrRotationDisplay.ClientRectangle;
                ix = r.Width / 2;
                iy = r.Width / 2;
                x = e.X - ix;
                y = iy - e.Y;
                d = (decimal)(Module1.atan2(x, y) * 180.0 / 3.141593);
                this.HdrRotation.Value = d;
            }
        }

        private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void ImageAzHolder_MouseEnter(object sender, System.EventArgs e)
        {
        }

        private void Library_Click(object sender, System.EventArgs e)
        {
        }
    }
}
