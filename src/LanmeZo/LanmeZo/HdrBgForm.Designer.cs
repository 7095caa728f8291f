namespace LanmeZo
{
    partial class HdrBgForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeZo.HdrBgForm));
            this.Projection = new System.Windows.Forms.ComboBox();
            this.BrowseHdr = new System.Windows.Forms.Button();
            this.HdrRotation = new System.Windows.Forms.NumericUpDown();
            this.azPlaceHolder = new System.Windows.Forms.PictureBox();
            this.YScale = new System.Windows.Forms.NumericUpDown();
            this.XScale = new System.Windows.Forms.NumericUpDown();
            this.TopLbl = new System.Windows.Forms.Label();
            this.BottomLbl = new System.Windows.Forms.Label();
            this.XScaleLbl = new System.Windows.Forms.Label();
            this.WidthLbl = new System.Windows.Forms.Label();
            this.XOffsetLbl = new System.Windows.Forms.Label();
            this.YScaleLbl = new System.Windows.Forms.Label();
            this.YOffsetLbl = new System.Windows.Forms.Label();
            this.Top = new System.Windows.Forms.NumericUpDown();
            this.XOffset = new System.Windows.Forms.NumericUpDown();
            this.Bottom = new System.Windows.Forms.NumericUpDown();
            this.Width = new System.Windows.Forms.NumericUpDown();
            this.YOffset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.HdrBlur = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.HdrRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.azPlaceHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HdrBlur)).BeginInit();
            this.SuspendLayout();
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
            // BrowseHdr
            // 
            resources.ApplyResources(this.BrowseHdr, "BrowseHdr");
            this.BrowseHdr.Name = "BrowseHdr";
            this.BrowseHdr.UseVisualStyleBackColor = true;
            this.BrowseHdr.Click += new System.EventHandler(this.BrowseHdr_Click);
            // 
            // HdrRotation
            // 
            this.HdrRotation.DecimalPlaces = 2;
            resources.ApplyResources(this.HdrRotation, "HdrRotation");
            this.HdrRotation.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.HdrRotation.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.HdrRotation.Name = "HdrRotation";
            this.HdrRotation.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.HdrRotation.ValueChanged += new System.EventHandler(this.HdrRotation_ValueChanged);
            // 
            // azPlaceHolder
            // 
            resources.ApplyResources(this.azPlaceHolder, "azPlaceHolder");
            this.azPlaceHolder.Name = "azPlaceHolder";
            this.azPlaceHolder.TabStop = false;
            // 
            // YScale
            // 
            this.YScale.DecimalPlaces = 2;
            resources.ApplyResources(this.YScale, "YScale");
            this.YScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YScale.Name = "YScale";
            this.YScale.ValueChanged += new System.EventHandler(this.YScale_ValueChanged);
            // 
            // XScale
            // 
            this.XScale.DecimalPlaces = 2;
            resources.ApplyResources(this.XScale, "XScale");
            this.XScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XScale.Name = "XScale";
            this.XScale.ValueChanged += new System.EventHandler(this.XScale_ValueChanged);
            // 
            // TopLbl
            // 
            resources.ApplyResources(this.TopLbl, "TopLbl");
            this.TopLbl.Name = "TopLbl";
            // 
            // BottomLbl
            // 
            resources.ApplyResources(this.BottomLbl, "BottomLbl");
            this.BottomLbl.Name = "BottomLbl";
            // 
            // XScaleLbl
            // 
            resources.ApplyResources(this.XScaleLbl, "XScaleLbl");
            this.XScaleLbl.Name = "XScaleLbl";
            // 
            // WidthLbl
            // 
            resources.ApplyResources(this.WidthLbl, "WidthLbl");
            this.WidthLbl.Name = "WidthLbl";
            // 
            // XOffsetLbl
            // 
            resources.ApplyResources(this.XOffsetLbl, "XOffsetLbl");
            this.XOffsetLbl.Name = "XOffsetLbl";
            // 
            // YScaleLbl
            // 
            resources.ApplyResources(this.YScaleLbl, "YScaleLbl");
            this.YScaleLbl.Name = "YScaleLbl";
            // 
            // YOffsetLbl
            // 
            resources.ApplyResources(this.YOffsetLbl, "YOffsetLbl");
            this.YOffsetLbl.Name = "YOffsetLbl";
            // 
            // Top
            // 
            this.Top.DecimalPlaces = 2;
            resources.ApplyResources(this.Top, "Top");
            this.Top.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Top.Name = "Top";
            this.Top.ValueChanged += new System.EventHandler(this.Top_ValueChanged);
            // 
            // XOffset
            // 
            this.XOffset.DecimalPlaces = 2;
            resources.ApplyResources(this.XOffset, "XOffset");
            this.XOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XOffset.Name = "XOffset";
            this.XOffset.ValueChanged += new System.EventHandler(this.XOffset_ValueChanged);
            // 
            // Bottom
            // 
            this.Bottom.DecimalPlaces = 2;
            resources.ApplyResources(this.Bottom, "Bottom");
            this.Bottom.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Bottom.Name = "Bottom";
            this.Bottom.ValueChanged += new System.EventHandler(this.Bottom_ValueChanged);
            // 
            // Width
            // 
            this.Width.DecimalPlaces = 2;
            resources.ApplyResources(this.Width, "Width");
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
            // YOffset
            // 
            this.YOffset.DecimalPlaces = 2;
            resources.ApplyResources(this.YOffset, "YOffset");
            this.YOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YOffset.Name = "YOffset";
            this.YOffset.ValueChanged += new System.EventHandler(this.YOffset_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // HdrBlur
            // 
            this.HdrBlur.DecimalPlaces = 3;
            this.HdrBlur.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.HdrBlur, "HdrBlur");
            this.HdrBlur.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HdrBlur.Name = "HdrBlur";
            this.HdrBlur.ValueChanged += new System.EventHandler(this.HdrBlur_ValueChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.YOffset);
            this.Controls.Add(this.Projection);
            this.Controls.Add(this.Width);
            this.Controls.Add(this.BrowseHdr);
            this.Controls.Add(this.Bottom);
            this.Controls.Add(this.azPlaceHolder);
            this.Controls.Add(this.XOffset);
            this.Controls.Add(this.HdrRotation);
            this.Controls.Add(this.HdrBlur);
            this.Controls.Add(this.Top);
            this.Controls.Add(this.YScale);
            this.Controls.Add(this.YOffsetLbl);
            this.Controls.Add(this.XScale);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TopLbl);
            this.Controls.Add(this.YScaleLbl);
            this.Controls.Add(this.BottomLbl);
            this.Controls.Add(this.XOffsetLbl);
            this.Controls.Add(this.XScaleLbl);
            this.Controls.Add(this.WidthLbl);
            this.Name = "HdrBgForm";
            this.Load += new System.EventHandler(this.HdrBgForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.HdrRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.azPlaceHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HdrBlur)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox Projection;
        private System.Windows.Forms.Button BrowseHdr;
        private System.Windows.Forms.NumericUpDown HdrRotation;
        private System.Windows.Forms.PictureBox azPlaceHolder;
        private System.Windows.Forms.NumericUpDown YScale;
        private System.Windows.Forms.NumericUpDown XScale;
        private System.Windows.Forms.Label TopLbl;
        private System.Windows.Forms.Label BottomLbl;
        private System.Windows.Forms.Label XScaleLbl;
        private System.Windows.Forms.Label WidthLbl;
        private System.Windows.Forms.Label XOffsetLbl;
        private System.Windows.Forms.Label YScaleLbl;
        private System.Windows.Forms.Label YOffsetLbl;
        private new System.Windows.Forms.NumericUpDown Top;
        private System.Windows.Forms.NumericUpDown XOffset;
        private new System.Windows.Forms.NumericUpDown Bottom;
        private new System.Windows.Forms.NumericUpDown Width;
        private System.Windows.Forms.NumericUpDown YOffset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown HdrBlur;
    }
}
