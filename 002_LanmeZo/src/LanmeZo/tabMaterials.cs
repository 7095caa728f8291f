/*
 * A Windows Forms control that shows a material list in the upper pane of a split view and a layer
 * list in the lower pane, each with its own toolbar and context menu. Host code fills the two
 * lists through AddItem and AddLayer. Selection changes in either list switch the save, edit,
 * attach and detach commands on or off. A mouse press on a material is recorded in the capture
 * fields, and the layer list's drag handlers read those fields to accept a copy drag and select
 * the layer under the pointer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
    public partial class tabMaterials : System.Windows.Forms.UserControl
    { 
        /// <summary>
        /// While nonzero, layerList_SelectedIndexChanged returns at once and leaves the attach and
        /// detach buttons as they were.
        /// </summary>
        public int m_bIgnore = 0;

        /// <summary>
        /// Set to 1 when a press lands on a material item and back to 0 on mouse up; the layer list
        /// accepts a drag only while it is nonzero.
        /// </summary>
        public int m_bCaptured;
        public unsafe CCPServices* m_pHost;
        public unsafe CCPInput* m_pInput;
        /// <summary>
        /// The press point in materialList client coordinates, stored together with the item that
        /// was hit.
        /// </summary>
        public System.Drawing.Point m_CapturedLocation;
        public ListViewItem m_pCapturedItem;
        private ToolStrip toolStrip2;
        private ToolStripSplitButton newMaterial;
        private ToolStripMenuItem simpleMaterial;
        private ToolStripMenuItem metalMaterial;
        private ToolStripMenuItem glassMaterial;
        private ToolStripMenuItem plasticMaterial;
        private ToolStripMenuItem glazedMaterial;
        private ToolStripMenuItem texturedMaterial;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem advancedMaterial;
        private ToolStripButton materialOpen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton saveMaterial;
        private ToolStripButton materialEdit;
        private ToolStripButton attachMaterial;
        private ToolStripButton removeMaterial;
        private ToolStripButton materialMapping;
        public ListView materialList;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ContextMenuStrip materialContext;
        private ToolStripMenuItem showList;
        private ToolStripMenuItem showIcons;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem materialSave;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem editMaterial;
        private ToolStripMenuItem copyMaterial;
        private ToolStripMenuItem glossyMaterial;
        private ToolStripMenuItem reloadMaterial;
        private ToolStripMenuItem textureSetMaterial;
        private ToolStripButton simpleMapping;
        private ToolStripSeparator toolStripSeparator4;
        private SplitContainer splitContainer1;
        private ListView layerList;
        private ToolStrip toolStrip1;
        private ColumnHeader columnLayer;
        private ColumnHeader columnMaterial;
        private ToolStripButton attachToLayer;
        private ToolStripButton detachFromLayer;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripLabel toolStripLabel1;
        private ContextMenuStrip layerContextMenu;
        private ToolStripMenuItem RefreshLayers;
        private ToolStripMenuItem RefreshMaterials;
        /// <summary>
        /// Owns both context menus, because they are created with this container; kill disposes it.
        /// </summary>
        System.ComponentModel.IContainer components;
        

        public tabMaterials()
        {
            try
            {
                InitializeComponent();
                
                // Thumbnails are 50x50 at 24-bit depth; AddItem appends to this list.
                materialList.LargeImageList = new System.Windows.Forms.ImageList();
                System.Drawing.Size sz = new Size(50,50);
                materialList.LargeImageList.ImageSize = sz;
                materialList.LargeImageList.ColorDepth = ColorDepth.Depth24Bit;
                
                m_bCaptured = 0;

            }
            catch
            {
                // If setup throws, the partly built control is disposed and the exception is
                // rethrown to the caller.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Disposing the container also disposes the two ContextMenuStrips registered with it.
        /// </summary>
        void kill()
        {
            if(components != null)
            {
                components.Dispose();
            }
        }



        /// <summary>
        /// The toolbar buttons and the matching menu items share click handlers
        /// (saveMaterial_Click, materialEdit_Click), and commands that need a material selection
        /// start disabled. Both lists sort ascending, so item order follows the text and not the
        /// order of insertion.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;

            ToolStripItem[] items = null;
            ToolStripItem[] textContextItems = null;
            ToolStripItem[] items2 = null;
            ToolStripItem[] items3 = null;
            ColumnHeader[] columns = null;
            ToolStripItem[] items5 = null;

            components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(tabMaterials));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.newMaterial = new System.Windows.Forms.ToolStripSplitButton();
            this.simpleMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.metalMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.glassMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.plasticMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.glossyMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.glazedMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.texturedMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.textureSetMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.advancedMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.materialOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.saveMaterial = new System.Windows.Forms.ToolStripButton();
            this.materialEdit = new System.Windows.Forms.ToolStripButton();
            this.attachMaterial = new System.Windows.Forms.ToolStripButton();
            this.removeMaterial = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.materialMapping = new System.Windows.Forms.ToolStripButton();
            this.simpleMapping = new System.Windows.Forms.ToolStripButton();
            this.materialList = new System.Windows.Forms.ListView();
            this.materialContext = new System.Windows.Forms.ContextMenuStrip(components);
            this.showList = new System.Windows.Forms.ToolStripMenuItem();
            this.showIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.materialSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.editMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.layerList = new System.Windows.Forms.ListView();
            this.columnLayer = new System.Windows.Forms.ColumnHeader();
            this.columnMaterial = new System.Windows.Forms.ColumnHeader();
            this.layerContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            this.RefreshLayers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.attachToLayer = new System.Windows.Forms.ToolStripButton();
            this.detachFromLayer = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.RefreshMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2.SuspendLayout();
            this.materialContext.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.layerContextMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            items = new ToolStripItem[] {
            this.newMaterial,
            this.materialOpen,
            this.toolStripSeparator3,
            this.saveMaterial,
            this.materialEdit,
            this.attachMaterial,
            this.removeMaterial,
            this.toolStripSeparator4,
            this.materialMapping,
            this.simpleMapping};
            this.toolStrip2.Items.AddRange(items);
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(319, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // newMaterial
            // 
            this.newMaterial.AutoSize = false;
            this.newMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            items2 = new ToolStripItem[] {
            this.simpleMaterial,
            this.metalMaterial,
            this.glassMaterial,
            this.plasticMaterial,
            this.glossyMaterial,
            this.glazedMaterial,
            this.texturedMaterial,
            this.textureSetMaterial,
            this.toolStripSeparator1,
            this.advancedMaterial};
            this.newMaterial.DropDownItems.AddRange(items2);
            this.newMaterial.Image = ((System.Drawing.Image)(resources.GetObject("newMaterial.Image")));
            this.newMaterial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newMaterial.Name = "newMaterial";
            this.newMaterial.Size = new System.Drawing.Size(52, 22);
            this.newMaterial.Text = "toolStripSplitButton1";
            this.newMaterial.ToolTipText = "New Material";
            this.newMaterial.ButtonClick += new System.EventHandler(this.newMaterial_ButtonClick);
            this.newMaterial.DropDownClosed += new System.EventHandler(this.newMaterial_DropDownClosed);
            // 
            // simpleMaterial
            // 
            this.simpleMaterial.Image = ((System.Drawing.Image)(resources.GetObject("simpleMaterial.Image")));
            this.simpleMaterial.Name = "simpleMaterial";
            this.simpleMaterial.Size = new System.Drawing.Size(154, 22);
            this.simpleMaterial.Text = "Solid Color...";
            this.simpleMaterial.Click += new System.EventHandler(this.simpleMaterial_Click);
            // 
            // metalMaterial
            // 
            this.metalMaterial.Image = ((System.Drawing.Image)(resources.GetObject("metalMaterial.Image")));
            this.metalMaterial.Name = "metalMaterial";
            this.metalMaterial.Size = new System.Drawing.Size(154, 22);
            this.metalMaterial.Text = "Metal...";
            this.metalMaterial.Click += new System.EventHandler(this.metalMaterial_Click);
            // 
            // glassMaterial
            // 
            this.glassMaterial.Image = ((System.Drawing.Image)(resources.GetObject("glassMaterial.Image")));
            this.glassMaterial.Name = "glassMaterial";
            this.glassMaterial.Size = new System.Drawing.Size(154, 22);
            this.glassMaterial.Text = "Glass...";
            this.glassMaterial.Click += new System.EventHandler(this.glassMaterial_Click);
            // 
            // plasticMaterial
            // 
            this.plasticMaterial.Image = ((System.Drawing.Image)(resources.GetObject("plasticMaterial.Image")));
            this.plasticMaterial.Name = "plasticMaterial";
            this.plasticMaterial.Size = new System.Drawing.Size(154, 22);
            this.plasticMaterial.Text = "Plastic...";
            this.plasticMaterial.Click += new System.EventHandler(this.plasticMaterial_Click);
            // 
            // glossyMaterial
            // 
            this.glossyMaterial.Image = ((System.Drawing.Image)(resources.GetObject("glossyMaterial.Image")));
            this.glossyMaterial.Name = "glossyMaterial";
            this.glossyMaterial.Size = new System.Drawing.Size(154, 22);
            this.glossyMaterial.Text = "Glossy...";
            this.glossyMaterial.Click += new System.EventHandler(this.glossyMaterial_Click);
            // 
            // glazedMaterial
            // 
            this.glazedMaterial.Image = ((System.Drawing.Image)(resources.GetObject("glazedMaterial.Image")));
            this.glazedMaterial.Name = "glazedMaterial";
            this.glazedMaterial.Size = new System.Drawing.Size(154, 22);
            this.glazedMaterial.Text = "Clear Finish...";
            this.glazedMaterial.Click += new System.EventHandler(this.glazedMaterial_Click);
            // 
            // texturedMaterial
            // 
            this.texturedMaterial.Image = ((System.Drawing.Image)(resources.GetObject("texturedMaterial.Image")));
            this.texturedMaterial.Name = "texturedMaterial";
            this.texturedMaterial.Size = new System.Drawing.Size(154, 22);
            this.texturedMaterial.Text = "Textured...";
            this.texturedMaterial.Click += new System.EventHandler(this.texturedMaterial_Click);
            // 
            // textureSetMaterial
            // 
            this.textureSetMaterial.Name = "textureSetMaterial";
            this.textureSetMaterial.Size = new System.Drawing.Size(154, 22);
            this.textureSetMaterial.Text = "Texture Set...";
            this.textureSetMaterial.Click += new System.EventHandler(this.textureSetMaterial_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // advancedMaterial
            // 
            this.advancedMaterial.Image = ((System.Drawing.Image)(resources.GetObject("advancedMaterial.Image")));
            this.advancedMaterial.Name = "advancedMaterial";
            this.advancedMaterial.Size = new System.Drawing.Size(154, 22);
            this.advancedMaterial.Text = "Advanced...";
            this.advancedMaterial.Click += new System.EventHandler(this.advancedMaterial_Click);
            // 
            // materialOpen
            // 
            this.materialOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.materialOpen.Image = ((System.Drawing.Image)(resources.GetObject("materialOpen.Image")));
            this.materialOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.materialOpen.Name = "materialOpen";
            this.materialOpen.Size = new System.Drawing.Size(23, 22);
            this.materialOpen.Text = "toolStripButton7";
            this.materialOpen.ToolTipText = "Get Material from File";
            this.materialOpen.Click += new System.EventHandler(this.materialOpen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // saveMaterial
            // 
            this.saveMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveMaterial.Enabled = false;
            this.saveMaterial.Image = ((System.Drawing.Image)(resources.GetObject("saveMaterial.Image")));
            this.saveMaterial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveMaterial.Name = "saveMaterial";
            this.saveMaterial.Size = new System.Drawing.Size(23, 22);
            this.saveMaterial.Text = "toolStripButton1";
            this.saveMaterial.ToolTipText = "Save Material to a File";
            this.saveMaterial.Click += new System.EventHandler(this.saveMaterial_Click);
            // 
            // materialEdit
            // 
            this.materialEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.materialEdit.Enabled = false;
            this.materialEdit.Image = ((System.Drawing.Image)(resources.GetObject("materialEdit.Image")));
            this.materialEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.materialEdit.Name = "materialEdit";
            this.materialEdit.Size = new System.Drawing.Size(23, 22);
            this.materialEdit.Text = "toolStripButton1";
            this.materialEdit.ToolTipText = "Edit Material";
            this.materialEdit.Click += new System.EventHandler(this.materialEdit_Click);
            // 
            // attachMaterial
            // 
            this.attachMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.attachMaterial.Enabled = false;
            this.attachMaterial.Image = ((System.Drawing.Image)(resources.GetObject("attachMaterial.Image")));
            this.attachMaterial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attachMaterial.Name = "attachMaterial";
            this.attachMaterial.Size = new System.Drawing.Size(23, 22);
            this.attachMaterial.Text = "toolStripButton4";
            this.attachMaterial.ToolTipText = "Attach Material to Objects";
            this.attachMaterial.Click += new System.EventHandler(this.attachMaterial_Click);
            // 
            // removeMaterial
            // 
            this.removeMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeMaterial.Image = ((System.Drawing.Image)(resources.GetObject("removeMaterial.Image")));
            this.removeMaterial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeMaterial.Name = "removeMaterial";
            this.removeMaterial.Size = new System.Drawing.Size(23, 22);
            this.removeMaterial.Text = "toolStripButton5";
            this.removeMaterial.ToolTipText = "Remove Material from Objects";
            this.removeMaterial.Click += new System.EventHandler(this.removeMaterial_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // materialMapping
            // 
            this.materialMapping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.materialMapping.Image = ((System.Drawing.Image)(resources.GetObject("materialMapping.Image")));
            this.materialMapping.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.materialMapping.Name = "materialMapping";
            this.materialMapping.Size = new System.Drawing.Size(23, 22);
            this.materialMapping.Text = "toolStripButton8";
            this.materialMapping.ToolTipText = "Material Mapping";
            this.materialMapping.Click += new System.EventHandler(this.materialMapping_Click);
            // 
            // simpleMapping
            // 
            this.simpleMapping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.simpleMapping.Image = ((System.Drawing.Image)(resources.GetObject("simpleMapping.Image")));
            this.simpleMapping.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.simpleMapping.Name = "simpleMapping";
            this.simpleMapping.Size = new System.Drawing.Size(23, 22);
            this.simpleMapping.Text = "Quick Mapping";
            this.simpleMapping.Click += new System.EventHandler(this.simpleMapping_Click);
            // 
            // materialList
            // 
            this.materialList.AllowDrop = true;
            this.materialList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.materialList.ContextMenuStrip = this.materialContext;
            this.materialList.HideSelection = false;
            this.materialList.Location = new System.Drawing.Point(3, 3);
            this.materialList.MultiSelect = false;
            this.materialList.Name = "materialList";
            this.materialList.Size = new System.Drawing.Size(303, 382);
            this.materialList.Sorting = SortOrder.Ascending;
            this.materialList.TabIndex = 3;
            this.materialList.UseCompatibleStateImageBehavior = false;
            this.materialList.MouseDoubleClick += new MouseEventHandler(this.materialList_MouseDoubleClick);
            this.materialList.SelectedIndexChanged += new System.EventHandler(this.materialList_SelectedIndexChanged);
            this.materialList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.materialList_MouseUp);
            this.materialList.DragDrop += new System.Windows.Forms.DragEventHandler(this.materialList_DragDrop);
            this.materialList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.materialList_MouseMove);
            this.materialList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.materialList_MouseDown);
            this.materialList.DragEnter += new System.Windows.Forms.DragEventHandler(this.materialList_DragEnter);
            // 
            // materialContext
            // 
            items3 = new ToolStripItem[] {
            this.showList,
            this.showIcons,
            this.RefreshMaterials,
            this.toolStripSeparator6,
            this.materialSave,
            this.toolStripSeparator2,
            this.editMaterial,
            this.copyMaterial,
            this.reloadMaterial};
            this.materialContext.Items.AddRange(items3);
            this.materialContext.Name = "materialContext";
            this.materialContext.Size = new System.Drawing.Size(204, 192);
            // 
            // showList
            // 
            this.showList.Name = "showList";
            this.showList.Size = new System.Drawing.Size(203, 22);
            this.showList.Text = "List";
            this.showList.Click += new System.EventHandler(this.showList_Click);
            // 
            // showIcons
            // 
            this.showIcons.Checked = true;
            this.showIcons.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showIcons.Name = "showIcons";
            this.showIcons.Size = new System.Drawing.Size(203, 22);
            this.showIcons.Text = "Icons";
            this.showIcons.Click += new System.EventHandler(this.showIcons_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(200, 6);
            // 
            // materialSave
            // 
            this.materialSave.Enabled = false;
            this.materialSave.Name = "materialSave";
            this.materialSave.Size = new System.Drawing.Size(203, 22);
            this.materialSave.Text = "Save Material to a File...";
            this.materialSave.Click += new System.EventHandler(this.saveMaterial_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(200, 6);
            // 
            // editMaterial
            // 
            this.editMaterial.Enabled = false;
            this.editMaterial.Name = "editMaterial";
            this.editMaterial.Size = new System.Drawing.Size(203, 22);
            this.editMaterial.Text = "Edit...";
            this.editMaterial.Click += new System.EventHandler(this.materialEdit_Click);
            // 
            // copyMaterial
            // 
            this.copyMaterial.Enabled = false;
            this.copyMaterial.Name = "copyMaterial";
            this.copyMaterial.Size = new System.Drawing.Size(203, 22);
            this.copyMaterial.Text = "Copy and Edit...";
            this.copyMaterial.Click += new System.EventHandler(this.copyMaterial_Click);
            // 
            // reloadMaterial
            // 
            this.reloadMaterial.Enabled = false;
            this.reloadMaterial.Name = "reloadMaterial";
            this.reloadMaterial.Size = new System.Drawing.Size(203, 22);
            this.reloadMaterial.Text = "Reload...";
            this.reloadMaterial.Click += new System.EventHandler(this.reloadMaterial_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.splitContainer1.BorderStyle = BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(3, 28);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.materialList);
            this.splitContainer1.Panel2.Controls.Add(this.layerList);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(313, 569);
            this.splitContainer1.SplitterDistance = 392;
            this.splitContainer1.TabIndex = 4;
            // 
            // layerList
            // 
            this.layerList.AllowDrop = true;
            this.layerList.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            columns = new ColumnHeader[] {
            this.columnLayer,
            this.columnMaterial};
            this.layerList.Columns.AddRange(columns);
            this.layerList.ContextMenuStrip = this.layerContextMenu;
            this.layerList.FullRowSelect = true;
            this.layerList.GridLines = true;
            this.layerList.HideSelection = false;
            this.layerList.Location = new System.Drawing.Point(3, 28);
            this.layerList.Name = "layerList";
            this.layerList.ShowItemToolTips = true;
            this.layerList.Size = new System.Drawing.Size(303, 138);
            this.layerList.Sorting = SortOrder.Ascending;
            this.layerList.TabIndex = 1;
            this.layerList.UseCompatibleStateImageBehavior = false;
            this.layerList.View = System.Windows.Forms.View.Details;
            this.layerList.SelectedIndexChanged += new EventHandler(this.layerList_SelectedIndexChanged);
            this.layerList.DragDrop += new DragEventHandler(this.layerList_DragDrop);
            this.layerList.DragEnter += new DragEventHandler(this.layerList_DragEnter);
            this.layerList.DragOver += new DragEventHandler(this.layerList_DragOver);
            // 
            // columnLayer
            // 
            this.columnLayer.Text = "Layer";
            this.columnLayer.Width = 150;
            // 
            // columnMaterial
            // 
            this.columnMaterial.Text = "Material";
            this.columnMaterial.Width = 150;
            // 
            // layerContextMenu
            // 
            items5 = new ToolStripItem[]{this.RefreshLayers};
            this.layerContextMenu.Items.AddRange(items5);
            this.layerContextMenu.Name = "layerContextMenu";
            this.layerContextMenu.Size = new System.Drawing.Size(124, 26);
            // 
            // RefreshLayers
            // 
            this.RefreshLayers.Name = "RefreshLayers";
            this.RefreshLayers.Size = new System.Drawing.Size(123, 22);
            this.RefreshLayers.Text = "Refresh";
            this.RefreshLayers.Click += new EventHandler(this.RefreshLayers_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            textContextItems = new ToolStripItem[]{this.attachToLayer,
            this.detachFromLayer,
            this.toolStripTextBox1,
            this.toolStripLabel1};
            this.toolStrip1.Items.AddRange(textContextItems);
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(309, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // attachToLayer
            // 
            this.attachToLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.attachToLayer.Enabled = false;
            this.attachToLayer.Image = ((System.Drawing.Image)(resources.GetObject("attachToLayer.Image")));
            this.attachToLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attachToLayer.Name = "attachToLayer";
            this.attachToLayer.Size = new System.Drawing.Size(23, 22);
            this.attachToLayer.Text = "Attach Material to Layer";
            this.attachToLayer.Click += new EventHandler(this.attachToLayer_Click);
            // 
            // detachFromLayer
            // 
            this.detachFromLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.detachFromLayer.Enabled = false;
            this.detachFromLayer.Image = ((System.Drawing.Image)(resources.GetObject("detachFromLayer.Image")));
            this.detachFromLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.detachFromLayer.Name = "detachFromLayer";
            this.detachFromLayer.Size = new System.Drawing.Size(23, 22);
            this.detachFromLayer.Text = "Remove Material from Layer";
            this.detachFromLayer.Click += new EventHandler(this.detachFromLayer_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBox1.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(47, 22);
            this.toolStripLabel1.Text = "Pattern:";
            this.toolStripLabel1.Visible = false;
            // 
            // RefreshMaterials
            // 
            this.RefreshMaterials.Name = "RefreshMaterials";
            this.RefreshMaterials.Size = new System.Drawing.Size(203, 22);
            this.RefreshMaterials.Text = "Refresh";
            this.RefreshMaterials.Click += new EventHandler(this.RefreshMaterials_Click);
            // 
            // tabMaterials
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Name = "tabMaterials";
            this.Size = new System.Drawing.Size(319, 600);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.materialContext.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.layerContextMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Returns 1 in every case. A null pMat leaves the item without a thumbnail.
        /// </summary>
        public unsafe int AddItem(char *pName, CArMaterial *pMat, int bSelected)
        {
            ListView list = materialList;
            // new string(char*) reads up to the first null character.
            ListViewItem item = list.Items.Add(new string(pName));
            if(bSelected != 0)
            {
                item.Selected = true;
                // item.Index is read after the add, so it already reflects the sorted position.
                list.EnsureVisible(item.Index);
            }
            if(pMat == null)
                return 1;
            Image image = GetMaterialThumbnail(pMat);
            if(image != null)
            {
                list.LargeImageList.Images.Add(image);
                // The new image was appended last, so its index is Count-1. For example, with 3
                // images already present the new one gets index 3. The image list itself is not
                // re-sorted, so this index stays valid when the ListView reorders its items.
                item.ImageIndex = list.LargeImageList.Images.Count-1;                  
            }

            return 1;
        }

        /// <summary>
        /// The first column holds the layer name and the second the material name; an empty
        /// material string marks a layer without a material. Returns 1.
        /// </summary>
        public unsafe int AddLayer(char *pName, char *pMat)
        {
            ListViewItem item = null;
            item = layerList.Items.Add(new string(pName));
            item.SubItems.Add(new string(pMat));
            
            return 1;
        }



        private void materialList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is false, so the count is 0 or 1. Attaching to a layer additionally
            // needs at least one selected layer.
            bool bEnable = materialList.SelectedItems.Count == 1;
            attachMaterial.Enabled = bEnable;
            editMaterial.Enabled = bEnable;
            materialEdit.Enabled = bEnable;
            materialSave.Enabled = bEnable;
            saveMaterial.Enabled = bEnable;
            copyMaterial.Enabled = bEnable;
            reloadMaterial.Enabled = bEnable;
            attachToLayer.Enabled = bEnable && (layerList.SelectedItems.Count > 0);
        }

        private void newMaterial_ButtonClick(object sender, EventArgs e)
        {

        }

        private void materialList_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem item = null;

            // A press on empty space returns early and leaves the capture fields unchanged.
            item = materialList.HitTest(e.Location).Item;
            if(item == null)
                return;
            
            m_bCaptured = 1;
            m_CapturedLocation = e.Location;
            m_pCapturedItem = item;
            
        }

        private void materialList_MouseUp(object sender, MouseEventArgs e)
        {
            m_bCaptured = 0;
        }

        private void showList_Click(object sender, EventArgs e)
        {
            showList.Checked = true;
            showIcons.Checked = false;
            // The List and Icons checks are kept mutually exclusive; Icons starts checked.
            materialList.View = View.List;
        }

        private void showIcons_Click(object sender, EventArgs e)
        {
            showList.Checked = false;
            showIcons.Checked = true;
            materialList.View = View.LargeIcon;
        }

        private void newMaterial_DropDownClosed(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void materialList_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops from outside are accepted, and they are shown as a copy.
            if(e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void materialList_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void layerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = 0;
            bool bFound = false;

            if(m_bIgnore != 0)
            {
                return;
            }

            attachToLayer.Enabled = ((materialList.SelectedItems.Count > 0) && (layerList.SelectedItems.Count > 0));

            bFound = false;
            // Detach is enabled if any selected layer has a material. For example, with layers ""
            // and "Wood" selected, the second one sets bFound.
            for(idx = 0; idx < layerList.SelectedItems.Count; idx++)
            {
                if(layerList.SelectedItems[idx].SubItems[1].Text != "")
                    bFound = true;
            }
            detachFromLayer.Enabled = bFound;
        }

        private void layerList_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that began with a press on a material item are accepted; other data such
            // as file drops is refused.
            if(m_bCaptured != 0)
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
           
            e.Effect = DragDropEffects.None;
        }

        private void layerList_DragOver(object sender, DragEventArgs e)
        {
            ListViewHitTestInfo info = null;
            if(m_bCaptured == 0)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;

                // e.X and e.Y are screen coordinates, so they are converted to client coordinates
                // before the hit test.
                Point pt = new Point(e.X, e.Y);
                pt = layerList.PointToClient(pt);
                
                info = layerList.HitTest(pt);
                if(info.Item != null)
                {
                    // The list is cleared first, so exactly the hovered layer ends up selected.
                    // This fires layerList_SelectedIndexChanged, which updates the buttons during
                    // the drag.
                    layerList.SelectedItems.Clear();
                    layerList.SelectedIndices.Add(info.Item.Index);
                }
            }
        }

        private void RefreshLayers_Click(object sender, EventArgs e)
        {
            ResetLayers();
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                // kill runs inside try so that base.Dispose still runs if it throws. The finalizer
                // path (disposing false) skips the managed components.
                try
                {
                    kill();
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
