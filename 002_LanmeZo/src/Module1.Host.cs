/*
 * The functions 002's Module1 calls and does not hold, beside those of
 * 001_LanmeZo/src/Module1.Host.cs: atanf, the spinlock start, the callbacks' copy and the
 * CWinFormsControl<T> create calls of 002's form holders.
 */
using System;
using Microsoft.VisualC.MFC;

internal partial class Module1
{
    internal static float atanf(float _X) { return (float)Math.Atan(_X); }

    // CArSpinlock(): starts unlocked.
    internal static unsafe CArSpinlock* SetSpinlockUnlocked(CArSpinlock* spinlock) { *(int*)spinlock = 0; return spinlock; }

    // CWinFormsControl<T>::CreateManagedControl(typeof(T), ...)
    internal static unsafe int CreateManagedControl(et* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int CreateManagedControl(ev* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int CreateManagedControl(fc* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int CreateManagedControl(fh* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int CreateManagedControl(fk* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int CreateManagedControl(fn* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
}
