/*
 * Lists a host document's lights and edits their settings through a native dialog structure
 * reached by m_pLightsDlg. Reset rebuilds the list, then ResetLightSettings pushes the list's
 * selection into the host, loads the first selected light into that structure and fills the panel
 * controls from it. Each control handler writes one field back into the structure, and Apply
 * copies the structure into every selected light. m_bIgnore is raised while code fills controls,
 * so their change handlers neither write back nor apply. Editors that float over a clicked list
 * cell forward their values into the same panel controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
    public partial class LightsForm : UserControl
    {
        public LightsForm()
        {
            InitializeComponent();
            // The list's columns, its menu and the editors that float over a clicked row.
            columnHeader1.Text = "Output";
            // Columns go in the order Name, Type, Output. LightList_MouseClick places its editors
            // by matching each clicked subitem's Name against these titles.
            LightList.Columns.AddRange(new ColumnHeader[] { NameHdr, TypeHdr, columnHeader1 });
            LightList.ContextMenuStrip = LightListMenu;
            // The maximum matches BrightnessEdit's. m_pOutputEdit_ValueChanged copies this value
            // straight into BrightnessEdit, whose Value setter would throw above that maximum.
            m_pOutputEdit = new NumericUpDown { Maximum = 1000000 };
            m_pOutputEdit.ValueChanged += new EventHandler(m_pOutputEdit_ValueChanged);
            m_pNameEdit = new TextBox();
            m_pNameEdit.Leave += new EventHandler(m_pNameEdit_Leave);
            m_pAimButton = new Button { Text = "<" };
            m_pAimButton.Click += new EventHandler(Aim_Click);
            m_pAimButton.MouseHover += new EventHandler(m_pAimButton_MouseHover);
            m_pPropertiesButton = new Button { Text = "..." };
            m_pPropertiesButton.Click += new EventHandler(morePropertiesToolStripMenuItem_Click);
            m_pPropertiesButton.MouseHover += new EventHandler(m_pPropertiesButton_MouseHover);
            // The properties button is left out of this loop, so it stays over the list until the
            // next click removes it. Each of these editors is removed as soon as it loses focus.
            foreach (Control c in new Control[] { m_pOutputEdit, m_pNameEdit, m_pAimButton })
                c.Leave += new EventHandler(m_pFloatingControl_Leave);
        }

        /// <summary>
        /// Last pointer position of a background drag. It is kept between mouse events so each move
        /// scrolls by the distance since the previous one.
        /// </summary>
        public Point m_LastMouse;

        /// <summary>
        /// The list again from the document's lights (the host's selection kept), then the
        /// settings of the selected ones.
        /// </summary>
        public unsafe void Reset()
        {
            HostDocument doc = Module1.HostOf(m_pLightsDlg);
            // Clearing and refilling the list raises its selection events. The flag makes
            // LightList_SelectedIndexChanged skip them, and ResetLightSettings then runs once at
            // the end.
            m_bIgnore = 1;
            LightList.BeginUpdate();
            LightList.Items.Clear();
            foreach (HostLight l in doc.Lights)
                LightList.Items.Add(Module1.LightListItem(l));
            LightList.EndUpdate();
            m_bIgnore = 0;
            ResetLightSettings();
        }

        /// <summary>
        /// The selection becomes the host's; the dialog takes the first selected light's settings
        /// and the controls show them (only a single light can be renamed).
        /// </summary>
        public unsafe void ResetLightSettings()
        {
            HostDocument doc = Module1.HostOf(m_pLightsDlg);
            List<int> ids = Module1.SelectedLightIds(LightList);
            foreach (HostLight l in doc.Lights)
                l.Selected = ids.Contains(l.Id);
            // A first id of -1 means no selection. Apply and the properties command both stop on a
            // negative id.
            m_IdSelected = ids.Count > 0 ? ids[0] : -1;
            m_GroupSelected = ids.Count > 1 ? 1 : 0;
            SettingsPanel.Enabled = ids.Count > 0;
            HostLight light = doc.FindLight(m_IdSelected);
            // No light matches, so the dialog and controls keep their old values. The panel itself
            // was already disabled above if nothing is selected.
            if (light == null)
                return;
            Module1.LightsDlgLoad(m_pLightsDlg, light);
            // Filling the controls raises their change handlers, and the flag keeps them from
            // applying these values back to the selection. Color_BackColorChanged has no such
            // check and still runs.
            m_bIgnore = 1;
            NameEdit.Text = new string(m_pLightsDlg->m_szName);
            NameEdit.Enabled = ids.Count == 1;
            OnCheck.Checked = m_pLightsDlg->m_bOn != 0;
            VisCheck.Checked = m_pLightsDlg->m_bVisible != 0;
            SetColor();
            // The unit flag maps inversely to the list index: a nonzero flag selects index 0,
            // "Incandescent Watts", and zero selects index 1, "Lumens".
            BrightnessUnits.SelectedIndex = m_pLightsDlg->m_iOutputUnits != 0 ? 0 : 1;
            ShowBrightness();
            Distribution.SelectedIndex = m_pLightsDlg->m_iDistribution;
            // NumericUpDown.Value throws outside its 0 to 170 range, so the stored angle is
            // clamped first. A stored 200 shows as 170.
            BeamAngle.Value = (decimal)Math.Min(170f, Math.Max(0f, m_pLightsDlg->m_fBeamAngle));
            // Must follow the Distribution index assignment, since EnablePattern reads that index.
            EnablePattern();
            FileName.Text = light.IesFile;
            m_bIgnore = 0;
        }

        // The output in the chosen unit: watts are lumens / 17.
        private unsafe void ShowBrightness()
        {
            float output = m_pLightsDlg->m_fOutput;
            // Only format 0 with the watt unit converts. For example, a stored 1700 shows as 100
            // watts. The Min below keeps Value within the control's 1,000,000 maximum.
            if (m_pLightsDlg->m_iOutputUnits != 0 && m_pLightsDlg->m_iFormat == 0)
                output /= 17.0f;
            BrightnessEdit.Value = Math.Min(BrightnessEdit.Maximum, (decimal)output);
        }

        private unsafe void EnablePattern()
        {
            // Beam angle is editable only for "Spot" (index 1). The file controls are editable
            // only for "From File" (index 3).
            BeamAngleLabel.Enabled = Distribution.SelectedIndex == 1;
            BeamAngle.Enabled = Distribution.SelectedIndex == 1;
            FromFileCheck.Enabled = Distribution.SelectedIndex == 3;
            Browse.Enabled = Distribution.SelectedIndex == 3;
            Aim.Enabled = m_pLightsDlg->m_CanAim != 0;
        }

        // The dialog's settings into the selected lights of the document.
        private unsafe void Apply()
        {
            // Skipped while controls are being filled, and when nothing is selected. Otherwise
            // every selected id gets the dialog's settings, not only the first one.
            if (m_bIgnore != 0 || m_IdSelected < 0)
                return;
            HostDocument doc = Module1.HostOf(m_pLightsDlg);
            Module1.LightsDlgApply(m_pLightsDlg, doc, Module1.SelectedLightIds(LightList));
        }

        private unsafe void Color_Click(object sender, EventArgs e)
        {
            // The picker works on a stack copy, so a cancelled pick leaves m_fColor untouched.
            float* col = stackalloc float[3] { m_pLightsDlg->m_fColor[0], m_pLightsDlg->m_fColor[1], m_pLightsDlg->m_fColor[2] };
            if (!Module1.PickColor(col, this))
                return;
            for (int i = 0; i < 3; i++)
                m_pLightsDlg->m_fColor[i] = col[i];
            m_bIgnore = 1;
            // Because Color_BackColorChanged runs here, m_fColor ends up as the picked channels
            // rounded down to steps of 1/255.
            SetColor();
            m_bIgnore = 0;
            Apply();
        }

        private unsafe void VisCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pLightsDlg->m_bVisible = VisCheck.Checked ? 1 : 0;
            Apply();
        }

        private unsafe void OnCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pLightsDlg->m_bOn = OnCheck.Checked ? 1 : 0;
            Apply();
        }

        private unsafe void BrightnessEdit_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pLightsDlg->m_fOutput = decimal.ToSingle(BrightnessEdit.Value);
            // Inverse of ShowBrightness: 100 entered in watts under format 0 is stored as 1700.
            if (m_pLightsDlg->m_iOutputUnits != 0 && m_pLightsDlg->m_iFormat == 0)
                m_pLightsDlg->m_fOutput *= 17.0f;
            Apply();
        }

        private unsafe void BrightnessUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            // The stored output is left as is and only redisplayed in the new unit. The flag stops
            // BrightnessEdit_ValueChanged from rescaling it, so 1700 lumens becomes 100 watts on
            // screen.
            m_pLightsDlg->m_iOutputUnits = BrightnessUnits.SelectedIndex == 0 ? 1 : 0;
            m_bIgnore = 1;
            ShowBrightness();
            m_bIgnore = 0;
            Apply();
        }

        private unsafe void Aim_Click(object sender, EventArgs e)
        {
            Module1.HostOf(m_pLightsDlg).AimLights(Module1.SelectedLightIds(LightList));
        }

        private void MenuAimLight_Click(object sender, EventArgs e)
        {
            Aim_Click(sender, e);
        }

        private unsafe void BeamAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pLightsDlg->m_fBeamAngle = decimal.ToSingle(BeamAngle.Value);
            Apply();
        }

        private unsafe void Distribution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            m_pLightsDlg->m_iDistribution = Distribution.SelectedIndex;
            // Aiming is allowed for every pattern except "All Directions" (index 0). EnablePattern
            // then updates the Aim button to match.
            m_pLightsDlg->m_CanAim = Distribution.SelectedIndex != 0 ? 1 : 0;
            EnablePattern();
            Apply();
        }

        private unsafe void NameEdit_Leave(object sender, EventArgs e)
        {
            // Renaming is skipped while several lights are selected, so they never all receive one
            // name.
            if (m_bIgnore != 0 || m_GroupSelected != 0)
                return;
            // The text goes into the dialog's name buffer, with 256 passed to CopyChars as the
            // limit.
            Module1.CopyChars(NameEdit.Text, m_pLightsDlg->m_szName, 256);
            Apply();
        }

        private void m_pNameEdit_Leave(object sender, EventArgs e)
        {
            // The floating name editor reuses the panel's path. Its text is copied into NameEdit
            // first, so both show the same name. m_pFloatingControl_Leave, subscribed later,
            // removes the editor after this runs.
            NameEdit.Text = m_pNameEdit.Text;
            NameEdit_Leave(sender, e);
        }

        // Tag the host's selected objects as lights of a kind (or make one), then select them.
        private unsafe void TagLights(string kind)
        {
            HostDocument doc = Module1.HostOf(m_pLightsDlg);
            // The host's selection is replaced by the lights just made, and Reset then rebuilds
            // the list and panel from the host.
            List<HostLight> made = Module1.NewLights(doc, kind, null);
            foreach (HostLight l in doc.Lights)
                l.Selected = made.Contains(l);
            Reset();
        }

        private void Tag_Click(object sender, EventArgs e)
        {
            TagLights("Point");
        }

        private void TagSpotlight_Click(object sender, EventArgs e)
        {
            TagLights("Spot");
        }

        private void TagAreaLight_Click(object sender, EventArgs e)
        {
            TagLights("Rectangular");
        }

        private unsafe void morePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_IdSelected < 0)
                return;
            // The properties form is handed the same dialog structure, so its edits land in the
            // same fields this pane applies.
            using (LightProperties props = new LightProperties())
            {
                props.m_pLightsDlg = m_pLightsDlg;
                props.m_IdSelected = m_IdSelected;
                props.Init();
                if (props.ShowDialog(this) == DialogResult.OK)
                    Apply();
            }
            // Runs whether the form was accepted or not. It reloads the dialog from the first
            // selected light and refreshes the controls.
            ResetLightSettings();
        }

        // Dragging the pane's background scrolls it.
        private void DragScroll(MouseEventArgs e, bool down)
        {
            // Module1.DragScroll returns the position to remember for the next move. Mouse-down
            // starts a drag, and mouse-up only restores the cursor.
            m_LastMouse = Module1.DragScroll(this, m_LastMouse, e, down);
        }

        private void SettingsPanel_MouseMove(object sender, MouseEventArgs e) { DragScroll(e, false); }
        private void SettingsPanel_MouseDown(object sender, MouseEventArgs e) { DragScroll(e, true); }
        private void SettingsPanel_MouseUp(object sender, MouseEventArgs e) { Cursor = Cursors.Default; }
        private void panel1_MouseMove(object sender, MouseEventArgs e) { DragScroll(e, false); }
        private void panel1_MouseDown(object sender, MouseEventArgs e) { DragScroll(e, true); }
        private void panel1_MouseUp(object sender, MouseEventArgs e) { Cursor = Cursors.Default; }
        private void LightsForm_MouseMove(object sender, MouseEventArgs e) { DragScroll(e, false); }
        private void LightsForm_MouseDown(object sender, MouseEventArgs e) { DragScroll(e, true); }
        private void LightsForm_MouseUp(object sender, MouseEventArgs e) { Cursor = Cursors.Default; }

        public unsafe void SetColor()
        {
            // Each channel must lie in 0 to 1. The channel is scaled and truncated, so 0.5 gives
            // 127, and a channel above 1 gives more than 255, which FromArgb rejects.
            System.Drawing.Color c = System.Drawing.Color.FromArgb(255,
                (int)(m_pLightsDlg->m_fColor[0] * 255.0),
                (int)(m_pLightsDlg->m_fColor[1] * 255.0),
                (int)(m_pLightsDlg->m_fColor[2] * 255.0));
            Color.BackColor = c;
        }


        private void LightList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }

        private unsafe void LightList_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info;
            ListViewItem item = null;

            // Each click first clears the properties button and any floating editor, so at most
            // one of each sits over the list.
            LightList.Controls.Remove(m_pPropertiesButton);
            if (m_pFloatingControl != null)
            {
                LightList.Controls.Remove(m_pFloatingControl);
                m_pFloatingControl = null;
            }

            if (e.Button != MouseButtons.Left)
                return;


            if (m_IdSelected >= 0)
            {
                // The button marks the row of the first selected light, 20 pixels wide at the
                // row's left edge, which is not necessarily the clicked row.
                int iIndex = Module1.GetLightListIndex(m_pLightsDlg, m_IdSelected);

                item = LightList.Items[iIndex];
                if (item != null)
                {
                    m_pPropertiesButton.Location = new Point(
                        item.Bounds.X,
                        item.Bounds.Y);
                    m_pPropertiesButton.Size = new Size(
                        20, 
                        item.Bounds.Height);
                    LightList.Controls.Add(m_pPropertiesButton);
                }
            }

            info = LightList.HitTest(e.Location);
            // A click outside every cell ends here, leaving only the properties button shown.
            if (info.SubItem == null)
                return;

            if ("Output" == info.SubItem.Name)
            {
                m_pOutputEdit.Location = new Point(
                    info.SubItem.Bounds.X,
                    info.SubItem.Bounds.Y);
                m_pOutputEdit.Size = new Size(
                    info.SubItem.Bounds.Width,
                    info.SubItem.Bounds.Height);
                // Same conversion as ShowBrightness: format 0 in watts shows output / 17 in steps
                // of 10. Any other format shows the raw value in steps of 0.1 with three decimals.
                if (m_pLightsDlg->m_iFormat == 0)
                {
                    if (m_pLightsDlg->m_iOutputUnits != 0)
                        m_pOutputEdit.Value = (decimal)(float)(m_pLightsDlg->m_fOutput / 17.0);
                    else
                        m_pOutputEdit.Value = (decimal)(m_pLightsDlg->m_fOutput);
                    m_pOutputEdit.Increment = (decimal)10.0;
                    m_pOutputEdit.DecimalPlaces = 2;
                }
                else
                {
                    m_pOutputEdit.Value = (decimal)(m_pLightsDlg->m_fOutput);
                    m_pOutputEdit.Increment = (decimal).1;
                    m_pOutputEdit.DecimalPlaces = 3;
                }
                LightList.Controls.Add(m_pOutputEdit);
                m_pOutputEdit.Focus();
                m_pFloatingControl = m_pOutputEdit;
            }
            if ("Name" == info.SubItem.Name)
            {

                // e.X is measured from the list's left edge. A click strictly between 24 and 40
                // toggles the On box, whose handler stores and applies it. At exactly 40 or at 24
                // or less, nothing happens.
                if (e.X > 24 && e.X < 40)   // on/off check
                {
                    OnCheck.Checked = !OnCheck.Checked;
                }
                else if (e.X > 40)
                {
                    // The name editor starts 40 pixels into the cell, past the on/off area, and is
                    // 80 pixels wide.
                    m_pNameEdit.Location = new Point(
                        info.SubItem.Bounds.X + 40,
                        info.SubItem.Bounds.Y);
                    m_pNameEdit.Size = new Size(
                        80,
                        info.SubItem.Bounds.Height);
                    m_pNameEdit.Text = new string(m_pLightsDlg->m_szName);
                    LightList.Controls.Add(m_pNameEdit);
                    m_pNameEdit.Focus();
                    m_pFloatingControl = m_pNameEdit;
                }
            }
            if ("Type" == info.SubItem.Name)
            {
                if (m_pLightsDlg->m_CanAim != 0)
                {
                    // The aim button fills the last 20 pixels of the Type cell and appears only
                    // when the loaded light can be aimed.
                    m_pAimButton.Location = new Point(
                        info.SubItem.Bounds.X + info.SubItem.Bounds.Width - 20,
                        info.SubItem.Bounds.Y);
                    m_pAimButton.Size = new Size(
                        20,
                        info.SubItem.Bounds.Height);
                    LightList.Controls.Add(m_pAimButton);
                    m_pAimButton.Focus();
                    m_pFloatingControl = m_pAimButton;
                }
            }
        }

        private void LightList_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void LightList_DragDrop(object sender, DragEventArgs e)
        {
        }


        private void LightList_DragEnter(object sender, DragEventArgs e)
        {

        }

        private void LightList_ItemDrag(object sender, ItemDragEventArgs e)
        {

        }

        private void LightList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;

            // User selection changes reload the panel. Changes during Reset's rebuild are skipped
            // by the flag.
            ResetLightSettings();
        }

        private unsafe void Color_BackColorChanged(object sender, EventArgs e)
        {
            // Not guarded by m_bIgnore, so every BackColor assignment, including SetColor's,
            // writes the byte channels back as fractions. For example, 127 becomes about 0.498.
            m_pLightsDlg->m_fColor[0] = (float)(Color.BackColor.R / 255.0);
            m_pLightsDlg->m_fColor[1] = (float)(Color.BackColor.G / 255.0);
            m_pLightsDlg->m_fColor[2] = (float)(Color.BackColor.B / 255.0);
        }

        private void m_pOutputEdit_ValueChanged(object sender, EventArgs e)
        {
            // The floating output editor goes through BrightnessEdit, so its unit conversion and
            // Apply run there.
            BrightnessEdit.Value = m_pOutputEdit.Value;
        }

        private void m_pFloatingControl_Leave(object sender, EventArgs e)
        {
            if (m_pFloatingControl != null)
            {
                LightList.Controls.Remove(m_pFloatingControl);
                m_pFloatingControl = null;
            }
        }

        private unsafe void LightListMenu_Opening(object sender, CancelEventArgs e)
        {
            // Index 2 is MenuAimLight in the menu's item order, so the command follows the loaded
            // light's aim flag.
            if (m_pLightsDlg->m_CanAim != 0)
                LightListMenu.Items[2].Enabled = true;
            else
                LightListMenu.Items[2].Enabled = false;
        }

        private void m_pAimButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(m_pAimButton, "Aim Light <");
        }

        private void m_pPropertiesButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(m_pPropertiesButton, "More Properties...");
        }


    }
}
