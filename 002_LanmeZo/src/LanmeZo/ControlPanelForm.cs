/*
 * Hosts a control panel as a user control: a toolbar of render, navigation, options, help and
 * widget commands sits above a stack of four collapsible shade panels that hold the object
 * properties, render settings, materials and lighting tabs. Native code reaches the tabs through
 * this class. It forwards material, layer, light and preset calls to the matching tab, and on the
 * Update and Reset calls it first copies its own host and input pointers into that tab. It also
 * opens navigation forms and keeps them in a shared list so they can be enabled or disabled
 * together, and it shows or closes forms identified by native handles. Disposal destroys the
 * native input object and the plant library.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanmeZo
{
    public partial class ControlPanelForm : UserControl
    {
		/// <summary>
		/// Native input object owned by this control: ReleaseResources destroys it through Module1
		/// during disposal, and UpdateMaterials and UpdateLayers hand it to the materials tab.
		/// </summary>
		public unsafe CCPInput* m_pInput;
		public int m_bIgnore;
		/// <summary>
		/// Native services pointer; it is not released here, only copied into each tab before its
		/// Reset and into the options dialog, so it must be set before Reset or any Update call.
		/// </summary>
		public unsafe CCPServices* m_pHost;
		/// <summary>
		/// The four tab controls are created once in the constructor and stay inside their shade
		/// panels for the life of this control.
		/// </summary>
		public tabRenderSettings pTabRenderSettings;
		public tabMaterials pTabMaterials;
		public tabLighting pTabLighting;
		public tabObjectProps pTabObjectProps;

        public NavForm pNav;
        public LegacyLib pPlantLib;

        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ToolStrip toolStrip1;
        private ToolStripButton raytraceButton;
        private ToolStripButton raytraceWindow;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripButton Options;
        private ToolStripMenuItem Plant;
        private ToolStripMenuItem GroundPlane;
        private ToolStripMenuItem EditPlant;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton walkAbout;
        /// <summary>
        /// Every NavForm opened by Nav, in opening order; the same list object is handed to each
        /// NavForm, and it is only created at the end of the constructor.
        /// </summary>
        public ArrayList pOpenNavForms;
        private ToolStripMenuItem AddGroundcover;
        private ToolStripMenuItem RemoveGroundcover;
        private ImageList windowShadeImages;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem convertARMaterialLibrary;
        private ToolStripMenuItem updateLegacy;
        private Panel CPTabHolder;
        private ToolStripMenuItem AddLegacyPlant;
        private ToolStripMenuItem EditLegacyPlant;
        private ToolStripMenuItem OnlineHelp;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem About;
        private OpenFileDialog openFileDialog2;
	    private System.ComponentModel.IContainer components;
    	    
        public ControlPanelForm()
        {
            unsafe
            {
                try
                {
                    // InitializeComponent must run first so that toolStrip1, CPTabHolder and
                    // windowShadeImages exist before the color setup and the panel build use them.
                    InitializeComponent();
                    SetToolstripColors();
                    Init();
                    m_bIgnore = 0;
                    {
                        // The shade control copies CPTabHolder's bounds and anchoring; the
                        // designer leaves CPTabHolder hidden, so it serves only as a layout
                        // placeholder.
                        WindowShadesControl wsControl = new WindowShadesControl();
                        wsControl.Location = CPTabHolder.Location;
                        wsControl.Size = CPTabHolder.Size;
                        wsControl.Anchor = CPTabHolder.Anchor;

                        WindowShadePanel p;
                        {
                            // Each panel is sized to its tab plus a 24-pixel header, with the tab
                            // placed just below the header; expandedSize keeps that full height,
                            // then the panel collapses to the header alone. For a 300-pixel tab,
                            // expandedSize is 324 and the starting height is 24.
                            p = new WindowShadePanel();
                            p.Text = "Object Properties";
                            p.ImageList = windowShadeImages;
                            pTabObjectProps = new tabObjectProps();
                            p.Size = pTabObjectProps.Size;
                            p.Height += 24;
                            pTabObjectProps.Location = new Point(0, 24);
                            p.bExpanded = 0;
                            p.expandedSize = p.Height;
                            p.Height = 24;
                            p.Controls.Add(pTabObjectProps);
                            pTabObjectProps.Anchor = AnchorStyles.Left|AnchorStyles.Top|AnchorStyles.Right;
                            wsControl.Controls.Add(p);
                        }
                        {
                            p = new WindowShadePanel();
                            p.Text = "Render Settings";
                            p.ImageList = windowShadeImages;
                            pTabRenderSettings = new tabRenderSettings();
                            p.Size = pTabRenderSettings.Size;
                            p.Height += 24;
                            pTabRenderSettings.Location = new Point(0, 24);
                            p.bExpanded = 0;
                            p.expandedSize = p.Height;
                            p.Height = 24;
                            p.Controls.Add(pTabRenderSettings);
                            pTabRenderSettings.Anchor = AnchorStyles.Left|AnchorStyles.Top|AnchorStyles.Right;
                            wsControl.Controls.Add(p);
                        }

                        {
                            p = new WindowShadePanel();
                            p.Text = "Materials";
                            p.ImageList = windowShadeImages;
                            pTabMaterials = new tabMaterials();
                            p.Size = pTabMaterials.Size;
                            p.Height += 24;
                            pTabMaterials.Location = new Point(0, 24);
                            p.bExpanded = 0;
                            p.expandedSize = p.Height;
                            p.Height = 24;
                            p.Controls.Add(pTabMaterials);
                            pTabMaterials.Anchor = AnchorStyles.Left|AnchorStyles.Top|AnchorStyles.Right;
                            wsControl.Controls.Add(p);
                        }

                        {
                            p = new WindowShadePanel();
                            p.Text = "Lighting";
                            p.ImageList = windowShadeImages;
                            pTabLighting = new tabLighting();
                            p.Size = pTabLighting.Size;
                            p.Height += 24;
                            pTabLighting.Location = new Point(0, 24);
                            pTabLighting.Anchor = AnchorStyles.Left|AnchorStyles.Top|AnchorStyles.Right;
                            p.bExpanded = 0;
                            p.expandedSize = p.Height;
                            p.Height = 24;
                            p.Controls.Add(pTabLighting);
                            wsControl.Controls.Add(p);
                        }
                        wsControl.Update();
                        // The panels are added in the order Object Properties, Render Settings,
                        // Materials, Lighting, and all of them start collapsed.
                        this.Controls.Add(wsControl);
                    }

                    pOpenNavForms = new ArrayList();
                }
                catch (Exception)
                {
                    // If any step throws, the partly built control is disposed before the
                    // exception passes on to the caller.
                    base.Dispose(true);
                    throw;
                }
            }
        }
        public void SetToolstripColors()
        {
            toolStrip1.Visible = true;
            // Replaces the default toolbar renderer with a professional one driven by the
            // ToolstripColors color table.
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            toolStrip1.Renderer = new ToolStripProfessionalRenderer(new ToolstripColors());
        }

        /// <summary>
        /// Adds a material entry to the materials tab; the tab's own result is dropped and 1 is
        /// always returned.
        /// </summary>
        public unsafe int AddItem(char* pName, CArMaterial* pMat, int bSelected)
        {
           pTabMaterials.AddItem(pName,pMat,bSelected);
           return 1;
        }

       

        /// <summary>
        /// Returns the materials tab's result for the new layer unchanged.
        /// </summary>
        public unsafe int AddLayer(char* pName, char* pMat)
        {
            int retVal = pTabMaterials.AddLayer(pName, pMat);
            return retVal;
        }


        /// <summary>
        /// Refreshes every section from the host: each Update call pushes the current pointers into
        /// its tab before that tab resets, so m_pHost must already be valid.
        /// </summary>
        public void Reset()
        {
            UpdateLighting();
            UpdateMaterials();
            UpdateRenderSettings();
            UpdateGroundPlane();
            UpdateObjectProperties();
        }

        public unsafe void UpdateMaterials()
        {
            pTabMaterials.m_pHost = m_pHost;
            pTabMaterials.m_pInput = m_pInput;
            pTabMaterials.Reset();
        }
        /// <summary>
        /// Works like UpdateMaterials, but reloads only the materials tab's layers.
        /// </summary>
        public unsafe void UpdateLayers()
        {
            pTabMaterials.m_pHost = m_pHost;
            pTabMaterials.m_pInput = m_pInput;
            pTabMaterials.ResetLayers();
        }
        /// <summary>
        /// Only the host pointer is passed here; the lighting tab is not given m_pInput.
        /// </summary>
        public unsafe void UpdateLighting()
        {
            pTabLighting.m_pHost = m_pHost;
            pTabLighting.Reset();
        }
        public unsafe void UpdateRenderSettings()
        { 
            pTabRenderSettings.m_pHost = m_pHost;
            pTabRenderSettings.Reset();
        }
        public unsafe void UpdateObjectProperties()
        {
            pTabObjectProps.m_pHost = m_pHost;
            pTabObjectProps.Reset();
        }


        #region Component Designer generated code

        /// <summary>
        /// Frees what this control owns: the designer components, the native input object
        /// (destroyed through Module1 with a second argument of 1) and the plant library, each
        /// skipped when absent.
        /// </summary>
        unsafe private void ReleaseResources()
        {
            if (components != null)
            {
                components.Dispose();
            }
            if (m_pInput != null)
            {
                CCPInput* pCPI = m_pInput;
                if (pCPI != null) Module1.DestroyCCPInput(pCPI, 1);
            }
            if (pPlantLib != null)
            {
                pPlantLib.Dispose();
            }
        }
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPanelForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.raytraceButton = new System.Windows.Forms.ToolStripButton();
            this.raytraceWindow = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.OnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.About = new System.Windows.Forms.ToolStripMenuItem();
            this.Options = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.walkAbout = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.Plant = new System.Windows.Forms.ToolStripMenuItem();
            this.EditPlant = new System.Windows.Forms.ToolStripMenuItem();
            this.AddGroundcover = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveGroundcover = new System.Windows.Forms.ToolStripMenuItem();
            this.AddLegacyPlant = new System.Windows.Forms.ToolStripMenuItem();
            this.EditLegacyPlant = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.GroundPlane = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.convertARMaterialLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.updateLegacy = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.windowShadeImages = new System.Windows.Forms.ImageList(this.components);
            this.CPTabHolder = new System.Windows.Forms.Panel();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.raytraceButton,
            this.raytraceWindow,
            this.toolStripDropDownButton1,
            this.Options,
            this.toolStripSeparator5,
            this.walkAbout,
            this.toolStripDropDownButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(317, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // raytraceButton
            // 
            this.raytraceButton.AutoSize = false;
            this.raytraceButton.BackColor = System.Drawing.Color.Transparent;
            this.raytraceButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.raytraceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.raytraceButton.Image = ((System.Drawing.Image)(resources.GetObject("raytraceButton.Image")));
            this.raytraceButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.raytraceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.raytraceButton.Name = "raytraceButton";
            this.raytraceButton.Size = new System.Drawing.Size(50, 36);
            this.raytraceButton.Text = "toolStripButton1";
            this.raytraceButton.ToolTipText = "Render AutoCAD Viewport";
            this.raytraceButton.Click += new System.EventHandler(this.raytraceButton_Click);
            // 
            // raytraceWindow
            // 
            this.raytraceWindow.AutoSize = false;
            this.raytraceWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.raytraceWindow.Image = ((System.Drawing.Image)(resources.GetObject("raytraceWindow.Image")));
            this.raytraceWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.raytraceWindow.Name = "raytraceWindow";
            this.raytraceWindow.Size = new System.Drawing.Size(40, 36);
            this.raytraceWindow.Text = "toolStripButton1";
            this.raytraceWindow.ToolTipText = "Show Current Rendering";
            this.raytraceWindow.Click += new System.EventHandler(this.raytraceWindow_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OnlineHelp,
            this.toolStripSeparator1,
            this.About});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 36);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Help and Information";
            // 
            // OnlineHelp
            // 
            this.OnlineHelp.Name = "OnlineHelp";
            this.OnlineHelp.Size = new System.Drawing.Size(206, 22);
            this.OnlineHelp.Text = "Online Help...";
            this.OnlineHelp.Click += new System.EventHandler(this.OnlineHelp_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            // 
            // About
            // 
            this.About.Name = "About";
            this.About.Size = new System.Drawing.Size(206, 22);
            this.About.Text = "About AccuRender valbeLia...";
            this.About.Click += new System.EventHandler(this.About_Click);
            // 
            // Options
            // 
            this.Options.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Options.AutoSize = false;
            this.Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Options.Image = ((System.Drawing.Image)(resources.GetObject("Options.Image")));
            this.Options.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Options.Name = "Options";
            this.Options.Size = new System.Drawing.Size(32, 22);
            this.Options.Text = "toolStripButton1";
            this.Options.ToolTipText = "Options";
            this.Options.Click += new System.EventHandler(this.Options_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // walkAbout
            // 
            this.walkAbout.AutoSize = false;
            this.walkAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.walkAbout.Image = ((System.Drawing.Image)(resources.GetObject("walkAbout.Image")));
            this.walkAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.walkAbout.Name = "walkAbout";
            this.walkAbout.Size = new System.Drawing.Size(40, 36);
            this.walkAbout.Text = "WalkAbout...";
            this.walkAbout.Click += new System.EventHandler(this.walkAbout_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.AutoSize = false;
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Plant,
            this.EditPlant,
            this.AddGroundcover,
            this.RemoveGroundcover,
            this.AddLegacyPlant,
            this.EditLegacyPlant,
            this.toolStripSeparator7,
            this.GroundPlane,
            this.toolStripSeparator9,
            this.convertARMaterialLibrary,
            this.updateLegacy});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(32, 22);
            this.toolStripDropDownButton2.Text = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.ToolTipText = "Widgets";
            this.toolStripDropDownButton2.DropDownOpening += new System.EventHandler(this.toolStripDropDownButton2_DropDownOpening);
            this.toolStripDropDownButton2.DropDownClosed += new System.EventHandler(this.newMaterial_DropDownClosed);
            // 
            // Plant
            // 
            this.Plant.Image = ((System.Drawing.Image)(resources.GetObject("Plant.Image")));
            this.Plant.Name = "Plant";
            this.Plant.Size = new System.Drawing.Size(267, 22);
            this.Plant.Text = "Add a Plant...";
            this.Plant.Click += new System.EventHandler(this.Plant_Click);
            // 
            // EditPlant
            // 
            this.EditPlant.Image = ((System.Drawing.Image)(resources.GetObject("EditPlant.Image")));
            this.EditPlant.Name = "EditPlant";
            this.EditPlant.Size = new System.Drawing.Size(267, 22);
            this.EditPlant.Text = "Id Plant <";
            this.EditPlant.Click += new System.EventHandler(this.EditPlant_Click);
            // 
            // AddGroundcover
            // 
            this.AddGroundcover.Name = "AddGroundcover";
            this.AddGroundcover.Size = new System.Drawing.Size(267, 22);
            this.AddGroundcover.Text = "Add Groundcover <";
            this.AddGroundcover.Click += new System.EventHandler(this.AddGroundcover_Click);
            // 
            // RemoveGroundcover
            // 
            this.RemoveGroundcover.Name = "RemoveGroundcover";
            this.RemoveGroundcover.Size = new System.Drawing.Size(267, 22);
            this.RemoveGroundcover.Text = "Remove Groundcover <";
            this.RemoveGroundcover.Click += new System.EventHandler(this.RemoveGroundcover_Click);
            // 
            // AddLegacyPlant
            // 
            this.AddLegacyPlant.Name = "AddLegacyPlant";
            this.AddLegacyPlant.Size = new System.Drawing.Size(267, 22);
            this.AddLegacyPlant.Text = "Add Legacy Plant...";
            this.AddLegacyPlant.Click += new System.EventHandler(this.AddLegacyPlant_Click);
            // 
            // EditLegacyPlant
            // 
            this.EditLegacyPlant.Name = "EditLegacyPlant";
            this.EditLegacyPlant.Size = new System.Drawing.Size(267, 22);
            this.EditLegacyPlant.Text = "Edit Legacy Plant <";
            this.EditLegacyPlant.Click += new System.EventHandler(this.EditLegacyPlant_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(264, 6);
            // 
            // GroundPlane
            // 
            this.GroundPlane.Name = "GroundPlane";
            this.GroundPlane.Size = new System.Drawing.Size(267, 22);
            this.GroundPlane.Text = "Groundplane";
            this.GroundPlane.Click += new System.EventHandler(this.GroundPlane_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(264, 6);
            // 
            // convertARMaterialLibrary
            // 
            this.convertARMaterialLibrary.Name = "convertARMaterialLibrary";
            this.convertARMaterialLibrary.Size = new System.Drawing.Size(267, 22);
            this.convertARMaterialLibrary.Text = "Convert Legacy AR Material Library...";
            this.convertARMaterialLibrary.Click += new System.EventHandler(this.convertARMaterialLibrary_Click);
            // 
            // updateLegacy
            // 
            this.updateLegacy.Name = "updateLegacy";
            this.updateLegacy.Size = new System.Drawing.Size(267, 22);
            this.updateLegacy.Text = "Update Legacy Drawing";
            this.updateLegacy.Click += new System.EventHandler(this.updateLegacy_Click);
            // 
            // windowShadeImages
            // 
            this.windowShadeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("windowShadeImages.ImageStream")));
            this.windowShadeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.windowShadeImages.Images.SetKeyName(0, "Expand.png");
            this.windowShadeImages.Images.SetKeyName(1, "Collapse.png");
            // 
            // CPTabHolder
            // 
            this.CPTabHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CPTabHolder.Location = new System.Drawing.Point(0, 42);
            this.CPTabHolder.Name = "CPTabHolder";
            this.CPTabHolder.Size = new System.Drawing.Size(317, 536);
            this.CPTabHolder.TabIndex = 3;
            this.CPTabHolder.Visible = false;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            this.openFileDialog2.Filter = "Obj Files|*.obj";
            this.openFileDialog2.Title = "Import Obj File";
            // 
            // ControlPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.CPTabHolder);
            this.Name = "ControlPanelForm";
            this.Size = new System.Drawing.Size(317, 579);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Repaints the control after the widgets drop-down closes.
        /// </summary>
        private void newMaterial_DropDownClosed(object sender, EventArgs e)
        {
            Refresh();
        }
        /// <summary>
        /// Does the same as AddPreset: both hand the name to the lighting tab's AddPreset.
        /// </summary>
        public unsafe void AddLightingScheme(char* pName)
        {
            pTabLighting.AddPreset(pName);
            return;
        }

        public unsafe void AddPreset(char* pName)
        {
            pTabLighting.AddPreset(pName);
        }
        public void SelectAllLights(int bSelect)
        {
            pTabLighting.SelectAllLights(bSelect);
        }
        /// <summary>
        /// Selection and removal of a single light are keyed by the same Id on the lighting tab.
        /// </summary>
        public void SelectLight(long Id, int bSelect)
        {
            pTabLighting.SelectLight(Id, bSelect);
        }
        /// <summary>
        /// Returns the lighting tab's result for the removal unchanged.
        /// </summary>
        public int RemoveLight(long Id)
        {
            int retVal = pTabLighting.RemoveLight(Id);
            return retVal;
        }
        public void UpdateLights()
        {
            pTabLighting.UpdateLightingLights();
        }

        private void toolsMenu_DropDownClosed(object sender, EventArgs e)
        {
            Refresh();
        }
        /// <summary>
        /// Shows the options dialog modally with this control as owner; the host pointer is set
        /// before it opens, and the using block disposes the dialog once it closes.
        /// </summary>
        unsafe private void Options_Click(object sender, EventArgs e)
        {
            using (OptionsForm OptionsDialog = new OptionsForm())
            {
                OptionsDialog.m_pHost = m_pHost;
                OptionsDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Sets Enabled on every open navigation form, skipping null entries, and always returns 1;
        /// with no forms open it does nothing.
        /// </summary>
        public int EnableNavForms(bool bEnable)
        {
            for (int i = 0; i < pOpenNavForms.Count; i++)
            {
                NavForm nav = (NavForm)pOpenNavForms[i];
                if (nav != null)
                {
                    nav.Enabled = bEnable;
                }
            }
            return 1;
        }
        unsafe public int Nav(CNavInfo* pInfo, IWin32Window owner)
        {
            // Each call makes a new modeless NavForm, and pNav keeps only the latest one while the
            // shared list keeps them all; pOpenNavForms must already exist, so the constructor
            // must have completed.
            pNav = new NavForm();
            pNav.m_pInfo = pInfo;
            pNav.m_pHost = m_pHost;
            pOpenNavForms.Add(pNav);
            // The form receives the same list object, not a copy, so any change it makes to the
            // list is seen here.
            pNav.m_pOpenNavForms = pOpenNavForms;
            pNav.Show(owner);
            return 1;

        }
        /// <summary>
        /// Opens the online documentation with the system's default handler for the address.
        /// </summary>
        private void OnlineHelp_Click(object sender, EventArgs e)
        {
            Process.Start("http://wiki.example/accurender/valbelia/documentation");
        }
        unsafe public void CloseForm(CGenericFormPtr* pFormPtr)
        {
            // Resolves the managed Form behind the native handle through Module1, then closes it.
            Form pForm = Module1.GetFormTarget((FormHandle*)pFormPtr);
            pForm.Close();
        }
        unsafe public void ShowForm(CGenericFormPtr* pFormPtr)
        {
            Form pForm = Module1.GetFormTarget((FormHandle*)pFormPtr);
            // Restores a minimized or maximized form to normal size before making it visible.
            pForm.WindowState = FormWindowState.Normal;
            pForm.Visible = true;
        }

        private void toolStripDropDownButton2_DropDownOpening(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When disposing, owned resources are released first, and base disposal still runs in the
        /// finally block if that release throws; the finalizer path only calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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
