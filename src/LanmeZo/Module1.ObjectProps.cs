/*
 * The plug-in's native half for object properties and decals, written in C#: it reads the render
 * flags of the host's selected objects into a CObjPropInfo record (or a CObjPropDlg) and writes a
 * flag the user changed back to them, lists an object's decals as a native CArDecal* array, and
 * adds, edits, places, reorders and removes decals. SetDecalFlag sets or clears a bit of a decal's flags
 * (1 double sided, 2 mirrored, 4 projects backward, 8 projects forward).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanmeZo;

internal unsafe partial class Module1
{
    internal const int ObjectFlagCount = 12;

    // The state of one flag in the record: the record keeps them in HostObjectFlags' bit order.
    internal static int* ObjPropState(CObjPropInfo* info, HostObjectFlags flag)
    {
        int i = 0;
        while ((1 << i) != (int)flag) i++;
        return (int*)info + i;
    }

    internal static int ReadObjectProps(HostDocument doc, CObjPropInfo* info)
    {
        List<HostObject> objects = doc.SelectedObjects();
        for (int i = 0; i < ObjectFlagCount; i++)
        {
            int on = objects.FindAll(o => ((int)o.Flags & (1 << i)) != 0).Count;
            ((int*)info)[i] = on == 0 ? 0 : on == objects.Count ? 1 : -1;
        }
        info->m_Tesselation = objects.Count > 0 ? objects[0].Tesselation : 1f;
        info->m_nObjects = objects.Count;
        return objects.Count;
    }

    // A flag the user changed in box of an object properties form: its state (1 or 0) goes to
    // *state and to the selected objects.
    internal static void SetFlag(HostDocument doc, CheckBox box, HostObjectFlags flag, int* state)
    {
        box.ThreeState = false;
        *state = box.Checked ? 1 : 0;
        foreach (HostObject o in doc.SelectedObjects())
            o.Flags = box.Checked ? o.Flags | flag : o.Flags & ~flag;
        doc.Notify(HostChange.Objects);
    }

    internal static void WriteTesselation(HostDocument doc, CObjPropInfo* info)
    {
        foreach (HostObject o in doc.SelectedObjects()) o.Tesselation = info->m_Tesselation;
        doc.Notify(HostChange.Objects);
    }

    // CObjPropDlg: whether one object is selected (1), several (2) or none (0), and the states of
    // the flags its form shows (2 for mixed).
    internal static void ReadObjPropDlg(CObjPropDlg* dlg)
    {
        CObjPropInfo info = default(CObjPropInfo);
        int n = ReadObjectProps(HostOf(dlg), &info);
        dlg->m_bOnObject = n > 1 ? 2 : n;
        dlg->m_nThinState = DlgState(info.m_nThin);
        dlg->m_nDaylightPortalState = DlgState(info.m_nDaylightPortal);
        dlg->m_nCausticsState = DlgState(info.m_nCaustics);
        dlg->m_nAlphaState = DlgState(info.m_nAlpha);
        dlg->m_nFacetedState = DlgState(info.m_nFaceted);
    }

    static int DlgState(int state)
    {
        return state < 0 ? 2 : state;
    }

    // The object whose decals are shown: the only selected one.
    internal static HostObject DecalObject(HostDocument doc)
    {
        List<HostObject> objects = doc.SelectedObjects();
        return objects.Count == 1 ? objects[0] : null;
    }

    // The object's decals as a native array (freed with free), replacing the old array, and their
    // names in a form's decal list.
    internal static CArDecal** GetDecalList(ListView names, HostObject obj, CArDecal** old, out int count)
    {
        if (old != null) free(old);
        count = obj == null ? 0 : obj.Decals.Count;
        CArDecal** list = (CArDecal**)calloc((uint)Math.Max(1, count), (uint)sizeof(CArDecal*));
        names.Items.Clear();
        for (int i = 0; i < count; i++)
        {
            list[i] = obj.Decals[i].Native;
            names.Items.Add(obj.Decals[i].Name);
        }
        return list;
    }

    internal static HostDecal DecalOf(CArDecal* p)
    {
        return NativeObject.Get<HostDecal>(p);
    }

    // The decal menu of the object properties forms; each command works on the only selected
    // object and the decal selected in the form's list, and does nothing where there is none.

    // A new decal, planar (mode 0) or cylindrical (mode 1), of an image that pick asks for (shown
    // the last one, path), placed by the user; its index, or -1.
    internal static int AddDecal(HostDocument doc, Func<string, string> pick, ref string path, int mode)
    {
        HostObject obj = DecalObject(doc);
        string file = obj == null ? null : pick(path);
        if (file == null) return -1;
        path = file;
        HostDecal decal = new HostDecal(System.IO.Path.GetFileNameWithoutExtension(file));
        decal.File = file;
        decal.Mode = mode;
        obj.Decals.Add(decal);
        PlaceDecal(obj, decal);
        doc.Notify(HostChange.Objects, obj);
        return obj.Decals.Count - 1;
    }

    internal static HostDecal SelectedDecal(HostDocument doc, ListView list)
    {
        return list.SelectedIndices.Count == 0 ? null : DecalObject(doc).Decals[list.SelectedIndices[0]];
    }

    // The decal's properties dialog; what OK keeps is told to the host.
    internal static void EditDecal(HostDocument doc, ListView list, CCPServices* host)
    {
        HostDecal decal = SelectedDecal(doc, list);
        if (decal == null) return;
        using (DecalPropForm form = new DecalPropForm())
        {
            form.m_pDecal = decal.Native;
            form.m_pHost = host;
            form.SetControls();
            if (form.ShowDialog(list) == DialogResult.OK)
                doc.Notify(HostChange.Objects, DecalObject(doc));
        }
    }

    internal static void PlaceDecal(HostDocument doc, ListView list)
    {
        HostDecal decal = SelectedDecal(doc, list);
        if (decal == null) return;
        PlaceDecal(DecalObject(doc), decal);
        doc.Notify(HostChange.Objects, DecalObject(doc));
    }

    // The host's placement prompt: the decal goes to the middle of the object's footprint.
    internal static void PlaceDecal(HostObject obj, HostDecal decal)
    {
        decal.Origin = new PointF(obj.Bounds.X + obj.Bounds.Width / 2, obj.Bounds.Y + obj.Bounds.Height / 2);
        decal.Placed = true;
    }

    // Moves the decal delta places up (-1) or down (1); its new index, or -1.
    internal static int MoveDecal(HostDocument doc, ListView list, int delta)
    {
        if (list.SelectedIndices.Count == 0) return -1;
        int index = list.SelectedIndices[0];
        HostObject obj = DecalObject(doc);
        HostDecal decal = obj.Decals[index];
        obj.Decals.RemoveAt(index);
        obj.Decals.Insert(index + delta, decal);
        doc.Notify(HostChange.Objects, obj);
        return index + delta;
    }

    // Whether there was a decal to remove.
    internal static bool RemoveDecal(HostDocument doc, ListView list)
    {
        if (list.SelectedIndices.Count == 0) return false;
        DecalObject(doc).Decals.RemoveAt(list.SelectedIndices[0]);
        doc.Notify(HostChange.Objects, DecalObject(doc));
        return true;
    }

    internal static void SetDecalFlag(CArDecal* pDecal, int bit, int on)
    {
        HostDecal decal = DecalOf(pDecal);
        decal.Flags = on != 0 ? decal.Flags | bit : decal.Flags & ~bit;
    }
}
