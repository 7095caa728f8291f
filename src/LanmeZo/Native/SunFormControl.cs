/*
 * SunFormControl: native form control host of the plug-in, used here only behind pointers, so it is declared as a
 * sized native struct (88 bytes: the control site pointer at offset 80).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 88), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct SunFormControl
{
}
