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
            this.m_pAzimuthDisplay = new ArAzDisplay.AzDisplay();
            this.m_pAzimuthDisplay.Location = this.ImageAzHolder.Location;
            this.m_pAzimuthDisplay.Name = "AzDisplay";
            this.m_pAzimuthDisplay.Size = this.ImageAzHolder.Size;
            this.m_pAzimuthDisplay.Cursor = Cursors.Hand;
            this.m_pAzimuthDisplay.MouseMove += new MouseEventHandler(this.AzimuthDisplay_MouseMove);
            this.m_pAzimuthDisplay.MouseDown += new MouseEventHandler(this.AzimuthDisplay_MouseDown);
            base.Controls.Add(this.m_pAzimuthDisplay);
        }

        private void AzimuthDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle clientRectangle = this.m_pAzimuthDisplay.ClientRectangle;
                int centerX = clientRectangle.Width >> 1;
                int centerY = clientRectangle.Width >> 1;
                int x = e.X - centerX;
                int y = centerY - e.Y;
                double angle = Math.Atan2((double)x, (double)y) * 180d / 3.141593;
                if (angle < 0d)
                {
                    angle += 360d;
                }
                decimal azimuth = Math.Min(new decimal(angle), this.ImageAz.Maximum);
                this.ImageAz.Value = azimuth;
            }
        }

        private void AzimuthDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle clientRectangle = this.m_pAzimuthDisplay.ClientRectangle;
                int centerX = clientRectangle.Width >> 1;
                int centerY = clientRectangle.Width >> 1;
                int x = e.X - centerX;
                int y = centerY - e.Y;
                double angle = Math.Atan2((double)x, (double)y) * 180d / 3.141593;
                if (angle < 0d)
                {
                    angle += 360d;
                }
                decimal azimuth = Math.Min(new decimal(angle), this.ImageAz.Maximum);
                this.ImageAz.Value = azimuth;
            }
        }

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
    }
}
