/*
 * Sets the exposure spinners to fractional ranges after the designer builds the form, and frees
 * the component container when the form is disposed.
 */
using System.Windows.Forms;


namespace LanmeZo
{
	public partial class Animation : Form
	{
		
		public unsafe Animation()
		{
			InitializeComponent();

			// m_bIgnore is 1 while ranges change, because a new Maximum clamps Value and raises
			// ValueChanged. For example, Brightness's designer value of 10 becomes 1.0 here.
			m_bIgnore = 1;

			Brightness.Maximum = 1.0m;
			Brightness.Minimum = -1.0m;
			Brightness.Increment = 0.01m;

			Burn.Maximum = 1.0m;
			Burn.Minimum = -1.0m;
			Burn.Increment = 0.01m;

			Saturation.Maximum = 3.0m;
			Saturation.Minimum = 0.0m;
			Saturation.Increment = 0.01m;

			m_bIgnore = 0;
		}

		partial void DisposeComponents()
		{
			if ( (null) != (components) )
			{
				components.Dispose();
			}
		}
	}
}
