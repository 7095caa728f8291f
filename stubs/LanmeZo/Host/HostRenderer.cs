/*
 * Renderer stand-in (outside code, not the plug-in's): the native ray tracer is not here, so this
 * plain ray caster computes the image of a host document's view. The objects are boxes standing on
 * their plan footprint, plants are spheres above them, the ground plane is z = 0; each surface is
 * its material (or object) colour under plain diffuse light from the sun and the lights and an
 * ambient term from the background colour. Each pass casts one ray through each pixel of the region.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// The constructor takes the camera basis from the view's eye and target, derives the field of view
/// from the lens, and captures the object and plant geometry and the sun direction once. Lights,
/// background colour, ground plane and sun switch are read again on every ray. Each RenderPass call
/// traces the pixels inside Region into one shared colour array and advances Pass and Rays, so with
/// unchanged settings a further pass writes the same colours. SetBackground supplies an image shown
/// where a ray hits nothing. ToBitmap or CopyTo read out the array at any time.
/// </summary>
public unsafe class HostRenderer
{
    struct Box { public float X0, Y0, Z0, X1, Y1, Z1; public Color C; public bool Sphere; }

    readonly HostDocument doc;
    readonly List<Box> boxes = new List<Box>();
    readonly Color[] pixels;
    float[] eye, fwd, right, up;
    float[] sun;
    public readonly int Width, Height;
    public int Pass;
    public long Rays;
    public float Fov;                 // horizontal field of view in degrees
    public RectangleF Region = RectangleF.Empty;   // fractions of the image; empty = all
    Bitmap bg;
    float bgSX = 1, bgSY = 1, bgOX, bgOY;

    public HostRenderer(HostDocument document, HostView view, int width, int height)
    {
        doc = document;
        Width = Math.Max(1, width);
        Height = Math.Max(1, height);
        pixels = new Color[Width * Height];
        Fov = (float)(2 * Math.Atan(18.0 / Math.Max(1f, view.Lens)) * 180 / Math.PI);
        eye = (float[])view.Eye.Clone();
        fwd = Norm(Sub(view.Target, eye));
        right = Norm(Cross(fwd, new float[] { 0, 0, 1 }));
        if (Len(right) < 0.5f) right = new float[] { 1, 0, 0 };
        up = Cross(right, fwd);
        foreach (HostObject o in doc.Objects)
        {
            RectangleF b = o.Bounds;
            boxes.Add(new Box { X0 = b.Left, Y0 = b.Top, Z0 = 0, X1 = b.Right, Y1 = b.Bottom, Z1 = o.Height, C = ObjectColor(o) });
            if (doc.RenderSettings.UsePlants)
                foreach (HostPlant p in o.Plants)
                {
                    float r = p.Height / 3f, cx = b.Left + b.Width / 2, cy = b.Top + b.Height / 2, cz = o.Height + p.Height - r;
                    boxes.Add(new Box { X0 = cx - r, Y0 = cy - r, Z0 = cz - r, X1 = cx + r, Y1 = cy + r, Z1 = cz + r, C = Color.ForestGreen, Sphere = true });
                }
        }
        double az = doc.Sun.Azimuth * Math.PI / 180, alt = doc.Sun.Altitude * Math.PI / 180;
        sun = new float[] { (float)(Math.Sin(az) * Math.Cos(alt)), (float)(Math.Cos(az) * Math.Cos(alt)), (float)Math.Sin(alt) };
    }

    Color ObjectColor(HostObject o)
    {
        if (doc.RenderSettings.UseObjectColors) return o.Color;
        if (doc.RenderSettings.UseMaterials)
        {
            string name = o.Material;
            if (string.IsNullOrEmpty(name)) { HostLayer l = doc.FindLayer(o.Layer); if (l != null) name = l.Material; }
            HostMaterial m = string.IsNullOrEmpty(name) ? null : doc.FindMaterial(name);
            if (m != null) return m.Color;
        }
        return Color.FromArgb(200, 200, 200);
    }

    // Renders the document's view with the given number of passes.
    public static Bitmap Render(HostDocument document, HostView view, int width, int height, int passes)
    {
        HostRenderer r = new HostRenderer(document, view, width, height);
        for (int i = 0; i < Math.Max(1, passes); i++) r.RenderPass();
        return r.ToBitmap();
    }

    public void RenderPass()
    {
        float tanHalf = (float)Math.Tan(Math.Max(1f, Math.Min(170f, Fov)) * Math.PI / 360), aspect = (float)Height / Width;
        RectangleF a = Region.IsEmpty ? new RectangleF(0, 0, 1, 1) : Region;
        for (int y = Math.Max(0, (int)(a.Top * Height)); y < Math.Min(Height, Math.Ceiling(a.Bottom * Height)); y++)
            for (int x = Math.Max(0, (int)(a.Left * Width)); x < Math.Min(Width, Math.Ceiling(a.Right * Width)); x++)
            {
                float u = (x + 0.5f) / Width, v = (y + 0.5f) / Height;
                pixels[y * Width + x] = Trace(Norm(Add(fwd, Add(Mul(right, (u * 2 - 1) * tanHalf), Mul(up, (1 - v * 2) * tanHalf * aspect)))), u, v);
            }
        Pass++;
    }

    // The colour seen from the eye in direction d through the point u, v (fractions) of the image.
    Color Trace(float[] d, float u, float v)
    {
        Rays++;
        float t = float.MaxValue; float[] n = null; Color c = Color.Empty;
        foreach (Box bx in boxes)
        {
            float ht = Intersect(bx, eye, d, out float[] hn);
            if (ht < t) { t = ht; n = hn; c = bx.C; }
        }
        float tg = d[2] < 0 ? -eye[2] / d[2] : -1;
        if (doc.GroundPlane && tg > 0 && tg < t) { t = tg; n = new float[] { 0, 0, 1 }; c = Color.FromArgb(140, 140, 130); }
        Color back = doc.Background.Color;
        if (n == null && bg != null)
        {
            int bx = (int)(((u - 0.5f - bgOX) / bgSX + 0.5f) * bg.Width), by = (int)(((v - 0.5f - bgOY) / bgSY + 0.5f) * bg.Height);
            if (bx >= 0 && by >= 0 && bx < bg.Width && by < bg.Height) return bg.GetPixel(bx, by);
        }
        if (n == null) return back;
        float[] p = Add(eye, Mul(d, t));
        float s = doc.Sun.On && sun[2] > 0 ? Math.Max(0f, Dot(n, sun)) * doc.Sun.Intensity : 0f;
        float r = 0.25f * back.R / 255f + 0.1f + s, g = 0.25f * back.G / 255f + 0.1f + s, b = 0.25f * back.B / 255f + 0.1f + s;
        foreach (HostLight l in doc.Lights)
        {
            if (!l.On) continue;
            float[] to = Sub(new float[] { l.Position.X, l.Position.Y, 2.5f }, p);
            float k = Math.Max(0f, Dot(n, Norm(to))) * l.Strength * 10f / (1f + Dot(to, to));
            r += k * l.Color.R / 255f; g += k * l.Color.G / 255f; b += k * l.Color.B / 255f;
        }
        return Color.FromArgb(B(r * c.R), B(g * c.G), B(b * c.B));
    }

    // An image shown where no surface is hit, scaled and offset (fractions of the image) about its centre.
    public void SetBackground(Bitmap image, float scaleX, float scaleY, float offsetX, float offsetY)
    {
        bg = new Bitmap(image);
        bgSX = scaleX > 0 ? scaleX : 1; bgSY = scaleY > 0 ? scaleY : 1; bgOX = offsetX; bgOY = offsetY;
    }

    static float Intersect(Box b, float[] o, float[] d, out float[] n)
    {
        n = null;
        if (b.Sphere)
        {
            float[] c = { (b.X0 + b.X1) / 2, (b.Y0 + b.Y1) / 2, (b.Z0 + b.Z1) / 2 };
            float rad = (b.X1 - b.X0) / 2;
            float[] oc = Sub(o, c);
            float bb = Dot(oc, d), cc = Dot(oc, oc) - rad * rad, disc = bb * bb - cc;
            if (disc < 0) return float.MaxValue;
            float t = -bb - (float)Math.Sqrt(disc);
            if (t < 0.001f) return float.MaxValue;
            n = Norm(Sub(Add(o, Mul(d, t)), c));
            return t;
        }
        float tmin = float.MinValue, tmax = float.MaxValue; int axis = 0; float sign = 1;
        float[] lo = { b.X0, b.Y0, b.Z0 }, hi = { b.X1, b.Y1, b.Z1 };
        for (int a = 0; a < 3; a++)
        {
            if (Math.Abs(d[a]) < 1e-9f) { if (o[a] < lo[a] || o[a] > hi[a]) return float.MaxValue; continue; }
            float t1 = (lo[a] - o[a]) / d[a], t2 = (hi[a] - o[a]) / d[a];
            float s = -1;
            if (t1 > t2) { float tt = t1; t1 = t2; t2 = tt; s = 1; }
            if (t1 > tmin) { tmin = t1; axis = a; sign = s; }
            if (t2 < tmax) tmax = t2;
        }
        if (tmin > tmax || tmin < 0.001f) return float.MaxValue;
        n = new float[3];
        n[axis] = sign;
        return tmin;
    }

    // A light level times a colour channel (0..255) as a channel value.
    static int B(float v) { return Math.Max(0, Math.Min(255, (int)(v + 0.5f))); }

    // Writes the image as 32-bit BGRX pixels to bits (a DIB section's memory).
    public void CopyTo(void* bits, int width, int height, int stride)
    {
        for (int y = 0; y < Math.Min(height, Height); y++)
            for (int x = 0; x < Math.Min(width, Width); x++)
                ((int*)((byte*)bits + y * stride))[x] = pixels[y * Width + x].ToArgb();
    }

    public Bitmap ToBitmap()
    {
        Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format32bppRgb);
        BitmapData data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
        CopyTo((void*)data.Scan0, Width, Height, data.Stride);
        bmp.UnlockBits(data);
        return bmp;
    }

    static float[] Add(float[] a, float[] b) { return new[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] }; }
    static float[] Sub(float[] a, float[] b) { return new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] }; }
    static float[] Mul(float[] a, float k) { return new[] { a[0] * k, a[1] * k, a[2] * k }; }
    static float Dot(float[] a, float[] b) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }
    static float Len(float[] a) { return (float)Math.Sqrt(Dot(a, a)); }
    static float[] Norm(float[] a) { float l = Len(a); return l > 0 ? Mul(a, 1 / l) : a; }
    static float[] Cross(float[] a, float[] b) { return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] }; }
}
