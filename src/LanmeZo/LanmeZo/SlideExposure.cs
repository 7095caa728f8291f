/*
 * Binds the exposure settings of an unmanaged CNavInfo record to a drop-down of three modes and
 * three numeric fields (Burn, Saturation, Brightness). Reset copies the record into the controls,
 * and each change handler writes one control back into the record and then calls
 * m_pSlideShow.Changed(). Both m_pInfo and m_pSlideShow must be assigned before Reset or any user
 * edit, because the handlers dereference them. The numeric fields are enabled only when mode index
 * 2 is selected.
 */
namespace LanmeZo
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;
  
  
  public partial class SlideExposure : UserControl
  {
    
    private Label label5;
    
    private Label label6;
    
    private Label label8;
    
    private ComboBox adjustExposure;
    
    private NumericUpDown Burn;
    
    private NumericUpDown Saturation;
    
    private NumericUpDown Brightness;
    
    private Label label7;
    
    public unsafe CNavInfo* m_pInfo;
    
    /// <summary>
    /// Nonzero while Reset pushes record values into the controls, so the change handlers do not
    /// write those values back.
    /// </summary>
    public int m_bIgnore;
    
    public CSlideFormUpdater m_pSlideShow;
    
    private Container components;
    
    public SlideExposure()
    {
      // If InitializeComponent throws, the finally block disposes the partly built control before
      // the exception propagates.
      bool initialized = false;
      try {
        this.InitializeComponent();
        this.m_bIgnore = 0;
        initialized = true;
      }
      finally
      {
        if (!initialized) {
          base.Dispose(true);
        }
      }
    }
    
    private void DisposeComponents()
    {
      if ((this.components != null)) {
        this.components.Dispose();
      }
    }
    
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideExposure));
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.adjustExposure = new System.Windows.Forms.ComboBox();
      this.Burn = new System.Windows.Forms.NumericUpDown();
      this.Saturation = new System.Windows.Forms.NumericUpDown();
      this.Brightness = new System.Windows.Forms.NumericUpDown();
      this.label7 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.Burn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Saturation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Brightness)).BeginInit();
      this.SuspendLayout();
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // adjustExposure
      // 
      this.adjustExposure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.adjustExposure.FormattingEnabled = true;
      this.adjustExposure.Items.AddRange(new object[] {
            resources.GetString("adjustExposure.Items"),
            resources.GetString("adjustExposure.Items1"),
            resources.GetString("adjustExposure.Items2")});
      resources.ApplyResources(this.adjustExposure, "adjustExposure");
      this.adjustExposure.Name = "adjustExposure";
      this.adjustExposure.SelectedIndexChanged += new System.EventHandler(this.adjustExposure_SelectedIndexChanged);
      // 
      // Burn
      // 
      this.Burn.DecimalPlaces = 2;
      resources.ApplyResources(this.Burn, "Burn");
      this.Burn.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.Burn.Name = "Burn";
      this.Burn.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.Burn.ValueChanged += new System.EventHandler(this.Burn_ValueChanged);
      // 
      // Saturation
      // 
      this.Saturation.DecimalPlaces = 2;
      resources.ApplyResources(this.Saturation, "Saturation");
      this.Saturation.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.Saturation.Name = "Saturation";
      this.Saturation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.Saturation.ValueChanged += new System.EventHandler(this.Saturation_ValueChanged);
      // 
      // Brightness
      // 
      this.Brightness.DecimalPlaces = 2;
      resources.ApplyResources(this.Brightness, "Brightness");
      this.Brightness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.Brightness.Name = "Brightness";
      this.Brightness.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.Brightness.ValueChanged += new System.EventHandler(this.Brightness_ValueChanged);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.adjustExposure);
      this.Controls.Add(this.Burn);
      this.Controls.Add(this.Saturation);
      this.Controls.Add(this.Brightness);
      this.Controls.Add(this.label7);
      this.Name = "SlideExposure";
      this.Load += new System.EventHandler(this.SlideExposure_Load);
      ((System.ComponentModel.ISupportInitialize)(this.Burn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Saturation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Brightness)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    
    // Shows the exposure settings of the navigation record.
    public unsafe void Reset()
    {
      this.m_bIgnore = 1;
      // Math.Min maps a stored mode above the last index to the last item; with three items, a
      // stored 5 selects index 2.
      this.adjustExposure.SelectedIndex = Math.Min(this.m_pInfo->m_AdjustExposure, this.adjustExposure.Items.Count - 1);
      // NumericUpDown.Value rejects values outside Minimum..Maximum, and Brightness has a Minimum
      // of 1, so each stored float first goes through RenderTabForm.Clamp with its control.
      this.Burn.Value = RenderTabForm.Clamp(this.Burn, (decimal)this.m_pInfo->m_Burn);
      this.Saturation.Value = RenderTabForm.Clamp(this.Saturation, (decimal)this.m_pInfo->m_Saturation);
      this.Brightness.Value = RenderTabForm.Clamp(this.Brightness, (decimal)this.m_pInfo->m_Brightness);
      // Setting SelectedIndex above fires the combo handler, and this line then overrides the
      // enabled state it set, using the record's own mode value.
      this.Burn.Enabled = this.Saturation.Enabled = this.Brightness.Enabled = this.m_pInfo->m_AdjustExposure == 2;
      this.m_bIgnore = 0;
    }

    private unsafe bool Ready
    {
      // False during Reset and before the owner assigns m_pInfo, so early events never dereference
      // a null record.
      get { return this.m_bIgnore == 0 && this.m_pInfo != null; }
    }

    private unsafe void adjustExposure_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Enabling happens before the Ready check, so the fields follow the combo even while Reset
      // is running.
      this.Burn.Enabled = this.Saturation.Enabled = this.Brightness.Enabled = this.adjustExposure.SelectedIndex == 2;
      if (!this.Ready) return;
      this.m_pInfo->m_AdjustExposure = this.adjustExposure.SelectedIndex;
      this.m_pSlideShow.Changed();
    }

    private unsafe void Burn_ValueChanged(object sender, EventArgs e)
    {
      if (!this.Ready) return;
      this.m_pInfo->m_Burn = (float)this.Burn.Value;
      this.m_pSlideShow.Changed();
    }

    private unsafe void Saturation_ValueChanged(object sender, EventArgs e)
    {
      if (!this.Ready) return;
      this.m_pInfo->m_Saturation = (float)this.Saturation.Value;
      this.m_pSlideShow.Changed();
    }

    private unsafe void Brightness_ValueChanged(object sender, EventArgs e)
    {
      if (!this.Ready) return;
      this.m_pInfo->m_Brightness = (float)this.Brightness.Value;
      this.m_pSlideShow.Changed();
    }

    private void SlideExposure_Load(object sender, EventArgs e)
    {
      WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // Base disposal runs in finally, so it still happens if disposing the components throws.
      if (disposing) {
        try {
          this.DisposeComponents();
        }
        finally {
          base.Dispose(true);
        }
      }
      else {
        base.Dispose(false);
      }
    }
  }
}
