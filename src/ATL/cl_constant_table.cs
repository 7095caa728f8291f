/*
 * The table of named constants: a CMapStringToPtr.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_constant_table
{
    private long storage;
}
