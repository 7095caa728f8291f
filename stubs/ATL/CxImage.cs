/*
 * Stand-in for CxImage's image: CxImage belongs to outside code that is not here. The code reads its
 * fields at fixed offsets up to the bits pointer at 416.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 420), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CxImage
{
    private long storage;
}
