/*
 * Each value is an 8-byte block set by Size, with its contents hidden from managed code.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size=8), MiscellaneousBits(0x40), NativeCppClass, DebugInfoInPDB]
internal partial struct CArNativeImageChannelAdd
{
    private long storage;
}
