/*
 * Keeps the WinForms controls, the native plant definitions and the OpenGL view in step. The
 * constructor creates one definition per plant kind, makes the standard one current, builds the
 * view and its generator, fills the controls and then draws. Choosing a kind tab makes that kind's
 * definition current, refills every control while m_bIgnore is raised, and redraws. Saving writes
 * the current definition to the remembered file name.
 */
using System;
using System.Windows.Forms;

namespace TreeEditor
{
	// The plant the editor works on: one definition of each kind (the selected kind tab picks the one
	// drawn, and the one the Trunk and Foliage tabs edit), the generator that draws it into the
	// OpenGL view, and its file.
	public partial class Form1
	{
		/// <summary>
		/// Set to 1 only while LoadControls fills the controls, in the constructor and on a tab
		/// switch. Assigning NumericUpDown and CheckBox values in that window raises their change
		/// events.
		/// </summary>
		private int m_bIgnore;
		private int m_bDirty;
		/// <summary>
		/// Starts at 1, matching the Show Leaves menu item, which the designer creates checked.
		/// </summary>
		private int m_bShowLeaves = 1;
		private string m_pFileName;
		private OpenGLForm.COpenGL OpenGL;
		/// <summary>
		/// m_pPlantDef always points at one of the five kind definitions below; it never gets a
		/// definition of its own.
		/// </summary>
		private unsafe CArPlantGen* m_pPlantGen;
		private unsafe CArPlantDef* m_pPlantDef;
		private unsafe CArStdPlantDef* m_pStdPlantDef;
		private unsafe CArConiferPlantDef* m_pConiferPlantDef;
		private unsafe CArBroadPlantDef* m_pBroadPlantDef;
		private unsafe CArPalmPlantDef* m_pPalmPlantDef;
		private unsafe CArGroundcoverPlantDef* m_pGroundcoverPlantDef;

		public unsafe Form1()
		{
			// Raised before any control exists and lowered only after LoadControls has filled them
			// all.
			m_bIgnore = 1;
			InitializeComponent();
			m_pStdPlantDef = CArStdPlantDef.Create();
			m_pConiferPlantDef = CArConiferPlantDef.Create();
			m_pBroadPlantDef = CArBroadPlantDef.Create();
			m_pPalmPlantDef = CArPalmPlantDef.Create();
			m_pGroundcoverPlantDef = CArGroundcoverPlantDef.Create();
			// Standard is the first page Page adds, so the first tab and the current definition
			// agree at start.
			m_pPlantDef = (CArPlantDef*)m_pStdPlantDef;
			OpenGL = new OpenGLForm.COpenGL(glView);
			m_pPlantGen = (CArPlantGen*)CMyArPlantGen.Create(OpenGL);
			// The view holds the generator, and RegenOpenGL later hands it the definition to draw.
			OpenGL.m_pPlantGen = m_pPlantGen;
			LoadControls();
			m_bIgnore = 0;
			// Runs the size handler once by hand so the view is laid out before the first Render.
			Form1_SizeChanged(this, EventArgs.Empty);
			RegenOpenGL();
		}

		private unsafe void RegenOpenGL()
		{
			// Both fields are set before Render, so the frame shows the current kind and leaf
			// setting; SwapOpenGLBuffers then presents it.
			OpenGL.m_pPlantDef = m_pPlantDef;
			OpenGL.m_bShowLeaves = m_bShowLeaves;
			OpenGL.Render();
			OpenGL.SwapOpenGLBuffers();
		}

