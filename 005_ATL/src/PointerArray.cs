/*
 * An array of trace-entry pointers: the data at offset 4 and the count at 8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct PointerArray
{
    private long storage;
}
