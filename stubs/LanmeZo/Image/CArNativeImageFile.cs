/*
 * Stand-in for the renderer's image library (outside code that is not here): CArNativeImageFile, an
 * image file and its light channels. Load really reads the file with System.Drawing, row by row,
 * and reports through the caller's progress callback (Action 1 start, 2 the fraction done, 3 done,
 * 4 failed; a callback that returns 0 stops the load). A file read this way holds one light channel,
 * "Image". The image it shows (GetImage) is the sum of its channels, each scaled by its colour in the
 * lighting scheme (CArNativeImageChannelAdd); SaveLightingScheme writes those colours as
 * "channel=r g b" lines. As with NativeObject, the first four bytes hold a GCHandle to the record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public unsafe struct CArNativeImageFile
{
    private int m_Handle;

    private sealed class Record
    {
        public string Path = "", Format = "";
        public int Width, Height, BitsPerPixel;
        public float DpiX, DpiY;
        public long Length;
        public readonly List<string> Names = new List<string>();
        public readonly List<float[]> Channels = new List<float[]>();   // r, g, b per pixel, 0..1
        public readonly List<float[]> Colors = new List<float[]>();     // the lighting scheme
        public byte[] Alpha;
        public MyCArNativeImage* Image;
    }

    private Record Data
    {
        get { return (Record)GCHandle.FromIntPtr(new IntPtr(m_Handle)).Target; }
    }

    public static CArNativeImageFile* Create()
    {
        return NativeObject.Alloc<CArNativeImageFile>(new Record());
    }

    public static void Destroy(CArNativeImageFile* p)
    {
        if (p == null) return;
        MyCArNativeImage.Destroy(p->Data.Image);
        NativeObject.Free(p);
    }

    public int Load(string path, void* pProgress, delegate*<void*, int, float, int> pfnProgress)
    {
        Record r = Data;
        if (pfnProgress(pProgress, 1, 0f) == 0) return 0;
        Bitmap src;
        try
        {
            src = new Bitmap(path);
        }
        catch (Exception)
        {
            pfnProgress(pProgress, 4, 0f);
            return 0;
        }
        using (src)
        {
            int w = src.Width, h = src.Height, done = 0;
            float[] rgb = new float[w * h * 3];
            byte[] alpha = new byte[w * h];
            BitmapData bits = src.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < h; y++)
                {
                    int* row = (int*)((byte*)bits.Scan0 + y * bits.Stride);
                    for (int x = 0, i = y * w; x < w; x++, i++)
                    {
                        int c = row[x];
                        rgb[3 * i] = ((c >> 16) & 255) / 255f;
                        rgb[3 * i + 1] = ((c >> 8) & 255) / 255f;
                        rgb[3 * i + 2] = (c & 255) / 255f;
                        alpha[i] = (byte)(c >> 24);
                    }
                    // One report per percent, so a large file does not redraw the bar per row.
                    if ((y + 1) * 100 / h != done || y == 0)
                    {
                        done = (y + 1) * 100 / h;
                        if (pfnProgress(pProgress, 2, (y + 1) / (float)h) == 0) return 0;
                    }
                }
            }
            finally
            {
                src.UnlockBits(bits);
            }
            r.Path = path;
            r.Format = src.RawFormat.Equals(ImageFormat.Png) ? "PNG" : src.RawFormat.Equals(ImageFormat.Jpeg) ? "JPEG"
                : src.RawFormat.Equals(ImageFormat.Bmp) ? "BMP" : src.RawFormat.Equals(ImageFormat.Tiff) ? "TIFF"
                : src.RawFormat.Equals(ImageFormat.Gif) ? "GIF" : src.RawFormat.ToString();
            r.Width = w;
            r.Height = h;
            r.BitsPerPixel = Image.GetPixelFormatSize(src.PixelFormat);
            r.DpiX = src.HorizontalResolution;
            r.DpiY = src.VerticalResolution;
            r.Length = new FileInfo(path).Length;
            r.Names.Add("Image");
            r.Channels.Add(rgb);
            r.Colors.Add(new float[] { 1f, 1f, 1f });
            r.Alpha = alpha;
            r.Image = MyCArNativeImage.Create(w, h);
        }
        Compose(r);
        pfnProgress(pProgress, 3, 1f);
        return 1;
    }

    private static void Compose(Record r)
    {
        float[] sum = new float[r.Width * r.Height * 3];
        CArNativeImageChannelAdd add = new CArNativeImageChannelAdd();
        fixed (float* pSum = sum)
            for (int i = 0; i < r.Channels.Count; i++)
                fixed (float* pSrc = r.Channels[i], pColor = r.Colors[i])
                    add.Apply(pSum, pSrc, r.Width * r.Height, pColor);
        r.Image->SetPixels(sum, r.Alpha);
    }

    public MyCArNativeImage* GetImage() { return Data.Image; }
    public string GetPath() { return Data.Path; }
    public string GetFormat() { return Data.Format; }
    public int GetWidth() { return Data.Width; }
    public int GetHeight() { return Data.Height; }
    public int GetBitsPerPixel() { return Data.BitsPerPixel; }
    public float GetDpiX() { return Data.DpiX; }
    public float GetDpiY() { return Data.DpiY; }
    public long GetFileSize() { return Data.Length; }
    public int GetChannelCount() { return Data.Channels.Count; }
    public string GetChannelName(int channel) { return Data.Names[channel]; }

    public void GetChannelColor(int channel, float* pRGB)
    {
        float[] c = Data.Colors[channel];
        for (int k = 0; k < 3; k++) pRGB[k] = c[k];
    }

    public void SetChannelColor(int channel, float* pRGB)
    {
        Record r = Data;
        for (int k = 0; k < 3; k++) r.Colors[channel][k] = pRGB[k];
        Compose(r);
    }

    public int SaveLightingScheme(string path)
    {
        Record r = Data;
        try
        {
            using (StreamWriter w = new StreamWriter(path))
                for (int i = 0; i < r.Channels.Count; i++)
                    w.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}={1} {2} {3}", r.Names[i], r.Colors[i][0], r.Colors[i][1], r.Colors[i][2]));
            return 1;
        }
        catch (IOException)
        {
            return 0;
        }
        catch (UnauthorizedAccessException)
        {
            return 0;
        }
    }
}
