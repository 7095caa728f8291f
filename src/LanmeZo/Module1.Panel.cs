/*
 * The plug-in's native half for the control panel's widgets, written in C#: adding and editing
 * plants, groundcover and legacy plants in the host document, the clipping plane, importing an OBJ
 * file, converting objects to meshes, converting a legacy material library through the renderer's
 * toolkit (with its progress window), updating a legacy drawing, and the image tools: an image
 * converted to a Radiance HDR file with a given maximum and average luminance, and an image made
 * tileable; and the hybrid renderer's settings dialog. The host's "pick objects <" prompts take the document's selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;

internal unsafe partial class Module1
{
    internal const string PlantFilter = "Plant definitions (*.plant)|*.plant|All files (*.*)|*.*";
    internal const string LegacyLibraryFilter = "Legacy Material Libraries (*.lib)|*.lib|All files (*.*)|*.*";

    static readonly Random plantSeeds = new Random();

    // The host's "select objects <" prompt: the first selected object that fits.
    internal static HostObject PickObject(HostDocument doc, Predicate<HostObject> fits)
    {
        return doc.Objects.Find(o => o.Selected && fits(o));
    }

    internal static void SelectOnly(HostDocument doc, HostObject obj)
    {
        doc.Select(obj, o => o == obj);
    }

    // Runs a widget's job on a file; a file the job cannot read (not an image, a bad number) is
    // refused with a message and the job leaves the document and its files as they were.
    internal static void RunOnFile(IWin32Window owner, string path, Action job)
    {
        try
        {
            job();
        }
        catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
        {
            MessageBox.Show(owner, "Cannot open " + path + ".", "LanmeZo");
        }
    }

    internal static HostObject AddPlant(HostDocument doc, string definition)
    {
        string name = Path.GetFileNameWithoutExtension(definition);
        HostObject obj = doc.AddObject(name, "Plants");
        HostPlant plant = new HostPlant(name);
        plant.Definition = definition;
        plant.Seed = plantSeeds.Next();
        obj.Plants.Add(plant);
        SelectOnly(doc, obj);
        doc.Notify(HostChange.Objects, obj);
        return obj;
    }

    // Groundcover from a plant definition on the selected objects; null removes it.
    internal static void SetGroundcover(HostDocument doc, string definition)
    {
        foreach (HostObject o in doc.SelectedObjects()) o.Groundcover = definition;
        doc.Notify(HostChange.Objects);
    }

    internal static HostObject AddLegacyPlant(HostDocument doc, float diameter, int season, float prune)
    {
        HostObject obj = doc.AddObject("Legacy Plant", "Plants");
        obj.LegacyPlant = new HostLegacyPlant { Diameter = diameter, Season = Math.Max(0, season), Prune = prune };
        SelectOnly(doc, obj);
        doc.Notify(HostChange.Objects, obj);
        return obj;
    }

    internal static void RandomizePlants(HostDocument doc)
    {
        foreach (HostObject o in doc.SelectedObjects())
            foreach (HostPlant p in o.Plants) p.Seed = plantSeeds.Next();
        doc.Notify(HostChange.Objects);
    }

    // A clipping plane through the current view's target, facing the eye.
    internal static HostClippingPlane AddClippingPlane(HostDocument doc)
    {
        HostView view = doc.GetCurrentView();
        float[] n = new float[3];
        float len = 0f;
        for (int i = 0; i < 3; i++) { n[i] = view.Eye[i] - view.Target[i]; len += n[i] * n[i]; }
        len = (float)Math.Sqrt(len);
        for (int i = 0; i < 3; i++) n[i] = len > 0f ? n[i] / len : (i == 2 ? 1f : 0f);
        HostClippingPlane plane = new HostClippingPlane { Name = "Clipping Plane " + (doc.ClippingPlanes.Count + 1), Point = (float[])view.Target.Clone(), Normal = n };
        doc.ClippingPlanes.Add(plane);
        doc.Notify(HostChange.Objects, plane);
        return plane;
    }

    // An OBJ file's vertices and faces as one mesh object; its plan footprint is the bounds. The
    // object joins the document once the whole file is read.
    internal static HostObject ImportObj(HostDocument doc, string path)
    {
        HostObject obj = new HostObject(Path.GetFileNameWithoutExtension(path), "0");
        obj.Mesh = true;
        float minX = float.MaxValue, minY = float.MaxValue, minZ = float.MaxValue;
        float maxX = float.MinValue, maxY = float.MinValue, maxZ = float.MinValue;
        foreach (string raw in File.ReadAllLines(path))
        {
            string[] f = raw.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length >= 4 && f[0] == "v")
            {
                float x = float.Parse(f[1], CultureInfo.InvariantCulture), y = float.Parse(f[2], CultureInfo.InvariantCulture), z = float.Parse(f[3], CultureInfo.InvariantCulture);
                minX = Math.Min(minX, x); minY = Math.Min(minY, y); minZ = Math.Min(minZ, z);
                maxX = Math.Max(maxX, x); maxY = Math.Max(maxY, y); maxZ = Math.Max(maxZ, z);
                obj.Vertices++;
            }
            else if (f.Length >= 4 && f[0] == "f")
                obj.Faces++;
        }
        if (obj.Vertices > 0)
        {
            obj.Bounds = RectangleF.FromLTRB(minX, minY, maxX, maxY);
            obj.Height = maxZ - minZ;
        }
        doc.Objects.Add(obj);
        SelectOnly(doc, obj);
        doc.Notify(HostChange.Objects, obj);
        return obj;
    }

    internal static int ConvertToMesh(HostDocument doc)
    {
        List<HostObject> objects = doc.SelectedObjects();
        foreach (HostObject o in objects) o.Mesh = true;
        doc.Notify(HostChange.Objects);
        return objects.Count;
    }

    // The renderer converts the library; its notify object (CMyConvertLibNotify: the progress
    // window's GCHandle at +4, a stop flag at +8) reports to the progress window.
    internal static int ConvertMaterialLibrary(IWin32Window owner, string path, bool embedTextures, bool thumbnails)
    {
        ConvertMaterialLib progress = new ConvertMaterialLib();
        CMyConvertLibNotify* notify = (CMyConvertLibNotify*)calloc(1u, (uint)sizeof(CMyConvertLibNotify));
        GCHandle handle = GCHandle.Alloc(progress);
        *(int*)((nint)notify + 4) = (int)GCHandle.ToIntPtr(handle);
        progress.m_pNotify = notify;
        progress.Show(owner);
        CArToolkit toolkit = default(CArToolkit);
        int result;
        try
        {
            fixed (char* p = path)
                result = ToolkitConvertMaterialLib(&toolkit, p, embedTextures ? 1 : 0, thumbnails ? 1 : 0, (CConvertMaterialLibNotify*)notify);
        }
        finally
        {
            handle.Free();
            free(notify);
            progress.Dispose();
        }
        return result;
    }

    // A legacy drawing's plants become plants of this version.
    internal static int UpdateLegacyDrawing(HostDocument doc)
    {
        int n = 0;
        foreach (HostObject o in doc.Objects)
        {
            if (o.LegacyPlant == null) continue;
            HostPlant plant = new HostPlant(o.Name);
            plant.Height = o.LegacyPlant.Diameter;
            plant.Seed = plantSeeds.Next();
            o.Plants.Add(plant);
            o.LegacyPlant = null;
            n++;
        }
        doc.Notify(HostChange.Objects);
        return n;
    }

    internal static float Luminance(float r, float g, float b)
    {
        return 0.2126f * r + 0.7152f * g + 0.0722f * b;
    }

    static float ToLinear(byte v)
    {
        return (float)Math.Pow(v / 255.0, 2.2);
    }

    // The image's luminances mapped to maxLum * (L / Lmax)^k, with k chosen so that their average
    // is avgLum, written as a Radiance HDR file.
    internal static void ConvertToHdri(string source, string target, float maxLum, float avgLum)
    {
        int w, h;
        float[] rgb;
        using (Bitmap bmp = new Bitmap(source))
        {
            w = bmp.Width; h = bmp.Height;
            rgb = new float[w * h * 3];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    int i = (y * w + x) * 3;
                    rgb[i] = ToLinear(c.R); rgb[i + 1] = ToLinear(c.G); rgb[i + 2] = ToLinear(c.B);
                }
        }
        int n = w * h;
        float[] lum = new float[n];
        float lmax = 0f;
        for (int i = 0; i < n; i++) { lum[i] = Luminance(rgb[3 * i], rgb[3 * i + 1], rgb[3 * i + 2]); lmax = Math.Max(lmax, lum[i]); }
        double lo = Math.Log(1e-4), hi = Math.Log(1e5), k = 1.0;
        for (int it = 0; it < 100 && lmax > 0f; it++)
        {
            k = Math.Exp((lo + hi) / 2);
            double sum = 0;
            for (int i = 0; i < n; i++) sum += maxLum * Math.Pow(lum[i] / lmax, k);
            if (sum / n > avgLum) lo = Math.Log(k); else hi = Math.Log(k);
        }
        for (int i = 0; i < n; i++)
        {
            float s = lum[i] > 0f ? (float)(maxLum * Math.Pow(lum[i] / lmax, k) / lum[i]) : 0f;
            rgb[3 * i] *= s; rgb[3 * i + 1] *= s; rgb[3 * i + 2] *= s;
        }
        WriteRadiance(target, w, h, rgb);
    }

    internal static void WriteRadiance(string path, int w, int h, float[] rgb)
    {
        using (FileStream f = File.Create(path))
        {
            byte[] header = System.Text.Encoding.ASCII.GetBytes("#?RADIANCE\nFORMAT=32-bit_rle_rgbe\n\n-Y " + h + " +X " + w + "\n");
            f.Write(header, 0, header.Length);
            byte[] px = new byte[4];
            for (int i = 0; i < w * h; i++)
            {
                float m = Math.Max(rgb[3 * i], Math.Max(rgb[3 * i + 1], rgb[3 * i + 2]));
                if (m < 1e-32f) { px[0] = px[1] = px[2] = px[3] = 0; }
                else
                {
                    int e = (int)Math.Ceiling(Math.Log(m, 2) + 1e-9);
                    if (m / Math.Pow(2, e) >= 1.0) e++;
                    double scale = 256.0 / Math.Pow(2, e);
                    px[0] = (byte)Math.Min(255, rgb[3 * i] * scale);
                    px[1] = (byte)Math.Min(255, rgb[3 * i + 1] * scale);
                    px[2] = (byte)Math.Min(255, rgb[3 * i + 2] * scale);
                    px[3] = (byte)(e + 128);
                }
                f.Write(px, 0, 4);
            }
        }
    }

    internal static string TileablePath(string source)
    {
        return Path.Combine(Path.GetDirectoryName(source), Path.GetFileNameWithoutExtension(source) + "_tileable" + Path.GetExtension(source));
    }

    // The image cross-faded with itself shifted by half its size: at the edges only the shifted
    // copy shows, whose opposite edges are neighbours in the original, so the result tiles.
    internal static void MakeTileable(string source, string target)
    {
        using (Bitmap src = new Bitmap(source))
        using (Bitmap dst = new Bitmap(src.Width, src.Height))
        {
            int w = src.Width, h = src.Height;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    float a = (1f - Math.Abs(2f * (x + 0.5f) / w - 1f)) * (1f - Math.Abs(2f * (y + 0.5f) / h - 1f));
                    Color p = src.GetPixel(x, y), q = src.GetPixel((x + w / 2) % w, (y + h / 2) % h);
                    dst.SetPixel(x, y, Color.FromArgb((int)(a * p.R + (1 - a) * q.R + 0.5f), (int)(a * p.G + (1 - a) * q.G + 0.5f), (int)(a * p.B + (1 - a) * q.B + 0.5f)));
                }
            string ext = Path.GetExtension(target).ToLowerInvariant();
            ImageFormat format = ext == ".jpg" ? ImageFormat.Jpeg : ext == ".bmp" ? ImageFormat.Bmp : ext == ".tif" ? ImageFormat.Tiff : ImageFormat.Png;
            dst.Save(target, format);
        }
    }

    static CheckBox[] HybridSwitches(HybridProps f)
    {
        return new[] { f.SkyDirect, f.SunDirect, f.LightsDirect, f.SkyCaustics, f.SunCaustics, f.LightsCaustics, f.SkyIndirect, f.SunIndirect, f.LightsIndirect, f.skyPT, f.lightsPT };
    }

    static NumericUpDown[] HybridValues(HybridProps f)
    {
        return new[] { f.nSkyDirect, f.nSunDirect, f.nLightsDirect, f.nSkyCaustics, f.nSunCaustics, f.nLightsCaustics, f.PhotonsR0, f.PhotonsAlpha, f.PhotonsA, f.PhotonsE };
    }

    // The hybrid renderer's settings in their dialog; OK keeps them in the document.
    internal static int gEditHybridProps(CCPServices* pHost)
    {
        HostHybridSettings s = HostDocument.FromServices(pHost).Hybrid;
        using (HybridProps form = new HybridProps())
        {
            CheckBox[] switches = HybridSwitches(form);
            NumericUpDown[] values = HybridValues(form);
            for (int i = 0; i < switches.Length; i++) switches[i].Checked = s.Switches[i];
            for (int i = 0; s.Values != null && i < values.Length; i++) values[i].Value = Math.Max(values[i].Minimum, Math.Min(values[i].Maximum, s.Values[i]));
            if (form.ShowDialog() != DialogResult.OK)
                return 0;
            for (int i = 0; i < switches.Length; i++) s.Switches[i] = switches[i].Checked;
            s.Values = Array.ConvertAll(values, v => v.Value);
        }
        return 1;
    }

    // The plant editor's reads and writes of a renderer plant.
    internal static int PlantGetAge(CArPlant* p)
    {
        return NativeObject.Get<HostPlant>(p).Age;
    }

    internal static void PlantSetAge(CArPlant* p, int age)
    {
        NativeObject.Get<HostPlant>(p).Age = age;
    }

    // The plant's definition in the tree editor, the program that edits plant definitions.
    internal static void EditPlantDefinition(CArPlant* p)
    {
        HostPlant plant = NativeObject.Get<HostPlant>(p);
        string editor = Path.Combine(Path.GetDirectoryName(typeof(Module1).Assembly.Location), "TreeEditor.exe");
        if (File.Exists(editor))
            System.Diagnostics.Process.Start(editor, "\"" + plant.Definition + "\"");
    }
}
