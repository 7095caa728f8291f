// What the tests share to drive the forms: reflection on handlers and fields, a host window for a
// control, and an action on the next modal dialog once its loop runs.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

static unsafe class Ui
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, Any).Invoke(target, args);
    }

    public static void Click(object target, string handler)
    {
        Call(target, handler, target, EventArgs.Empty);
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, Any).GetValue(target);
    }

    public static void SetField(object target, string name, object value)
    {
        target.GetType().GetField(name, Any).SetValue(target, value);
    }

    public static CWnd* Window(Control control)
    {
        CWnd* wnd = (CWnd*)Marshal.AllocHGlobal(sizeof(CWnd));
        for (int i = 0; i < sizeof(CWnd); i++) ((byte*)wnd)[i] = 0;
        HostWindows.Attach(wnd, control);
        return wnd;
    }

    // A shown host window of the control panel's size.
    public static Form Frame()
    {
        Form frame = new Form { ClientSize = new System.Drawing.Size(420, 700) };
        frame.Show();
        return frame;
    }

    // Acts on the next dialog of type T that fits once its modal loop runs.
    public static void OnNextDialog<T>(Action<T> act, Func<T, bool> fits = null) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (fits == null || fits(f)));
            if (form == null) return;
            timer.Stop();
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }
}
