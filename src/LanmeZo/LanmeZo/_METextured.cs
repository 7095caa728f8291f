/*
 * Builds the dialog for a textured material, with a name box, a live preview, an image button
 * backed by a multi-select file dialog, a tile-size control, tile mirroring, and specular
 * intensity and sharpness, each shown as a slider plus a numeric box. The constructor sets
 * m_ToMeters to 1 and localizes the form. It then places a preview control and a tile-size control
 * over their placeholder picture boxes and hooks each one's change delegate. Both sliders map 0 to
 * 100 onto their 0 to 1 boxes unless m_bIgnore is set. OK takes a preview thumbnail before the
 * dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace LanmeZo
{
    public partial class _METextured : Form
    {
        /// <summary>
        /// The file dialog allows several files. Each OK of it replaces every map on the material.
        /// </summary>
        private OpenFileDialog openFileDialog1;

        private Button imageButton;

        private Button okButton;

        private Button cancelButton;

        private Button Advanced;

        private TrackBar specIntensitySlider;

        private TrackBar sharpnessSlider;

        private NumericUpDown specIntensity;

        private NumericUpDown Sharpness;

        private Label label8;

        private Label label9;

        private Container components;

        /// <summary>
        /// While nonzero, both slider Scroll handlers leave their numeric boxes unchanged.
        /// </summary>
        private int m_bIgnore;

        public _MEPreview m_pPreview;

        /// <summary>
        /// The caller sets this before showing the form. Shown reads from it, and all the handlers
        /// write to it.
        /// </summary>
        public unsafe CArMaterial* m_pMaterial;

        private ColorControl colorControl;

        /// <summary>
        /// This defaults to 1 here. A caller that sets it before Shown changes the units used by
        /// both the preview and the tile-size control.
        /// </summary>
        public float m_ToMeters;

        private TextBox nameEdit;

        private Label label3;

        private PictureBox PreviewPlaceHolder;

        private CheckBox mirrorTiles;

        private PictureBox texTileSizeHolder;

        /// <summary>
        /// This is copied into the file dialog's InitialDirectory on each image-button click.
        /// </summary>
        public string m_pInitialDirectory;

        private _MEScaleControl2d texTileSize;

        /// <summary>
        /// m_TileX and m_TileY hold the current tile size. Every map made by imageButton_Click
        /// starts from them, and texTileSizeChanged updates them.
        /// </summary>
        private float m_TileX;

        private float m_TileY;

        public _METextured()
        {
            bool flag = default(bool);
            try
			{
				this.InitializeComponent();
				this.m_ToMeters = 1f;
				// Localization runs here in the constructor rather than on Load, and before the
				// preview and tile-size controls exist.
				WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
                this.m_pPreview = new _MEPreview();
				Point location = this.PreviewPlaceHolder.Location;
				this.m_pPreview.Location = location;
				Size size = this.PreviewPlaceHolder.Size;
				this.m_pPreview.Size = size;
				this.m_pPreview.m_PreviewGeometryChanged = (_MEPreview.PreviewGeometryChangedHandler)System.Delegate.Combine(this.m_pPreview.m_PreviewGeometryChanged, new _MEPreview.PreviewGeometryChangedHandler(this.PreviewGeometryChanged));
				this.Controls.Add(this.m_pPreview);
                // The tile-size control is set up the same way as the preview. It copies its
                // placeholder's location and size, and its change delegate is combined with
                // texTileSizeChanged.
                this.texTileSize = new _MEScaleControl2d();
				location = this.texTileSizeHolder.Location;
				this.texTileSize.Location = location;
				size = this.texTileSizeHolder.Size;
				this.texTileSize.Size = size;
				this.texTileSize.m_ScaleChanged = (_MEScaleControl2d.ScaleChangedHandler)Delegate.Combine(this.texTileSize.m_ScaleChanged, new _MEScaleControl2d.ScaleChangedHandler(this.texTileSizeChanged));
				this.texTileSize.Locked = true;
				base.Controls.Add(this.texTileSize);
				// texTileSize was not yet on the form when the form was localized above, so it
				// gets its own call.
				WinFormsLocalizer.m_pLocalizer.LocalizeForm(this.texTileSize);
				flag = true;
			}
            finally
            {
				if (!flag)
				{
					base.Dispose(true);
				}
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
					if (this.components != null)
					{
						this.components.Dispose();
					}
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
        /// openFileDialog1 allows several files and restores the current directory after closing;
        /// both numeric boxes use three decimals, a maximum of 1 and a step of 0.01.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(_METextured));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.Advanced = new System.Windows.Forms.Button();
            this.specIntensitySlider = new System.Windows.Forms.TrackBar();
            this.sharpnessSlider = new System.Windows.Forms.TrackBar();
            this.specIntensity = new System.Windows.Forms.NumericUpDown();
            this.Sharpness = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PreviewPlaceHolder = new System.Windows.Forms.PictureBox();
            this.mirrorTiles = new System.Windows.Forms.CheckBox();
            this.texTileSizeHolder = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.specIntensitySlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.specIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sharpness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.texTileSizeHolder)).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.RestoreDirectory = true;
            resources.ApplyResources(this.imageButton, "imageButton");
            this.imageButton.Name = "imageButton";
            this.imageButton.UseVisualStyleBackColor = true;
            this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
            this.okButton.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.Advanced.DialogResult = DialogResult.Ignore;
            resources.ApplyResources(this.Advanced, "Advanced");
            this.Advanced.Name = "Advanced";
            this.Advanced.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.specIntensitySlider, "specIntensitySlider");
            this.specIntensitySlider.LargeChange = 10;
            this.specIntensitySlider.Maximum = 100;
            this.specIntensitySlider.Name = "specIntensitySlider";
            this.specIntensitySlider.TickFrequency = 10;
            this.specIntensitySlider.Scroll += new System.EventHandler(this.specIntensitySlider_Scroll);
            resources.ApplyResources(this.sharpnessSlider, "sharpnessSlider");
            this.sharpnessSlider.LargeChange = 10;
            this.sharpnessSlider.Maximum = 100;
            this.sharpnessSlider.Name = "sharpnessSlider";
            this.sharpnessSlider.TickFrequency = 10;
            this.sharpnessSlider.Scroll += new System.EventHandler(this.sharpnessSlider_Scroll);
            this.specIntensity.DecimalPlaces = 3;
            this.specIntensity.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.specIntensity, "specIntensity");
            this.specIntensity.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.specIntensity.Name = "specIntensity";
            this.specIntensity.ValueChanged += new System.EventHandler(this.specIntensity_ValueChanged);
            this.Sharpness.DecimalPlaces = 3;
            this.Sharpness.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.Sharpness, "Sharpness");
            this.Sharpness.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Sharpness.Name = "Sharpness";
            this.Sharpness.ValueChanged += new System.EventHandler(this.Sharpness_ValueChanged);
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.nameEdit, "nameEdit");
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.PreviewPlaceHolder, "PreviewPlaceHolder");
            this.PreviewPlaceHolder.Name = "PreviewPlaceHolder";
            this.PreviewPlaceHolder.TabStop = false;
            resources.ApplyResources(this.mirrorTiles, "mirrorTiles");
            this.mirrorTiles.Name = "mirrorTiles";
            this.mirrorTiles.UseVisualStyleBackColor = true;
            this.mirrorTiles.CheckedChanged += new System.EventHandler(this.mirrorTiles_CheckedChanged);
            resources.ApplyResources(this.texTileSizeHolder, "texTileSizeHolder");
            this.texTileSizeHolder.Name = "texTileSizeHolder";
            this.texTileSizeHolder.TabStop = false;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.texTileSizeHolder);
            base.Controls.Add(this.mirrorTiles);
            base.Controls.Add(this.PreviewPlaceHolder);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.nameEdit);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.Sharpness);
            base.Controls.Add(this.specIntensity);
            base.Controls.Add(this.sharpnessSlider);
            base.Controls.Add(this.specIntensitySlider);
            base.Controls.Add(this.Advanced);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.imageButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "_METextured";
            base.Shown += new System.EventHandler(this._METextured_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.specIntensitySlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sharpness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.texTileSizeHolder)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void specIntensitySlider_Scroll(object sender, EventArgs e)
        {
            // Shown sets the boxes while m_bIgnore is 1, so scroll events during loading leave the
            // boxes as they are.
            bool flag = this.m_bIgnore != 0;
			if (!flag)
			{
				// For example, slider 55 gives 0.55; setting Value raises
				// specIntensity_ValueChanged when the number actually changes.
				this.specIntensity.Value = (decimal)(this.specIntensitySlider.Value / 100.0);
			}
        }

        private void sharpnessSlider_Scroll(object sender, EventArgs e)
        {
            bool flag = this.m_bIgnore != 0;
			if (!flag)
			{
				// The mapping is the same as above: slider 30 gives a Sharpness of 0.30.
				this.Sharpness.Value = (decimal)(this.sharpnessSlider.Value / 100.0);
			}
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.m_pPreview.GetThumbnail();
        }

        private unsafe void _METextured_Shown(object sender, EventArgs e)
        {
            // Every Value, Text and Checked assignment below raises a change handler. m_bIgnore
            // keeps those handlers from writing the loaded values back to the material or the
            // maps.
            this.m_bIgnore = 1;
            // This passes no colour holder or handler, so Start builds no colour control here. It
            // still sets the name, gives the preview the material and starts it.
            MaterialEditor.Start(this.m_pMaterial, this.m_pPreview, this.m_ToMeters, this.nameEdit, null, null);
            this.texTileSize.SetToMeters(this.m_ToMeters);
            // Show clamps the stored value to the box's range and moves the slider to value times
            // 100. With no stored value, Specular falls back to 0.1, which puts the slider at 10.
            MaterialEditor.Show(this.m_pMaterial, "Specular", 0.1f, this.specIntensity, this.specIntensitySlider);
            MaterialEditor.Show(this.m_pMaterial, "Sharpness", 0.3f, this.Sharpness, this.sharpnessSlider);
            // These material-level values are only the fallback. If the material has a map, the
            // first map's TileX, TileY and Mirror override them.
            this.m_TileX = Module1.MaterialGetFloat(this.m_pMaterial, "TileX", 0.3048f);
            this.m_TileY = Module1.MaterialGetFloat(this.m_pMaterial, "TileY", 0.3048f);
            if (Module1.MaterialMapCount(this.m_pMaterial) != 0)
            {
                HostMaterialMap map = Module1.MaterialMap(this.m_pMaterial, 0);
                this.m_TileX = map.Get("TileX", this.m_TileX);
                this.m_TileY = map.Get("TileY", this.m_TileY);
                this.mirrorTiles.Checked = map.Get("Mirror") != 0f;
                this.imageButton.Text = System.IO.Path.GetFileName(map.File);
            }
            // SetScale can raise texTileSizeChanged, but m_bIgnore is still 1, so that handler
            // returns without touching the material.
            float* tile = stackalloc float[2] { this.m_TileX, this.m_TileY };
            this.texTileSize.SetScale(tile);
            this.m_bIgnore = 0;
        }

        // The images of the material: each file becomes a colour map with the tile size and
        // mirroring shown.
        private unsafe void imageButton_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.InitialDirectory = this.m_pInitialDirectory;
            // Cancelling leaves the existing maps and the button text unchanged.
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK) return;
            string[] files = this.openFileDialog1.FileNames;
            while (Module1.MaterialMapCount(this.m_pMaterial) != 0) Module1.MaterialRemoveMap(this.m_pMaterial, 0);
            foreach (string file in files)
            {
                HostMaterialMap map = Module1.MaterialAddMap(this.m_pMaterial, file, 0);
                map.Values["TileX"] = this.m_TileX;
                map.Values["TileY"] = this.m_TileY;
                map.Values["Mirror"] = this.mirrorTiles.Checked ? 1f : 0f;
            }
            // Only the first file's name appears on the button, however many files were chosen.
            this.imageButton.Text = System.IO.Path.GetFileName(files[0]);
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void SetMaps(string key, float value)
        {
            // The key is written to each map, and the preview is redrawn once per call.
            // texTileSizeChanged calls this twice, so it redraws twice.
            for (int i = 0; i < Module1.MaterialMapCount(this.m_pMaterial); i++) Module1.MaterialMap(this.m_pMaterial, i).Values[key] = value;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void texTileSizeChanged(object sender)
        {
            if (this.m_bIgnore != 0) return;
            float* tile = stackalloc float[2];
            this.texTileSize.GetScale(tile);
            this.m_TileX = tile[0];
            this.m_TileY = tile[1];
            // The tile size is also stored on the material itself. That way a material without
            // maps keeps it, and Shown reads it back as the fallback.
            Module1.MaterialSetFloat(this.m_pMaterial, "TileX", this.m_TileX);
            Module1.MaterialSetFloat(this.m_pMaterial, "TileY", this.m_TileY);
            this.SetMaps("TileX", this.m_TileX);
            this.SetMaps("TileY", this.m_TileY);
        }

        private void mirrorTiles_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror is stored only in the maps. With no maps yet, the box's state takes effect
            // when the next images are chosen.
            if (this.m_bIgnore == 0) this.SetMaps("Mirror", this.mirrorTiles.Checked ? 1f : 0f);
        }

        private unsafe void specIntensity_ValueChanged(object sender, EventArgs e)
        {
            // Value writes the box value, moves the slider to the rounded, clamped value times
            // 100, then redraws. A slider scroll therefore comes back here, and the slider is set
            // to the number it already has.
            if (this.m_bIgnore == 0) MaterialEditor.Value(this.m_pMaterial, "Specular", this.specIntensity, this.specIntensitySlider, this.m_pPreview);
        }

        private unsafe void Sharpness_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0) MaterialEditor.Value(this.m_pMaterial, "Sharpness", this.Sharpness, this.sharpnessSlider, this.m_pPreview);
        }

        private unsafe void nameEdit_TextChanged(object sender, EventArgs e)
        {
            // The name is written on every keystroke, so Cancel does not undo it.
            if (this.m_bIgnore == 0) Module1.MaterialSetName(this.m_pMaterial, this.nameEdit.Text);
        }

        private unsafe void PreviewGeometryChanged(object sender)
        {
            // This copies the preview's geometry and scale into the material, then redraws. It
            // runs even while m_bIgnore is set.
            MaterialEditor.GeometryChanged(this.m_pMaterial, this.m_pPreview);
        }
    }
}
