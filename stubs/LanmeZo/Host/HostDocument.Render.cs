/*
 * Host stand-in (outside code, not the plug-in's), part of HostDocument: what the host keeps for
 * rendering: the render settings of the control panel, the viewport's size, the named views, the
 * saved batch jobs, slide shows, sun studies and animations, and the render farm folder. Plain data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

public partial class HostDocument
{
    public readonly HostRenderSettings RenderSettings = new HostRenderSettings();
    public readonly Dictionary<string, List<HostBatchTask>> BatchJobs = new Dictionary<string, List<HostBatchTask>>(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, HostSlideShow> SlideShows = new Dictionary<string, HostSlideShow>(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, HostSlideShow> SunStudies = new Dictionary<string, HostSlideShow>(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, HostSlideShow> Animations = new Dictionary<string, HostSlideShow>(StringComparer.OrdinalIgnoreCase);
    public string FarmFolder;
    public Size ViewportSize = new Size(480, 360);   // the host's active viewport, in pixels

    public HostView FindView(string name)
    {
        return Views.Find(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    // The view the host's active viewport shows.
    public HostView GetCurrentView()
    {
        HostView view = FindView(CurrentView);
        if (view == null)
        {
            view = new HostView("*Current*");
            CurrentView = view.Name;
            Views.Insert(0, view);
        }
        return view;
    }
}

public partial class HostView
{
    public float NearClip;
    public float FarClip;

    public HostView Copy(string name)
    {
        HostView v = new HostView(name);
        v.Eye = (float[])Eye.Clone();
        v.Target = (float[])Target.Clone();
        v.Lens = Lens;
        v.NearClip = NearClip;
        v.FarClip = FarClip;
        return v;
    }
}

public partial class HostObject
{
    public Color Color = Color.Silver;   // the object's own colour (render settings: use object colours)
}

public class HostRenderSettings
{
    public bool UseObjectColors;
    public bool UseMaterials = true;
    public bool UsePlants = true;
    public int Passes = 20;
    public bool Autosave;
    public int AutosavePasses = 10;
    public string AutosaveFile = "";
    public int SizeMode;              // 0 viewport, 1 pixels, 2 print
    public int TotalPixels = 300000;
    public int PixelWidth = 640;
    public int PixelHeight = 480;
    public int PageUnits;             // 0 inches, 1 centimeters
    public int PageDensity = 150;     // pixels per unit
    public float FocalDistance;
    public float DepthOfField;
    public int ReflectiveBounces = 4;
    public int RefractiveBounces = 8;
    public bool BlurryReflections;
    public int LightsPerPass = 8;
}

// One job of a batch render: a CTaskInfo record as the host saves it.
public class HostBatchTask
{
    public string View = "";
    public int Passes = 20;
    public string Output = "";
    public string Lighting = "";
    public bool OverrideResolution;
    public int Width = 640;
    public int Height = 480;
}

// A saved slide show, sun study or animation: its views (slides, or camera and target path),
// timing, and the output, quality and exposure settings the dialog kept in its CNavInfo.
public class HostSlideShow
{
    public readonly List<string> Slides = new List<string>();
    public readonly List<string> Targets = new List<string>();   // animation: the target path
    public float Delay = 1f;
    public float Transition = 2f;
    public int Type;                  // sun study: 0 daily, 1 seasonal
    public DateTime Start = new DateTime(2024, 6, 21, 6, 0, 0);
    public int Minutes = 720;         // sun study duration
    public int Days = 365;
    public int MinutesPerFrame = 30;
    public int DaysPerFrame = 7;
    public byte[] NavInfo;            // the CNavInfo the settings were read from
}
