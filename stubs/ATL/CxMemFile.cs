/*
 * Stand-in for CxImage's memory file: CxMemFile belongs to outside code that is not here. The code
 * copies its fields at offsets 4 to 20.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CxMemFile
{
    private long storage;
}
