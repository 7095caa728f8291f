/*
 * A user control that shows a host document's lighting modes (sky, sun, artificial lights,
 * indirect, ambient, studio) and three background channels: visible 0, reflected 1 and refracted
 * 2, each with an intensity multiplier. Init stores the dialog pointer that every later call
 * passes to Module1.HostOf. Reset copies the document into the controls while m_bIgnore is set, so
 * nothing is written back. Each user change writes one field into the document, then Changed
 * updates the settings buttons and reports it through Module1.LightingChanged. A choice in an open
 * drop-down list is only applied once the list closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class PresetsForm : UserControl
	{
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox Ambient;
		private System.Windows.Forms.Label StudioLabel;
		private System.Windows.Forms.CheckBox Studio;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox SkyLight;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox VisibleSky;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox ReflectedSky;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox RefractedSky;
		private System.Windows.Forms.Button SkySettings;
		private System.Windows.Forms.ComboBox SunLight;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button SunSettings;
		private System.Windows.Forms.Button VisibleSettings;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox ArtificialLights;
		private System.Windows.Forms.Button LightsSettings;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox Indirect;
		private System.Windows.Forms.Button IndirectSettings;
		private System.Windows.Forms.Button RefractedSettings;
		private System.Windows.Forms.Button ReflectedSettings;
		private System.Windows.Forms.Button AmbientSettings;
		/// <summary>
		/// InitializeComponent gives each multiplier three decimal places, a step of 0.01 and a
		/// maximum of 100000.
		/// </summary>
		private System.Windows.Forms.NumericUpDown ReflectedMultiplier;
		private System.Windows.Forms.NumericUpDown VisibleMultiplier;
		private System.Windows.Forms.NumericUpDown RefractedMultiplier;
		private System.ComponentModel.IContainer components;

	    // to avoid resetting presetType when switching presetType comboboxes
        public int m_bIgnore = 0;
		// access functions for setting data in form
		public unsafe CPresetsDlg *m_pDlg;

   		public PresetsForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Every drop-down list here uses the same SkyLight_DropDown and SkyLight_DropDownClosed
		/// handlers. The closed handler routes the event to the right SelectedIndexChanged handler
		/// by comparing the sender.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label8 = new System.Windows.Forms.Label();
			this.Ambient = new System.Windows.Forms.ComboBox();
			this.StudioLabel = new System.Windows.Forms.Label();
			this.Studio = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.SkyLight = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.VisibleSky = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ReflectedSky = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.RefractedSky = new System.Windows.Forms.ComboBox();
			this.SkySettings = new System.Windows.Forms.Button();
			this.SunLight = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.SunSettings = new System.Windows.Forms.Button();
			this.VisibleSettings = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RefractedMultiplier = new System.Windows.Forms.NumericUpDown();
			this.ReflectedMultiplier = new System.Windows.Forms.NumericUpDown();
			this.VisibleMultiplier = new System.Windows.Forms.NumericUpDown();
			this.RefractedSettings = new System.Windows.Forms.Button();
			this.ReflectedSettings = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.ArtificialLights = new System.Windows.Forms.ComboBox();
			this.LightsSettings = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.Indirect = new System.Windows.Forms.ComboBox();
			this.IndirectSettings = new System.Windows.Forms.Button();
			this.AmbientSettings = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RefractedMultiplier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectedMultiplier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VisibleMultiplier)).BeginInit();
			this.SuspendLayout();
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(25, 133);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 18);
			this.label8.TabIndex = 1;
			this.label8.Text = "Ambient:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Ambient
			// 
			this.Ambient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Ambient.FormattingEnabled = true;
			this.Ambient.Items.AddRange(new object[] {
			"High",
			"Medium",
			"Low"});
			this.Ambient.Location = new System.Drawing.Point(130, 133);
			this.Ambient.Name = "Ambient";
			this.Ambient.Size = new System.Drawing.Size(120, 21);
			this.Ambient.TabIndex = 0;
			this.Ambient.SelectedIndexChanged += new System.EventHandler(this.Ambient_SelectedIndexChanged);
			this.Ambient.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			this.Ambient.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			// 
			// StudioLabel
			// 
			this.StudioLabel.Location = new System.Drawing.Point(94, 53);
			this.StudioLabel.Name = "StudioLabel";
			this.StudioLabel.Size = new System.Drawing.Size(175, 18);
			this.StudioLabel.TabIndex = 1;
			this.StudioLabel.Text = "Studio Brightness:";
			this.StudioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Studio
			// 
			this.Studio.AutoSize = true;
			this.Studio.Location = new System.Drawing.Point(275, 58);
			this.Studio.Name = "Studio";
			this.Studio.Size = new System.Drawing.Size(15, 14);
			this.Studio.TabIndex = 3;
			this.Studio.UseVisualStyleBackColor = true;
			this.Studio.CheckedChanged += new System.EventHandler(this.Studio_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(25, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 18);
			this.label1.TabIndex = 1;
			this.label1.Text = "Sky:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SkyLight
			// 
			this.SkyLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SkyLight.FormattingEnabled = true;
			this.SkyLight.Items.AddRange(new object[] {
			"Off",
			"Auto",
			"HDRi",
			"Color",
			"Bitmap"});
			this.SkyLight.Location = new System.Drawing.Point(131, 3);
			this.SkyLight.Name = "SkyLight";
			this.SkyLight.Size = new System.Drawing.Size(119, 21);
			this.SkyLight.TabIndex = 0;
			this.SkyLight.SelectedIndexChanged += new System.EventHandler(this.SkyLight_SelectedIndexChanged);
			this.SkyLight.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			this.SkyLight.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(11, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 23);
			this.label3.TabIndex = 1;
			this.label3.Text = "Visible:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VisibleSky
			// 
			this.VisibleSky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VisibleSky.FormattingEnabled = true;
			this.VisibleSky.Items.AddRange(new object[] {
			"Sky",
			"Custom"});
			this.VisibleSky.Location = new System.Drawing.Point(117, 19);
			this.VisibleSky.Name = "VisibleSky";
			this.VisibleSky.Size = new System.Drawing.Size(120, 21);
			this.VisibleSky.TabIndex = 0;
			this.VisibleSky.SelectedIndexChanged += new System.EventHandler(this.VisibleSky_SelectedIndexChanged);
			this.VisibleSky.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			this.VisibleSky.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(11, 67);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 1;
			this.label4.Text = "Reflected:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ReflectedSky
			// 
			this.ReflectedSky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ReflectedSky.FormattingEnabled = true;
			this.ReflectedSky.Items.AddRange(new object[] {
			"Sky",
			"Custom",
			"Visible Background"});
			this.ReflectedSky.Location = new System.Drawing.Point(117, 67);
			this.ReflectedSky.Name = "ReflectedSky";
			this.ReflectedSky.Size = new System.Drawing.Size(120, 21);
			this.ReflectedSky.TabIndex = 0;
			this.ReflectedSky.SelectedIndexChanged += new System.EventHandler(this.ReflectedSky_SelectedIndexChanged);
			this.ReflectedSky.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			this.ReflectedSky.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(11, 118);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 23);
			this.label5.TabIndex = 1;
			this.label5.Text = "Refracted:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RefractedSky
			// 
			this.RefractedSky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RefractedSky.FormattingEnabled = true;
			this.RefractedSky.Items.AddRange(new object[] {
			"Visible Background",
			"Custom"});
			this.RefractedSky.Location = new System.Drawing.Point(117, 118);
			this.RefractedSky.Name = "RefractedSky";
			this.RefractedSky.Size = new System.Drawing.Size(120, 21);
			this.RefractedSky.TabIndex = 0;
			this.RefractedSky.SelectedIndexChanged += new System.EventHandler(this.RefractedSky_SelectedIndexChanged);
			this.RefractedSky.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			this.RefractedSky.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			// 
			// SkySettings
			// 
			this.SkySettings.Location = new System.Drawing.Point(256, 1);
			this.SkySettings.Name = "SkySettings";
			this.SkySettings.Size = new System.Drawing.Size(34, 22);
			this.SkySettings.TabIndex = 2;
			this.SkySettings.Text = "...";
			this.SkySettings.UseVisualStyleBackColor = true;
			this.SkySettings.Click += new System.EventHandler(this.SkySettings_Click);
			// 
			// SunLight
			// 
			this.SunLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SunLight.FormattingEnabled = true;
			this.SunLight.Items.AddRange(new object[] {
			"Off",
			"On"});
			this.SunLight.Location = new System.Drawing.Point(130, 31);
			this.SunLight.Name = "SunLight";
			this.SunLight.Size = new System.Drawing.Size(120, 21);
			this.SunLight.TabIndex = 0;
			this.SunLight.SelectedIndexChanged += new System.EventHandler(this.SunLight_SelectedIndexChanged);
			this.SunLight.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			this.SunLight.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(24, 28);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 18);
			this.label9.TabIndex = 1;
			this.label9.Text = "Sun:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SunSettings
			// 
			this.SunSettings.Location = new System.Drawing.Point(256, 29);
			this.SunSettings.Name = "SunSettings";
			this.SunSettings.Size = new System.Drawing.Size(34, 23);
			this.SunSettings.TabIndex = 2;
			this.SunSettings.Text = "...";
			this.SunSettings.UseVisualStyleBackColor = true;
			this.SunSettings.Click += new System.EventHandler(this.SunSettings_Click);
			// 
			// VisibleSettings
			// 
			this.VisibleSettings.Location = new System.Drawing.Point(243, 19);
			this.VisibleSettings.Name = "VisibleSettings";
			this.VisibleSettings.Size = new System.Drawing.Size(34, 23);
			this.VisibleSettings.TabIndex = 2;
			this.VisibleSettings.Text = "...";
			this.VisibleSettings.UseVisualStyleBackColor = true;
			this.VisibleSettings.Click += new System.EventHandler(this.VisibleSettings_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RefractedMultiplier);
			this.groupBox1.Controls.Add(this.ReflectedMultiplier);
			this.groupBox1.Controls.Add(this.VisibleMultiplier);
			this.groupBox1.Controls.Add(this.VisibleSky);
			this.groupBox1.Controls.Add(this.RefractedSettings);
			this.groupBox1.Controls.Add(this.ReflectedSettings);
			this.groupBox1.Controls.Add(this.VisibleSettings);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.RefractedSky);
			this.groupBox1.Controls.Add(this.ReflectedSky);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Location = new System.Drawing.Point(13, 160);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(286, 170);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Background";
			// 
			// RefractedMultiplier
			// 
			this.RefractedMultiplier.DecimalPlaces = 3;
			this.RefractedMultiplier.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.RefractedMultiplier.Location = new System.Drawing.Point(207, 144);
			this.RefractedMultiplier.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.RefractedMultiplier.Name = "RefractedMultiplier";
			this.RefractedMultiplier.Size = new System.Drawing.Size(69, 20);
			this.RefractedMultiplier.TabIndex = 3;
			this.RefractedMultiplier.ValueChanged += new System.EventHandler(this.RefractedMultiplier_ValueChanged);
			// 
			// ReflectedMultiplier
			// 
			this.ReflectedMultiplier.DecimalPlaces = 3;
			this.ReflectedMultiplier.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.ReflectedMultiplier.Location = new System.Drawing.Point(207, 92);
			this.ReflectedMultiplier.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.ReflectedMultiplier.Name = "ReflectedMultiplier";
			this.ReflectedMultiplier.Size = new System.Drawing.Size(69, 20);
			this.ReflectedMultiplier.TabIndex = 3;
			this.ReflectedMultiplier.ValueChanged += new System.EventHandler(this.ReflectedMultiplier_ValueChanged);
			// 
			// VisibleMultiplier
			// 
			this.VisibleMultiplier.DecimalPlaces = 3;
			this.VisibleMultiplier.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.VisibleMultiplier.Location = new System.Drawing.Point(207, 44);
			this.VisibleMultiplier.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.VisibleMultiplier.Name = "VisibleMultiplier";
			this.VisibleMultiplier.Size = new System.Drawing.Size(69, 20);
			this.VisibleMultiplier.TabIndex = 3;
			this.VisibleMultiplier.ValueChanged += new System.EventHandler(this.VisibleMultiplier_ValueChanged);
			// 
			// RefractedSettings
			// 
			this.RefractedSettings.Location = new System.Drawing.Point(243, 118);
			this.RefractedSettings.Name = "RefractedSettings";
			this.RefractedSettings.Size = new System.Drawing.Size(34, 23);
			this.RefractedSettings.TabIndex = 2;
			this.RefractedSettings.Text = "...";
			this.RefractedSettings.UseVisualStyleBackColor = true;
			this.RefractedSettings.Click += new System.EventHandler(this.RefractedSettings_Click);
			// 
			// ReflectedSettings
			// 
			this.ReflectedSettings.Location = new System.Drawing.Point(243, 68);
			this.ReflectedSettings.Name = "ReflectedSettings";
			this.ReflectedSettings.Size = new System.Drawing.Size(34, 23);
			this.ReflectedSettings.TabIndex = 2;
			this.ReflectedSettings.Text = "...";
			this.ReflectedSettings.UseVisualStyleBackColor = true;
			this.ReflectedSettings.Click += new System.EventHandler(this.ReflectedSettings_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(24, 77);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 18);
			this.label10.TabIndex = 1;
			this.label10.Text = "Lights:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ArtificialLights
			// 
			this.ArtificialLights.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ArtificialLights.FormattingEnabled = true;
			this.ArtificialLights.Items.AddRange(new object[] {
			"Off",
			"On"});
			this.ArtificialLights.Location = new System.Drawing.Point(130, 79);
			this.ArtificialLights.Name = "ArtificialLights";
			this.ArtificialLights.Size = new System.Drawing.Size(120, 21);
			this.ArtificialLights.TabIndex = 0;
			this.ArtificialLights.SelectedIndexChanged += new System.EventHandler(this.ArtificialLights_SelectedIndexChanged);
			this.ArtificialLights.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			this.ArtificialLights.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			// 
			// LightsSettings
			// 
			this.LightsSettings.Location = new System.Drawing.Point(256, 77);
			this.LightsSettings.Name = "LightsSettings";
			this.LightsSettings.Size = new System.Drawing.Size(34, 23);
			this.LightsSettings.TabIndex = 2;
			this.LightsSettings.Text = "...";
			this.LightsSettings.UseVisualStyleBackColor = true;
			this.LightsSettings.Click += new System.EventHandler(this.LightsSettings_Click);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(24, 104);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(100, 18);
			this.label11.TabIndex = 1;
			this.label11.Text = "Indirect:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Indirect
			// 
			this.Indirect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Indirect.FormattingEnabled = true;
			this.Indirect.Items.AddRange(new object[] {
			"Off",
			"On"});
			this.Indirect.Location = new System.Drawing.Point(130, 106);
			this.Indirect.Name = "Indirect";
			this.Indirect.Size = new System.Drawing.Size(120, 21);
			this.Indirect.TabIndex = 0;
			this.Indirect.SelectedIndexChanged += new System.EventHandler(this.Indirect_SelectedIndexChanged);
			this.Indirect.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			this.Indirect.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			// 
			// IndirectSettings
			// 
			this.IndirectSettings.Location = new System.Drawing.Point(256, 104);
			this.IndirectSettings.Name = "IndirectSettings";
			this.IndirectSettings.Size = new System.Drawing.Size(34, 23);
			this.IndirectSettings.TabIndex = 2;
			this.IndirectSettings.Text = "...";
			this.IndirectSettings.UseVisualStyleBackColor = true;
			this.IndirectSettings.Click += new System.EventHandler(this.IndirectSettings_Click);
			// 
			// AmbientSettings
			// 
			this.AmbientSettings.Location = new System.Drawing.Point(256, 131);
			this.AmbientSettings.Name = "AmbientSettings";
			this.AmbientSettings.Size = new System.Drawing.Size(34, 23);
			this.AmbientSettings.TabIndex = 2;
			this.AmbientSettings.Text = "...";
			this.AmbientSettings.UseVisualStyleBackColor = true;
			this.AmbientSettings.Click += new System.EventHandler(this.AmbientSettings_Click);
			// 
			// PresetsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.AmbientSettings);
			this.Controls.Add(this.IndirectSettings);
			this.Controls.Add(this.LightsSettings);
			this.Controls.Add(this.SunSettings);
			this.Controls.Add(this.SkySettings);
			this.Controls.Add(this.Ambient);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.Studio);
			this.Controls.Add(this.Indirect);
			this.Controls.Add(this.ArtificialLights);
			this.Controls.Add(this.SunLight);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.StudioLabel);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.SkyLight);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label1);
			this.Name = "PresetsForm";
			this.Size = new System.Drawing.Size(306, 401);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RefractedMultiplier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectedMultiplier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VisibleMultiplier)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Reset, every change handler and every settings button pass m_pDlg to Module1.HostOf.
		/// This must therefore run before Reset or before the user touches a control.
		/// </summary>
		public unsafe void Init(CPresetsDlg *pDlg)
		{
			m_pDlg = pDlg;
		    toolTip1.SetToolTip(StudioLabel, "Automatically dims sun and sky to interior levels.");
            toolTip1.SetToolTip(Studio, "Automatically dims sun and sky to interior levels.");
            toolTip1.SetToolTip(SunSettings, "Sun Settings.");
            toolTip1.SetToolTip(SkySettings, "Sky Settings.");
            toolTip1.SetToolTip(LightsSettings, "Artificial Light Settings.");
            toolTip1.SetToolTip(IndirectSettings, "Indirect Light Settings.");
            toolTip1.SetToolTip(AmbientSettings, "Ambient Light Settings.");
            toolTip1.SetToolTip(VisibleSettings, "Visible Background Settings.");
            toolTip1.SetToolTip(ReflectedSettings, "Reflected Background Settings.");
            toolTip1.SetToolTip(RefractedSettings, "Refracted Background Settings.");
		}

		/// <summary>
		/// The controls from the document's lighting modes and backgrounds, with the settings
		/// buttons enabled for the sources that are on.
		/// </summary>
		public unsafe void Reset()
		{
			HostDocument doc = Module1.HostOf(m_pDlg);
			// The assignments below raise SelectedIndexChanged, CheckedChanged and ValueChanged.
			// With the flag set, those handlers return without writing to the document or calling
			// Changed.
			m_bIgnore = 1;
			// The list index is the stored value itself, so doc.Lighting.SkyLight must lie in
			// 0..4, ArtificialLights in 0..1 and Ambient.Level in 0..2. Otherwise the
			// SelectedIndex setter throws.
			SkyLight.SelectedIndex = doc.Lighting.SkyLight;
			SunLight.SelectedIndex = doc.Sun.On ? 1 : 0;
			ArtificialLights.SelectedIndex = doc.Lighting.ArtificialLights;
			Indirect.SelectedIndex = doc.Lighting.Indirect != 0 ? 1 : 0;
			Ambient.SelectedIndex = doc.Ambient.Level;
			Studio.Checked = doc.Lighting.Studio;
			VisibleSky.SelectedIndex = doc.Background.Kind == "Sky" ? 0 : 1;
			// Maps the kind to a list index: "Sky" gives 0, "Visible" gives 2, and any other kind,
			// such as "Color", gives 1 (Custom).
			ReflectedSky.SelectedIndex = doc.Reflected.Kind == "Sky" ? 0 : doc.Reflected.Kind == "Visible" ? 2 : 1;
			RefractedSky.SelectedIndex = doc.Refracted.Kind == "Visible" ? 0 : 1;
			// Setting Value above Maximum throws, so the intensity is capped first. For example,
			// an intensity of 250000 shows as 100000.
			VisibleMultiplier.Value = Math.Min(VisibleMultiplier.Maximum, (decimal)doc.Background.Intensity);
			ReflectedMultiplier.Value = Math.Min(ReflectedMultiplier.Maximum, (decimal)doc.Reflected.Intensity);
			RefractedMultiplier.Value = Math.Min(RefractedMultiplier.Maximum, (decimal)doc.Refracted.Intensity);
			// Runs while m_bIgnore is still set, so the button states match the loaded values
			// before user events are handled again.
			EnableSettings();
			m_bIgnore = 0;
		}

		/// <summary>
		/// Sky settings are available for every sky mode except Off (index 0). Each other button is
		/// enabled only at index 1 (On or Custom). A reflected channel set to Visible Background
		/// (index 2) therefore has its button disabled.
		/// </summary>
		private void EnableSettings()
		{
			SkySettings.Enabled = SkyLight.SelectedIndex > 0;
			SunSettings.Enabled = SunLight.SelectedIndex == 1;
			LightsSettings.Enabled = ArtificialLights.SelectedIndex == 1;
			IndirectSettings.Enabled = Indirect.SelectedIndex == 1;
			VisibleSettings.Enabled = VisibleSky.SelectedIndex == 1;
			ReflectedSettings.Enabled = ReflectedSky.SelectedIndex == 1;
			RefractedSettings.Enabled = RefractedSky.SelectedIndex == 1;
		}

		// A mode was changed: into the document, which tells the host and its other dialogs.
		private unsafe void Changed(HostChange what)
		{
			// Updates the buttons first, so they already match the new choice when the host is
			// notified.
			EnableSettings();
			HostDocument doc = Module1.HostOf(m_pDlg);
			Module1.LightingChanged(this, doc, what, null);
		}

		/// <summary>
		/// True from DropDown until DropDownClosed. While it is set, Skip discards index changes
		/// made by scrolling through the open list, so only the final choice reaches the document.
		/// </summary>
		private bool m_bDropped;

		private void SkyLight_DropDown(object sender, EventArgs e)
		{
			m_bDropped = true;
		}

		// The choice made in a dropped list counts once the list closes.
		private void SkyLight_DropDownClosed(object sender, EventArgs e)
		{
			// The flag is cleared before the handler call below, or Skip would discard the call.
			// The handler runs even when the selection did not change, so closing a list always
			// writes the field and calls Changed.
			m_bDropped = false;
			Refresh();
			if (sender == SkyLight) SkyLight_SelectedIndexChanged(sender, e);
			else if (sender == SunLight) SunLight_SelectedIndexChanged(sender, e);
			else if (sender == ArtificialLights) ArtificialLights_SelectedIndexChanged(sender, e);
			else if (sender == Indirect) Indirect_SelectedIndexChanged(sender, e);
			else if (sender == Ambient) Ambient_SelectedIndexChanged(sender, e);
			else if (sender == VisibleSky) VisibleSky_SelectedIndexChanged(sender, e);
			else if (sender == ReflectedSky) ReflectedSky_SelectedIndexChanged(sender, e);
			else if (sender == RefractedSky) RefractedSky_SelectedIndexChanged(sender, e);
		}

		/// <summary>
		/// Studio and the multipliers are not lists, so their handlers test only m_bIgnore.
		/// </summary>
		private bool Skip()
		{
			return m_bIgnore != 0 || m_bDropped;
		}

		private unsafe void SkyLight_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when no item is selected, and that value is not stored.
			if (Skip() || SkyLight.SelectedIndex < 0) return;
			Module1.HostOf(m_pDlg).Lighting.SkyLight = SkyLight.SelectedIndex;
			Changed(HostChange.Presets);
		}

		private unsafe void SunLight_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Skip()) return;
			// The sun is stored as a bool, and index 1 is "On".
			Module1.HostOf(m_pDlg).Sun.On = SunLight.SelectedIndex == 1;
			Changed(HostChange.Sun);
		}

		private unsafe void ArtificialLights_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Skip() || ArtificialLights.SelectedIndex < 0) return;
			Module1.HostOf(m_pDlg).Lighting.ArtificialLights = ArtificialLights.SelectedIndex;
			Changed(HostChange.Presets);
		}

		private unsafe void Indirect_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Skip() || Indirect.SelectedIndex < 0) return;
			// Stores 0 or 1. Reset shows any nonzero value as On.
			Module1.HostOf(m_pDlg).Lighting.Indirect = Indirect.SelectedIndex;
			Changed(HostChange.Presets);
		}

		private unsafe void Ambient_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Skip() || Ambient.SelectedIndex < 0) return;
			Module1.HostOf(m_pDlg).Ambient.Level = Ambient.SelectedIndex;
			Changed(HostChange.Presets);
		}

		private unsafe void Studio_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0) return;
			Module1.HostOf(m_pDlg).Lighting.Studio = Studio.Checked;
			Changed(HostChange.Presets);
		}

		// A background channel shows the sky, its own custom background, or the visible one.
		private unsafe void SetBackground(int channel, string kind)
		{
			HostBackground bg = Module1.HostOf(m_pDlg).GetBackground(channel);
			// A null kind means Custom was chosen. A channel that already has a custom kind keeps
			// it, and one at "Sky" or "Visible" becomes "Color".
			if (kind != null) bg.Kind = kind;
			else if (bg.Kind == "Sky" || bg.Kind == "Visible") bg.Kind = "Color";
			Changed(HostChange.Background);
		}

		private void VisibleSky_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Skip()) return;
			SetBackground(0, VisibleSky.SelectedIndex == 0 ? "Sky" : null);
		}

		private void ReflectedSky_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Skip()) return;
			// Index 0 gives "Sky", index 2 gives "Visible" and index 1 gives null, which means
			// Custom.
			SetBackground(1, ReflectedSky.SelectedIndex == 0 ? "Sky" : ReflectedSky.SelectedIndex == 2 ? "Visible" : null);
		}

		private void RefractedSky_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Skip()) return;
			SetBackground(2, RefractedSky.SelectedIndex == 0 ? "Visible" : null);
		}

		/// <summary>
		/// The decimal is converted to the nearest float, so a value such as 0.005 may be stored
		/// with a small rounding difference.
		/// </summary>
		private unsafe void Multiplier(int channel, NumericUpDown value)
		{
			if (m_bIgnore != 0) return;
			Module1.HostOf(m_pDlg).GetBackground(channel).Intensity = decimal.ToSingle(value.Value);
			Changed(HostChange.Background);
		}

		private void VisibleMultiplier_ValueChanged(object sender, EventArgs e) { Multiplier(0, VisibleMultiplier); }
		private void ReflectedMultiplier_ValueChanged(object sender, EventArgs e) { Multiplier(1, ReflectedMultiplier); }
		private void RefractedMultiplier_ValueChanged(object sender, EventArgs e) { Multiplier(2, RefractedMultiplier); }

		// The settings buttons open the host's dialog for that source.
		private unsafe void SunSettings_Click(object sender, EventArgs e) { Module1.ShowLightingPane("Sun", Module1.HostOf(m_pDlg), 0); }
		private unsafe void LightsSettings_Click(object sender, EventArgs e) { Module1.ShowLightingPane("Lights", Module1.HostOf(m_pDlg), 0); }
		private unsafe void AmbientSettings_Click(object sender, EventArgs e) { Module1.ShowLightingPane("Ambient", Module1.HostOf(m_pDlg), 0); }

		private unsafe void SkySettings_Click(object sender, EventArgs e)
		{
			HostDocument doc = Module1.HostOf(m_pDlg);
			// Reads the stored mode rather than the list. Mode 2 (HDRi) opens the "Hdr" pane, and
			// every other mode opens the "Sun" pane with 1 instead of 0.
			if (doc.Lighting.SkyLight == 2) Module1.ShowLightingPane("Hdr", doc, 0);
			else Module1.ShowLightingPane("Sun", doc, 1);
		}

		// Indirect light is set on the lighting tab's Advanced page.
		private unsafe void IndirectSettings_Click(object sender, EventArgs e)
		{
			Module1.ShowLightingTab(Module1.HostOf(m_pDlg), 2, this);
		}

		private unsafe void ShowBackground(int channel)
		{
			// The pane may be null or hold some other form. Only a BackgroundForm is pointed at
			// the channel, and m_Which is set before Reset so that Reset loads that channel.
			Module1.PlugInDialog d = Module1.ShowLightingPane("Background", Module1.HostOf(m_pDlg), 0);
			if (d != null && d.Form is BackgroundForm form)
			{
				form.m_Which = channel;
				form.Reset();
			}
		}

		/// <summary>
		/// The channel numbers match the ones GetBackground uses in SetBackground and Multiplier.
		/// </summary>
		private void VisibleSettings_Click(object sender, EventArgs e) { ShowBackground(0); }
		private void ReflectedSettings_Click(object sender, EventArgs e) { ShowBackground(1); }
		private void RefractedSettings_Click(object sender, EventArgs e) { ShowBackground(2); }
	}
}
