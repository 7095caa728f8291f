/*
 * The button that lights up under the mouse: a CButton with the hover flag at offset 116 and the
 * tracking flag at 140.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 144), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CHoverButton
{
    private long storage;
}
