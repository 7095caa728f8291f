/*
 * Event handlers for the tree editor form copy control values into native plant-definition
 * structures and then call RegenOpenGL. Each structure is reached through a pointer field:
 * m_pPlantDef holds shared trunk, foliage and age settings, and m_pStdPlantDef,
 * m_pConiferPlantDef, m_pBroadPlantDef, m_pPalmPlantDef and m_pGroundcoverPlantDef hold per-family
 * settings. Almost every handler first returns if m_bIgnore is nonzero, so a change made while
 * that flag is set leaves the structures untouched. Whole-number control values are scaled on the
 * way in: percentages are multiplied by 0.01, degree angles are multiplied by Shell.defPI and
 * divided by 180, and foliage sizes are divided by 1000. The pointers are dereferenced without
 * checks, so they must point at live structures before any handler can fire.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TreeEditor
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs a regeneration, clears m_bDirty and then disables the timer, so each time the timer
		/// is enabled it produces exactly one rebuild however many edits came before it.
		/// </summary>
		private unsafe void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            RegenOpenGL();
            m_bDirty = 0;
            this.timer1.Enabled = false;
        }



        private unsafe void Form1_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
        /// <summary>
        /// Overload that stores bGenTextures on the OpenGL control first, so the flag is already in
        /// place when the parameterless RegenOpenGL runs.
        /// </summary>
        private void RegenOpenGL(int bGenTextures)
        {
            OpenGL.m_bGenTextures = bGenTextures;
            RegenOpenGL();
        }
		/// <summary>
		/// Keeps the OpenGL view filling the strip to the left of the tab control: x is fixed at 4,
		/// y matches the tab control's top, the width is the tab control's X minus 8 and the height
		/// is the tab control's height. For example, a tab control at X 600, Y 30 with height 500
		/// gives a 592 by 500 view at (4, 30).
		/// </summary>
		private unsafe void Form1_SizeChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            // The handle is passed as a raw pointer, which is why this call sits in an unsafe
            // block; SWP_NOZORDER moves and sizes the window without changing its place in the
            // stacking order.
            unsafe
            {
                Module1.SetWindowPos(this.OpenGL.Handle.ToPointer(), 0, 4, tabControl1.Location.Y, 
                    tabControl1.Location.X - 8, tabControl1.Location.Y + tabControl1.Size.Height - tabControl1.Location.Y,
                    Module1.SWP_NOZORDER);
            }
            // Passes the same width and height as the window move, so the GL scene is sized to
            // match the window it draws into.
            OpenGL.ReSizeGLScene(tabControl1.Location.X - 8, tabControl1.Location.Y + tabControl1.Size.Height - tabControl1.Location.Y);
		}



        /// <summary>
        /// Toggles the LEAVES bit in DisabledOptions: checking the box clears the bit and
        /// unchecking it sets the bit. Other bits are left as they are. Unlike the other handlers
        /// this one has no m_bIgnore check, so it writes and regenerates even while that flag is
        /// set.
        /// </summary>
        private unsafe void Leaves_CheckedChanged(System.Object sender, System.EventArgs e) {
            if (Leaves.Checked)
            {
                m_pPlantGen->DisabledOptions &= ~(int)PGT_OPT.LEAVES;
            }
            else
            {
                m_pPlantGen->DisabledOptions |= (int)PGT_OPT.LEAVES;
            }
            RegenOpenGL();
        }

        /// <summary>
        /// Angle sliders work in whole degrees. The value is multiplied by Shell.defPI and divided
        /// by 180 before it is stored, so a slider value of 90 stores Shell.defPI / 2. The label
        /// shows the unconverted slider value.
        /// </summary>
        private unsafe void stdAngle_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseAngle = ((float)Decimal.ToDouble(stdAngle.Value) * Shell.defPI) / 180.0f;
            stdAngleVal.Text = stdAngle.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// Percentage sliders divide by 100 through the 0.01 factor, so a slider at 75 stores 0.75.
        /// The same pattern, store the scaled value, echo the raw value to the matching Val label
        /// and regenerate, repeats in the standard, conifer, broadleaf and palm handlers below.
        /// </summary>
        private unsafe void stdBending_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseBending = Decimal.ToSingle(stdBending.Value) * 0.01f;
            stdBendingVal.Text = stdBending.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdHorizontal_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseHorizontal = Decimal.ToSingle(stdHorizontal.Value) * 0.01f;
            stdHorizontalVal.Text = stdHorizontal.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdFullness_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->CrownFullness = Decimal.ToSingle(stdFullness.Value) * 0.01f;
            stdFullnessVal.Text = stdFullness.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdCrookedness_Scroll(System.Object sender, System.EventArgs e)
        {
            if(m_bIgnore != 0) return;

            m_pStdPlantDef->BaseCrookedness = Decimal.ToSingle(stdCrookedness.Value) * 0.01f;
            stdCrookednessVal.Text = stdCrookedness.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdFirstBranch_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseFirstBranch = Decimal.ToSingle(stdFirstBranch.Value) * 0.01f;
            stdFirstBranchVal.Text = stdFirstBranch.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdTaper_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->Taper = (float)Decimal.ToDouble(stdTaper.Value) * 0.01f;
            stdTaperVal.Text = stdTaper.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdSpacing_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseSpacing = Decimal.ToSingle(stdSpacing.Value) * 0.01f;
            stdSpacingVal.Text = stdSpacing.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdThickness_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseThickness = Decimal.ToSingle(stdThickness.Value) * 0.01f;
            stdThicknessVal.Text = stdThickness.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdScale_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseScale = Decimal.ToSingle(stdScale.Value) * 0.01f;
            stdScaleVal.Text = stdScale.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdBranchLength_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseBranchLength = Decimal.ToSingle(stdBranchLength.Value) * 0.01f;
            stdBranchLengthVal.Text = stdBranchLength.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void stdLength_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->BaseLength = Decimal.ToSingle(stdLength.Value) * 0.01f;
            stdLengthVal.Text = stdLength.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// The standard-tree age is written to the shared m_pPlantDef, whereas the conifer,
        /// broadleaf and palm age sliders write Age on their own definitions. Decimal.ToInt32 drops
        /// any fractional part.
        /// </summary>
        private unsafe void stdAge_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->Age = Decimal.ToInt32(stdAge.Value);
            stdAgeVal.Text = stdAge.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// Stores the check state as 1 or 0 because the native field is an integer flag rather than
        /// a bool.
        /// </summary>
        private unsafe void FlatBranches_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pStdPlantDef->FlatBranches = FlatBranches.Checked ? 1 : 0;
            RegenOpenGL();
        }

        /// <summary>
        /// Conifer handlers mirror the standard ones but write to m_pConiferPlantDef; the value is
        /// scaled through double and cast back to float, which gives the same 0.01 scaling as the
        /// Decimal.ToSingle form.
        /// </summary>
        private unsafe void conBending_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseBending = (float)Decimal.ToDouble(conBending.Value) * 0.01f;
            conBendingVal.Text = conBending.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conHorizontal_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseHorizontal = (float)Decimal.ToDouble(conHorizontal.Value) * 0.01f;
            conHorizontalVal.Text = conHorizontal.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conAngle_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseAngle = ((float)Decimal.ToDouble(conAngle.Value) * Shell.defPI) / 180.0f;
            conAngleVal.Text = conAngle.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conBranchLength_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseBranchLength = (float)Decimal.ToDouble(conBranchLength.Value) * 0.01f;
            conBranchLengthVal.Text = conBranchLength.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conTaper_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->Taper = (float)Decimal.ToDouble(conTaper.Value) * 0.01f;
            conTaperVal.Text = conTaper.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conSpacing_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseSpacing = (float)Decimal.ToDouble(conSpacing.Value) * 0.01f;
            conSpacingVal.Text = conSpacing.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conScale_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseScale = Decimal.ToSingle(conScale.Value) * 0.01f;
            conScaleVal.Text = conScale.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conLength_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseLength = (float)Decimal.ToDouble(conLength.Value) * 0.01f;
            conLengthVal.Text = conLength.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conThickness_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseThickness = (float)Decimal.ToDouble(conThickness.Value) * 0.01f;
            conThicknessVal.Text = conThickness.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conFirstBranch_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseFirstBranch = (float)Decimal.ToDouble(conFirstBranch.Value) * 0.01f;
            conFirstBranchVal.Text = conFirstBranch.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conCrookedness_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->BaseCrookedness = (float)Decimal.ToDouble(conCrookedness.Value) * 0.01f;
            conCrookednessVal.Text = conCrookedness.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// The three Sub sliders map to the conifer's Stem fields rather than Base fields, with the
        /// same 0.01 scaling: a value of 40 stores 0.4 in StemBending.
        /// </summary>
        private unsafe void conSubBending_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->StemBending = (float)Decimal.ToDouble(conSubBending.Value) * 0.01f;
            conSubBendingVal.Text = conSubBending.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conSubHorizontal_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->StemHorizontal = (float)Decimal.ToDouble(conSubHorizontal.Value) * 0.01f;
            conSubHorizontalVal.Text = conSubHorizontal.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conSubSpacing_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->StemSpacing = (float)Decimal.ToDouble(conSubSpacing.Value) * 0.01f;
            conSubSpacingVal.Text = conSubSpacing.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void conAge_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pConiferPlantDef->Age = Decimal.ToInt32(conAge.Value);
            conAgeVal.Text = conAge.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// Broadleaf handlers follow the same layout, writing to m_pBroadPlantDef.
        /// </summary>
        private unsafe void broadBending_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseBending = (float)Decimal.ToDouble(broadBending.Value) * 0.01f;
            broadBendingVal.Text = broadBending.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadAngle_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseAngle = ((float)Decimal.ToDouble(broadAngle.Value) * Shell.defPI) / 180.0f;
            broadAngleVal.Text = broadAngle.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadHorizontal_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseHorizontal = (float)Decimal.ToDouble(broadHorizontal.Value) * 0.01f;
            broadHorizontalVal.Text = broadHorizontal.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadFirstBranch_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseFirstBranch = (float)Decimal.ToDouble(broadFirstBranch.Value) * 0.01f;
            broadFirstBranchVal.Text = broadFirstBranch.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadCrookedness_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseCrookedness = (float)Decimal.ToDouble(broadCrookedness.Value) * 0.01f;
            broadCrookednessVal.Text = broadCrookedness.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadThickness_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseThickness = (float)Decimal.ToDouble(broadThickness.Value) * 0.01f;
            broadThicknessVal.Text = broadThickness.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadBranchLength_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseBranchLength = (float)Decimal.ToDouble(broadBranchLength.Value) * 0.01f;
            broadBranchLengthVal.Text = broadBranchLength.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadSpacing_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseSpacing = (float)Decimal.ToDouble(broadSpacing.Value) * 0.01f;
            broadSpacingVal.Text = broadSpacing.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadLength_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseLength = (float)Decimal.ToDouble(broadLength.Value) * 0.01f;
            broadLengthVal.Text = broadLength.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadScale_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->BaseScale = (float)Decimal.ToDouble(broadScale.Value) * 0.01f;
            broadScaleVal.Text = broadScale.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void broadAge_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pBroadPlantDef->Age = Decimal.ToInt32(broadAge.Value);
            broadAgeVal.Text = broadAge.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// The single trunkAngle slider edits one of two fields depending on the trunk count:
        /// TrunkAngle when there is more than one trunk and Trunk1Spread otherwise. After the count
        /// changes, the slider is reloaded from whichever field now applies, converted back to
        /// degrees with +0.5 so the int cast rounds a non-negative value to nearest. For example, a
        /// stored angle of 30.6 times Shell.defPI over 180 gives 30.6 + 0.5 = 31.1, shown as 31.
        /// </summary>
        private unsafe void trunkNumTrunks_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->NumTrunks = Decimal.ToInt32(trunkNumTrunks.Value);

            if(m_pPlantDef->NumTrunks > 1)
            {
                trunkAngle.Value = (int)(m_pPlantDef->TrunkAngle * 180.0 / Shell.defPI + 0.5);
            }
            else
            {
                trunkAngle.Value = (int)(m_pPlantDef->Trunk1Spread * 180.0 / Shell.defPI + 0.5);
            }
            trunkAngleVal.Text = trunkAngle.Value.ToString();

            // Trunk height only has an effect with several trunks, so the slider is enabled only
            // when NumTrunks is above 1.
            trunkHeight.Enabled = m_pPlantDef->NumTrunks > 1;
            RegenOpenGL();
        }

        private unsafe void trunkBending_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->Bending = Decimal.ToSingle(trunkBending.Value) * 0.01f;
            trunkBendingVal.Text = trunkBending.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void trunkHorizontal_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->Horizontal = Decimal.ToSingle(trunkHorizontal.Value) * 0.01f;
            trunkHorizontalVal.Text = trunkHorizontal.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// Uses the same NumTrunks test as trunkNumTrunks_ValueChanged, so the slider writes back
        /// into the field it was last loaded from. Both handlers have to choose the field in the
        /// same way.
        /// </summary>
        private unsafe void trunkAngle_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            if(m_pPlantDef->NumTrunks > 1)
            {
                m_pPlantDef->TrunkAngle = ((float)Decimal.ToDouble(trunkAngle.Value) * Shell.defPI) / 180.0f;
            }
            else
            {
                m_pPlantDef->Trunk1Spread = ((float)Decimal.ToDouble(trunkAngle.Value) * Shell.defPI) / 180.0f;
            }
            trunkAngleVal.Text = trunkAngle.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void trunkHeight_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->TrunkHeight = Decimal.ToSingle(trunkHeight.Value) * 0.01f;
            trunkHeightVal.Text = trunkHeight.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// The trunk spread slider is stored in CrownFullness on the shared definition, scaled by
        /// 0.01.
        /// </summary>
        private unsafe void trunkSpread_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->CrownFullness = Decimal.ToSingle(trunkSpread.Value) * 0.01f;
            trunkSpreadVal.Text = trunkSpread.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// Stores the spinner value unscaled as an integer.
        /// </summary>
        private unsafe void trunkRoots_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->Roots = Decimal.ToInt32(trunkRoots.Value);
            RegenOpenGL();
        }

        /// <summary>
        /// A non-null m_pFileName means the plant already has a file, so it is saved in place.
        /// Otherwise control passes to the Save As handler with the same sender and arguments.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_pFileName!= null)
            {
                SavePlant();
            }
            else
            {
                saveAsToolStripMenuItem_Click(sender, e);
            }
        }

        private void restoreDefaultView_Click(object sender, EventArgs e)
        {
            OpenGL.Restore();
        }

        /// <summary>
        /// Leaf width is entered in thousandths, so 250 stores 0.25. When a leaf image is loaded,
        /// LeafLength follows the image's height-to-width ratio: a 64-wide, 128-tall image with
        /// width 0.25 gives length 0.5. With no image, LeafLength keeps its previous value.
        /// </summary>
        private unsafe void foliageLeafWidth_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->LeafWidth = (float)Decimal.ToDouble(foliageLeafWidth.Value) / 1000.0f;
            if (foliageLeaf.Image != null)
            {
                m_pPlantDef->LeafLength = (float)((double)m_pPlantDef->LeafWidth * foliageLeaf.Image.Height / foliageLeaf.Image.Width);
            }
            RegenOpenGL();
        }

        private unsafe void foliageLeafSpacing_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            // Same thousandths scaling as the leaf width: 40 stores 0.04.
            m_pPlantDef->LeafSpacing = (float)Decimal.ToDouble(foliageLeafSpacing.Value) / 1000.0f;
            RegenOpenGL();
        }

        private unsafe void foliageLeafBuds_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPlantDef->LeafBuds = Decimal.ToInt32(foliageLeafBuds.Value);
            RegenOpenGL();
        }

        /// <summary>
        /// Writes nothing to a plant definition and only triggers a regeneration when not ignored.
        /// </summary>
        private void foliageLeafPerBud_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;
            RegenOpenGL();
        }

        /// <summary>
        /// Like the leaves-per-bud handler, this only regenerates. The selected orientation is not
        /// copied into a structure here.
        /// </summary>
        private void foliageOrientation_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;
            RegenOpenGL();
        }

        /// <summary>
        /// Fan is stored as an integer flag. Leaf spacing is disabled while fan mode is on, so
        /// palmLeafSpacing can only be edited when the check box is clear.
        /// </summary>
        private unsafe void palmFanCheck_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->Fan = palmFanCheck.Checked ? 1 : 0;
            palmLeafSpacing.Enabled = !palmFanCheck.Checked;
            RegenOpenGL();
        }

        private unsafe void palmLeafLength_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            // The spinner value is truncated to an integer before the 0.001 scaling, so 1500
            // stores 1.5 and any fraction in the spinner is dropped.
            m_pPalmPlantDef->LeafLength = Decimal.ToInt32(palmLeafLength.Value) * 0.001f;
            RegenOpenGL();
        }

        /// <summary>
        /// Palm handlers follow the same pattern as the other families and write to
        /// m_pPalmPlantDef.
        /// </summary>
        private unsafe void palmAge_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->Age = Decimal.ToInt32(palmAge.Value);
            palmAgeVal.Text = palmAge.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void palmScale_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->BaseScale = Decimal.ToSingle(palmScale.Value) * 0.01f;
            palmScaleVal.Text = palmScale.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void palmLength_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->BaseLength = (float)Decimal.ToDouble(palmLength.Value) * 0.01f;
            palmLengthVal.Text = palmLength.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void palmThickness_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->BaseThickness = (float)Decimal.ToDouble(palmThickness.Value) * 0.01f;
            palmThicknessVal.Text = palmThickness.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void palmBranchLength_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->BaseBranchLength = (float)Decimal.ToDouble(palmBranchLength.Value) * 0.01f;
            palmBranchLengthVal.Text = palmBranchLength.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void palmBending_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->BaseBending = (float)Decimal.ToDouble(palmBending.Value) * 0.01f;
            palmBendingVal.Text = palmBending.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void palmHorizontal_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->BaseHorizontal = (float)Decimal.ToDouble(palmHorizontal.Value) * 0.01f;
            palmHorizontalVal.Text = palmHorizontal.Value.ToString();
            RegenOpenGL();
        }

        private unsafe void palmAngle_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->BaseAngle = ((float)Decimal.ToDouble(palmAngle.Value) * Shell.defPI) / 180.0f;
            palmAngleVal.Text = palmAngle.Value.ToString();
            RegenOpenGL();
        }

        /// <summary>
        /// FrondsM and FrondsN are copied unscaled as integers.
        /// </summary>
        private unsafe void frondsM_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->FrondsM = Decimal.ToInt32(frondsM.Value);
            RegenOpenGL();
        }

        private unsafe void frondsN_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pPalmPlantDef->FrondsN = Decimal.ToInt32(frondsN.Value);
            RegenOpenGL();
        }

        private unsafe void palmLeafSpacing_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            // Same truncate-then-scale rule as palm leaf length: 250 stores 0.25.
            m_pPalmPlantDef->LeafSpacing = Decimal.ToInt32(palmLeafSpacing.Value) * 0.001f;
            RegenOpenGL();
        }

        private unsafe void Density_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            // The explicit int cast truncates the decimal spinner value toward zero.
            m_pGroundcoverPlantDef->Density = (int)Density.Value;
            RegenOpenGL();
        }

        /// <summary>
        /// Groundcover sliders scale by 0.01 like the others but update no value label.
        /// </summary>
        private unsafe void Neatness_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pGroundcoverPlantDef->Neatness = Decimal.ToSingle(Neatness.Value) * 0.01f;
            RegenOpenGL();
        }

        private unsafe void groundcoverHorz_Scroll(System.Object sender, System.EventArgs e)
        {
            if (m_bIgnore != 0) return;

            m_pGroundcoverPlantDef->Horz = Decimal.ToSingle(groundcoverHorz.Value) * 0.01f;

            RegenOpenGL();
        }

        /// <summary>
        /// Flips the check state by hand: a checked item is XORed with true, which clears it, and
        /// an unchecked item is set to true. The result is then copied into m_bShowLeaves as 1 or 0
        /// before regenerating.
        /// </summary>
        private void showLeaves_Click(object sender, EventArgs e)
        {
            bool b = true;
            if (showLeaves.Checked)
                showLeaves.Checked ^= b;
            else
                showLeaves.Checked = b;
            
            m_bShowLeaves = showLeaves.Checked ? 1 : 0;
            RegenOpenGL();
        }
	}
}
