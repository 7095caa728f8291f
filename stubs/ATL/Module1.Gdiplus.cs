// Stand-in for the GDI+ flat API that the ATL library's Gdiplus wrappers call: the functions of gdiplus.dll
// (Mono's dllmap sends it to libgdiplus). The wrappers keep native handles in 4-byte slots; they are
// passed on pointer-sized.
using System.Runtime.InteropServices;
using System.Security;
using Gdiplus;

internal unsafe partial class Module1
{
    [DllImport("gdiplus.dll"), SuppressUnmanagedCodeSecurity]
    public static extern Status GdipGetImagePalette(nint image, ColorPalette* palette, int size);
    [DllImport("gdiplus.dll"), SuppressUnmanagedCodeSecurity]
    public static extern Status GdipBitmapLockBits(nint bitmap, Rect* rect, uint flags, int format, BitmapData* lockedBitmapData);
    [DllImport("gdiplus.dll"), SuppressUnmanagedCodeSecurity]
    public static extern Status GdipDeleteGraphics(nint graphics);
    [DllImport("gdiplus.dll"), SuppressUnmanagedCodeSecurity]
    public static extern Status GdipDrawImageI(nint graphics, GpImage* image, int x, int y);
    [DllImport("gdiplus.dll"), SuppressUnmanagedCodeSecurity]
    public static extern void GdipFree(void* memory);
}
