/*
 * Shows the host document's materials, with thumbnails, in the upper list and its layers, with the
 * material each one carries, in the lower list, and passes the user's actions to the host through
 * Module1 calls that take m_pHost. Reset and ResetLayers rebuild each list from the HostDocument
 * reached through Doc, and handlers call one of them after a host call reports a change. Material
 * names taken from the list are the keys handed to the host. Selection changes turn toolbar and
 * menu items on or off. A material dragged onto a layer is attached to it, tracked through
 * m_bCaptured, m_CapturedLocation and m_pCapturedItem, which the mouse and drag handlers of both
 * lists share.
 */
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
        /// <summary>
        /// Folder of the last file accepted in the open dialog, reused as its InitialDirectory;
        /// null until the first OK.
        /// </summary>
        string openMaterialPath;
        /// <summary>
        /// Folder of the last file accepted in the save dialog, reused the same way as
        /// openMaterialPath.
        /// </summary>
        string saveMaterialPath;
        /// <summary>
        /// Nonzero while ResetLayers refills the layer list, so that layerList_SelectedIndexChanged
        /// skips the button updates that clearing and adding would trigger; ResetLayers calls it
        /// once itself afterwards.
        /// </summary>
        public int m_bIgnore;
        /// <summary>
        /// Set to 1 by a mouse-down on a material item, and cleared by mouse-up, by the end of
        /// DoDragDrop or by a drop on the layer list; the layer list accepts a drag only while it
        /// is nonzero.
        /// </summary>
        public int m_bCaptured;
        /// <summary>
        /// Column the layer list was last sorted on; starts at 0.
        /// </summary>
        public  int icol;
        /// <summary>
        /// Direction of that sort: clicking the same column flips it, and clicking another column
        /// resets it to ascending.
        /// </summary>
        public  bool m_bDescending;
        public unsafe CCPServices* m_pHost;
        public unsafe CCPInput* m_pInput;
        /// <summary>
        /// Mouse-down point in materialList client coordinates, compared with later moves to decide
        /// when a drag starts.
        /// </summary>
        public Point m_CapturedLocation;
        /// <summary>
        /// Item under that mouse-down; its text is what a drag carries.
        /// </summary>
        public ListViewItem m_pCapturedItem;

        /// <summary>
        /// The image list is created here rather than in the designer, at 50x50 and 24-bit colour,
        /// and serves as both the large and small list, so an ImageIndex is valid in icon view and
        /// in list view alike.
        /// </summary>
        public tabMaterials()
        {
            try
            {
                InitializeComponent();

                materialList.LargeImageList = new System.Windows.Forms.ImageList();
                materialList.LargeImageList.ImageSize = new Size(50,50);
                materialList.LargeImageList.ColorDepth = ColorDepth.Depth24Bit;
                materialList.SmallImageList = materialList.LargeImageList;

                m_bCaptured = 0;
            }
            catch
            {
                // If setup throws, the partly built control is disposed before the exception is
                // rethrown.
                base.Dispose(true);
                throw;
            }
        }

        private unsafe HostDocument Doc
        {
            // Looked up again on every use, and callers check the result for null before reading
            // it.
            get { return HostDocument.FromServices(m_pHost); }
        }

        // The host's materials, each with its thumbnail.
        public unsafe void Reset()
        {
            // Items and images are cleared together because AddItem sets each ImageIndex to the
            // position its thumbnail takes in the freshly emptied image list.
            materialList.BeginUpdate();
            materialList.Items.Clear();
            materialList.LargeImageList.Images.Clear();
            HostDocument doc = Doc;
            // Each material is pinned with fixed so its name can be passed to AddItem as a char*;
            // the one whose name equals CurrentMaterial is added as selected.
            if (doc != null)
                foreach (HostMaterial m in doc.Materials)
                    fixed (char* p = m.Name) AddItem(p, m.Native, m.Name == doc.CurrentMaterial ? 1 : 0);
            materialList.EndUpdate();
            // Called directly so the enabled state of the buttons matches the rebuilt list and its
            // selection.
            materialList_SelectedIndexChanged(materialList, EventArgs.Empty);
        }

        // The host's layers and their materials; frozen layers only while they are shown.
        public unsafe void ResetLayers()
        {
            // Raised before the update and lowered after EndUpdate, so per-item selection events
            // during the rebuild change nothing.
            m_bIgnore = 1;
            layerList.BeginUpdate();
            layerList.Items.Clear();
            HostDocument doc = Doc;
            if (doc != null)
                foreach (HostLayer l in doc.Layers)
                    if (!l.Frozen || sToolStripMenuItem.Checked)
                        fixed (char* p = l.Name) fixed (char* q = l.Material) AddLayer(p, q);
            layerList.EndUpdate();
            m_bIgnore = 0;
            layerList_SelectedIndexChanged(layerList, EventArgs.Empty);
        }

        public unsafe Image GetMaterialThumbnail(CArMaterial* pMat)
        {
            return Module1.MaterialThumbnail(pMat);
        }

        string SelectedMaterial
        {
            // At most one item can be selected because MultiSelect is off; null when there is
            // none.
            get { return materialList.SelectedItems.Count == 0 ? null : materialList.SelectedItems[0].Text; }
        }

        // A new material of a kind: its editor opens and OK adds it to the document.
        private unsafe void NewMaterial(string kind)
        {
            // With a kind and a null source this creates a fresh material, and copyMaterial_Click
            // passes a null kind and a source name instead; the list is rebuilt only on a nonzero
            // result.
            if (Module1.MaterialNew(m_pHost, kind, null) != 0)
                Reset();
        }

        private void simpleMaterial_Click(object sender, EventArgs e) { NewMaterial("SolidColor"); }
        private void metalMaterial_Click(object sender, EventArgs e) { NewMaterial("Metal"); }
        private void glassMaterial_Click(object sender, EventArgs e) { NewMaterial("Glass"); }
        private void plasticMaterial_Click(object sender, EventArgs e) { NewMaterial("Plastic"); }
        private void glossyMaterial_Click(object sender, EventArgs e) { NewMaterial("Glossy"); }
        /// <summary>
        /// The glazed menu item uses the kind string "ClearFinish", and the simple one uses
        /// "SolidColor".
        /// </summary>
        private void glazedMaterial_Click(object sender, EventArgs e) { NewMaterial("ClearFinish"); }
        private void texturedMaterial_Click(object sender, EventArgs e) { NewMaterial("Textured"); }
        private void textureSetMaterial_Click(object sender, EventArgs e) { NewMaterial("TextureSet"); }
        private void advancedMaterial_Click(object sender, EventArgs e) { NewMaterial("Advanced"); }

        private unsafe void OpenMaterials(string[] files)
        {
            // Every file is tried even after a failure; each failure gets its own message box.
            foreach (string file in files)
                if (Module1.MaterialOpen(m_pHost, file) == 0)
                    MessageBox.Show(this, "Cannot open " + file + ".", "LanmeZo");
            // The list is rebuilt once for the whole batch, even if every file failed, but not for
            // an empty array.
            if (files.Length != 0)
                Reset();
        }

        private void materialOpen_Click(object sender, EventArgs e)
        {
            // The filter is set only when empty, so a filter already on the dialog is kept.
            if (string.IsNullOrEmpty(openFileDialog1.Filter))
                openFileDialog1.Filter = "Material Files (*.mat)|*.mat|All Files (*.*)|*.*";
            openFileDialog1.Multiselect = true;
            if (openMaterialPath != null)
                openFileDialog1.InitialDirectory = openMaterialPath;
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // With several files chosen, FileName is the first of them, and its folder is
            // remembered.
            openMaterialPath = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
            OpenMaterials(openFileDialog1.FileNames);
        }

        private unsafe void saveMaterial_Click(object sender, EventArgs e)
        {
            string name = SelectedMaterial;
            if (name == null)
                return;
            if (string.IsNullOrEmpty(saveFileDialog1.Filter))
                saveFileDialog1.Filter = "Material Files (*.mat)|*.mat|All Files (*.*)|*.*";
            // The material's name is offered as the file name.
            saveFileDialog1.FileName = name;
            if (saveMaterialPath != null)
                saveFileDialog1.InitialDirectory = saveMaterialPath;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            saveMaterialPath = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
            Module1.MaterialSave(m_pHost, name, saveFileDialog1.FileName);
        }

        private unsafe void materialEdit_Click(object sender, EventArgs e)
        {
            string name = SelectedMaterial;
            // The list is rebuilt only when the result is exactly 1, whereas the other host calls
            // here are tested for nonzero.
            if (name != null && Module1.MaterialEdit(m_pHost, name) == 1)
                Reset();
        }

        private void materialList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks on empty space are ignored.
            if (materialList.HitTest(e.Location).Item != null)
                materialEdit_Click(sender, e);
        }

        // A copy of the material, in its editor; OK adds it.
        private unsafe void copyMaterial_Click(object sender, EventArgs e)
        {
            string name = SelectedMaterial;
            if (name != null && Module1.MaterialNew(m_pHost, null, name) != 0)
                Reset();
        }

        private unsafe void reloadMaterial_Click(object sender, EventArgs e)
        {
            string name = SelectedMaterial;
            if (name != null && Module1.MaterialReload(m_pHost, name) != 0)
                Reset();
        }

        private unsafe void removeMaterial_Click(object sender, EventArgs e)
        {
            string name = SelectedMaterial;
            if (name != null)
                Module1.MaterialRemove(m_pHost, name);
        }

        private unsafe void attachMaterial_Click(object sender, EventArgs e)
        {
            string name = SelectedMaterial;
            if (name != null)
                Module1.MaterialAttach(m_pHost, name);
        }

        private unsafe void materialMapping_Click(object sender, EventArgs e)
        {
            Module1.MaterialMapping(m_pHost, 1);
        }

        private unsafe void simpleMapping_Click(object sender, EventArgs e)
        {
            Module1.MaterialMapping(m_pHost, 2);
        }

        // A material dragged out of the list (onto a layer).
        private void materialList_MouseMove(object sender, MouseEventArgs e)
        {
            // The drag begins only once the pointer has moved DragSize or more from the mouse-down
            // point on either axis: with a 4x4 DragSize, going from (10,10) to (13,12) stays a
            // click, while (14,10) starts the drag.
            if (m_bCaptured == 0 || e.Button != MouseButtons.Left)
                return;
            Size drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - m_CapturedLocation.X) < drag.Width && Math.Abs(e.Y - m_CapturedLocation.Y) < drag.Height)
                return;
            // DoDragDrop returns only when the drag ends, so m_bCaptured stays 1 throughout, which
            // is what the layer list's DragEnter and DragOver check.
            materialList.DoDragDrop(m_pCapturedItem.Text, DragDropEffects.Copy);
            m_bCaptured = 0;
        }

        // Material files dropped on the list are opened.
        private void materialList_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                OpenMaterials((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        private unsafe void AttachToLayers(string material)
        {
            // Each selected layer receives the material, and the layer list is then rebuilt once
            // to show the new assignments.
            foreach (ListViewItem item in layerList.SelectedItems)
                Module1.LayerAttachMaterial(m_pHost, item.Text, material);
            ResetLayers();
        }

        // The material dragged from the list goes to the layer it is dropped on.
        private void layerList_DragDrop(object sender, DragEventArgs e)
        {
            // The text of the captured item is preferred; the dragged text data is used only when
            // no item has been captured.
            string material = m_pCapturedItem != null ? m_pCapturedItem.Text : (string)e.Data.GetData(DataFormats.Text);
            m_bCaptured = 0;
            // Drop coordinates are in screen space and are converted to layerList client
            // coordinates for the hit test; a layer hit there becomes the only selection, and a
            // drop on empty space falls back to the existing selection.
            ListViewItem layer = layerList.HitTest(layerList.PointToClient(new Point(e.X, e.Y))).Item;
            if (layer != null)
            {
                layerList.SelectedItems.Clear();
                layer.Selected = true;
            }
            if (material != null && layerList.SelectedItems.Count != 0)
                AttachToLayers(material);
        }

        private void attachToLayer_Click(object sender, EventArgs e)
        {
            string name = SelectedMaterial;
            if (name != null)
                AttachToLayers(name);
        }

        private void detachFromLayer_Click(object sender, EventArgs e)
        {
            // An empty material name detaches; layerList_SelectedIndexChanged treats an empty
            // material column as a layer with no material.
            AttachToLayers("");
        }

        // The layer scheme: a scheme keeps a material for each layer; picking one (or naming a new
        // one) gives the layers its materials.
        private void layerScheme_Click(object sender, EventArgs e)
        {
            HostDocument doc = Doc;
            if (doc == null)
                return;
            using (NameForm dlg = new NameForm())
            {
                // The combo box lists the existing scheme names and starts at the current one, so
                // the user can pick one or type a new name.
                foreach (string scheme in doc.LayerSchemes.Keys)
                    dlg.comboBox1.Items.Add(scheme);
                dlg.comboBox1.Text = doc.LayerScheme;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // Surrounding spaces are trimmed from the chosen name, and the layer list is
                // rebuilt afterwards to show the materials the scheme gives.
                doc.SetLayerScheme(dlg.comboBox1.Text.Trim());
            }
            ResetLayers();
        }

        private void RefreshMaterials_Click(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Always returns 1; the name is appended and, when bSelected is nonzero, selected and
        /// scrolled into view.
        /// </summary>
        public unsafe int AddItem(char* pName, CArMaterial* pMat, int bSelected)
        {
            ListView list = materialList;
            ListViewItem pItem = list.Items.Add(new string(pName));
            if (bSelected!=0)
            {
                pItem.Selected = true;
                list.EnsureVisible(pItem.Index);
            }

            // With no material pointer the item gets no thumbnail and keeps the default
            // ImageIndex.
            if (pMat == null)
                return 1;

            Image img = GetMaterialThumbnail(pMat);
            if(img!=null)
            {
                list.LargeImageList.Images.Add(img);
                // The new image is last in the image list, so its index is Count - 1: after three
                // thumbnails the fourth gets index 3.
                pItem.ImageIndex = list.LargeImageList.Images.Count - 1;
            }

            return 1;
        }

        /// <summary>
        /// Always returns 1; the material goes in as SubItems[1], which
        /// layerList_SelectedIndexChanged reads.
        /// </summary>
        public unsafe int AddLayer(char* pName, char* pMat)
        {
            ListViewItem pItem = layerList.Items.Add(new string(pName));
            pItem.SubItems.Add(new string(pMat));
            return 1;
        }

        private void materialList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The single-material actions are enabled only when exactly one material is selected;
            // attaching also needs at least one selected layer.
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
            // Only a press on an item starts drag tracking; a press on empty space leaves the
            // earlier state as it was.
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
            // The two view items behave as a pair of options: exactly one is checked, and it
            // matches materialList.View.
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
            // Repaints the control once the new-material drop-down has closed.
            this.Refresh();
        }


        private void materialList_DragEnter(object sender, DragEventArgs e)
        {
            string filePath = null;
            object data =null;

            // Only file drops are accepted as a copy; any other data shows the no-drop cursor.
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

            // Attaching needs both a selected material and at least one selected layer.
            attachToLayer.Enabled = (materialList.SelectedItems.Count != 0 && layerList.SelectedItems.Count != 0);

            bool bOn = false;
            for(int i=0; i<layerList.SelectedItems.Count; i++)
            {
                // Detaching is enabled when any selected layer has a material name.
                if (layerList.SelectedItems[i].SubItems[1].Text != "")
                    bOn = true;
            }
            detachFromLayer.Enabled = bOn;
        }

        private void layerList_DragEnter(object sender, DragEventArgs e)
        {
            // Only a drag that began in the material list is accepted here.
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

            // e.X and e.Y are screen coordinates, converted here to client coordinates; the layer
            // under the pointer becomes the sole selection, so the drop lands on it.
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
            // The localizer runs first, and the material list's columns are then replaced by a
            // single "Name" column 500 pixels wide.
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);

            materialList.Columns.Clear();
            materialList.Columns.Add("Name", 500);
        }
 
        private void layerList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // icol starts at 0 with ascending order, so a first click on column 0 sorts it
            // descending, while a click on column 1 sorts column 1 ascending and a second click
            // reverses it.
            if (e.Column == icol)
                m_bDescending = !m_bDescending;
            else
            {
                icol = e.Column;
                m_bDescending = false;
            }

            // A new sorter is assigned on every click, and assigning it makes the list re-sort.
            layerList.ListViewItemSorter = new ListViewColumnSorter(icol, m_bDescending);
        }

        private void ShowFrozenLayers_Click(object sender, EventArgs e)
        {
            // The check state is toggled here by hand: Checked becomes Unchecked and is stored as
            // 0, and Unchecked becomes Checked and is stored as 1.
            int nVal = (sToolStripMenuItem.CheckState == CheckState.Unchecked) ? 1 : 0;
            sToolStripMenuItem.CheckState = (nVal!=0) ? CheckState.Checked : CheckState.Unchecked;
            // The new state is stored as the per-user DWORD value ShowFrozenLayers, and the layer
            // list is then rebuilt to show or hide frozen layers.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\TelteRa\AccuRender valbeLia", "ShowFrozenLayers", nVal, RegistryValueKind.DWord);

            ResetLayers();
        }
            
        private void layerContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
#pragma warning restore 1591
