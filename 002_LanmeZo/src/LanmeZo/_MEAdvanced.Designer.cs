using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Microsoft.VisualC;

namespace LanmeZo
{
public partial class _MEAdvanced: System.Windows.Forms.Form
{
	unsafe public CArMaterial *m_pMaterial=null;
	public _MEPreview m_pPreview=null;
	public float m_ToMeters=0;
	int m_bIgnore=0;
	int m_AutoEmbed=0;
	_MEScaleControl scaleControl;
	_MEScaleControl bumpScale;
	_MEScaleControl2d tileScale;
	_MEScaleControl2d jointScale;
	_MEScaleControl2d texTileSize;
	_MEScaleControl2d blendTileSize;
	ColorControl colorControl;
	public string m_pInitialDirectory=null;
	float m_TileX;
	float m_TileY;

	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage mainTab;
	private System.Windows.Forms.TabPage textureTab;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.CheckBox Glossy;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.TrackBar specIntensitySlider;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Button highlightColor;
	private System.Windows.Forms.TreeView treeView1;
	private System.Windows.Forms.PictureBox PreviewPlaceHolder;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TextBox nameEdit;
	private System.Windows.Forms.Label label3;
	public System.Windows.Forms.Button button4;
	public System.Windows.Forms.Button okButton;
	private System.Windows.Forms.ComboBox Template;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem marbleToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem graniteMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem woodStripMenuItem2;
	private System.Windows.Forms.ToolStripMenuItem blendStripMenuItem3;
	private System.Windows.Forms.ToolStripMenuItem angularStripMenuItem4;
	private System.Windows.Forms.ToolStripMenuItem tileStripMenuItem5;
	private System.Windows.Forms.TabPage bumpsTab;
	private System.Windows.Forms.TabPage nodeTabStd;
	private System.Windows.Forms.TrackBar turbSlider;
	private System.Windows.Forms.TrackBar blendSlider;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.TrackBar proportionSlider;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.CheckBox veneer;
	private System.Windows.Forms.NumericUpDown octaves;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.NumericUpDown turbulence;
	private System.Windows.Forms.NumericUpDown blend;
	private System.Windows.Forms.NumericUpDown proportion;
	private System.Windows.Forms.NumericUpDown Bump;
	private System.Windows.Forms.TrackBar bumpSlider;
	private System.Windows.Forms.Label label24;
	private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	private System.Windows.Forms.OpenFileDialog openFileDialog1;
	private System.Windows.Forms.ToolStripMenuItem matchSiblingToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem fractalToolStripMenuItem;
	private System.Windows.Forms.CheckBox absCheck;
	private System.Windows.Forms.ImageList imageList1;
	private System.Windows.Forms.NumericUpDown specIntensity;
	private System.Windows.Forms.NumericUpDown Fresnel;
	private System.Windows.Forms.NumericUpDown Sharpness;
	private System.Windows.Forms.TrackBar fresnelSlider;
	private System.Windows.Forms.TrackBar sharpnessSlider;
	private System.Windows.Forms.TabPage angularTab;
	private System.Windows.Forms.Label label27;
	private System.Windows.Forms.Label label25;
	private System.Windows.Forms.Label label26;
	private System.Windows.Forms.NumericUpDown exponent;
	private System.Windows.Forms.NumericUpDown stopAngle;
	private System.Windows.Forms.NumericUpDown startAngle;
	private System.Windows.Forms.ListView listView1;
	private System.Windows.Forms.ColumnHeader Pattern;
	private System.Windows.Forms.NumericUpDown bumpStrength;
	private System.Windows.Forms.Label bumpStrengthLabel;
	private System.Windows.Forms.PictureBox scalePlaceholder;
	private System.Windows.Forms.PictureBox bumpScaleHolder;
	private System.Windows.Forms.ListView mapList;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ToolStrip toolStrip1;
	private System.Windows.Forms.ImageList windowShadeImages;
	private System.Windows.Forms.ToolStripButton addMap;
	private System.Windows.Forms.ToolStripButton removeMap;
	private System.Windows.Forms.ToolStripButton moveUp;
	private System.Windows.Forms.ToolStripButton moveDown;
	private System.Windows.Forms.TabControl tabControl2;
	private System.Windows.Forms.TabPage transTab;
	private System.Windows.Forms.NumericUpDown glow;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.Label cd_per_m2;
	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.NumericUpDown saturation;
	private System.Windows.Forms.NumericUpDown attenuation;
	private System.Windows.Forms.NumericUpDown translucency;
	private System.Windows.Forms.NumericUpDown ior;
	private System.Windows.Forms.NumericUpDown transparency;
	private System.Windows.Forms.TrackBar transparencySlider;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.TabPage texTabMain;
	private System.Windows.Forms.TabPage texTabMasking;
	private System.Windows.Forms.TabPage texTabOrientation;
	private System.Windows.Forms.TabPage texTabComponents;
	private System.Windows.Forms.NumericUpDown texOffsetY;
	private System.Windows.Forms.NumericUpDown textOffsetX;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.NumericUpDown texRotation;
	private System.Windows.Forms.Label label22;
	private System.Windows.Forms.Label label23;
	private System.Windows.Forms.ComboBox mapType;
	private System.Windows.Forms.Label label30;
	private System.Windows.Forms.NumericUpDown mapStrength;
	private System.Windows.Forms.Label mapStrengthLabel;
	private System.Windows.Forms.NumericUpDown mapBump;
	private System.Windows.Forms.Label mapBumpLabel;
	private System.Windows.Forms.NumericUpDown maskSensitivity;
	private System.Windows.Forms.NumericUpDown maskBlur;
	private System.Windows.Forms.Label label34;
	private System.Windows.Forms.Label label35;
	private System.Windows.Forms.Label label36;
	private System.Windows.Forms.Label label37;
	private System.Windows.Forms.CheckBox reverseMask;
	private System.Windows.Forms.CheckBox transparentMask;
	private System.Windows.Forms.Button maskColor;
	private System.Windows.Forms.ComboBox maskType;
	private System.Windows.Forms.CheckBox transparentColorChannel;
	private System.Windows.Forms.CheckBox transparencyChannel;
	private System.Windows.Forms.CheckBox specularColorChannel;
	private System.Windows.Forms.CheckBox specularChannel;
	private System.Windows.Forms.CheckBox colorChannel;
	private System.Windows.Forms.GroupBox groupBox4;
	private System.Windows.Forms.PictureBox colorControlHolder;
	private System.Windows.Forms.ComboBox highLightType;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.TrackBar saturationSlider;
	private System.Windows.Forms.TrackBar attenuationSlider;
	private System.Windows.Forms.TrackBar translucencySlider;
	private System.Windows.Forms.TrackBar iorSlider;
	private System.Windows.Forms.NumericUpDown dispersion;
	private System.Windows.Forms.TrackBar dispersionSlider;
	private System.Windows.Forms.TrackBar glowSlider;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.ToolStrip toolStrip2;
	private System.Windows.Forms.ToolStripDropDownButton addProc;
	private System.Windows.Forms.ToolStripMenuItem marbleToolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem graniteToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem woodToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem blendToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem angularBlendToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem fractalToolStripMenuItem1;
	private System.Windows.Forms.ToolStripButton removeProc;
	private System.Windows.Forms.TabPage tileTab;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.GroupBox groupBox5;
	private System.Windows.Forms.PictureBox jointSizeHolder;
	private System.Windows.Forms.PictureBox tileSizeHolder;
	private System.Windows.Forms.NumericUpDown tileOffset;
	private System.Windows.Forms.NumericUpDown varB;
	private System.Windows.Forms.Label label39;
	private System.Windows.Forms.NumericUpDown varG;
	private System.Windows.Forms.Label label38;
	private System.Windows.Forms.NumericUpDown varR;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.NumericUpDown tileBump;
	private System.Windows.Forms.Label label43;
	private System.Windows.Forms.NumericUpDown varZ;
	private System.Windows.Forms.Label label46;
	private System.Windows.Forms.NumericUpDown varY;
	private System.Windows.Forms.Label label45;
	private System.Windows.Forms.NumericUpDown varX;
	private System.Windows.Forms.Label label44;
	private System.Windows.Forms.TabPage blendTab;
	private System.Windows.Forms.NumericUpDown blendBlend;
	private System.Windows.Forms.TrackBar blendBlendSlider;
	private System.Windows.Forms.Label label47;
	private System.Windows.Forms.PictureBox blendImage;
	private System.Windows.Forms.CheckBox useImage;
	private System.Windows.Forms.PictureBox blendTileHolder;
	private System.Windows.Forms.CheckBox blendReverse;
	private System.Windows.Forms.CheckBox blendUseAlpha;
	private System.Windows.Forms.CheckBox blendMirrorTiles;
	private System.Windows.Forms.ImageList imageList2;
	private System.Windows.Forms.OpenFileDialog openFileDialog2;
	private System.Windows.Forms.NumericUpDown zOffset;
	private System.Windows.Forms.Label zOffsetLabel;
	private System.Windows.Forms.PictureBox texTileSizeHolder;
	private System.Windows.Forms.CheckBox mirrorTiles;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
	private System.Windows.Forms.ToolStripMenuItem linkedAndEmbeddedToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem linkedToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem embeddedToolStripMenuItem;
	private System.Windows.Forms.CheckBox invertChannels;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
	private System.Windows.Forms.ToolStripMenuItem blendLinkedAndEmbedded;
	private System.Windows.Forms.ToolStripMenuItem blendLinked;
	private System.Windows.Forms.ToolStripMenuItem blendEmbedded;
	private System.Windows.Forms.Button tileSizeApplyAll;
	private System.Windows.Forms.OpenFileDialog openFileDialog3;
	private System.Windows.Forms.NumericUpDown blendBump;
	private System.Windows.Forms.Label label28;
	private System.Windows.Forms.Button imageButton;
	private System.Windows.Forms.CheckBox NoDaylightPortal;
	private System.Windows.Forms.CheckBox NoLightSourceReflections;
	private System.ComponentModel.IContainer components = null;


