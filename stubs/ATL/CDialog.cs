/*
 * Stand-in for MFC's dialog: CDialog belongs to outside code that is not here. The 116 bytes are
 * where the members of the derived cl_jpeg_comment_dlg begin.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 116), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CDialog
{
    private long storage;
}
