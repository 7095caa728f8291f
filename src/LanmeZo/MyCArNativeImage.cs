/*
 * The declared size reserves 968 bytes per value, and histogramControl holds one by pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(0x40), StructLayout(LayoutKind.Sequential, Size=0x3c8), DebugInfoInPDB, UnsafeValueType, NativeCppClass]
public partial struct MyCArNativeImage
{
    private long storage;
}
