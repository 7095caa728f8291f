// The render settings, render and navigation windows, batch, farm and slide shows, driven as the
// control panel and the navigation window open them, with the host document in and out.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;
using Xunit;
using static Ui;

/// <summary>
/// Each test builds its own scene through NewDocument and drives the forms through reflection on
/// their handlers. The class is unsafe because the tests pass CWnd pointers and read CNavInfo
/// through pointers.
/// </summary>
public unsafe class RenderTests
{
    /// <summary>
    /// Builds a scene with one 2 x 2 x 2 box on a red layer and two views aimed at (0, 0, 1): Front
    /// from eight units down the negative y axis, and Side from eight units along x. The localizer
    /// is set and the plug-in loaded before the document exists. The document is made current last,
    /// so code that reads HostDocument.Current sees this scene.
    /// </summary>
    static HostDocument NewDocument()
    {
        WinFormsLocalizer.m_pLocalizer = new valbeLiaLocalizer();
        Module1.PlugInLoad();
        HostDocument doc = new HostDocument("Render.dwg");
        doc.AddMaterial("Red", "Advanced", Color.Red);
        doc.Layers.Add(new HostLayer("Walls", "Red"));
        // The bounds run from -1 to 1 in x and y, which centres the box under both view targets.
        doc.Objects.Add(new HostObject("Box", "Walls") { Bounds = new RectangleF(-1, -1, 2, 2), Height = 2 });
        doc.Views.Add(new HostView("Front") { Eye = new float[] { 0, -8, 1 }, Target = new float[] { 0, 0, 1 } });
        doc.Views.Add(new HostView("Side") { Eye = new float[] { 8, 0, 1 }, Target = new float[] { 0, 0, 1 } });
        doc.CurrentView = "Front";
        HostDocument.Current = doc;
        return doc;
    }

    /// <summary>
    /// Wraps the frame in a CWnd through Ui.Window, so the panel is built inside that shown frame.
    /// </summary>
    static ControlPanelForm Panel(HostDocument doc, Form frame)
    {
        return PlugInEntry.OpenControlPanel(doc, Window(frame));
    }

    /// <summary>
    /// Searches all descendants and takes the first match; a name that is not found throws on the
    /// empty array.
    /// </summary>
    static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// The GUID in "N" form makes the folder name unique, so tests never read each other's output
    /// files.
    /// </summary>
    static string TempFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "RenderTests" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Each control writes its value into doc.RenderSettings as it changes. UpdateRenderSettings
    /// copies document values back into the controls.
    /// </summary>
    [Fact]
    public void RenderSettingsTab_KeepsItsSettingsInTheDocument()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            ControlPanelForm panel = Panel(doc, frame);
            tabRenderSettings tab = panel.pTabRenderSettings;
            Find<NumericUpDown>(tab, "Passes").Value = 55;
            Find<CheckBox>(tab, "checkUsePlants").Checked = false;
            // The radio and pixel fields live on the nested pRenderTabForm, not on the tab itself.
            // Picking pixels sets SizeMode to 1.
            Find<RadioButton>(tab.pRenderTabForm, "radioPixels").Checked = true;
            Find<NumericUpDown>(tab.pRenderTabForm, "pixelWidth").Value = 800;
            Assert.Equal(55, doc.RenderSettings.Passes);
            Assert.False(doc.RenderSettings.UsePlants);
            Assert.Equal(1, doc.RenderSettings.SizeMode);
            Assert.Equal(800, doc.RenderSettings.PixelWidth);

