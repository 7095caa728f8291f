// The material list, the material editors and the colour pickers, driven as the plug-in's start
// opens its material list: host document in, document or file out.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanmeZo;
using Xunit;
using static Ui;

/// <summary>
/// Each test opens the material list pane on a document with three materials of different kinds and
/// two layers, one of which already uses Brick. It then drives an editor or list command and reads
/// the material, layer or object back. Editors are modal dialogs answered by handlers set through
/// OnNextDialog before the click that opens them. A handler can itself queue a nested dialog just
/// before the click inside the editor that shows it. A new temp folder per test holds images and
/// saved files.
/// </summary>
public unsafe class MaterialTests : IDisposable
{
    readonly HostDocument doc;
    readonly Form frame;
    readonly tabMaterials list;
    readonly string dir;

    public MaterialTests()
    {
        WinFormsLocalizer.m_pLocalizer = new valbeLiaLocalizer();
        PlugInEntry.Load();
        doc = new HostDocument("Materials.dwg");
        // Roof starts with Brick and Walls with no material, which the layer tests rely on.
        doc.AddMaterial("Brick", "Advanced", Color.FromArgb(170, 74, 50));
        doc.AddMaterial("White paint", "SolidColor", Color.FromArgb(240, 240, 236));
        doc.AddMaterial("Oak floor", "TextureSet", Color.FromArgb(176, 128, 80));
        doc.Layers.Add(new HostLayer("Walls", ""));
        doc.Layers.Add(new HostLayer("Roof", "Brick"));
        HostDocument.Current = doc;
        dir = Path.Combine(Path.GetTempPath(), "MaterialTests" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        frame = new Form { ClientSize = new Size(420, 700) };
        frame.Show();
        list = (tabMaterials)PlugInEntry.OpenPane("MaterialList", doc, Window(frame));
        // Both the material list and the layer list are filled here, before any test selects from
        // them.
        list.Reset();
        list.ResetLayers();
    }

    public void Dispose()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
        // The recursive delete also removes the maps subfolder and any saved material files.
        Directory.Delete(dir, true);
    }

    // Accepts the next file dialog with the file name typed in.
    static void AcceptFileDialog(string path, string button)
    {
        OnNextDialog<Form>(f =>
        {
            // The exact-type check skips ComboBox subclasses, and the editable DropDown style
            // picks the file-name box. The predicate waits for a form that carries the named
            // button.
            f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }, f => f.Controls.OfType<Button>().Any(b => b.Text == button));
    }

    void Select(string material)
    {
        // The selection is cleared first so exactly one material is selected. First throws if no
        // item has that name.
        list.materialList.SelectedItems.Clear();
        list.materialList.Items.Cast<ListViewItem>().First(i => i.Text == material).Selected = true;
    }

    [Fact]
    public void NewMetal_EditorValues_AddTheMaterialWithThumbnail()
    {
        // Name, sharpness and the red channel of the nested colour control are set before OK.
        // Adding the material also makes a thumbnail and a list icon with a non-negative image
        // index.
        OnNextDialog<_MEMetal>(f =>
        {
            Field<TextBox>(f, "nameEdit").Text = "Brass";
            Field<NumericUpDown>(f, "Sharpness").Value = 0.8m;
            Field<NumericUpDown>(Field<ColorControl>(f, "colorControl"), "redEdit").Value = 200;
            Field<Button>(f, "okButton").PerformClick();
        });
        Click(list, "metalMaterial_Click");

        HostMaterial m = doc.FindMaterial("Brass");
        Assert.Equal("Metal", m.Kind);
        Assert.Equal(0.8f, m.Get("Sharpness"), 3);
        Assert.Equal(200, m.Color.R);
        Assert.NotNull(m.Thumbnail);
        Assert.Contains(list.materialList.Items.Cast<ListViewItem>(), i => i.Text == "Brass" && i.ImageIndex >= 0);
    }

    [Fact]
    public void NewPlastic_PreviewScale_IsKeptWithTheMaterial()
    {
        OnNextDialog<_MEPlastic>(f =>
        {
            // This handler is queued inside the editor's handler, just before the preview menu
            // item that opens it. The scale of 2.5 is kept under PreviewScale.
            OnNextDialog<_MEPreviewScale>(d =>
            {
                d.previewScale.Value = 2.5m;
                d.DialogResult = DialogResult.OK;
            });
            Click(f.m_pPreview, "previewScaleToolStripMenuItem_Click");
            Field<NumericUpDown>(Field<ColorControl>(f, "colorControl"), "greenEdit").Value = 255;
            Field<Button>(f, "okButton").PerformClick();
        });
        Click(list, "plasticMaterial_Click");

        // The name field was never touched, and the material is then found as Plastic.
        HostMaterial m = doc.FindMaterial("Plastic");
        Assert.Equal(255, m.Color.G);
        Assert.Equal(2.5f, m.Get("PreviewScale"), 3);
    }

