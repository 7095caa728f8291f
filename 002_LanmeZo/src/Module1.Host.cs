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
    internal static unsafe CArSpinlock* SetSpinlockUnlocked(CArSpinlock* spinlock) { *(int*)spinlock = 0; return spinlock; }
    internal static unsafe CNavViewCB* bka(CNavViewCB* target, CNavViewCB* source) { return awd(target, source); }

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
