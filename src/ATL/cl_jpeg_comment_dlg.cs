/*
 * The JPEG comment dialog: a CDialog whose data exchange binds two controls at offsets 116 and 200,
 * two texts at 288 and 296 and a check box at 664.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 668), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_jpeg_comment_dlg
{
    private long storage;
}
