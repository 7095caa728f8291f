/*
 * One record of the JPEG section list: the section's bytes (starting with its two length bytes), its
 * marker type and its size. The data pointer is pointer-sized, so the record is 12 bytes on 32-bit
 * and 16 on 64-bit.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal unsafe struct Section_t
{
    public byte* Data;
    public int Type;
    public uint Size;
}
