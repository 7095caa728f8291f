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
        }

        public unsafe void SetColor()
        {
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

                if (e.X > 24 && e.X < 40)   // on/off check
                {
                    OnCheck.Checked = !OnCheck.Checked;
                }
                else if (e.X > 40)
                {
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

            ResetLightSettings();
        }

        private unsafe void Color_BackColorChanged(object sender, EventArgs e)
        {
            m_pLightsDlg->m_fColor[0] = (float)((float)Color.BackColor.R / 255.0);
            m_pLightsDlg->m_fColor[1] = (float)((float)Color.BackColor.G / 255.0);
            m_pLightsDlg->m_fColor[2] = (float)((float)Color.BackColor.B / 255.0);
        }

        private void m_pOutputEdit_ValueChanged(object sender, EventArgs e)
        {
            decimal d = m_pOutputEdit.Value;
            BrightnessEdit.Value = d;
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
            if (m_pLightsDlg->m_CanAim != 0)
                LightListMenu.Items[2].Enabled = true;
            else
                LightListMenu.Items[2].Enabled = false;
        }

        private void m_pAimButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)m_pAimButton, "Aim Light <");
        }

        private void m_pPropertiesButton_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)m_pPropertiesButton, "More Properties...");
        }


    }
}
