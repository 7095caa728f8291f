using System.Windows.Forms;

namespace LanmeZo {
    public partial class BackgroundForm : UserControl {

        public int bIgnore;
        public string m_pFileName;
        public unsafe CBackgroundDlg* m_pBackgroundDlg;
        public ArAzDisplay.AzDisplay m_pImageAzDisplay;
        public ArAzDisplay.AzDisplay m_pHdrAzDisplay;
    }
}
