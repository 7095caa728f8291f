/*
 * Each value is 8 bytes, set by Size, and its private field hides the contents.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size=8), MiscellaneousBits(0x40), NativeCppClass, DebugInfoInPDB]
internal struct CarNativeImageSubtract
{
    private long storage;
}
