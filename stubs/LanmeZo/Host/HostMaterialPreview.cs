/*
 * Renderer stand-in (outside code, not the plug-in's): the material preview behind
 * CMaterialPreview* and the material thumbnails. The native renderer is not here, so this computes
 * a plain image of a sphere, a cube or a slab (geometry 0, 1, 2) over a checkered floor, lit by
 * one light: the material's colour (or its pattern nodes and colour map), diffuse and highlight
 * by its specular intensity, sharpness and highlight type, a sky reflection by its Fresnel and
 * reflection values, see-through by its transparency, its bump patterns and glow. A preview
 * renders into the window it is given; a thumbnail is the same image as PNG bytes.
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
    public int Engine;
    public Control Window;
    public Bitmap Image;
    public bool Running;
    public int Renders;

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
        Renders++;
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
                    float[] bg = Floor(sx, sy);
                    float[] n = null, p = null;
                    Hit(geometry, sx, sy, out n, out p);
                    float[] c = n == null ? bg : Shade(m, p, n, light, bg, scale, images);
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

    static float[] Shade(HostMaterial m, float[] p, float[] n, float[] light, float[] bg, float scale, Dictionary<string, Bitmap> images)
    {
        HostMaterial s = Surface(m, p, scale);
        float[] col = SurfaceColor(s, p, scale, images);
        n = Bumped(s, p, n, scale);
        float diff = Math.Max(0f, Dot(n, light));
        float spec = s.Get("Specular"), sharp = s.Get("Sharpness");
        float[] half = Norm(new float[] { light[0], light[1], light[2] + 1f });
        float hl = spec * (float)Math.Pow(Math.Max(0f, Dot(n, half)), 2f + sharp * 200f);
        int ht = (int)s.Get("HighlightType");
        float[] hc = ht == 1 ? col : ht == 2 ? Rgb(s.Highlight) : new float[] { 1, 1, 1 };
        float sat = s.Get("HighlightSaturation", 1f);
        float fres = s.Get("Fresnel"), refl = Math.Max(s.Get("Reflection"), ht == 1 ? spec * 0.5f : 0f);
        float facing = Math.Max(0f, n[2]);
        refl = Math.Min(1f, refl + fres * (float)Math.Pow(1f - facing, 5f));
        float sky = 0.5f + 0.5f * n[1];
        float tr = Math.Max(0f, Math.Min(1f, s.Get("Transparency")));
        float glow = s.Get("Glow") + (s.Get("Emitter") != 0f ? 1f : 0f);
        float[] c = new float[3];
        for (int i = 0; i < 3; i++)
        {
            float surf = col[i] * (0.15f + 0.85f * diff) + col[i] * glow;
            surf = surf * (1f - refl) + (0.6f + 0.4f * sky) * refl;
            surf = surf * (1f - tr) + bg[i] * tr * (0.5f + 0.5f * col[i]);
            c[i] = surf + hl * (hc[i] * sat + (1f - sat));
        }
        return c;
    }

    // The node's child material at the point for a pattern node; the surface itself else.
    static HostMaterial Surface(HostMaterial m, float[] p, float scale)
    {
        for (int depth = 0; m.NodeType >= 0 && m.Children.Count >= 2 && depth < 16; depth++)
        {
            float sc = Math.Max(1e-3f, m.Get("ScaleX", 0.25f) * scale);
            float x = p[0] / sc, y = p[1] / sc, z = p[2] / sc, turb = m.Get("Turbulence");
            float noise = Noise(x, y, z), v;
            switch (m.NodeType)
            {
                case 0: v = 0.5f + 0.5f * (float)Math.Sin((x + turb * 8 * noise) * Math.PI); break;
                case 1: v = noise > 0.5f - m.Get("Proportion", 0.5f) / 2 ? 1f : 0f; break;
                case 2: v = Frac((float)Math.Sqrt(x * x + z * z) + turb * noise); break;
                case 3: v = (Frac(x) < 0.05f || Frac(y) < 0.05f) ? 1f : 0f; break;
                case 7: v = (float)((Math.Atan2(y, x) * 180 / Math.PI + 360) % 360) < m.Get("StopAngle", 180) ? 0f : 1f; break;
                case 11: v = Noise(x * 2, y * 2, z * 2) * 0.5f + noise * 0.5f; break;
                default: v = m.Get("Blend", 0.5f); break;
            }
            m = m.Children[v < m.Get("Proportion", 0.5f) ? 0 : 1];
        }
        return m;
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

    static float[] Bumped(HostMaterial s, float[] p, float[] n, float scale)
    {
        float[] b = (float[])n.Clone();
        for (int i = 0; i < s.Bumps.Length; i++)
        {
            HostBump bump = s.Bumps[i];
            if (!bump.On) continue;
            float sc = Math.Max(1e-3f, bump.Scale[0] * scale * 4);
            float x = p[0] / sc + i * 7, y = p[1] / sc, z = p[2] / sc, e = 0.05f;
            float v = Noise(x, y, z);
            b[0] += bump.Strength * (Noise(x + e, y, z) - v) / e * 0.05f;
            b[1] += bump.Strength * (Noise(x, y + e, z) - v) / e * 0.05f;
        }
        return Norm(b);
    }

    // Value noise in 0..1.
    static float Noise(float x, float y, float z)
    {
        int ix = (int)Math.Floor(x), iy = (int)Math.Floor(y), iz = (int)Math.Floor(z);
        float fx = x - ix, fy = y - iy, fz = z - iz;
        fx = fx * fx * (3 - 2 * fx); fy = fy * fy * (3 - 2 * fy); fz = fz * fz * (3 - 2 * fz);
        float r = 0;
        for (int k = 0; k < 8; k++)
        {
            int dx = k & 1, dy = (k >> 1) & 1, dz = (k >> 2) & 1;
            float wgt = (dx != 0 ? fx : 1 - fx) * (dy != 0 ? fy : 1 - fy) * (dz != 0 ? fz : 1 - fz);
            r += wgt * Hash(ix + dx, iy + dy, iz + dz);
        }
        return r;
    }

    static float Hash(int x, int y, int z)
    {
        uint h = (uint)(x * 374761393 + y * 668265263 + z * 2147483647);
        h = (h ^ (h >> 13)) * 1274126177u;
        return (h ^ (h >> 16)) / (float)uint.MaxValue;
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
