/*
 * The declared size reserves 656 bytes per value; the private field gives no access to them.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size=0x290), MiscellaneousBits(0x41), NativeCppClass, DebugInfoInPDB, UnsafeValueType]
internal struct ArNativeImageKeyFrame
{
    private int storage;
}
