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

		// Shows the age of the first plant; the others take the age set here.
		private unsafe void PlantForm_Shown(object sender, EventArgs e)
		{
			if (m_nPlants > 0)
				Age.Value = Math.Max(Age.Minimum, Math.Min(Age.Maximum, Module1.PlantGetAge(m_pPlant[0])));
			AgeText.Text = Age.Value.ToString();
			editDef.Enabled = m_nPlants > 0;
		}

		private unsafe void Age_Scroll(object sender, EventArgs e)
		{
			AgeText.Text = Age.Value.ToString();
		}

		// OK gives the plants the age set here.
		private unsafe void Ok_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < m_nPlants; i++)
				Module1.PlantSetAge(m_pPlant[i], Age.Value);
		}

		private unsafe void editDef_Click(object sender, EventArgs e)
		{
			if (m_nPlants > 0)
				Module1.EditPlantDefinition(m_pPlant[0]);
		}
	}
	//partial class
}
//namespace
