/*
 * Stand-in for the renderer's image library (outside code that is not here): the members of the
 * native image MyCArNativeImage (declared in src/LanmeZo) that the viewer calls. It keeps the composed
 * pixels (8-bit ARGB), gives them as a Bitmap to draw, and counts their histogram. As with
 * NativeObject, the first four bytes of the native value hold a GCHandle to the pixel record.
 */
using System.Drawing;
using System.Drawing.Imaging;

public unsafe partial struct MyCArNativeImage
{
    private sealed class Pixels
    {
        public int Width, Height;
        public int[] Argb;
        public Bitmap Bitmap;
    }

    private Pixels Data
    {
        get { fixed (MyCArNativeImage* p = &this) return NativeObject.Get<Pixels>(p); }
    }

    public static MyCArNativeImage* Create(int width, int height)
    {
        return NativeObject.Alloc<MyCArNativeImage>(new Pixels { Width = width, Height = height, Argb = new int[width * height] });
    }

    public static void Destroy(MyCArNativeImage* p)
    {
        if (p == null) return;
        if (p->Data.Bitmap != null) p->Data.Bitmap.Dispose();
        NativeObject.Free(p);
    }

    public int GetWidth() { return Data.Width; }
    public int GetHeight() { return Data.Height; }

    /// <summary>Takes r, g, b floats per pixel (clamped to 0..1) and an alpha byte per pixel.</summary>
    public void SetPixels(float[] rgb, byte[] alpha)
    {
        Pixels d = Data;
        for (int i = 0; i < d.Argb.Length; i++)
            d.Argb[i] = alpha[i] << 24 | Byte(rgb[3 * i]) << 16 | Byte(rgb[3 * i + 1]) << 8 | Byte(rgb[3 * i + 2]);
        if (d.Bitmap != null) d.Bitmap.Dispose();
        d.Bitmap = null;
    }

    private static int Byte(float v)
    {
        return v <= 0f ? 0 : v >= 1f ? 255 : (int)(v * 255f + 0.5f);
    }

    public Bitmap GetBitmap()
    {
        Pixels d = Data;
        if (d.Bitmap == null)
        {
            d.Bitmap = new Bitmap(d.Width, d.Height, PixelFormat.Format32bppArgb);
            BitmapData bits = d.Bitmap.LockBits(new Rectangle(0, 0, d.Width, d.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < d.Height; y++)
                System.Runtime.InteropServices.Marshal.Copy(d.Argb, y * d.Width, (System.IntPtr)((byte*)bits.Scan0 + y * bits.Stride), d.Width);
            d.Bitmap.UnlockBits(bits);
        }
        return d.Bitmap;
    }

    /// <summary>
    /// Fills pCounts[0..255] with the number of pixels of each level of one channel:
    /// 0 red, 1 green, 2 blue, 3 luminance (0.299 r + 0.587 g + 0.114 b).
    /// </summary>
    public void GetHistogram(int channel, int* pCounts)
    {
        for (int v = 0; v < 256; v++) pCounts[v] = 0;
        foreach (int c in Data.Argb)
        {
            int r = (c >> 16) & 255, g = (c >> 8) & 255, b = c & 255;
            pCounts[channel == 0 ? r : channel == 1 ? g : channel == 2 ? b : (299 * r + 587 * g + 114 * b + 500) / 1000]++;
        }
    }
}
