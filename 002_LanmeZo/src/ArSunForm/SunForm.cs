using System;
using System.Drawing;
using System.Windows.Forms;
using ArAzDisplay;
namespace ArSunForm
{
    public unsafe partial class SunForm : UserControl
    {
        public SunForm()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public void EnableControls()
        {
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
            openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = pFileName;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                return openFileDialog1.FileName;
            else
                return null;
        }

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
