/*
 * An array of texts: the data at offset 4, the count at 8 and the capacity at 12.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct ObjectList
{
    private long storage;
}
