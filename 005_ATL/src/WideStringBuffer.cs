/*
 * An ANSI-to-wide conversion buffer: the character pointer at offset 0 and 128 inline wide characters
 * at offset 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 260), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct WideStringBuffer
{
    private long storage;
}
