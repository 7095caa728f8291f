/*
 * Host stand-in (outside code, not the plug-in's): the CAD host's document that the plug-in renders
 * and edits: materials, layers, lights, views, objects with decals and plants, sun, background and
 * lighting presets. It also stands behind CCPServices* (the host services the control panel holds
 * in m_pHost); the plug-in registers its commands with it (Commands) and the panel asks for them.
 * Each area of the plug-in adds what it needs in its own partial file HostDocument.<Area>.cs.
 * The document reports each change through Changed; the plug-in's native half passes it on to its
 * dialogs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

// What changed; the item (when given) is the changed object: a HostLight, HostLayer, HostObject (its
// selection), a removed light's id, a preset's name, a status text, or whether the host is busy.
public enum HostChange { Materials, Layers, Lights, Selection, LightColor, Objects, Sun, Background, Views, Presets, GroundPlane, Status, Busy }

public unsafe partial class HostDocument
{
    public static HostDocument Current;

    public readonly CCPServices* Services;
    public string Name;
    public float UnitsToMeters = 1f;
    public readonly List<HostMaterial> Materials = new List<HostMaterial>();
    public readonly List<HostLayer> Layers = new List<HostLayer>();
    public readonly List<HostLight> Lights = new List<HostLight>();
    public readonly List<HostView> Views = new List<HostView>();
    public readonly List<HostObject> Objects = new List<HostObject>();
    public readonly List<string> LightingPresets = new List<string>();
    public readonly HostSun Sun = new HostSun();
    public readonly HostBackground Background = new HostBackground();
    public readonly HostAmbient Ambient = new HostAmbient();
    public bool GroundPlane;
    public string CurrentView;
    public string CurrentMaterial;

    public event Action<HostChange, object> Changed;

    // Commands the plug-in registers with the host when it loads (by name); the panel asks the host
    // to run one through its CCPServices pointer: HostDocument.FromServices(m_pHost).Run(name, arg).
    public static readonly Dictionary<string, Func<HostDocument, object, int>> Commands =
        new Dictionary<string, Func<HostDocument, object, int>>(StringComparer.OrdinalIgnoreCase);

    // While a command runs the host is busy, and says so (HostChange.Busy).
    public int Run(string command, object arg = null)
    {
        if (!Commands.TryGetValue(command, out Func<HostDocument, object, int> run)) return 0;
        Notify(HostChange.Busy, true);
        try { return run(this, arg); }
        finally { Notify(HostChange.Busy, false); }
    }

    public HostDocument(string name)
    {
        Name = name;
        Services = NativeObject.Alloc<CCPServices>(this);
    }

    public static HostDocument FromServices(CCPServices* pHost)
    {
        return pHost == null ? Current : NativeObject.Get<HostDocument>(pHost);
    }

    public void Notify(HostChange what, object item = null)
    {
        Changed?.Invoke(what, item);
    }

    public HostMaterial FindMaterial(string name)
    {
        return Materials.Find(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public HostMaterial FindMaterial(CArMaterial* p)
    {
        return NativeObject.Get<HostMaterial>(p);
    }

    public HostLight FindLight(int id)
    {
        return Lights.Find(l => l.Id == id);
    }

    public HostLayer FindLayer(string name)
    {
        return Layers.Find(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public HostMaterial AddMaterial(string name, string kind, Color color)
    {
        HostMaterial m = new HostMaterial(name, kind, color);
        Materials.Add(m);
        Notify(HostChange.Materials, m);
        return m;
    }

    public HostLight AddLight(string name, string kind, Color color)
    {
        int id = 1;
        foreach (HostLight l in Lights) id = Math.Max(id, l.Id + 1);
        HostLight light = new HostLight(id, name, kind, color);
        Lights.Add(light);
        Notify(HostChange.Lights, light);
        return light;
    }

    public bool RemoveLight(int id)
    {
        HostLight light = FindLight(id);
        if (light == null) return false;
        Lights.Remove(light);
        Notify(HostChange.Lights, id);
        return true;
    }
}

public unsafe partial class HostMaterial
{
    public string Name;
    public string Kind;            // "Advanced", "Metal", "TextureSet", "SolidColor"
    public Color Color;
    public byte[] Thumbnail;       // image file bytes set by the plug-in (MaterialSetData)
    public readonly CArMaterial* Native;

    public HostMaterial(string name, string kind, Color color)
    {
        Name = name;
        Kind = kind;
        Color = color;
        Native = NativeObject.Alloc<CArMaterial>(this);
    }

    // MaterialSetData: the plug-in hands the material its thumbnail, an image file's bytes.
    public void SetData(void* data, int length)
    {
        Thumbnail = new byte[length];
        System.Runtime.InteropServices.Marshal.Copy((IntPtr)data, Thumbnail, 0, length);
    }
}

public partial class HostLayer
{
    public string Name;
    public string Material = "";
    public bool Frozen;

    public HostLayer(string name, string material)
    {
        Name = name;
        Material = material ?? "";
    }
}

public unsafe partial class HostLight
{
    public int Id;
    public string Name;
    public string Kind;            // "Point", "Spot", "Rectangular", "Linear", "Goniometric", "Daylight"
    public Color Color;
    public bool On = true;
    public float Strength = 1f;
    public bool Selected;
    public PointF Position;
    public readonly CArLight* Native;

    public HostLight(int id, string name, string kind, Color color)
    {
        Id = id;
        Name = name;
        Kind = kind;
        Color = color;
        Native = NativeObject.Alloc<CArLight>(this);
    }
}

public partial class HostView
{
    public string Name;
    public float[] Eye = { 10f, -10f, 5f };
    public float[] Target = { 0f, 0f, 0f };
    public float Lens = 50f;

    public HostView(string name)
    {
        Name = name;
    }
}

public unsafe partial class HostObject
{
    public string Name;
    public string Layer;
    public string Material = "";   // by-object material; empty = by layer
    public bool Selected;
    public RectangleF Bounds;      // footprint in plan, document units
    public float Height = 1f;
    public readonly List<HostDecal> Decals = new List<HostDecal>();
    public readonly List<HostPlant> Plants = new List<HostPlant>();

    public HostObject(string name, string layer)
    {
        Name = name;
        Layer = layer;
    }
}

public unsafe partial class HostDecal
{
    public string Name;
    public string File = "";
    public int Mode;
    public Color Color = Color.White;
    public readonly CArDecal* Native;

    public HostDecal(string name)
    {
        Name = name;
        Native = NativeObject.Alloc<CArDecal>(this);
    }
}

public unsafe partial class HostPlant
{
    public string Name;
    public float Height = 5f;
    public int Seed;
    public readonly CArPlant* Native;

    public HostPlant(string name)
    {
        Name = name;
        Native = NativeObject.Alloc<CArPlant>(this);
    }
}

public unsafe partial class HostSun
{
    public bool On = true;
    public float Intensity = 1f;
    public float Azimuth = 135f;   // degrees from north
    public float Altitude = 45f;   // degrees above the horizon
    public DateTime Time = new DateTime(2024, 6, 21, 12, 0, 0);
    public float Latitude = 47.6f;
    public float Longitude = -122.3f;
}

public partial class HostBackground
{
    public string Kind = "Color";  // "Color", "Sky", "Image", "Hdr"
    public Color Color = Color.FromArgb(160, 190, 230);
    public string Image = "";
}

public partial class HostAmbient
{
    public int Level;              // 0 high, 1 medium, 2 low
    public float Multiplier = 1f;
}

// The localizer's namespace, which ColorPicker1 uses.
namespace WinFormsLocalizer { }

// Stand-in for the maker's localizer (WinFormsLocalizer.m_pLocalizer, ProgressForm2.m_pLocalizer).
// No translation table is loaded, so each text stays as the resources give it.
public class valbeLiaLocalizer
{
    public void LocalizeForm(System.Windows.Forms.Control control)
    {
    }
}
