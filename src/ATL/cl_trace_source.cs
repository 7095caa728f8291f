/*
 * One trace source: a name, an id and a second text, 12 bytes each in the serialised arrays.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_trace_source
{
    private long storage;
}
