/*
 * Edits the picture settings of the sky or of one background channel in the lighting document.
 * Reset copies a HostBackground into the controls. Each change handler shown calls Changed, which
 * writes every value back and notifies the document. An azimuth dial built in the constructor
 * turns left-button clicks and drags into an angle for ImageAz, whose change handler takes the
 * same path. m_bIgnore holds back write-back while Reset fills the controls, and m_bDropped holds
 * it back while the projection list is open; the projection choice decides which parameter
 * controls are visible.
 */
namespace LanmeZo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ImageSkyForm : UserControl
    {
        public ImageSkyForm()
        {
            this.InitializeComponent();
            // The dial is built in code and laid over ImageAzHolder, taking its location and size;
            // its mouse handlers turn clicks and drags into azimuth values.
            this.m_pAzimuthDisplay = new ArAzDisplay.AzDisplay();
            this.m_pAzimuthDisplay.Location = this.ImageAzHolder.Location;
            this.m_pAzimuthDisplay.Name = "AzDisplay";
            this.m_pAzimuthDisplay.Size = this.ImageAzHolder.Size;
            this.m_pAzimuthDisplay.Cursor = Cursors.Hand;
            this.m_pAzimuthDisplay.MouseMove += new MouseEventHandler(this.AzimuthDisplay_MouseMove);
            this.m_pAzimuthDisplay.MouseDown += new MouseEventHandler(this.AzimuthDisplay_MouseDown);
            base.Controls.Add(this.m_pAzimuthDisplay);
        }

        /// <summary>
        /// A left click sets ImageAz to the bearing of the click from the dial's centre, measured
        /// clockwise from straight up: Atan2(x, y) with x to the right and y upward gives 0 above
        /// the centre and 90 to its right, while a point to the left gives -90, which becomes 270.
        /// </summary>
        private void AzimuthDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle clientRectangle = this.m_pAzimuthDisplay.ClientRectangle;
                int centerX = clientRectangle.Width >> 1;
                int centerY = clientRectangle.Width >> 1;
                int x = e.X - centerX;
                int y = centerY - e.Y;
                double angle = Math.Atan2(x, y) * 180d / 3.141593;
                if (angle < 0d)
                {
                    angle += 360d;
                }
                // The angle lies in [0, 360) and is capped at the spin box's Maximum so Value
                // cannot pass it; the ImageAz change then runs Changed.
                this.ImageAz.Value = Math.Min(new decimal(angle), this.ImageAz.Maximum);
            }
        }

        /// <summary>
        /// Same computation as MouseDown, but only while the left button is held, so dragging
        /// sweeps the azimuth.
        /// </summary>
        private void AzimuthDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle clientRectangle = this.m_pAzimuthDisplay.ClientRectangle;
                int centerX = clientRectangle.Width >> 1;
                int centerY = clientRectangle.Width >> 1;
                int x = e.X - centerX;
                int y = centerY - e.Y;
                double angle = Math.Atan2(x, y) * 180d / 3.141593;
                if (angle < 0d)
                {
                    angle += 360d;
                }
                this.ImageAz.Value = Math.Min(new decimal(angle), this.ImageAz.Maximum);
            }
        }

        /// <summary>
        /// Index 0 shows only the scale and offset controls; index 1 shows the azimuth dial and
        /// spin box together with Top, Bottom and Width; any other index shows only the azimuth
        /// pair.
        /// </summary>
        private void SetImageProjectionControls()
        {
            this.m_pAzimuthDisplay.Visible = (this.Projection.SelectedIndex != 0) ? true : false;
            this.ImageAz.Visible = (this.Projection.SelectedIndex != 0) ? true : false;
            bool flag = this.Projection.SelectedIndex == 1;
            this.Top.Visible = flag;
            this.TopLbl.Visible = flag;
            this.Bottom.Visible = flag;
            this.BottomLbl.Visible = flag;
            this.Width.Visible = flag;
            this.WidthLbl.Visible = flag;
            flag = this.Projection.SelectedIndex == 0;
            this.XScale.Visible = flag;
            this.XScaleLbl.Visible = flag;
            this.YScale.Visible = flag;
            this.YScaleLbl.Visible = flag;
            this.XOffset.Visible = flag;
            this.XOffsetLbl.Visible = flag;
            this.YOffset.Visible = flag;
            this.YOffsetLbl.Visible = flag;
        }

        /// <summary>
        /// True while the projection list is dropped down; Changed ignores changes until the list
        /// closes.
        /// </summary>
        private bool m_bDropped;

        private unsafe HostDocument Doc
        {
            get { return Module1.LightingDoc(this.m_pHost); }
        }

        /// <summary>
        /// The controls from the image of the sky (m_Which below 0) or of a background channel.
        /// </summary>
        public void Reset()
        {
            HostBackground bg = this.Doc.SkyOrBackground(this.m_Which);
            // With m_bIgnore set, Changed returns at once, so filling the controls does not write
            // half-updated values back into bg.
            this.m_bIgnore = 1;
            Module1.ShowImage(this.imageButton, bg.Image);
            this.Projection.SelectedIndex = bg.Projection;
            Module1.SetValue(this.ImageAz, bg.Azimuth);
            Module1.SetValue(this.Top, bg.Top);
            Module1.SetValue(this.Bottom, bg.Bottom);
            Module1.SetValue(this.Width, bg.Width);
            Module1.SetValue(this.XScale, bg.XScale);
            Module1.SetValue(this.YScale, bg.YScale);
            Module1.SetValue(this.XOffset, bg.XOffset);
            Module1.SetValue(this.YOffset, bg.YOffset);
            // The dial takes radians: 90 degrees becomes about 1.5708.
            this.m_pAzimuthDisplay.m_Azimuth = (float)(bg.Azimuth * Math.PI / 180);
            this.m_bIgnore = 0;
            this.SetImageProjectionControls();
        }

        private void Changed()
        {
            if (this.m_bIgnore != 0 || this.m_bDropped)
                return;
            HostDocument doc = this.Doc;
            HostBackground bg = doc.SkyOrBackground(this.m_Which);
            // SelectedIndex is -1 when nothing is selected; that is stored as 0.
            bg.Projection = Math.Max(0, this.Projection.SelectedIndex);
            bg.Azimuth = decimal.ToSingle(this.ImageAz.Value);
            bg.Top = decimal.ToSingle(this.Top.Value);
            bg.Bottom = decimal.ToSingle(this.Bottom.Value);
            bg.Width = decimal.ToSingle(this.Width.Value);
            bg.XScale = decimal.ToSingle(this.XScale.Value);
            bg.YScale = decimal.ToSingle(this.YScale.Value);
            bg.XOffset = decimal.ToSingle(this.XOffset.Value);
            bg.YOffset = decimal.ToSingle(this.YOffset.Value);
            this.m_pAzimuthDisplay.m_Azimuth = (float)(bg.Azimuth * Math.PI / 180);
            this.m_pAzimuthDisplay.Invalidate();
            this.SetImageProjectionControls();
            // Every value is written back on each single change, and then the document is told the
            // background changed.
            Module1.LightingChanged(this, doc, HostChange.Background, bg);
        }

        private void YOffset_ValueChanged(object sender, EventArgs e) { this.Changed(); }
        private void XOffset_ValueChanged(object sender, EventArgs e) { this.Changed(); }
        private void YScale_ValueChanged(object sender, EventArgs e) { this.Changed(); }
        private void XScale_ValueChanged(object sender, EventArgs e) { this.Changed(); }
        private void Bottom_ValueChanged(object sender, EventArgs e) { this.Changed(); }
        private void Top_ValueChanged(object sender, EventArgs e) { this.Changed(); }
        private void ImageAz_ValueChanged(object sender, EventArgs e) { this.Changed(); }
        private void Width_ValueChanged(object sender, EventArgs e) { this.Changed(); }
        private void Projection_SelectedIndexChanged(object sender, EventArgs e) { this.Changed(); }

        private void Projection_DropDown(object sender, EventArgs e)
        {
            this.m_bDropped = true;
        }

        // The projection chosen in the dropped list counts once the list closes.
        private void Projection_DropDownClosed(object sender, EventArgs e)
        {
            this.m_bDropped = false;
            // Refresh repaints the control before Changed writes the new projection and updates
            // which controls are visible.
            this.Refresh();
            this.Changed();
        }

        private void imageButton_Click(object sender, EventArgs e)
        {
            HostBackground bg = this.Doc.SkyOrBackground(this.m_Which);
            string file = Module1.BrowseFile(this.openFileDialog1, Module1.ImageFilter, bg.Image, this);
            // A null result leaves the background untouched; otherwise the new path is set on bg
            // before Changed writes the other values and notifies.
            if (file == null)
                return;
            bg.Image = file;
            Module1.ShowImage(this.imageButton, file);
            this.Changed();
        }
    }
}
