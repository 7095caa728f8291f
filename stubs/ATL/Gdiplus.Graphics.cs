/*
 * Stand-in for the GDI+ graphics wrapper: Graphics belongs to outside code that is not here. The code
 * reads the native graphics at offset 0 and stores the last status at offset 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Gdiplus
{
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct Graphics
    {
        private long storage;
    }
}
