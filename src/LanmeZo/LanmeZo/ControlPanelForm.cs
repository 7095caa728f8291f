/*
 * Hosts a side panel for a native rendering host: a toolstrip of commands above four collapsible
 * shades, each holding a settings tab. The host assigns the native pointers (m_pHost, m_pInput)
 * after construction. The tab Update methods copy m_pHost into their tab before asking it to
 * reload, and most wrapper methods forward calls to the lighting or materials tab. Menu handlers
 * collect files or values through dialogs and pass the work to Module1, using a HostDocument built
 * from m_pHost each time it is read. Nav windows opened here are tracked in one list that each
 * NavForm also holds.
 */
namespace LanmeZo {
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

public partial class ControlPanelForm : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Native input object released by this panel: DisposeResources destroys it through Module1.
    /// UpdateMaterials and UpdateLayers pass it on to the materials tab.
    /// </summary>
    public unsafe CCPInput* m_pInput;
    public int m_bIgnore;
    public tabRenderSettings pTabRenderSettings;
    public tabMaterials pTabMaterials;
    public tabLighting pTabLighting;
    public tabObjectProps pTabObjectProps;
    public NavForm pNav;
    public LegacyLib pPlantLib;
    /// <summary>
    /// Every NavForm opened by Nav, in opening order. Each form is handed this same list instance,
    /// so any entries a form adds or removes are seen here.
    /// </summary>
    public ArrayList pOpenNavForms;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
    private System.Windows.Forms.ToolStripButton Options;
    private System.Windows.Forms.ToolStripMenuItem GroundPlane;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton walkAbout;
    private System.Windows.Forms.ImageList windowShadeImages;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripMenuItem convertARMaterialLibrary;
    private System.Windows.Forms.ToolStripMenuItem updateLegacy;
    private Panel CPTabHolder;
    private System.Windows.Forms.ToolStripMenuItem OnlineHelp;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.OpenFileDialog openFileDialog2;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem randomizePlant;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem addGroundcoverToolStripMenuItem;
    private ToolStripMenuItem removeGroundcoverToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem addLegacyPlantToolStripMenuItem;
    private ToolStripMenuItem editLegacyPlantToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem addToolStripMenuItem;
    private ToolStripMenuItem convertToAutoCADMeshToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripSeparator toolStripSeparator8;
    private ToolStripMenuItem convertToHDRIToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator10;
    private ToolStripMenuItem addClippingPlane;
    private ToolStripMenuItem licenseToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator11;
    private ToolStripMenuItem crreateTileableTextureToolStripMenuItem;
    /// <summary>
    /// Native service pointer from the host, null until it is assigned after construction. Tabs see
    /// it only when an Update method copies it over, and Document wraps it on every read.
    /// </summary>
    public unsafe CCPServices* m_pHost;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton raytraceButton;
    private System.Windows.Forms.ToolStripButton raytraceWindow;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
    private System.Windows.Forms.ToolStripMenuItem About;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Last plant file chosen. The plant and groundcover commands share it, so both dialogs start
    /// at the same file.
    /// </summary>
    private string pPlantPath;
    /// <summary>
    /// Last image chosen for HDR conversion. The tileable-texture command starts from it but does
    /// not change it.
    /// </summary>
    private string pConvertHdrPath;

public ControlPanelForm()
{
    // If any step throws, the half-built control is disposed before the exception is rethrown, so
    // components created so far are released.
    try
    {
        this.InitializeComponent();
        this.SetToolstripColors();
        this.Init();
        this.m_bIgnore = 0;
        // The shades container takes the place, size and anchoring of CPTabHolder, which stays in
        // Controls beneath it. The shades are added in this order.
        WindowShadesControl wsControl = new WindowShadesControl();
        wsControl.Location = this.CPTabHolder.Location;
        wsControl.Size = this.CPTabHolder.Size;
        wsControl.Anchor = this.CPTabHolder.Anchor;
        this.pTabObjectProps = new tabObjectProps();
        wsControl.Controls.Add(this.NewShade("Object Properties", this.pTabObjectProps));
        this.pTabRenderSettings = new tabRenderSettings();
        wsControl.Controls.Add(this.NewShade("Render Settings", this.pTabRenderSettings));
        this.pTabMaterials = new tabMaterials();
        wsControl.Controls.Add(this.NewShade("Materials", this.pTabMaterials));
        this.pTabLighting = new tabLighting();
        wsControl.Controls.Add(this.NewShade("Lighting", this.pTabLighting));
        wsControl.Update();
        base.Controls.Add(wsControl);
        this.pOpenNavForms = new ArrayList();
    }
    catch (Exception)
    {
        base.Dispose(true);
        throw;
    }
}

// One collapsed section of the panel: a 24-pixel title band over the tab it holds.
private WindowShadePanel NewShade(string text, UserControl tab)
{
    WindowShadePanel p = new WindowShadePanel();
    p.Text = text;
    p.ImageList = this.windowShadeImages;
    p.Size = tab.Size;
    p.Height += 24;
    tab.Location = new Point(0, 24);
    p.bExpanded = 0;
    // Example: a 300×400 tab gives a 424-pixel shade. expandedSize keeps 424 for expanding, and
    // the shade is then collapsed to its 24-pixel band.
    p.expandedSize = p.Height;
    p.Height = 24;
    p.Controls.Add(tab);
    // Leaving out Bottom lets the tab stretch with the shade's width while keeping its own height.
    tab.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
    return p;
}

public void SetToolstripColors()
{
    this.toolStrip1.Visible = true;
    this.toolStrip1.RenderMode = ToolStripRenderMode.Professional;
    this.toolStrip1.Renderer = new ToolStripProfessionalRenderer(new ToolstripColors());
}

public unsafe int AddItem(char* pName, CArMaterial* pMat, int bSelected)
{
    // The materials tab's result is ignored, so callers always receive 1.
    this.pTabMaterials.AddItem(pName, pMat, bSelected);
    return 1;
}

public unsafe int AddLayer(char* pName, char* pMat)
{
    return this.pTabMaterials.AddLayer(pName, pMat);
}

/// <summary>
/// Reloads every section from the host in this order: lighting, materials, render settings, the
/// ground plane check mark, then object properties. m_pHost must already be set, since each step
/// copies or reads it.
/// </summary>
public void Reset()
{
    this.UpdateLighting();
    this.UpdateMaterials();
    this.UpdateRenderSettings();
    this.UpdateGroundPlane();
    this.UpdateObjectProperties();
}

public unsafe void UpdateMaterials()
{
    // The tab keeps its own copies of the pointers, so they are refreshed before each Reset.
    // UpdateLayers does the same before reloading only the layers.
    this.pTabMaterials.m_pHost = this.m_pHost;
    this.pTabMaterials.m_pInput = this.m_pInput;
    this.pTabMaterials.Reset();
}

public unsafe void UpdateLayers()
{
    this.pTabMaterials.m_pHost = this.m_pHost;
    this.pTabMaterials.m_pInput = this.m_pInput;
    this.pTabMaterials.ResetLayers();
}

public unsafe void UpdateLighting()
{
    this.pTabLighting.m_pHost = this.m_pHost;
    this.pTabLighting.Reset();
}

public unsafe void UpdateRenderSettings()
{
    this.pTabRenderSettings.m_pHost = this.m_pHost;
    this.pTabRenderSettings.Reset();
}

public unsafe void UpdateObjectProperties()
{
    this.pTabObjectProps.m_pHost = this.m_pHost;
    this.pTabObjectProps.Reset();
}

/// <summary>
/// Releases the designer components, the native input through Module1, and the legacy library if
/// one was loaded. m_pHost is not touched here.
/// </summary>
private unsafe void DisposeResources()
{
    if (this.components != null)
    {
        this.components.Dispose();
    }
    if (this.m_pInput != null)
    {
        Module1.DestroyCCPInput(this.m_pInput, 1u);
    }
    if (this.pPlantLib != null)
    {
        this.pPlantLib.Dispose();
    }
}

/// <summary>
/// Designer-built layout. The toolstrip gets its buttons and a tools drop-down, which nests two
/// submenus. Text and images come from resources so they can be localized. windowShadeImages holds
/// the expand image at index 0 and the collapse image at index 1 for the shades.
/// </summary>
private void InitializeComponent()
{
    ComponentResourceManager componentResourceManager = null;
    ToolStripItem[] array = null;
    ToolStripItem[] array2 = null;
    ToolStripItem[] array3 = null;
    ToolStripItem[] array4 = null;
    ToolStripItem[] array5 = null;
    this.components = new System.ComponentModel.Container();
    componentResourceManager = new ComponentResourceManager(typeof(ControlPanelForm));
    this.toolStrip1 = new System.Windows.Forms.ToolStrip();
    this.raytraceButton = new System.Windows.Forms.ToolStripButton();
    this.raytraceWindow = new System.Windows.Forms.ToolStripButton();
    this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
    this.OnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
    this.About = new System.Windows.Forms.ToolStripMenuItem();
    this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.Options = new System.Windows.Forms.ToolStripButton();
    this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
    this.walkAbout = new System.Windows.Forms.ToolStripButton();
    this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
    this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
    this.addGroundcoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.removeGroundcoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
    this.addLegacyPlantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.editLegacyPlantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
    this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
    this.randomizePlant = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
    this.GroundPlane = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
    this.addClippingPlane = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
    this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
    this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.convertToAutoCADMeshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
    this.convertARMaterialLibrary = new System.Windows.Forms.ToolStripMenuItem();
    this.updateLegacy = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
    this.convertToHDRIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
    this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
    this.windowShadeImages = new System.Windows.Forms.ImageList(this.components);
    this.CPTabHolder = new System.Windows.Forms.Panel();
    this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
    this.crreateTileableTextureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
    this.toolStrip1.SuspendLayout();
    base.SuspendLayout();
    this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
    array = new ToolStripItem[7] { this.raytraceButton, this.raytraceWindow, this.toolStripDropDownButton1, this.Options, this.toolStripSeparator5, this.walkAbout, this.toolStripDropDownButton2 };
    this.toolStrip1.Items.AddRange(array);
    componentResourceManager.ApplyResources(this.toolStrip1, "toolStrip1");
    this.toolStrip1.Name = "toolStrip1";
    this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
    componentResourceManager.ApplyResources(this.raytraceButton, "raytraceButton");
    this.raytraceButton.BackColor = Color.Transparent;
    this.raytraceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.raytraceButton.Name = "raytraceButton";
    this.raytraceButton.Click += new System.EventHandler(raytraceButton_Click);
    componentResourceManager.ApplyResources(this.raytraceWindow, "raytraceWindow");
    this.raytraceWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.raytraceWindow.Name = "raytraceWindow";
    this.raytraceWindow.Click += new System.EventHandler(raytraceWindow_Click);
    this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    array2 = new ToolStripItem[4] { this.OnlineHelp, this.toolStripSeparator1, this.About, this.licenseToolStripMenuItem };
    this.toolStripDropDownButton1.DropDownItems.AddRange(array2);
    componentResourceManager.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
    this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
    this.OnlineHelp.Name = "OnlineHelp";
    componentResourceManager.ApplyResources(this.OnlineHelp, "OnlineHelp");
    this.OnlineHelp.Click += new System.EventHandler(OnlineHelp_Click);
    this.toolStripSeparator1.Name = "toolStripSeparator1";
    componentResourceManager.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
    this.About.Name = "About";
    componentResourceManager.ApplyResources(this.About, "About");
    this.About.Click += new System.EventHandler(About_Click);
    this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
    componentResourceManager.ApplyResources(this.licenseToolStripMenuItem, "licenseToolStripMenuItem");
    this.licenseToolStripMenuItem.Click += new System.EventHandler(licenseToolStripMenuItem_Click_1);
    this.Options.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    componentResourceManager.ApplyResources(this.Options, "Options");
    this.Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.Options.Name = "Options";
    this.Options.Click += new System.EventHandler(Options_Click);
    this.toolStripSeparator5.Name = "toolStripSeparator5";
    componentResourceManager.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
    componentResourceManager.ApplyResources(this.walkAbout, "walkAbout");
    this.walkAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.walkAbout.Name = "walkAbout";
    this.walkAbout.Click += new System.EventHandler(walkAbout_Click);
    componentResourceManager.ApplyResources(this.toolStripDropDownButton2, "toolStripDropDownButton2");
    this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    array3 = new ToolStripItem[14]
    {
        this.toolStripMenuItem1, this.toolStripSeparator7, this.GroundPlane, this.toolStripSeparator10, this.addClippingPlane, this.toolStripSeparator6, this.toolStripMenuItem4, this.toolStripSeparator9, this.convertARMaterialLibrary, this.updateLegacy,
        this.toolStripSeparator8, this.convertToHDRIToolStripMenuItem, this.toolStripSeparator11, this.crreateTileableTextureToolStripMenuItem
    };
    this.toolStripDropDownButton2.DropDownItems.AddRange(array3);
    this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
    this.toolStripDropDownButton2.DropDownOpening += new System.EventHandler(toolStripDropDownButton2_DropDownOpening);
    this.toolStripDropDownButton2.DropDownClosed += new System.EventHandler(newMaterial_DropDownClosed);
    array4 = new ToolStripItem[10] { this.toolStripMenuItem3, this.toolStripSeparator2, this.addGroundcoverToolStripMenuItem, this.removeGroundcoverToolStripMenuItem, this.toolStripSeparator3, this.addLegacyPlantToolStripMenuItem, this.editLegacyPlantToolStripMenuItem, this.toolStripSeparator4, this.toolStripMenuItem2, this.randomizePlant };
    this.toolStripMenuItem1.DropDownItems.AddRange(array4);
    this.toolStripMenuItem1.Name = "toolStripMenuItem1";
    componentResourceManager.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
    this.toolStripMenuItem3.Name = "toolStripMenuItem3";
    componentResourceManager.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
    this.toolStripMenuItem3.Click += new System.EventHandler(Plant_Click);
    this.toolStripSeparator2.Name = "toolStripSeparator2";
    componentResourceManager.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
    this.addGroundcoverToolStripMenuItem.Name = "addGroundcoverToolStripMenuItem";
    componentResourceManager.ApplyResources(this.addGroundcoverToolStripMenuItem, "addGroundcoverToolStripMenuItem");
    this.addGroundcoverToolStripMenuItem.Click += new System.EventHandler(AddGroundcover_Click);
    this.removeGroundcoverToolStripMenuItem.Name = "removeGroundcoverToolStripMenuItem";
    componentResourceManager.ApplyResources(this.removeGroundcoverToolStripMenuItem, "removeGroundcoverToolStripMenuItem");
    this.removeGroundcoverToolStripMenuItem.Click += new System.EventHandler(RemoveGroundcover_Click);
    this.toolStripSeparator3.Name = "toolStripSeparator3";
    componentResourceManager.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
    this.addLegacyPlantToolStripMenuItem.Name = "addLegacyPlantToolStripMenuItem";
    componentResourceManager.ApplyResources(this.addLegacyPlantToolStripMenuItem, "addLegacyPlantToolStripMenuItem");
    this.addLegacyPlantToolStripMenuItem.Click += new System.EventHandler(AddLegacyPlant_Click);
    this.editLegacyPlantToolStripMenuItem.Name = "editLegacyPlantToolStripMenuItem";
    componentResourceManager.ApplyResources(this.editLegacyPlantToolStripMenuItem, "editLegacyPlantToolStripMenuItem");
    this.editLegacyPlantToolStripMenuItem.Click += new System.EventHandler(EditLegacyPlant_Click);
    this.toolStripSeparator4.Name = "toolStripSeparator4";
    componentResourceManager.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
    this.toolStripMenuItem2.Name = "toolStripMenuItem2";
    componentResourceManager.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
    this.toolStripMenuItem2.Click += new System.EventHandler(EditPlant_Click);
    this.randomizePlant.Name = "randomizePlant";
    componentResourceManager.ApplyResources(this.randomizePlant, "randomizePlant");
    this.randomizePlant.Click += new System.EventHandler(randomizePlant_Click);
    this.toolStripSeparator7.Name = "toolStripSeparator7";
    componentResourceManager.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
    this.GroundPlane.Name = "GroundPlane";
    componentResourceManager.ApplyResources(this.GroundPlane, "GroundPlane");
    this.GroundPlane.Click += new System.EventHandler(GroundPlane_Click);
    this.toolStripSeparator10.Name = "toolStripSeparator10";
    componentResourceManager.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
    this.addClippingPlane.Name = "addClippingPlane";
    componentResourceManager.ApplyResources(this.addClippingPlane, "addClippingPlane");
    this.addClippingPlane.Click += new System.EventHandler(addClippingPlane_Click);
    this.toolStripSeparator6.Name = "toolStripSeparator6";
    componentResourceManager.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
    array5 = new ToolStripItem[2] { this.addToolStripMenuItem, this.convertToAutoCADMeshToolStripMenuItem };
    this.toolStripMenuItem4.DropDownItems.AddRange(array5);
    this.toolStripMenuItem4.Name = "toolStripMenuItem4";
    componentResourceManager.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
    this.addToolStripMenuItem.Name = "addToolStripMenuItem";
    componentResourceManager.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
    this.addToolStripMenuItem.Click += new System.EventHandler(importobjToolStripMenuItem_Click);
    this.convertToAutoCADMeshToolStripMenuItem.Name = "convertToAutoCADMeshToolStripMenuItem";
    componentResourceManager.ApplyResources(this.convertToAutoCADMeshToolStripMenuItem, "convertToAutoCADMeshToolStripMenuItem");
    this.convertToAutoCADMeshToolStripMenuItem.Click += new System.EventHandler(convertToAutoCADMeshToolStripMenuItem_Click);
    this.toolStripSeparator9.Name = "toolStripSeparator9";
    componentResourceManager.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
    this.convertARMaterialLibrary.Name = "convertARMaterialLibrary";
    componentResourceManager.ApplyResources(this.convertARMaterialLibrary, "convertARMaterialLibrary");
    this.convertARMaterialLibrary.Click += new System.EventHandler(convertARMaterialLibrary_Click);
    this.updateLegacy.Name = "updateLegacy";
    componentResourceManager.ApplyResources(this.updateLegacy, "updateLegacy");
    this.updateLegacy.Click += new System.EventHandler(updateLegacy_Click);
    this.toolStripSeparator8.Name = "toolStripSeparator8";
    componentResourceManager.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
    this.convertToHDRIToolStripMenuItem.Name = "convertToHDRIToolStripMenuItem";
    componentResourceManager.ApplyResources(this.convertToHDRIToolStripMenuItem, "convertToHDRIToolStripMenuItem");
    this.convertToHDRIToolStripMenuItem.Click += new System.EventHandler(convertToHDRIToolStripMenuItem_Click);
    this.windowShadeImages.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("windowShadeImages.ImageStream");
    this.windowShadeImages.TransparentColor = Color.Transparent;
    this.windowShadeImages.Images.SetKeyName(0, "Expand.png");
    this.windowShadeImages.Images.SetKeyName(1, "Collapse.png");
    componentResourceManager.ApplyResources(this.CPTabHolder, "CPTabHolder");
    this.CPTabHolder.Name = "CPTabHolder";
    this.openFileDialog2.FileName = "openFileDialog2";
    componentResourceManager.ApplyResources(this.openFileDialog2, "openFileDialog2");
    this.crreateTileableTextureToolStripMenuItem.Name = "crreateTileableTextureToolStripMenuItem";
    componentResourceManager.ApplyResources(this.crreateTileableTextureToolStripMenuItem, "crreateTileableTextureToolStripMenuItem");
    this.crreateTileableTextureToolStripMenuItem.Click += new System.EventHandler(TilebaleTexture_Click);
    this.toolStripSeparator11.Name = "toolStripSeparator11";
    componentResourceManager.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
    componentResourceManager.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    base.Controls.Add(this.toolStrip1);
    base.Controls.Add(this.CPTabHolder);
    base.Name = "ControlPanelForm";
    base.Load += new System.EventHandler(ControlPanelForm_Load);
    this.toolStrip1.ResumeLayout(performLayout: false);
    this.toolStrip1.PerformLayout();
    base.ResumeLayout(performLayout: false);
    base.PerformLayout();
}

private void newMaterial_DropDownClosed(object sender, EventArgs e)
{
    base.Refresh();
}

public unsafe void AddLightingScheme(char* pName)
{
    this.pTabLighting.AddPreset(pName);
}

public unsafe void AddPreset(char* pName)
{
    this.pTabLighting.AddPreset(pName);
}

public void SelectAllLights(int bSelect)
{
    this.pTabLighting.SelectAllLights(bSelect);
}

public void SelectLight(long Id, int bSelect)
{
    this.pTabLighting.SelectLight(Id, bSelect);
}

public int RemoveLight(long Id)
{
    return this.pTabLighting.RemoveLight(Id);
}

public void UpdateLights()
{
    this.pTabLighting.UpdateLightingLights();
}

private void toolsMenu_DropDownClosed(object sender, EventArgs e)
{
    base.Refresh();
}

private unsafe void Options_Click(object sender, EventArgs e)
{
    OptionsForm optionsForm = null;
    optionsForm = new OptionsForm();
    optionsForm.m_pHost = this.m_pHost;
    try
    {
        // Shown modally. The form is disposed in finally even when ShowDialog throws.
        optionsForm.ShowDialog(this);
    }
    finally
    {
        optionsForm.Dispose();
    }
}

/// <summary>
/// Sets Enabled on every tracked nav window, skipping null entries. Always returns 1.
/// </summary>
public int EnableNavForms(bool bEnable)
{
    int num = 0;
    NavForm navForm = null;
    while (num < this.pOpenNavForms.Count)
    {
        navForm = (NavForm)this.pOpenNavForms[num];
        if (navForm != null)
        {
            navForm.Enabled = bEnable;
        }
        num++;
    }
    return 1;
}

public unsafe int Nav(CNavInfo* pInfo, IWin32Window owner)
{
    // Each call opens a new modeless window. pNav keeps only the newest one, while pOpenNavForms
    // keeps them all.
    this.pNav = new NavForm();
    this.pNav.m_pInfo = pInfo;
    this.pNav.m_pHost = this.m_pHost;
    this.pOpenNavForms.Add(this.pNav);
    this.pNav.m_pOpenNavForms = this.pOpenNavForms;
    this.pNav.Show(owner);
    return 1;
}

private void OnlineHelp_Click(object sender, EventArgs e)
{
    System.Diagnostics.Process.Start("http://renderer.example/documentation/renderer-for-autocad-documentation/");
}

public unsafe void CloseForm(CGenericFormPtr* pFormPtr)
{
    // The native pointer is resolved to its managed form through Module1 each time it is needed.
    Module1.GetFormTarget((FormHandle*)pFormPtr).Close();
}

public unsafe void ShowForm(CGenericFormPtr* pFormPtr)
{
    // Restoring the window state first brings back a minimized form before it is made visible.
    Module1.GetFormTarget((FormHandle*)pFormPtr).WindowState = System.Windows.Forms.FormWindowState.Normal;
    Module1.GetFormTarget((FormHandle*)pFormPtr).Visible = true;
}

private void toolStripDropDownButton2_DropDownOpening(object sender, EventArgs e)
{
}

private void ControlPanelForm_Load(object sender, EventArgs e)
{
    // Runs once the control loads, by which point the constructor has added all four shades.
    WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
}

public void InitChannels()
{
    this.pTabLighting.tabLighting_InitChannels();
}

// The panel starts with no host: the host hands it its services and input after creating it.
private unsafe void Init()
{
    this.m_pHost = null;
    this.m_pInput = null;
    this.pNav = null;
    this.pPlantLib = null;
    // Empty paths leave the file dialogs without a starting file name on first use.
    this.pPlantPath = "";
    this.pConvertHdrPath = "";
}

private unsafe HostDocument Document
{
    // A new wrapper around m_pHost is built on every read, so it follows the current pointer and
    // nothing is cached.
    get { return HostDocument.FromServices(this.m_pHost); }
}

public unsafe void UpdateGroundPlane()
{
    // The check mark mirrors the document's setting. GroundPlane_Click changes the document and
    // leaves the mark to this method.
    this.GroundPlane.Checked = this.Document.GroundPlane;
}

public unsafe void AddLight(CArLight* pLight, int Id)
{
    this.pTabLighting.m_pHost = this.m_pHost;
    this.pTabLighting.AddLight(pLight, Id);
}

private unsafe void raytraceButton_Click(object sender, EventArgs e)
{
    Module1.OpenRTWindow(this.m_pHost, this);
}

private unsafe void raytraceWindow_Click(object sender, EventArgs e)
{
    Module1.OpenRenderWindow(this.m_pHost, this);
}

private void walkAbout_Click(object sender, EventArgs e)
{
    Module1.OpenNavWindow(this, this);
}

private void About_Click(object sender, EventArgs e)
{
    using (AboutForm about = new AboutForm())
    {
        about.m_pCoreModule = typeof(ControlPanelForm).Assembly.Location;
        about.ShowDialog(this);
    }
}

private void licenseToolStripMenuItem_Click_1(object sender, EventArgs e)
{
    // Runs the host command by name rather than opening a form here.
    this.Document.Run("LICENSE");
}

// Asks for a file with the open dialog, starting at the last one; null when cancelled.
private string AskFile(OpenFileDialog dialog, string filter, ref string lastPath)
{
    dialog.Filter = filter;
    // FilterIndex is 1-based, so this selects the first filter.
    dialog.FilterIndex = 1;
    dialog.FileName = lastPath;
    if (dialog.ShowDialog(this) != DialogResult.OK)
        return null;
    // The remembered path changes only on OK, so cancelling keeps the previous start point.
    lastPath = dialog.FileName;
    return dialog.FileName;
}

private void Plant_Click(object sender, EventArgs e)
{
    string path = this.AskFile(this.openFileDialog1, Module1.PlantFilter, ref this.pPlantPath);
    if (path != null)
        Module1.AddPlant(this.Document, path);
}

private void EditPlant_Click(object sender, EventArgs e)
{
    HostDocument doc = this.Document;
    // Only objects with at least one plant can be picked. The edit command runs only if an object
    // was picked.
    HostObject obj = Module1.PickObject(doc, o => o.Plants.Count > 0);
    if (obj != null)
        doc.Run("EDITPLANTS");
}

private void AddGroundcover_Click(object sender, EventArgs e)
{
    string path = this.AskFile(this.openFileDialog1, Module1.PlantFilter, ref this.pPlantPath);
    if (path != null)
        Module1.SetGroundcover(this.Document, path);
}

private void RemoveGroundcover_Click(object sender, EventArgs e)
{
    // Passing a null path clears the groundcover.
    Module1.SetGroundcover(this.Document, null);
}

private void AddLegacyPlant_Click(object sender, EventArgs e)
{
    using (LegacyPlantForm form = new LegacyPlantForm())
    {
        // The season list starts at its first entry. The form's decimal values are narrowed to
        // float.
        form.Season.SelectedIndex = 0;
        if (form.ShowDialog(this) == DialogResult.OK)
            Module1.AddLegacyPlant(this.Document, (float)form.Diameter.Value, form.Season.SelectedIndex, (float)form.Prune.Value);
    }
}

private void EditLegacyPlant_Click(object sender, EventArgs e)
{
    HostDocument doc = this.Document;
    HostObject obj = Module1.PickObject(doc, o => o.LegacyPlant != null);
    if (obj == null)
        return;
    using (LegacyPlantForm form = new LegacyPlantForm())
    {
        HostLegacyPlant plant = obj.LegacyPlant;
        // NumericUpDown.Value throws outside Minimum..Maximum, so stored values are clamped first.
        // With a range of 1 to 100, a stored diameter of 250 shows as 100 and is saved as 100 if
        // the user accepts.
        form.Diameter.Value = Math.Max(form.Diameter.Minimum, Math.Min(form.Diameter.Maximum, (decimal)plant.Diameter));
        // ComboBox.SelectedIndex throws for an index outside the list, and this value is not
        // clamped, so the stored season must be a valid index.
        form.Season.SelectedIndex = plant.Season;
        form.Prune.Value = Math.Max(form.Prune.Minimum, Math.Min(form.Prune.Maximum, (decimal)plant.Prune));
        if (form.ShowDialog(this) != DialogResult.OK)
            return;
        // Changes are written back only on OK, and the document is then told this object changed.
        plant.Diameter = (float)form.Diameter.Value;
        plant.Season = form.Season.SelectedIndex;
        plant.Prune = (float)form.Prune.Value;
        doc.Notify(HostChange.Objects, obj);
    }
}

private void randomizePlant_Click(object sender, EventArgs e)
{
    Module1.RandomizePlants(this.Document);
}

private void GroundPlane_Click(object sender, EventArgs e)
{
    HostDocument doc = this.Document;
    // Toggles the setting, then notifies the document. The menu check mark is set by
    // UpdateGroundPlane, not here.
    doc.GroundPlane = !doc.GroundPlane;
    doc.Notify(HostChange.GroundPlane);
}

private void addClippingPlane_Click(object sender, EventArgs e)
{
    Module1.AddClippingPlane(this.Document);
}

private void importobjToolStripMenuItem_Click(object sender, EventArgs e)
{
    // Uses the second open dialog, with no remembered path. The delegate reads the dialog's
    // FileName at the moment RunOnFile invokes it.
    if (this.openFileDialog2.ShowDialog(this) == DialogResult.OK)
        Module1.RunOnFile(this, this.openFileDialog2.FileName, () => Module1.ImportObj(this.Document, this.openFileDialog2.FileName));
}

private void convertToAutoCADMeshToolStripMenuItem_Click(object sender, EventArgs e)
{
    Module1.ConvertToMesh(this.Document);
}

private void convertARMaterialLibrary_Click(object sender, EventArgs e)
{
    // Starts from the dialog's current file name. The choice is remembered only in the dialog
    // itself, not in either path field.
    string lastPath = this.openFileDialog1.FileName;
    string path = this.AskFile(this.openFileDialog1, Module1.LegacyLibraryFilter, ref lastPath);
    if (path == null)
        return;
    using (ConvertLibSettings settings = new ConvertLibSettings())
    {
        if (settings.ShowDialog(this) != DialogResult.OK)
            return;
        // The work is handed to RunOnFile only after the settings dialog returns OK. The delegate
        // reads both check boxes at the moment it is invoked.
        Module1.RunOnFile(this, path, () => Module1.ConvertMaterialLibrary(this, path, settings.EmbedTextures.Checked, settings.GenThumbnails.Checked));
    }
}

private void updateLegacy_Click(object sender, EventArgs e)
{
    Module1.UpdateLegacyDrawing(this.Document);
}

private void convertToHDRIToolStripMenuItem_Click(object sender, EventArgs e)
{
    string path = this.AskFile(this.openFileDialog1, Module1.ImageFilter, ref this.pConvertHdrPath);
    if (path == null)
        return;
    using (ConvertToHdr form = new ConvertToHdr())
    {
        // The output sits beside the input with its extension changed, so sky.png becomes sky.hdr.
        // The luminance values are read from the form when the delegate runs.
        if (form.ShowDialog(this) == DialogResult.OK)
            Module1.RunOnFile(this, path, () => Module1.ConvertToHdri(path, System.IO.Path.ChangeExtension(path, ".hdr"), (float)form.maxLum.Value, (float)form.avgLum.Value));
    }
}

private void TilebaleTexture_Click(object sender, EventArgs e)
{
    // Starts at the last HDR source image. Working on a local copy leaves pConvertHdrPath
    // unchanged.
    string lastPath = this.pConvertHdrPath;
    string path = this.AskFile(this.openFileDialog1, Module1.ImageFilter, ref lastPath);
    if (path != null)
        Module1.RunOnFile(this, path, () => Module1.MakeTileable(path, Module1.TileablePath(path)));
}

/// <summary>
/// Lets this method see corrupted-state exceptions, such as access violations raised in native
/// code, that the runtime would otherwise not deliver to it.
/// </summary>
[HandleProcessCorruptedStateExceptions]
protected override void Dispose(bool e)
{
    // On the managed path, the native input and components are released, and base.Dispose runs in
    // finally even if that fails. The finalizer path skips DisposeResources.
    if (e)
    {
        try
        {
            this.DisposeResources();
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

}

}
