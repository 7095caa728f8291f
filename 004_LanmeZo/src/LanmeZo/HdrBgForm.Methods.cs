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

                double angle_radians = Module1.atan2((double)dx, (double)dy);

                decimal angle = (decimal)((angle_radians * 180) / 3.141593);
                HdrRotation.Value = angle;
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

                int c_x = (int)(cr.Width  >> 1);
                int c_y = (int)(cr.Width  >> 1);

                int dx = e.X - c_x;
                int dy = c_y - e.Y;

                double angle_radians = Module1.atan2((double)dx, (double)dy);

                decimal angle = (decimal)((angle_radians * 180) / 3.141593);
                HdrRotation.Value = angle;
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

        private void HdrBgForm_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }
    }
}
