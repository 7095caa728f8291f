/*
 * Maps mouse positions inside colour bars to colour components written through a native float
 * pointer, paints a swatch in a chosen colour, hosts a native image pointer on a control that
 * skips background erasing, and shows an About box with the executable's version. The caller gives
 * MouseIn client coordinates and a component array, which it updates in place.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace MitaLia
{
    public class ColorBar : System.Windows.Forms.Button
    {
        /// <summary>
        /// Picks the mapping in MouseIn: 0 and 1 read x into pCol[m_Index], 2 reads y into pCol[0],
        /// 3 reads both into pCol[1] and pCol[2]; any other value leaves pCol unchanged.
        /// </summary>
        public int m_Type;
        public int m_Index; // index in the color.
        unsafe public CColorPickerNative * m_pNative;
        public Bitmap m_pBitmap;


        public ColorBar()
        {
        }
        /// <summary>
        /// pCol must hold at least three floats for type 3, and m_Index + 1 for types 0 and 1.
        /// </summary>
        unsafe public void MouseIn(int x, int y, float * pCol)
        {
            if (m_Type == 0)
            {
                int max_pixel = this.ClientRectangle.Width - 1;
                x = (max_pixel < x) ? max_pixel : x;
                x = (0 > x) ? 0 : ((max_pixel < x) ? max_pixel : x);

                // With a client width of 101, max_pixel is 100, so x = 50 gives 0.5, while x = -5
                // clamps to 0.0 and x = 150 clamps to 1.0.
                pCol[m_Index] = x / (float)max_pixel;
            }
            else if (m_Type == 1)
            {
                int max_pixel = this.ClientRectangle.Width - 1;
                x = (max_pixel < x) ? max_pixel : x;
                x = (0 > x) ? 0 : ((max_pixel < x) ? max_pixel : x);

                pCol[m_Index] = x / (float)max_pixel;

                // Only component 0 is scaled to the 0 to 359.9999 range, so x = 50 of 100 gives
                // 179.99995.
                if (m_Index == 0)
                    *pCol *= 359.9999f;
            }
            else if (m_Type == 2)
            {
                int max_pixel = this.ClientRectangle.Height - 1;
                // The y axis is flipped, so the top row gives the largest value and the bottom row
                // gives 0.
                y = max_pixel - y;
                y = (max_pixel < y) ? max_pixel : y;
                y = (0 > y) ? 0 : ((max_pixel < y) ? max_pixel : y);

                *pCol = y / (float)max_pixel * 359.9999f;
            }
            else if (m_Type == 3)
            {
                int max_pixel = this.ClientRectangle.Width - 1;
                x = (max_pixel < x) ? max_pixel : x;
                x = (0 > x) ? 0 : ((max_pixel < x) ? max_pixel : x);

                // Type 3 sets two components at once, horizontal into pCol[1] and flipped vertical
                // into pCol[2].
                pCol[1] = x / (float)max_pixel;

                max_pixel = this.ClientRectangle.Height - 1;
                y = max_pixel - y;
                y = (max_pixel < y) ? max_pixel : y;
                y = (0 > y) ? 0 : ((max_pixel < y) ? max_pixel : y);

                pCol[2] = y / (float)max_pixel;
            }
        }
    };

    public class ColorSwatch : System.Windows.Forms.Button
    {
        public Color m_Col;

        public ColorSwatch()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;
            // The whole client area is filled and base painting is not called, so no button face
            // or text is drawn.
            using (SolidBrush brush = new SolidBrush(m_Col))
                e.Graphics.FillRectangle(brush, rect);
        }
    }
}

namespace GarbeRia
{
    public unsafe class ImageDisplay : System.Windows.Forms.UserControl
    {
        unsafe public CArNativeImageFile * m_pImage;

        public ImageDisplay()
            : base()
        {
            m_pImage = null;
            ResizeRedraw = true;
        }

        /// <summary>
        /// Left empty so the background is not erased before painting.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws the file's image centred, shrunk to fit when it is larger than the control, and
        /// fills the rest with BackColor, since the background is not erased.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle client = this.ClientRectangle;
            using (SolidBrush back = new SolidBrush(this.BackColor))
            {
                if (m_pImage == null || m_pImage->GetImage() == null)
                {
                    e.Graphics.FillRectangle(back, client);
                    return;
                }
                Bitmap bitmap = m_pImage->GetImage()->GetBitmap();
                float scale = Math.Min(1f, Math.Min(client.Width / (float)bitmap.Width, client.Height / (float)bitmap.Height));
                int w = (int)(bitmap.Width * scale), h = (int)(bitmap.Height * scale);
                Rectangle rect = new Rectangle((client.Width - w) / 2, (client.Height - h) / 2, w, h);
                Region rest = new Region(client);
                rest.Exclude(rect);
                e.Graphics.FillRegion(back, rest);
                rest.Dispose();
                e.Graphics.DrawImage(bitmap, rect);
            }
        }
    };

    public class About : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label Version;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.ComponentModel.Container components;

        public About()
        {
			InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.Version = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // Version
            // 
            this.Version.AutoSize = true;
            this.Version.Location = new System.Drawing.Point(12, 9);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(35, 13);
            this.Version.TabIndex = 0;
            this.Version.Text = "label1";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.Location = new System.Drawing.Point(12, 42);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(390, 342);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 396);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.Version);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.Text = "About valbeLia Image Editor";
            this.Shown += new System.EventHandler(this.About_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void About_Shown(object sender, EventArgs e)
        {
            System.Diagnostics.FileVersionInfo info = null;
            // Yields text such as "Version: 2.1.0" from major, minor and build; the revision part
            // is not shown.
            this.Version.Text = "Version: ";
            info = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath);
            if (info != null)
            {
                this.Version.Text += info.FileMajorPart.ToString();
                this.Version.Text += ".";
                this.Version.Text += info.FileMinorPart.ToString();
                this.Version.Text += ".";
                this.Version.Text += info.FileBuildPart.ToString();
            }
        }
    };
};
