using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ArAzDisplay;


namespace LanmeZo
{

public partial class BackgroundForm : System.Windows.Forms.UserControl
{

    public BackgroundForm()
        : base()
    {
        InitializeComponent();
        bIgnore = 0;
    }


    //UserControl overrides dispose to clean up the component list.
    private void DisposeComponents()
    {
        if ((components != null))
        {
            components.Dispose();
        }
    }

	public unsafe void Init(CBackgroundDlg *pBackgroundDlg)
	{
        if (bIgnore != 0)
            return;
        m_pBackgroundDlg = pBackgroundDlg;

        m_pImageAzDisplay = new AzDisplay();
        Point p = ImageAzHolder.Location;
        m_pImageAzDisplay.Location = p;
        m_pImageAzDisplay.Name = "m_pImageAzDisplay";
        System.Drawing.Size s = ImageAzHolder.Size;
        m_pImageAzDisplay.Size = s;
        Color c = Color.FromArgb(255, 255, 255);
        m_pImageAzDisplay.BackColor = c;
        BitmapPanel.Controls.Add(m_pImageAzDisplay);
        m_pImageAzDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(ImageAzDisplay_MouseMove);
        m_pImageAzDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(ImageAzDisplay_MouseDown);	
        m_pImageAzDisplay.MouseEnter += new EventHandler(ImageAzHolder_MouseEnter);
        m_pImageAzDisplay.Cursor = System.Windows.Forms.Cursors.Hand;
        ImageAz.Minimum = new decimal(-180.0);
        ImageAz.Maximum = new decimal(180.0);

        // set up hdr az control
        m_pHdrAzDisplay = new AzDisplay();
        p = HdrAzPlaceHolder.Location;
        m_pHdrAzDisplay.Location = p;
        m_pHdrAzDisplay.Name = "m_pHdrAzDisplay";
        s = HdrAzPlaceHolder.Size;
        m_pHdrAzDisplay.Size = s;
        c = Color.FromArgb(255, 255, 255);
        m_pHdrAzDisplay.BackColor = c;
        HdrPanel.Controls.Add(m_pHdrAzDisplay);

        m_pHdrAzDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(HdrAzDisplay_MouseMove);
        m_pHdrAzDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(HdrAzDisplay_MouseDown);
        m_pHdrAzDisplay.Cursor = System.Windows.Forms.Cursors.Hand;
        HdrAz.Minimum = new decimal(-180.0);
        HdrAz.Maximum = new decimal(180.0);

        toolTip1.SetToolTip(BrowseHdr, "Select HDR Image...");

    }

