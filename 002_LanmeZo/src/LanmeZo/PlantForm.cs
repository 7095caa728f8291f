using System;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class PlantForm : Form
	{
		public unsafe CArPlant** m_pPlant;
		public int m_nPlants;
		public int m_bIgnore;

		public PlantForm()
		{
			InitializeComponent();
		}

		private void editDef_Click(object sender, EventArgs e)
		{

		}
	}
	//partial class
}
//namespace
