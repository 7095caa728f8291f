/*
 * Each value is an 8-byte block set by Size, and managed code cannot read its contents.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size=8), MiscellaneousBits(0x40), NativeCppClass, DebugInfoInPDB]
internal struct CArNativeImageMaskedAdd
{
    private long storage;
}
