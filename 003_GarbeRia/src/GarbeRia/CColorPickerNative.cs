/*
 * The declared size reserves 96 bytes per value, so one long field does not set its size, and
 * managed code cannot read the contents.
 */
namespace MitaLia
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;

    [StructLayout(LayoutKind.Sequential, Size=0x60), DebugInfoInPDB, MiscellaneousBits(0x40), NativeCppClass]
    public struct CColorPickerNative
    {
        private long storage;
    }
}
