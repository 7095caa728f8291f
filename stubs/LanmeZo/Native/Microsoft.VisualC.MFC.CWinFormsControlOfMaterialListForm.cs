/*
 * Stand-in for an MFC CWinFormsControl template instance: CWinFormsControlOfMaterialListForm belongs to outside code that is not here. Only pointers to it
 * pass through this code, so it is declared as a sized native struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Microsoft.VisualC.MFC
{
    [StructLayout(LayoutKind.Sequential, Size = 88), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    public struct CWinFormsControlOfMaterialListForm
    {
    }
}
