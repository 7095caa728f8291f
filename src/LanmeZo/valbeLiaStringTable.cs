/*
 * Each value is 8 bytes, set by Size, and its private field hides the contents.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[MiscellaneousBits(0x40), StructLayout(LayoutKind.Sequential, Size=8), DebugInfoInPDB, NativeCppClass]
public struct valbeLiaStringTable
{
    private long storage;
}
