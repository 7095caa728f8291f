/*
 * A WinForms user control that shows and edits the current host document's render settings: the
 * output size mode (viewport, pixels or print), pixel counts, bounce limits, lights per pass,
 * blurry reflections and depth of field, plus the ground plane and a button that attaches plant
 * files to selected objects. Reset copies document values into the controls while m_bIgnore is 1,
 * so the change handlers, which write back to Doc, skip those programmatic updates. After that,
 * the handlers write user edits straight through. EnableSizeControls and
 * EnableDepthOfFieldControls grey out controls that do not apply to the stored mode or depth
 * value. Left-dragging the inner panel scrolls it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class RenderSettings : System.Windows.Forms.UserControl
    {
	    private System.Windows.Forms.Panel panel1;
	    private System.Windows.Forms.NumericUpDown totalPixels;
	    private System.Windows.Forms.Label pixelWidthLabel;
	    private System.Windows.Forms.RadioButton radioPrint;
	    private System.Windows.Forms.Label pageWidthLabel;
	    private System.Windows.Forms.Label pixelHeightLabel;
	    private System.Windows.Forms.Label pageUnitsLabel;
	    private System.Windows.Forms.NumericUpDown pageWidth;
	    private System.Windows.Forms.RadioButton radioViewport;
	    private System.Windows.Forms.Label totalPixelsLabel;
	    private System.Windows.Forms.Label pageHeightLabel;
	    private System.Windows.Forms.NumericUpDown pageHeight;
	    private System.Windows.Forms.NumericUpDown pageDensity;
	    private System.Windows.Forms.NumericUpDown pixelHeight;
	    private System.Windows.Forms.ComboBox pageUnits;
	    private System.Windows.Forms.RadioButton radioPixels;
	    private System.Windows.Forms.NumericUpDown pixelWidth;
	    private System.Windows.Forms.Label pageDensityLabel;
	    private System.Windows.Forms.NumericUpDown ReflectiveBounces;
	    private System.Windows.Forms.NumericUpDown RefractiveBounces;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.CheckBox checkBlurryReflections;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.Label label4;
	    private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.Label label5;
	    private System.Windows.Forms.CheckBox gpCheck;
	    private System.Windows.Forms.ToolTip toolTip1;
	    private System.Windows.Forms.CheckBox checkUseObjectColors;
	    private System.Windows.Forms.CheckBox checkUseMaterials;
	    private System.Windows.Forms.NumericUpDown DepthOfField;
	    private System.Windows.Forms.Label label6;
	    private System.Windows.Forms.Button PickDistance;
	    private System.Windows.Forms.NumericUpDown FocalDistance;
	    private System.Windows.Forms.Label FocalDistanceLabel;
        private System.Windows.Forms.NumericUpDown LightsPerPass;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button addPlant;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private IContainer components;

        public unsafe CRenderSettingsDlg* DialogHandle;
		/// <summary>
		/// Nonzero while controls are filled programmatically. Every value handler checks it before
		/// touching Doc, so setup and Reset do not echo values back into the document.
		/// </summary>
		public int m_bIgnore;

		public RenderSettings()
        {
			// InitializeComponent runs with m_bIgnore at 1, so any change event raised during
			// setup returns before reading Doc.
			try
            {
			    m_bIgnore = 1;
			    InitializeComponent();
			    m_bIgnore = 0;
            }
            catch
            {
                // Releases whatever the base control already allocated before the exception
                // propagates to the caller.
                base.Dispose(true);
                throw;
            }
		}

		/// <summary>
		/// Disposes the designer's component container, which owns toolTip1 because it was
		/// constructed with this.components.
		/// </summary>
		void  crm()
        {
			if ((components != null))
            {
				IDisposable tempVar = components;
                if (tempVar != null)
                    tempVar.Dispose();
			}
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.addPlant = new System.Windows.Forms.Button();
            this.PickDistance = new System.Windows.Forms.Button();
            this.checkUseObjectColors = new System.Windows.Forms.CheckBox();
            this.checkUseMaterials = new System.Windows.Forms.CheckBox();
            this.gpCheck = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.totalPixels = new System.Windows.Forms.NumericUpDown();
            this.pixelWidthLabel = new System.Windows.Forms.Label();
            this.radioPrint = new System.Windows.Forms.RadioButton();
            this.pageWidthLabel = new System.Windows.Forms.Label();
            this.pixelHeightLabel = new System.Windows.Forms.Label();
            this.pageUnitsLabel = new System.Windows.Forms.Label();
            this.pageWidth = new System.Windows.Forms.NumericUpDown();
            this.radioViewport = new System.Windows.Forms.RadioButton();
            this.totalPixelsLabel = new System.Windows.Forms.Label();
            this.pageHeightLabel = new System.Windows.Forms.Label();
            this.pageHeight = new System.Windows.Forms.NumericUpDown();
            this.pageDensity = new System.Windows.Forms.NumericUpDown();
            this.pixelHeight = new System.Windows.Forms.NumericUpDown();
            this.pageUnits = new System.Windows.Forms.ComboBox();
            this.radioPixels = new System.Windows.Forms.RadioButton();
            this.pixelWidth = new System.Windows.Forms.NumericUpDown();
            this.pageDensityLabel = new System.Windows.Forms.Label();
            this.FocalDistance = new System.Windows.Forms.NumericUpDown();
            this.DepthOfField = new System.Windows.Forms.NumericUpDown();
            this.ReflectiveBounces = new System.Windows.Forms.NumericUpDown();
            this.FocalDistanceLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LightsPerPass = new System.Windows.Forms.NumericUpDown();
            this.RefractiveBounces = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBlurryReflections = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalPixels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FocalDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOfField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectiveBounces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightsPerPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefractiveBounces)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.addPlant);
            this.panel1.Controls.Add(this.PickDistance);
            this.panel1.Controls.Add(this.checkUseObjectColors);
            this.panel1.Controls.Add(this.checkUseMaterials);
            this.panel1.Controls.Add(this.gpCheck);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.totalPixels);
            this.panel1.Controls.Add(this.pixelWidthLabel);
            this.panel1.Controls.Add(this.radioPrint);
            this.panel1.Controls.Add(this.pageWidthLabel);
            this.panel1.Controls.Add(this.pixelHeightLabel);
            this.panel1.Controls.Add(this.pageUnitsLabel);
            this.panel1.Controls.Add(this.pageWidth);
            this.panel1.Controls.Add(this.radioViewport);
            this.panel1.Controls.Add(this.totalPixelsLabel);
            this.panel1.Controls.Add(this.pageHeightLabel);
            this.panel1.Controls.Add(this.pageHeight);
            this.panel1.Controls.Add(this.pageDensity);
            this.panel1.Controls.Add(this.pixelHeight);
            this.panel1.Controls.Add(this.pageUnits);
            this.panel1.Controls.Add(this.radioPixels);
            this.panel1.Controls.Add(this.pixelWidth);
            this.panel1.Controls.Add(this.pageDensityLabel);
            this.panel1.Controls.Add(this.FocalDistance);
            this.panel1.Controls.Add(this.DepthOfField);
            this.panel1.Controls.Add(this.ReflectiveBounces);
            this.panel1.Controls.Add(this.FocalDistanceLabel);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.LightsPerPass);
            this.panel1.Controls.Add(this.RefractiveBounces);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.checkBlurryReflections);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(2, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 437);
            this.panel1.TabIndex = 7;
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // addPlant
            // 
            this.addPlant.Location = new System.Drawing.Point(22, 449);
            this.addPlant.Name = "addPlant";
            this.addPlant.Size = new System.Drawing.Size(117, 23);
            this.addPlant.TabIndex = 33;
            this.addPlant.Text = "Add a Plant...";
            this.addPlant.UseVisualStyleBackColor = true;
            this.addPlant.Click += new System.EventHandler(this.addPlant_Click);
            // 
            // PickDistance
            // 
            this.PickDistance.Enabled = false;
            this.PickDistance.Location = new System.Drawing.Point(254, 541);
            this.PickDistance.Name = "PickDistance";
            this.PickDistance.Size = new System.Drawing.Size(27, 23);
            this.PickDistance.TabIndex = 32;
            this.PickDistance.Text = ">";
            this.PickDistance.UseVisualStyleBackColor = true;
            this.PickDistance.Click += new System.EventHandler(this.PickDistance_Click);
            // 
            // checkUseObjectColors
            // 
            this.checkUseObjectColors.AutoSize = true;
            this.checkUseObjectColors.Location = new System.Drawing.Point(21, 400);
            this.checkUseObjectColors.Name = "checkUseObjectColors";
            this.checkUseObjectColors.Size = new System.Drawing.Size(111, 17);
            this.checkUseObjectColors.TabIndex = 31;
            this.checkUseObjectColors.Text = "Use Object Colors";
            this.checkUseObjectColors.UseVisualStyleBackColor = true;
            this.checkUseObjectColors.CheckedChanged += new System.EventHandler(this.checkUseObjectColors_CheckedChanged);
            // 
            // checkUseMaterials
            // 
            this.checkUseMaterials.AutoSize = true;
            this.checkUseMaterials.Location = new System.Drawing.Point(21, 377);
            this.checkUseMaterials.Name = "checkUseMaterials";
            this.checkUseMaterials.Size = new System.Drawing.Size(90, 17);
            this.checkUseMaterials.TabIndex = 31;
            this.checkUseMaterials.Text = "Use Materials";
            this.checkUseMaterials.UseVisualStyleBackColor = true;
            this.checkUseMaterials.CheckedChanged += new System.EventHandler(this.checkUseMaterials_CheckedChanged);
            // 
            // gpCheck
            // 
            this.gpCheck.AutoSize = true;
            this.gpCheck.Location = new System.Drawing.Point(22, 478);
            this.gpCheck.Name = "gpCheck";
            this.gpCheck.Size = new System.Drawing.Size(91, 17);
            this.gpCheck.TabIndex = 31;
            this.gpCheck.Text = "Ground Plane";
            this.gpCheck.UseVisualStyleBackColor = true;
            this.gpCheck.CheckedChanged += new System.EventHandler(this.gpCheck_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            this.label5.Location = new System.Drawing.Point(4, 428);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Special FX";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DarkBlue;
            this.label4.Location = new System.Drawing.Point(4, 247);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Settings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Resolution";
            // 
            // totalPixels
            // 
            this.totalPixels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.totalPixels.Increment = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.totalPixels.Location = new System.Drawing.Point(197, 47);
            this.totalPixels.Maximum = new decimal(new int[] {
            30000000,
            0,
            0,
            0});
            this.totalPixels.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.totalPixels.Name = "totalPixels";
            this.totalPixels.Size = new System.Drawing.Size(83, 20);
            this.totalPixels.TabIndex = 15;
            this.totalPixels.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.totalPixels.ValueChanged += new System.EventHandler(this.totalPixels_ValueChanged);
            // 
            // pixelWidthLabel
            // 
            this.pixelWidthLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pixelWidthLabel.Enabled = false;
            this.pixelWidthLabel.Location = new System.Drawing.Point(4, 105);
            this.pixelWidthLabel.Name = "pixelWidthLabel";
            this.pixelWidthLabel.Size = new System.Drawing.Size(66, 23);
            this.pixelWidthLabel.TabIndex = 20;
            this.pixelWidthLabel.Text = "Width:";
            this.pixelWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioPrint
            // 
            this.radioPrint.AutoSize = true;
            this.radioPrint.Location = new System.Drawing.Point(14, 139);
            this.radioPrint.Name = "radioPrint";
            this.radioPrint.Size = new System.Drawing.Size(46, 17);
            this.radioPrint.TabIndex = 14;
            this.radioPrint.TabStop = true;
            this.radioPrint.Text = "Print";
            this.radioPrint.UseVisualStyleBackColor = true;
            this.radioPrint.CheckedChanged += new System.EventHandler(this.radioPrint_CheckedChanged);
            // 
            // pageWidthLabel
            // 
            this.pageWidthLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageWidthLabel.Location = new System.Drawing.Point(4, 187);
            this.pageWidthLabel.Name = "pageWidthLabel";
            this.pageWidthLabel.Size = new System.Drawing.Size(66, 23);
            this.pageWidthLabel.TabIndex = 19;
            this.pageWidthLabel.Text = "Width:";
            this.pageWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pixelHeightLabel
            // 
            this.pixelHeightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pixelHeightLabel.Enabled = false;
            this.pixelHeightLabel.Location = new System.Drawing.Point(146, 104);
            this.pixelHeightLabel.Name = "pixelHeightLabel";
            this.pixelHeightLabel.Size = new System.Drawing.Size(66, 23);
            this.pixelHeightLabel.TabIndex = 21;
            this.pixelHeightLabel.Text = "Height:";
            this.pixelHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pageUnitsLabel
            // 
            this.pageUnitsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageUnitsLabel.Location = new System.Drawing.Point(92, 160);
            this.pageUnitsLabel.Name = "pageUnitsLabel";
            this.pageUnitsLabel.Size = new System.Drawing.Size(80, 23);
            this.pageUnitsLabel.TabIndex = 22;
            this.pageUnitsLabel.Text = "Units:";
            this.pageUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pageWidth
            // 
            this.pageWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageWidth.Location = new System.Drawing.Point(76, 187);
            this.pageWidth.Name = "pageWidth";
            this.pageWidth.Size = new System.Drawing.Size(63, 20);
            this.pageWidth.TabIndex = 23;
            // 
            // radioViewport
            // 
            this.radioViewport.AutoSize = true;
            this.radioViewport.Location = new System.Drawing.Point(14, 34);
            this.radioViewport.Name = "radioViewport";
            this.radioViewport.Size = new System.Drawing.Size(66, 17);
            this.radioViewport.TabIndex = 13;
            this.radioViewport.TabStop = true;
            this.radioViewport.Text = "Viewport";
            this.radioViewport.UseVisualStyleBackColor = true;
            this.radioViewport.CheckedChanged += new System.EventHandler(this.radioViewport_CheckedChanged);
            // 
            // totalPixelsLabel
            // 
            this.totalPixelsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.totalPixelsLabel.Location = new System.Drawing.Point(71, 44);
            this.totalPixelsLabel.Name = "totalPixelsLabel";
            this.totalPixelsLabel.Size = new System.Drawing.Size(115, 23);
            this.totalPixelsLabel.TabIndex = 17;
            this.totalPixelsLabel.Text = "Total Pixels:";
            this.totalPixelsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pageHeightLabel
            // 
            this.pageHeightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageHeightLabel.Location = new System.Drawing.Point(145, 186);
            this.pageHeightLabel.Name = "pageHeightLabel";
            this.pageHeightLabel.Size = new System.Drawing.Size(66, 23);
            this.pageHeightLabel.TabIndex = 18;
            this.pageHeightLabel.Text = "Height:";
            this.pageHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pageHeight
            // 
            this.pageHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageHeight.Location = new System.Drawing.Point(217, 186);
            this.pageHeight.Name = "pageHeight";
            this.pageHeight.Size = new System.Drawing.Size(63, 20);
            this.pageHeight.TabIndex = 26;
            // 
            // pageDensity
            // 
            this.pageDensity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageDensity.Location = new System.Drawing.Point(76, 213);
            this.pageDensity.Name = "pageDensity";
            this.pageDensity.Size = new System.Drawing.Size(63, 20);
            this.pageDensity.TabIndex = 25;
            // 
            // pixelHeight
            // 
            this.pixelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pixelHeight.Enabled = false;
            this.pixelHeight.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pixelHeight.Location = new System.Drawing.Point(218, 104);
            this.pixelHeight.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.pixelHeight.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelHeight.Name = "pixelHeight";
            this.pixelHeight.Size = new System.Drawing.Size(63, 20);
            this.pixelHeight.TabIndex = 27;
            this.pixelHeight.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelHeight.ValueChanged += new System.EventHandler(this.pixelHeight_ValueChanged);
            // 
            // pageUnits
            // 
            this.pageUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageUnits.FormattingEnabled = true;
            this.pageUnits.Location = new System.Drawing.Point(178, 159);
            this.pageUnits.Name = "pageUnits";
            this.pageUnits.Size = new System.Drawing.Size(102, 21);
            this.pageUnits.TabIndex = 28;
            // 
            // radioPixels
            // 
            this.radioPixels.AutoSize = true;
            this.radioPixels.Location = new System.Drawing.Point(14, 81);
            this.radioPixels.Name = "radioPixels";
            this.radioPixels.Size = new System.Drawing.Size(52, 17);
            this.radioPixels.TabIndex = 12;
            this.radioPixels.TabStop = true;
            this.radioPixels.Text = "Pixels";
            this.radioPixels.UseVisualStyleBackColor = true;
            this.radioPixels.CheckedChanged += new System.EventHandler(this.radioPixels_CheckedChanged);
            // 
            // pixelWidth
            // 
            this.pixelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pixelWidth.Enabled = false;
            this.pixelWidth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pixelWidth.Location = new System.Drawing.Point(76, 105);
            this.pixelWidth.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.pixelWidth.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelWidth.Name = "pixelWidth";
            this.pixelWidth.Size = new System.Drawing.Size(63, 20);
            this.pixelWidth.TabIndex = 24;
            this.pixelWidth.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelWidth.ValueChanged += new System.EventHandler(this.pixelWidth_ValueChanged);
            // 
            // pageDensityLabel
            // 
            this.pageDensityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageDensityLabel.Location = new System.Drawing.Point(4, 213);
            this.pageDensityLabel.Name = "pageDensityLabel";
            this.pageDensityLabel.Size = new System.Drawing.Size(66, 23);
            this.pageDensityLabel.TabIndex = 16;
            this.pageDensityLabel.Text = "Density:";
            this.pageDensityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FocalDistance
            // 
            this.FocalDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FocalDistance.DecimalPlaces = 2;
            this.FocalDistance.Enabled = false;
            this.FocalDistance.Location = new System.Drawing.Point(160, 542);
            this.FocalDistance.Name = "FocalDistance";
            this.FocalDistance.Size = new System.Drawing.Size(88, 20);
            this.FocalDistance.TabIndex = 10;
            this.FocalDistance.ValueChanged += new System.EventHandler(this.FocalDistance_ValueChanged);
            // 
            // DepthOfField
            // 
            this.DepthOfField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DepthOfField.DecimalPlaces = 2;
            this.DepthOfField.Location = new System.Drawing.Point(217, 518);
            this.DepthOfField.Name = "DepthOfField";
            this.DepthOfField.Size = new System.Drawing.Size(64, 20);
            this.DepthOfField.TabIndex = 10;
            this.DepthOfField.ValueChanged += new System.EventHandler(this.DepthOfField_ValueChanged);
            // 
            // ReflectiveBounces
            // 
            this.ReflectiveBounces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectiveBounces.Location = new System.Drawing.Point(218, 267);
            this.ReflectiveBounces.Name = "ReflectiveBounces";
            this.ReflectiveBounces.Size = new System.Drawing.Size(63, 20);
            this.ReflectiveBounces.TabIndex = 10;
            this.ReflectiveBounces.ValueChanged += new System.EventHandler(this.ReflectiveBounces_ValueChanged);
            // 
            // FocalDistanceLabel
            // 
            this.FocalDistanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FocalDistanceLabel.Enabled = false;
            this.FocalDistanceLabel.Location = new System.Drawing.Point(4, 539);
            this.FocalDistanceLabel.Name = "FocalDistanceLabel";
            this.FocalDistanceLabel.Size = new System.Drawing.Size(150, 23);
            this.FocalDistanceLabel.TabIndex = 9;
            this.FocalDistanceLabel.Text = "Focal Distance:";
            this.FocalDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(16, 515);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(170, 23);
            this.label6.TabIndex = 9;
            this.label6.Text = "Depth Of Field:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LightsPerPass
            // 
            this.LightsPerPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LightsPerPass.Location = new System.Drawing.Point(217, 319);
            this.LightsPerPass.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.LightsPerPass.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LightsPerPass.Name = "LightsPerPass";
            this.LightsPerPass.Size = new System.Drawing.Size(63, 20);
            this.LightsPerPass.TabIndex = 11;
            this.LightsPerPass.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LightsPerPass.ValueChanged += new System.EventHandler(this.LightsPerPass_ValueChanged);
            // 
            // RefractiveBounces
            // 
            this.RefractiveBounces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefractiveBounces.Location = new System.Drawing.Point(218, 293);
            this.RefractiveBounces.Name = "RefractiveBounces";
            this.RefractiveBounces.Size = new System.Drawing.Size(63, 20);
            this.RefractiveBounces.TabIndex = 11;
            this.RefractiveBounces.ValueChanged += new System.EventHandler(this.RefractiveBounces_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(1, 264);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(211, 23);
            this.label2.TabIndex = 9;
            this.label2.Text = "Reflective Bounces:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(3, 316);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(209, 23);
            this.label7.TabIndex = 8;
            this.label7.Text = "Lights Per Pass:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBlurryReflections
            // 
            this.checkBlurryReflections.AutoSize = true;
            this.checkBlurryReflections.Location = new System.Drawing.Point(22, 354);
            this.checkBlurryReflections.Name = "checkBlurryReflections";
            this.checkBlurryReflections.Size = new System.Drawing.Size(204, 17);
            this.checkBlurryReflections.TabIndex = 7;
            this.checkBlurryReflections.Text = "Use Ray casting for Blurry Reflections";
            this.checkBlurryReflections.UseVisualStyleBackColor = true;
            this.checkBlurryReflections.CheckedChanged += new System.EventHandler(this.checkBlurryReflections_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(4, 290);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(209, 23);
            this.label3.TabIndex = 8;
            this.label3.Text = "Refractive Bounces:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // RenderSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "RenderSettings";
            this.Size = new System.Drawing.Size(332, 440);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RenderSettings_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RenderSettings_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalPixels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FocalDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOfField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectiveBounces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightsPerPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefractiveBounces)).EndInit();
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Focal distance only matters when depth of field is positive. A value of 0.00 disables
		/// the label, the box and the pick button, while 0.01 enables them.
		/// </summary>
		public void  EnableDepthOfFieldControls()
        {
			bool cond = ( DepthOfField.Value > new decimal(0.0F) );
			FocalDistanceLabel.Enabled = cond;
			FocalDistance.Enabled = cond;
			PickDistance.Enabled = cond;
		}

		/// <summary>
		/// Screen position of the last mouse sample during a drag-scroll; it is updated on every
		/// move so each step scrolls by the increment alone.
		/// </summary>
		private Point m_DragStart;
		private bool m_bDragging;

		/// <summary>
		/// Read anew on each access, so the control always works on whichever document is current
		/// at that moment. Reset and the handlers assume it is non-null.
		/// </summary>
		private HostDocument Doc
		{
			get { return HostDocument.Current; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Without a current document the controls keep their designer defaults.
			if (Doc != null)
				Reset();
		}

		// Shows the document's render settings.
		public void Reset()
		{
			// m_bIgnore is set first so the assignments below do not write back. It is cleared
			// before the enable helpers, which read Doc rather than the controls.
			HostRenderSettings rs = Doc.RenderSettings;
			m_bIgnore = 1;
			checkUseObjectColors.Checked = rs.UseObjectColors;
			checkUseMaterials.Checked = rs.UseMaterials;
			gpCheck.Checked = Doc.GroundPlane;
			// A SizeMode outside 0 to 2 leaves all three radios unchecked, and EnableSizeControls
			// then disables every size group.
			radioViewport.Checked = rs.SizeMode == 0;
			radioPixels.Checked = rs.SizeMode == 1;
			radioPrint.Checked = rs.SizeMode == 2;
			totalPixels.Value = RenderTabForm.Clamp(totalPixels, rs.TotalPixels);
			pixelWidth.Value = RenderTabForm.Clamp(pixelWidth, rs.PixelWidth);
			pixelHeight.Value = RenderTabForm.Clamp(pixelHeight, rs.PixelHeight);
			ReflectiveBounces.Value = RenderTabForm.Clamp(ReflectiveBounces, rs.ReflectiveBounces);
			RefractiveBounces.Value = RenderTabForm.Clamp(RefractiveBounces, rs.RefractiveBounces);
			LightsPerPass.Value = RenderTabForm.Clamp(LightsPerPass, rs.LightsPerPass);
			checkBlurryReflections.Checked = rs.BlurryReflections;
			// The document stores depth and focal distance as floats, so they are converted to
			// decimal for the numeric boxes and back to float in their handlers.
			DepthOfField.Value = RenderTabForm.Clamp(DepthOfField, (decimal)rs.DepthOfField);
			FocalDistance.Value = RenderTabForm.Clamp(FocalDistance, (decimal)rs.FocalDistance);
			m_bIgnore = 0;
			EnableSizeControls();
			EnableDepthOfFieldControls();
		}

		private void EnableSizeControls()
		{
			// The mode comes from the document, not the radios, so this must run after SizeMode
			// has been stored.
			int mode = Doc.RenderSettings.SizeMode;
			totalPixels.Enabled = totalPixelsLabel.Enabled = mode == 0;
			pixelWidth.Enabled = pixelHeight.Enabled = pixelWidthLabel.Enabled = pixelHeightLabel.Enabled = mode == 1;
			pageWidth.Enabled = pageHeight.Enabled = pageDensity.Enabled = pageUnits.Enabled = mode == 2;
			pageWidthLabel.Enabled = pageHeightLabel.Enabled = pageDensityLabel.Enabled = pageUnitsLabel.Enabled = mode == 2;
		}

		private void SetMode(RadioButton radio, int mode)
		{
			// CheckedChanged fires on both the radio losing its check and the one gaining it. For
			// example, switching Viewport to Pixels calls this for radioViewport (unchecked,
			// returns) and for radioPixels (checked, stores 1).
			if (m_bIgnore != 0 || !radio.Checked)
				return;
			Doc.RenderSettings.SizeMode = mode;
			EnableSizeControls();
		}

		private void radioViewport_CheckedChanged(object sender, EventArgs e) { SetMode(radioViewport, 0); }

		private void radioPixels_CheckedChanged(object sender, EventArgs e) { SetMode(radioPixels, 1); }

		private void radioPrint_CheckedChanged(object sender, EventArgs e) { SetMode(radioPrint, 2); }

		private void totalPixels_ValueChanged(object sender, EventArgs e)
		{
			// The int cast drops any fraction; these boxes show no decimal places, so values are
			// whole.
			if (m_bIgnore == 0) Doc.RenderSettings.TotalPixels = (int)totalPixels.Value;
		}

		private void pixelWidth_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.PixelWidth = (int)pixelWidth.Value;
		}

		private void pixelHeight_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.PixelHeight = (int)pixelHeight.Value;
		}

		private void checkUseObjectColors_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.UseObjectColors = checkUseObjectColors.Checked;
		}

		private void checkUseMaterials_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.UseMaterials = checkUseMaterials.Checked;
		}

		private void gpCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0) return;
			// Unlike the render settings, the ground plane lives on the document itself and raises
			// its own change notification.
			Doc.GroundPlane = gpCheck.Checked;
			Doc.Notify(HostChange.GroundPlane);
		}

		private void ReflectiveBounces_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.ReflectiveBounces = (int)ReflectiveBounces.Value;
		}

		private void RefractiveBounces_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.RefractiveBounces = (int)RefractiveBounces.Value;
		}

		private void LightsPerPass_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.LightsPerPass = (int)LightsPerPass.Value;
		}

		private void checkBlurryReflections_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.BlurryReflections = checkBlurryReflections.Checked;
		}

		private void DepthOfField_ValueChanged(object sender, EventArgs e)
		{
			// Runs before the ignore check so the focal controls follow the depth value during
			// Reset as well.
			EnableDepthOfFieldControls();
			if (m_bIgnore == 0) Doc.RenderSettings.DepthOfField = (float)DepthOfField.Value;
		}

		private void FocalDistance_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0) Doc.RenderSettings.FocalDistance = (float)FocalDistance.Value;
		}

		private void PickDistance_Click(object sender, EventArgs e)
		{
			// Setting Value raises FocalDistance_ValueChanged, which stores the picked distance in
			// the document unless m_bIgnore is set.
			FocalDistance.Value = RenderTabForm.Clamp(FocalDistance, (decimal)Module1.PickDistance(Doc, Doc.GetCurrentView()));
		}

		// Adds a plant from a plant file to each selected object of the document.
		private void addPlant_Click(object sender, EventArgs e)
		{
			// The selection is checked before the file dialog opens, so the user is not asked for
			// a file that could not be used.
			List<HostObject> selected = Doc.Objects.FindAll(o => o.Selected);
			if (selected.Count == 0)
			{
				MessageBox.Show(this, "Select the objects to plant first.", "Add a Plant");
				return;
			}
			if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
				return;
			foreach (HostObject o in selected)
				o.Plants.Add(new HostPlant(System.IO.Path.GetFileNameWithoutExtension(openFileDialog1.FileName)));
			Doc.Notify(HostChange.Objects);
		}

		// The settings scroll when dragged with the mouse.
		private void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts a drag. The screen position is recorded so later moves
			// are measured in the same coordinates.
			m_bDragging = e.Button == MouseButtons.Left;
			m_DragStart = Control.MousePosition;
			panel1.Focus();
		}

		private void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			if (!m_bDragging)
				return;
			Point p = Control.MousePosition;
			// The AutoScrollPosition getter returns negated offsets while the setter takes
			// positive ones, hence the sign flips. If the panel is scrolled to 40 (getter -40) and
			// the mouse moves up 10, the new offset is 40 - (-10) = 50.
			panel1.AutoScrollPosition = new Point(-panel1.AutoScrollPosition.X - (p.X - m_DragStart.X), -panel1.AutoScrollPosition.Y - (p.Y - m_DragStart.Y));
			m_DragStart = p;
		}

		private void panel1_MouseUp(object sender, MouseEventArgs e)
		{
			// Releasing the button on the panel or the control ends the drag.
			m_bDragging = false;
		}

		private void RenderSettings_MouseDown(object sender, MouseEventArgs e)
		{
			panel1.Focus();
		}

		private void RenderSettings_MouseUp(object sender, MouseEventArgs e)
		{
			m_bDragging = false;
		}

		void  toolTip1_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
        {
		}
		void  label5_Click(object sender, EventArgs e)
        {
		}

		protected override void Dispose(bool disposing)
        {
			// The finally block makes sure base disposal still runs if disposing the component
			// container throws.
			if (disposing)
            {
				try
                {
					crm();
				}
                finally
                {
					base.Dispose(disposing);
				}
			}
            else
            {
				base.Dispose(disposing);
			}
		}

	}
}
