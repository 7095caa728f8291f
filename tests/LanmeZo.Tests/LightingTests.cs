// Lighting: the lighting tab of the control panel (presets, scheme files, sun, sky, advanced and
// fog, lights, background) and the plug-in's lighting panes (lights, sun, presets, HDR sky,
// background), each opened as the start opens it, with what they set read back from the document.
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
/// Each test builds a new document with a Front view and two lights, opens the control panel on it,
/// and drives the lighting tab or a lighting pane. It does this by setting control values or
/// calling handlers by name, then reads back what reached the document. A dialog is answered by a
/// handler set up through OnNextDialog before the click that opens it, so those two calls must stay
/// in that order. Controls and handlers are reached through Field, Call and Click by their string
/// names, so a renamed control fails the test rather than the build. Dispose closes every form so
/// no window outlives its test.
/// </summary>
public unsafe class LightingTests : IDisposable
{
    readonly HostDocument doc;
    readonly Form frame;
    readonly ControlPanelForm panel;
    readonly tabLighting tab;

    public LightingTests()
    {
        // The localizer is set before PlugInLoad, and the document is made current before the
        // panel opens, so both are in place when the plug-in and the panel start.
        WinFormsLocalizer.m_pLocalizer = new valbeLiaLocalizer();
        Module1.PlugInLoad();
        doc = new HostDocument("Lighting.dwg");
        doc.Views.Add(new HostView("Front"));
        doc.CurrentView = "Front";
        // A point lamp at index 0 and a spot at index 1. Several tests count on exactly these two,
        // for example the light list reaching 3 after one new light.
        doc.AddLight("Lamp", "Point", Color.White);
        doc.AddLight("Spot", "Spot", Color.White);
        HostDocument.Current = doc;
        frame = new Form { ClientSize = new Size(420, 700) };
        frame.Show();
        panel = PlugInEntry.OpenControlPanel(doc, Window(frame));
        // Most tests drive this tab's controls directly and read the document back.
        tab = panel.pTabLighting;
    }

    public void Dispose()
    {
        // OpenForms is copied to an array first, because disposing a form removes it from that
        // collection while it is being enumerated.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
    }

    static void Select(ListView list, params int[] ids)
    {
        // Selects exactly the items whose integer Tag is among ids and clears every other item.
        // Each Tag must be an int or the cast throws.
        foreach (ListViewItem item in list.Items) item.Selected = ids.Contains((int)item.Tag);
    }

    [Fact]
    public void MoreFog_Ok_WritesTheFogToTheDocument()
    {
        // The handler is registered before the click that opens the fog dialog. It sets the three
        // fog values and the colour, then presses the button labelled OK.
        OnNextDialog<FogForm>(f =>
        {
            f.fogScatter.Value = 0.4m;
            f.FogAbsorption.Value = 0.25m;
            f.FogDirection.Value = -0.5m;
            f.FogColor.BackColor = Color.FromArgb(200, 210, 220);
            f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        });
        Click(tab, "MoreFog_Click");
        // OK also switches fog on, and the tab's own fogScatter control shows 0.4 afterwards.
        Assert.True(doc.Fog.On);
        Assert.Equal(0.4f, doc.Fog.Scatter);
        Assert.Equal(0.25f, doc.Fog.Absorption);
        Assert.Equal(-0.5f, doc.Fog.Direction);
        Assert.Equal(Color.FromArgb(200, 210, 220).ToArgb(), doc.Fog.Color.ToArgb());
        Assert.Equal(0.4m, Field<NumericUpDown>(tab, "fogScatter").Value);
    }

