/*
 * Stand-in for ATL's CImage: CImage belongs to outside code that is not here. The code reads the
 * bitmap handle at offset 4, the bits at 8, width 12, height 16, pitch 20, bits per pixel 24, the
 * flags at 28 and 29, the transparent color at 32 and the selected DC at 36. CDCCache is its cache
 * of four memory DCs, four bytes apart.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CImage
{
    private long storage;

    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct CDCCache
    {
        private long storage;
    }
}
