/*
 * Supplies a tool strip color table whose gradient runs from a light gray at the beginning,
 * through a middle gray, to a darker gray at the end.
 */
using System.Windows.Forms;
using System.Drawing;

namespace LanmeZo
{
    public class ToolstripColors : ProfessionalColorTable
    {
        public override Color ToolStripGradientEnd
        { get { return (Color.FromArgb(255, 160, 160, 160)); } }

        public override Color ToolStripGradientMiddle
        { get { return (Color.FromArgb(255, 200, 200, 200)); } }

        public override Color ToolStripGradientBegin
        { get { return (Color.FromArgb(255, 220, 220, 220)); } }
    }
}
