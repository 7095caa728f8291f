/*
 * Host stand-in program (outside code, not the plug-in's): the CAD host in its plainest form. It
 * makes a document, sets the localizer, loads the plug-in and docks its control panel beside a
 * viewport that shows the renderer's image of the current view. Its menu selects objects, runs the
 * commands the plug-in registered and opens the plug-in's other docked dialogs in their own windows.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;

static unsafe class HostProgram
{
    [STAThread]
    static void Main(string[] args)
    {
        WinFormsLocalizer.m_pLocalizer = new valbeLiaLocalizer();
        HostDocument doc = Sample();
        HostDocument.Current = doc;
        PlugInEntry.Load();
        Application.Run(MakeFrame(doc));
    }

    // The host window as a native CWnd that the plug-in can make its dialogs in.
    static CWnd* Window(Control control)
    {
        // MFC builds a CWnd with its constructor, which sets up its table of virtual functions.
        // Here no constructor runs: the plug-in gets a zero-filled block of CWnd's size, tied to
        // the WinForms control by HostWindows.Attach.
        CWnd* wnd = (CWnd*)Marshal.AllocHGlobal(sizeof(CWnd));
        for (int i = 0; i < sizeof(CWnd); i++) ((byte*)wnd)[i] = 0;
        HostWindows.Attach(wnd, control);
        return wnd;
    }

    static Form MakeFrame(HostDocument doc)
    {
        Form frame = new Form { Text = "LanmeZo host - " + doc.Name, ClientSize = new Size(1180, 760) };
        PictureBox viewport = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };
        Panel dock = new Panel { Dock = DockStyle.Right, Width = 400 };
        MenuStrip menu = new MenuStrip();
        ToolStripMenuItem commands = new ToolStripMenuItem("Commands");
        commands.DropDownItems.Add("Ray trace", null, (s, e) => doc.Run("RAYTRACE"));
        commands.DropDownItems.Add("Edit material", null, (s, e) => doc.Run("EDITMATERIAL", doc.FindMaterial(doc.CurrentMaterial) ?? doc.Materials[0]));
        commands.DropDownItems.Add("Edit plants", null, (s, e) => doc.Run("EDITPLANTS"));
        commands.DropDownItems.Add("Hybrid renderer", null, (s, e) => doc.Run("HYBRIDPROPS"));
        commands.DropDownItems.Add("Licence", null, (s, e) => doc.Run("LICENSE"));
        ToolStripMenuItem panes = new ToolStripMenuItem("Panes");
        foreach (string name in PlugInEntry.Panes)
        {
            string pane = name;
            panes.DropDownItems.Add(pane, null, (s, e) =>
            {
                // The pane makes its own window, at the pane's size.
                Control form = PlugInEntry.OpenPane(pane, doc, null);
                Form window = form.FindForm();
                window.Text = pane;
                window.Owner = frame;
                window.FormClosing += (s2, e2) => PlugInEntry.ClosePane(form);
                window.Show();
            });
        }
        // The user's selection: each object of the document, checked while it is selected.
        ToolStripMenuItem select = new ToolStripMenuItem("Select");
        EventHandler listObjects = (s, e) =>
        {
            select.DropDownItems.Clear();
            foreach (HostObject o in doc.Objects)
                select.DropDownItems.Add(new ToolStripMenuItem(o.Name, null, (s2, e2) => doc.Select(o, x => x == o ? !x.Selected : x.Selected)) { Checked = o.Selected });
        };
        listObjects(null, EventArgs.Empty);
        select.DropDownOpening += listObjects;
        menu.Items.Add(select);
        menu.Items.Add(commands);
        menu.Items.Add(panes);
        frame.Controls.Add(viewport);
        frame.Controls.Add(dock);
        frame.Controls.Add(menu);
        frame.MainMenuStrip = menu;
        frame.Load += (s, e) =>
        {
            PlugInEntry.OpenControlPanel(doc, Window(dock));
            viewport.Image = HostRenderer.Render(doc, doc.GetCurrentView(), doc.ViewportSize.Width, doc.ViewportSize.Height, 4);
        };
        doc.Changed += (what, item) =>
        {
            if (what != HostChange.Status && what != HostChange.Busy)
                viewport.Image = HostRenderer.Render(doc, doc.GetCurrentView(), doc.ViewportSize.Width, doc.ViewportSize.Height, 4);
        };
        return frame;
    }

    // The document the host opens: a small house with its garden.
    static HostDocument Sample()
    {
        HostDocument doc = new HostDocument("House.dwg");
        doc.AddMaterial("Brick", "Advanced", Color.FromArgb(170, 74, 50));
        doc.AddMaterial("Brushed steel", "Metal", Color.FromArgb(180, 184, 190));
        doc.AddMaterial("Oak floor", "TextureSet", Color.FromArgb(176, 128, 80));
        doc.AddMaterial("White paint", "SolidColor", Color.FromArgb(240, 240, 236));
        doc.AddMaterial("Roof tiles", "Advanced", Color.FromArgb(120, 60, 50));
        doc.CurrentMaterial = "Brick";
        doc.Layers.Add(new HostLayer("0", ""));
        doc.Layers.Add(new HostLayer("Walls", "Brick"));
        doc.Layers.Add(new HostLayer("Floor", "Oak floor"));
        doc.Layers.Add(new HostLayer("Roof", "Roof tiles"));
        doc.Layers.Add(new HostLayer("Furniture", "Brushed steel"));
        doc.Layers.Add(new HostLayer("Landscape", ""));
        doc.AddLight("Porch lamp", "Point", Color.FromArgb(255, 220, 170)).Position = new PointF(2f, -1f);
        doc.AddLight("Garden spot", "Spot", Color.White).Position = new PointF(-4f, 6f);
        doc.AddLight("Window", "Rectangular", Color.FromArgb(220, 235, 255)).Position = new PointF(0f, 4f);
        doc.Views.Add(new HostView("Front") { Eye = new[] { 3f, -14f, 3f }, Target = new[] { 3f, 2f, 1.5f } });
        doc.Views.Add(new HostView("Garden") { Eye = new[] { 14f, 12f, 4f }, Target = new[] { 2f, 2f, 1f } });
        doc.CurrentView = "Front";
        HostObject house = new HostObject("House", "Walls") { Bounds = new RectangleF(0f, 0f, 6f, 5f), Height = 3f };
        house.Decals.Add(new HostDecal("House number") { File = "number.png" });
        doc.Objects.Add(house);
        doc.Objects.Add(new HostObject("Roof", "Roof") { Bounds = new RectangleF(-0.3f, -0.3f, 6.6f, 5.6f), Height = 3.4f });
        doc.Objects.Add(new HostObject("Terrace", "Floor") { Bounds = new RectangleF(-3f, -3f, 12f, 3f), Height = 0.15f });
        doc.Objects.Add(new HostObject("Bench", "Furniture") { Bounds = new RectangleF(7f, -2f, 1.5f, 0.5f), Height = 0.45f });
        HostObject tree = new HostObject("Tree", "Landscape") { Bounds = new RectangleF(-4f, 3f, 0.4f, 0.4f), Height = 1.5f };
        tree.Plants.Add(new HostPlant("Maple") { Height = 5f, Seed = 7 });
        doc.Objects.Add(tree);
        doc.LightingPresets.Add("Daylight");
        doc.LightingPresets.Add("Evening");
        doc.LightingPresets.Add("Night");
        doc.Schemes["Daylight"] = "Sun.On=1\nSun.Time=2024-06-21T12:00:00\n";
        doc.Schemes["Evening"] = "Sun.On=1\nSun.Time=2024-06-21T18:00:00\n";
        doc.Schemes["Night"] = "Sun.On=0\nLighting.ArtificialLights=1\n";
        doc.GroundPlane = true;
        return doc;
    }
}
