/*
 * Wraps a raw window handle as an IWin32Window, so it can be passed wherever WinForms expects an
 * owner window.
 */
using System;
using System.Windows.Forms;

namespace LanmeZo
{
    public class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;
        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public virtual IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }

    }
}
