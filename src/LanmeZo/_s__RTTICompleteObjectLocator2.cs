/*
 * The declared size reserves 36 bytes per value; the private field gives no access to them.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[MiscellaneousBits(0x41), NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x24), DebugInfoInPDB]
internal struct _s__RTTICompleteObjectLocator2
{
    private int storage;
}
