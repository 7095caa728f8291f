/*
 * The plug-in's native half for object properties and decals, written in C#: it reads the render
 * flags of the host's selected objects into a CObjPropInfo record (or a CObjPropDlg) and writes a
 * flag the user changed back to them, lists an object's decals as a native CArDecal* array, and
 * adds, places, reorders and removes decals. cgo sets or clears a bit of a decal's flags
 * (1 double sided, 2 mirrored, 4 projects backward, 8 projects forward).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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

    // Writes the record's state of the flag (on unless 0) to the selected objects.
    internal static void WriteObjectFlag(HostDocument doc, CObjPropInfo* info, HostObjectFlags flag)
    {
        bool on = *ObjPropState(info, flag) != 0;
        foreach (HostObject o in doc.SelectedObjects())
            o.Flags = on ? o.Flags | flag : o.Flags & ~flag;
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

    internal static void WriteObjPropDlg(CObjPropDlg* dlg, HostObjectFlags flag, int state)
    {
        CObjPropInfo info = default(CObjPropInfo);
        *ObjPropState(&info, flag) = state;
        WriteObjectFlag(HostOf(dlg), &info, flag);
    }

    // The object whose decals are shown: the only selected one.
    internal static HostObject DecalObject(HostDocument doc)
    {
        List<HostObject> objects = doc.SelectedObjects();
        return objects.Count == 1 ? objects[0] : null;
    }

    // The object's decals as a native array (freed with free), replacing the old array.
    internal static CArDecal** GetDecalList(HostObject obj, CArDecal** old, out int count)
    {
        if (old != null) free(old);
        count = obj == null ? 0 : obj.Decals.Count;
        CArDecal** list = (CArDecal**)calloc((uint)Math.Max(1, count), (uint)sizeof(CArDecal*));
        for (int i = 0; i < count; i++) list[i] = obj.Decals[i].Native;
        return list;
    }

    internal static HostDecal DecalOf(CArDecal* p)
    {
        return NativeObject.Get<HostDecal>(p);
    }

    // A new decal of the image, planar (mode 0) or cylindrical (mode 1), placed by the user.
    internal static HostDecal NewDecal(HostDocument doc, HostObject obj, string file, int mode)
    {
        HostDecal decal = new HostDecal(System.IO.Path.GetFileNameWithoutExtension(file));
        decal.File = file;
        decal.Mode = mode;
        obj.Decals.Add(decal);
        PlaceDecal(obj, decal);
        doc.Notify(HostChange.Objects, obj);
        return decal;
    }

    // The host's placement prompt: the decal goes to the middle of the object's footprint.
    internal static void PlaceDecal(HostObject obj, HostDecal decal)
    {
        decal.Origin = new PointF(obj.Bounds.X + obj.Bounds.Width / 2, obj.Bounds.Y + obj.Bounds.Height / 2);
        decal.Placed = true;
    }

    internal static void MoveDecal(HostDocument doc, HostObject obj, int index, int to)
    {
        HostDecal decal = obj.Decals[index];
        obj.Decals.RemoveAt(index);
        obj.Decals.Insert(to, decal);
        doc.Notify(HostChange.Objects, obj);
    }

    internal static void RemoveDecal(HostDocument doc, HostObject obj, int index)
    {
        obj.Decals.RemoveAt(index);
        doc.Notify(HostChange.Objects, obj);
    }

    internal static void cgo(CArDecal* pDecal, int bit, int on)
    {
        HostDecal decal = DecalOf(pDecal);
        decal.Flags = on != 0 ? decal.Flags | bit : decal.Flags & ~bit;
    }
}
