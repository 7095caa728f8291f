/*
 * A modal Windows Forms dialog edits a texture-set material reached through an unmanaged
 * CArMaterial pointer, which the caller sets in m_pMaterial along with m_ToMeters before showing
 * the form. The Shown handler loads the tile size, the Glossy flag and the map list from that
 * material. Tile sizes are kept in meters in m_TileX and m_TileY, while the spinners show meters
 * divided by m_ToMeters; the width and height handlers convert between the two and, while locked,
 * keep the aspect ratio. Edits are written straight into the material or its maps, followed by
 * m_pPreview.Change to redraw the embedded preview. The shared m_bIgnore flag is raised whenever
 * code sets controls itself, so their change handlers don't write those values back.
 */
namespace LanmeZo {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class _METextureSet : Form {
        private PictureBox PreviewPlaceHolder;
        private Button lockButton;
        private Label label1;
        private Label label2;
        private ListView listView1;
        private GroupBox groupBox1;
        private Button cancelButton;
        private Button okButton;
        private GroupBox groupBox2;
        /// <summary>
        /// Material being edited. It must be set before the form is shown, because the Shown
        /// handler and the edit handlers dereference it.
        /// </summary>
        public unsafe CArMaterial* m_pMaterial;
        /// <summary>
        /// Meters per display unit: spinner value = meters / m_ToMeters and meters = spinner value
        /// * m_ToMeters. It is used as a divisor, so it must be nonzero.
        /// </summary>
        public float m_ToMeters;
        /// <summary>
        /// Block allocated with calloc in the constructor and released with free in
        /// ReleaseResources.
        /// </summary>
        public unsafe CArMaterialImage** m_ppImage;
        public float m_DisplayScale;
        /// <summary>
        /// Index of the map to select when the list is rebuilt; -1 or any out-of-range value leaves
        /// nothing selected.
        /// </summary>
        public int m_Index;
        /// <summary>
        /// Tile width in meters, mirrored in the TileX spinner and copied to the material and to
        /// every map by SetTileSize.
        /// </summary>
        public float m_TileX;
        public float m_TileY;
        /// <summary>
        /// 1 keeps the width/height ratio when either spinner changes. It also serves as the
        /// imageList2 index of the lock icon: 0 unlocked, 1 locked.
        /// </summary>
        public int m_TileLock;
        public _MEPreview m_pPreview;
        public string m_pInitialDirectory;
        /// <summary>
        /// Nonzero while code is setting controls itself; change handlers then return early, so
        /// programmatic updates neither write back to the material nor bounce between the two tile
        /// spinners.
        /// </summary>
        public int m_bIgnore;
        /// <summary>
        /// Link mode, as an index into LinkNames, given to newly added maps; it is updated whenever
        /// the user picks a link mode for a map.
        /// </summary>
        public int m_AutoEmbed;
        private OpenFileDialog openFileDialog1;
        private NumericUpDown Prop3;
        private NumericUpDown Prop2;
        private NumericUpDown Prop1;
        private Label Prop3Label;
        private Label Prop2Label;
        private Label Prop1Label;
        private ImageList imageList1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private TextBox nameEdit;
        private Label label3;
        private Button Advanced;
        private Label label8;
        private Label label7;
        private NumericUpDown TileY;
        private NumericUpDown TileX;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem LinkedAndEmbedded;
        private ToolStripMenuItem Linked;
        private ToolStripMenuItem Embedded;
        private ToolStripMenuItem AddMaps;
        private ToolStripMenuItem RemoveMap;
        private ToolStripSeparator toolStripSeparator1;
        private CheckBox Glossy;
        private ImageList imageList2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem colorToolStripMenuItem;
        private ToolStripMenuItem bumpToolStripMenuItem;
        private ToolStripMenuItem normalToolStripMenuItem;
        private ToolStripMenuItem specularToolStripMenuItem;
        private ToolStripMenuItem opacityToolStripMenuItem;
        private ToolStripMenuItem displacementToolStripMenuItem;
        private IContainer components;

