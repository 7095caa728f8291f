/*
 * The declared size reserves 96 bytes per value, so the fields do not set its size.
 * The colour pickers' native state: the colour being picked (RGB, 0..1), the same colour as hue
 * (0..360), saturation and value (0..1), and the colour the picker opened with. Setting one
 * component keeps the other model in step. PaintBar draws a colour bar of a picker from such a
 * state: RGB bars (type 0), HSV bars (1), the vertical hue strip (2) and the S/V palette (3).
 */
namespace MitaLia
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;

    [StructLayout(LayoutKind.Sequential, Size=0x60), DebugInfoInPDB, MiscellaneousBits(0x40), NativeCppClass]
    public unsafe struct CColorPickerNative
    {
        private fixed float m_Values[9];    // RGB, HSV, original RGB

        public static CColorPickerNative* Create()
        {
            byte* p = (byte*)Marshal.AllocHGlobal(sizeof(CColorPickerNative));
            for (int i = 0; i < sizeof(CColorPickerNative); i++) p[i] = 0;
            return (CColorPickerNative*)p;
        }

        public static void Destroy(CColorPickerNative* p)
        {
            if (p != null) Marshal.FreeHGlobal((IntPtr)p);
        }

        public float* GetRGB() { fixed (CColorPickerNative* p = &this) return (float*)p; }
        public float* GetHSV() { fixed (CColorPickerNative* p = &this) return (float*)p + 3; }
        public float* GetOriginal() { fixed (CColorPickerNative* p = &this) return (float*)p + 6; }

        // The colour the picker starts from: it is also the original colour.
        public void SetColor(float* pRGB)
        {
            float* rgb = GetRGB(), org = GetOriginal();
            for (int i = 0; i < 3; i++) rgb[i] = org[i] = Math.Max(0f, Math.Min(1f, pRGB[i]));
            RGBToHSV(rgb, GetHSV());
        }

        public void GetColor(float* pRGB)
        {
            float* rgb = GetRGB();
            for (int i = 0; i < 3; i++) pRGB[i] = rgb[i];
        }

        public void SetRGB(int index, float value)
        {
            GetRGB()[index] = Math.Max(0f, Math.Min(1f, value));
            UpdateHSV();
        }

        public void SetHSV(int index, float value)
        {
            GetHSV()[index] = index == 0 ? Math.Max(0f, Math.Min(359.9999f, value)) : Math.Max(0f, Math.Min(1f, value));
            HSVToRGB(GetHSV(), GetRGB());
        }

        // After the RGB components changed; a grey keeps its hue (and a black its saturation).
        public void UpdateHSV()
        {
            float* hsv = GetHSV();
            float h = hsv[0], s = hsv[1];
            RGBToHSV(GetRGB(), hsv);
            if (hsv[2] == 0f) hsv[1] = s;
            if (hsv[1] == 0f) hsv[0] = h;
        }

        public static void RGBToHSV(float* rgb, float* hsv)
        {
            float r = rgb[0], g = rgb[1], b = rgb[2];
            float max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b)), d = max - min;
            float h = 0f;
            if (d > 0f)
            {
                if (max == r) h = 60f * ((g - b) / d);
                else if (max == g) h = 60f * ((b - r) / d + 2f);
                else h = 60f * ((r - g) / d + 4f);
                if (h < 0f) h += 360f;
            }
            hsv[0] = Math.Min(h, 359.9999f);
            hsv[1] = max > 0f ? d / max : 0f;
            hsv[2] = max;
        }

        public static void HSVToRGB(float* hsv, float* rgb)
        {
            float h = hsv[0] / 60f, s = hsv[1], v = hsv[2];
            int i = (int)Math.Floor(h) % 6;
            float f = h - (float)Math.Floor(h), p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
            float r, g, b;
            switch (i)
            {
                case 0: r = v; g = t; b = p; break;
                case 1: r = q; g = v; b = p; break;
                case 2: r = p; g = v; b = t; break;
                case 3: r = p; g = q; b = v; break;
                case 4: r = t; g = p; b = v; break;
                default: r = v; g = p; b = q; break;
            }
            rgb[0] = r; rgb[1] = g; rgb[2] = b;
        }

        public static Color ToColor(float* rgb)
        {
            return Color.FromArgb(255, (int)(rgb[0] * 255.0 + 0.5), (int)(rgb[1] * 255.0 + 0.5), (int)(rgb[2] * 255.0 + 0.5));
        }

        // Draws a colour bar of size r for the colour rgb/hsv: each pixel shows the colour that a
        // click there would pick (see ColorBar.MouseIn), and a line marks the current position.
        public static void PaintBar(Graphics g, Rectangle r, int type, int index, float* rgb, float* hsv)
        {
            int w = Math.Max(1, r.Width), h = Math.Max(1, r.Height);
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppRgb))
            {
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                float* c = stackalloc float[3];
                float* k = stackalloc float[3];
                for (int y = 0; y < h; y++)
                {
                    int* row = (int*)((byte*)data.Scan0 + y * data.Stride);
                    float fy = h > 1 ? (float)(h - 1 - y) / (h - 1) : 0f;
                    for (int x = 0; x < w; x++)
                    {
                        float fx = w > 1 ? (float)x / (w - 1) : 0f;
                        for (int i = 0; i < 3; i++) { c[i] = rgb[i]; k[i] = hsv[i]; }
                        if (type == 0) c[index] = fx;
                        else
                        {
                            if (type == 1) k[index] = index == 0 ? fx * 359.9999f : fx;
                            else if (type == 2) { k[0] = fy * 359.9999f; k[1] = 1f; k[2] = 1f; }
                            else { k[1] = fx; k[2] = fy; }
                            HSVToRGB(k, c);
                        }
                        row[x] = ToColor(c).ToArgb();
                    }
                }
                bmp.UnlockBits(data);
                g.DrawImageUnscaled(bmp, r.Location);
            }
            using (Pen pen = new Pen(hsv[2] > 0.5f ? Color.Black : Color.White))
            {
                if (type == 0 || type == 1)
                {
                    float f = type == 0 ? rgb[index] : (index == 0 ? hsv[0] / 359.9999f : hsv[index]);
                    int x = r.Left + (int)(f * (w - 1) + 0.5f);
                    g.DrawLine(pen, x, r.Top, x, r.Bottom - 1);
                }
                else if (type == 2)
                {
                    int y = r.Top + (h - 1) - (int)(hsv[0] / 359.9999f * (h - 1) + 0.5f);
                    g.DrawLine(pen, r.Left, y, r.Right - 1, y);
                }
                else
                {
                    int x = r.Left + (int)(hsv[1] * (w - 1) + 0.5f), y = r.Top + (h - 1) - (int)(hsv[2] * (h - 1) + 0.5f);
                    g.DrawEllipse(pen, x - 3, y - 3, 6, 6);
                }
            }
        }
    }
}
