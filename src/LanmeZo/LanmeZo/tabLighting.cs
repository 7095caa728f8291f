/*
 * Builds and drives a tabbed lighting panel: a preset toolbar over five pages for sun, sky,
 * advanced render settings, the scene light list and the background. Reset is the entry point that
 * reloads presets and refreshes each page the tab control holds. The sun page hosts a SunForm2
 * that is created once, shares the native m_pHost pointer and reports its edits back through
 * BackgroundChanged. The flag m_bIgnore is raised while the code itself changes controls, so
 * handlers that test it return early. Toolbar buttons and double-click on the light list reuse the
 * context menu handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Collections.Generic;

namespace LanmeZo
{
    public partial class tabLighting : System.Windows.Forms.UserControl
    {
        #region Controls
    /// <summary>
    /// Designer-built controls; InitializeComponent creates them and sets their text and layout
    /// from the resource file.
    /// </summary>
    private System.Windows.Forms.TabControl lightsTabControl;
        /// <summary>
        /// Hosts the SunForm2. UpdateLightingSun clears this page and adds the form back on each
        /// refresh. SetLightingTabs takes the page out of the tab control when neither the sun nor
        /// sky mode 1 is in use.
        /// </summary>
        private System.Windows.Forms.TabPage sunTab;
        /// <summary>
        /// The designer puts this panel on sunTab, but UpdateLightingSun clears sunTab's controls,
        /// so after the first sun refresh the page holds only the sun form.
        /// </summary>
        private System.Windows.Forms.Panel SunPlaceHolder;
        /// <summary>
        /// Holds at most one panel: the HDR, colour or image sky form that UpdateLightingSky picks
        /// from the document's SkyLight value 2, 3 or 4.
        /// </summary>
        private System.Windows.Forms.TabPage skyTab;
        private System.Windows.Forms.TabPage advancedTab;
        private System.Windows.Forms.CheckBox Studio;
        private System.Windows.Forms.NumericUpDown AmbientMultiplier;
        /// <summary>
        /// Its index is written to doc.Ambient.Level by ModeChanged and read back from it by
        /// UpdateLightingAdvanced.
        /// </summary>
        private System.Windows.Forms.ComboBox Ambient;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox Indirect;
        private System.Windows.Forms.ComboBox ArtificialLights;
        /// <summary>
        /// Index 1 means the sun is on and index 0 means it is off; ModeChanged and
        /// UpdateLightingAdvanced map it to and from doc.Sun.On.
        /// </summary>
        private System.Windows.Forms.ComboBox SunLight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Its index is the document's SkyLight mode. SetLightingTabs shows the sun page for mode 1
        /// and the sky page for mode 2 or more.
        /// </summary>
        private System.Windows.Forms.ComboBox SkyLight;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Shown only while the document's ArtificialLights value is nonzero.
        /// </summary>
        private System.Windows.Forms.TabPage lightsTab;
        private System.Windows.Forms.ToolStrip lightToolbar;
        private System.Windows.Forms.ToolStripSplitButton newLight;
        private System.Windows.Forms.ToolStripMenuItem omniLight;
        private System.Windows.Forms.ToolStripMenuItem spotLight;
        private System.Windows.Forms.ToolStripMenuItem areaLight;
        private System.Windows.Forms.ToolStripMenuItem photometricLight;
        /// <summary>
        /// Public. LightItem finds a row by an int Tag equal to the light id, so rows without such
        /// a Tag are never matched by id.
        /// </summary>
        public System.Windows.Forms.ListView LightList;
        private System.Windows.Forms.ImageList presetImages;
        /// <summary>
        /// Its three handlers are also reached from the lightToolbar buttons and from a
        /// double-click on a selected row.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip lightContextMenu;
        private System.Windows.Forms.ToolStripMenuItem Untag;
        private System.Windows.Forms.ToolStripMenuItem aimLight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem LightProperties;
        private System.Windows.Forms.CheckBox AutoDaylight;
        /// <summary>
        /// Shared by the lighting scheme and IES file pickers. Each use sets its own Filter and
        /// FileName before showing it, so neither inherits the other's settings.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.NumericUpDown indirectBounces;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// The five designer items at indexes 0 to 4 are built in. Saved schemes follow from index
        /// 5 through AddPreset, and removePreset is enabled only for those.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox lightingPreset;
        private System.Windows.Forms.ToolStripButton saveLighting;
        private System.Windows.Forms.ToolStripButton openLighting;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox MonteCarlo;
        private System.Windows.Forms.ToolStripButton newPreset;
        /// <summary>
        /// SetLightingTabs always keeps this page.
        /// </summary>
        private System.Windows.Forms.TabPage backgroundTab;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Three items. Its index is stored in m_bgChannel and clamped to 0 to 2 before it picks a
        /// row of bgKinds.
        /// </summary>
        private System.Windows.Forms.ComboBox bgChannel;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Edits the intensity of the background on the channel held in m_bgChannel.
        /// </summary>
        private System.Windows.Forms.NumericUpDown bgIntensity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// ResetBackgrounds refills it from the bgKinds row of the current channel, so an index
        /// means a different kind per channel. For example, index 1 is "Color" on channel 0 but
        /// "Visible" on channel 1.
        /// </summary>
        private System.Windows.Forms.ComboBox bgType;
        private System.Windows.Forms.ToolStripButton removePreset;
        /// <summary>
        /// Holds the form for the current background kind. ResetBackgrounds disposes whatever is
        /// here before adding the new form.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.NumericUpDown ReflectiveBounces;
    private System.Windows.Forms.NumericUpDown LightsPerPass;
    private System.Windows.Forms.NumericUpDown RefractiveBounces;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
    private NumericUpDown ColorBleed;
        private Label label13;
    /// <summary>
    /// A change writes doc.Lighting.Channels, then re-reads the channel lists of this tab and of
    /// the sun and HDR forms.
    /// </summary>
    private NumericUpDown Channels;
        private Label label14;
        private Label label15;
        private ToolStripButton aimLightButton;
        private ToolStripButton deleteLightButton;
        private ToolStripButton lightPropsButton;
        private ToolStripButton toolStripButton1;
        private GroupBox groupBox1;
    /// <summary>
    /// Public. Its state also decides whether fogScatter and MoreFog are enabled.
    /// </summary>
    public CheckBox Fog;
        private NumericUpDown fogScatter;
        private Label label16;
        private Button MoreFog;
        private CheckBox DisableCaustics;
        private CheckBox NoTransAlpha;
        /// <summary>
        /// Its index is the document's Engine value. Like the other mode combos, it goes through
        /// ModeChanged.
        /// </summary>
        private ComboBox Engine;
        private Label label17;
        /// <summary>
        /// Editable combo. Picking an item sets the glow channel; typed text marks a rename that is
        /// applied when focus leaves.
        /// </summary>
        private ComboBox MaterialGlowChannel;
    #endregion

        /// <summary>
        /// Owns the context menu and image list created with it; Dispose releases it only when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Nonzero while the code updates controls itself; the background, channel and glow-text
        /// handlers return immediately while it is set.
        /// </summary>
        public int m_bIgnore;
        /// <summary>
        /// Held at 1 only while SelectAllLights changes the selection of every row.
        /// </summary>
        public int m_bNoPick;
        /// <summary>
        /// Last index picked in bgChannel; it can be -1 when the combo has no selection.
        /// </summary>
        public int m_bgChannel;

        /// <summary>
        /// Last IES file chosen, offered as the starting file name the next time a photometric
        /// light is made.
        /// </summary>
        string iesPath;
        /// <summary>
        /// Last path a scheme was saved to, offered as the next save dialog's file name.
        /// </summary>
        string saveLightingSchemePath;
        /// <summary>
        /// Last path a scheme was opened from, offered as the next open dialog's file name.
        /// </summary>
        string openLightingSchemePath;

        /// <summary>
        /// Native host pointer. It is passed to the sun form only when that form is first created.
        /// </summary>
        public unsafe CCPServices*	m_pHost;

        /// <summary>
        /// Public. It is null until UpdateLightingSun first runs, and tabLighting_InitChannels
        /// skips it while it is null.
        /// </summary>
        public SunForm2 m_pSunForm;
        /// <summary>
        /// Created the first time the sky page shows an HDR sky (SkyLight 2) and reused after that;
        /// its host pointer is reset on each sky refresh.
        /// </summary>
        public HdrSkyForm pHdrForm;
        /// <summary>
        /// Light list column currently sorted. It starts at 0 together with m_bDescending false, so
        /// the first click on column 0 flips the list to descending rather than ascending.
        /// </summary>
        public int icol;
        /// <summary>
        /// Flipped by repeated clicks on the sorted column and passed with icol to each new
        /// ListViewColumnSorter.
        /// </summary>
        public bool m_bDescending;

        /// <summary>
        /// A 0/1 flag that records a user edit of the glow channel text.
        /// </summary>
        int m_GlowTextChanged = 0;

        public tabLighting()
        {
            // If InitializeComponent throws, the partly built control is released through the base
            // Dispose rather than the override, and the exception is rethrown with its stack kept.
            try {
            InitializeComponent();	
            // The picking guard starts cleared, so the user's first selection in the light list is
            // passed on to the document.
            m_bNoPick=0;
            icol = 0;
            m_bDescending = false;
        } catch (Exception) {
            base.Dispose(true);
            throw;
        }
        }

		/// <summary>
		/// Numeric limits set here bound the handlers' input. Channels accepts 1 to 8,
		/// indirectBounces 1 to 4, and LightsPerPass 1 to 10000. The decimal int[] {1,0,0,131072}
		/// has scale 2, so it gives a step of 0.01. All the advanced combo boxes share the SkyLight
		/// dropdown handlers, and bgType and bgChannel share the lightingPreset ones.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tabLighting));
			this.lightsTabControl = new System.Windows.Forms.TabControl();
			this.sunTab = new System.Windows.Forms.TabPage();
			this.SunPlaceHolder = new System.Windows.Forms.Panel();
			this.skyTab = new System.Windows.Forms.TabPage();
			this.advancedTab = new System.Windows.Forms.TabPage();
			this.MaterialGlowChannel = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.MoreFog = new System.Windows.Forms.Button();
			this.Fog = new System.Windows.Forms.CheckBox();
			this.fogScatter = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.ColorBleed = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.ReflectiveBounces = new System.Windows.Forms.NumericUpDown();
			this.Channels = new System.Windows.Forms.NumericUpDown();
			this.LightsPerPass = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.RefractiveBounces = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.NoTransAlpha = new System.Windows.Forms.CheckBox();
			this.DisableCaustics = new System.Windows.Forms.CheckBox();
			this.MonteCarlo = new System.Windows.Forms.CheckBox();
			this.AutoDaylight = new System.Windows.Forms.CheckBox();
			this.Studio = new System.Windows.Forms.CheckBox();
			this.indirectBounces = new System.Windows.Forms.NumericUpDown();
			this.AmbientMultiplier = new System.Windows.Forms.NumericUpDown();
			this.Ambient = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.Indirect = new System.Windows.Forms.ComboBox();
			this.ArtificialLights = new System.Windows.Forms.ComboBox();
			this.SunLight = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.Engine = new System.Windows.Forms.ComboBox();
			this.SkyLight = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lightsTab = new System.Windows.Forms.TabPage();
			this.lightToolbar = new System.Windows.Forms.ToolStrip();
			this.newLight = new System.Windows.Forms.ToolStripSplitButton();
			this.omniLight = new System.Windows.Forms.ToolStripMenuItem();
			this.spotLight = new System.Windows.Forms.ToolStripMenuItem();
			this.areaLight = new System.Windows.Forms.ToolStripMenuItem();
			this.photometricLight = new System.Windows.Forms.ToolStripMenuItem();
			this.lightPropsButton = new System.Windows.Forms.ToolStripButton();
			this.aimLightButton = new System.Windows.Forms.ToolStripButton();
			this.deleteLightButton = new System.Windows.Forms.ToolStripButton();
			this.LightList = new System.Windows.Forms.ListView();
			this.lightContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Untag = new System.Windows.Forms.ToolStripMenuItem();
			this.aimLight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.LightProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundTab = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.bgIntensity = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.bgType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.bgChannel = new System.Windows.Forms.ComboBox();
			this.presetImages = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.openLighting = new System.Windows.Forms.ToolStripButton();
			this.saveLighting = new System.Windows.Forms.ToolStripButton();
			this.removePreset = new System.Windows.Forms.ToolStripButton();
			this.newPreset = new System.Windows.Forms.ToolStripButton();
			this.lightingPreset = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.lightsTabControl.SuspendLayout();
			this.sunTab.SuspendLayout();
			this.advancedTab.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fogScatter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ColorBleed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectiveBounces)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Channels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LightsPerPass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RefractiveBounces)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.indirectBounces)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AmbientMultiplier)).BeginInit();
			this.lightsTab.SuspendLayout();
			this.lightToolbar.SuspendLayout();
			this.lightContextMenu.SuspendLayout();
			this.backgroundTab.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bgIntensity)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lightsTabControl
			// 
			resources.ApplyResources(this.lightsTabControl, "lightsTabControl");
			this.lightsTabControl.Controls.Add(this.sunTab);
			this.lightsTabControl.Controls.Add(this.skyTab);
			this.lightsTabControl.Controls.Add(this.advancedTab);
			this.lightsTabControl.Controls.Add(this.lightsTab);
			this.lightsTabControl.Controls.Add(this.backgroundTab);
			this.lightsTabControl.Multiline = true;
			this.lightsTabControl.Name = "lightsTabControl";
			this.lightsTabControl.SelectedIndex = 0;
			// 
			// sunTab
			// 
			this.sunTab.BackColor = System.Drawing.Color.Transparent;
			this.sunTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sunTab.Controls.Add(this.SunPlaceHolder);
			resources.ApplyResources(this.sunTab, "sunTab");
			this.sunTab.Name = "sunTab";
			this.sunTab.UseVisualStyleBackColor = true;
			// 
			// SunPlaceHolder
			// 
			resources.ApplyResources(this.SunPlaceHolder, "SunPlaceHolder");
			this.SunPlaceHolder.Name = "SunPlaceHolder";
			// 
			// skyTab
			// 
			this.skyTab.BackColor = System.Drawing.Color.Transparent;
			this.skyTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.skyTab, "skyTab");
			this.skyTab.Name = "skyTab";
			this.skyTab.UseVisualStyleBackColor = true;
			// 
			// advancedTab
			// 
			resources.ApplyResources(this.advancedTab, "advancedTab");
			this.advancedTab.BackColor = System.Drawing.Color.Transparent;
			this.advancedTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.advancedTab.Controls.Add(this.MaterialGlowChannel);
			this.advancedTab.Controls.Add(this.groupBox1);
			this.advancedTab.Controls.Add(this.ColorBleed);
			this.advancedTab.Controls.Add(this.label13);
			this.advancedTab.Controls.Add(this.ReflectiveBounces);
			this.advancedTab.Controls.Add(this.Channels);
			this.advancedTab.Controls.Add(this.LightsPerPass);
			this.advancedTab.Controls.Add(this.label15);
			this.advancedTab.Controls.Add(this.RefractiveBounces);
			this.advancedTab.Controls.Add(this.label14);
			this.advancedTab.Controls.Add(this.label6);
			this.advancedTab.Controls.Add(this.label7);
			this.advancedTab.Controls.Add(this.label12);
			this.advancedTab.Controls.Add(this.NoTransAlpha);
			this.advancedTab.Controls.Add(this.DisableCaustics);
			this.advancedTab.Controls.Add(this.MonteCarlo);
			this.advancedTab.Controls.Add(this.AutoDaylight);
			this.advancedTab.Controls.Add(this.Studio);
			this.advancedTab.Controls.Add(this.indirectBounces);
			this.advancedTab.Controls.Add(this.AmbientMultiplier);
			this.advancedTab.Controls.Add(this.Ambient);
			this.advancedTab.Controls.Add(this.label8);
			this.advancedTab.Controls.Add(this.Indirect);
			this.advancedTab.Controls.Add(this.ArtificialLights);
			this.advancedTab.Controls.Add(this.SunLight);
			this.advancedTab.Controls.Add(this.label1);
			this.advancedTab.Controls.Add(this.label11);
			this.advancedTab.Controls.Add(this.label10);
			this.advancedTab.Controls.Add(this.Engine);
			this.advancedTab.Controls.Add(this.SkyLight);
			this.advancedTab.Controls.Add(this.label17);
			this.advancedTab.Controls.Add(this.label9);
			this.advancedTab.Controls.Add(this.label5);
			this.advancedTab.Name = "advancedTab";
			this.advancedTab.UseVisualStyleBackColor = true;
			// 
			// MaterialGlowChannel
			// 
			this.MaterialGlowChannel.FormattingEnabled = true;
			resources.ApplyResources(this.MaterialGlowChannel, "MaterialGlowChannel");
			this.MaterialGlowChannel.Name = "MaterialGlowChannel";
			this.MaterialGlowChannel.SelectedIndexChanged += new System.EventHandler(this.MaterialGlowChannel_SelectedIndexChanged);
			this.MaterialGlowChannel.TextChanged += new System.EventHandler(this.MaterialGlowChannel_TextChanged);
			this.MaterialGlowChannel.Leave += new System.EventHandler(this.MaterialGlowChannel_Leave);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.MoreFog);
			this.groupBox1.Controls.Add(this.Fog);
			this.groupBox1.Controls.Add(this.fogScatter);
			this.groupBox1.Controls.Add(this.label16);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// MoreFog
			// 
			resources.ApplyResources(this.MoreFog, "MoreFog");
			this.MoreFog.Name = "MoreFog";
			this.MoreFog.UseVisualStyleBackColor = true;
			this.MoreFog.Click += new System.EventHandler(this.MoreFog_Click);
			// 
			// Fog
			// 
			resources.ApplyResources(this.Fog, "Fog");
			this.Fog.Name = "Fog";
			this.Fog.UseVisualStyleBackColor = true;
			this.Fog.CheckedChanged += new System.EventHandler(this.Fog_CheckedChanged);
			// 
			// fogScatter
			// 
			this.fogScatter.DecimalPlaces = 3;
			this.fogScatter.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this.fogScatter, "fogScatter");
			this.fogScatter.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.fogScatter.Name = "fogScatter";
			this.fogScatter.ValueChanged += new System.EventHandler(this.fogScatter_ValueChanged);
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// ColorBleed
			// 
			this.ColorBleed.DecimalPlaces = 3;
			this.ColorBleed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this.ColorBleed, "ColorBleed");
			this.ColorBleed.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ColorBleed.Name = "ColorBleed";
			this.ColorBleed.ValueChanged += new System.EventHandler(this.ColorBleed_ValueChanged);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// ReflectiveBounces
			// 
			resources.ApplyResources(this.ReflectiveBounces, "ReflectiveBounces");
			this.ReflectiveBounces.Name = "ReflectiveBounces";
			this.ReflectiveBounces.ValueChanged += new System.EventHandler(this.ReflectiveBounces_ValueChanged);
			// 
			// Channels
			// 
			resources.ApplyResources(this.Channels, "Channels");
			this.Channels.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.Channels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.Channels.Name = "Channels";
			this.Channels.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.Channels.ValueChanged += new System.EventHandler(this.Channels_ValueChanged);
			// 
			// LightsPerPass
			// 
			resources.ApplyResources(this.LightsPerPass, "LightsPerPass");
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
			this.LightsPerPass.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.LightsPerPass.ValueChanged += new System.EventHandler(this.LightsPerPass_ValueChanged);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// RefractiveBounces
			// 
			resources.ApplyResources(this.RefractiveBounces, "RefractiveBounces");
			this.RefractiveBounces.Name = "RefractiveBounces";
			this.RefractiveBounces.ValueChanged += new System.EventHandler(this.RefractiveBounces_ValueChanged);
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// NoTransAlpha
			// 
			resources.ApplyResources(this.NoTransAlpha, "NoTransAlpha");
			this.NoTransAlpha.Name = "NoTransAlpha";
			this.NoTransAlpha.UseVisualStyleBackColor = true;
			this.NoTransAlpha.CheckedChanged += new System.EventHandler(this.NoTransAlpha_CheckedChanged);
			// 
			// DisableCaustics
			// 
			resources.ApplyResources(this.DisableCaustics, "DisableCaustics");
			this.DisableCaustics.Name = "DisableCaustics";
			this.DisableCaustics.UseVisualStyleBackColor = true;
			this.DisableCaustics.CheckedChanged += new System.EventHandler(this.DisableCaustics_CheckedChanged);
			// 
			// MonteCarlo
			// 
			resources.ApplyResources(this.MonteCarlo, "MonteCarlo");
			this.MonteCarlo.Name = "MonteCarlo";
			this.MonteCarlo.UseVisualStyleBackColor = true;
			this.MonteCarlo.CheckedChanged += new System.EventHandler(this.MonteCarlo_CheckedChanged);
			// 
			// AutoDaylight
			// 
			resources.ApplyResources(this.AutoDaylight, "AutoDaylight");
			this.AutoDaylight.Name = "AutoDaylight";
			this.AutoDaylight.UseVisualStyleBackColor = true;
			this.AutoDaylight.CheckedChanged += new System.EventHandler(this.AutoDaylight_CheckedChanged);
			// 
			// Studio
			// 
			resources.ApplyResources(this.Studio, "Studio");
			this.Studio.Name = "Studio";
			this.Studio.UseVisualStyleBackColor = true;
			this.Studio.CheckedChanged += new System.EventHandler(this.Studio_CheckedChanged);
			// 
			// indirectBounces
			// 
			resources.ApplyResources(this.indirectBounces, "indirectBounces");
			this.indirectBounces.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.indirectBounces.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.indirectBounces.Name = "indirectBounces";
			this.indirectBounces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.indirectBounces.ValueChanged += new System.EventHandler(this.indirectBounces_ValueChanged);
			// 
			// AmbientMultiplier
			// 
			this.AmbientMultiplier.DecimalPlaces = 3;
			this.AmbientMultiplier.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this.AmbientMultiplier, "AmbientMultiplier");
			this.AmbientMultiplier.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.AmbientMultiplier.Name = "AmbientMultiplier";
			this.AmbientMultiplier.ValueChanged += new System.EventHandler(this.AmbientMultiplier_ValueChanged);
			// 
			// Ambient
			// 
			this.Ambient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Ambient.FormattingEnabled = true;
			this.Ambient.Items.AddRange(new object[] {
            resources.GetString("Ambient.Items"),
            resources.GetString("Ambient.Items1"),
            resources.GetString("Ambient.Items2")});
			resources.ApplyResources(this.Ambient, "Ambient");
			this.Ambient.Name = "Ambient";
			this.Ambient.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			this.Ambient.SelectedIndexChanged += new System.EventHandler(this.Ambient_SelectedIndexChanged);
			this.Ambient.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// Indirect
			// 
			this.Indirect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Indirect.FormattingEnabled = true;
			this.Indirect.Items.AddRange(new object[] {
            resources.GetString("Indirect.Items"),
            resources.GetString("Indirect.Items1"),
            resources.GetString("Indirect.Items2")});
			resources.ApplyResources(this.Indirect, "Indirect");
			this.Indirect.Name = "Indirect";
			this.Indirect.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			this.Indirect.SelectedIndexChanged += new System.EventHandler(this.Indirect_SelectedIndexChanged);
			this.Indirect.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			// 
			// ArtificialLights
			// 
			this.ArtificialLights.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ArtificialLights.FormattingEnabled = true;
			this.ArtificialLights.Items.AddRange(new object[] {
            resources.GetString("ArtificialLights.Items"),
            resources.GetString("ArtificialLights.Items1")});
			resources.ApplyResources(this.ArtificialLights, "ArtificialLights");
			this.ArtificialLights.Name = "ArtificialLights";
			this.ArtificialLights.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			this.ArtificialLights.SelectedIndexChanged += new System.EventHandler(this.ArtificialLights_SelectedIndexChanged);
			this.ArtificialLights.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			// 
			// SunLight
			// 
			this.SunLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SunLight.FormattingEnabled = true;
			this.SunLight.Items.AddRange(new object[] {
            resources.GetString("SunLight.Items"),
            resources.GetString("SunLight.Items1")});
			resources.ApplyResources(this.SunLight, "SunLight");
			this.SunLight.Name = "SunLight";
			this.SunLight.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			this.SunLight.SelectedIndexChanged += new System.EventHandler(this.SunLight_SelectedIndexChanged);
			this.SunLight.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// Engine
			// 
			this.Engine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Engine.FormattingEnabled = true;
			this.Engine.Items.AddRange(new object[] {
            resources.GetString("Engine.Items"),
            resources.GetString("Engine.Items1"),
            resources.GetString("Engine.Items2"),
            resources.GetString("Engine.Items3")});
			resources.ApplyResources(this.Engine, "Engine");
			this.Engine.Name = "Engine";
			this.Engine.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			this.Engine.SelectedIndexChanged += new System.EventHandler(this.Engine_SelectedIndexChanged);
			this.Engine.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			// 
			// SkyLight
			// 
			this.SkyLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SkyLight.FormattingEnabled = true;
			this.SkyLight.Items.AddRange(new object[] {
            resources.GetString("SkyLight.Items"),
            resources.GetString("SkyLight.Items1"),
            resources.GetString("SkyLight.Items2"),
            resources.GetString("SkyLight.Items3")});
			resources.ApplyResources(this.SkyLight, "SkyLight");
			this.SkyLight.Name = "SkyLight";
			this.SkyLight.DropDown += new System.EventHandler(this.SkyLight_DropDown);
			this.SkyLight.SelectedIndexChanged += new System.EventHandler(this.SkyLight_SelectedIndexChanged);
			this.SkyLight.DropDownClosed += new System.EventHandler(this.SkyLight_DropDownClosed);
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// lightsTab
			// 
			this.lightsTab.BackColor = System.Drawing.Color.Transparent;
			this.lightsTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lightsTab.Controls.Add(this.lightToolbar);
			this.lightsTab.Controls.Add(this.LightList);
			resources.ApplyResources(this.lightsTab, "lightsTab");
			this.lightsTab.Name = "lightsTab";
			this.lightsTab.UseVisualStyleBackColor = true;
			// 
			// lightToolbar
			// 
			this.lightToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.lightToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newLight,
            this.lightPropsButton,
            this.aimLightButton,
            this.deleteLightButton});
			resources.ApplyResources(this.lightToolbar, "lightToolbar");
			this.lightToolbar.Name = "lightToolbar";
			this.lightToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			// 
			// newLight
			// 
			resources.ApplyResources(this.newLight, "newLight");
			this.newLight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newLight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniLight,
            this.spotLight,
            this.areaLight,
            this.photometricLight});
			this.newLight.Name = "newLight";
			// 
			// omniLight
			// 
			this.omniLight.Name = "omniLight";
			resources.ApplyResources(this.omniLight, "omniLight");
			this.omniLight.Click += new System.EventHandler(this.omniLight_Click);
			// 
			// spotLight
			// 
			this.spotLight.Name = "spotLight";
			resources.ApplyResources(this.spotLight, "spotLight");
			this.spotLight.Click += new System.EventHandler(this.spotLight_Click);
			// 
			// areaLight
			// 
			this.areaLight.Name = "areaLight";
			resources.ApplyResources(this.areaLight, "areaLight");
			this.areaLight.Click += new System.EventHandler(this.areaLight_Click);
			// 
			// photometricLight
			// 
			this.photometricLight.Name = "photometricLight";
			resources.ApplyResources(this.photometricLight, "photometricLight");
			this.photometricLight.Click += new System.EventHandler(this.photometricLight_Click);
			// 
			// lightPropsButton
			// 
			this.lightPropsButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lightPropsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.lightPropsButton, "lightPropsButton");
			this.lightPropsButton.Name = "lightPropsButton";
			this.lightPropsButton.Click += new System.EventHandler(this.lightPropsButton_Click);
			// 
			// aimLightButton
			// 
			this.aimLightButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.aimLightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.aimLightButton, "aimLightButton");
			this.aimLightButton.Name = "aimLightButton";
			this.aimLightButton.Click += new System.EventHandler(this.aimLightButton_Click);
			// 
			// deleteLightButton
			// 
			this.deleteLightButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.deleteLightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.deleteLightButton, "deleteLightButton");
			this.deleteLightButton.Name = "deleteLightButton";
			this.deleteLightButton.Click += new System.EventHandler(this.deleteLightButton_Click);
			// 
			// LightList
			// 
			resources.ApplyResources(this.LightList, "LightList");
			this.LightList.ContextMenuStrip = this.lightContextMenu;
			this.LightList.FullRowSelect = true;
			this.LightList.GridLines = true;
			this.LightList.HideSelection = false;
			this.LightList.Name = "LightList";
			this.LightList.ShowItemToolTips = true;
			this.LightList.UseCompatibleStateImageBehavior = false;
			this.LightList.View = System.Windows.Forms.View.Details;
			this.LightList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LightList_ColumnClick);
			this.LightList.SelectedIndexChanged += new System.EventHandler(this.LightList_SelectedIndexChanged);
			this.LightList.DoubleClick += new System.EventHandler(this.LightList_DoubleClick);
			// 
			// lightContextMenu
			// 
			this.lightContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Untag,
            this.aimLight,
            this.toolStripSeparator4,
            this.LightProperties});
			this.lightContextMenu.Name = "contextMenuStrip1";
			resources.ApplyResources(this.lightContextMenu, "lightContextMenu");
			// 
			// Untag
			// 
			this.Untag.Name = "Untag";
			resources.ApplyResources(this.Untag, "Untag");
			this.Untag.Click += new System.EventHandler(this.Untag_Click);
			// 
			// aimLight
			// 
			this.aimLight.Name = "aimLight";
			resources.ApplyResources(this.aimLight, "aimLight");
			this.aimLight.Click += new System.EventHandler(this.aimLight_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// LightProperties
			// 
			this.LightProperties.Name = "LightProperties";
			resources.ApplyResources(this.LightProperties, "LightProperties");
			this.LightProperties.Click += new System.EventHandler(this.LightProperties_Click);
			// 
			// backgroundTab
			// 
			this.backgroundTab.Controls.Add(this.groupBox2);
			this.backgroundTab.Controls.Add(this.label2);
			this.backgroundTab.Controls.Add(this.bgChannel);
			resources.ApplyResources(this.backgroundTab, "backgroundTab");
			this.backgroundTab.Name = "backgroundTab";
			this.backgroundTab.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Controls.Add(this.bgIntensity);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.bgType);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// bgIntensity
			// 
			this.bgIntensity.DecimalPlaces = 3;
			this.bgIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this.bgIntensity, "bgIntensity");
			this.bgIntensity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
			this.bgIntensity.Name = "bgIntensity";
			this.bgIntensity.ValueChanged += new System.EventHandler(this.bgIntensity_ValueChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// bgType
			// 
			this.bgType.FormattingEnabled = true;
			resources.ApplyResources(this.bgType, "bgType");
			this.bgType.Name = "bgType";
			this.bgType.DropDown += new System.EventHandler(this.lightingPreset_DropDown);
			this.bgType.SelectedIndexChanged += new System.EventHandler(this.bgType_SelectedIndexChanged);
			this.bgType.DropDownClosed += new System.EventHandler(this.lightingPreset_DropDownClosed);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// bgChannel
			// 
			this.bgChannel.FormattingEnabled = true;
			this.bgChannel.Items.AddRange(new object[] {
            resources.GetString("bgChannel.Items"),
            resources.GetString("bgChannel.Items1"),
            resources.GetString("bgChannel.Items2")});
			resources.ApplyResources(this.bgChannel, "bgChannel");
			this.bgChannel.Name = "bgChannel";
			this.bgChannel.DropDown += new System.EventHandler(this.lightingPreset_DropDown);
			this.bgChannel.SelectedIndexChanged += new System.EventHandler(this.bgChannel_SelectedIndexChanged);
			this.bgChannel.DropDownClosed += new System.EventHandler(this.lightingPreset_DropDownClosed);
			// 
			// presetImages
			// 
			this.presetImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("presetImages.ImageStream")));
			this.presetImages.TransparentColor = System.Drawing.Color.Transparent;
			this.presetImages.Images.SetKeyName(0, "studio small.png");
			this.presetImages.Images.SetKeyName(1, "exterior small.png");
			this.presetImages.Images.SetKeyName(2, "interior daylight small.png");
			this.presetImages.Images.SetKeyName(3, "interior small.png");
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLighting,
            this.saveLighting,
            this.removePreset,
            this.newPreset,
            this.lightingPreset,
            this.toolStripLabel1});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// openLighting
			// 
			this.openLighting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.openLighting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.openLighting, "openLighting");
			this.openLighting.Name = "openLighting";
			this.openLighting.Click += new System.EventHandler(this.openLighting_Click);
			// 
			// saveLighting
			// 
			this.saveLighting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.saveLighting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.saveLighting, "saveLighting");
			this.saveLighting.Name = "saveLighting";
			this.saveLighting.Click += new System.EventHandler(this.saveLighting_Click);
			// 
			// removePreset
			// 
			this.removePreset.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.removePreset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.removePreset, "removePreset");
			this.removePreset.Name = "removePreset";
			this.removePreset.Click += new System.EventHandler(this.removePreset_Click);
			// 
			// newPreset
			// 
			this.newPreset.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.newPreset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.newPreset, "newPreset");
			this.newPreset.Name = "newPreset";
			this.newPreset.Click += new System.EventHandler(this.newPreset_Click);
			// 
			// lightingPreset
			// 
			this.lightingPreset.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lightingPreset.Items.AddRange(new object[] {
            resources.GetString("lightingPreset.Items"),
            resources.GetString("lightingPreset.Items1"),
            resources.GetString("lightingPreset.Items2"),
            resources.GetString("lightingPreset.Items3"),
            resources.GetString("lightingPreset.Items4")});
			this.lightingPreset.Name = "lightingPreset";
			resources.ApplyResources(this.lightingPreset, "lightingPreset");
			this.lightingPreset.DropDown += new System.EventHandler(this.lightingPreset_DropDown);
			this.lightingPreset.DropDownClosed += new System.EventHandler(this.lightingPreset_DropDownClosed);
			this.lightingPreset.SelectedIndexChanged += new System.EventHandler(this.lightingPreset_SelectedIndexChanged);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel1.Name = "toolStripLabel1";
			resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
			// 
			// tabLighting
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.lightsTabControl);
			this.Name = "tabLighting";
			this.Load += new System.EventHandler(this.tabLighting_Load);
			this.lightsTabControl.ResumeLayout(false);
			this.sunTab.ResumeLayout(false);
			this.advancedTab.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fogScatter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ColorBleed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReflectiveBounces)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Channels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LightsPerPass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RefractiveBounces)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.indirectBounces)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AmbientMultiplier)).EndInit();
			this.lightsTab.ResumeLayout(false);
			this.lightsTab.PerformLayout();
			this.lightToolbar.ResumeLayout(false);
			this.lightToolbar.PerformLayout();
			this.lightContextMenu.ResumeLayout(false);
			this.backgroundTab.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bgIntensity)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        /// <summary>
        /// Repaints once the new-light drop-down closes, the same step the preset and mode
        /// drop-down handlers take when their lists close.
        /// </summary>
        private void newLight_DropDownClosed(object sender, System.EventArgs e)
        {
            // Refresh invalidates and repaints this control and its children at once.
            this.Refresh();
        }

        /// <summary>
        /// Passing 0 keeps the existing preset list and only refreshes it and the pages.
        /// </summary>
        public void Reset(int bPresets)
        {
            // A change this tab made itself is already on show.
            if (m_bNotifying != 0)
            {
                return;
            }

            // A nonzero value rebuilds the saved preset names from the document before the
            // selection is synchronised with them.
            if (bPresets != 0)
            {
                ResetPresets();
            }

            // Runs after ResetPresets, so a Doc.Preset above 4 can land on a name that was just
            // added.
            UpdatePresets();
            // UpdateLightingTabs refreshes only pages that the tab control currently contains, so
            // the call order here matters.
            SetLightingTabs();
            UpdateLightingTabs();
            // Runs on every reset because the background page is never removed.
            ResetBackgrounds();
        }

        public void Reset()
        {
            // The parameterless form rebuilds the saved preset list as well.
            Reset(1);
        }

        /// <summary>
        /// Takes a pointer to a null-terminated UTF-16 string; ResetPresets passes one pinned with
        /// fixed.
        /// </summary>
        public unsafe void AddPreset(char* pName)
        {
            // The string is read up to its terminating null character and appended after the five
            // designer items. This puts added presets at index 5 and above.
            lightingPreset.Items.Add(new string(pName));
        }

        /// <summary>
        /// Pages are refreshed in the order advanced, sun, sky, lights. The advanced refresh ends
        /// by reloading the channel lists.
        /// </summary>
        private void UpdateLightingTabs()
        {
            // Contains checks the tab control's child controls, so a page removed by
            // SetLightingTabs is not refreshed.
            if (lightsTabControl.Contains(advancedTab))
            {
                UpdateLightingAdvanced();
            }

            if (lightsTabControl.Contains(sunTab))
            {
                UpdateLightingSun();
            }

            if (lightsTabControl.Contains(skyTab))
            {
                UpdateLightingSky();
            }

            if (lightsTabControl.Contains(lightsTab))
            {
                UpdateLightingLights();
            }
        }

        /// <summary>
        /// The sun form is created and hooked to BackgroundChanged only on the first call. Later
        /// calls reuse the same instance.
        /// </summary>
        private unsafe void UpdateLightingSun()
        {
            // The flag is set to 1 and cleared to 0 rather than saved and restored, so a caller
            // that had it raised finds it cleared afterwards.
            m_bIgnore = 1;

            if (m_pSunForm == null)
            {
                // create a SunFormControl

                m_pSunForm = new SunForm2();

                // register the sun changed event

                m_pSunForm.SunChanged += BackgroundChanged;
                m_pSunForm.m_pHost = m_pHost;
            }
            // clear the current controls

            sunTab.Controls.Clear();
            // Clearing and then adding puts the one shared form back on the page, and drops
            // SunPlaceHolder from it.
            sunTab.Controls.Add(m_pSunForm);

            // The reset runs with m_bIgnore set, so any SunChanged it raises leaves the preset
            // selection alone.
            m_pSunForm.Reset();

            m_bIgnore = 0;
        }

        // SelectAllLights(bSelect) - select all of the light items

        public void SelectAllLights(int bSelect)
        {
            m_bNoPick = 1;
            {
                int i;

                i = 0;
                while (i < LightList.Items.Count)
                {
                    // Any nonzero bSelect selects a row, and 0 deselects it. Each assignment can
                    // raise the list's selection events, which is why m_bNoPick stays set until
                    // the loop ends.
                    LightList.Items[i].Selected = (bSelect != 0 ? true : false);
                    ++i;
                }
            }
            // Cleared only after every row has been set, so LightList_SelectedIndexChanged sends
            // the document no selection while the loop runs.
            m_bNoPick = 0;
        }

        private void deleteLightButton_Click(object sender, System.EventArgs e)
        {
            // The delete, aim and properties buttons pass their own sender on to the matching
            // context menu handlers.
            Untag_Click(sender, e);
        }

        private void aimLightButton_Click(object sender, System.EventArgs e)
        {
            aimLight_Click(sender, e);
        }

        private void lightPropsButton_Click(object sender, System.EventArgs e)
        {
            LightProperties_Click(sender, e);
        }

        /// <summary>
        /// Same handler as the Properties menu item, reached only when at least one row is
        /// selected.
        /// </summary>
        private void LightList_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking empty space, with no row selected, opens nothing.
            if (LightList.SelectedItems.Count != 0)
            {
                LightProperties_Click(sender, e);
            }
        }

        private void LightList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.

            if (e.Column == icol)
            {
                // Reverse the current sort direction for this column.

                m_bDescending = (m_bDescending ? false : true);
            }

            else
            {
                // Set the column number that is to be sorted; default to ascending.

                icol = e.Column;
                m_bDescending = false;
            }

            // Set the ListViewItemSorter property to a new ListViewColumnSorter
            // object. Setting this property immediately sorts the
            // ListView using the ListViewColumnSorter object.

            LightList.ListViewItemSorter = new ListViewColumnSorter(icol, m_bDescending);
        }

        private void bgChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ResetBackgrounds sets bgChannel.SelectedIndex while m_bIgnore is raised, which fires
            // this handler; returning here stops it from starting another rebuild.
            if (m_bIgnore != 0)
            {
                return;
            }
            // The index is stored before ResetBackgrounds runs so that the rebuild uses the new
            // channel.
            m_bgChannel = bgChannel.SelectedIndex;
            // Rebuilding shows the kinds, kind, intensity and panel of the newly chosen channel.
            ResetBackgrounds();
        }

        /// <summary>
        /// Hooked to the sun form's SunChanged and to the BackgroundChanged events of the HDR and
        /// colour sky forms and the colour and HDR background forms.
        /// </summary>
        private void BackgroundChanged(object sender)
        {
            if (m_bIgnore != 0)
            {
                return;
            }

            // A sun change while an added preset (index 5 or higher) is selected moves the
            // selection back to index 4. For example, index 6 becomes 4. m_bIgnore is raised
            // around the change so that handlers which test it skip it.
            if (lightingPreset.SelectedIndex > 4)
            {
                m_bIgnore = 1;
                lightingPreset.SelectedIndex = 4;
                m_bIgnore = 0;
            }

        }

        /// <summary>
        /// Public entry that reloads every channel list the tab holds. The channel count and glow
        /// rename handlers call it after a change.
        /// </summary>
        public void tabLighting_InitChannels()
        {
            // The sun and HDR forms exist only after they have been created, so each is
            // initialised only when present. The panel's own channels are always initialised.
            if (m_pSunForm != null)
            {
                m_pSunForm.InitChannels();
            }

            if (pHdrForm != null)
            {
                pHdrForm.InitChannels();
            }

            InitChannels();

        }

        private void MaterialGlowChannel_TextChanged(object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0)
            {
                return;
            }
            // Text set while m_bIgnore is raised never marks the field as edited.
            m_GlowTextChanged = 1;
        }

        /// <summary>
        /// Nonzero while this tab tells the host of a change it made; the reset the host answers
        /// with is skipped.
        /// </summary>
        public int m_bNotifying;
        /// <summary>
        /// True between DropDown and DropDownClosed of any combo wired to those handlers. While it
        /// is true, the preset handler and Skip ignore selection changes, and the close handler
        /// applies the final choice once.
        /// </summary>
        bool m_bDropped;
        /// <summary>
        /// Index the preset handler last saw; it starts at 0 and is compared with each new index so
        /// repeats are ignored.
        /// </summary>
        int m_PresetShown;
        /// <summary>
        /// Created the first time the sky page shows a colour sky (SkyLight 3) and reused after
        /// that.
        /// </summary>
        ColorSkyForm m_pColorSkyForm;
        /// <summary>
        /// Created the first time the sky page shows an image sky (SkyLight 4) and reused after
        /// that.
        /// </summary>
        ImageSkyForm m_pImageSkyForm;

        // The background kinds each background channel offers, in bgType's order.
        static readonly string[][] bgKinds = {
            new string[] { "Sky", "Color", "Image", "Hdr" },
            new string[] { "Sky", "Visible", "Color", "Image", "Hdr" },
            new string[] { "Visible", "Color", "Image", "Hdr" } };
        /// <summary>
        /// Display names, matched by position to bgKindKeys. ResetBackgrounds finds a key's
        /// position and shows the name there; for example, "Hdr" is at 4, so it shows as "HDRi".
        /// </summary>
        static readonly string[] bgKindNames = { "Sky", "Visible Background", "Color", "Image", "HDRi" };
        static readonly string[] bgKindKeys = { "Sky", "Visible", "Color", "Image", "Hdr" };

        /// <summary>
        /// Fetched anew from the host pointer on each access, so methods that use it often read it
        /// once into a local.
        /// </summary>
        private unsafe HostDocument Doc
        {
            get { return Module1.LightingDoc(m_pHost); }
        }

        // An edit of this tab into the host.
        private void Changed(HostChange what, object item)
        {
            // After the host is told, UpdatePresets reloads the preset selection from Doc.Preset
            // so the toolbar matches the document after the edit.
            Module1.LightingChanged(this, Doc, what, item);
            UpdatePresets();
        }

        /// <summary>
        /// The saved lighting schemes after the five built-in entries, as the host lists them.
        /// </summary>
        private unsafe void ResetPresets()
        {
            m_bIgnore = 1;
            // Removing at index 5 until five items remain drops every added name and keeps the
            // built-ins. For example, 8 items take three removals.
            while (lightingPreset.Items.Count > 5)
            {
                lightingPreset.Items.RemoveAt(5);
            }
            foreach (string name in Doc.LightingPresets)
            {
                // Pinning keeps the string in place so AddPreset can read it as a char pointer;
                // the pointer is valid only inside this block.
                fixed (char* p = name)
                {
                    AddPreset(p);
                }
            }
            m_bIgnore = 0;
        }

        private void UpdatePresets()
        {
            int preset = Doc.Preset;
            m_bIgnore = 1;
            // An index outside the list falls back to 4. For example, Doc.Preset -1, or 9 with 7
            // items, selects index 4.
            lightingPreset.SelectedIndex = preset >= 0 && preset < lightingPreset.Items.Count ? preset : 4;
            // Remove is offered only for saved schemes, which sit above index 4.
            removePreset.Enabled = lightingPreset.SelectedIndex > 4;
            m_bIgnore = 0;
        }

        /// <summary>
        /// The pages the lighting in use needs: sun for the sun or the automatic sky, sky for an
        /// image or colour sky, lights for artificial lights; advanced and background always.
        /// </summary>
        private void SetLightingTabs()
        {
            HostDocument doc = Doc;
            // Fixed page order. The show array below is matched to it by position.
            TabPage[] pages = { sunTab, skyTab, advancedTab, lightsTab, backgroundTab };
            bool[] show = { doc.Sun.On || doc.Lighting.SkyLight == 1, doc.Lighting.SkyLight >= 2, true, doc.Lighting.ArtificialLights != 0, true };
            // Counts the shown pages before the current one, so Insert puts a returning page in
            // its fixed place. For example, with sun and sky hidden, advanced sits at 0 and lights
            // is inserted at 1.
            int at = 0;
            for (int i = 0; i < pages.Length; i++)
            {
                // A page already in the right state is left as it is, so a selected page that
                // stays shown keeps its selection.
                bool has = lightsTabControl.TabPages.Contains(pages[i]);
                if (show[i] && !has)
                {
                    lightsTabControl.TabPages.Insert(at, pages[i]);
                }
                else if (!show[i] && has)
                {
                    lightsTabControl.TabPages.Remove(pages[i]);
                }
                if (show[i])
                {
                    at++;
                }
            }
        }

        // Selects a page by its place among sun, sky, advanced, lights and background.
        public void SelectPage(int page)
        {
            TabPage[] pages = { sunTab, skyTab, advancedTab, lightsTab, backgroundTab };
            // An index outside 0 to 4, or a page that is hidden now, leaves the selection as it
            // was.
            if (page >= 0 && page < pages.Length && lightsTabControl.TabPages.Contains(pages[page]))
            {
                lightsTabControl.SelectedTab = pages[page];
            }
        }

        private void UpdateLightingAdvanced()
        {
            HostDocument doc = Doc;
            HostLighting l = doc.Lighting;
            // With the flag raised, each assignment below that fires a handler returns there
            // without writing back. ModeChanged tests it through Skip, and AdvancedChanged tests
            // it directly.
            m_bIgnore = 1;
            Engine.SelectedIndex = l.Engine;
            // A document value past the list leaves no selection instead of throwing. For example,
            // SkyLight 4 with four items gives -1.
            SkyLight.SelectedIndex = l.SkyLight < SkyLight.Items.Count ? l.SkyLight : -1;
            SunLight.SelectedIndex = doc.Sun.On ? 1 : 0;
            ArtificialLights.SelectedIndex = l.ArtificialLights;
            Ambient.SelectedIndex = doc.Ambient.Level;
            Module1.SetValue(AmbientMultiplier, doc.Ambient.Multiplier);
            Indirect.SelectedIndex = l.Indirect;
            Module1.SetValue(indirectBounces, l.IndirectBounces);
            Module1.SetValue(ColorBleed, l.ColorBleed);
            Module1.SetValue(ReflectiveBounces, doc.RenderSettings.ReflectiveBounces);
            Module1.SetValue(RefractiveBounces, doc.RenderSettings.RefractiveBounces);
            Module1.SetValue(LightsPerPass, doc.RenderSettings.LightsPerPass);
            Module1.SetValue(Channels, l.Channels);
            Fog.Checked = doc.Fog.On;
            Module1.SetValue(fogScatter, doc.Fog.Scatter);
            // Fog scatter and the fog dialog button can be used only while fog is on.
            fogScatter.Enabled = MoreFog.Enabled = doc.Fog.On;
            DisableCaustics.Checked = l.DisableCaustics;
            NoTransAlpha.Checked = l.NoTransparentAlpha;
            MonteCarlo.Checked = l.MonteCarlo;
            AutoDaylight.Checked = l.AutoDaylight;
            Studio.Checked = l.Studio;
            // Bounces and colour bleed apply only when indirect lighting is not 0.
            indirectBounces.Enabled = ColorBleed.Enabled = l.Indirect != 0;
            m_bIgnore = 0;
            // InitChannels raises and clears m_bIgnore itself, so it is called after the flag is
            // cleared here.
            InitChannels();
        }

        /// <summary>
        /// The sky page shows the panel of the sky's kind: HDR image, colour gradient or bitmap.
        /// </summary>
        private unsafe void UpdateLightingSky()
        {
            int sky = Doc.Lighting.SkyLight;
            // Stays null for SkyLight 0 or 1, which leaves the sky page empty.
            Control panel = null;
            if (sky == 2)
            {
                if (pHdrForm == null)
                {
                    pHdrForm = new HdrSkyForm();
                    pHdrForm.BackgroundChanged += BackgroundChanged;
                }
                // Unlike the sun form, the sky forms get the host pointer again on each refresh.
                pHdrForm.m_pHost = m_pHost;
                pHdrForm.Reset();
                panel = pHdrForm;
            }
            else if (sky == 3)
            {
                if (m_pColorSkyForm == null)
                {
                    m_pColorSkyForm = new ColorSkyForm();
                    // ResetBackgrounds gives these forms a background channel of 0 to 2 in
                    // m_Which; the sky forms get -1 instead.
                    m_pColorSkyForm.m_Which = -1;
                    m_pColorSkyForm.m_HasIntensity = 1;
                    m_pColorSkyForm.BackgroundChanged += BackgroundChanged;
                }
                m_pColorSkyForm.m_pHost = m_pHost;
                m_pColorSkyForm.Reset();
                panel = m_pColorSkyForm;
            }
            else if (sky == 4)
            {
                if (m_pImageSkyForm == null)
                {
                    m_pImageSkyForm = new ImageSkyForm();
                    m_pImageSkyForm.m_Which = -1;
                }
                m_pImageSkyForm.m_pHost = m_pHost;
                m_pImageSkyForm.Reset();
                panel = m_pImageSkyForm;
            }
            // The page is rebuilt only when it does not already hold exactly this panel, so a
            // repeated refresh of the same sky kind keeps the form in place.
            if (skyTab.Controls.Count != 1 || skyTab.Controls[0] != panel)
            {
                skyTab.Controls.Clear();
                if (panel != null)
                {
                    skyTab.Controls.Add(panel);
                }
            }
        }

        /// <summary>
        /// The light list again: the host lists each of its lights through AddLight.
        /// </summary>
        public unsafe void UpdateLightingLights()
        {
            // The three columns are added on the first fill only.
            if (LightList.Columns.Count == 0)
            {
                LightList.Columns.Add("Name", 110);
                LightList.Columns.Add("Type", 80);
                LightList.Columns.Add("Output", 70);
            }
            // Raised around Items.Clear, so rows dropped while selected do not reach the document.
            // AddLight sets the flag and clears it to 0 for each row it adds.
            m_bNoPick = 1;
            // BeginUpdate holds off repainting until EndUpdate, so the list redraws once after the
            // refill.
            LightList.BeginUpdate();
            LightList.Items.Clear();
            foreach (HostLight l in Doc.Lights)
            {
                AddLight(l.Native, l.Id);
            }
            LightList.EndUpdate();
            m_bNoPick = 0;
        }

        // The row of the light with the id, or null.
        private ListViewItem LightItem(long Id)
        {
            // A linear scan. If two rows share an id, the first one is returned.
            foreach (ListViewItem item in LightList.Items)
            {
                // The pattern test needs a boxed int Tag, so a Tag of another type or null never
                // matches.
                if (item.Tag is int id && id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The host adds (or updates) the row of one of its lights.
        /// </summary>
        public unsafe void AddLight(CArLight* pLight, int Id)
        {
            // The managed light is looked up from the native pointer first, then by id; when
            // neither finds one, no row is added.
            HostLight light = NativeObject.Get<HostLight>(pLight) ?? Doc.FindLight(Id);
            if (light == null)
            {
                return;
            }
            ListViewItem item = Module1.LightListItem(light);
            // An existing row is replaced in place, which keeps its position; an unknown id
            // appends the row at the end.
            ListViewItem old = LightItem(Id);
            m_bNoPick = 1;
            if (old != null)
            {
                LightList.Items[old.Index] = item;
            }
            else
            {
                LightList.Items.Add(item);
            }
            // The row takes the document's selection state under m_bNoPick, so the list does not
            // send it back.
            item.Selected = light.Selected;
            m_bNoPick = 0;
        }

        /// <summary>
        /// An unknown id is ignored. Any nonzero bSelect selects the row.
        /// </summary>
        public void SelectLight(long Id, int bSelect)
        {
            ListViewItem item = LightItem(Id);
            if (item == null)
            {
                return;
            }
            m_bNoPick = 1;
            item.Selected = bSelect != 0;
            m_bNoPick = 0;
        }

        /// <summary>
        /// Returns 1 when a row was removed and 0 when no row had the id.
        /// </summary>
        public int RemoveLight(long Id)
        {
            ListViewItem item = LightItem(Id);
            if (item == null)
            {
                return 0;
            }
            m_bNoPick = 1;
            LightList.Items.Remove(item);
            m_bNoPick = 0;
            return 1;
        }

        /// <summary>
        /// The background page: the channel, the kinds it offers, its kind and intensity, and
        /// the panel of that kind (colour, image or HDR image) under them.
        /// </summary>
        private unsafe void ResetBackgrounds()
        {
            HostDocument doc = Doc;
            // Clamped to 0 to 2 so it can index bgKinds. For example, -1 (no combo selection)
            // gives 0, and 5 gives 2.
            int channel = Math.Max(0, Math.Min(2, m_bgChannel));
            HostBackground bg = doc.GetBackground(channel);
            string[] kinds = bgKinds[channel];
            m_bIgnore = 1;
            // Set under m_bIgnore, so the bgChannel handler returns without starting a second
            // rebuild.
            bgChannel.SelectedIndex = channel;
            bgType.Items.Clear();
            foreach (string kind in kinds)
            {
                // Each kind key is mapped to its display name. For example, channel 1 lists Sky,
                // Visible Background, Color, Image, HDRi.
                bgType.Items.Add(bgKindNames[Array.IndexOf(bgKindKeys, kind)]);
            }
            // A kind the channel does not offer gives -1, so bgType shows no selection.
            bgType.SelectedIndex = Array.IndexOf(kinds, bg.Kind);
            Module1.SetValue(bgIntensity, bg.Intensity);
            m_bIgnore = 0;
            // The kinds "Sky" and "Visible" get no panel, so panel1 ends up empty for them.
            Control panel = null;
            if (bg.Kind == "Color")
            {
                // Background forms are made anew on each rebuild and tied to their channel through
                // m_Which, unlike the sky forms, which are kept.
                ColorSkyForm form = new ColorSkyForm();
                form.m_pHost = m_pHost;
                form.m_Which = channel;
                form.BackgroundChanged += BackgroundChanged;
                form.Reset();
                panel = form;
            }
            else if (bg.Kind == "Image")
            {
                ImageSkyForm form = new ImageSkyForm();
                form.m_pHost = m_pHost;
                form.m_Which = channel;
                form.Reset();
                panel = form;
            }
            else if (bg.Kind == "Hdr")
            {
                HdrBgForm form = new HdrBgForm();
                form.m_pHost = m_pHost;
                form.m_Which = channel;
                form.BackgroundChanged += BackgroundChanged;
                form.Reset();
                panel = form;
            }
            // Disposing a control removes it from its parent, so the first child is disposed until
            // none is left.
            while (panel1.Controls.Count > 0)
            {
                panel1.Controls[0].Dispose();
            }
            if (panel != null)
            {
                panel1.Controls.Add(panel);
            }
        }

        /// <summary>
        /// The channel count and the glow channel list from the document's light channels.
        /// </summary>
        private void InitChannels()
        {
            HostDocument doc = Doc;
            m_bIgnore = 1;
            Module1.SetValue(Channels, doc.Lighting.Channels);
            Module1.FillChannels(MaterialGlowChannel, doc, doc.Lighting.GlowChannel);
            // Under m_bIgnore, the refill does not mark the text as edited; this also drops any
            // rename still pending.
            m_GlowTextChanged = 0;
            m_bIgnore = 0;
        }

        private void tabLighting_Load(object sender, System.EventArgs e)
        {
            // Applies the localizer's strings to this control and its children once it loads.
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        // Presets: the built-in ones set the lighting modes, a saved one its whole scheme.
        // Mono sets the index again as the list opens: only a change from the index shown counts.
        private void lightingPreset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While a list is open, changes are ignored; DropDownClosed calls this handler once
            // the list closes.
            if (m_bDropped)
            {
                return;
            }
            int shown = m_PresetShown;
            // Stored before the m_bIgnore test, so a selection set by the code also becomes the
            // shown index. For example, after UpdatePresets sets 4, picking 4 again does nothing.
            m_PresetShown = lightingPreset.SelectedIndex;
            if (m_bIgnore != 0 || m_PresetShown == shown || m_PresetShown < 0)
            {
                return;
            }
            // Raised around ApplyPreset so a Reset the host calls back meanwhile returns at once.
            // The finally block lowers it even when applying the preset throws.
            m_bNotifying++;
            try
            {
                Doc.ApplyPreset(lightingPreset.SelectedIndex);
            }
            finally
            {
                m_bNotifying--;
            }
            // The preset list is kept; only the selection and pages are refreshed.
            Reset(0);
        }

        private void lightingPreset_DropDown(object sender, System.EventArgs e)
        {
            m_bDropped = true;
        }

        // The choice made in a dropped list counts once the list closes; a preset only when
        // another one was picked.
        private void lightingPreset_DropDownClosed(object sender, System.EventArgs e)
        {
            // Cleared before the handlers run below, because they return early while it is set.
            m_bDropped = false;
            this.Refresh();
            if (sender == lightingPreset)
            {
                if (lightingPreset.SelectedIndex != m_PresetShown)
                    lightingPreset_SelectedIndexChanged(sender, e);
            }
            else if (sender == bgType)
            {
                // The background combos rerun their handlers without an index test; their own
                // m_bIgnore and Skip checks still apply.
                bgType_SelectedIndexChanged(sender, e);
            }
            else if (sender == bgChannel)
            {
                bgChannel_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// The current lighting under a new name among the presets.
        /// </summary>
        private void newPreset_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the dialog on each path, including the early return.
            using (NameForm form = new NameForm())
            {
                form.Text = "New Lighting Preset";
                // A cancelled dialog or a name that is blank after trimming adds nothing.
                if (form.ShowDialog(this) != DialogResult.OK || form.comboBox1.Text.Trim().Length == 0)
                {
                    return;
                }
                NewPreset(form.comboBox1.Text.Trim());
            }
        }

        private void NewPreset(string name)
        {
            Doc.AddLightingPreset(name);
            // The list is rebuilt first so the selection that follows can reach the new name.
            ResetPresets();
            UpdatePresets();
        }

        private void removePreset_Click(object sender, System.EventArgs e)
        {
            int index = lightingPreset.SelectedIndex;
            // Built-in presets cannot be removed; the button is also disabled for them.
            if (index <= 4)
            {
                return;
            }
            // The host removes the scheme by its displayed name, not by its index.
            Doc.RemoveLightingPreset(lightingPreset.Items[index].ToString());
            ResetPresets();
            UpdatePresets();
        }

        private void openLighting_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = "Lighting Schemes (*.lsc)|*.lsc|All Files (*.*)|*.*";
            // Opens on the last scheme path, or on an empty name the first time.
            openFileDialog1.FileName = openLightingSchemePath ?? "";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                OpenLighting(openFileDialog1.FileName);
            }
        }

        private void OpenLighting(string path)
        {
            // The path is remembered before the scheme is read.
            openLightingSchemePath = path;
            Doc.OpenLightingScheme(path);
            // The channel count is recomputed from the loaded lighting before the pages are
            // refreshed.
            Doc.Lighting.Channels = Module1.ChannelCount(Doc.Lighting);
            // Reset(1) also rebuilds the preset list, since the loaded scheme may name other
            // presets.
            Reset(1);
        }

        private void saveLighting_Click(object sender, System.EventArgs e)
        {
            saveFileDialog1.Filter = "Lighting Schemes (*.lsc)|*.lsc|All Files (*.*)|*.*";
            // A name typed without an extension is saved with .lsc.
            saveFileDialog1.DefaultExt = "lsc";
            saveFileDialog1.FileName = saveLightingSchemePath ?? "";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                SaveLighting(saveFileDialog1.FileName);
            }
        }

        private void SaveLighting(string path)
        {
            saveLightingSchemePath = path;
            // Only the path is remembered here; the host writes the file.
            Doc.SaveLightingScheme(path);
        }

        // Advanced page.
        private void SkyLight_DropDown(object sender, System.EventArgs e)
        {
            // Shared by all six mode combos.
            m_bDropped = true;
        }

        private void SkyLight_DropDownClosed(object sender, System.EventArgs e)
        {
            m_bDropped = false;
            this.Refresh();
            // Called once the flag is cleared, so the final choice in the closed list is applied a
            // single time.
            ModeChanged();
        }

        private bool Skip()
        {
            // True while the code is updating controls or while a list is open.
            return m_bIgnore != 0 || m_bDropped;
        }

        // A lighting mode: into the document, then the pages it needs.
        private void ModeChanged()
        {
            if (Skip())
            {
                return;
            }
            HostDocument doc = Doc;
            HostLighting l = doc.Lighting;
            // A combo with no selection (-1) leaves the document's value unchanged.
            if (Engine.SelectedIndex >= 0) l.Engine = Engine.SelectedIndex;
            if (SkyLight.SelectedIndex >= 0) l.SkyLight = SkyLight.SelectedIndex;
            if (ArtificialLights.SelectedIndex >= 0) l.ArtificialLights = ArtificialLights.SelectedIndex;
            if (Ambient.SelectedIndex >= 0) doc.Ambient.Level = Ambient.SelectedIndex;
            if (Indirect.SelectedIndex >= 0) l.Indirect = Indirect.SelectedIndex;
            // Always written: no selection, like index 0, turns the sun off.
            doc.Sun.On = SunLight.SelectedIndex == 1;
            indirectBounces.Enabled = ColorBleed.Enabled = l.Indirect != 0;
            // The host is told first, then the pages follow the new modes. For example, SkyLight
            // set to 3 shows the sky page with the colour form.
            Changed(HostChange.Presets, l);
            SetLightingTabs();
            UpdateLightingTabs();
        }

        private void Engine_SelectedIndexChanged(object sender, System.EventArgs e) { ModeChanged(); }
        private void SkyLight_SelectedIndexChanged(object sender, System.EventArgs e) { ModeChanged(); }
        private void SunLight_SelectedIndexChanged(object sender, System.EventArgs e) { ModeChanged(); }
        private void ArtificialLights_SelectedIndexChanged(object sender, System.EventArgs e) { ModeChanged(); }
        private void Ambient_SelectedIndexChanged(object sender, System.EventArgs e) { ModeChanged(); }
        private void Indirect_SelectedIndexChanged(object sender, System.EventArgs e) { ModeChanged(); }

        // A setting of the advanced page: into the document.
        private void AdvancedChanged()
        {
            // Each call writes every setting of the page, not only the control that changed.
            if (m_bIgnore != 0)
            {
                return;
            }
            HostDocument doc = Doc;
            HostLighting l = doc.Lighting;
            doc.Ambient.Multiplier = decimal.ToSingle(AmbientMultiplier.Value);
            // The casts to int truncate; the designer limits keep these values whole and in range.
            l.IndirectBounces = (int)indirectBounces.Value;
            l.ColorBleed = decimal.ToSingle(ColorBleed.Value);
            doc.RenderSettings.ReflectiveBounces = (int)ReflectiveBounces.Value;
            doc.RenderSettings.RefractiveBounces = (int)RefractiveBounces.Value;
            doc.RenderSettings.LightsPerPass = (int)LightsPerPass.Value;
            doc.Fog.On = Fog.Checked;
            doc.Fog.Scatter = decimal.ToSingle(fogScatter.Value);
            fogScatter.Enabled = MoreFog.Enabled = Fog.Checked;
            l.DisableCaustics = DisableCaustics.Checked;
            l.NoTransparentAlpha = NoTransAlpha.Checked;
            l.MonteCarlo = MonteCarlo.Checked;
            l.AutoDaylight = AutoDaylight.Checked;
            l.Studio = Studio.Checked;
            Changed(HostChange.Presets, l);
        }

        private void AmbientMultiplier_ValueChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void indirectBounces_ValueChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void ColorBleed_ValueChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void ReflectiveBounces_ValueChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void RefractiveBounces_ValueChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void LightsPerPass_ValueChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void Fog_CheckedChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void fogScatter_ValueChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void DisableCaustics_CheckedChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void NoTransAlpha_CheckedChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void MonteCarlo_CheckedChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void AutoDaylight_CheckedChanged(object sender, System.EventArgs e) { AdvancedChanged(); }
        private void Studio_CheckedChanged(object sender, System.EventArgs e) { AdvancedChanged(); }

        // The number of light channels; every channel list follows it.
        private void Channels_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0)
            {
                return;
            }
            // The designer limits keep the count from 1 to 8.
            Doc.Lighting.Channels = (int)Channels.Value;
            Changed(HostChange.Presets, Doc.Lighting);
            tabLighting_InitChannels();
        }

        private void MaterialGlowChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The index is -1 while typed text matches no item, and the document is left alone
            // then.
            if (m_bIgnore != 0 || MaterialGlowChannel.SelectedIndex < 0)
            {
                return;
            }
            Doc.Lighting.GlowChannel = MaterialGlowChannel.SelectedIndex;
            // Picking an item clears any pending rename, so leaving the list afterwards renames
            // nothing.
            m_GlowTextChanged = 0;
            Changed(HostChange.Presets, Doc.Lighting);
        }

        // Text typed into the glow channel list renames that channel once the list is left.
        private void MaterialGlowChannel_Leave(object sender, System.EventArgs e)
        {
            // Only text the user typed triggers a rename.
            if (m_GlowTextChanged == 0)
            {
                return;
            }
            m_GlowTextChanged = 0;
            // The channel renamed is the document's current glow channel, not the one the text may
            // match.
            Module1.RenameChannel(MaterialGlowChannel, Doc, Doc.Lighting.GlowChannel);
            tabLighting_InitChannels();
        }

        /// <summary>
        /// The fog dialog on the document's fog; OK writes it back (and turns fog on).
        /// </summary>
        private void MoreFog_Click(object sender, System.EventArgs e)
        {
            // The fog object is read once, before the dialog opens, and the same object is written
            // afterwards.
            HostFog fog = Doc.Fog;
            using (FogForm form = new FogForm())
            {
                Module1.SetValue(form.fogScatter, fog.Scatter);
                Module1.SetValue(form.FogAbsorption, fog.Absorption);
                Module1.SetValue(form.FogDirection, fog.Direction);
                form.FogColor.BackColor = fog.Color;
                // Cancel leaves the fog and the page unchanged.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                fog.On = true;
                fog.Scatter = decimal.ToSingle(form.fogScatter.Value);
                fog.Absorption = decimal.ToSingle(form.FogAbsorption.Value);
                fog.Direction = decimal.ToSingle(form.FogDirection.Value);
                fog.Color = form.FogColor.BackColor;
            }
            // The page controls are updated under m_bIgnore, so AdvancedChanged does not write the
            // fog back from them.
            m_bIgnore = 1;
            Fog.Checked = true;
            Module1.SetValue(fogScatter, fog.Scatter);
            fogScatter.Enabled = MoreFog.Enabled = true;
            m_bIgnore = 0;
            Changed(HostChange.Presets, fog);
        }

        // Lights page.
        private void LightList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Set while the code itself changes rows, so only user picks reach the document.
            if (m_bNoPick != 0)
            {
                return;
            }
            HostDocument doc = Doc;
            // Only lights whose state differs are written and notified. For example, moving the
            // selection from one row to another notifies two lights.
            List<int> ids = Module1.SelectedLightIds(LightList);
            foreach (HostLight l in doc.Lights)
            {
                bool selected = ids.Contains(l.Id);
                if (l.Selected != selected)
                {
                    l.Selected = selected;
                    doc.Notify(HostChange.Selection, l);
                }
            }
        }

        private void NewLights(string kind, string iesFile)
        {
            HostDocument doc = Doc;
            List<HostLight> made = Module1.NewLights(doc, kind, iesFile);
            foreach (HostLight l in doc.Lights)
            {
                // The new lights become the selection and every other light is deselected; the
                // rebuilt list then shows this through AddLight.
                l.Selected = made.Contains(l);
            }
            UpdateLightingLights();
        }

        /// <summary>
        /// The kind string is passed on to Module1.NewLights; only a photometric light gets an IES
        /// file.
        /// </summary>
        private void omniLight_Click(object sender, System.EventArgs e) { NewLights("Point", null); }
        private void spotLight_Click(object sender, System.EventArgs e) { NewLights("Spot", null); }
        private void areaLight_Click(object sender, System.EventArgs e) { NewLights("Rectangular", null); }

        // A photometric light takes its pattern from an IES file.
        private void photometricLight_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = "Photometric Files (*.ies)|*.ies|All Files (*.*)|*.*";
            openFileDialog1.FileName = iesPath ?? "";
            // A cancelled dialog makes no light and keeps the last IES path.
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            iesPath = openFileDialog1.FileName;
            NewLights("Goniometric", iesPath);
        }

        // Untags the selected lights: they are no longer lights of the document.
        private void Untag_Click(object sender, System.EventArgs e)
        {
            HostDocument doc = Doc;
            // The selected ids are read once, before any row is removed, so removing rows does not
            // change the set being walked.
            foreach (int id in Module1.SelectedLightIds(LightList))
            {
                // Each light is dropped from the document first, then its row from the list.
                doc.RemoveLight(id);
                RemoveLight(id);
            }
        }

        private void aimLight_Click(object sender, System.EventArgs e)
        {
            Doc.AimLights(Module1.SelectedLightIds(LightList));
        }

        private void LightProperties_Click(object sender, System.EventArgs e)
        {
            HostDocument doc = Doc;
            // Ids that have no light in the document are dropped before the dialog opens.
            List<HostLight> lights = Module1.SelectedLightIds(LightList).ConvertAll(id => doc.FindLight(id));
            lights.RemoveAll(l => l == null);
            unsafe
            {
                // The list is rebuilt only when the dialog returns OK.
                if (Module1.EditLightProperties(doc, lights, null, this) == DialogResult.OK)
                {
                    UpdateLightingLights();
                }
            }
        }

        // Background page.
        private void bgType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Skip covers the rebuild, which sets the index under m_bIgnore, and an open list; -1
            // means no kind was picked.
            if (Skip() || bgType.SelectedIndex < 0)
            {
                return;
            }
            int channel = Math.Max(0, Math.Min(2, m_bgChannel));
            HostBackground bg = Doc.GetBackground(channel);
            // The index maps through the channel's row. For example, on channel 2 index 0 is
            // "Visible".
            bg.Kind = bgKinds[channel][bgType.SelectedIndex];
            Changed(HostChange.Background, bg);
            // The page is rebuilt so the panel for the new kind replaces the old one.
            ResetBackgrounds();
        }

        private void bgIntensity_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0)
            {
                return;
            }
            // Uses the same 0 to 2 clamp as ResetBackgrounds, so it edits the channel shown on the
            // page.
            HostBackground bg = Doc.GetBackground(Math.Max(0, Math.Min(2, m_bgChannel)));
            bg.Intensity = decimal.ToSingle(bgIntensity.Value);
            Changed(HostChange.Background, bg);
        }

        /// <summary>
        /// The attribute lets this method handle corrupted-state exceptions raised during disposal,
        /// which the runtime otherwise does not deliver to managed handlers.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Components are released only on an explicit Dispose, not from a finalizer.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                // The finally block makes the base Dispose run even when releasing the components
                // throws.
                base.Dispose(disposing);
            }
        }
    
    }
}
