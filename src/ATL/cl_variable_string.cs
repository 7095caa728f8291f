/*
 * A text setting: the value at offset 28 and the default at 32.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_variable_string
{
    private long storage;
}
