/*
 * Host stand-in (outside code, not the plug-in's), part of HostDocument: what the host keeps for the
 * object section and the control panel's widgets: each object's render flags and tessellation, its
 * decals' settings, its plants (definition file, age, seed), groundcover and legacy plant, mesh
 * objects, the clipping planes and the plug-in's options (texture search folders, language,
 * embedded textures) and the hybrid renderer's settings. Also the renderer toolkit's conversion of a legacy material library into a
 * library file. Plain data; a change of the user's selection is reported with its status text, and
 * the host's "pick objects <" prompts answer with the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

[Flags]
public enum HostObjectFlags
{
    DaylightPortal = 1, Thin = 2, Caustics = 4, Alpha = 8, Faceted = 16, ReverseNormals = 32,
    Gather = 64, MonteCarlo = 128, NoTransparentAlpha = 256, NoLighting = 512, Glow = 1024, NoShadows = 2048
}

public partial class HostDocument
{
    public readonly List<HostClippingPlane> ClippingPlanes = new List<HostClippingPlane>();
    public readonly HostOptions Options = new HostOptions();
    public readonly HostHybridSettings Hybrid = new HostHybridSettings();

    public List<HostObject> SelectedObjects()
    {
        return Objects.FindAll(o => o.Selected);
    }

    // The user's selection: the objects for which selected is true. The host reports the change
    // (item: the object picked) and its status text.
    public void Select(HostObject obj, Predicate<HostObject> selected)
    {
        foreach (HostObject o in Objects) o.Selected = selected(o);
        Notify(HostChange.Selection, obj);
        Notify(HostChange.Status, SelectionStatus());
    }

    public string SelectionStatus()
    {
        int n = SelectedObjects().Count;
        return n == 0 ? "No Objects Selected" : n == 1 ? "1 Object Selected" : n + " Objects Selected";
    }

    public HostObject AddObject(string name, string layer)
    {
        HostObject obj = new HostObject(name, layer);
        Objects.Add(obj);
        return obj;
    }
}

public partial class HostObject
{
    public HostObjectFlags Flags;
    public float Tesselation = 1f;
    public string Groundcover;           // groundcover plant definition file, null for none
    public HostLegacyPlant LegacyPlant;
    public bool Mesh;
    public int Vertices, Faces;
}

public partial class HostDecal
{
    // Flags: 1 double sided, 2 mirrored, 4 projects backward, 8 projects forward.
    public int Flags = 12;
    public float ColorStrength = 100f, BumpStrength, Specular, Sharpness, Transparency, Ior = 1f;
    public bool Metallic, Glossy;
    public int MaskType;                 // 0 none, 1 colour, 2 alpha
    public bool MaskTransparent, MaskReverse;
    public float MaskBlur, MaskSensitivity;
    public bool Placed;                  // the user has placed it on the object
    public PointF Origin;
}

public partial class HostPlant
{
    public string Definition = "";
    public int Age = 1;
}

public class HostLegacyPlant
{
    public float Diameter = 1f;
    public int Season;                   // 0..6, as the legacy plant dialog lists them
    public float Prune;
}

public class HostClippingPlane
{
    public string Name;
    public float[] Point;
    public float[] Normal;
}

public class HostOptions
{
    public readonly List<string> SearchFolders = new List<string>();
    public readonly List<string> Languages = new List<string> { "English" };
    public int Language;
    public bool EmbedTextures;
}

// The hybrid renderer's settings: its on/off switches (direct, caustic, indirect and path-traced
// light from sky, sun and lights) and its counts and photon parameters; Values is null until set.
public class HostHybridSettings
{
    public readonly bool[] Switches = new bool[11];
    public decimal[] Values;
}

// The renderer toolkit's library conversion: a legacy material library is a text file with one
// material a line, "name,red,green,blue" (0..255); the converted library is written beside it as
// <name>.xml. notify(action, completed, total): 0 starts, 1 reports progress, 2 ends; a zero
// return stops the conversion. Returns the number of materials written.
public static class HostToolkit
{
    public static int ConvertMaterialLib(string path, bool embedTextures, bool thumbnails, Func<int, int, int, int> notify)
    {
        List<string> lines = new List<string>();
        foreach (string line in File.ReadAllLines(path))
            if (line.Trim().Length > 0) lines.Add(line.Trim());
        StringBuilder xml = new StringBuilder();
        xml.AppendLine("<MaterialLibrary EmbedTextures=\"" + (embedTextures ? 1 : 0) + "\" Thumbnails=\"" + (thumbnails ? 1 : 0) + "\">");
        int done = 0;
        if (notify(0, 0, lines.Count) != 0)
        {
            foreach (string line in lines)
            {
                string[] f = line.Split(',');
                Color c = f.Length >= 4 ? Color.FromArgb(int.Parse(f[1]), int.Parse(f[2]), int.Parse(f[3])) : Color.Gray;
                xml.AppendLine(string.Format("  <Material Name=\"{0}\" Color=\"#{1:X2}{2:X2}{3:X2}\" />",
                    System.Security.SecurityElement.Escape(f[0].Trim()), c.R, c.G, c.B));
                done++;
                if (notify(1, done, lines.Count) == 0) break;
            }
        }
        xml.AppendLine("</MaterialLibrary>");
        File.WriteAllText(Path.ChangeExtension(path, ".xml"), xml.ToString());
        notify(2, done, lines.Count);
        return done;
    }
}
