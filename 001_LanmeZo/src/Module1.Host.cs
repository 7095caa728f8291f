/*
 * The plug-in's native half that 001's Module1 files call and do not hold: the constructors and
 * destructors of its MFC dialogs and their form holders, their runtime classes and message maps,
 * the CWinFormsControl<T> create calls, and the MFC and renderer calls under their short names.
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
    internal static sbyte* bpm(std.exception* e) { return *(sbyte**)((nint)e + 4); }

    // Renderer calls.
    internal static void bqr(CMaterialPreview* p) { MaterialPreviewDestroy(p); }
    internal static void bqm(CArMaterial* pMat, void* pData, int nLength) { MaterialSetData(pMat, pData, nLength); }
    internal static void SetMaterialThumbnail(CArMaterial* pMat, void* pData, int nLength) { MaterialSetData(pMat, pData, nLength); }
    internal static void brx(CArLight* p) { LightDestroy(p); }
    internal static CArView* bqd(CArView* pThis, CArView* pOther) { return ViewAssign(pThis, pOther); }
    internal static void btb(CArLegacyLib* p) { LegacyLibDestroy(p); }
    internal static void bpx(CArLegacyLib* p) { ReleaseMemory(p); }

    // MFC calls.
    internal static CControlCreationInfo* brc(CControlCreationInfo* p) { return ControlCreationInfoCreate(p); }
    internal static CRuntimeClass* GetThisClass() { return DialogRuntimeClass(); }
    internal static CRuntimeClass* auq() { return GetThisClass(); }
    internal static CRuntimeClass* brg() { return HostWindows.RuntimeClass("CWnd"); }
    internal static int brd(CDialog* p) { return DialogInitialize(p); }
    internal static void brf(CWnd* p) { HostWindows.Default(p); }
    // CWnd::PreSubclassWindow: MFC's own code, not here; the stand-in's hosted controls are not subclassed.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void brb(CWnd* p);
    internal static void PreSubclassWindow(CWnd* p) { brb(p); }
    internal static void bud(CDialog* p) { DialogOnOK(p); }
    internal static void buc(CDialog* p) { DialogOnCancel(p); }
    internal static void OnSize(CWnd* p, uint nType, int cx, int cy) { WndOnSize(p, nType, cx, cy); }
    internal static void Update(CDialog* p) { UpdateWindow((CWnd*)p); }
    internal static void DestroyWindow(CDialog* p) { HostWindows.DestroyWindow((CWnd*)p); }
    internal static void DoDataExchange(CArWinFormDlg* p, CDataExchange* pDX) { ArWinFormDlgDoDataExchange(p, pDX); }
    internal static T gForm<T>(CWinFormsControlSite* pSite) where T : Control { return (T)ControlSiteGetControl(pSite); }

    // Message maps: each dialog's map links to CArWinFormDlg's, which links to CDialog's.
    internal static AFX_MSGMAP* auw() { return HostWindows.MessageMap("CArWinFormDlg", HostWindows.MessageMap("CDialog", null)); }
    internal static AFX_MSGMAP* aty() { return HostWindows.MessageMap("CAmbientDlg", auw()); }
    internal static AFX_MSGMAP* avl() { return HostWindows.MessageMap("CBackgroundDlg", auw()); }
    internal static AFX_MSGMAP* axf() { return HostWindows.MessageMap("CColorPickerDlg", auw()); }
    internal static AFX_MSGMAP* azc() { return HostWindows.MessageMap("CControlPanelDlg", auw()); }
    internal static AFX_MSGMAP* bbq() { return HostWindows.MessageMap("CHdrDlg", auw()); }
    internal static AFX_MSGMAP* bcs() { return HostWindows.MessageMap("CLayerDlg", auw()); }
    internal static AFX_MSGMAP* bdy() { return HostWindows.MessageMap("CLightsDlg", auw()); }
    internal static AFX_MSGMAP* bfd() { return HostWindows.MessageMap("CMaterialListDlg", auw()); }
    internal static AFX_MSGMAP* GetPresetsDlgThisMessageMap() { return HostWindows.MessageMap("CPresetsDlg", auw()); }
    internal static AFX_MSGMAP* GetRenderDlgThisMessageMap() { return HostWindows.MessageMap("CRenderDlg", auw()); }
    internal static AFX_MSGMAP* GetRenderSettingsDlgThisMessageMap() { return HostWindows.MessageMap("CRenderSettingsDlg", auw()); }
    internal static AFX_MSGMAP* GetRTDlgThisMessageMap() { return HostWindows.MessageMap("CRTDlg", auw()); }
    internal static AFX_MSGMAP* GetSunDlgThisMessageMap() { return HostWindows.MessageMap("CSunDlg", auw()); }

    // Constructors CXxxDlg(CWnd* pParent): the dialog on no template (its form fills it), then its members.
    internal static CArWinFormDlg* aus(CArWinFormDlg* p, nint pParentWnd)
    {
        DialogConstruct((CDialog*)p, 0u, (CWnd*)pParentWnd);
        *(int*)((nint)p + 116) = 0;
        return p;
    }
    internal static void aut(CArWinFormDlg* p) { ConstructorCArWinFormDlg(p); }
    internal static CAmbientDlg* atr(CAmbientDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        *(CAmbientDlgControl**)((nint)p + 120) = ConstructorCAmbientDlgControl((CAmbientDlgControl*)OperatorNew((uint)sizeof(CAmbientDlgControl)));
        return p;
    }
    internal static CBackgroundDlg* avh(CBackgroundDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        *(CBackgroundDlgControl**)((nint)p + 120) = ConstructorCBackgroundDlgControl((CBackgroundDlgControl*)OperatorNew((uint)sizeof(CBackgroundDlgControl)));
        return p;
    }
    internal static CColorPickerDlg* axa(CColorPickerDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        ConstructorCColorPickerDlgControl((CColorPickerDlgControl*)((nint)p + 120));
        return p;
    }
    internal static CControlPanelDlg* ayx(CControlPanelDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        ConstructorCControlPanelPtr((CControlPanelPtr*)((nint)p + 116));
        return p;
    }
    internal static CHdrDlg* bbk(CHdrDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        bbs((CHdrDlgControl*)((nint)p + 120));
        return p;
    }
    internal static CLayerDlg* bcn(CLayerDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        bcu((CLayerDlgControl*)((nint)p + 120));
        return p;
    }
    internal static CLightsDlg* bds(CLightsDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        bdt(p);
        bea((CLightsDlgControl*)((nint)p + 680));
        return p;
    }
    internal static CMaterialListDlg* bey(CMaterialListDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        bff((CMaterialListDlgControl*)((nint)p + 120));
        return p;
    }
    internal static CSunDlg* bmh(CSunDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        ConstructSunDlgControl((CSunDlgControl*)((nint)p + 192));
        return p;
    }
    internal static CRenderDlg* biu(CRenderDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        ConstructRenderDlgControl((CRenderDlgControl*)((nint)p + 120));
        return p;
    }
    internal static void DoInit(CPresetsDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        ConstructPresetsDlgControl((CPresetsDlgControl*)((nint)p + 120));
    }
    internal static void DoInit(CRenderSettingsDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        ConstructRenderSettingsDlgControl((CRenderSettingsDlgControl*)((nint)p + 120));
    }
    internal static void DoInit(CRTDlg* p, nint pParentWnd)
    {
        aus((CArWinFormDlg*)p, pParentWnd);
        ConstructRTFormPtr((CRTFormPtr*)((nint)p + 116));
    }

    // Destructors of the form holders.
    internal static void atn(CAmbientDlgControl* p) { FreeAmbientForm((cl*)p); }
    internal static void aww(CColorPickerDlgControl* p) { FreeColorPicker((df*)p); }
    internal static void ayt(CControlPanelPtr* p) { bac((dp*)p); }
    internal static void bat(CCPInput* p) { bac((dp*)((nint)p + 4)); }
    internal static void bcj(CLayerDlgControl* p) { bcz((ei*)p); }
    internal static void bdo(CLightsDlgControl* p) { bei((em*)p); }
    internal static void beu(CMaterialListDlgControl* p) { bfk((eq*)p); }
    internal static void DestroyRaytraceFormPtr(CRaytraceFormPtr* e) { FreeRaytraceForm((RaytraceFormRoot*)e); }
    internal static void DestroyRenderDlgControl(CRenderDlgControl* e) { FreeRenderForm((RenderFormRoot*)e); }
    internal static void DestroyRenderSettingsDlgControl(CRenderSettingsDlgControl* e) { FreeRenderSettings((RenderSettingsRoot*)e); }
    internal static void DestroyRTFormPtr(CRTFormPtr* e) { FreeRTForm((RTFormRoot*)e); }

    // Form getters.
    internal static ObjPropForm bgi(es* e) { return GetObjPropForm((ObjPropFormRoot*)e); }
    internal static int bee(CLightsDlg* e, int m_Id) { return GetLightListIndex(e, m_Id); }

    // CWinFormsControl<T>::CreateManagedControl(typeof(T), ...)
    internal static int auj(cm* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int avw(cw* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int axp(dg* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int bak(dr* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int bcd(eg* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int bde(ej* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int ben(en* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int bfp(er* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(ObjPropFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(PresetsFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(RenderFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(RenderSettingsControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(RTFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
    internal static int Create(SunFormControl* e, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)e, t, dwStyle, rect, pParentWnd, nID); }
}
