/*
 * An empty form whose constructor only builds the designer layout.
 */
using System.Windows.Forms;

namespace LanmeZo
{
    public partial class RepX : Form
    {
        public RepX()
        {
            InitializeComponent();
        }
    }
}
