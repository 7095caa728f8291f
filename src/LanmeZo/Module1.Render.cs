/*
 * The plug-in's native half for the render, navigation, batch, farm and slide-show windows, written
 * in C#: it makes the CNavInfo and CTaskInfo records, answers the dialogs' list callbacks
 * (CNavViewCB, CSelectViewCB, CSelectSlideCB, CGetSlidesCB, CGetSunStudiesCB, CGetBatchJobCB) from
 * the host document, hands the renderer a document view with a dialog's settings, writes rendered
 * images, batch output and farm packages, and opens the render windows for the control panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;

internal unsafe partial class Module1
{
    internal static string GetWString(char* p)
    {
        return p == null ? "" : new string(p);
    }

    internal static void SetWString(char* dst, int max, string s)
    {
        s = s ?? "";
        int n = Math.Min(s.Length, max - 1);
        for (int i = 0; i < n; i++) dst[i] = s[i];
        dst[n] = '\0';
    }

    static void* AllocZero(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    // A navigation record with the document's render settings, for one navigation window.
    internal static CNavInfo* NewNavInfo(HostDocument doc)
    {
        CNavInfo* p = (CNavInfo*)AllocZero(sizeof(CNavInfo));
        HostRenderSettings rs = doc.RenderSettings;
        p->m_Saturation = 1f;
        p->m_Scale[0] = p->m_Scale[1] = 1f;
        p->m_Res[0] = 640; p->m_Res[1] = 480;
        p->m_Frame[0] = 1; p->m_Frame[1] = 99999;
        p->m_FramesPerSecond = 30;
        p->m_PassesPerFrame = 10;
        p->m_SizeMode = rs.SizeMode;
        p->m_TotalPixels = rs.TotalPixels;
        p->m_PageUnits = rs.PageUnits;
        p->m_PageDensity = rs.PageDensity;
        p->m_Pixels[0] = rs.PixelWidth; p->m_Pixels[1] = rs.PixelHeight;
        p->m_FOV = 45f;
        p->m_Speed = 100;
        p->m_FocalDistance = rs.FocalDistance;
        p->m_DepthOfField = rs.DepthOfField;
        p->m_Passes = rs.Passes;
        p->m_Frames = 100;
        p->m_AllFrames = 1;
        return p;
    }

    internal static byte[] SaveNavInfo(CNavInfo* p)
    {
        byte[] b = new byte[sizeof(CNavInfo)];
        Marshal.Copy((IntPtr)p, b, 0, b.Length);
        return b;
    }

    internal static void LoadNavInfo(CNavInfo* p, byte[] b)
    {
        if (b != null) Marshal.Copy(b, 0, (IntPtr)p, Math.Min(b.Length, sizeof(CNavInfo)));
    }

    // The list callbacks: a native callback object keeps the GCHandle of its dialog at offset 4.
    static T* NewCallback<T>(object form) where T : unmanaged
    {
        byte* p = (byte*)AllocZero(Math.Max(8, sizeof(T)));
        *(int*)(p + 4) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(form));
        return (T*)p;
    }

    static void FreeCallback(void* p)
    {
        GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)p + 4))).Free();
        Marshal.FreeHGlobal((IntPtr)p);
    }

    static List<string> ViewNames(HostDocument doc)
    {
        return doc.Views.ConvertAll(v => v.Name).FindAll(n => !n.StartsWith("*"));
    }

    internal static void GetNavViews(NavForm form, HostDocument doc)
    {
        CNavViewCB* cb = NewCallback<CNavViewCB>(form);
        foreach (string n in ViewNames(doc)) fixed (char* p = n) AddNavViewName(cb, p);
        FreeCallback(cb);
    }

    internal static void GetSelectViews(SelectViewForm form, HostDocument doc)
    {
        CSelectViewCB* cb = NewCallback<CSelectViewCB>(form);
        foreach (string n in ViewNames(doc)) fixed (char* p = n) AddSelectViewName(cb, p);
        FreeCallback(cb);
    }

    internal static void AddSlides(SlideShowForm form, IEnumerable<string> views)
    {
        CSelectSlideCB* cb = NewCallback<CSelectSlideCB>(form);
        foreach (string n in views) fixed (char* p = n) AddSelectSlideName(cb, p);
        FreeCallback(cb);
    }

    internal static void GetSlideShows(SlideShowForm form, HostDocument doc)
    {
        CGetSlidesCB* cb = NewCallback<CGetSlidesCB>(form);
        foreach (string n in doc.SlideShows.Keys) fixed (char* p = n) AddSlideShowName(cb, p);
        FreeCallback(cb);
    }

    internal static void GetSunStudies(SunStudy form, HostDocument doc)
    {
        CGetSunStudiesCB* cb = NewCallback<CGetSunStudiesCB>(form);
        foreach (string n in doc.SunStudies.Keys) fixed (char* p = n) AddSunStudyName(cb, p);
        FreeCallback(cb);
    }

    internal static void GetBatchJobs(BatchForm form, HostDocument doc)
    {
        CGetBatchJobCB* cb = NewCallback<CGetBatchJobCB>(form);
        foreach (string n in doc.BatchJobs.Keys) fixed (char* p = n) AddBatchJobName(cb, p);
        FreeCallback(cb);
    }

    // Lets the user pick named views of the document (SelectViewForm filled by the host).
    internal static List<string> SelectViews(IWin32Window owner, HostDocument doc)
    {
        List<string> views = new List<string>();
        using (SelectViewForm dlg = new SelectViewForm())
        {
            GetSelectViews(dlg, doc);
            if (dlg.ShowDialog(owner) == DialogResult.OK)
                foreach (object o in dlg.listBox1.SelectedItems) views.Add(o.ToString());
        }
        return views;
    }

    // The renderer for a view of the document with a navigation record's field of view.
    internal static HostRenderer NewRenderer(HostDocument doc, HostView view, CNavInfo* info, int width, int height)
    {
        HostRenderer r = new HostRenderer(doc, view, width, height);
        if (info != null && info->m_FOV > 0) r.Fov = info->m_FOV;
        return r;
    }

    // Writes an image in the format its file name asks for.
    internal static void SaveImage(Image image, string path)
    {
        string dir = Path.GetDirectoryName(Path.GetFullPath(path));
        if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
        string ext = Path.GetExtension(path).ToLowerInvariant();
        ImageFormat f = ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".bmp" ? ImageFormat.Bmp : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ImageFormat.Png;
        image.Save(path, f);
    }

    // Batch jobs: the task records live in one block of CTaskInfo, grown as jobs are added.
    internal static CTaskInfo* GrowTasks(CTaskInfo* pTask, int count, int newCount)
    {
        CTaskInfo* p = (CTaskInfo*)@new((uint)(newCount * sizeof(CTaskInfo)));
        for (int i = 0; i < newCount; i++)
        {
            if (i < count) p[i] = pTask[i];
            else ConstructorCTaskInfo(p + i);
        }
        if (pTask != null) delete(pTask);
        return p;
    }

    internal static HostBatchTask ReadTask(CTaskInfo* t)
    {
        return new HostBatchTask
        {
            View = GetWString(t->m_View), Passes = t->m_Passes, Output = GetWString(t->m_Output),
            Lighting = GetWString(t->m_Lighting), OverrideResolution = t->m_bResolution != 0,
            Width = t->m_Width, Height = t->m_Height
        };
    }

    internal static void WriteTask(CTaskInfo* t, HostBatchTask job)
    {
        ConstructorCTaskInfo(t);
        SetWString(t->m_View, 256, job.View);
        t->m_Passes = job.Passes;
        SetWString(t->m_Output, 260, job.Output);
        SetWString(t->m_Lighting, 260, job.Lighting);
        t->m_bResolution = job.OverrideResolution ? 1 : 0;
        t->m_Width = job.Width;
        t->m_Height = job.Height;
    }

    // The size of a full render: in the viewport mode (0) the total pixel count at the viewport's
    // shape (aspect: height over width), else the pixel size.
    internal static Size OutputSize(int mode, int totalPixels, int width, int height, double aspect)
    {
        if (mode != 0)
            return new Size(Math.Max(16, width), Math.Max(16, height));
        int w = (int)Math.Sqrt(totalPixels / aspect);
        return new Size(Math.Max(16, w), Math.Max(16, (int)(w * aspect)));
    }

    // The size of a full render in the document's render settings, at the host viewport's shape.
    internal static Size OutputSize(HostDocument doc)
    {
        HostRenderSettings rs = doc.RenderSettings;
        return OutputSize(rs.SizeMode, rs.TotalPixels, rs.PixelWidth, rs.PixelHeight, (double)doc.ViewportSize.Height / doc.ViewportSize.Width);
    }

    // Renders one batch job of the document under its lighting scheme, if it names one, and
    // writes its output file; the document's lighting is restored afterwards.
    internal static void RenderTask(HostDocument doc, HostBatchTask job)
    {
        HostView view = doc.FindView(job.View) ?? doc.GetCurrentView();
        Size size = job.OverrideResolution ? new Size(job.Width, job.Height) : OutputSize(doc);
        string output = job.Output;
        if (string.IsNullOrEmpty(output))
            output = Path.Combine(Path.GetTempPath(), job.View + ".png");
        string lighting = string.IsNullOrEmpty(job.Lighting) ? null : doc.LightingSchemeText();
        if (lighting != null)
            doc.ApplyLightingScheme(File.ReadAllText(job.Lighting));
        try
        {
            using (Bitmap bmp = HostRenderer.Render(doc, view, size.Width, size.Height, job.Passes))
                SaveImage(bmp, output);
        }
        finally
        {
            if (lighting != null)
                doc.ApplyLightingScheme(lighting);
        }
    }

    // Packages one farm task: the job's settings and the view to render, as a text file.
    internal static string WriteFarmTask(string folder, int index, HostDocument doc, HostBatchTask job, FarmJob farm)
    {
        HostView view = doc.FindView(job.View) ?? doc.GetCurrentView();
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, string.Format("task{0:D3}.txt", index + 1));
        using (StreamWriter w = new StreamWriter(file))
        {
            w.WriteLine("Document=" + doc.Name);
            w.WriteLine("View=" + job.View);
            w.WriteLine("Eye={0} {1} {2}", view.Eye[0], view.Eye[1], view.Eye[2]);
            w.WriteLine("Target={0} {1} {2}", view.Target[0], view.Target[1], view.Target[2]);
            w.WriteLine("Lens=" + view.Lens);
            w.WriteLine("Passes=" + (farm != null ? (int)farm.Passes.Value : job.Passes));
            w.WriteLine("Lighting=" + job.Lighting);
            w.WriteLine("Output=" + job.Output);
            Size size = job.OverrideResolution ? new Size(job.Width, job.Height) : OutputSize(doc);
            w.WriteLine("Resolution={0}x{1}", size.Width, size.Height);
        }
        return file;
    }

    // The job header of a farm package: name, when to start, passes and the number of tasks.
    internal static string WriteFarmJob(string folder, FarmJob farm, int tasks)
    {
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, "job.txt");
        string when = farm.Now.Checked ? "Now" : (farm.Later.Checked ? "Later " : "After ") + farm.Date.Value.ToString("yyyy-MM-dd") + " " + farm.Time.Value.ToString("HH:mm");
        File.WriteAllLines(file, new[] { "Name=" + farm.textBox1.Text, "Start=" + when, "Passes=" + farm.Passes.Value, "Tasks=" + farm.Tasks.Value, "Jobs=" + tasks });
        return file;
    }

    // Writes the document as a plain text model file (objects, materials, lights, views, sun).
    internal static void ExportModel(HostDocument doc, string path)
    {
        using (StreamWriter w = new StreamWriter(path))
        {
            w.WriteLine("# model " + doc.Name);
            foreach (HostMaterial m in doc.Materials) w.WriteLine("material \"{0}\" {1} {2} {3} {4}", m.Name, m.Kind, m.Color.R, m.Color.G, m.Color.B);
            foreach (HostObject o in doc.Objects) w.WriteLine("box \"{0}\" \"{1}\" \"{2}\" {3} {4} {5} {6} {7}", o.Name, o.Layer, o.Material, o.Bounds.X, o.Bounds.Y, o.Bounds.Width, o.Bounds.Height, o.Height);
            foreach (HostLight l in doc.Lights) w.WriteLine("light \"{0}\" {1} {2} {3} {4}", l.Name, l.Kind, l.Position.X, l.Position.Y, l.Strength);
            foreach (HostView v in doc.Views) w.WriteLine("view \"{0}\" {1} {2} {3} {4} {5} {6} {7}", v.Name, v.Eye[0], v.Eye[1], v.Eye[2], v.Target[0], v.Target[1], v.Target[2], v.Lens);
            w.WriteLine("sun {0} {1} {2}", doc.Sun.Azimuth, doc.Sun.Altitude, doc.Sun.Intensity);
        }
    }

    // Distance from a view's eye to the first surface straight ahead (the host's "pick a point").
    internal static float PickDistance(HostDocument doc, HostView view)
    {
        float[] d = { view.Target[0] - view.Eye[0], view.Target[1] - view.Eye[1], view.Target[2] - view.Eye[2] };
        float len = (float)Math.Sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]);
        float best = len;
        foreach (HostObject o in doc.Objects)
        {
            float tmin = 0, tmax = float.MaxValue;
            float[] lo = { o.Bounds.Left, o.Bounds.Top, 0 }, hi = { o.Bounds.Right, o.Bounds.Bottom, o.Height };
            bool miss = false;
            for (int a = 0; a < 3 && !miss; a++)
            {
                float da = d[a] / len;
                if (Math.Abs(da) < 1e-9f) { miss = view.Eye[a] < lo[a] || view.Eye[a] > hi[a]; continue; }
                float t1 = (lo[a] - view.Eye[a]) / da, t2 = (hi[a] - view.Eye[a]) / da;
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
                miss = tmin > tmax;
            }
            if (!miss && tmin < best) best = tmin;
        }
        return best;
    }

    // Renders frames 1..count that lie in the record's frame range to folder\prefixNNNN.png, at the
    // record's resolution, field of view and passes per frame; returns how many it wrote.
    internal static int WriteFrames(HostDocument doc, CNavInfo* info, string folder, string prefix, int count, Func<int, HostView> frame)
    {
        Directory.CreateDirectory(folder);
        int written = 0;
        for (int i = 1; i <= count; i++)
        {
            if (i < info->m_Frame[0] || i > info->m_Frame[1])
                continue;
            HostRenderer r = NewRenderer(doc, frame(i - 1), info, info->m_Res[0], info->m_Res[1]);
            for (int p = 0; p < Math.Max(1, info->m_PassesPerFrame); p++)
                r.RenderPass();
            using (Bitmap b = r.ToBitmap())
                SaveImage(b, Path.Combine(folder, string.Format("{0}{1:D4}.png", prefix, i)));
            written++;
        }
        return written;
    }

    // A camera part of the way (t from 0 to 1) from one view to another.
    internal static HostView Between(HostView a, HostView b, float t)
    {
        HostView v = a.Copy(a.Name);
        for (int k = 0; k < 3; k++)
        {
            v.Eye[k] = a.Eye[k] + (b.Eye[k] - a.Eye[k]) * t;
            v.Target[k] = a.Target[k] + (b.Target[k] - a.Target[k]) * t;
        }
        v.Lens = a.Lens + (b.Lens - a.Lens) * t;
        return v;
    }

    // The view at a fraction (0 to 1) of the way along a path through several views.
    internal static HostView AlongPath(List<HostView> path, float t)
    {
        if (path.Count == 1)
            return path[0].Copy(path[0].Name);
        float f = Math.Max(0f, Math.Min(1f, t)) * (path.Count - 1);
        int i = Math.Min(path.Count - 2, (int)f);
        return Between(path[i], path[i + 1], f - i);
    }

    // The sun's azimuth (degrees from north) and altitude at a local time and place, the time zone
    // taken from the longitude.
    internal static void SunPosition(DateTime time, float latitude, float longitude, out float azimuth, out float altitude)
    {
        double rad = Math.PI / 180;
        double decl = 23.45 * Math.Sin(2 * Math.PI * (284 + time.DayOfYear) / 365.0) * rad;
        double solar = time.TimeOfDay.TotalHours + (longitude - 15 * Math.Round(longitude / 15)) / 15;
        double ha = 15 * (solar - 12) * rad, lat = latitude * rad;
        double sinAlt = Math.Sin(lat) * Math.Sin(decl) + Math.Cos(lat) * Math.Cos(decl) * Math.Cos(ha);
        double az = Math.Atan2(-Math.Sin(ha) * Math.Cos(decl), Math.Cos(lat) * Math.Sin(decl) - Math.Sin(lat) * Math.Cos(decl) * Math.Cos(ha));
        altitude = (float)(Math.Asin(sinAlt) / rad);
        azimuth = (float)((az / rad + 360) % 360);
    }

    // Lets the user pick a folder for rendered frames; the record keeps it.
    internal static string OutputFolder(IWin32Window owner, CNavInfo* info, FolderBrowserDialog dlg)
    {
        dlg.SelectedPath = GetWString(info->m_OutputFolder);
        if (dlg.ShowDialog(owner) != DialogResult.OK)
            return null;
        SetWString(info->m_OutputFolder, 260, dlg.SelectedPath);
        return dlg.SelectedPath;
    }

    // Packages views for the render farm: the job header and one task a view.
    internal static bool FarmViews(IWin32Window owner, HostDocument doc, List<string> views, CNavInfo* info)
    {
        if (string.IsNullOrEmpty(doc.FarmFolder))
        {
            MessageBox.Show(owner, "Choose a render farm folder in the Options first.", "Farm");
            return false;
        }
        using (FarmJob farm = new FarmJob())
        {
            if (farm.ShowDialog(owner) != DialogResult.OK)
                return false;
            string folder = Path.Combine(doc.FarmFolder, farm.textBox1.Text.Trim().Length > 0 ? farm.textBox1.Text.Trim() : doc.Name);
            WriteFarmJob(folder, farm, views.Count);
            for (int i = 0; i < views.Count; i++)
                WriteFarmTask(folder, i, doc, new HostBatchTask { View = views[i], Passes = info->m_PassesPerFrame, OverrideResolution = true, Width = info->m_Res[0], Height = info->m_Res[1] }, farm);
        }
        return true;
    }

    // The control panel's "walk about": a navigation window on the document's current view.
    internal static int OpenNavWindow(ControlPanelForm panel, IWin32Window owner)
    {
        HostDocument doc = HostDocument.FromServices(panel.m_pHost);
        return panel.Nav(NewNavInfo(doc), owner);
    }

    // The render settings dialog (CRenderSettingsDlg) docked in the host window pParent, one of the
    // plug-in's docked dialogs (Module1.OpenPane): its RenderSettings form follows the document.
    internal static LanmeZo.RenderSettings OpenRenderSettings(PlugInDialog d, CWnd* pParent)
    {
        CRenderSettingsDlg* dlg = (CRenderSettingsDlg*)NewDialog(d, sizeof(CRenderSettingsDlg), pParent);
        DoInit(dlg);
        RenderSettingsControl* ctrl = (RenderSettingsControl*)InitPane(d, sizeof(RenderSettingsControl));
        Create(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1010);
        LanmeZo.RenderSettings form = gFormObj(ctrl);
        SetRenderSettings((RenderSettingsRoot*)((nint)dlg + 120), form);
        form.DialogHandle = dlg;
        *(int*)((nint)dlg + 116) = 1;
        d.Form = form;
        form.Reset();
        d.OnChange = (what, item) => { if (what == HostChange.GroundPlane) form.Reset(); };
        return form;
    }

    // The control panel's "render in window": the render dialog hosting a RenderForm.
    internal static Form OpenRenderWindow(CCPServices* pHost, IWin32Window owner)
    {
        CRenderDlg* dlg = (CRenderDlg*)AllocZero(sizeof(CRenderDlg));
        AllocRenderForm((RenderFormRoot*)((byte*)dlg + 120));
        RenderForm form = new RenderForm();
        form.m_pHost = pHost;
        form.m_pRenderDlg = dlg;
        form.displayButton.m_pRenderDlg = dlg;
        SetRenderForm((RenderFormRoot*)((byte*)dlg + 120), form);
        Form window = new Form();
        window.Text = "Render";
        window.ClientSize = form.Size;
        form.Dock = DockStyle.Fill;
        window.Controls.Add(form);
        window.FormClosed += (s, e) => { form.StopRender(); FreeRenderForm((RenderFormRoot*)((byte*)dlg + 120)); Marshal.FreeHGlobal((IntPtr)dlg); };
        window.Show(owner);
        return window;
    }

    // The control panel's "render viewport": the real-time dialog hosting an RTForm.
    internal static Form OpenRTWindow(CCPServices* pHost, IWin32Window owner)
    {
        CRTDlg* dlg = (CRTDlg*)AllocZero(sizeof(CRTDlg));
        AllocRTForm((RTFormRoot*)((byte*)dlg + 116));
        RTForm form = new RTForm();
        form.m_pHost = pHost;
        form.m_pDlg = dlg;
        SetRTForm((RTFormRoot*)((byte*)dlg + 116), form);
        Form window = new Form();
        window.Text = "Viewport";
        window.ClientSize = form.Size;
        form.Dock = DockStyle.Fill;
        window.Controls.Add(form);
        window.FormClosed += (s, e) => { FreeRTForm((RTFormRoot*)((byte*)dlg + 116)); Marshal.FreeHGlobal((IntPtr)dlg); };
        window.Show(owner);
        return window;
    }
}
