/*
 * User control for output size and focus settings, with pixel, viewport and print sizing modes,
 * dimension spinners, page units and density, focal distance and depth of field. Its numeric
 * controls are public so the host can read and set them directly. Construction runs
 * InitializeComponent, then Init, then clears m_bIgnore.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeZo {
public partial class RenderTabForm : UserControl
{
	public unsafe CCPServices* m_pHost;
   public int m_bIgnore;

    private Label label1;
   public NumericUpDown totalPixels;
   private Label pixelWidthLabel;
   private RadioButton radioPrint;
   private Label pixelHeightLabel;
   private Label pageUnitsLabel;
   private RadioButton radioViewport;
   private Label totalPixelsLabel;
   public NumericUpDown pageDensity;
   public NumericUpDown pixelHeight;
    private ComboBox pageUnits;
   private RadioButton radioPixels;
    public NumericUpDown pixelWidth;
   private Label pageDensityLabel;
   public NumericUpDown pageWidth;
   public NumericUpDown pageHeight;
   private Label pageHeightLabel;
   private Label pageWidthLabel;
   private Button PickDistance;
   public NumericUpDown FocalDistance;
   public NumericUpDown DepthOfField;
   private Label FocalDistanceLabel;
   private Label label6;
   private Label label4;
    private System.ComponentModel.Container components;

    public RenderTabForm()
   {
      InitializeComponent();
      Init();
      m_bIgnore = 0;

   }

   protected override void Dispose(bool disposing)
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
            base.Dispose(true);
         }
      }
      else
      {
         base.Dispose(false);
      }
   }

/// <summary>
/// Each four-int array builds a zero-scale decimal from its low word, so {10000,0,0,0} is exactly
/// 10000. Pixel and page sizes are limited to 16 through 16000 in steps of 2, and total pixels to
/// 10000 through 30000000.
/// </summary>
private void InitializeComponent()
{
    System.ComponentModel.ComponentResourceManager resources = null;
    resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeZo.RenderTabForm));
    this.label1 = new System.Windows.Forms.Label();
    this.totalPixels = new System.Windows.Forms.NumericUpDown();
    this.pixelWidthLabel = new System.Windows.Forms.Label();
    this.radioPrint = new System.Windows.Forms.RadioButton();
    this.pixelHeightLabel = new System.Windows.Forms.Label();
    this.pageUnitsLabel = new System.Windows.Forms.Label();
    this.radioViewport = new System.Windows.Forms.RadioButton();
    this.totalPixelsLabel = new System.Windows.Forms.Label();
    this.pageDensity = new System.Windows.Forms.NumericUpDown();
    this.pixelHeight = new System.Windows.Forms.NumericUpDown();
    this.pageUnits = new System.Windows.Forms.ComboBox();
    this.radioPixels = new System.Windows.Forms.RadioButton();
    this.pixelWidth = new System.Windows.Forms.NumericUpDown();
    this.pageDensityLabel = new System.Windows.Forms.Label();
    this.pageWidth = new System.Windows.Forms.NumericUpDown();
    this.pageHeight = new System.Windows.Forms.NumericUpDown();
    this.pageHeightLabel = new System.Windows.Forms.Label();
    this.pageWidthLabel = new System.Windows.Forms.Label();
    this.PickDistance = new System.Windows.Forms.Button();
    this.FocalDistance = new System.Windows.Forms.NumericUpDown();
    this.DepthOfField = new System.Windows.Forms.NumericUpDown();
    this.FocalDistanceLabel = new System.Windows.Forms.Label();
    this.label6 = new System.Windows.Forms.Label();
    this.label4 = new System.Windows.Forms.Label();
    ((System.ComponentModel.ISupportInitialize)this.totalPixels).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.pageDensity).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.pixelHeight).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.pixelWidth).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.pageWidth).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.pageHeight).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.FocalDistance).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.DepthOfField).BeginInit();
    this.SuspendLayout();
    resources.ApplyResources(this.label1, "label1");
    this.label1.ForeColor = System.Drawing.Color.DarkBlue;
    this.label1.Name = "label1";
    int[] temp0 = new int[] {
        10000,
        0,
        0,
        0};
   this.totalPixels.Increment = new decimal(temp0);
    resources.ApplyResources(this.totalPixels, "totalPixels");
    int[] temp1 = new int[] {
        30000000,
        0,
        0,
        0};
    this.totalPixels.Maximum = new decimal(temp1);
    int[] temp2 = new int[] {
        10000,
        0,
        0,
        0};
    this.totalPixels.Minimum = new decimal(temp2);
    this.totalPixels.Name = "totalPixels";
    int[] temp3 = new int[] {
        10000,
        0,
        0,
        0};
    this.totalPixels.Value = new decimal(temp3);
    this.totalPixels.ValueChanged += new System.EventHandler(this.totalPixels_ValueChanged);
    resources.ApplyResources(this.pixelWidthLabel, "pixelWidthLabel");
    this.pixelWidthLabel.Name = "pixelWidthLabel";
    resources.ApplyResources(this.radioPrint, "radioPrint");
    this.radioPrint.Name = "radioPrint";
    this.radioPrint.TabStop = true;
    this.radioPrint.UseVisualStyleBackColor = true;
    this.radioPrint.CheckedChanged += new System.EventHandler(this.radioPrint_CheckedChanged);
    resources.ApplyResources(this.pixelHeightLabel, "pixelHeightLabel");
    this.pixelHeightLabel.Name = "pixelHeightLabel";
    resources.ApplyResources(this.pageUnitsLabel, "pageUnitsLabel");
    this.pageUnitsLabel.Name = "pageUnitsLabel";
    resources.ApplyResources(this.radioViewport, "radioViewport");
    this.radioViewport.Name = "radioViewport";
    this.radioViewport.TabStop = true;
    this.radioViewport.UseVisualStyleBackColor = true;
    this.radioViewport.CheckedChanged += new System.EventHandler(this.radioViewport_CheckedChanged);
    resources.ApplyResources(this.totalPixelsLabel, "totalPixelsLabel");
    this.totalPixelsLabel.Name = "totalPixelsLabel";
    resources.ApplyResources(this.pageDensity, "pageDensity");
    int[] temp4 = new int[] {
        2000,
        0,
        0,
        0};
    this.pageDensity.Maximum = new decimal(temp4);
    this.pageDensity.Name = "pageDensity";
    this.pageDensity.ValueChanged += new System.EventHandler(this.pageDensity_ValueChanged);
    resources.ApplyResources(this.pixelHeight, "pixelHeight");
    int[] temp5 = new int[] {
        2,
        0,
        0,
        0};
   this.pixelHeight.Increment = new decimal(temp5);
    int[] temp6 = new int[] {
        16000,
        0,
        0,
        0};
    this.pixelHeight.Maximum = new decimal(temp6);
    int[] temp7 = new int[] {
        16,
        0,
        0,
        0};
    this.pixelHeight.Minimum = new decimal(temp7);
    this.pixelHeight.Name = "pixelHeight";
    int[] temp8 = new int[] {
        16,
        0,
        0,
        0};
    this.pixelHeight.Value = new decimal(temp8);
    this.pixelHeight.ValueChanged += new System.EventHandler(this.pixelHeight_ValueChanged);
    this.pixelHeight.Leave += new System.EventHandler(this.pixelHeight_Leave);
    this.pageUnits.FormattingEnabled = true;
    resources.ApplyResources(this.pageUnits, "pageUnits");
    this.pageUnits.Name = "pageUnits";
    this.pageUnits.SelectedIndexChanged += new System.EventHandler(this.pageUnits_SelectedIndexChanged);
    this.pageUnits.DropDownClosed += new System.EventHandler(this.pageUnits_DropDownClosed);
    this.pageUnits.DropDown += new System.EventHandler(this.pageUnits_DropDown);
    resources.ApplyResources(this.radioPixels, "radioPixels");
    this.radioPixels.Name = "radioPixels";
    this.radioPixels.TabStop = true;
    this.radioPixels.UseVisualStyleBackColor = true;
    this.radioPixels.CheckedChanged += new System.EventHandler(this.radioPixels_CheckedChanged);
    resources.ApplyResources(this.pixelWidth, "pixelWidth");
    int[] temp9 = new int[] {
        2,
        0,
        0,
        0};
   this.pixelWidth.Increment = new decimal(temp9);
    int[] temp10 = new int[] {
        16000,
        0,
        0,
        0};
    this.pixelWidth.Maximum = new decimal(temp10);
    int[] temp11 = new int[] {
        16,
        0,
        0,
        0};
    this.pixelWidth.Minimum = new decimal(temp11);
    this.pixelWidth.Name = "pixelWidth";
    int[] temp12 = new int[] {
        16,
        0,
        0,
        0};
    this.pixelWidth.Value = new decimal(temp12);
    this.pixelWidth.ValueChanged += new System.EventHandler(this.pixelWidth_ValueChanged);
    resources.ApplyResources(this.pageDensityLabel, "pageDensityLabel");
    this.pageDensityLabel.Name = "pageDensityLabel";
    resources.ApplyResources(this.pageWidth, "pageWidth");
    int[] temp13 = new int[] {
        2,
        0,
        0,
        0};
   this.pageWidth.Increment = new decimal(temp13);
    int[] temp14 = new int[] {
        16000,
        0,
        0,
        0};
    this.pageWidth.Maximum = new decimal(temp14);
    int[] temp15 = new int[] {
        16,
        0,
        0,
        0};
    this.pageWidth.Minimum = new decimal(temp15);
    this.pageWidth.Name = "pageWidth";
    int[] temp16 = new int[] {
        16,
        0,
        0,
        0};
    this.pageWidth.Value = new decimal(temp16);
    this.pageWidth.ValueChanged += new System.EventHandler(this.pageWidth_ValueChanged);
    resources.ApplyResources(this.pageHeight, "pageHeight");
    int[] temp17 = new int[] {
        2,
        0,
        0,
        0};
   this.pageHeight.Increment = new decimal(temp17);
    int[] temp18 = new int[] {
        16000,
        0,
        0,
        0};
    this.pageHeight.Maximum = new decimal(temp18);
    int[] temp19 = new int[] {
        16,
        0,
        0,
        0};
    this.pageHeight.Minimum = new decimal(temp19);
    this.pageHeight.Name = "pageHeight";
    int[] temp20 = new int[] {
        16,
        0,
        0,
        0};
    this.pageHeight.Value = new decimal(temp20);
    this.pageHeight.ValueChanged += new System.EventHandler(this.pageHeight_ValueChanged);
    resources.ApplyResources(this.pageHeightLabel, "pageHeightLabel");
    this.pageHeightLabel.Name = "pageHeightLabel";
    resources.ApplyResources(this.pageWidthLabel, "pageWidthLabel");
    this.pageWidthLabel.Name = "pageWidthLabel";
    resources.ApplyResources(this.PickDistance, "PickDistance");
    this.PickDistance.Name = "PickDistance";
    this.PickDistance.UseVisualStyleBackColor = true;
    this.PickDistance.Click += new System.EventHandler(this.PickDistance_Click);
    this.FocalDistance.DecimalPlaces = 2;
    resources.ApplyResources(this.FocalDistance, "FocalDistance");
    this.FocalDistance.Name = "FocalDistance";
    this.FocalDistance.ValueChanged += new System.EventHandler(this.FocalDistance_ValueChanged);
    this.DepthOfField.DecimalPlaces = 2;
    resources.ApplyResources(this.DepthOfField, "DepthOfField");
    this.DepthOfField.Name = "DepthOfField";
    this.DepthOfField.ValueChanged += new System.EventHandler(this.DepthOfField_ValueChanged);
    resources.ApplyResources(this.FocalDistanceLabel, "FocalDistanceLabel");
    this.FocalDistanceLabel.Name = "FocalDistanceLabel";
    resources.ApplyResources(this.label6, "label6");
    this.label6.Name = "label6";
    resources.ApplyResources(this.label4, "label4");
    this.label4.ForeColor = System.Drawing.Color.DarkBlue;
    this.label4.Name = "label4";
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.PickDistance);
    this.Controls.Add(this.FocalDistance);
    this.Controls.Add(this.DepthOfField);
    this.Controls.Add(this.FocalDistanceLabel);
    this.Controls.Add(this.label6);
    this.Controls.Add(this.label4);
    this.Controls.Add(this.label1);
    this.Controls.Add(this.totalPixels);
    this.Controls.Add(this.pageWidthLabel);
    this.Controls.Add(this.pixelWidthLabel);
    this.Controls.Add(this.radioPrint);
    this.Controls.Add(this.pageHeightLabel);
    this.Controls.Add(this.pixelHeightLabel);
    this.Controls.Add(this.pageUnitsLabel);
    this.Controls.Add(this.radioViewport);
    this.Controls.Add(this.totalPixelsLabel);
    this.Controls.Add(this.pageDensity);
    this.Controls.Add(this.pageHeight);
    this.Controls.Add(this.pixelHeight);
    this.Controls.Add(this.pageUnits);
    this.Controls.Add(this.pageWidth);
    this.Controls.Add(this.radioPixels);
    this.Controls.Add(this.pixelWidth);
    this.Controls.Add(this.pageDensityLabel);
    this.Name = "RenderTabForm";
    this.Load += new System.EventHandler(this.RenderTabForm_Load);
    ((System.ComponentModel.ISupportInitialize)this.totalPixels).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.pageDensity).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.pixelHeight).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.pixelWidth).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.pageWidth).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.pageHeight).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.FocalDistance).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.DepthOfField).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
}        

private void RenderTabForm_Load(object sender, System.EventArgs e)
{
   // Localizes on Load, after resources have set the initial text.
   WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
}
}
}
