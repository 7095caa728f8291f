/*
 * The declared size reserves 64 bytes per value; the private field gives no access to them.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[MiscellaneousBits(0x41), StructLayout(LayoutKind.Sequential, Size=0x40), NativeCppClass, DebugInfoInPDB]
internal struct _TP_CALLBACK_ENVIRON
{
    private long storage;
}
