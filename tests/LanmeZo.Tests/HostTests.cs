// The plug-in's start and host glue: the control panel opened through the Module1 create
// functions, the launchers the host runs for it, and the callbacks the document's changes reach.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LanmeZo;
using Xunit;
using static Ui;

public unsafe class HostTests
{
    /// <summary>
    /// Every test starts here. The localizer is set before PlugInLoad, and the new document
    /// replaces HostDocument.Current. It holds one material of each kind the editor tests open
    /// (Brick Advanced, Steel Metal, Oak TextureSet, Paint SolidColor), two layers, one light, and
    /// one object, Tree, with one plant.
    /// </summary>
    static HostDocument NewDocument()
    {
        WinFormsLocalizer.m_pLocalizer = new valbeLiaLocalizer();
        Module1.PlugInLoad();
        HostDocument doc = new HostDocument("Test.dwg");
        doc.AddMaterial("Brick", "Advanced", Color.Firebrick);
        doc.AddMaterial("Steel", "Metal", Color.Silver);
        doc.AddMaterial("Oak", "TextureSet", Color.Peru);
        doc.AddMaterial("Paint", "SolidColor", Color.White);
        doc.Layers.Add(new HostLayer("Walls", "Brick"));
        doc.Layers.Add(new HostLayer("Floor", "Oak"));
        doc.AddLight("Lamp", "Point", Color.White);
        HostObject tree = new HostObject("Tree", "Walls") { Bounds = new RectangleF(0, 0, 1, 1) };
        tree.Plants.Add(new HostPlant("Maple"));
        doc.Objects.Add(tree);
        HostDocument.Current = doc;
        return doc;
    }

