/*
 * Stand-in for ATL's CImage: CImage belongs to outside code that is not here. The code reads the
 * bitmap handle at offset 4, the bits at 8 (8 bytes), width 16, height 20, pitch 24, bits per pixel 28,
 * the flags at 32 and 33, the transparent color at 36 and the selected DC at 40. CDCCache is its cache
 * of four memory DCs, four bytes apart.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 44), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CImage
{
    private long storage;

    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct CDCCache
    {
        private long storage;
    }
}
