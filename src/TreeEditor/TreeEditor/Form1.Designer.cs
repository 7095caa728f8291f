using System;
using System.Windows.Forms;

namespace TreeEditor
{
	public partial class Form1
	{
		private System.ComponentModel.IContainer components = null;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem, saveToolStripMenuItem, saveAsToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem, restoreDefaultView, showLeaves;
		private Panel glView;
		private TabControl tabControl1;
		private TabPage tabStandard, tabConifer, tabBroadleaf, tabTrunk, tabFoliage, tabPalm, tabGroundcover;
		private Timer timer1;
		private TrackBar stdAngle, stdBending, stdHorizontal, stdFullness, stdCrookedness, stdFirstBranch, stdTaper, stdSpacing, stdThickness, stdScale, stdBranchLength, stdLength, stdAge;
		private Label stdAngleVal, stdBendingVal, stdHorizontalVal, stdFullnessVal, stdCrookednessVal, stdFirstBranchVal, stdTaperVal, stdSpacingVal, stdThicknessVal, stdScaleVal, stdBranchLengthVal, stdLengthVal, stdAgeVal;
		private TrackBar conBending, conHorizontal, conAngle, conBranchLength, conTaper, conSpacing, conScale, conLength, conThickness, conFirstBranch, conCrookedness, conSubBending, conSubHorizontal, conSubSpacing, conAge;
		private Label conBendingVal, conHorizontalVal, conAngleVal, conBranchLengthVal, conTaperVal, conSpacingVal, conScaleVal, conLengthVal, conThicknessVal, conFirstBranchVal, conCrookednessVal, conSubBendingVal, conSubHorizontalVal, conSubSpacingVal, conAgeVal;
		private TrackBar broadBending, broadAngle, broadHorizontal, broadFirstBranch, broadCrookedness, broadThickness, broadBranchLength, broadSpacing, broadLength, broadScale, broadAge;
		private Label broadBendingVal, broadAngleVal, broadHorizontalVal, broadFirstBranchVal, broadCrookednessVal, broadThicknessVal, broadBranchLengthVal, broadSpacingVal, broadLengthVal, broadScaleVal, broadAgeVal;
		private TrackBar trunkBending, trunkHorizontal, trunkAngle, trunkHeight, trunkSpread;
		private Label trunkBendingVal, trunkHorizontalVal, trunkAngleVal, trunkHeightVal, trunkSpreadVal;
		private TrackBar palmAge, palmScale, palmLength, palmThickness, palmBranchLength, palmBending, palmHorizontal, palmAngle, Neatness, groundcoverHorz;
		private Label palmAgeVal, palmScaleVal, palmLengthVal, palmThicknessVal, palmBranchLengthVal, palmBendingVal, palmHorizontalVal, palmAngleVal;
		private NumericUpDown trunkNumTrunks, trunkRoots, foliageLeafWidth, foliageLeafSpacing, foliageLeafBuds, foliageLeafPerBud, palmLeafLength, frondsM, frondsN, palmLeafSpacing, Density;
		private CheckBox FlatBranches, Leaves, palmFanCheck;
		private ComboBox foliageOrientation;
		private PictureBox foliageLeaf;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			timer1 = new Timer(components) { Interval = 200 };
			timer1.Tick += timer1_Tick;

