/*
 * Renderer stand-in (outside code, not the plug-in's): the material preview behind
 * CMaterialPreview* and the material thumbnails. The native renderer is not here, so this computes
 * a plain image of a sphere, a cube or a slab (geometry 0, 1, 2) over a checkered floor, lit by
 * one light: the material's colour and colour map, diffuse, and a highlight by its specular
 * intensity, sharpness and highlight type. A preview renders into the window it is given; a
 * thumbnail is the same image as PNG bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

public unsafe class HostMaterialPreview
{
    public CMaterialPreview* Native;
    public HostMaterial Material;
    public int Geometry;
    public Control Window;
    public Bitmap Image;
    public bool Running;

    // Constructs the preview in the native object's memory, whose first four bytes keep its handle.
    public static CMaterialPreview* Create(CMaterialPreview* p)
    {
        HostMaterialPreview preview = new HostMaterialPreview { Native = p };
        *(int*)p = (int)System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(preview));
        return p;
    }

    public static HostMaterialPreview From(CMaterialPreview* p)
    {
        return NativeObject.Get<HostMaterialPreview>(p);
    }

    public void Destroy()
    {
        Running = false;
        if (Window != null && Window.BackgroundImage == Image) Window.BackgroundImage = null;
        if (Image != null) Image.Dispose();
        Image = null;
        System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)Native)).Free();
        *(int*)Native = 0;
    }

    // Renders the material into the window (when it is running and has both).
    public void Render()
    {
        if (Material == null || Window == null || Window.IsDisposed) return;
        int w = Math.Max(8, Window.ClientSize.Width), h = Math.Max(8, Window.ClientSize.Height);
        Bitmap old = Image;
        Image = RenderImage(Material, Geometry, Material.Get("PreviewScale", 1f), w, h);
        if (Window.BackgroundImage == old || Window.BackgroundImage == null) Window.BackgroundImage = Image;
        Window.BackgroundImageLayout = ImageLayout.None;
        if (old != null) old.Dispose();
        Window.Invalidate();
    }

    public static byte[] Thumbnail(HostMaterial m, int geometry, int size)
    {
        using (Bitmap bmp = RenderImage(m, geometry, 1f, size, size))
        using (MemoryStream ms = new MemoryStream())
        {
            bmp.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }
    }

    public static Bitmap RenderImage(HostMaterial m, int geometry, float scale, int w, int h)
    {
        Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppRgb);
        BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
        Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();
        try
        {
            float[] light = Norm(new float[] { -0.5f, 0.6f, 0.8f });
            for (int y = 0; y < h; y++)
            {
                int* row = (int*)((byte*)data.Scan0 + y * data.Stride);
                for (int x = 0; x < w; x++)
                {
                    // Screen to view: x right, y up, z towards the viewer; the object fits in -1..1.
                    float sx = (2f * x - w) / Math.Min(w, h) * 1.15f, sy = (h - 2f * y) / Math.Min(w, h) * 1.15f;
                    float[] n = null, p = null;
                    Hit(geometry, sx, sy, out n, out p);
                    float[] c = n == null ? Floor(sx, sy) : Shade(m, p, n, light, scale, images);
                    row[x] = (255 << 24) | (Byte(c[0]) << 16) | (Byte(c[1]) << 8) | Byte(c[2]);
                }
            }
        }
        finally
        {
            bmp.UnlockBits(data);
            foreach (Bitmap b in images.Values) if (b != null) b.Dispose();
        }
        return bmp;
    }

    static int Byte(float v)
    {
        return (int)(Math.Max(0f, Math.Min(1f, v)) * 255f + 0.5f);
    }

    static float[] Floor(float sx, float sy)
    {
        bool odd = (((int)Math.Floor(sx * 4) + (int)Math.Floor(sy * 4)) & 1) != 0;
        float g = sy < -0.6f ? (odd ? 0.55f : 0.4f) : 0.25f + 0.15f * (sy + 1f) / 2f;
        return new float[] { g, g, sy < -0.6f ? g : g + 0.1f };
    }

    // The point and normal of the object under the screen point, or none.
    static void Hit(int geometry, float sx, float sy, out float[] n, out float[] p)
    {
        n = p = null;
        if (geometry == 0)
        {
            float r2 = sx * sx + sy * sy;
            if (r2 > 0.81f) return;
            float z = (float)Math.Sqrt(0.81f - r2);
            p = new float[] { sx, sy, z };
            n = Norm(new float[] { sx, sy, z });
        }
        else
        {
            // A box seen from the front and a little above: its front face and its top.
            float hw = 0.75f, hh = geometry == 1 ? 0.55f : 0.15f, top = hh + 0.3f;
            if (Math.Abs(sx) > hw || sy < -hh || sy > top) return;
            if (sy <= hh) { p = new float[] { sx, sy, hw }; n = new float[] { 0, 0, 1 }; }
            else { p = new float[] { sx, hh, (sy - hh) / 0.3f * 2 * hw - hw }; n = Norm(new float[] { 0, 1, 0.3f }); }
        }
    }

    static float[] Shade(HostMaterial m, float[] p, float[] n, float[] light, float scale, Dictionary<string, Bitmap> images)
    {
        float[] col = SurfaceColor(m, p, scale, images);
        float diff = Math.Max(0f, Dot(n, light));
        float[] half = Norm(new float[] { light[0], light[1], light[2] + 1f });
        float hl = m.Get("Specular") * (float)Math.Pow(Math.Max(0f, Dot(n, half)), 2f + m.Get("Sharpness") * 200f);
        int ht = (int)m.Get("HighlightType");
        float[] hc = ht == 1 ? col : ht == 2 ? Rgb(m.Highlight) : new float[] { 1, 1, 1 };
        float[] c = new float[3];
        for (int i = 0; i < 3; i++)
            c[i] = col[i] * (0.15f + 0.85f * diff) + hl * hc[i];
        return c;
    }

    static float[] SurfaceColor(HostMaterial s, float[] p, float scale, Dictionary<string, Bitmap> images)
    {
        float[] col = Rgb(s.Color);
        foreach (HostMaterialMap map in s.Maps)
        {
            if (map.Role != 0) continue;
            if (!images.TryGetValue(map.File, out Bitmap img))
            {
                try { img = System.IO.File.Exists(map.File) ? new Bitmap(map.File) : null; } catch (Exception) { img = null; }
                images[map.File] = img;
            }
            if (img == null) continue;
            float tx = Math.Max(1e-3f, map.Get("TileX", 0.3048f)), ty = Math.Max(1e-3f, map.Get("TileY", 0.3048f));
            float u = Frac((p[0] + map.Get("OffsetX")) / (tx * scale * 3)), v = Frac((p[1] + map.Get("OffsetY")) / (ty * scale * 3));
            Color t = img.GetPixel((int)(u * (img.Width - 1)), (int)((1 - v) * (img.Height - 1)));
            float k = Math.Max(0f, Math.Min(1f, map.Get("Strength", 1f)));
            float[] tc = Rgb(t);
            for (int i = 0; i < 3; i++) col[i] = col[i] * (1 - k) + tc[i] * k;
        }
        return col;
    }

    static float Frac(float v)
    {
        return v - (float)Math.Floor(v);
    }

    static float[] Rgb(Color c)
    {
        return new float[] { c.R / 255f, c.G / 255f, c.B / 255f };
    }

    static float Dot(float[] a, float[] b)
    {
        return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
    }

    static float[] Norm(float[] v)
    {
        float l = (float)Math.Sqrt(Dot(v, v));
        return l > 0 ? new float[] { v[0] / l, v[1] / l, v[2] / l } : v;
    }
}