    [Fact]
    public void NewTextured_Image_BecomesItsMirroredColourMap()
    {
        string png = Path.Combine(dir, "wood.png");
        // A blank 8 by 8 PNG is enough to serve as the map image.
        using (Bitmap b = new Bitmap(8, 8)) b.Save(png, ImageFormat.Png);
        OnNextDialog<_METextured>(f =>
        {
            // The dialog starts in the maps subfolder, so "../wood.png" resolves to the image one
            // level up in the temp folder.
            f.m_pInitialDirectory = Directory.CreateDirectory(Path.Combine(dir, "maps")).FullName;
            AcceptFileDialog("../wood.png", "Open");
            Click(f, "imageButton_Click");
            Field<CheckBox>(f, "mirrorTiles").Checked = true;
            Field<NumericUpDown>(f, "specIntensity").Value = 0.4m;
            Field<Button>(f, "okButton").PerformClick();
        });
        Click(list, "texturedMaterial_Click");

        // The untouched name gives a material called Textured with a single map of role 0. The
        // mirror check is stored as 1.
        HostMaterial m = doc.FindMaterial("Textured");
        HostMaterialMap map = m.Maps.Single();
        Assert.Equal(0, map.Role);
        Assert.Equal(1f, map.Get("Mirror"));
        Assert.Equal(0.4f, m.Get("Specular"), 3);
    }

    [Fact]
    public void AdvancedEditor_AddMap_TakesTheKindChosen()
    {
        string png = Path.Combine(dir, "stone.png");
        using (Bitmap b = new Bitmap(8, 8)) b.Save(png, ImageFormat.Png);
        Select("Brick");
        OnNextDialog<_MEAdvanced>(a =>
        {
            a.m_pInitialDirectory = Directory.CreateDirectory(Path.Combine(dir, "maps")).FullName;
            AcceptFileDialog("../stone.png", "Open");
            OnNextDialog<_MEMapType>(t =>
            {
                t.Normal.Checked = true;
                t.button1.PerformClick();
            });
            // Both the file dialog and the map-type dialog are queued before addMap_Click.
            Click(a, "addMap_Click");
            a.okButton.PerformClick();
        });
        Click(list, "materialEdit_Click");

        // Choosing Normal gives the map role 2 and MapType 1.
        HostMaterialMap map = doc.FindMaterial("Brick").Maps.Single();
        Assert.Equal(2, map.Role);
        Assert.Equal(1f, map.Get("MapType"));
    }

    [Fact]
    public void QuickEditor_Advanced_OpensTheAdvancedEditorOnTheMaterial()
    {
        Select("White paint");
        // White paint opens the solid-colour editor. The advanced editor's handler is queued
        // before that editor's Advanced button is pressed.
        OnNextDialog<_MESolidColor>(f =>
        {
            OnNextDialog<_MEAdvanced>(a =>
            {
                Field<NumericUpDown>(a, "specIntensity").Value = 0.5m;
                Field<TrackBar>(a, "directionSlider").Value = 50;
                // Setting a TrackBar's Value does not raise Scroll, so the handler is called by
                // name. A slider value of 50 gives ScatteringDirection -0.5.
                Click(a, "directionSlider_Scroll");
                a.okButton.PerformClick();
            });
            Field<Button>(f, "Advanced").PerformClick();
        });
        Click(list, "materialEdit_Click");

        Assert.Equal(0.5f, doc.FindMaterial("White paint").Get("Specular"), 3);
        Assert.Equal(-0.5f, doc.FindMaterial("White paint").Get("ScatteringDirection"), 3);
    }

    [Fact]
    public void AdvancedEditor_Cancel_LeavesTheMaterial()
    {
        Select("Brick");
        OnNextDialog<_MEAdvanced>(a =>
        {
            Field<TextBox>(a, "nameEdit").Text = "Changed";
            Field<NumericUpDown>(a, "transparency").Value = 0.7m;
            // button4 closes the editor after the name and transparency change. The material is
            // still found as Brick, with Transparency 0.
            a.button4.PerformClick();
        });
        Click(list, "materialEdit_Click");

        HostMaterial m = doc.FindMaterial("Brick");
        Assert.NotNull(m);
        Assert.Equal(0f, m.Get("Transparency"));
    }

