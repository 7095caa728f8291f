/*
 * A Windows Forms panel that edits the document's sun and sky. The sun's position is set either
 * from a date, time, place and north direction, or from azimuth and altitude angles given
 * directly; the panel also holds intensities, cloudiness, saturation, highlight and the sun and
 * sky channels. Reset loads the controls from the document through Doc, so m_pHost must be set
 * first. Every user edit ends in Changed, which writes the controls back into the sun and then
 * notifies the host and SunChanged subscribers. The m_bIgnore and m_bDropped fields hold Changed
 * back while code fills controls or while the date calendar is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LanmeZo;
using ArAzDisplay;


namespace LanmeZo
{
    public partial class SunForm2 : UserControl
    {
        /// <summary>
        /// Host services pointer handed to Module1.LightingDoc by Doc; it is never set here, so the
        /// owner must set it before any handler reaches Doc.
        /// </summary>
        public unsafe CCPServices* m_pHost;
        public AzDisplay m_pAzimuthDisplay;
        public AltDisplay m_pAltitudeDisplay;
        public AzDisplay m_pNorthDisplay;
        /// <summary>
        /// Used as a 0/1 flag, not a counter: while it is 1, Changed and the channel TextChanged
        /// handlers do nothing. Nested code that clears it also ends the outer suppression.
        /// </summary>
        public int m_bIgnore;
        private Label label11;
        private Label label8;
        private TrackBar TimeTrackBar;
        private CheckBox DaylightTime;
        private DateTimePicker Date;
        private Label label7;
        private DateTimePicker Time;
        private Label label6;
        private Label label12;
        private Label label2;
        private Label label9;
        private Label label5;
        private NumericUpDown Cloudiness;
        private NumericUpDown AutoSkyIntensity;
        private NumericUpDown Intensity;
        private NumericUpDown Azimuth;
        private Label label4;
        private NumericUpDown Altitude;
        private Label label3;
        private NumericUpDown Latitude;
        private NumericUpDown TimeZone;
        private NumericUpDown Longitude;
        private PictureBox azPlaceHolder;
        private PictureBox altPlaceHolder;
        private CheckBox SpecifyAnglesDirectly;
        private PictureBox NorthPlaceHolder;
        private NumericUpDown North;
        private Label label1;
        private NumericUpDown SkySaturation;
        private Label label10;
        private NumericUpDown solarHighlight;
        private Label label13;
        private Label label14;
        private Label label15;
        public ComboBox SunChannel;
        public ComboBox SkyChannel;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Invocation list behind the SunChanged event; it is public, so it can also be read or
        /// replaced directly.
        /// </summary>
        public SunChangedHandler m_SunChanged;

        public SunForm2()
        {
            bool bGotHere = false;

            // If any step throws, bGotHere stays false and the finally block disposes the
            // half-built control before the exception propagates.
            try
            {
                InitializeComponent();

                m_bIgnore = 0;
                // Each dial is created in code and takes the location and size of a designer
                // picture box. The picture box only marks where the dial goes.
                m_pAzimuthDisplay = new AzDisplay();
                {

                    var azLocation = azPlaceHolder.Location;

                    m_pAzimuthDisplay.Location = azLocation;
                    m_pAzimuthDisplay.Name = "AzDisplay";
                    var azSize = azPlaceHolder.Size;

                    m_pAzimuthDisplay.Size = azSize;
                }
                m_pAzimuthDisplay.Cursor = Cursors.Hand;
                m_pAzimuthDisplay.MouseMove += new MouseEventHandler(AzimuthDisplay_MouseMove);
                m_pAzimuthDisplay.MouseDown += new MouseEventHandler(AzimuthDisplay_MouseDown);
                this.Controls.Add(m_pAzimuthDisplay);
                m_pAltitudeDisplay = new AltDisplay();
                {

                    var altLocation = altPlaceHolder.Location;

                    m_pAltitudeDisplay.Location = altLocation;
                    m_pAltitudeDisplay.Name = "AltDisplay";
                    var altSize = altPlaceHolder.Size;

                    m_pAltitudeDisplay.Size = altSize;
                }
                m_pAltitudeDisplay.Cursor = Cursors.Hand;
                m_pAltitudeDisplay.MouseMove += new MouseEventHandler(AltitudeDisplay_MouseMove);
                m_pAltitudeDisplay.MouseDown += new MouseEventHandler(AltitudeDisplay_MouseDown);
                this.Controls.Add(m_pAltitudeDisplay);
                m_pNorthDisplay = new AzDisplay();
                {

                    var northLocation = NorthPlaceHolder.Location;

                    m_pNorthDisplay.Location = northLocation;
                    m_pNorthDisplay.Name = "NorthDisplay";
                    var northSize = NorthPlaceHolder.Size;

                    m_pNorthDisplay.Size = northSize;
                }
                m_pNorthDisplay.Cursor = Cursors.Hand;
                m_pNorthDisplay.MouseMove += new MouseEventHandler(NorthDisplay_MouseMove);
                m_pNorthDisplay.MouseDown += new MouseEventHandler(NorthDisplay_MouseDown);
                this.Controls.Add(m_pNorthDisplay);

                // These ranges are set after InitializeComponent, so they replace the minimum and
                // maximum the designer gave these fields.
                var latitudeMax = new decimal(90f);

                Latitude.Maximum = latitudeMax;

                var latitudeMin = new decimal(-90f);

                Latitude.Minimum = latitudeMin;

                var longitudeMax = new decimal(180f);

                Longitude.Maximum = longitudeMax;

                var longitudeMin = new decimal(-180f);

                Longitude.Minimum = longitudeMin;

                var altitudeMax = new decimal(90f);

                Altitude.Maximum = altitudeMax;

                var altitudeMin = new decimal(-90f);

                Altitude.Minimum = altitudeMin;

                var azimuthMax = new decimal(180f);

                Azimuth.Maximum = azimuthMax;

                var azimuthMin = new decimal(-180f);

                Azimuth.Minimum = azimuthMin;

                var northMax = new decimal(180f);

                North.Maximum = northMax;

                var northMin = new decimal(-180f);

                North.Minimum = northMin;

                var timeZoneMax = new decimal(12f);

                TimeZone.Maximum = timeZoneMax;

                var timeZoneMin = new decimal(-12f);

                TimeZone.Minimum = timeZoneMin;
                bGotHere = true;
            } finally
            {
                if (!bGotHere) 
                    base.Dispose(true);
            }
        }

        private void DisposeComponents()
        {
            if ((components != null)) 
                {
                    components.Dispose();
                };
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources;

            resources = new System.ComponentModel.ComponentResourceManager(typeof(SunForm2));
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
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            SunChannel = new System.Windows.Forms.ComboBox();
            SkyChannel = new System.Windows.Forms.ComboBox();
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
            this.SuspendLayout();
            resources.ApplyResources(label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Navy;
            label11.Name = "label11";
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            resources.ApplyResources(TimeTrackBar, "TimeTrackBar");
            TimeTrackBar.LargeChange = 60;
            TimeTrackBar.Maximum = 1439;
            TimeTrackBar.MaximumSize = new System.Drawing.Size(200, 30);
            TimeTrackBar.Name = "TimeTrackBar";
            TimeTrackBar.TickFrequency = 60;
            TimeTrackBar.Value = 720;
            TimeTrackBar.Scroll += new System.EventHandler(TimeTrackBar_Scroll);
            resources.ApplyResources(DaylightTime, "DaylightTime");
            DaylightTime.Name = "DaylightTime";
            DaylightTime.UseVisualStyleBackColor = true;
            DaylightTime.CheckedChanged += new System.EventHandler(DaylightTime_CheckedChanged);
            Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(Date, "Date");
            Date.Name = "Date";
            Date.ValueChanged += new System.EventHandler(Date_ValueChanged);
            Date.DropDown += new System.EventHandler(Date_DropDown);
            Date.CloseUp += new System.EventHandler(Date_CloseUp);
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(Time, "Time");
            Time.Name = "Time";
            Time.ShowUpDown = true;
            Time.ValueChanged += new System.EventHandler(Time_ValueChanged);
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            Cloudiness.DecimalPlaces = 2;
            Cloudiness.Increment = new decimal(new int[4] { 1, 0, 0, 0x00020000 });
            resources.ApplyResources(Cloudiness, "Cloudiness");
            Cloudiness.Maximum = new decimal(new int[4] { 1, 0, 0, 0 });
            Cloudiness.Name = "Cloudiness";
            Cloudiness.ValueChanged += new System.EventHandler(Cloudiness_ValueChanged);
            AutoSkyIntensity.DecimalPlaces = 3;
            AutoSkyIntensity.Increment = new decimal(new int[4] { 1, 0, 0, 0x00020000 });
            resources.ApplyResources(AutoSkyIntensity, "AutoSkyIntensity");
            AutoSkyIntensity.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
            AutoSkyIntensity.Name = "AutoSkyIntensity";
            AutoSkyIntensity.ValueChanged += new System.EventHandler(AutoSkyIntensity_ValueChanged);
            Intensity.DecimalPlaces = 3;
            Intensity.Increment = new decimal(new int[4] { 1, 0, 0, 0x00020000 });
            resources.ApplyResources(Intensity, "Intensity");
            Intensity.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
            Intensity.Name = "Intensity";
            Intensity.ValueChanged += new System.EventHandler(Intensity_ValueChanged);
            Azimuth.DecimalPlaces = 2;
            resources.ApplyResources(Azimuth, "Azimuth");
            Azimuth.Maximum = new decimal(new int[4] { 180, 0, 0, 0 });
            Azimuth.Minimum = new decimal(new int[4] { 180, 0, 0, 0 });
            Azimuth.Name = "Azimuth";
            Azimuth.Value = new decimal(new int[4] { 180, 0, 0, 0 });
            Azimuth.ValueChanged += new System.EventHandler(Azimuth_ValueChanged);
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            Altitude.DecimalPlaces = 2;
            resources.ApplyResources(Altitude, "Altitude");
            Altitude.Maximum = new decimal(new int[4] { 90, 0, 0, 0 });
            Altitude.Minimum = new decimal(new int[4] { 90, 0, 0, 0 });
            Altitude.Name = "Altitude";
            Altitude.Value = new decimal(new int[4] { 90, 0, 0, 0 });
            Altitude.ValueChanged += new System.EventHandler(Altitude_ValueChanged);
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            Latitude.DecimalPlaces = 2;
            resources.ApplyResources(Latitude, "Latitude");
            Latitude.Maximum = new decimal(new int[4] { 90, 0, 0, 0 });
            Latitude.Minimum = new decimal(new int[4] { 90, 0, 0, 0 });
            Latitude.Name = "Latitude";
            Latitude.Value = new decimal(new int[4] { 90, 0, 0, 0 });
            Latitude.ValueChanged += new System.EventHandler(Latitude_ValueChanged);
            TimeZone.DecimalPlaces = 2;
            resources.ApplyResources(TimeZone, "TimeZone");
            TimeZone.Maximum = new decimal(new int[4] { 12, 0, 0, 0 });
            TimeZone.Minimum = new decimal(new int[4] { 12, 0, 0, 0 });
            TimeZone.Name = "TimeZone";
            TimeZone.Value = new decimal(new int[4] { 12, 0, 0, 0 });
            TimeZone.ValueChanged += new System.EventHandler(TimeZone_ValueChanged);
            Longitude.DecimalPlaces = 2;
            resources.ApplyResources(Longitude, "Longitude");
            Longitude.Maximum = new decimal(new int[4] { 180, 0, 0, 0 });
            Longitude.Minimum = new decimal(new int[4] { 180, 0, 0, 0 });
            Longitude.Name = "Longitude";
            Longitude.Value = new decimal(new int[4] { 180, 0, 0, 0 });
            Longitude.ValueChanged += new System.EventHandler(Longitude_ValueChanged);
            resources.ApplyResources(azPlaceHolder, "azPlaceHolder");
            azPlaceHolder.Name = "azPlaceHolder";
            azPlaceHolder.TabStop = false;
            resources.ApplyResources(altPlaceHolder, "altPlaceHolder");
            altPlaceHolder.Name = "altPlaceHolder";
            altPlaceHolder.TabStop = false;
            resources.ApplyResources(SpecifyAnglesDirectly, "SpecifyAnglesDirectly");
            SpecifyAnglesDirectly.Name = "SpecifyAnglesDirectly";
            SpecifyAnglesDirectly.UseVisualStyleBackColor = true;
            SpecifyAnglesDirectly.CheckedChanged += new System.EventHandler(SpecifyAnglesDirectly_CheckedChanged);
            resources.ApplyResources(NorthPlaceHolder, "NorthPlaceHolder");
            NorthPlaceHolder.Name = "NorthPlaceHolder";
            NorthPlaceHolder.TabStop = false;
            North.DecimalPlaces = 2;
            resources.ApplyResources(North, "North");
            North.Maximum = new decimal(new int[4] { 180, 0, 0, 0 });
            North.Minimum = new decimal(new int[4] { 180, 0, 0, 0 });
            North.Name = "North";
            North.Value = new decimal(new int[4] { 180, 0, 0, 0 });
            North.ValueChanged += new System.EventHandler(North_ValueChanged);
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            SkySaturation.DecimalPlaces = 3;
            SkySaturation.Increment = new decimal(new int[4] { 1, 0, 0, 0x00020000 });
            resources.ApplyResources(SkySaturation, "SkySaturation");
            SkySaturation.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
            SkySaturation.Name = "SkySaturation";
            SkySaturation.ValueChanged += new System.EventHandler(SkySaturation_ValueChanged);
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            solarHighlight.DecimalPlaces = 3;
            solarHighlight.Increment = new decimal(new int[4] { 1, 0, 0, 0x00020000 });
            resources.ApplyResources(solarHighlight, "solarHighlight");
            solarHighlight.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
            solarHighlight.Name = "solarHighlight";
            solarHighlight.ValueChanged += new System.EventHandler(solarHighlight_ValueChanged);
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            SunChannel.FormattingEnabled = true;
            resources.ApplyResources(SunChannel, "SunChannel");
            SunChannel.Name = "SunChannel";
            SunChannel.SelectedIndexChanged += new System.EventHandler(SunChannel_SelectedIndexChanged);
            SunChannel.Leave += new System.EventHandler(SunChannel_Leave);
            SunChannel.TextChanged += new System.EventHandler(SunChannel_TextChanged);
            SkyChannel.FormattingEnabled = true;
            resources.ApplyResources(SkyChannel, "SkyChannel");
            SkyChannel.Name = "SkyChannel";
            SkyChannel.SelectedIndexChanged += new System.EventHandler(SkyChannel_SelectedIndexChanged);
            SkyChannel.Leave += new System.EventHandler(SkyChannel_Leave);
            SkyChannel.TextChanged += new System.EventHandler(SkyChannel_TextChanged);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(SkyChannel);
            this.Controls.Add(SunChannel);
            this.Controls.Add(NorthPlaceHolder);
            this.Controls.Add(North);
            this.Controls.Add(label1);
            this.Controls.Add(SpecifyAnglesDirectly);
            this.Controls.Add(altPlaceHolder);
            this.Controls.Add(azPlaceHolder);
            this.Controls.Add(label11);
            this.Controls.Add(label8);
            this.Controls.Add(TimeTrackBar);
            this.Controls.Add(DaylightTime);
            this.Controls.Add(Date);
            this.Controls.Add(label7);
            this.Controls.Add(Time);
            this.Controls.Add(label6);
            this.Controls.Add(label10);
            this.Controls.Add(label12);
            this.Controls.Add(label15);
            this.Controls.Add(label14);
            this.Controls.Add(label13);
            this.Controls.Add(label2);
            this.Controls.Add(label9);
            this.Controls.Add(label5);
            this.Controls.Add(Cloudiness);
            this.Controls.Add(SkySaturation);
            this.Controls.Add(AutoSkyIntensity);
            this.Controls.Add(solarHighlight);
            this.Controls.Add(Intensity);
            this.Controls.Add(Azimuth);
            this.Controls.Add(label4);
            this.Controls.Add(Altitude);
            this.Controls.Add(label3);
            this.Controls.Add(Latitude);
            this.Controls.Add(TimeZone);
            this.Controls.Add(Longitude);
            this.Name = "SunForm2";
            Load += new System.EventHandler(this.SunForm2_Load);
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Converts a left-button click on the altitude dial into an angle. The angle is measured
        /// from the dial's centre, with screen Y flipped so that up is positive, and it is clamped
        /// to ±90 to fit the Altitude range.
        /// </summary>
        private void AltitudeDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dx, dy;
                double angle, clamped;
                System.Drawing.Rectangle rect = m_pAltitudeDisplay.ClientRectangle;
                int centerX = rect.Width >> 1;
                int centerY = rect.Height >> 1;
                dx = e.X - centerX;
                dy = centerY - e.Y;
                // The atan2 result is scaled to degrees by 180/3.141593.
                angle = Module1.atan2(dy, dx) * 180d / 3.141593;
                // Example: a computed angle of 120 becomes 90, and -135 becomes -90. Setting
                // Altitude.Value then raises Altitude_ValueChanged and so Changed.
                if (angle > 90d)
                    clamped = 90d;
                else if (angle < -90d)
                    clamped = -90d;
                else
                    clamped = angle;
                Altitude.Value = new decimal(clamped);
            }
        }

        /// <summary>
        /// Same computation as the mouse-down handler, repeated while the left button is held
        /// during a drag.
        /// </summary>
        private void AltitudeDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dx, dy;
                double angle, clamped;
                System.Drawing.Rectangle rect = m_pAltitudeDisplay.ClientRectangle;
                int centerX = rect.Width >> 1;
                int centerY = rect.Height >> 1;
                dx = e.X - centerX;
                dy = centerY - e.Y;
                angle = Module1.atan2(dy, dx) * 180d / 3.141593;
                if (angle > 90d)
                    clamped = 90d;
                else if (angle < -90d)
                    clamped = -90d;
                else
                    clamped = angle;
                Altitude.Value = new decimal(clamped);
            }
        }

        /// <summary>
        /// Azimuth angle from a click. Both centre coordinates come from the dial's width. Unlike
        /// the altitude dial, the arguments go to atan2 as (dx, dy), and the result is not clamped
        /// before it is assigned to Azimuth.
        /// </summary>
        private void AzimuthDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dx, dy;
                int center = m_pAzimuthDisplay.ClientRectangle.Width >> 1;
                dx = e.X - center;
                dy = center - e.Y;
                Azimuth.Value = new decimal(Module1.atan2(dx, dy) * 180d / 3.141593);
            }
        }

        /// <summary>
        /// Drag version of the azimuth click. It only runs while the left button is down.
        /// </summary>
        private void AzimuthDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dx, dy;
                int center = m_pAzimuthDisplay.ClientRectangle.Width >> 1;
                dx = e.X - center;
                dy = center - e.Y;
                Azimuth.Value = new decimal(Module1.atan2(dx, dy) * 180d / 3.141593);
            }
        }

        /// <summary>
        /// North dial click. Same angle rule as the azimuth dial, written into North.
        /// </summary>
        private void NorthDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dx, dy;
                int center = m_pNorthDisplay.ClientRectangle.Width >> 1;
                dx = e.X - center;
                dy = center - e.Y;
                North.Value = new decimal(Module1.atan2(dx, dy) * 180d / 3.141593);
            }
        }

        /// <summary>
        /// Drag version of the north dial click.
        /// </summary>
        private void NorthDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dx, dy;
                int center = m_pNorthDisplay.ClientRectangle.Width >> 1;
                dx = e.X - center;
                dy = center - e.Y;
                North.Value = new decimal(Module1.atan2(dx, dy) * 180d / 3.141593);
            }
        }

        /// <summary>
        /// True while the Date calendar drop-down is open. Changed ignores edits until the calendar
        /// closes.
        /// </summary>
        private bool m_bDropped;

        private unsafe HostDocument Doc
        {
            // Resolved again on every access rather than cached, so it always reflects whatever
            // document m_pHost currently yields.
            get { return Module1.LightingDoc(m_pHost); }
        }

        /// <summary>
        /// The controls from the document's sun: its date, time and place, or its angles when
        /// they are given directly, the position on the dials, the intensities and channels.
        /// </summary>
        public void Reset()
        {
            HostSun sun = Doc.Sun;
            // Suppresses the ValueChanged handlers so that loading values does not write them
            // straight back into the document.
            m_bIgnore = 1;
            Module1.SetValue(North, sun.North);
            Module1.SetValue(SkySaturation, sun.SkySaturation);
            Module1.SetValue(solarHighlight, sun.SolarHighlight);
            SunData(false);
            m_bIgnore = 0;
            // Runs after the flag is cleared. InitChannels sets and clears its own suppression,
            // and EnableControls then matches the enabled state to the loaded
            // SpecifyAnglesDirectly.
            InitChannels();
            EnableControls();
        }

        /// <summary>
        /// The sun and sky channel lists from the document's light channels.
        /// </summary>
        public void InitChannels()
        {
            HostDocument doc = Doc;
            m_bIgnore = 1;
            // Filling the lists changes their text. With m_bIgnore set, the TextChanged handlers
            // do not mark this as a user rename, and both flags are cleared afterwards anyway.
            Module1.FillChannels(SunChannel, doc, doc.Sun.SunChannel);
            Module1.FillChannels(SkyChannel, doc, doc.Sun.SkyChannel);
            m_SunTextChanged = 0;
            m_SkyTextChanged = 0;
            m_bIgnore = 0;
        }

        private void SunData(bool save)
        {
            // The save flag chooses direction: false loads controls from the sun, true stores
            // controls into it. The same control list serves both directions.
            Module1.SunData(Doc.Sun, save, Date, Time, TimeTrackBar, DaylightTime, SpecifyAnglesDirectly, m_pAzimuthDisplay, m_pAltitudeDisplay, TimeZone, Longitude, Latitude, Azimuth, Altitude, Intensity, AutoSkyIntensity, Cloudiness);
            // North is stored in degrees, and the dial takes radians: 90 becomes π/2 ≈ 1.5708.
            // Invalidate makes the dial repaint with the new value.
            m_pNorthDisplay.m_Azimuth = (float)(Doc.Sun.North * Math.PI / 180);
            m_pNorthDisplay.Invalidate();
        }

        // Angles given directly, or a date, time and place (and north) that give them.
        private void EnableControls()
        {
            bool direct = SpecifyAnglesDirectly.Checked;
            // Disabled dials receive no mouse events, so their drag handlers cannot change the
            // angles while the date/place mode is active.
            Azimuth.Enabled = Altitude.Enabled = m_pAzimuthDisplay.Enabled = m_pAltitudeDisplay.Enabled = direct;
            foreach (Control c in new Control[] { Date, Time, TimeTrackBar, DaylightTime, Latitude, Longitude, TimeZone, North, m_pNorthDisplay })
                c.Enabled = !direct;
        }

        // The controls into the document's sun; its position follows unless given directly.
        private void Changed()
        {
            // Returns while code is filling controls or the calendar is open. Each ValueChanged
            // handler calls this method, so without the guard every programmatic update would
            // write the document again.
            if (m_bIgnore != 0 || m_bDropped)
                return;
            HostDocument doc = Doc;
            HostSun sun = doc.Sun;
            sun.North = decimal.ToSingle(North.Value);
            sun.SkySaturation = decimal.ToSingle(SkySaturation.Value);
            sun.SolarHighlight = decimal.ToSingle(solarHighlight.Value);
            // SelectedIndex is -1 when nothing is selected or only text has been typed. In that
            // case the stored channel is left as it was.
            if (SunChannel.SelectedIndex >= 0) sun.SunChannel = SunChannel.SelectedIndex;
            if (SkyChannel.SelectedIndex >= 0) sun.SkyChannel = SkyChannel.SelectedIndex;
            // SunData(true) is passed the controls, so any control updates it makes could fire
            // ValueChanged and re-enter this method; the flag blocks that.
            m_bIgnore = 1;
            SunData(true);
            m_bIgnore = 0;
            // The host hears of the change before the panel's own SunChanged subscribers.
            Module1.LightingChanged(this, doc, HostChange.Sun, sun);
            raise_SunChanged(this);
        }

        private void TimeTrackBar_Scroll(object sender, EventArgs e)
        {
            m_bIgnore = 1;
            // The track bar counts minutes from midnight, 0 to 1439. For example, 810 gives 13:30
            // on the chosen date. Time_ValueChanged is suppressed so that Changed runs only once,
            // from the next line.
            Time.Value = Date.Value.Date.AddMinutes(TimeTrackBar.Value);
            m_bIgnore = 0;
            Changed();
        }

        private void Date_DropDown(object sender, EventArgs e)
        {
            // Calendar browsing changes Date.Value repeatedly; this makes Changed ignore those
            // changes until CloseUp.
            m_bDropped = true;
        }

        // The date picked in the calendar counts once it closes.
        private void Date_CloseUp(object sender, EventArgs e)
        {
            // The flag must be cleared before Changed, otherwise the guard would drop the final
            // date.
            m_bDropped = false;
            Changed();
        }

        private void SpecifyAnglesDirectly_CheckedChanged(object sender, EventArgs e)
        {
            // Controls are enabled or disabled first, then the new mode is written into the sun.
            EnableControls();
            Changed();
        }

        private void DaylightTime_CheckedChanged(object sender, EventArgs e) { Changed(); }
        private void Date_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Time_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Cloudiness_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void AutoSkyIntensity_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Intensity_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Azimuth_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Altitude_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Latitude_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void TimeZone_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Longitude_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void North_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void SkySaturation_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void solarHighlight_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void SunChannel_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void SkyChannel_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }

        // Text typed into a channel list renames that channel once the list is left.
        private void SunChannel_Leave(object sender, EventArgs e)
        {
            // Does nothing if no text was typed since the lists were last filled, so simply
            // tabbing through the list renames nothing.
            if (m_SunTextChanged == 0)
                return;
            // The flag is cleared before renaming, so a second Leave does not repeat the rename.
            m_SunTextChanged = 0;
            // Renames the channel index stored in the document, not the list's current
            // SelectedIndex.
            Module1.RenameChannel(SunChannel, Doc, Doc.Sun.SunChannel);
            Module1.ChannelsRenamed(this);
        }

        /// <summary>
        /// Sky counterpart of SunChannel_Leave, using m_SkyTextChanged and the sky channel index.
        /// </summary>
        private void SkyChannel_Leave(object sender, EventArgs e)
        {
            if (m_SkyTextChanged == 0)
                return;
            m_SkyTextChanged = 0;
            Module1.RenameChannel(SkyChannel, Doc, Doc.Sun.SkyChannel);
            Module1.ChannelsRenamed(this);
        }

        /// <summary>
        /// Add and remove go through Delegate.Combine and Delegate.Remove on the public
        /// m_SunChanged field, so several handlers can subscribe.
        /// </summary>
        public event SunChangedHandler  SunChanged
        {
            add
            {
                m_SunChanged = (SunChangedHandler)Delegate.Combine(m_SunChanged, value);
            }
            remove
            {
                m_SunChanged = (SunChangedHandler)Delegate.Remove(m_SunChanged, value);
            }
        }

        public delegate void SunChangedHandler(object pObject);

        /// <summary>
        /// With no subscribers m_SunChanged is null and nothing is called. The argument passed is
        /// whatever the caller gives; Changed passes this panel.
        /// </summary>
        public void raise_SunChanged(object pObject)
        {
            if (m_SunChanged != null)
            {
                m_SunChanged(pObject);
            }
        }
        
        /// <summary>
        /// Localization runs on Load, after InitializeComponent has applied the resource texts.
        /// </summary>
        private void SunForm2_Load(object sender, System.EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        /// <summary>
        /// Marks the sun channel text as typed by the user, but only when the text did not change
        /// during a fill.
        /// </summary>
        private void SunChannel_TextChanged(object sender, System.EventArgs e)
        {
            if ((m_bIgnore != 0)) 
                {
                }
            else
                {
                    m_SunTextChanged = 1;
                }
        }

        /// <summary>
        /// Sky counterpart of the sun channel text flag.
        /// </summary>
        private void SkyChannel_TextChanged(object sender, System.EventArgs e)
        {
            if ((m_bIgnore != 0)) 
                {
                }
            else
                {
                    m_SkyTextChanged = 1;
                }
        }
        /// <summary>
        /// 1 after user typing in SunChannel, 0 after a fill or a rename. SunChannel_Leave reads
        /// it.
        /// </summary>
        int m_SunTextChanged;
        int m_SkyTextChanged;

        /// <summary>
        /// The disposing argument selects the path. On the true path, base.Dispose(true) sits in a
        /// finally block, so it still runs if disposing the components throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
        {
            if (e)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            } else
            {
                base.Dispose(false);
            }
        }
    }
}
