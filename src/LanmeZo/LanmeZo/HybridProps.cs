/*
 * Builds a fixed-size dialog of checkboxes and numeric fields for sun, sky and light sources,
 * grouped under photons, indirect caustics, direct lighting and path tracing. Most controls are
 * public fields, so code outside the form can set and read them around showing the dialog.
 * Changing r0, α or the Test count reruns a radius recurrence and shows the result in a label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace LanmeZo
{
	/// <summary>
	/// Hybrid rendering properties dialog.
	/// </summary>
	public class HybridProps : System.Windows.Forms.Form
	{
    /// <summary>
    /// Closes the dialog with DialogResult.OK; there is no cancel button.
    /// </summary>
    private System.Windows.Forms.Button button1;

    public System.Windows.Forms.CheckBox SkyDirect;
    public System.Windows.Forms.CheckBox SkyCaustics;
    public System.Windows.Forms.CheckBox SunDirect;
    public System.Windows.Forms.CheckBox SunCaustics;
    public System.Windows.Forms.CheckBox LightsDirect;
    public System.Windows.Forms.CheckBox LightsCaustics;
    /// <summary>
    /// The caustics and direct counts range 1–32 with default 1, except nLightsCaustics, which
    /// stops at 16.
    /// </summary>
    public System.Windows.Forms.NumericUpDown nSkyCaustics;
    public System.Windows.Forms.NumericUpDown nSunCaustics;
    public System.Windows.Forms.NumericUpDown nLightsCaustics;
    public System.Windows.Forms.NumericUpDown nSkyDirect;
    public System.Windows.Forms.NumericUpDown nSunDirect;
    public System.Windows.Forms.NumericUpDown nLightsDirect;
    /// <summary>
    /// A decimal array with 65536 in its last slot has scale 1, so {5,…,65536} is 0.5 and
    /// {9,…,65536} is 0.9.
    /// </summary>
    public System.Windows.Forms.NumericUpDown PhotonsR0;
    public System.Windows.Forms.NumericUpDown PhotonsAlpha;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox Photons;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    public System.Windows.Forms.CheckBox skyPT;
    public System.Windows.Forms.CheckBox lightsPT;
    /// <summary>
    /// Private and read only by GetTestValue; it ranges 10–100000 and defaults to 100.
    /// </summary>
    private System.Windows.Forms.NumericUpDown Test;
    private System.Windows.Forms.Label radiusLabel;
    private System.Windows.Forms.Label label2;
    public System.Windows.Forms.NumericUpDown PhotonsA;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.NumericUpDown PhotonsE;
    private System.Windows.Forms.GroupBox groupBox3;
    public System.Windows.Forms.CheckBox SunIndirect;
    public System.Windows.Forms.CheckBox SkyIndirect;
    public System.Windows.Forms.CheckBox LightsIndirect;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public HybridProps()
		{
        //
        // Required for Windows Form Designer support
        //

        InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
        protected override void Dispose( bool disposing )
    {
            // Designer components are released only on an explicit Dispose, not from the
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SkyDirect = new System.Windows.Forms.CheckBox();
            this.SkyCaustics = new System.Windows.Forms.CheckBox();
            this.SunDirect = new System.Windows.Forms.CheckBox();
            this.SunCaustics = new System.Windows.Forms.CheckBox();
            this.LightsDirect = new System.Windows.Forms.CheckBox();
            this.LightsCaustics = new System.Windows.Forms.CheckBox();
            this.nSkyCaustics = new System.Windows.Forms.NumericUpDown();
            this.nSunCaustics = new System.Windows.Forms.NumericUpDown();
            this.nLightsCaustics = new System.Windows.Forms.NumericUpDown();
            this.nSkyDirect = new System.Windows.Forms.NumericUpDown();
            this.nSunDirect = new System.Windows.Forms.NumericUpDown();
            this.nLightsDirect = new System.Windows.Forms.NumericUpDown();
            this.PhotonsR0 = new System.Windows.Forms.NumericUpDown();
            this.PhotonsAlpha = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.Photons = new System.Windows.Forms.GroupBox();
            this.Test = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.radiusLabel = new System.Windows.Forms.Label();
            this.PhotonsE = new System.Windows.Forms.NumericUpDown();
            this.PhotonsA = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.skyPT = new System.Windows.Forms.CheckBox();
            this.lightsPT = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.SunIndirect = new System.Windows.Forms.CheckBox();
            this.SkyIndirect = new System.Windows.Forms.CheckBox();
            this.LightsIndirect = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nSkyCaustics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSunCaustics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nLightsCaustics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSkyDirect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSunDirect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nLightsDirect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotonsR0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotonsAlpha)).BeginInit();
            this.Photons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Test)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotonsE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotonsA)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(135, 592);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // SkyDirect
            // 
            this.SkyDirect.AutoSize = true;
            this.SkyDirect.Location = new System.Drawing.Point(15, 54);
            this.SkyDirect.Name = "SkyDirect";
            this.SkyDirect.Size = new System.Drawing.Size(44, 17);
            this.SkyDirect.TabIndex = 1;
            this.SkyDirect.Text = "Sky";
            this.SkyDirect.UseVisualStyleBackColor = true;
            // 
            // SkyCaustics
            // 
            this.SkyCaustics.AutoSize = true;
            this.SkyCaustics.Location = new System.Drawing.Point(17, 53);
            this.SkyCaustics.Name = "SkyCaustics";
            this.SkyCaustics.Size = new System.Drawing.Size(44, 17);
            this.SkyCaustics.TabIndex = 1;
            this.SkyCaustics.Text = "Sky";
            this.SkyCaustics.UseVisualStyleBackColor = true;
            // 
            // SunDirect
            // 
            this.SunDirect.AutoSize = true;
            this.SunDirect.Location = new System.Drawing.Point(15, 31);
            this.SunDirect.Name = "SunDirect";
            this.SunDirect.Size = new System.Drawing.Size(45, 17);
            this.SunDirect.TabIndex = 1;
            this.SunDirect.Text = "Sun";
            this.SunDirect.UseVisualStyleBackColor = true;
            // 
            // SunCaustics
            // 
            this.SunCaustics.AutoSize = true;
            this.SunCaustics.Location = new System.Drawing.Point(16, 30);
            this.SunCaustics.Name = "SunCaustics";
            this.SunCaustics.Size = new System.Drawing.Size(45, 17);
            this.SunCaustics.TabIndex = 1;
            this.SunCaustics.Text = "Sun";
            this.SunCaustics.UseVisualStyleBackColor = true;
            // 
            // LightsDirect
            // 
            this.LightsDirect.AutoSize = true;
            this.LightsDirect.Location = new System.Drawing.Point(15, 77);
            this.LightsDirect.Name = "LightsDirect";
            this.LightsDirect.Size = new System.Drawing.Size(54, 17);
            this.LightsDirect.TabIndex = 1;
            this.LightsDirect.Text = "Lights";
            this.LightsDirect.UseVisualStyleBackColor = true;
            // 
            // LightsCaustics
            // 
            this.LightsCaustics.AutoSize = true;
            this.LightsCaustics.Location = new System.Drawing.Point(17, 76);
            this.LightsCaustics.Name = "LightsCaustics";
            this.LightsCaustics.Size = new System.Drawing.Size(54, 17);
            this.LightsCaustics.TabIndex = 1;
            this.LightsCaustics.Text = "Lights";
            this.LightsCaustics.UseVisualStyleBackColor = true;
            // 
            // nSkyCaustics
            // 
            this.nSkyCaustics.Location = new System.Drawing.Point(172, 52);
            this.nSkyCaustics.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nSkyCaustics.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nSkyCaustics.Name = "nSkyCaustics";
            this.nSkyCaustics.Size = new System.Drawing.Size(55, 20);
            this.nSkyCaustics.TabIndex = 2;
            this.nSkyCaustics.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nSunCaustics
            // 
            this.nSunCaustics.Location = new System.Drawing.Point(172, 29);
            this.nSunCaustics.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nSunCaustics.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nSunCaustics.Name = "nSunCaustics";
            this.nSunCaustics.Size = new System.Drawing.Size(55, 20);
            this.nSunCaustics.TabIndex = 2;
            this.nSunCaustics.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nLightsCaustics
            // 
            this.nLightsCaustics.Location = new System.Drawing.Point(172, 75);
            this.nLightsCaustics.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nLightsCaustics.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nLightsCaustics.Name = "nLightsCaustics";
            this.nLightsCaustics.Size = new System.Drawing.Size(55, 20);
            this.nLightsCaustics.TabIndex = 2;
            this.nLightsCaustics.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nSkyDirect
            // 
            this.nSkyDirect.Location = new System.Drawing.Point(171, 53);
            this.nSkyDirect.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nSkyDirect.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nSkyDirect.Name = "nSkyDirect";
            this.nSkyDirect.Size = new System.Drawing.Size(55, 20);
            this.nSkyDirect.TabIndex = 2;
            this.nSkyDirect.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nSunDirect
            // 
            this.nSunDirect.Location = new System.Drawing.Point(171, 30);
            this.nSunDirect.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nSunDirect.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nSunDirect.Name = "nSunDirect";
            this.nSunDirect.Size = new System.Drawing.Size(55, 20);
            this.nSunDirect.TabIndex = 2;
            this.nSunDirect.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nLightsDirect
            // 
            this.nLightsDirect.Location = new System.Drawing.Point(171, 76);
            this.nLightsDirect.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nLightsDirect.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nLightsDirect.Name = "nLightsDirect";
            this.nLightsDirect.Size = new System.Drawing.Size(55, 20);
            this.nLightsDirect.TabIndex = 2;
            this.nLightsDirect.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // PhotonsR0
            // 
            this.PhotonsR0.DecimalPlaces = 1;
            this.PhotonsR0.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.PhotonsR0.Location = new System.Drawing.Point(172, 112);
            this.PhotonsR0.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.PhotonsR0.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PhotonsR0.Name = "PhotonsR0";
            this.PhotonsR0.Size = new System.Drawing.Size(55, 20);
            this.PhotonsR0.TabIndex = 2;
            this.PhotonsR0.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PhotonsR0.ValueChanged += new System.EventHandler(this.PhotonsR0_ValueChanged);
            // 
            // PhotonsAlpha
            // 
            this.PhotonsAlpha.DecimalPlaces = 2;
            this.PhotonsAlpha.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PhotonsAlpha.Location = new System.Drawing.Point(172, 138);
            this.PhotonsAlpha.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PhotonsAlpha.Name = "PhotonsAlpha";
            this.PhotonsAlpha.Size = new System.Drawing.Size(55, 20);
            this.PhotonsAlpha.TabIndex = 2;
            this.PhotonsAlpha.Value = new decimal(new int[] {
            9,
            0,
            0,
            65536});
            this.PhotonsAlpha.ValueChanged += new System.EventHandler(this.PhotonsAlpha_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "r0";
            // 
            // Photons
            // 
            this.Photons.Controls.Add(this.Test);
            this.Photons.Controls.Add(this.SunCaustics);
            this.Photons.Controls.Add(this.label3);
            this.Photons.Controls.Add(this.label2);
            this.Photons.Controls.Add(this.label7);
            this.Photons.Controls.Add(this.SkyCaustics);
            this.Photons.Controls.Add(this.LightsCaustics);
            this.Photons.Controls.Add(this.radiusLabel);
            this.Photons.Controls.Add(this.label1);
            this.Photons.Controls.Add(this.PhotonsE);
            this.Photons.Controls.Add(this.PhotonsA);
            this.Photons.Controls.Add(this.PhotonsAlpha);
            this.Photons.Controls.Add(this.nSkyCaustics);
            this.Photons.Controls.Add(this.nLightsCaustics);
            this.Photons.Controls.Add(this.PhotonsR0);
            this.Photons.Controls.Add(this.nSunCaustics);
            this.Photons.Location = new System.Drawing.Point(13, 12);
            this.Photons.Name = "Photons";
            this.Photons.Size = new System.Drawing.Size(356, 220);
            this.Photons.TabIndex = 4;
            this.Photons.TabStop = false;
            this.Photons.Text = "Photons";
            // 
            // Test
            // 
            this.Test.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Test.Location = new System.Drawing.Point(277, 112);
            this.Test.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Test.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Test.Name = "Test";
            this.Test.Size = new System.Drawing.Size(73, 20);
            this.Test.TabIndex = 4;
            this.Test.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.Test.ValueChanged += new System.EventHandler(this.Test_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "e";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "A";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "α";
            // 
            // radiusLabel
            // 
            this.radiusLabel.AutoSize = true;
            this.radiusLabel.Location = new System.Drawing.Point(274, 140);
            this.radiusLabel.Name = "radiusLabel";
            this.radiusLabel.Size = new System.Drawing.Size(0, 13);
            this.radiusLabel.TabIndex = 3;
            // 
            // PhotonsE
            // 
            this.PhotonsE.Location = new System.Drawing.Point(172, 190);
            this.PhotonsE.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.PhotonsE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PhotonsE.Name = "PhotonsE";
            this.PhotonsE.Size = new System.Drawing.Size(55, 20);
            this.PhotonsE.TabIndex = 2;
            this.PhotonsE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // PhotonsA
            // 
            this.PhotonsA.DecimalPlaces = 3;
            this.PhotonsA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PhotonsA.Location = new System.Drawing.Point(172, 164);
            this.PhotonsA.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            65536});
            this.PhotonsA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PhotonsA.Name = "PhotonsA";
            this.PhotonsA.Size = new System.Drawing.Size(55, 20);
            this.PhotonsA.TabIndex = 2;
            this.PhotonsA.Value = new decimal(new int[] {
            9,
            0,
            0,
            65536});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SunDirect);
            this.groupBox1.Controls.Add(this.nSunDirect);
            this.groupBox1.Controls.Add(this.nLightsDirect);
            this.groupBox1.Controls.Add(this.SkyDirect);
            this.groupBox1.Controls.Add(this.nSkyDirect);
            this.groupBox1.Controls.Add(this.LightsDirect);
            this.groupBox1.Location = new System.Drawing.Point(14, 363);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 112);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Direct Lighting";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.skyPT);
            this.groupBox2.Controls.Add(this.lightsPT);
            this.groupBox2.Location = new System.Drawing.Point(14, 495);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(355, 88);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Path Tracing";
            // 
            // skyPT
            // 
            this.skyPT.AutoSize = true;
            this.skyPT.Location = new System.Drawing.Point(15, 30);
            this.skyPT.Name = "skyPT";
            this.skyPT.Size = new System.Drawing.Size(44, 17);
            this.skyPT.TabIndex = 1;
            this.skyPT.Text = "Sky";
            this.skyPT.UseVisualStyleBackColor = true;
            // 
            // lightsPT
            // 
            this.lightsPT.AutoSize = true;
            this.lightsPT.Location = new System.Drawing.Point(15, 53);
            this.lightsPT.Name = "lightsPT";
            this.lightsPT.Size = new System.Drawing.Size(54, 17);
            this.lightsPT.TabIndex = 1;
            this.lightsPT.Text = "Lights";
            this.lightsPT.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.SunIndirect);
            this.groupBox3.Controls.Add(this.SkyIndirect);
            this.groupBox3.Controls.Add(this.LightsIndirect);
            this.groupBox3.Location = new System.Drawing.Point(14, 238);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(355, 112);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Indirect Caustics";
            // 
            // SunIndirect
            // 
            this.SunIndirect.AutoSize = true;
            this.SunIndirect.Location = new System.Drawing.Point(15, 31);
            this.SunIndirect.Name = "SunIndirect";
            this.SunIndirect.Size = new System.Drawing.Size(45, 17);
            this.SunIndirect.TabIndex = 1;
            this.SunIndirect.Text = "Sun";
            this.SunIndirect.UseVisualStyleBackColor = true;
            // 
            // SkyIndirect
            // 
            this.SkyIndirect.AutoSize = true;
            this.SkyIndirect.Location = new System.Drawing.Point(15, 54);
            this.SkyIndirect.Name = "SkyIndirect";
            this.SkyIndirect.Size = new System.Drawing.Size(44, 17);
            this.SkyIndirect.TabIndex = 1;
            this.SkyIndirect.Text = "Sky";
            this.SkyIndirect.UseVisualStyleBackColor = true;
            // 
            // LightsIndirect
            // 
            this.LightsIndirect.AutoSize = true;
            this.LightsIndirect.Location = new System.Drawing.Point(15, 77);
            this.LightsIndirect.Name = "LightsIndirect";
            this.LightsIndirect.Size = new System.Drawing.Size(54, 17);
            this.LightsIndirect.TabIndex = 1;
            this.LightsIndirect.Text = "Lights";
            this.LightsIndirect.UseVisualStyleBackColor = true;
            // 
            // HybridProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 627);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Photons);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HybridProps";
            this.Text = "Hybrid Properties";
            ((System.ComponentModel.ISupportInitialize)(this.nSkyCaustics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSunCaustics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nLightsCaustics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSkyDirect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSunDirect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nLightsDirect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotonsR0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotonsAlpha)).EndInit();
            this.Photons.ResumeLayout(false);
            this.Photons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Test)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotonsE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotonsA)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void numericUpDown4_ValueChanged(object sender, System.EventArgs e)
        {

        }

        void GetTestValue()
        {
            // Calculate the new value of r0
            float r0;

            r0 = ((float)PhotonsR0.Value); // Start with n=1

            // The loop runs Test.Value−1 times, and Test's minimum of 10 gives at least nine
            // steps.
            for (int n = 1; n < Test.Value; n++)
            {
                // Applies r(n+1) = sqrt((n+α)·r(n)²/(n+1)). With r0 1, α 0.9 and Test 3, r becomes
                // sqrt(0.95) ≈ 0.975, then sqrt(2.9·0.95/3) ≈ 0.958.
                r0 = Module1.sqrt((float)((((double)n + (float)PhotonsAlpha.Value) * r0 * r0) / (n + 1)));
            }

            radiusLabel.Text = Convert.ToString(r0);
        }

        /// <summary>
        /// This handler and the next two all recompute, so the label follows any of the three
        /// inputs.
        /// </summary>
        private void PhotonsR0_ValueChanged(object sender, System.EventArgs e)
        {
            GetTestValue();
        }

        private void PhotonsAlpha_ValueChanged(object sender, System.EventArgs e)
        {
            GetTestValue();
        }

        private void Test_ValueChanged(object sender, System.EventArgs e)
        {
            GetTestValue();
        }

        private void Defaults_Click(object sender, System.EventArgs e)
        {
            
        }

    }
}