	public string GetImageFile(string pFileName)
	{
		openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
		openFileDialog1.FilterIndex = 1;
		openFileDialog1.RestoreDirectory = true;
		openFileDialog1.FileName = pFileName;
		if ( openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			return openFileDialog1.FileName;
		else
			return null;
	}


	public void SetImageProjectionControls()
	{
		bool visible = Projection.SelectedIndex != 0;
		m_pImageAzDisplay.Visible = visible;
		ImageAz.Visible = visible;
		visible = Projection.SelectedIndex == 1;
		Top.Visible = visible;
		TopLbl.Visible = visible;
		Bottom.Visible = visible;
		BottomLbl.Visible = visible;

		visible = Projection.SelectedIndex == 0;
		XScale.Visible = visible;
		XScaleLbl.Visible = visible;
		YScale.Visible = visible;
		YScaleLbl.Visible = visible;
		XOffset.Visible = visible;
		XOffsetLbl.Visible = visible;
		YOffset.Visible = visible;
		YOffsetLbl.Visible = visible;
	}

	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;

	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	private void InitializeComponent()
	{
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.BitmapPanel = new System.Windows.Forms.Panel();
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
            this.Type = new System.Windows.Forms.ComboBox();
            this.ColorPanel = new System.Windows.Forms.Panel();
            this.typeDropdown = new System.Windows.Forms.ComboBox();
            this.bottomLabel = new System.Windows.Forms.Label();
            this.bottomColor = new System.Windows.Forms.Button();
            this.middleLabel = new System.Windows.Forms.Label();
            this.middleColor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.topColor = new System.Windows.Forms.Button();
            this.topLabel = new System.Windows.Forms.Label();
            this.topAngle = new System.Windows.Forms.NumericUpDown();
            this.bottomAngle = new System.Windows.Forms.NumericUpDown();
            this.middleAngle = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.HdrPanel = new System.Windows.Forms.Panel();
            this.Mirror = new System.Windows.Forms.CheckBox();
            this.HdrAz = new System.Windows.Forms.NumericUpDown();
            this.BrowseHdr = new System.Windows.Forms.Button();
            this.HdrAzPlaceHolder = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.BitmapPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageAz)).BeginInit();
            this.ColorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleAngle)).BeginInit();
            this.HdrPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HdrAz)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(294, 427);
            this.tabControl1.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Type);
            this.tabPage1.Controls.Add(this.ColorPanel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.HdrPanel);
            this.tabPage1.Controls.Add(this.BitmapPanel);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(286, 401);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Visible Background";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // BitmapPanel
            // 
            this.BitmapPanel.Controls.Add(this.YOffset);
            this.BitmapPanel.Controls.Add(this.YScale);
            this.BitmapPanel.Controls.Add(this.Bottom);
            this.BitmapPanel.Controls.Add(this.XOffset);
            this.BitmapPanel.Controls.Add(this.XScale);
            this.BitmapPanel.Controls.Add(this.Top);
            this.BitmapPanel.Controls.Add(this.ImageAz);
            this.BitmapPanel.Controls.Add(this.ImageAzHolder);
            this.BitmapPanel.Controls.Add(this.YOffsetLbl);
            this.BitmapPanel.Controls.Add(this.Projection);
            this.BitmapPanel.Controls.Add(this.YScaleLbl);
            this.BitmapPanel.Controls.Add(this.XOffsetLbl);
            this.BitmapPanel.Controls.Add(this.imageButton);
            this.BitmapPanel.Controls.Add(this.XScaleLbl);
            this.BitmapPanel.Controls.Add(this.BottomLbl);
            this.BitmapPanel.Controls.Add(this.TopLbl);
            this.BitmapPanel.Location = new System.Drawing.Point(3, 58);
            this.BitmapPanel.Name = "BitmapPanel";
            this.BitmapPanel.Size = new System.Drawing.Size(280, 337);
            this.BitmapPanel.TabIndex = 24;
            this.BitmapPanel.Visible = false;
            // 
            // YOffset
            // 
            this.YOffset.DecimalPlaces = 2;
            this.YOffset.Location = new System.Drawing.Point(217, 264);
            this.YOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YOffset.Name = "YOffset";
            this.YOffset.Size = new System.Drawing.Size(60, 20);
            this.YOffset.TabIndex = 24;
            this.YOffset.ValueChanged += new System.EventHandler(this.YOffset_ValueChanged);
            // 
            // YScale
            // 
            this.YScale.DecimalPlaces = 2;
            this.YScale.Location = new System.Drawing.Point(217, 213);
            this.YScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YScale.Name = "YScale";
            this.YScale.Size = new System.Drawing.Size(60, 20);
            this.YScale.TabIndex = 24;
            this.YScale.ValueChanged += new System.EventHandler(this.YScale_ValueChanged);
            // 
            // Bottom
            // 
            this.Bottom.DecimalPlaces = 2;
            this.Bottom.Location = new System.Drawing.Point(217, 211);
            this.Bottom.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Bottom.Name = "Bottom";
            this.Bottom.Size = new System.Drawing.Size(60, 20);
            this.Bottom.TabIndex = 24;
            this.Bottom.ValueChanged += new System.EventHandler(this.Bottom_ValueChanged);
            // 
            // XOffset
            // 
            this.XOffset.DecimalPlaces = 2;
            this.XOffset.Location = new System.Drawing.Point(217, 238);
            this.XOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XOffset.Name = "XOffset";
            this.XOffset.Size = new System.Drawing.Size(60, 20);
            this.XOffset.TabIndex = 24;
            this.XOffset.ValueChanged += new System.EventHandler(this.XOffset_ValueChanged);
            // 
            // XScale
            // 
            this.XScale.DecimalPlaces = 2;
            this.XScale.Location = new System.Drawing.Point(217, 187);
            this.XScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XScale.Name = "XScale";
            this.XScale.Size = new System.Drawing.Size(60, 20);
            this.XScale.TabIndex = 24;
            this.XScale.ValueChanged += new System.EventHandler(this.XScale_ValueChanged);
            // 
            // Top
            // 
            this.Top.DecimalPlaces = 2;
            this.Top.Location = new System.Drawing.Point(217, 185);
            this.Top.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Top.Name = "Top";
            this.Top.Size = new System.Drawing.Size(60, 20);
            this.Top.TabIndex = 24;
            this.Top.ValueChanged += new System.EventHandler(this.Top_ValueChanged);
            // 
            // ImageAz
            // 
            this.ImageAz.DecimalPlaces = 2;
            this.ImageAz.Location = new System.Drawing.Point(71, 308);
            this.ImageAz.Maximum = new decimal(new int[] {
            35999,
            0,
            0,
            131072});
            this.ImageAz.Name = "ImageAz";
            this.ImageAz.Size = new System.Drawing.Size(67, 20);
            this.ImageAz.TabIndex = 23;
            this.ImageAz.ValueChanged += new System.EventHandler(this.ImageAz_ValueChanged);
            // 
            // ImageAzHolder
            // 
            this.ImageAzHolder.Enabled = false;
            this.ImageAzHolder.Location = new System.Drawing.Point(6, 176);
            this.ImageAzHolder.Name = "ImageAzHolder";
            this.ImageAzHolder.Size = new System.Drawing.Size(132, 126);
            this.ImageAzHolder.TabIndex = 22;
            this.ImageAzHolder.Text = "button1";
            this.ImageAzHolder.UseVisualStyleBackColor = true;
            this.ImageAzHolder.Visible = false;
            this.ImageAzHolder.MouseEnter += new System.EventHandler(this.ImageAzHolder_MouseEnter);
            // 
            // YOffsetLbl
            // 
            this.YOffsetLbl.Location = new System.Drawing.Point(144, 266);
            this.YOffsetLbl.Name = "YOffsetLbl";
            this.YOffsetLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YOffsetLbl.Size = new System.Drawing.Size(67, 18);
            this.YOffsetLbl.TabIndex = 21;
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
            this.Projection.Location = new System.Drawing.Point(156, 146);
            this.Projection.Name = "Projection";
            this.Projection.Size = new System.Drawing.Size(121, 21);
            this.Projection.TabIndex = 12;
            this.Projection.SelectedIndexChanged += new System.EventHandler(this.Projection_SelectedIndexChanged);
            this.Projection.DropDownClosed += new System.EventHandler(this.comboBox1_DropDownClosed);
            this.Projection.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // YScaleLbl
            // 
            this.YScaleLbl.Location = new System.Drawing.Point(144, 215);
            this.YScaleLbl.Name = "YScaleLbl";
            this.YScaleLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YScaleLbl.Size = new System.Drawing.Size(67, 18);
            this.YScaleLbl.TabIndex = 21;
            this.YScaleLbl.Text = "YScale:";
            this.YScaleLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // XOffsetLbl
            // 
            this.XOffsetLbl.Location = new System.Drawing.Point(144, 240);
            this.XOffsetLbl.Name = "XOffsetLbl";
            this.XOffsetLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.XOffsetLbl.Size = new System.Drawing.Size(67, 18);
            this.XOffsetLbl.TabIndex = 21;
            this.XOffsetLbl.Text = "XOffset:";
            this.XOffsetLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // imageButton
            // 
            this.imageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imageButton.Location = new System.Drawing.Point(3, 3);
            this.imageButton.Name = "imageButton";
            this.imageButton.Size = new System.Drawing.Size(159, 120);
            this.imageButton.TabIndex = 11;
            this.imageButton.UseVisualStyleBackColor = true;
            this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
            // 
            // XScaleLbl
            // 
            this.XScaleLbl.Location = new System.Drawing.Point(144, 189);
            this.XScaleLbl.Name = "XScaleLbl";
            this.XScaleLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.XScaleLbl.Size = new System.Drawing.Size(67, 18);
            this.XScaleLbl.TabIndex = 21;
            this.XScaleLbl.Text = "XScale:";
            this.XScaleLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BottomLbl
            // 
            this.BottomLbl.Location = new System.Drawing.Point(144, 213);
            this.BottomLbl.Name = "BottomLbl";
            this.BottomLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BottomLbl.Size = new System.Drawing.Size(67, 18);
            this.BottomLbl.TabIndex = 21;
            this.BottomLbl.Text = "Bottom:";
            this.BottomLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TopLbl
            // 
            this.TopLbl.Location = new System.Drawing.Point(144, 187);
            this.TopLbl.Name = "TopLbl";
            this.TopLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TopLbl.Size = new System.Drawing.Size(67, 18);
            this.TopLbl.TabIndex = 21;
            this.TopLbl.Text = "Top:";
            this.TopLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Type
            // 
            this.Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Type.FormattingEnabled = true;
            this.Type.Items.AddRange(new object[] {
            "Color",
            "Image",
            "HDRi"});
            this.Type.Location = new System.Drawing.Point(161, 6);
            this.Type.Name = "Type";
            this.Type.Size = new System.Drawing.Size(119, 21);
            this.Type.TabIndex = 23;
            this.Type.SelectedIndexChanged += new System.EventHandler(this.Type_SelectedIndexChanged);
            this.Type.DropDownClosed += new System.EventHandler(this.comboBox1_DropDownClosed);
            this.Type.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // ColorPanel
            // 
            this.ColorPanel.Controls.Add(this.typeDropdown);
            this.ColorPanel.Controls.Add(this.bottomLabel);
            this.ColorPanel.Controls.Add(this.bottomColor);
            this.ColorPanel.Controls.Add(this.middleLabel);
            this.ColorPanel.Controls.Add(this.middleColor);
            this.ColorPanel.Controls.Add(this.label1);
            this.ColorPanel.Controls.Add(this.topColor);
            this.ColorPanel.Controls.Add(this.topLabel);
            this.ColorPanel.Controls.Add(this.topAngle);
            this.ColorPanel.Controls.Add(this.bottomAngle);
            this.ColorPanel.Controls.Add(this.middleAngle);
            this.ColorPanel.Location = new System.Drawing.Point(6, 32);
            this.ColorPanel.Name = "ColorPanel";
            this.ColorPanel.Size = new System.Drawing.Size(274, 119);
            this.ColorPanel.TabIndex = 22;
            // 
            // typeDropdown
            // 
            this.typeDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeDropdown.FormattingEnabled = true;
            this.typeDropdown.Items.AddRange(new object[] {
            "Solid Color",
            "Two Color Gradient",
            "Three Color Gradient"});
            this.typeDropdown.Location = new System.Drawing.Point(92, 10);
            this.typeDropdown.Name = "typeDropdown";
            this.typeDropdown.Size = new System.Drawing.Size(170, 21);
            this.typeDropdown.TabIndex = 12;
            this.typeDropdown.SelectedIndexChanged += new System.EventHandler(this.typeDropdown_SelectedIndexChanged);
            this.typeDropdown.DropDownClosed += new System.EventHandler(this.comboBox1_DropDownClosed);
            this.typeDropdown.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // bottomLabel
            // 
            this.bottomLabel.Location = new System.Drawing.Point(50, 91);
            this.bottomLabel.Name = "bottomLabel";
            this.bottomLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bottomLabel.Size = new System.Drawing.Size(85, 23);
            this.bottomLabel.TabIndex = 19;
            this.bottomLabel.Text = "Bottom:";
            this.bottomLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // bottomColor
            // 
            this.bottomColor.Location = new System.Drawing.Point(203, 89);
            this.bottomColor.Name = "bottomColor";
            this.bottomColor.Size = new System.Drawing.Size(59, 20);
            this.bottomColor.TabIndex = 15;
            this.bottomColor.UseVisualStyleBackColor = true;
            this.bottomColor.Click += new System.EventHandler(this.bottomColor_Click);
            // 
            // middleLabel
            // 
            this.middleLabel.Location = new System.Drawing.Point(50, 65);
            this.middleLabel.Name = "middleLabel";
            this.middleLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.middleLabel.Size = new System.Drawing.Size(85, 23);
            this.middleLabel.TabIndex = 20;
            this.middleLabel.Text = "Middle:";
            this.middleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // middleColor
            // 
            this.middleColor.Location = new System.Drawing.Point(203, 63);
            this.middleColor.Name = "middleColor";
            this.middleColor.Size = new System.Drawing.Size(59, 20);
            this.middleColor.TabIndex = 14;
            this.middleColor.UseVisualStyleBackColor = true;
            this.middleColor.Click += new System.EventHandler(this.middleColor_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 13);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(86, 23);
            this.label1.TabIndex = 21;
            this.label1.Text = "Gradient:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // topColor
            // 
            this.topColor.Location = new System.Drawing.Point(203, 37);
            this.topColor.Name = "topColor";
            this.topColor.Size = new System.Drawing.Size(59, 20);
            this.topColor.TabIndex = 13;
            this.topColor.UseVisualStyleBackColor = true;
            this.topColor.Click += new System.EventHandler(this.topColor_Click);
            // 
            // topLabel
            // 
            this.topLabel.Location = new System.Drawing.Point(50, 39);
            this.topLabel.Name = "topLabel";
            this.topLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.topLabel.Size = new System.Drawing.Size(85, 23);
            this.topLabel.TabIndex = 21;
            this.topLabel.Text = "Top:";
            this.topLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // topAngle
            // 
            this.topAngle.DecimalPlaces = 2;
            this.topAngle.Location = new System.Drawing.Point(141, 37);
            this.topAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.topAngle.Name = "topAngle";
            this.topAngle.Size = new System.Drawing.Size(56, 20);
            this.topAngle.TabIndex = 18;
            this.topAngle.ValueChanged += new System.EventHandler(this.topAngle_ValueChanged);
            // 
            // bottomAngle
            // 
            this.bottomAngle.DecimalPlaces = 2;
            this.bottomAngle.Location = new System.Drawing.Point(141, 89);
            this.bottomAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.bottomAngle.Name = "bottomAngle";
            this.bottomAngle.Size = new System.Drawing.Size(56, 20);
            this.bottomAngle.TabIndex = 16;
            this.bottomAngle.ValueChanged += new System.EventHandler(this.bottomAngle_ValueChanged);
            // 
            // middleAngle
            // 
            this.middleAngle.DecimalPlaces = 2;
            this.middleAngle.Location = new System.Drawing.Point(141, 63);
            this.middleAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.middleAngle.Name = "middleAngle";
            this.middleAngle.Size = new System.Drawing.Size(56, 20);
            this.middleAngle.TabIndex = 17;
            this.middleAngle.ValueChanged += new System.EventHandler(this.middleAngle_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(18, 9);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(135, 23);
            this.label2.TabIndex = 21;
            this.label2.Text = "Background Type:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // HdrPanel
            // 
            this.HdrPanel.Controls.Add(this.Mirror);
            this.HdrPanel.Controls.Add(this.HdrAz);
            this.HdrPanel.Controls.Add(this.BrowseHdr);
            this.HdrPanel.Controls.Add(this.HdrAzPlaceHolder);
            this.HdrPanel.Location = new System.Drawing.Point(3, 38);
            this.HdrPanel.Name = "HdrPanel";
            this.HdrPanel.Size = new System.Drawing.Size(283, 354);
            this.HdrPanel.TabIndex = 25;
            // 
            // Mirror
            // 
            this.Mirror.AutoSize = true;
            this.Mirror.Location = new System.Drawing.Point(3, 288);
            this.Mirror.Name = "Mirror";
            this.Mirror.Size = new System.Drawing.Size(164, 17);
            this.Mirror.TabIndex = 24;
            this.Mirror.Text = "Don\'t Reverse Left and Right";
            this.Mirror.UseVisualStyleBackColor = true;
            // 
            // HdrAz
            // 
            this.HdrAz.DecimalPlaces = 2;
            this.HdrAz.Location = new System.Drawing.Point(71, 262);
            this.HdrAz.Name = "HdrAz";
            this.HdrAz.Size = new System.Drawing.Size(66, 20);
            this.HdrAz.TabIndex = 23;
            this.HdrAz.ValueChanged += new System.EventHandler(this.HdrAz_ValueChanged);
            // 
            // BrowseHdr
            // 
            this.BrowseHdr.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BrowseHdr.Location = new System.Drawing.Point(6, 10);
            this.BrowseHdr.Name = "BrowseHdr";
            this.BrowseHdr.Size = new System.Drawing.Size(271, 112);
            this.BrowseHdr.TabIndex = 10;
            this.BrowseHdr.UseVisualStyleBackColor = true;
            this.BrowseHdr.Click += new System.EventHandler(this.BrowseHdr_Click);
            // 
            // HdrAzPlaceHolder
            // 
            this.HdrAzPlaceHolder.Enabled = false;
            this.HdrAzPlaceHolder.Location = new System.Drawing.Point(6, 129);
            this.HdrAzPlaceHolder.Name = "HdrAzPlaceHolder";
            this.HdrAzPlaceHolder.Size = new System.Drawing.Size(132, 126);
            this.HdrAzPlaceHolder.TabIndex = 22;
            this.HdrAzPlaceHolder.Text = "button1";
            this.HdrAzPlaceHolder.UseVisualStyleBackColor = true;
            this.HdrAzPlaceHolder.Visible = false;
            this.HdrAzPlaceHolder.MouseEnter += new System.EventHandler(this.ImageAzHolder_MouseEnter);
            // 
            // BackgroundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "BackgroundForm";
            this.Size = new System.Drawing.Size(294, 433);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.BitmapPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageAz)).EndInit();
            this.ColorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.topAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleAngle)).EndInit();
            this.HdrPanel.ResumeLayout(false);
            this.HdrPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HdrAz)).EndInit();
            this.ResumeLayout(false);

	}

	private System.Windows.Forms.OpenFileDialog openFileDialog1;
	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.Label bottomLabel;
	private System.Windows.Forms.Label middleLabel;
	private System.Windows.Forms.Label topLabel;
	public System.Windows.Forms.NumericUpDown bottomAngle;
	public System.Windows.Forms.NumericUpDown middleAngle;
	public System.Windows.Forms.NumericUpDown topAngle;
	public System.Windows.Forms.Button topColor;
	public System.Windows.Forms.Button middleColor;
	public System.Windows.Forms.Button bottomColor;
	public System.Windows.Forms.ComboBox typeDropdown;
	public System.Windows.Forms.Button imageButton;
	private System.Windows.Forms.Panel ColorPanel;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ComboBox Type;
	private System.Windows.Forms.Panel BitmapPanel;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.ComboBox Projection;
	private System.Windows.Forms.Label TopLbl;
	private System.Windows.Forms.Panel HdrPanel;
	private System.Windows.Forms.Button BrowseHdr;
	private System.Windows.Forms.Button ImageAzHolder;
	private System.Windows.Forms.NumericUpDown ImageAz;
	private System.Windows.Forms.NumericUpDown Top;
	private System.Windows.Forms.NumericUpDown Bottom;
	private System.Windows.Forms.Label BottomLbl;
	private System.Windows.Forms.Button HdrAzPlaceHolder;
	private System.Windows.Forms.NumericUpDown HdrAz;
	private System.Windows.Forms.CheckBox Mirror;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.NumericUpDown YScale;
	private System.Windows.Forms.NumericUpDown XScale;
	private System.Windows.Forms.Label YScaleLbl;
	private System.Windows.Forms.Label XScaleLbl;
	private System.Windows.Forms.NumericUpDown YOffset;
	private System.Windows.Forms.NumericUpDown XOffset;
	private System.Windows.Forms.Label YOffsetLbl;
	private System.Windows.Forms.Label XOffsetLbl;

