/*
 * One trace entry: only pointers to it pass through this code, so it is declared as a sized native
 * struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_trace_entry
{
    private long storage;
}
