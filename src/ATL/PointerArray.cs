/*
 * An array of trace-entry pointers: the data at offset 4 (8 bytes) and the count at 12.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct PointerArray
{
    private long storage;
}