			saveToolStripMenuItem = new ToolStripMenuItem("&Save", null, saveToolStripMenuItem_Click) { ShortcutKeys = Keys.Control | Keys.S };
			saveAsToolStripMenuItem = new ToolStripMenuItem("Save &As...", null, saveAsToolStripMenuItem_Click);
			fileToolStripMenuItem = new ToolStripMenuItem("&File", null, saveToolStripMenuItem, saveAsToolStripMenuItem);
			restoreDefaultView = new ToolStripMenuItem("&Restore Default View", null, restoreDefaultView_Click);
			showLeaves = new ToolStripMenuItem("Show &Leaves", null, showLeaves_Click) { Checked = true };
			viewToolStripMenuItem = new ToolStripMenuItem("&View", null, restoreDefaultView, showLeaves);
			menuStrip1 = new MenuStrip();
			menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, viewToolStripMenuItem });

			tabControl1 = new TabControl { Location = new System.Drawing.Point(536, 28), Size = new System.Drawing.Size(440, 580), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right };
			tabStandard = Page("Standard");
			stdAngle = Slider(tabStandard, "Angle", 0, 90, stdAngle_Scroll, out stdAngleVal);
			stdBending = Slider(tabStandard, "Bending", 0, 100, stdBending_Scroll, out stdBendingVal);
			stdHorizontal = Slider(tabStandard, "Horizontal", 0, 100, stdHorizontal_Scroll, out stdHorizontalVal);
			stdFullness = Slider(tabStandard, "Fullness", 0, 100, stdFullness_Scroll, out stdFullnessVal);
			stdCrookedness = Slider(tabStandard, "Crookedness", 0, 100, stdCrookedness_Scroll, out stdCrookednessVal);
			stdFirstBranch = Slider(tabStandard, "First branch", 0, 90, stdFirstBranch_Scroll, out stdFirstBranchVal);
			stdTaper = Slider(tabStandard, "Taper", 0, 100, stdTaper_Scroll, out stdTaperVal);
			stdSpacing = Slider(tabStandard, "Spacing", 5, 100, stdSpacing_Scroll, out stdSpacingVal);
			stdThickness = Slider(tabStandard, "Thickness", 10, 100, stdThickness_Scroll, out stdThicknessVal);
			stdScale = Slider(tabStandard, "Scale", 10, 200, stdScale_Scroll, out stdScaleVal);
			stdBranchLength = Slider(tabStandard, "Branch length", 10, 100, stdBranchLength_Scroll, out stdBranchLengthVal);
			stdLength = Slider(tabStandard, "Length", 10, 100, stdLength_Scroll, out stdLengthVal);
			stdAge = Slider(tabStandard, "Age", 1, 50, stdAge_Scroll, out stdAgeVal);
			FlatBranches = Check(tabStandard, "Flat branches", false, FlatBranches_CheckedChanged);

			tabConifer = Page("Conifer");
			conAngle = Slider(tabConifer, "Angle", 0, 120, conAngle_Scroll, out conAngleVal);
			conBending = Slider(tabConifer, "Bending", 0, 100, conBending_Scroll, out conBendingVal);
			conHorizontal = Slider(tabConifer, "Horizontal", 0, 100, conHorizontal_Scroll, out conHorizontalVal);
			conCrookedness = Slider(tabConifer, "Crookedness", 0, 100, conCrookedness_Scroll, out conCrookednessVal);
			conFirstBranch = Slider(tabConifer, "First branch", 0, 90, conFirstBranch_Scroll, out conFirstBranchVal);
			conTaper = Slider(tabConifer, "Taper", 0, 100, conTaper_Scroll, out conTaperVal);
			conSpacing = Slider(tabConifer, "Spacing", 5, 100, conSpacing_Scroll, out conSpacingVal);
			conThickness = Slider(tabConifer, "Thickness", 10, 100, conThickness_Scroll, out conThicknessVal);
			conScale = Slider(tabConifer, "Scale", 10, 200, conScale_Scroll, out conScaleVal);
			conBranchLength = Slider(tabConifer, "Branch length", 10, 100, conBranchLength_Scroll, out conBranchLengthVal);
			conLength = Slider(tabConifer, "Length", 10, 100, conLength_Scroll, out conLengthVal);
			conSubBending = Slider(tabConifer, "Stem bending", 0, 100, conSubBending_Scroll, out conSubBendingVal);
			conSubHorizontal = Slider(tabConifer, "Stem horizontal", 0, 100, conSubHorizontal_Scroll, out conSubHorizontalVal);
			conSubSpacing = Slider(tabConifer, "Stem spacing", 5, 100, conSubSpacing_Scroll, out conSubSpacingVal);
			conAge = Slider(tabConifer, "Age", 1, 50, conAge_Scroll, out conAgeVal);

			tabBroadleaf = Page("Broadleaf");
			broadAngle = Slider(tabBroadleaf, "Angle", 0, 90, broadAngle_Scroll, out broadAngleVal);
			broadBending = Slider(tabBroadleaf, "Bending", 0, 100, broadBending_Scroll, out broadBendingVal);
			broadHorizontal = Slider(tabBroadleaf, "Horizontal", 0, 100, broadHorizontal_Scroll, out broadHorizontalVal);
			broadCrookedness = Slider(tabBroadleaf, "Crookedness", 0, 100, broadCrookedness_Scroll, out broadCrookednessVal);
			broadFirstBranch = Slider(tabBroadleaf, "First branch", 0, 90, broadFirstBranch_Scroll, out broadFirstBranchVal);
			broadSpacing = Slider(tabBroadleaf, "Spacing", 5, 100, broadSpacing_Scroll, out broadSpacingVal);
			broadThickness = Slider(tabBroadleaf, "Thickness", 10, 100, broadThickness_Scroll, out broadThicknessVal);
			broadScale = Slider(tabBroadleaf, "Scale", 10, 200, broadScale_Scroll, out broadScaleVal);
			broadBranchLength = Slider(tabBroadleaf, "Branch length", 10, 100, broadBranchLength_Scroll, out broadBranchLengthVal);
			broadLength = Slider(tabBroadleaf, "Length", 10, 100, broadLength_Scroll, out broadLengthVal);
			broadAge = Slider(tabBroadleaf, "Age", 1, 50, broadAge_Scroll, out broadAgeVal);

			tabTrunk = Page("Trunk");
			trunkNumTrunks = Number(tabTrunk, "Trunks", 1, 8, trunkNumTrunks_ValueChanged);
			trunkAngle = Slider(tabTrunk, "Angle", 0, 60, trunkAngle_Scroll, out trunkAngleVal);
			trunkHeight = Slider(tabTrunk, "Height", 0, 100, trunkHeight_Scroll, out trunkHeightVal);
			trunkBending = Slider(tabTrunk, "Bending", 0, 100, trunkBending_Scroll, out trunkBendingVal);
			trunkHorizontal = Slider(tabTrunk, "Horizontal", 0, 100, trunkHorizontal_Scroll, out trunkHorizontalVal);
			trunkSpread = Slider(tabTrunk, "Spread", 0, 100, trunkSpread_Scroll, out trunkSpreadVal);
			trunkRoots = Number(tabTrunk, "Roots", 0, 12, trunkRoots_ValueChanged);

			tabFoliage = Page("Foliage");
			Leaves = Check(tabFoliage, "Leaves", true, Leaves_CheckedChanged);
			foliageLeafWidth = Number(tabFoliage, "Leaf width (mm)", 10, 2000, foliageLeafWidth_ValueChanged);
			foliageLeafSpacing = Number(tabFoliage, "Leaf spacing (mm)", 10, 2000, foliageLeafSpacing_ValueChanged);
			foliageLeafBuds = Number(tabFoliage, "Leaf buds", 1, 8, foliageLeafBuds_ValueChanged);
			foliageLeafPerBud = Number(tabFoliage, "Leaves per bud", 1, 8, foliageLeafPerBud_ValueChanged);
			foliageOrientation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 170 };
			foliageOrientation.SelectedIndexChanged += foliageOrientation_SelectedIndexChanged;
			Row(tabFoliage, "Orientation", foliageOrientation, null);
			foliageLeaf = new PictureBox { Size = new System.Drawing.Size(64, 64), BorderStyle = BorderStyle.FixedSingle };
			Row(tabFoliage, "Leaf", foliageLeaf, null);

			tabPalm = Page("Palm");
			palmFanCheck = Check(tabPalm, "Fan", false, palmFanCheck_CheckedChanged);
			frondsM = Number(tabPalm, "Frond rings", 1, 5, frondsM_ValueChanged);
			frondsN = Number(tabPalm, "Fronds", 1, 24, frondsN_ValueChanged);
			palmLeafLength = Number(tabPalm, "Leaf length (mm)", 50, 3000, palmLeafLength_ValueChanged);
			palmLeafSpacing = Number(tabPalm, "Leaf spacing (mm)", 20, 1000, palmLeafSpacing_ValueChanged);
			palmAngle = Slider(tabPalm, "Angle", 0, 90, palmAngle_Scroll, out palmAngleVal);
			palmBending = Slider(tabPalm, "Bending", 0, 100, palmBending_Scroll, out palmBendingVal);
			palmHorizontal = Slider(tabPalm, "Horizontal", 0, 100, palmHorizontal_Scroll, out palmHorizontalVal);
			palmThickness = Slider(tabPalm, "Thickness", 10, 100, palmThickness_Scroll, out palmThicknessVal);
			palmScale = Slider(tabPalm, "Scale", 10, 200, palmScale_Scroll, out palmScaleVal);
			palmBranchLength = Slider(tabPalm, "Frond length", 10, 100, palmBranchLength_Scroll, out palmBranchLengthVal);
			palmLength = Slider(tabPalm, "Length", 10, 100, palmLength_Scroll, out palmLengthVal);
			palmAge = Slider(tabPalm, "Age", 1, 50, palmAge_Scroll, out palmAgeVal);

			tabGroundcover = Page("Groundcover");
			Density = Number(tabGroundcover, "Density", 1, 500, Density_ValueChanged);
			Neatness = Slider(tabGroundcover, "Neatness", 0, 100, Neatness_Scroll, (Label)null);
			groundcoverHorz = Slider(tabGroundcover, "Horizontal", 0, 100, groundcoverHorz_Scroll, (Label)null);
			tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;

			glView = new Panel { Location = new System.Drawing.Point(4, 28), Size = new System.Drawing.Size(544, 580) };

			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(980, 612);
			Controls.Add(glView);
			Controls.Add(tabControl1);
			Controls.Add(menuStrip1);
			MainMenuStrip = menuStrip1;
			Text = "Tree Editor";
			Paint += Form1_Paint;
			SizeChanged += Form1_SizeChanged;
		}

		private TabPage Page(string text)
		{
			TabPage page = new TabPage(text) { AutoScroll = true };
			page.Controls.Add(new TableLayoutPanel { ColumnCount = 3, AutoSize = true });
			tabControl1.TabPages.Add(page);
			return page;
		}

		private void Row(TabPage page, string caption, Control control, Label value)
		{
			Control table = page.Controls[0];
			table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
			table.Controls.Add(control);
			table.Controls.Add(value ?? new Label { AutoSize = true });
		}

		private TrackBar Slider(TabPage page, string caption, int minimum, int maximum, EventHandler scroll, out Label value)
		{
			value = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
			return Slider(page, caption, minimum, maximum, scroll, value);
		}

		// A slider whose Tag holds its value caption, if it has one.
		private TrackBar Slider(TabPage page, string caption, int minimum, int maximum, EventHandler scroll, Label value)
		{
			TrackBar bar = new TrackBar { Minimum = minimum, Maximum = maximum, TickStyle = TickStyle.None, AutoSize = false, Size = new System.Drawing.Size(170, 28), Tag = value };
			bar.Scroll += scroll;
			Row(page, caption, bar, value);
			return bar;
		}

		private NumericUpDown Number(TabPage page, string caption, int minimum, int maximum, EventHandler valueChanged)
		{
			NumericUpDown number = new NumericUpDown { Minimum = minimum, Maximum = maximum, Width = 80 };
			number.ValueChanged += valueChanged;
			Row(page, caption, number, null);
			return number;
		}

		private CheckBox Check(TabPage page, string text, bool isChecked, EventHandler checkedChanged)
		{
			CheckBox check = new CheckBox { Text = text, Checked = isChecked, AutoSize = true };
			check.CheckedChanged += checkedChanged;
			Row(page, "", check, null);
			return check;
		}
	}
}
