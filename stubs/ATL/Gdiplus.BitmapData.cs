/*
 * Stand-in for the GDI+ locked-bits record (width, height, stride, format, scan0, reserved):
 * BitmapData belongs to outside code that is not here. Only pointers to it pass through this code, so
 * it is declared as a sized native struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Gdiplus
{
    [StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct BitmapData
    {
        private long storage;
    }
}
