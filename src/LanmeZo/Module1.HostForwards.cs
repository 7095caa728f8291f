/*
 * The functions Module1.DialogGlue.cs calls and does not hold, beside those of
 * Module1.DialogHost.cs: atanf, the spinlock start, the callbacks' copy and the
 * CWinFormsControl<T> create calls of its form holders.
 */
using System;
using Microsoft.VisualC.MFC;

internal partial class Module1
{
    /// <summary>
    /// Math.Atan works in double, so the argument is widened and the result narrowed back to float;
    /// atanf(1) gives about 0.7853982f (pi/4), and every result lies within plus or minus pi/2.
    /// </summary>
    internal static float atanf(float _X) { return (float)Math.Atan(_X); }

    // CArSpinlock(): starts unlocked.
    internal static unsafe CArSpinlock* SetSpinlockUnlocked(CArSpinlock* spinlock) { *(int*)spinlock = 0; return spinlock; }

    // CWinFormsControl<T>::CreateManagedControl(typeof(T), ...)
    internal static unsafe int CreateManagedControl(CWinFormsControlOfObjPropForm* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    /// <summary>
    /// These overloads differ only in the holder's pointer type, so the pointer type at the call
    /// site picks one; each reinterprets the same address as a CWnd*.
    /// </summary>
    internal static unsafe int CreateManagedControl(CWinFormsControlOfPresetsForm* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    /// <summary>
    /// The int that HostWindows.CreateControl returns goes back to the caller unchanged; style,
    /// rectangle, parent and id are forwarded as given.
    /// </summary>
    internal static unsafe int CreateManagedControl(CWinFormsControlOfRenderForm* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int CreateManagedControl(CWinFormsControlOfRenderSettings* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    internal static unsafe int CreateManagedControl(CWinFormsControlOfRTForm* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
    /// <summary>
    /// A holder type with no overload here has no CreateManagedControl to call.
    /// </summary>
    internal static unsafe int CreateManagedControl(CWinFormsControlOfSunForm* c, Type t, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) { return HostWindows.CreateControl((CWnd*)c, t, dwStyle, rect, pParentWnd, nID); }
}
