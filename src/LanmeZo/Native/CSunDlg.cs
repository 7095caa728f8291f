/*
 * CSunDlg: native dialog of the plug-in, used here only behind pointers, so it is declared as a
 * sized native struct (200 bytes: the gcroot of its SunForm at offset 192 holds a pointer).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 200), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct CSunDlg
{
}
