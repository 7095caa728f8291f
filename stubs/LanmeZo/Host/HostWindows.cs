/*
 * Stand-in for MFC and its WinForms hosting (outside code, not the plug-in's): the windows of the
 * plug-in's native dialogs are WinForms controls. A CWnd keeps its window handle at +32 (the
 * handle of the managed control that is its window); a CWinFormsControl<T> keeps its control site
 * at +80, and the site keeps a GCHandle to its events helper (whose Control is the hosted control)
 * at +240, as the plug-in's code reads them. Also the few Win32 calls the plug-in makes on those
 * handles, the runtime classes and message maps its dialogs declare, and CDialog's state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;

public static unsafe class HostWindows
{
    public const uint WS_VISIBLE = 0x10000000, WS_CHILD = 0x40000000;

    class DialogState { public uint Template; public IntPtr Parent; public int Result; }

    static readonly Dictionary<IntPtr, DialogState> dialogs = new Dictionary<IntPtr, DialogState>();
    static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
    static readonly Dictionary<string, IntPtr> maps = new Dictionary<string, IntPtr>();

    public static IntPtr Hwnd(CWnd* wnd)
    {
        return wnd == null ? IntPtr.Zero : *(IntPtr*)((byte*)wnd + 32);
    }

    public static Control FromHandle(HWND__* hwnd)
    {
        return hwnd == null ? null : Control.FromHandle((IntPtr)hwnd);
    }

    public static Control FromWnd(CWnd* wnd)
    {
        IntPtr h = Hwnd(wnd);
        return h == IntPtr.Zero ? null : Control.FromHandle(h);
    }

    // Makes the control the window of the CWnd (CWnd::Attach).
    public static void Attach(CWnd* wnd, Control control)
    {
        *(IntPtr*)((byte*)wnd + 32) = control.Handle;
    }

    // CWnd::Default for WM_SIZE: the window lays out its children again.
    public static void Default(CWnd* wnd)
    {
        FromWnd(wnd)?.PerformLayout();
    }

    // CWinFormsControl<T>::CreateManagedControl: makes a control of the type inside the parent
    // window at rect, with a site that knows it.
    public static int CreateControl(CWnd* wnd, Type type, uint style, tagRECT* rect, CWnd* parent, int id)
    {
        Control control = (Control)Activator.CreateInstance(type);
        if (control is Form form)
        {
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
        }
        Control host = FromWnd(parent);
        if (rect != null)
            control.Bounds = Rectangle.FromLTRB(rect->left, rect->top, rect->right, rect->bottom);
        else
        {
            // A top-level dialog window takes the size of the control that fills it.
            if (host is Form) host.ClientSize = control.Size;
            control.Dock = DockStyle.Fill;
        }
        control.TabIndex = id;
        if (host != null)
            host.Controls.Add(control);
        control.Visible = (style & WS_VISIBLE) != 0;
        byte* site = (byte*)Marshal.AllocHGlobal(244);
        for (int i = 0; i < 244; i++) site[i] = 0;
        *(int*)(site + 240) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new CWinFormsEventsHelper { Control = control }));
        *(IntPtr*)((byte*)wnd + 80) = (IntPtr)site;
        Attach(wnd, control);
        return 1;
    }

    // Destroys the window of the CWnd and, for a hosted control, its site.
    public static int DestroyWindow(CWnd* wnd)
    {
        Control control = FromWnd(wnd);
        if (control == null) return 0;
        control.Dispose();
        *(IntPtr*)((byte*)wnd + 32) = IntPtr.Zero;
        dialogs.Remove((IntPtr)wnd);
        return 1;
    }

    public static CWinFormsControlSite* Site(CWnd* wnd)
    {
        return *(CWinFormsControlSite**)((byte*)wnd + 80);
    }

    public static void FreeSite(CWnd* wnd)
    {
        byte* site = (byte*)Site(wnd);
        if (site == null) return;
        GCHandle.FromIntPtr(new IntPtr(*(int*)(site + 240))).Free();
        Marshal.FreeHGlobal((IntPtr)site);
        *(IntPtr*)((byte*)wnd + 80) = IntPtr.Zero;
    }

    // CDialog::CDialog(nIDTemplate, pParentWnd)
    public static CDialog* ConstructDialog(CDialog* dialog, uint template, CWnd* parent)
    {
        *(IntPtr*)((byte*)dialog + 32) = IntPtr.Zero;
        dialogs[(IntPtr)dialog] = new DialogState { Template = template, Parent = (IntPtr)parent };
        return dialog;
    }

    public static void DestroyDialog(CDialog* dialog)
    {
        DestroyWindow((CWnd*)dialog);
        dialogs.Remove((IntPtr)dialog);
    }

    // CDialog::Create: the modeless dialog's window, a child panel of the parent window, or a
    // top-level form when it has none.
    public static int CreateDialogWindow(CDialog* dialog, CWnd* parent)
    {
        if (!dialogs.ContainsKey((IntPtr)dialog))
            ConstructDialog(dialog, 0u, parent);
        Control host = FromWnd(parent != null ? parent : (CWnd*)dialogs[(IntPtr)dialog].Parent);
        Control window;
        if (host == null)
            window = new Form { ShowInTaskbar = false, FormBorderStyle = FormBorderStyle.SizableToolWindow };
        else
        {
            window = new Panel { Dock = DockStyle.Fill };
            host.Controls.Add(window);
        }
        Attach((CWnd*)dialog, window);
        return 1;
    }

    // CDialog::OnInitDialog: a child dialog shows in its parent; a top-level one shows when it
    // is run (DoModal, ShowWindow).
    public static int InitDialog(CDialog* dialog)
    {
        Control window = FromWnd((CWnd*)dialog);
        if (window == null) return 0;
        if (!(window is Form)) window.Visible = true;
        return 1;
    }

    // CDialog::EndDialog / OnOK / OnCancel
    public static void EndDialog(CDialog* dialog, int result)
    {
        if (dialogs.TryGetValue((IntPtr)dialog, out DialogState state)) state.Result = result;
        Control window = FromWnd((CWnd*)dialog);
        if (window is Form form)
        {
            form.DialogResult = result == 1 ? DialogResult.OK : DialogResult.Cancel;
            form.Close();
        }
        else if (window != null)
            window.Visible = false;
    }

    public static int DialogResultOf(CDialog* dialog)
    {
        return dialogs.TryGetValue((IntPtr)dialog, out DialogState state) ? state.Result : 0;
    }

    // RUNTIME_CLASS(name): one record per class, holding its name (ANSI) and base class.
    public static CRuntimeClass* RuntimeClass(string name, CRuntimeClass* baseClass = null)
    {
        if (!classes.TryGetValue(name, out IntPtr p))
        {
            p = Marshal.AllocHGlobal(Math.Max(sizeof(CRuntimeClass), 16));
            *(IntPtr*)p = Marshal.StringToHGlobalAnsi(name);
            *(IntPtr*)((byte*)p + 8) = (IntPtr)baseClass;
            classes[name] = p;
        }
        return (CRuntimeClass*)p;
    }

    // The class's message map (BEGIN_MESSAGE_MAP(cls, base)): one record per class that links
    // to its base class's map.
    public static AFX_MSGMAP* MessageMap(string cls, AFX_MSGMAP* baseMap)
    {
        if (!maps.TryGetValue(cls, out IntPtr p))
        {
            p = Marshal.AllocHGlobal(Math.Max(sizeof(AFX_MSGMAP), 16));
            *(IntPtr*)p = (IntPtr)baseMap;
            *(IntPtr*)((byte*)p + 8) = IntPtr.Zero;
            maps[cls] = p;
        }
        return (AFX_MSGMAP*)p;
    }

    // Win32 on the managed windows.
    public static int IsWindow(HWND__* hwnd)
    {
        Control c = FromHandle(hwnd);
        return c != null && !c.IsDisposed ? 1 : 0;
    }

    public static int GetClientRect(HWND__* hwnd, tagRECT* rect)
    {
        Control c = FromHandle(hwnd);
        if (c == null) return 0;
        rect->left = 0;
        rect->top = 0;
        rect->right = c.ClientSize.Width;
        rect->bottom = c.ClientSize.Height;
        return 1;
    }

    public static int EnableWindow(HWND__* hwnd, int enable)
    {
        Control c = FromHandle(hwnd);
        if (c == null) return 0;
        bool was = c.Enabled;
        c.Enabled = enable != 0;
        return was ? 0 : 1;
    }

    public static int ScreenToClient(HWND__* hwnd, tagPOINT* pt)
    {
        Control c = FromHandle(hwnd);
        if (c == null) return 0;
        Point p = c.PointToClient(new Point(pt->x, pt->y));
        pt->x = p.X;
        pt->y = p.Y;
        return 1;
    }

    public static int InvalidateRect(HWND__* hwnd, tagRECT* rect, int erase)
    {
        Control c = FromHandle(hwnd);
        if (c == null) return 0;
        if (rect == null) c.Invalidate();
        else c.Invalidate(Rectangle.FromLTRB(rect->left, rect->top, rect->right, rect->bottom));
        return 1;
    }

    public static int UpdateWindow(HWND__* hwnd)
    {
        Control c = FromHandle(hwnd);
        if (c == null) return 0;
        c.Update();
        return 1;
    }
}
