/*
 * Stand-in for MFC's WinForms events helper: the managed object a hosted control's site keeps
 * to route the control's events back to the native window.
 */
namespace Microsoft.VisualC.MFC
{
    public class CWinFormsEventsHelper
    {
        public System.Windows.Forms.Control Control;
    }
}
