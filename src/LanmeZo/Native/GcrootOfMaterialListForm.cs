/*
 * GcrootOfMaterialListForm: native gcroot holder of the plug-in, used here only behind pointers, so it is declared as a
 * sized native struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct GcrootOfMaterialListForm
{
}
