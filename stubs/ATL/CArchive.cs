/*
 * Stand-in for MFC's archive: CArchive belongs to outside code that is not here. The code reads its
 * mode flags at offset 24 (bit 0 set when loading).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CArchive
{
    private long storage;
}