    [Fact]
    public void AdvancedEditor_MarbleNode_MakesTwoChildMaterials()
    {
        Select("Brick");
        OnNextDialog<_MEAdvanced>(a =>
        {
            // The marble item gives the material two children. The second child is selected, so
            // Sharpness 0.25 goes to it and not to the parent.
            Click(a, "marbleToolStripMenuItem_Click");
            TreeView tree = Field<TreeView>(a, "treeView1");
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Field<NumericUpDown>(a, "Sharpness").Value = 0.25m;
            a.okButton.PerformClick();
        });
        Click(list, "materialEdit_Click");

        HostMaterial m = doc.FindMaterial("Brick");
        Assert.Equal(0, m.NodeType);
        Assert.Equal(2, m.Children.Count);
        Assert.Equal(0.25f, m.Children[1].Get("Sharpness"), 3);
        Assert.NotEqual(0.25f, m.Get("Sharpness"));
    }

    [Fact]
    public void SaveThenDropFile_OpensTheSameMaterial()
    {
        // Fresnel 0.3 is set on Brick so the dropped copy can only have it by way of the saved
        // file.
        doc.FindMaterial("Brick").Set("Fresnel", 0.3f);
        string path = Path.Combine(dir, "brick.mat");
        Select("Brick");
        // saveMaterialPath points the save at the temp folder, and the queued Save dialog then
        // takes the full path.
        SetField(list, "saveMaterialPath", dir);
        AcceptFileDialog(path, "Save");
        Click(list, "saveMaterial_Click");

        // A file-drop DataObject holding that one path is passed to the list's drop handler as a
        // dragged-in file.
        DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
        Call(list, "materialList_DragDrop", list.materialList, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

        // Brick already exists, so the dropped copy is named Brick 2 and must match Brick's
        // colour.
        HostMaterial copy = doc.FindMaterial("Brick 2");
        Assert.Equal(0.3f, copy.Get("Fresnel"), 3);
        Assert.Equal(doc.FindMaterial("Brick").Color, copy.Color);
    }

    [Fact]
    public void AttachAndDetach_SetTheLayersMaterial()
    {
        Select("White paint");
        ListView layers = Field<ListView>(list, "layerList");
        // Walls starts with no material. Attaching sets it to the selected White paint.
        layers.Items.Cast<ListViewItem>().First(i => i.Text == "Walls").Selected = true;
        Click(list, "attachToLayer_Click");
        Assert.Equal("White paint", doc.FindLayer("Walls").Material);

        // Walls is selected again before detaching, which leaves an empty material name.
        layers.Items.Cast<ListViewItem>().First(i => i.Text == "Walls").Selected = true;
        Click(list, "detachFromLayer_Click");
        Assert.Equal("", doc.FindLayer("Walls").Material);
    }

    [Fact]
    public void AttachAndRemove_SetTheSelectedObjectsMaterial_AndKeepTheMaterial()
    {
        // Only the wall is selected, so the roof object keeps an empty material.
        HostObject wall = doc.AddObject("Wall", "Walls"), roof = doc.AddObject("Roof", "Roof");
        doc.Select(wall, o => o == wall);
        Select("White paint");
        Click(list, "attachMaterial_Click");
        Assert.Equal(new[] { "White paint", "" }, new[] { wall.Material, roof.Material });
        // Removing clears the object's material but keeps White paint in the document.
        Click(list, "removeMaterial_Click");
        Assert.Equal("", wall.Material);
        Assert.NotNull(doc.FindMaterial("White paint"));
    }

    [Fact]
    public void HighlightColor_PickedInColorPicker1_IsTheMaterials()
    {
        Select("Brick");
        OnNextDialog<_MEAdvanced>(a =>
        {
            // The picker's handler is queued inside the editor's handler before
            // highlightColor_Click. Picking 0, 128, 255 sets the highlight colour and
            // HighlightType 2.
            OnNextDialog<ColorPicker1>(p =>
            {
                Field<NumericUpDown>(p, "redEdit").Value = 0;
                Field<NumericUpDown>(p, "greenEdit").Value = 128;
                Field<NumericUpDown>(p, "blueEdit").Value = 255;
                Field<Button>(p, "OK").PerformClick();
            });
            Click(a, "highlightColor_Click");
            a.okButton.PerformClick();
        });
        Click(list, "materialEdit_Click");

        HostMaterial m = doc.FindMaterial("Brick");
        Assert.Equal(Color.FromArgb(0, 128, 255).ToArgb(), m.Highlight.ToArgb());
        Assert.Equal(2f, m.Get("HighlightType"));
    }
}
