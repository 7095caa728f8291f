/*
 * Shows the flags and decal list of whatever a native CObjPropDlg is on. Init stores that dialog
 * pointer and clears state, then Update copies the dialog's tri-state fields into the check boxes
 * and rebuilds the decal list through Module1. A check box change goes through SetFlag to Module1
 * with the address of the matching native state field, unless m_bIgnore is 1 while Update writes
 * the controls. Context menu commands call Module1 decal functions and call Update again when they
 * report success. Init must run before Update or any handler, since all of them dereference
 * m_pObjPropDlg.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LanmeZo
{
	/// <summary>
	/// Summary description for ObjPropForm.
	/// </summary>
	public partial class ObjPropForm : UserControl
	{	
		public unsafe CObjPropDlg* m_pObjPropDlg;      // Pointer to C++ CObjPropDlg object
		
		// Decals list
		public unsafe CArDecal** m_ppDecalList;
		public int m_nDecals;
		public Label Status;
		private CheckBox checkThin;
        private Label labelDecal;
        public ListView listDecal;
		private OpenFileDialog openFileDialog1;
		private ContextMenuStrip decalMenu;
		private ToolStripMenuItem newDecalFlyout;
		private ToolStripMenuItem decalProperties;
		private ToolStripMenuItem decalMoveUp;
		private ToolStripMenuItem decalMoveDown;
		private ToolStripMenuItem decalRemove;
		private ToolStripMenuItem newDecal;
		private ToolStripMenuItem decalEditPosition;
		private System.Windows.Forms.Panel panelAdvanced;
		private CheckBox DaylightPortal;
		private Label AdvancedLabel;
		private CheckBox Caustics;
		private CheckBox Alpha;
		private CheckBox Faceted;
		/// <summary>
		/// Update sets this to 1 while it writes control states, so the CheckedChanged handlers it
		/// triggers do not send those values back to the objects.
		/// </summary>
		public int m_bIgnore;										// Don't acknowledge events

		private System.ComponentModel.IContainer components;


		public unsafe ObjPropForm()
		{
		   InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Status = new System.Windows.Forms.Label();
			this.checkThin = new System.Windows.Forms.CheckBox();
			this.labelDecal = new System.Windows.Forms.Label();
			this.listDecal = new System.Windows.Forms.ListView();
			this.decalMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newDecalFlyout = new System.Windows.Forms.ToolStripMenuItem();
			this.newDecal = new System.Windows.Forms.ToolStripMenuItem();
			this.decalProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.decalEditPosition = new System.Windows.Forms.ToolStripMenuItem();
			this.decalMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.decalMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.decalRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panelAdvanced = new System.Windows.Forms.Panel();
			this.Alpha = new System.Windows.Forms.CheckBox();
			this.Caustics = new System.Windows.Forms.CheckBox();
			this.DaylightPortal = new System.Windows.Forms.CheckBox();
			this.AdvancedLabel = new System.Windows.Forms.Label();
			this.Faceted = new System.Windows.Forms.CheckBox();
			this.decalMenu.SuspendLayout();
			this.panelAdvanced.SuspendLayout();
			this.SuspendLayout();
			// 
			// Status
			// 
			this.Status.AutoSize = true;
			this.Status.Location = new System.Drawing.Point(3, 10);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(105, 13);
			this.Status.TabIndex = 0;
			this.Status.Text = "No Objects Selected";
			// 
			// checkThin
			// 
			this.checkThin.AutoSize = true;
			this.checkThin.Location = new System.Drawing.Point(3, 3);
			this.checkThin.Name = "checkThin";
			this.checkThin.Size = new System.Drawing.Size(47, 17);
			this.checkThin.TabIndex = 0;
			this.checkThin.Text = "Thin";
			this.checkThin.UseVisualStyleBackColor = true;
			this.checkThin.CheckedChanged += new System.EventHandler(this.checkThin_CheckedChanged);
			// 
			// labelDecal
			// 
			this.labelDecal.AutoSize = true;
			this.labelDecal.ForeColor = System.Drawing.Color.Blue;
			this.labelDecal.Location = new System.Drawing.Point(1, 49);
			this.labelDecal.Name = "labelDecal";
			this.labelDecal.Size = new System.Drawing.Size(40, 13);
			this.labelDecal.TabIndex = 2;
			this.labelDecal.Text = "Decals";
			// 
			// listDecal
			// 
			this.listDecal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.listDecal.ContextMenuStrip = this.decalMenu;
			this.listDecal.HideSelection = false;
			this.listDecal.Location = new System.Drawing.Point(1, 65);
			this.listDecal.MultiSelect = false;
			this.listDecal.Name = "listDecal";
			this.listDecal.Size = new System.Drawing.Size(294, 116);
			this.listDecal.TabIndex = 3;
			this.listDecal.UseCompatibleStateImageBehavior = false;
			this.listDecal.View = System.Windows.Forms.View.Details;
			this.listDecal.SelectedIndexChanged += new System.EventHandler(this.listDecal_SelectedIndexChanged);
			this.listDecal.DoubleClick += new System.EventHandler(this.decalProperties_Click);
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
			this.decalMenu.Size = new System.Drawing.Size(219, 136);
			this.decalMenu.Opening += new System.ComponentModel.CancelEventHandler(this.decalMenu_Opening);
			// 
			// newDecalFlyout
			// 
			this.newDecalFlyout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newDecal});
			this.newDecalFlyout.Name = "newDecalFlyout";
			this.newDecalFlyout.Size = new System.Drawing.Size(218, 22);
			this.newDecalFlyout.Text = "New";
			// 
			// newDecal
			// 
			this.newDecal.Name = "newDecal";
			this.newDecal.Size = new System.Drawing.Size(156, 22);
			this.newDecal.Text = "Planar Decal...";
			this.newDecal.Click += new System.EventHandler(this.newDecal_Click);
			// 
			// decalProperties
			// 
			this.decalProperties.Enabled = false;
			this.decalProperties.Name = "decalProperties";
			this.decalProperties.Size = new System.Drawing.Size(218, 22);
			this.decalProperties.Text = "Properties...";
			this.decalProperties.Click += new System.EventHandler(this.decalProperties_Click);
			// 
			// decalEditPosition
			// 
			this.decalEditPosition.Enabled = false;
			this.decalEditPosition.Name = "decalEditPosition";
			this.decalEditPosition.Size = new System.Drawing.Size(218, 22);
			this.decalEditPosition.Text = "Edit Position and Location <";
			this.decalEditPosition.Click += new System.EventHandler(this.decalEditPosition_Click);
			// 
			// decalMoveUp
			// 
			this.decalMoveUp.Enabled = false;
			this.decalMoveUp.Name = "decalMoveUp";
			this.decalMoveUp.Size = new System.Drawing.Size(218, 22);
			this.decalMoveUp.Text = "Move Up";
			this.decalMoveUp.Click += new System.EventHandler(this.decalMoveUp_Click);
			// 
			// decalMoveDown
			// 
			this.decalMoveDown.Enabled = false;
			this.decalMoveDown.Name = "decalMoveDown";
			this.decalMoveDown.Size = new System.Drawing.Size(218, 22);
			this.decalMoveDown.Text = "Move Down";
			this.decalMoveDown.Click += new System.EventHandler(this.decalMoveDown_Click);
			// 
			// decalRemove
			// 
			this.decalRemove.Enabled = false;
			this.decalRemove.Name = "decalRemove";
			this.decalRemove.Size = new System.Drawing.Size(218, 22);
			this.decalRemove.Text = "Remove...";
			this.decalRemove.Click += new System.EventHandler(this.decalRemove_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// panelAdvanced
			// 
			this.panelAdvanced.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panelAdvanced.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelAdvanced.Controls.Add(this.Faceted);
			this.panelAdvanced.Controls.Add(this.Alpha);
			this.panelAdvanced.Controls.Add(this.Caustics);
			this.panelAdvanced.Controls.Add(this.checkThin);
			this.panelAdvanced.Controls.Add(this.DaylightPortal);
			this.panelAdvanced.Location = new System.Drawing.Point(1, 213);
			this.panelAdvanced.Name = "panelAdvanced";
			this.panelAdvanced.Size = new System.Drawing.Size(292, 118);
			this.panelAdvanced.TabIndex = 1;
			// 
			// Alpha
			// 
			this.Alpha.AutoSize = true;
			this.Alpha.Location = new System.Drawing.Point(3, 71);
			this.Alpha.Name = "Alpha";
			this.Alpha.Size = new System.Drawing.Size(95, 17);
			this.Alpha.TabIndex = 1;
			this.Alpha.Text = "Alpha Channel";
			this.Alpha.UseVisualStyleBackColor = true;
			this.Alpha.CheckedChanged += new System.EventHandler(this.Alpha_CheckedChanged);
			// 
			// Caustics
			// 
			this.Caustics.AutoSize = true;
			this.Caustics.Location = new System.Drawing.Point(3, 48);
			this.Caustics.Name = "Caustics";
			this.Caustics.Size = new System.Drawing.Size(66, 17);
			this.Caustics.TabIndex = 1;
			this.Caustics.Text = "Caustics";
			this.Caustics.UseVisualStyleBackColor = true;
			this.Caustics.CheckedChanged += new System.EventHandler(this.Caustics_CheckedChanged);
			// 
			// DaylightPortal
			// 
			this.DaylightPortal.AutoSize = true;
			this.DaylightPortal.Location = new System.Drawing.Point(3, 25);
			this.DaylightPortal.Name = "DaylightPortal";
			this.DaylightPortal.Size = new System.Drawing.Size(94, 17);
			this.DaylightPortal.TabIndex = 0;
			this.DaylightPortal.Text = "Daylight Portal";
			this.DaylightPortal.UseVisualStyleBackColor = true;
			this.DaylightPortal.CheckedChanged += new System.EventHandler(this.DaylightPortal_CheckedChanged);
			// 
			// AdvancedLabel
			// 
			this.AdvancedLabel.AutoSize = true;
			this.AdvancedLabel.ForeColor = System.Drawing.Color.Blue;
			this.AdvancedLabel.Location = new System.Drawing.Point(1, 195);
			this.AdvancedLabel.Name = "AdvancedLabel";
			this.AdvancedLabel.Size = new System.Drawing.Size(106, 13);
			this.AdvancedLabel.TabIndex = 2;
			this.AdvancedLabel.Text = "Advanced Properties";
			// 
			// Faceted
			// 
			this.Faceted.AutoSize = true;
			this.Faceted.Location = new System.Drawing.Point(3, 94);
			this.Faceted.Name = "Faceted";
			this.Faceted.Size = new System.Drawing.Size(65, 17);
			this.Faceted.TabIndex = 1;
			this.Faceted.Text = "Faceted";
			this.Faceted.UseVisualStyleBackColor = true;
			this.Faceted.CheckedChanged += new System.EventHandler(this.Faceted_CheckedChanged);
			// 
			// ObjPropForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.listDecal);
			this.Controls.Add(this.AdvancedLabel);
			this.Controls.Add(this.Status);
			this.Controls.Add(this.labelDecal);
			this.Controls.Add(this.panelAdvanced);
			this.Name = "ObjPropForm";
			this.Size = new System.Drawing.Size(298, 378);
			this.decalMenu.ResumeLayout(false);
			this.panelAdvanced.ResumeLayout(false);
			this.panelAdvanced.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		public unsafe void Init( CObjPropDlg *pObjPropDlg )
		{
		    // Init member vars
		    m_ppDecalList = null;
		    m_nDecals = 0;
		    m_pObjPropDlg = pObjPropDlg;
		    // Starting at 0 means the first Update hides the advanced panel and the decal list,
		    // and GetDecals passes a null object.
		    m_pObjPropDlg->m_bOnObject = 0;
		    m_bIgnore = 0;
		   
		    // Update controls
		    Update();
		}
		
		/// <summary>
		/// Declared without new, this hides Control.Update. A call made through a Control reference
		/// runs the base repaint instead of this refresh.
		/// </summary>
		public unsafe void Update()
		{
		    // Show controls
		    m_bIgnore = 1;
			// The flags show for any nonzero m_bOnObject, but decals only when it is exactly 1.
			// For example, a value of 2 shows the check boxes and hides the list.
			panelAdvanced.Visible = m_pObjPropDlg->m_bOnObject != 0;
			AdvancedLabel.Visible = m_pObjPropDlg->m_bOnObject != 0;

			labelDecal.Visible = m_pObjPropDlg->m_bOnObject == 1;
		    listDecal.Visible = m_pObjPropDlg->m_bOnObject == 1;
		    // The column is added on the first Update only, and later refreshes reuse it.
		    if (listDecal.Columns.Count == 0)
		        listDecal.Columns.Add("Name", 400);

		    // Get decals
		    GetDecals();

		    // Set bools
						
			if(m_pObjPropDlg->m_nDaylightPortalState == 2)
			    DaylightPortal.CheckState = CheckState.Indeterminate;

			else
			    DaylightPortal.Checked = m_pObjPropDlg->m_nDaylightPortalState != 0;

			// Each state is tri-state: 2 maps to Indeterminate, any other nonzero value to
			// checked, and 0 to unchecked.
			if (m_pObjPropDlg->m_nThinState == 2)
			    checkThin.CheckState = CheckState.Indeterminate;

			else
			    checkThin.Checked =  m_pObjPropDlg->m_nThinState != 0;
			    
			if (m_pObjPropDlg->m_nCausticsState == 2)
			    Caustics.CheckState = CheckState.Indeterminate;
			
			else
			    Caustics.Checked = m_pObjPropDlg->m_nCausticsState != 0;

			if (m_pObjPropDlg->m_nAlphaState == 2)
			    Alpha.CheckState = CheckState.Indeterminate;
			
			else
			    Alpha.Checked = m_pObjPropDlg->m_nAlphaState != 0;
			    
			if (m_pObjPropDlg->m_nFacetedState == 2)
			    Faceted.CheckState = CheckState.Indeterminate;

			else
				Faceted.Checked = m_pObjPropDlg->m_nFacetedState != 0;
		    
		    m_bIgnore = 0;
		}
		
		/// <summary>
		/// Returns the chosen path, or null if the user cancels. pFileName pre-fills the name box.
		/// Module1.AddDecal receives this method as a callback.
		/// </summary>
		public string GetDecalFile( string pFileName )
		{
		    // Get an image
		    openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
		    openFileDialog1.FilterIndex = 1;
		    openFileDialog1.RestoreDirectory = true;
		    openFileDialog1.FileName = pFileName;
		           
		    if ( openFileDialog1.ShowDialog() == DialogResult.OK )
		        return openFileDialog1.FileName;
		    else
		        return null;            
		}
		
		
		private void listDecal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    bool bEnable = listDecal.SelectedIndices.Count > 0;
		    decalProperties.Enabled = bEnable;
		    decalEditPosition.Enabled = bEnable;
		    decalRemove.Enabled = bEnable;
		    decalMoveUp.Enabled = bEnable;
		    decalMoveDown.Enabled = bEnable;

		    if ( !bEnable )
				return;

		    // MultiSelect is off, so index 0 is the only selection. With 3 items, selecting index
		    // 2 enables Move Up and disables Move Down.
		    int nSelected = listDecal.SelectedIndices[0];

		    decalMoveUp.Enabled = nSelected > 0;
		    decalMoveDown.Enabled = nSelected < listDecal.Items.Count - 1;
		}
		private unsafe HostDocument Document
		{
		    // Resolved from the native dialog pointer on every access, never cached.
		    get { return Module1.HostOf(m_pObjPropDlg); }
		}

		// The decals of the object the dialog is on.
		private unsafe void GetDecals()
		{
		    HostObject obj = m_pObjPropDlg->m_bOnObject == 1 ? Module1.DecalObject(Document) : null;
		    // The previous list goes in and the rebuilt one comes back, with its count written to
		    // m_nDecals.
		    m_ppDecalList = Module1.GetDecalList(listDecal, obj, m_ppDecalList, out m_nDecals);
		}

		// A flag the user changed goes to the selected objects.
		private unsafe void SetFlag(CheckBox box, HostObjectFlags flag, int* state)
		{
		    // The state pointer lets Module1 work with the native field behind this box.
		    if (m_bIgnore == 0)
		        Module1.SetFlag(Document, box, flag, state);
		}

		private unsafe void checkThin_CheckedChanged(object sender, System.EventArgs e)
		{
		    SetFlag(checkThin, HostObjectFlags.Thin, &m_pObjPropDlg->m_nThinState);
		}

		private unsafe void DaylightPortal_CheckedChanged(object sender, System.EventArgs e)
		{
		    SetFlag(DaylightPortal, HostObjectFlags.DaylightPortal, &m_pObjPropDlg->m_nDaylightPortalState);
		}

		private unsafe void Caustics_CheckedChanged(object sender, System.EventArgs e)
		{
		    SetFlag(Caustics, HostObjectFlags.Caustics, &m_pObjPropDlg->m_nCausticsState);
		}

		private unsafe void Alpha_CheckedChanged(object sender, System.EventArgs e)
		{
		    SetFlag(Alpha, HostObjectFlags.Alpha, &m_pObjPropDlg->m_nAlphaState);
		}

		private unsafe void Faceted_CheckedChanged(object sender, System.EventArgs e)
		{
		    SetFlag(Faceted, HostObjectFlags.Faceted, &m_pObjPropDlg->m_nFacetedState);
		}

		private void newDecal_Click(object sender, System.EventArgs e)
		{
		    string path = "";
		    // path starts empty and is passed by reference. The panel refreshes only when the
		    // result is 0 or greater.
		    if (Module1.AddDecal(Document, GetDecalFile, ref path, 0) >= 0)
		        Update();
		}

		/// <summary>
		/// The list's double-click is also wired here.
		/// </summary>
		private unsafe void decalProperties_Click(object sender, System.EventArgs e)
		{
		    Module1.EditDecal(Document, listDecal, null);
		}

		private void decalEditPosition_Click(object sender, System.EventArgs e)
		{
		    Module1.PlaceDecal(Document, listDecal);
		}

		private void MoveSelectedDecal(int delta)
		{
		    int index = Module1.MoveDecal(Document, listDecal, delta);
		    // A negative index means nothing moved, so no refresh happens.
		    if (index < 0)
		        return;
		    Update();
		    // Update rebuilds the list and drops the selection. Reselecting the moved decal's new
		    // index keeps it highlighted and re-runs listDecal_SelectedIndexChanged to set the
		    // menu items.
		    listDecal.Items[index].Selected = true;
		}

		private void decalMoveUp_Click(object sender, System.EventArgs e)
		{
		    MoveSelectedDecal(-1);
		}

		private void decalMoveDown_Click(object sender, System.EventArgs e)
		{
		    MoveSelectedDecal(1);
		}

		private void decalRemove_Click(object sender, System.EventArgs e)
		{
		    // Refreshes only when RemoveDecal reports true.
		    if (Module1.RemoveDecal(Document, listDecal))
		        Update();
		}

		private void decalMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}
    }
}
