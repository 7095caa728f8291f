/*
 * The declared size reserves 96 bytes per value, so one long field does not set its size, and
 * managed code cannot read the contents.
 * The contents (the colour as RGB, then as HSV) go through Module1's ColorPickerNative functions.
 */
namespace MitaLia
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;

    [StructLayout(LayoutKind.Sequential, Size=0x60), DebugInfoInPDB, MiscellaneousBits(0x40), NativeCppClass]
    public unsafe struct CColorPickerNative
    {
        private long storage;

        public float* GetRGB() { fixed (CColorPickerNative* p = &this) return Module1.ColorPickerNativeColor(p); }
        public float* GetHSV() { return GetRGB() + 3; }
        public void SetColor(float* pRGB) { fixed (CColorPickerNative* p = &this) Module1.ColorPickerNativeApplyColor(p, pRGB); }
        public void GetColor(float* pRGB) { fixed (CColorPickerNative* p = &this) Module1.ColorPickerNativeColor(p, pRGB); }
    }
}
