/*
 * Edits a native material through the raw CArMaterial pointer held in m_pMaterial, using a fixed
 * dialog of tabs, trackbar and NumericUpDown pairs, a tree of procedural nodes and a list of
 * texture maps. The constructor builds the designer layout first. It then places a _MEPreview and
 * six scale controls over placeholder PictureBoxes and hooks their change events. Callers hand in
 * the material with SetMaterial and the unit factor with SetToMeters; edit handlers then pass
 * values to Module1 functions and ask the preview to redraw with Change(m_pMaterial, 0). Slider
 * handlers only set the paired NumericUpDown, whose own handler does the material write. The
 * shared m_bIgnore flag keeps handlers inert while code itself is filling controls.
 */
#pragma warning disable 109


namespace LanmeZo
{
	using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

    public partial class _MEAdvanced : Form
    {
        /// <summary>
        /// Set only by SetMaterial; the handlers pass it straight to Module1 calls, so it must be
        /// assigned before the user can touch any control.
        /// </summary>
        public unsafe CArMaterial* m_pMaterial;

        /// <summary>
        /// Created in the constructor over PreviewPlaceHolder; most edit paths end with
        /// Change(m_pMaterial, 0) on it so the preview follows each edit.
        /// </summary>
        public _MEPreview m_pPreview;

        /// <summary>
        /// Unit factor, 1 after construction; SetToMeters copies it into the preview and all six
        /// scale controls.
        /// </summary>
        public float m_ToMeters;

        /// <summary>
        /// Set to 1 by Emitter_CheckedChanged; an int used as a boolean for outside code to read.
        /// </summary>
        public int m_bDirty;

        public int m_bHasLighting;

        /// <summary>
        /// Set to 1 while code updates controls itself (highlightSat_ValueChanged, moveUp_Click,
        /// moveDown_Click). The slider, value and check-box handlers test it first and do nothing
        /// while it is nonzero, so programmatic updates do not cascade into material writes.
        /// </summary>
        private int m_bIgnore;

        private int m_AutoEmbed;

        /// <summary>
        /// This and the five scale fields below are created in the constructor, not by the
        /// designer, each in place of a placeholder PictureBox and each starting with Locked =
        /// true.
        /// </summary>
        private _MEScaleControl scaleControl;

        private _MEScaleControl bumpScale;

        private _MEScaleControl2d tileScale;

        private _MEScaleControl2d jointScale;

        private _MEScaleControl2d texTileSize;

        private _MEScaleControl2d blendTileSize;

        private ColorControl colorControl;

        public string m_pInitialDirectory;

        /// <summary>
        /// Both tile sizes start at 0.3048 in the constructor.
        /// </summary>
        private float m_TileX;

        private float m_TileY;

        private TabControl tabControl1;

        private TabPage mainTab;

        private TabPage textureTab;

        private GroupBox groupBox2;

        private Label label10;

        private Label label9;

        private TrackBar specIntensitySlider;

        private Label label8;

        private Button highlightColor;

        private TreeView treeView1;

        private PictureBox PreviewPlaceHolder;

        private Label label4;

        private TextBox nameEdit;

        private Label label3;

        public Button button4;

        public Button okButton;

        private ComboBox Template;

        private Label label2;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem newToolStripMenuItem;

        private ToolStripMenuItem marbleToolStripMenuItem;

        private ToolStripMenuItem removeToolStripMenuItem;

        private ToolStripMenuItem loadToolStripMenuItem;

        private ToolStripMenuItem saveToolStripMenuItem;

        private ToolStripMenuItem graniteMenuItem1;

        private ToolStripMenuItem woodStripMenuItem2;

        private ToolStripMenuItem blendStripMenuItem3;

        private ToolStripMenuItem angularStripMenuItem4;

        private ToolStripMenuItem tileStripMenuItem5;

        private TabPage bumpsTab;

        private TabPage nodeTabStd;

        private TrackBar turbSlider;

        private TrackBar blendSlider;

        private Label label19;

        private Label label18;

        private TrackBar proportionSlider;

        private Label label5;

        private CheckBox veneer;

        private NumericUpDown octaves;

        private Label label20;

        private NumericUpDown turbulence;

        private NumericUpDown blend;

        private NumericUpDown proportion;

        private NumericUpDown Bump;

        private TrackBar bumpSlider;

        private Label label24;

        private SaveFileDialog saveFileDialog1;

        private OpenFileDialog openFileDialog1;

        private ToolStripMenuItem matchSiblingToolStripMenuItem;

        private ToolStripMenuItem fractalToolStripMenuItem;

        private CheckBox absCheck;

        private ImageList imageList1;

        private NumericUpDown specIntensity;

        private NumericUpDown Fresnel;

        private NumericUpDown Sharpness;

        private TrackBar fresnelSlider;

        private TrackBar sharpnessSlider;

        private TabPage angularTab;

        private Label label27;

        private Label label25;

        private Label label26;

        private NumericUpDown exponent;

        private NumericUpDown stopAngle;

        private NumericUpDown startAngle;

        private ListView listView1;

        private ColumnHeader Pattern;

        private NumericUpDown bumpStrength;

        private Label bumpStrengthLabel;

        private PictureBox scalePlaceholder;

        private PictureBox bumpScaleHolder;

        private ListView mapList;

        private ColumnHeader columnHeader1;

        private ToolStrip toolStrip1;

        private ImageList windowShadeImages;

        private ToolStripButton addMap;

        private ToolStripButton removeMap;

        private ToolStripButton moveUp;

        private ToolStripButton moveDown;

        private TabControl tabControl2;

        private TabPage transTab;

        private NumericUpDown glow;

        private Label label17;

        private Label cd_per_m2;

        private GroupBox groupBox3;

        private NumericUpDown saturation;

        private NumericUpDown attenuation;

        private NumericUpDown ior;

        private NumericUpDown transparency;

        private TrackBar transparencySlider;

        private Label label16;

        private Label sLabel;

        private Label label15;

        private Label label12;

        private Label label14;

        private Label label13;

        private TabPage texTabMain;

        private TabPage texTabMasking;

        private TabPage texTabOrientation;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private TabPage texTabComponents;

        private NumericUpDown texOffsetY;

        private NumericUpDown textOffsetX;

        private Label label21;

        private NumericUpDown texRotation;

        private Label label22;

        private Label label23;

        private ComboBox mapType;

        private Label label30;

        private NumericUpDown mapStrength;

        private Label mapStrengthLabel;

        private NumericUpDown mapBump;

        private Label mapBumpLabel;

        private NumericUpDown maskSensitivity;

        private NumericUpDown maskBlur;

        private Label label34;

        private Label label35;

        private Label label36;

        private Label label37;

        private CheckBox reverseMask;

        private CheckBox transparentMask;

        private Button maskColor;

        private ComboBox maskType;

        private CheckBox transparentColorChannel;

        private CheckBox transparencyChannel;

        private CheckBox specularColorChannel;

        private CheckBox specularChannel;

        private CheckBox colorChannel;

        private GroupBox groupBox4;

        private PictureBox colorControlHolder;

        private ComboBox highLightType;

        private Label label7;

        private TrackBar saturationSlider;

        private TrackBar iorSlider;

        private NumericUpDown dispersion;

        private TrackBar dispersionSlider;

        private TrackBar glowSlider;

        private Panel panel1;

        private ToolStrip toolStrip2;

        private ToolStripDropDownButton addProc;

        private ToolStripMenuItem marbleToolStripMenuItem1;

        private ToolStripMenuItem graniteToolStripMenuItem;

        private ToolStripMenuItem woodToolStripMenuItem;

        private ToolStripMenuItem blendToolStripMenuItem;

        private ToolStripMenuItem angularBlendToolStripMenuItem;

        private ToolStripMenuItem tileToolStripMenuItem;

        private ToolStripMenuItem fractalToolStripMenuItem1;

        private ToolStripButton removeProc;

        private TabPage tileTab;

        private Label label1;

        private GroupBox groupBox5;

        private PictureBox jointSizeHolder;

        private PictureBox tileSizeHolder;

        private NumericUpDown tileOffset;

        private NumericUpDown varB;

        private Label label39;

        private NumericUpDown varG;

        private Label label38;

        private NumericUpDown varR;

        private Label label6;

        private NumericUpDown numericUpDown9;

        private Label label42;

        private NumericUpDown numericUpDown8;

        private Label label41;

        private NumericUpDown numericUpDown7;

        private Label label40;

        private NumericUpDown tileBump;

        private Label label43;

        private NumericUpDown varZ;

        private Label label46;

        private NumericUpDown varY;

        private Label label45;

        private NumericUpDown varX;

        private Label label44;

        private TabPage blendTab;

        private NumericUpDown blendBlend;

        private TrackBar blendBlendSlider;

        private Label label47;

        private PictureBox blendImage;

        private CheckBox useImage;

        private PictureBox blendTileHolder;

        private CheckBox blendReverse;

        private CheckBox blendUseAlpha;

        private CheckBox blendMirrorTiles;

        private ImageList imageList2;

        private OpenFileDialog openFileDialog2;

        private NumericUpDown zOffset;

        private Label zOffsetLabel;

        private PictureBox texTileSizeHolder;

        private CheckBox mirrorTiles;

        private ContextMenuStrip contextMenuStrip2;

        private ToolStripMenuItem linkedAndEmbeddedToolStripMenuItem;

        private ToolStripMenuItem linkedToolStripMenuItem;

        private ToolStripMenuItem embeddedToolStripMenuItem;

        private CheckBox invertChannels;

        private ContextMenuStrip contextMenuStrip3;

        private ToolStripMenuItem blendLinkedAndEmbedded;

        private ToolStripMenuItem blendLinked;

        private ToolStripMenuItem blendEmbedded;

        private Button tileSizeApplyAll;

        private OpenFileDialog openFileDialog3;

        private NumericUpDown blendBump;

        private Label label28;

        private Button imageButton;

        private CheckBox NoDaylightPortal;

        private ComboBox ReflectionShader;

        private Label label29;

        private ComboBox ReflectiveBounces;

        private Label label31;

        private NumericUpDown Roughness;

        private TrackBar roughnessSlider;

        private Label label32;

        private CheckBox blurryTrans;

        private NumericUpDown highlightSat;

        private TrackBar highlightSatSlider;

        private Label label33;

        private TabPage lightingTab;

        private CheckBox Emitter;

        private GroupBox groupBox1;

        private NumericUpDown Output;

        private NumericUpDown Luminance;

        private RadioButton specifyOutput;

        private RadioButton specifyLuminance;

        private Label label49;

        private Label label48;

        private GroupBox groupBox6;

        private NumericUpDown numericUpDown1;

        private GroupBox groupBox7;

        private NumericUpDown fresnelD;

        private TrackBar fresnelDSlider;

        private Label label51;

        private Label label52;

        private NumericUpDown scatteringDirection;

        private TrackBar absorptionSlider;

        private TrackBar directionSlider;

        private ComboBox scatteringUnits;

        private ComboBox absorptionUnits;

        /// <summary>
        /// Its Tick event goes to timer1_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        private TrackBar scatteringSlider;

        private NumericUpDown scattering;

        private Label label11;

        private TrackBar translucencySlider;

        private NumericUpDown translucency;

        private CheckBox ReflectiveCaustics;

