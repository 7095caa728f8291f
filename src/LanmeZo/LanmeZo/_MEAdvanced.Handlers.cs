/*
 * The advanced material editor's missing half. The editor works on one node of the material at a
 * time (m_pMaterial): the tree shows the material's pattern nodes (MakeTree), picking one shows
 * its tabs and values; a surface has the main, transparency, texture-map, lighting and bump tabs,
 * a pattern node the tab of its kind. Each control writes its value into the node and the preview
 * shows the whole material again; values whose preview can wait (m_bDirty) are shown by timer1.
 */
namespace LanmeZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class _MEAdvanced
    {
        /// <summary>
        /// Display names for pattern nodes, indexed by the node type that MaterialNodeGetType
        /// returns. AddTreeNode uses the entry as the tree label for any node whose type is 0 or
        /// more, so type 3 shows as "Tile", 5 as "Blend" and 7 as "Angular Blend", the same type
        /// codes that ShowTabs tests.
        /// </summary>
        private static readonly string[] NodeNames = { "Marble", "Granite", "Wood", "Tile", "", "Blend", "", "Angular Blend", "", "", "", "Fractal" };

        /// <summary>
        /// Runs the shared localizer over the whole form on load, before the Shown handler fills
        /// any control with material values.
        /// </summary>
        private void _MEAdvanced_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        private unsafe void _MEAdvanced_Shown(object sender, EventArgs e)
        {
            // A scale of zero or less is replaced by 1 before SetToMeters is called, so the editor
            // never starts with a non-positive units factor.
            if (this.m_ToMeters <= 0f) this.m_ToMeters = 1f;
            this.SetToMeters(this.m_ToMeters);
            // The colour control is set up here, before MakeTree runs InitControls, which uses it.
            // InitControls still checks it for null.
            this.colorControl = ColorControl.Over(this.colorControlHolder, this.colorControl_ColorChanged);
            // The name box and the template combo are filled while m_bIgnore is set, so their
            // change handlers do not write the same values back into the material.
            this.m_bIgnore = 1;
            this.nameEdit.Text = Module1.MaterialGetName(this.m_pMaterial);
            // If the material's kind is not in HostMaterial.Kinds, IndexOf gives -1 and the combo
            // is left with nothing selected.
            this.Template.SelectedIndex = Array.IndexOf(HostMaterial.Kinds, Module1.MaterialGetKind(this.m_pMaterial));
            this.m_bIgnore = 0;
            // MakeTree builds the node tree, selects the node being edited and fills every control
            // from that node, so the preview below starts from a fully shown material.
            this.MakeTree();
            // The flag 1 is passed here and after a file load, where the whole material may be
            // new. Single edits elsewhere pass 0.
            this.m_pPreview.Change(this.m_pMaterial, 1);
            this.m_pPreview.Start();
            // Every 250 ms the timer checks m_bDirty, so deferred edits reach the preview at most
            // about a quarter second late.
            this.timer1.Interval = 250;
            this.timer1.Enabled = true;
        }

        // The values whose preview waits are shown now.
        private unsafe void timer1_Tick(object sender, EventArgs e)
        {
            // The flag is cleared before the preview call, and one Change covers every value
            // marked since the last tick.
            if (this.m_bDirty == 0) return;
            this.m_bDirty = 0;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        /// <summary>
        /// Walks up the parent links from the node being edited until a node has no parent. For a
        /// pattern node two levels below the surface, the loop steps up twice. The name box, the
        /// geometry change handler and the tree all work on this top node.
        /// </summary>
        private unsafe CArMaterial* RootMaterial()
        {
            CArMaterial* p = this.m_pMaterial;
            while (Module1.MaterialNodeParent(p) != null) p = Module1.MaterialNodeParent(p);
            return p;
        }

        // The tree of the material's nodes; the node being edited is selected.
        private unsafe void MakeTree()
        {
            // m_bIgnore stays set while the tree is rebuilt and the selection is assigned, so
            // treeView1_AfterSelect ignores those events. InitControls is then called directly,
            // once the flag is clear.
            this.m_bIgnore = 1;
            this.treeView1.BeginUpdate();
            this.treeView1.Nodes.Clear();
            // The top node is labelled "Base" only if its type is below zero. Otherwise
            // AddTreeNode uses its NodeNames entry.
            TreeNode selected = this.AddTreeNode(this.treeView1.Nodes, this.RootMaterial(), "Base");
            this.treeView1.ExpandAll();
            this.treeView1.EndUpdate();
            // If no tree node holds the edited node's pointer, selected is null and the tree is
            // left with no selection.
            this.treeView1.SelectedNode = selected;
            this.m_bIgnore = 0;
            this.InitControls();
        }

        /// <summary>
        /// Adds the node p under nodes and then recurses depth first into its children. It returns
        /// the tree node whose Tag equals m_pMaterial, or null if that node is not in this subtree.
        /// </summary>
        private unsafe TreeNode AddTreeNode(TreeNodeCollection nodes, CArMaterial* p, string name)
        {
            int type = Module1.MaterialNodeGetType(p);
            // Surface nodes (type below zero) take the caller's label, so the top node becomes
            // "Base" and child surfaces take their material name. Pattern nodes take the name of
            // their type.
            TreeNode node = nodes.Add(type >= 0 ? NodeNames[type] : name);
            // The node's pointer is stored as an IntPtr in Tag, which treeView1_AfterSelect turns
            // back into the node to edit.
            node.Tag = (IntPtr)p;
            TreeNode selected = p == this.m_pMaterial ? node : null;
            for (int i = 0; i < Module1.MaterialNodeCount(p); i++)
            {
                CArMaterial* child = Module1.MaterialNodeChild(p, i);
                TreeNode s = this.AddTreeNode(node.Nodes, child, Module1.MaterialGetName(child));
                // A match found in a child replaces any earlier one, so the last match in
                // depth-first order wins.
                if (s != null) selected = s;
            }
            return selected;
        }

        private unsafe void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selections made by MakeTree arrive while m_bIgnore is set and are skipped, because
            // MakeTree fills the controls itself.
            if (this.m_bIgnore != 0 || e.Node == null) return;
            // The pointer kept in the tree node's Tag is handed to SetMaterial to switch the
            // edited node. InitControls then reloads every control from the new node.
            this.SetMaterial((void*)(IntPtr)e.Node.Tag, 0);
            this.InitControls();
        }

        // The tabs of the node's kind.
        private unsafe void ShowTabs()
        {
            // Negative types are surfaces and get the five surface tabs. Types 3, 5 and 7 each
            // have their own tab. Every other pattern type, such as 2 or 11, shares nodeTabStd.
            int type = Module1.MaterialNodeGetType(this.m_pMaterial);
            TabPage[] pages;
            if (type < 0) pages = new TabPage[] { this.mainTab, this.transTab, this.textureTab, this.lightingTab, this.bumpsTab };
            else if (type == 3) pages = new TabPage[] { this.tileTab };
            else if (type == 5) pages = new TabPage[] { this.blendTab };
            else if (type == 7) pages = new TabPage[] { this.angularTab };
            else pages = new TabPage[] { this.nodeTabStd };
            // The selected tab is remembered before the pages are replaced and restored only if it
            // is among the new ones. Moving from one surface to another keeps the lighting tab
            // open; moving to a tile node leaves only tileTab.
            TabPage current = this.tabControl1.SelectedTab;
            this.tabControl1.TabPages.Clear();
            this.tabControl1.TabPages.AddRange(pages);
            if (current != null && Array.IndexOf(pages, current) >= 0) this.tabControl1.SelectedTab = current;
        }

        private void Box(NumericUpDown box, float v)
        {
            // Clamps the value into the box's own range before assigning, so an out-of-range
            // stored value never makes the box throw. With a range of 0 to 100, a stored 250 shows
            // as 100.
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)v));
        }

        private unsafe void Show(string key, float def, NumericUpDown box, TrackBar slider, double scale = 100.0, double offset = 0.0)
        {
            // Passes the edited node to MaterialEditor.Show together with this form's box and
            // slider. The slider is mapped with the same scale and offset that Value later uses.
            MaterialEditor.Show(this.m_pMaterial, key, def, box, slider, scale, offset);
        }

        private unsafe float Get(string key, float def = 0f)
        {
            // Reads one named float from the edited node, passing def as the value to use for that
            // key.
            return Module1.MaterialGetFloat(this.m_pMaterial, key, def);
        }

        private static void Combo(ComboBox box, float v)
        {
            // The float is cut to an int and clamped to the valid indices, or -1 for no selection.
            // With three items, 7.9 selects index 2, and -3 clears the selection.
            box.SelectedIndex = Math.Max(-1, Math.Min(box.Items.Count - 1, (int)v));
        }

        // Every control of the node's tabs from the node.
        private unsafe void InitControls()
        {
            // Every assignment below fires its control's change handler. With m_bIgnore set, those
            // handlers return without writing anything to the node or preview.
            this.m_bIgnore = 1;
            // A three-float buffer is reused for the diffuse colour and then the highlight colour.
            float* c = stackalloc float[3];
            Module1.MaterialGetColor(this.m_pMaterial, c);
            if (this.colorControl != null) this.colorControl.SetColor(c, false);
            Module1.MaterialGetHighlight(this.m_pMaterial, c);
            this.highlightColor.BackColor = Module1.ColorOf(c);
            Combo(this.highLightType, this.Get("HighlightType"));
            this.Show("HighlightSaturation", 1f, this.highlightSat, this.highlightSatSlider);
            this.Show("Specular", 0f, this.specIntensity, this.specIntensitySlider);
            this.Show("Sharpness", 0f, this.Sharpness, this.sharpnessSlider);
            this.Show("Fresnel", 0f, this.Fresnel, this.fresnelSlider);
            this.Show("Roughness", 0f, this.Roughness, this.roughnessSlider);
            Combo(this.ReflectionShader, this.Get("ReflectionShader"));
            Combo(this.ReflectiveBounces, this.Get("ReflectiveBounces"));
            this.ReflectiveCaustics.Checked = this.Get("ReflectiveCaustics") != 0f;
            this.Show("Transparency", 0f, this.transparency, this.transparencySlider);
            this.Show("IOR", 1f, this.ior, this.iorSlider);
            this.Show("Dispersion", 0f, this.dispersion, this.dispersionSlider);
            this.Show("Translucency", 0f, this.translucency, this.translucencySlider);
            this.Show("Scattering", 0f, this.scattering, this.scatteringSlider);
            this.Show("Absorption", 0f, this.attenuation, this.absorptionSlider);
            // The scattering direction slider uses offset -1, so a box value of 0.5 sets the
            // slider to (0.5 + 1) × 100 = 150, and -1 sets it to 0.
            this.Show("ScatteringDirection", 0f, this.scatteringDirection, this.directionSlider, 100.0, -1.0);
            Combo(this.scatteringUnits, this.Get("ScatteringUnits"));
            Combo(this.absorptionUnits, this.Get("AbsorptionUnits"));
            this.Show("Saturation", 1f, this.saturation, this.saturationSlider);
            this.Show("FresnelD", 0f, this.fresnelD, this.fresnelDSlider);
            this.Show("Glow", 0f, this.glow, this.glowSlider);
            this.blurryTrans.Checked = this.Get("BlurryTransparency") != 0f;
            this.NoDaylightPortal.Checked = this.Get("NoDaylightPortal") != 0f;
            this.Emitter.Checked = this.Get("Emitter") != 0f;
            // Pattern nodes.
            this.Show("Proportion", 0.5f, this.proportion, this.proportionSlider);
            this.Show("Blend", 0.5f, this.blend, this.blendSlider);
            // Turbulence uses a slider scale of 200, so a value of 0.25 puts the slider at 50.
            this.Show("Turbulence", 0f, this.turbulence, this.turbSlider, 200.0);
            this.Show("Bump", 0f, this.Bump, this.bumpSlider, 100.0, -1.0);
            this.Box(this.octaves, this.Get("Octaves", 2f));
            this.veneer.Checked = this.Get("Veneer") != 0f;
            this.absCheck.Checked = this.Get("Absolute") != 0f;
            // Veneer can only be changed on type 2 nodes ("Wood" in NodeNames). Turbulence needs
            // IsOrganicFractal or IsFractal, and octaves and Absolute need IsFractal.
            this.veneer.Enabled = Module1.MaterialNodeGetType(this.m_pMaterial) == 2;
            this.turbulence.Enabled = this.turbSlider.Enabled = this.IsOrganicFractal() || this.IsFractal();
            this.octaves.Enabled = this.absCheck.Enabled = this.IsFractal();
            float* v = stackalloc float[3];
            // ScaleY and ScaleZ default to the ScaleX value just read. A node that stores only
            // ScaleX = 0.5 therefore shows 0.5, 0.5, 0.5.
            v[0] = this.Get("ScaleX", 0.25f); v[1] = this.Get("ScaleY", v[0]); v[2] = this.Get("ScaleZ", v[0]);
            this.scaleControl.SetScale(v);
            this.Box(this.startAngle, this.Get("StartAngle"));
            this.Box(this.stopAngle, this.Get("StopAngle", 180f));
            this.Box(this.exponent, this.Get("Exponent", 1f));
            v[0] = this.Get("TileX", 0.3048f); v[1] = this.Get("TileY", 0.3048f);
            this.tileScale.SetScale(v);
            v[0] = this.Get("JointX", 0.01f); v[1] = this.Get("JointY", 0.01f);
            this.jointScale.SetScale(v);
            this.Box(this.tileOffset, this.Get("TileOffset"));
            this.Box(this.tileBump, this.Get("TileBump"));
            this.Box(this.varR, this.Get("VarR")); this.Box(this.varG, this.Get("VarG")); this.Box(this.varB, this.Get("VarB"));
            this.Box(this.varX, this.Get("VarX")); this.Box(this.varY, this.Get("VarY")); this.Box(this.varZ, this.Get("VarZ"));
            this.Show("BlendBlend", 0.5f, this.blendBlend, this.blendBlendSlider);
            this.Box(this.blendBump, this.Get("BlendBump"));
            this.useImage.Checked = this.Get("UseImage") != 0f;
            this.blendReverse.Checked = this.Get("BlendReverse") != 0f;
            this.blendUseAlpha.Checked = this.Get("BlendUseAlpha") != 0f;
            this.blendMirrorTiles.Checked = this.Get("BlendMirror") != 0f;
            // The blend tile size defaults to the form's m_TileX and m_TileY, the same defaults
            // used for texture maps.
            v[0] = this.Get("BlendTileX", this.m_TileX); v[1] = this.Get("BlendTileY", this.m_TileY);
            this.blendTileSize.SetScale(v);
            this.ShowBlendImage();
            // The flag is cleared here because InitBumpControls and InitMapList each set and clear
            // it themselves.
            this.m_bIgnore = 0;
            this.InitBumpControls(1);
            this.InitMapList();
            // The map list's selection handler is called by hand after the list is rebuilt, so the
            // map-dependent controls match the new list.
            this.mapList_SelectedIndexChanged(this.mapList, EventArgs.Empty);
            // Tabs are swapped last, after every control already holds the new node's values.
            this.ShowTabs();
        }

        // A value box changed: the node takes it, its slider follows, the preview shows it.
        private unsafe void Value(string key, NumericUpDown box, TrackBar slider = null, double scale = 100.0, double offset = 0.0)
        {
            // Runs for every NumericUpDown change. Changes made while controls are being filled
            // are dropped here.
            if (this.m_bIgnore != 0) return;
            // The decimal from the box is narrowed to float for the node.
            Module1.MaterialSetFloat(this.m_pMaterial, key, (float)box.Value);
            if (slider != null)
            {
                // The slider is moved with m_bIgnore set, so its own handler does not write the
                // value back into the box and start a loop.
                this.m_bIgnore = 1;
                // The slider position is (value − offset) × scale, the inverse of the mapping used
                // when the slider drives the box.
                MaterialEditor.SetSlider(slider, ((double)box.Value - offset) * scale);
                this.m_bIgnore = 0;
            }
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void Flag(string key, CheckBox box)
        {
            if (this.m_bIgnore != 0) return;
            // Checkboxes are stored as 1 for checked and 0 for clear, matching the "!= 0" reads in
            // InitControls.
            Module1.MaterialSetFloat(this.m_pMaterial, key, box.Checked ? 1f : 0f);
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void Choice(string key, ComboBox box)
        {
            if (this.m_bIgnore != 0) return;
            // The selected index is stored as a float. With no selection, -1 is stored.
            Module1.MaterialSetFloat(this.m_pMaterial, key, box.SelectedIndex);
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void nameEdit_TextChanged(object sender, EventArgs e)
        {
            // The name is always written to the top node, whichever node is being edited.
            if (this.m_bIgnore == 0) Module1.MaterialSetName(this.RootMaterial(), this.nameEdit.Text);
        }

        // Another template: the material takes the template's values.
        private unsafe void Template_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices outside HostMaterial.Kinds, including -1 when nothing is selected, are
            // ignored.
            if (this.m_bIgnore != 0 || this.Template.SelectedIndex < 0 || this.Template.SelectedIndex >= HostMaterial.Kinds.Length) return;
            // Setting the kind can change many values at once, so every control is reloaded from
            // the node before the preview is refreshed.
            Module1.MaterialSetKind(this.m_pMaterial, HostMaterial.Kinds[this.Template.SelectedIndex]);
            this.InitControls();
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void colorControl_ColorChanged(object sender)
        {
            // Colour edits go through MaterialEditor.ColorChanged with this form's node, control
            // and preview, except while controls are being filled.
            if (this.m_bIgnore == 0) MaterialEditor.ColorChanged(this.m_pMaterial, this.colorControl, this.m_pPreview);
        }

        private unsafe void PreviewGeometryChanged(object sender)
        {
            // Geometry changes are passed to the preview with the top node, not the node being
            // edited.
            MaterialEditor.GeometryChanged(this.RootMaterial(), this.m_pPreview);
        }

        // Main tab.
        private void highLightType_SelectedIndexChanged(object sender, EventArgs e) { this.Choice("HighlightType", this.highLightType); }
        /// <summary>
        /// Each handler in this group hands its key, box and slider to Value, which uses the
        /// default scale of 100 and no offset.
        /// </summary>
        private void specIntensity_ValueChanged(object sender, EventArgs e) { this.Value("Specular", this.specIntensity, this.specIntensitySlider); }
        private void Sharpness_ValueChanged(object sender, EventArgs e) { this.Value("Sharpness", this.Sharpness, this.sharpnessSlider); }
        private void Fresnel_ValueChanged(object sender, EventArgs e) { this.Value("Fresnel", this.Fresnel, this.fresnelSlider); }
        private void Roughness_ValueChanged(object sender, EventArgs e) { this.Value("Roughness", this.Roughness, this.roughnessSlider); }
        /// <summary>
        /// The reflection combos store their selected index through Choice.
        /// </summary>
        private void ReflectionShader_SelectedIndexChanged(object sender, EventArgs e) { this.Choice("ReflectionShader", this.ReflectionShader); }
        private void ReflectiveBounces_SelectedIndexChanged(object sender, EventArgs e) { this.Choice("ReflectiveBounces", this.ReflectiveBounces); }

        /// <summary>
        /// Shows the current highlight colour in the picker. If the picker is cancelled, nothing
        /// changes.
        /// </summary>
        private unsafe void highlightColor_Click(object sender, EventArgs e)
        {
            float* c = stackalloc float[3];
            Module1.MaterialGetHighlight(this.m_pMaterial, c);
            if (!Module1.PickColor(c, this)) return;
            Module1.MaterialSetHighlight(this.m_pMaterial, c);
            this.highlightColor.BackColor = Module1.ColorOf(c);
            // Setting the combo to index 2 also stores HighlightType = 2 through its handler,
            // because m_bIgnore is clear here. If the index is already 2, no event fires.
            this.highLightType.SelectedIndex = 2;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        // Transparency tab.
        private void transparency_ValueChanged(object sender, EventArgs e) { this.Value("Transparency", this.transparency, this.transparencySlider); }
        /// <summary>
        /// Each transparency-tab box goes through Value with the same key, scale and offset that
        /// InitControls uses to show it, so box and slider stay in step.
        /// </summary>
        private void ior_ValueChanged(object sender, EventArgs e) { this.Value("IOR", this.ior, this.iorSlider); }
        private void dispersion_ValueChanged(object sender, EventArgs e) { this.Value("Dispersion", this.dispersion, this.dispersionSlider); }
        private void translucency_ValueChanged(object sender, EventArgs e) { this.Value("Translucency", this.translucency, this.translucencySlider); }
        private void scattering_ValueChanged(object sender, EventArgs e) { this.Value("Scattering", this.scattering, this.scatteringSlider); }
        private void attenuation_ValueChanged(object sender, EventArgs e) { this.Value("Absorption", this.attenuation, this.absorptionSlider); }
        /// <summary>
        /// Uses offset -1 and scale 100, the same as the InitControls call for this key.
        /// </summary>
        private void scatteringDirection_ValueChanged(object sender, EventArgs e) { this.Value("ScatteringDirection", this.scatteringDirection, this.directionSlider, 100.0, -1.0); }
        /// <summary>
        /// The unit combos store their index through Choice, and InitControls reads them back with
        /// Combo.
        /// </summary>
        private void scatteringUnits_SelectedIndexChanged(object sender, EventArgs e) { this.Choice("ScatteringUnits", this.scatteringUnits); }
        private void absorptionUnits_SelectedIndexChanged(object sender, EventArgs e) { this.Choice("AbsorptionUnits", this.absorptionUnits); }
        private void saturation_ValueChanged(object sender, EventArgs e) { this.Value("Saturation", this.saturation, this.saturationSlider); }
        private void fresnelD_ValueChanged(object sender, EventArgs e) { this.Value("FresnelD", this.fresnelD, this.fresnelDSlider); }
        private void glow_ValueChanged(object sender, EventArgs e) { this.Value("Glow", this.glow, this.glowSlider); }
        /// <summary>
        /// Each checkbox here stores 1 or 0 through Flag.
        /// </summary>
        private void blurryTrans_CheckedChanged(object sender, EventArgs e) { this.Flag("BlurryTransparency", this.blurryTrans); }
        private void NoDaylightPortal_CheckedChanged(object sender, EventArgs e) { this.Flag("NoDaylightPortal", this.NoDaylightPortal); }

        // Pattern nodes.
        private void proportion_ValueChanged(object sender, EventArgs e) { this.Value("Proportion", this.proportion, this.proportionSlider); }
        private void blend_ValueChanged(object sender, EventArgs e) { this.Value("Blend", this.blend, this.blendSlider); }
        /// <summary>
        /// Uses a slider scale of 200 to match InitControls.
        /// </summary>
        private void turbulence_ValueChanged(object sender, EventArgs e) { this.Value("Turbulence", this.turbulence, this.turbSlider, 200.0); }
        private void Bump_ValueChanged(object sender, EventArgs e) { this.Value("Bump", this.Bump, this.bumpSlider, 100.0, -1.0); }
        /// <summary>
        /// Boxes without a slider pass only their key to Value, so no slider is moved.
        /// </summary>
        private void octaves_ValueChanged(object sender, EventArgs e) { this.Value("Octaves", this.octaves); }
        private void veneer_CheckedChanged(object sender, EventArgs e) { this.Flag("Veneer", this.veneer); }
        private void absCheck_CheckedChanged(object sender, EventArgs e) { this.Flag("Absolute", this.absCheck); }
        /// <summary>
        /// The angle and exponent boxes have no slider. Box clamps their stored values when shown.
        /// </summary>
        private void startAngle_ValueChanged(object sender, EventArgs e) { this.Value("StartAngle", this.startAngle); }
        private void stopAngle_ValueChanged(object sender, EventArgs e) { this.Value("StopAngle", this.stopAngle); }
        private void exponent_ValueChanged(object sender, EventArgs e) { this.Value("Exponent", this.exponent); }
        private void tileOffset_ValueChanged(object sender, EventArgs e) { this.Value("TileOffset", this.tileOffset); }
        private void tileBump_ValueChanged(object sender, EventArgs e) { this.Value("TileBump", this.tileBump); }
        /// <summary>
        /// The six variation boxes write one key each. InitControls shows them with Box.
        /// </summary>
        private void varR_ValueChanged(object sender, EventArgs e) { this.Value("VarR", this.varR); }
        private void varG_ValueChanged(object sender, EventArgs e) { this.Value("VarG", this.varG); }
        private void varB_ValueChanged(object sender, EventArgs e) { this.Value("VarB", this.varB); }
        private void varX_ValueChanged(object sender, EventArgs e) { this.Value("VarX", this.varX); }
        private void varY_ValueChanged(object sender, EventArgs e) { this.Value("VarY", this.varY); }
        private void varZ_ValueChanged(object sender, EventArgs e) { this.Value("VarZ", this.varZ); }
        private void blendBlend_ValueChanged(object sender, EventArgs e) { this.Value("BlendBlend", this.blendBlend, this.blendBlendSlider); }
        private void blendBump_ValueChanged(object sender, EventArgs e) { this.Value("BlendBump", this.blendBump); }
        /// <summary>
        /// UseImage is also set to 1 directly by BlendGetMap when an image is picked.
        /// </summary>
        private void useImage_CheckedChanged(object sender, EventArgs e) { this.Flag("UseImage", this.useImage); }
        private void blendReverse_CheckedChanged(object sender, EventArgs e) { this.Flag("BlendReverse", this.blendReverse); }
        private void blendUseAlpha_CheckedChanged(object sender, EventArgs e) { this.Flag("BlendUseAlpha", this.blendUseAlpha); }
        private void blendMirrorTiles_CheckedChanged(object sender, EventArgs e) { this.Flag("BlendMirror", this.blendMirrorTiles); }

        /// <summary>
        /// The slider runs 0–100 for a value of 0–1: position 37 sets the box to 0.37. The box's
        /// change handler then writes the node and moves the slider back to 37 while m_bIgnore is
        /// set.
        /// </summary>
        private void blendBlendSlider_Scroll(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0) this.blendBlend.Value = (decimal)(this.blendBlendSlider.Value / 100.0);
        }

        /// <summary>
        /// Writes two or three scale keys from v. With n = 2 the z key is never used, so the
        /// two-value callers pass null for it and a two-float buffer.
        /// </summary>
        private unsafe void Scale(string x, string y, string z, float* v, int n)
        {
            if (this.m_bIgnore != 0) return;
            Module1.MaterialSetFloat(this.m_pMaterial, x, v[0]);
            Module1.MaterialSetFloat(this.m_pMaterial, y, v[1]);
            if (n > 2) Module1.MaterialSetFloat(this.m_pMaterial, z, v[2]);
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        /// <summary>
        /// Reads the pattern scale control into a three-float buffer and stores all three keys.
        /// </summary>
        private unsafe void ScaleChanged(object sender) { float* v = stackalloc float[3]; this.scaleControl.GetScale(v); this.Scale("ScaleX", "ScaleY", "ScaleZ", v, 3); }
        /// <summary>
        /// Tile, joint and blend tile sizes have only two values, so their buffers hold two floats
        /// and Scale skips the z key.
        /// </summary>
        private unsafe void TileScaleChanged(object sender) { float* v = stackalloc float[2]; this.tileScale.GetScale(v); this.Scale("TileX", "TileY", null, v, 2); }
        private unsafe void JointScaleChanged(object sender) { float* v = stackalloc float[2]; this.jointScale.GetScale(v); this.Scale("JointX", "JointY", null, v, 2); }
        private unsafe void blendTileSizeChanged(object sender) { float* v = stackalloc float[2]; this.blendTileSize.GetScale(v); this.Scale("BlendTileX", "BlendTileY", null, v, 2); }

        // The tree's menu: the node's own commands.
        private unsafe void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Match sibling needs a selected tree node that has a parent. Remove needs a pattern
            // node, so a surface node (type below zero) can never be removed from the menu.
            TreeNode node = this.treeView1.SelectedNode;
            this.matchSiblingToolStripMenuItem.Enabled = node != null && node.Parent != null;
            this.removeToolStripMenuItem.Enabled = Module1.MaterialNodeGetType(this.m_pMaterial) >= 0;
            // removeProc is enabled under the same rule as the remove item.
            this.removeProc.Enabled = this.removeToolStripMenuItem.Enabled;
        }

        private unsafe void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The type is checked again here, so the command does nothing for a surface node even
            // if the menu item was enabled.
            if (Module1.MaterialNodeGetType(this.m_pMaterial) < 0) return;
            Module1.MaterialNodeRemove(this.m_pMaterial);
            // The tree is rebuilt from the top node and InitControls runs for m_pMaterial.
            this.MakeTree();
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Material Files (*.mat)|*.mat|All Files (*.*)|*.*";
            // The dialog starts in m_pInitialDirectory only when it is set.
            if (!string.IsNullOrEmpty(this.m_pInitialDirectory)) this.openFileDialog1.InitialDirectory = this.m_pInitialDirectory;
            if (this.openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
            // A return of 0 means the load failed. The user is told, and the tree and preview are
            // left as they were.
            if (Module1.MaterialNodeLoad(this.m_pMaterial, this.openFileDialog1.FileName) == 0)
            {
                MessageBox.Show(this, "Cannot open " + this.openFileDialog1.FileName + ".", "LanmeZo");
                return;
            }
            this.MakeTree();
            // Passes 1, as on first display, since the load may have replaced whole branches.
            this.m_pPreview.Change(this.m_pMaterial, 1);
        }

        private unsafe void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "Material Files (*.mat)|*.mat|All Files (*.*)|*.*";
            // The suggested file name is the edited node's own name, not the top node's.
            this.saveFileDialog1.FileName = Module1.MaterialGetName(this.m_pMaterial);
            if (this.saveFileDialog1.ShowDialog(this) != DialogResult.OK) return;
            // The return value of the save call is not checked.
            Module1.MaterialNodeSave(this.m_pMaterial, this.saveFileDialog1.FileName);
        }

        // Bumps tab: the patterns (checked = on) and the selected one's strength and scale.
        private unsafe void InitBumpControls(int bAll)
        {
            // With bAll = 0 only the strength and scale controls are refreshed. With any other
            // value the on/off checks of up to five patterns are reloaded as well.
            this.m_bIgnore = 1;
            if (bAll != 0)
                for (int i = 0; i < this.listView1.Items.Count && i < 5; i++)
                    this.listView1.Items[i].Checked = Module1.MaterialBump(this.m_pMaterial, i).On;
            // Strength and scale are enabled only while a pattern is selected, and they show the
            // first selected one.
            bool on = this.listView1.SelectedIndices.Count != 0;
            this.bumpStrength.Enabled = this.bumpScale.Enabled = on;
            if (on)
            {
                HostBump b = Module1.MaterialBump(this.m_pMaterial, this.listView1.SelectedIndices[0]);
                this.Box(this.bumpStrength, b.Strength);
                // The bump's Scale is pinned so the scale control can read its values through a
                // pointer.
                fixed (float* s = b.Scale) this.bumpScale.SetScale(s);
            }
            this.m_bIgnore = 0;
        }

        private unsafe void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Items at index 5 and above are ignored, the same five-pattern limit InitBumpControls
            // uses.
            if (this.m_bIgnore != 0 || e.Item.Index >= 5) return;
            Module1.MaterialBump(this.m_pMaterial, e.Item.Index).On = e.Item.Checked;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void bumpStrength_ValueChanged(object sender, EventArgs e)
        {
            // With no pattern selected there is no bump to write to.
            if (this.m_bIgnore != 0 || this.listView1.SelectedIndices.Count == 0) return;
            Module1.MaterialBump(this.m_pMaterial, this.listView1.SelectedIndices[0]).Strength = (float)this.bumpStrength.Value;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void BumpScaleChanged(object sender)
        {
            if (this.m_bIgnore != 0 || this.listView1.SelectedIndices.Count == 0) return;
            // The scale control writes its values straight into the selected bump's pinned Scale,
            // so no separate set call is needed.
            fixed (float* s = Module1.MaterialBump(this.m_pMaterial, this.listView1.SelectedIndices[0]).Scale) this.bumpScale.GetScale(s);
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        // Texture maps tab.
        private unsafe void InitMapList()
        {
            // Clearing and refilling the list fires selection events. m_bIgnore makes the map
            // handlers skip them.
            this.m_bIgnore = 1;
            this.mapList.Items.Clear();
            for (int i = 0; i < Module1.MaterialMapCount(this.m_pMaterial); i++)
            {
                HostMaterialMap map = Module1.MaterialMap(this.m_pMaterial, i);
                // Each row shows only the file name, and the full path is kept in the row's
                // tooltip.
                this.mapList.Items.Add(Path.GetFileName(map.File)).ToolTipText = map.File;
            }
            this.m_bIgnore = 0;
        }

        private unsafe HostMaterialMap SelectedMap()
        {
            // Returns null when no row is selected. Otherwise it returns the map at the first
            // selected row's index.
            return this.mapList.SelectedIndices.Count == 0 ? null : Module1.MaterialMap(this.m_pMaterial, this.mapList.SelectedIndices[0]);
        }

        // The selected map's values in the map tabs.
        private unsafe void InitTextureControls()
        {
            // With no map selected, the map controls keep whatever they already show.
            HostMaterialMap map = this.SelectedMap();
            if (map == null) return;
            this.m_bIgnore = 1;
            Combo(this.mapType, map.Get("MapType"));
            this.Box(this.mapStrength, map.Get("Strength", 1f));
            this.Box(this.mapBump, map.Get("Bump"));
            this.Box(this.zOffset, map.Get("ZOffset"));
            this.mirrorTiles.Checked = map.Get("Mirror") != 0f;
            float* v = stackalloc float[2];
            v[0] = map.Get("TileX", this.m_TileX); v[1] = map.Get("TileY", this.m_TileY);
            this.texTileSize.SetScale(v);
            Combo(this.maskType, map.Get("MaskType"));
            this.maskColor.BackColor = map.MaskColor;
            this.Box(this.maskBlur, map.Get("MaskBlur"));
            this.Box(this.maskSensitivity, map.Get("MaskSensitivity", 0.5f));
            this.reverseMask.Checked = map.Get("ReverseMask") != 0f;
            this.transparentMask.Checked = map.Get("TransparentMask") != 0f;
            // Masking controls are enabled from the index just shown, the same call
            // maskType_SelectedIndexChanged makes.
            this.EnableMaskingControls(this.maskType.SelectedIndex);
            // Channels is a bit set that defaults to 1, colour only. A stored 9 (1 | 8) checks
            // colour and transparency.
            int channels = (int)map.Get("Channels", 1f);
            this.colorChannel.Checked = (channels & 1) != 0;
            this.specularChannel.Checked = (channels & 2) != 0;
            this.specularColorChannel.Checked = (channels & 4) != 0;
            this.transparencyChannel.Checked = (channels & 8) != 0;
            this.transparentColorChannel.Checked = (channels & 16) != 0;
            this.invertChannels.Checked = map.Get("InvertChannels") != 0f;
            this.Box(this.textOffsetX, map.Get("OffsetX"));
            this.Box(this.texOffsetY, map.Get("OffsetY"));
            this.Box(this.texRotation, map.Get("Rotation"));
            this.m_bIgnore = 0;
        }

        private unsafe void SwapMap(int i, int j)
        {
            // Swaps two maps of the edited node by index.
            Module1.MaterialSwapMaps(this.m_pMaterial, i, j);
        }

        private unsafe void MapValue(string key, float value)
        {
            HostMaterialMap map = this.SelectedMap();
            // The selection is read before the guard, but nothing is written while controls are
            // being filled or when no map is selected.
            if (this.m_bIgnore != 0 || map == null) return;
            // Map values go into the map's own Values table, not into the node's float keys.
            map.Values[key] = value;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        /// <summary>
        /// The map's index is stored as a float. It is -1 if the combo has no selection.
        /// </summary>
        private void mapType_SelectedIndexChanged(object sender, EventArgs e) { this.MapValue("MapType", this.mapType.SelectedIndex); }
        private void mapStrength_ValueChanged(object sender, EventArgs e) { this.MapValue("Strength", (float)this.mapStrength.Value); }
        private void mapBump_ValueChanged(object sender, EventArgs e) { this.MapValue("Bump", (float)this.mapBump.Value); }
        private void zOffset_ValueChanged(object sender, EventArgs e) { this.MapValue("ZOffset", (float)this.zOffset.Value); }
        private void mirrorTiles_CheckedChanged(object sender, EventArgs e) { this.MapValue("Mirror", this.mirrorTiles.Checked ? 1f : 0f); }
        private void maskBlur_ValueChanged(object sender, EventArgs e) { this.MapValue("MaskBlur", (float)this.maskBlur.Value); }
        private void maskSensitivity_ValueChanged(object sender, EventArgs e) { this.MapValue("MaskSensitivity", (float)this.maskSensitivity.Value); }
        private void reverseMask_CheckedChanged(object sender, EventArgs e) { this.MapValue("ReverseMask", this.reverseMask.Checked ? 1f : 0f); }
        private void transparentMask_CheckedChanged(object sender, EventArgs e) { this.MapValue("TransparentMask", this.transparentMask.Checked ? 1f : 0f); }
        private void invertChannels_CheckedChanged(object sender, EventArgs e) { this.MapValue("InvertChannels", this.invertChannels.Checked ? 1f : 0f); }
        private void textOffsetX_ValueChanged(object sender, EventArgs e) { this.MapValue("OffsetX", (float)this.textOffsetX.Value); }
        private void texOffsetY_ValueChanged(object sender, EventArgs e) { this.MapValue("OffsetY", (float)this.texOffsetY.Value); }
        private void texRotation_ValueChanged(object sender, EventArgs e) { this.MapValue("Rotation", (float)this.texRotation.Value); }

        private void maskType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The masking controls are enabled before the guard in MapValue, so they follow the
            // combo even while InitTextureControls fills it.
            this.EnableMaskingControls(this.maskType.SelectedIndex);
            this.MapValue("MaskType", this.maskType.SelectedIndex);
        }

        // The channels the map feeds, as bits: colour 1, specular 2, specular colour 4,
        // transparency 8, transparent colour 16.
        private void Channels()
        {
            // Colour and transparency checked gives 1 | 8 = 9. InitTextureControls decodes it with
            // the same masks.
            int channels = (this.colorChannel.Checked ? 1 : 0) | (this.specularChannel.Checked ? 2 : 0) | (this.specularColorChannel.Checked ? 4 : 0)
                | (this.transparencyChannel.Checked ? 8 : 0) | (this.transparentColorChannel.Checked ? 16 : 0);
            this.MapValue("Channels", channels);
        }

        /// <summary>
        /// Each channel box rebuilds the whole bit set from all five boxes, so the stored value
        /// never depends on which box changed.
        /// </summary>
        private void colorChannel_CheckedChanged(object sender, EventArgs e) { this.Channels(); }
        private void specularChannel_CheckedChanged(object sender, EventArgs e) { this.Channels(); }
        private void specularColorChannel_CheckedChanged(object sender, EventArgs e) { this.Channels(); }
        private void transparencyChannel_CheckedChanged(object sender, EventArgs e) { this.Channels(); }
        private void transparentColorChannel_CheckedChanged(object sender, EventArgs e) { this.Channels(); }

        private unsafe void maskColor_Click(object sender, EventArgs e)
        {
            HostMaterialMap map = this.SelectedMap();
            if (map == null) return;
            float* c = stackalloc float[3];
            // The mask colour is turned into three floats for the picker and back into a Color
            // afterwards. Cancelling leaves the map unchanged.
            Module1.ColorToFloats(map.MaskColor, c);
            if (!Module1.PickColor(c, this)) return;
            map.MaskColor = Module1.ColorOf(c);
            this.maskColor.BackColor = map.MaskColor;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void texTileSizeChanged(object sender)
        {
            // Each of the two MapValue calls refreshes the preview.
            float* v = stackalloc float[2];
            this.texTileSize.GetScale(v);
            this.MapValue("TileX", v[0]);
            this.MapValue("TileY", v[1]);
        }

        // The selected map's tile size for every map of the node.
        private unsafe void tileSizeApplyAll_Click(object sender, EventArgs e)
        {
            // Takes the size from the tile control and writes it into every map of the node,
            // including unselected ones. There is no m_bIgnore check.
            float* v = stackalloc float[2];
            this.texTileSize.GetScale(v);
            for (int i = 0; i < Module1.MaterialMapCount(this.m_pMaterial); i++)
            {
                HostMaterialMap map = Module1.MaterialMap(this.m_pMaterial, i);
                map.Values["TileX"] = v[0];
                map.Values["TileY"] = v[1];
            }
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        // New maps: each image picked, with the kind asked for (_MEMapType).
        private unsafe void addMap_Click(object sender, EventArgs e)
        {
            // The image dialog is used with several files allowed. imageButton_Click turns that
            // off only for its own call.
            this.openFileDialog2.InitialDirectory = this.m_pInitialDirectory;
            if (this.openFileDialog2.ShowDialog(this) != DialogResult.OK) return;
            foreach (string file in this.openFileDialog2.FileNames)
            {
                // A node holds at most four maps. Files picked beyond that are skipped.
                if (Module1.MaterialMapCount(this.m_pMaterial) >= 4) break;
                int role;
                using (_MEMapType dlg = new _MEMapType())
                {
                    dlg.textBox1.Text = file;
                    // A role is the index of the checked button in this order: colour 0, bump 1,
                    // normal 2, specular 3, opacity 4, displacement 5.
                    RadioButton[] roles = { dlg.Color, dlg.Bump, dlg.Normal, dlg.Specular, dlg.Opacity, dlg.Displacement };
                    // If the role dialog is cancelled, that file is skipped and the dialog is
                    // still disposed by the using block.
                    if (dlg.ShowDialog(this) != DialogResult.OK) continue;
                    // If no button is checked, FindIndex gives -1, which Math.Max turns into role
                    // 0 below.
                    role = Array.FindIndex(roles, r => r.Checked);
                }
                HostMaterialMap map = Module1.MaterialAddMap(this.m_pMaterial, file, Math.Max(0, role));
                // New maps take the embed mode last chosen through SetEmbed and the form's default
                // tile size.
                map.Embed = this.m_AutoEmbed;
                map.Values["TileX"] = this.m_TileX;
                map.Values["TileY"] = this.m_TileY;
                // Normal maps (role 2) get MapType 1, displacement maps (role 5) get 2, and every
                // other role gets 0.
                map.Values["MapType"] = role == 2 ? 1 : role == 5 ? 2 : 0;
            }
            this.InitMapList();
            // The last row is selected. It is the newest map only when at least one file was
            // added.
            if (this.mapList.Items.Count != 0) this.mapList.Items[this.mapList.Items.Count - 1].Selected = true;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private unsafe void removeMap_Click(object sender, EventArgs e)
        {
            // Only the first selected map is removed.
            if (this.mapList.SelectedIndices.Count == 0) return;
            Module1.MaterialRemoveMap(this.m_pMaterial, this.mapList.SelectedIndices[0]);
            this.InitMapList();
            // After the list is rebuilt, the selection handler is called by hand so the map
            // controls follow the new list.
            this.mapList_SelectedIndexChanged(this.mapList, EventArgs.Empty);
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        // Another image for the selected map.
        private unsafe void imageButton_Click(object sender, EventArgs e)
        {
            HostMaterialMap map = this.SelectedMap();
            if (map == null) return;
            // Only one file is allowed for this pick. Multiselect is set back to true whatever the
            // result, because addMap_Click relies on it.
            this.openFileDialog2.Multiselect = false;
            this.openFileDialog2.InitialDirectory = this.m_pInitialDirectory;
            DialogResult result = this.openFileDialog2.ShowDialog(this);
            this.openFileDialog2.Multiselect = true;
            if (result != DialogResult.OK) return;
            // The row index is saved before InitMapList clears the list, so the same row can be
            // selected again afterwards.
            int index = this.mapList.SelectedIndices[0];
            map.File = this.openFileDialog2.FileName;
            this.InitMapList();
            this.mapList.Items[index].Selected = true;
            this.m_pPreview.Change(this.m_pMaterial, 0);
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            HostMaterialMap map = this.SelectedMap();
            // The three items mirror Embed values 0, 1 and 2. With no map selected, none is
            // checked.
            this.linkedAndEmbeddedToolStripMenuItem.Checked = map != null && map.Embed == 0;
            this.linkedToolStripMenuItem.Checked = map != null && map.Embed == 1;
            this.embeddedToolStripMenuItem.Checked = map != null && map.Embed == 2;
        }

        private void SetEmbed(int embed)
        {
            HostMaterialMap map = this.SelectedMap();
            if (map == null) return;
            map.Embed = embed;
            // The choice also becomes m_AutoEmbed, which addMap_Click gives to later new maps.
            this.m_AutoEmbed = embed;
        }

        private void linkedAndEmbeddedToolStripMenuItem_Click(object sender, EventArgs e) { this.SetEmbed(0); }
        private void linkedToolStripMenuItem_Click(object sender, EventArgs e) { this.SetEmbed(1); }
        private void embeddedToolStripMenuItem_Click(object sender, EventArgs e) { this.SetEmbed(2); }

        // Blend tab: the blend image.
        private unsafe int BlendGetMap()
        {
            // Returns 1 once an image is set and 0 if the dialog is cancelled.
            this.openFileDialog3.InitialDirectory = this.m_pInitialDirectory;
            if (this.openFileDialog3.ShowDialog(this) != DialogResult.OK) return 0;
            Module1.MaterialSetBlendImage(this.m_pMaterial, this.openFileDialog3.FileName);
            // UseImage is written to the node here, and the checkbox is updated under m_bIgnore so
            // Flag does not store it a second time.
            Module1.MaterialSetFloat(this.m_pMaterial, "UseImage", 1f);
            this.m_bIgnore = 1;
            this.useImage.Checked = true;
            this.m_bIgnore = 0;
            this.ShowBlendImage();
            return 1;
        }

        private unsafe void ShowBlendImage()
        {
            // The old preview image is taken off the box and disposed before anything new is
            // loaded, so each call frees the last bitmap.
            string file = Module1.MaterialGetBlendImage(this.m_pMaterial);
            Image old = this.blendImage.Image;
            this.blendImage.Image = null;
            if (old != null) old.Dispose();
            // An empty name or a missing file leaves the box empty.
            if (file.Length == 0 || !File.Exists(file)) return;
            try
            {
                // The file image is copied into a new bitmap at the box's size and then disposed.
                // The box keeps only the copy, and the file itself is not held open.
                using (Image img = Image.FromFile(file))
                    this.blendImage.Image = new Bitmap(img, this.blendImage.Size);
            }
            catch (OutOfMemoryException)
            {
                // Not an image file: the box stays empty.
            }
        }

        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            // BlendEmbed is read from the node as 0, 1 or 2, and the matching item is checked. Any
            // other value leaves all three unchecked.
            int embed = (int)this.Get("BlendEmbed");
            this.blendLinkedAndEmbedded.Checked = embed == 0;
            this.blendLinked.Checked = embed == 1;
            this.blendEmbedded.Checked = embed == 2;
        }

        /// <summary>
        /// These items write BlendEmbed directly, with no m_bIgnore check and no preview refresh.
        /// </summary>
        private unsafe void blendLinkedAndEmbedded_Click(object sender, EventArgs e) { Module1.MaterialSetFloat(this.m_pMaterial, "BlendEmbed", 0f); }
        private unsafe void blendLinked_Click(object sender, EventArgs e) { Module1.MaterialSetFloat(this.m_pMaterial, "BlendEmbed", 1f); }
        private unsafe void blendEmbedded_Click(object sender, EventArgs e) { Module1.MaterialSetFloat(this.m_pMaterial, "BlendEmbed", 2f); }
    }
}
