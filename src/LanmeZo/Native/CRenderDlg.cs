/*
 * CRenderDlg: native dialog of the plug-in, used here only behind pointers, so it is declared as a
 * sized native struct (128 bytes: the gcroot of its RenderForm at offset 120 holds a pointer).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 128), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct CRenderDlg
{
}