    [Fact]
    public void LightingScheme_SavedFileOpensWithTheSameSettings()
    {
        // A unique temp name keeps repeated runs apart, and the finally block removes the file
        // even when an assertion fails.
        string path = Path.Combine(Path.GetTempPath(), "scheme" + Guid.NewGuid().ToString("N") + ".lsc");
        try
        {
            // Values go in through the tab, the sun form, the sky gradient and a light, so the
            // saved file must cover each of those parts.
            Field<NumericUpDown>(tab, "ColorBleed").Value = 0.75m;
            Field<NumericUpDown>(tab.m_pSunForm, "Latitude").Value = 12.5m;
            doc.Sky.Gradient.Colors[1] = Color.FromArgb(1, 2, 3);
            doc.Lights[1].On = false;
            Call(tab, "SaveLighting", path);
            // The document is changed directly after saving, so only reading the file can bring
            // the saved values back.
            doc.Lighting.ColorBleed = 0.1f;
            doc.Sun.Latitude = 60f;
            doc.Sky.Gradient.Colors[1] = Color.Red;
            doc.Lights[1].On = true;
            Call(tab, "OpenLighting", path);
            Assert.Equal(0.75f, doc.Lighting.ColorBleed);
            Assert.Equal(12.5f, doc.Sun.Latitude);
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), doc.Sky.Gradient.Colors[1].ToArgb());
            Assert.False(doc.Lights[1].On);
            // Opening refreshes the sun form's Latitude control as well as the document.
            Assert.Equal(12.5m, Field<NumericUpDown>(tab.m_pSunForm, "Latitude").Value);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void Presets_PickNewAndRemove()
    {
        ToolStripComboBox presets = Field<ToolStripComboBox>(tab, "lightingPreset");
        TabControl pages = Field<TabControl>(tab, "lightsTabControl");
        // Index 0 is a preset that turns the sun off and sets studio lighting. The sun page leaves
        // the tab control while the lights page stays.
        presets.SelectedIndex = 0;
        Assert.False(doc.Sun.On);
        Assert.True(doc.Lighting.Studio);
        Assert.DoesNotContain(Field<TabPage>(tab, "sunTab"), pages.TabPages.Cast<TabPage>());
        Assert.Contains(Field<TabPage>(tab, "lightsTab"), pages.TabPages.Cast<TabPage>());
        // The list holds five entries before this, so the new preset lands at index 5 and is
        // selected. Removing it brings the count back to 5 and empties the document's presets.
        Call(tab, "NewPreset", "Evening");
        Assert.Equal("Evening", presets.Items[5]);
        Assert.Equal(5, presets.SelectedIndex);
        Click(tab, "removePreset_Click");
        Assert.Equal(5, presets.Items.Count);
        Assert.Empty(doc.LightingPresets);
    }

    [Fact]
    public void Presets_ListClosedWithoutAPickKeepsTheLighting()
    {
        ToolStripComboBox presets = Field<ToolStripComboBox>(tab, "lightingPreset");
        Field<ComboBox>(tab, "Indirect").SelectedIndex = 2;
        // Two rounds of changed, opened and closed with no pick must leave Indirect at the 2 set
        // just above.
        for (int i = 0; i < 2; i++)
        {
            // Mono sets the shown index again as the list opens.
            Call(tab, "lightingPreset_SelectedIndexChanged", presets, EventArgs.Empty);
            Call(tab, "lightingPreset_DropDown", presets, EventArgs.Empty);
            Call(tab, "lightingPreset_DropDownClosed", presets, EventArgs.Empty);
            Assert.Equal(2, doc.Lighting.Indirect);
        }
        // A real pick of index 3 between opening and closing does apply that preset: Indirect
        // becomes 1 and the sun goes off.
        Call(tab, "lightingPreset_DropDown", presets, EventArgs.Empty);
        presets.SelectedIndex = 3;
        Call(tab, "lightingPreset_DropDownClosed", presets, EventArgs.Empty);
        Assert.Equal(1, doc.Lighting.Indirect);
        Assert.False(doc.Sun.On);
    }