    /// <summary>
    /// Returns the item texts in list order; callers sort them where the order is not under test.
    /// </summary>
    static string[] Names(ListView list)
    {
        return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    [Fact]
    public void ControlPanel_OpensInTheHostWindow_FilledFromTheDocument()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            // The panel is opened into the frame's window and must end up inside that Form.
            ControlPanelForm panel = PlugInEntry.OpenControlPanel(doc, Window(frame));
            Assert.Same(frame, panel.FindForm());
            Assert.True(panel.m_pHost == doc.Services);
            // All four materials are listed, compared after sorting.
            Assert.Equal(new[] { "Brick", "Oak", "Paint", "Steel" }, Names(panel.pTabMaterials.materialList).OrderBy(n => n));
            // Resizing the frame resizes the panel to the frame's new client area.
            frame.ClientSize = new Size(380, 600);
            Assert.Equal(frame.ClientSize, panel.Size);
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void ControlPanel_FollowsTheDocument()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            ControlPanelForm panel = PlugInEntry.OpenControlPanel(doc, Window(frame));
            // There is no Notify call here: AddMaterial alone must bring the new material into the
            // list.
            doc.AddMaterial("Glass", "Advanced", Color.LightBlue);
            Assert.Contains("Glass", Names(panel.pTabMaterials.materialList));
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void Licence_NoKeyIsAccepted()
    {
        HostDocument doc = NewDocument();
        string status = null;
        // The callback acts on the NagForm that Run shows. It enters a key, presses Register,
        // keeps the status text and closes the form.
        OnNextDialog<NagForm>(f =>
        {
            f.Key.Text = "1234-5678-9ABC";
            f.Register.PerformClick();
            status = f.Status.Text;
            f.CloseButton.PerformClick();
        });
        // The licence command returns 0 when the key is refused.
        Assert.Equal(0, doc.Run("LICENSE"));
        Assert.Equal("The key was not accepted.", status);
    }

    [Fact]
    public void EditMaterial_AdvancedOk_ReportsTheMaterial()
    {
        HostDocument doc = NewDocument();
        HostMaterial changed = null;
        // Only Materials changes are kept, cast to the material they carry.
        doc.Changed += (what, item) => { if (what == HostChange.Materials) changed = item as HostMaterial; };
        OnNextDialog<_MEAdvanced>(f => f.DialogResult = DialogResult.OK);
        // OK in the advanced editor returns 1 and reports the very material that was edited,
        // Brick.
        Assert.Equal(1, doc.Run("EDITMATERIAL", doc.Materials[0]));
        Assert.Same(doc.Materials[0], changed);
    }

    [Fact]
    public void EditMetalMaterial_Ignore_Returns999()
    {
        HostDocument doc = NewDocument();
        OnNextDialog<_MEMetal>(f => f.DialogResult = DialogResult.Ignore);
        // The metal editor is called straight through Module1 with the material's Native value;
        // Ignore comes back as 999.
        Assert.Equal(999, Module1.gEditMetalMaterial(doc.FindMaterial("Steel").Native, 1f));
    }

    [Fact]
    public void EditTextureSetMaterial_Cancel_Returns0()
    {
        HostDocument doc = NewDocument();
        OnNextDialog<_METextureSet>(f => f.DialogResult = DialogResult.Cancel);
        // Cancel in the texture-set editor comes back as 0.
        Assert.Equal(0, Module1.gEditTextureSetMaterial(doc.FindMaterial("Oak").Native, 1f));
    }

    [Fact]
    public void EditSolidColorMaterial_Ok_SetsTheThumbnail()
    {
        HostDocument doc = NewDocument();
        HostMaterial paint = doc.FindMaterial("Paint");
        // This test clicks the form's own okButton, found among nested controls, instead of
        // setting DialogResult; the thumbnail must be set after that OK.
        OnNextDialog<_MESolidColor>(f => ((Button)f.Controls.Find("okButton", true)[0]).PerformClick());
        Assert.Equal(1, Module1.gEditSolidColorMaterial(paint.Native, 1f));
        Assert.NotNull(paint.Thumbnail);
    }

    [Fact]
    public void EditPlants_GetsTheSelectedObjectsPlants()
    {
        HostDocument doc = NewDocument();
        HostObject bush = new HostObject("Bush", "Walls");
        bush.Plants.Add(new HostPlant("Box"));
        doc.Objects.Add(bush);
        // The predicate selects only Bush, so the plant editor counts Bush's one plant and not
        // Tree's.
        doc.Select(bush, o => o == bush);
        int count = 0;
        OnNextDialog<PlantForm>(f => { count = f.m_nPlants; f.DialogResult = DialogResult.OK; });
        Assert.Equal(1, doc.Run("EDITPLANTS"));
        Assert.Equal(1, count);
    }

    [Fact]
    public void RayTrace_OpensTheRaytraceWindow()
    {
        HostDocument doc = NewDocument();
        bool shown = false;
        // Run returns 1 once the raytrace window has been shown and closed.
        OnNextDialog<RaytraceForm>(f => { shown = true; f.Close(); });
        Assert.Equal(1, doc.Run("RAYTRACE"));
        Assert.True(shown);
    }

    [Fact]
    public void LightsPane_FollowsTheDocumentsLights()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            LightsForm form = (LightsForm)PlugInEntry.OpenPane("Lights", doc, Window(frame));
            doc.AddLight("Spot", "Spot", Color.White);
            // The two lights are Lamp from NewDocument and Spot, again added without a Notify
            // call.
            Assert.Equal(2, form.LightList.Items.Count);
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void LayersPane_ShowsEachLayerOnceWithItsMaterial()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            tabMaterials form = (tabMaterials)PlugInEntry.OpenPane("Layers", doc, Window(frame));
            HostLayer layer = new HostLayer("Roof", "Brick");
            doc.Layers.Add(layer);
            // A layer added straight to the list needs this Notify. The material change that
            // follows must update the same row rather than add a second one.
            doc.Notify(HostChange.Layers, layer);
            doc.AttachLayerMaterial(layer, "Steel");
            ListView layers = Field<ListView>(form, "layerList");
            Assert.Equal(new[] { "Floor", "Roof", "Walls" }, Names(layers).OrderBy(n => n));
            // Column 1 shows the layer's material, now Steel instead of Brick.
            Assert.Equal("Steel", layers.Items.Cast<ListViewItem>().First(i => i.Text == "Roof").SubItems[1].Text);
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void MaterialListPane_ListsTheMaterialsAgain()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            tabMaterials form = (tabMaterials)PlugInEntry.OpenPane("MaterialList", doc, Window(frame));
            // A removal straight from the list is not seen until Notify; afterwards Brick, which
            // was at index 0, is gone.
            doc.Materials.RemoveAt(0);
            doc.Notify(HostChange.Materials);
            Assert.Equal(new[] { "Oak", "Paint", "Steel" }, Names(form.materialList).OrderBy(n => n));
            Assert.Equal("Name", form.materialList.Columns[0].Text);
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void ObjectPropertiesPane_FollowsTheHostsSelection()
    {
        HostDocument doc = NewDocument();
        HostObject wall = new HostObject("Wall", "Walls") { Flags = HostObjectFlags.Thin };
        doc.Objects.Add(wall);
        Form frame = Frame();
        try
        {
            ObjPropForm form = (ObjPropForm)PlugInEntry.OpenPane("ObjectProperties", doc, Window(frame));
            // This selects every object, Tree and Wall. Only Wall is thin, so the thin box is
            // indeterminate.
            doc.Select(wall, o => true);
            Assert.Equal("2 Objects Selected", form.Status.Text);
            Assert.Equal(CheckState.Indeterminate, Field<CheckBox>(form, "checkThin").CheckState);
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void AmbientPane_ReadsAndWritesTheDocument()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            AmbientForm form = (AmbientForm)PlugInEntry.OpenPane("Ambient", doc, Window(frame));
            doc.Ambient.Level = 2;
            // A Presets change carries the ambient level into the list: level 2 becomes index 2.
            doc.Notify(HostChange.Presets);
            Assert.Equal(2, form.Level.SelectedIndex);
            // Editing the control writes to the document at once; 0.5m becomes 0.5f.
            form.Multiplier.Value = 0.5m;
            Assert.Equal(0.5f, doc.Ambient.Multiplier);
        }
        finally { frame.Dispose(); }
    }

    [Fact]
    public void PickColor_DecalColourGoesThroughItsCallback()
    {
        HostDocument doc = NewDocument();
        HostDecal decal = new HostDecal("Logo");
        doc.Objects[0].Decals.Add(decal);
        // The form edits the decal through its Native value; SetControls fills the form from the
        // decal before it is shown.
        using (DecalPropForm form = new DecalPropForm { m_pDecal = decal.Native })
        {
            form.SetControls();
            form.Show();
            Field<ComboBox>(form, "maskType").SelectedIndex = 1;
            // The second callback chooses which dialog to act on: the one holding a ColorPicker.
            // The picker is set to pure red and confirmed.
            OnNextDialog<Form>(f =>
            {
                ColorPicker picker = f.Controls.OfType<ColorPicker>().Single();
                Field<NumericUpDown>(picker, "redEdit").Value = 255;
                Field<NumericUpDown>(picker, "greenEdit").Value = 0;
                Field<NumericUpDown>(picker, "blueEdit").Value = 0;
                Field<Button>(picker, "OK").PerformClick();
            }, f => f.Controls.OfType<ColorPicker>().Any());
            // maskColor opens the picker, and the form's okButton then commits the chosen colour
            // to the decal.
            Field<Button>(form, "maskColor").PerformClick();
            Field<Button>(form, "okButton").PerformClick();
        }
        // The colours are compared with ToArgb because Color equality also weighs whether a colour
        // was made from a name.
        Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), decal.Color.ToArgb());
    }

    [Fact]
    public void SunPane_FollowsTheDocumentsSun()
    {
        HostDocument doc = NewDocument();
        Form frame = Frame();
        try
        {
            ArSunForm.SunForm form = (ArSunForm.SunForm)PlugInEntry.OpenPane("Sun", doc, Window(frame));
            doc.Sun.Time = new DateTime(2024, 3, 1, 15, 30, 0);
            doc.Notify(HostChange.Sun);
            // The time 15:30 shows as 930 on the time track bar, in minutes after midnight.
            Assert.Equal(15 * 60 + 30, ((TrackBar)form.Controls.Find("TimeTrackBar", true)[0]).Value);
        }
        finally { frame.Dispose(); }
    }
}
