/*
 * Backs the light-properties dialog: the caller fills the public pointer and count fields before
 * showing it, and OK or Cancel records the matching DialogResult, then closes the form.
 */
using System;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class LightPropsForm : Form
	{
		public unsafe float* m_pCol;
		public unsafe CCPServices* m_pHost;
		public unsafe SunDialog* SunDialogHandle;
		public int m_Varies;
		public int m_bIgnore;
		public unsafe CArLight* m_pLight;
		public int m_nLights;

		public LightPropsForm()
		{
			InitializeComponent();
		}

		private void OK_Click(object sender, EventArgs e)
		{			
			// The result is set before Close so the caller of ShowDialog gets OK back.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
