/*
 * Shows and edits render flags and tessellation for the host document's selected objects, and
 * manages the decal list of a decal object. Reset has Module1.ReadObjectProps fill the native
 * record m_pInfo and then copies it into the status text, the check boxes, the tessellation box
 * and the decal list, all under m_bIgnore. Check box and tessellation edits are written to the
 * document only while m_bIgnore is zero. Decal menu commands call into Module1; after an add, move
 * or remove, they set m_nSelected and call Reset, which rebuilds the list and reselects that row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class tabObjectProps : System.Windows.Forms.UserControl
	{
	    /// <summary>
	    /// Host services pointer; the Document property builds a HostDocument from it on every
	    /// access.
	    /// </summary>
	    public unsafe CCPServices* m_pHost;
        public int m_bIgnore;
        /// <summary>
        /// Row that GetDecals reselects after rebuilding the list; -1 after a removal, so no row is
        /// selected.
        /// </summary>
        public int m_nSelected;
        public int m_nDecals;
        /// <summary>
        /// Native array handed to Module1.GetDecalList and replaced by the array it returns;
        /// Dispose frees it with Module1.free.
        /// </summary>
        public unsafe CArDecal** m_ppDecalList;
        /// <summary>
        /// Owned by this control: allocated in the constructor and deleted in Dispose.
        /// </summary>
        public unsafe CObjPropInfo* m_pInfo;

        public System.Windows.Forms.ListView listDecal;
        public System.Windows.Forms.Label Status;
        private System.Windows.Forms.Label labelDecal;
        private System.Windows.Forms.ContextMenuStrip decalMenu;
        private System.Windows.Forms.ToolStripMenuItem newDecalFlyout;
        private System.Windows.Forms.ToolStripMenuItem newDecal;
        private System.Windows.Forms.ToolStripMenuItem decalProperties;
        private System.Windows.Forms.ToolStripMenuItem decalEditPosition;
        private System.Windows.Forms.ToolStripMenuItem decalMoveUp;
        private System.Windows.Forms.ToolStripMenuItem decalMoveDown;
        private System.Windows.Forms.ToolStripMenuItem decalRemove;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox luminaireNoLighting;
        private System.Windows.Forms.CheckBox luminaireGlow;
        private System.Windows.Forms.CheckBox luminaireNoShadows;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem newCylindricalDecal;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown Tesselation;
        private System.Windows.Forms.CheckBox monteCarlo;
        private System.Windows.Forms.CheckBox ReverseNormals;
        private System.Windows.Forms.CheckBox Faceted;
        private System.Windows.Forms.CheckBox Alpha;
        private System.Windows.Forms.CheckBox Caustics;
        private System.Windows.Forms.CheckBox checkThin;
        private System.Windows.Forms.CheckBox DaylightPortal;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox Gather;
        private System.Windows.Forms.CheckBox NoTransparentAlpha;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kept between adds and passed by reference to Module1.AddDecal.
        /// </summary>
        private string decalPath;

		public unsafe tabObjectProps()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_ppDecalList = null;
			m_nDecals = 0;
			m_nSelected = 0;
			m_bIgnore = 0;
            // Module1.@new reserves 568 bytes for the record; Module1.delete in Dispose releases
            // the same block.
            CObjPropInfo* pNew = (CObjPropInfo*)Module1.@new(568);
			m_pInfo = pNew;
            // Replaces the designer's step of 0.1 with 0.5; the range stays 0.01 to 10.
            Tesselation.Increment = (decimal)0.5f;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Native memory is released only when disposing is true, in the same branch as the
                // managed components.
                Module1.delete(m_pInfo);
                m_pInfo = null;
                if (m_ppDecalList != null)
                    Module1.free(m_ppDecalList);
                m_ppDecalList = null;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tabObjectProps));
			this.listDecal = new System.Windows.Forms.ListView();
			this.decalMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newDecalFlyout = new System.Windows.Forms.ToolStripMenuItem();
			this.newDecal = new System.Windows.Forms.ToolStripMenuItem();
			this.newCylindricalDecal = new System.Windows.Forms.ToolStripMenuItem();
			this.decalProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.decalEditPosition = new System.Windows.Forms.ToolStripMenuItem();
			this.decalMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.decalMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.decalRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.Status = new System.Windows.Forms.Label();
			this.labelDecal = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.luminaireNoLighting = new System.Windows.Forms.CheckBox();
			this.luminaireGlow = new System.Windows.Forms.CheckBox();
			this.luminaireNoShadows = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.Tesselation = new System.Windows.Forms.NumericUpDown();
			this.Gather = new System.Windows.Forms.CheckBox();
			this.monteCarlo = new System.Windows.Forms.CheckBox();
			this.ReverseNormals = new System.Windows.Forms.CheckBox();
			this.Faceted = new System.Windows.Forms.CheckBox();
			this.Alpha = new System.Windows.Forms.CheckBox();
			this.Caustics = new System.Windows.Forms.CheckBox();
			this.checkThin = new System.Windows.Forms.CheckBox();
			this.DaylightPortal = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.NoTransparentAlpha = new System.Windows.Forms.CheckBox();
			this.decalMenu.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Tesselation)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// listDecal
			// 
			resources.ApplyResources(this.listDecal, "listDecal");
			this.listDecal.ContextMenuStrip = this.decalMenu;
			this.listDecal.HideSelection = false;
			this.listDecal.MultiSelect = false;
			this.listDecal.Name = "listDecal";
			this.listDecal.UseCompatibleStateImageBehavior = false;
			this.listDecal.View = System.Windows.Forms.View.Details;
			this.listDecal.SelectedIndexChanged += new System.EventHandler(this.listDecal_SelectedIndexChanged);
			// 
			// decalMenu
			// 
			this.decalMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newDecalFlyout,
            this.decalProperties,
            this.decalEditPosition,
            this.decalMoveUp,
            this.decalMoveDown,
            this.decalRemove});
			this.decalMenu.Name = "decalMenu";
			resources.ApplyResources(this.decalMenu, "decalMenu");
			// 
			// newDecalFlyout
			// 
			this.newDecalFlyout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newDecal,
            this.newCylindricalDecal});
			this.newDecalFlyout.Name = "newDecalFlyout";
			resources.ApplyResources(this.newDecalFlyout, "newDecalFlyout");
			// 
			// newDecal
			// 
			this.newDecal.Name = "newDecal";
			resources.ApplyResources(this.newDecal, "newDecal");
			this.newDecal.Click += new System.EventHandler(this.newDecal_Click);
			// 
			// newCylindricalDecal
			// 
			this.newCylindricalDecal.Name = "newCylindricalDecal";
			resources.ApplyResources(this.newCylindricalDecal, "newCylindricalDecal");
			this.newCylindricalDecal.Click += new System.EventHandler(this.newCylindricalDecal_Click);
			// 
			// decalProperties
			// 
			resources.ApplyResources(this.decalProperties, "decalProperties");
			this.decalProperties.Name = "decalProperties";
			this.decalProperties.Click += new System.EventHandler(this.decalProperties_Click);
			// 
			// decalEditPosition
			// 
			resources.ApplyResources(this.decalEditPosition, "decalEditPosition");
			this.decalEditPosition.Name = "decalEditPosition";
			this.decalEditPosition.Click += new System.EventHandler(this.decalEditPosition_Click);
			// 
			// decalMoveUp
			// 
			resources.ApplyResources(this.decalMoveUp, "decalMoveUp");
			this.decalMoveUp.Name = "decalMoveUp";
			this.decalMoveUp.Click += new System.EventHandler(this.decalMoveUp_Click);
			// 
			// decalMoveDown
			// 
			resources.ApplyResources(this.decalMoveDown, "decalMoveDown");
			this.decalMoveDown.Name = "decalMoveDown";
			this.decalMoveDown.Click += new System.EventHandler(this.decalMoveDown_Click);
			// 
			// decalRemove
			// 
			resources.ApplyResources(this.decalRemove, "decalRemove");
			this.decalRemove.Name = "decalRemove";
			this.decalRemove.Click += new System.EventHandler(this.decalRemove_Click);
			// 
			// Status
			// 
			resources.ApplyResources(this.Status, "Status");
			this.Status.Name = "Status";
			// 
			// labelDecal
			// 
			resources.ApplyResources(this.labelDecal, "labelDecal");
			this.labelDecal.ForeColor = System.Drawing.Color.Blue;
			this.labelDecal.Name = "labelDecal";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// luminaireNoLighting
			// 
			resources.ApplyResources(this.luminaireNoLighting, "luminaireNoLighting");
			this.luminaireNoLighting.Name = "luminaireNoLighting";
			this.luminaireNoLighting.UseVisualStyleBackColor = true;
			this.luminaireNoLighting.CheckedChanged += new System.EventHandler(this.luminaireNoLighting_CheckedChanged);
			// 
			// luminaireGlow
			// 
			resources.ApplyResources(this.luminaireGlow, "luminaireGlow");
			this.luminaireGlow.Name = "luminaireGlow";
			this.luminaireGlow.UseVisualStyleBackColor = true;
			this.luminaireGlow.CheckedChanged += new System.EventHandler(this.luminaireGlow_CheckedChanged);
			// 
			// luminaireNoShadows
			// 
			resources.ApplyResources(this.luminaireNoShadows, "luminaireNoShadows");
			this.luminaireNoShadows.Name = "luminaireNoShadows";
			this.luminaireNoShadows.UseVisualStyleBackColor = true;
			this.luminaireNoShadows.CheckedChanged += new System.EventHandler(this.luminaireNoShadows_CheckedChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.Tesselation);
			this.tabPage1.Controls.Add(this.NoTransparentAlpha);
			this.tabPage1.Controls.Add(this.Gather);
			this.tabPage1.Controls.Add(this.monteCarlo);
			this.tabPage1.Controls.Add(this.ReverseNormals);
			this.tabPage1.Controls.Add(this.Faceted);
			this.tabPage1.Controls.Add(this.Alpha);
			this.tabPage1.Controls.Add(this.Caustics);
			this.tabPage1.Controls.Add(this.checkThin);
			this.tabPage1.Controls.Add(this.DaylightPortal);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// Tesselation
			// 
			resources.ApplyResources(this.Tesselation, "Tesselation");
			this.Tesselation.DecimalPlaces = 2;
			this.Tesselation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.Tesselation.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.Tesselation.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.Tesselation.Name = "Tesselation";
			this.Tesselation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.Tesselation.ValueChanged += new System.EventHandler(this.Tesselation_ValueChanged);
			// 
			// Gather
			// 
			resources.ApplyResources(this.Gather, "Gather");
			this.Gather.Name = "Gather";
			this.Gather.UseVisualStyleBackColor = true;
			this.Gather.CheckedChanged += new System.EventHandler(this.Gather_CheckedChanged);
			// 
			// monteCarlo
			// 
			resources.ApplyResources(this.monteCarlo, "monteCarlo");
			this.monteCarlo.Name = "monteCarlo";
			this.monteCarlo.UseVisualStyleBackColor = true;
			this.monteCarlo.CheckedChanged += new System.EventHandler(this.monteCarlo_CheckedChanged);
			// 
			// ReverseNormals
			// 
			resources.ApplyResources(this.ReverseNormals, "ReverseNormals");
			this.ReverseNormals.Name = "ReverseNormals";
			this.ReverseNormals.UseVisualStyleBackColor = true;
			this.ReverseNormals.CheckedChanged += new System.EventHandler(this.ReverseNormals_CheckedChanged);
			// 
			// Faceted
			// 
			resources.ApplyResources(this.Faceted, "Faceted");
			this.Faceted.Name = "Faceted";
			this.Faceted.UseVisualStyleBackColor = true;
			this.Faceted.CheckedChanged += new System.EventHandler(this.Faceted_CheckedChanged);
			// 
			// Alpha
			// 
			resources.ApplyResources(this.Alpha, "Alpha");
			this.Alpha.Name = "Alpha";
			this.Alpha.UseVisualStyleBackColor = true;
			this.Alpha.CheckedChanged += new System.EventHandler(this.Alpha_CheckedChanged);
			// 
			// Caustics
			// 
			resources.ApplyResources(this.Caustics, "Caustics");
			this.Caustics.Name = "Caustics";
			this.Caustics.UseVisualStyleBackColor = true;
			this.Caustics.CheckedChanged += new System.EventHandler(this.Caustics_CheckedChanged);
			// 
			// checkThin
			// 
			resources.ApplyResources(this.checkThin, "checkThin");
			this.checkThin.Name = "checkThin";
			this.checkThin.UseVisualStyleBackColor = true;
			this.checkThin.CheckedChanged += new System.EventHandler(this.checkThin_CheckedChanged);
			// 
			// DaylightPortal
			// 
			resources.ApplyResources(this.DaylightPortal, "DaylightPortal");
			this.DaylightPortal.Name = "DaylightPortal";
			this.DaylightPortal.UseVisualStyleBackColor = true;
			this.DaylightPortal.CheckedChanged += new System.EventHandler(this.DaylightPortal_CheckedChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.luminaireNoLighting);
			this.tabPage2.Controls.Add(this.luminaireGlow);
			this.tabPage2.Controls.Add(this.luminaireNoShadows);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// NoTransparentAlpha
			// 
			resources.ApplyResources(this.NoTransparentAlpha, "NoTransparentAlpha");
			this.NoTransparentAlpha.Name = "NoTransparentAlpha";
			this.NoTransparentAlpha.UseVisualStyleBackColor = true;
			this.NoTransparentAlpha.CheckedChanged += new System.EventHandler(this.NoTransparentAlpha_CheckedChanged);
            // 
            // tabObjectProps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.Status);
			this.Controls.Add(this.listDecal);
			this.Controls.Add(this.labelDecal);
			this.Name = "tabObjectProps";
			this.Load += new System.EventHandler(this.tabObjectProps_Load);
			this.decalMenu.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Tesselation)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Puts every decal command in step with the selection, then limits moving. For example,
		/// with three rows and row 2 selected, Move Up stays enabled and Move Down is disabled.
		/// </summary>
		public void EnableDecalListMenuItems()
		{
			int bEnable;
			if (this.listDecal.SelectedIndices.Count > 0)
				bEnable = 1;
			else
				bEnable = 0;
			bool enable = (0 != bEnable);

			this.decalProperties.Enabled = enable;
			this.decalEditPosition.Enabled = enable;
			this.decalRemove.Enabled = enable;
			this.decalMoveUp.Enabled = enable;
			this.decalMoveDown.Enabled = enable;

			if (!enable)
				return;

			int idx = this.listDecal.SelectedIndices[0];
			this.decalMoveUp.Enabled = (idx > 0);
			this.decalMoveDown.Enabled = (idx < this.listDecal.Items.Count-1);
		}

		private void listDecal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableDecalListMenuItems();		
		}

		private void tabObjectProps_Load(object sender, System.EventArgs e)
		{
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);		
		}

		private unsafe HostDocument Document
		{
			get { return HostDocument.FromServices(m_pHost); }
		}

		// Shows the flags of the host's selected objects and the decals of the only selected one.
		public unsafe void Reset()
		{
			// Fills m_pInfo and returns the number of selected objects; this happens before
			// m_bIgnore is raised because it changes no control.
			int n = Module1.ReadObjectProps(Document, m_pInfo);
			m_bIgnore = 1;
			Status.Text = n == 0 ? "No Objects Selected" : n == 1 ? "1 Object Selected" : n + " Objects Selected";
			// With nothing selected, both tabs are disabled, so no flag can be set.
			tabControl1.Enabled = n > 0;
			ShowState(DaylightPortal, m_pInfo->m_nDaylightPortal);
			ShowState(checkThin, m_pInfo->m_nThin);
			ShowState(Caustics, m_pInfo->m_nCaustics);
			ShowState(Alpha, m_pInfo->m_nAlpha);
			ShowState(Faceted, m_pInfo->m_nFaceted);
			ShowState(ReverseNormals, m_pInfo->m_nReverseNormals);
			ShowState(Gather, m_pInfo->m_nGather);
			ShowState(monteCarlo, m_pInfo->m_nMonteCarlo);
			ShowState(NoTransparentAlpha, m_pInfo->m_nNoTransparentAlpha);
			ShowState(luminaireNoLighting, m_pInfo->m_nNoLighting);
			ShowState(luminaireGlow, m_pInfo->m_nGlow);
			ShowState(luminaireNoShadows, m_pInfo->m_nNoShadows);
			// Clamps to the control's range before assignment; a stored 25 shows as 10. Because
			// m_bIgnore is set, the clamped value is not written back.
			Tesselation.Value = Math.Max(Tesselation.Minimum, Math.Min(Tesselation.Maximum, (decimal)m_pInfo->m_Tesselation));
			GetDecals();
			m_bIgnore = 0;
		}

		/// <summary>
		/// A negative state shows as indeterminate. ThreeState is switched off for definite states,
		/// so user clicks alternate only between checked and unchecked.
		/// </summary>
		private static void ShowState(CheckBox box, int state)
		{
			box.ThreeState = state < 0;
			box.CheckState = state < 0 ? CheckState.Indeterminate : state != 0 ? CheckState.Checked : CheckState.Unchecked;
		}

		private unsafe void GetDecals()
		{
			// A null object hides the list and its label.
			HostObject obj = Module1.DecalObject(Document);
			labelDecal.Visible = listDecal.Visible = obj != null;
			// The single column is added on the first call only, so repeated Resets do not stack
			// columns.
			if (listDecal.Columns.Count == 0)
				listDecal.Columns.Add("Name", 400);
			// The previous array goes in and the returned array is stored; m_nDecals receives the
			// new row count.
			m_ppDecalList = Module1.GetDecalList(listDecal, obj, m_ppDecalList, out m_nDecals);
			// An index outside 0 to m_nDecals-1, such as -1 after a removal, leaves no row
			// selected.
			if (m_nSelected >= 0 && m_nSelected < m_nDecals)
				listDecal.Items[m_nSelected].Selected = true;
			EnableDecalListMenuItems();
		}

		// A flag the user changed goes to the selected objects.
		private unsafe void SetFlag(CheckBox box, HostObjectFlags flag)
		{
			// Ignored during Reset. The box, the flag and the flag's current state in m_pInfo are
			// passed to Module1.SetFlag.
			if (m_bIgnore == 0)
				Module1.SetFlag(Document, box, flag, Module1.ObjPropState(m_pInfo, flag));
		}

		private void luminaireNoLighting_CheckedChanged(object sender, EventArgs e) { SetFlag(luminaireNoLighting, HostObjectFlags.NoLighting); }
		private void luminaireGlow_CheckedChanged(object sender, EventArgs e) { SetFlag(luminaireGlow, HostObjectFlags.Glow); }
		private void luminaireNoShadows_CheckedChanged(object sender, EventArgs e) { SetFlag(luminaireNoShadows, HostObjectFlags.NoShadows); }
		private void Gather_CheckedChanged(object sender, EventArgs e) { SetFlag(Gather, HostObjectFlags.Gather); }
		private void monteCarlo_CheckedChanged(object sender, EventArgs e) { SetFlag(monteCarlo, HostObjectFlags.MonteCarlo); }
		private void ReverseNormals_CheckedChanged(object sender, EventArgs e) { SetFlag(ReverseNormals, HostObjectFlags.ReverseNormals); }
		private void Faceted_CheckedChanged(object sender, EventArgs e) { SetFlag(Faceted, HostObjectFlags.Faceted); }
		private void Alpha_CheckedChanged(object sender, EventArgs e) { SetFlag(Alpha, HostObjectFlags.Alpha); }
		private void Caustics_CheckedChanged(object sender, EventArgs e) { SetFlag(Caustics, HostObjectFlags.Caustics); }
		private void checkThin_CheckedChanged(object sender, EventArgs e) { SetFlag(checkThin, HostObjectFlags.Thin); }
		private void DaylightPortal_CheckedChanged(object sender, EventArgs e) { SetFlag(DaylightPortal, HostObjectFlags.DaylightPortal); }
		private void NoTransparentAlpha_CheckedChanged(object sender, EventArgs e) { SetFlag(NoTransparentAlpha, HostObjectFlags.NoTransparentAlpha); }

		private unsafe void Tesselation_ValueChanged(object sender, EventArgs e)
		{
			// Skips the change Reset makes when it loads the clamped value.
			if (m_bIgnore != 0)
				return;
			m_pInfo->m_Tesselation = (float)Tesselation.Value;
			Module1.WriteTesselation(Document, m_pInfo);
		}

		/// <summary>
		/// Used as a callback by Module1.AddDecal; it preselects pFileName and returns the chosen
		/// path, or null if the dialog is not confirmed with OK.
		/// </summary>
		private string GetDecalFile(string pFileName)
		{
			this.openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.FileName = pFileName;
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
				return this.openFileDialog1.FileName;
			return null;
		}

		private void AddDecal(int mode)
		{
			// A negative index means nothing was added; otherwise the new decal's row is selected
			// after Reset rebuilds the list.
			int index = Module1.AddDecal(Document, GetDecalFile, ref decalPath, mode);
			if (index < 0)
				return;
			m_nSelected = index;
			Reset();
		}

		/// <summary>
		/// Mode 0 comes from the plain new-decal item and mode 1 from the cylindrical one.
		/// </summary>
		private void newDecal_Click(object sender, EventArgs e) { AddDecal(0); }
		private void newCylindricalDecal_Click(object sender, EventArgs e) { AddDecal(1); }

		private unsafe void decalProperties_Click(object sender, EventArgs e)
		{
			// Remembers the selected row so the next Reset reselects it.
			if (listDecal.SelectedIndices.Count > 0)
				m_nSelected = listDecal.SelectedIndices[0];
			Module1.EditDecal(Document, listDecal, m_pHost);
		}

		/// <summary>
		/// No Reset follows, so the list and m_nSelected stay as they are.
		/// </summary>
		private void decalEditPosition_Click(object sender, EventArgs e) { Module1.PlaceDecal(Document, listDecal); }

		private void MoveSelectedDecal(int delta)
		{
			// The delta is -1 for up and 1 for down, and the returned index is the row's new
			// position; moving row 2 up selects row 1 after Reset.
			int index = Module1.MoveDecal(Document, listDecal, delta);
			if (index < 0)
				return;
			m_nSelected = index;
			Reset();
		}

		private void decalMoveUp_Click(object sender, EventArgs e) { MoveSelectedDecal(-1); }
		private void decalMoveDown_Click(object sender, EventArgs e) { MoveSelectedDecal(1); }

		private void decalRemove_Click(object sender, EventArgs e)
		{
			if (!Module1.RemoveDecal(Document, listDecal))
				return;
			m_nSelected = -1;
			Reset();
		}

    }
}
