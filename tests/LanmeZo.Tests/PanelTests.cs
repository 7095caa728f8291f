// The control panel's commands and sections, and the object properties, decal and plant dialogs,
// driven as the plug-in's start opens the panel: host document in, document or file out.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;
using Xunit;
using static Ui;

/// <summary>
/// Each test opens the control panel on a document whose Front view has its eye at (0, -8, 0)
/// looking at the origin. It then drives a menu command, a panel section or a dialog, and reads
/// back the document, an object or a written file. Dialogs are answered by handlers set through
/// OnNextDialog before the click that shows them. File dialogs go through AcceptFileDialog, which
/// can also queue the dialog that follows. Images and input files are made in a new temp folder
/// that Dispose deletes, and unsafe code serves the stackalloc colours and a raw CWnd block.
/// </summary>
public unsafe class PanelTests : IDisposable
{
    readonly HostDocument doc;
    readonly Form frame;
    readonly ControlPanelForm panel;
    readonly string dir;

    public PanelTests()
    {
        WinFormsLocalizer.m_pLocalizer = new valbeLiaLocalizer();
        Module1.PlugInLoad();
        doc = new HostDocument("Panel.dwg");
        // The clipping-plane test derives its plane from this eye and target.
        doc.Views.Add(new HostView("Front") { Eye = new float[] { 0, -8, 0 }, Target = new float[] { 0, 0, 0 } });
        doc.CurrentView = "Front";
        HostDocument.Current = doc;
        // Each test gets its own folder, so files written by one test never meet another.
        dir = Path.Combine(Path.GetTempPath(), "PanelTests" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        frame = new Form { ClientSize = new Size(420, 700) };
        frame.Show();
        panel = PlugInEntry.OpenControlPanel(doc, Window(frame));
    }

    public void Dispose()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
        Directory.Delete(dir, true);
    }

    // Accepts the next file dialog with the file name it was given; then
    // starts watching for the dialog that follows. Mono's file dialog makes image thumbnails on a
    // thread that waits for the dialog's message loop, and closing it before they are made
    // deadlocks, so it is left open for a few ticks first.
    static void AcceptFileDialog(string title = "Open", Action next = null)
    {
        int seen = 0;
        // The handler fires only on the eleventh check of a form with the given title. seen counts
        // only title matches, because && stops before the increment otherwise. next runs after
        // Open is pressed, so the dialog that follows is queued only then.
        OnNextDialog<Form>(f =>
        {
            f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            next?.Invoke();
        }, f => f.Text == title && ++seen > 10);
    }