#region Img Az Stuff

void ImageAzDisplay_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
{
    if (e.Button == System.Windows.Forms.MouseButtons.Left)
    {
        System.Drawing.Rectangle rc = m_pImageAzDisplay.ClientRectangle;
        int width2 = rc.Width >> 1; // model center
        int cxClient = rc.Width >> 1;
        int x = e.X - width2;
        int y = cxClient - e.Y;
        ImageAz.Value = (decimal)(Module1.atan2(x, y) * 180 / 3.141593);
    }
}

void ImageAzDisplay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
    if (e.Button == System.Windows.Forms.MouseButtons.Left)
    {
        System.Drawing.Rectangle rc = m_pImageAzDisplay.ClientRectangle;
        int width2 = rc.Width >> 1; // model center
        int cxClient = rc.Width >> 1;
        int x = e.X - width2;
        int y = cxClient - e.Y;
        ImageAz.Value = (decimal)(Module1.atan2(x, y) * 180 / 3.141593);
    }
}
#endregion
#region Hdr Az Stuff

void HdrAzDisplay_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
{
    if (e.Button == System.Windows.Forms.MouseButtons.Left)
    {
        System.Drawing.Rectangle rc = m_pHdrAzDisplay.ClientRectangle;
        int width2 = rc.Width >> 1; // model center
        int cxClient = rc.Width >> 1;
        int x = e.X - width2;
        int y = cxClient - e.Y;
        HdrAz.Value = (decimal)(Module1.atan2(x, y) * 180 / 3.141593);
    }
}

void HdrAzDisplay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
    if (e.Button == System.Windows.Forms.MouseButtons.Left)
    {
        System.Drawing.Rectangle rc = m_pHdrAzDisplay.ClientRectangle;
        int width2 = rc.Width >> 1; // model center
        int cxClient = rc.Width >> 1;
        int x = e.X - width2;
        int y = cxClient - e.Y;
        HdrAz.Value = (decimal)(Module1.atan2(x, y) * 180 / 3.141593);
    }
}

private void SkyIntensity_ValueChanged(object sender, System.EventArgs e)
{
}
private void ImageAzHolder_MouseEnter(object sender, System.EventArgs e)
{
}

#endregion

	protected override void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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


}
}
