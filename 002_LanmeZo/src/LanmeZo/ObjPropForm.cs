/*
 * A property panel holding native pointers to a dialog and a decal list, which lists decals,
 * enables decal menu items to match the selection, and asks for a decal image file.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class ObjPropForm : UserControl
	{
		public unsafe CObjPropDlg* m_pObjPropDlg;

		public int m_bIgnore;

		public unsafe CArDecal** m_ppDecalList;
		public int m_nDecals;



		public ObjPropForm()
		{
			InitializeComponent();
		}

		public string GetDecalFile(string pFileName)
		{
			openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.FileName = pFileName;
			
			// Returns null when the dialog is cancelled, so callers must check for it.
			return DialogResult.OK == openFileDialog1.ShowDialog() ? openFileDialog1.FileName : null;
		}

		private void listDecal_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bSelect = listDecal.SelectedIndices.Count > 0;
			decalProperties.Enabled = bSelect;
			decalEditPosition.Enabled = bSelect;
			decalRemove.Enabled = bSelect;
			if (!bSelect)
			{
				decalMoveUp.Enabled = false;
				decalMoveDown.Enabled = false;
				return;
			}
			// MultiSelect is off, so this is the only selection; with 3 items, index 0 allows only
			// Move Down and index 2 only Move Up.
			int nPos = listDecal.SelectedIndices[0];
			decalMoveUp.Enabled = nPos > 0;
			decalMoveDown.Enabled = nPos < listDecal.Items.Count - 1;
		}

		private void decalMenu_Opening(object sender, CancelEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
	//partial class
}
//namespace
