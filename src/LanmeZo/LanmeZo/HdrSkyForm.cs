/*
 * Edits the document's HDR sky: file, rotation, intensity, saturation, blur, mirror and light
 * channel. Reset and InitChannels copy the sky into the controls while m_bIgnore is raised. Any
 * user edit goes through Changed, which writes every control back into the sky, redraws the
 * azimuth dial, reports the change through Module1.LightingChanged and then raises
 * BackgroundChanged. Dragging on the dial sets HdrRotation, whose change handler also runs
 * Changed. m_pHost must be set before Reset or any edit, because each access to Doc reads through
 * it.
 */
#pragma warning disable 1591

namespace LanmeZo
{
    using LanmeZo;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using Microsoft.VisualC;

    public partial class HdrSkyForm : UserControl
    {
        public unsafe CCPServices* m_pHost;
        public int m_Which;
        public int m_bIgnore;
        public ArAzDisplay.AzDisplay m_pAzimuthDisplay;

        public delegate void BackgroundChangedHandler(object pObject);
        public BackgroundChangedHandler m_BackgroundChanged;

        /// <summary>
        /// The azimuth dial takes the location and size of the azPlaceHolder picture box; if setup
        /// throws, the control is disposed and the exception is rethrown.
        /// </summary>
        public HdrSkyForm()
        {
            try
            {
                InitializeComponent();

                m_pAzimuthDisplay = new ArAzDisplay.AzDisplay();

                m_pAzimuthDisplay.Location = azPlaceHolder.Location;
                m_pAzimuthDisplay.Name = "AzDisplay";
                m_pAzimuthDisplay.Size = azPlaceHolder.Size;
                m_pAzimuthDisplay.Cursor = Cursors.Hand;
                this.Controls.Add(m_pAzimuthDisplay);
                m_pAzimuthDisplay.MouseMove += new MouseEventHandler(this.AzimuthDisplay_MouseMove);
                m_pAzimuthDisplay.MouseDown += new MouseEventHandler(this.AzimuthDisplay_MouseDown);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private System.Windows.Forms.NumericUpDown HdrRotation;
        private System.Windows.Forms.PictureBox azPlaceHolder;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.NumericUpDown SkyIntensity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox Mirror;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown Saturation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BrowseHdr;
        private System.Windows.Forms.NumericUpDown HdrBlur;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox Channel;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HdrSkyForm));
            this.HdrRotation = new System.Windows.Forms.NumericUpDown();
            this.azPlaceHolder = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SkyIntensity = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.Mirror = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Saturation = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.BrowseHdr = new System.Windows.Forms.Button();
            this.HdrBlur = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.Channel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.HdrRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.azPlaceHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SkyIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Saturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HdrBlur)).BeginInit();
            this.SuspendLayout();
            // 
            // HdrRotation
            // 
            resources.ApplyResources(this.HdrRotation, "HdrRotation");
            this.HdrRotation.DecimalPlaces = 2;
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
            this.HdrRotation.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.HdrRotation.ValueChanged += new System.EventHandler(this.HdrRotation_ValueChanged);
            // 
            // azPlaceHolder
            // 
            resources.ApplyResources(this.azPlaceHolder, "azPlaceHolder");
            this.azPlaceHolder.Name = "azPlaceHolder";
            this.azPlaceHolder.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // SkyIntensity
            // 
            resources.ApplyResources(this.SkyIntensity, "SkyIntensity");
            this.SkyIntensity.DecimalPlaces = 3;
            this.SkyIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SkyIntensity.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.SkyIntensity.Name = "SkyIntensity";
            this.SkyIntensity.ValueChanged += new System.EventHandler(this.SkyIntensity_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // Mirror
            // 
            resources.ApplyResources(this.Mirror, "Mirror");
            this.Mirror.Name = "Mirror";
            this.Mirror.UseVisualStyleBackColor = true;
            this.Mirror.CheckedChanged += new System.EventHandler(this.Mirror_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // Saturation
            // 
            resources.ApplyResources(this.Saturation, "Saturation");
            this.Saturation.DecimalPlaces = 3;
            this.Saturation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Saturation.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Saturation.Name = "Saturation";
            this.Saturation.ValueChanged += new System.EventHandler(this.Saturation_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // BrowseHdr
            // 
            resources.ApplyResources(this.BrowseHdr, "BrowseHdr");
            this.BrowseHdr.Name = "BrowseHdr";
            this.BrowseHdr.UseVisualStyleBackColor = true;
            this.BrowseHdr.Click += new System.EventHandler(this.BrowseHdr_Click);
            // 
            // HdrBlur
            // 
            resources.ApplyResources(this.HdrBlur, "HdrBlur");
            this.HdrBlur.DecimalPlaces = 3;
            this.HdrBlur.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.HdrBlur.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.HdrBlur.Name = "HdrBlur";
            this.HdrBlur.ValueChanged += new System.EventHandler(this.HdrBlur_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // Channel
            // 
            this.Channel.FormattingEnabled = true;
            resources.ApplyResources(this.Channel, "Channel");
            this.Channel.Name = "Channel";
            this.Channel.SelectedIndexChanged += new System.EventHandler(this.Channel_SelectedIndexChanged);
            // 
            // HdrSkyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Channel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Saturation);
            this.Controls.Add(this.Mirror);
            this.Controls.Add(this.BrowseHdr);
            this.Controls.Add(this.azPlaceHolder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.HdrBlur);
            this.Controls.Add(this.SkyIntensity);
            this.Controls.Add(this.HdrRotation);
            this.Name = "HdrSkyForm";
            this.Load += new System.EventHandler(this.HdrSkyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.HdrRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.azPlaceHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SkyIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Saturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HdrBlur)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void Mirror_CheckedChanged(object sender, EventArgs e)
        {
            Changed();
        }

        /// <summary>
        /// Holds the chosen HDR path between a browse and the next Changed; Reset loads it from the
        /// sky, and it may be null until then.
        /// </summary>
        private string m_FileName;

        /// <summary>
        /// Looks up the lighting document through the host pointer on every access, so the sky is
        /// never cached by this panel.
        /// </summary>
        private unsafe HostDocument Doc
        {
            get { return Module1.LightingDoc(m_pHost); }
        }

        /// <summary>
        /// The controls from the document's HDR sky.
        /// </summary>
        public void Reset()
        {
            HostSky sky = Doc.Sky;
            // Raising the flag makes the ValueChanged and CheckedChanged events fired by the
            // setters below return early in Changed. Without it, the first setter would write the
            // remaining, still old control values back into the sky.
            m_bIgnore = 1;
            m_FileName = sky.HdrFile;
            Module1.ShowImage(BrowseHdr, sky.HdrFile);
            Module1.SetValue(HdrRotation, sky.HdrRotation);
            Module1.SetValue(SkyIntensity, sky.HdrIntensity);
            Module1.SetValue(Saturation, sky.HdrSaturation);
            Module1.SetValue(HdrBlur, sky.HdrBlur);
            Mirror.Checked = sky.HdrMirror;
            // The sky stores rotation in degrees, while the dial takes radians, so 90 degrees
            // becomes about 1.5708.
            m_pAzimuthDisplay.m_Azimuth = (float)(sky.HdrRotation * Math.PI / 180);
            m_pAzimuthDisplay.Invalidate();
            m_bIgnore = 0;
            // Called after the flag is lowered because InitChannels raises it and then always
            // resets it to 0 itself.
            InitChannels();
        }

        /// <summary>
        /// The channel list from the document's light channels, the sky's selected.
        /// </summary>
        public void InitChannels()
        {
            // InitChannels ends with m_bIgnore at 0 whatever it was on entry, so it should not be
            // called inside another guarded block.
            m_bIgnore = 1;
            Module1.FillChannels(Channel, Doc, Doc.Sky.HdrChannel);
            m_bIgnore = 0;
        }

        // The controls into the document; the owner hears of it through BackgroundChanged.
        private void Changed()
        {
            // Skips the write-back while Reset or InitChannels are filling the controls.
            if (m_bIgnore != 0)
                return;
            HostDocument doc = Doc;
            HostSky sky = doc.Sky;
            // A panel that has never loaded or browsed a file stores an empty string rather than
            // null.
            sky.HdrFile = m_FileName ?? "";
            sky.HdrRotation = decimal.ToSingle(HdrRotation.Value);
            sky.HdrIntensity = decimal.ToSingle(SkyIntensity.Value);
            sky.HdrSaturation = decimal.ToSingle(Saturation.Value);
            sky.HdrBlur = decimal.ToSingle(HdrBlur.Value);
            sky.HdrMirror = Mirror.Checked;
            // When no channel is selected (index -1), the sky keeps its previous channel.
            if (Channel.SelectedIndex >= 0)
                sky.HdrChannel = Channel.SelectedIndex;
            m_pAzimuthDisplay.m_Azimuth = (float)(sky.HdrRotation * Math.PI / 180);
            m_pAzimuthDisplay.Invalidate();
            // The lighting notification goes out before the BackgroundChanged event, so
            // subscribers see a sky that has already been updated and reported.
            Module1.LightingChanged(this, doc, HostChange.Background, sky);
            raise_BackgroundChanged(this);
        }

        private void HdrRotation_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void SkyIntensity_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Saturation_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void HdrBlur_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void Channel_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }

        private void BrowseHdr_Click(object sender, EventArgs e)
        {
            string file = Module1.BrowseFile(openFileDialog1, Module1.HdrFilter, m_FileName, this);
            // A null result means the dialog was cancelled, which keeps the current file and
            // leaves the sky untouched.
            if (file == null)
                return;
            m_FileName = file;
            Module1.ShowImage(BrowseHdr, file);
            Changed();
        }

        /// <summary>
        /// Works out the same clockwise-from-top angle as a compass dial, but leaves it in the
        /// range -180 to 180, which matches the HdrRotation limits, so no clamp is needed. On a
        /// 100-pixel dial, a click at (0,50) gives -90 and a click at (50,100) gives 180. Setting
        /// Value raises HdrRotation_ValueChanged, which calls Changed.
        /// </summary>
        private unsafe void AzimuthDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle r = m_pAzimuthDisplay.ClientRectangle;
                int radius = r.Width >> 1;
                int X = r.Width >> 1;
                int deltaX = e.X - radius;
                int deltaY = X - e.Y;
                double angle = Math.Atan2(deltaX, deltaY);
                double degrees = angle * 180 / Math.PI;

            	HdrRotation.Value = (decimal)degrees;
            }
        }

        /// <summary>
        /// Repeats the click calculation while the left button is held, so dragging rotates the HDR
        /// sky continuously.
        /// </summary>
        private unsafe void AzimuthDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle r = m_pAzimuthDisplay.ClientRectangle;
                int radius = r.Width >> 1;
                int X = r.Width >> 1;
                int deltaX = e.X - radius;
                int deltaY = X - e.Y;
                double angle = Math.Atan2(deltaX, deltaY);
                double degrees = angle * 180 / Math.PI;

                HdrRotation.Value = (decimal)degrees;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                    // The finally block makes sure the base control is disposed even if disposing
                    // the components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Accessors add and remove handlers on the public m_BackgroundChanged multicast field;
        /// code can also assign that field directly, bypassing the event.
        /// </summary>
        public event BackgroundChangedHandler BackgroundChanged
        {
            add
            {
                m_BackgroundChanged = (BackgroundChangedHandler)Delegate.Combine(m_BackgroundChanged, value);
            }
            remove
            {
                m_BackgroundChanged = (BackgroundChangedHandler)Delegate.Remove(m_BackgroundChanged, value);
            }
        }

        public void raise_BackgroundChanged(object pObject)
        {
            // With no subscribers the delegate is null and nothing is called; each handler
            // receives the object that was passed in, which Changed sets to this panel.
            if (this.m_BackgroundChanged != null)
                this.m_BackgroundChanged(pObject);
        }
        
        private void HdrSkyForm_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }


    }
}
#pragma warning restore 1591