        /// <summary>
        /// Designer container that owns the context menus, image lists and timer; DisposeComponents
        /// disposes it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Builds the designer controls and then adds the controls that need code: the preview and
        /// six scale controls. Each takes its placeholder's Location and Size, so moving a
        /// placeholder in the designer moves the real control.
        /// </summary>
        public unsafe _MEAdvanced()
        {
            // Becomes true only after the last setup step; if anything in the try block throws,
            // the finally block disposes the half-built form before the exception leaves the
            // constructor.
            bool flag10 = false;
            try
            {
                // Must come first: the placeholders read below and the tab pages the new controls
                // join are created here.
                this.InitializeComponent();
                this.m_ToMeters = 1f;
                this.m_pPreview = new _MEPreview();
                this.m_pPreview.Location = this.PreviewPlaceHolder.Location;
                this.m_pPreview.Size = this.PreviewPlaceHolder.Size;
                // Delegate.Combine appends PreviewGeometryChanged to whatever handler chain the
                // preview already has, instead of replacing it.
                this.m_pPreview.m_PreviewGeometryChanged = (_MEPreview.PreviewGeometryChangedHandler)System.Delegate.Combine(this.m_pPreview.m_PreviewGeometryChanged, new _MEPreview.PreviewGeometryChangedHandler(this.PreviewGeometryChanged));
                // Minimums are set here, after the designer ranges, so slider mappings can reach
                // negative values. Bump's -1 matches bumpSlider 0..200 mapped to -1..1.
                // bumpStrength becomes -5..5.
                this.Bump.Minimum = new decimal(-1f);
                this.bumpStrength.Minimum = new decimal(-5f);
                this.bumpStrength.Maximum = new decimal(5f);
                this.tileBump.Minimum = new decimal(-1f);
                // Lets directionSlider's 0..200 map onto -1..1; slider 0 gives -1.0.
                this.scatteringDirection.Minimum = new decimal(-1f);
                // The preview sits directly on the form, not on a tab, so it stays visible
                // whichever tab is selected.
                this.Controls.Add(this.m_pPreview);
                this.scaleControl = new _MEScaleControl();
                this.scaleControl.Location = this.scalePlaceholder.Location;
                this.scaleControl.Size = this.scalePlaceholder.Size;
                this.scaleControl.m_ScaleChanged += new _MEScaleControl.ScaleChangedHandler(this.ScaleChanged);
                this.scaleControl.Locked = true;
                this.nodeTabStd.Controls.Add(this.scaleControl);
                this.bumpScale = new _MEScaleControl();
                this.bumpScale.Location = this.bumpScaleHolder.Location;
                this.bumpScale.Size = this.bumpScaleHolder.Size;
                this.bumpScale.m_ScaleChanged += new _MEScaleControl.ScaleChangedHandler(this.BumpScaleChanged);
                this.bumpScale.Locked = true;
                this.bumpsTab.Controls.Add(this.bumpScale);
                this.tileScale = new _MEScaleControl2d();
                this.tileScale.Location = this.tileSizeHolder.Location;
                this.tileScale.Size = this.tileSizeHolder.Size;
                this.tileScale.m_ScaleChanged += new _MEScaleControl2d.ScaleChangedHandler(this.TileScaleChanged);
                this.tileScale.Locked = true;
                this.tileTab.Controls.Add(this.tileScale);
                this.jointScale = new _MEScaleControl2d();
                this.jointScale.Location = this.jointSizeHolder.Location;
                this.jointScale.Size = this.jointSizeHolder.Size;
                this.jointScale.m_ScaleChanged += new _MEScaleControl2d.ScaleChangedHandler(this.JointScaleChanged);
                this.jointScale.Locked = true;
                // Only the joint control gets a title; the other scale controls keep their
                // default.
                this.jointScale.Title = "Joint";
                this.tileTab.Controls.Add(this.jointScale);
                this.texTileSize = new _MEScaleControl2d();
                this.texTileSize.Location = this.texTileSizeHolder.Location;
                this.texTileSize.Size = this.texTileSizeHolder.Size;
                this.texTileSize.m_ScaleChanged += new _MEScaleControl2d.ScaleChangedHandler(this.texTileSizeChanged);
                this.texTileSize.Locked = true;
                this.texTabMain.Controls.Add(this.texTileSize);
                this.blendTileSize = new _MEScaleControl2d();
                this.blendTileSize.Location = this.blendTileHolder.Location;
                this.blendTileSize.Size = this.blendTileHolder.Size;
                this.blendTileSize.m_ScaleChanged += new _MEScaleControl2d.ScaleChangedHandler(this.blendTileSizeChanged);
                this.blendTileSize.Locked = true;
                this.blendTab.Controls.Add(this.blendTileSize);
                // Both tile fields start equal, at 0.3048.
                this.m_TileX = 0.3048f;
                this.m_TileY = 0.3048f;
                flag10 = true;
            }
            finally
            {
                // Reached on failure only; base.Dispose(true) releases the form's window and child
                // controls before the exception propagates.
                if (!flag10)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, and with it the components it owns, such as the context
        /// menus, image lists and timer; Dispose calls it when disposing is true.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Designer layout: suspends layout, creates and positions controls from resources, wires
        /// handlers and resumes layout. Increment new decimal({1,0,0,131072}) carries scale 2 in
        /// the flags word, so it is 0.01. Several entries share handlers: the addProc drop-down
        /// items reuse the context menu's New handlers, removeProc uses
        /// removeToolStripMenuItem_Click, and Luminance raises numericUpDown1_ValueChanged.
        /// translucencySlider is hooked through ValueChanged rather than Scroll, so it also fires
        /// when code sets its Value. iorSlider runs 100..300 for ior's 1..3 range.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(_MEAdvanced));
            this.tabControl1 = new TabControl();
            this.mainTab = new TabPage();
            this.groupBox4 = new GroupBox();
            this.colorControlHolder = new PictureBox();
            this.groupBox2 = new GroupBox();
            this.ReflectiveBounces = new ComboBox();
            this.ReflectionShader = new ComboBox();
            this.highLightType = new ComboBox();
            this.Fresnel = new NumericUpDown();
            this.label29 = new Label();
            this.label7 = new Label();
            this.highlightColor = new Button();
            this.Sharpness = new NumericUpDown();
            this.highlightSat = new NumericUpDown();
            this.specIntensity = new NumericUpDown();
            this.label31 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.fresnelSlider = new TrackBar();
            this.highlightSatSlider = new TrackBar();
            this.sharpnessSlider = new TrackBar();
            this.label33 = new Label();
            this.specIntensitySlider = new TrackBar();
            this.label8 = new Label();
            this.transTab = new TabPage();
            this.groupBox7 = new GroupBox();
            this.absorptionUnits = new ComboBox();
            this.scatteringUnits = new ComboBox();
            this.label52 = new Label();
            this.label14 = new Label();
            this.sLabel = new Label();
            this.directionSlider = new TrackBar();
            this.scatteringSlider = new TrackBar();
            this.absorptionSlider = new TrackBar();
            this.scatteringDirection = new NumericUpDown();
            this.scattering = new NumericUpDown();
            this.attenuation = new NumericUpDown();
            this.glow = new NumericUpDown();
            this.label17 = new Label();
            this.cd_per_m2 = new Label();
            this.groupBox3 = new GroupBox();
            this.label11 = new Label();
            this.translucencySlider = new TrackBar();
            this.translucency = new NumericUpDown();
            this.blurryTrans = new CheckBox();
            this.NoDaylightPortal = new CheckBox();
            this.dispersion = new NumericUpDown();
            this.dispersionSlider = new TrackBar();
            this.saturation = new NumericUpDown();
            this.fresnelD = new NumericUpDown();
            this.Roughness = new NumericUpDown();
            this.saturationSlider = new TrackBar();
            this.fresnelDSlider = new TrackBar();
            this.label51 = new Label();
            this.roughnessSlider = new TrackBar();
            this.label32 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.glowSlider = new TrackBar();
            this.ior = new NumericUpDown();
            this.transparencySlider = new TrackBar();
            this.transparency = new NumericUpDown();
            this.label13 = new Label();
            this.iorSlider = new TrackBar();
            this.label12 = new Label();
            this.textureTab = new TabPage();
            this.tabControl2 = new TabControl();
            this.texTabMain = new TabPage();
            this.imageButton = new Button();
            this.tileSizeApplyAll = new Button();
            this.mirrorTiles = new CheckBox();
            this.texTileSizeHolder = new PictureBox();
            this.mapType = new ComboBox();
            this.label30 = new Label();
            this.mapStrength = new NumericUpDown();
            this.mapStrengthLabel = new Label();
            this.zOffset = new NumericUpDown();
            this.mapBump = new NumericUpDown();
            this.zOffsetLabel = new Label();
            this.mapBumpLabel = new Label();
            this.texTabMasking = new TabPage();
            this.maskSensitivity = new NumericUpDown();
            this.maskBlur = new NumericUpDown();
            this.label34 = new Label();
            this.label35 = new Label();
            this.label36 = new Label();
            this.label37 = new Label();
            this.reverseMask = new CheckBox();
            this.transparentMask = new CheckBox();
            this.maskColor = new Button();
            this.maskType = new ComboBox();
            this.texTabComponents = new TabPage();
            this.transparentColorChannel = new CheckBox();
            this.transparencyChannel = new CheckBox();
            this.specularColorChannel = new CheckBox();
            this.specularChannel = new CheckBox();
            this.invertChannels = new CheckBox();
            this.colorChannel = new CheckBox();
            this.texTabOrientation = new TabPage();
            this.texOffsetY = new NumericUpDown();
            this.textOffsetX = new NumericUpDown();
            this.label21 = new Label();
            this.texRotation = new NumericUpDown();
            this.label22 = new Label();
            this.label23 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.addMap = new ToolStripButton();
            this.removeMap = new ToolStripButton();
            this.moveUp = new ToolStripButton();
            this.moveDown = new ToolStripButton();
            this.mapList = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.linkedAndEmbeddedToolStripMenuItem = new ToolStripMenuItem();
            this.linkedToolStripMenuItem = new ToolStripMenuItem();
            this.embeddedToolStripMenuItem = new ToolStripMenuItem();
            this.imageList2 = new ImageList(this.components);
            this.lightingTab = new TabPage();
            this.groupBox6 = new GroupBox();
            this.Emitter = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.label49 = new Label();
            this.label48 = new Label();
            this.Output = new NumericUpDown();
            this.specifyOutput = new RadioButton();
            this.Luminance = new NumericUpDown();
            this.specifyLuminance = new RadioButton();
            this.bumpsTab = new TabPage();
            this.bumpScaleHolder = new PictureBox();
            this.bumpStrength = new NumericUpDown();
            this.bumpStrengthLabel = new Label();
            this.listView1 = new ListView();
            this.Pattern = new ColumnHeader();
            this.nodeTabStd = new TabPage();
            this.scalePlaceholder = new PictureBox();
            this.absCheck = new CheckBox();
            this.veneer = new CheckBox();
            this.turbulence = new NumericUpDown();
            this.Bump = new NumericUpDown();
            this.blend = new NumericUpDown();
            this.proportion = new NumericUpDown();
            this.octaves = new NumericUpDown();
            this.turbSlider = new TrackBar();
            this.bumpSlider = new TrackBar();
            this.blendSlider = new TrackBar();
            this.label20 = new Label();
            this.label24 = new Label();
            this.label19 = new Label();
            this.label18 = new Label();
            this.proportionSlider = new TrackBar();
            this.label5 = new Label();
            this.angularTab = new TabPage();
            this.label27 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.exponent = new NumericUpDown();
            this.stopAngle = new NumericUpDown();
            this.startAngle = new NumericUpDown();
            this.tileTab = new TabPage();
            this.tileBump = new NumericUpDown();
            this.label43 = new Label();
            this.tileOffset = new NumericUpDown();
            this.label1 = new Label();
            this.groupBox5 = new GroupBox();
            this.varZ = new NumericUpDown();
            this.varB = new NumericUpDown();
            this.label46 = new Label();
            this.label39 = new Label();
            this.varY = new NumericUpDown();
            this.varG = new NumericUpDown();
            this.label45 = new Label();
            this.label38 = new Label();
            this.varX = new NumericUpDown();
            this.label44 = new Label();
            this.varR = new NumericUpDown();
            this.label6 = new Label();
            this.jointSizeHolder = new PictureBox();
            this.tileSizeHolder = new PictureBox();
            this.blendTab = new TabPage();
            this.blendBump = new NumericUpDown();
            this.label28 = new Label();
            this.blendTileHolder = new PictureBox();
            this.blendImage = new PictureBox();
            this.contextMenuStrip3 = new ContextMenuStrip(this.components);
            this.blendLinkedAndEmbedded = new ToolStripMenuItem();
            this.blendLinked = new ToolStripMenuItem();
            this.blendEmbedded = new ToolStripMenuItem();
            this.blendReverse = new CheckBox();
            this.blendUseAlpha = new CheckBox();
            this.blendMirrorTiles = new CheckBox();
            this.useImage = new CheckBox();
            this.blendBlend = new NumericUpDown();
            this.blendBlendSlider = new TrackBar();
            this.label47 = new Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.marbleToolStripMenuItem = new ToolStripMenuItem();
            this.graniteMenuItem1 = new ToolStripMenuItem();
            this.woodStripMenuItem2 = new ToolStripMenuItem();
            this.blendStripMenuItem3 = new ToolStripMenuItem();
            this.angularStripMenuItem4 = new ToolStripMenuItem();
            this.tileStripMenuItem5 = new ToolStripMenuItem();
            this.fractalToolStripMenuItem = new ToolStripMenuItem();
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.loadToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.matchSiblingToolStripMenuItem = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.treeView1 = new TreeView();
            this.PreviewPlaceHolder = new PictureBox();
            this.label4 = new Label();
            this.nameEdit = new TextBox();
            this.label3 = new Label();
            this.button4 = new Button();
            this.okButton = new Button();
            this.Template = new ComboBox();
            this.label2 = new Label();
            this.saveFileDialog1 = new SaveFileDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.windowShadeImages = new ImageList(this.components);
            this.panel1 = new Panel();
            this.toolStrip2 = new ToolStrip();
            this.addProc = new ToolStripDropDownButton();
            this.marbleToolStripMenuItem1 = new ToolStripMenuItem();
            this.graniteToolStripMenuItem = new ToolStripMenuItem();
            this.woodToolStripMenuItem = new ToolStripMenuItem();
            this.blendToolStripMenuItem = new ToolStripMenuItem();
            this.angularBlendToolStripMenuItem = new ToolStripMenuItem();
            this.tileToolStripMenuItem = new ToolStripMenuItem();
            this.fractalToolStripMenuItem1 = new ToolStripMenuItem();
            this.removeProc = new ToolStripButton();
            this.openFileDialog2 = new OpenFileDialog();
            this.openFileDialog3 = new OpenFileDialog();
            this.numericUpDown1 = new NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ReflectiveCaustics = new CheckBox();
            this.tabControl1.SuspendLayout();
            this.mainTab.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)this.colorControlHolder).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.Fresnel).BeginInit();
            ((ISupportInitialize)this.Sharpness).BeginInit();
            ((ISupportInitialize)this.highlightSat).BeginInit();
            ((ISupportInitialize)this.specIntensity).BeginInit();
            ((ISupportInitialize)this.fresnelSlider).BeginInit();
            ((ISupportInitialize)this.highlightSatSlider).BeginInit();
            ((ISupportInitialize)this.sharpnessSlider).BeginInit();
            ((ISupportInitialize)this.specIntensitySlider).BeginInit();
            this.transTab.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((ISupportInitialize)this.directionSlider).BeginInit();
            ((ISupportInitialize)this.scatteringSlider).BeginInit();
            ((ISupportInitialize)this.absorptionSlider).BeginInit();
            ((ISupportInitialize)this.scatteringDirection).BeginInit();
            ((ISupportInitialize)this.scattering).BeginInit();
            ((ISupportInitialize)this.attenuation).BeginInit();
            ((ISupportInitialize)this.glow).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.translucencySlider).BeginInit();
            ((ISupportInitialize)this.translucency).BeginInit();
            ((ISupportInitialize)this.dispersion).BeginInit();
            ((ISupportInitialize)this.dispersionSlider).BeginInit();
            ((ISupportInitialize)this.saturation).BeginInit();
            ((ISupportInitialize)this.fresnelD).BeginInit();
            ((ISupportInitialize)this.Roughness).BeginInit();
            ((ISupportInitialize)this.saturationSlider).BeginInit();
            ((ISupportInitialize)this.fresnelDSlider).BeginInit();
            ((ISupportInitialize)this.roughnessSlider).BeginInit();
            ((ISupportInitialize)this.glowSlider).BeginInit();
            ((ISupportInitialize)this.ior).BeginInit();
            ((ISupportInitialize)this.transparencySlider).BeginInit();
            ((ISupportInitialize)this.transparency).BeginInit();
            ((ISupportInitialize)this.iorSlider).BeginInit();
            this.textureTab.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.texTabMain.SuspendLayout();
            ((ISupportInitialize)this.texTileSizeHolder).BeginInit();
            ((ISupportInitialize)this.mapStrength).BeginInit();
            ((ISupportInitialize)this.zOffset).BeginInit();
            ((ISupportInitialize)this.mapBump).BeginInit();
            this.texTabMasking.SuspendLayout();
            ((ISupportInitialize)this.maskSensitivity).BeginInit();
            ((ISupportInitialize)this.maskBlur).BeginInit();
            this.texTabComponents.SuspendLayout();
            this.texTabOrientation.SuspendLayout();
            ((ISupportInitialize)this.texOffsetY).BeginInit();
            ((ISupportInitialize)this.textOffsetX).BeginInit();
            ((ISupportInitialize)this.texRotation).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.lightingTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.Output).BeginInit();
            ((ISupportInitialize)this.Luminance).BeginInit();
            this.bumpsTab.SuspendLayout();
            ((ISupportInitialize)this.bumpScaleHolder).BeginInit();
            ((ISupportInitialize)this.bumpStrength).BeginInit();
            this.nodeTabStd.SuspendLayout();
            ((ISupportInitialize)this.scalePlaceholder).BeginInit();
            ((ISupportInitialize)this.turbulence).BeginInit();
            ((ISupportInitialize)this.Bump).BeginInit();
            ((ISupportInitialize)this.blend).BeginInit();
            ((ISupportInitialize)this.proportion).BeginInit();
            ((ISupportInitialize)this.octaves).BeginInit();
            ((ISupportInitialize)this.turbSlider).BeginInit();
            ((ISupportInitialize)this.bumpSlider).BeginInit();
            ((ISupportInitialize)this.blendSlider).BeginInit();
            ((ISupportInitialize)this.proportionSlider).BeginInit();
            this.angularTab.SuspendLayout();
            ((ISupportInitialize)this.exponent).BeginInit();
            ((ISupportInitialize)this.stopAngle).BeginInit();
            ((ISupportInitialize)this.startAngle).BeginInit();
            this.tileTab.SuspendLayout();
            ((ISupportInitialize)this.tileBump).BeginInit();
            ((ISupportInitialize)this.tileOffset).BeginInit();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)this.varZ).BeginInit();
            ((ISupportInitialize)this.varB).BeginInit();
            ((ISupportInitialize)this.varY).BeginInit();
            ((ISupportInitialize)this.varG).BeginInit();
            ((ISupportInitialize)this.varX).BeginInit();
            ((ISupportInitialize)this.varR).BeginInit();
            ((ISupportInitialize)this.jointSizeHolder).BeginInit();
            ((ISupportInitialize)this.tileSizeHolder).BeginInit();
            this.blendTab.SuspendLayout();
            ((ISupportInitialize)this.blendBump).BeginInit();
            ((ISupportInitialize)this.blendTileHolder).BeginInit();
            ((ISupportInitialize)this.blendImage).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            ((ISupportInitialize)this.blendBlend).BeginInit();
            ((ISupportInitialize)this.blendBlendSlider).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)this.PreviewPlaceHolder).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown1).BeginInit();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.mainTab);
            this.tabControl1.Controls.Add(this.transTab);
            this.tabControl1.Controls.Add(this.textureTab);
            this.tabControl1.Controls.Add(this.lightingTab);
            this.tabControl1.Controls.Add(this.bumpsTab);
            this.tabControl1.Controls.Add(this.nodeTabStd);
            this.tabControl1.Controls.Add(this.angularTab);
            this.tabControl1.Controls.Add(this.tileTab);
            this.tabControl1.Controls.Add(this.blendTab);
            componentResourceManager.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.mainTab.Controls.Add(this.groupBox4);
            this.mainTab.Controls.Add(this.groupBox2);
            componentResourceManager.ApplyResources(this.mainTab, "mainTab");
            this.mainTab.Name = "mainTab";
            this.mainTab.UseVisualStyleBackColor = true;
            this.groupBox4.Controls.Add(this.colorControlHolder);
            componentResourceManager.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            componentResourceManager.ApplyResources(this.colorControlHolder, "colorControlHolder");
            this.colorControlHolder.Name = "colorControlHolder";
            this.colorControlHolder.TabStop = false;
            this.groupBox2.Controls.Add(this.ReflectiveCaustics);
            this.groupBox2.Controls.Add(this.ReflectiveBounces);
            this.groupBox2.Controls.Add(this.ReflectionShader);
            this.groupBox2.Controls.Add(this.highLightType);
            this.groupBox2.Controls.Add(this.Fresnel);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.highlightColor);
            this.groupBox2.Controls.Add(this.Sharpness);
            this.groupBox2.Controls.Add(this.highlightSat);
            this.groupBox2.Controls.Add(this.specIntensity);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.fresnelSlider);
            this.groupBox2.Controls.Add(this.highlightSatSlider);
            this.groupBox2.Controls.Add(this.sharpnessSlider);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.specIntensitySlider);
            this.groupBox2.Controls.Add(this.label8);
            componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.ReflectiveBounces.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ReflectiveBounces.FormattingEnabled = true;
            this.ReflectiveBounces.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("ReflectiveBounces.Items"),
                componentResourceManager.GetString("ReflectiveBounces.Items1"),
                componentResourceManager.GetString("ReflectiveBounces.Items2"),
                componentResourceManager.GetString("ReflectiveBounces.Items3"),
                componentResourceManager.GetString("ReflectiveBounces.Items4"),
                componentResourceManager.GetString("ReflectiveBounces.Items5")
            });
            componentResourceManager.ApplyResources(this.ReflectiveBounces, "ReflectiveBounces");
            this.ReflectiveBounces.Name = "ReflectiveBounces";
            this.ReflectiveBounces.SelectedIndexChanged += this.ReflectiveBounces_SelectedIndexChanged;
            this.ReflectionShader.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ReflectionShader.FormattingEnabled = true;
            this.ReflectionShader.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("ReflectionShader.Items"),
                componentResourceManager.GetString("ReflectionShader.Items1"),
                componentResourceManager.GetString("ReflectionShader.Items2"),
                componentResourceManager.GetString("ReflectionShader.Items3"),
                componentResourceManager.GetString("ReflectionShader.Items4"),
                componentResourceManager.GetString("ReflectionShader.Items5")
            });
            componentResourceManager.ApplyResources(this.ReflectionShader, "ReflectionShader");
            this.ReflectionShader.Name = "ReflectionShader";
            this.ReflectionShader.SelectedIndexChanged += this.ReflectionShader_SelectedIndexChanged;
            this.highLightType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.highLightType.FormattingEnabled = true;
            this.highLightType.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("highLightType.Items"),
                componentResourceManager.GetString("highLightType.Items1"),
                componentResourceManager.GetString("highLightType.Items2")
            });
            componentResourceManager.ApplyResources(this.highLightType, "highLightType");
            this.highLightType.Name = "highLightType";
            this.highLightType.SelectedIndexChanged += this.highLightType_SelectedIndexChanged;
            this.Fresnel.DecimalPlaces = 3;
            this.Fresnel.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.Fresnel, "Fresnel");
            this.Fresnel.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Fresnel.Name = "Fresnel";
            this.Fresnel.ValueChanged += this.Fresnel_ValueChanged;
            componentResourceManager.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            componentResourceManager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.highlightColor.BackColor = Color.White;
            componentResourceManager.ApplyResources(this.highlightColor, "highlightColor");
            this.highlightColor.Name = "highlightColor";
            this.highlightColor.UseVisualStyleBackColor = false;
            this.highlightColor.Click += this.highlightColor_Click;
            this.Sharpness.DecimalPlaces = 3;
            this.Sharpness.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.Sharpness, "Sharpness");
            this.Sharpness.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Sharpness.Name = "Sharpness";
            this.Sharpness.ValueChanged += this.Sharpness_ValueChanged;
            this.highlightSat.DecimalPlaces = 3;
            this.highlightSat.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.highlightSat, "highlightSat");
            this.highlightSat.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.highlightSat.Name = "highlightSat";
            this.highlightSat.ValueChanged += this.highlightSat_ValueChanged;
            this.specIntensity.DecimalPlaces = 3;
            this.specIntensity.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.specIntensity, "specIntensity");
            this.specIntensity.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.specIntensity.Name = "specIntensity";
            this.specIntensity.ValueChanged += this.specIntensity_ValueChanged;
            componentResourceManager.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            componentResourceManager.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            componentResourceManager.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            componentResourceManager.ApplyResources(this.fresnelSlider, "fresnelSlider");
            this.fresnelSlider.LargeChange = 10;
            this.fresnelSlider.Maximum = 100;
            this.fresnelSlider.Name = "fresnelSlider";
            this.fresnelSlider.TickFrequency = 10;
            this.fresnelSlider.Scroll += this.fresnelSlider_Scroll;
            componentResourceManager.ApplyResources(this.highlightSatSlider, "highlightSatSlider");
            this.highlightSatSlider.LargeChange = 10;
            this.highlightSatSlider.Maximum = 100;
            this.highlightSatSlider.Name = "highlightSatSlider";
            this.highlightSatSlider.TickFrequency = 10;
            this.highlightSatSlider.Scroll += this.highlightSatSlider_Scroll;
            componentResourceManager.ApplyResources(this.sharpnessSlider, "sharpnessSlider");
            this.sharpnessSlider.LargeChange = 10;
            this.sharpnessSlider.Maximum = 100;
            this.sharpnessSlider.Name = "sharpnessSlider";
            this.sharpnessSlider.TickFrequency = 10;
            this.sharpnessSlider.Scroll += this.sharpnessSlider_Scroll;
            componentResourceManager.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            componentResourceManager.ApplyResources(this.specIntensitySlider, "specIntensitySlider");
            this.specIntensitySlider.LargeChange = 10;
            this.specIntensitySlider.Maximum = 100;
            this.specIntensitySlider.Name = "specIntensitySlider";
            this.specIntensitySlider.TickFrequency = 10;
            this.specIntensitySlider.Scroll += this.specIntensitySlider_Scroll;
            componentResourceManager.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.transTab.Controls.Add(this.groupBox7);
            this.transTab.Controls.Add(this.glow);
            this.transTab.Controls.Add(this.label17);
            this.transTab.Controls.Add(this.cd_per_m2);
            this.transTab.Controls.Add(this.groupBox3);
            this.transTab.Controls.Add(this.glowSlider);
            this.transTab.Controls.Add(this.ior);
            this.transTab.Controls.Add(this.transparencySlider);
            this.transTab.Controls.Add(this.transparency);
            this.transTab.Controls.Add(this.label13);
            this.transTab.Controls.Add(this.iorSlider);
            this.transTab.Controls.Add(this.label12);
            componentResourceManager.ApplyResources(this.transTab, "transTab");
            this.transTab.Name = "transTab";
            this.transTab.UseVisualStyleBackColor = true;
            this.groupBox7.Controls.Add(this.absorptionUnits);
            this.groupBox7.Controls.Add(this.scatteringUnits);
            this.groupBox7.Controls.Add(this.label52);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.sLabel);
            this.groupBox7.Controls.Add(this.directionSlider);
            this.groupBox7.Controls.Add(this.scatteringSlider);
            this.groupBox7.Controls.Add(this.absorptionSlider);
            this.groupBox7.Controls.Add(this.scatteringDirection);
            this.groupBox7.Controls.Add(this.scattering);
            this.groupBox7.Controls.Add(this.attenuation);
            componentResourceManager.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.absorptionUnits.FormattingEnabled = true;
            this.absorptionUnits.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("absorptionUnits.Items"),
                componentResourceManager.GetString("absorptionUnits.Items1"),
                componentResourceManager.GetString("absorptionUnits.Items2")
            });
            componentResourceManager.ApplyResources(this.absorptionUnits, "absorptionUnits");
            this.absorptionUnits.Name = "absorptionUnits";
            this.absorptionUnits.SelectedIndexChanged += this.absorptionUnits_SelectedIndexChanged;
            this.scatteringUnits.FormattingEnabled = true;
            this.scatteringUnits.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("scatteringUnits.Items"),
                componentResourceManager.GetString("scatteringUnits.Items1"),
                componentResourceManager.GetString("scatteringUnits.Items2")
            });
            componentResourceManager.ApplyResources(this.scatteringUnits, "scatteringUnits");
            this.scatteringUnits.Name = "scatteringUnits";
            this.scatteringUnits.SelectedIndexChanged += this.scatteringUnits_SelectedIndexChanged;
            componentResourceManager.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            componentResourceManager.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            componentResourceManager.ApplyResources(this.sLabel, "sLabel");
            this.sLabel.Name = "sLabel";
            componentResourceManager.ApplyResources(this.directionSlider, "directionSlider");
            this.directionSlider.LargeChange = 10;
            this.directionSlider.Maximum = 200;
            this.directionSlider.Name = "directionSlider";
            this.directionSlider.TickFrequency = 10;
            this.directionSlider.Scroll += this.directionSlider_Scroll;
            componentResourceManager.ApplyResources(this.scatteringSlider, "scatteringSlider");
            this.scatteringSlider.LargeChange = 10;
            this.scatteringSlider.Maximum = 100;
            this.scatteringSlider.Name = "scatteringSlider";
            this.scatteringSlider.TickFrequency = 10;
            this.scatteringSlider.Scroll += this.scatteringSlider_Scroll;
            componentResourceManager.ApplyResources(this.absorptionSlider, "absorptionSlider");
            this.absorptionSlider.LargeChange = 10;
            this.absorptionSlider.Maximum = 100;
            this.absorptionSlider.Name = "absorptionSlider";
            this.absorptionSlider.TickFrequency = 10;
            this.absorptionSlider.Scroll += this.absorptionSlider_Scroll;
            this.scatteringDirection.DecimalPlaces = 3;
            this.scatteringDirection.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.scatteringDirection, "scatteringDirection");
            this.scatteringDirection.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.scatteringDirection.Name = "scatteringDirection";
            this.scatteringDirection.ValueChanged += this.scatteringDirection_ValueChanged;
            this.scattering.DecimalPlaces = 3;
            this.scattering.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.scattering, "scattering");
            this.scattering.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.scattering.Name = "scattering";
            this.scattering.ValueChanged += this.scattering_ValueChanged;
            this.attenuation.DecimalPlaces = 3;
            this.attenuation.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.attenuation, "attenuation");
            this.attenuation.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.attenuation.Name = "attenuation";
            this.attenuation.ValueChanged += this.attenuation_ValueChanged;
            this.glow.DecimalPlaces = 3;
            this.glow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.glow, "glow");
            this.glow.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.glow.Name = "glow";
            this.glow.ValueChanged += this.glow_ValueChanged;
            componentResourceManager.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            componentResourceManager.ApplyResources(this.cd_per_m2, "cd_per_m2");
            this.cd_per_m2.Name = "cd_per_m2";
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.translucencySlider);
            this.groupBox3.Controls.Add(this.translucency);
            this.groupBox3.Controls.Add(this.blurryTrans);
            this.groupBox3.Controls.Add(this.NoDaylightPortal);
            this.groupBox3.Controls.Add(this.dispersion);
            this.groupBox3.Controls.Add(this.dispersionSlider);
            this.groupBox3.Controls.Add(this.saturation);
            this.groupBox3.Controls.Add(this.fresnelD);
            this.groupBox3.Controls.Add(this.Roughness);
            this.groupBox3.Controls.Add(this.saturationSlider);
            this.groupBox3.Controls.Add(this.fresnelDSlider);
            this.groupBox3.Controls.Add(this.label51);
            this.groupBox3.Controls.Add(this.roughnessSlider);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label15);
            componentResourceManager.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            componentResourceManager.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            componentResourceManager.ApplyResources(this.translucencySlider, "translucencySlider");
            this.translucencySlider.LargeChange = 10;
            this.translucencySlider.Maximum = 100;
            this.translucencySlider.Name = "translucencySlider";
            this.translucencySlider.TickFrequency = 10;
            this.translucencySlider.ValueChanged += this.translucencySlider_Scroll;
            this.translucency.DecimalPlaces = 3;
            this.translucency.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.translucency, "translucency");
            this.translucency.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.translucency.Name = "translucency";
            this.translucency.ValueChanged += this.translucency_ValueChanged;
            componentResourceManager.ApplyResources(this.blurryTrans, "blurryTrans");
            this.blurryTrans.Name = "blurryTrans";
            this.blurryTrans.UseVisualStyleBackColor = true;
            this.blurryTrans.CheckedChanged += this.blurryTrans_CheckedChanged;
            componentResourceManager.ApplyResources(this.NoDaylightPortal, "NoDaylightPortal");
            this.NoDaylightPortal.Name = "NoDaylightPortal";
            this.NoDaylightPortal.UseVisualStyleBackColor = true;
            this.NoDaylightPortal.CheckedChanged += this.NoDaylightPortal_CheckedChanged;
            this.dispersion.DecimalPlaces = 3;
            this.dispersion.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.dispersion, "dispersion");
            this.dispersion.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dispersion.Name = "dispersion";
            this.dispersion.ValueChanged += this.dispersion_ValueChanged;
            componentResourceManager.ApplyResources(this.dispersionSlider, "dispersionSlider");
            this.dispersionSlider.LargeChange = 10;
            this.dispersionSlider.Maximum = 100;
            this.dispersionSlider.Name = "dispersionSlider";
            this.dispersionSlider.TickFrequency = 10;
            this.dispersionSlider.Scroll += this.dispersionSlider_Scroll;
            this.saturation.DecimalPlaces = 3;
            this.saturation.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.saturation, "saturation");
            this.saturation.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.saturation.Name = "saturation";
            this.saturation.ValueChanged += this.saturation_ValueChanged;
            this.fresnelD.DecimalPlaces = 3;
            this.fresnelD.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.fresnelD, "fresnelD");
            this.fresnelD.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.fresnelD.Name = "fresnelD";
            this.fresnelD.ValueChanged += this.fresnelD_ValueChanged;
            this.Roughness.DecimalPlaces = 3;
            this.Roughness.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.Roughness, "Roughness");
            this.Roughness.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Roughness.Name = "Roughness";
            this.Roughness.ValueChanged += this.Roughness_ValueChanged;
            componentResourceManager.ApplyResources(this.saturationSlider, "saturationSlider");
            this.saturationSlider.LargeChange = 10;
            this.saturationSlider.Maximum = 100;
            this.saturationSlider.Name = "saturationSlider";
            this.saturationSlider.TickFrequency = 10;
            this.saturationSlider.Scroll += this.saturationSlider_Scroll;
            componentResourceManager.ApplyResources(this.fresnelDSlider, "fresnelDSlider");
            this.fresnelDSlider.LargeChange = 10;
            this.fresnelDSlider.Maximum = 100;
            this.fresnelDSlider.Name = "fresnelDSlider";
            this.fresnelDSlider.TickFrequency = 10;
            this.fresnelDSlider.Scroll += this.fresnelDSlider_Scroll;
            componentResourceManager.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            componentResourceManager.ApplyResources(this.roughnessSlider, "roughnessSlider");
            this.roughnessSlider.LargeChange = 10;
            this.roughnessSlider.Maximum = 100;
            this.roughnessSlider.Name = "roughnessSlider";
            this.roughnessSlider.TickFrequency = 10;
            this.roughnessSlider.Scroll += this.roughnessSlider_Scroll;
            componentResourceManager.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            componentResourceManager.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            componentResourceManager.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            componentResourceManager.ApplyResources(this.glowSlider, "glowSlider");
            this.glowSlider.LargeChange = 10;
            this.glowSlider.Maximum = 100;
            this.glowSlider.Name = "glowSlider";
            this.glowSlider.TickFrequency = 10;
            this.glowSlider.Scroll += this.glowSlider_Scroll;
            this.ior.DecimalPlaces = 3;
            this.ior.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.ior, "ior");
            this.ior.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.ior.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ior.Name = "ior";
            this.ior.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ior.ValueChanged += this.ior_ValueChanged;
            componentResourceManager.ApplyResources(this.transparencySlider, "transparencySlider");
            this.transparencySlider.LargeChange = 10;
            this.transparencySlider.Maximum = 100;
            this.transparencySlider.Name = "transparencySlider";
            this.transparencySlider.TickFrequency = 10;
            this.transparencySlider.Scroll += this.transparencySlider_Scroll;
            this.transparency.DecimalPlaces = 3;
            this.transparency.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.transparency, "transparency");
            this.transparency.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.transparency.Name = "transparency";
            this.transparency.ValueChanged += this.transparency_ValueChanged;
            componentResourceManager.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            componentResourceManager.ApplyResources(this.iorSlider, "iorSlider");
            this.iorSlider.LargeChange = 20;
            this.iorSlider.Maximum = 300;
            this.iorSlider.Minimum = 100;
            this.iorSlider.Name = "iorSlider";
            this.iorSlider.TickFrequency = 20;
            this.iorSlider.Value = 100;
            this.iorSlider.Scroll += this.iorSlider_Scroll;
            componentResourceManager.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.textureTab.Controls.Add(this.tabControl2);
            this.textureTab.Controls.Add(this.toolStrip1);
            this.textureTab.Controls.Add(this.mapList);
            componentResourceManager.ApplyResources(this.textureTab, "textureTab");
            this.textureTab.Name = "textureTab";
            this.textureTab.UseVisualStyleBackColor = true;
            this.tabControl2.Controls.Add(this.texTabMain);
            this.tabControl2.Controls.Add(this.texTabMasking);
            this.tabControl2.Controls.Add(this.texTabComponents);
            this.tabControl2.Controls.Add(this.texTabOrientation);
            componentResourceManager.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.texTabMain.Controls.Add(this.imageButton);
            this.texTabMain.Controls.Add(this.tileSizeApplyAll);
            this.texTabMain.Controls.Add(this.mirrorTiles);
            this.texTabMain.Controls.Add(this.texTileSizeHolder);
            this.texTabMain.Controls.Add(this.mapType);
            this.texTabMain.Controls.Add(this.label30);
            this.texTabMain.Controls.Add(this.mapStrength);
            this.texTabMain.Controls.Add(this.mapStrengthLabel);
            this.texTabMain.Controls.Add(this.zOffset);
            this.texTabMain.Controls.Add(this.mapBump);
            this.texTabMain.Controls.Add(this.zOffsetLabel);
            this.texTabMain.Controls.Add(this.mapBumpLabel);
            componentResourceManager.ApplyResources(this.texTabMain, "texTabMain");
            this.texTabMain.Name = "texTabMain";
            this.texTabMain.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.imageButton, "imageButton");
            this.imageButton.Name = "imageButton";
            this.imageButton.UseVisualStyleBackColor = true;
            this.imageButton.Click += this.imageButton_Click;
            componentResourceManager.ApplyResources(this.tileSizeApplyAll, "tileSizeApplyAll");
            this.tileSizeApplyAll.Name = "tileSizeApplyAll";
            this.tileSizeApplyAll.UseVisualStyleBackColor = true;
            this.tileSizeApplyAll.Click += this.tileSizeApplyAll_Click;
            componentResourceManager.ApplyResources(this.mirrorTiles, "mirrorTiles");
            this.mirrorTiles.Name = "mirrorTiles";
            this.mirrorTiles.UseVisualStyleBackColor = true;
            this.mirrorTiles.CheckedChanged += this.mirrorTiles_CheckedChanged;
            componentResourceManager.ApplyResources(this.texTileSizeHolder, "texTileSizeHolder");
            this.texTileSizeHolder.Name = "texTileSizeHolder";
            this.texTileSizeHolder.TabStop = false;
            this.texTileSizeHolder.Click += this.texTileSizeHolder_Click;
            this.mapType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mapType.FormattingEnabled = true;
            this.mapType.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("mapType.Items"),
                componentResourceManager.GetString("mapType.Items1"),
                componentResourceManager.GetString("mapType.Items2")
            });
            componentResourceManager.ApplyResources(this.mapType, "mapType");
            this.mapType.Name = "mapType";
            this.mapType.SelectedIndexChanged += this.mapType_SelectedIndexChanged;
            componentResourceManager.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.mapStrength.DecimalPlaces = 3;
            this.mapStrength.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.mapStrength, "mapStrength");
            this.mapStrength.Name = "mapStrength";
            this.mapStrength.ValueChanged += this.mapStrength_ValueChanged;
            componentResourceManager.ApplyResources(this.mapStrengthLabel, "mapStrengthLabel");
            this.mapStrengthLabel.Name = "mapStrengthLabel";
            this.zOffset.DecimalPlaces = 3;
            this.zOffset.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.zOffset, "zOffset");
            this.zOffset.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.zOffset.Name = "zOffset";
            this.zOffset.ValueChanged += this.zOffset_ValueChanged;
            this.mapBump.DecimalPlaces = 3;
            this.mapBump.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.mapBump, "mapBump");
            this.mapBump.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.mapBump.Name = "mapBump";
            this.mapBump.ValueChanged += this.mapBump_ValueChanged;
            componentResourceManager.ApplyResources(this.zOffsetLabel, "zOffsetLabel");
            this.zOffsetLabel.Name = "zOffsetLabel";
            componentResourceManager.ApplyResources(this.mapBumpLabel, "mapBumpLabel");
            this.mapBumpLabel.Name = "mapBumpLabel";
            this.texTabMasking.Controls.Add(this.maskSensitivity);
            this.texTabMasking.Controls.Add(this.maskBlur);
            this.texTabMasking.Controls.Add(this.label34);
            this.texTabMasking.Controls.Add(this.label35);
            this.texTabMasking.Controls.Add(this.label36);
            this.texTabMasking.Controls.Add(this.label37);
            this.texTabMasking.Controls.Add(this.reverseMask);
            this.texTabMasking.Controls.Add(this.transparentMask);
            this.texTabMasking.Controls.Add(this.maskColor);
            this.texTabMasking.Controls.Add(this.maskType);
            componentResourceManager.ApplyResources(this.texTabMasking, "texTabMasking");
            this.texTabMasking.Name = "texTabMasking";
            this.texTabMasking.UseVisualStyleBackColor = true;
            this.maskSensitivity.DecimalPlaces = 3;
            this.maskSensitivity.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.maskSensitivity, "maskSensitivity");
            this.maskSensitivity.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.maskSensitivity.Name = "maskSensitivity";
            this.maskSensitivity.ValueChanged += this.maskSensitivity_ValueChanged;
            this.maskBlur.DecimalPlaces = 3;
            this.maskBlur.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.maskBlur, "maskBlur");
            this.maskBlur.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.maskBlur.Name = "maskBlur";
            this.maskBlur.ValueChanged += this.maskBlur_ValueChanged;
            componentResourceManager.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            componentResourceManager.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            componentResourceManager.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            componentResourceManager.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            componentResourceManager.ApplyResources(this.reverseMask, "reverseMask");
            this.reverseMask.Name = "reverseMask";
            this.reverseMask.UseVisualStyleBackColor = true;
            this.reverseMask.CheckedChanged += this.reverseMask_CheckedChanged;
            componentResourceManager.ApplyResources(this.transparentMask, "transparentMask");
            this.transparentMask.Name = "transparentMask";
            this.transparentMask.UseVisualStyleBackColor = true;
            this.transparentMask.CheckedChanged += this.transparentMask_CheckedChanged;
            componentResourceManager.ApplyResources(this.maskColor, "maskColor");
            this.maskColor.Name = "maskColor";
            this.maskColor.UseVisualStyleBackColor = true;
            this.maskColor.Click += this.maskColor_Click;
            this.maskType.FormattingEnabled = true;
            this.maskType.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("maskType.Items"),
                componentResourceManager.GetString("maskType.Items1"),
                componentResourceManager.GetString("maskType.Items2")
            });
            componentResourceManager.ApplyResources(this.maskType, "maskType");
            this.maskType.Name = "maskType";
            this.maskType.SelectedIndexChanged += this.maskType_SelectedIndexChanged;
            this.texTabComponents.Controls.Add(this.transparentColorChannel);
            this.texTabComponents.Controls.Add(this.transparencyChannel);
            this.texTabComponents.Controls.Add(this.specularColorChannel);
            this.texTabComponents.Controls.Add(this.specularChannel);
            this.texTabComponents.Controls.Add(this.invertChannels);
            this.texTabComponents.Controls.Add(this.colorChannel);
            componentResourceManager.ApplyResources(this.texTabComponents, "texTabComponents");
            this.texTabComponents.Name = "texTabComponents";
            this.texTabComponents.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.transparentColorChannel, "transparentColorChannel");
            this.transparentColorChannel.Name = "transparentColorChannel";
            this.transparentColorChannel.UseVisualStyleBackColor = true;
            this.transparentColorChannel.CheckedChanged += this.transparentColorChannel_CheckedChanged;
            componentResourceManager.ApplyResources(this.transparencyChannel, "transparencyChannel");
            this.transparencyChannel.Name = "transparencyChannel";
            this.transparencyChannel.UseVisualStyleBackColor = true;
            this.transparencyChannel.CheckedChanged += this.transparencyChannel_CheckedChanged;
            componentResourceManager.ApplyResources(this.specularColorChannel, "specularColorChannel");
            this.specularColorChannel.Name = "specularColorChannel";
            this.specularColorChannel.UseVisualStyleBackColor = true;
            this.specularColorChannel.CheckedChanged += this.specularColorChannel_CheckedChanged;
            componentResourceManager.ApplyResources(this.specularChannel, "specularChannel");
            this.specularChannel.Name = "specularChannel";
            this.specularChannel.UseVisualStyleBackColor = true;
            this.specularChannel.CheckedChanged += this.specularChannel_CheckedChanged;
            componentResourceManager.ApplyResources(this.invertChannels, "invertChannels");
            this.invertChannels.Name = "invertChannels";
            this.invertChannels.UseVisualStyleBackColor = true;
            this.invertChannels.CheckedChanged += this.invertChannels_CheckedChanged;
            componentResourceManager.ApplyResources(this.colorChannel, "colorChannel");
            this.colorChannel.Name = "colorChannel";
            this.colorChannel.UseVisualStyleBackColor = true;
            this.colorChannel.CheckedChanged += this.colorChannel_CheckedChanged;
            this.texTabOrientation.Controls.Add(this.texOffsetY);
            this.texTabOrientation.Controls.Add(this.textOffsetX);
            this.texTabOrientation.Controls.Add(this.label21);
            this.texTabOrientation.Controls.Add(this.texRotation);
            this.texTabOrientation.Controls.Add(this.label22);
            this.texTabOrientation.Controls.Add(this.label23);
            componentResourceManager.ApplyResources(this.texTabOrientation, "texTabOrientation");
            this.texTabOrientation.Name = "texTabOrientation";
            this.texTabOrientation.UseVisualStyleBackColor = true;
            this.texOffsetY.DecimalPlaces = 3;
            this.texOffsetY.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.texOffsetY, "texOffsetY");
            this.texOffsetY.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.texOffsetY.Name = "texOffsetY";
            this.texOffsetY.ValueChanged += this.texOffsetY_ValueChanged;
            this.textOffsetX.DecimalPlaces = 3;
            this.textOffsetX.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.textOffsetX, "textOffsetX");
            this.textOffsetX.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.textOffsetX.Name = "textOffsetX";
            this.textOffsetX.ValueChanged += this.textOffsetX_ValueChanged;
            componentResourceManager.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.texRotation.DecimalPlaces = 3;
            componentResourceManager.ApplyResources(this.texRotation, "texRotation");
            this.texRotation.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.texRotation.Name = "texRotation";
            this.texRotation.Value = new decimal(new int[] { 360, 0, 0, 0 });
            this.texRotation.ValueChanged += this.texRotation_ValueChanged;
            componentResourceManager.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            componentResourceManager.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.addMap,
                this.removeMap,
                this.moveUp,
                this.moveDown
            });
            componentResourceManager.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.addMap.DisplayStyle = ToolStripItemDisplayStyle.Image;
            componentResourceManager.ApplyResources(this.addMap, "addMap");
            this.addMap.Name = "addMap";
            this.addMap.Click += this.addMap_Click;
            this.removeMap.DisplayStyle = ToolStripItemDisplayStyle.Image;
            componentResourceManager.ApplyResources(this.removeMap, "removeMap");
            this.removeMap.Name = "removeMap";
            this.removeMap.Click += this.removeMap_Click;
            this.moveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            componentResourceManager.ApplyResources(this.moveUp, "moveUp");
            this.moveUp.Name = "moveUp";
            this.moveUp.Click += this.moveUp_Click;
            this.moveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            componentResourceManager.ApplyResources(this.moveDown, "moveDown");
            this.moveDown.Name = "moveDown";
            this.moveDown.Click += this.moveDown_Click;
            this.mapList.Columns.AddRange(new ColumnHeader[]
            {
                this.columnHeader1
            });
            this.mapList.ContextMenuStrip = this.contextMenuStrip2;
            this.mapList.FullRowSelect = true;
            this.mapList.GridLines = true;
            this.mapList.HideSelection = false;
            componentResourceManager.ApplyResources(this.mapList, "mapList");
            this.mapList.MultiSelect = false;
            this.mapList.Name = "mapList";
            this.mapList.ShowItemToolTips = true;
            this.mapList.SmallImageList = this.imageList2;
            this.mapList.UseCompatibleStateImageBehavior = false;
            this.mapList.View = View.Details;
            this.mapList.SelectedIndexChanged += this.mapList_SelectedIndexChanged;
            componentResourceManager.ApplyResources(this.columnHeader1, "columnHeader1");
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[]
            {
                this.linkedAndEmbeddedToolStripMenuItem,
                this.linkedToolStripMenuItem,
                this.embeddedToolStripMenuItem
            });
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            componentResourceManager.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Opening += this.contextMenuStrip2_Opening;
            this.linkedAndEmbeddedToolStripMenuItem.Name = "linkedAndEmbeddedToolStripMenuItem";
            componentResourceManager.ApplyResources(this.linkedAndEmbeddedToolStripMenuItem, "linkedAndEmbeddedToolStripMenuItem");
            this.linkedAndEmbeddedToolStripMenuItem.Click += this.linkedAndEmbeddedToolStripMenuItem_Click;
            this.linkedToolStripMenuItem.Name = "linkedToolStripMenuItem";
            componentResourceManager.ApplyResources(this.linkedToolStripMenuItem, "linkedToolStripMenuItem");
            this.linkedToolStripMenuItem.Click += this.linkedToolStripMenuItem_Click;
            this.embeddedToolStripMenuItem.Name = "embeddedToolStripMenuItem";
            componentResourceManager.ApplyResources(this.embeddedToolStripMenuItem, "embeddedToolStripMenuItem");
            this.embeddedToolStripMenuItem.Click += this.embeddedToolStripMenuItem_Click;
            this.imageList2.ColorDepth = ColorDepth.Depth32Bit;
            componentResourceManager.ApplyResources(this.imageList2, "imageList2");
            this.imageList2.TransparentColor = Color.Transparent;
            this.lightingTab.Controls.Add(this.groupBox6);
            this.lightingTab.Controls.Add(this.Emitter);
            this.lightingTab.Controls.Add(this.groupBox1);
            componentResourceManager.ApplyResources(this.lightingTab, "lightingTab");
            this.lightingTab.Name = "lightingTab";
            this.lightingTab.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            componentResourceManager.ApplyResources(this.Emitter, "Emitter");
            this.Emitter.Name = "Emitter";
            this.Emitter.UseVisualStyleBackColor = true;
            this.Emitter.CheckedChanged += this.Emitter_CheckedChanged;
            this.groupBox1.Controls.Add(this.label49);
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Controls.Add(this.Output);
            this.groupBox1.Controls.Add(this.specifyOutput);
            this.groupBox1.Controls.Add(this.Luminance);
            this.groupBox1.Controls.Add(this.specifyLuminance);
            componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            componentResourceManager.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            componentResourceManager.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            this.Output.DecimalPlaces = 2;
            this.Output.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            componentResourceManager.ApplyResources(this.Output, "Output");
            this.Output.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.Output.Name = "Output";
            this.Output.Value = new decimal(new int[] { 1700, 0, 0, 0 });
            this.Output.ValueChanged += this.Output_ValueChanged;
            componentResourceManager.ApplyResources(this.specifyOutput, "specifyOutput");
            this.specifyOutput.Checked = true;
            this.specifyOutput.Name = "specifyOutput";
            this.specifyOutput.TabStop = true;
            this.specifyOutput.UseVisualStyleBackColor = true;
            this.specifyOutput.CheckedChanged += this.specifyOutput_CheckedChanged;
            this.Luminance.DecimalPlaces = 2;
            this.Luminance.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            componentResourceManager.ApplyResources(this.Luminance, "Luminance");
            this.Luminance.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.Luminance.Name = "Luminance";
            this.Luminance.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            this.Luminance.ValueChanged += this.numericUpDown1_ValueChanged;
            componentResourceManager.ApplyResources(this.specifyLuminance, "specifyLuminance");
            this.specifyLuminance.Name = "specifyLuminance";
            this.specifyLuminance.UseVisualStyleBackColor = true;
            this.specifyLuminance.CheckedChanged += this.specifyLuminance_CheckedChanged;
            this.bumpsTab.Controls.Add(this.bumpScaleHolder);
            this.bumpsTab.Controls.Add(this.bumpStrength);
            this.bumpsTab.Controls.Add(this.bumpStrengthLabel);
            this.bumpsTab.Controls.Add(this.listView1);
            componentResourceManager.ApplyResources(this.bumpsTab, "bumpsTab");
            this.bumpsTab.Name = "bumpsTab";
            this.bumpsTab.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.bumpScaleHolder, "bumpScaleHolder");
            this.bumpScaleHolder.Name = "bumpScaleHolder";
            this.bumpScaleHolder.TabStop = false;
            this.bumpStrength.DecimalPlaces = 3;
            this.bumpStrength.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.bumpStrength, "bumpStrength");
            this.bumpStrength.Name = "bumpStrength";
            this.bumpStrength.ValueChanged += this.bumpStrength_ValueChanged;
            componentResourceManager.ApplyResources(this.bumpStrengthLabel, "bumpStrengthLabel");
            this.bumpStrengthLabel.Name = "bumpStrengthLabel";
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new ColumnHeader[]
            {
                this.Pattern
            });
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new ListViewItem[]
            {
                (ListViewItem)componentResourceManager.GetObject("listView1.Items"),
                (ListViewItem)componentResourceManager.GetObject("listView1.Items1"),
                (ListViewItem)componentResourceManager.GetObject("listView1.Items2"),
                (ListViewItem)componentResourceManager.GetObject("listView1.Items3"),
                (ListViewItem)componentResourceManager.GetObject("listView1.Items4")
            });
            componentResourceManager.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.ItemChecked += this.listView1_ItemChecked;
            this.listView1.SelectedIndexChanged += this.listView1_SelectedIndexChanged;
            componentResourceManager.ApplyResources(this.Pattern, "Pattern");
            this.nodeTabStd.Controls.Add(this.scalePlaceholder);
            this.nodeTabStd.Controls.Add(this.absCheck);
            this.nodeTabStd.Controls.Add(this.veneer);
            this.nodeTabStd.Controls.Add(this.turbulence);
            this.nodeTabStd.Controls.Add(this.Bump);
            this.nodeTabStd.Controls.Add(this.blend);
            this.nodeTabStd.Controls.Add(this.proportion);
            this.nodeTabStd.Controls.Add(this.octaves);
            this.nodeTabStd.Controls.Add(this.turbSlider);
            this.nodeTabStd.Controls.Add(this.bumpSlider);
            this.nodeTabStd.Controls.Add(this.blendSlider);
            this.nodeTabStd.Controls.Add(this.label20);
            this.nodeTabStd.Controls.Add(this.label24);
            this.nodeTabStd.Controls.Add(this.label19);
            this.nodeTabStd.Controls.Add(this.label18);
            this.nodeTabStd.Controls.Add(this.proportionSlider);
            this.nodeTabStd.Controls.Add(this.label5);
            componentResourceManager.ApplyResources(this.nodeTabStd, "nodeTabStd");
            this.nodeTabStd.Name = "nodeTabStd";
            this.nodeTabStd.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.scalePlaceholder, "scalePlaceholder");
            this.scalePlaceholder.Name = "scalePlaceholder";
            this.scalePlaceholder.TabStop = false;
            componentResourceManager.ApplyResources(this.absCheck, "absCheck");
            this.absCheck.Name = "absCheck";
            this.absCheck.UseVisualStyleBackColor = true;
            this.absCheck.CheckedChanged += this.absCheck_CheckedChanged;
            componentResourceManager.ApplyResources(this.veneer, "veneer");
            this.veneer.Name = "veneer";
            this.veneer.UseVisualStyleBackColor = true;
            this.veneer.CheckedChanged += this.veneer_CheckedChanged;
            this.turbulence.DecimalPlaces = 3;
            this.turbulence.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.turbulence, "turbulence");
            this.turbulence.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.turbulence.Name = "turbulence";
            this.turbulence.ValueChanged += this.turbulence_ValueChanged;
            this.Bump.DecimalPlaces = 3;
            this.Bump.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.Bump, "Bump");
            this.Bump.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.Bump.Name = "Bump";
            this.Bump.ValueChanged += this.Bump_ValueChanged;
            this.blend.DecimalPlaces = 3;
            this.blend.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.blend, "blend");
            this.blend.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.blend.Name = "blend";
            this.blend.ValueChanged += this.blend_ValueChanged;
            this.proportion.DecimalPlaces = 3;
            this.proportion.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.proportion, "proportion");
            this.proportion.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.proportion.Name = "proportion";
            this.proportion.ValueChanged += this.proportion_ValueChanged;
            componentResourceManager.ApplyResources(this.octaves, "octaves");
            this.octaves.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.octaves.Name = "octaves";
            this.octaves.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.octaves.ValueChanged += this.octaves_ValueChanged;
            componentResourceManager.ApplyResources(this.turbSlider, "turbSlider");
            this.turbSlider.LargeChange = 10;
            this.turbSlider.Maximum = 200;
            this.turbSlider.Name = "turbSlider";
            this.turbSlider.TickFrequency = 20;
            this.turbSlider.Scroll += this.turbSlider_Scroll;
            componentResourceManager.ApplyResources(this.bumpSlider, "bumpSlider");
            this.bumpSlider.LargeChange = 10;
            this.bumpSlider.Maximum = 200;
            this.bumpSlider.Name = "bumpSlider";
            this.bumpSlider.TickFrequency = 20;
            this.bumpSlider.Scroll += this.bumpSlider_Scroll;
            componentResourceManager.ApplyResources(this.blendSlider, "blendSlider");
            this.blendSlider.LargeChange = 10;
            this.blendSlider.Maximum = 100;
            this.blendSlider.Name = "blendSlider";
            this.blendSlider.TickFrequency = 10;
            this.blendSlider.Scroll += this.blendSlider_Scroll;
            componentResourceManager.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            componentResourceManager.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            componentResourceManager.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            componentResourceManager.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            componentResourceManager.ApplyResources(this.proportionSlider, "proportionSlider");
            this.proportionSlider.LargeChange = 10;
            this.proportionSlider.Maximum = 100;
            this.proportionSlider.Name = "proportionSlider";
            this.proportionSlider.TickFrequency = 10;
            this.proportionSlider.Scroll += this.proportionSlider_Scroll;
            componentResourceManager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.angularTab.Controls.Add(this.label27);
            this.angularTab.Controls.Add(this.label25);
            this.angularTab.Controls.Add(this.label26);
            this.angularTab.Controls.Add(this.exponent);
            this.angularTab.Controls.Add(this.stopAngle);
            this.angularTab.Controls.Add(this.startAngle);
            componentResourceManager.ApplyResources(this.angularTab, "angularTab");
            this.angularTab.Name = "angularTab";
            this.angularTab.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            componentResourceManager.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            componentResourceManager.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.exponent.DecimalPlaces = 3;
            this.exponent.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.exponent, "exponent");
            this.exponent.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.exponent.Name = "exponent";
            this.exponent.ValueChanged += this.exponent_ValueChanged;
            this.stopAngle.DecimalPlaces = 2;
            componentResourceManager.ApplyResources(this.stopAngle, "stopAngle");
            this.stopAngle.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.stopAngle.Name = "stopAngle";
            this.stopAngle.Value = new decimal(new int[] { 90, 0, 0, 0 });
            this.stopAngle.ValueChanged += this.stopAngle_ValueChanged;
            this.startAngle.DecimalPlaces = 2;
            componentResourceManager.ApplyResources(this.startAngle, "startAngle");
            this.startAngle.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.startAngle.Name = "startAngle";
            this.startAngle.ValueChanged += this.startAngle_ValueChanged;
            this.tileTab.Controls.Add(this.tileBump);
            this.tileTab.Controls.Add(this.label43);
            this.tileTab.Controls.Add(this.tileOffset);
            this.tileTab.Controls.Add(this.label1);
            this.tileTab.Controls.Add(this.groupBox5);
            this.tileTab.Controls.Add(this.jointSizeHolder);
            this.tileTab.Controls.Add(this.tileSizeHolder);
            componentResourceManager.ApplyResources(this.tileTab, "tileTab");
            this.tileTab.Name = "tileTab";
            this.tileTab.UseVisualStyleBackColor = true;
            this.tileBump.DecimalPlaces = 3;
            this.tileBump.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.tileBump, "tileBump");
            this.tileBump.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.tileBump.Name = "tileBump";
            this.tileBump.ValueChanged += this.tileBump_ValueChanged;
            componentResourceManager.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            this.tileOffset.DecimalPlaces = 3;
            this.tileOffset.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.tileOffset, "tileOffset");
            this.tileOffset.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.tileOffset.Name = "tileOffset";
            this.tileOffset.ValueChanged += this.tileOffset_ValueChanged;
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.groupBox5.Controls.Add(this.varZ);
            this.groupBox5.Controls.Add(this.varB);
            this.groupBox5.Controls.Add(this.label46);
            this.groupBox5.Controls.Add(this.label39);
            this.groupBox5.Controls.Add(this.varY);
            this.groupBox5.Controls.Add(this.varG);
            this.groupBox5.Controls.Add(this.label45);
            this.groupBox5.Controls.Add(this.label38);
            this.groupBox5.Controls.Add(this.varX);
            this.groupBox5.Controls.Add(this.label44);
            this.groupBox5.Controls.Add(this.varR);
            this.groupBox5.Controls.Add(this.label6);
            componentResourceManager.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.varZ.DecimalPlaces = 3;
            this.varZ.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.varZ, "varZ");
            this.varZ.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.varZ.Name = "varZ";
            this.varZ.ValueChanged += this.varZ_ValueChanged;
            this.varB.DecimalPlaces = 3;
            this.varB.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.varB, "varB");
            this.varB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.varB.Name = "varB";
            this.varB.ValueChanged += this.varB_ValueChanged;
            componentResourceManager.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            componentResourceManager.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            this.varY.DecimalPlaces = 3;
            this.varY.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.varY, "varY");
            this.varY.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.varY.Name = "varY";
            this.varY.ValueChanged += this.varY_ValueChanged;
            this.varG.DecimalPlaces = 3;
            this.varG.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.varG, "varG");
            this.varG.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.varG.Name = "varG";
            this.varG.ValueChanged += this.varG_ValueChanged;
            componentResourceManager.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            componentResourceManager.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            this.varX.DecimalPlaces = 3;
            this.varX.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.varX, "varX");
            this.varX.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.varX.Name = "varX";
            this.varX.ValueChanged += this.varX_ValueChanged;
            componentResourceManager.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            this.varR.DecimalPlaces = 3;
            this.varR.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.varR, "varR");
            this.varR.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.varR.Name = "varR";
            this.varR.ValueChanged += this.varR_ValueChanged;
            componentResourceManager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            componentResourceManager.ApplyResources(this.jointSizeHolder, "jointSizeHolder");
            this.jointSizeHolder.Name = "jointSizeHolder";
            this.jointSizeHolder.TabStop = false;
            componentResourceManager.ApplyResources(this.tileSizeHolder, "tileSizeHolder");
            this.tileSizeHolder.Name = "tileSizeHolder";
            this.tileSizeHolder.TabStop = false;
            this.blendTab.Controls.Add(this.blendBump);
            this.blendTab.Controls.Add(this.label28);
            this.blendTab.Controls.Add(this.blendTileHolder);
            this.blendTab.Controls.Add(this.blendImage);
            this.blendTab.Controls.Add(this.blendReverse);
            this.blendTab.Controls.Add(this.blendUseAlpha);
            this.blendTab.Controls.Add(this.blendMirrorTiles);
            this.blendTab.Controls.Add(this.useImage);
            this.blendTab.Controls.Add(this.blendBlend);
            this.blendTab.Controls.Add(this.blendBlendSlider);
            this.blendTab.Controls.Add(this.label47);
            componentResourceManager.ApplyResources(this.blendTab, "blendTab");
            this.blendTab.Name = "blendTab";
            this.blendTab.UseVisualStyleBackColor = true;
            this.blendBump.DecimalPlaces = 3;
            this.blendBump.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.blendBump, "blendBump");
            this.blendBump.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.blendBump.Name = "blendBump";
            this.blendBump.ValueChanged += this.blendBump_ValueChanged;
            componentResourceManager.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            componentResourceManager.ApplyResources(this.blendTileHolder, "blendTileHolder");
            this.blendTileHolder.Name = "blendTileHolder";
            this.blendTileHolder.TabStop = false;
            this.blendImage.BackColor = Color.WhiteSmoke;
            this.blendImage.ContextMenuStrip = this.contextMenuStrip3;
            componentResourceManager.ApplyResources(this.blendImage, "blendImage");
            this.blendImage.Name = "blendImage";
            this.blendImage.TabStop = false;
            this.blendImage.Click += this.blendImage_Click;
            this.contextMenuStrip3.Items.AddRange(new ToolStripItem[]
            {
                this.blendLinkedAndEmbedded,
                this.blendLinked,
                this.blendEmbedded
            });
            this.contextMenuStrip3.Name = "contextMenuStrip2";
            componentResourceManager.ApplyResources(this.contextMenuStrip3, "contextMenuStrip3");
            this.contextMenuStrip3.Opening += this.contextMenuStrip3_Opening;
            this.blendLinkedAndEmbedded.Name = "blendLinkedAndEmbedded";
            componentResourceManager.ApplyResources(this.blendLinkedAndEmbedded, "blendLinkedAndEmbedded");
            this.blendLinkedAndEmbedded.Click += this.blendLinkedAndEmbedded_Click;
            this.blendLinked.Name = "blendLinked";
            componentResourceManager.ApplyResources(this.blendLinked, "blendLinked");
            this.blendLinked.Click += this.blendLinked_Click;
            this.blendEmbedded.Name = "blendEmbedded";
            componentResourceManager.ApplyResources(this.blendEmbedded, "blendEmbedded");
            this.blendEmbedded.Click += this.blendEmbedded_Click;
            componentResourceManager.ApplyResources(this.blendReverse, "blendReverse");
            this.blendReverse.Name = "blendReverse";
            this.blendReverse.UseVisualStyleBackColor = true;
            this.blendReverse.CheckedChanged += this.blendReverse_CheckedChanged;
            componentResourceManager.ApplyResources(this.blendUseAlpha, "blendUseAlpha");
            this.blendUseAlpha.Name = "blendUseAlpha";
            this.blendUseAlpha.UseVisualStyleBackColor = true;
            this.blendUseAlpha.CheckedChanged += this.blendUseAlpha_CheckedChanged;
            componentResourceManager.ApplyResources(this.blendMirrorTiles, "blendMirrorTiles");
            this.blendMirrorTiles.Name = "blendMirrorTiles";
            this.blendMirrorTiles.UseVisualStyleBackColor = true;
            this.blendMirrorTiles.CheckedChanged += this.blendMirrorTiles_CheckedChanged;
            componentResourceManager.ApplyResources(this.useImage, "useImage");
            this.useImage.Name = "useImage";
            this.useImage.UseVisualStyleBackColor = true;
            this.useImage.CheckedChanged += this.useImage_CheckedChanged;
            this.blendBlend.DecimalPlaces = 3;
            this.blendBlend.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.blendBlend, "blendBlend");
            this.blendBlend.Name = "blendBlend";
            this.blendBlend.ValueChanged += this.blendBlend_ValueChanged;
            componentResourceManager.ApplyResources(this.blendBlendSlider, "blendBlendSlider");
            this.blendBlendSlider.LargeChange = 10;
            this.blendBlendSlider.Maximum = 100;
            this.blendBlendSlider.Name = "blendBlendSlider";
            this.blendBlendSlider.TickFrequency = 10;
            this.blendBlendSlider.Scroll += this.blendBlendSlider_Scroll;
            componentResourceManager.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.newToolStripMenuItem,
                this.removeToolStripMenuItem,
                this.loadToolStripMenuItem,
                this.saveToolStripMenuItem,
                this.matchSiblingToolStripMenuItem
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            componentResourceManager.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += this.contextMenuStrip1_Opening;
            this.newToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.marbleToolStripMenuItem,
                this.graniteMenuItem1,
                this.woodStripMenuItem2,
                this.blendStripMenuItem3,
                this.angularStripMenuItem4,
                this.tileStripMenuItem5,
                this.fractalToolStripMenuItem
            });
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            componentResourceManager.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.marbleToolStripMenuItem.Name = "marbleToolStripMenuItem";
            componentResourceManager.ApplyResources(this.marbleToolStripMenuItem, "marbleToolStripMenuItem");
            this.marbleToolStripMenuItem.Click += this.marbleToolStripMenuItem_Click;
            this.graniteMenuItem1.Name = "graniteMenuItem1";
            componentResourceManager.ApplyResources(this.graniteMenuItem1, "graniteMenuItem1");
            this.graniteMenuItem1.Click += this.graniteMenuItem1_Click;
            this.woodStripMenuItem2.Name = "woodStripMenuItem2";
            componentResourceManager.ApplyResources(this.woodStripMenuItem2, "woodStripMenuItem2");
            this.woodStripMenuItem2.Click += this.woodStripMenuItem2_Click;
            this.blendStripMenuItem3.Name = "blendStripMenuItem3";
            componentResourceManager.ApplyResources(this.blendStripMenuItem3, "blendStripMenuItem3");
            this.blendStripMenuItem3.Click += this.blendStripMenuItem3_Click;
            this.angularStripMenuItem4.Name = "angularStripMenuItem4";
            componentResourceManager.ApplyResources(this.angularStripMenuItem4, "angularStripMenuItem4");
            this.angularStripMenuItem4.Click += this.angularStripMenuItem4_Click;
            this.tileStripMenuItem5.Name = "tileStripMenuItem5";
            componentResourceManager.ApplyResources(this.tileStripMenuItem5, "tileStripMenuItem5");
            this.tileStripMenuItem5.Click += this.tileStripMenuItem5_Click;
            this.fractalToolStripMenuItem.Name = "fractalToolStripMenuItem";
            componentResourceManager.ApplyResources(this.fractalToolStripMenuItem, "fractalToolStripMenuItem");
            this.fractalToolStripMenuItem.Click += this.fractalToolStripMenuItem_Click;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            componentResourceManager.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Click += this.removeToolStripMenuItem_Click;
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            componentResourceManager.ApplyResources(this.loadToolStripMenuItem, "loadToolStripMenuItem");
            this.loadToolStripMenuItem.Click += this.loadToolStripMenuItem_Click;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            componentResourceManager.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += this.saveToolStripMenuItem_Click;
            this.matchSiblingToolStripMenuItem.Name = "matchSiblingToolStripMenuItem";
            componentResourceManager.ApplyResources(this.matchSiblingToolStripMenuItem, "matchSiblingToolStripMenuItem");
            this.matchSiblingToolStripMenuItem.Click += this.matchSiblingToolStripMenuItem_Click;
            this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unlocked.png");
            this.imageList1.Images.SetKeyName(1, "locked.png");
            componentResourceManager.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new TreeNode[]
            {
                (TreeNode)componentResourceManager.GetObject("treeView1.Nodes")
            });
            this.treeView1.ShowPlusMinus = false;
            this.treeView1.AfterSelect += this.treeView1_AfterSelect;
            componentResourceManager.ApplyResources(this.PreviewPlaceHolder, "PreviewPlaceHolder");
            this.PreviewPlaceHolder.Name = "PreviewPlaceHolder";
            this.PreviewPlaceHolder.TabStop = false;
            this.PreviewPlaceHolder.Click += this.PreviewPlaceHolder_Click;
            componentResourceManager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            componentResourceManager.ApplyResources(this.nameEdit, "nameEdit");
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.TextChanged += this.nameEdit_TextChanged;
            componentResourceManager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.button4.DialogResult = DialogResult.Cancel;
            componentResourceManager.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.okButton.DialogResult = DialogResult.OK;
            componentResourceManager.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += this.okButton_Click;
            this.Template.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Template.FormattingEnabled = true;
            this.Template.Items.AddRange(new object[]
            {
                componentResourceManager.GetString("Template.Items"),
                componentResourceManager.GetString("Template.Items1"),
                componentResourceManager.GetString("Template.Items2"),
                componentResourceManager.GetString("Template.Items3"),
                componentResourceManager.GetString("Template.Items4"),
                componentResourceManager.GetString("Template.Items5"),
                componentResourceManager.GetString("Template.Items6"),
                componentResourceManager.GetString("Template.Items7"),
                componentResourceManager.GetString("Template.Items8"),
                componentResourceManager.GetString("Template.Items9")
            });
            componentResourceManager.ApplyResources(this.Template, "Template");
            this.Template.Name = "Template";
            this.Template.SelectedIndexChanged += this.Template_SelectedIndexChanged;
            componentResourceManager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.windowShadeImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("windowShadeImages.ImageStream");
            this.windowShadeImages.TransparentColor = Color.Transparent;
            this.windowShadeImages.Images.SetKeyName(0, "Expand.png");
            this.windowShadeImages.Images.SetKeyName(1, "Collapse.png");
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Controls.Add(this.treeView1);
            componentResourceManager.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new ToolStripItem[]
            {
                this.addProc,
                this.removeProc
            });
            componentResourceManager.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            this.addProc.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.addProc.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.marbleToolStripMenuItem1,
                this.graniteToolStripMenuItem,
                this.woodToolStripMenuItem,
                this.blendToolStripMenuItem,
                this.angularBlendToolStripMenuItem,
                this.tileToolStripMenuItem,
                this.fractalToolStripMenuItem1
            });
            componentResourceManager.ApplyResources(this.addProc, "addProc");
            this.addProc.Name = "addProc";
            this.marbleToolStripMenuItem1.Name = "marbleToolStripMenuItem1";
            componentResourceManager.ApplyResources(this.marbleToolStripMenuItem1, "marbleToolStripMenuItem1");
            this.marbleToolStripMenuItem1.Click += this.marbleToolStripMenuItem_Click;
            this.graniteToolStripMenuItem.Name = "graniteToolStripMenuItem";
            componentResourceManager.ApplyResources(this.graniteToolStripMenuItem, "graniteToolStripMenuItem");
            this.graniteToolStripMenuItem.Click += this.graniteMenuItem1_Click;
            this.woodToolStripMenuItem.Name = "woodToolStripMenuItem";
            componentResourceManager.ApplyResources(this.woodToolStripMenuItem, "woodToolStripMenuItem");
            this.woodToolStripMenuItem.Click += this.woodStripMenuItem2_Click;
            this.blendToolStripMenuItem.Name = "blendToolStripMenuItem";
            componentResourceManager.ApplyResources(this.blendToolStripMenuItem, "blendToolStripMenuItem");
            this.blendToolStripMenuItem.Click += this.blendStripMenuItem3_Click;
            this.angularBlendToolStripMenuItem.Name = "angularBlendToolStripMenuItem";
            componentResourceManager.ApplyResources(this.angularBlendToolStripMenuItem, "angularBlendToolStripMenuItem");
            this.angularBlendToolStripMenuItem.Click += this.angularStripMenuItem4_Click;
            this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
            componentResourceManager.ApplyResources(this.tileToolStripMenuItem, "tileToolStripMenuItem");
            this.tileToolStripMenuItem.Click += this.tileStripMenuItem5_Click;
            this.fractalToolStripMenuItem1.Name = "fractalToolStripMenuItem1";
            componentResourceManager.ApplyResources(this.fractalToolStripMenuItem1, "fractalToolStripMenuItem1");
            this.fractalToolStripMenuItem1.Click += this.fractalToolStripMenuItem_Click;
            this.removeProc.DisplayStyle = ToolStripItemDisplayStyle.Image;
            componentResourceManager.ApplyResources(this.removeProc, "removeProc");
            this.removeProc.Name = "removeProc";
            this.removeProc.Click += this.removeToolStripMenuItem_Click;
            componentResourceManager.ApplyResources(this.openFileDialog2, "openFileDialog2");
            this.openFileDialog2.Multiselect = true;
            this.openFileDialog2.RestoreDirectory = true;
            componentResourceManager.ApplyResources(this.openFileDialog3, "openFileDialog3");
            this.openFileDialog3.RestoreDirectory = true;
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            componentResourceManager.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            this.timer1.Tick += this.timer1_Tick;
            componentResourceManager.ApplyResources(this.ReflectiveCaustics, "ReflectiveCaustics");
            this.ReflectiveCaustics.Name = "ReflectiveCaustics";
            this.ReflectiveCaustics.UseVisualStyleBackColor = true;
            this.ReflectiveCaustics.CheckedChanged += this.ReflectiveCaustics_CheckedChanged;
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.Template);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.nameEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.PreviewPlaceHolder);
            this.Controls.Add(this.tabControl1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "_MEAdvanced";
            base.Load += this._MEAdvanced_Load;
            base.Shown += this._MEAdvanced_Shown;
            this.tabControl1.ResumeLayout(false);
            this.mainTab.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)this.colorControlHolder).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.Fresnel).EndInit();
            ((ISupportInitialize)this.Sharpness).EndInit();
            ((ISupportInitialize)this.highlightSat).EndInit();
            ((ISupportInitialize)this.specIntensity).EndInit();
            ((ISupportInitialize)this.fresnelSlider).EndInit();
            ((ISupportInitialize)this.highlightSatSlider).EndInit();
            ((ISupportInitialize)this.sharpnessSlider).EndInit();
            ((ISupportInitialize)this.specIntensitySlider).EndInit();
            this.transTab.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((ISupportInitialize)this.directionSlider).EndInit();
            ((ISupportInitialize)this.scatteringSlider).EndInit();
            ((ISupportInitialize)this.absorptionSlider).EndInit();
            ((ISupportInitialize)this.scatteringDirection).EndInit();
            ((ISupportInitialize)this.scattering).EndInit();
            ((ISupportInitialize)this.attenuation).EndInit();
            ((ISupportInitialize)this.glow).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize)this.translucencySlider).EndInit();
            ((ISupportInitialize)this.translucency).EndInit();
            ((ISupportInitialize)this.dispersion).EndInit();
            ((ISupportInitialize)this.dispersionSlider).EndInit();
            ((ISupportInitialize)this.saturation).EndInit();
            ((ISupportInitialize)this.fresnelD).EndInit();
            ((ISupportInitialize)this.Roughness).EndInit();
            ((ISupportInitialize)this.saturationSlider).EndInit();
            ((ISupportInitialize)this.fresnelDSlider).EndInit();
            ((ISupportInitialize)this.roughnessSlider).EndInit();
            ((ISupportInitialize)this.glowSlider).EndInit();
            ((ISupportInitialize)this.ior).EndInit();
            ((ISupportInitialize)this.transparencySlider).EndInit();
            ((ISupportInitialize)this.transparency).EndInit();
            ((ISupportInitialize)this.iorSlider).EndInit();
            this.textureTab.ResumeLayout(false);
            this.textureTab.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.texTabMain.ResumeLayout(false);
            this.texTabMain.PerformLayout();
            ((ISupportInitialize)this.texTileSizeHolder).EndInit();
            ((ISupportInitialize)this.mapStrength).EndInit();
            ((ISupportInitialize)this.zOffset).EndInit();
            ((ISupportInitialize)this.mapBump).EndInit();
            this.texTabMasking.ResumeLayout(false);
            ((ISupportInitialize)this.maskSensitivity).EndInit();
            ((ISupportInitialize)this.maskBlur).EndInit();
            this.texTabComponents.ResumeLayout(false);
            this.texTabComponents.PerformLayout();
            this.texTabOrientation.ResumeLayout(false);
            ((ISupportInitialize)this.texOffsetY).EndInit();
            ((ISupportInitialize)this.textOffsetX).EndInit();
            ((ISupportInitialize)this.texRotation).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.lightingTab.ResumeLayout(false);
            this.lightingTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.Output).EndInit();
            ((ISupportInitialize)this.Luminance).EndInit();
            this.bumpsTab.ResumeLayout(false);
            ((ISupportInitialize)this.bumpScaleHolder).EndInit();
            ((ISupportInitialize)this.bumpStrength).EndInit();
            this.nodeTabStd.ResumeLayout(false);
            ((ISupportInitialize)this.scalePlaceholder).EndInit();
            ((ISupportInitialize)this.turbulence).EndInit();
            ((ISupportInitialize)this.Bump).EndInit();
            ((ISupportInitialize)this.blend).EndInit();
            ((ISupportInitialize)this.proportion).EndInit();
            ((ISupportInitialize)this.octaves).EndInit();
            ((ISupportInitialize)this.turbSlider).EndInit();
            ((ISupportInitialize)this.bumpSlider).EndInit();
            ((ISupportInitialize)this.blendSlider).EndInit();
            ((ISupportInitialize)this.proportionSlider).EndInit();
            this.angularTab.ResumeLayout(false);
            ((ISupportInitialize)this.exponent).EndInit();
            ((ISupportInitialize)this.stopAngle).EndInit();
            ((ISupportInitialize)this.startAngle).EndInit();
            this.tileTab.ResumeLayout(false);
            ((ISupportInitialize)this.tileBump).EndInit();
            ((ISupportInitialize)this.tileOffset).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((ISupportInitialize)this.varZ).EndInit();
            ((ISupportInitialize)this.varB).EndInit();
            ((ISupportInitialize)this.varY).EndInit();
            ((ISupportInitialize)this.varG).EndInit();
            ((ISupportInitialize)this.varX).EndInit();
            ((ISupportInitialize)this.varR).EndInit();
            ((ISupportInitialize)this.jointSizeHolder).EndInit();
            ((ISupportInitialize)this.tileSizeHolder).EndInit();
            this.blendTab.ResumeLayout(false);
            this.blendTab.PerformLayout();
            ((ISupportInitialize)this.blendBump).EndInit();
            ((ISupportInitialize)this.blendTileHolder).EndInit();
            ((ISupportInitialize)this.blendImage).EndInit();
            this.contextMenuStrip3.ResumeLayout(false);
            ((ISupportInitialize)this.blendBlend).EndInit();
            ((ISupportInitialize)this.blendBlendSlider).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)this.PreviewPlaceHolder).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((ISupportInitialize)this.numericUpDown1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Keeps the preview and the six scale controls on the same unit factor. Call it after
        /// construction, because those controls only exist once the constructor has run.
        /// </summary>
        public void SetToMeters(float toMeters)
        {
            this.m_ToMeters = toMeters;
            this.m_pPreview.m_ToMeters = this.m_ToMeters;
            this.scaleControl.SetToMeters(this.m_ToMeters);
            this.bumpScale.SetToMeters(this.m_ToMeters);
            this.tileScale.SetToMeters(this.m_ToMeters);
            this.jointScale.SetToMeters(this.m_ToMeters);
            this.texTileSize.SetToMeters(this.m_ToMeters);
            this.blendTileSize.SetToMeters(this.m_ToMeters);
        }

        /// <summary>
        /// Stores the pointer and calls Change on the preview only when bChange is nonzero. It
        /// passes 1 as the flag there, whereas edit handlers pass 0.
        /// </summary>
        public unsafe void SetMaterial(void* pMaterial, int bChange)
        {
            this.m_pMaterial = (CArMaterial*)pMaterial;
            if (bChange != 0 && this.m_pPreview != null)
            {
                this.m_pPreview.Change(this.m_pMaterial, 1);
            }
        }

        /// <summary>
        /// Returns the pointer stored by SetMaterial as an untyped pointer.
        /// </summary>
        public unsafe void* Material()
        {
            return this.m_pMaterial;
        }

        /// <summary>
        /// Asks Module1 to match the current node to a sibling. Type is 0 when the selected node is
        /// its parent's first child and 1 otherwise; for example, the second of two children gives
        /// 1. It expects a selected node that has a parent. The tree is rebuilt before the preview
        /// is told to change.
        /// </summary>
        private unsafe void matchSiblingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int num;
            if (this.treeView1.SelectedNode == this.treeView1.SelectedNode.Parent.Nodes[0])
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            int type = num;
            Module1.MaterialNodeMatchSibling(this.m_pMaterial, type);
            this.MakeTree();
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        /// <summary>
        /// Adds a node of the given type code to the material, then rebuilds the tree and refreshes
        /// the preview, in that order, so the tree shows the new node.
        /// </summary>
        private unsafe void NewTreeNode(int Type)
        {
            Module1.MaterialNodeCreate(this.m_pMaterial, Type, 0);
            this.MakeTree();
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        /// <summary>
        /// The New menu items and the addProc drop-down both route here. Type codes are: marble 0,
        /// granite 1, wood 2, tile 3, blend 5, angular 7, fractal 11.
        /// </summary>
        private void marbleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.NewTreeNode(0);
        }

        private void graniteMenuItem1_Click(object sender, EventArgs e)
        {
            this.NewTreeNode(1);
        }

        private void woodStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.NewTreeNode(2);
        }

        private void blendStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.NewTreeNode(5);
        }

        private void angularStripMenuItem4_Click(object sender, EventArgs e)
        {
            this.NewTreeNode(7);
        }

        private void tileStripMenuItem5_Click(object sender, EventArgs e)
        {
            this.NewTreeNode(3);
        }

        private void fractalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.NewTreeNode(11);
        }

        /// <summary>
        /// Takes a thumbnail from the preview; since okButton has DialogResult.OK, the form then
        /// closes with that result.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.m_pPreview.GetThumbnail();
        }

        /// <summary>
        /// True when MaterialNodeGetType returns 0, 1 or 2, the codes NewTreeNode uses for marble,
        /// granite and wood; for example, 3 (tile) gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool IsOrganicFractal()
        {
            int num = Module1.MaterialNodeGetType(this.m_pMaterial);
            int num2;
            if (num >= 0 && num <= 2)
            {
                num2 = 1;
            }
            else
            {
                num2 = 0;
            }
            return num2 != 0;
        }

        /// <summary>
        /// True only for type code 11, the one the fractal menu items create.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool IsFractal()
        {
            return Module1.MaterialNodeGetType(this.m_pMaterial) == 11;
        }

        /// <summary>
        /// Each slider handler here maps the integer position to the paired NumericUpDown, usually
        /// as position / 100; for example, 37 gives 0.37. Setting Value raises that control's
        /// ValueChanged handler, which writes the material.
        /// </summary>
        private void proportionSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.proportion.Value = (decimal)(this.proportionSlider.Value / 100.0);
            }
        }

        private void blendSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.blend.Value = (decimal)(this.blendSlider.Value / 100.0);
            }
        }

        /// <summary>
        /// Offset mapping: position 0..200 becomes -1..1, so 150 gives 0.5 and 0 gives -1.0, valid
        /// only because the constructor lowered Bump's minimum to -1.
        /// </summary>
        private void bumpSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.Bump.Value = (decimal)(this.bumpSlider.Value / 100.0 - 1.0);
            }
        }

        /// <summary>
        /// Divides by 200 instead of 100, so the slider's 0..200 range fills turbulence's 0..1; 100
        /// gives 0.5.
        /// </summary>
        private void turbSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.turbulence.Value = (decimal)(this.turbSlider.Value / 200.0);
            }
        }

        private void specIntensitySlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.specIntensity.Value = (decimal)(this.specIntensitySlider.Value / 100.0);
            }
        }

        private void sharpnessSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.Sharpness.Value = (decimal)(this.sharpnessSlider.Value / 100.0);
            }
        }

        private void fresnelSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.Fresnel.Value = (decimal)(this.fresnelSlider.Value / 100.0);
            }
        }

        /// <summary>
        /// Writes the value under "HighlightSaturation" and refreshes the preview. It then sets the
        /// slider from the value read back from the material, so the slider shows what was stored.
        /// m_bIgnore is raised around that write-back.
        /// </summary>
        private unsafe void highlightSat_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                decimal value = this.highlightSat.Value;
                Module1.MaterialSetFloat(this.m_pMaterial, "HighlightSaturation", (float)value);
                this.m_pPreview.Change(this.m_pMaterial, 0);
                this.m_bIgnore = 1;
                // Adds 0.5 before truncating so the position rounds to nearest: 0.375 gives 37.5 +
                // 0.5 = 38, while 0.374 gives 37.9, which truncates to 37.
                this.highlightSatSlider.Value = (int)((double)Module1.MaterialGetFloat(this.m_pMaterial, "HighlightSaturation", 1f) * 100.0 + 0.5);
                this.m_bIgnore = 0;
            }
        }

        private void highlightSatSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.highlightSat.Value = (decimal)(this.highlightSatSlider.Value / 100.0);
            }
        }

        /// <summary>
        /// A new bump pattern selection reloads the bump controls through InitBumpControls(0).
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.InitBumpControls(0);
            }
        }

        private void transparencySlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.transparency.Value = (decimal)(this.transparencySlider.Value / 100.0);
            }
        }

        /// <summary>
        /// Position 100..300 maps to 1.00..3.00, which matches the ior control's 1..3 range; 150
        /// gives 1.5.
        /// </summary>
        private void iorSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.ior.Value = (decimal)(this.iorSlider.Value / 100.0);
            }
        }

        private void roughnessSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.Roughness.Value = (decimal)(this.roughnessSlider.Value / 100.0);
            }
        }

        /// <summary>
        /// Wired to ValueChanged, not Scroll, so this also runs when code sets the slider; the
        /// m_bIgnore test keeps that from writing back into translucency.
        /// </summary>
        private void translucencySlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.translucency.Value = (decimal)(this.translucencySlider.Value / 100.0);
            }
        }

        private void scatteringSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.scattering.Value = (decimal)(this.scatteringSlider.Value / 100.0);
            }
        }

        private void absorptionSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.attenuation.Value = (decimal)(this.absorptionSlider.Value / 100.0);
            }
        }

        /// <summary>
        /// Same offset as bumpSlider: 0..200 becomes -1..1, so 100 gives 0.0, relying on the
        /// constructor's -1 minimum for scatteringDirection.
        /// </summary>
        private void directionSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.scatteringDirection.Value = (decimal)(this.directionSlider.Value / 100.0 - 1.0);
            }
        }

        private void fresnelDSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.fresnelD.Value = (decimal)(this.fresnelDSlider.Value / 100.0);
            }
        }

        private void dispersionSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.dispersion.Value = (decimal)(this.dispersionSlider.Value / 100.0);
            }
        }

        private void saturationSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.saturation.Value = (decimal)(this.saturationSlider.Value / 100.0);
            }
        }

        private void glowSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                this.glow.Value = (decimal)(this.glowSlider.Value / 100.0);
            }
        }

        /// <summary>
        /// Only mask type 1 enables the color, blur and sensitivity controls; 0, 2 or any other
        /// value disables all three.
        /// </summary>
        private void EnableMaskingControls(int MaskType)
        {
            int num;
            if (MaskType == 1)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool flag = num != 0;
            this.maskColor.Enabled = flag;
            this.maskBlur.Enabled = flag;
            this.maskSensitivity.Enabled = flag;
        }

        /// <summary>
        /// Recomputes the map toolbar state. addMap stays enabled while there are fewer than 4
        /// maps; with 4 it is disabled. With no selection the detail tabs are hidden and map
        /// actions disabled. Otherwise moveUp is off for the first row and moveDown for the last,
        /// and InitTextureControls loads the selected map.
        /// </summary>
        private void mapList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                bool enabled;
                checked
                {
                    // checked makes the index arithmetic below throw on overflow instead of
                    // wrapping.
                    if (this.mapList.Items.Count < 4)
                    {
                        enabled = true;
                    }
                    else
                    {
                        enabled = false;
                    }
                    this.addMap.Enabled = enabled;
                    if (this.mapList.SelectedIndices.Count == 0)
                    {
                        this.tabControl2.Visible = false;
                        this.removeMap.Enabled = false;
                        this.linkedAndEmbeddedToolStripMenuItem.Enabled = false;
                        this.linkedToolStripMenuItem.Enabled = false;
                        this.embeddedToolStripMenuItem.Enabled = false;
                        this.moveUp.Enabled = false;
                        this.moveDown.Enabled = false;
                    }
                    else
                    {
                        this.tabControl2.Visible = true;
                        this.removeMap.Enabled = true;
                        if (this.mapList.SelectedIndices[0] != 0)
                        {
                            enabled = true;
                        }
                        else
                        {
                            enabled = false;
                        }
                        this.moveUp.Enabled = enabled;
                        if (this.mapList.SelectedIndices[0] != this.mapList.Items.Count - 1)
                        {
                            enabled = true;
                        }
                        else
                        {
                            enabled = false;
                        }
                        this.moveDown.Enabled = enabled;
                        this.linkedAndEmbeddedToolStripMenuItem.Enabled = true;
                        this.linkedToolStripMenuItem.Enabled = true;
                        this.embeddedToolStripMenuItem.Enabled = true;
                        this.InitTextureControls();
                    }
                }
            }
        }

        /// <summary>
        /// Expects a selected map not in row 0, which mapList_SelectedIndexChanged enforces by
        /// disabling the button. The new index is computed before InitMapList, while
        /// SelectedIndices still holds the old row.
        /// </summary>
        private unsafe void moveUp_Click(object sender, EventArgs e)
        {
            checked
            {
                this.SwapMap(this.mapList.SelectedIndices[0], this.mapList.SelectedIndices[0] - 1);
                int num = this.mapList.SelectedIndices[0] - 1;
                // Rebuilding the list and reselecting raise mapList_SelectedIndexChanged;
                // m_bIgnore makes it skip, so the button states are set by hand below.
                this.m_bIgnore = 1;
                this.InitMapList();
                this.mapList.SelectedIndices.Add(num);
                this.m_bIgnore = 0;
                // Example: moving row 2 of 4 up swaps rows 2 and 1 and selects 1; 1 > 0 keeps
                // moveUp enabled and 1 < 3 keeps moveDown enabled.
                if (num > 0)
                {
                    this.moveUp.Enabled = true;
                }
                else
                {
                    this.moveUp.Enabled = false;
                }
                if (num < this.mapList.Items.Count - 1)
                {
                    this.moveDown.Enabled = true;
                }
                else
                {
                    this.moveDown.Enabled = false;
                }
                this.m_pPreview.Change(this.m_pMaterial, 0);
            }
        }

        /// <summary>
        /// Mirror of moveUp_Click with SwapMap given (row + 1, row). Example: row 1 of 3 swaps with
        /// row 2 and selects 2; since 2 equals Count - 1, moveDown is disabled.
        /// </summary>
        private unsafe void moveDown_Click(object sender, EventArgs e)
        {
            checked
            {
                this.SwapMap(this.mapList.SelectedIndices[0] + 1, this.mapList.SelectedIndices[0]);
                int num = this.mapList.SelectedIndices[0] + 1;
                this.m_bIgnore = 1;
                this.InitMapList();
                this.mapList.SelectedIndices.Add(num);
                this.m_bIgnore = 0;
                if (num > 0)
                {
                    this.moveUp.Enabled = true;
                }
                else
                {
                    this.moveUp.Enabled = false;
                }
                if (num < this.mapList.Items.Count - 1)
                {
                    this.moveDown.Enabled = true;
                }
                else
                {
                    this.moveDown.Enabled = false;
                }
                this.m_pPreview.Change(this.m_pMaterial, 0);
            }
        }

        private void applyAllTileSize_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The preview is refreshed only when BlendGetMap returns nonzero; on zero it is left as
        /// is.
        /// </summary>
        private unsafe void blendImage_Click(object sender, EventArgs e)
        {
            if (this.BlendGetMap() != 0)
            {
                this.m_pPreview.Change(this.m_pMaterial, 0);
            }
        }

        private void PreviewPlaceHolder_Click(object sender, EventArgs e)
        {
        }

        private void texTileSizeHolder_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes 1 or 0 as a float under "Emitter" and marks the dialog dirty through m_bDirty;
        /// unlike most handlers here it does not call Change on the preview.
        /// </summary>
        private unsafe void Emitter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                int emit;
                if (this.Emitter.Checked)
                {
                    emit = 1;
                }
                else
                {
                    emit = 0;
                }
                Module1.MaterialSetFloat(this.m_pMaterial, "Emitter", emit);
                this.m_bDirty = 1;
            }
        }

        private void specifyOutput_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void specifyLuminance_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Output_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes 1 or 0 as a float under "ReflectiveCaustics" and then refreshes the preview.
        /// </summary>
        private unsafe void ReflectiveCaustics_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                int causticify;
                if (this.ReflectiveCaustics.Checked)
                {
                    causticify = 1;
                }
                else
                {
                    causticify = 0;
                }
                Module1.MaterialSetFloat(this.m_pMaterial, "ReflectiveCaustics", causticify);
                this.m_pPreview.Change(this.m_pMaterial, 0);
            }
        }

        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets this method's exception handling also see
        /// corrupted-state exceptions.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
            }
            else
            {
                // The finally block makes base.Dispose(true) run even if disposing the components
                // throws.
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
