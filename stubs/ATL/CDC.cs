/*
 * Stand-in for MFC's device context: CDC belongs to outside code that is not here. The code reads the
 * DC handle at offset 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CDC
{
    private long storage;
}
