/*
 * Renderer stand-in (outside code, not the plug-in's): the native ray tracer is not here, so this
 * plain ray caster computes the image of a host document's view. The objects are boxes standing on
 * their plan footprint, plants are spheres above them, the ground plane is z = 0; each surface is
 * shaded by its material (or object) colour, the sun with shadows, the lights and an ambient term
 * from the background colour. Each pass adds one jittered sample per pixel (with depth of field
 * when set), so more passes give a smoother image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

public unsafe class HostRenderer
{
    struct Box { public float X0, Y0, Z0, X1, Y1, Z1; public Color C; public bool Sphere; }

    readonly HostDocument doc;
    readonly List<Box> boxes = new List<Box>();
    readonly float[] accum;
    readonly Random random = new Random(1);
    float[] eye, fwd, right, up;
    float tanHalf;
    float[] sun;
    public readonly int Width, Height;
    public int Pass;
    public long Rays;
    public float Fov;                 // horizontal field of view in degrees
    public float Near, Far;
    public float FocalDistance, DepthOfField;
    public float Burn, Saturation = 1f, Brightness;
    public RectangleF Region = RectangleF.Empty;   // fractions of the image; empty = all
    public bool Wireframe;
    public bool Alpha;
    public bool AutoExposure;         // scales the image to a mean brightness of one half
    float gain = 1;                // no geometry: transparent pixels
    Color[] bgPixels;
    int bgW, bgH;
    float bgSX = 1, bgSY = 1, bgOX, bgOY, u, v;
    bool lastHit;
    readonly float[] cover;

    public HostRenderer(HostDocument document, HostView view, int width, int height)
    {
        doc = document;
        Width = Math.Max(1, width);
        Height = Math.Max(1, height);
        accum = new float[Width * Height * 3];
        cover = new float[Width * Height];
        HostRenderSettings rs = doc.RenderSettings;
        FocalDistance = rs.FocalDistance;
        DepthOfField = rs.DepthOfField;
        Fov = (float)(2 * Math.Atan(18.0 / Math.Max(1f, view.Lens)) * 180 / Math.PI);
        Near = view.NearClip;
        Far = view.FarClip;
        eye = (float[])view.Eye.Clone();
        fwd = Norm(Sub(view.Target, eye));
        right = Norm(Cross(fwd, new float[] { 0, 0, 1 }));
        if (Len(right) < 0.5f) right = new float[] { 1, 0, 0 };
        up = Cross(right, fwd);
        foreach (HostObject o in doc.Objects)
        {
            RectangleF b = o.Bounds;
            boxes.Add(new Box { X0 = b.Left, Y0 = b.Top, Z0 = 0, X1 = b.Right, Y1 = b.Bottom, Z1 = o.Height, C = ObjectColor(o) });
            if (rs.UsePlants)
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
        tanHalf = (float)Math.Tan(Math.Max(1f, Math.Min(170f, Fov)) * Math.PI / 360);
        int x0 = 0, y0 = 0, x1 = Width, y1 = Height;
        if (!Region.IsEmpty)
        {
            x0 = (int)(Region.Left * Width); x1 = (int)Math.Ceiling(Region.Right * Width);
            y0 = (int)(Region.Top * Height); y1 = (int)Math.Ceiling(Region.Bottom * Height);
        }
        float aspect = (float)Height / Width;
        for (int y = Math.Max(0, y0); y < Math.Min(Height, y1); y++)
            for (int x = Math.Max(0, x0); x < Math.Min(Width, x1); x++)
            {
                float jx = Pass == 0 ? 0.5f : (float)random.NextDouble(), jy = Pass == 0 ? 0.5f : (float)random.NextDouble();
                float sx = ((x + jx) / Width * 2 - 1) * tanHalf, sy = (1 - (y + jy) / Height * 2) * tanHalf * aspect;
                float[] d = Norm(Add(fwd, Add(Mul(right, sx), Mul(up, sy))));
                float[] o = eye;
                if (DepthOfField > 0 && FocalDistance > 0 && Pass > 0)
                {
                    float[] focus = Add(eye, Mul(d, FocalDistance / Dot(d, fwd)));
                    double a = random.NextDouble() * 2 * Math.PI, rad = DepthOfField * 0.05 * FocalDistance * Math.Sqrt(random.NextDouble());
                    o = Add(eye, Add(Mul(right, (float)(rad * Math.Cos(a))), Mul(up, (float)(rad * Math.Sin(a)))));
                    d = Norm(Sub(focus, o));
                }
                u = (x + jx) / Width; v = (y + jy) / Height;
                float[] c = Trace(o, d);
                int i = (y * Width + x) * 3;
                accum[i] += c[0]; accum[i + 1] += c[1]; accum[i + 2] += c[2];
                if (lastHit) cover[y * Width + x] += 1;
            }
        Pass++;
    }

    float[] Trace(float[] o, float[] d)
    {
        Rays++;
        float near = Near > 0 ? Near : 0.001f, far = Far > Near && Far > 0 ? Far : float.MaxValue;
        float t = far; int hit = -1; float[] n = null;
        for (int i = 0; i < boxes.Count; i++)
        {
            float[] hn;
            float ht = Intersect(boxes[i], o, d, near, out hn);
            if (ht < t) { t = ht; hit = i; n = hn; }
        }
        Color bg = doc.Background.Color;
        Color c;
        lastHit = true;
        float tg = d[2] < 0 ? -o[2] / d[2] : -1;
        if (doc.GroundPlane && tg > near && tg < t)
        {
            t = tg; hit = -1; n = new float[] { 0, 0, 1 };
            float[] p = Add(o, Mul(d, t));
            c = ((int)Math.Floor(p[0]) + (int)Math.Floor(p[1]) & 1) == 0 ? Color.FromArgb(150, 150, 140) : Color.FromArgb(120, 120, 110);
        }
        else if (hit < 0)
        {
            lastHit = false;
            if (bgPixels != null)
            {
                int bx = (int)(((u - 0.5f - bgOX) / bgSX + 0.5f) * bgW), by = (int)(((v - 0.5f - bgOY) / bgSY + 0.5f) * bgH);
                if (bx >= 0 && by >= 0 && bx < bgW && by < bgH)
                {
                    Color p = bgPixels[by * bgW + bx];
                    return new float[] { p.R / 255f, p.G / 255f, p.B / 255f };
                }
            }
            float k = 0.6f + 0.4f * Math.Max(0f, d[2]);
            return new float[] { bg.R / 255f * k, bg.G / 255f * k, bg.B / 255f * k };
        }
        else c = boxes[hit].C;
        if (Wireframe && hit >= 0) return EdgeColor(boxes[hit], Add(o, Mul(d, t)), c);
        float[] pt = Add(Add(o, Mul(d, t)), Mul(n, 0.001f));
        float r = 0.25f * bg.R / 255f + 0.1f, g = 0.25f * bg.G / 255f + 0.1f, b = 0.25f * bg.B / 255f + 0.1f;
        float sd = Dot(n, sun);
        if (doc.Sun.On && sd > 0 && sun[2] > 0 && !Blocked(pt, sun, float.MaxValue))
        {
            float s = sd * doc.Sun.Intensity;
            r += s; g += s * 0.97f; b += s * 0.9f;
        }
        foreach (HostLight l in doc.Lights)
        {
            if (!l.On) continue;
            float[] to = Sub(new float[] { l.Position.X, l.Position.Y, 2.5f }, pt);
            float dist = Len(to);
            float ld = Dot(n, Norm(to));
            if (ld <= 0 || Blocked(pt, Norm(to), dist)) continue;
            float s = ld * l.Strength * 10f / (1f + dist * dist);
            r += s * l.Color.R / 255f; g += s * l.Color.G / 255f; b += s * l.Color.B / 255f;
        }
        return new float[] { r * c.R / 255f, g * c.G / 255f, b * c.B / 255f };
    }

    // An image shown where no surface is hit, scaled and offset (fractions of the image) about its centre.
    public void SetBackground(Bitmap image, float scaleX, float scaleY, float offsetX, float offsetY)
    {
        bgW = image.Width; bgH = image.Height;
        bgPixels = new Color[bgW * bgH];
        for (int y = 0; y < bgH; y++)
            for (int x = 0; x < bgW; x++) bgPixels[y * bgW + x] = image.GetPixel(x, y);
        bgSX = scaleX > 0 ? scaleX : 1; bgSY = scaleY > 0 ? scaleY : 1; bgOX = offsetX; bgOY = offsetY;
    }

    static float[] EdgeColor(Box bx, float[] p, Color c)
    {
        int near = 0;
        if (Math.Abs(p[0] - bx.X0) < 0.05f || Math.Abs(p[0] - bx.X1) < 0.05f) near++;
        if (Math.Abs(p[1] - bx.Y0) < 0.05f || Math.Abs(p[1] - bx.Y1) < 0.05f) near++;
        if (Math.Abs(p[2] - bx.Z0) < 0.05f || Math.Abs(p[2] - bx.Z1) < 0.05f) near++;
        return near >= 2 ? new float[] { c.R / 255f, c.G / 255f, c.B / 255f } : new float[] { 1, 1, 1 };
    }

    bool Blocked(float[] o, float[] d, float max)
    {
        float[] n;
        foreach (Box bx in boxes)
            if (Intersect(bx, o, d, 0.001f, out n) < max) return true;
        return false;
    }

    static float Intersect(Box b, float[] o, float[] d, float near, out float[] n)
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
            if (t < near) return float.MaxValue;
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
        if (tmin > tmax || tmin < near) return float.MaxValue;
        n = new float[3];
        n[axis] = sign;
        return tmin;
    }

    float[] Pixel(int i)
    {
        float k = 1f / Math.Max(1, Pass);
        float r = accum[i] * k * gain, g = accum[i + 1] * k * gain, b = accum[i + 2] * k * gain;
        r *= 1 + Brightness; g *= 1 + Brightness; b *= 1 + Brightness;
        float grey = (r + g + b) / 3;
        r = grey + (r - grey) * Saturation; g = grey + (g - grey) * Saturation; b = grey + (b - grey) * Saturation;
        if (Burn > 0) { r /= 1 + Burn * r; g /= 1 + Burn * g; b /= 1 + Burn * b; }
        return new float[] { r, g, b };
    }

    static byte B(float v) { return (byte)Math.Max(0, Math.Min(255, (int)(v * 255 + 0.5f))); }

    // Writes the image as 32-bit BGRX pixels to bits (a DIB section's memory).
    public void CopyTo(void* bits, int width, int height, int stride)
    {
        gain = 1;
        if (AutoExposure)
        {
            double sum = 0;
            for (int i = 0; i < accum.Length; i++) sum += accum[i];
            double mean = sum / accum.Length / Math.Max(1, Pass);
            if (mean > 0) gain = (float)(0.5 / mean);
        }
        for (int y = 0; y < Math.Min(height, Height); y++)
        {
            byte* row = (byte*)bits + y * stride;
            for (int x = 0; x < Math.Min(width, Width); x++)
            {
                float[] p = Pixel((y * Width + x) * 3);
                row[x * 4] = B(p[2]); row[x * 4 + 1] = B(p[1]); row[x * 4 + 2] = B(p[0]);
                row[x * 4 + 3] = Alpha ? B(cover[y * Width + x] / Math.Max(1, Pass)) : (byte)255;
            }
        }
    }

    public Bitmap ToBitmap()
    {
        Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
        BitmapData data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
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
