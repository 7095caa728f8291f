using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using ArAzDisplay;

namespace ArSunForm
{
    partial class SunForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.TimeTrackBar = new System.Windows.Forms.TrackBar();
            this.DaylightTime = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TimeZone = new System.Windows.Forms.NumericUpDown();
            this.Longitude = new System.Windows.Forms.NumericUpDown();
            this.Latitude = new System.Windows.Forms.NumericUpDown();
            this.Altitude = new System.Windows.Forms.NumericUpDown();
            this.Azimuth = new System.Windows.Forms.NumericUpDown();
            this.Manual = new System.Windows.Forms.CheckBox();
            this.Time = new System.Windows.Forms.DateTimePicker();
            this.Date = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.Cloudiness = new System.Windows.Forms.NumericUpDown();
            this.Intensity = new System.Windows.Forms.NumericUpDown();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SkySettings = new System.Windows.Forms.TabPage();
            this.HdrPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.Mirror = new System.Windows.Forms.CheckBox();
            this.SkyIntensity = new System.Windows.Forms.NumericUpDown();
            this.HdrRotation = new System.Windows.Forms.NumericUpDown();
            this.BrowseHdr = new System.Windows.Forms.Button();
            this.BitmapPanel = new System.Windows.Forms.Panel();
            this.Bottom = new System.Windows.Forms.NumericUpDown();
            this.Top = new System.Windows.Forms.NumericUpDown();
            this.ImageAz = new System.Windows.Forms.NumericUpDown();
            this.ImageIntensity = new System.Windows.Forms.NumericUpDown();
            this.ImageAzHolder = new System.Windows.Forms.Button();
            this.Projection = new System.Windows.Forms.ComboBox();
            this.imageButton = new System.Windows.Forms.Button();
            this.BottomLbl = new System.Windows.Forms.Label();
            this.TopLbl = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ColorPanel = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.typeDropdown = new System.Windows.Forms.ComboBox();
            this.bottomLabel = new System.Windows.Forms.Label();
            this.bottomColor = new System.Windows.Forms.Button();
            this.ColorIntensity = new System.Windows.Forms.NumericUpDown();
            this.middleLabel = new System.Windows.Forms.Label();
            this.middleColor = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.topColor = new System.Windows.Forms.Button();
            this.topLabel = new System.Windows.Forms.Label();
            this.topAngle = new System.Windows.Forms.NumericUpDown();
            this.bottomAngle = new System.Windows.Forms.NumericUpDown();
            this.middleAngle = new System.Windows.Forms.NumericUpDown();
            this.SunSettings = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AutoSkyIntensity = new System.Windows.Forms.NumericUpDown();
            this.LightsTab = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Tag = new System.Windows.Forms.Button();
            this.TagSpotlight = new System.Windows.Forms.Button();
            this.Library = new System.Windows.Forms.Button();
            this.TagAreaLight = new System.Windows.Forms.Button();
            this.LightList = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Untag = new System.Windows.Forms.ToolStripMenuItem();
            this.aimLight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.LightProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.TimeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Longitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Latitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Altitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Azimuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cloudiness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Intensity)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SkySettings.SuspendLayout();
            this.HdrPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SkyIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HdrRotation)).BeginInit();
            this.BitmapPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageAz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageIntensity)).BeginInit();
            this.ColorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleAngle)).BeginInit();
            this.SunSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoSkyIntensity)).BeginInit();
            this.LightsTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TimeTrackBar
            // 
            this.TimeTrackBar.AutoSize = false;
            this.TimeTrackBar.LargeChange = 60;
            this.TimeTrackBar.Location = new System.Drawing.Point(0, 367);
            this.TimeTrackBar.Maximum = 1439;
            this.TimeTrackBar.MaximumSize = new System.Drawing.Size(200, 30);
            this.TimeTrackBar.Name = "TimeTrackBar";
            this.TimeTrackBar.Size = new System.Drawing.Size(131, 30);
            this.TimeTrackBar.TabIndex = 9;
            this.TimeTrackBar.TickFrequency = 60;
            this.TimeTrackBar.Value = 720;
            this.TimeTrackBar.Scroll += new System.EventHandler(this.TimeTrackBar_Scroll);
            // 
            // DaylightTime
            // 
            this.DaylightTime.AutoSize = true;
            this.DaylightTime.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DaylightTime.Location = new System.Drawing.Point(167, 368);
            this.DaylightTime.Name = "DaylightTime";
            this.DaylightTime.Size = new System.Drawing.Size(90, 17);
            this.DaylightTime.TabIndex = 8;
            this.DaylightTime.Text = "Daylight Time";
            this.DaylightTime.UseVisualStyleBackColor = true;
            this.DaylightTime.CheckedChanged += new System.EventHandler(this.DaylightTime_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(135, 344);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Time Zone";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(139, 318);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Longitude";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(148, 294);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Latitude";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(147, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Altitude";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Azimuth";
            // 
            // TimeZone
            // 
            this.TimeZone.DecimalPlaces = 2;
            this.TimeZone.Location = new System.Drawing.Point(196, 342);
            this.TimeZone.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.TimeZone.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.TimeZone.Name = "TimeZone";
            this.TimeZone.Size = new System.Drawing.Size(61, 20);
            this.TimeZone.TabIndex = 4;
            this.TimeZone.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.TimeZone.ValueChanged += new System.EventHandler(this.TimeZone_ValueChanged);
            // 
            // Longitude
            // 
            this.Longitude.DecimalPlaces = 2;
            this.Longitude.Location = new System.Drawing.Point(196, 316);
            this.Longitude.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.Longitude.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.Longitude.Name = "Longitude";
            this.Longitude.Size = new System.Drawing.Size(61, 20);
            this.Longitude.TabIndex = 4;
            this.Longitude.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.Longitude.ValueChanged += new System.EventHandler(this.Longitude_ValueChanged);
            // 
            // Latitude
            // 
            this.Latitude.DecimalPlaces = 2;
            this.Latitude.Location = new System.Drawing.Point(196, 290);
            this.Latitude.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Latitude.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.Latitude.Name = "Latitude";
            this.Latitude.Size = new System.Drawing.Size(61, 20);
            this.Latitude.TabIndex = 4;
            this.Latitude.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Latitude.ValueChanged += new System.EventHandler(this.Latitude_ValueChanged);
            // 
            // Altitude
            // 
            this.Altitude.DecimalPlaces = 2;
            this.Altitude.Location = new System.Drawing.Point(196, 238);
            this.Altitude.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Altitude.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.Altitude.Name = "Altitude";
            this.Altitude.Size = new System.Drawing.Size(61, 20);
            this.Altitude.TabIndex = 4;
            this.Altitude.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.Altitude.ValueChanged += new System.EventHandler(this.Altitude_ValueChanged);
            // 
            // Azimuth
            // 
            this.Azimuth.DecimalPlaces = 2;
            this.Azimuth.Location = new System.Drawing.Point(42, 238);
            this.Azimuth.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.Azimuth.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.Azimuth.Name = "Azimuth";
            this.Azimuth.Size = new System.Drawing.Size(61, 20);
            this.Azimuth.TabIndex = 4;
            this.Azimuth.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.Azimuth.ValueChanged += new System.EventHandler(this.Azimuth_ValueChanged);
            // 
            // Manual
            // 
            this.Manual.AutoSize = true;
            this.Manual.Location = new System.Drawing.Point(0, 32);
            this.Manual.Name = "Manual";
            this.Manual.Size = new System.Drawing.Size(170, 17);
            this.Manual.TabIndex = 2;
            this.Manual.Text = "Change Sun Position Manually";
            this.Manual.UseVisualStyleBackColor = true;
            this.Manual.CheckedChanged += new System.EventHandler(this.Manual_CheckedChanged);
            // 
            // Time
            // 
            this.Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.Time.Location = new System.Drawing.Point(0, 318);
            this.Time.Name = "Time";
            this.Time.ShowUpDown = true;
            this.Time.Size = new System.Drawing.Size(104, 20);
            this.Time.TabIndex = 0;
            this.Time.ValueChanged += new System.EventHandler(this.Time_ValueChanged);
            // 
            // Date
            // 
            this.Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Date.Location = new System.Drawing.Point(0, 290);
            this.Date.Name = "Date";
            this.Date.Size = new System.Drawing.Size(104, 20);
            this.Date.TabIndex = 0;
            this.Date.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 471);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label9.Size = new System.Drawing.Size(97, 15);
            this.label9.TabIndex = 7;
            this.label9.Text = "Cloudiness";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cloudiness
            // 
            this.Cloudiness.DecimalPlaces = 2;
            this.Cloudiness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Cloudiness.Location = new System.Drawing.Point(109, 471);
            this.Cloudiness.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Cloudiness.Name = "Cloudiness";
            this.Cloudiness.Size = new System.Drawing.Size(61, 20);
            this.Cloudiness.TabIndex = 4;
            this.Cloudiness.ValueChanged += new System.EventHandler(this.Cloudiness_ValueChanged);
            // 
            // Intensity
            // 
            this.Intensity.DecimalPlaces = 3;
            this.Intensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Intensity.Location = new System.Drawing.Point(109, 497);
            this.Intensity.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Intensity.Name = "Intensity";
            this.Intensity.Size = new System.Drawing.Size(61, 20);
            this.Intensity.TabIndex = 4;
            this.Intensity.ValueChanged += new System.EventHandler(this.Intensity_ValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.SkySettings);
            this.tabControl1.Controls.Add(this.SunSettings);
            this.tabControl1.Controls.Add(this.LightsTab);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(333, 530);
            this.tabControl1.TabIndex = 1;
            // 
            // SkySettings
            // 
            this.SkySettings.BackColor = System.Drawing.Color.White;
            this.SkySettings.Controls.Add(this.HdrPanel);
            this.SkySettings.Controls.Add(this.BitmapPanel);
            this.SkySettings.Controls.Add(this.ColorPanel);
            this.SkySettings.Location = new System.Drawing.Point(4, 22);
            this.SkySettings.Name = "SkySettings";
            this.SkySettings.Padding = new System.Windows.Forms.Padding(3);
            this.SkySettings.Size = new System.Drawing.Size(325, 504);
            this.SkySettings.TabIndex = 1;
            this.SkySettings.Text = "Sky";
            this.SkySettings.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SkySettings_MouseMove);
            this.SkySettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkySettings_MouseDown);
            this.SkySettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkySettings_MouseUp);
            // 
            // HdrPanel
            // 
            this.HdrPanel.BackColor = System.Drawing.Color.White;
            this.HdrPanel.Controls.Add(this.label1);
            this.HdrPanel.Controls.Add(this.Mirror);
            this.HdrPanel.Controls.Add(this.SkyIntensity);
            this.HdrPanel.Controls.Add(this.HdrRotation);
            this.HdrPanel.Controls.Add(this.BrowseHdr);
            this.HdrPanel.Location = new System.Drawing.Point(1, 6);
            this.HdrPanel.Name = "HdrPanel";
            this.HdrPanel.Size = new System.Drawing.Size(321, 396);
            this.HdrPanel.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(111, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Intensity:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Mirror
            // 
            this.Mirror.AutoSize = true;
            this.Mirror.BackColor = System.Drawing.Color.White;
            this.Mirror.Location = new System.Drawing.Point(3, 376);
            this.Mirror.Name = "Mirror";
            this.Mirror.Size = new System.Drawing.Size(64, 17);
            this.Mirror.TabIndex = 11;
            this.Mirror.Text = "Mirrored";
            this.Mirror.UseVisualStyleBackColor = false;
            this.Mirror.Visible = false;
            this.Mirror.CheckedChanged += new System.EventHandler(this.Mirror_CheckedChanged);
            // 
            // SkyIntensity
            // 
            this.SkyIntensity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SkyIntensity.DecimalPlaces = 3;
            this.SkyIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SkyIntensity.Location = new System.Drawing.Point(223, 4);
            this.SkyIntensity.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.SkyIntensity.Name = "SkyIntensity";
            this.SkyIntensity.Size = new System.Drawing.Size(78, 20);
            this.SkyIntensity.TabIndex = 9;
            this.SkyIntensity.ValueChanged += new System.EventHandler(this.SkyIntensity_ValueChanged);
            // 
            // HdrRotation
            // 
            this.HdrRotation.DecimalPlaces = 2;
            this.HdrRotation.Location = new System.Drawing.Point(114, 348);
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
            this.HdrRotation.Size = new System.Drawing.Size(61, 20);
            this.HdrRotation.TabIndex = 7;
            this.HdrRotation.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.HdrRotation.ValueChanged += new System.EventHandler(this.HdrRotation_ValueChanged);
            // 
            // BrowseHdr
            // 
            this.BrowseHdr.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BrowseHdr.Location = new System.Drawing.Point(1, 30);
            this.BrowseHdr.Name = "BrowseHdr";
            this.BrowseHdr.Size = new System.Drawing.Size(302, 154);
            this.BrowseHdr.TabIndex = 10;
            this.BrowseHdr.UseVisualStyleBackColor = true;
            this.BrowseHdr.Click += new System.EventHandler(this.BrowseHdr_Click);
            // 
            // BitmapPanel
            // 
            this.BitmapPanel.Controls.Add(this.Bottom);
            this.BitmapPanel.Controls.Add(this.Top);
            this.BitmapPanel.Controls.Add(this.ImageAz);
            this.BitmapPanel.Controls.Add(this.ImageIntensity);
            this.BitmapPanel.Controls.Add(this.ImageAzHolder);
            this.BitmapPanel.Controls.Add(this.Projection);
            this.BitmapPanel.Controls.Add(this.imageButton);
            this.BitmapPanel.Controls.Add(this.BottomLbl);
            this.BitmapPanel.Controls.Add(this.TopLbl);
            this.BitmapPanel.Controls.Add(this.label13);
            this.BitmapPanel.Location = new System.Drawing.Point(6, 3);
            this.BitmapPanel.Name = "BitmapPanel";
            this.BitmapPanel.Size = new System.Drawing.Size(280, 377);
            this.BitmapPanel.TabIndex = 24;
            this.BitmapPanel.Visible = false;
            // 
            // Bottom
            // 
            this.Bottom.DecimalPlaces = 2;
            this.Bottom.Location = new System.Drawing.Point(217, 251);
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
            // Top
            // 
            this.Top.DecimalPlaces = 2;
            this.Top.Location = new System.Drawing.Point(217, 225);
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
            this.ImageAz.Location = new System.Drawing.Point(71, 348);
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
            // ImageIntensity
            // 
            this.ImageIntensity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ImageIntensity.DecimalPlaces = 2;
            this.ImageIntensity.Location = new System.Drawing.Point(199, 7);
            this.ImageIntensity.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ImageIntensity.Name = "ImageIntensity";
            this.ImageIntensity.Size = new System.Drawing.Size(78, 20);
            this.ImageIntensity.TabIndex = 9;
            this.ImageIntensity.ValueChanged += new System.EventHandler(this.BitmapIntensity_ValueChanged);
            // 
            // ImageAzHolder
            // 
            this.ImageAzHolder.Enabled = false;
            this.ImageAzHolder.Location = new System.Drawing.Point(6, 216);
            this.ImageAzHolder.Name = "ImageAzHolder";
            this.ImageAzHolder.Size = new System.Drawing.Size(132, 126);
            this.ImageAzHolder.TabIndex = 22;
            this.ImageAzHolder.Text = "button1";
            this.ImageAzHolder.UseVisualStyleBackColor = true;
            this.ImageAzHolder.Visible = false;
            this.ImageAzHolder.MouseEnter += new System.EventHandler(this.ImageAzHolder_MouseEnter);
            // 
            // Projection
            // 
            this.Projection.FormattingEnabled = true;
            this.Projection.Items.AddRange(new object[] {
            "Planar",
            "Cylindrical",
            "Spherical"});
            this.Projection.Location = new System.Drawing.Point(156, 186);
            this.Projection.Name = "Projection";
            this.Projection.Size = new System.Drawing.Size(121, 21);
            this.Projection.TabIndex = 12;
            this.Projection.SelectedIndexChanged += new System.EventHandler(this.Projection_SelectedIndexChanged);
            this.Projection.DropDownClosed += new System.EventHandler(this.comboBox1_DropDownClosed);
            this.Projection.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // imageButton
            // 
            this.imageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imageButton.Location = new System.Drawing.Point(3, 43);
            this.imageButton.Name = "imageButton";
            this.imageButton.Size = new System.Drawing.Size(159, 120);
            this.imageButton.TabIndex = 11;
            this.imageButton.UseVisualStyleBackColor = true;
            this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
            // 
            // BottomLbl
            // 
            this.BottomLbl.Location = new System.Drawing.Point(144, 253);
            this.BottomLbl.Name = "BottomLbl";
            this.BottomLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BottomLbl.Size = new System.Drawing.Size(67, 18);
            this.BottomLbl.TabIndex = 21;
            this.BottomLbl.Text = "Bottom:";
            this.BottomLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TopLbl
            // 
            this.TopLbl.Location = new System.Drawing.Point(144, 227);
            this.TopLbl.Name = "TopLbl";
            this.TopLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TopLbl.Size = new System.Drawing.Size(67, 18);
            this.TopLbl.TabIndex = 21;
            this.TopLbl.Text = "Top:";
            this.TopLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(87, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Intensity:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ColorPanel
            // 
            this.ColorPanel.Controls.Add(this.label15);
            this.ColorPanel.Controls.Add(this.typeDropdown);
            this.ColorPanel.Controls.Add(this.bottomLabel);
            this.ColorPanel.Controls.Add(this.bottomColor);
            this.ColorPanel.Controls.Add(this.ColorIntensity);
            this.ColorPanel.Controls.Add(this.middleLabel);
            this.ColorPanel.Controls.Add(this.middleColor);
            this.ColorPanel.Controls.Add(this.label14);
            this.ColorPanel.Controls.Add(this.topColor);
            this.ColorPanel.Controls.Add(this.topLabel);
            this.ColorPanel.Controls.Add(this.topAngle);
            this.ColorPanel.Controls.Add(this.bottomAngle);
            this.ColorPanel.Controls.Add(this.middleAngle);
            this.ColorPanel.Location = new System.Drawing.Point(8, 8);
            this.ColorPanel.Name = "ColorPanel";
            this.ColorPanel.Size = new System.Drawing.Size(274, 232);
            this.ColorPanel.TabIndex = 22;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(78, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Intensity:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // typeDropdown
            // 
            this.typeDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeDropdown.FormattingEnabled = true;
            this.typeDropdown.Items.AddRange(new object[] {
            "Solid Color",
            "Two Color Gradient",
            "Three Color Gradient"});
            this.typeDropdown.Location = new System.Drawing.Point(98, 39);
            this.typeDropdown.Name = "typeDropdown";
            this.typeDropdown.Size = new System.Drawing.Size(170, 21);
            this.typeDropdown.TabIndex = 12;
            this.typeDropdown.SelectedIndexChanged += new System.EventHandler(this.typeDropdown_SelectedIndexChanged);
            this.typeDropdown.DropDownClosed += new System.EventHandler(this.comboBox1_DropDownClosed);
            this.typeDropdown.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // bottomLabel
            // 
            this.bottomLabel.Location = new System.Drawing.Point(56, 120);
            this.bottomLabel.Name = "bottomLabel";
            this.bottomLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bottomLabel.Size = new System.Drawing.Size(85, 23);
            this.bottomLabel.TabIndex = 19;
            this.bottomLabel.Text = "Bottom:";
            this.bottomLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // bottomColor
            // 
            this.bottomColor.Location = new System.Drawing.Point(209, 118);
            this.bottomColor.Name = "bottomColor";
            this.bottomColor.Size = new System.Drawing.Size(59, 20);
            this.bottomColor.TabIndex = 15;
            this.bottomColor.UseVisualStyleBackColor = true;
            this.bottomColor.Click += new System.EventHandler(this.bottomColor_Click);
            // 
            // ColorIntensity
            // 
            this.ColorIntensity.DecimalPlaces = 2;
            this.ColorIntensity.Location = new System.Drawing.Point(190, 3);
            this.ColorIntensity.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ColorIntensity.Name = "ColorIntensity";
            this.ColorIntensity.Size = new System.Drawing.Size(78, 20);
            this.ColorIntensity.TabIndex = 9;
            this.ColorIntensity.ValueChanged += new System.EventHandler(this.ColorIntensity_ValueChanged);
            // 
            // middleLabel
            // 
            this.middleLabel.Location = new System.Drawing.Point(56, 94);
            this.middleLabel.Name = "middleLabel";
            this.middleLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.middleLabel.Size = new System.Drawing.Size(85, 23);
            this.middleLabel.TabIndex = 20;
            this.middleLabel.Text = "Middle:";
            this.middleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // middleColor
            // 
            this.middleColor.Location = new System.Drawing.Point(209, 92);
            this.middleColor.Name = "middleColor";
            this.middleColor.Size = new System.Drawing.Size(59, 20);
            this.middleColor.TabIndex = 14;
            this.middleColor.UseVisualStyleBackColor = true;
            this.middleColor.Click += new System.EventHandler(this.middleColor_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 42);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label14.Size = new System.Drawing.Size(86, 23);
            this.label14.TabIndex = 21;
            this.label14.Text = "Gradient:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // topColor
            // 
            this.topColor.Location = new System.Drawing.Point(209, 66);
            this.topColor.Name = "topColor";
            this.topColor.Size = new System.Drawing.Size(59, 20);
            this.topColor.TabIndex = 13;
            this.topColor.UseVisualStyleBackColor = true;
            this.topColor.Click += new System.EventHandler(this.topColor_Click);
            // 
            // topLabel
            // 
            this.topLabel.Location = new System.Drawing.Point(56, 68);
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
            this.topAngle.Location = new System.Drawing.Point(147, 66);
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
            this.bottomAngle.Location = new System.Drawing.Point(147, 118);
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
            this.middleAngle.Location = new System.Drawing.Point(147, 92);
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
            // SunSettings
            // 
            this.SunSettings.AutoScroll = true;
            this.SunSettings.AutoScrollMargin = new System.Drawing.Size(0, 10);
            this.SunSettings.BackColor = System.Drawing.Color.White;
            this.SunSettings.Controls.Add(this.label11);
            this.SunSettings.Controls.Add(this.label10);
            this.SunSettings.Controls.Add(this.label8);
            this.SunSettings.Controls.Add(this.TimeTrackBar);
            this.SunSettings.Controls.Add(this.DaylightTime);
            this.SunSettings.Controls.Add(this.Date);
            this.SunSettings.Controls.Add(this.label7);
            this.SunSettings.Controls.Add(this.Time);
            this.SunSettings.Controls.Add(this.label6);
            this.SunSettings.Controls.Add(this.Manual);
            this.SunSettings.Controls.Add(this.label12);
            this.SunSettings.Controls.Add(this.label2);
            this.SunSettings.Controls.Add(this.label9);
            this.SunSettings.Controls.Add(this.label5);
            this.SunSettings.Controls.Add(this.Cloudiness);
            this.SunSettings.Controls.Add(this.AutoSkyIntensity);
            this.SunSettings.Controls.Add(this.Intensity);
            this.SunSettings.Controls.Add(this.Azimuth);
            this.SunSettings.Controls.Add(this.label4);
            this.SunSettings.Controls.Add(this.Altitude);
            this.SunSettings.Controls.Add(this.label3);
            this.SunSettings.Controls.Add(this.Latitude);
            this.SunSettings.Controls.Add(this.TimeZone);
            this.SunSettings.Controls.Add(this.Longitude);
            this.SunSettings.Location = new System.Drawing.Point(4, 22);
            this.SunSettings.Name = "SunSettings";
            this.SunSettings.Padding = new System.Windows.Forms.Padding(3);
            this.SunSettings.Size = new System.Drawing.Size(325, 504);
            this.SunSettings.TabIndex = 0;
            this.SunSettings.Text = "Automatic Sky";
            this.SunSettings.UseVisualStyleBackColor = true;
            this.SunSettings.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SunSettings_MouseMove);
            this.SunSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SunSettings_MouseDown);
            this.SunSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SunSettings_MouseUp);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Navy;
            this.label11.Location = new System.Drawing.Point(3, 441);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "More Settings";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Navy;
            this.label10.Location = new System.Drawing.Point(0, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Sun Position";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(58, 403);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Time";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 523);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label12.Size = new System.Drawing.Size(103, 15);
            this.label12.TabIndex = 7;
            this.label12.Text = "Sky Intensity";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 497);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(103, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "Sun Intensity";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AutoSkyIntensity
            // 
            this.AutoSkyIntensity.DecimalPlaces = 3;
            this.AutoSkyIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.AutoSkyIntensity.Location = new System.Drawing.Point(109, 523);
            this.AutoSkyIntensity.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.AutoSkyIntensity.Name = "AutoSkyIntensity";
            this.AutoSkyIntensity.Size = new System.Drawing.Size(61, 20);
            this.AutoSkyIntensity.TabIndex = 4;
            this.AutoSkyIntensity.ValueChanged += new System.EventHandler(this.AutoSkyIntensity_ValueChanged);
            // 
            // LightsTab
            // 
            this.LightsTab.AutoScroll = true;
            this.LightsTab.Controls.Add(this.panel1);
            this.LightsTab.Controls.Add(this.LightList);
            this.LightsTab.Location = new System.Drawing.Point(4, 22);
            this.LightsTab.Name = "LightsTab";
            this.LightsTab.Size = new System.Drawing.Size(325, 504);
            this.LightsTab.TabIndex = 2;
            this.LightsTab.Text = "Lights";
            this.LightsTab.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.Tag);
            this.panel1.Controls.Add(this.TagSpotlight);
            this.panel1.Controls.Add(this.Library);
            this.panel1.Controls.Add(this.TagAreaLight);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 65);
            this.panel1.TabIndex = 4;
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // Tag
            // 
            this.Tag.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Tag.FlatAppearance.BorderSize = 0;
            this.Tag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.Tag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.Tag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Tag.Location = new System.Drawing.Point(11, 4);
            this.Tag.Name = "Tag";
            this.Tag.Size = new System.Drawing.Size(54, 54);
            this.Tag.TabIndex = 2;
            this.toolTip1.SetToolTip(this.Tag, "Omnidirectional Light");
            this.Tag.UseVisualStyleBackColor = true;
            this.Tag.Click += new System.EventHandler(this.Tag_Click);
            // 
            // TagSpotlight
            // 
            this.TagSpotlight.FlatAppearance.BorderSize = 0;
            this.TagSpotlight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.TagSpotlight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.TagSpotlight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TagSpotlight.Location = new System.Drawing.Point(69, 4);
            this.TagSpotlight.Name = "TagSpotlight";
            this.TagSpotlight.Size = new System.Drawing.Size(54, 54);
            this.TagSpotlight.TabIndex = 2;
            this.toolTip1.SetToolTip(this.TagSpotlight, "Spot Light");
            this.TagSpotlight.UseVisualStyleBackColor = true;
            this.TagSpotlight.Click += new System.EventHandler(this.TagSpotlight_Click);
            // 
            // Library
            // 
            this.Library.FlatAppearance.BorderSize = 0;
            this.Library.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.Library.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.Library.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Library.Location = new System.Drawing.Point(202, 4);
            this.Library.Name = "Library";
            this.Library.Size = new System.Drawing.Size(54, 54);
            this.Library.TabIndex = 2;
            this.Library.UseVisualStyleBackColor = true;
            this.Library.Click += new System.EventHandler(this.Library_Click);
            // 
            // TagAreaLight
            // 
            this.TagAreaLight.FlatAppearance.BorderSize = 0;
            this.TagAreaLight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.TagAreaLight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.TagAreaLight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TagAreaLight.Location = new System.Drawing.Point(127, 4);
            this.TagAreaLight.Name = "TagAreaLight";
            this.TagAreaLight.Size = new System.Drawing.Size(54, 54);
            this.TagAreaLight.TabIndex = 2;
            this.TagAreaLight.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.TagAreaLight, "Area Light");
            this.TagAreaLight.UseVisualStyleBackColor = true;
            this.TagAreaLight.Click += new System.EventHandler(this.TagAreaLight_Click);
            // 
            // LightList
            // 
            this.LightList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LightList.ContextMenuStrip = this.contextMenuStrip1;
            this.LightList.FullRowSelect = true;
            this.LightList.GridLines = true;
            this.LightList.HideSelection = false;
            this.LightList.Location = new System.Drawing.Point(1, 106);
            this.LightList.Name = "LightList";
            this.LightList.ShowItemToolTips = true;
            this.LightList.Size = new System.Drawing.Size(321, 395);
            this.LightList.TabIndex = 1;
            this.LightList.UseCompatibleStateImageBehavior = false;
            this.LightList.View = System.Windows.Forms.View.Details;
            this.LightList.SelectedIndexChanged += new System.EventHandler(this.LightList_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Untag,
            this.aimLight,
            this.toolStripSeparator1,
            this.LightProperties});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(147, 76);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // Untag
            // 
            this.Untag.Name = "Untag";
            this.Untag.Size = new System.Drawing.Size(146, 22);
            this.Untag.Text = "Remove...";
            this.Untag.Click += new System.EventHandler(this.Untag_Click);
            // 
            // aimLight
            // 
            this.aimLight.Name = "aimLight";
            this.aimLight.Size = new System.Drawing.Size(146, 22);
            this.aimLight.Text = "Aim Light <";
            this.aimLight.Click += new System.EventHandler(this.aimLight_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // LightProperties
            // 
            this.LightProperties.Name = "LightProperties";
            this.LightProperties.Size = new System.Drawing.Size(146, 22);
            this.LightProperties.Text = "Properties...";
            this.LightProperties.Click += new System.EventHandler(this.LightProperties_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // SunForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tabControl1);
            this.Name = "SunForm";
            this.Size = new System.Drawing.Size(332, 533);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SunForm_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SunForm_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SunForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.TimeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Longitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Latitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Altitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Azimuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cloudiness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Intensity)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.SkySettings.ResumeLayout(false);
            this.HdrPanel.ResumeLayout(false);
            this.HdrPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SkyIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HdrRotation)).EndInit();
            this.BitmapPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageAz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageIntensity)).EndInit();
            this.ColorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ColorIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleAngle)).EndInit();
            this.SunSettings.ResumeLayout(false);
            this.SunSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoSkyIntensity)).EndInit();
            this.LightsTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public unsafe CSunDlg* m_pSunDlg;
        public AzDisplay m_pAzimuthDisplay;
        public AltDisplay m_pAltitudeDisplay;
        public AzDisplay m_pHdrRotationDisplay;
        public AzDisplay m_pImageAzDisplay;
        public Point m_LastMouse;
        public int bIgnore;
        public int m_bNoPick;
        public Bitmap m_pHdrBitmap;
        public string m_pFileName;

        private TrackBar TimeTrackBar;
        private CheckBox DaylightTime;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private NumericUpDown TimeZone;
        private NumericUpDown Longitude;
        private NumericUpDown Latitude;
        private NumericUpDown Altitude;
        private NumericUpDown Azimuth;
        private CheckBox Manual;
        private DateTimePicker Time;
        private DateTimePicker Date;
        private Label label9;
        private NumericUpDown Cloudiness;
        private NumericUpDown Intensity;
        public TabControl tabControl1;
        public TabPage SunSettings;
        public TabPage SkySettings;
        private NumericUpDown HdrRotation;
        private Label label1;
        private NumericUpDown SkyIntensity;
        private Button BrowseHdr;
        private Label label8;
        private Label label2;
        private Label label11;
        private Label label10;
        private Label label12;
        private NumericUpDown AutoSkyIntensity;
        private ToolTip toolTip1;
        private OpenFileDialog openFileDialog1;
        public TabPage LightsTab;
        private Panel panel1;
        private Button Tag;
        private Button TagSpotlight;
        private Button Library;
        private Button TagAreaLight;
        public ListView LightList;
        private ColumnHeader NameHdr;
        private ColumnHeader TypeHdr;
        private ColumnHeader columnHeader1;
        private CheckBox Mirror;
        private Panel HdrPanel;
        private Panel BitmapPanel;
        private Label label13;
        private NumericUpDown Bottom;
        private NumericUpDown Top;
        private NumericUpDown ImageAz;
        private NumericUpDown ImageIntensity;
        private Button ImageAzHolder;
        private ComboBox Projection;
        private Button imageButton;
        private Label BottomLbl;
        private Label TopLbl;
        private Panel ColorPanel;
        private Label label15;
        private ComboBox typeDropdown;
        private Label bottomLabel;
        private Button bottomColor;
        private NumericUpDown ColorIntensity;
        private Label middleLabel;
        private Button middleColor;
        private Label label14;
        private Button topColor;
        private Label topLabel;
        private NumericUpDown topAngle;
        private NumericUpDown bottomAngle;
        private NumericUpDown middleAngle;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem aimLight;
        private ToolStripMenuItem LightProperties;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem Untag;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem1;
    }
}
