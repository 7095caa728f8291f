namespace LanmeZo {
    partial class LightsForm {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.SettingsPanel = new System.Windows.Forms.Panel();
            this.ColorTemp = new System.Windows.Forms.Button();
            this.Color = new System.Windows.Forms.Button();
            this.VisCheck = new System.Windows.Forms.CheckBox();
            this.OnCheck = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FromFileCheck = new System.Windows.Forms.CheckBox();
            this.BrightnessEdit = new System.Windows.Forms.NumericUpDown();
            this.BrightnessUnits = new System.Windows.Forms.ComboBox();
            this.DistributionGroup = new System.Windows.Forms.GroupBox();
            this.FileName = new System.Windows.Forms.Label();
            this.Aim = new System.Windows.Forms.Button();
            this.Browse = new System.Windows.Forms.Button();
            this.BeamAngle = new System.Windows.Forms.NumericUpDown();
            this.Distribution = new System.Windows.Forms.ComboBox();
            this.BeamAngleLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameEdit = new System.Windows.Forms.TextBox();
            this.NameHdr = new System.Windows.Forms.ColumnHeader();
            this.TypeHdr = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.Tag = new System.Windows.Forms.Button();
            this.Library = new System.Windows.Forms.Button();
            this.TagSpotlight = new System.Windows.Forms.Button();
            this.TagAreaLight = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LightListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAimLight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.morePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LightList = new System.Windows.Forms.ListView();
            this.SettingsPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessEdit)).BeginInit();
            this.DistributionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeamAngle)).BeginInit();
            this.panel1.SuspendLayout();
            this.LightListMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // SettingsPanel
            // 
            this.SettingsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SettingsPanel.AutoScroll = true;
            this.SettingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SettingsPanel.Controls.Add(this.ColorTemp);
            this.SettingsPanel.Controls.Add(this.Color);
            this.SettingsPanel.Controls.Add(this.VisCheck);
            this.SettingsPanel.Controls.Add(this.OnCheck);
            this.SettingsPanel.Controls.Add(this.groupBox2);
            this.SettingsPanel.Controls.Add(this.DistributionGroup);
            this.SettingsPanel.Controls.Add(this.NameLabel);
            this.SettingsPanel.Controls.Add(this.NameEdit);
            this.SettingsPanel.Location = new System.Drawing.Point(3, 248);
            this.SettingsPanel.Name = "SettingsPanel";
            this.SettingsPanel.Size = new System.Drawing.Size(310, 296);
            this.SettingsPanel.TabIndex = 0;
            this.SettingsPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SettingsPanel_MouseMove);
            this.SettingsPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SettingsPanel_MouseDown);
            this.SettingsPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SettingsPanel_MouseUp);
            // 
            // ColorTemp
            // 
            this.ColorTemp.BackColor = System.Drawing.Color.White;
            this.ColorTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorTemp.Location = new System.Drawing.Point(165, 218);
            this.ColorTemp.Name = "ColorTemp";
            this.ColorTemp.Size = new System.Drawing.Size(140, 23);
            this.ColorTemp.TabIndex = 4;
            this.ColorTemp.Text = "Color Temperature";
            this.ColorTemp.UseVisualStyleBackColor = false;
            // 
            // Color
            // 
            this.Color.BackColor = System.Drawing.Color.White;
            this.Color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Color.Location = new System.Drawing.Point(8, 218);
            this.Color.Name = "Color";
            this.Color.Size = new System.Drawing.Size(140, 23);
            this.Color.TabIndex = 4;
            this.Color.UseVisualStyleBackColor = false;
            this.Color.BackColorChanged += new System.EventHandler(this.Color_BackColorChanged);
            this.Color.Click += new System.EventHandler(this.Color_Click);
            // 
            // VisCheck
            // 
            this.VisCheck.AutoSize = true;
            this.VisCheck.Checked = true;
            this.VisCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.VisCheck.Location = new System.Drawing.Point(81, 3);
            this.VisCheck.Name = "VisCheck";
            this.VisCheck.Size = new System.Drawing.Size(56, 17);
            this.VisCheck.TabIndex = 3;
            this.VisCheck.Text = "Visible";
            this.VisCheck.UseVisualStyleBackColor = true;
            this.VisCheck.CheckedChanged += new System.EventHandler(this.VisCheck_CheckedChanged);
            // 
            // OnCheck
            // 
            this.OnCheck.AutoSize = true;
            this.OnCheck.Checked = true;
            this.OnCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OnCheck.Location = new System.Drawing.Point(14, 3);
            this.OnCheck.Name = "OnCheck";
            this.OnCheck.Size = new System.Drawing.Size(40, 17);
            this.OnCheck.TabIndex = 3;
            this.OnCheck.Text = "On";
            this.OnCheck.UseVisualStyleBackColor = true;
            this.OnCheck.CheckedChanged += new System.EventHandler(this.OnCheck_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.FromFileCheck);
            this.groupBox2.Controls.Add(this.BrightnessEdit);
            this.groupBox2.Controls.Add(this.BrightnessUnits);
            this.groupBox2.Location = new System.Drawing.Point(8, 144);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(293, 68);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Brightness";
            // 
            // FromFileCheck
            // 
            this.FromFileCheck.AutoSize = true;
            this.FromFileCheck.Location = new System.Drawing.Point(6, 46);
            this.FromFileCheck.Name = "FromFileCheck";
            this.FromFileCheck.Size = new System.Drawing.Size(68, 17);
            this.FromFileCheck.TabIndex = 2;
            this.FromFileCheck.Text = "From File";
            this.FromFileCheck.UseVisualStyleBackColor = true;
            // 
            // BrightnessEdit
            // 
            this.BrightnessEdit.DecimalPlaces = 2;
            this.BrightnessEdit.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.BrightnessEdit.Location = new System.Drawing.Point(6, 19);
            this.BrightnessEdit.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.BrightnessEdit.Name = "BrightnessEdit";
            this.BrightnessEdit.Size = new System.Drawing.Size(77, 20);
            this.BrightnessEdit.TabIndex = 1;
            this.BrightnessEdit.ValueChanged += new System.EventHandler(this.BrightnessEdit_ValueChanged);
            // 
            // BrightnessUnits
            // 
            this.BrightnessUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BrightnessUnits.FormattingEnabled = true;
            this.BrightnessUnits.Items.AddRange(new object[] {
            "Incandescent Watts",
            "Lumens"});
            this.BrightnessUnits.Location = new System.Drawing.Point(89, 19);
            this.BrightnessUnits.Name = "BrightnessUnits";
            this.BrightnessUnits.Size = new System.Drawing.Size(203, 21);
            this.BrightnessUnits.TabIndex = 0;
            this.BrightnessUnits.SelectedIndexChanged += new System.EventHandler(this.BrightnessUnits_SelectedIndexChanged);
            // 
            // DistributionGroup
            // 
            this.DistributionGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DistributionGroup.Controls.Add(this.FileName);
            this.DistributionGroup.Controls.Add(this.Aim);
            this.DistributionGroup.Controls.Add(this.Browse);
            this.DistributionGroup.Controls.Add(this.BeamAngle);
            this.DistributionGroup.Controls.Add(this.Distribution);
            this.DistributionGroup.Controls.Add(this.BeamAngleLabel);
            this.DistributionGroup.Location = new System.Drawing.Point(8, 52);
            this.DistributionGroup.Name = "DistributionGroup";
            this.DistributionGroup.Size = new System.Drawing.Size(294, 86);
            this.DistributionGroup.TabIndex = 2;
            this.DistributionGroup.TabStop = false;
            this.DistributionGroup.Text = "Light Pattern";
            // 
            // FileName
            // 
            this.FileName.AutoSize = true;
            this.FileName.Enabled = false;
            this.FileName.Location = new System.Drawing.Point(106, 59);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(72, 13);
            this.FileName.TabIndex = 3;
            this.FileName.Text = "c:\\ies\\test.ies";
            // 
            // Aim
            // 
            this.Aim.Location = new System.Drawing.Point(6, 28);
            this.Aim.Name = "Aim";
            this.Aim.Size = new System.Drawing.Size(94, 23);
            this.Aim.TabIndex = 2;
            this.Aim.Text = "Aim <";
            this.Aim.UseVisualStyleBackColor = true;
            this.Aim.Click += new System.EventHandler(this.Aim_Click);
            // 
            // Browse
            // 
            this.Browse.Enabled = false;
            this.Browse.Location = new System.Drawing.Point(6, 54);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(94, 23);
            this.Browse.TabIndex = 2;
            this.Browse.Text = "Browse...";
            this.Browse.UseVisualStyleBackColor = true;
            // 
            // BeamAngle
            // 
            this.BeamAngle.DecimalPlaces = 1;
            this.BeamAngle.Enabled = false;
            this.BeamAngle.Location = new System.Drawing.Point(228, 28);
            this.BeamAngle.Maximum = new decimal(new int[] {
            170,
            0,
            0,
            0});
            this.BeamAngle.Name = "BeamAngle";
            this.BeamAngle.Size = new System.Drawing.Size(64, 20);
            this.BeamAngle.TabIndex = 1;
            this.BeamAngle.ValueChanged += new System.EventHandler(this.BeamAngle_ValueChanged);
            // 
            // Distribution
            // 
            this.Distribution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Distribution.FormattingEnabled = true;
            this.Distribution.Items.AddRange(new object[] {
            "All Directions",
            "Spot",
            "Single Sided",
            "From File"});
            this.Distribution.Location = new System.Drawing.Point(119, 0);
            this.Distribution.Name = "Distribution";
            this.Distribution.Size = new System.Drawing.Size(174, 21);
            this.Distribution.TabIndex = 0;
            this.Distribution.SelectedIndexChanged += new System.EventHandler(this.Distribution_SelectedIndexChanged);
            // 
            // BeamAngleLabel
            // 
            this.BeamAngleLabel.Enabled = false;
            this.BeamAngleLabel.Location = new System.Drawing.Point(116, 26);
            this.BeamAngleLabel.Name = "BeamAngleLabel";
            this.BeamAngleLabel.Size = new System.Drawing.Size(109, 20);
            this.BeamAngleLabel.TabIndex = 1;
            this.BeamAngleLabel.Text = "Beam Angle:";
            this.BeamAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(8, 23);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(67, 23);
            this.NameLabel.TabIndex = 1;
            this.NameLabel.Text = "Name:";
            this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NameEdit
            // 
            this.NameEdit.Location = new System.Drawing.Point(81, 26);
            this.NameEdit.Name = "NameEdit";
            this.NameEdit.Size = new System.Drawing.Size(219, 20);
            this.NameEdit.TabIndex = 0;
            this.NameEdit.Leave += new System.EventHandler(this.NameEdit_Leave);
            // 
            // NameHdr
            // 
            this.NameHdr.Text = "Name";
            this.NameHdr.Width = 100;
            // 
            // TypeHdr
            // 
            this.TypeHdr.Text = "Type";
            // 
            // Tag
            // 
            this.Tag.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Tag.FlatAppearance.BorderSize = 0;
            this.Tag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.Tag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.Tag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Tag.Location = new System.Drawing.Point(11, 4);
            this.Tag.Name = "Tag";
            this.Tag.Size = new System.Drawing.Size(54, 54);
            this.Tag.TabIndex = 2;
            this.Tag.UseVisualStyleBackColor = true;
            this.Tag.Click += new System.EventHandler(this.Tag_Click);
            // 
            // Library
            // 
            this.Library.FlatAppearance.BorderSize = 0;
            this.Library.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.Library.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.Library.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Library.Location = new System.Drawing.Point(202, 4);
            this.Library.Name = "Library";
            this.Library.Size = new System.Drawing.Size(54, 54);
            this.Library.TabIndex = 2;
            this.Library.UseVisualStyleBackColor = true;
            // 
            // TagSpotlight
            // 
            this.TagSpotlight.FlatAppearance.BorderSize = 0;
            this.TagSpotlight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.TagSpotlight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.TagSpotlight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TagSpotlight.Location = new System.Drawing.Point(69, 4);
            this.TagSpotlight.Name = "TagSpotlight";
            this.TagSpotlight.Size = new System.Drawing.Size(54, 54);
            this.TagSpotlight.TabIndex = 2;
            this.TagSpotlight.UseVisualStyleBackColor = true;
            this.TagSpotlight.Click += new System.EventHandler(this.TagSpotlight_Click);
            // 
            // TagAreaLight
            // 
            this.TagAreaLight.FlatAppearance.BorderSize = 0;
            this.TagAreaLight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.TagAreaLight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.TagAreaLight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TagAreaLight.Location = new System.Drawing.Point(127, 4);
            this.TagAreaLight.Name = "TagAreaLight";
            this.TagAreaLight.Size = new System.Drawing.Size(54, 54);
            this.TagAreaLight.TabIndex = 2;
            this.TagAreaLight.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.TagAreaLight.UseVisualStyleBackColor = true;
            this.TagAreaLight.Click += new System.EventHandler(this.TagAreaLight_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.Tag);
            this.panel1.Controls.Add(this.TagSpotlight);
            this.panel1.Controls.Add(this.Library);
            this.panel1.Controls.Add(this.TagAreaLight);
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 62);
            this.panel1.TabIndex = 4;
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // LightListMenu
            // 
            this.LightListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem1,
            this.MenuAimLight,
            this.toolStripSeparator1,
            this.morePropertiesToolStripMenuItem});
            this.LightListMenu.Name = "LightListMenu";
            this.LightListMenu.Size = new System.Drawing.Size(163, 98);
            this.LightListMenu.Opening += new System.ComponentModel.CancelEventHandler(this.LightListMenu_Opening);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItem2.Text = "Untag Object <";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItem1.Text = "Delete...";
            // 
            // MenuAimLight
            // 
            this.MenuAimLight.Name = "MenuAimLight";
            this.MenuAimLight.Size = new System.Drawing.Size(162, 22);
            this.MenuAimLight.Text = "Aim Light <";
            this.MenuAimLight.Click += new System.EventHandler(this.MenuAimLight_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // morePropertiesToolStripMenuItem
            // 
            this.morePropertiesToolStripMenuItem.Name = "morePropertiesToolStripMenuItem";
            this.morePropertiesToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.morePropertiesToolStripMenuItem.Text = "More Properties...";
            this.morePropertiesToolStripMenuItem.Click += new System.EventHandler(this.morePropertiesToolStripMenuItem_Click);
            // 
            // LightList
            // 
            this.LightList.AllowDrop = true;
            this.LightList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LightList.FullRowSelect = true;
            this.LightList.GridLines = true;
            this.LightList.HideSelection = false;
            this.LightList.Location = new System.Drawing.Point(3, 65);
            this.LightList.Name = "LightList";
            this.LightList.ShowItemToolTips = true;
            this.LightList.Size = new System.Drawing.Size(310, 480);
            this.LightList.TabIndex = 1;
            this.LightList.UseCompatibleStateImageBehavior = false;
            this.LightList.View = System.Windows.Forms.View.Details;
            this.LightList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LightList_MouseDoubleClick);
            this.LightList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LightList_MouseClick);
            this.LightList.SelectedIndexChanged += new System.EventHandler(this.LightList_SelectedIndexChanged);
            this.LightList.DragDrop += new System.Windows.Forms.DragEventHandler(this.LightList_DragDrop);
            this.LightList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.LightList_ItemSelectionChanged);
            this.LightList.DragEnter += new System.Windows.Forms.DragEventHandler(this.LightList_DragEnter);
            this.LightList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LightList_ItemDrag);
            // 
            // LightsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.SettingsPanel);
            this.Controls.Add(this.LightList);
            this.Name = "LightsForm";
            this.Size = new System.Drawing.Size(329, 548);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LightsForm_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LightsForm_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LightsForm_MouseUp);
            this.SettingsPanel.ResumeLayout(false);
            this.SettingsPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessEdit)).EndInit();
            this.DistributionGroup.ResumeLayout(false);
            this.DistributionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeamAngle)).EndInit();
            this.panel1.ResumeLayout(false);
            this.LightListMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ListView LightList;
        private System.Windows.Forms.Panel SettingsPanel;
        public unsafe CLightsDlg* m_pLightsDlg;
        private System.Windows.Forms.ColumnHeader NameHdr;
        private System.Windows.Forms.ColumnHeader TypeHdr;
        private System.Windows.Forms.Button Tag;
        public int m_GroupSelected;
        public int m_bIgnore;
        public int m_IdSelected;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.TextBox NameEdit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox OnCheck;
        private System.Windows.Forms.NumericUpDown BrightnessEdit;
        private System.Windows.Forms.ComboBox BrightnessUnits;
        private System.Windows.Forms.CheckBox VisCheck;
        private System.Windows.Forms.Button ColorTemp;
        public System.Windows.Forms.Button Color;
        private System.Windows.Forms.GroupBox DistributionGroup;
        private System.Windows.Forms.Button Browse;
        private System.Windows.Forms.NumericUpDown BeamAngle;
        private System.Windows.Forms.ComboBox Distribution;
        private System.Windows.Forms.Label BeamAngleLabel;
        private System.Windows.Forms.Button Library;
        private System.Windows.Forms.CheckBox FromFileCheck;
        private System.Windows.Forms.Label FileName;
        private System.Windows.Forms.Button Aim;
        private System.Windows.Forms.Button TagSpotlight;
        private System.Windows.Forms.Button TagAreaLight;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip LightListMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem morePropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuAimLight;

        public System.Windows.Forms.NumericUpDown m_pOutputEdit;
        public System.Windows.Forms.TextBox m_pNameEdit;
        public System.Windows.Forms.ComboBox m_pTypeEdit;
        public System.Windows.Forms.Button m_pAimButton;
        public System.Windows.Forms.Button m_pPropertiesButton;
        public System.Windows.Forms.Control m_pFloatingControl;
    }
}