		private unsafe void SavePlant()
		{
			// Writes whichever kind tab was last selected. Until Save As succeeds, m_pFileName is
			// null.
			CArPlantDef.Save(m_pPlantDef, m_pFileName);
		}

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Plant definitions (*.plant)|*.plant|All files (*.*)|*.*";
				dialog.FileName = m_pFileName;
				// On cancel, neither the file name nor the file changes.
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				m_pFileName = dialog.FileName;
			}
			SavePlant();
		}

		private unsafe void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabPage page = tabControl1.SelectedTab;
			// Trunk and Foliage map to null. Selecting them keeps the previous kind current, and
			// their controls show and edit that kind.
			CArPlantDef* def = page == tabStandard ? (CArPlantDef*)m_pStdPlantDef
				: page == tabConifer ? (CArPlantDef*)m_pConiferPlantDef
				: page == tabBroadleaf ? (CArPlantDef*)m_pBroadPlantDef
				: page == tabPalm ? (CArPlantDef*)m_pPalmPlantDef
				: page == tabGroundcover ? (CArPlantDef*)m_pGroundcoverPlantDef : null;
			if (def == null)
			{
				return;
			}
			m_pPlantDef = def;
			m_bIgnore = 1;
			// Every control is refilled, because the Trunk and Foliage rows must show the newly
			// current definition.
			LoadControls();
			m_bIgnore = 0;
			RegenOpenGL();
		}

		// Shows the definitions' values in the controls (in the units the handlers read them in).
		private unsafe void LoadControls()
		{
			// Sliders hold fractions times 100 and angles in degrees; leaf sizes are times 1000.
			// For example, a BaseBending of 0.35 shows as 35.
			CArStdPlantDef* std = m_pStdPlantDef;
			Set(stdAngle, Degrees(std->BaseAngle)); Set(stdBending, std->BaseBending * 100f); Set(stdHorizontal, std->BaseHorizontal * 100f);
			Set(stdFullness, std->CrownFullness * 100f); Set(stdCrookedness, std->BaseCrookedness * 100f); Set(stdFirstBranch, std->BaseFirstBranch * 100f);
			Set(stdTaper, std->Taper * 100f); Set(stdSpacing, std->BaseSpacing * 100f); Set(stdThickness, std->BaseThickness * 100f); Set(stdScale, std->BaseScale * 100f);
			Set(stdBranchLength, std->BaseBranchLength * 100f); Set(stdLength, std->BaseLength * 100f); Set(stdAge, std->Def.Age);
			FlatBranches.Checked = std->FlatBranches != 0;

			CArConiferPlantDef* con = m_pConiferPlantDef;
			Set(conAngle, Degrees(con->BaseAngle)); Set(conBending, con->BaseBending * 100f); Set(conHorizontal, con->BaseHorizontal * 100f);
			Set(conCrookedness, con->BaseCrookedness * 100f); Set(conFirstBranch, con->BaseFirstBranch * 100f); Set(conTaper, con->Taper * 100f);
			Set(conSpacing, con->BaseSpacing * 100f); Set(conThickness, con->BaseThickness * 100f); Set(conScale, con->BaseScale * 100f);
			Set(conBranchLength, con->BaseBranchLength * 100f); Set(conLength, con->BaseLength * 100f); Set(conSubBending, con->StemBending * 100f);
			Set(conSubHorizontal, con->StemHorizontal * 100f); Set(conSubSpacing, con->StemSpacing * 100f); Set(conAge, con->Age);

			CArBroadPlantDef* broad = m_pBroadPlantDef;
			Set(broadAngle, Degrees(broad->BaseAngle)); Set(broadBending, broad->BaseBending * 100f); Set(broadHorizontal, broad->BaseHorizontal * 100f);
			Set(broadCrookedness, broad->BaseCrookedness * 100f); Set(broadFirstBranch, broad->BaseFirstBranch * 100f); Set(broadSpacing, broad->BaseSpacing * 100f);
			Set(broadThickness, broad->BaseThickness * 100f); Set(broadScale, broad->BaseScale * 100f); Set(broadBranchLength, broad->BaseBranchLength * 100f);
			Set(broadLength, broad->BaseLength * 100f); Set(broadAge, broad->Age);

			CArPalmPlantDef* palm = m_pPalmPlantDef;
			palmFanCheck.Checked = palm->Fan != 0;
			// Leaf spacing can be edited only when Fan is off.
			palmLeafSpacing.Enabled = palm->Fan == 0;
			Set(frondsM, palm->FrondsM); Set(frondsN, palm->FrondsN); Set(palmLeafLength, palm->LeafLength * 1000f); Set(palmLeafSpacing, palm->LeafSpacing * 1000f);
			Set(palmAngle, Degrees(palm->BaseAngle)); Set(palmBending, palm->BaseBending * 100f); Set(palmHorizontal, palm->BaseHorizontal * 100f);
			Set(palmThickness, palm->BaseThickness * 100f); Set(palmScale, palm->BaseScale * 100f); Set(palmBranchLength, palm->BaseBranchLength * 100f);
			Set(palmLength, palm->BaseLength * 100f); Set(palmAge, palm->Age);

			Set(Density, m_pGroundcoverPlantDef->Density); Set(Neatness, m_pGroundcoverPlantDef->Neatness * 100f); Set(groundcoverHorz, m_pGroundcoverPlantDef->Horz * 100f);

			CArPlantDef* def = m_pPlantDef;
			Set(trunkNumTrunks, def->NumTrunks);
			// With one trunk, the angle slider shows Trunk1Spread instead of TrunkAngle, and
			// Height is disabled.
			Set(trunkAngle, Degrees(def->NumTrunks > 1 ? def->TrunkAngle : def->Trunk1Spread));
			trunkHeight.Enabled = def->NumTrunks > 1;
			Set(trunkHeight, def->TrunkHeight * 100f); Set(trunkBending, def->Bending * 100f); Set(trunkHorizontal, def->Horizontal * 100f);
			Set(trunkSpread, def->CrownFullness * 100f); Set(trunkRoots, def->Roots);
			Set(foliageLeafWidth, def->LeafWidth * 1000f); Set(foliageLeafSpacing, def->LeafSpacing * 1000f); Set(foliageLeafBuds, def->LeafBuds);
		}

		private static void Set(TrackBar bar, double value)
		{
			// A rounded value outside Minimum..Maximum throws ArgumentOutOfRangeException.
			// Math.Round rounds halves to even, so 35.5 becomes 36. Sliders whose Tag is null,
			// such as Neatness, get no caption.
			bar.Value = (int)Math.Round(value);
			Label caption = bar.Tag as Label;
			if (caption != null)
			{
				caption.Text = bar.Value.ToString();
			}
		}

		private static void Set(NumericUpDown number, double value)
		{
			// As with sliders, a value outside the control's range throws. For example, 0.25 ×
			// 1000 sets 250.
			number.Value = (decimal)Math.Round(value);
		}

		private static double Degrees(float radians)
		{
			// Divides by Shell.defPI, so a value equal to half of it gives 90.
			return radians * 180.0 / Shell.defPI;
		}
	}
}
