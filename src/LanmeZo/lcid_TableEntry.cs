/*
 * Each value is 16 bytes, set by Size, and its private field hides the contents.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass, MiscellaneousBits(0x41), StructLayout(LayoutKind.Sequential, Size=0x10), DebugInfoInPDB]
internal struct lcid_TableEntry
{
    private long storage;
}
