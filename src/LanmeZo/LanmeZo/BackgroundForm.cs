/*
 * Keeps one background of the host document (a colour gradient, an image or an HDR file, picked by
 * m_Which) in step with these controls. Reset copies the background into the controls with bIgnore
 * raised, so the change events this fires are dropped. The value, selection and click handlers all
 * end in Changed, which copies every control back into the background, refreshes the panels and
 * reports the change. Combo boxes hold back their writes while their list is open. Init must store
 * m_pBackgroundDlg before Doc is read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo {
    public partial class BackgroundForm : UserControl {

        /// <summary>
        /// Nonzero makes Changed return at once, and also makes Init return early; the constructor
        /// clears it.
        /// </summary>
        public int bIgnore;
        /// <summary>
        /// The HDR path stays here until Changed copies it into the background, where null is
        /// stored as an empty string.
        /// </summary>
        public string m_pFileName;
        public unsafe CBackgroundDlg* m_pBackgroundDlg;
        public ArAzDisplay.AzDisplay m_pImageAzDisplay;
        public ArAzDisplay.AzDisplay m_pHdrAzDisplay;
        // The background channel shown: 0 visible, 1 reflected, 2 refracted.
        public int m_Which;
        /// <summary>
        /// True from a combo box's DropDown until its DropDownClosed; Changed does nothing
        /// meanwhile.
        /// </summary>
        private bool m_bDropped;

        /// <summary>
        /// Reads m_pBackgroundDlg, so it is only usable once Init has stored that pointer.
        /// </summary>
        private unsafe HostDocument Doc
        {
            get { return Module1.HostOf(m_pBackgroundDlg); }
        }

        /// <summary>
        /// The controls from the document's background: its kind picks the colour, image or HDR
        /// panel.
        /// </summary>
        public void Reset()
        {
            HostBackground bg = Doc.GetBackground(m_Which);
            // Raised before the controls are filled so their ValueChanged and SelectedIndexChanged
            // events do not write half-loaded values back; it is cleared before ShowPanels.
            bIgnore = 1;
            // "Image" gives 1 and "Hdr" gives 2; any other kind, "Color" included, gives 0.
            Type.SelectedIndex = bg.Kind == "Image" ? 1 : bg.Kind == "Hdr" ? 2 : 0;
            Module1.GradientData(bg.Gradient, false, typeDropdown, topColor, middleColor, bottomColor, topAngle, middleAngle, bottomAngle, middleLabel, bottomLabel);
            Module1.ShowImage(imageButton, bg.Image);
            Module1.PlacementData(bg, false, Projection, ImageAz, Top, Bottom, XScale, YScale, XOffset, YOffset);
            m_pFileName = bg.HdrFile;
            Module1.ShowImage(BrowseHdr, bg.HdrFile);
            Module1.SetValue(HdrAz, bg.Azimuth);
            Mirror.Checked = bg.Mirror;
            bIgnore = 0;
            ShowPanels();
        }

        private void ShowPanels()
        {
            ColorPanel.Visible = Type.SelectedIndex == 0;
            BitmapPanel.Visible = Type.SelectedIndex == 1;
            HdrPanel.Visible = Type.SelectedIndex == 2;
            // Both displays are created together in Init, so before Init only the panels are
            // toggled.
            if (m_pImageAzDisplay != null)
            {
                SetImageProjectionControls();
                // Spinners hold degrees and the displays take radians: 90 becomes about 1.5708.
                m_pImageAzDisplay.m_Azimuth = (float)((double)ImageAz.Value * Math.PI / 180);
                m_pHdrAzDisplay.m_Azimuth = (float)((double)HdrAz.Value * Math.PI / 180);
                m_pImageAzDisplay.Invalidate();
                m_pHdrAzDisplay.Invalidate();
            }
        }

        // The controls into the document's background; the visible colour is the gradient's top.
        private void Changed(Control source)
        {
            if (bIgnore != 0 || m_bDropped)
                return;
            HostDocument doc = Doc;
            HostBackground bg = doc.GetBackground(m_Which);
            // Inverse of the mapping in Reset, so index 0 always stores "Color".
            bg.Kind = Type.SelectedIndex == 1 ? "Image" : Type.SelectedIndex == 2 ? "Hdr" : "Color";
            Module1.GradientData(bg.Gradient, true, typeDropdown, topColor, middleColor, bottomColor, topAngle, middleAngle, bottomAngle, middleLabel, bottomLabel);
            bg.Color = bg.Gradient.Colors[0];
            // HdrAz is passed only when it raised the change; every other source passes ImageAz.
            Module1.PlacementData(bg, true, Projection, source == HdrAz ? HdrAz : ImageAz, Top, Bottom, XScale, YScale, XOffset, YOffset);
            bg.HdrFile = m_pFileName ?? "";
            bg.Mirror = Mirror.Checked;
            ShowPanels();
            // Reported only after the background has been fully updated and the panels reshown.
            Module1.LightingChanged(this, doc, HostChange.Background, bg);
        }

        private void XOffset_ValueChanged(object sender, EventArgs e) { Changed(XOffset); }
        private void YOffset_ValueChanged(object sender, EventArgs e) { Changed(YOffset); }
        private void XScale_ValueChanged(object sender, EventArgs e) { Changed(XScale); }
        private void YScale_ValueChanged(object sender, EventArgs e) { Changed(YScale); }
        private void Top_ValueChanged(object sender, EventArgs e) { Changed(Top); }
        private void Bottom_ValueChanged(object sender, EventArgs e) { Changed(Bottom); }
        private void ImageAz_ValueChanged(object sender, EventArgs e) { Changed(ImageAz); }
        private void HdrAz_ValueChanged(object sender, EventArgs e) { Changed(HdrAz); }
        private void topAngle_ValueChanged(object sender, EventArgs e) { Changed(topAngle); }
        private void middleAngle_ValueChanged(object sender, EventArgs e) { Changed(middleAngle); }
        private void bottomAngle_ValueChanged(object sender, EventArgs e) { Changed(bottomAngle); }
        private void Projection_SelectedIndexChanged(object sender, EventArgs e) { Changed(Projection); }
        private void Type_SelectedIndexChanged(object sender, EventArgs e) { Changed(Type); }
        private void typeDropdown_SelectedIndexChanged(object sender, EventArgs e) { Changed(typeDropdown); }

        /// <summary>
        /// Wired to Projection, Type and typeDropdown, so selection changes made while a list is
        /// open are not written.
        /// </summary>
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            m_bDropped = true;
        }

        // A choice made in a dropped list counts once the list closes.
        private void comboBox1_DropDownClosed(object sender, EventArgs e)
        {
            m_bDropped = false;
            Refresh();
            // Runs once the list has closed, because the SelectedIndexChanged raised while it was
            // open was ignored.
            Changed((Control)sender);
        }

        private void imageButton_Click(object sender, EventArgs e)
        {
            HostBackground bg = Doc.GetBackground(m_Which);
            // Opens the dialog on the current image path; null means no file was chosen, and
            // nothing changes.
            string file = GetImageFile(bg.Image);
            if (file == null)
                return;
            // The image path goes straight into the background, unlike the HDR path, which waits
            // in m_pFileName.
            bg.Image = file;
            Module1.ShowImage(imageButton, file);
            Changed(imageButton);
        }

        private void BrowseHdr_Click(object sender, EventArgs e)
        {
            // A null result is treated as no selection, and the stored path is kept.
            string file = Module1.BrowseFile(openFileDialog1, Module1.HdrFilter, m_pFileName, this);
            if (file == null)
                return;
            m_pFileName = file;
            Module1.ShowImage(BrowseHdr, file);
            Changed(BrowseHdr);
        }

        private void PickColor(Button button)
        {
            // Starts from the button's colour. The chosen colour is kept only on the button until
            // Changed passes the buttons to Module1.GradientData.
            Color c = button.BackColor;
            if (!Module1.PickColor(ref c, this))
                return;
            button.BackColor = c;
            Changed(button);
        }

        private void topColor_Click(object sender, EventArgs e) { PickColor(topColor); }
        private void middleColor_Click(object sender, EventArgs e) { PickColor(middleColor); }
        private void bottomColor_Click(object sender, EventArgs e) { PickColor(bottomColor); }
    }
}
