/*
 * Stand-in for the GDI+ bitmap wrapper: Bitmap belongs to outside code that is not here. The code
 * reads the native bitmap at offset 4 and stores the last status at offset 8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Gdiplus
{
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct Bitmap
    {
        private long storage;
    }
}
