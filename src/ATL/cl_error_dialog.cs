/*
 * The error dialog: a CDialog that adds no field the code touches.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 116), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_error_dialog
{
    private long storage;
}
