/*
 * Each value is an 8-byte block, and its single private field hides the contents.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size=8), MiscellaneousBits(0x40), NativeCppClass, DebugInfoInPDB]
internal struct CarNativeImageDifference
{
    private long storage;
}
