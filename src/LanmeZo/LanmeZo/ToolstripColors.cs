/*
 * Color table giving toolstrips an opaque gray gradient that darkens from begin (220) through
 * middle (200) to end (160); it takes effect when passed to a ToolStripProfessionalRenderer.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace LanmeZo
{
	public class ToolstripColors : ProfessionalColorTable
	{
		public override Color ToolStripGradientEnd
		{

			get
			{
				Color result = Color.FromArgb(0xFF, 160, 160, 160);

				return result;
			}
		}

		public override Color ToolStripGradientMiddle
		{

			get
			{
				Color result = Color.FromArgb(0xFF, 200, 200, 200);

				return result;
			}
		}

		public override Color ToolStripGradientBegin
		{

			get
			{
				Color result = Color.FromArgb(0xFF, 220, 220, 220);

				return result;
			}
		}
	}
}
