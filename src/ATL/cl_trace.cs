/*
 * The trace record: a source at offset 8 and seven texts at offsets 24 to 48.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 52), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_trace
{
    private long storage;
}
