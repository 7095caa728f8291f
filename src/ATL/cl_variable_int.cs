/*
 * An integer setting: the value at offset 28.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_variable_int
{
    private long storage;
}
