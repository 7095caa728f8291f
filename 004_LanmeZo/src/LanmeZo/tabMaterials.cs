#pragma warning disable 1591
#pragma warning disable 1570
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.IO.MemoryMappedFiles;

namespace LanmeZo
{
    public partial class tabMaterials : UserControl
    {
        string openMaterialPath;
        string saveMaterialPath;
        public int m_bIgnore;
        public int m_bCaptured;
        public  int icol;
        public  bool m_bDescending;
        public unsafe CCPServices* m_pHost;
        public unsafe CCPInput* m_pInput;
        public Point m_CapturedLocation;
        public ListViewItem m_pCapturedItem;

        public unsafe int AddItem(char* pName, CArMaterial* pMat, int bSelected)
        {
            ListView list = materialList;
            ListViewItem pItem = list.Items.Add(new string(pName));
            if (bSelected!=0)
            {
                pItem.Selected = true;
                list.EnsureVisible(pItem.Index);
            }

            if (pMat == null)
                return 1;

            Image img = GetMaterialThumbnail(pMat);
            if(img!=null)
            {
                list.LargeImageList.Images.Add(img);
                pItem.ImageIndex = list.LargeImageList.Images.Count - 1;
            }

            return 1;
        }

        public unsafe int AddLayer(char* pName, char* pMat)
        {
            ListViewItem pItem = layerList.Items.Add(new string(pName));
            pItem.SubItems.Add(new string(pMat));
            return 1;
        }

        private void materialList_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bOn = (materialList.SelectedItems.Count == 1);
            attachMaterial.Enabled = bOn;
            editMaterial.Enabled = bOn;
            materialEdit.Enabled = bOn;
            materialSave.Enabled = bOn;
            saveMaterial.Enabled = bOn;
            copyMaterial.Enabled = bOn;
            reloadMaterial.Enabled = bOn;
            attachToLayer.Enabled = bOn && (layerList.SelectedItems.Count != 0);
        }

        private void newMaterial_ButtonClick(object sender, EventArgs e)
        {

        }

        private void materialList_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem pItem = null;
            pItem = materialList.HitTest(e.Location).Item;

            if (pItem == null)
                return;

            m_bCaptured = 1;
            m_CapturedLocation = e.Location;
            m_pCapturedItem = pItem;
        }

        private void materialList_MouseUp(object sender, MouseEventArgs e)
        {
            m_bCaptured = 0;
        }

        private void showList_Click(object sender, EventArgs e)
        {
            showList.Checked = true;
            showIcons.Checked = false;
            materialList.View = View.Details;
        }

        private void showIcons_Click(object sender, EventArgs e)
        {
            showList.Checked = false;
            showIcons.Checked = true;
            materialList.View = View.LargeIcon;
        }

        private void newMaterial_DropDownClosed(object sender, EventArgs e)
        {
            this.Refresh();
        }


        private void materialList_DragEnter(object sender, DragEventArgs e)
        {
            string filePath = null;
            object data =null;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                data = e.Data.GetData(DataFormats.CommaSeparatedValue);
                filePath = e.Data.ToString();
                e.Effect = DragDropEffects.Copy;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void layerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;

            attachToLayer.Enabled = (materialList.SelectedItems.Count != 0 && layerList.SelectedItems.Count != 0);

            bool bOn = false;
            for(int i=0; i<layerList.SelectedItems.Count; i++)
            {
                if (layerList.SelectedItems[i].SubItems[1].Text != "")
                    bOn = true;
            }
            detachFromLayer.Enabled = bOn;
        }

        private void layerList_DragEnter(object sender, DragEventArgs e)
        {
            if (m_bCaptured == 0)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.Copy;
        }

        private void layerList_DragOver(object sender, DragEventArgs e)
        {
            ListViewHitTestInfo pInfo = null;

            if (m_bCaptured == 0)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.Copy;

            Point point = new Point(e.X, e.Y);
            Point pScreenCoords = layerList.PointToClient(point);
            pInfo = layerList.HitTest(pScreenCoords); 
            if (pInfo.Item != null)
            {
                layerList.SelectedItems.Clear();
                layerList.SelectedIndices.Add(pInfo.Item.Index);
            }
        }
        private void RefreshLayers_Click(object sender, EventArgs e)
        {
            ResetLayers();
        }

        private void tabMaterials_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);

            materialList.Columns.Clear();
            materialList.Columns.Add("Name", 500);
        }
 
        private void layerList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == icol)
                m_bDescending = !m_bDescending;
            else
                icol = e.Column;

            layerList.ListViewItemSorter = new ListViewColumnSorter(icol, m_bDescending);
        }

        private void ShowFrozenLayers_Click(object sender, EventArgs e)
        {
            int nVal = (sToolStripMenuItem.CheckState == CheckState.Unchecked) ? 1 : 0;
            sToolStripMenuItem.CheckState = (nVal!=0) ? CheckState.Checked : CheckState.Unchecked;
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\TelteRa\AccuRender valbeLia", "ShowFrozenLayers", nVal, RegistryValueKind.DWord);

            ResetLayers();
        }
            
        private void layerContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
#pragma warning restore 1591
