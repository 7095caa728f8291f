/*
 * Provides a panel for setting up an image-based sky, whose Projection list decides which set of
 * numeric fields is visible. InitializeComponent builds the fields and wires each one, the
 * projection list and the browse button to their change and click handlers. The constructor then
 * places a runtime azimuth dial over the ImageAz placeholder button. Left-button clicks or drags
 * on the dial are turned into a compass angle and written into ImageAz, so the dial and the
 * numeric field share one value.
 */
#pragma warning disable 1591

namespace LanmeZo
{
    using LanmeZo;
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using Microsoft.VisualC;
    using System.Runtime.ExceptionServices;

    public partial class ImageSkyForm : UserControl
    {
        public int m_Which;
        public int m_bIgnore;
        public unsafe CCPServices* m_pHost;
        public ArAzDisplay.AzDisplay m_pAzimuthDisplay;

        /// <summary>
        /// Builds the designer controls first, because the azimuth dial copies the location and
        /// size of the ImageAzHolder placeholder, which exists only after InitializeComponent.
        /// </summary>
        public ImageSkyForm()
        {
            try
            {
                InitializeComponent();

                m_pAzimuthDisplay = new ArAzDisplay.AzDisplay();

                m_pAzimuthDisplay.Location = ImageAzHolder.Location;
                m_pAzimuthDisplay.Name = "AzDisplay";
                m_pAzimuthDisplay.Size = ImageAzHolder.Size;
                m_pAzimuthDisplay.Cursor = Cursors.Hand;
                this.Controls.Add(m_pAzimuthDisplay);
                m_pAzimuthDisplay.MouseMove += new MouseEventHandler(this.AzimuthDisplay_MouseMove);
                m_pAzimuthDisplay.MouseDown += new MouseEventHandler(this.AzimuthDisplay_MouseDown);


            }
            catch
            {
                // If any setup step throws, the partly built control is disposed before the
                // exception is rethrown to the caller.
                base.Dispose(true);
                throw;
            }
        }

