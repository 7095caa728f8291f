/*
 * An ANSI-to-wide conversion buffer: the character pointer at offset 0 (8 bytes) and 128 inline wide
 * characters at offset 8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 264), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct WideStringBuffer
{
    private long storage;
}