    [Fact]
    public void LightingScheme_TooManyChannelsOpenAsTheSectionAllows()
    {
        string path = Path.Combine(Path.GetTempPath(), "scheme" + Guid.NewGuid().ToString("N") + ".lsc");
        try
        {
            // The file asks for 20 channels. Opening it settles on 8, and both the glow-channel
            // list and the Channels control follow that value.
            File.WriteAllText(path, "Lighting.Channels=20\n");
            Call(tab, "OpenLighting", path);
            Assert.Equal(8, doc.Lighting.Channels);
            Assert.Equal(8, Field<ComboBox>(tab, "MaterialGlowChannel").Items.Count);
            Assert.Equal(8m, Field<NumericUpDown>(tab, "Channels").Value);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void Advanced_ModesAndBouncesReachTheDocument()
    {
        // Each control's change reaches the document at once, with no OK step.
        Field<ComboBox>(tab, "SkyLight").SelectedIndex = 2;
        Field<NumericUpDown>(tab, "ReflectiveBounces").Value = 7;
        Field<CheckBox>(tab, "MonteCarlo").Checked = true;
        Assert.Equal(2, doc.Lighting.SkyLight);
        Assert.Equal(7, doc.RenderSettings.ReflectiveBounces);
        Assert.True(doc.Lighting.MonteCarlo);
        // An HDR sky shows its panel on the sky page; its intensity reaches the document.
        Assert.Same(tab.pHdrForm, Field<TabPage>(tab, "skyTab").Controls[0]);
        Field<NumericUpDown>(tab.pHdrForm, "SkyIntensity").Value = 2.5m;
        Assert.Equal(2.5f, doc.Sky.HdrIntensity);
    }

    [Fact]
    public void Lights_NewOmniThenUntag()
    {
        // The new omni light is appended last with kind Point, and the list grows from the
        // document's two lights to 3.
        Click(tab, "omniLight_Click");
        HostLight made = doc.Lights.Last();
        Assert.Equal("Point", made.Kind);
        Assert.Equal(3, tab.LightList.Items.Count);
        Select(tab.LightList, made.Id);
        // Untag removes the selected light from the document and from the list.
        Click(tab, "Untag_Click");
        Assert.DoesNotContain(made, doc.Lights);
        Assert.Equal(2, tab.LightList.Items.Count);
    }

    [Fact]
    public void LightProperties_OkWritesEverySelectedLight()
    {
        // The list is refreshed first so that both lights are there to be selected.
        tab.UpdateLightingLights();
        Select(tab.LightList, doc.Lights[0].Id, doc.Lights[1].Id);
        // With both lights selected, OK writes the same strength, on state and output to each one.
        // Units index 1 clears Watts and keeps 800 as the output unchanged.
        OnNextDialog<LightPropsForm>(f =>
        {
            Field<NumericUpDown>(f, "Strength").Value = 3;
            Field<CheckBox>(f, "OnCheck").Checked = false;
            Field<ComboBox>(f, "BrightnessUnits").SelectedIndex = 1;
            Field<NumericUpDown>(f, "BrightnessEdit").Value = 800;
            Click(f, "OK_Click");
        });
        Click(tab, "LightProperties_Click");
        foreach (HostLight l in doc.Lights)
        {
            Assert.Equal(3f, l.Strength);
            Assert.False(l.On);
            Assert.False(l.Watts);
            Assert.Equal(800f, l.Output);
        }
    }

    [Fact]
    public void SunTab_PlaceAndTimeMoveTheSunOnTheDials()
    {
        SunForm2 sun = tab.m_pSunForm;
        // With latitude, longitude and time zone all 0 and the clock at noon on the date set, the
        // sun must stand within 5 degrees of the zenith.
        Field<NumericUpDown>(sun, "Latitude").Value = 0;
        Field<NumericUpDown>(sun, "Longitude").Value = 0;
        Field<NumericUpDown>(sun, "TimeZone").Value = 0;
        Field<DateTimePicker>(sun, "Date").Value = new DateTime(2024, 3, 20);
        Field<DateTimePicker>(sun, "Time").Value = new DateTime(2024, 3, 20, 12, 0, 0);
        Assert.InRange(doc.Sun.Altitude, 85f, 90f);
        // The document holds degrees and the altitude dial holds radians. The third argument
        // compares to 3 decimal places.
        Assert.Equal(doc.Sun.Altitude * Math.PI / 180, sun.m_pAltitudeDisplay.m_Altitude, 3);
        // Setting angles directly makes the sun manual. An azimuth of -45 degrees appears as -π/4
        // radians on the dial.
        Field<CheckBox>(sun, "SpecifyAnglesDirectly").Checked = true;
        Field<NumericUpDown>(sun, "Azimuth").Value = -45;
        Assert.True(doc.Sun.Manual);
        Assert.Equal(-45f, doc.Sun.Azimuth);
        Assert.Equal(-Math.PI / 4, sun.m_pAzimuthDisplay.m_Azimuth, 3);
    }

    [Fact]
    public void Background_ColorKindAndTheHostsColourCallback()
    {
        // Index 1 makes the background a colour, and panel1 then holds a ColorSkyForm as its first
        // control.
        Field<ComboBox>(tab, "bgType").SelectedIndex = 1;
        Assert.Equal("Color", doc.Background.Kind);
        ColorSkyForm colors = (ColorSkyForm)Field<Panel>(tab, "panel1").Controls[0];
        // stackalloc is why the class is unsafe. The values 1, 0.5 and 0 times 255 give 255, 127.5
        // and 0, and the assertion expects 127.5 to come out as 128.
        float* col = stackalloc float[3] { 1f, 0.5f, 0f };
        colors.m_EditColor = 0;
        colors.SetColor(col);
        Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), doc.Background.Color.ToArgb());
        Field<NumericUpDown>(tab, "bgIntensity").Value = 3;
        Assert.Equal(3f, doc.Background.Intensity);
        // Index 3 swaps panel1's content for an HdrBgForm, whose Width control then writes the
        // background width.
        Field<ComboBox>(tab, "bgType").SelectedIndex = 3;
        HdrBgForm hdr = (HdrBgForm)Field<Panel>(tab, "panel1").Controls[0];
        Field<ComboBox>(hdr, "Projection").SelectedIndex = 1;
        Field<NumericUpDown>(hdr, "Width").Value = 180;
        Assert.Equal("Hdr", doc.Background.Kind);
        Assert.Equal(180f, doc.Background.Width);
    }

