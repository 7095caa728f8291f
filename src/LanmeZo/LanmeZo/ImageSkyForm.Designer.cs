namespace LanmeZo
{
    partial class ImageSkyForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.YOffset.DecimalPlaces = 2;
            this.YOffset.Location = new System.Drawing.Point(197, 249);
            this.YOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YOffset.Name = "YOffset";
            this.YOffset.Size = new System.Drawing.Size(60, 20);
            this.YOffset.TabIndex = 37;
            this.YOffset.ValueChanged += new System.EventHandler(this.YOffset_ValueChanged);
            // 
            // YScale
            // 
            this.YScale.DecimalPlaces = 2;
            this.YScale.Location = new System.Drawing.Point(197, 198);
            this.YScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YScale.Name = "YScale";
            this.YScale.Size = new System.Drawing.Size(60, 20);
            this.YScale.TabIndex = 36;
            this.YScale.ValueChanged += new System.EventHandler(this.YScale_ValueChanged);
            // 
            // Bottom
            // 
            this.Bottom.DecimalPlaces = 2;
            this.Bottom.Location = new System.Drawing.Point(197, 196);
            this.Bottom.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Bottom.Name = "Bottom";
            this.Bottom.Size = new System.Drawing.Size(60, 20);
            this.Bottom.TabIndex = 35;
            this.Bottom.ValueChanged += new System.EventHandler(this.Bottom_ValueChanged);
            // 
            // XOffset
            // 
            this.XOffset.DecimalPlaces = 2;
            this.XOffset.Location = new System.Drawing.Point(197, 223);
            this.XOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XOffset.Name = "XOffset";
            this.XOffset.Size = new System.Drawing.Size(60, 20);
            this.XOffset.TabIndex = 40;
            this.XOffset.ValueChanged += new System.EventHandler(this.XOffset_ValueChanged);
            // 
            // XScale
            // 
            this.XScale.DecimalPlaces = 2;
            this.XScale.Location = new System.Drawing.Point(197, 172);
            this.XScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XScale.Name = "XScale";
            this.XScale.Size = new System.Drawing.Size(60, 20);
            this.XScale.TabIndex = 39;
            this.XScale.ValueChanged += new System.EventHandler(this.XScale_ValueChanged);
            // 
            // Top
            // 
            this.Top.DecimalPlaces = 2;
            this.Top.Location = new System.Drawing.Point(197, 170);
            this.Top.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Top.Name = "Top";
            this.Top.Size = new System.Drawing.Size(60, 20);
            this.Top.TabIndex = 38;
            this.Top.ValueChanged += new System.EventHandler(this.Top_ValueChanged);
            // 
            // ImageAz
            // 
            this.ImageAz.DecimalPlaces = 2;
            this.ImageAz.Location = new System.Drawing.Point(56, 269);
            this.ImageAz.Maximum = new decimal(new int[] {
            35999,
            0,
            0,
            131072});
            this.ImageAz.Name = "ImageAz";
            this.ImageAz.Size = new System.Drawing.Size(67, 20);
            this.ImageAz.TabIndex = 34;
            this.ImageAz.ValueChanged += new System.EventHandler(this.ImageAz_ValueChanged);
            // 
            // ImageAzHolder
            // 
            this.ImageAzHolder.Enabled = false;
            this.ImageAzHolder.Location = new System.Drawing.Point(3, 143);
            this.ImageAzHolder.Name = "ImageAzHolder";
            this.ImageAzHolder.Size = new System.Drawing.Size(120, 120);
            this.ImageAzHolder.TabIndex = 33;
            this.ImageAzHolder.Text = "button1";
            this.ImageAzHolder.UseVisualStyleBackColor = true;
            this.ImageAzHolder.Visible = false;
            // 
            // YOffsetLbl
            // 
            this.YOffsetLbl.Location = new System.Drawing.Point(124, 251);
            this.YOffsetLbl.Name = "YOffsetLbl";
            this.YOffsetLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YOffsetLbl.Size = new System.Drawing.Size(67, 18);
            this.YOffsetLbl.TabIndex = 28;
            this.YOffsetLbl.Text = "YOffset:";
            this.YOffsetLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Projection
            // 
            this.Projection.FormattingEnabled = true;
            this.Projection.Items.AddRange(new object[] {
            "Planar",
            "Cylindrical",
            "Spherical"});
            this.Projection.Location = new System.Drawing.Point(136, 143);
            this.Projection.Name = "Projection";
            this.Projection.Size = new System.Drawing.Size(121, 21);
            this.Projection.TabIndex = 26;
            this.Projection.SelectedIndexChanged += new System.EventHandler(this.Projection_SelectedIndexChanged);
            this.Projection.DropDownClosed += new System.EventHandler(this.Projection_DropDownClosed);
            this.Projection.DropDown += new System.EventHandler(this.Projection_DropDown);
            // 
            // YScaleLbl
            // 
            this.YScaleLbl.Location = new System.Drawing.Point(124, 200);
            this.YScaleLbl.Name = "YScaleLbl";
            this.YScaleLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YScaleLbl.Size = new System.Drawing.Size(67, 18);
            this.YScaleLbl.TabIndex = 27;
            this.YScaleLbl.Text = "YScale:";
            this.YScaleLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // XOffsetLbl
            // 
            this.XOffsetLbl.Location = new System.Drawing.Point(124, 225);
            this.XOffsetLbl.Name = "XOffsetLbl";
            this.XOffsetLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.XOffsetLbl.Size = new System.Drawing.Size(67, 18);
            this.XOffsetLbl.TabIndex = 29;
            this.XOffsetLbl.Text = "XOffset:";
            this.XOffsetLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // imageButton
            // 
            this.imageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imageButton.Location = new System.Drawing.Point(3, 3);
            this.imageButton.Name = "imageButton";
            this.imageButton.Size = new System.Drawing.Size(159, 120);
            this.imageButton.TabIndex = 25;
            this.imageButton.UseVisualStyleBackColor = true;
            this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
            // 
            // XScaleLbl
            // 
            this.XScaleLbl.Location = new System.Drawing.Point(124, 174);
            this.XScaleLbl.Name = "XScaleLbl";
            this.XScaleLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.XScaleLbl.Size = new System.Drawing.Size(67, 18);
            this.XScaleLbl.TabIndex = 31;
            this.XScaleLbl.Text = "XScale:";
            this.XScaleLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BottomLbl
            // 
            this.BottomLbl.Location = new System.Drawing.Point(124, 198);
            this.BottomLbl.Name = "BottomLbl";
            this.BottomLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BottomLbl.Size = new System.Drawing.Size(67, 18);
            this.BottomLbl.TabIndex = 30;
            this.BottomLbl.Text = "Bottom:";
            this.BottomLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TopLbl
            // 
            this.TopLbl.Location = new System.Drawing.Point(124, 172);
            this.TopLbl.Name = "TopLbl";
            this.TopLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TopLbl.Size = new System.Drawing.Size(67, 18);
            this.TopLbl.TabIndex = 32;
            this.TopLbl.Text = "Top:";
            this.TopLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // WidthLbl
            // 
            this.WidthLbl.Location = new System.Drawing.Point(124, 225);
            this.WidthLbl.Name = "WidthLbl";
            this.WidthLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.WidthLbl.Size = new System.Drawing.Size(67, 18);
            this.WidthLbl.TabIndex = 30;
            this.WidthLbl.Text = "Width:";
            this.WidthLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Width
            // 
            this.Width.DecimalPlaces = 2;
            this.Width.Location = new System.Drawing.Point(197, 223);
            this.Width.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.Width.Name = "Width";
            this.Width.Size = new System.Drawing.Size(60, 20);
            this.Width.TabIndex = 35;
            this.Width.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.Width.ValueChanged += new System.EventHandler(this.Width_ValueChanged);
            // 
            // ImageSkyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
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
            this.Size = new System.Drawing.Size(260, 294);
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

        #endregion

        public int m_Which;
        public int m_bIgnore;
        public unsafe CCPServices* m_pHost;
        public ArAzDisplay.AzDisplay m_pAzimuthDisplay;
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
    }
}