    /// <summary>
    /// Writes a w by h PNG (32 by 16 by default) into the test folder, with each pixel from
    /// color(x, y), and returns its path.
    /// </summary>
    string Image(string name, Func<int, int, Color> color, int w = 32, int h = 16)
    {
        string path = Path.Combine(dir, name);
        using (Bitmap b = new Bitmap(w, h))
        {
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++) b.SetPixel(x, y, color(x, y));
            b.Save(path, ImageFormat.Png);
        }
        return path;
    }

    /// <summary>
    /// Puts the object on layer "0" with 2 by 2 bounds at the origin and marks it selected.
    /// </summary>
    HostObject AddSelected(string name)
    {
        HostObject obj = doc.AddObject(name, "0");
        obj.Bounds = new RectangleF(0, 0, 2, 2);
        obj.Selected = true;
        return obj;
    }

    // Luminances of a flat Radiance file as WriteRadiance lays it out.
    static float[] RadianceLuminances(string path)
    {
        // pos ends on the byte after the fourth newline, so exactly four header lines are skipped.
        byte[] b = File.ReadAllBytes(path);
        int pos = 0, lines = 0;
        while (lines < 4) if (b[pos++] == '\n') lines++;
        // Every remaining byte is pixel data, four per pixel, so the file must hold no run-length
        // encoding.
        float[] lum = new float[(b.Length - pos) / 4];
        for (int i = 0; i < lum.Length; i++, pos += 4)
        {
            // An exponent byte of 0 means black. Otherwise each channel is (m + 0.5) × 2^(e −
            // 136), so mantissas of 128 with exponent 136 give 128.5 per channel.
            double f = b[pos + 3] == 0 ? 0 : Math.Pow(2, b[pos + 3] - 136);
            // The Rec. 709 weights sum to 1, so that grey pixel has a luminance of 128.5.
            lum[i] = (float)(0.2126 * (b[pos] + 0.5) * f + 0.7152 * (b[pos + 1] + 0.5) * f + 0.0722 * (b[pos + 2] + 0.5) * f);
        }
        return lum;
    }

    [Fact]
    public void ConvertToHdri_Night_WritesTheMaximumAndAverageLuminance()
    {
        // Red and green rise 8 per column and blue 16 per row, with the largest values 248 and 240
        // still inside a byte.
        string png = Image("sky.png", (x, y) => Color.FromArgb(x * 8, x * 8, y * 16));
        SetField(panel, "pConvertHdrPath", png);
        AcceptFileDialog(next: () => OnNextDialog<ConvertToHdr>(f =>
        {
            Field<RadioButton>(f, "Night").Checked = true;
            Field<Button>(f, "button1").PerformClick();
        }));
        Click(panel, "convertToHDRIToolStripMenuItem_Click");
        // The result is written beside the source with an .hdr extension, one value per pixel: 32
        // × 16 = 512.
        float[] lum = RadianceLuminances(Path.ChangeExtension(png, ".hdr"));
        Assert.Equal(32 * 16, lum.Length);
        Assert.InRange(lum.Max(), 495f, 505f);
        Assert.InRange(lum.Average(), 0.98f, 1.02f);
    }
    [Fact]
    public void Sections_ExpandAndCollapse_UnderToolstripColors()
    {
        WindowShadesControl shades = panel.Controls.OfType<WindowShadesControl>().Single();
        WindowShadePanel objects = shades.Controls.OfType<WindowShadePanel>().Single(p => p.Controls.Contains(panel.pTabObjectProps));
        // A collapsed section is 24 pixels high. The press and release at (10, 10) fall inside
        // that title strip and toggle it.
        Assert.Equal(24, objects.Height);
        MouseEventArgs title = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);
        Call(objects, "DownMouse", objects, title);
        Call(objects, "UpMouse", objects, title);
        // Expanded, the section grows by exactly the object-properties tab's height.
        Assert.Equal(panel.pTabObjectProps.Height + 24, objects.Height);
        Call(objects, "DownMouse", objects, title);
        Call(objects, "UpMouse", objects, title);
        Assert.Equal(24, objects.Height);
        // The toolbar's professional renderer uses ToolstripColors as its colour table.
        ToolStripProfessionalRenderer renderer = (ToolStripProfessionalRenderer)Field<ToolStrip>(panel, "toolStrip1").Renderer;
        Assert.IsType<ToolstripColors>(renderer.ColorTable);
    }

    [Fact]
    public void Options_KeptByOkAndShownAgain()
    {
        doc.Options.SearchFolders.Add("/textures/old");
        OnNextDialog<OptionsForm>(f =>
        {
            ListBox folders = Field<ListBox>(f, "listBox1");
            // The dialog opens showing the folders already in the document.
            Assert.Equal(new object[] { "/textures/old" }, folders.Items.Cast<object>().ToArray());
            folders.SelectedIndex = 0;
            Field<Button>(f, "Remove").PerformClick();
            // The new folder goes straight into the list's items, and OK copies the whole list to
            // the document.
            folders.Items.Add("/textures/new");
            Field<CheckBox>(f, "embedTextures").Checked = true;
            Field<TextBox>(f, "farmFolder").Text = "/farm";
            Field<Button>(f, "okButton").PerformClick();
        });
        Click(panel, "Options_Click");
        Assert.Equal(new[] { "/textures/new" }, doc.Options.SearchFolders.ToArray());
        Assert.True(doc.Options.EmbedTextures);
        Assert.Equal("/farm", doc.FarmFolder);
        string shown = null;
        // Reopening shows the stored farm folder and the first search folder, which are joined
        // here for one comparison.
        OnNextDialog<OptionsForm>(f => { shown = Field<TextBox>(f, "farmFolder").Text + ";" + Field<ListBox>(f, "listBox1").Items[0]; f.Close(); });
        Click(panel, "Options_Click");
        Assert.Equal("/farm;/textures/new", shown);
    }

    [Fact]
    public void About_ShowsTheCoreModuleVersion()
    {
        string version = null;
        OnNextDialog<AboutForm>(f => { version = Field<Label>(f, "Version").Text; f.Close(); });
        Click(panel, "About_Click");
        // The label reads "Version " followed by the version of the assembly holding
        // ControlPanelForm.
        Assert.Equal("Version " + typeof(ControlPanelForm).Assembly.GetName().Version, version);
    }

    [Fact]
    public void RenderButtonsAndWalkAbout_OpenTheirWindows()
    {
        Click(panel, "raytraceButton_Click");
        // Each render command leaves exactly one visible form that hosts the matching render
        // control.
        Assert.Single(Application.OpenForms.Cast<Form>(), f => f.Visible && f.Controls.OfType<RTForm>().Any());
        Click(panel, "raytraceWindow_Click");
        Assert.Single(Application.OpenForms.Cast<Form>(), f => f.Visible && f.Controls.OfType<RenderForm>().Any());
        Click(panel, "walkAbout_Click");
        // Walk-about adds one NavForm to the panel's open list, and EnableNavForms(false) disables
        // it.
        NavForm nav = Assert.IsType<NavForm>(Assert.Single(panel.pOpenNavForms.Cast<object>()));
        Assert.True(nav.Visible);
        panel.EnableNavForms(false);
        Assert.False(nav.Enabled);
    }

    [Fact]
    public void HostLightEntries_ReachTheLightingSection()
    {
        // The light is added after the panel is open, so the lighting list is updated from the
        // document's change.
        HostLight lamp = doc.AddLight("Lamp", "Point", Color.White);
        ListView lights = Field<ListView>(panel.pTabLighting, "LightList");
        Assert.Equal("Lamp", lights.Items.Cast<ListViewItem>().Single().Text);
        // SelectLight picks the list item for that light id. Removing the light from the document
        // empties the list.
        panel.SelectLight(lamp.Id, 1);
        Assert.True(lights.Items[0].Selected);
        doc.RemoveLight(lamp.Id);
        Assert.Empty(lights.Items);
    }

    [Fact]
    public void Plant_AddedFromItsDefinition_AndItsAgeEdited()
    {
        string def = Path.Combine(dir, "Maple.plant");
        // An empty file serves as the plant definition. pPlantPath names it, and the queued dialog
        // is accepted with Open.
        File.WriteAllText(def, "");
        SetField(panel, "pPlantPath", def);
        AcceptFileDialog();
        Click(panel, "Plant_Click");
        HostObject obj = doc.Objects.Single();
        Assert.True(obj.Selected);
        // The new object is selected and carries one plant whose Definition is the chosen path.
        Assert.Equal(def, obj.Plants.Single().Definition);
        OnNextDialog<PlantForm>(f =>
        {
            Field<TrackBar>(f, "Age").Value = 40;
            // Setting the slider does not raise Scroll, so Age_Scroll is called for the age to
            // take.
            Click(f, "Age_Scroll");
            Field<Button>(f, "Ok").PerformClick();
        });
        Click(panel, "EditPlant_Click");
        Assert.Equal(40, obj.Plants[0].Age);
    }

    [Fact]
    public void Groundcover_AddedToAndRemovedFromTheSelection()
    {
        HostObject lawn = AddSelected("Lawn");
        HostObject wall = doc.AddObject("Wall", "0");
        string def = Path.Combine(dir, "Grass.plant");
        File.WriteAllText(def, "");
        SetField(panel, "pPlantPath", def);
        AcceptFileDialog();
        Click(panel, "AddGroundcover_Click");
        // Only the selected lawn gets the groundcover, and the unselected wall keeps null.
        Assert.Equal(def, lawn.Groundcover);
        Assert.Null(wall.Groundcover);
        Click(panel, "RemoveGroundcover_Click");
        Assert.Null(lawn.Groundcover);
    }

    [Fact]
    public void LegacyPlant_AddedAndEdited()
    {
        OnNextDialog<LegacyPlantForm>(f =>
        {
            f.Diameter.Value = 3;
            f.Season.SelectedIndex = 2;
            Field<Button>(f, "button1").PerformClick();
        });
        Click(panel, "AddLegacyPlant_Click");
        HostObject obj = doc.Objects.Single();
        Assert.Equal(3f, obj.LegacyPlant.Diameter);
        Assert.Equal(2, obj.LegacyPlant.Season);
        decimal shown = 0;
        // Editing shows the stored diameter of 3 and writes the new prune value on OK.
        OnNextDialog<LegacyPlantForm>(f =>
        {
            shown = f.Diameter.Value;
            f.Prune.Value = 0.5m;
            Field<Button>(f, "button1").PerformClick();
        });
        Click(panel, "EditLegacyPlant_Click");
        Assert.Equal(3m, shown);
        Assert.Equal(0.5f, obj.LegacyPlant.Prune);
    }

    [Fact]
    public void RandomizePlant_GivesTheSelectedPlantsNewSeeds()
    {
        HostObject tree = AddSelected("Tree");
        tree.Plants.Add(new HostPlant("Oak") { Seed = 7 });
        HostObject other = doc.AddObject("Other", "0");
        other.Plants.Add(new HostPlant("Elm") { Seed = 7 });
        Click(panel, "randomizePlant_Click");
        // Only selected objects get new seeds. The unselected object keeps 7.
        Assert.NotEqual(7, tree.Plants[0].Seed);
        Assert.Equal(7, other.Plants[0].Seed);
    }

    [Fact]
    public void GroundPlane_TogglesInTheDocumentAndTheMenu()
    {
        // Each click flips both the document's ground plane and the menu item's check.
        Click(panel, "GroundPlane_Click");
        Assert.True(doc.GroundPlane);
        Assert.True(Field<ToolStripMenuItem>(panel, "GroundPlane").Checked);
        Click(panel, "GroundPlane_Click");
        Assert.False(Field<ToolStripMenuItem>(panel, "GroundPlane").Checked);
    }

    [Fact]
    public void ClippingPlane_FacesTheCurrentView()
    {
        Click(panel, "addClippingPlane_Click");
        HostClippingPlane plane = doc.ClippingPlanes.Single();
        // The normal points from the target toward the eye: (0, -8, 0) normalised is (0, -1, 0),
        // and the plane passes through the target.
        Assert.Equal(new float[] { 0, -1, 0 }, plane.Normal);
        Assert.Equal(new float[] { 0, 0, 0 }, plane.Point);
    }

    [Fact]
    public void ImportObj_AddsAMesh_AndConvertToMeshConvertsTheSelection()
    {
        string obj = Path.Combine(dir, "quad.obj");
        // Four vertices and two triangles. The bounds take x from 0 to 2 and y from 0 to 3, and z
        // does not enter them.
        File.WriteAllText(obj, "v 0 0 0\nv 2 0 0\nv 2 3 0\nv 0 3 1\nf 1 2 3\nf 1 3 4\n");
        HostObject box = AddSelected("Box");
        Field<OpenFileDialog>(panel, "openFileDialog2").FileName = obj;
        AcceptFileDialog(title: "Import Obj File");
        Click(panel, "importobjToolStripMenuItem_Click");
        HostObject quad = doc.Objects.Single(o => o.Name == "quad");
        Assert.True(quad.Mesh);
        Assert.Equal(new[] { 4, 2 }, new[] { quad.Vertices, quad.Faces });
        Assert.Equal(new RectangleF(0, 0, 2, 3), quad.Bounds);
        Assert.False(box.Mesh);
        // Box is selected again before converting the selection to a mesh.
        box.Selected = true;
        Click(panel, "convertToAutoCADMeshToolStripMenuItem_Click");
        Assert.True(box.Mesh);
    }

    [Fact]
    public void ImportObj_MalformedFile_RefusedWithAMessage()
    {
        string obj = Path.Combine(dir, "bad.obj");
        // The second vertex has x in place of a number.
        File.WriteAllText(obj, "v 0 0 0\nv 1 x 0\n");
        HostObject box = AddSelected("Box");
        Field<OpenFileDialog>(panel, "openFileDialog2").FileName = obj;
        bool told = false;
        // After Open, a form titled LanmeZo is queued. Seeing it sets told, and closing it ends
        // the import.
        AcceptFileDialog(title: "Import Obj File", next: () => OnNextDialog<Form>(f => { told = true; f.Close(); }, f => f.Text == "LanmeZo"));
        Click(panel, "importobjToolStripMenuItem_Click");
        Assert.True(told);
        // Nothing is added, and the box stays the only object and still selected.
        Assert.Same(box, doc.Objects.Single());
        Assert.True(box.Selected);
    }

    [Fact]
    public void LegacyMaterialLibrary_ConvertedToALibraryFile()
    {
        string lib = Path.Combine(dir, "old.lib");
        // Each line holds a name and three colour values.
        File.WriteAllText(lib, "Brick,178,34,34\nSteel,192,192,192\n");
        Field<OpenFileDialog>(panel, "openFileDialog1").FileName = lib;
        AcceptFileDialog(next: () => OnNextDialog<ConvertLibSettings>(f =>
        {
            f.EmbedTextures.Checked = true;
            Field<Button>(f, "button1").PerformClick();
        }));
        Click(panel, "convertARMaterialLibrary_Click");
        // The converted library is written beside the source with an .xml extension. The embed
        // check becomes EmbedTextures="1", with Thumbnails="0".
        string xml = File.ReadAllText(Path.ChangeExtension(lib, ".xml"));
        Assert.Contains("EmbedTextures=\"1\" Thumbnails=\"0\"", xml);
    }

    [Fact]
    public void UpdateLegacyDrawing_TurnsLegacyPlantsIntoPlants()
    {
        HostObject obj = doc.AddObject("Shrub", "0");
        obj.LegacyPlant = new HostLegacyPlant { Diameter = 2.5f };
        Click(panel, "updateLegacy_Click");
        Assert.Null(obj.LegacyPlant);
        // The update removes the legacy plant and adds one plant whose height is the old diameter
        // of 2.5.
        Assert.Equal(2.5f, obj.Plants.Single().Height);
    }

    [Fact]
    public void TileableTexture_MatchesAcrossItsEdges()
    {
        // Red rises 8 per column and green 16 per row, so the source's edges differ by 248 in red
        // across and 240 in green down. The tile must bring those down to 16 and 32.
        string png = Image("ramp.png", (x, y) => Color.FromArgb(x * 8, y * 16, 0));
        SetField(panel, "pConvertHdrPath", png);
        AcceptFileDialog();
        Click(panel, "TilebaleTexture_Click");
        // The output is named after the source with a _tileable suffix and keeps its 32 by 16
        // size.
        using (Bitmap tile = new Bitmap(Path.Combine(dir, "ramp_tileable.png")))
        {
            Assert.Equal(new Size(32, 16), tile.Size);
            for (int y = 0; y < 16; y++)
                Assert.InRange(Math.Abs(tile.GetPixel(0, y).R - tile.GetPixel(31, y).R), 0, 16);
            for (int x = 0; x < 32; x++)
                Assert.InRange(Math.Abs(tile.GetPixel(x, 0).G - tile.GetPixel(x, 15).G), 0, 32);
        }
    }

    [Fact]
    public void ObjectSection_ShowsAndWritesTheSelectedObjectsFlags()
    {
        HostObject a = AddSelected("A"), b = AddSelected("B");
        a.Flags = HostObjectFlags.Thin;
        // Notify refreshes the section from the new selection and flags.
        doc.Notify(HostChange.Objects);
        tabObjectProps tab = panel.pTabObjectProps;
        Assert.Equal("2 Objects Selected", tab.Status.Text);
        // Only A is Thin, so the Thin box shows mixed.
        Assert.Equal(CheckState.Indeterminate, Field<CheckBox>(tab, "checkThin").CheckState);
        Field<CheckBox>(tab, "Caustics").Checked = true;
        Field<CheckBox>(tab, "luminaireGlow").Checked = true;
        Field<NumericUpDown>(tab, "Tesselation").Value = 2.5m;
        // Checking a box adds its flag to every selected object and keeps flags already set, so A
        // keeps Thin.
        Assert.Equal(HostObjectFlags.Thin | HostObjectFlags.Caustics | HostObjectFlags.Glow, a.Flags);
        Assert.Equal(HostObjectFlags.Caustics | HostObjectFlags.Glow, b.Flags);
        Assert.Equal(2.5f, b.Tesselation);
    }

    [Fact]
    public void DecalMenu_AddsMovesAndRemovesDecals()
    {
        HostObject obj = AddSelected("Wall");
        doc.Notify(HostChange.Objects);
        tabObjectProps tab = panel.pTabObjectProps;
        foreach (string name in new[] { "logo.png", "sign.png" })
        {
            SetField(tab, "decalPath", Image(name, (x, y) => Color.Red));
            AcceptFileDialog();
            // logo.png goes through the flat decal command and sign.png through the cylindrical
            // one, giving modes 0 and 1. Only the second is asserted to be placed.
            Click(tab, name == "logo.png" ? "newDecal_Click" : "newCylindricalDecal_Click");
        }
        Assert.Equal(new[] { "logo", "sign" }, obj.Decals.Select(d => d.Name).ToArray());
        Assert.Equal(new[] { 0, 1 }, obj.Decals.Select(d => d.Mode).ToArray());
        Assert.True(obj.Decals[1].Placed);
        Assert.Equal(new[] { "logo", "sign" }, tab.listDecal.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        tab.listDecal.Items[1].Selected = true;
        // Moving the second decal up swaps the order in the object and in the list.
        Click(tab, "decalMoveUp_Click");
        Assert.Equal(new[] { "sign", "logo" }, obj.Decals.Select(d => d.Name).ToArray());
        tab.listDecal.Items[0].Selected = true;
        // Item 0 is now sign, so removing it leaves only logo.
        Click(tab, "decalRemove_Click");
        Assert.Equal("logo", obj.Decals.Single().Name);
        Assert.Equal("logo", tab.listDecal.Items.Cast<ListViewItem>().Single().Text);
    }

    [Fact]
    public void DecalProperties_WrittenToTheDecal()
    {
        HostObject obj = AddSelected("Wall");
        HostDecal decal = new HostDecal("logo");
        obj.Decals.Add(decal);
        doc.Notify(HostChange.Objects);
        tabObjectProps tab = panel.pTabObjectProps;
        tab.listDecal.Items[0].Selected = true;
        OnNextDialog<DecalPropForm>(f =>
        {
            Field<CheckBox>(f, "Mirror").Checked = true;
            Field<ComboBox>(f, "ProjectionDir").SelectedIndex = 1;
            Field<ComboBox>(f, "maskType").SelectedIndex = 1;
            float* col = stackalloc float[3] { 1f, 0.5f, 0f };
            // 1, 0.5 and 0 times 255 give 255, 127.5 and 0, and the assertion expects 128 for the
            // middle one.
            f.SetColor(col);
            Field<NumericUpDown>(f, "colorSpinner").Value = 60;
            Field<Button>(f, "okButton").PerformClick();
        });
        Click(tab, "decalProperties_Click");
        // Mirror and projection index 1 together leave the flags at 10.
        Assert.Equal(2 | 8, decal.Flags);
        Assert.Equal(1, decal.MaskType);
        Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), decal.Color.ToArgb());
        Assert.Equal(60f, decal.ColorStrength);
    }

    [Fact]
    public void Cancel_LeavesThePlantsDecalAndOptions()
    {
        HostObject obj = AddSelected("Tree");
        obj.Plants.Add(new HostPlant("Maple"));
        HostDecal decal = new HostDecal("logo");
        obj.Decals.Add(decal);
        doc.Notify(HostChange.Objects);
        OnNextDialog<PlantForm>(f =>
        {
            Field<TrackBar>(f, "Age").Value = 40;
            Click(f, "Age_Scroll");
            Field<Button>(f, "Cancel").PerformClick();
        });
        Click(panel, "EditPlant_Click");
        // Cancel leaves the plant at the age of 1 it had before the dialog.
        Assert.Equal(1, obj.Plants[0].Age);
        panel.pTabObjectProps.listDecal.Items[0].Selected = true;
        OnNextDialog<DecalPropForm>(f =>
        {
            Field<ComboBox>(f, "maskType").SelectedIndex = 1;
            Field<NumericUpDown>(f, "Blur").Value = 3;
            Field<CheckBox>(f, "reverseCheck").Checked = true;
            Field<CheckBox>(f, "DoubleSided").Checked = true;
            Field<Button>(f, "cancelButton").PerformClick();
        });
        Click(panel.pTabObjectProps, "decalProperties_Click");
        // Cancel leaves mask type 0, blur 0, no reverse, and the flags at the 12 they held before
        // the dialog.
        Assert.Equal(new object[] { 0, 0f, false, 12 }, new object[] { decal.MaskType, decal.MaskBlur, decal.MaskReverse, decal.Flags });
        OnNextDialog<OptionsForm>(f =>
        {
            Field<CheckBox>(f, "embedTextures").Checked = true;
            Field<Button>(f, "cancelButton").PerformClick();
        });
        Click(panel, "Options_Click");
        // Cancel keeps EmbedTextures off.
        Assert.False(doc.Options.EmbedTextures);
    }

    [Fact]
    public void ObjPropForm_WritesItsFlagsToTheSelection()
    {
        HostObject obj = AddSelected("Slab");
        // A zero-filled CWnd block on the unmanaged heap is tied to the frame, then passed to
        // OpenPane in place of a host window.
        CWnd* wnd = (CWnd*)Marshal.AllocHGlobal(sizeof(CWnd));
        for (int i = 0; i < sizeof(CWnd); i++) ((byte*)wnd)[i] = 0;
        HostWindows.Attach(wnd, frame);
        ObjPropForm form = (ObjPropForm)PlugInEntry.OpenPane("ObjectProperties", doc, wnd);
        Field<CheckBox>(form, "Faceted").Checked = true;
        Field<CheckBox>(form, "DaylightPortal").Checked = true;
        // Each checked box writes its flag to the selected slab at once.
        Assert.Equal(HostObjectFlags.Faceted | HostObjectFlags.DaylightPortal, obj.Flags);
        // The dialog's faceted state reads 1 after Faceted is checked.
        Assert.Equal(1, form.m_pObjPropDlg->m_nFacetedState);
    }

    [Fact]
    public void HybridProps_KeptInTheDocumentByOk()
    {
        OnNextDialog<HybridProps>(f =>
        {
            f.SunCaustics.Checked = true;
            f.nSunCaustics.Value = 8;
            f.PhotonsAlpha.Value = 0.5m;
            Field<Button>(f, "button1").PerformClick();
        });
        // Run returns 1 when the dialog ends with its button and 0 when it is closed. The values
        // sit at index 4 and index 7.
        Assert.Equal(1, doc.Run("HYBRIDPROPS"));
        Assert.True(doc.Hybrid.Switches[4]);
        Assert.Equal(8m, doc.Hybrid.Values[4]);
        Assert.Equal(0.5m, doc.Hybrid.Values[7]);
        decimal shown = 0;
        OnNextDialog<HybridProps>(f => { shown = f.nSunCaustics.Value; f.Close(); });
        Assert.Equal(0, doc.Run("HYBRIDPROPS"));
        // Reopening shows the stored caustics count of 8.
        Assert.Equal(8m, shown);
    }

    [Fact]
    public void LockButton_TogglesItsLock()
    {
        using (LockButton lockButton = new LockButton())
        {
            // Each click flips Locked. Image index 1 is shown while the button is locked.
            Click(lockButton, "button1_Click");
            Assert.True(lockButton.Locked);
            Assert.Equal(1, Field<Button>(lockButton, "button1").ImageIndex);
            Click(lockButton, "button1_Click");
            Assert.False(lockButton.Locked);
        }
    }
}