    [Fact]
    public void LightsPane_SettingsReachTheSelectedLight()
    {
        // The pane is opened on its own by name, not through the control panel.
        LightsForm form = (LightsForm)PlugInEntry.OpenPane("Lights", doc, Window(frame));
        Select(form.LightList, doc.Lights[1].Id);
        Field<CheckBox>(form, "OnCheck").Checked = false;
        // Units index 0 scales the edit value by 17, so 60 becomes 1020. Only the selected light
        // at index 1 changes, and light 0 stays on.
        Field<ComboBox>(form, "BrightnessUnits").SelectedIndex = 0;
        Field<NumericUpDown>(form, "BrightnessEdit").Value = 60;
        Assert.False(doc.Lights[1].On);
        Assert.Equal(60f * 17f, doc.Lights[1].Output);
        Assert.True(doc.Lights[0].On);
    }

    [Fact]
    public void SunPane_ManualAnglesAndSkyGradient()
    {
        ArSunForm.SunForm form = (ArSunForm.SunForm)PlugInEntry.OpenPane("Sun", doc, Window(frame));
        // With Manual checked, the typed altitude of 30 reaches the document as is.
        Field<CheckBox>(form, "Manual").Checked = true;
        Field<NumericUpDown>(form, "Altitude").Value = 30;
        Assert.True(doc.Sun.Manual);
        Assert.Equal(30f, doc.Sun.Altitude);
        // Gradient type index 2 is stored as 2, and the middle angle is stored as Angles[1].
        Field<ComboBox>(form, "typeDropdown").SelectedIndex = 2;
        Field<NumericUpDown>(form, "middleAngle").Value = 20;
        Assert.Equal(2, doc.Sky.Gradient.Type);
        Assert.Equal(20f, doc.Sky.Gradient.Angles[1]);
    }

    [Fact]
    public void PresetsPane_SourcesReachTheDocument()
    {
        PresetsForm form = (PresetsForm)PlugInEntry.OpenPane("Presets", doc, Window(frame));
        // Sky light index 3 stores 3, reflected index 2 stores the kind "Visible", and the
        // refracted multiplier becomes the refracted intensity.
        Field<ComboBox>(form, "SkyLight").SelectedIndex = 3;
        Field<ComboBox>(form, "ReflectedSky").SelectedIndex = 2;
        Field<NumericUpDown>(form, "RefractedMultiplier").Value = 2;
        Assert.Equal(3, doc.Lighting.SkyLight);
        Assert.Equal("Visible", doc.Reflected.Kind);
        Assert.Equal(2f, doc.Refracted.Intensity);
    }

    [Fact]
    public void BackgroundPane_ImagePlacementReachesTheDocument()
    {
        BackgroundForm form = (BackgroundForm)PlugInEntry.OpenPane("Background", doc, Window(frame));
        // Type index 1 is an image background. The projection is chosen before the X scale is set.
        Field<ComboBox>(form, "Type").SelectedIndex = 1;
        Field<ComboBox>(form, "Projection").SelectedIndex = 0;
        Field<NumericUpDown>(form, "XScale").Value = 4;
        Assert.Equal("Image", doc.Background.Kind);
        Assert.Equal(4f, doc.Background.XScale);
    }

    [Fact]
    public void HdrPane_RotationReachesTheSky()
    {
        HdrSkyForm form = (HdrSkyForm)PlugInEntry.OpenPane("Hdr", doc, Window(frame));
        // A rotation of 90 degrees is π/2 radians on the pane's azimuth dial.
        Field<NumericUpDown>(form, "HdrRotation").Value = 90;
        Assert.Equal(90f, doc.Sky.HdrRotation);
        Assert.Equal(Math.PI / 2, form.m_pAzimuthDisplay.m_Azimuth, 3);
    }

    [Fact]
    public void AzDisplay_DrawsTheNeedleAtItsAngle()
    {
        // The 100 by 100 dial has its centre at (50, 50). A pixel whose red is below 64 counts as
        // part of the needle.
        using (ArAzDisplay.AzDisplay dial = new ArAzDisplay.AzDisplay { Size = new Size(100, 100), ForeColor = Color.Black })
        using (Bitmap east = new Bitmap(100, 100))
        using (Bitmap north = new Bitmap(100, 100))
        {
            // The azimuth is in radians: π/2 is drawn first, then 0 into a second bitmap.
            dial.m_Azimuth = (float)(Math.PI / 2);
            dial.DrawToBitmap(east, new Rectangle(0, 0, 100, 100));
            dial.m_Azimuth = 0;
            dial.DrawToBitmap(north, new Rectangle(0, 0, 100, 100));
            // The needle runs from the centre (50, 50) towards the east, then towards the north.
            Assert.True(east.GetPixel(65, 50).R < 64);
            Assert.True(north.GetPixel(50, 35).R < 64);
            // The east pixel is clear in the north drawing, so the needle is drawn in one
            // direction only.
            Assert.False(north.GetPixel(65, 50).R < 64);
        }
    }
}
