/*
 * Builds a sun-and-sky settings panel as a WinForms UserControl. It combines numeric boxes, date
 * and time pickers, a time slider and check boxes with three custom dials for azimuth, altitude
 * and north, each laid over a hidden picture box. Clicking or dragging a dial with the left button
 * turns the pointer position into an angle in degrees and writes it into the matching
 * NumericUpDown, whose ValueChanged handler then sees the change. Listeners subscribe to
 * SunChanged, whose delegate chain lives in m_SunChanged and is fired through raise_SunChanged.
 * Disposal releases the component container before the base control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LanmeZo
{
	public partial class SunForm2 : UserControl
	{
		/// <summary>
		/// Disposes the component container when one exists; it is called from Dispose(true).
		/// </summary>
		private void ReleaseComponents()
		{
			if (components != null) { IDisposable idisposable = components; if (idisposable != null) { idisposable.Dispose(); } }
		}

		public unsafe CCPServices* m_pHost;
		public ArAzDisplay.AzDisplay m_pAzimuthDisplay;
		public ArAzDisplay.AltDisplay m_pAltitudeDisplay;
		public ArAzDisplay.AzDisplay m_pNorthDisplay;
		public int m_bIgnore;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Set up with range 0 to 1439, a start value of 720, and large steps and ticks of 60,
		/// which gives one position per minute of a day with the start at the midpoint.
		/// </summary>
		private System.Windows.Forms.TrackBar TimeTrackBar;
		private System.Windows.Forms.CheckBox DaylightTime;
		private System.Windows.Forms.DateTimePicker Date;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DateTimePicker Time;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown Cloudiness;
		private System.Windows.Forms.NumericUpDown AutoSkyIntensity;
		private System.Windows.Forms.NumericUpDown Intensity;
		private System.Windows.Forms.NumericUpDown Azimuth;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown Altitude;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown Latitude;
		private System.Windows.Forms.NumericUpDown TimeZone;
		private System.Windows.Forms.NumericUpDown Longitude;
		/// <summary>
		/// This placeholder and the two below are never shown; the constructor copies their
		/// Location and Size onto the dials.
		/// </summary>
		private System.Windows.Forms.PictureBox azPlaceHolder;
		private System.Windows.Forms.PictureBox altPlaceHolder;
		private System.Windows.Forms.CheckBox SpecifyAnglesDirectly;
		private System.Windows.Forms.PictureBox NorthPlaceHolder;
		private System.Windows.Forms.NumericUpDown North;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown SkySaturation;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown solarHighlight;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown SunChannel;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.NumericUpDown SkyChannel;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null unless set elsewhere;
		/// ReleaseComponents checks for that.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// Backing delegate chain for SunChanged; it is null while no handler is attached.
		/// </summary>
		public SunForm2.SunChangedHandler m_SunChanged;

		public SunForm2()
		{
			// If any setup step throws, the catch disposes the partly built control so child
			// controls already created are released, then rethrows the original exception.
			try
			{
				InitializeComponent();
				this.m_bIgnore = 0;
				// Each dial is created in code and takes the location and size of its hidden
				// placeholder, so the designer layout decides where the dial appears.
				this.m_pAzimuthDisplay = new ArAzDisplay.AzDisplay();
				this.m_pAzimuthDisplay.Location = this.azPlaceHolder.Location;
				this.m_pAzimuthDisplay.Name = "AzDisplay";
				this.m_pAzimuthDisplay.Size = this.azPlaceHolder.Size;
				this.m_pAzimuthDisplay.Cursor = Cursors.Hand;
				this.m_pAzimuthDisplay.MouseMove += new MouseEventHandler(this.AzimuthDisplay_MouseMove);
				this.m_pAzimuthDisplay.MouseDown += new MouseEventHandler(this.AzimuthDisplay_MouseDown);
				base.Controls.Add(this.m_pAzimuthDisplay);
				this.m_pAltitudeDisplay = new ArAzDisplay.AltDisplay();
				this.m_pAltitudeDisplay.Location = this.altPlaceHolder.Location;
				this.m_pAltitudeDisplay.Name = "AltDisplay";
				this.m_pAltitudeDisplay.Size = this.altPlaceHolder.Size;
				this.m_pAltitudeDisplay.Cursor = Cursors.Hand;
				this.m_pAltitudeDisplay.MouseMove += new MouseEventHandler(this.AltitudeDisplay_MouseMove);
				this.m_pAltitudeDisplay.MouseDown += new MouseEventHandler(this.AltitudeDisplay_MouseDown);
				base.Controls.Add(this.m_pAltitudeDisplay);
				this.m_pNorthDisplay = new ArAzDisplay.AzDisplay();
				this.m_pNorthDisplay.Location = this.NorthPlaceHolder.Location;
				this.m_pNorthDisplay.Name = "NorthDisplay";
				this.m_pNorthDisplay.Size = this.NorthPlaceHolder.Size;
				this.m_pNorthDisplay.Cursor = Cursors.Hand;
				this.m_pNorthDisplay.MouseMove += new MouseEventHandler(this.NorthDisplay_MouseMove);
				this.m_pNorthDisplay.MouseDown += new MouseEventHandler(this.NorthDisplay_MouseDown);
				base.Controls.Add(this.m_pNorthDisplay);
				// InitializeComponent sets Minimum equal to Maximum on these boxes (Azimuth gets
				// 180 and 180), so these lines widen each one to a symmetric range. Without them,
				// the negative angles from the dials would fall out of range, and assigning them
				// to Value would throw ArgumentOutOfRangeException.
				this.Latitude.Maximum = 90m;
				this.Latitude.Minimum = -90m;
				this.Longitude.Maximum = 180m;
				this.Longitude.Minimum = -180m;
				this.Altitude.Maximum = 90m;
				this.Altitude.Minimum = -90m;
				this.Azimuth.Maximum = 180m;
				this.Azimuth.Minimum = -180m;
				this.North.Maximum = 180m;
				this.North.Minimum = -180m;
				this.TimeZone.Maximum = 12m;
				this.TimeZone.Minimum = -12m;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// The Increment values decode to 0.01. Cloudiness runs from 0 to 1, the intensity,
		/// highlight and saturation boxes from 0 to 10000, and the channel boxes from 0 to 8.
		/// BeginInit and EndInit bracket the setup so each control applies its properties together.
		/// </summary>
		private void InitializeComponent()
		{
			label11 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			TimeTrackBar = new System.Windows.Forms.TrackBar();
			DaylightTime = new System.Windows.Forms.CheckBox();
			Date = new System.Windows.Forms.DateTimePicker();
			label7 = new System.Windows.Forms.Label();
			Time = new System.Windows.Forms.DateTimePicker();
			label6 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			Cloudiness = new System.Windows.Forms.NumericUpDown();
			AutoSkyIntensity = new System.Windows.Forms.NumericUpDown();
			Intensity = new System.Windows.Forms.NumericUpDown();
			Azimuth = new System.Windows.Forms.NumericUpDown();
			label4 = new System.Windows.Forms.Label();
			Altitude = new System.Windows.Forms.NumericUpDown();
			label3 = new System.Windows.Forms.Label();
			Latitude = new System.Windows.Forms.NumericUpDown();
			TimeZone = new System.Windows.Forms.NumericUpDown();
			Longitude = new System.Windows.Forms.NumericUpDown();
			azPlaceHolder = new System.Windows.Forms.PictureBox();
			altPlaceHolder = new System.Windows.Forms.PictureBox();
			SpecifyAnglesDirectly = new System.Windows.Forms.CheckBox();
			NorthPlaceHolder = new System.Windows.Forms.PictureBox();
			North = new System.Windows.Forms.NumericUpDown();
			label1 = new System.Windows.Forms.Label();
			SkySaturation = new System.Windows.Forms.NumericUpDown();
			label10 = new System.Windows.Forms.Label();
			solarHighlight = new System.Windows.Forms.NumericUpDown();
			label13 = new System.Windows.Forms.Label();
			SunChannel = new System.Windows.Forms.NumericUpDown();
			label14 = new System.Windows.Forms.Label();
			SkyChannel = new System.Windows.Forms.NumericUpDown();
			label15 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(TimeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Cloudiness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(AutoSkyIntensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Intensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Azimuth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Altitude)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Latitude)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(TimeZone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Longitude)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(azPlaceHolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(altPlaceHolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(NorthPlaceHolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(North)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(SkySaturation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(solarHighlight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(SunChannel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(SkyChannel)).BeginInit();
			base.SuspendLayout();
			label11.AutoSize = true;
			label11.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label11.ForeColor = Color.Navy;
			label11.Location = new Point(28, 431);
			label11.Name = "label11";
			label11.Size = new Size(85, 13);
			label11.TabIndex = 33;
			label11.Text = "More Settings";
			label8.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			label8.AutoSize = true;
			label8.Location = new Point(47, 299);
			label8.Name = "label8";
			label8.Size = new Size(30, 13);
			label8.TabIndex = 32;
			label8.Text = "Time";
			label8.TextAlign = ContentAlignment.MiddleCenter;
			TimeTrackBar.AutoSize = false;
			TimeTrackBar.LargeChange = 60;
			TimeTrackBar.Location = new Point(9, 257);
			TimeTrackBar.Maximum = 1439;
			TimeTrackBar.MaximumSize = new Size(200, 30);
			TimeTrackBar.Name = "TimeTrackBar";
			TimeTrackBar.Size = new Size(104, 30);
			TimeTrackBar.TabIndex = 31;
			TimeTrackBar.TickFrequency = 60;
			TimeTrackBar.Value = 720;
			TimeTrackBar.Scroll += new EventHandler(TimeTrackBar_Scroll);
			DaylightTime.AutoSize = true;
			DaylightTime.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			DaylightTime.Location = new Point(161, 281);
			DaylightTime.Name = "DaylightTime";
			DaylightTime.Size = new Size(90, 17);
			DaylightTime.TabIndex = 30;
			DaylightTime.Text = "Daylight Time";
			DaylightTime.UseVisualStyleBackColor = true;
			DaylightTime.CheckedChanged += new EventHandler(DaylightTime_CheckedChanged);
			Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			Date.Location = new Point(9, 203);
			Date.Name = "Date";
			Date.Size = new Size(104, 20);
			Date.TabIndex = 12;
			Date.ValueChanged += new EventHandler(Date_ValueChanged);
			Date.DropDown += new EventHandler(Date_DropDown);
			Date.CloseUp += new EventHandler(Date_CloseUp);
			label7.AutoSize = true;
			label7.Location = new Point(129, 257);
			label7.Name = "label7";
			label7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			label7.Size = new Size(58, 13);
			label7.TabIndex = 26;
			label7.Text = "Time Zone";
			label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			Time.Location = new Point(9, 231);
			Time.Name = "Time";
			Time.ShowUpDown = true;
			Time.Size = new Size(104, 20);
			Time.TabIndex = 13;
			Time.ValueChanged += new EventHandler(Time_ValueChanged);
			label6.AutoSize = true;
			label6.Location = new Point(133, 231);
			label6.Name = "label6";
			label6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			label6.Size = new Size(54, 13);
			label6.TabIndex = 25;
			label6.Text = "Longitude";
			label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			label12.Location = new Point(25, 559);
			label12.Name = "label12";
			label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label12.Size = new Size(103, 15);
			label12.TabIndex = 24;
			label12.Text = "Sky Intensity";
			label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			label2.Location = new Point(25, 481);
			label2.Name = "label2";
			label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label2.Size = new Size(103, 15);
			label2.TabIndex = 29;
			label2.Text = "Sun Intensity";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			label9.Location = new Point(31, 455);
			label9.Name = "label9";
			label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label9.Size = new Size(97, 15);
			label9.TabIndex = 28;
			label9.Text = "Cloudiness";
			label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			label5.AutoSize = true;
			label5.Location = new Point(142, 207);
			label5.Name = "label5";
			label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			label5.Size = new Size(45, 13);
			label5.TabIndex = 27;
			label5.Text = "Latitude";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Cloudiness.DecimalPlaces = 2;
			Cloudiness.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			Cloudiness.Location = new Point(134, 455);
			Cloudiness.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			Cloudiness.Name = "Cloudiness";
			Cloudiness.Size = new Size(61, 20);
			Cloudiness.TabIndex = 14;
			Cloudiness.ValueChanged += new EventHandler(Cloudiness_ValueChanged);
			AutoSkyIntensity.DecimalPlaces = 3;
			AutoSkyIntensity.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			AutoSkyIntensity.Location = new Point(134, 559);
			AutoSkyIntensity.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			AutoSkyIntensity.Name = "AutoSkyIntensity";
			AutoSkyIntensity.Size = new Size(61, 20);
			AutoSkyIntensity.TabIndex = 16;
			AutoSkyIntensity.ValueChanged += new EventHandler(AutoSkyIntensity_ValueChanged);
			Intensity.DecimalPlaces = 3;
			Intensity.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			Intensity.Location = new Point(134, 481);
			Intensity.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			Intensity.Name = "Intensity";
			Intensity.Size = new Size(61, 20);
			Intensity.TabIndex = 17;
			Intensity.ValueChanged += new EventHandler(Intensity_ValueChanged);
			Azimuth.DecimalPlaces = 2;
			Azimuth.Location = new Point(64, 146);
			Azimuth.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
			Azimuth.Minimum = new decimal(new int[] { 180, 0, 0, 0 });
			Azimuth.Name = "Azimuth";
			Azimuth.Size = new Size(61, 20);
			Azimuth.TabIndex = 15;
			Azimuth.Value = new decimal(new int[] { 180, 0, 0, 0 });
			Azimuth.ValueChanged += new EventHandler(Azimuth_ValueChanged);
			label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label4.AutoSize = true;
			label4.Location = new Point(142, 14);
			label4.Name = "label4";
			label4.Size = new Size(42, 13);
			label4.TabIndex = 23;
			label4.Text = "Altitude";
			Altitude.DecimalPlaces = 2;
			Altitude.Location = new Point(190, 146);
			Altitude.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
			Altitude.Minimum = new decimal(new int[] { 90, 0, 0, 0 });
			Altitude.Name = "Altitude";
			Altitude.Size = new Size(61, 20);
			Altitude.TabIndex = 21;
			Altitude.Value = new decimal(new int[] { 90, 0, 0, 0 });
			Altitude.ValueChanged += new EventHandler(Altitude_ValueChanged);
			label3.AutoSize = true;
			label3.Location = new Point(6, 14);
			label3.Name = "label3";
			label3.Size = new Size(44, 13);
			label3.TabIndex = 22;
			label3.Text = "Azimuth";
			Latitude.DecimalPlaces = 2;
			Latitude.Location = new Point(190, 203);
			Latitude.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
			Latitude.Minimum = new decimal(new int[] { 90, 0, 0, 0 });
			Latitude.Name = "Latitude";
			Latitude.Size = new Size(61, 20);
			Latitude.TabIndex = 18;
			Latitude.Value = new decimal(new int[] { 90, 0, 0, 0 });
			Latitude.ValueChanged += new EventHandler(Latitude_ValueChanged);
			TimeZone.DecimalPlaces = 2;
			TimeZone.Location = new Point(190, 255);
			TimeZone.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			TimeZone.Minimum = new decimal(new int[] { 12, 0, 0, 0 });
			TimeZone.Name = "TimeZone";
			TimeZone.Size = new Size(61, 20);
			TimeZone.TabIndex = 19;
			TimeZone.Value = new decimal(new int[] { 12, 0, 0, 0 });
			TimeZone.ValueChanged += new EventHandler(TimeZone_ValueChanged);
			Longitude.DecimalPlaces = 2;
			Longitude.Location = new Point(190, 229);
			Longitude.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
			Longitude.Minimum = new decimal(new int[] { 180, 0, 0, 0 });
			Longitude.Name = "Longitude";
			Longitude.Size = new Size(61, 20);
			Longitude.TabIndex = 20;
			Longitude.Value = new decimal(new int[] { 180, 0, 0, 0 });
			Longitude.ValueChanged += new EventHandler(Longitude_ValueChanged);
			azPlaceHolder.Location = new Point(9, 30);
			azPlaceHolder.Name = "azPlaceHolder";
			azPlaceHolder.Size = new Size(116, 110);
			azPlaceHolder.TabIndex = 34;
			azPlaceHolder.TabStop = false;
			azPlaceHolder.Visible = false;
			altPlaceHolder.Location = new Point(145, 30);
			altPlaceHolder.Name = "altPlaceHolder";
			altPlaceHolder.Size = new Size(106, 110);
			altPlaceHolder.TabIndex = 35;
			altPlaceHolder.TabStop = false;
			altPlaceHolder.Visible = false;
			SpecifyAnglesDirectly.AutoSize = true;
			SpecifyAnglesDirectly.Location = new Point(9, 172);
			SpecifyAnglesDirectly.Name = "SpecifyAnglesDirectly";
			SpecifyAnglesDirectly.Size = new Size(134, 17);
			SpecifyAnglesDirectly.TabIndex = 36;
			SpecifyAnglesDirectly.Text = "Specify Angles Directly";
			SpecifyAnglesDirectly.UseVisualStyleBackColor = true;
			SpecifyAnglesDirectly.CheckedChanged += new EventHandler(SpecifyAnglesDirectly_CheckedChanged);
			NorthPlaceHolder.Location = new Point(161, 315);
			NorthPlaceHolder.Name = "NorthPlaceHolder";
			NorthPlaceHolder.Size = new Size(97, 107);
			NorthPlaceHolder.TabIndex = 39;
			NorthPlaceHolder.TabStop = false;
			NorthPlaceHolder.Visible = false;
			North.DecimalPlaces = 2;
			North.Location = new Point(190, 417);
			North.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
			North.Minimum = new decimal(new int[] { 180, 0, 0, 0 });
			North.Name = "North";
			North.Size = new Size(61, 20);
			North.TabIndex = 37;
			North.Value = new decimal(new int[] { 180, 0, 0, 0 });
			North.ValueChanged += new EventHandler(North_ValueChanged);
			label1.AutoSize = true;
			label1.Location = new Point(168, 315);
			label1.Name = "label1";
			label1.Size = new Size(33, 13);
			label1.TabIndex = 38;
			label1.Text = "North";
			SkySaturation.DecimalPlaces = 3;
			SkySaturation.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			SkySaturation.Location = new Point(134, 584);
			SkySaturation.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			SkySaturation.Name = "SkySaturation";
			SkySaturation.Size = new Size(61, 20);
			SkySaturation.TabIndex = 16;
			SkySaturation.ValueChanged += new EventHandler(SkySaturation_ValueChanged);
			label10.Location = new Point(9, 584);
			label10.Name = "label10";
			label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label10.Size = new Size(119, 15);
			label10.TabIndex = 24;
			label10.Text = "Skylight Saturation";
			label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			solarHighlight.DecimalPlaces = 3;
			solarHighlight.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			solarHighlight.Location = new Point(134, 507);
			solarHighlight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			solarHighlight.Name = "solarHighlight";
			solarHighlight.Size = new Size(61, 20);
			solarHighlight.TabIndex = 17;
			solarHighlight.ValueChanged += new EventHandler(solarHighlight_ValueChanged);
			label13.Location = new Point(25, 507);
			label13.Name = "label13";
			label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label13.Size = new Size(103, 15);
			label13.TabIndex = 29;
			label13.Text = "Sun Highlight";
			label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			SunChannel.Location = new Point(134, 533);
			SunChannel.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			SunChannel.Name = "SunChannel";
			SunChannel.Size = new Size(61, 20);
			SunChannel.TabIndex = 17;
			SunChannel.ValueChanged += new EventHandler(SunChannel_ValueChanged);
			label14.Location = new Point(25, 533);
			label14.Name = "label14";
			label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label14.Size = new Size(103, 15);
			label14.TabIndex = 29;
			label14.Text = "Sun Channel";
			label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			SkyChannel.Location = new Point(133, 610);
			SkyChannel.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			SkyChannel.Name = "SkyChannel";
			SkyChannel.Size = new Size(61, 20);
			SkyChannel.TabIndex = 17;
			SkyChannel.ValueChanged += new EventHandler(SkyChannel_ValueChanged);
			label15.Location = new Point(24, 610);
			label15.Name = "label15";
			label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label15.Size = new Size(103, 15);
			label15.TabIndex = 29;
			label15.Text = "Sky Channel";
			label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(NorthPlaceHolder);
			base.Controls.Add(North);
			base.Controls.Add(label1);
			base.Controls.Add(SpecifyAnglesDirectly);
			base.Controls.Add(altPlaceHolder);
			base.Controls.Add(azPlaceHolder);
			base.Controls.Add(label11);
			base.Controls.Add(label8);
			base.Controls.Add(TimeTrackBar);
			base.Controls.Add(DaylightTime);
			base.Controls.Add(Date);
			base.Controls.Add(label7);
			base.Controls.Add(Time);
			base.Controls.Add(label6);
			base.Controls.Add(label10);
			base.Controls.Add(label12);
			base.Controls.Add(label15);
			base.Controls.Add(label14);
			base.Controls.Add(label13);
			base.Controls.Add(label2);
			base.Controls.Add(label9);
			base.Controls.Add(label5);
			base.Controls.Add(Cloudiness);
			base.Controls.Add(SkySaturation);
			base.Controls.Add(AutoSkyIntensity);
			base.Controls.Add(SkyChannel);
			base.Controls.Add(SunChannel);
			base.Controls.Add(solarHighlight);
			base.Controls.Add(Intensity);
			base.Controls.Add(Azimuth);
			base.Controls.Add(label4);
			base.Controls.Add(Altitude);
			base.Controls.Add(label3);
			base.Controls.Add(Latitude);
			base.Controls.Add(TimeZone);
			base.Controls.Add(Longitude);
			base.Name = "SunForm2";
			base.Size = new Size(288, 635);
			((System.ComponentModel.ISupportInitialize)(TimeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Cloudiness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(AutoSkyIntensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Intensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Azimuth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Altitude)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Latitude)).EndInit();
			((System.ComponentModel.ISupportInitialize)(TimeZone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Longitude)).EndInit();
			((System.ComponentModel.ISupportInitialize)(azPlaceHolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(altPlaceHolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(NorthPlaceHolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(North)).EndInit();
			((System.ComponentModel.ISupportInitialize)(SkySaturation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(solarHighlight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(SunChannel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(SkyChannel)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// A left-button press sets Altitude to the pointer's angle above the horizontal through
		/// the dial centre, clamped to -90..90. On a 100x100 dial, a click at (90,50) gives dx=40,
		/// dy=0 and 0 degrees. A click at (10,50) gives about 180, which is clamped to 90.
		/// </summary>
		private void AltitudeDisplay_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Rectangle clientRectangle = this.m_pAltitudeDisplay.ClientRectangle;
				int centerX = clientRectangle.Width >> 1;
				clientRectangle = this.m_pAltitudeDisplay.ClientRectangle;
				int centerY = clientRectangle.Height >> 1;
				int dx = e.X - centerX;
				// Screen Y grows downward, so the subtraction is reversed to make points above the
				// centre positive.
				int dy = centerY - e.Y;
				// Multiplying by 180/3.141593 turns the radian result into degrees.
				double angle = Module1.atan2(dy, dx) * 180.0 / 3.141593;
				double upperClamped;
				if (angle > 90.0)
				{
					upperClamped = 90.0;
				}
				else
				{
					upperClamped = Module1.atan2(dy, dx) * 180.0 / 3.141593;
				}
				// The nested tests amount to capping the angle at 90 and then raising anything
				// below -90 to -90.
				double clamped;
				if (upperClamped < -90.0)
				{
					clamped = -90.0;
				}
				else
				{
					double angleAgain = Module1.atan2(dy, dx) * 180.0 / 3.141593;
					double limited;
					if (angleAgain > 90.0)
					{
						limited = 90.0;
					}
					else
					{
						limited = Module1.atan2(dy, dx) * 180.0 / 3.141593;
					}
					clamped = limited;
				}
				decimal value = new decimal(clamped);
				// Writing Value raises the box's ValueChanged when the value differs; that is how
				// dial input reaches the rest of the control.
				this.Altitude.Value = value;
			}
		}

		/// <summary>
		/// Same computation as AltitudeDisplay_MouseDown, run on every move while the left button
		/// is held, so dragging updates Altitude continuously.
		/// </summary>
		private void AltitudeDisplay_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Rectangle clientRectangle = this.m_pAltitudeDisplay.ClientRectangle;
				int centerX = clientRectangle.Width >> 1;
				clientRectangle = this.m_pAltitudeDisplay.ClientRectangle;
				int centerY = clientRectangle.Height >> 1;
				int dx = e.X - centerX;
				int dy = centerY - e.Y;
				double angle = Module1.atan2(dy, dx) * 180.0 / 3.141593;
				double upperClamped;
				if (angle > 90.0)
				{
					upperClamped = 90.0;
				}
				else
				{
					upperClamped = Module1.atan2(dy, dx) * 180.0 / 3.141593;
				}
				double clamped;
				if (upperClamped < -90.0)
				{
					clamped = -90.0;
				}
				else
				{
					double angleAgain = Module1.atan2(dy, dx) * 180.0 / 3.141593;
					double limited;
					if (angleAgain > 90.0)
					{
						limited = 90.0;
					}
					else
					{
						limited = Module1.atan2(dy, dx) * 180.0 / 3.141593;
					}
					clamped = limited;
				}
				decimal value = new decimal(clamped);
				this.Altitude.Value = value;
			}
		}

		/// <summary>
		/// Passing (dx, dy) to atan2 measures the angle clockwise from straight up. A pointer
		/// directly above the centre gives 0, directly right gives 90, directly left gives -90, and
		/// directly below gives about 180.
		/// </summary>
		private void AzimuthDisplay_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Rectangle clientRectangle = this.m_pAzimuthDisplay.ClientRectangle;
				int centerX = clientRectangle.Width >> 1;
				clientRectangle = this.m_pAzimuthDisplay.ClientRectangle;
				int centerY = clientRectangle.Width >> 1;
				int dx = e.X - centerX;
				int dy = centerY - e.Y;
				decimal value = new decimal(Module1.atan2(dx, dy) * 180.0 / 3.141593);
				this.Azimuth.Value = value;
			}
		}

		/// <summary>
		/// Drag counterpart of AzimuthDisplay_MouseDown, repeated on each move while the left
		/// button is down.
		/// </summary>
		private void AzimuthDisplay_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Rectangle clientRectangle = this.m_pAzimuthDisplay.ClientRectangle;
				int centerX = clientRectangle.Width >> 1;
				clientRectangle = this.m_pAzimuthDisplay.ClientRectangle;
				int centerY = clientRectangle.Width >> 1;
				int dx = e.X - centerX;
				int dy = centerY - e.Y;
				decimal value = new decimal(Module1.atan2(dx, dy) * 180.0 / 3.141593);
				this.Azimuth.Value = value;
			}
		}

		/// <summary>
		/// Same angle rule as the azimuth dial, but the result is written to North.
		/// </summary>
		private void NorthDisplay_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Rectangle clientRectangle = this.m_pNorthDisplay.ClientRectangle;
				int centerX = clientRectangle.Width >> 1;
				clientRectangle = this.m_pNorthDisplay.ClientRectangle;
				int centerY = clientRectangle.Width >> 1;
				int dx = e.X - centerX;
				int dy = centerY - e.Y;
				decimal value = new decimal(Module1.atan2(dx, dy) * 180.0 / 3.141593);
				this.North.Value = value;
			}
		}

		/// <summary>
		/// Drag counterpart of NorthDisplay_MouseDown.
		/// </summary>
		private void NorthDisplay_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Rectangle clientRectangle = this.m_pNorthDisplay.ClientRectangle;
				int centerX = clientRectangle.Width >> 1;
				clientRectangle = this.m_pNorthDisplay.ClientRectangle;
				int centerY = clientRectangle.Width >> 1;
				int dx = e.X - centerX;
				int dy = centerY - e.Y;
				decimal value = new decimal(Module1.atan2(dx, dy) * 180.0 / 3.141593);
				this.North.Value = value;
			}
		}

		/// <summary>
		/// The custom accessors keep subscribers in the public m_SunChanged field; removing a
		/// handler that was never added leaves the chain unchanged.
		/// </summary>
		public event SunForm2.SunChangedHandler SunChanged
		{
			add
			{
				this.m_SunChanged = (SunForm2.SunChangedHandler)Delegate.Combine(this.m_SunChanged, value);
			}
			remove
			{
				this.m_SunChanged = (SunForm2.SunChangedHandler)Delegate.Remove(this.m_SunChanged, value);
			}
		}

		/// <summary>
		/// Invokes every SunChanged subscriber with pObject. The delegate is read into a local
		/// first so the null check and the call use the same chain; with no handler attached,
		/// nothing happens.
		/// </summary>
		[SpecialName]
		public void raise_SunChanged(object pObject)
		{
			SunForm2.SunChangedHandler sunChanged = this.m_SunChanged;
			if (sunChanged != null)
			{
				sunChanged(pObject);
			}
		}

		/// <summary>
		/// When disposing, the container is released first, and base.Dispose(true) runs in finally
		/// despite the return, so base cleanup happens even if the container throws. On the
		/// finalizer path only base.Dispose(false) runs.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if (e)
			{
				try
				{
					this.ReleaseComponents();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}

		/// <summary>
		/// Signature for SunChanged subscribers; the single argument is whatever object the caller
		/// passes to raise_SunChanged.
		/// </summary>
		public delegate void SunChangedHandler(object pObject);
	}
}