	public _MEAdvanced()
	{
		InitializeComponent();

		m_ToMeters=1.0f;

		m_pPreview=new _MEPreview();

		Point pt;
		pt=PreviewPlaceHolder.Location;
		m_pPreview.Location=pt;
		m_pPreview.Size=PreviewPlaceHolder.Size;
		m_pPreview.m_PreviewGeometryChanged+=new _MEPreview.PreviewGeometryChangedHandler(
			this.PreviewGeometryChanged);

		Bump.Minimum=(decimal)-1;
		bumpStrength.Minimum=(decimal)-5;
		bumpStrength.Maximum=(decimal)5;
		tileBump.Minimum=(decimal)-1;


		Controls.Add(m_pPreview);

		scaleControl=new _MEScaleControl();
		pt=scalePlaceholder.Location;
		scaleControl.Location=pt;
		scaleControl.Size=scalePlaceholder.Size;
		scaleControl.m_ScaleChanged+=new _MEScaleControl.ScaleChangedHandler(this.ScaleChanged);
		scaleControl.Locked=true;

		nodeTabStd.Controls.Add(scaleControl);


		bumpScale=new _MEScaleControl();
		pt=bumpScaleHolder.Location;
		bumpScale.Location=pt;
		bumpScale.Size=bumpScaleHolder.Size;
		bumpScale.m_ScaleChanged+=new _MEScaleControl.ScaleChangedHandler(this.BumpScaleChanged);
		bumpScale.Locked=true;

		bumpsTab.Controls.Add(bumpScale);

		tileScale=new _MEScaleControl2d();
		pt=tileSizeHolder.Location;
		tileScale.Location=pt;
		tileScale.Size=tileSizeHolder.Size;
		tileScale.m_ScaleChanged+=new _MEScaleControl2d.ScaleChangedHandler(this.TileScaleChanged);
		tileScale.Locked=true;

		tileTab.Controls.Add(tileScale);

		jointScale=new _MEScaleControl2d();
		pt=jointSizeHolder.Location;
		jointScale.Location=pt;
		jointScale.Size=jointSizeHolder.Size;
		jointScale.m_ScaleChanged+=new _MEScaleControl2d.ScaleChangedHandler(this.JointScaleChanged);
		jointScale.Locked=true;
		jointScale.Title="Joint";

		tileTab.Controls.Add(jointScale);


		texTileSize=new _MEScaleControl2d();
		pt=texTileSizeHolder.Location;
		texTileSize.Location=pt;
		texTileSize.Size=texTileSizeHolder.Size;
		texTileSize.m_ScaleChanged+=new _MEScaleControl2d.ScaleChangedHandler(this.texTileSizeChanged);
		texTileSize.Locked=true;

		texTabMain.Controls.Add(texTileSize);


		blendTileSize=new _MEScaleControl2d();
		pt=blendTileHolder.Location;
		blendTileSize.Location=pt;
		blendTileSize.Size=blendTileHolder.Size;
		blendTileSize.m_ScaleChanged+=new _MEScaleControl2d.ScaleChangedHandler(this.blendTileSizeChanged);
		blendTileSize.Locked=true;

		blendTab.Controls.Add(blendTileSize);

		m_TileX=0.3048f;
		m_TileY=0.3048f;

	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components!=null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}



	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_MEAdvanced));
		System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Sandpaper");
		System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Rubble");
		System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Wrinkled");
		System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Marbled");
		System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Pyramid");
		System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Base");
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.mainTab = new System.Windows.Forms.TabPage();
		this.groupBox4 = new System.Windows.Forms.GroupBox();
		this.colorControlHolder = new System.Windows.Forms.PictureBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.highLightType = new System.Windows.Forms.ComboBox();
		this.Fresnel = new System.Windows.Forms.NumericUpDown();
		this.label7 = new System.Windows.Forms.Label();
		this.highlightColor = new System.Windows.Forms.Button();
		this.Sharpness = new System.Windows.Forms.NumericUpDown();
		this.specIntensity = new System.Windows.Forms.NumericUpDown();
		this.NoLightSourceReflections = new System.Windows.Forms.CheckBox();
		this.Glossy = new System.Windows.Forms.CheckBox();
		this.label10 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.fresnelSlider = new System.Windows.Forms.TrackBar();
		this.sharpnessSlider = new System.Windows.Forms.TrackBar();
		this.specIntensitySlider = new System.Windows.Forms.TrackBar();
		this.label8 = new System.Windows.Forms.Label();
		this.transTab = new System.Windows.Forms.TabPage();
		this.glow = new System.Windows.Forms.NumericUpDown();
		this.label17 = new System.Windows.Forms.Label();
		this.cd_per_m2 = new System.Windows.Forms.Label();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.NoDaylightPortal = new System.Windows.Forms.CheckBox();
		this.dispersion = new System.Windows.Forms.NumericUpDown();
		this.dispersionSlider = new System.Windows.Forms.TrackBar();
		this.saturation = new System.Windows.Forms.NumericUpDown();
		this.attenuation = new System.Windows.Forms.NumericUpDown();
		this.translucency = new System.Windows.Forms.NumericUpDown();
		this.ior = new System.Windows.Forms.NumericUpDown();
		this.transparency = new System.Windows.Forms.NumericUpDown();
		this.saturationSlider = new System.Windows.Forms.TrackBar();
		this.attenuationSlider = new System.Windows.Forms.TrackBar();
		this.translucencySlider = new System.Windows.Forms.TrackBar();
		this.iorSlider = new System.Windows.Forms.TrackBar();
		this.transparencySlider = new System.Windows.Forms.TrackBar();
		this.label16 = new System.Windows.Forms.Label();
		this.label11 = new System.Windows.Forms.Label();
		this.label15 = new System.Windows.Forms.Label();
		this.label12 = new System.Windows.Forms.Label();
		this.label14 = new System.Windows.Forms.Label();
		this.label13 = new System.Windows.Forms.Label();
		this.glowSlider = new System.Windows.Forms.TrackBar();
		this.textureTab = new System.Windows.Forms.TabPage();
		this.tabControl2 = new System.Windows.Forms.TabControl();
		this.texTabMain = new System.Windows.Forms.TabPage();
		this.imageButton = new System.Windows.Forms.Button();
		this.tileSizeApplyAll = new System.Windows.Forms.Button();
		this.mirrorTiles = new System.Windows.Forms.CheckBox();
		this.texTileSizeHolder = new System.Windows.Forms.PictureBox();
		this.mapType = new System.Windows.Forms.ComboBox();
		this.label30 = new System.Windows.Forms.Label();
		this.mapStrength = new System.Windows.Forms.NumericUpDown();
		this.mapStrengthLabel = new System.Windows.Forms.Label();
		this.zOffset = new System.Windows.Forms.NumericUpDown();
		this.mapBump = new System.Windows.Forms.NumericUpDown();
		this.zOffsetLabel = new System.Windows.Forms.Label();
		this.mapBumpLabel = new System.Windows.Forms.Label();
		this.texTabMasking = new System.Windows.Forms.TabPage();
		this.maskSensitivity = new System.Windows.Forms.NumericUpDown();
		this.maskBlur = new System.Windows.Forms.NumericUpDown();
		this.label34 = new System.Windows.Forms.Label();
		this.label35 = new System.Windows.Forms.Label();
		this.label36 = new System.Windows.Forms.Label();
		this.label37 = new System.Windows.Forms.Label();
		this.reverseMask = new System.Windows.Forms.CheckBox();
		this.transparentMask = new System.Windows.Forms.CheckBox();
		this.maskColor = new System.Windows.Forms.Button();
		this.maskType = new System.Windows.Forms.ComboBox();
		this.texTabComponents = new System.Windows.Forms.TabPage();
		this.transparentColorChannel = new System.Windows.Forms.CheckBox();
		this.transparencyChannel = new System.Windows.Forms.CheckBox();
		this.specularColorChannel = new System.Windows.Forms.CheckBox();
		this.specularChannel = new System.Windows.Forms.CheckBox();
		this.invertChannels = new System.Windows.Forms.CheckBox();
		this.colorChannel = new System.Windows.Forms.CheckBox();
		this.texTabOrientation = new System.Windows.Forms.TabPage();
		this.texOffsetY = new System.Windows.Forms.NumericUpDown();
		this.textOffsetX = new System.Windows.Forms.NumericUpDown();
		this.label21 = new System.Windows.Forms.Label();
		this.texRotation = new System.Windows.Forms.NumericUpDown();
		this.label22 = new System.Windows.Forms.Label();
		this.label23 = new System.Windows.Forms.Label();
		this.toolStrip1 = new System.Windows.Forms.ToolStrip();
		this.addMap = new System.Windows.Forms.ToolStripButton();
		this.removeMap = new System.Windows.Forms.ToolStripButton();
		this.moveUp = new System.Windows.Forms.ToolStripButton();
		this.moveDown = new System.Windows.Forms.ToolStripButton();
		this.mapList = new System.Windows.Forms.ListView();
		this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
		this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.linkedAndEmbeddedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.linkedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.embeddedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.imageList2 = new System.Windows.Forms.ImageList(this.components);
		this.bumpsTab = new System.Windows.Forms.TabPage();
		this.bumpScaleHolder = new System.Windows.Forms.PictureBox();
		this.bumpStrength = new System.Windows.Forms.NumericUpDown();
		this.bumpStrengthLabel = new System.Windows.Forms.Label();
		this.listView1 = new System.Windows.Forms.ListView();
		this.Pattern = new System.Windows.Forms.ColumnHeader();
		this.nodeTabStd = new System.Windows.Forms.TabPage();
		this.scalePlaceholder = new System.Windows.Forms.PictureBox();
		this.absCheck = new System.Windows.Forms.CheckBox();
		this.veneer = new System.Windows.Forms.CheckBox();
		this.turbulence = new System.Windows.Forms.NumericUpDown();
		this.Bump = new System.Windows.Forms.NumericUpDown();
		this.blend = new System.Windows.Forms.NumericUpDown();
		this.proportion = new System.Windows.Forms.NumericUpDown();
		this.octaves = new System.Windows.Forms.NumericUpDown();
		this.turbSlider = new System.Windows.Forms.TrackBar();
		this.bumpSlider = new System.Windows.Forms.TrackBar();
		this.blendSlider = new System.Windows.Forms.TrackBar();
		this.label20 = new System.Windows.Forms.Label();
		this.label24 = new System.Windows.Forms.Label();
		this.label19 = new System.Windows.Forms.Label();
		this.label18 = new System.Windows.Forms.Label();
		this.proportionSlider = new System.Windows.Forms.TrackBar();
		this.label5 = new System.Windows.Forms.Label();
		this.angularTab = new System.Windows.Forms.TabPage();
		this.label27 = new System.Windows.Forms.Label();
		this.label25 = new System.Windows.Forms.Label();
		this.label26 = new System.Windows.Forms.Label();
		this.exponent = new System.Windows.Forms.NumericUpDown();
		this.stopAngle = new System.Windows.Forms.NumericUpDown();
		this.startAngle = new System.Windows.Forms.NumericUpDown();
		this.tileTab = new System.Windows.Forms.TabPage();
		this.tileBump = new System.Windows.Forms.NumericUpDown();
		this.label43 = new System.Windows.Forms.Label();
		this.tileOffset = new System.Windows.Forms.NumericUpDown();
		this.label1 = new System.Windows.Forms.Label();
		this.groupBox5 = new System.Windows.Forms.GroupBox();
		this.varZ = new System.Windows.Forms.NumericUpDown();
		this.varB = new System.Windows.Forms.NumericUpDown();
		this.label46 = new System.Windows.Forms.Label();
		this.label39 = new System.Windows.Forms.Label();
		this.varY = new System.Windows.Forms.NumericUpDown();
		this.varG = new System.Windows.Forms.NumericUpDown();
		this.label45 = new System.Windows.Forms.Label();
		this.label38 = new System.Windows.Forms.Label();
		this.varX = new System.Windows.Forms.NumericUpDown();
		this.label44 = new System.Windows.Forms.Label();
		this.varR = new System.Windows.Forms.NumericUpDown();
		this.label6 = new System.Windows.Forms.Label();
		this.jointSizeHolder = new System.Windows.Forms.PictureBox();
		this.tileSizeHolder = new System.Windows.Forms.PictureBox();
		this.blendTab = new System.Windows.Forms.TabPage();
		this.blendBump = new System.Windows.Forms.NumericUpDown();
		this.label28 = new System.Windows.Forms.Label();
		this.blendTileHolder = new System.Windows.Forms.PictureBox();
		this.blendImage = new System.Windows.Forms.PictureBox();
		this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.blendLinkedAndEmbedded = new System.Windows.Forms.ToolStripMenuItem();
		this.blendLinked = new System.Windows.Forms.ToolStripMenuItem();
		this.blendEmbedded = new System.Windows.Forms.ToolStripMenuItem();
		this.blendReverse = new System.Windows.Forms.CheckBox();
		this.blendUseAlpha = new System.Windows.Forms.CheckBox();
		this.blendMirrorTiles = new System.Windows.Forms.CheckBox();
		this.useImage = new System.Windows.Forms.CheckBox();
		this.blendBlend = new System.Windows.Forms.NumericUpDown();
		this.blendBlendSlider = new System.Windows.Forms.TrackBar();
		this.label47 = new System.Windows.Forms.Label();
		this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.marbleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.graniteMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.woodStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		this.blendStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
		this.angularStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
		this.tileStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
		this.fractalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.matchSiblingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.treeView1 = new System.Windows.Forms.TreeView();
		this.PreviewPlaceHolder = new System.Windows.Forms.PictureBox();
		this.label4 = new System.Windows.Forms.Label();
		this.nameEdit = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.button4 = new System.Windows.Forms.Button();
		this.okButton = new System.Windows.Forms.Button();
		this.Template = new System.Windows.Forms.ComboBox();
		this.label2 = new System.Windows.Forms.Label();
		this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
		this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		this.windowShadeImages = new System.Windows.Forms.ImageList(this.components);
		this.panel1 = new System.Windows.Forms.Panel();
		this.toolStrip2 = new System.Windows.Forms.ToolStrip();
		this.addProc = new System.Windows.Forms.ToolStripDropDownButton();
		this.marbleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.graniteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.woodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.blendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.angularBlendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.fractalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.removeProc = new System.Windows.Forms.ToolStripButton();
		this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
		this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
		this.tabControl1.SuspendLayout();
		this.mainTab.SuspendLayout();
		this.groupBox4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.colorControlHolder)).BeginInit();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.Fresnel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Sharpness)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.specIntensity)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.fresnelSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.sharpnessSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.specIntensitySlider)).BeginInit();
		this.transTab.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.glow)).BeginInit();
		this.groupBox3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dispersion)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dispersionSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.saturation)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.attenuation)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.translucency)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ior)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.transparency)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.saturationSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.attenuationSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.translucencySlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.iorSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.transparencySlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.glowSlider)).BeginInit();
		this.textureTab.SuspendLayout();
		this.tabControl2.SuspendLayout();
		this.texTabMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.texTileSizeHolder)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mapStrength)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.zOffset)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mapBump)).BeginInit();
		this.texTabMasking.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.maskSensitivity)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.maskBlur)).BeginInit();
		this.texTabComponents.SuspendLayout();
		this.texTabOrientation.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.texOffsetY)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textOffsetX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.texRotation)).BeginInit();
		this.toolStrip1.SuspendLayout();
		this.contextMenuStrip2.SuspendLayout();
		this.bumpsTab.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.bumpScaleHolder)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.bumpStrength)).BeginInit();
		this.nodeTabStd.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.scalePlaceholder)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.turbulence)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Bump)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.blend)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.proportion)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.octaves)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.turbSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.bumpSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.blendSlider)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.proportionSlider)).BeginInit();
		this.angularTab.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.exponent)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.stopAngle)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.startAngle)).BeginInit();
		this.tileTab.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.tileBump)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tileOffset)).BeginInit();
		this.groupBox5.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.varZ)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.varB)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.varY)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.varG)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.varX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.varR)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.jointSizeHolder)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tileSizeHolder)).BeginInit();
		this.blendTab.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.blendBump)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.blendTileHolder)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.blendImage)).BeginInit();
		this.contextMenuStrip3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.blendBlend)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.blendBlendSlider)).BeginInit();
		this.contextMenuStrip1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).BeginInit();
		this.panel1.SuspendLayout();
		this.toolStrip2.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabControl1
		// 
		this.tabControl1.Controls.Add(this.mainTab);
		this.tabControl1.Controls.Add(this.transTab);
		this.tabControl1.Controls.Add(this.textureTab);
		this.tabControl1.Controls.Add(this.bumpsTab);
		this.tabControl1.Controls.Add(this.nodeTabStd);
		this.tabControl1.Controls.Add(this.angularTab);
		this.tabControl1.Controls.Add(this.tileTab);
		this.tabControl1.Controls.Add(this.blendTab);
		this.tabControl1.Location = new System.Drawing.Point(12, 34);
		this.tabControl1.Name = "tabControl1";
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.Size = new System.Drawing.Size(338, 497);
		this.tabControl1.TabIndex = 0;
		// 
		// mainTab
		// 
		this.mainTab.Controls.Add(this.groupBox4);
		this.mainTab.Controls.Add(this.groupBox2);
		this.mainTab.Location = new System.Drawing.Point(4, 22);
		this.mainTab.Name = "mainTab";
		this.mainTab.Padding = new System.Windows.Forms.Padding(3);
		this.mainTab.Size = new System.Drawing.Size(330, 471);
		this.mainTab.TabIndex = 0;
		this.mainTab.Text = "Main";
		this.mainTab.UseVisualStyleBackColor = true;
		// 
		// groupBox4
		// 
		this.groupBox4.Controls.Add(this.colorControlHolder);
		this.groupBox4.Location = new System.Drawing.Point(6, 6);
		this.groupBox4.Name = "groupBox4";
		this.groupBox4.Size = new System.Drawing.Size(318, 119);
		this.groupBox4.TabIndex = 39;
		this.groupBox4.TabStop = false;
		this.groupBox4.Text = "Color";
		// 
		// colorControlHolder
		// 
		this.colorControlHolder.Location = new System.Drawing.Point(9, 21);
		this.colorControlHolder.Name = "colorControlHolder";
		this.colorControlHolder.Size = new System.Drawing.Size(300, 84);
		this.colorControlHolder.TabIndex = 0;
		this.colorControlHolder.TabStop = false;
		this.colorControlHolder.Visible = false;
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.highLightType);
		this.groupBox2.Controls.Add(this.Fresnel);
		this.groupBox2.Controls.Add(this.label7);
		this.groupBox2.Controls.Add(this.highlightColor);
		this.groupBox2.Controls.Add(this.Sharpness);
		this.groupBox2.Controls.Add(this.specIntensity);
		this.groupBox2.Controls.Add(this.NoLightSourceReflections);
		this.groupBox2.Controls.Add(this.Glossy);
		this.groupBox2.Controls.Add(this.label10);
		this.groupBox2.Controls.Add(this.label9);
		this.groupBox2.Controls.Add(this.fresnelSlider);
		this.groupBox2.Controls.Add(this.sharpnessSlider);
		this.groupBox2.Controls.Add(this.specIntensitySlider);
		this.groupBox2.Controls.Add(this.label8);
		this.groupBox2.Location = new System.Drawing.Point(6, 182);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(318, 248);
		this.groupBox2.TabIndex = 31;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Reflective Finish and Highlight";
		// 
		// highLightType
		// 
		this.highLightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.highLightType.FormattingEnabled = true;
		this.highLightType.Items.AddRange(new object[] {
            "White",
            "Metallic",
            "Custom"});
		this.highLightType.Location = new System.Drawing.Point(21, 41);
		this.highLightType.Name = "highLightType";
		this.highLightType.Size = new System.Drawing.Size(180, 21);
		this.highLightType.TabIndex = 41;
		this.highLightType.SelectedIndexChanged += new System.EventHandler(this.highLightType_SelectedIndexChanged);
		// 
		// Fresnel
		// 
		this.Fresnel.DecimalPlaces = 3;
		this.Fresnel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.Fresnel.Location = new System.Drawing.Point(115, 186);
		this.Fresnel.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.Fresnel.Name = "Fresnel";
		this.Fresnel.Size = new System.Drawing.Size(70, 20);
		this.Fresnel.TabIndex = 40;
		this.Fresnel.ValueChanged += new System.EventHandler(this.Fresnel_ValueChanged);
		// 
		// label7
		// 
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(18, 25);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(75, 13);
		this.label7.TabIndex = 38;
		this.label7.Text = "Highlight Color";
		// 
		// highlightColor
		// 
		this.highlightColor.BackColor = System.Drawing.Color.White;
		this.highlightColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.highlightColor.Location = new System.Drawing.Point(207, 39);
		this.highlightColor.Name = "highlightColor";
		this.highlightColor.Size = new System.Drawing.Size(77, 23);
		this.highlightColor.TabIndex = 35;
		this.highlightColor.UseVisualStyleBackColor = false;
		this.highlightColor.Click += new System.EventHandler(this.highlightColor_Click);
		// 
		// Sharpness
		// 
		this.Sharpness.DecimalPlaces = 3;
		this.Sharpness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.Sharpness.Location = new System.Drawing.Point(115, 159);
		this.Sharpness.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.Sharpness.Name = "Sharpness";
		this.Sharpness.Size = new System.Drawing.Size(70, 20);
		this.Sharpness.TabIndex = 40;
		this.Sharpness.ValueChanged += new System.EventHandler(this.Sharpness_ValueChanged);
		// 
		// specIntensity
		// 
		this.specIntensity.DecimalPlaces = 3;
		this.specIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.specIntensity.Location = new System.Drawing.Point(117, 132);
		this.specIntensity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.specIntensity.Name = "specIntensity";
		this.specIntensity.Size = new System.Drawing.Size(70, 20);
		this.specIntensity.TabIndex = 40;
		this.specIntensity.ValueChanged += new System.EventHandler(this.specIntensity_ValueChanged);
		// 
		// NoLightSourceReflections
		// 
		this.NoLightSourceReflections.AutoSize = true;
		this.NoLightSourceReflections.Location = new System.Drawing.Point(21, 99);
		this.NoLightSourceReflections.Name = "NoLightSourceReflections";
		this.NoLightSourceReflections.Size = new System.Drawing.Size(159, 17);
		this.NoLightSourceReflections.TabIndex = 3;
		this.NoLightSourceReflections.Text = "No Light Source Reflections";
		this.NoLightSourceReflections.UseVisualStyleBackColor = true;
		this.NoLightSourceReflections.CheckedChanged += new System.EventHandler(this.NoLightSourceReflections_CheckedChanged);
		// 
		// Glossy
		// 
		this.Glossy.AutoSize = true;
		this.Glossy.Location = new System.Drawing.Point(21, 76);
		this.Glossy.Name = "Glossy";
		this.Glossy.Size = new System.Drawing.Size(57, 17);
		this.Glossy.TabIndex = 3;
		this.Glossy.Text = "Glossy";
		this.Glossy.UseVisualStyleBackColor = true;
		this.Glossy.CheckedChanged += new System.EventHandler(this.Glossy_CheckedChanged);
		// 
		// label10
		// 
		this.label10.Location = new System.Drawing.Point(1, 183);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(114, 23);
		this.label10.TabIndex = 1;
		this.label10.Text = "Fresnel:";
		this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label9
		// 
		this.label9.Location = new System.Drawing.Point(1, 156);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(114, 23);
		this.label9.TabIndex = 1;
		this.label9.Text = "Sharpness:";
		this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// fresnelSlider
		// 
		this.fresnelSlider.AutoSize = false;
		this.fresnelSlider.LargeChange = 10;
		this.fresnelSlider.Location = new System.Drawing.Point(191, 186);
		this.fresnelSlider.Maximum = 100;
		this.fresnelSlider.Name = "fresnelSlider";
		this.fresnelSlider.Size = new System.Drawing.Size(93, 21);
		this.fresnelSlider.TabIndex = 0;
		this.fresnelSlider.TickFrequency = 10;
		this.fresnelSlider.Scroll += new System.EventHandler(this.fresnelSlider_Scroll);
		// 
		// sharpnessSlider
		// 
		this.sharpnessSlider.AutoSize = false;
		this.sharpnessSlider.LargeChange = 10;
		this.sharpnessSlider.Location = new System.Drawing.Point(191, 159);
		this.sharpnessSlider.Maximum = 100;
		this.sharpnessSlider.Name = "sharpnessSlider";
		this.sharpnessSlider.Size = new System.Drawing.Size(93, 21);
		this.sharpnessSlider.TabIndex = 0;
		this.sharpnessSlider.TickFrequency = 10;
		this.sharpnessSlider.Scroll += new System.EventHandler(this.sharpnessSlider_Scroll);
		// 
		// specIntensitySlider
		// 
		this.specIntensitySlider.AutoSize = false;
		this.specIntensitySlider.LargeChange = 10;
		this.specIntensitySlider.Location = new System.Drawing.Point(191, 131);
		this.specIntensitySlider.Maximum = 100;
		this.specIntensitySlider.Name = "specIntensitySlider";
		this.specIntensitySlider.Size = new System.Drawing.Size(93, 21);
		this.specIntensitySlider.TabIndex = 0;
		this.specIntensitySlider.TickFrequency = 10;
		this.specIntensitySlider.Scroll += new System.EventHandler(this.specIntensitySlider_Scroll);
		// 
		// label8
		// 
		this.label8.Location = new System.Drawing.Point(1, 129);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(114, 23);
		this.label8.TabIndex = 1;
		this.label8.Text = "Intensity:";
		this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// transTab
		// 
		this.transTab.Controls.Add(this.glow);
		this.transTab.Controls.Add(this.label17);
		this.transTab.Controls.Add(this.cd_per_m2);
		this.transTab.Controls.Add(this.groupBox3);
		this.transTab.Controls.Add(this.glowSlider);
		this.transTab.Location = new System.Drawing.Point(4, 22);
		this.transTab.Name = "transTab";
		this.transTab.Size = new System.Drawing.Size(330, 471);
		this.transTab.TabIndex = 5;
		this.transTab.Text = "Transparency";
		this.transTab.UseVisualStyleBackColor = true;
		// 
		// glow
		// 
		this.glow.DecimalPlaces = 3;
		this.glow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.glow.Location = new System.Drawing.Point(137, 240);
		this.glow.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.glow.Name = "glow";
		this.glow.Size = new System.Drawing.Size(70, 20);
		this.glow.TabIndex = 44;
		this.glow.ValueChanged += new System.EventHandler(this.glow_ValueChanged);
		// 
		// label17
		// 
		this.label17.Location = new System.Drawing.Point(21, 237);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(114, 23);
		this.label17.TabIndex = 43;
		this.label17.Text = "Glow:";
		this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// cd_per_m2
		// 
		this.cd_per_m2.Location = new System.Drawing.Point(77, 263);
		this.cd_per_m2.Name = "cd_per_m2";
		this.cd_per_m2.Size = new System.Drawing.Size(114, 23);
		this.cd_per_m2.TabIndex = 42;
		this.cd_per_m2.Text = "0.00";
		this.cd_per_m2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// groupBox3
		// 
		this.groupBox3.Controls.Add(this.NoDaylightPortal);
		this.groupBox3.Controls.Add(this.dispersion);
		this.groupBox3.Controls.Add(this.dispersionSlider);
		this.groupBox3.Controls.Add(this.saturation);
		this.groupBox3.Controls.Add(this.attenuation);
		this.groupBox3.Controls.Add(this.translucency);
		this.groupBox3.Controls.Add(this.ior);
		this.groupBox3.Controls.Add(this.transparency);
		this.groupBox3.Controls.Add(this.saturationSlider);
		this.groupBox3.Controls.Add(this.attenuationSlider);
		this.groupBox3.Controls.Add(this.translucencySlider);
		this.groupBox3.Controls.Add(this.iorSlider);
		this.groupBox3.Controls.Add(this.transparencySlider);
		this.groupBox3.Controls.Add(this.label16);
		this.groupBox3.Controls.Add(this.label11);
		this.groupBox3.Controls.Add(this.label15);
		this.groupBox3.Controls.Add(this.label12);
		this.groupBox3.Controls.Add(this.label14);
		this.groupBox3.Controls.Add(this.label13);
		this.groupBox3.Location = new System.Drawing.Point(15, 17);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(299, 217);
		this.groupBox3.TabIndex = 41;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Transparency";
		// 
		// NoDaylightPortal
		// 
		this.NoDaylightPortal.Location = new System.Drawing.Point(34, 185);
		this.NoDaylightPortal.Name = "NoDaylightPortal";
		this.NoDaylightPortal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.NoDaylightPortal.Size = new System.Drawing.Size(257, 24);
		this.NoDaylightPortal.TabIndex = 43;
		this.NoDaylightPortal.Text = "No Daylight Portal";
		this.NoDaylightPortal.UseVisualStyleBackColor = true;
		this.NoDaylightPortal.CheckedChanged += new System.EventHandler(this.NoDaylightPortal_CheckedChanged);
		// 
		// dispersion
		// 
		this.dispersion.DecimalPlaces = 3;
		this.dispersion.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.dispersion.Location = new System.Drawing.Point(122, 129);
		this.dispersion.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.dispersion.Name = "dispersion";
		this.dispersion.Size = new System.Drawing.Size(70, 20);
		this.dispersion.TabIndex = 42;
		this.dispersion.ValueChanged += new System.EventHandler(this.dispersion_ValueChanged);
		// 
		// dispersionSlider
		// 
		this.dispersionSlider.AutoSize = false;
		this.dispersionSlider.LargeChange = 10;
		this.dispersionSlider.Location = new System.Drawing.Point(198, 129);
		this.dispersionSlider.Maximum = 100;
		this.dispersionSlider.Name = "dispersionSlider";
		this.dispersionSlider.Size = new System.Drawing.Size(93, 21);
		this.dispersionSlider.TabIndex = 41;
		this.dispersionSlider.TickFrequency = 10;
		this.dispersionSlider.Scroll += new System.EventHandler(this.dispersionSlider_Scroll);
		// 
		// saturation
		// 
		this.saturation.DecimalPlaces = 3;
		this.saturation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.saturation.Location = new System.Drawing.Point(122, 156);
		this.saturation.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.saturation.Name = "saturation";
		this.saturation.Size = new System.Drawing.Size(70, 20);
		this.saturation.TabIndex = 40;
		this.saturation.ValueChanged += new System.EventHandler(this.saturation_ValueChanged);
		// 
		// attenuation
		// 
		this.attenuation.DecimalPlaces = 3;
		this.attenuation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.attenuation.Location = new System.Drawing.Point(122, 103);
		this.attenuation.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.attenuation.Name = "attenuation";
		this.attenuation.Size = new System.Drawing.Size(70, 20);
		this.attenuation.TabIndex = 40;
		this.attenuation.ValueChanged += new System.EventHandler(this.attenuation_ValueChanged);
		// 
		// translucency
		// 
		this.translucency.DecimalPlaces = 3;
		this.translucency.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.translucency.Location = new System.Drawing.Point(122, 75);
		this.translucency.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.translucency.Name = "translucency";
		this.translucency.Size = new System.Drawing.Size(70, 20);
		this.translucency.TabIndex = 40;
		this.translucency.ValueChanged += new System.EventHandler(this.translucency_ValueChanged);
		// 
		// ior
		// 
		this.ior.DecimalPlaces = 3;
		this.ior.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.ior.Location = new System.Drawing.Point(122, 48);
		this.ior.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
		this.ior.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.ior.Name = "ior";
		this.ior.Size = new System.Drawing.Size(70, 20);
		this.ior.TabIndex = 40;
		this.ior.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.ior.ValueChanged += new System.EventHandler(this.ior_ValueChanged);
		// 
		// transparency
		// 
		this.transparency.DecimalPlaces = 3;
		this.transparency.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.transparency.Location = new System.Drawing.Point(122, 21);
		this.transparency.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.transparency.Name = "transparency";
		this.transparency.Size = new System.Drawing.Size(70, 20);
		this.transparency.TabIndex = 40;
		this.transparency.ValueChanged += new System.EventHandler(this.transparency_ValueChanged);
		// 
		// saturationSlider
		// 
		this.saturationSlider.AutoSize = false;
		this.saturationSlider.LargeChange = 10;
		this.saturationSlider.Location = new System.Drawing.Point(198, 155);
		this.saturationSlider.Maximum = 100;
		this.saturationSlider.Name = "saturationSlider";
		this.saturationSlider.Size = new System.Drawing.Size(93, 21);
		this.saturationSlider.TabIndex = 0;
		this.saturationSlider.TickFrequency = 10;
		this.saturationSlider.Scroll += new System.EventHandler(this.saturationSlider_Scroll);
		// 
		// attenuationSlider
		// 
		this.attenuationSlider.AutoSize = false;
		this.attenuationSlider.LargeChange = 10;
		this.attenuationSlider.Location = new System.Drawing.Point(198, 102);
		this.attenuationSlider.Maximum = 100;
		this.attenuationSlider.Name = "attenuationSlider";
		this.attenuationSlider.Size = new System.Drawing.Size(93, 21);
		this.attenuationSlider.TabIndex = 0;
		this.attenuationSlider.TickFrequency = 10;
		this.attenuationSlider.Scroll += new System.EventHandler(this.attenuationSlider_Scroll);
		// 
		// translucencySlider
		// 
		this.translucencySlider.AutoSize = false;
		this.translucencySlider.LargeChange = 10;
		this.translucencySlider.Location = new System.Drawing.Point(198, 75);
		this.translucencySlider.Maximum = 100;
		this.translucencySlider.Name = "translucencySlider";
		this.translucencySlider.Size = new System.Drawing.Size(93, 21);
		this.translucencySlider.TabIndex = 0;
		this.translucencySlider.TickFrequency = 10;
		this.translucencySlider.Scroll += new System.EventHandler(this.translucencySlider_Scroll);
		// 
		// iorSlider
		// 
		this.iorSlider.AutoSize = false;
		this.iorSlider.LargeChange = 20;
		this.iorSlider.Location = new System.Drawing.Point(198, 48);
		this.iorSlider.Maximum = 300;
		this.iorSlider.Minimum = 100;
		this.iorSlider.Name = "iorSlider";
		this.iorSlider.Size = new System.Drawing.Size(93, 21);
		this.iorSlider.TabIndex = 0;
		this.iorSlider.TickFrequency = 20;
		this.iorSlider.Value = 100;
		this.iorSlider.Scroll += new System.EventHandler(this.iorSlider_Scroll);
		// 
		// transparencySlider
		// 
		this.transparencySlider.AutoSize = false;
		this.transparencySlider.LargeChange = 10;
		this.transparencySlider.Location = new System.Drawing.Point(198, 20);
		this.transparencySlider.Maximum = 100;
		this.transparencySlider.Name = "transparencySlider";
		this.transparencySlider.Size = new System.Drawing.Size(93, 21);
		this.transparencySlider.TabIndex = 0;
		this.transparencySlider.TickFrequency = 10;
		this.transparencySlider.Scroll += new System.EventHandler(this.transparencySlider_Scroll);
		// 
		// label16
		// 
		this.label16.Location = new System.Drawing.Point(6, 153);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(114, 23);
		this.label16.TabIndex = 1;
		this.label16.Text = "Saturation:";
		this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label11
		// 
		this.label11.Location = new System.Drawing.Point(6, 72);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(114, 23);
		this.label11.TabIndex = 1;
		this.label11.Text = "Translucency:";
		this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label15
		// 
		this.label15.Location = new System.Drawing.Point(6, 126);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(114, 23);
		this.label15.TabIndex = 1;
		this.label15.Text = "Dispersion:";
		this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label12
		// 
		this.label12.Location = new System.Drawing.Point(6, 45);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(114, 23);
		this.label12.TabIndex = 1;
		this.label12.Text = "IOR:";
		this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label14
		// 
		this.label14.Location = new System.Drawing.Point(6, 99);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(114, 23);
		this.label14.TabIndex = 1;
		this.label14.Text = "Attenuation:";
		this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label13
		// 
		this.label13.Location = new System.Drawing.Point(6, 18);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(114, 23);
		this.label13.TabIndex = 1;
		this.label13.Text = "Intensity:";
		this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// glowSlider
		// 
		this.glowSlider.AutoSize = false;
		this.glowSlider.LargeChange = 10;
		this.glowSlider.Location = new System.Drawing.Point(213, 240);
		this.glowSlider.Maximum = 100;
		this.glowSlider.Name = "glowSlider";
		this.glowSlider.Size = new System.Drawing.Size(93, 21);
		this.glowSlider.TabIndex = 0;
		this.glowSlider.TickFrequency = 10;
		this.glowSlider.Scroll += new System.EventHandler(this.glowSlider_Scroll);
		// 
		// textureTab
		// 
		this.textureTab.Controls.Add(this.tabControl2);
		this.textureTab.Controls.Add(this.toolStrip1);
		this.textureTab.Controls.Add(this.mapList);
		this.textureTab.Location = new System.Drawing.Point(4, 22);
		this.textureTab.Name = "textureTab";
		this.textureTab.Padding = new System.Windows.Forms.Padding(3);
		this.textureTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.textureTab.Size = new System.Drawing.Size(330, 471);
		this.textureTab.TabIndex = 1;
		this.textureTab.Text = "Texture Maps";
		this.textureTab.UseVisualStyleBackColor = true;
		// 
		// tabControl2
		// 
		this.tabControl2.Controls.Add(this.texTabMain);
		this.tabControl2.Controls.Add(this.texTabMasking);
		this.tabControl2.Controls.Add(this.texTabComponents);
		this.tabControl2.Controls.Add(this.texTabOrientation);
		this.tabControl2.Location = new System.Drawing.Point(0, 185);
		this.tabControl2.Name = "tabControl2";
		this.tabControl2.SelectedIndex = 0;
		this.tabControl2.Size = new System.Drawing.Size(330, 283);
		this.tabControl2.TabIndex = 26;
		// 
		// texTabMain
		// 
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
		this.texTabMain.Location = new System.Drawing.Point(4, 22);
		this.texTabMain.Name = "texTabMain";
		this.texTabMain.Size = new System.Drawing.Size(322, 257);
		this.texTabMain.TabIndex = 0;
		this.texTabMain.Text = "Main";
		this.texTabMain.UseVisualStyleBackColor = true;
		// 
		// imageButton
		// 
		this.imageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
		this.imageButton.Location = new System.Drawing.Point(194, 6);
		this.imageButton.Name = "imageButton";
		this.imageButton.Size = new System.Drawing.Size(125, 123);
		this.imageButton.TabIndex = 58;
		this.imageButton.UseVisualStyleBackColor = true;
		this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
		// 
		// tileSizeApplyAll
		// 
		this.tileSizeApplyAll.Location = new System.Drawing.Point(7, 106);
		this.tileSizeApplyAll.Name = "tileSizeApplyAll";
		this.tileSizeApplyAll.Size = new System.Drawing.Size(180, 23);
		this.tileSizeApplyAll.TabIndex = 57;
		this.tileSizeApplyAll.Text = "Apply To All Maps";
		this.tileSizeApplyAll.UseVisualStyleBackColor = true;
		this.tileSizeApplyAll.Click += new System.EventHandler(this.tileSizeApplyAll_Click);
		// 
		// mirrorTiles
		// 
		this.mirrorTiles.AutoSize = true;
		this.mirrorTiles.Location = new System.Drawing.Point(7, 131);
		this.mirrorTiles.Name = "mirrorTiles";
		this.mirrorTiles.Size = new System.Drawing.Size(77, 17);
		this.mirrorTiles.TabIndex = 56;
		this.mirrorTiles.Text = "Mirror Tiles";
		this.mirrorTiles.UseVisualStyleBackColor = true;
		this.mirrorTiles.CheckedChanged += new System.EventHandler(this.mirrorTiles_CheckedChanged);
		// 
		// texTileSizeHolder
		// 
		this.texTileSizeHolder.Location = new System.Drawing.Point(7, 6);
		this.texTileSizeHolder.Name = "texTileSizeHolder";
		this.texTileSizeHolder.Size = new System.Drawing.Size(180, 100);
		this.texTileSizeHolder.TabIndex = 55;
		this.texTileSizeHolder.TabStop = false;
		this.texTileSizeHolder.Visible = false;
		// 
		// mapType
		// 
		this.mapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.mapType.FormattingEnabled = true;
		this.mapType.Items.AddRange(new object[] {
            "Standard",
            "Normal",
            "Displacement"});
		this.mapType.Location = new System.Drawing.Point(183, 154);
		this.mapType.Name = "mapType";
		this.mapType.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.mapType.Size = new System.Drawing.Size(137, 21);
		this.mapType.TabIndex = 54;
		this.mapType.SelectedIndexChanged += new System.EventHandler(this.mapType_SelectedIndexChanged);
		// 
		// label30
		// 
		this.label30.Location = new System.Drawing.Point(63, 152);
		this.label30.Name = "label30";
		this.label30.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.label30.Size = new System.Drawing.Size(114, 23);
		this.label30.TabIndex = 53;
		this.label30.Text = "Map Type:";
		this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// mapStrength
		// 
		this.mapStrength.DecimalPlaces = 3;
		this.mapStrength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.mapStrength.Location = new System.Drawing.Point(248, 181);
		this.mapStrength.Name = "mapStrength";
		this.mapStrength.Size = new System.Drawing.Size(71, 20);
		this.mapStrength.TabIndex = 52;
		this.mapStrength.ValueChanged += new System.EventHandler(this.mapStrength_ValueChanged);
		// 
		// mapStrengthLabel
		// 
		this.mapStrengthLabel.Location = new System.Drawing.Point(127, 178);
		this.mapStrengthLabel.Name = "mapStrengthLabel";
		this.mapStrengthLabel.Size = new System.Drawing.Size(114, 23);
		this.mapStrengthLabel.TabIndex = 51;
		this.mapStrengthLabel.Text = "Strength:";
		this.mapStrengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// zOffset
		// 
		this.zOffset.DecimalPlaces = 3;
		this.zOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.zOffset.Location = new System.Drawing.Point(248, 233);
		this.zOffset.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.zOffset.Name = "zOffset";
		this.zOffset.Size = new System.Drawing.Size(71, 20);
		this.zOffset.TabIndex = 48;
		this.zOffset.ValueChanged += new System.EventHandler(this.zOffset_ValueChanged);
		// 
		// mapBump
		// 
		this.mapBump.DecimalPlaces = 3;
		this.mapBump.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.mapBump.Location = new System.Drawing.Point(248, 207);
		this.mapBump.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.mapBump.Name = "mapBump";
		this.mapBump.Size = new System.Drawing.Size(71, 20);
		this.mapBump.TabIndex = 48;
		this.mapBump.ValueChanged += new System.EventHandler(this.mapBump_ValueChanged);
		// 
		// zOffsetLabel
		// 
		this.zOffsetLabel.Location = new System.Drawing.Point(127, 230);
		this.zOffsetLabel.Name = "zOffsetLabel";
		this.zOffsetLabel.Size = new System.Drawing.Size(114, 23);
		this.zOffsetLabel.TabIndex = 47;
		this.zOffsetLabel.Text = "Z Offset:";
		this.zOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// mapBumpLabel
		// 
		this.mapBumpLabel.Location = new System.Drawing.Point(127, 204);
		this.mapBumpLabel.Name = "mapBumpLabel";
		this.mapBumpLabel.Size = new System.Drawing.Size(114, 23);
		this.mapBumpLabel.TabIndex = 47;
		this.mapBumpLabel.Text = "Bump:";
		this.mapBumpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// texTabMasking
		// 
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
		this.texTabMasking.Location = new System.Drawing.Point(4, 22);
		this.texTabMasking.Name = "texTabMasking";
		this.texTabMasking.Size = new System.Drawing.Size(322, 257);
		this.texTabMasking.TabIndex = 1;
		this.texTabMasking.Text = "Masking";
		this.texTabMasking.UseVisualStyleBackColor = true;
		// 
		// maskSensitivity
		// 
		this.maskSensitivity.DecimalPlaces = 3;
		this.maskSensitivity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.maskSensitivity.Location = new System.Drawing.Point(248, 155);
		this.maskSensitivity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.maskSensitivity.Name = "maskSensitivity";
		this.maskSensitivity.Size = new System.Drawing.Size(71, 20);
		this.maskSensitivity.TabIndex = 51;
		this.maskSensitivity.ValueChanged += new System.EventHandler(this.maskSensitivity_ValueChanged);
		// 
		// maskBlur
		// 
		this.maskBlur.DecimalPlaces = 3;
		this.maskBlur.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.maskBlur.Location = new System.Drawing.Point(248, 129);
		this.maskBlur.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.maskBlur.Name = "maskBlur";
		this.maskBlur.Size = new System.Drawing.Size(71, 20);
		this.maskBlur.TabIndex = 52;
		this.maskBlur.ValueChanged += new System.EventHandler(this.maskBlur_ValueChanged);
		// 
		// label34
		// 
		this.label34.Location = new System.Drawing.Point(154, 152);
		this.label34.Name = "label34";
		this.label34.Size = new System.Drawing.Size(87, 23);
		this.label34.TabIndex = 47;
		this.label34.Text = "Sensitivity:";
		this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label35
		// 
		this.label35.Location = new System.Drawing.Point(17, 9);
		this.label35.Name = "label35";
		this.label35.Size = new System.Drawing.Size(152, 23);
		this.label35.TabIndex = 49;
		this.label35.Text = "Mask Type:";
		this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label36
		// 
		this.label36.Location = new System.Drawing.Point(154, 96);
		this.label36.Name = "label36";
		this.label36.Size = new System.Drawing.Size(87, 23);
		this.label36.TabIndex = 50;
		this.label36.Text = "Color:";
		this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label37
		// 
		this.label37.Location = new System.Drawing.Point(154, 126);
		this.label37.Name = "label37";
		this.label37.Size = new System.Drawing.Size(87, 23);
		this.label37.TabIndex = 48;
		this.label37.Text = "Blur:";
		this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// reverseMask
		// 
		this.reverseMask.Location = new System.Drawing.Point(154, 62);
		this.reverseMask.Name = "reverseMask";
		this.reverseMask.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.reverseMask.Size = new System.Drawing.Size(165, 24);
		this.reverseMask.TabIndex = 46;
		this.reverseMask.Text = "Reverse";
		this.reverseMask.UseVisualStyleBackColor = true;
		this.reverseMask.CheckedChanged += new System.EventHandler(this.reverseMask_CheckedChanged);
		// 
		// transparentMask
		// 
		this.transparentMask.Location = new System.Drawing.Point(154, 38);
		this.transparentMask.Name = "transparentMask";
		this.transparentMask.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.transparentMask.Size = new System.Drawing.Size(165, 24);
		this.transparentMask.TabIndex = 45;
		this.transparentMask.Text = "Transparent";
		this.transparentMask.UseVisualStyleBackColor = true;
		this.transparentMask.CheckedChanged += new System.EventHandler(this.transparentMask_CheckedChanged);
		// 
		// maskColor
		// 
		this.maskColor.Location = new System.Drawing.Point(247, 92);
		this.maskColor.Name = "maskColor";
		this.maskColor.Size = new System.Drawing.Size(72, 31);
		this.maskColor.TabIndex = 44;
		this.maskColor.UseVisualStyleBackColor = true;
		this.maskColor.Click += new System.EventHandler(this.maskColor_Click);
		// 
		// maskType
		// 
		this.maskType.FormattingEnabled = true;
		this.maskType.Items.AddRange(new object[] {
            "None",
            "Color",
            "Alpha"});
		this.maskType.Location = new System.Drawing.Point(175, 11);
		this.maskType.Name = "maskType";
		this.maskType.Size = new System.Drawing.Size(144, 21);
		this.maskType.TabIndex = 43;
		this.maskType.SelectedIndexChanged += new System.EventHandler(this.maskType_SelectedIndexChanged);
		// 
		// texTabComponents
		// 
		this.texTabComponents.Controls.Add(this.transparentColorChannel);
		this.texTabComponents.Controls.Add(this.transparencyChannel);
		this.texTabComponents.Controls.Add(this.specularColorChannel);
		this.texTabComponents.Controls.Add(this.specularChannel);
		this.texTabComponents.Controls.Add(this.invertChannels);
		this.texTabComponents.Controls.Add(this.colorChannel);
		this.texTabComponents.Location = new System.Drawing.Point(4, 22);
		this.texTabComponents.Name = "texTabComponents";
		this.texTabComponents.Size = new System.Drawing.Size(322, 257);
		this.texTabComponents.TabIndex = 3;
		this.texTabComponents.Text = "Channels";
		this.texTabComponents.UseVisualStyleBackColor = true;
		// 
		// transparentColorChannel
		// 
		this.transparentColorChannel.AutoSize = true;
		this.transparentColorChannel.Location = new System.Drawing.Point(12, 137);
		this.transparentColorChannel.Name = "transparentColorChannel";
		this.transparentColorChannel.Size = new System.Drawing.Size(110, 17);
		this.transparentColorChannel.TabIndex = 4;
		this.transparentColorChannel.Text = "Transparent Color";
		this.transparentColorChannel.UseVisualStyleBackColor = true;
		this.transparentColorChannel.CheckedChanged += new System.EventHandler(this.transparentColorChannel_CheckedChanged);
		// 
		// transparencyChannel
		// 
		this.transparencyChannel.AutoSize = true;
		this.transparencyChannel.Location = new System.Drawing.Point(12, 114);
		this.transparencyChannel.Name = "transparencyChannel";
		this.transparencyChannel.Size = new System.Drawing.Size(91, 17);
		this.transparencyChannel.TabIndex = 5;
		this.transparencyChannel.Text = "Transparency";
		this.transparencyChannel.UseVisualStyleBackColor = true;
		this.transparencyChannel.CheckedChanged += new System.EventHandler(this.transparencyChannel_CheckedChanged);
		// 
		// specularColorChannel
		// 
		this.specularColorChannel.AutoSize = true;
		this.specularColorChannel.Location = new System.Drawing.Point(12, 91);
		this.specularColorChannel.Name = "specularColorChannel";
		this.specularColorChannel.Size = new System.Drawing.Size(95, 17);
		this.specularColorChannel.TabIndex = 3;
		this.specularColorChannel.Text = "Specular Color";
		this.specularColorChannel.UseVisualStyleBackColor = true;
		this.specularColorChannel.CheckedChanged += new System.EventHandler(this.specularColorChannel_CheckedChanged);
		// 
		// specularChannel
		// 
		this.specularChannel.AutoSize = true;
		this.specularChannel.Location = new System.Drawing.Point(12, 68);
		this.specularChannel.Name = "specularChannel";
		this.specularChannel.Size = new System.Drawing.Size(110, 17);
		this.specularChannel.TabIndex = 1;
		this.specularChannel.Text = "Specular Intensity";
		this.specularChannel.UseVisualStyleBackColor = true;
		this.specularChannel.CheckedChanged += new System.EventHandler(this.specularChannel_CheckedChanged);
		// 
		// invertChannels
		// 
		this.invertChannels.AutoSize = true;
		this.invertChannels.Location = new System.Drawing.Point(12, 6);
		this.invertChannels.Name = "invertChannels";
		this.invertChannels.Size = new System.Drawing.Size(100, 17);
		this.invertChannels.TabIndex = 2;
		this.invertChannels.Text = "Invert Channels";
		this.invertChannels.UseVisualStyleBackColor = true;
		this.invertChannels.CheckedChanged += new System.EventHandler(this.invertChannels_CheckedChanged);
		// 
		// colorChannel
		// 
		this.colorChannel.AutoSize = true;
		this.colorChannel.Location = new System.Drawing.Point(12, 45);
		this.colorChannel.Name = "colorChannel";
		this.colorChannel.Size = new System.Drawing.Size(50, 17);
		this.colorChannel.TabIndex = 2;
		this.colorChannel.Text = "Color";
		this.colorChannel.UseVisualStyleBackColor = true;
		this.colorChannel.CheckedChanged += new System.EventHandler(this.colorChannel_CheckedChanged);
		// 
		// texTabOrientation
		// 
		this.texTabOrientation.Controls.Add(this.texOffsetY);
		this.texTabOrientation.Controls.Add(this.textOffsetX);
		this.texTabOrientation.Controls.Add(this.label21);
		this.texTabOrientation.Controls.Add(this.texRotation);
		this.texTabOrientation.Controls.Add(this.label22);
		this.texTabOrientation.Controls.Add(this.label23);
		this.texTabOrientation.Location = new System.Drawing.Point(4, 22);
		this.texTabOrientation.Name = "texTabOrientation";
		this.texTabOrientation.Size = new System.Drawing.Size(322, 257);
		this.texTabOrientation.TabIndex = 2;
		this.texTabOrientation.Text = "Orientation";
		this.texTabOrientation.UseVisualStyleBackColor = true;
		// 
		// texOffsetY
		// 
		this.texOffsetY.DecimalPlaces = 3;
		this.texOffsetY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.texOffsetY.Location = new System.Drawing.Point(236, 63);
		this.texOffsetY.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.texOffsetY.Name = "texOffsetY";
		this.texOffsetY.Size = new System.Drawing.Size(71, 20);
		this.texOffsetY.TabIndex = 48;
		this.texOffsetY.ValueChanged += new System.EventHandler(this.texOffsetY_ValueChanged);
		// 
		// textOffsetX
		// 
		this.textOffsetX.DecimalPlaces = 3;
		this.textOffsetX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.textOffsetX.Location = new System.Drawing.Point(236, 37);
		this.textOffsetX.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.textOffsetX.Name = "textOffsetX";
		this.textOffsetX.Size = new System.Drawing.Size(71, 20);
		this.textOffsetX.TabIndex = 49;
		this.textOffsetX.ValueChanged += new System.EventHandler(this.textOffsetX_ValueChanged);
		// 
		// label21
		// 
		this.label21.Location = new System.Drawing.Point(115, 60);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(114, 23);
		this.label21.TabIndex = 47;
		this.label21.Text = "Offset Y:";
		this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// texRotation
		// 
		this.texRotation.DecimalPlaces = 3;
		this.texRotation.Location = new System.Drawing.Point(236, 11);
		this.texRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
		this.texRotation.Name = "texRotation";
		this.texRotation.Size = new System.Drawing.Size(71, 20);
		this.texRotation.TabIndex = 50;
		this.texRotation.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
		this.texRotation.ValueChanged += new System.EventHandler(this.texRotation_ValueChanged);
		// 
		// label22
		// 
		this.label22.Location = new System.Drawing.Point(115, 34);
		this.label22.Name = "label22";
		this.label22.Size = new System.Drawing.Size(114, 23);
		this.label22.TabIndex = 46;
		this.label22.Text = "Offset X:";
		this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label23
		// 
		this.label23.Location = new System.Drawing.Point(115, 8);
		this.label23.Name = "label23";
		this.label23.Size = new System.Drawing.Size(114, 23);
		this.label23.TabIndex = 45;
		this.label23.Text = "Rotation:";
		this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// toolStrip1
		// 
		this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMap,
            this.removeMap,
            this.moveUp,
            this.moveDown});
		this.toolStrip1.Location = new System.Drawing.Point(3, 3);
		this.toolStrip1.Name = "toolStrip1";
		this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.toolStrip1.Size = new System.Drawing.Size(324, 25);
		this.toolStrip1.TabIndex = 25;
		this.toolStrip1.Text = "toolStrip1";
		// 
		// addMap
		// 
		this.addMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.addMap.Image = ((System.Drawing.Image)(resources.GetObject("addMap.Image")));
		this.addMap.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.addMap.Name = "addMap";
		this.addMap.Size = new System.Drawing.Size(23, 22);
		this.addMap.Text = "toolStripButton1";
		this.addMap.ToolTipText = "Add Map...";
		this.addMap.Click += new System.EventHandler(this.addMap_Click);
		// 
		// removeMap
		// 
		this.removeMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.removeMap.Image = ((System.Drawing.Image)(resources.GetObject("removeMap.Image")));
		this.removeMap.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.removeMap.Name = "removeMap";
		this.removeMap.Size = new System.Drawing.Size(23, 22);
		this.removeMap.Text = "toolStripButton2";
		this.removeMap.ToolTipText = "Remove Map";
		this.removeMap.Click += new System.EventHandler(this.removeMap_Click);
		// 
		// moveUp
		// 
		this.moveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.moveUp.Image = ((System.Drawing.Image)(resources.GetObject("moveUp.Image")));
		this.moveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.moveUp.Name = "moveUp";
		this.moveUp.Size = new System.Drawing.Size(23, 22);
		this.moveUp.Text = "toolStripButton3";
		this.moveUp.ToolTipText = "Move Up";
		this.moveUp.Click += new System.EventHandler(this.moveUp_Click);
		// 
		// moveDown
		// 
		this.moveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.moveDown.Image = ((System.Drawing.Image)(resources.GetObject("moveDown.Image")));
		this.moveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.moveDown.Name = "moveDown";
		this.moveDown.Size = new System.Drawing.Size(23, 22);
		this.moveDown.Text = "toolStripButton4";
		this.moveDown.ToolTipText = "Move Down";
		this.moveDown.Click += new System.EventHandler(this.moveDown_Click);
		// 
		// mapList
		// 
		this.mapList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
		this.mapList.ContextMenuStrip = this.contextMenuStrip2;
		this.mapList.FullRowSelect = true;
		this.mapList.GridLines = true;
		this.mapList.HideSelection = false;
		this.mapList.Location = new System.Drawing.Point(0, 31);
		this.mapList.MultiSelect = false;
		this.mapList.Name = "mapList";
		this.mapList.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.mapList.ShowItemToolTips = true;
		this.mapList.Size = new System.Drawing.Size(327, 148);
		this.mapList.SmallImageList = this.imageList2;
		this.mapList.TabIndex = 24;
		this.mapList.UseCompatibleStateImageBehavior = false;
		this.mapList.View = System.Windows.Forms.View.Details;
		this.mapList.SelectedIndexChanged += new System.EventHandler(this.mapList_SelectedIndexChanged);
		// 
		// columnHeader1
		// 
		this.columnHeader1.Text = "Map";
		this.columnHeader1.Width = 320;
		// 
		// contextMenuStrip2
		// 
		this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linkedAndEmbeddedToolStripMenuItem,
            this.linkedToolStripMenuItem,
            this.embeddedToolStripMenuItem});
		this.contextMenuStrip2.Name = "contextMenuStrip2";
		this.contextMenuStrip2.Size = new System.Drawing.Size(190, 70);
		this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
		// 
		// linkedAndEmbeddedToolStripMenuItem
		// 
		this.linkedAndEmbeddedToolStripMenuItem.Name = "linkedAndEmbeddedToolStripMenuItem";
		this.linkedAndEmbeddedToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
		this.linkedAndEmbeddedToolStripMenuItem.Text = "Linked and Embedded";
		this.linkedAndEmbeddedToolStripMenuItem.Click += new System.EventHandler(this.linkedAndEmbeddedToolStripMenuItem_Click);
		// 
		// linkedToolStripMenuItem
		// 
		this.linkedToolStripMenuItem.Name = "linkedToolStripMenuItem";
		this.linkedToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
		this.linkedToolStripMenuItem.Text = "Linked";
		this.linkedToolStripMenuItem.Click += new System.EventHandler(this.linkedToolStripMenuItem_Click);
		// 
		// embeddedToolStripMenuItem
		// 
		this.embeddedToolStripMenuItem.Name = "embeddedToolStripMenuItem";
		this.embeddedToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
		this.embeddedToolStripMenuItem.Text = "Embedded";
		this.embeddedToolStripMenuItem.Click += new System.EventHandler(this.embeddedToolStripMenuItem_Click);
		// 
		// imageList2
		// 
		this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imageList2.ImageSize = new System.Drawing.Size(32, 32);
		this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// bumpsTab
		// 
		this.bumpsTab.Controls.Add(this.bumpScaleHolder);
		this.bumpsTab.Controls.Add(this.bumpStrength);
		this.bumpsTab.Controls.Add(this.bumpStrengthLabel);
		this.bumpsTab.Controls.Add(this.listView1);
		this.bumpsTab.Location = new System.Drawing.Point(4, 22);
		this.bumpsTab.Name = "bumpsTab";
		this.bumpsTab.Size = new System.Drawing.Size(330, 471);
		this.bumpsTab.TabIndex = 2;
		this.bumpsTab.Text = "Bumps";
		this.bumpsTab.UseVisualStyleBackColor = true;
		// 
		// bumpScaleHolder
		// 
		this.bumpScaleHolder.Location = new System.Drawing.Point(112, 190);
		this.bumpScaleHolder.Name = "bumpScaleHolder";
		this.bumpScaleHolder.Size = new System.Drawing.Size(180, 120);
		this.bumpScaleHolder.TabIndex = 51;
		this.bumpScaleHolder.TabStop = false;
		this.bumpScaleHolder.Visible = false;
		// 
		// bumpStrength
		// 
		this.bumpStrength.DecimalPlaces = 3;
		this.bumpStrength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.bumpStrength.Location = new System.Drawing.Point(218, 142);
		this.bumpStrength.Name = "bumpStrength";
		this.bumpStrength.Size = new System.Drawing.Size(71, 20);
		this.bumpStrength.TabIndex = 50;
		this.bumpStrength.ValueChanged += new System.EventHandler(this.bumpStrength_ValueChanged);
		// 
		// bumpStrengthLabel
		// 
		this.bumpStrengthLabel.Location = new System.Drawing.Point(97, 139);
		this.bumpStrengthLabel.Name = "bumpStrengthLabel";
		this.bumpStrengthLabel.Size = new System.Drawing.Size(114, 23);
		this.bumpStrengthLabel.TabIndex = 48;
		this.bumpStrengthLabel.Text = "Strength:";
		this.bumpStrengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// listView1
		// 
		this.listView1.CheckBoxes = true;
		this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Pattern});
		this.listView1.FullRowSelect = true;
		this.listView1.HideSelection = false;
		listViewItem1.StateImageIndex = 0;
		listViewItem2.StateImageIndex = 0;
		listViewItem3.StateImageIndex = 0;
		listViewItem4.StateImageIndex = 0;
		listViewItem5.StateImageIndex = 0;
		this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
		this.listView1.Location = new System.Drawing.Point(0, 3);
		this.listView1.MultiSelect = false;
		this.listView1.Name = "listView1";
		this.listView1.Size = new System.Drawing.Size(327, 115);
		this.listView1.TabIndex = 1;
		this.listView1.UseCompatibleStateImageBehavior = false;
		this.listView1.View = System.Windows.Forms.View.Details;
		this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
		this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
		// 
		// Pattern
		// 
		this.Pattern.Text = "Pattern";
		this.Pattern.Width = 320;
		// 
		// nodeTabStd
		// 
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
		this.nodeTabStd.Location = new System.Drawing.Point(4, 22);
		this.nodeTabStd.Name = "nodeTabStd";
		this.nodeTabStd.Size = new System.Drawing.Size(330, 471);
		this.nodeTabStd.TabIndex = 3;
		this.nodeTabStd.Text = "Node";
		this.nodeTabStd.UseVisualStyleBackColor = true;
		// 
		// scalePlaceholder
		// 
		this.scalePlaceholder.Location = new System.Drawing.Point(147, 199);
		this.scalePlaceholder.Name = "scalePlaceholder";
		this.scalePlaceholder.Size = new System.Drawing.Size(180, 120);
		this.scalePlaceholder.TabIndex = 8;
		this.scalePlaceholder.TabStop = false;
		this.scalePlaceholder.Visible = false;
		// 
		// absCheck
		// 
		this.absCheck.Location = new System.Drawing.Point(12, 146);
		this.absCheck.Name = "absCheck";
		this.absCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.absCheck.Size = new System.Drawing.Size(183, 24);
		this.absCheck.TabIndex = 7;
		this.absCheck.Text = "Absolute Value";
		this.absCheck.UseVisualStyleBackColor = true;
		this.absCheck.CheckedChanged += new System.EventHandler(this.absCheck_CheckedChanged);
		// 
		// veneer
		// 
		this.veneer.Location = new System.Drawing.Point(12, 169);
		this.veneer.Name = "veneer";
		this.veneer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.veneer.Size = new System.Drawing.Size(183, 24);
		this.veneer.TabIndex = 7;
		this.veneer.Text = "Veneer";
		this.veneer.UseVisualStyleBackColor = true;
		this.veneer.CheckedChanged += new System.EventHandler(this.veneer_CheckedChanged);
		// 
		// turbulence
		// 
		this.turbulence.DecimalPlaces = 3;
		this.turbulence.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.turbulence.Location = new System.Drawing.Point(124, 93);
		this.turbulence.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.turbulence.Name = "turbulence";
		this.turbulence.Size = new System.Drawing.Size(71, 20);
		this.turbulence.TabIndex = 6;
		this.turbulence.ValueChanged += new System.EventHandler(this.turbulence_ValueChanged);
		// 
		// Bump
		// 
		this.Bump.DecimalPlaces = 3;
		this.Bump.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.Bump.Location = new System.Drawing.Point(124, 66);
		this.Bump.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
		this.Bump.Name = "Bump";
		this.Bump.Size = new System.Drawing.Size(71, 20);
		this.Bump.TabIndex = 6;
		this.Bump.ValueChanged += new System.EventHandler(this.Bump_ValueChanged);
		// 
		// blend
		// 
		this.blend.DecimalPlaces = 3;
		this.blend.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.blend.Location = new System.Drawing.Point(124, 39);
		this.blend.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.blend.Name = "blend";
		this.blend.Size = new System.Drawing.Size(71, 20);
		this.blend.TabIndex = 6;
		this.blend.ValueChanged += new System.EventHandler(this.blend_ValueChanged);
		// 
		// proportion
		// 
		this.proportion.DecimalPlaces = 3;
		this.proportion.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.proportion.Location = new System.Drawing.Point(124, 13);
		this.proportion.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.proportion.Name = "proportion";
		this.proportion.Size = new System.Drawing.Size(71, 20);
		this.proportion.TabIndex = 6;
		this.proportion.ValueChanged += new System.EventHandler(this.proportion_ValueChanged);
		// 
		// octaves
		// 
		this.octaves.Location = new System.Drawing.Point(124, 120);
		this.octaves.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.octaves.Name = "octaves";
		this.octaves.Size = new System.Drawing.Size(71, 20);
		this.octaves.TabIndex = 6;
		this.octaves.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
		this.octaves.ValueChanged += new System.EventHandler(this.octaves_ValueChanged);
		// 
		// turbSlider
		// 
		this.turbSlider.AutoSize = false;
		this.turbSlider.LargeChange = 10;
		this.turbSlider.Location = new System.Drawing.Point(197, 93);
		this.turbSlider.Maximum = 200;
		this.turbSlider.Name = "turbSlider";
		this.turbSlider.Size = new System.Drawing.Size(93, 21);
		this.turbSlider.TabIndex = 3;
		this.turbSlider.TickFrequency = 20;
		this.turbSlider.Scroll += new System.EventHandler(this.turbSlider_Scroll);
		// 
		// bumpSlider
		// 
		this.bumpSlider.AutoSize = false;
		this.bumpSlider.LargeChange = 10;
		this.bumpSlider.Location = new System.Drawing.Point(197, 66);
		this.bumpSlider.Maximum = 200;
		this.bumpSlider.Name = "bumpSlider";
		this.bumpSlider.Size = new System.Drawing.Size(93, 21);
		this.bumpSlider.TabIndex = 3;
		this.bumpSlider.TickFrequency = 20;
		this.bumpSlider.Scroll += new System.EventHandler(this.bumpSlider_Scroll);
		// 
		// blendSlider
		// 
		this.blendSlider.AutoSize = false;
		this.blendSlider.LargeChange = 10;
		this.blendSlider.Location = new System.Drawing.Point(197, 39);
		this.blendSlider.Maximum = 100;
		this.blendSlider.Name = "blendSlider";
		this.blendSlider.Size = new System.Drawing.Size(93, 21);
		this.blendSlider.TabIndex = 3;
		this.blendSlider.TickFrequency = 10;
		this.blendSlider.Scroll += new System.EventHandler(this.blendSlider_Scroll);
		// 
		// label20
		// 
		this.label20.Location = new System.Drawing.Point(0, 117);
		this.label20.Name = "label20";
		this.label20.Size = new System.Drawing.Size(117, 23);
		this.label20.TabIndex = 4;
		this.label20.Text = "Octaves:";
		this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label24
		// 
		this.label24.Location = new System.Drawing.Point(3, 63);
		this.label24.Name = "label24";
		this.label24.Size = new System.Drawing.Size(114, 23);
		this.label24.TabIndex = 4;
		this.label24.Text = "Bump:";
		this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label19
		// 
		this.label19.Location = new System.Drawing.Point(3, 90);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(114, 23);
		this.label19.TabIndex = 4;
		this.label19.Text = "Turbulence:";
		this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label18
		// 
		this.label18.Location = new System.Drawing.Point(3, 36);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(114, 23);
		this.label18.TabIndex = 4;
		this.label18.Text = "Blend:";
		this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// proportionSlider
		// 
		this.proportionSlider.AutoSize = false;
		this.proportionSlider.LargeChange = 10;
		this.proportionSlider.Location = new System.Drawing.Point(197, 13);
		this.proportionSlider.Maximum = 100;
		this.proportionSlider.Name = "proportionSlider";
		this.proportionSlider.Size = new System.Drawing.Size(93, 21);
		this.proportionSlider.TabIndex = 3;
		this.proportionSlider.TickFrequency = 10;
		this.proportionSlider.Scroll += new System.EventHandler(this.proportionSlider_Scroll);
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(3, 10);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(114, 23);
		this.label5.TabIndex = 4;
		this.label5.Text = "Feature:";
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// angularTab
		// 
		this.angularTab.Controls.Add(this.label27);
		this.angularTab.Controls.Add(this.label25);
		this.angularTab.Controls.Add(this.label26);
		this.angularTab.Controls.Add(this.exponent);
		this.angularTab.Controls.Add(this.stopAngle);
		this.angularTab.Controls.Add(this.startAngle);
		this.angularTab.Location = new System.Drawing.Point(4, 22);
		this.angularTab.Name = "angularTab";
		this.angularTab.Size = new System.Drawing.Size(330, 471);
		this.angularTab.TabIndex = 4;
		this.angularTab.Text = "Angular Blend";
		this.angularTab.UseVisualStyleBackColor = true;
		// 
		// label27
		// 
		this.label27.Location = new System.Drawing.Point(23, 71);
		this.label27.Name = "label27";
		this.label27.Size = new System.Drawing.Size(114, 23);
		this.label27.TabIndex = 46;
		this.label27.Text = "Exponent:";
		this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label25
		// 
		this.label25.Location = new System.Drawing.Point(23, 44);
		this.label25.Name = "label25";
		this.label25.Size = new System.Drawing.Size(114, 23);
		this.label25.TabIndex = 46;
		this.label25.Text = "Stop Angle:";
		this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label26
		// 
		this.label26.Location = new System.Drawing.Point(23, 17);
		this.label26.Name = "label26";
		this.label26.Size = new System.Drawing.Size(114, 23);
		this.label26.TabIndex = 45;
		this.label26.Text = "Start Angle:";
		this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// exponent
		// 
		this.exponent.DecimalPlaces = 3;
		this.exponent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.exponent.Location = new System.Drawing.Point(141, 74);
		this.exponent.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
		this.exponent.Name = "exponent";
		this.exponent.Size = new System.Drawing.Size(70, 20);
		this.exponent.TabIndex = 43;
		this.exponent.ValueChanged += new System.EventHandler(this.exponent_ValueChanged);
		// 
		// stopAngle
		// 
		this.stopAngle.DecimalPlaces = 2;
		this.stopAngle.Location = new System.Drawing.Point(141, 47);
		this.stopAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
		this.stopAngle.Name = "stopAngle";
		this.stopAngle.Size = new System.Drawing.Size(70, 20);
		this.stopAngle.TabIndex = 43;
		this.stopAngle.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
		this.stopAngle.ValueChanged += new System.EventHandler(this.stopAngle_ValueChanged);
		// 
		// startAngle
		// 
		this.startAngle.DecimalPlaces = 2;
		this.startAngle.Location = new System.Drawing.Point(143, 20);
		this.startAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
		this.startAngle.Name = "startAngle";
		this.startAngle.Size = new System.Drawing.Size(70, 20);
		this.startAngle.TabIndex = 44;
		this.startAngle.ValueChanged += new System.EventHandler(this.startAngle_ValueChanged);
		// 
		// tileTab
		// 
		this.tileTab.Controls.Add(this.tileBump);
		this.tileTab.Controls.Add(this.label43);
		this.tileTab.Controls.Add(this.tileOffset);
		this.tileTab.Controls.Add(this.label1);
		this.tileTab.Controls.Add(this.groupBox5);
		this.tileTab.Controls.Add(this.jointSizeHolder);
		this.tileTab.Controls.Add(this.tileSizeHolder);
		this.tileTab.Location = new System.Drawing.Point(4, 22);
		this.tileTab.Name = "tileTab";
		this.tileTab.Size = new System.Drawing.Size(330, 471);
		this.tileTab.TabIndex = 6;
		this.tileTab.Text = "Tile";
		this.tileTab.UseVisualStyleBackColor = true;
		// 
		// tileBump
		// 
		this.tileBump.DecimalPlaces = 3;
		this.tileBump.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.tileBump.Location = new System.Drawing.Point(120, 255);
		this.tileBump.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.tileBump.Name = "tileBump";
		this.tileBump.Size = new System.Drawing.Size(71, 20);
		this.tileBump.TabIndex = 8;
		this.tileBump.ValueChanged += new System.EventHandler(this.tileBump_ValueChanged);
		// 
		// label43
		// 
		this.label43.Location = new System.Drawing.Point(11, 252);
		this.label43.Name = "label43";
		this.label43.Size = new System.Drawing.Size(102, 23);
		this.label43.TabIndex = 7;
		this.label43.Text = "Bump:";
		this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// tileOffset
		// 
		this.tileOffset.DecimalPlaces = 3;
		this.tileOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.tileOffset.Location = new System.Drawing.Point(120, 229);
		this.tileOffset.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.tileOffset.Name = "tileOffset";
		this.tileOffset.Size = new System.Drawing.Size(71, 20);
		this.tileOffset.TabIndex = 8;
		this.tileOffset.ValueChanged += new System.EventHandler(this.tileOffset_ValueChanged);
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(11, 226);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(102, 23);
		this.label1.TabIndex = 7;
		this.label1.Text = "Offset:";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// groupBox5
		// 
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
		this.groupBox5.Location = new System.Drawing.Point(11, 285);
		this.groupBox5.Name = "groupBox5";
		this.groupBox5.Size = new System.Drawing.Size(180, 183);
		this.groupBox5.TabIndex = 1;
		this.groupBox5.TabStop = false;
		this.groupBox5.Text = "Vary Tiles";
		// 
		// varZ
		// 
		this.varZ.DecimalPlaces = 3;
		this.varZ.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.varZ.Location = new System.Drawing.Point(95, 149);
		this.varZ.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
		this.varZ.Name = "varZ";
		this.varZ.Size = new System.Drawing.Size(71, 20);
		this.varZ.TabIndex = 8;
		this.varZ.ValueChanged += new System.EventHandler(this.varZ_ValueChanged);
		// 
		// varB
		// 
		this.varB.DecimalPlaces = 3;
		this.varB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.varB.Location = new System.Drawing.Point(95, 71);
		this.varB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.varB.Name = "varB";
		this.varB.Size = new System.Drawing.Size(71, 20);
		this.varB.TabIndex = 8;
		this.varB.ValueChanged += new System.EventHandler(this.varB_ValueChanged);
		// 
		// label46
		// 
		this.label46.Location = new System.Drawing.Point(6, 146);
		this.label46.Name = "label46";
		this.label46.Size = new System.Drawing.Size(82, 23);
		this.label46.TabIndex = 7;
		this.label46.Text = "Z:";
		this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label39
		// 
		this.label39.Location = new System.Drawing.Point(6, 68);
		this.label39.Name = "label39";
		this.label39.Size = new System.Drawing.Size(82, 23);
		this.label39.TabIndex = 7;
		this.label39.Text = "B:";
		this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// varY
		// 
		this.varY.DecimalPlaces = 3;
		this.varY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.varY.Location = new System.Drawing.Point(95, 123);
		this.varY.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
		this.varY.Name = "varY";
		this.varY.Size = new System.Drawing.Size(71, 20);
		this.varY.TabIndex = 8;
		this.varY.ValueChanged += new System.EventHandler(this.varY_ValueChanged);
		// 
		// varG
		// 
		this.varG.DecimalPlaces = 3;
		this.varG.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.varG.Location = new System.Drawing.Point(95, 45);
		this.varG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.varG.Name = "varG";
		this.varG.Size = new System.Drawing.Size(71, 20);
		this.varG.TabIndex = 8;
		this.varG.ValueChanged += new System.EventHandler(this.varG_ValueChanged);
		// 
		// label45
		// 
		this.label45.Location = new System.Drawing.Point(6, 120);
		this.label45.Name = "label45";
		this.label45.Size = new System.Drawing.Size(82, 23);
		this.label45.TabIndex = 7;
		this.label45.Text = "Y:";
		this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label38
		// 
		this.label38.Location = new System.Drawing.Point(6, 42);
		this.label38.Name = "label38";
		this.label38.Size = new System.Drawing.Size(82, 23);
		this.label38.TabIndex = 7;
		this.label38.Text = "G:";
		this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// varX
		// 
		this.varX.DecimalPlaces = 3;
		this.varX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.varX.Location = new System.Drawing.Point(95, 97);
		this.varX.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
		this.varX.Name = "varX";
		this.varX.Size = new System.Drawing.Size(71, 20);
		this.varX.TabIndex = 8;
		this.varX.ValueChanged += new System.EventHandler(this.varX_ValueChanged);
		// 
		// label44
		// 
		this.label44.Location = new System.Drawing.Point(6, 94);
		this.label44.Name = "label44";
		this.label44.Size = new System.Drawing.Size(82, 23);
		this.label44.TabIndex = 7;
		this.label44.Text = "X:";
		this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// varR
		// 
		this.varR.DecimalPlaces = 3;
		this.varR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.varR.Location = new System.Drawing.Point(95, 19);
		this.varR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.varR.Name = "varR";
		this.varR.Size = new System.Drawing.Size(71, 20);
		this.varR.TabIndex = 8;
		this.varR.ValueChanged += new System.EventHandler(this.varR_ValueChanged);
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(6, 16);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(82, 23);
		this.label6.TabIndex = 7;
		this.label6.Text = "R:";
		this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// jointSizeHolder
		// 
		this.jointSizeHolder.Location = new System.Drawing.Point(11, 118);
		this.jointSizeHolder.Name = "jointSizeHolder";
		this.jointSizeHolder.Size = new System.Drawing.Size(180, 100);
		this.jointSizeHolder.TabIndex = 0;
		this.jointSizeHolder.TabStop = false;
		this.jointSizeHolder.Visible = false;
		// 
		// tileSizeHolder
		// 
		this.tileSizeHolder.Location = new System.Drawing.Point(11, 12);
		this.tileSizeHolder.Name = "tileSizeHolder";
		this.tileSizeHolder.Size = new System.Drawing.Size(180, 100);
		this.tileSizeHolder.TabIndex = 0;
		this.tileSizeHolder.TabStop = false;
		this.tileSizeHolder.Visible = false;
		// 
		// blendTab
		// 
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
		this.blendTab.Location = new System.Drawing.Point(4, 22);
		this.blendTab.Name = "blendTab";
		this.blendTab.Size = new System.Drawing.Size(330, 471);
		this.blendTab.TabIndex = 7;
		this.blendTab.Text = "Blend";
		this.blendTab.UseVisualStyleBackColor = true;
		// 
		// blendBump
		// 
		this.blendBump.DecimalPlaces = 3;
		this.blendBump.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.blendBump.Location = new System.Drawing.Point(120, 435);
		this.blendBump.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.blendBump.Name = "blendBump";
		this.blendBump.Size = new System.Drawing.Size(71, 20);
		this.blendBump.TabIndex = 14;
		this.blendBump.ValueChanged += new System.EventHandler(this.blendBump_ValueChanged);
		// 
		// label28
		// 
		this.label28.Location = new System.Drawing.Point(11, 432);
		this.label28.Name = "label28";
		this.label28.Size = new System.Drawing.Size(102, 23);
		this.label28.TabIndex = 13;
		this.label28.Text = "Bump:";
		this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// blendTileHolder
		// 
		this.blendTileHolder.Location = new System.Drawing.Point(11, 235);
		this.blendTileHolder.Name = "blendTileHolder";
		this.blendTileHolder.Size = new System.Drawing.Size(180, 100);
		this.blendTileHolder.TabIndex = 12;
		this.blendTileHolder.TabStop = false;
		this.blendTileHolder.Visible = false;
		// 
		// blendImage
		// 
		this.blendImage.BackColor = System.Drawing.Color.WhiteSmoke;
		this.blendImage.ContextMenuStrip = this.contextMenuStrip3;
		this.blendImage.Location = new System.Drawing.Point(12, 89);
		this.blendImage.Name = "blendImage";
		this.blendImage.Size = new System.Drawing.Size(179, 131);
		this.blendImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.blendImage.TabIndex = 11;
		this.blendImage.TabStop = false;
		this.blendImage.Click += new System.EventHandler(this.blendImage_Click);
		// 
		// contextMenuStrip3
		// 
		this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blendLinkedAndEmbedded,
            this.blendLinked,
            this.blendEmbedded});
		this.contextMenuStrip3.Name = "contextMenuStrip2";
		this.contextMenuStrip3.Size = new System.Drawing.Size(190, 70);
		this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
		// 
		// blendLinkedAndEmbedded
		// 
		this.blendLinkedAndEmbedded.Name = "blendLinkedAndEmbedded";
		this.blendLinkedAndEmbedded.Size = new System.Drawing.Size(189, 22);
		this.blendLinkedAndEmbedded.Text = "Linked and Embedded";
		this.blendLinkedAndEmbedded.Click += new System.EventHandler(this.blendLinkedAndEmbedded_Click);
		// 
		// blendLinked
		// 
		this.blendLinked.Name = "blendLinked";
		this.blendLinked.Size = new System.Drawing.Size(189, 22);
		this.blendLinked.Text = "Linked";
		this.blendLinked.Click += new System.EventHandler(this.blendLinked_Click);
		// 
		// blendEmbedded
		// 
		this.blendEmbedded.Name = "blendEmbedded";
		this.blendEmbedded.Size = new System.Drawing.Size(189, 22);
		this.blendEmbedded.Text = "Embedded";
		this.blendEmbedded.Click += new System.EventHandler(this.blendEmbedded_Click);
		// 
		// blendReverse
		// 
		this.blendReverse.AutoSize = true;
		this.blendReverse.Location = new System.Drawing.Point(11, 400);
		this.blendReverse.Name = "blendReverse";
		this.blendReverse.Size = new System.Drawing.Size(66, 17);
		this.blendReverse.TabIndex = 10;
		this.blendReverse.Text = "Reverse";
		this.blendReverse.UseVisualStyleBackColor = true;
		this.blendReverse.CheckedChanged += new System.EventHandler(this.blendReverse_CheckedChanged);
		// 
		// blendUseAlpha
		// 
		this.blendUseAlpha.AutoSize = true;
		this.blendUseAlpha.Location = new System.Drawing.Point(11, 377);
		this.blendUseAlpha.Name = "blendUseAlpha";
		this.blendUseAlpha.Size = new System.Drawing.Size(117, 17);
		this.blendUseAlpha.TabIndex = 10;
		this.blendUseAlpha.Text = "Use Alpha Channel";
		this.blendUseAlpha.UseVisualStyleBackColor = true;
		this.blendUseAlpha.CheckedChanged += new System.EventHandler(this.blendUseAlpha_CheckedChanged);
		// 
		// blendMirrorTiles
		// 
		this.blendMirrorTiles.AutoSize = true;
		this.blendMirrorTiles.Location = new System.Drawing.Point(12, 354);
		this.blendMirrorTiles.Name = "blendMirrorTiles";
		this.blendMirrorTiles.Size = new System.Drawing.Size(77, 17);
		this.blendMirrorTiles.TabIndex = 10;
		this.blendMirrorTiles.Text = "Mirror Tiles";
		this.blendMirrorTiles.UseVisualStyleBackColor = true;
		this.blendMirrorTiles.CheckedChanged += new System.EventHandler(this.blendMirrorTiles_CheckedChanged);
		// 
		// useImage
		// 
		this.useImage.AutoSize = true;
		this.useImage.Location = new System.Drawing.Point(12, 57);
		this.useImage.Name = "useImage";
		this.useImage.Size = new System.Drawing.Size(77, 17);
		this.useImage.TabIndex = 10;
		this.useImage.Text = "Use Image";
		this.useImage.UseVisualStyleBackColor = true;
		this.useImage.CheckedChanged += new System.EventHandler(this.useImage_CheckedChanged);
		// 
		// blendBlend
		// 
		this.blendBlend.DecimalPlaces = 3;
		this.blendBlend.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
		this.blendBlend.Location = new System.Drawing.Point(130, 17);
		this.blendBlend.Name = "blendBlend";
		this.blendBlend.Size = new System.Drawing.Size(71, 20);
		this.blendBlend.TabIndex = 9;
		this.blendBlend.ValueChanged += new System.EventHandler(this.blendBlend_ValueChanged);
		// 
		// blendBlendSlider
		// 
		this.blendBlendSlider.AutoSize = false;
		this.blendBlendSlider.LargeChange = 10;
		this.blendBlendSlider.Location = new System.Drawing.Point(203, 17);
		this.blendBlendSlider.Maximum = 100;
		this.blendBlendSlider.Name = "blendBlendSlider";
		this.blendBlendSlider.Size = new System.Drawing.Size(93, 21);
		this.blendBlendSlider.TabIndex = 7;
		this.blendBlendSlider.TickFrequency = 10;
		this.blendBlendSlider.Scroll += new System.EventHandler(this.blendBlendSlider_Scroll);
		// 
		// label47
		// 
		this.label47.Location = new System.Drawing.Point(9, 14);
		this.label47.Name = "label47";
		this.label47.Size = new System.Drawing.Size(114, 23);
		this.label47.TabIndex = 8;
		this.label47.Text = "Blend:";
		this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// contextMenuStrip1
		// 
		this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.matchSiblingToolStripMenuItem});
		this.contextMenuStrip1.Name = "contextMenuStrip1";
		this.contextMenuStrip1.Size = new System.Drawing.Size(148, 114);
		this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
		// 
		// newToolStripMenuItem
		// 
		this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.marbleToolStripMenuItem,
            this.graniteMenuItem1,
            this.woodStripMenuItem2,
            this.blendStripMenuItem3,
            this.angularStripMenuItem4,
            this.tileStripMenuItem5,
            this.fractalToolStripMenuItem});
		this.newToolStripMenuItem.Name = "newToolStripMenuItem";
		this.newToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
		this.newToolStripMenuItem.Text = "New";
		// 
		// marbleToolStripMenuItem
		// 
		this.marbleToolStripMenuItem.Name = "marbleToolStripMenuItem";
		this.marbleToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
		this.marbleToolStripMenuItem.Text = "Marble";
		this.marbleToolStripMenuItem.Click += new System.EventHandler(this.marbleToolStripMenuItem_Click);
		// 
		// graniteMenuItem1
		// 
		this.graniteMenuItem1.Name = "graniteMenuItem1";
		this.graniteMenuItem1.Size = new System.Drawing.Size(151, 22);
		this.graniteMenuItem1.Text = "Granite";
		this.graniteMenuItem1.Click += new System.EventHandler(this.graniteMenuItem1_Click);
		// 
		// woodStripMenuItem2
		// 
		this.woodStripMenuItem2.Name = "woodStripMenuItem2";
		this.woodStripMenuItem2.Size = new System.Drawing.Size(151, 22);
		this.woodStripMenuItem2.Text = "Wood";
		this.woodStripMenuItem2.Click += new System.EventHandler(this.woodStripMenuItem2_Click);
		// 
		// blendStripMenuItem3
		// 
		this.blendStripMenuItem3.Name = "blendStripMenuItem3";
		this.blendStripMenuItem3.Size = new System.Drawing.Size(151, 22);
		this.blendStripMenuItem3.Text = "Blend";
		this.blendStripMenuItem3.Click += new System.EventHandler(this.blendStripMenuItem3_Click);
		// 
		// angularStripMenuItem4
		// 
		this.angularStripMenuItem4.Name = "angularStripMenuItem4";
		this.angularStripMenuItem4.Size = new System.Drawing.Size(151, 22);
		this.angularStripMenuItem4.Text = "Angular Blend";
		this.angularStripMenuItem4.Click += new System.EventHandler(this.angularStripMenuItem4_Click);
		// 
		// tileStripMenuItem5
		// 
		this.tileStripMenuItem5.Name = "tileStripMenuItem5";
		this.tileStripMenuItem5.Size = new System.Drawing.Size(151, 22);
		this.tileStripMenuItem5.Text = "Tile";
		this.tileStripMenuItem5.Click += new System.EventHandler(this.tileStripMenuItem5_Click);
		// 
		// fractalToolStripMenuItem
		// 
		this.fractalToolStripMenuItem.Name = "fractalToolStripMenuItem";
		this.fractalToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
		this.fractalToolStripMenuItem.Text = "Fractal";
		this.fractalToolStripMenuItem.Click += new System.EventHandler(this.fractalToolStripMenuItem_Click);
		// 
		// removeToolStripMenuItem
		// 
		this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
		this.removeToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
		this.removeToolStripMenuItem.Text = "Remove";
		this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
		// 
		// loadToolStripMenuItem
		// 
		this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
		this.loadToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
		this.loadToolStripMenuItem.Text = "Load...";
		this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
		// 
		// saveToolStripMenuItem
		// 
		this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
		this.saveToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
		this.saveToolStripMenuItem.Text = "Save...";
		this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
		// 
		// matchSiblingToolStripMenuItem
		// 
		this.matchSiblingToolStripMenuItem.Name = "matchSiblingToolStripMenuItem";
		this.matchSiblingToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
		this.matchSiblingToolStripMenuItem.Text = "Match Sibling";
		this.matchSiblingToolStripMenuItem.Click += new System.EventHandler(this.matchSiblingToolStripMenuItem_Click);
		// 
		// imageList1
		// 
		this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "unlocked.png");
		this.imageList1.Images.SetKeyName(1, "locked.png");
		// 
		// treeView1
		// 
		this.treeView1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
		this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
		this.treeView1.HideSelection = false;
		this.treeView1.Location = new System.Drawing.Point(0, 28);
		this.treeView1.Name = "treeView1";
		treeNode4.Name = "Node0";
		treeNode4.Text = "Base";
		this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4});
		this.treeView1.ShowPlusMinus = false;
		this.treeView1.Size = new System.Drawing.Size(200, 219);
		this.treeView1.TabIndex = 5;
		this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
		// 
		// PreviewPlaceHolder
		// 
		this.PreviewPlaceHolder.Location = new System.Drawing.Point(356, 54);
		this.PreviewPlaceHolder.Name = "PreviewPlaceHolder";
		this.PreviewPlaceHolder.Size = new System.Drawing.Size(192, 192);
		this.PreviewPlaceHolder.TabIndex = 6;
		this.PreviewPlaceHolder.TabStop = false;
		this.PreviewPlaceHolder.Visible = false;
		// 
		// label4
		// 
		this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(356, 263);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(69, 13);
		this.label4.TabIndex = 7;
		this.label4.Text = "Material Tree";
		// 
		// nameEdit
		// 
		this.nameEdit.Location = new System.Drawing.Point(213, 8);
		this.nameEdit.Name = "nameEdit";
		this.nameEdit.Size = new System.Drawing.Size(335, 20);
		this.nameEdit.TabIndex = 29;
		this.nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(119, 8);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(88, 23);
		this.label3.TabIndex = 28;
		this.label3.Text = "Name:";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// button4
		// 
		this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button4.Location = new System.Drawing.Point(180, 537);
		this.button4.Name = "button4";
		this.button4.Size = new System.Drawing.Size(75, 23);
		this.button4.TabIndex = 31;
		this.button4.Text = "Cancel";
		this.button4.UseVisualStyleBackColor = true;
		// 
		// okButton
		// 
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(94, 537);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 30;
		this.okButton.Text = "OK";
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.okButton_Click);
		// 
		// Template
		// 
		this.Template.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Template.FormattingEnabled = true;
		this.Template.Items.AddRange(new object[] {
            "Advanced",
            "Metal",
            "Glass",
            "Textured",
            "Clear Finish",
            "Solid Color",
            "Plastic",
            "Glossy",
            "Texture Set",
            ""});
		this.Template.Location = new System.Drawing.Point(427, 537);
		this.Template.Name = "Template";
		this.Template.Size = new System.Drawing.Size(121, 21);
		this.Template.TabIndex = 32;
		this.Template.SelectedIndexChanged += new System.EventHandler(this.Template_SelectedIndexChanged);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(307, 535);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(114, 23);
		this.label2.TabIndex = 33;
		this.label2.Text = "Template:";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// windowShadeImages
		// 
		this.windowShadeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("windowShadeImages.ImageStream")));
		this.windowShadeImages.TransparentColor = System.Drawing.Color.Transparent;
		this.windowShadeImages.Images.SetKeyName(0, "Expand.png");
		this.windowShadeImages.Images.SetKeyName(1, "Collapse.png");
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.toolStrip2);
		this.panel1.Controls.Add(this.treeView1);
		this.panel1.Location = new System.Drawing.Point(359, 280);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(200, 247);
		this.panel1.TabIndex = 34;
		// 
		// toolStrip2
		// 
		this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProc,
            this.removeProc});
		this.toolStrip2.Location = new System.Drawing.Point(0, 0);
		this.toolStrip2.Name = "toolStrip2";
		this.toolStrip2.Size = new System.Drawing.Size(200, 25);
		this.toolStrip2.TabIndex = 0;
		this.toolStrip2.Text = "toolStrip2";
		// 
		// addProc
		// 
		this.addProc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.addProc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.marbleToolStripMenuItem1,
            this.graniteToolStripMenuItem,
            this.woodToolStripMenuItem,
            this.blendToolStripMenuItem,
            this.angularBlendToolStripMenuItem,
            this.tileToolStripMenuItem,
            this.fractalToolStripMenuItem1});
		this.addProc.Image = ((System.Drawing.Image)(resources.GetObject("addProc.Image")));
		this.addProc.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.addProc.Name = "addProc";
		this.addProc.Size = new System.Drawing.Size(29, 22);
		this.addProc.Text = "toolStripDropDownButton1";
		this.addProc.ToolTipText = "Add Procedure";
		// 
		// marbleToolStripMenuItem1
		// 
		this.marbleToolStripMenuItem1.Name = "marbleToolStripMenuItem1";
		this.marbleToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
		this.marbleToolStripMenuItem1.Text = "Marble";
		this.marbleToolStripMenuItem1.Click += new System.EventHandler(this.marbleToolStripMenuItem_Click);
		// 
		// graniteToolStripMenuItem
		// 
		this.graniteToolStripMenuItem.Name = "graniteToolStripMenuItem";
		this.graniteToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
		this.graniteToolStripMenuItem.Text = "Granite";
		this.graniteToolStripMenuItem.Click += new System.EventHandler(this.graniteMenuItem1_Click);
		// 
		// woodToolStripMenuItem
		// 
		this.woodToolStripMenuItem.Name = "woodToolStripMenuItem";
		this.woodToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
		this.woodToolStripMenuItem.Text = "Wood";
		this.woodToolStripMenuItem.Click += new System.EventHandler(this.woodStripMenuItem2_Click);
		// 
		// blendToolStripMenuItem
		// 
		this.blendToolStripMenuItem.Name = "blendToolStripMenuItem";
		this.blendToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
		this.blendToolStripMenuItem.Text = "Blend";
		this.blendToolStripMenuItem.Click += new System.EventHandler(this.blendStripMenuItem3_Click);
		// 
		// angularBlendToolStripMenuItem
		// 
		this.angularBlendToolStripMenuItem.Name = "angularBlendToolStripMenuItem";
		this.angularBlendToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
		this.angularBlendToolStripMenuItem.Text = "Angular Blend";
		this.angularBlendToolStripMenuItem.Click += new System.EventHandler(this.angularStripMenuItem4_Click);
		// 
		// tileToolStripMenuItem
		// 
		this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
		this.tileToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
		this.tileToolStripMenuItem.Text = "Tile";
		this.tileToolStripMenuItem.Click += new System.EventHandler(this.tileStripMenuItem5_Click);
		// 
		// fractalToolStripMenuItem1
		// 
		this.fractalToolStripMenuItem1.Name = "fractalToolStripMenuItem1";
		this.fractalToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
		this.fractalToolStripMenuItem1.Text = "Fractal";
		this.fractalToolStripMenuItem1.Click += new System.EventHandler(this.fractalToolStripMenuItem_Click);
		// 
		// removeProc
		// 
		this.removeProc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.removeProc.Image = ((System.Drawing.Image)(resources.GetObject("removeProc.Image")));
		this.removeProc.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.removeProc.Name = "removeProc";
		this.removeProc.Size = new System.Drawing.Size(23, 22);
		this.removeProc.Text = "toolStripButton5";
		this.removeProc.ToolTipText = "Remove Procedure";
		this.removeProc.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
		// 
		// openFileDialog2
		// 
		this.openFileDialog2.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
		this.openFileDialog2.Multiselect = true;
		this.openFileDialog2.RestoreDirectory = true;
		// 
		// openFileDialog3
		// 
		this.openFileDialog3.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
		this.openFileDialog3.RestoreDirectory = true;
		// 
		// _MEAdvanced
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(574, 572);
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
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "_MEAdvanced";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Advanced Material";
		this.Shown += new System.EventHandler(this._MEAdvanced_Shown);
		this.tabControl1.ResumeLayout(false);
		this.mainTab.ResumeLayout(false);
		this.groupBox4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.colorControlHolder)).EndInit();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.Fresnel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Sharpness)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.specIntensity)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.fresnelSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.sharpnessSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.specIntensitySlider)).EndInit();
		this.transTab.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.glow)).EndInit();
		this.groupBox3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dispersion)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dispersionSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.saturation)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.attenuation)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.translucency)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ior)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.transparency)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.saturationSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.attenuationSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.translucencySlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.iorSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.transparencySlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.glowSlider)).EndInit();
		this.textureTab.ResumeLayout(false);
		this.textureTab.PerformLayout();
		this.tabControl2.ResumeLayout(false);
		this.texTabMain.ResumeLayout(false);
		this.texTabMain.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.texTileSizeHolder)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mapStrength)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.zOffset)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mapBump)).EndInit();
		this.texTabMasking.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.maskSensitivity)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.maskBlur)).EndInit();
		this.texTabComponents.ResumeLayout(false);
		this.texTabComponents.PerformLayout();
		this.texTabOrientation.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.texOffsetY)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textOffsetX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.texRotation)).EndInit();
		this.toolStrip1.ResumeLayout(false);
		this.toolStrip1.PerformLayout();
		this.contextMenuStrip2.ResumeLayout(false);
		this.bumpsTab.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.bumpScaleHolder)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.bumpStrength)).EndInit();
		this.nodeTabStd.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.scalePlaceholder)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.turbulence)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Bump)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.blend)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.proportion)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.octaves)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.turbSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.bumpSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.blendSlider)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.proportionSlider)).EndInit();
		this.angularTab.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.exponent)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.stopAngle)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.startAngle)).EndInit();
		this.tileTab.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.tileBump)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tileOffset)).EndInit();
		this.groupBox5.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.varZ)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.varB)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.varY)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.varG)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.varX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.varR)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.jointSizeHolder)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tileSizeHolder)).EndInit();
		this.blendTab.ResumeLayout(false);
		this.blendTab.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.blendBump)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.blendTileHolder)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.blendImage)).EndInit();
		this.contextMenuStrip3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.blendBlend)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.blendBlendSlider)).EndInit();
		this.contextMenuStrip1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).EndInit();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.toolStrip2.ResumeLayout(false);
		this.toolStrip2.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	unsafe public void *Material()
	{
		return m_pMaterial;
	}


	
	private unsafe void matchSiblingToolStripMenuItem_Click(object sender, EventArgs e)
	{
		int i;

		if (treeView1.SelectedNode==treeView1.SelectedNode.Parent.Nodes[0])
		{
			i=0;	
		}
		else
		{
			i=1;
		}

		Module1.MaterialNodeMatchSibling(m_pMaterial,i);
		MakeTree();
		m_pPreview.Change(m_pMaterial,0);
	}


	private unsafe void NewTreeNode( int Type )
	{
		Module1.MaterialNodeCreate(m_pMaterial,Type);
		MakeTree();
		m_pPreview.Change(m_pMaterial,0);
	}

	private void marbleToolStripMenuItem_Click(object sender, EventArgs e)
	{
		NewTreeNode(0);
	}

	private void graniteMenuItem1_Click(object sender, EventArgs e)
	{
		NewTreeNode(1);
	}

	private void woodStripMenuItem2_Click(object sender, EventArgs e)
	{
		NewTreeNode(2);
	}

	private void blendStripMenuItem3_Click(object sender, EventArgs e)
	{
		NewTreeNode(5);
	}

	private void angularStripMenuItem4_Click(object sender, EventArgs e)
	{
		NewTreeNode(7);
	}

	private void tileStripMenuItem5_Click(object sender, EventArgs e)
	{
		NewTreeNode(3);
	}

	private void fractalToolStripMenuItem_Click(object sender, EventArgs e)
	{
		NewTreeNode(11);
	}


	private void okButton_Click(object sender, EventArgs e)
	{
		m_pPreview.GetThumbnail();
	}

	private unsafe bool IsOrganicFractal()
	{
		switch(Module1.MaterialNodeGetType(m_pMaterial))
		{
		case 0:
		case 1:
		case 2:
			return true;
		}
		return false;
	}

	private unsafe bool IsFractal()
	{
		bool ret=false;
		int type=Module1.MaterialNodeGetType(m_pMaterial);
		if (type==11)
		{
			ret=true;
		}
		return ret;

	}
	






	
	private void proportionSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(proportionSlider.Value/100.0);

		proportion.Value=Value;
	}

	private void blendSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(blendSlider.Value/100.0);

		blend.Value=Value;
	}

	private void bumpSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)((bumpSlider.Value/100.0)-1.0);

		Bump.Value=Value;
	}

	private void turbSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(turbSlider.Value/200.0);

		turbulence.Value=Value;

	}

	private void specIntensitySlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(specIntensitySlider.Value/100.0);

		specIntensity.Value=Value;
	}

	private void sharpnessSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}


		decimal Value=(decimal)(sharpnessSlider.Value/100.0);

		Sharpness.Value=Value;
	}

	private void fresnelSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(fresnelSlider.Value/100.0);

		Fresnel.Value=Value;
	}



	private void listView1_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}
		InitBumpControls(0);
		
	}

	private void transparencySlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(transparencySlider.Value/100.0);
		transparency.Value=Value;
	}

	private void iorSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(iorSlider.Value/100.0);

		ior.Value=Value;
	}

	private void translucencySlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(translucencySlider.Value/100.0);

		translucency.Value=Value;
	}

	private void attenuationSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(attenuationSlider.Value/100.0);

		attenuation.Value=Value;
	}

	private void dispersionSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(dispersionSlider.Value/100.0);

		dispersion.Value=Value;
	}

	private void saturationSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(saturationSlider.Value/100.0);

		saturation.Value=Value;
	}

	private void glowSlider_Scroll(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		decimal Value=(decimal)(glowSlider.Value/100.0);

		glow.Value=Value;
	}

	private void EnableMaskingControls(int MaskType)
	{
		bool enable=(MaskType==1);

		maskColor.Enabled=enable;
		maskBlur.Enabled=enable;
		maskSensitivity.Enabled=enable;
	}

	private void mapList_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (m_bIgnore!=0)
		{
			return;
		}

		
		addMap.Enabled=(mapList.Items.Count<4);

		if (mapList.SelectedIndices.Count!=0)
		{
			tabControl2.Visible=true;
			removeMap.Enabled=true;
			moveUp.Enabled=(mapList.SelectedIndices[0]!=0);
			moveDown.Enabled=(mapList.SelectedIndices[0]!=(mapList.Items.Count-1));

			linkedAndEmbeddedToolStripMenuItem.Enabled=true;
			linkedToolStripMenuItem.Enabled=true;
			embeddedToolStripMenuItem.Enabled=true;

			InitTextureControls();
		}
		else
		{
			tabControl2.Visible=false;
			removeMap.Enabled=false;
			linkedAndEmbeddedToolStripMenuItem.Enabled=false;
			linkedToolStripMenuItem.Enabled=false;
			embeddedToolStripMenuItem.Enabled=false;
			moveUp.Enabled=false;
			moveDown.Enabled=false;
		}

		
	}

	private unsafe void moveUp_Click(object sender, EventArgs e)
	{
		SwapMap(mapList.SelectedIndices[0],mapList.SelectedIndices[0]-1);

		int idx=mapList.SelectedIndices[0]-1;
		m_bIgnore=1;
		InitMapList();
		mapList.SelectedIndices.Add(idx);
		m_bIgnore=0;

		moveUp.Enabled=(idx>0);
		moveDown.Enabled=(idx<(mapList.Items.Count-1));

		m_pPreview.Change(m_pMaterial,0);
	}

	private unsafe void moveDown_Click(object sender, EventArgs e)
	{
		SwapMap(mapList.SelectedIndices[0]+1,mapList.SelectedIndices[0]);

		int idx=mapList.SelectedIndices[0]+1;
		m_bIgnore=1;
		InitMapList();
		mapList.SelectedIndices.Add(idx);
		m_bIgnore=0;

		moveUp.Enabled=(idx>0);
		moveDown.Enabled=(idx<(mapList.Items.Count-1));

		m_pPreview.Change(m_pMaterial,0);
	}

	private unsafe void blendImage_Click(object sender, EventArgs e)
	{
		
		if (BlendGetMap()!=0)
		{
			m_pPreview.Change(m_pMaterial,0);
		}
		
		
	}


}

}
