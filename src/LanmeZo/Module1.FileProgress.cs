/*
 * Progress callback for native file operations that keeps the UI responsive, closes the progress
 * dialog on actions 3 and 4, stops on Cancel and updates the bar on action 2.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe int OnFileProgress(CMyNativeFileProgress * e, int Action, float Complete)
    {
        GarbeRia.ProgressForm2 h = null;
        System.Windows.Forms.Application.DoEvents();
        // Reads an int at byte offset 4 and treats it as a GCHandle to the dialog.
        GCHandle t = GCHandle.FromIntPtr((IntPtr)(*(int*)((byte*)e
        + (4))));
        h = (GarbeRia.ProgressForm2)t.Target;
        if (((Action == 3) || (Action == 4)))
        {
            h.Close();
        }
        else
        {
            if ((h.DialogResult == System.Windows.Forms.DialogResult.Cancel))
            {
                // Returns 0 after Cancel, 1 otherwise.
                return 0;
            }
            else if ((Action == 2))
            {
                // Rounds to a percentage: 0.456 gives 46.
                h.progressBar1.Value = ((int)(((Complete)
                * 100d) + 0.5d));
                h.Refresh();
            }
        }
        return 1;
    }
};
