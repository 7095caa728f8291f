/*
 * The plug-in's native half, written in C#: what the host loads and calls. PlugInLoad registers
 * the plug-in's commands with the host (the modal editors and the licence check, through the
 * Module1 launchers). OpenControlPanel makes the control-panel dialog in a host window: the dialog
 * is constructed, its window created, and its OnInitDialog creates the ControlPanelForm through
 * the CWinFormsControl create function, keeps it in the dialog's gcroot and hands it the host
 * services and its CCPInput. OpenPane does the same for the plug-in's other docked dialogs (lights,
 * layers, material list, object properties, sun, presets, HDR, ambient, background, render
 * settings). Each change the host document reports is passed on to the open dialogs through their
 * Module1 callbacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;
using Microsoft.VisualC.MFC;

internal unsafe partial class Module1
{
    // An open dialog of the plug-in: the native dialog, the CWinFormsControl that created its form,
    // the document it shows and how it follows the document's changes.
    internal sealed class PlugInDialog
    {
        /// <summary>
        /// The dialog's native memory, from calloc. HostOf matches dialogs by this pointer, and
        /// ClosePane destroys and frees it last.
        /// </summary>
        public void* Dlg;
        /// <summary>
        /// The CWinFormsControl's own calloc'd memory, kept apart from the dialog so ClosePane can
        /// free its site and then the block.
        /// </summary>
        public CWnd* Ctrl;
        public HostDocument Doc;
        /// <summary>
        /// The hosted form. PlugInEntry.ClosePane finds the dialog by this reference, so it must be
        /// the object OpenPane returned.
        /// </summary>
        public Control Form;
        /// <summary>
        /// The handler added to Doc.Changed when the dialog opens. ClosePane removes this same
        /// delegate instance, so it must not be replaced after subscription.
        /// </summary>
        public Action<HostChange, object> OnChange;
        /// <summary>
        /// Set only by OpenControlPanel. For every pane it stays null, which is why ClosePane
        /// checks it before releasing.
        /// </summary>
        public CCPInput* Input;
        /// <summary>
        /// Written by NewDialog so that InitPane can create the dialog's window inside the host
        /// window passed to OpenPane.
        /// </summary>
        public CWnd* Parent;
    }

    /// <summary>
    /// Each dialog from its registration until ClosePane. Entries are added before the window is
    /// created, so HostOf resolves the right document from then on.
    /// </summary>
    internal static readonly List<PlugInDialog> OpenDialogs = new List<PlugInDialog>();

    // The document a plug-in dialog works on.
    internal static HostDocument HostOf(void* pDlg)
    {
        // Matches by native dialog pointer. A dialog not in the list, never registered or already
        // closed, falls back to HostDocument.Current.
        PlugInDialog d = OpenDialogs.Find(x => x.Dlg == pDlg);
        return d != null ? d.Doc : HostDocument.Current;
    }

    // What the host calls when it loads the plug-in.
    internal static void PlugInLoad()
    {
        // EDITMATERIAL expects a HostMaterial argument. Any other type throws InvalidCastException
        // at the cast, and a null argument fails at .Name.
        HostDocument.Commands["EDITMATERIAL"] = (doc, arg) => MaterialEdit(doc.Services, ((HostMaterial)arg).Name);
        // Works on the current selection. EditPlants returns 0 without opening the editor when the
        // selected objects carry no plants.
        HostDocument.Commands["EDITPLANTS"] = (doc, arg) => EditPlants(doc.SelectedObjects());
        HostDocument.Commands["RAYTRACE"] = (doc, arg) => RayTrace(doc);
        HostDocument.Commands["LICENSE"] = (doc, arg) => gLaunchNagForm(doc.Services);
        HostDocument.Commands["HYBRIDPROPS"] = (doc, arg) => gEditHybridProps(doc.Services);
    }

    // The colour picker for a form's colour: the form's colour callback (CDecalColorPickerCB,
    // CLightColorPickerCB; the form's GCHandle at +4) gives the colour to start from, and takes
    // the colour picked on OK.
    internal static int PickFormColor(Control form, CWnd* pParent)
    {
        // Only decal and light property forms have colour callbacks. Any other form returns 0
        // before anything is allocated.
        if (!(form is DecalPropForm || form is LightPropsForm)) return 0;
        // The three-float colour buffer: the Get callback fills it, PickColor edits it and the Set
        // callback reads it back. It lives only for this call.
        float* col = stackalloc float[3];
        // An 8-byte zeroed callback object. Only the slot at +4 is written, with the form's
        // GCHandle, which the native callback uses to reach the form.
        void* cb = calloc(1u, 8u);
        *(int*)((nint)cb + 4) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(form));
        // The finally block frees the handle and the block even when a callback or the picker
        // throws.
        try
        {
            if (form is DecalPropForm) GetDecalPickerColor((CDecalColorPickerCB*)cb, col);
            else GetLightPickerColor((CLightColorPickerCB*)cb, col);
            // Non-zero means the colour was accepted. Otherwise the Set callback is skipped and
            // the form keeps its colour.
            int ok = PickColor(col, pParent);
            if (ok != 0)
            {
                if (form is DecalPropForm) SetDecalPickerColor((CDecalColorPickerCB*)cb, col);
                else SetLightPickerColor((CLightColorPickerCB*)cb, col);
            }
            return ok;
        }
        finally
        {
            // The handle is rebuilt from the value stored in the block, which is the handle
            // allocated above. Freeing it releases the form from the handle.
            GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)cb + 4))).Free();
            free(cb);
        }
    }

    // The plant editor on the plants of the objects, in one native array.
    internal static int EditPlants(List<HostObject> objects)
    {
        // Plants of all objects are flattened in object order into one list. Three objects with 2,
        // 0 and 1 plants give n = 3.
        List<HostPlant> plants = new List<HostPlant>();
        foreach (HostObject o in objects) plants.AddRange(o.Plants);
        int n = plants.Count;
        // With no plants, nothing is allocated and the editor is not called.
        if (n == 0) return 0;
        // A zeroed array of n native plant pointers. It is freed right after gEditPlants returns,
        // so the editor may use it only during the call.
        CArPlant** pp = (CArPlant**)calloc((uint)n, (uint)sizeof(CArPlant*));
        for (int i = 0; i < n; i++) pp[i] = plants[i].Native;
        int result = gEditPlants(pp, n);
        free(pp);
        return result;
    }

    // The ray-trace window, from the host's real-time dialog.
    internal static int RayTrace(HostDocument doc)
    {
        // Zeroed CRTDlg memory that DoInit initialises before OnRayTrace runs the window.
        CRTDlg* dlg = (CRTDlg*)calloc(1u, (uint)sizeof(CRTDlg));
        DoInit(dlg);
        int result = OnRayTrace(dlg);
        // The form pointer at +116 is destroyed before the dialog, and the memory is freed only
        // after DestroyDialog no longer needs it.
        DestroyRTFormPtr((CRTFormPtr*)((nint)dlg + 116));
        HostWindows.DestroyDialog((CDialog*)dlg);
        free(dlg);
        return result;
    }

    // CControlPanelDlg::Create in the host window pParent, then its OnInitDialog.
    internal static ControlPanelForm OpenControlPanel(HostDocument doc, CWnd* pParent)
    {
        // Zeroed memory, then the constructor, then the window created in pParent from template id
        // 0.
        CControlPanelDlg* dlg = (CControlPanelDlg*)calloc(1u, (uint)sizeof(CControlPanelDlg));
        ConstructorCControlPanelDlg(dlg);
        CreateDialogFromId((CDialog*)dlg, 0u, pParent);
        // Registered before OnInitDialog, so HostOf finds this document while the dialog
        // initialises.
        PlugInDialog d = new PlugInDialog { Dlg = dlg, Doc = doc };
        OpenDialogs.Add(d);
        ArWinFormDlgOnInitDialog((CArWinFormDlg*)dlg);
        // Allocated separately and recorded in d.Ctrl so ClosePane can free its site and its
        // memory.
        CWinFormsControlOfControlPanelForm* ctrl = (CWinFormsControlOfControlPanelForm*)calloc(1u, (uint)sizeof(CWinFormsControlOfControlPanelForm));
        d.Ctrl = (CWnd*)ctrl;
        tagRECT rect;
        // The control covers the dialog's full client rectangle with child id 1000. The panes pass
        // a null rectangle and ids 1001 to 1009.
        WndGetClientRect((CWnd*)dlg, &rect);
        CreateManagedControl(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, &rect, (CWnd*)dlg, 1000);
        ControlPanelForm form = GetHostedControlPanelForm(ctrl);
        // The form is held twice: in the dialog's gcroot here and in a second gcroot allocated
        // inside the CCPInput just below.
        SetControlPanelForm((GcrootOfControlPanelForm*)((nint)dlg + 116), form);
        d.Form = form;
        // Plug-in-owned zeroed memory. ClosePane calls ReleaseCCPInput on it before freeing it.
        d.Input = (CCPInput*)calloc(1u, (uint)sizeof(CCPInput));
        SetControlPanelForm(AllocControlPanelForm((GcrootOfControlPanelForm*)((nint)d.Input + 4)), form);
        form.m_pHost = doc.Services;
        form.m_pInput = d.Input;
        Control window = HostWindows.FromWnd((CWnd*)dlg);
        // Every later resize of the host window lays the dialog out at the new client size. The
        // direct call after it sizes the dialog once at the start.
        window.Resize += (s, e) => OnControlPanelDlgSize(dlg, 0u, window.ClientSize.Width, window.ClientSize.Height);
        OnControlPanelDlgSize(dlg, 0u, window.ClientSize.Width, window.ClientSize.Height);
        // Reset and layer fill run before the subscription, so change notifications reach only a
        // fully built panel.
        ResetControlPanelDlg(dlg);
        UpdateControlPanelLayers(dlg);
        // Kept in d.OnChange so that ClosePane unsubscribes this exact delegate.
        d.OnChange = (what, item) => ControlPanelChanged(dlg, doc, what, item);
        doc.Changed += d.OnChange;
        return form;
    }

    /// <summary>
    /// Routes one document change to the narrowest control-panel update. Kinds not listed get a
    /// full reset, and Status is ignored here.
    /// </summary>
    static void ControlPanelChanged(CControlPanelDlg* dlg, HostDocument doc, HostChange what, object item)
    {
        switch (what)
        {
            case HostChange.Materials: UpdateControlPanelMaterials(dlg); break;
            case HostChange.Layers: UpdateControlPanelLayers(dlg); break;
            case HostChange.Objects: UpdateControlPanelObjectProperties(dlg); break;
            case HostChange.GroundPlane: UpdateControlPanelGroundPlane(dlg); break;
            case HostChange.Lights:
                // The item decides the case. A HostLight still in doc.Lights is added, an int is a
                // removed light's id, and anything else, including a light no longer in the
                // document, refreshes the whole list.
                if (item is HostLight light && doc.Lights.Contains(light)) AddControlPanelLight(dlg, light.Native, light.Id);
                else if (item is int id) RemoveControlPanelLight(dlg, id);
                else UpdateControlPanelLights(dlg);
                break;
            case HostChange.Selection:
                // One light syncs that light's row and an object refreshes the properties.
                // Anything else sets select-all, which is 1 when every light is selected and also
                // when there are no lights, since TrueForAll is true on an empty list.
                if (item is HostLight sel) SelectControlPanelLight(dlg, sel.Id, sel.Selected ? 1 : 0);
                else if (item is HostObject) UpdateControlPanelObjectProperties(dlg);
                else SelectAllControlPanelLights(dlg, doc.Lights.TrueForAll(l => l.Selected) ? 1 : 0);
                break;
            case HostChange.Presets:
                // A string item is a new lighting scheme's name and is added to the list. Any
                // other Presets change resets the panel.
                if (item is string name) fixed (char* p = name) AddControlPanelLightingScheme(dlg, p);
                else ResetControlPanelDlg(dlg);
                break;
            // The item must be a boxed bool, or the unboxing throws. True disables the navigation
            // forms and false enables them.
            case HostChange.Busy: EnableControlPanelNavForms(dlg, !(bool)item); break;
            case HostChange.Status: break; // the object section words its own status
            default: ResetControlPanelDlg(dlg); break;
        }
    }

    // Closes an open dialog: its form, its window, its holders.
    internal static void ClosePane(PlugInDialog d)
    {
        // Unsubscribed first, so no change reaches the dialog while it is torn down.
        d.Doc.Changed -= d.OnChange;
        OpenDialogs.Remove(d);
        // The form is disposed before its site is freed and the native dialog destroyed. Each
        // block is freed only after the last call that uses it.
        d.Form.Dispose();
        HostWindows.FreeSite(d.Ctrl);
        free(d.Ctrl);
        if (d.Input != null) { ReleaseCCPInput(d.Input); free(d.Input); }
        HostWindows.DestroyDialog((CDialog*)d.Dlg);
        free(d.Dlg);
    }

    // The plug-in's other docked dialogs, by name.
    internal static PlugInDialog OpenPane(string name, HostDocument doc, CWnd* pParent)
    {
        // The record starts with only the document. NewDialog and InitPane fill in Dlg, Parent and
        // Ctrl, and each case adds Form and OnChange.
        PlugInDialog d = new PlugInDialog { Doc = doc };
        switch (name)
        {
            case "Lights":
            {
                // Every pane follows one order: construct the dialog, run InitPane, create the
                // hosted form, store it in the dialog's gcroot, give it its host pointer, fill it,
                // then set the handler.
                CLightsDlg* dlg = (CLightsDlg*)NewDialog(d, sizeof(CLightsDlg), pParent);
                DoInitLightsDlg(dlg);
                CWinFormsControlOfLightsForm* ctrl = (CWinFormsControlOfLightsForm*)InitPane(d, sizeof(CWinFormsControlOfLightsForm));
                CreateManagedControl(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1001);
                LightsForm form = GetHostedLightsForm(ctrl);
                SetLightsForm((GcrootOfLightsForm*)((nint)dlg + 680), form);
                form.m_pLightsDlg = dlg;
                d.Form = form;
                ResetLightsDlg(dlg);
                d.OnChange = (what, item) =>
                {
                    // Any light change reloads the pane. A null selection clears it, and a colour
                    // change passes the colour as 0 to 1 floats: byte 255 gives 1.0 and byte 128
                    // about 0.502.
                    if (what == HostChange.Lights) ResetLightsDlg(dlg);
                    else if (what == HostChange.Selection && item is HostLight l) SelectLightsDlgLight(dlg, l.Id, l.Selected ? 0 : 1);
                    else if (what == HostChange.Selection && item == null) ClearLightsDlgSelection(dlg);
                    else if (what == HostChange.LightColor && item is HostLight c)
                    {
                        float* col = stackalloc float[3] { c.Color.R / 255f, c.Color.G / 255f, c.Color.B / 255f };
                        SetLightsDlgColor(dlg, col);
                    }
                };
                break;
            }
            case "Layers":
            {
                CLayerDlg* dlg = (CLayerDlg*)NewDialog(d, sizeof(CLayerDlg), pParent);
                DoInitLayerDlg(dlg);
                CWinFormsControlOfLayerForm* ctrl = (CWinFormsControlOfLayerForm*)InitPane(d, sizeof(CWinFormsControlOfLayerForm));
                CreateManagedControl(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1002);
                tabMaterials form = GetHostedLayerForm(ctrl);
                SetLayerForm((GcrootOfLayerForm*)((nint)dlg + 120), form);
                form.m_pHost = doc.Services;
                d.Form = form;
                form.ResetLayers();
                // Only layer changes refresh this pane.
                d.OnChange = (what, item) => { if (what == HostChange.Layers) form.ResetLayers(); };
                break;
            }
            case "MaterialList":
            {
                CMaterialListDlg* dlg = (CMaterialListDlg*)NewDialog(d, sizeof(CMaterialListDlg), pParent);
                DoInitMaterialListDlg(dlg);
                CWinFormsControlOfMaterialListForm* ctrl = (CWinFormsControlOfMaterialListForm*)InitPane(d, sizeof(CWinFormsControlOfMaterialListForm));
                CreateManagedControl(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1003);
                tabMaterials form = GetHostedMaterialListForm(ctrl);
                SetMaterialListForm((GcrootOfMaterialListForm*)((nint)dlg + 120), form);
                form.m_pHost = doc.Services;
                d.Form = form;
                // Clears the list and adds every material, flagging the one whose name equals
                // doc.CurrentMaterial. It runs once now and again on each Materials change.
                Action fill = () =>
                {
                    ClearMaterialListDlg(dlg);
                    form.materialList.Columns.Add("Name", 500);
                    foreach (HostMaterial m in doc.Materials)
                        fixed (char* p = m.Name) AddMaterialListDlgItem(dlg, p, m.Native, m.Name == doc.CurrentMaterial ? 1 : 0);
                };
                fill();
                d.OnChange = (what, item) => { if (what == HostChange.Materials) fill(); };
                break;
            }
            case "ObjectProperties":
            {
                CObjPropDlg* dlg = (CObjPropDlg*)NewDialog(d, sizeof(CObjPropDlg), pParent);
                DoInitObjPropDlg(dlg);
                // The object-properties control is constructed in place at +144 inside the
                // dialog's memory, the same offset later used for the form's gcroot.
                ConstructorCObjPropDlgControl((CObjPropDlgControl*)((nint)dlg + 144));
                ObjPropFormControl* ctrl = (ObjPropFormControl*)InitPane(d, sizeof(ObjPropFormControl));
                Create(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1004);
                ObjPropForm form = gFormObj(ctrl);
                SetObjPropForm((GcrootOfObjPropForm*)((nint)dlg + 144), form);
                form.Init(dlg);
                // Read, then update, both now and on each object or selection change, so the shown
                // properties follow the document.
                ReadObjPropDlg(dlg);
                UpdateObjPropDlg(dlg);
                // The first status text comes from doc.SelectionStatus(). Later Status changes
                // carry the new text as their string item.
                fixed (char* p = doc.SelectionStatus()) SetObjPropDlgStatus(dlg, p);
                d.Form = form;
                d.OnChange = (what, item) =>
                {
                    if (what == HostChange.Objects || what == HostChange.Selection) { ReadObjPropDlg(dlg); UpdateObjPropDlg(dlg); }
                    else if (what == HostChange.Status) fixed (char* p = (string)item) SetObjPropDlgStatus(dlg, p);
                };
                break;
            }
            case "Sun":
            {
                CSunDlg* dlg = (CSunDlg*)NewDialog(d, sizeof(CSunDlg), pParent);
                DoInitSunDlg(dlg);
                SunFormControl* ctrl = (SunFormControl*)InitPane(d, sizeof(SunFormControl));
                Create(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1005);
                ArSunForm.SunForm form = gFormObj(ctrl);
                SetSunForm((SunFormRoot*)((nint)dlg + 192), form);
                form.m_pSunDlg = dlg;
                *(int*)((nint)dlg + 116) = 1;
                d.Form = form;
                Reset(dlg);
                SetTabs(dlg);
                d.OnChange = (what, item) =>
                {
                    if (what == HostChange.Sun) Reset(dlg);
                    else if (what == HostChange.Lights || what == HostChange.Presets) { SetTabs(dlg); Reset(dlg); }
                    else if (what == HostChange.Selection && item == null) SelectAll(dlg, doc.Lights.TrueForAll(l => l.Selected) ? 1 : 0);
                };
                break;
            }
            case "Presets":
            {
                CPresetsDlg* dlg = (CPresetsDlg*)NewDialog(d, sizeof(CPresetsDlg), pParent);
                DoInit(dlg);
                PresetsFormControl* ctrl = (PresetsFormControl*)InitPane(d, sizeof(PresetsFormControl));
                Create(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1006);
                LanmeZo.PresetsForm form = gFormObj(ctrl);
                SetPresetsForm((PresetsFormRoot*)((nint)dlg + 120), form);
                form.Init(dlg);
                *(int*)((nint)dlg + 116) = 1;
                d.Form = form;
                Reset(dlg);
                // This pane reloads on preset, sun and background changes.
                d.OnChange = (what, item) => { if (what == HostChange.Presets || what == HostChange.Sun || what == HostChange.Background) Reset(dlg); };
                break;
            }
            case "Hdr":
            {
                CHdrDlg* dlg = (CHdrDlg*)NewDialog(d, sizeof(CHdrDlg), pParent);
                DoInitHdrDlg(dlg);
                CWinFormsControlOfHdrSkyForm* ctrl = (CWinFormsControlOfHdrSkyForm*)InitPane(d, sizeof(CWinFormsControlOfHdrSkyForm));
                CreateManagedControl(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1007);
                HdrSkyForm form = GetHostedHdrSkyForm(ctrl);
                SetHdrSkyForm((GcrootOfHdrSkyForm*)((nint)dlg + 120), form);
                form.m_pHost = doc.Services;
                d.Form = form;
                ResetHdrDlg(dlg);
                d.OnChange = (what, item) => { if (what == HostChange.Background) ResetHdrDlg(dlg); };
                break;
            }
            case "Ambient":
            {
                CAmbientDlg* dlg = (CAmbientDlg*)NewDialog(d, sizeof(CAmbientDlg), pParent);
                ConstructorCAmbientDlg(dlg);
                CWinFormsControlOfAmbientForm* ctrl = (CWinFormsControlOfAmbientForm*)InitPane(d, sizeof(CWinFormsControlOfAmbientForm));
                CreateManagedControl(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1008);
                AmbientForm form = GetHostedAmbientForm(ctrl);
                // Here, as for Background, the value stored at +120 is dereferenced to reach the
                // gcroot, where the other panes cast the address itself.
                SetAmbientForm(*(GcrootOfAmbientForm**)((nint)dlg + 120), form);
                form.m_pHost = doc.Services;
                d.Form = form;
                AmbientDlgReset(dlg);
                d.OnChange = (what, item) => { if (what == HostChange.Presets) AmbientDlgReset(dlg); };
                break;
            }
            case "Background":
            {
                CBackgroundDlg* dlg = (CBackgroundDlg*)NewDialog(d, sizeof(CBackgroundDlg), pParent);
                ConstructorCBackgroundDlg(dlg);
                CWinFormsControlOfBackgroundForm* ctrl = (CWinFormsControlOfBackgroundForm*)InitPane(d, sizeof(CWinFormsControlOfBackgroundForm));
                CreateManagedControl(ctrl, HostWindows.WS_CHILD | HostWindows.WS_VISIBLE, null, (CWnd*)dlg, 1009);
                BackgroundForm form = GetHostedBackgroundForm(ctrl);
                SetBackgroundForm(*(GcrootOfBackgroundForm**)((nint)dlg + 120), form);
                form.Init(dlg);
                d.Form = form;
                BackgroundDlgReset(dlg);
                d.OnChange = (what, item) => { if (what == HostChange.Background) BackgroundDlgReset(dlg); };
                break;
            }
            case "RenderSettings":
                // Built by OpenRenderSettings. The common subscription after the switch uses
                // whatever d.OnChange it leaves.
                OpenRenderSettings(d, pParent);
                break;
            default:
                // An unknown name returns null before anything is allocated, registered or
                // subscribed.
                return null;
        }
        // Each pane subscribes here, after its first fill.
        doc.Changed += d.OnChange;
        return d;
    }

    static void* NewDialog(PlugInDialog d, int size, CWnd* pParent)
    {
        // Zeroed memory of the dialog's size. The caller's constructor or DoInit runs on it next.
        d.Dlg = calloc(1u, (uint)size);
        d.Parent = pParent;
        return d.Dlg;
    }

    // After the dialog's constructor: its window in the host, CArWinFormDlg::OnInitDialog, and the
    // CWinFormsControl that is to create its form.
    static void* InitPane(PlugInDialog d, int ctrlSize)
    {
        // Registered before the window exists, so HostOf finds the document during creation and
        // OnInitDialog.
        OpenDialogs.Add(d);
        CreateDialogFromId((CDialog*)d.Dlg, 0u, d.Parent);
        ArWinFormDlgOnInitDialog((CArWinFormDlg*)d.Dlg);
        // Only the control's memory is allocated here. The caller creates the form in it and
        // stores that form.
        d.Ctrl = (CWnd*)calloc(1u, (uint)ctrlSize);
        return d.Ctrl;
    }
}

// The plug-in's exported entry points, as the host program calls them.
public static unsafe class PlugInEntry
{
    /// <summary>
    /// The host's load entry point, which only registers the plug-in's commands.
    /// </summary>
    public static void Load()
    {
        Module1.PlugInLoad();
    }

    public static LanmeZo.ControlPanelForm OpenControlPanel(HostDocument doc, CWnd* pParent)
    {
        return Module1.OpenControlPanel(doc, pParent);
    }

    // One of the plug-in's docked dialogs (see Module1.OpenPane); its form, or null for an unknown name.
    public static Control OpenPane(string name, HostDocument doc, CWnd* pParent)
    {
        // A null result for an unknown name becomes a null form for the host.
        Module1.PlugInDialog d = Module1.OpenPane(name, doc, pParent);
        return d != null ? d.Form : null;
    }

    public static void ClosePane(Control form)
    {
        // Looks the dialog up by its form. A form not opened here, or already closed, is ignored.
        Module1.PlugInDialog d = Module1.OpenDialogs.Find(x => x.Form == form);
        if (d != null) Module1.ClosePane(d);
    }

    /// <summary>
    /// The names OpenPane accepts, in the order of its switch. A name without a matching case there
    /// makes OpenPane return null.
    /// </summary>
    public static readonly string[] Panes = { "Lights", "Layers", "MaterialList", "ObjectProperties", "Sun", "Presets", "Hdr", "Ambient", "Background", "RenderSettings" };
}
