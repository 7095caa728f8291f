/*
 * The plug-in's native half that the Module1 dialog files call and do not hold: the constructors and
 * destructors of its MFC dialogs and their form holders, their runtime classes and message maps,
 * the CWinFormsControl<T> create calls, and a few MFC and renderer calls.
 * A dialog's first member sits at +116 (after CArWinFormDlg); its form holder at +120 (+116 for
 * the control panel and the RT dialog, +192 for the sun dialog, +680 for the lights dialog).
 */
using System;
using System.Windows.Forms;
using LanmeZo;
using Microsoft.VisualC.MFC;

internal unsafe partial class Module1
{
    // std::exception::what(): the message the exception holds after its vtable.
    internal static sbyte* ExceptionWhat(std.exception* e) { return *(sbyte**)((nint)e + 4); }

    // Renderer calls.
    internal static void SetMaterialThumbnail(CArMaterial* pMat, void* pData, int nLength) { MaterialSetData(pMat, pData, nLength); }

    // MFC calls.
    internal static CRuntimeClass* GetThisClass() { return DialogRuntimeClass(); }
    /// <summary>
    /// Looks up the runtime class by the name "CWnd" through HostWindows on every call.
    /// GetThisClass above gets the dialog's class from DialogRuntimeClass instead.
    /// </summary>
    internal static CRuntimeClass* WndRuntimeClass() { return HostWindows.RuntimeClass("CWnd"); }
    /// <summary>
    /// Passes the window pointer to HostWindows.Default unchanged. Handlers that use it give their
    /// own CWnd pointer.
    /// </summary>
    internal static void WndDefault(CWnd* p) { HostWindows.Default(p); }
    // CWnd::PreSubclassWindow: MFC's own code, not here; the stand-in's hosted controls are not subclassed.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void brb(CWnd* p);
    /// <summary>
    /// Passes the window pointer straight on to brb and adds nothing of its own.
    /// </summary>
    internal static void PreSubclassWindow(CWnd* p) { brb(p); }
    /// <summary>
    /// nType, cx and cy reach WndOnSize unchanged. In MFC's OnSize, cx and cy are the new client
    /// width and height, so any layout code must read them there.
    /// </summary>
    internal static void OnSize(CWnd* p, uint nType, int cx, int cy) { WndOnSize(p, nType, cx, cy); }
    /// <summary>
    /// The cast only reinterprets the address. Under MFC, CDialog derives from CWnd, so the dialog
    /// pointer is passed as its CWnd part with no offset.
    /// </summary>
    internal static void Update(CDialog* p) { UpdateWindow((CWnd*)p); }
    /// <summary>
    /// The same reinterpreting cast as Update. The window is destroyed through HostWindows, not by
    /// deleting the dialog object.
    /// </summary>
    internal static void DestroyWindow(CDialog* p) { HostWindows.DestroyWindow((CWnd*)p); }
    /// <summary>
    /// Runs only the CArWinFormDlg exchange with the same pDX. A dialog that needs its own DDX must
    /// add it around this call.
    /// </summary>
    internal static void DoDataExchange(CArWinFormDlg* p, CDataExchange* pDX) { ArWinFormDlgDoDataExchange(p, pDX); }
    /// <summary>
    /// The cast throws InvalidCastException if the site holds a control of another type. If
    /// ControlSiteGetControl returns null, the cast gives null rather than throwing, so callers
    /// must check before use.
    /// </summary>
    internal static T gForm<T>(CWinFormsControlSite* pSite) where T : Control { return (T)ControlSiteGetControl(pSite); }

