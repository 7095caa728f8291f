/*
 * The base of the settings variables: the typed variables keep their values from offset 28 on.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_variable_base
{
    private long storage;
}
