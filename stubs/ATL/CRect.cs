/*
 * Stand-in for MFC's rectangle: CRect belongs to outside code that is not here. The code reads left,
 * top, right and bottom at offsets 0, 4, 8 and 12.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CRect
{
    private long storage;
}