            // The document is changed behind the tab, and only the explicit UpdateRenderSettings
            // call is checked to refresh it. NumericUpDown.Value is a decimal, hence 7m.
            doc.RenderSettings.Passes = 7;
            panel.UpdateRenderSettings();
            Assert.Equal(7m, Find<NumericUpDown>(tab, "Passes").Value);
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void RenderSettingsDialog_DockedInTheHost_SetsTheGroundPlane()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            // OpenPane accepts only names listed in Panes. The form it returns is docked, so its
            // FindForm is the frame.
            Assert.Contains("RenderSettings", PlugInEntry.Panes);
            LanmeZo.RenderSettings form = (LanmeZo.RenderSettings)PlugInEntry.OpenPane("RenderSettings", doc, Window(frame));
            Assert.Same(frame, form.FindForm());
            Find<CheckBox>(form, "gpCheck").Checked = true;
            Find<NumericUpDown>(form, "ReflectiveBounces").Value = 6;
            Assert.True(doc.GroundPlane);
            Assert.Equal(6, doc.RenderSettings.ReflectiveBounces);
            // Reopening after ClosePane shows 6 again, so the value comes from the document and
            // not from a kept form.
            PlugInEntry.ClosePane(form);
            form = (LanmeZo.RenderSettings)PlugInEntry.OpenPane("RenderSettings", doc, Window(frame));
            Assert.Equal(6m, Find<NumericUpDown>(form, "ReflectiveBounces").Value);
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void RenderWindow_ShowsTheDocumentRenderedPassByPass()
    {
        HostDocument doc = NewDocument();
        doc.RenderSettings.Passes = 2;
        // Each timer1_Tick call, made by reflection, stands in for one timer tick and advances one
        // render pass.
        Form window = Module1.OpenRenderWindow(doc.Services, null);
        try
        {
            RenderForm form = (RenderForm)window.Controls[0];
            form.Start.PerformClick();
            Assert.True(form.Stop.Visible);
            Click(form, "timer1_Tick");
            Click(form, "timer1_Tick");
            // After two ticks the pass count reaches the document's two passes, and the Stop
            // button is hidden again.
            Assert.Equal("2", form.Pass.Text);
            Assert.False(form.Stop.Visible);
            Assert.Equal("632 x 474", form.Resolution.Text);
            // One mesh, from the single box in the scene.
            Assert.Equal("1", form.MeshCount.Text);
        }
        finally { window.Dispose(); }
    }

