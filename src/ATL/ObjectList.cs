/*
 * An array of texts: the data at offset 4 (8 bytes), the count at 12 and the capacity at 16.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 20), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct ObjectList
{
    private long storage;
}
