/*
 * Stand-in for the GDI+ integer rectangle (X, Y, Width, Height): Rect belongs to outside code that is
 * not here. Only pointers to it pass through this code, so it is declared as a sized native struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Gdiplus
{
    [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct Rect
    {
        private long storage;
    }
}