    [Fact]
    public void ViewportWindow_RendersTheViewAndOpensTheRaytraceDialog()
    {
        // With SizeMode 1, the viewport image follows the display control's size, while the
        // raytrace dialog renders at the 32 x 24 pixel size.
        HostDocument doc = NewDocument();
        doc.RenderSettings.SizeMode = 1;
        doc.RenderSettings.PixelWidth = 32;
        doc.RenderSettings.PixelHeight = 24;
        doc.RenderSettings.Passes = 1;
        Form window = Module1.OpenRTWindow(doc.Services, null);
        try
        {
            RTForm form = (RTForm)window.Controls[0];
            Click(form, "timer1_Tick");
            // m_pImage is private, so it is read by reflection.
            Bitmap image = (Bitmap)typeof(RTForm).GetField("m_pImage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Assert.Equal(form.rtDisplay.Size, image.Size);
            Size traced = Size.Empty;
            // The handler must be registered before PerformClick, because the dialog's modal loop
            // blocks that call until the dialog closes. The poll timer fires inside that loop.
            OnNextDialog<RaytraceForm>(f => { Click(f, "timer1_Tick"); traced = f.picture.Image.Size; f.Close(); });
            form.Raytrace.PerformClick();
            Assert.Equal(new Size(32, 24), traced);
        }
        finally { window.Dispose(); }
    }

    [Fact]
    public void RenderAndViewportWindows_LayTheirControlsInsideTheWindow()
    {
        HostDocument doc = NewDocument();
        // Both windows are opened before the loop starts. The using statement disposes each one
        // after its children are checked.
        foreach (Form window in new[] { Module1.OpenRenderWindow(doc.Services, null), Module1.OpenRTWindow(doc.Services, null) })
            using (window)
                foreach (Control c in window.Controls[0].Controls)
                    Assert.True(window.ClientRectangle.Contains(c.Bounds), window.Text + ": " + c.Bounds + " outside " + window.ClientRectangle);
    }

    [Fact]
    public void NavigationWindow_ListsTheViewsAndSavesItsCamera()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            ControlPanelForm panel = Panel(doc, frame);
            Module1.OpenNavWindow(panel, frame);
            NavForm nav = panel.pNav;
            // Pumps pending messages before the view list on the tool strip is read.
            Application.DoEvents();
            ToolStripComboBox views = (ToolStripComboBox)Find<ToolStrip>(nav, "toolStrip1").Items["NamedViewList"];
            Assert.Equal(new[] { "Front", "Side" }, views.Items.Cast<object>().Select(o => o.ToString()).ToArray());

            views.SelectedItem = "Side";
            // Saving a named view while Side is selected copies Side's eye, (8, 0, 1), into the
            // new view "Corner".
            OnNextDialog<ViewName>(f => { Find<TextBox>(f, "editName").Text = "Corner"; Find<Button>(f, "OK").PerformClick(); });
            Click(nav, "NamedViews_Click");
            Assert.Equal(new float[] { 8, 0, 1 }, doc.FindView("Corner").Eye);
            // SetCurrentView_Click makes the document's current view take the selected view's
            // camera.
            Click(nav, "SetCurrentView_Click");
            Assert.Equal(new float[] { 8, 0, 1 }, doc.GetCurrentView().Eye);
            nav.Close();
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void BatchForm_SavesItsJobsInTheDocumentAndRendersThem()
    {
        HostDocument doc = NewDocument();
        doc.RenderSettings.Passes = 1;
        doc.RenderSettings.SizeMode = 1;
        doc.RenderSettings.PixelWidth = 64;
        doc.RenderSettings.PixelHeight = 48;
        string output = Path.Combine(Path.GetTempPath(), "Front.png");
        // The file is deleted first, so the later load proves that this run wrote it.
        File.Delete(output);
        using (BatchForm batch = new BatchForm())
        {
            batch.m_pHost = doc.Services;
            batch.Show();
            Application.DoEvents();
            // Item 0 in the view picker is Front, the first view added to the document.
            OnNextDialog<SelectViewForm>(f => { f.listBox1.SetSelected(0, true); f.DialogResult = DialogResult.OK; });
            Click(batch, "AddJobs_Click");
            Assert.Equal("Front", batch.listView1.Items[0].Text);
            OnNextDialog<NameForm>(f => { f.comboBox1.Text = "Night"; f.DialogResult = DialogResult.OK; });
            Click(batch, "saveBatch_Click");
            Click(batch, "Start_Click");
        }
        Assert.Equal("Front", doc.BatchJobs["Night"].Single().View);
        // The saved task takes its single pass from the document's render settings.
        Assert.Equal(1, doc.BatchJobs["Night"][0].Passes);
        using (Bitmap image = new Bitmap(output))
            Assert.Equal(new Size(64, 48), image.Size);

        // A fresh batch form reads "Night" back from the document. This shows the jobs outlive the
        // first form.
        using (BatchForm batch = new BatchForm())
        {
            batch.m_pHost = doc.Services;
            batch.Show();
            Application.DoEvents();
            batch.BatchList.SelectedItem = "Night";
            Assert.Equal("Front", batch.listView1.Items[0].Text);
        }
    }

    // Renders the saved batch job in a batch dialog, as its Start button does.
    static void StartBatch(HostDocument doc, string name)
    {
        using (BatchForm batch = new BatchForm())
        {
            batch.m_pHost = doc.Services;
            batch.Show();
            Application.DoEvents();
            // Selecting the batch name loads its tasks into the list before Start_Click renders
            // them.
            batch.BatchList.SelectedItem = name;
            Click(batch, "Start_Click");
        }
    }

    [Fact]
    public void RayTraceAndBatchJob_RenderAtTheSizeOfTheSizeMode()
    {
        HostDocument doc = NewDocument();
        doc.RenderSettings.Passes = 1;
        doc.RenderSettings.TotalPixels = 20000;   // the viewport mode, at the host viewport's 480 x 360
        Size traced = Size.Empty;
        OnNextDialog<RaytraceForm>(f => { Click(f, "timer1_Tick"); traced = f.picture.Image.Size; f.Close(); });
        doc.Run("RAYTRACE");
        // 163 x 122 keeps the 4:3 shape of 480 x 360, with 19,886 pixels, just under the 20000
        // total.
        Assert.Equal(new Size(163, 122), traced);

        string output = Path.Combine(TempFolder(), "Front.png");
        // This task sets no size, so the batch render takes the same size mode as the raytrace
        // above.
        doc.BatchJobs["Day"] = new System.Collections.Generic.List<HostBatchTask> { new HostBatchTask { View = "Front", Passes = 1, Output = output } };
        StartBatch(doc, "Day");
        using (Bitmap image = new Bitmap(output))
            Assert.Equal(new Size(163, 122), image.Size);
    }

    [Fact]
    public void BatchJob_RendersUnderItsOwnLightingScheme()
    {
        HostDocument doc = NewDocument();
        doc.Sun.On = false;
        string scheme = Path.Combine(TempFolder(), "NoSun.lsc"), output = Path.Combine(TempFolder(), "Front.png");
        // The scheme is saved while the sun is off, and the reference image is rendered at the
        // same moment.
        doc.SaveLightingScheme(scheme);
        using (Bitmap noSun = HostRenderer.Render(doc, doc.FindView("Front"), 64, 48, 1))
        {
            doc.Sun.On = true;
            // The sun is switched back on, so a match with the no-sun image can only come from the
            // task's lighting scheme.
            doc.BatchJobs["Night"] = new System.Collections.Generic.List<HostBatchTask> { new HostBatchTask { View = "Front", Passes = 1, Output = output, Lighting = scheme, OverrideResolution = true, Width = 64, Height = 48 } };
            StartBatch(doc, "Night");
            // The document's own sun setting is back on after the batch, so the scheme does not
            // stay applied.
            Assert.True(doc.Sun.On);
            using (Bitmap image = new Bitmap(output))
                for (int y = 0; y < 48; y++)
                    for (int x = 0; x < 64; x++)
                        Assert.Equal(noSun.GetPixel(x, y), image.GetPixel(x, y));
        }
    }

    [Fact]
    public void FarmBatch_WritesTheJobIntoTheFarmFolder()
    {
        HostDocument doc = NewDocument();
        doc.FarmFolder = TempFolder();
        doc.BatchJobs["Night"] = new System.Collections.Generic.List<HostBatchTask> { new HostBatchTask { View = "Side", Passes = 5 } };
        using (FarmJob job = new FarmJob())
        using (BatchForm batch = new BatchForm())
        using (FarmBatchForm farm = new FarmBatchForm())
        {
            batch.m_pHost = doc.Services;
            batch.Show();
            Application.DoEvents();
            batch.BatchList.SelectedItem = "Night";
            job.textBox1.Text = "Tonight";
            // The farm job asks for 30 passes while the task holds 5, so the two values in the
            // written files can be told apart.
            job.Passes.Value = 30;
            farm.m_pFarmJob = job;
            farm.m_pBatchForm = batch;
            farm.m_pHost = doc.Services;
            // Three ticks, made by reflection, drive the farm form until it finishes with OK.
            for (int i = 0; i < 3; i++) Click(farm, "timer1_Tick");
            Assert.Equal(DialogResult.OK, farm.DialogResult);
        }
        // The job folder is named after the job text and placed under the document's farm folder.
        string folder = Path.Combine(doc.FarmFolder, "Tonight");
        Assert.Contains("Passes=30", File.ReadAllLines(Path.Combine(folder, "job.txt")));
        Assert.Contains("View=Side", File.ReadAllLines(Path.Combine(folder, "task001.txt")));
    }

    [Fact]
    public void SlideShow_IsKeptInTheDocument()
    {
        HostDocument doc = NewDocument();
        using (SlideShowForm slides = new SlideShowForm())
        {
            slides.m_pInfo = Module1.NewNavInfo(doc);
            slides.m_pHost = doc.Services;
            slides.Show();
            Application.DoEvents();
            // Both listed views are selected, so the show gets Front and then Side.
            OnNextDialog<SelectViewForm>(f => { f.listBox1.SetSelected(0, true); f.listBox1.SetSelected(1, true); f.DialogResult = DialogResult.OK; });
            Click(slides, "AddView_Click");
            slides.listBox1.SelectedIndex = 0;
            // Clearing the selection leaves nothing to move, so MoveDown must be disabled.
            slides.listBox1.SelectedIndex = -1;
            Assert.False(Field<ToolStripButton>(slides, "MoveDown").Enabled);
            Find<NumericUpDown>(slides, "Delay").Value = 3;
            Find<NumericUpDown>(slides.pQuality, "ResX").Value = 320;
            OnNextDialog<NameForm>(f => { f.comboBox1.Text = "Tour"; f.DialogResult = DialogResult.OK; });
            Click(slides, "saveSlideShow_Click");
            // The ResX control writes straight into the unmanaged nav info that m_pInfo points to.
            Assert.Equal(320, slides.m_pInfo->m_Res[0]);
        }
        HostSlideShow show = doc.SlideShows["Tour"];
        Assert.Equal(new[] { "Front", "Side" }, show.Slides.ToArray());
        Assert.Equal(3f, show.Delay);
        // The saved show keeps its nav info as bytes. Pinning the array lets it be read back as a
        // CNavInfo.
        fixed (byte* p = show.NavInfo)
            Assert.Equal(320, ((CNavInfo*)p)->m_Res[0]);
    }
}
