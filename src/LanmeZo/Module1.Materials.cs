/*
 * The plug-in's native half for the materials, written in C#: the material calls the editors make
 * (values, colours, the pattern-node tree, texture maps), the material preview's thumbnail, the
 * colour pickers' native state (ColorPickerNative) and the colour-picker dialog (CColorPickerDlg,
 * which hosts LanmeZo.ColorPicker), the launchers of the plastic and textured editors, and what the
 * material list asks of the host: new, open, save, edit, copy, reload, remove and attach materials,
 * mapping, layer materials and layer schemes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;
using Microsoft.VisualC.MFC;

internal unsafe partial class Module1
{
    internal static HostMaterial Mat(CArMaterial* p)
    {
        return NativeObject.Get<HostMaterial>(p);
    }

    internal static float MaterialGetFloat(CArMaterial* p, string key, float def = 0f)
    {
        return Mat(p).Get(key, def);
    }

    internal static void MaterialSetFloat(CArMaterial* p, string key, float value)
    {
        Mat(p).Set(key, value);
    }

    internal static string MaterialGetName(CArMaterial* p) { return Mat(p).Name; }
    internal static void MaterialSetName(CArMaterial* p, string name) { Mat(p).Name = name ?? ""; }

    internal static void MaterialGetColor(CArMaterial* p, float* pCol) { ColorToFloats(Mat(p).Color, pCol); }
    internal static void MaterialSetColor(CArMaterial* p, float* pCol) { Mat(p).Color = ColorOf(pCol); }
    internal static void MaterialGetHighlight(CArMaterial* p, float* pCol) { ColorToFloats(Mat(p).Highlight, pCol); }
    internal static void MaterialSetHighlight(CArMaterial* p, float* pCol) { Mat(p).Highlight = ColorOf(pCol); }

    internal static void ColorToFloats(Color c, float* pCol)
    {
        pCol[0] = c.R / 255f; pCol[1] = c.G / 255f; pCol[2] = c.B / 255f;
    }

    // The pattern-node tree: the type of a node (-1 for a surface), a new node of a type made of
    // two copies of the surface, a node made to match its sibling (index: the node's own place),
    // and a node taken out (its first material takes its place).
    internal static int MaterialNodeGetType(CArMaterial* p) { return Mat(p).NodeType; }

    internal static void MaterialNodeCreate(CArMaterial* p, int type, int flags)
    {
        HostMaterial m = Mat(p);
        if (m.NodeType < 0)
        {
            HostMaterial a = m.Clone(), b = m.Clone();
            a.Parent = b.Parent = m;
            a.Name = "A";
            b.Name = "B";
            b.Color = Color.FromArgb(m.Color.R / 2, m.Color.G / 2, m.Color.B / 2);
            m.Maps.Clear();
            m.Children.Add(a);
            m.Children.Add(b);
        }
        m.NodeType = type;
        m.Set("Proportion", m.Get("Proportion", 0.5f));
        m.Set("ScaleX", m.Get("ScaleX", 0.25f));
    }

    internal static void MaterialNodeMatchSibling(CArMaterial* p, int index)
    {
        HostMaterial m = Mat(p), parent = m.Parent;
        if (parent == null || parent.Children.Count < 2) return;
        string name = m.Name;
        m.CopyFrom(parent.Children[1 - index]);
        m.Name = name;
        m.Parent = parent;
    }

    internal static void MaterialNodeRemove(CArMaterial* p)
    {
        HostMaterial m = Mat(p);
        if (m.NodeType < 0 || m.Children.Count == 0) return;
        HostMaterial first = m.Children[0];
        string name = m.Name;
        HostMaterial parent = m.Parent;
        m.CopyFrom(first);
        m.Name = name;
        m.Parent = parent;
    }

    internal static int MaterialNodeCount(CArMaterial* p) { return Mat(p).Children.Count; }
    internal static CArMaterial* MaterialNodeChild(CArMaterial* p, int i) { return Mat(p).Children[i].Native; }
    internal static CArMaterial* MaterialNodeParent(CArMaterial* p) { HostMaterial m = Mat(p).Parent; return m == null ? null : m.Native; }

    internal static int MaterialNodeLoad(CArMaterial* p, string path)
    {
        HostMaterial m = Mat(p), parent = m.Parent, loaded = HostMaterial.Load(path);
        if (loaded == null) return 0;
        string name = m.Name;
        m.CopyFrom(loaded);
        loaded.Free();
        m.Parent = parent;
        if (parent != null) m.Name = name;
        return 1;
    }

    internal static void MaterialNodeSave(CArMaterial* p, string path)
    {
        HostMaterial m = Mat(p);
        string file = m.Root.File;
        m.Save(path);
        if (m.Parent != null) m.Root.File = file;
    }

    // Texture maps.
    internal static int MaterialMapCount(CArMaterial* p) { return Mat(p).Maps.Count; }
    internal static HostMaterialMap MaterialMap(CArMaterial* p, int i) { return Mat(p).Maps[i]; }

    internal static HostMaterialMap MaterialAddMap(CArMaterial* p, string file, int role)
    {
        HostMaterialMap map = new HostMaterialMap(file, role);
        Mat(p).Maps.Add(map);
        return map;
    }

    internal static void MaterialRemoveMap(CArMaterial* p, int i) { Mat(p).Maps.RemoveAt(i); }

    internal static void MaterialSwapMaps(CArMaterial* p, int i, int j)
    {
        HostMaterial m = Mat(p);
        HostMaterialMap t = m.Maps[i];
        m.Maps[i] = m.Maps[j];
        m.Maps[j] = t;
    }

    internal static HostBump MaterialBump(CArMaterial* p, int i) { return Mat(p).Bumps[i]; }
    internal static string MaterialGetBlendImage(CArMaterial* p) { return Mat(p).BlendImage; }
    internal static void MaterialSetBlendImage(CArMaterial* p, string file) { Mat(p).BlendImage = file ?? ""; }
    internal static string MaterialGetKind(CArMaterial* p) { return Mat(p).Root.Kind; }

    internal static void MaterialSetKind(CArMaterial* p, string kind)
    {
        HostMaterial m = Mat(p).Root;
        if (m.Kind != kind) m.ApplyKind(kind);
    }

    // The preview's image of its material as PNG bytes in native memory (free with delete).
    internal static void* MaterialPreviewThumbnail(CMaterialPreview* p, int* pLength)
    {
        HostMaterialPreview preview = HostMaterialPreview.From(p);
        *pLength = 0;
        if (preview == null || preview.Material == null) return null;
        byte[] png = HostMaterialPreview.Thumbnail(preview.Material, preview.Geometry, 100);
        void* data = @new((uint)png.Length);
        Marshal.Copy(png, 0, (IntPtr)data, png.Length);
        *pLength = png.Length;
        return data;
    }

    // The material's thumbnail for the material list: the one its editor left, else the renderer's.
    internal static Image MaterialThumbnail(CArMaterial* p)
    {
        HostMaterial m = Mat(p);
        if (m == null) return null;
        byte[] data = m.Thumbnail ?? HostMaterialPreview.Thumbnail(m, (int)m.Get("PreviewGeometry"), 50);
        using (MemoryStream ms = new MemoryStream(data))
        using (Image img = Image.FromStream(ms))
            return new Bitmap(img);
    }

    // A colour picker's colour c (ColorPickerNative, or CColorPickerDlg from m_Red on): RGB (0..1),
    // then hue (0..360), saturation and value (0..1). A component set (0..2 RGB, 3..5 HSV) brings
    // the other model in step.
    internal static void ColorPickerEdit(float* c, int index, float value)
    {
        c[index] = value;
        if (index < 3) RGBToHSV(c, c + 3); else HSVToRGB(c + 3, c);
    }

    // A bar of a colour picker (type and index as ColorBar.MouseIn takes them) in place of its
    // placeholder button: it paints from the colour and hands presses and drags to the picker.
    internal static MitaLia.ColorBar ColorPickerBar(Control holder, int type, int index, MitaLia.CColorPickerNative* p, MouseEventHandler mouse)
    {
        return ColorPickerPart(new MitaLia.ColorBar { m_Type = type, m_Index = index, m_pNative = p }, holder, type, index, (float*)p, mouse);
    }

    internal static LanmeZo.ColorBar ColorPickerBar(Control holder, int type, int index, CColorPickerDlg* dlg, MouseEventHandler mouse)
    {
        return ColorPickerPart(new LanmeZo.ColorBar { m_Type = type, m_Index = index, m_pDlg = dlg }, holder, type, index, dlg->m_Red, mouse);
    }

    // A bar or (with no mouse handler) a colour swatch in place of its placeholder button.
    internal static T ColorPickerPart<T>(T part, Control holder, int type = 0, int index = 0, float* c = null, MouseEventHandler mouse = null) where T : ButtonBase
    {
        part.Bounds = holder.Bounds;
        part.TabStop = false;
        part.FlatStyle = FlatStyle.Flat;
        part.FlatAppearance.BorderSize = 0;
        holder.Parent.Controls.Add(part);
        part.BringToFront();
        if (mouse == null) return part;
        part.Paint += (s, e) => PaintColorBar(e.Graphics, part.ClientRectangle, type, index, c, c + 3);
        part.MouseDown += mouse;
        part.MouseMove += mouse;
        return part;
    }

    internal static void RGBToHSV(float* rgb, float* hsv)
    {
        float r = rgb[0], g = rgb[1], b = rgb[2];
        float max = Math.Max(r, Math.Max(g, b)), d = max - Math.Min(r, Math.Min(g, b));
        float h = 0f;
        if (d > 0f)
        {
            if (max == r) h = 60f * ((g - b) / d);
            else if (max == g) h = 60f * ((b - r) / d + 2f);
            else h = 60f * ((r - g) / d + 4f);
            if (h < 0f) h += 360f;
        }
        hsv[0] = Math.Min(h, 359.9999f);
        hsv[1] = max > 0f ? d / max : 0f;
        hsv[2] = max;
    }

    internal static void HSVToRGB(float* hsv, float* rgb)
    {
        float h = hsv[0] / 60f, s = hsv[1], v = hsv[2];
        int i = (int)Math.Floor(h) % 6;
        float f = h - (float)Math.Floor(h), p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
        float* k = stackalloc float[] { v, q, p, p, t, v, t, v, v, q, p, p, p, p, t, v, v, q };
        for (int j = 0; j < 3; j++) rgb[j] = k[j * 6 + i];
    }

    // Draws a colour bar of size r for the colour rgb/hsv: each pixel shows the colour that a
    // click there would pick (see ColorBar.MouseIn), and a line marks the current position.
    internal static void PaintColorBar(Graphics g, Rectangle r, int type, int index, float* rgb, float* hsv)
    {
        int w = Math.Max(1, r.Width), h = Math.Max(1, r.Height);
        using (Bitmap bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppRgb))
        {
            System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
            float* c = stackalloc float[3];
            float* k = stackalloc float[3];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    float fx = w > 1 ? (float)x / (w - 1) : 0f, fy = h > 1 ? (float)(h - 1 - y) / (h - 1) : 0f;
                    for (int i = 0; i < 3; i++) { c[i] = rgb[i]; k[i] = hsv[i]; }
                    if (type == 0) c[index] = fx;
                    else
                    {
                        if (type == 1) k[index] = index == 0 ? fx * 359.9999f : fx;
                        else if (type == 2) { k[0] = fy * 359.9999f; k[1] = 1f; k[2] = 1f; }
                        else { k[1] = fx; k[2] = fy; }
                        HSVToRGB(k, c);
                    }
                    ((int*)((byte*)data.Scan0 + y * data.Stride))[x] = ColorOf(c).ToArgb();
                }
            bmp.UnlockBits(data);
            g.DrawImageUnscaled(bmp, r.Location);
        }
        using (Pen pen = new Pen(hsv[2] > 0.5f ? Color.Black : Color.White))
        {
            float fh = hsv[0] / 359.9999f;
            int x = r.Left + (int)((type == 0 ? rgb[index] : type == 1 ? (index == 0 ? fh : hsv[index]) : hsv[1]) * (w - 1) + 0.5f);
            int y = r.Top + (h - 1) - (int)((type == 2 ? fh : hsv[2]) * (h - 1) + 0.5f);
            if (type < 2) g.DrawLine(pen, x, r.Top, x, r.Bottom - 1);
            else if (type == 2) g.DrawLine(pen, r.Left, y, r.Right - 1, y);
            else g.DrawEllipse(pen, x - 3, y - 3, 6, 6);
        }
    }

    // CColorPickerDlg::DoModal: the dialog window with LanmeZo.ColorPicker in it, started on the
    // colour pCol; on OK the colour picked is written back to pCol. Returns 1 for OK, else 0.
    internal static int PickColor(float* pCol, CWnd* pParent)
    {
        CColorPickerDlg* dlg = (CColorPickerDlg*)calloc(1u, (uint)sizeof(CColorPickerDlg));
        CWinFormsControlOfColorPicker* ctrl = (CWinFormsControlOfColorPicker*)calloc(1u, (uint)sizeof(CWinFormsControlOfColorPicker));
        try
        {
            ConstructColorPickerDlgWithParent(dlg, (nint)pParent);
            CreateDialogFromId((CDialog*)dlg, 0u, pParent);
            ArWinFormDlgOnInitDialog((CArWinFormDlg*)dlg);
            for (int i = 0; i < 3; i++) ColorPickerEdit(dlg->m_Red, i, dlg->m_Original[i] = Math.Max(0f, Math.Min(1f, pCol[i])));
            Form window = (Form)HostWindows.FromWnd((CWnd*)dlg);
            tagRECT rect = new tagRECT { left = 0, top = 0, right = 0xf7, bottom = 0x1c3 };
            CreateManagedControl(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, &rect, (CWnd*)dlg, 1);
            ColorPicker picker = GetHostedColorPicker(ctrl);
            SetColorPicker((GcrootOfColorPicker*)((nint)dlg + 120), picker);
            picker.SetDialog(dlg);
            window.ClientSize = picker.Size = picker.PreferredSize;
            window.Text = "Color";
            window.StartPosition = FormStartPosition.CenterScreen;
            window.ShowDialog(HostWindows.FromWnd(pParent));
            int ok = HostWindows.DialogResultOf((CDialog*)dlg) == 1 ? 1 : 0;
            if (ok != 0) for (int i = 0; i < 3; i++) pCol[i] = dlg->m_Red[i];
            return ok;
        }
        finally
        {
            HostWindows.FreeSite((CWnd*)ctrl);
            ReleaseColorPickerDlgControl((CColorPickerDlgControl*)((nint)dlg + 120));
            HostWindows.DestroyDialog((CDialog*)dlg);
            free(ctrl);
            free(dlg);
        }
    }

    // The editors by material kind, on the material; an editor's Advanced button (999) opens the
    // advanced editor on it.
    internal static int LaunchMaterialEditor(HostMaterial m, float toMeters)
    {
        int result;
        switch (m.Kind)
        {
            case "Metal": result = gEditMetalMaterial(m.Native, toMeters); break;
            case "SolidColor": result = gEditSolidColorMaterial(m.Native, toMeters); break;
            case "Plastic": result = gEditPlasticMaterial(m.Native, toMeters); break;
            case "Textured": result = gEditTexturedMaterial(m.Native, toMeters); break;
            case "TextureSet": result = gEditTextureSetMaterial(m.Native, toMeters); break;
            default: result = gLaunchMaterialEditor(m.Native, toMeters); break;
        }
        if (result == 999) result = gLaunchMaterialEditor(m.Native, toMeters);
        return result;
    }

    internal static int gEditPlasticMaterial(CArMaterial* pMat, float toMeters)
    {
        using (_MEPlastic dlg = new _MEPlastic())
        {
            dlg.m_pMaterial = pMat;
            dlg.m_ToMeters = toMeters;
            DialogResult r = dlg.ShowDialog();
            if (r != DialogResult.OK) return r == DialogResult.Ignore ? 999 : 0;
            if (dlg.m_pPreview.m_pThumbnail != null) MaterialSetData(pMat, dlg.m_pPreview.m_pThumbnail, dlg.m_pPreview.m_ThumbnailLength);
            return 1;
        }
    }

    internal static int gEditTexturedMaterial(CArMaterial* pMat, float toMeters)
    {
        using (_METextured dlg = new _METextured())
        {
            dlg.m_pMaterial = pMat;
            dlg.m_ToMeters = toMeters;
            DialogResult r = dlg.ShowDialog();
            if (r != DialogResult.OK) return r == DialogResult.Ignore ? 999 : 0;
            if (dlg.m_pPreview.m_pThumbnail != null) MaterialSetData(pMat, dlg.m_pPreview.m_pThumbnail, dlg.m_pPreview.m_ThumbnailLength);
            return 1;
        }
    }

    // What the material list asks of the host.
    static HostMaterial DocMaterial(CCPServices* pHost, string name)
    {
        HostDocument doc = HostDocument.FromServices(pHost);
        return doc == null || name == null ? null : doc.FindMaterial(name);
    }

    // Edits a copy of the material; OK makes the copy the document's material.
    internal static int MaterialEdit(CCPServices* pHost, string name)
    {
        HostDocument doc = HostDocument.FromServices(pHost);
        HostMaterial m = DocMaterial(pHost, name);
        if (m == null) return 0;
        doc.CurrentMaterial = m.Name;
        return doc.EditMaterial(m, c => LaunchMaterialEditor(c, doc.UnitsToMeters));
    }

    // A new material of a kind (or a copy of one): its editor opens, and OK adds it.
    internal static int MaterialNew(CCPServices* pHost, string kind, string copyOf)
    {
        HostDocument doc = HostDocument.FromServices(pHost);
        HostMaterial from = copyOf == null ? null : doc.FindMaterial(copyOf), m;
        if (from != null)
        {
            m = from.Clone();
            m.Name = doc.NewMaterialName(from.Name);
            m.Thumbnail = null;
            m.File = "";
        }
        else
        {
            m = new HostMaterial(doc.NewMaterialName(kind), kind, Color.FromArgb(200, 200, 200));
            m.ApplyKind(kind);
        }
        if (LaunchMaterialEditor(m, doc.UnitsToMeters) != 1)
        {
            m.Free();
            return 0;
        }
        m.Name = doc.NewMaterialName(m.Name.Length == 0 ? kind : m.Name);
        doc.Materials.Add(m);
        doc.CurrentMaterial = m.Name;
        doc.Notify(HostChange.Materials, m);
        return 1;
    }

    internal static int MaterialOpen(CCPServices* pHost, string path)
    {
        HostDocument doc = HostDocument.FromServices(pHost);
        HostMaterial m = HostMaterial.Load(path);
        if (m == null) return 0;
        m.Name = doc.NewMaterialName(m.Name.Length == 0 ? Path.GetFileNameWithoutExtension(path) : m.Name);
        doc.Materials.Add(m);
        doc.CurrentMaterial = m.Name;
        doc.Notify(HostChange.Materials, m);
        return 1;
    }

    internal static int MaterialSave(CCPServices* pHost, string name, string path)
    {
        HostMaterial m = DocMaterial(pHost, name);
        if (m == null) return 0;
        m.Save(path);
        return 1;
    }

    // Reads the material again from the file it came from.
    internal static int MaterialReload(CCPServices* pHost, string name)
    {
        HostDocument doc = HostDocument.FromServices(pHost);
        HostMaterial m = DocMaterial(pHost, name);
        if (m == null || m.File.Length == 0 || !File.Exists(m.File)) return 0;
        HostMaterial loaded = HostMaterial.Load(m.File);
        if (loaded == null) return 0;
        loaded.Name = m.Name;
        m.CopyFrom(loaded);
        loaded.Free();
        doc.Notify(HostChange.Materials, m);
        return 1;
    }

    // Takes the material off the selected objects; it stays in the document.
    internal static int MaterialRemove(CCPServices* pHost, string name)
    {
        return DocMaterial(pHost, name) == null ? 0 : HostDocument.FromServices(pHost).DetachObjectMaterial(name);
    }

    // Attaches the material to the selected objects.
    internal static int MaterialAttach(CCPServices* pHost, string name)
    {
        return DocMaterial(pHost, name) == null ? 0 : HostDocument.FromServices(pHost).AttachObjectMaterial(name);
    }

    // The texture mapping of the selected objects: 1 object mapping, 2 simple (quick) mapping.
    internal static int MaterialMapping(CCPServices* pHost, int mapping)
    {
        HostDocument doc = HostDocument.FromServices(pHost);
        int n = 0;
        foreach (HostObject o in doc.Objects) if (o.Selected) { o.Mapping = mapping; n++; }
        if (n != 0) doc.Notify(HostChange.Objects);
        return n;
    }

    internal static int LayerAttachMaterial(CCPServices* pHost, string layer, string material)
    {
        HostDocument doc = HostDocument.FromServices(pHost);
        HostLayer l = doc.FindLayer(layer);
        if (l == null || (material.Length != 0 && doc.FindMaterial(material) == null)) return 0;
        doc.AttachLayerMaterial(l, material);
        return 1;
    }
}
