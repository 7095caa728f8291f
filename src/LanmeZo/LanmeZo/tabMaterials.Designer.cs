#pragma warning disable 1591
#pragma warning disable 1570
namespace LanmeZo
{
    partial class tabMaterials
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tabMaterials));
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
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.materialContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showList = new System.Windows.Forms.ToolStripMenuItem();
            this.showIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshMaterials = new System.Windows.Forms.ToolStripMenuItem();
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
            this.layerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RefreshLayers = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.attachToLayer = new System.Windows.Forms.ToolStripButton();
            this.detachFromLayer = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.layerScheme = new System.Windows.Forms.ToolStripButton();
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
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMaterial,
            this.materialOpen,
            this.toolStripSeparator3,
            this.saveMaterial,
            this.materialEdit,
            this.attachMaterial,
            this.removeMaterial,
            this.toolStripSeparator4,
            this.materialMapping,
            this.simpleMapping});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            // 
            // newMaterial
            // 
            resources.ApplyResources(this.newMaterial, "newMaterial");
            this.newMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newMaterial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleMaterial,
            this.metalMaterial,
            this.glassMaterial,
            this.plasticMaterial,
            this.glossyMaterial,
            this.glazedMaterial,
            this.texturedMaterial,
            this.textureSetMaterial,
            this.toolStripSeparator1,
            this.advancedMaterial});
            this.newMaterial.Name = "newMaterial";
            this.newMaterial.ButtonClick += new System.EventHandler(this.newMaterial_ButtonClick);
            this.newMaterial.DropDownClosed += new System.EventHandler(this.newMaterial_DropDownClosed);
            // 
            // simpleMaterial
            // 
            resources.ApplyResources(this.simpleMaterial, "simpleMaterial");
            this.simpleMaterial.Name = "simpleMaterial";
            this.simpleMaterial.Click += new System.EventHandler(this.simpleMaterial_Click);
            // 
            // metalMaterial
            // 
            resources.ApplyResources(this.metalMaterial, "metalMaterial");
            this.metalMaterial.Name = "metalMaterial";
            this.metalMaterial.Click += new System.EventHandler(this.metalMaterial_Click);
            // 
            // glassMaterial
            // 
            resources.ApplyResources(this.glassMaterial, "glassMaterial");
            this.glassMaterial.Name = "glassMaterial";
            this.glassMaterial.Click += new System.EventHandler(this.glassMaterial_Click);
            // 
            // plasticMaterial
            // 
            resources.ApplyResources(this.plasticMaterial, "plasticMaterial");
            this.plasticMaterial.Name = "plasticMaterial";
            this.plasticMaterial.Click += new System.EventHandler(this.plasticMaterial_Click);
            // 
            // glossyMaterial
            // 
            resources.ApplyResources(this.glossyMaterial, "glossyMaterial");
            this.glossyMaterial.Name = "glossyMaterial";
            this.glossyMaterial.Click += new System.EventHandler(this.glossyMaterial_Click);
            // 
            // glazedMaterial
            // 
            resources.ApplyResources(this.glazedMaterial, "glazedMaterial");
            this.glazedMaterial.Name = "glazedMaterial";
            this.glazedMaterial.Click += new System.EventHandler(this.glazedMaterial_Click);
            // 
            // texturedMaterial
            // 
            resources.ApplyResources(this.texturedMaterial, "texturedMaterial");
            this.texturedMaterial.Name = "texturedMaterial";
            this.texturedMaterial.Click += new System.EventHandler(this.texturedMaterial_Click);
            // 
            // textureSetMaterial
            // 
            this.textureSetMaterial.Name = "textureSetMaterial";
            resources.ApplyResources(this.textureSetMaterial, "textureSetMaterial");
            this.textureSetMaterial.Click += new System.EventHandler(this.textureSetMaterial_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // advancedMaterial
            // 
            resources.ApplyResources(this.advancedMaterial, "advancedMaterial");
            this.advancedMaterial.Name = "advancedMaterial";
            this.advancedMaterial.Click += new System.EventHandler(this.advancedMaterial_Click);
            // 
            // materialOpen
            // 
            this.materialOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.materialOpen, "materialOpen");
            this.materialOpen.Name = "materialOpen";
            this.materialOpen.Click += new System.EventHandler(this.materialOpen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // saveMaterial
            // 
            this.saveMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveMaterial, "saveMaterial");
            this.saveMaterial.Name = "saveMaterial";
            this.saveMaterial.Click += new System.EventHandler(this.saveMaterial_Click);
            // 
            // materialEdit
            // 
            this.materialEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.materialEdit, "materialEdit");
            this.materialEdit.Name = "materialEdit";
            this.materialEdit.Click += new System.EventHandler(this.materialEdit_Click);
            // 
            // attachMaterial
            // 
            this.attachMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.attachMaterial, "attachMaterial");
            this.attachMaterial.Name = "attachMaterial";
            this.attachMaterial.Click += new System.EventHandler(this.attachMaterial_Click);
            // 
            // removeMaterial
            // 
            this.removeMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.removeMaterial, "removeMaterial");
            this.removeMaterial.Name = "removeMaterial";
            this.removeMaterial.Click += new System.EventHandler(this.removeMaterial_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // materialMapping
            // 
            this.materialMapping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.materialMapping, "materialMapping");
            this.materialMapping.Name = "materialMapping";
            this.materialMapping.Click += new System.EventHandler(this.materialMapping_Click);
            // 
            // simpleMapping
            // 
            this.simpleMapping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.simpleMapping, "simpleMapping");
            this.simpleMapping.Name = "simpleMapping";
            this.simpleMapping.Click += new System.EventHandler(this.simpleMapping_Click);
            // 
            // materialList
            // 
            this.materialList.AllowDrop = true;
            resources.ApplyResources(this.materialList, "materialList");
            this.materialList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.materialList.ContextMenuStrip = this.materialContext;
            this.materialList.HideSelection = false;
            this.materialList.MultiSelect = false;
            this.materialList.Name = "materialList";
            this.materialList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.materialList.UseCompatibleStateImageBehavior = false;
            this.materialList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.materialList_MouseDoubleClick);
            this.materialList.SelectedIndexChanged += new System.EventHandler(this.materialList_SelectedIndexChanged);
            this.materialList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.materialList_MouseUp);
            this.materialList.DragDrop += new System.Windows.Forms.DragEventHandler(this.materialList_DragDrop);
            this.materialList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.materialList_MouseMove);
            this.materialList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.materialList_MouseDown);
            this.materialList.DragEnter += new System.Windows.Forms.DragEventHandler(this.materialList_DragEnter);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // materialContext
            // 
            this.materialContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showList,
            this.showIcons,
            this.RefreshMaterials,
            this.toolStripSeparator6,
            this.materialSave,
            this.toolStripSeparator2,
            this.editMaterial,
            this.copyMaterial,
            this.reloadMaterial});
            this.materialContext.Name = "materialContext";
            resources.ApplyResources(this.materialContext, "materialContext");
            // 
            // showList
            // 
            this.showList.Name = "showList";
            resources.ApplyResources(this.showList, "showList");
            this.showList.Click += new System.EventHandler(this.showList_Click);
            // 
            // showIcons
            // 
            this.showIcons.Checked = true;
            this.showIcons.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showIcons.Name = "showIcons";
            resources.ApplyResources(this.showIcons, "showIcons");
            this.showIcons.Click += new System.EventHandler(this.showIcons_Click);
            // 
            // RefreshMaterials
            // 
            this.RefreshMaterials.Name = "RefreshMaterials";
            resources.ApplyResources(this.RefreshMaterials, "RefreshMaterials");
            this.RefreshMaterials.Click += new System.EventHandler(this.RefreshMaterials_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // materialSave
            // 
            resources.ApplyResources(this.materialSave, "materialSave");
            this.materialSave.Name = "materialSave";
            this.materialSave.Click += new System.EventHandler(this.saveMaterial_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // editMaterial
            // 
            resources.ApplyResources(this.editMaterial, "editMaterial");
            this.editMaterial.Name = "editMaterial";
            this.editMaterial.Click += new System.EventHandler(this.materialEdit_Click);
            // 
            // copyMaterial
            // 
            resources.ApplyResources(this.copyMaterial, "copyMaterial");
            this.copyMaterial.Name = "copyMaterial";
            this.copyMaterial.Click += new System.EventHandler(this.copyMaterial_Click);
            // 
            // reloadMaterial
            // 
            resources.ApplyResources(this.reloadMaterial, "reloadMaterial");
            this.reloadMaterial.Name = "reloadMaterial";
            this.reloadMaterial.Click += new System.EventHandler(this.reloadMaterial_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.materialList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.layerList);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            // 
            // layerList
            // 
            this.layerList.AllowDrop = true;
            resources.ApplyResources(this.layerList, "layerList");
            this.layerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnLayer,
            this.columnMaterial});
            this.layerList.ContextMenuStrip = this.layerContextMenu;
            this.layerList.FullRowSelect = true;
            this.layerList.GridLines = true;
            this.layerList.HideSelection = false;
            this.layerList.Name = "layerList";
            this.layerList.ShowItemToolTips = true;
            this.layerList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.layerList.UseCompatibleStateImageBehavior = false;
            this.layerList.View = System.Windows.Forms.View.Details;
            this.layerList.SelectedIndexChanged += new System.EventHandler(this.layerList_SelectedIndexChanged);
            this.layerList.DragDrop += new System.Windows.Forms.DragEventHandler(this.layerList_DragDrop);
            this.layerList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.layerList_ColumnClick);
            this.layerList.DragEnter += new System.Windows.Forms.DragEventHandler(this.layerList_DragEnter);
            this.layerList.DragOver += new System.Windows.Forms.DragEventHandler(this.layerList_DragOver);
            // 
            // columnLayer
            // 
            resources.ApplyResources(this.columnLayer, "columnLayer");
            // 
            // columnMaterial
            // 
            resources.ApplyResources(this.columnMaterial, "columnMaterial");
            // 
            // layerContextMenu
            // 
            this.layerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RefreshLayers,
            this.sToolStripMenuItem});
            this.layerContextMenu.Name = "layerContextMenu";
            resources.ApplyResources(this.layerContextMenu, "layerContextMenu");
            this.layerContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.layerContextMenu_Opening);
            // 
            // RefreshLayers
            // 
            this.RefreshLayers.Name = "RefreshLayers";
            resources.ApplyResources(this.RefreshLayers, "RefreshLayers");
            this.RefreshLayers.Click += new System.EventHandler(this.RefreshLayers_Click);
            // 
            // sToolStripMenuItem
            // 
            this.sToolStripMenuItem.Checked = true;
            this.sToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sToolStripMenuItem.Name = "sToolStripMenuItem";
            resources.ApplyResources(this.sToolStripMenuItem, "sToolStripMenuItem");
            this.sToolStripMenuItem.Click += new System.EventHandler(this.ShowFrozenLayers_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attachToLayer,
            this.detachFromLayer,
            this.toolStripTextBox1,
            this.toolStripLabel1,
            this.layerScheme});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // attachToLayer
            // 
            this.attachToLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.attachToLayer, "attachToLayer");
            this.attachToLayer.Name = "attachToLayer";
            this.attachToLayer.Click += new System.EventHandler(this.attachToLayer_Click);
            // 
            // detachFromLayer
            // 
            this.detachFromLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.detachFromLayer, "detachFromLayer");
            this.detachFromLayer.Name = "detachFromLayer";
            this.detachFromLayer.Click += new System.EventHandler(this.detachFromLayer_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            resources.ApplyResources(this.toolStripTextBox1, "toolStripTextBox1");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // layerScheme
            // 
            this.layerScheme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.layerScheme, "layerScheme");
            this.layerScheme.Name = "layerScheme";
            this.layerScheme.Click += new System.EventHandler(this.layerScheme_Click);
            // 
            // tabMaterials
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Name = "tabMaterials";
            this.Load += new System.EventHandler(this.tabMaterials_Load);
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
        #endregion

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSplitButton newMaterial;
        private System.Windows.Forms.ToolStripMenuItem simpleMaterial;
        private System.Windows.Forms.ToolStripMenuItem metalMaterial;
        private System.Windows.Forms.ToolStripMenuItem glassMaterial;
        private System.Windows.Forms.ToolStripMenuItem plasticMaterial;
        private System.Windows.Forms.ToolStripMenuItem glazedMaterial;
        private System.Windows.Forms.ToolStripMenuItem texturedMaterial;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem advancedMaterial;
        private System.Windows.Forms.ToolStripButton materialOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton saveMaterial;
        private System.Windows.Forms.ToolStripButton materialEdit;
        private System.Windows.Forms.ToolStripButton attachMaterial;
        private System.Windows.Forms.ToolStripButton removeMaterial;
        private System.Windows.Forms.ToolStripButton materialMapping;
        public System.Windows.Forms.ListView materialList;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip materialContext;
        private System.Windows.Forms.ToolStripMenuItem showList;
        private System.Windows.Forms.ToolStripMenuItem showIcons;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem materialSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem editMaterial;
        private System.Windows.Forms.ToolStripMenuItem copyMaterial;
        private System.Windows.Forms.ToolStripMenuItem glossyMaterial;
        private System.Windows.Forms.ToolStripMenuItem reloadMaterial;
        private System.Windows.Forms.ToolStripMenuItem textureSetMaterial;
        private System.Windows.Forms.ToolStripButton simpleMapping;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView layerList;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ColumnHeader columnLayer;
        private System.Windows.Forms.ColumnHeader columnMaterial;
        private System.Windows.Forms.ToolStripButton attachToLayer;
        private System.Windows.Forms.ToolStripButton detachFromLayer;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ContextMenuStrip layerContextMenu;
        private System.Windows.Forms.ToolStripMenuItem RefreshLayers;
        private System.Windows.Forms.ToolStripMenuItem RefreshMaterials;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripButton layerScheme;
        private System.Windows.Forms.ToolStripMenuItem sToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
#pragma warning restore 1591
