// Stand-in for the C++/CLI runtime's module start-up and exit support (CrtImplementationDetails and
// msilexit) that the ATL library's start-up functions call: the stage and reference-count state, the default-domain
// initialize and uninitialize steps, the shared lock object, the encoded exit-function lists and the
// load-error reports.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    // Stages of the start-up (vtables, native, per-process, per-appdomain).
    internal static c.Progress.State hi, hd, hl, gy;
    // Running, per-process initialized, native initialized, native initialized by this module.
    internal static bool ha, hn, hp, hu;
    // Appdomain exit work armed (hf), its one-shot guard (gv), the module's reference count (hq).
    internal static int hf, gv, hq;
    // The per-process exit list: encoded begin and end, size in 4-byte slots. The lists hold
    // delegate*<void> entries; they are typed void* because Mono cannot load pointers to function pointers.
    internal static void* hz, ia;
    internal static uint hy;
    internal static void* __onexitbegin_app_domain, __onexitend_app_domain;
    internal static uint __exit_list_size_app_domain;
    // The GCHandle of the shared lock object (ib) and how many users hold it (ic).
    internal static nint ib;
    internal static int ic;
    // The reasons the native entry points were called with; uint.MaxValue until one is recorded.
    internal static uint __native_dllmain_reason = uint.MaxValue, __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;

    private static readonly nint pointerCookie = Environment.TickCount | 1;

    internal static void* _encode_pointer(void* pointer) { return (void*)((nint)pointer ^ pointerCookie); }

    internal static void* _decode_pointer(void* pointer) { return (void*)((nint)pointer ^ pointerCookie); }

    // HasPerProcess: the module has per-process initializers to run.
    internal static bool HasPerProcess() { return perProcessInitializers.Length != 0; }

    // HasNative: the native entry point has run, so native start-up belongs to this module.
    internal static bool HasNative() { return __native_dllmain_reason != uint.MaxValue; }

    // DefaultDomain::Initialize: native start-up, then the per-process initializers, once each.
    internal static void InitializeDefaultDomain()
    {
        if (HasNative() && !hp && __native_startup_state == __enative_startup_state.__uninitialized)
        {
            __native_startup_state = __enative_startup_state.__initialized;
            hu = true;
        }
        hp = true;
        hd = c.Progress.State.Finished;
        if (HasPerProcess() && !hn)
        {
            hl = c.Progress.State.Started;
            _initatexit_m();
            foreach (nint initializer in perProcessInitializers) ((delegate*<void>)initializer)();
            hn = true;
            hl = c.Progress.State.Finished;
        }
    }

    // LanguageSupport::_Initialize: each stage runs under its own failure message.
    internal static void InitializeLanguageSupport(c.LanguageSupport* languageSupport)
    {
        ha = true;
        SetErrorMessage((ErrorHandle*)languageSupport, "The C++ module failed to load during vtable initialization.\n");
        hi = c.Progress.State.Finished;
        if (IsStartupRequired()) OnInitAppDomainFailed(languageSupport);
        SetErrorMessage((ErrorHandle*)languageSupport, "The C++ module failed to load during appdomain initialization.\n");
        gy = c.Progress.State.Started;
        _initatexit_app_domain();
        hf = 1;
        gy = c.Progress.State.Finished;
        RegisterUnloadHandler(languageSupport);
    }

    // DefaultDomain::Uninitialize.
    internal static void UninitializeDefaultDomain() { ExitCleanup(null); }

    internal static void StoreLockObject(object value) { ib = GCHandle.ToIntPtr(GCHandle.Alloc(value)); }

    internal static object GetLockObject() { return ib == 0 ? null : GCHandle.FromIntPtr(ib).Target; }

    internal static void FreeLockObject()
    {
        if (ib != 0) GCHandle.FromIntPtr(ib).Free();
        ib = 0;
    }

    internal static int _atexit_m(delegate*<void> function) { return AddExitFunction(function, ref hz, ref ia, ref hy); }

    internal static void _exit_callback() { RunExitList(ref hz, ref ia); }

    internal static void _app_exit_callback() { RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain); }

    private static int AddExitFunction(delegate*<void> function, ref void* begin, ref void* end, ref uint size)
    {
        if (begin == null) return -1;
        void** first = (void**)_decode_pointer(begin);
        nint used = (nint)_decode_pointer(end) - (nint)first;
        if (used + sizeof(nint) > size * 4)
        {
            size *= 2;
            first = (void**)Marshal.ReAllocHGlobal((nint)first, (nint)(size * 4));
            begin = _encode_pointer(first);
        }
        void** last = (void**)((nint)first + used);
        *last = _encode_pointer(function);
        end = _encode_pointer(last + 1);
        return 0;
    }

    // Runs the list's functions last-registered first, then frees it and lets go of the lock.
    private static void RunExitList(ref void* begin, ref void* end)
    {
        if (begin == null) return;
        void** first = (void**)_decode_pointer(begin);
        for (void** entry = (void**)_decode_pointer(end); entry-- > first;)
        {
            ((delegate*<void>)_decode_pointer(*entry))();
        }
        Marshal.FreeHGlobal((nint)first);
        begin = end = null;
        ReleaseLockCount();
    }

    // ModuleUninitializer: the handler runs when the domain unloads or the process exits.
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }

    internal static void ThrowModuleLoadException(string message, Exception innerException) { throw new c.ModuleLoadException(message, innerException); }

    internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
    {
        throw new AggregateException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            new[] { innerException, nestedException }.Where(e => e != null));
    }
}
