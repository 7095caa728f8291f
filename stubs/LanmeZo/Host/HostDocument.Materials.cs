/*
 * Part of the host stand-in (outside code, not the plug-in's): the renderer's materials in the
 * host document. A material has a kind (the editor template it was made with), a name, a colour,
 * its values by name (sharpness, specular intensity, transparency, ...), a highlight colour, its
 * texture maps, five bump patterns and, for an advanced material, a tree of pattern nodes (a node
 * of type 0 marble, 1 granite, 2 wood, 3 tile, 5 blend, 7 angular or 11 fractal mixes its two
 * child materials). Materials are copied for editing, saved to and read from material files
 * (plain text), attached to layers and objects, and taken off objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

public unsafe partial class HostMaterial
{
    public static readonly string[] Kinds = { "Advanced", "Metal", "Glass", "Textured", "ClearFinish", "SolidColor", "Plastic", "Glossy", "TextureSet" };

    public readonly Dictionary<string, float> Values = new Dictionary<string, float>();
    public Color Highlight = Color.White;
    public readonly List<HostMaterialMap> Maps = new List<HostMaterialMap>();
    public readonly HostBump[] Bumps = { new HostBump(), new HostBump(), new HostBump(), new HostBump(), new HostBump() };
    public int NodeType = -1;      // -1: a surface; else a pattern node over Children[0] and Children[1]
    public HostMaterial Parent;
    public readonly List<HostMaterial> Children = new List<HostMaterial>();
    public string BlendImage = "";
    public string File = "";       // the material file it was opened from or saved to

    public float Get(string key, float def = 0f)
    {
        return Values.TryGetValue(key, out float v) ? v : def;
    }

    public void Set(string key, float value)
    {
        Values[key] = value;
    }

    public HostMaterial Root
    {
        get { HostMaterial m = this; while (m.Parent != null) m = m.Parent; return m; }
    }

    // The default values of a new material of a kind (the editor templates).
    public void ApplyKind(string kind)
    {
        Kind = kind;
        switch (kind)
        {
            case "Metal": Set("HighlightType", 1); Set("Specular", 1f); Set("Sharpness", 0.6f); Set("Reflection", 0.8f); break;
            case "Glass": Set("Transparency", 0.9f); Set("IOR", 1.5f); Set("Specular", 1f); Set("Sharpness", 0.95f); Set("Fresnel", 1f); break;
            case "ClearFinish": Set("Specular", 0.8f); Set("Sharpness", 0.9f); Set("Fresnel", 1f); break;
            case "Plastic": Set("Specular", 0.5f); Set("Sharpness", 0.5f); break;
            case "Glossy": Set("Specular", 0.9f); Set("Sharpness", 0.8f); break;
            case "Textured": case "TextureSet": Set("Specular", 0.1f); Set("Sharpness", 0.3f); break;
            default: Set("Specular", 0f); Set("Sharpness", 0f); break;
        }
    }

    // A deep copy with its own native pointer (the editors work on one).
    public HostMaterial Clone()
    {
        HostMaterial c = new HostMaterial(Name, Kind, Color);
        c.CopyFrom(this);
        return c;
    }

    public void CopyFrom(HostMaterial o)
    {
        Name = o.Name;
        Kind = o.Kind;
        Color = o.Color;
        Highlight = o.Highlight;
        Thumbnail = o.Thumbnail;
        NodeType = o.NodeType;
        BlendImage = o.BlendImage;
        File = o.File;
        Values.Clear();
        foreach (KeyValuePair<string, float> kv in o.Values) Values[kv.Key] = kv.Value;
        Maps.Clear();
        foreach (HostMaterialMap map in o.Maps) Maps.Add(map.Clone());
        for (int i = 0; i < Bumps.Length; i++) Bumps[i].CopyFrom(o.Bumps[i]);
        foreach (HostMaterial child in Children) child.Free();
        Children.Clear();
        foreach (HostMaterial child in o.Children) { HostMaterial c = child.Clone(); c.Parent = this; Children.Add(c); }
    }

    // Releases the native pointers of this material and its nodes.
    public void Free()
    {
        foreach (HostMaterial child in Children) child.Free();
        NativeObject.Free(Native);
    }

    // Material files: one "key value..." line per item; nodes nest between "Node" and "End".
    public void Save(string path)
    {
        StringBuilder sb = new StringBuilder();
        Write(sb);
        System.IO.File.WriteAllText(path, sb.ToString());
        File = path;
    }

    void Write(StringBuilder sb)
    {
        CultureInfo ci = CultureInfo.InvariantCulture;
        sb.AppendLine("Name " + Name);
        sb.AppendLine("Kind " + Kind);
        sb.AppendLine(string.Format(ci, "Color {0} {1} {2}", Color.R, Color.G, Color.B));
        sb.AppendLine(string.Format(ci, "Highlight {0} {1} {2}", Highlight.R, Highlight.G, Highlight.B));
        sb.AppendLine(string.Format(ci, "NodeType {0}", NodeType));
        if (BlendImage.Length != 0) sb.AppendLine("BlendImage " + BlendImage);
        foreach (KeyValuePair<string, float> kv in Values) sb.AppendLine(string.Format(ci, "Value {0} {1}", kv.Key, kv.Value));
        for (int i = 0; i < Bumps.Length; i++)
        {
            HostBump b = Bumps[i];
            sb.AppendLine(string.Format(ci, "Bump {0} {1} {2} {3} {4} {5}", i, b.On ? 1 : 0, b.Strength, b.Scale[0], b.Scale[1], b.Scale[2]));
        }
        foreach (HostMaterialMap map in Maps)
        {
            sb.AppendLine(string.Format(ci, "Map {0} {1} {2} {3} {4} {5}", map.Role, map.Embed, map.MaskColor.R, map.MaskColor.G, map.MaskColor.B, map.File));
            foreach (KeyValuePair<string, float> kv in map.Values) sb.AppendLine(string.Format(ci, "MapValue {0} {1}", kv.Key, kv.Value));
        }
        foreach (HostMaterial child in Children)
        {
            sb.AppendLine("Node");
            child.Write(sb);
            sb.AppendLine("End");
        }
    }

    // The material a file holds, or null when the file cannot be read as one.
    public static HostMaterial Load(string path)
    {
        int i = 0;
        HostMaterial m = new HostMaterial(Path.GetFileNameWithoutExtension(path), "Advanced", Color.White);
        try
        {
            m.Read(System.IO.File.ReadAllLines(path), ref i);
        }
        catch (Exception)
        {
            m.Free();
            return null;
        }
        m.File = path;
        return m;
    }

    void Read(string[] lines, ref int i)
    {
        CultureInfo ci = CultureInfo.InvariantCulture;
        for (; i < lines.Length; i++)
        {
            string line = lines[i].Trim();
            int sp = line.IndexOf(' ');
            string key = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1);
            string[] a = rest.Split(' ');
            switch (key)
            {
                case "Name": Name = rest; break;
                case "Kind": Kind = rest; break;
                case "Color": Color = Color.FromArgb(int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2])); break;
                case "Highlight": Highlight = Color.FromArgb(int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2])); break;
                case "NodeType": NodeType = int.Parse(a[0]); break;
                case "BlendImage": BlendImage = rest; break;
                case "Value": Values[a[0]] = float.Parse(a[1], ci); break;
                case "Bump":
                {
                    HostBump b = Bumps[int.Parse(a[0])];
                    b.On = a[1] == "1";
                    b.Strength = float.Parse(a[2], ci);
                    for (int k = 0; k < 3; k++) b.Scale[k] = float.Parse(a[3 + k], ci);
                    break;
                }
                case "Map":
                {
                    HostMaterialMap map = new HostMaterialMap(string.Join(" ", a, 5, a.Length - 5), int.Parse(a[0]));
                    map.Embed = int.Parse(a[1]);
                    map.MaskColor = Color.FromArgb(int.Parse(a[2]), int.Parse(a[3]), int.Parse(a[4]));
                    Maps.Add(map);
                    break;
                }
                case "MapValue": Maps[Maps.Count - 1].Values[a[0]] = float.Parse(a[1], ci); break;
                case "Node":
                {
                    HostMaterial child = new HostMaterial("", Kind, Color.White) { Parent = this };
                    i++;
                    child.Read(lines, ref i);
                    Children.Add(child);
                    break;
                }
                case "End": return;
            }
        }
    }
}

// A texture map of a material: its image file, its role (0 colour, 1 bump, 2 normal,
// 3 specular, 4 opacity, 5 displacement), how it is kept (0 linked and embedded, 1 linked,
// 2 embedded), its mask colour and its values (strength, offsets, rotation, tile size, mask, ...).
public class HostMaterialMap
{
    public string File;
    public int Role;
    public int Embed;
    public Color MaskColor = Color.White;
    public readonly Dictionary<string, float> Values = new Dictionary<string, float>();

    public HostMaterialMap(string file, int role)
    {
        File = file;
        Role = role;
    }

    public float Get(string key, float def = 0f)
    {
        return Values.TryGetValue(key, out float v) ? v : def;
    }

    public HostMaterialMap Clone()
    {
        HostMaterialMap c = new HostMaterialMap(File, Role) { Embed = Embed, MaskColor = MaskColor };
        foreach (KeyValuePair<string, float> kv in Values) c.Values[kv.Key] = kv.Value;
        return c;
    }
}

// One of a material's bump patterns (sandpaper, rubble, wrinkled, marbled, pyramid).
public class HostBump
{
    public bool On;
    public float Strength = 0.5f;
    public readonly float[] Scale = { 0.1f, 0.1f, 0.1f };

    public void CopyFrom(HostBump o)
    {
        On = o.On;
        Strength = o.Strength;
        Array.Copy(o.Scale, Scale, 3);
    }
}

public partial class HostObject
{
    public int Mapping;            // texture mapping: 0 none, 1 object mapping, 2 simple mapping
}

public partial class HostLayer
{
    public string Scheme = "";     // the layer scheme the layer's material belongs to
}

public unsafe partial class HostDocument
{
    public string LayerScheme = "";
    public readonly Dictionary<string, Dictionary<string, string>> LayerSchemes = new Dictionary<string, Dictionary<string, string>>();

    // A name no material of the document has yet: "Metal", "Metal 2", ...
    public string NewMaterialName(string name)
    {
        string n = name;
        for (int i = 2; FindMaterial(n) != null; i++) n = name + " " + i;
        return n;
    }

    // Edits a copy of the material with the editor; when it returns 1 the copy becomes the
    // material (a new name, kept unique, goes to the layers, objects and schemes that use
    // it), else the material is left as it was. Returns what the editor returned.
    public int EditMaterial(HostMaterial m, Func<HostMaterial, int> editor)
    {
        HostMaterial copy = m.Clone();
        try
        {
            int result = editor(copy);
            if (result == 1)
            {
                string old = m.Name;
                if (!string.Equals(copy.Name, old, StringComparison.OrdinalIgnoreCase)) copy.Name = NewMaterialName(copy.Name);
                m.CopyFrom(copy);
                Func<string, string> rename = n => string.Equals(n, old, StringComparison.OrdinalIgnoreCase) ? m.Name : n;
                foreach (HostLayer l in Layers) l.Material = rename(l.Material);
                foreach (HostObject o in Objects) o.Material = rename(o.Material);
                foreach (Dictionary<string, string> s in LayerSchemes.Values)
                    foreach (string layer in new List<string>(s.Keys)) s[layer] = rename(s[layer]);
                CurrentMaterial = rename(CurrentMaterial);
                Notify(HostChange.Materials, m);
                if (m.Name != old) Notify(HostChange.Layers);
            }
            return result;
        }
        finally
        {
            copy.Free();
        }
    }

    // Takes the material off the selected objects that have it; returns how many.
    public int DetachObjectMaterial(string material)
    {
        int n = 0;
        foreach (HostObject o in Objects) if (o.Selected && string.Equals(o.Material, material, StringComparison.OrdinalIgnoreCase)) { o.Material = ""; n++; }
        if (n != 0) Notify(HostChange.Objects);
        return n;
    }

    // Attaches the material (or none) to the layer.
    public void AttachLayerMaterial(HostLayer layer, string material)
    {
        layer.Material = material ?? "";
        layer.Scheme = LayerScheme;
        if (LayerScheme.Length != 0)
        {
            if (!LayerSchemes.TryGetValue(LayerScheme, out Dictionary<string, string> s)) LayerSchemes[LayerScheme] = s = new Dictionary<string, string>();
            s[layer.Name] = layer.Material;
        }
        Notify(HostChange.Layers, layer);
    }

    // Attaches the material to the selected objects; returns how many.
    public int AttachObjectMaterial(string material)
    {
        int n = 0;
        foreach (HostObject o in Objects) if (o.Selected) { o.Material = material ?? ""; n++; }
        if (n != 0) Notify(HostChange.Objects);
        return n;
    }

    // Switches to a layer scheme: each layer takes the material the scheme gives it.
    public void SetLayerScheme(string scheme)
    {
        LayerScheme = scheme ?? "";
        if (LayerSchemes.TryGetValue(LayerScheme, out Dictionary<string, string> s))
            foreach (HostLayer l in Layers) l.Material = s.TryGetValue(l.Name, out string m) ? m : "";
        else if (LayerScheme.Length != 0)
        {
            s = LayerSchemes[LayerScheme] = new Dictionary<string, string>();
            foreach (HostLayer l in Layers) s[l.Name] = l.Material;
        }
        Notify(HostChange.Layers);
    }
}
