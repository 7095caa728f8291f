/*
 * A CImage with a direct pixel view: the CImage fields come first, then the bits (8 bytes at 48, over
 * the fields at 52 that are only ever zeroed before them), the per-pixel step and the pitch at offsets
 * 48 to 72 and five doubles at 80 to 112.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 120), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_fast_image
{
    private long storage;
}
