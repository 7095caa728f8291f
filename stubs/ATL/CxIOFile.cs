/*
 * Stand-in for CxImage's stdio file: CxIOFile belongs to outside code that is not here. The code
 * keeps the FILE pointer at offset 4 (8 bytes) and the close-on-exit flag at offset 12.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CxIOFile
{
    private long storage;
}
