/*
 * Host stand-in (outside code, not the plug-in's), part of HostDocument: the document's lighting.
 * The lighting modes and engine settings (the ambient level is the core file's HostAmbient), the
 * light channels, fog, the sky, the visible, reflected and refracted backgrounds, the sun's place
 * and time (the sun's position follows from them as the renderer's sun computes it), the extra
 * data of each light, the lighting presets, and the lighting scheme file ("key=value" lines) that
 * saves all of these and opens them again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

public partial class HostDocument
{
    public readonly HostLighting Lighting = new HostLighting();
    public readonly HostSky Sky = new HostSky();
    public readonly HostFog Fog = new HostFog();
    public readonly HostBackground Reflected = new HostBackground { Kind = "Sky" };
    public readonly HostBackground Refracted = new HostBackground { Kind = "Visible" };
    // Entry of the preset list in use: 0 studio, 1 exterior, 2 interior daylight, 3 interior,
    // 4 custom, 5 and up the saved schemes of LightingPresets.
    public int Preset = 1;
    public readonly Dictionary<string, string> Schemes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    // Background channel: 0 visible, 1 reflected, 2 refracted.
    public HostBackground GetBackground(int channel)
    {
        return channel == 1 ? Reflected : channel == 2 ? Refracted : Background;
    }

    // What a sky or background panel edits: the sky's bitmap and gradient (which < 0) or a
    // background channel.
    public HostBackground SkyOrBackground(int which)
    {
        return which < 0 ? Sky.Bitmap : GetBackground(which);
    }

    public HostGradient GradientOf(int which)
    {
        return which < 0 ? Sky.Gradient : GetBackground(which).Gradient;
    }

    public void ApplyPreset(int index)
    {
        HostLighting l = Lighting;
        switch (index)
        {
            case 0: Sun.On = false; l.SkyLight = 0; l.ArtificialLights = 1; l.Indirect = 0; Ambient.Level = 1; l.Studio = true; l.AutoDaylight = false; break;
            case 1: Sun.On = true; l.SkyLight = 1; l.ArtificialLights = 0; l.Indirect = 0; Ambient.Level = 0; l.Studio = false; l.AutoDaylight = false; break;
            case 2: Sun.On = true; l.SkyLight = 1; l.ArtificialLights = 0; l.Indirect = 1; Ambient.Level = 1; l.Studio = false; l.AutoDaylight = true; break;
            case 3: Sun.On = false; l.SkyLight = 0; l.ArtificialLights = 1; l.Indirect = 1; Ambient.Level = 2; l.Studio = false; l.AutoDaylight = false; break;
            default:
                if (index >= 5 && index - 5 < LightingPresets.Count && Schemes.TryGetValue(LightingPresets[index - 5], out string text))
                    ApplyLightingScheme(text);
                break;
        }
        Preset = index;
        Notify(HostChange.Presets, null);
    }

    // Saves the current lighting as a named preset (replacing one of the same name).
    public void AddLightingPreset(string name)
    {
        if (!LightingPresets.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
            LightingPresets.Add(name);
        Schemes[name] = LightingSchemeText();
        Preset = 5 + LightingPresets.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        Notify(HostChange.Presets, name);
    }

    public bool RemoveLightingPreset(string name)
    {
        int i = LightingPresets.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        if (i < 0) return false;
        LightingPresets.RemoveAt(i);
        Schemes.Remove(name);
        if (Preset >= 5 + i) Preset = Preset == 5 + i ? 4 : Preset - 1;
        Notify(HostChange.Presets, null);
        return true;
    }

    public void SaveLightingScheme(string path)
    {
        File.WriteAllText(path, LightingSchemeText());
    }

    public void OpenLightingScheme(string path)
    {
        ApplyLightingScheme(File.ReadAllText(path));
        Preset = 4;
        Notify(HostChange.Presets, null);
    }

    static readonly string[] LightFields = { "Name", "On", "Strength", "Color", "Visible", "Watts", "Output", "OutputFromFile", "Distribution", "BeamAngle", "Spread", "ObjectColor", "IesFile", "Diffuser", "Channel" };
    static readonly string[] RenderFields = { "ReflectiveBounces", "RefractiveBounces", "LightsPerPass" };

    public string LightingSchemeText()
    {
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, object> part in SchemeParts())
            foreach (FieldInfo f in part.Value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (part.Key.StartsWith("Light.") ? Array.IndexOf(LightFields, f.Name) < 0
                    : part.Key == "Render" && Array.IndexOf(RenderFields, f.Name) < 0) continue;
                string v = Format(f.GetValue(part.Value));
                if (v != null) sb.Append(part.Key).Append('.').Append(f.Name).Append('=').Append(v).Append('\n');
            }
        return sb.ToString();
    }

    public void ApplyLightingScheme(string text)
    {
        Dictionary<string, object> parts = SchemeParts();
        foreach (string line in text.Split('\n'))
        {
            int eq = line.IndexOf('='), dot = line.LastIndexOf('.', eq < 0 ? 0 : eq);
            if (eq < 0 || dot < 0 || !parts.TryGetValue(line.Substring(0, dot), out object target)) continue;
            FieldInfo f = target.GetType().GetField(line.Substring(dot + 1, eq - dot - 1));
            object v = f == null ? null : Parse(line.Substring(eq + 1).TrimEnd('\r'), f.FieldType);
            if (v is Array a && f.GetValue(target) is Array old) Array.Copy(a, old, Math.Min(a.Length, old.Length));
            else if (v is List<string> list && f.GetValue(target) is List<string> oldList) { oldList.Clear(); oldList.AddRange(list); }
            else if (v != null && !f.IsInitOnly) f.SetValue(target, v);
        }
        Sun.Update();
        Notify(HostChange.Sun, Sun);
        Notify(HostChange.Background, Background);
        Notify(HostChange.Lights, null);
    }

    Dictionary<string, object> SchemeParts()
    {
        Dictionary<string, object> parts = new Dictionary<string, object>
        {
            { "Lighting", Lighting }, { "Ambient", Ambient }, { "Fog", Fog }, { "Sun", Sun }, { "Sky", Sky }, { "Render", RenderSettings },
            { "Background", Background }, { "Reflected", Reflected }, { "Refracted", Refracted },
        };
        parts["Sky.Gradient"] = Sky.Gradient;
        parts["Sky.Bitmap"] = Sky.Bitmap;
        for (int i = 0; i < 3; i++) parts[(i == 0 ? "Background" : i == 1 ? "Reflected" : "Refracted") + ".Gradient"] = GetBackground(i).Gradient;
        foreach (HostLight l in Lights) parts["Light." + l.Id] = l;
        return parts;
    }

    static string Format(object v)
    {
        switch (v)
        {
            case bool b: return b ? "1" : "0";
            case int i: return i.ToString(CultureInfo.InvariantCulture);
            case float f: return f.ToString("R", CultureInfo.InvariantCulture);
            case string s: return s.Replace("\n", " ");
            case Color c: return c.ToArgb().ToString("X8");
            case DateTime t: return t.ToString("s", CultureInfo.InvariantCulture);
            case float[] a: return string.Join(";", Array.ConvertAll(a, x => x.ToString("R", CultureInfo.InvariantCulture)));
            case Color[] cs: return string.Join(";", Array.ConvertAll(cs, x => x.ToArgb().ToString("X8")));
            case List<string> l: return string.Join("|", l);
            default: return null;
        }
    }

    static object Parse(string s, Type t)
    {
        try
        {
            if (t == typeof(bool)) return s == "1";
            if (t == typeof(int)) return int.Parse(s, CultureInfo.InvariantCulture);
            if (t == typeof(float)) return float.Parse(s, CultureInfo.InvariantCulture);
            if (t == typeof(string)) return s;
            if (t == typeof(Color)) return Color.FromArgb(int.Parse(s, NumberStyles.HexNumber));
            if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.InvariantCulture);
            if (t == typeof(float[])) return Array.ConvertAll(s.Split(';'), x => float.Parse(x, CultureInfo.InvariantCulture));
            if (t == typeof(Color[])) return Array.ConvertAll(s.Split(';'), x => Color.FromArgb(int.Parse(x, NumberStyles.HexNumber)));
            if (t == typeof(List<string>)) return new List<string>(s.Split('|'));
        }
        catch (FormatException) { }
        catch (OverflowException) { }
        return null;
    }

    // Aims the lights at the target point the host's user picked: the current view's target.
    public void AimLights(IEnumerable<int> ids)
    {
        float[] target = GetCurrentView().Target;
        foreach (int id in ids)
        {
            HostLight l = FindLight(id);
            if (l == null) continue;
            l.Target = (float[])target.Clone();
            Notify(HostChange.Lights, l);
        }
    }
}

// The lighting engine and the sources it takes light from (the Advanced tab).
public class HostLighting
{
    public int Engine;
    public int SkyLight = 1;           // 0 off, 1 auto (sun and sky), 2 HDR image, 3 colour, 4 bitmap
    public int ArtificialLights = 1;   // 0 off, 1 on
    public int Indirect;
    public int IndirectBounces = 1;
    public float ColorBleed = 0.5f;
    public bool DisableCaustics;
    public bool NoTransparentAlpha;
    public bool MonteCarlo;
    public bool AutoDaylight;
    public bool Studio;
    public int GlowChannel;
    // The light channels the renderer outputs; the first Channels of them are in use.
    public int Channels = 1;
    public readonly List<string> ChannelNames = new List<string> { "Channel 1", "Channel 2", "Channel 3", "Channel 4", "Channel 5", "Channel 6", "Channel 7", "Channel 8" };
}

public class HostFog
{
    public bool On;
    public float Scatter = 0.1f;
    public float Absorption = 0.05f;
    public float Direction;            // -1 back scattering .. 1 forward
    public Color Color = Color.White;
}

// A colour gradient (sky or background): solid, two or three colours at their angles.
public class HostGradient
{
    public int Type;                   // 0 solid, 1 two colours, 2 three colours
    public readonly Color[] Colors = { Color.FromArgb(90, 140, 220), Color.FromArgb(200, 220, 240), Color.FromArgb(120, 110, 100) };
    public readonly float[] Angles = { 90f, 10f, 0f };
    public float Intensity = 1f;
    public int Channel;
    public bool UseImage;
}

public class HostSky
{
    public string HdrFile = "";
    public float HdrRotation;
    public float HdrIntensity = 1f;
    public float HdrSaturation = 1f;
    public float HdrBlur;
    public int HdrChannel;
    public bool HdrMirror;
    public readonly HostGradient Gradient = new HostGradient();
    public readonly HostBackground Bitmap = new HostBackground { Kind = "Image", Projection = 2 };
}

public partial class HostBackground
{
    public float Intensity = 1f;
    public readonly HostGradient Gradient = new HostGradient();
    // Image and HDR image placement: 0 planar (scale and offset), 1 cylindrical (top, bottom,
    // width), 2 spherical; azimuth is the rotation in degrees.
    public int Projection;
    public float Azimuth;
    public float Top = 45f;
    public float Bottom;
    public float Width = 360f;
    public float XScale = 1f;
    public float YScale = 1f;
    public float XOffset;
    public float YOffset;
    public string HdrFile = "";
    public float HdrBlur;
    public bool Mirror;
}

public partial class HostSun
{
    public bool DaylightSaving;
    public float TimeZone = -8f;
    public float North;                // direction of north in the model, degrees
    public bool Manual;                // azimuth and altitude given directly
    public float AutoSkyIntensity = 1f;
    public float Cloudiness;
    public float SkySaturation = 1f;
    public float SolarHighlight = 1f;
    public int SunChannel;
    public int SkyChannel;

    // The sun's position from the date, time, place and north (unless given directly): the
    // low-precision solar position (declination and equation of time from the day of the year).
    public void Update()
    {
        if (Manual) return;
        double hours = Time.Hour + Time.Minute / 60.0 + Time.Second / 3600.0 - TimeZone - (DaylightSaving ? 1 : 0);
        double g = 2 * Math.PI / 365 * (Time.DayOfYear - 1 + (hours - 12) / 24);
        double decl = 0.006918 - 0.399912 * Math.Cos(g) + 0.070257 * Math.Sin(g) - 0.006758 * Math.Cos(2 * g)
            + 0.000907 * Math.Sin(2 * g) - 0.002697 * Math.Cos(3 * g) + 0.00148 * Math.Sin(3 * g);
        double eqt = 229.18 * (0.000075 + 0.001868 * Math.Cos(g) - 0.032077 * Math.Sin(g) - 0.014615 * Math.Cos(2 * g) - 0.040849 * Math.Sin(2 * g));
        double ha = ((hours * 60 + eqt + 4 * Longitude) / 4 - 180) * Math.PI / 180;
        double lat = Latitude * Math.PI / 180;
        double sinAlt = Math.Sin(lat) * Math.Sin(decl) + Math.Cos(lat) * Math.Cos(decl) * Math.Cos(ha);
        Altitude = (float)(Math.Asin(Math.Max(-1, Math.Min(1, sinAlt))) * 180 / Math.PI);
        double az = Math.Atan2(Math.Sin(ha), Math.Cos(ha) * Math.Sin(lat) - Math.Tan(decl) * Math.Cos(lat)) * 180 / Math.PI + 180 + North;
        Azimuth = (float)(az - 360 * Math.Floor((az + 180) / 360));
    }
}

public partial class HostLight
{
    public bool Visible = true;
    public bool Watts = true;          // output shown in watts (lumens / 17)
    public float Output = 1700f;       // lumens
    public bool OutputFromFile;
    public int Distribution;           // 0 all directions, 1 spot, 2 single sided, 3 from file
    public float BeamAngle = 60f;
    public float Spread = 180f;
    public bool ObjectColor;
    public string IesFile = "";
    public float Diffuser;
    public int Channel;
    public float[] Target;             // the point it is aimed at; null when not aimed
}