        private System.Windows.Forms.NumericUpDown YOffset;
        private System.Windows.Forms.NumericUpDown YScale;
        private System.Windows.Forms.NumericUpDown Bottom;
        private System.Windows.Forms.NumericUpDown XOffset;
        private System.Windows.Forms.NumericUpDown XScale;
        private System.Windows.Forms.NumericUpDown Top;
        private System.Windows.Forms.NumericUpDown ImageAz;
        private System.Windows.Forms.Button ImageAzHolder;
        private System.Windows.Forms.Label YOffsetLbl;
        private System.Windows.Forms.ComboBox Projection;
        private System.Windows.Forms.Label YScaleLbl;
        private System.Windows.Forms.Label XOffsetLbl;
        public System.Windows.Forms.Button imageButton;
        private System.Windows.Forms.Label XScaleLbl;
        private System.Windows.Forms.Label BottomLbl;
        private System.Windows.Forms.Label TopLbl;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label WidthLbl;
        private System.Windows.Forms.NumericUpDown Width;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSkyForm));
            this.YOffset = new System.Windows.Forms.NumericUpDown();
            this.YScale = new System.Windows.Forms.NumericUpDown();
            this.Bottom = new System.Windows.Forms.NumericUpDown();
            this.XOffset = new System.Windows.Forms.NumericUpDown();
            this.XScale = new System.Windows.Forms.NumericUpDown();
            this.Top = new System.Windows.Forms.NumericUpDown();
            this.ImageAz = new System.Windows.Forms.NumericUpDown();
            this.ImageAzHolder = new System.Windows.Forms.Button();
            this.YOffsetLbl = new System.Windows.Forms.Label();
            this.Projection = new System.Windows.Forms.ComboBox();
            this.YScaleLbl = new System.Windows.Forms.Label();
            this.XOffsetLbl = new System.Windows.Forms.Label();
            this.imageButton = new System.Windows.Forms.Button();
            this.XScaleLbl = new System.Windows.Forms.Label();
            this.BottomLbl = new System.Windows.Forms.Label();
            this.TopLbl = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.WidthLbl = new System.Windows.Forms.Label();
            this.Width = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageAz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Width)).BeginInit();
            this.SuspendLayout();
            // 
            // YOffset
            // 
            resources.ApplyResources(this.YOffset, "YOffset");
            this.YOffset.DecimalPlaces = 2;
            this.YOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YOffset.Name = "YOffset";
            this.YOffset.ValueChanged += new System.EventHandler(this.YOffset_ValueChanged);
            // 
            // YScale
            // 
            resources.ApplyResources(this.YScale, "YScale");
            this.YScale.DecimalPlaces = 2;
            this.YScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YScale.Name = "YScale";
            this.YScale.ValueChanged += new System.EventHandler(this.YScale_ValueChanged);
            // 
            // Bottom
            // 
            resources.ApplyResources(this.Bottom, "Bottom");
            this.Bottom.DecimalPlaces = 2;
            this.Bottom.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Bottom.Name = "Bottom";
            this.Bottom.ValueChanged += new System.EventHandler(this.Bottom_ValueChanged);
            // 
            // XOffset
            // 
            resources.ApplyResources(this.XOffset, "XOffset");
            this.XOffset.DecimalPlaces = 2;
            this.XOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XOffset.Name = "XOffset";
            this.XOffset.ValueChanged += new System.EventHandler(this.XOffset_ValueChanged);
            // 
            // XScale
            // 
            resources.ApplyResources(this.XScale, "XScale");
            this.XScale.DecimalPlaces = 2;
            this.XScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XScale.Name = "XScale";
            this.XScale.ValueChanged += new System.EventHandler(this.XScale_ValueChanged);
            // 
            // Top
            // 
            resources.ApplyResources(this.Top, "Top");
            this.Top.DecimalPlaces = 2;
            this.Top.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Top.Name = "Top";
            this.Top.ValueChanged += new System.EventHandler(this.Top_ValueChanged);
            // 
            // ImageAz
            // 
            resources.ApplyResources(this.ImageAz, "ImageAz");
            this.ImageAz.DecimalPlaces = 2;
            this.ImageAz.Maximum = new decimal(new int[] {
            35999,
            0,
            0,
            131072});
            this.ImageAz.Name = "ImageAz";
            this.ImageAz.ValueChanged += new System.EventHandler(this.ImageAz_ValueChanged);
            // 
            // ImageAzHolder
            // 
            resources.ApplyResources(this.ImageAzHolder, "ImageAzHolder");
            this.ImageAzHolder.Name = "ImageAzHolder";
            this.ImageAzHolder.UseVisualStyleBackColor = true;
            // 
            // YOffsetLbl
            // 
            resources.ApplyResources(this.YOffsetLbl, "YOffsetLbl");
            this.YOffsetLbl.Name = "YOffsetLbl";
            // 
            // Projection
            // 
            this.Projection.FormattingEnabled = true;
            this.Projection.Items.AddRange(new object[] {
            resources.GetString("Projection.Items"),
            resources.GetString("Projection.Items1"),
            resources.GetString("Projection.Items2")});
            resources.ApplyResources(this.Projection, "Projection");
            this.Projection.Name = "Projection";
            this.Projection.SelectedIndexChanged += new System.EventHandler(this.Projection_SelectedIndexChanged);
            this.Projection.DropDownClosed += new System.EventHandler(this.Projection_DropDownClosed);
            this.Projection.DropDown += new System.EventHandler(this.Projection_DropDown);
            // 
            // YScaleLbl
            // 
            resources.ApplyResources(this.YScaleLbl, "YScaleLbl");
            this.YScaleLbl.Name = "YScaleLbl";
            // 
            // XOffsetLbl
            // 
            resources.ApplyResources(this.XOffsetLbl, "XOffsetLbl");
            this.XOffsetLbl.Name = "XOffsetLbl";
            // 
            // imageButton
            // 
            resources.ApplyResources(this.imageButton, "imageButton");
            this.imageButton.Name = "imageButton";
            this.imageButton.UseVisualStyleBackColor = true;
            this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
            // 
            // XScaleLbl
            // 
            resources.ApplyResources(this.XScaleLbl, "XScaleLbl");
            this.XScaleLbl.Name = "XScaleLbl";
            // 
            // BottomLbl
            // 
            resources.ApplyResources(this.BottomLbl, "BottomLbl");
            this.BottomLbl.Name = "BottomLbl";
            // 
            // TopLbl
            // 
            resources.ApplyResources(this.TopLbl, "TopLbl");
            this.TopLbl.Name = "TopLbl";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // WidthLbl
            // 
            resources.ApplyResources(this.WidthLbl, "WidthLbl");
            this.WidthLbl.Name = "WidthLbl";
            // 
            // Width
            // 
            resources.ApplyResources(this.Width, "Width");
            this.Width.DecimalPlaces = 2;
            this.Width.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.Width.Name = "Width";
            this.Width.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.Width.ValueChanged += new System.EventHandler(this.Width_ValueChanged);
            // 
            // ImageSkyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.YOffset);
            this.Controls.Add(this.Width);
            this.Controls.Add(this.Bottom);
            this.Controls.Add(this.XOffset);
            this.Controls.Add(this.Top);
            this.Controls.Add(this.ImageAz);
            this.Controls.Add(this.ImageAzHolder);
            this.Controls.Add(this.YOffsetLbl);
            this.Controls.Add(this.Projection);
            this.Controls.Add(this.YScaleLbl);
            this.Controls.Add(this.XOffsetLbl);
            this.Controls.Add(this.imageButton);
            this.Controls.Add(this.WidthLbl);
            this.Controls.Add(this.XScaleLbl);
            this.Controls.Add(this.BottomLbl);
            this.Controls.Add(this.TopLbl);
            this.Controls.Add(this.XScale);
            this.Controls.Add(this.YScale);
            this.Name = "ImageSkyForm";
            this.Load += new System.EventHandler(this.ImageSkyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageAz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Width)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Turns the click point into a compass angle measured clockwise from the top of the dial.
        /// The center is taken as half the width on both axes, so a square dial is assumed, and
        /// deltaY is flipped so that up is positive. For a 100-pixel dial, a click at (100,50)
        /// gives Atan2(50,0), which is 90 degrees, and a click at (0,50) gives -90 degrees, which
        /// becomes 270.
        /// </summary>
        private unsafe void AzimuthDisplay_MouseDown(object sender, MouseEventArgs e)
        {
                if (e.Button == MouseButtons.Left)
                {
                    Rectangle r = m_pAzimuthDisplay.ClientRectangle;
                    int radius = r.Width >> 1;
                    int X = r.Width >> 1;
                    int deltaX = e.X - radius;
                    int deltaY = X - e.Y;
                    double angle = Math.Atan2(deltaX, deltaY);
                    double degrees = angle * 180 / Math.PI;
                    if (degrees < 0) degrees += 360;
                    // ImageAz allows at most 359.99, so an angle just under 360, such as 359.999,
                    // is clamped to that limit; assigning a larger Value to a NumericUpDown
                    // throws.
                    degrees = Math.Min(degrees, (double)ImageAz.Maximum);

                    ImageAz.Value = (decimal)degrees;
            }
        }

        /// <summary>
        /// Applies the same angle calculation while the left button is held down, so dragging
        /// sweeps ImageAz around the dial.
        /// </summary>
        private unsafe void AzimuthDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle r = m_pAzimuthDisplay.ClientRectangle;
                int radius = r.Width >> 1;
                int X = r.Width >> 1;
                int deltaX = e.X - radius;
                int deltaY = X - e.Y;
                double angle = Math.Atan2(deltaX, deltaY);
                double degrees = angle * 180 / Math.PI;
                if (degrees < 0) degrees += 360;
                degrees = Math.Min(degrees, (double)ImageAz.Maximum);

                ImageAz.Value = (decimal)degrees;
            }
        }

        /// <summary>
        /// Index 0 shows only the scale and offset fields and hides the dial. Index 1 shows the
        /// dial, ImageAz, Top, Bottom and Width. Any other index, including 2, shows only the dial
        /// and ImageAz.
        /// </summary>
        private void SetImageProjectionControls()
        {
            bool m_isVisible;

            m_isVisible = !(Projection.SelectedIndex == 0);
            m_pAzimuthDisplay.Visible = m_isVisible;
            ImageAz.Visible = m_isVisible;

            m_isVisible = (Projection.SelectedIndex == 1);
			Top.Visible = m_isVisible;
			TopLbl.Visible = m_isVisible;
			Bottom.Visible = m_isVisible;
			BottomLbl.Visible = m_isVisible;
			Width.Visible = m_isVisible;
            WidthLbl.Visible = m_isVisible;

            m_isVisible = (Projection.SelectedIndex == 0);
            XScale.Visible = m_isVisible;
            XScaleLbl.Visible = m_isVisible;
            YScale.Visible = m_isVisible;
            YScaleLbl.Visible = m_isVisible;
            XOffset.Visible = m_isVisible;
            XOffsetLbl.Visible = m_isVisible;
            YOffset.Visible = m_isVisible;
            YOffsetLbl.Visible = m_isVisible;

        }

        private void ImageSkyForm_Load(object sender, EventArgs e)
        {
            // Localization runs on Load, after the resource-based text from InitializeComponent
            // has been applied, so its strings replace that text.
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // The finally block makes sure the base control is disposed even if disposing
                    // the designer components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
#pragma warning restore 1591