    // Message maps: each dialog's map links to CArWinFormDlg's, which links to CDialog's.
    internal static AFX_MSGMAP* GetArWinFormDlgThisMessageMap() { return HostWindows.MessageMap("CArWinFormDlg", HostWindows.MessageMap("CDialog", null)); }
    /// <summary>
    /// The base map is rebuilt by calling GetArWinFormDlgThisMessageMap on each call. Every dialog
    /// map lookup therefore makes three HostWindows.MessageMap calls: the dialog's,
    /// CArWinFormDlg's, and CDialog's, whose null base ends the chain.
    /// </summary>
    internal static AFX_MSGMAP* GetAmbientDlgThisMessageMap() { return HostWindows.MessageMap("CAmbientDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetBackgroundDlgThisMessageMap() { return HostWindows.MessageMap("CBackgroundDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetColorPickerDlgThisMessageMap() { return HostWindows.MessageMap("CColorPickerDlg", GetArWinFormDlgThisMessageMap()); }
    /// <summary>
    /// The control panel uses the same two-level base as every other dialog, although its holder
    /// sits at +116 instead of +120.
    /// </summary>
    internal static AFX_MSGMAP* GetControlPanelDlgThisMessageMap() { return HostWindows.MessageMap("CControlPanelDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetHdrDlgThisMessageMap() { return HostWindows.MessageMap("CHdrDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetLayerDlgThisMessageMap() { return HostWindows.MessageMap("CLayerDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetLightsDlgThisMessageMap() { return HostWindows.MessageMap("CLightsDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetMaterialListDlgThisMessageMap() { return HostWindows.MessageMap("CMaterialListDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetPresetsDlgThisMessageMap() { return HostWindows.MessageMap("CPresetsDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetRenderDlgThisMessageMap() { return HostWindows.MessageMap("CRenderDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetRenderSettingsDlgThisMessageMap() { return HostWindows.MessageMap("CRenderSettingsDlg", GetArWinFormDlgThisMessageMap()); }
    internal static AFX_MSGMAP* GetRTDlgThisMessageMap() { return HostWindows.MessageMap("CRTDlg", GetArWinFormDlgThisMessageMap()); }
    /// <summary>
    /// A new dialog needs one more line of this form: its class name, with
    /// GetArWinFormDlgThisMessageMap as the base.
    /// </summary>
    internal static AFX_MSGMAP* GetSunDlgThisMessageMap() { return HostWindows.MessageMap("CSunDlg", GetArWinFormDlgThisMessageMap()); }

    // Constructors CXxxDlg(CWnd* pParent): the dialog on no template (its form fills it), then its members.
    internal static CArWinFormDlg* ConstructArWinFormDlgWithParent(CArWinFormDlg* p, nint pParentWnd)
    {
        // Template ID 0u passes no resource. A zero pParentWnd becomes a null CWnd* parent. After
        // this, the int at +116 is cleared, so the first member slot starts at zero before any
        // derived constructor writes into it.
        DialogConstruct((CDialog*)p, 0u, (CWnd*)pParentWnd);
        *(int*)((nint)p + 116) = 0;
        // Returns p for chaining. The derived constructors below ignore this value and return
        // their own p.
        return p;
    }
    internal static CAmbientDlg* ConstructAmbientDlgWithParent(CAmbientDlg* p, nint pParentWnd)
    {
        // Order matters: the base must run first, because it zeroes +116 and sets up the CDialog
        // part. Unlike most dialogs, the ambient holder is allocated with OperatorNew and
        // constructed there, and only its pointer is stored at +120.
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        *(CAmbientDlgControl**)((nint)p + 120) = ConstructorCAmbientDlgControl((CAmbientDlgControl*)OperatorNew((uint)sizeof(CAmbientDlgControl)));
        return p;
    }
    internal static CBackgroundDlg* ConstructBackgroundDlgWithParent(CBackgroundDlg* p, nint pParentWnd)
    {
        // Like the ambient dialog, the background dialog holds a pointer at +120 to a separately
        // allocated holder, not the holder itself.
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        *(CBackgroundDlgControl**)((nint)p + 120) = ConstructorCBackgroundDlgControl((CBackgroundDlgControl*)OperatorNew((uint)sizeof(CBackgroundDlgControl)));
        return p;
    }
    internal static CColorPickerDlg* ConstructColorPickerDlgWithParent(CColorPickerDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // Constructed in place at +120, with no allocation. The holder's storage is part of the
        // dialog object.
        ConstructorCColorPickerDlgControl((CColorPickerDlgControl*)((nint)p + 120));
        return p;
    }
    internal static CControlPanelDlg* ConstructControlPanelDlgWithParent(CControlPanelDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // The holder sits at +116, so it overwrites the slot that the base constructor just
        // zeroed. It must therefore be constructed after the base, never before.
        ConstructorCControlPanelPtr((CControlPanelPtr*)((nint)p + 116));
        return p;
    }
    internal static CHdrDlg* ConstructHdrDlgWithParent(CHdrDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // In-place construction at +120, as for the colour picker.
        ConstructorCHdrDlgControl((CHdrDlgControl*)((nint)p + 120));
        return p;
    }
    internal static CLayerDlg* ConstructLayerDlgWithParent(CLayerDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // In-place construction at +120. ReleaseLayerDlgControl later treats the holder's start as
        // its gcroot.
        ConstructorCLayerDlgControl((CLayerDlgControl*)((nint)p + 120));
        return p;
    }
    internal static CLightsDlg* ConstructLightsDlgWithParent(CLightsDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // InitLightsDlgDefaults runs between the base and the holder. The holder at +680 leaves
        // 680 - 116 = 564 bytes for the lights dialog's own members, which these defaults fill
        // first.
        InitLightsDlgDefaults(p);
        ConstructorCLightsDlgControl((CLightsDlgControl*)((nint)p + 680));
        return p;
    }
    internal static CMaterialListDlg* ConstructMaterialListDlgWithParent(CMaterialListDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // In-place construction at +120, matching the layer dialog.
        ConstructorCMaterialListDlgControl((CMaterialListDlgControl*)((nint)p + 120));
        return p;
    }
    internal static CSunDlg* ConstructSunDlgWithParent(CSunDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // The holder sits at +192, leaving 192 - 116 = 76 bytes of sun dialog members ahead of it.
        ConstructSunDlgControl((CSunDlgControl*)((nint)p + 192));
        return p;
    }
    internal static CRenderDlg* ConstructRenderDlgWithParent(CRenderDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // In-place construction at +120. DestroyRenderDlgControl frees the same address.
        ConstructRenderDlgControl((CRenderDlgControl*)((nint)p + 120));
        return p;
    }
    internal static void DoInit(CPresetsDlg* p, nint pParentWnd)
    {
        // Unlike the constructors, the DoInit overloads return nothing, so the caller keeps its
        // own pointer. The steps are the same: base first, then the holder.
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        ConstructPresetsDlgControl((CPresetsDlgControl*)((nint)p + 120));
    }
    internal static void DoInit(CRenderSettingsDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // Holder at +120, built in place after the base.
        ConstructRenderSettingsDlgControl((CRenderSettingsDlgControl*)((nint)p + 120));
    }
    internal static void DoInit(CRTDlg* p, nint pParentWnd)
    {
        ConstructArWinFormDlgWithParent((CArWinFormDlg*)p, pParentWnd);
        // The RT holder sits at +116 like the control panel's, overwriting the zeroed first slot.
        ConstructRTFormPtr((CRTFormPtr*)((nint)p + 116));
    }

    // Destructors of the form holders.
    internal static void ReleaseAmbientDlgControl(CAmbientDlgControl* p) { FreeAmbientForm((GcrootOfAmbientForm*)p); }
    /// <summary>
    /// Each release reinterprets the holder as its gcroot type, so the root must sit at the
    /// holder's start.
    /// </summary>
    internal static void ReleaseColorPickerDlgControl(CColorPickerDlgControl* p) { FreeColorPicker((GcrootOfColorPicker*)p); }
    internal static void ReleaseControlPanelPtr(CControlPanelPtr* p) { FreeControlPanelForm((GcrootOfControlPanelForm*)p); }
    /// <summary>
    /// CCPInput's root starts 4 bytes into the object, not at its start. It shares
    /// FreeControlPanelForm with ReleaseControlPanelPtr, so both hold the same root type.
    /// </summary>
    internal static void ReleaseCCPInput(CCPInput* p) { FreeControlPanelForm((GcrootOfControlPanelForm*)((nint)p + 4)); }
    internal static void ReleaseLayerDlgControl(CLayerDlgControl* p) { FreeLayerForm((GcrootOfLayerForm*)p); }
    internal static void ReleaseLightsDlgControl(CLightsDlgControl* p) { FreeLightsForm((GcrootOfLightsForm*)p); }
    internal static void ReleaseMaterialListDlgControl(CMaterialListDlgControl* p) { FreeMaterialListForm((GcrootOfMaterialListForm*)p); }
    /// <summary>
    /// The Destroy group follows the same rule as the Release group: the holder address itself is
    /// passed as the root.
    /// </summary>
    internal static void DestroyRaytraceFormPtr(CRaytraceFormPtr* e) { FreeRaytraceForm((RaytraceFormRoot*)e); }
    internal static void DestroyRenderDlgControl(CRenderDlgControl* e) { FreeRenderForm((RenderFormRoot*)e); }
    internal static void DestroyRenderSettingsDlgControl(CRenderSettingsDlgControl* e) { FreeRenderSettings((RenderSettingsRoot*)e); }
    /// <summary>
    /// Frees the root of the holder that DoInit(CRTDlg*) built at +116.
    /// </summary>
    internal static void DestroyRTFormPtr(CRTFormPtr* e) { FreeRTForm((RTFormRoot*)e); }

    // Form getters.

    // CWinFormsControl<T>::CreateManagedControl(typeof(T), ...)
    internal static int CreateManagedControl(CWinFormsControlOfAmbientForm* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    /// <summary>
    /// Every overload casts its wrapper to CWnd* and passes the remaining arguments unchanged to
    /// HostWindows.CreateControl, returning its result. The overloads differ only in the wrapper
    /// type that selects them.
    /// </summary>
    internal static int CreateManagedControl(CWinFormsControlOfBackgroundForm* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int CreateManagedControl(CWinFormsControlOfColorPicker* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int CreateManagedControl(CWinFormsControlOfControlPanelForm* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int CreateManagedControl(CWinFormsControlOfHdrSkyForm* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int CreateManagedControl(CWinFormsControlOfLayerForm* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    /// <summary>
    /// The lights wrapper is created the same way. The form type comes from t, not from the
    /// wrapper's type.
    /// </summary>
    internal static int CreateManagedControl(CWinFormsControlOfLightsForm* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int CreateManagedControl(CWinFormsControlOfMaterialListForm* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    /// <summary>
    /// Named Create rather than CreateManagedControl, but the body is identical to the overloads
    /// above.
    /// </summary>
    internal static int Create(ObjPropFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(PresetsFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(RenderFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    /// <summary>
    /// The rect pointer and nID are passed through untouched, so their validity rests with the
    /// caller.
    /// </summary>
    internal static int Create(RenderSettingsControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(RTFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    /// <summary>
    /// The sun wrapper follows the same path. Any change to how controls are hosted belongs in
    /// HostWindows.CreateControl, not in these overloads.
    /// </summary>
    internal static int Create(SunFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
}
