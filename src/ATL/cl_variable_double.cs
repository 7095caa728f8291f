/*
 * A number setting: the value at offset 32 and the default at 40.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 48), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_variable_double
{
    private long storage;
}
