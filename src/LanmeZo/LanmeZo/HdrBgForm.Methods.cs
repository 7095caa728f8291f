/*
 * Lets the user set up a background image. The constructor lays a rotation dial over a
 * placeholder. Left-button clicks and drags on the dial become an angle written into the rotation
 * box, and the projection choice decides which numeric boxes are visible. Changes are announced
 * through BackgroundChanged, whose subscribers sit in a public delegate field and are called by
 * raise_BackgroundChanged. Text is localized when the control loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanmeZo;


namespace LanmeZo
{
    public partial class HdrBgForm : UserControl
    {
        public int m_Which;
        public int m_bIgnore;
        public unsafe CCPServices* m_pHost;
        public ArAzDisplay.AzDisplay m_pAzimuthDisplay;

        public HdrBgForm()
        {
            InitializeComponent();

            // Created after InitializeComponent so the placeholder already has its resource-set
            // location and size to copy, and the dial takes its spot.
            m_pAzimuthDisplay = new ArAzDisplay.AzDisplay();
            m_pAzimuthDisplay.Location = azPlaceHolder.Location;
            m_pAzimuthDisplay.Name = "AzDisplay";
            m_pAzimuthDisplay.Size = azPlaceHolder.Size;
            m_pAzimuthDisplay.Cursor = Cursors.Hand;
            m_pAzimuthDisplay.MouseMove += new MouseEventHandler(AzimuthDisplay_MouseMove);
            m_pAzimuthDisplay.MouseDown += new MouseEventHandler(AzimuthDisplay_MouseDown);
            this.Controls.Add(m_pAzimuthDisplay);
        }

        /// <summary>
        /// Index 0 shows only the X/Y scale and offset boxes. Index 1 shows top, bottom and width
        /// plus the dial and rotation box. Index 2 shows just the dial and rotation box.
        /// </summary>
        private void SetImageProjectionControls()
        {
            bool bVisible = Projection.SelectedIndex != 0;

            m_pAzimuthDisplay.Visible = bVisible;
            HdrRotation.Visible = bVisible;


            bVisible = (Projection.SelectedIndex == 1);

            Top.Visible = bVisible;
            TopLbl.Visible = bVisible;
            Bottom.Visible = bVisible;
            BottomLbl.Visible = bVisible;
            Width.Visible = bVisible;
            WidthLbl.Visible = bVisible;


            bVisible = (Projection.SelectedIndex == 0);

            XScale.Visible = bVisible;
            XScaleLbl.Visible = bVisible;
            YScale.Visible = bVisible;
            YScaleLbl.Visible = bVisible;
            XOffset.Visible = bVisible;
            XOffsetLbl.Visible = bVisible;
            YOffset.Visible = bVisible;
            YOffsetLbl.Visible = bVisible;
        }

        #region ROTATION_CODE
        /// <summary>
        /// Turns the press point into an angle about the dial centre. dy is flipped so it grows
        /// upward, and the atan2 result is scaled from radians to degrees, so π/2 gives about 90.
        /// </summary>
        private void AzimuthDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Rectangle cr = m_pAzimuthDisplay.ClientRectangle;

                int c_x = cr.Width  >> 1;
                int c_y = cr.Width  >> 1;

                int dx = e.X - c_x;
                int dy = c_y - e.Y;

                double angle_radians = Module1.atan2(dx, (double)dy);

                HdrRotation.Value = (decimal)((angle_radians * 180) / 3.141593);
            }
        }

        /// <summary>
        /// Same conversion as MouseDown, run while the left button is held so dragging keeps
        /// updating HdrRotation.
        /// </summary>
        private void AzimuthDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Rectangle cr = m_pAzimuthDisplay.ClientRectangle;

                int c_x = cr.Width >> 1;
                int c_y = cr.Width >> 1;

                int dx = e.X - c_x;
                int dy = c_y - e.Y;

                double angle_radians = Module1.atan2(dx, (double)dy);

                HdrRotation.Value = (decimal)((angle_radians * 180) / 3.141593);
            }
        }
        #endregion

        #region GLOBAL_EVENTS
        public delegate void BackgroundChangedHandler(Object pObject);
        public BackgroundChangedHandler m_BackgroundChanged;
        public event BackgroundChangedHandler BackgroundChanged
        {
            add { m_BackgroundChanged += value; }
            remove { m_BackgroundChanged -= value; }
        }
        /// <summary>
        /// With no subscribers the field is null, so it is checked before the call.
        /// </summary>
        public void raise_BackgroundChanged(Object pObject)
        {
            if (m_BackgroundChanged != null)
                m_BackgroundChanged(pObject);
        }
        #endregion

        private bool m_bDropped;
        private string m_FileName;

        private unsafe HostDocument Doc
        {
            get { return Module1.LightingDoc(m_pHost); }
        }

        /// <summary>
        /// The controls from the HDR image of background channel m_Which.
        /// </summary>
        public void Reset()
        {
            HostBackground bg = Doc.GetBackground(m_Which);
            m_bIgnore = 1;
            m_FileName = bg.HdrFile;
            Module1.ShowImage(BrowseHdr, bg.HdrFile);
            Module1.PlacementData(bg, false, Projection, HdrRotation, Top, Bottom, XScale, YScale, XOffset, YOffset);
            Module1.SetValue(Width, bg.Width);
            Module1.SetValue(HdrBlur, bg.HdrBlur);
            m_pAzimuthDisplay.m_Azimuth = (float)(bg.Azimuth * Math.PI / 180);
            m_bIgnore = 0;
            SetImageProjectionControls();
        }

        // The controls into the document; the owner hears of it through BackgroundChanged.
        private void Changed()
        {
            if (m_bIgnore != 0 || m_bDropped)
                return;
            HostDocument doc = Doc;
            HostBackground bg = doc.GetBackground(m_Which);
            bg.HdrFile = m_FileName ?? "";
            Module1.PlacementData(bg, true, Projection, HdrRotation, Top, Bottom, XScale, YScale, XOffset, YOffset);
            bg.Width = decimal.ToSingle(Width.Value);
            bg.HdrBlur = decimal.ToSingle(HdrBlur.Value);
            m_pAzimuthDisplay.m_Azimuth = (float)(bg.Azimuth * Math.PI / 180);
            m_pAzimuthDisplay.Invalidate();
            SetImageProjectionControls();
            Module1.LightingChanged(this, doc, HostChange.Background, bg);
            raise_BackgroundChanged(this);
        }

        private void HdrRotation_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void YScale_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void XScale_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Top_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void XOffset_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Bottom_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Width_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void YOffset_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void HdrBlur_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Projection_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }

        private void Projection_DropDown(object sender, EventArgs e)
        {
            m_bDropped = true;
        }

        // The projection chosen in the dropped list counts once the list closes.
        private void Projection_DropDownClosed(object sender, EventArgs e)
        {
            m_bDropped = false;
            Refresh();
            Changed();
        }

        private void BrowseHdr_Click(object sender, EventArgs e)
        {
            string file = Module1.BrowseFile(openFileDialog1, Module1.HdrFilter, m_FileName, this);
            if (file == null)
                return;
            m_FileName = file;
            Module1.ShowImage(BrowseHdr, file);
            Changed();
        }

        private void HdrBgForm_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }
    }
}
