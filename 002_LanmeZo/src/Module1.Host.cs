/*
 * The functions 002's Module1 calls and does not hold, under the names it calls them by. Each is
 * the same native function that 001's Module1 files call under another short name (see
 * 001_LanmeZo/src/Module1.Host.cs), so it forwards there.
 */
using System;
using Microsoft.VisualC.MFC;

internal partial class Module1
{
    internal static float atanf(float _X) { return (float)Math.Atan(_X); }

    // CArSpinlock(): starts unlocked.
    internal static unsafe CArSpinlock* bfn(CArSpinlock* spinlock) { *(int*)spinlock = 0; return spinlock; }
    internal static unsafe void bgd(CMaterialPreview* preview) { bqr(preview); }
    internal static unsafe void bga(CTransferMaterial* material) { MaterialDestroy((CArMaterial*)material); }
    internal static unsafe void cda(void* p) { ReleaseMemory(p); }
    internal static unsafe void cep(CArLight* light) { brx(light); }
    internal static unsafe void cft(CArLegacyLib* library) { btb(library); }
    internal static unsafe CNavViewCB* bka(CNavViewCB* target, CNavViewCB* source) { return CopyNavViewCB(target, source); }

    // MFC calls.
    internal static unsafe int bhc(CDialog* dialog, char* lpszTemplateName, CWnd* pParentWnd) { return DialogCreateWindow(dialog, lpszTemplateName, pParentWnd); }
    internal static unsafe CRuntimeClass* bin() { return auq(); }
    internal static unsafe CRuntimeClass* cdy() { return brg(); }
    internal static unsafe void cdt(CWnd* wnd) { brb(wnd); }
    internal static unsafe int cdv(CDialog* dialog) { return brd(dialog); }
    internal static unsafe void cdx(CWnd* wnd) { brf(wnd); }
    internal static unsafe void cgu(CDialog* dialog) { buc(dialog); }
    internal static unsafe void cgv(CDialog* dialog) { bud(dialog); }

    // Constructors.
    internal static unsafe void bip(CArWinFormDlg* dialog, CWnd* pParent) { aus(dialog, (nint)pParent); }
    internal static unsafe void biq(CArWinFormDlg* dialog) { aut(dialog); }
    internal static unsafe void bho(CAmbientDlg* dialog, CWnd* pParent) { atr(dialog, (nint)pParent); }
    internal static unsafe void bje(CBackgroundDlg* dialog, CWnd* pParent) { avh(dialog, (nint)pParent); }
    internal static unsafe void bkx(CColorPickerDlg* dialog, CWnd* pParent) { axa(dialog, (nint)pParent); }
    internal static unsafe void bmu(CControlPanelDlg* dialog, CWnd* pParent) { ayx(dialog, (nint)pParent); }
    internal static unsafe void bph(CHdrDlg* dialog, CWnd* pParent) { bbk(dialog, (nint)pParent); }
    internal static unsafe void bqk(CLayerDlg* dialog, CWnd* pParent) { bcn(dialog, (nint)pParent); }
    internal static unsafe void brp(CLightsDlg* dialog, CWnd* pParent) { bds(dialog, (nint)pParent); }
    internal static unsafe void bsv(CMaterialListDlg* dialog, CWnd* pParent) { bey(dialog, (nint)pParent); }
    internal static unsafe void buz(CPresetsDlg* dialog, CWnd* pParent) { DoInit(dialog, (nint)pParent); }
    internal static unsafe void bwr(CRenderDlg* dialog, CWnd* pParent) { biu(dialog, (nint)pParent); }
    internal static unsafe void bye(CRenderSettingsDlg* dialog, CWnd* pParent) { DoInit(dialog, (nint)pParent); }
    internal static unsafe void bze(CRTDlg* dialog, CWnd* pParent) { DoInit(dialog, (nint)pParent); }
    internal static unsafe void cae(CSunDlg* dialog, CWnd* pParent) { bmh(dialog, (nint)pParent); }

    // Destructors of the form holders.
    internal static unsafe void bhk(CAmbientDlgControl* control) { atn(control); }
    internal static unsafe void bkt(CColorPickerDlgControl* control) { aww(control); }
    internal static unsafe void bmq(CControlPanelPtr* panelPtr) { ayt(panelPtr); }
    internal static unsafe void boq(CCPInput* input) { bat(input); }
    internal static unsafe void bqg(CLayerDlgControl* control) { bcj(control); }
    internal static unsafe void brl(CLightsDlgControl* control) { bdo(control); }
    internal static unsafe void bsr(CMaterialListDlgControl* control) { beu(control); }
    internal static unsafe void bvx(CRaytraceFormPtr* formPtr) { DestroyRaytraceFormPtr(formPtr); }
    internal static unsafe void bwn(CRenderDlgControl* control) { DestroyRenderDlgControl(control); }
    internal static unsafe void bya(CRenderSettingsDlgControl* control) { DestroyRenderSettingsDlgControl(control); }
    internal static unsafe void bza(CRTFormPtr* formPtr) { DestroyRTFormPtr(formPtr); }

    // Message maps.
    internal static unsafe AFX_MSGMAP* bit() { return auw(); }
    internal static unsafe AFX_MSGMAP* bhv() { return aty(); }
    internal static unsafe AFX_MSGMAP* bji() { return avl(); }
    internal static unsafe AFX_MSGMAP* blc() { return axf(); }
    internal static unsafe AFX_MSGMAP* bmz() { return azc(); }
    internal static unsafe AFX_MSGMAP* bpn() { return bbq(); }
    internal static unsafe AFX_MSGMAP* bqp() { return bcs(); }
    internal static unsafe AFX_MSGMAP* brv() { return bdy(); }
    internal static unsafe AFX_MSGMAP* bta() { return bfd(); }
    internal static unsafe AFX_MSGMAP* bvf() { return GetPresetsDlgThisMessageMap(); }
    internal static unsafe AFX_MSGMAP* bwx() { return GetRenderDlgThisMessageMap(); }
    internal static unsafe AFX_MSGMAP* byj() { return GetRenderSettingsDlgThisMessageMap(); }
    internal static unsafe AFX_MSGMAP* bzj() { return GetRTDlgThisMessageMap(); }
    internal static unsafe AFX_MSGMAP* cak() { return GetSunDlgThisMessageMap(); }

    // CWinFormsControl<T>::CreateManagedControl(typeof(T), ...)
    internal static unsafe int big(cm* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return auj(c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int bjt(cw* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return avw(c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int blm(dg* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return axp(c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int boh(dr* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return bak(c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int bqa(eg* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return bcd(c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int brb(ej* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return bde(c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int bsk(en* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return ben(c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int btm(er* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return bfp(c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int bui(et* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int bvp(ev* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int bxu(fc* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int byu(fh* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int bzw(fk* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int cba(fn* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
}
