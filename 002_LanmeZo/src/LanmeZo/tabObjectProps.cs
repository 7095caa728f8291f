/*
 * Panel with a status label, a decal list with a context menu, and two tabs of checkboxes plus a
 * tesselation spinner. The constructor builds the layout, zeroes the decal counters and allocates
 * a native block through Module1.@new, which ReleaseResources frees with Module1.delete when
 * Dispose runs with disposing true. Selection changes in the decal list call
 * EnableDecalListMenuItems, which keeps the context menu matched to the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class tabObjectProps : UserControl
	{
		public unsafe CCPServices* m_pHost;

		public int m_bIgnore;

		public int m_nSelected;

		public int m_nDecals;

		public unsafe CArDecal** m_ppDecalList;

		public unsafe CObjPropInfo* m_pInfo;

		private IContainer components;

		public ListView listDecal;

		public Label Status;

		private Label labelDecal;

		private ContextMenuStrip decalMenu;

		private ToolStripMenuItem newDecalFlyout;

		private ToolStripMenuItem newDecal;

		private ToolStripMenuItem decalProperties;

		private ToolStripMenuItem decalEditPosition;

		private ToolStripMenuItem decalMoveUp;

		private ToolStripMenuItem decalMoveDown;

		private ToolStripMenuItem decalRemove;

		private OpenFileDialog openFileDialog1;

		private CheckBox luminaireNoLighting;

		private CheckBox luminaireGlow;

		private CheckBox luminaireNoShadows;

		private Panel panel1;

		private ToolStripMenuItem newCylindricalDecal;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private Label label1;

		private NumericUpDown Tesselation;

		private CheckBox monteCarlo;

		private CheckBox ReverseNormals;

		private CheckBox Faceted;

		private CheckBox Alpha;

		private CheckBox Caustics;

		private CheckBox checkThin;

		private CheckBox DaylightPortal;

		private TabPage tabPage2;

		private CheckBox Gather;

		public unsafe tabObjectProps()
		{
			// If any step throws, flag stays false and the finally block disposes the half-built
			// control.
			bool flag = false;
			try
			{
				this.InitializeComponent();
				this.m_ppDecalList = null;
				this.m_nDecals = 0;
				this.m_nSelected = 0;
				this.m_bIgnore = 0;
				this.m_pInfo = (CObjPropInfo*)Module1.@new((ulong)0x234L);
				// A Decimal with value 5 and scale 1 is 0.5, and it replaces the 0.1 step set in
				// InitializeComponent.
				Decimal num = new Decimal(5, 0, 0, false, 1);
				this.Tesselation.Increment = num;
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

		private unsafe void ReleaseResources()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.delete((void*)this.m_pInfo);
		}

		/// <summary>
		/// Decal menu items other than New start disabled, and the tesselation spinner allows 0.01
		/// to 10 with two decimals, starting at 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.listDecal = new ListView();
			this.decalMenu = new ContextMenuStrip(this.components);
			this.newDecalFlyout = new ToolStripMenuItem();
			this.newDecal = new ToolStripMenuItem();
			this.newCylindricalDecal = new ToolStripMenuItem();
			this.decalProperties = new ToolStripMenuItem();
			this.decalEditPosition = new ToolStripMenuItem();
			this.decalMoveUp = new ToolStripMenuItem();
			this.decalMoveDown = new ToolStripMenuItem();
			this.decalRemove = new ToolStripMenuItem();
			this.Status = new Label();
			this.labelDecal = new Label();
			this.openFileDialog1 = new OpenFileDialog();
			this.luminaireNoLighting = new CheckBox();
			this.luminaireGlow = new CheckBox();
			this.luminaireNoShadows = new CheckBox();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.label1 = new Label();
			this.Tesselation = new NumericUpDown();
			this.monteCarlo = new CheckBox();
			this.ReverseNormals = new CheckBox();
			this.Faceted = new CheckBox();
			this.Alpha = new CheckBox();
			this.Caustics = new CheckBox();
			this.checkThin = new CheckBox();
			this.DaylightPortal = new CheckBox();
			this.Gather = new CheckBox();
			this.decalMenu.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((ISupportInitialize)this.Tesselation).BeginInit();
			base.SuspendLayout();
			this.listDecal.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.listDecal.ContextMenuStrip = this.decalMenu;
			this.listDecal.HideSelection = false;
			this.listDecal.Location = new Point(14, 54);
			this.listDecal.MultiSelect = false;
			this.listDecal.Name = "listDecal";
			this.listDecal.Size = new Size(294, 81);
			this.listDecal.TabIndex = 8;
			this.listDecal.UseCompatibleStateImageBehavior = false;
			this.listDecal.View = View.Details;
			this.listDecal.SelectedIndexChanged += new EventHandler(this.listDecal_SelectedIndexChanged);
			ToolStripItem[] array = new ToolStripItem[]
			{
				this.newDecalFlyout,
				this.decalProperties,
				this.decalEditPosition,
				this.decalMoveUp,
				this.decalMoveDown,
				this.decalRemove
			};
			this.decalMenu.Items.AddRange(array);
			this.decalMenu.Name = "decalMenu";
			this.decalMenu.Size = new Size(219, 136);
			ToolStripItem[] array2 = new ToolStripItem[]
			{
				this.newDecal,
				this.newCylindricalDecal
			};
			this.newDecalFlyout.DropDownItems.AddRange(array2);
			this.newDecalFlyout.Name = "newDecalFlyout";
			this.newDecalFlyout.Size = new Size(218, 22);
			this.newDecalFlyout.Text = "New";
			this.newDecal.Name = "newDecal";
			this.newDecal.Size = new Size(174, 22);
			this.newDecal.Text = "Planar Decal...";
			this.newDecal.Click += new EventHandler(this.newDecal_Click);
			this.newCylindricalDecal.Name = "newCylindricalDecal";
			this.newCylindricalDecal.Size = new Size(174, 22);
			this.newCylindricalDecal.Text = "Cylindrical Decal...";
			this.newCylindricalDecal.Click += new EventHandler(this.newCylindricalDecal_Click);
			this.decalProperties.Enabled = false;
			this.decalProperties.Name = "decalProperties";
			this.decalProperties.Size = new Size(218, 22);
			this.decalProperties.Text = "Properties...";
			this.decalProperties.Click += new EventHandler(this.decalProperties_Click);
			this.decalEditPosition.Enabled = false;
			this.decalEditPosition.Name = "decalEditPosition";
			this.decalEditPosition.Size = new Size(218, 22);
			this.decalEditPosition.Text = "Edit Position and Location <";
			this.decalEditPosition.Click += new EventHandler(this.decalEditPosition_Click);
			this.decalMoveUp.Enabled = false;
			this.decalMoveUp.Name = "decalMoveUp";
			this.decalMoveUp.Size = new Size(218, 22);
			this.decalMoveUp.Text = "Move Up";
			this.decalMoveUp.Click += new EventHandler(this.decalMoveUp_Click);
			this.decalMoveDown.Enabled = false;
			this.decalMoveDown.Name = "decalMoveDown";
			this.decalMoveDown.Size = new Size(218, 22);
			this.decalMoveDown.Text = "Move Down";
			this.decalMoveDown.Click += new EventHandler(this.decalMoveDown_Click);
			this.decalRemove.Enabled = false;
			this.decalRemove.Name = "decalRemove";
			this.decalRemove.Size = new Size(218, 22);
			this.decalRemove.Text = "Remove";
			this.decalRemove.Click += new EventHandler(this.decalRemove_Click);
			this.Status.AutoSize = true;
			this.Status.Location = new Point(14, 12);
			this.Status.Name = "Status";
			this.Status.Size = new Size(105, 13);
			this.Status.TabIndex = 4;
			this.Status.Text = "No Objects Selected";
			this.labelDecal.AutoSize = true;
			this.labelDecal.ForeColor = Color.Blue;
			this.labelDecal.Location = new Point(14, 38);
			this.labelDecal.Name = "labelDecal";
			this.labelDecal.Size = new Size(40, 13);
			this.labelDecal.TabIndex = 6;
			this.labelDecal.Text = "Decals";
			this.openFileDialog1.FileName = "openFileDialog1";
			this.luminaireNoLighting.AutoSize = true;
			this.luminaireNoLighting.Location = new Point(0, 51);
			this.luminaireNoLighting.Name = "luminaireNoLighting";
			this.luminaireNoLighting.Size = new Size(92, 17);
			this.luminaireNoLighting.TabIndex = 4;
			this.luminaireNoLighting.Text = "Dont Receive";
			this.luminaireNoLighting.UseVisualStyleBackColor = true;
			this.luminaireNoLighting.CheckedChanged += new EventHandler(this.luminaireNoLighting_CheckedChanged);
			this.luminaireGlow.AutoSize = true;
			this.luminaireGlow.Location = new Point(0, 6);
			this.luminaireGlow.Name = "luminaireGlow";
			this.luminaireGlow.Size = new Size(50, 17);
			this.luminaireGlow.TabIndex = 3;
			this.luminaireGlow.Text = "Glow";
			this.luminaireGlow.UseVisualStyleBackColor = true;
			this.luminaireGlow.CheckedChanged += new EventHandler(this.luminaireGlow_CheckedChanged);
			this.luminaireNoShadows.AutoSize = true;
			this.luminaireNoShadows.Location = new Point(0, 28);
			this.luminaireNoShadows.Name = "luminaireNoShadows";
			this.luminaireNoShadows.Size = new Size(91, 17);
			this.luminaireNoShadows.TabIndex = 2;
			this.luminaireNoShadows.Text = "Dont Shadow";
			this.luminaireNoShadows.UseVisualStyleBackColor = true;
			this.luminaireNoShadows.CheckedChanged += new EventHandler(this.luminaireNoShadows_CheckedChanged);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new Point(14, 141);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(294, 308);
			this.tabControl1.TabIndex = 9;
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.Tesselation);
			this.tabPage1.Controls.Add(this.Gather);
			this.tabPage1.Controls.Add(this.monteCarlo);
			this.tabPage1.Controls.Add(this.ReverseNormals);
			this.tabPage1.Controls.Add(this.Faceted);
			this.tabPage1.Controls.Add(this.Alpha);
			this.tabPage1.Controls.Add(this.Caustics);
			this.tabPage1.Controls.Add(this.checkThin);
			this.tabPage1.Controls.Add(this.DaylightPortal);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(286, 282);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Advanced";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage2.Controls.Add(this.luminaireNoLighting);
			this.tabPage2.Controls.Add(this.luminaireGlow);
			this.tabPage2.Controls.Add(this.luminaireNoShadows);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(286, 282);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Luminaire";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label1.Location = new Point(79, 194);
			this.label1.Name = "label1";
			this.label1.Size = new Size(135, 18);
			this.label1.TabIndex = 13;
			this.label1.Text = "Tesselation: ";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			this.Tesselation.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.Tesselation.DecimalPlaces = 2;
			Decimal num = new Decimal(new int[]
			{
				1,
				0,
				0,
				65536
			});
			this.Tesselation.Increment = num;
			this.Tesselation.Location = new Point(220, 195);
			Decimal maximum = new Decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.Tesselation.Maximum = maximum;
			Decimal minimum = new Decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.Tesselation.Minimum = minimum;
			this.Tesselation.Name = "Tesselation";
			this.Tesselation.Size = new Size(60, 20);
			this.Tesselation.TabIndex = 12;
			Decimal value = new Decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.Tesselation.Value = value;
			this.Tesselation.ValueChanged += new EventHandler(this.Tesselation_ValueChanged);
			this.monteCarlo.AutoSize = true;
			this.monteCarlo.Location = new Point(0, 142);
			this.monteCarlo.Name = "monteCarlo";
			this.monteCarlo.Size = new Size(139, 17);
			this.monteCarlo.TabIndex = 10;
			this.monteCarlo.Text = "Monte Carlo Reflections";
			this.monteCarlo.UseVisualStyleBackColor = true;
			this.monteCarlo.CheckedChanged += new EventHandler(this.monteCarlo_CheckedChanged);
			this.ReverseNormals.AutoSize = true;
			this.ReverseNormals.Location = new Point(0, 120);
			this.ReverseNormals.Name = "ReverseNormals";
			this.ReverseNormals.Size = new Size(107, 17);
			this.ReverseNormals.TabIndex = 11;
			this.ReverseNormals.Text = "Reverse Normals";
			this.ReverseNormals.UseVisualStyleBackColor = true;
			this.ReverseNormals.CheckedChanged += new EventHandler(this.ReverseNormals_CheckedChanged);
			this.Faceted.AutoSize = true;
			this.Faceted.Location = new Point(0, 97);
			this.Faceted.Name = "Faceted";
			this.Faceted.Size = new Size(65, 17);
			this.Faceted.TabIndex = 9;
			this.Faceted.Text = "Faceted";
			this.Faceted.UseVisualStyleBackColor = true;
			this.Faceted.CheckedChanged += new EventHandler(this.Faceted_CheckedChanged);
			this.Alpha.AutoSize = true;
			this.Alpha.Location = new Point(0, 74);
			this.Alpha.Name = "Alpha";
			this.Alpha.Size = new Size(95, 17);
			this.Alpha.TabIndex = 7;
			this.Alpha.Text = "Alpha Channel";
			this.Alpha.UseVisualStyleBackColor = true;
			this.Alpha.CheckedChanged += new EventHandler(this.Alpha_CheckedChanged);
			this.Caustics.AutoSize = true;
			this.Caustics.Location = new Point(0, 51);
			this.Caustics.Name = "Caustics";
			this.Caustics.Size = new Size(66, 17);
			this.Caustics.TabIndex = 8;
			this.Caustics.Text = "Caustics";
			this.Caustics.UseVisualStyleBackColor = true;
			this.Caustics.CheckedChanged += new EventHandler(this.Caustics_CheckedChanged);
			this.checkThin.AutoSize = true;
			this.checkThin.Location = new Point(0, 6);
			this.checkThin.Name = "checkThin";
			this.checkThin.Size = new Size(47, 17);
			this.checkThin.TabIndex = 5;
			this.checkThin.Text = "Thin";
			this.checkThin.UseVisualStyleBackColor = true;
			this.checkThin.CheckedChanged += new EventHandler(this.checkThin_CheckedChanged);
			this.DaylightPortal.AutoSize = true;
			this.DaylightPortal.Location = new Point(0, 28);
			this.DaylightPortal.Name = "DaylightPortal";
			this.DaylightPortal.Size = new Size(94, 17);
			this.DaylightPortal.TabIndex = 6;
			this.DaylightPortal.Text = "Daylight Portal";
			this.DaylightPortal.UseVisualStyleBackColor = true;
			this.DaylightPortal.CheckedChanged += new EventHandler(this.DaylightPortal_CheckedChanged);
			this.Gather.AutoSize = true;
			this.Gather.Location = new Point(0, 165);
			this.Gather.Name = "Gather";
			this.Gather.Size = new Size(58, 17);
			this.Gather.TabIndex = 10;
			this.Gather.Text = "Gather";
			this.Gather.UseVisualStyleBackColor = true;
			this.Gather.CheckedChanged += new EventHandler(this.Gather_CheckedChanged);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.Status);
			base.Controls.Add(this.listDecal);
			base.Controls.Add(this.labelDecal);
			base.Name = "tabObjectProps";
			base.Size = new Size(318, 452);
			this.decalMenu.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((ISupportInitialize)this.Tesselation).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public void EnableDecalListMenuItems()
		{
			// With 3 items and index 2 selected, Move Up is enabled and Move Down is not, since 2
			// < 2 fails.
			bool flag = this.listDecal.SelectedIndices.Count > 0;
			this.decalProperties.Enabled = flag;
			this.decalEditPosition.Enabled = flag;
			this.decalRemove.Enabled = flag;
			if (flag)
			{
				int num = this.listDecal.SelectedIndices[0];
				bool enabled = num > 0;
				this.decalMoveUp.Enabled = enabled;
				bool enabled2 = num < this.listDecal.Items.Count - 1;
				this.decalMoveDown.Enabled = enabled2;
			}
			else
			{
				this.decalMoveUp.Enabled = false;
				this.decalMoveDown.Enabled = false;
			}
		}

		/// <summary>
		/// Opens the image picker preset to pFileName and returns the chosen path, or null when the
		/// dialog is not confirmed.
		/// </summary>
		private string GetDecalFile(string pFileName)
		{
			this.openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.FileName = pFileName;
			string result;
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				result = this.openFileDialog1.FileName;
			}
			else
			{
				result = null;
			}
			return result;
		}

		private void listDecal_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.EnableDecalListMenuItems();
		}

		protected override void Dispose(bool disposing)
		{
			// The native block is freed only on the disposing path, and base.Dispose runs in
			// finally even if freeing throws.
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
	}
}
