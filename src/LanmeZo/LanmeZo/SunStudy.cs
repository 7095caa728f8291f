/*
 * Edits a sun study, which is either a daily run stepping through minutes from a start time or a
 * seasonal run stepping through days, together with render settings held in a native navigation
 * record at m_pInfo. The controls show that record and write user edits back into it. m_bIgnore
 * mutes change handling while code fills controls, and Changed passes real edits to m_pUpdater
 * once SunStudy_Shown has created it. Studies are saved into, and reloaded from, the document's
 * named SunStudies collection. Render computes a frame count and moves the document's sun for each
 * frame, then puts it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanmeZo
{
public partial class SunStudy :
    Form
{
   private ToolStrip toolStrip1;
   private ToolStripButton saveSunStudy;
   public ToolStripComboBox SunStudyList;
   private ComboBox Type;
   private Label label2;
   private Label label3;
   private Label label7;
   private NumericUpDown MinutesPerFrame;
   private Label label10;
   private Label label8;
   private NumericUpDown DaysPerFrame;
   private Button OK;
   private Button Raytrace;
   private DateTimePicker Date;
   private DateTimePicker Time;
   /// <summary>
   /// Must be set before the form is shown, because ShowInfo reads it directly; the value handlers
   /// check it for null through Ready.
   /// </summary>
   public unsafe CNavInfo* m_pInfo;
   /// <summary>
   /// Doc turns this into a HostDocument on every access.
   /// </summary>
   public unsafe CCPServices* m_pHost;
   public SlideOutput pOutput;
   public SlideExposure pExposure;
   public SlideQuality pQuality;
   /// <summary>
   /// Nonzero while code itself sets control values, so Changed and Ready skip those programmatic
   /// ValueChanged events instead of writing back or notifying.
   /// </summary>
   public int m_bIgnore;
   /// <summary>
   /// Null until SunStudy_Shown creates it, so Changed does nothing before the form first appears.
   /// </summary>
   public CSlideFormUpdater m_pUpdater;
   private ImageList windowShadeImages;
   private FolderBrowserDialog folderBrowserDialog1;
   private NumericUpDown Minutes;
   private Label label1;
   private NumericUpDown Days;
   private Label label4;
   private NumericUpDown passesPerFrame;
   private Label label9;
   private NumericUpDown ResY;
   private NumericUpDown ResX;
   private Label label5;
   private Label label11;
   private Label label6;
   private Label label12;
   private NumericUpDown Burn;
   private NumericUpDown Saturation;
   private NumericUpDown Brightness;
   private Label label13;
   private Label label14;
   private NumericUpDown StartFrame;
   private NumericUpDown MaxFrame;
   private Label label15;
   private System.ComponentModel.IContainer components;

   /// <summary>
   /// m_bIgnore is held at 1 while ranges change, because a new Maximum clamps Value and raises
   /// ValueChanged. Brightness's designer value 10 becomes 1 and Burn's 2 becomes 1, while
   /// Saturation's 1 fits 0..3. If anything throws, the form is disposed and the exception is
   /// rethrown.
   /// </summary>
   public SunStudy()
   {
       try
       {
           this.InitializeComponent();
           this.m_bIgnore = 1;
           this.Brightness.Maximum = new decimal(1.0f);
           this.Brightness.Minimum = new decimal(-1.0f);
           this.Brightness.Increment = new decimal(0.01f);
           this.Burn.Maximum = new decimal(1.0f);
           this.Burn.Minimum = new decimal(-1.0f);
           this.Burn.Increment = new decimal(0.01f);
           this.Saturation.Maximum = new decimal(3.0f);
           this.Saturation.Minimum = new decimal(0.0f);
           this.Saturation.Increment = new decimal(0.01f);
           this.m_bIgnore = 0;
       }
       catch
       {
           base.Dispose(true);
           throw;
       }
   }

    private void DisposeComponents()
    {
        if (this.components != null)
        {
            IDisposable disposable1 = this.components;
            if (disposable1 != null)
            {
                disposable1.Dispose();
            }
        }
    }

    /// <summary>
    /// The base is disposed in a finally block, so it still runs if disposing the components
    /// throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                this.DisposeComponents();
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
    /// Sets the ranges the rest of the code relies on: duration 1..1440 minutes or 1..365 days,
    /// 1..10 per frame, and resolution 32..10000.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager manager1 = new System.ComponentModel.ComponentResourceManager(typeof(SunStudy));
        this.components = new System.ComponentModel.Container();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.saveSunStudy = new System.Windows.Forms.ToolStripButton();
        this.SunStudyList = new System.Windows.Forms.ToolStripComboBox();
        this.Type = new System.Windows.Forms.ComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.MinutesPerFrame = new System.Windows.Forms.NumericUpDown();
        this.label10 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.DaysPerFrame = new System.Windows.Forms.NumericUpDown();
        this.OK = new System.Windows.Forms.Button();
        this.Raytrace = new System.Windows.Forms.Button();
        this.Date = new System.Windows.Forms.DateTimePicker();
        this.Time = new System.Windows.Forms.DateTimePicker();
        this.windowShadeImages = new System.Windows.Forms.ImageList(this.components);
        this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
        this.Minutes = new System.Windows.Forms.NumericUpDown();
        this.label1 = new System.Windows.Forms.Label();
        this.Days = new System.Windows.Forms.NumericUpDown();
        this.label4 = new System.Windows.Forms.Label();
        this.passesPerFrame = new System.Windows.Forms.NumericUpDown();
        this.label9 = new System.Windows.Forms.Label();
        this.ResY = new System.Windows.Forms.NumericUpDown();
        this.ResX = new System.Windows.Forms.NumericUpDown();
        this.label5 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.Burn = new System.Windows.Forms.NumericUpDown();
        this.Saturation = new System.Windows.Forms.NumericUpDown();
        this.Brightness = new System.Windows.Forms.NumericUpDown();
        this.label13 = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.StartFrame = new System.Windows.Forms.NumericUpDown();
        this.MaxFrame = new System.Windows.Forms.NumericUpDown();
        this.label15 = new System.Windows.Forms.Label();
        this.toolStrip1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.MinutesPerFrame)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.DaysPerFrame)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Minutes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Days)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.passesPerFrame)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResY)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResX)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Burn)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Saturation)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Brightness)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.StartFrame)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.MaxFrame)).BeginInit();
        base.SuspendLayout();
        this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.saveSunStudy, this.SunStudyList });
        this.toolStrip1.Location = new System.Drawing.Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(333, 25);
        this.toolStrip1.TabIndex = 5;
        this.toolStrip1.Text = "toolStrip1";
        this.saveSunStudy.Alignment = ToolStripItemAlignment.Right;
        this.saveSunStudy.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.saveSunStudy.Image = (System.Drawing.Image)manager1.GetObject("saveSunStudy.Image");
        this.saveSunStudy.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveSunStudy.Name = "saveSunStudy";
        this.saveSunStudy.Size = new System.Drawing.Size(23, 22);
        this.saveSunStudy.Text = "Save Slide Show...";
        this.saveSunStudy.Click += new EventHandler(this.saveSunStudy_Click);
        this.SunStudyList.Alignment = ToolStripItemAlignment.Right;
        this.SunStudyList.Name = "SunStudyList";
        this.SunStudyList.Size = new System.Drawing.Size(0x79, 25);
        this.SunStudyList.SelectedIndexChanged += new EventHandler(this.SunStudyList_SelectedIndexChanged);
        this.Type.FormattingEnabled = true;
        this.Type.Items.AddRange(new object[] { "Daily", "Seasonal" });
        this.Type.Location = new System.Drawing.Point(0x83, 0x27);
        this.Type.Name = "Type";
        this.Type.Size = new System.Drawing.Size(190, 0x15);
        this.Type.TabIndex = 0x10;
        this.Type.SelectedIndexChanged += new EventHandler(this.Type_SelectedIndexChanged);
        this.label2.Location = new System.Drawing.Point(12, 0x25);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(0x71, 0x17);
        this.label2.TabIndex = 0x13;
        this.label2.Text = "Type:";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label3.Location = new System.Drawing.Point(0x65, 0x42);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(0x9a, 0x17);
        this.label3.TabIndex = 0x13;
        this.label3.Text = "Time:";
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label7.Location = new System.Drawing.Point(0x65, 0x90);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(0x71, 0x17);
        this.label7.TabIndex = 0x13;
        this.label7.Text = "Date:";
        this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.MinutesPerFrame.Location = new System.Drawing.Point(0x106, 0x77);
        this.MinutesPerFrame.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.MinutesPerFrame.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.MinutesPerFrame.Name = "MinutesPerFrame";
        this.MinutesPerFrame.Size = new System.Drawing.Size(0x3b, 0x14);
        this.MinutesPerFrame.TabIndex = 0x15;
        this.MinutesPerFrame.Value = new decimal(new int[] { 5, 0, 0, 0 });
        this.MinutesPerFrame.ValueChanged += new EventHandler(this.MinutesPerFrame_ValueChanged);
        this.label10.Location = new System.Drawing.Point(0x43, 0x74);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(0xbd, 0x17);
        this.label10.TabIndex = 0x13;
        this.label10.Text = "Minutes Per Frame:";
        this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label8.Location = new System.Drawing.Point(0x43, 0xc2);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(0xbd, 0x17);
        this.label8.TabIndex = 0x13;
        this.label8.Text = "Days Per Frame:";
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.DaysPerFrame.Location = new System.Drawing.Point(0x106, 0xc5);
        this.DaysPerFrame.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.DaysPerFrame.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.DaysPerFrame.Name = "DaysPerFrame";
        this.DaysPerFrame.Size = new System.Drawing.Size(0x3b, 0x14);
        this.DaysPerFrame.TabIndex = 0x15;
        this.DaysPerFrame.Value = new decimal(new int[] { 2, 0, 0, 0 });
        this.DaysPerFrame.ValueChanged += new EventHandler(this.DaysPerFrame_ValueChanged);
        this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.OK.DialogResult = DialogResult.OK;
        this.OK.Location = new System.Drawing.Point(0xf5, 0x229);
        this.OK.Name = "OK";
        this.OK.Size = new System.Drawing.Size(0x4b, 0x17);
        this.OK.TabIndex = 0x17;
        this.OK.Text = "OK";
        this.OK.UseVisualStyleBackColor = true;
        this.OK.Click += new EventHandler(this.OK_Click);
        this.Raytrace.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.Raytrace.Location = new System.Drawing.Point(15, 0x229);
        this.Raytrace.Name = "Raytrace";
        this.Raytrace.Size = new System.Drawing.Size(0x4b, 0x17);
        this.Raytrace.TabIndex = 0x16;
        this.Raytrace.Text = "Render";
        this.Raytrace.UseVisualStyleBackColor = true;
        this.Raytrace.Click += new EventHandler(this.Raytrace_Click);
        this.Date.CustomFormat = "MMMM dd";
        this.Date.Format = DateTimePickerFormat.Custom;
        this.Date.Location = new System.Drawing.Point(0xdd, 0x91);
        this.Date.Name = "Date";
        this.Date.Size = new System.Drawing.Size(100, 20);
        this.Date.TabIndex = 0x18;
        this.Date.ValueChanged += new EventHandler(this.Date_ValueChanged);
        this.Time.CustomFormat = "HH:mm";
        this.Time.Format = DateTimePickerFormat.Custom;
        this.Time.Location = new System.Drawing.Point(0x105, 0x43);
        this.Time.Name = "Time";
        this.Time.ShowUpDown = true;
        this.Time.Size = new System.Drawing.Size(0x3b, 20);
        this.Time.TabIndex = 0x18;
        this.Time.ValueChanged += new EventHandler(this.Time_ValueChanged);
        this.windowShadeImages.ImageStream = (ImageListStreamer)manager1.GetObject("windowShadeImages.ImageStream");
        this.windowShadeImages.TransparentColor = System.Drawing.Color.Transparent;
        this.windowShadeImages.Images.SetKeyName(0, "Expand.png");
        this.windowShadeImages.Images.SetKeyName(1, "Collapse.png");
        this.Minutes.Location = new System.Drawing.Point(0x105, 0x5d);
        this.Minutes.Maximum = new decimal(new int[] { 0x5a0, 0, 0, 0 });
        this.Minutes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.Minutes.Name = "Minutes";
        this.Minutes.Size = new System.Drawing.Size(0x3b, 20);
        this.Minutes.TabIndex = 26;
        this.Minutes.Value = new decimal(new int[] { 720, 0, 0, 0 });
        this.Minutes.ValueChanged += new EventHandler(this.Minutes_ValueChanged);
        this.label1.Location = new System.Drawing.Point(0x42, 90);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(190, 0x17);
        this.label1.TabIndex = 0x19;
        this.label1.Text = "Duration (Minutes):";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.Days.Location = new System.Drawing.Point(0x106, 0xab);
        this.Days.Maximum = new decimal(new int[] { 0x16d, 0, 0, 0 });
        this.Days.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.Days.Name = "Days";
        this.Days.Size = new System.Drawing.Size(0x3b, 20);
        this.Days.TabIndex = 0x1c;
        this.Days.Value = new decimal(new int[] { 0x16d, 0, 0, 0 });
        this.Days.ValueChanged += new EventHandler(this.Days_ValueChanged);
        this.label4.Location = new System.Drawing.Point(0x43, 0xa8);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(0xbd, 0x17);
        this.label4.TabIndex = 0x1b;
        this.label4.Text = "Duration (Days):";
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.passesPerFrame.Location = new System.Drawing.Point(270, 0xf8);
        this.passesPerFrame.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.passesPerFrame.Name = "passesPerFrame";
        this.passesPerFrame.Size = new System.Drawing.Size(0x33, 20);
        this.passesPerFrame.TabIndex = 0x1d;
        this.passesPerFrame.Value = new decimal(new int[] { 5, 0, 0, 0 });
        this.passesPerFrame.ValueChanged += new EventHandler(this.passesPerFrame_ValueChanged);
        this.label9.Location = new System.Drawing.Point(0x5d, 0xf5);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(0xab, 0x17);
        this.label9.TabIndex = 0x1e;
        this.label9.Text = "Passes per Frame:";
        this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ResY.Location = new System.Drawing.Point(0x112, 0x114);
        this.ResY.Maximum = new decimal(new int[] { 0x2710, 0, 0, 0 });
        this.ResY.Minimum = new decimal(new int[] { 0x20, 0, 0, 0 });
        this.ResY.Name = "ResY";
        this.ResY.Size = new System.Drawing.Size(0x2f, 20);
        this.ResY.TabIndex = 0x1f;
        this.ResY.Value = new decimal(new int[] { 240, 0, 0, 0 });
        this.ResY.ValueChanged += new EventHandler(this.ResY_ValueChanged);
        this.ResX.Location = new System.Drawing.Point(200, 0x114);
        this.ResX.Maximum = new decimal(new int[] { 0x2710, 0, 0, 0 });
        this.ResX.Minimum = new decimal(new int[] { 0x20, 0, 0, 0 });
        this.ResX.Name = "ResX";
        this.ResX.Size = new System.Drawing.Size(0x2f, 20);
        this.ResX.TabIndex = 0x20;
        this.ResX.Value = new decimal(new int[] { 320, 0, 0, 0 });
        this.ResX.ValueChanged += new EventHandler(this.ResX_ValueChanged);
        this.label5.Location = new System.Drawing.Point(0xfc, 0x111);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(15, 0x17);
        this.label5.TabIndex = 0x22;
        this.label5.Text = "X";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label11.Location = new System.Drawing.Point(0x4d, 0x111);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(0x75, 0x17);
        this.label11.TabIndex = 0x21;
        this.label11.Text = "Resolution:";
        this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label6.Location = new System.Drawing.Point(0x7a, 0x141);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(0x8e, 0x17);
        this.label6.TabIndex = 0x27;
        this.label6.Text = "Brightness:";
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label12.Location = new System.Drawing.Point(128, 0x175);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(0x88, 0x17);
        this.label12.TabIndex = 40;
        this.label12.Text = "Saturation:";
        this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.Burn.DecimalPlaces = 2;
        this.Burn.Location = new System.Drawing.Point(0x10e, 0x15e);
        this.Burn.Maximum = new decimal(new int[] { 0x3e8, 0, 0, 0 });
        this.Burn.Name = "Burn";
        this.Burn.Size = new System.Drawing.Size(0x33, 20);
        this.Burn.TabIndex = 0x25;
        this.Burn.Value = new decimal(new int[] { 2, 0, 0, 0 });
        this.Burn.ValueChanged += new EventHandler(this.Burn_ValueChanged);
        this.Saturation.DecimalPlaces = 2;
        this.Saturation.Location = new System.Drawing.Point(0x10e, 0x178);
        this.Saturation.Maximum = new decimal(new int[] { 0x3e8, 0, 0, 0 });
        this.Saturation.Name = "Saturation";
        this.Saturation.Size = new System.Drawing.Size(0x33, 20);
        this.Saturation.TabIndex = 0x24;
        this.Saturation.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.Saturation.ValueChanged += new EventHandler(this.Saturation_ValueChanged);
        this.Brightness.DecimalPlaces = 2;
        this.Brightness.Location = new System.Drawing.Point(0x10e, 0x146);
        this.Brightness.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.Brightness.Name = "Brightness";
        this.Brightness.Size = new System.Drawing.Size(0x33, 20);
        this.Brightness.TabIndex = 0x23;
        this.Brightness.Value = new decimal(new int[] { 10, 0, 0, 0 });
        this.Brightness.ValueChanged += new EventHandler(this.Brightness_ValueChanged);
        this.label13.Location = new System.Drawing.Point(0x7d, 0x15b);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(0x8b, 0x17);
        this.label13.TabIndex = 0x26;
        this.label13.Text = "Burn:";
        this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label14.Location = new System.Drawing.Point(128, 0x1bf);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(0x6d, 0x17);
        this.label14.TabIndex = 0x2c;
        this.label14.Text = "Max Frame:";
        this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.StartFrame.Location = new System.Drawing.Point(0xf3, 424);
        this.StartFrame.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        this.StartFrame.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.StartFrame.Name = "StartFrame";
        this.StartFrame.Size = new System.Drawing.Size(0x4e, 20);
        this.StartFrame.TabIndex = 0x2a;
        this.StartFrame.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.StartFrame.ValueChanged += new EventHandler(this.StartFrame_ValueChanged);
        this.MaxFrame.Location = new System.Drawing.Point(0xf3, 450);
        this.MaxFrame.Maximum = new decimal(new int[] { 0x1869f, 0, 0, 0 });
        this.MaxFrame.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.MaxFrame.Name = "MaxFrame";
        this.MaxFrame.Size = new System.Drawing.Size(0x4e, 20);
        this.MaxFrame.TabIndex = 0x29;
        this.MaxFrame.Value = new decimal(new int[] { 0x1869f, 0, 0, 0 });
        this.MaxFrame.ValueChanged += new EventHandler(this.MaxFrame_ValueChanged);
        this.label15.Location = new System.Drawing.Point(0x7d, 0x1a8);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(0x70, 0x17);
        this.label15.TabIndex = 0x2b;
        this.label15.Text = "Start Frame:";
        this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(333, 0x24a);
        base.Controls.Add(this.label14);
        base.Controls.Add(this.StartFrame);
        base.Controls.Add(this.MaxFrame);
        base.Controls.Add(this.label15);
        base.Controls.Add(this.label6);
        base.Controls.Add(this.label12);
        base.Controls.Add(this.Burn);
        base.Controls.Add(this.Saturation);
        base.Controls.Add(this.Brightness);
        base.Controls.Add(this.label13);
        base.Controls.Add(this.ResY);
        base.Controls.Add(this.ResX);
        base.Controls.Add(this.label5);
        base.Controls.Add(this.label11);
        base.Controls.Add(this.passesPerFrame);
        base.Controls.Add(this.label9);
        base.Controls.Add(this.Days);
        base.Controls.Add(this.label4);
        base.Controls.Add(this.Minutes);
        base.Controls.Add(this.label1);
        base.Controls.Add(this.Time);
        base.Controls.Add(this.Date);
        base.Controls.Add(this.OK);
        base.Controls.Add(this.Raytrace);
        base.Controls.Add(this.DaysPerFrame);
        base.Controls.Add(this.MinutesPerFrame);
        base.Controls.Add(this.label7);
        base.Controls.Add(this.label8);
        base.Controls.Add(this.label10);
        base.Controls.Add(this.label3);
        base.Controls.Add(this.label2);
        base.Controls.Add(this.Type);
        base.Controls.Add(this.toolStrip1);
        base.Name = "SunStudy";
        this.Text = "SunStudy";
        base.Load += new EventHandler(this.SunStudy_Load);
        base.Shown += new EventHandler(this.SunStudy_Shown);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.MinutesPerFrame)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.DaysPerFrame)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Minutes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Days)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.passesPerFrame)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResY)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResX)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Burn)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Saturation)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Brightness)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.StartFrame)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.MaxFrame)).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

   private void SunStudy_Load(object sender, EventArgs e)
   {

   }

   /// <summary>
   /// Not cached; each use looks the document up again from m_pHost.
   /// </summary>
   private unsafe HostDocument Doc
   {
       get { return HostDocument.FromServices(this.m_pHost); }
   }

   /// <summary>
   /// The updater is created first, and the controls are then filled under m_bIgnore, with Type
   /// defaulting to Daily when nothing is selected. ShowType runs after the flag is cleared, and it
   /// only toggles Enabled.
   /// </summary>
   private unsafe void SunStudy_Shown(object sender, EventArgs e)
   {
       CSunStudyFormUpdater updater = new CSunStudyFormUpdater();
       updater.m_pForm = this;
       this.m_pUpdater = updater;
       this.m_bIgnore = 1;
       if (this.Type.SelectedIndex < 0)
           this.Type.SelectedIndex = 0;
       this.Date.Value = this.Doc.Sun.Time.Date;
       this.Time.Value = this.Doc.Sun.Time;
       this.ShowInfo();
       Module1.GetSunStudies(this, this.Doc);
       this.m_bIgnore = 0;
       this.ShowType();
   }

   // Shows the output, quality and exposure settings of the navigation record.
   private unsafe void ShowInfo()
   {
       // The previous flag is restored rather than cleared, so callers that already set it keep
       // changes ignored after this returns.
       int ignore = this.m_bIgnore;
       this.m_bIgnore = 1;
       // Each value goes through RenderTabForm.Clamp with its control, because NumericUpDown.Value
       // throws when given a value outside Minimum..Maximum.
       this.passesPerFrame.Value = RenderTabForm.Clamp(this.passesPerFrame, this.m_pInfo->m_PassesPerFrame);
       this.ResX.Value = RenderTabForm.Clamp(this.ResX, this.m_pInfo->m_Res[0]);
       this.ResY.Value = RenderTabForm.Clamp(this.ResY, this.m_pInfo->m_Res[1]);
       this.Burn.Value = RenderTabForm.Clamp(this.Burn, (decimal)this.m_pInfo->m_Burn);
       this.Saturation.Value = RenderTabForm.Clamp(this.Saturation, (decimal)this.m_pInfo->m_Saturation);
       this.Brightness.Value = RenderTabForm.Clamp(this.Brightness, (decimal)this.m_pInfo->m_Brightness);
       this.StartFrame.Value = RenderTabForm.Clamp(this.StartFrame, this.m_pInfo->m_Frame[0]);
       this.MaxFrame.Value = RenderTabForm.Clamp(this.MaxFrame, this.m_pInfo->m_Frame[1]);
       this.m_bIgnore = ignore;
   }

   // A daily study steps through the minutes of one day, a seasonal one through the days of the year.
   private void ShowType()
   {
       // Only index 1 counts as seasonal; -1 (nothing selected) is treated as daily, matching
       // Study.
       bool daily = this.Type.SelectedIndex != 1;
       this.Minutes.Enabled = this.MinutesPerFrame.Enabled = this.Time.Enabled = daily;
       this.Days.Enabled = this.DaysPerFrame.Enabled = !daily;
   }

   /// <summary>
   /// Shared by every handler; the order of the handlers matters because the record write must
   /// happen before this call.
   /// </summary>
   private void Changed()
   {
       if (this.m_bIgnore == 0 && this.m_pUpdater != null)
           this.m_pUpdater.Changed();
   }

   private void Type_SelectedIndexChanged(object sender, EventArgs e)
   {
       this.ShowType();
       this.Changed();
   }

   private void MinutesPerFrame_ValueChanged(object sender, EventArgs e) { this.Changed(); }

   private void DaysPerFrame_ValueChanged(object sender, EventArgs e) { this.Changed(); }

   private void Date_ValueChanged(object sender, EventArgs e) { this.Changed(); }

   private void Time_ValueChanged(object sender, EventArgs e) { this.Changed(); }

   private void Minutes_ValueChanged(object sender, EventArgs e) { this.Changed(); }

   private void Days_ValueChanged(object sender, EventArgs e) { this.Changed(); }

   /// <summary>
   /// False while programmatic sets are under way or before a record is attached, so the handlers
   /// below then leave the record untouched.
   /// </summary>
   private unsafe bool Ready
   {
       get { return this.m_bIgnore == 0 && this.m_pInfo != null; }
   }

   /// <summary>
   /// Each handler copies its control into the matching record field and then notifies;
   /// NumericUpDown decimals are truncated by the int cast.
   /// </summary>
   private unsafe void passesPerFrame_ValueChanged(object sender, EventArgs e)
   {
       if (!this.Ready) return;
       this.m_pInfo->m_PassesPerFrame = (int)this.passesPerFrame.Value;
       this.Changed();
   }

   private unsafe void ResX_ValueChanged(object sender, EventArgs e)
   {
       if (!this.Ready) return;
       this.m_pInfo->m_Res[0] = (int)this.ResX.Value;
       this.Changed();
   }

   private unsafe void ResY_ValueChanged(object sender, EventArgs e)
   {
       if (!this.Ready) return;
       this.m_pInfo->m_Res[1] = (int)this.ResY.Value;
       this.Changed();
   }

   // Setting the exposure by hand switches the record to manual exposure.
   private unsafe void Burn_ValueChanged(object sender, EventArgs e)
   {
       if (!this.Ready) return;
       this.m_pInfo->m_Burn = (float)this.Burn.Value;
       this.m_pInfo->m_AdjustExposure = 2;
       this.Changed();
   }

   private unsafe void Saturation_ValueChanged(object sender, EventArgs e)
   {
       if (!this.Ready) return;
       this.m_pInfo->m_Saturation = (float)this.Saturation.Value;
       this.m_pInfo->m_AdjustExposure = 2;
       this.Changed();
   }

   private unsafe void Brightness_ValueChanged(object sender, EventArgs e)
   {
       if (!this.Ready) return;
       this.m_pInfo->m_Brightness = (float)this.Brightness.Value;
       this.m_pInfo->m_AdjustExposure = 2;
       this.Changed();
   }

   private unsafe void StartFrame_ValueChanged(object sender, EventArgs e)
   {
       if (!this.Ready) return;
       this.m_pInfo->m_Frame[0] = (int)this.StartFrame.Value;
       this.Changed();
   }

   private unsafe void MaxFrame_ValueChanged(object sender, EventArgs e)
   {
       if (!this.Ready) return;
       this.m_pInfo->m_Frame[1] = (int)this.MaxFrame.Value;
       this.Changed();
   }

   /// <summary>
   /// Builds a detached snapshot of the form. Start takes its date from Date and its time of day
   /// from Time, so June 21 and 14:30 give June 21 at 14:30 in Date's year. Both the minute and the
   /// day fields are kept whatever the type.
   /// </summary>
   private unsafe HostSlideShow Study()
   {
       HostSlideShow study = new HostSlideShow();
       study.Type = this.Type.SelectedIndex == 1 ? 1 : 0;
       study.Start = this.Date.Value.Date + this.Time.Value.TimeOfDay;
       study.Minutes = (int)this.Minutes.Value;
       study.Days = (int)this.Days.Value;
       study.MinutesPerFrame = (int)this.MinutesPerFrame.Value;
       study.DaysPerFrame = (int)this.DaysPerFrame.Value;
       study.NavInfo = Module1.SaveNavInfo(this.m_pInfo);
       return study;
   }

   // Keeps the sun study in the document under a name.
   private void saveSunStudy_Click(object sender, EventArgs e)
   {
       // The dialog lists the existing names; a cancelled or blank entry saves nothing, and an
       // existing name is overwritten through the indexer.
       using (NameForm dlg = new NameForm())
       {
           foreach (string name in this.Doc.SunStudies.Keys)
               dlg.comboBox1.Items.Add(name);
           if (dlg.ShowDialog(this) != DialogResult.OK || dlg.comboBox1.Text.Trim().Length == 0)
               return;
           string key = dlg.comboBox1.Text.Trim();
           this.Doc.SunStudies[key] = this.Study();
           // Muted so that selecting the new key does not reload the study that was just saved.
           this.m_bIgnore = 1;
           if (!this.SunStudyList.Items.Contains(key))
               this.SunStudyList.Items.Add(key);
           this.SunStudyList.SelectedItem = key;
           this.m_bIgnore = 0;
       }
   }

   /// <summary>
   /// Returns without change when muted, when nothing is selected, or when the name is missing from
   /// the document.
   /// </summary>
   private unsafe void SunStudyList_SelectedIndexChanged(object sender, EventArgs e)
   {
       HostSlideShow study;
       if (this.m_bIgnore != 0 || this.SunStudyList.SelectedItem == null || !this.Doc.SunStudies.TryGetValue(this.SunStudyList.SelectedItem.ToString(), out study))
           return;
       this.m_bIgnore = 1;
       this.Type.SelectedIndex = study.Type;
       this.Date.Value = study.Start.Date;
       // Only the time of day shows, because Time uses an HH:mm format.
       this.Time.Value = study.Start;
       this.Minutes.Value = RenderTabForm.Clamp(this.Minutes, study.Minutes);
       this.Days.Value = RenderTabForm.Clamp(this.Days, study.Days);
       this.MinutesPerFrame.Value = RenderTabForm.Clamp(this.MinutesPerFrame, study.MinutesPerFrame);
       this.DaysPerFrame.Value = RenderTabForm.Clamp(this.DaysPerFrame, study.DaysPerFrame);
       // The record is overwritten before ShowInfo reads it, so the saved render settings come
       // back along with the study.
       Module1.LoadNavInfo(this.m_pInfo, study.NavInfo);
       this.ShowInfo();
       this.m_bIgnore = 0;
       // Runs after the flag is cleared, since it only changes Enabled and fires no value events.
       this.ShowType();
   }

   private void OK_Click(object sender, EventArgs e)
   {
       this.DialogResult = DialogResult.OK;
       this.Close();
   }

   // Renders the study into a folder: the document's current view, with the sun where it stands
   // at each frame's time.
   private unsafe void Raytrace_Click(object sender, EventArgs e)
   {
       string folder = Module1.OutputFolder(this, this.m_pInfo, this.folderBrowserDialog1);
       if (folder == null)
           return;
       HostDocument doc = this.Doc;
       HostSlideShow study = this.Study();
       HostView view = doc.GetCurrentView();
       float azimuth = doc.Sun.Azimuth, altitude = doc.Sun.Altitude;
       DateTime time = doc.Sun.Time;
       // Both ends are counted. For example, 720 minutes at 5 per frame gives 720/5+1 = 145
       // frames, and 365 days at 2 per frame gives 182+1 = 183 frames, since the integer division
       // drops remainders.
       int count = study.Type == 0 ? study.Minutes / study.MinutesPerFrame + 1 : study.Days / study.DaysPerFrame + 1;
       this.Cursor = Cursors.WaitCursor;
       try
       {
           // The callback receives a frame index from 0, sets the sun's time and position for it,
           // and returns the same view every time.
           Module1.WriteFrames(doc, this.m_pInfo, folder, "sun", count, i =>
           {
               // Frame i lies i steps past Start, so frame 144 of the daily example is 720 minutes
               // after the start time.
               doc.Sun.Time = study.Type == 0 ? study.Start.AddMinutes(i * study.MinutesPerFrame) : study.Start.AddDays(i * study.DaysPerFrame);
               Module1.SunPosition(doc.Sun.Time, doc.Sun.Latitude, doc.Sun.Longitude, out doc.Sun.Azimuth, out doc.Sun.Altitude);
               return view;
           });
       }
       finally
       {
           // The sun's azimuth, altitude and time are restored in a finally block, so the document
           // keeps its original sun even if writing frames fails.
           doc.Sun.Azimuth = azimuth;
           doc.Sun.Altitude = altitude;
           doc.Sun.Time = time;
           this.Cursor = Cursors.Default;
       }
   }

   /// <summary>
   /// Closes with Retry, which lets the caller tell this apart from OK.
   /// </summary>
   private void Preview_Click(object sender, EventArgs e)
   {
       this.DialogResult = DialogResult.Retry;
       this.Close();
   }
}
}