        /// <summary>
        /// Puts a live _MEPreview over the hidden PreviewPlaceHolder at the same bounds and sets
        /// the starting tile values; if anything throws, the finally block disposes the partly
        /// built form.
        /// </summary>
        public unsafe _METextureSet()
        {
            bool succeeded = false;
            try
            {
                this.InitializeComponent();
                this.m_pPreview = new _MEPreview();
                this.m_pPreview.Location = this.PreviewPlaceHolder.Location;
                this.m_pPreview.Size = this.PreviewPlaceHolder.Size;
                this.m_pPreview.m_PreviewGeometryChanged += new _MEPreview.PreviewGeometryChangedHandler(this.PreviewGeometryChanged);
                base.Controls.Add(this.m_pPreview);
                // Zeroed block of four 4-byte elements, owned by the form until ReleaseResources
                // frees it.
                this.m_ppImage = (CArMaterialImage**) Module1.calloc((uint) ((ulong) 4L), (uint) ((ulong) 4L));
                // Starting tile size in meters, passed as the third argument of MaterialGetFloat
                // when the Shown handler reads the material's TileX and TileY.
                this.m_TileX = 0.3048f;
                this.m_TileY = 0.3048f;
                this.m_TileLock = 1;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Designer layout. The tile spinners have 4 decimals, range from 0.0001 (decimal bits 1
        /// with scale 4) to 10,000,000, and start at 1. The three property boxes, their labels and
        /// Glossy start hidden until ShowProps reveals them. imageList2 holds the unlocked icon at
        /// index 0 and the locked one at index 1, matching m_TileLock.
        /// </summary>
        private void InitializeComponent()
        {
            ToolStripItem[] items;
            ColumnHeader[] array;
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_METextureSet));
            this.PreviewPlaceHolder = new PictureBox();
            this.lockButton = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.AddMaps = new ToolStripMenuItem();
            this.RemoveMap = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.LinkedAndEmbedded = new ToolStripMenuItem();
            this.Linked = new ToolStripMenuItem();
            this.Embedded = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.colorToolStripMenuItem = new ToolStripMenuItem();
            this.bumpToolStripMenuItem = new ToolStripMenuItem();
            this.normalToolStripMenuItem = new ToolStripMenuItem();
            this.specularToolStripMenuItem = new ToolStripMenuItem();
            this.opacityToolStripMenuItem = new ToolStripMenuItem();
            this.displacementToolStripMenuItem = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.groupBox1 = new GroupBox();
            this.TileY = new NumericUpDown();
            this.TileX = new NumericUpDown();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.groupBox2 = new GroupBox();
            this.Glossy = new CheckBox();
            this.Prop3 = new NumericUpDown();
            this.Prop2 = new NumericUpDown();
            this.Prop1 = new NumericUpDown();
            this.Prop3Label = new Label();
            this.Prop2Label = new Label();
            this.Prop1Label = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.nameEdit = new TextBox();
            this.label3 = new Label();
            this.Advanced = new Button();
            this.imageList2 = new ImageList(this.components);
            ((ISupportInitialize) this.PreviewPlaceHolder).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TileY.BeginInit();
            this.TileX.BeginInit();
            this.groupBox2.SuspendLayout();
            this.Prop3.BeginInit();
            this.Prop2.BeginInit();
            this.Prop1.BeginInit();
            base.SuspendLayout();
            this.PreviewPlaceHolder.Location = new Point(0x112, 0x1f);
            this.PreviewPlaceHolder.Name = "PreviewPlaceHolder";
            this.PreviewPlaceHolder.Size = new Size(0xc0, 0xc0);
            this.PreviewPlaceHolder.TabIndex = 1;
            this.PreviewPlaceHolder.TabStop = false;
            this.PreviewPlaceHolder.Visible = false;
            this.lockButton.BackgroundImageLayout = ImageLayout.Center;
            this.lockButton.FlatStyle = FlatStyle.Flat;
            this.lockButton.ForeColor = Color.Transparent;
            this.lockButton.ImageIndex = 0;
            this.lockButton.Location = new Point(0xd1, 0x26);
            this.lockButton.Name = "lockButton";
            this.lockButton.Size = new Size(0x22, 0x22);
            this.lockButton.TabIndex = 20;
            this.lockButton.UseVisualStyleBackColor = true;
            this.lockButton.Click += new EventHandler(this.lockButton_Click);
            this.label1.Location = new Point(6, 0x35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5e, 0x17);
            this.label1.TabIndex = 0x13;
            this.label1.Text = "Height:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.label2.Location = new Point(6, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5e, 0x17);
            this.label2.TabIndex = 0x12;
            this.label2.Text = "Width:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.listView1.AllowDrop = true;
            array = new ColumnHeader[2];
            array[0] = this.columnHeader1;
            array[1] = this.columnHeader2;
            this.listView1.Columns.AddRange(array);
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(9, 0xe5);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new Size(0x1c8, 0xc0);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 0x17;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DragDrop += new DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new DragEventHandler(this.listView1_DragEnter);
            this.columnHeader1.Text = "Map";
            this.columnHeader1.Width = 150;
            this.columnHeader2.Text = "Link";
            this.columnHeader2.Width = 300;
            items = new ToolStripItem[] { this.AddMaps, this.RemoveMap, this.toolStripSeparator1, this.LinkedAndEmbedded, this.Linked, this.Embedded, this.toolStripSeparator2, this.colorToolStripMenuItem, this.bumpToolStripMenuItem, this.normalToolStripMenuItem, this.specularToolStripMenuItem, this.opacityToolStripMenuItem, this.displacementToolStripMenuItem };
            this.contextMenuStrip1.Items.AddRange(items);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(190, 0x102);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            this.AddMaps.Name = "AddMaps";
            this.AddMaps.Size = new Size(0xbd, 0x16);
            this.AddMaps.Text = "Add Maps...";
            this.AddMaps.Click += new EventHandler(this.AddMaps_Click);
            this.RemoveMap.Name = "RemoveMap";
            this.RemoveMap.Size = new Size(0xbd, 0x16);
            this.RemoveMap.Text = "Remove Map";
            this.RemoveMap.Click += new EventHandler(this.RemoveMap_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(0xba, 6);
            this.LinkedAndEmbedded.Checked = true;
            this.LinkedAndEmbedded.CheckState = CheckState.Checked;
            this.LinkedAndEmbedded.Name = "LinkedAndEmbedded";
            this.LinkedAndEmbedded.Size = new Size(0xbd, 0x16);
            this.LinkedAndEmbedded.Text = "Linked and Embedded";
            this.LinkedAndEmbedded.Click += new EventHandler(this.LinkedAndEmbedded_Click);
            this.Linked.Name = "Linked";
            this.Linked.Size = new Size(0xbd, 0x16);
            this.Linked.Text = "Linked";
            this.Linked.Click += new EventHandler(this.Linked_Click);
            this.Embedded.Name = "Embedded";
            this.Embedded.Size = new Size(0xbd, 0x16);
            this.Embedded.Text = "Embedded";
            this.Embedded.Click += new EventHandler(this.Embedded_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0xba, 6);
            this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            this.colorToolStripMenuItem.Size = new Size(0xbd, 0x16);
            this.colorToolStripMenuItem.Text = "Color";
            this.colorToolStripMenuItem.Click += new EventHandler(this.colorToolStripMenuItem_Click);
            this.bumpToolStripMenuItem.Name = "bumpToolStripMenuItem";
            this.bumpToolStripMenuItem.Size = new Size(0xbd, 0x16);
            this.bumpToolStripMenuItem.Text = "Bump";
            this.bumpToolStripMenuItem.Click += new EventHandler(this.bumpToolStripMenuItem_Click);
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new Size(0xbd, 0x16);
            this.normalToolStripMenuItem.Text = "Normal";
            this.normalToolStripMenuItem.Click += new EventHandler(this.normalToolStripMenuItem_Click);
            this.specularToolStripMenuItem.Name = "specularToolStripMenuItem";
            this.specularToolStripMenuItem.Size = new Size(0xbd, 0x16);
            this.specularToolStripMenuItem.Text = "Specular";
            this.specularToolStripMenuItem.Click += new EventHandler(this.specularToolStripMenuItem_Click);
            this.opacityToolStripMenuItem.Name = "opacityToolStripMenuItem";
            this.opacityToolStripMenuItem.Size = new Size(0xbd, 0x16);
            this.opacityToolStripMenuItem.Text = "Opacity";
            this.opacityToolStripMenuItem.Click += new EventHandler(this.opacityToolStripMenuItem_Click);
            this.displacementToolStripMenuItem.Name = "displacementToolStripMenuItem";
            this.displacementToolStripMenuItem.Size = new Size(0xbd, 0x16);
            this.displacementToolStripMenuItem.Text = "Displacement";
            this.displacementToolStripMenuItem.Click += new EventHandler(this.displacementToolStripMenuItem_Click);
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(0x28, 0x28);
            this.imageList1.TransparentColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TileY);
            this.groupBox1.Controls.Add(this.TileX);
            this.groupBox1.Controls.Add(this.lockButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(10, 0x71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x100, 110);
            this.groupBox1.TabIndex = 0x18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tile Size";
            this.TileY.DecimalPlaces = 4;
            this.TileY.Location = new Point(0x68, 0x38);
            int[] bits = new int[4];
            bits[0] = 0x989680;
            this.TileY.Maximum = new decimal(bits);
            int[] numArray2 = new int[4];
            numArray2[0] = 1;
            numArray2[3] = 0x40000;
            this.TileY.Minimum = new decimal(numArray2);
            this.TileY.Name = "TileY";
            this.TileY.Size = new Size(0x63, 20);
            this.TileY.TabIndex = 0x1d;
            int[] numArray3 = new int[4];
            numArray3[0] = 1;
            this.TileY.Value = new decimal(numArray3);
            this.TileY.ValueChanged += new EventHandler(this.TileY_ValueChanged);
            this.TileX.DecimalPlaces = 4;
            this.TileX.Location = new Point(0x68, 0x21);
            int[] numArray4 = new int[4];
            numArray4[0] = 0x989680;
            this.TileX.Maximum = new decimal(numArray4);
            int[] numArray5 = new int[4];
            numArray5[0] = 1;
            numArray5[3] = 0x40000;
            this.TileX.Minimum = new decimal(numArray5);
            this.TileX.Name = "TileX";
            this.TileX.Size = new Size(0x63, 20);
            this.TileX.TabIndex = 0x1d;
            int[] numArray6 = new int[4];
            numArray6[0] = 1;
            this.TileX.Value = new decimal(numArray6);
            this.TileX.ValueChanged += new EventHandler(this.TileX_ValueChanged);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(0x142, 0x1fb);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(0x8f, 0x17);
            this.cancelButton.TabIndex = 0x19;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(0x142, 0x218);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(0x8f, 0x17);
            this.okButton.TabIndex = 0x19;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.groupBox2.Controls.Add(this.Glossy);
            this.groupBox2.Controls.Add(this.Prop3);
            this.groupBox2.Controls.Add(this.Prop2);
            this.groupBox2.Controls.Add(this.Prop1);
            this.groupBox2.Controls.Add(this.Prop3Label);
            this.groupBox2.Controls.Add(this.Prop2Label);
            this.groupBox2.Controls.Add(this.Prop1Label);
            this.groupBox2.Location = new Point(9, 0x1ab);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x133, 0x83);
            this.groupBox2.TabIndex = 0x1a;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Map Properties";
            this.Glossy.AutoSize = true;
            this.Glossy.Location = new Point(4, 0x6d);
            this.Glossy.Name = "Glossy";
            this.Glossy.Size = new Size(0x39, 0x11);
            this.Glossy.TabIndex = 0x1e;
            this.Glossy.Text = "Glossy";
            this.Glossy.UseVisualStyleBackColor = true;
            this.Glossy.Visible = false;
            this.Glossy.CheckedChanged += new EventHandler(this.Glossy_CheckedChanged);
            this.Prop3.DecimalPlaces = 2;
            this.Prop3.Location = new Point(0xd4, 0x47);
            this.Prop3.Name = "Prop3";
            this.Prop3.Size = new Size(0x51, 20);
            this.Prop3.TabIndex = 0x1d;
            int[] numArray7 = new int[4];
            numArray7[0] = 1;
            this.Prop3.Value = new decimal(numArray7);
            this.Prop3.Visible = false;
            this.Prop3.ValueChanged += new EventHandler(this.Prop3_ValueChanged);
            this.Prop2.DecimalPlaces = 2;
            this.Prop2.Location = new Point(0xd4, 0x2d);
            this.Prop2.Name = "Prop2";
            this.Prop2.Size = new Size(0x51, 20);
            this.Prop2.TabIndex = 0x1d;
            int[] numArray8 = new int[4];
            numArray8[0] = 1;
            this.Prop2.Value = new decimal(numArray8);
            this.Prop2.Visible = false;
            this.Prop2.ValueChanged += new EventHandler(this.Prop2_ValueChanged);
            this.Prop1.DecimalPlaces = 2;
            this.Prop1.Location = new Point(0xd4, 0x13);
            this.Prop1.Name = "Prop1";
            this.Prop1.Size = new Size(0x51, 20);
            this.Prop1.TabIndex = 0x1d;
            int[] numArray9 = new int[4];
            numArray9[0] = 1;
            this.Prop1.Value = new decimal(numArray9);
            this.Prop1.Visible = false;
            this.Prop1.ValueChanged += new EventHandler(this.Prop1_ValueChanged);
            this.Prop3Label.Location = new Point(0x40, 0x44);
            this.Prop3Label.Name = "Prop3Label";
            this.Prop3Label.Size = new Size(0x8e, 0x17);
            this.Prop3Label.TabIndex = 0x12;
            this.Prop3Label.Text = "Preview Object:";
            this.Prop3Label.TextAlign = ContentAlignment.MiddleRight;
            this.Prop3Label.Visible = false;
            this.Prop2Label.Location = new Point(0x3d, 0x2a);
            this.Prop2Label.Name = "Prop2Label";
            this.Prop2Label.Size = new Size(0x91, 0x17);
            this.Prop2Label.TabIndex = 0x12;
            this.Prop2Label.Text = "Preview Object:";
            this.Prop2Label.TextAlign = ContentAlignment.MiddleRight;
            this.Prop2Label.Visible = false;
            this.Prop1Label.Location = new Point(0x40, 0x10);
            this.Prop1Label.Name = "Prop1Label";
            this.Prop1Label.Size = new Size(0x8e, 0x17);
            this.Prop1Label.TabIndex = 0x12;
            this.Prop1Label.Text = "Preview Object:";
            this.Prop1Label.TextAlign = ContentAlignment.MiddleRight;
            this.Prop1Label.Visible = false;
            this.openFileDialog1.FileName = "openFileDialog1";
            this.nameEdit.Location = new Point(0x91, 5);
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.Size = new Size(320, 20);
            this.nameEdit.TabIndex = 0x1b;
            this.nameEdit.TextChanged += new EventHandler(this.nameEdit_TextChanged);
            this.label3.Location = new Point(0x33, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x58, 0x17);
            this.label3.TabIndex = 0x12;
            this.label3.Text = "Name:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.Advanced.DialogResult = DialogResult.Ignore;
            this.Advanced.Location = new Point(0x143, 0x1ab);
            this.Advanced.Name = "Advanced";
            this.Advanced.Size = new Size(0x8f, 0x17);
            this.Advanced.TabIndex = 0x19;
            this.Advanced.Text = "Advanced...";
            this.Advanced.UseVisualStyleBackColor = true;
            this.imageList2.ImageStream = (ImageListStreamer) resources.GetObject("imageList2.ImageStream");
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "unlocked.png");
            this.imageList2.Images.SetKeyName(1, "locked.png");
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1dd, 0x237);
            base.Controls.Add(this.nameEdit);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.Advanced);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.listView1);
            base.Controls.Add(this.PreviewPlaceHolder);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "_METextureSet";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edit Texture Set Material";
            base.Shown += new EventHandler(this._METextureSet_Shown);
            ((ISupportInitialize) this.PreviewPlaceHolder).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.TileY.EndInit();
            this.TileX.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.Prop3.EndInit();
            this.Prop2.EndInit();
            this.Prop1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs the file dialog with an image filter, starting from pFileName; any result other
        /// than OK is reported as Cancel. Callers read the chosen paths from openFileDialog1
        /// afterwards.
        /// </summary>
        public DialogResult GetImage(string pFileName)
        {
            System.Windows.Forms.DialogResult dialogResult;
            this.openFileDialog1.FileName = pFileName;
            this.openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
            this.openFileDialog1.FilterIndex = 1;
            this.openFileDialog1.RestoreDirectory = true;
            if (this.openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                dialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                dialogResult = System.Windows.Forms.DialogResult.OK;
            }
            return dialogResult;
        }

        private void displacementMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Accepts a drag, shown as a copy, only when it carries dropped files.
        /// </summary>
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// The old height/width ratio is read before m_TileX is overwritten, so with the lock on
        /// the height follows the width. Example: 0.3 m by 0.6 m gives a ratio of 2; with
        /// m_ToMeters 1, setting the width to 0.5 gives a height of 1.0 m. The height spinner is
        /// updated under m_bIgnore so its own handler doesn't run.
        /// </summary>
        private void TileX_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                float num2 = this.m_TileY / this.m_TileX;
                decimal num3 = this.TileX.Value;
                this.m_TileX = ((float) num3) * this.m_ToMeters;
                if (this.m_TileLock != 0)
                {
                    this.m_TileY = this.m_TileX * num2;
                    this.m_bIgnore = 1;
                    num3 = (decimal) (this.m_TileY / this.m_ToMeters);
                    // Clamped because setting NumericUpDown.Value outside Minimum..Maximum throws,
                    // and the scaled height can fall outside that range.
                    num3 = Math.Min(Math.Max(num3, this.TileY.Minimum), this.TileY.Maximum);
                    this.TileY.Value = num3;
                    this.m_bIgnore = 0;
                }
                this.SetTileSize();
            }
        }

        /// <summary>
        /// Mirror of TileX_ValueChanged with the axes swapped: the width follows the height at the
        /// ratio read before m_TileY changes.
        /// </summary>
        private void TileY_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0)
            {
                float num2 = this.m_TileX / this.m_TileY;
                decimal num3 = this.TileY.Value;
                this.m_TileY = ((float) num3) * this.m_ToMeters;
                if (this.m_TileLock != 0)
                {
                    this.m_TileX = this.m_TileY * num2;
                    this.m_bIgnore = 1;
                    num3 = (decimal) (this.m_TileX / this.m_ToMeters);
                    num3 = Math.Min(Math.Max(num3, this.TileX.Minimum), this.TileX.Maximum);
                    this.TileX.Value = num3;
                    this.m_bIgnore = 0;
                }
                this.SetTileSize();
            }
        }

        /// <summary>
        /// After maps are added, redraws the preview (passing 1 to Change, where ordinary edits
        /// pass 0) and pushes the tile size back into the spinners under m_bIgnore. It then
        /// rebuilds the list, which selects the newest map.
        /// </summary>
        private unsafe void AddMaps_Click(object sender, EventArgs e)
        {
            if (this.GetMaps() != 0)
            {
                this.m_pPreview.Change(this.m_pMaterial, 1);
                this.m_bIgnore = 1;
                decimal num = (decimal) (this.m_TileX / this.m_ToMeters);
                this.TileX.Value = num;
                num = (decimal) (this.m_TileY / this.m_ToMeters);
                this.TileY.Value = num;
                this.m_bIgnore = 0;
                this.InitList();
            }
        }

        /// <summary>
        /// Captures the preview thumbnail; the button's DialogResult of OK then closes the dialog.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.m_pPreview.GetThumbnail();
        }

        private void lockButton_Click(object sender, EventArgs e)
        {
            // Toggles between 0 and 1, and that same value picks the matching lock icon.
            this.m_TileLock ^= 1;
            this.lockButton.BackgroundImage = this.imageList2.Images[this.m_TileLock];
        }

        /// <summary>
        /// Runs when the preview's geometry changes; copies the geometry and scale onto the
        /// material so they are kept with it, then redraws.
        /// </summary>
        private unsafe void PreviewGeometryChanged(object sender)
        {
            this.m_pMaterial->PreviewGeometry = this.m_pPreview.m_PreviewGeometry;
            this.m_pMaterial->PreviewScale = this.m_pPreview.m_PreviewScale;
            this.m_pPreview.Change(this.m_pMaterial, 1);
        }

        /// <summary>
        /// Only the disposing path calls ReleaseResources, which frees m_ppImage; the finally block
        /// disposes the base form even if that release throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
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

        /// <summary>
        /// Display text indexed by a map's Role and Embed values. The order must match the role and
        /// link menu items and the indices passed to SetRole and SetEmbed.
        /// </summary>
        private static readonly string[] MapNames = { "Color", "Bump", "Normal", "Specular", "Opacity", "Displacement" };
        private static readonly string[] LinkNames = { "Linked and Embedded", "Linked", "Embedded" };

        // The values each kind of map shows in Prop1..Prop3: label, value name, default.
        private static readonly string[][] MapProps =
        {
            new[] { "Strength:", "Strength", "1" },
            new[] { "Strength:", "Strength", "1" },
            new[] { "Strength:", "Strength", "1" },
            new[] { "Intensity:", "Intensity", "1", "Sharpness:", "Sharpness", "0.5" },
            new[] { "Strength:", "Strength", "1" },
            new[] { "Height:", "Height", "0.01" },
        };

        /// <summary>
        /// Fills the controls under m_bIgnore so the spinner, name and Glossy handlers don't write
        /// the values straight back. Only the spinner minimum is enforced here. InitList runs after
        /// the flag is cleared, so its selection reaches the list's handler.
        /// </summary>
        private unsafe void _METextureSet_Shown(object sender, EventArgs e)
        {
            this.m_bIgnore = 1;
            MaterialEditor.Start(this.m_pMaterial, this.m_pPreview, this.m_ToMeters, this.nameEdit, null, null);
            this.m_TileX = Module1.MaterialGetFloat(this.m_pMaterial, "TileX", this.m_TileX);
            this.m_TileY = Module1.MaterialGetFloat(this.m_pMaterial, "TileY", this.m_TileY);
            this.TileX.Value = Math.Max(this.TileX.Minimum, (decimal)(this.m_TileX / this.m_ToMeters));
            this.TileY.Value = Math.Max(this.TileY.Minimum, (decimal)(this.m_TileY / this.m_ToMeters));
            this.Glossy.Checked = Module1.MaterialGetFloat(this.m_pMaterial, "Glossy") != 0f;
            // Falls back to no icon if imageList2 holds fewer images than the lock index.
            this.lockButton.BackgroundImage = this.imageList2.Images.Count > this.m_TileLock ? this.imageList2.Images[this.m_TileLock] : null;
            this.m_bIgnore = 0;
            this.InitList();
        }

        // Adds the image files picked as colour maps.
        private unsafe int GetMaps()
        {
            // Several files may be picked at once, and each becomes one new map.
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.InitialDirectory = this.m_pInitialDirectory;
            if (this.GetImage("") != DialogResult.OK) return 0;
            foreach (string file in this.openFileDialog1.FileNames)
            {
                // Each new map gets the current link mode and tile size, so it matches the maps
                // already present.
                HostMaterialMap map = Module1.MaterialAddMap(this.m_pMaterial, file, 0);
                map.Embed = this.m_AutoEmbed;
                map.Values["TileX"] = this.m_TileX;
                map.Values["TileY"] = this.m_TileY;
            }
            // Points m_Index at the last map, which InitList then selects.
            this.m_Index = Module1.MaterialMapCount(this.m_pMaterial) - 1;
            return 1;
        }

        /// <summary>
        /// Rebuilds the list from the material's maps in index order, so row i is map i. m_bIgnore
        /// is held while clearing and filling, so selection events don't run ShowProps on a
        /// half-built list. It is cleared before m_Index is reselected, and ShowProps runs again at
        /// the end to cover the case where nothing is selected.
        /// </summary>
        private unsafe void InitList()
        {
            this.m_bIgnore = 1;
            this.listView1.Items.Clear();
            for (int i = 0; i < Module1.MaterialMapCount(this.m_pMaterial); i++)
            {
                HostMaterialMap map = Module1.MaterialMap(this.m_pMaterial, i);
                ListViewItem item = this.listView1.Items.Add(MapNames[map.Role]);
                item.SubItems.Add(LinkNames[map.Embed]);
                item.ToolTipText = map.File;
            }
            this.m_bIgnore = 0;
            if (this.m_Index >= 0 && this.m_Index < this.listView1.Items.Count)
                this.listView1.Items[this.m_Index].Selected = true;
            this.ShowProps();
        }

        /// <summary>
        /// Writes the tile size to the material and to each map's TileX and TileY values, then
        /// redraws.
        /// </summary>
        private unsafe void SetTileSize()
        {
            Module1.MaterialSetFloat(this.m_pMaterial, "TileX", this.m_TileX);
            Module1.MaterialSetFloat(this.m_pMaterial, "TileY", this.m_TileY);
            for (int i = 0; i < Module1.MaterialMapCount(this.m_pMaterial); i++)
            {
                HostMaterialMap map = Module1.MaterialMap(this.m_pMaterial, i);
                map.Values["TileX"] = this.m_TileX;
                map.Values["TileY"] = this.m_TileY;
            }
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        /// <summary>
        /// Relies on list row i being material map i, as InitList builds it; returns null when
        /// nothing is selected.
        /// </summary>
        private unsafe HostMaterialMap SelectedMap()
        {
            return this.listView1.SelectedIndices.Count == 0 ? null : Module1.MaterialMap(this.m_pMaterial, this.listView1.SelectedIndices[0]);
        }

        // The selected map's values in the property boxes.
        private void ShowProps()
        {
            // Each MapProps row holds triples of label, value name and default, and box i is shown
            // only if triple i exists. A Specular map (six entries) therefore shows Prop1 and
            // Prop2, and every other role shows only Prop1. With no selection the row is empty and
            // all three are hidden.
            HostMaterialMap map = this.SelectedMap();
            string[] props = map == null ? new string[0] : MapProps[map.Role];
            NumericUpDown[] boxes = { this.Prop1, this.Prop2, this.Prop3 };
            Label[] labels = { this.Prop1Label, this.Prop2Label, this.Prop3Label };
            this.m_bIgnore = 1;
            for (int i = 0; i < 3; i++)
            {
                bool on = i * 3 < props.Length;
                boxes[i].Visible = labels[i].Visible = on;
                if (!on) continue;
                labels[i].Text = props[i * 3];
                // Defaults are parsed with the invariant culture so "0.5" reads the same under any
                // locale. The stored value is clamped to the box range because setting Value
                // outside it throws.
                decimal v = (decimal)map.Get(props[i * 3 + 1], float.Parse(props[i * 3 + 2], System.Globalization.CultureInfo.InvariantCulture));
                boxes[i].Value = Math.Max(boxes[i].Minimum, Math.Min(boxes[i].Maximum, v));
            }
            // Glossy is stored on the material, but the checkbox is offered only while a Specular
            // map (role 3) is selected.
            this.Glossy.Visible = map != null && map.Role == 3;
            this.m_bIgnore = 0;
        }

        /// <summary>
        /// Stores the box value under the value name at position index*3+1 of the role's row; for
        /// example, Prop2 on a Specular map sets Sharpness.
        /// </summary>
        private unsafe void PropChanged(int index, NumericUpDown box)
        {
            HostMaterialMap map = this.SelectedMap();
            if (this.m_bIgnore != 0 || map == null) return;
            map.Values[MapProps[map.Role][index * 3 + 1]] = (float)box.Value;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private void Prop1_ValueChanged(object sender, EventArgs e) { this.PropChanged(0, this.Prop1); }
        private void Prop2_ValueChanged(object sender, EventArgs e) { this.PropChanged(1, this.Prop2); }
        private void Prop3_ValueChanged(object sender, EventArgs e) { this.PropChanged(2, this.Prop3); }

        private unsafe void Glossy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore != 0) return;
            Module1.MaterialSetFloat(this.m_pMaterial, "Glossy", this.Glossy.Checked ? 1f : 0f);
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        /// <summary>
        /// Keeps the selection in m_Index so later rebuilds restore it. An empty selection keeps
        /// the previous index but still hides the property boxes.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore != 0) return;
            if (this.listView1.SelectedIndices.Count != 0) this.m_Index = this.listView1.SelectedIndices[0];
            this.ShowProps();
        }

        /// <summary>
        /// With no selection, every link and role item is disabled and unchecked. Otherwise the
        /// checked items are those whose index equals the map's Embed and Role.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            HostMaterialMap map = this.SelectedMap();
            ToolStripMenuItem[] links = { this.LinkedAndEmbedded, this.Linked, this.Embedded };
            ToolStripMenuItem[] roles = { this.colorToolStripMenuItem, this.bumpToolStripMenuItem, this.normalToolStripMenuItem, this.specularToolStripMenuItem, this.opacityToolStripMenuItem, this.displacementToolStripMenuItem };
            this.RemoveMap.Enabled = map != null;
            for (int i = 0; i < links.Length; i++) { links[i].Enabled = map != null; links[i].Checked = map != null && map.Embed == i; }
            for (int i = 0; i < roles.Length; i++) { roles[i].Enabled = map != null; roles[i].Checked = map != null && map.Role == i; }
        }

        /// <summary>
        /// After removal, m_Index is pulled back to the new last map at most; removing the only map
        /// gives -1, so InitList selects nothing.
        /// </summary>
        private unsafe void RemoveMap_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedIndices.Count == 0) return;
            Module1.MaterialRemoveMap(this.m_pMaterial, this.listView1.SelectedIndices[0]);
            this.m_Index = Math.Min(this.m_Index, Module1.MaterialMapCount(this.m_pMaterial) - 1);
            this.InitList();
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        /// <summary>
        /// Also stores the mode in m_AutoEmbed so maps added later get the same link mode, and
        /// rebuilds the list to update the Link column.
        /// </summary>
        private void SetEmbed(int embed)
        {
            HostMaterialMap map = this.SelectedMap();
            if (map == null) return;
            map.Embed = embed;
            this.m_AutoEmbed = embed;
            this.InitList();
        }

        private void LinkedAndEmbedded_Click(object sender, EventArgs e) { this.SetEmbed(0); }
        private void Linked_Click(object sender, EventArgs e) { this.SetEmbed(1); }
        private void Embedded_Click(object sender, EventArgs e) { this.SetEmbed(2); }

        /// <summary>
        /// Rebuilding the list also swaps the property boxes to the new role's MapProps row; the
        /// preview is then redrawn.
        /// </summary>
        private unsafe void SetRole(int role)
        {
            HostMaterialMap map = this.SelectedMap();
            if (map == null) return;
            map.Role = role;
            this.InitList();
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private void colorToolStripMenuItem_Click(object sender, EventArgs e) { this.SetRole(0); }
        private void bumpToolStripMenuItem_Click(object sender, EventArgs e) { this.SetRole(1); }
        private void normalToolStripMenuItem_Click(object sender, EventArgs e) { this.SetRole(2); }
        private void specularToolStripMenuItem_Click(object sender, EventArgs e) { this.SetRole(3); }
        private void opacityToolStripMenuItem_Click(object sender, EventArgs e) { this.SetRole(4); }
        private void displacementToolStripMenuItem_Click(object sender, EventArgs e) { this.SetRole(5); }

        private unsafe void nameEdit_TextChanged(object sender, EventArgs e)
        {
            // Skipped while m_bIgnore is set, so programmatic changes to nameEdit don't rename the
            // material.
            if (this.m_bIgnore == 0) Module1.MaterialSetName(this.m_pMaterial, this.nameEdit.Text);
        }

        private unsafe void ReleaseResources()
        {
            // Setting m_ppImage to null after free makes any later call skip the free.
            if (this.components != null) this.components.Dispose();
            if (this.m_ppImage != null) Module1.free(this.m_ppImage);
            this.m_ppImage = null;
        }

        /// <summary>
        /// Member order matches MapNames and the Role values used by SetRole.
        /// </summary>
        private enum MapType
        {
            kColor,
            kBump,
            kNormal,
            kSpecular,
            kOpacity,
            kDisplacement
        }
    }
}
