/*
 * Runs the start-up and shutdown bookkeeping of the mixed native and managed module, and provides
 * helpers for the editor's dialogs, images, JPEG sections, paths, files and lights. On load, a
 * GCHandle holds the message for the current stage, so a failure can be reported with the step
 * that failed. A reference count (hq), one-shot guards and state flags make sure the exit
 * callbacks and final cleanup run only once. The JPEG helpers all work on one shared array of
 * section records (xl, with xj entries) and on a shared byte-order flag (xu). Most other
 * members read or write native objects at fixed byte offsets.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using ATL;
using Gdiplus;

internal partial class Module1
{
    /// <summary>
    /// Returns true when no DllMain reason has been recorded (still uint.MaxValue) or when a
    /// vcclrit reason has been recorded. Otherwise it depends on the DllMain reason value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CanSkipRuntimeInit()
    {
        int dllMainReasonSet;
        if (__native_dllmain_reason == uint.MaxValue)
        {
            dllMainReasonSet = 0;
        }
        else
        {
            dllMainReasonSet = 1;
        }
        if ((byte)dllMainReasonSet == 0)
        {
            return true;
        }
        int vcclritReasonSet;
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            vcclritReasonSet = 0;
        }
        else
        {
            vcclritReasonSet = 1;
        }
        if ((byte)vcclritReasonSet != 0)
        {
            return true;
        }
        int result;
        // When a DllMain reason is recorded and no vcclrit reason is, the result is true only for
        // reason values other than 1 and 0. For example, a reason of 1 returns false.
        if ((__native_dllmain_reason == 1u ? 1 : 0) == 0 && (__native_dllmain_reason == 0u ? 1 : 0) == 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// The cookie is ignored and the result is always 0.
    /// </summary>
    internal unsafe static int HandleThreadCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this is true either when HasPerProcess() holds and hn is
    /// false, or when HasNative() holds, hp is false and native start-up is still uninitialized.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupRequired()
    {
        int result;
        if (HasPerProcess() && !hn || HasNative() && !hp && __native_startup_state == __enative_startup_state.__uninitialized)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Clearing hf makes OnDomainUnload skip its exit work until hf is set again.
    /// </summary>
    internal static void ResetPendingFlag()
    {
        hf = 0;
    }

    /// <summary>
    /// Re-arms the one-shot guard that OnDomainUnload claims with Interlocked.Exchange.
    /// </summary>
    internal static void ResetExitGuard()
    {
        gv = 0;
    }

    internal static void ClearRunningFlag()
    {
        ha = false;
    }

    /// <summary>
    /// Each ResetProgressState method puts one progress field back to NotStarted so that stage can
    /// run again.
    /// </summary>
    internal static void ResetProgressStateA()
    {
        hi = c.Progress.State.NotStarted;
    }

    internal static void ResetProgressStateB()
    {
        hd = c.Progress.State.NotStarted;
    }

    internal static void ResetProgressStateC()
    {
        hl = c.Progress.State.NotStarted;
    }

    internal static void ResetProgressStateD()
    {
        gy = c.Progress.State.NotStarted;
    }

    /// <summary>
    /// Sets the failure message before calling InitializeDefaultDomain, so a later GetErrorMessage reports this stage.
    /// </summary>
    internal unsafe static void OnInitAppDomainFailed(c.LanguageSupport* languageSupport)
    {
        SetErrorMessage((ErrorHandle*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    /// <summary>
    /// Sets the stage message first, then registers OnDomainUnload through RegisterModuleUninitializer.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadHandler(c.LanguageSupport* languageSupport)
    {
        SetErrorMessage((ErrorHandle*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnDomainUnload));
    }

    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Clears hn and hp in every case. Only when hu is set does it also run _cexit and mark native
    /// start-up as uninitialized, so IsStartupRequired can report true again. Always returns 0.
    /// </summary>
    internal unsafe static int ExitCleanup(void* cookie)
    {
        _exit_callback();
        hn = false;
        if (hu)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            hu = false;
        }
        hp = false;
        return 0;
    }

    /// <summary>
    /// Runs the exit work at most once per arming. hf must be nonzero, and Interlocked.Exchange
    /// lets only the first caller that sees gv at 0 continue. ResetExitGuard re-arms it.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnDomainUnload(object source, EventArgs arguments)
    {
        if (hf != 0 && Interlocked.Exchange(ref gv, 1) == 0)
        {
            // The reference count is decremented before the callback runs, and UninitializeDefaultDomain runs only for
            // the caller that brought hq to zero.
            bool lastReference = Interlocked.Decrement(ref hq) == 0;
            _app_exit_callback();
            if (lastReference)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Undoes the reference taken by LoadModuleSafely after a failed load. Any exception thrown
    /// while doing so goes to ThrowNestedLoadException together with the original load exception, which may be null.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseOnFailure(c.LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            bool lastReference = Interlocked.Decrement(ref hq) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                UninitializeDefaultDomain();
            }
        }
        catch (Exception ex)
        {
            ThrowNestedLoadException(innerException, ex);
        }
        catch
        {
            ThrowNestedLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Takes a reference on hq, then loads the module through InitializeLanguageSupport. On any failure it gives the
    /// reference back and raises ThrowModuleLoadException with the message of the last stage that was reached.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void LoadModuleSafely(c.LanguageSupport* languageSupport)
    {
        bool referenceTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetErrorMessage((ErrorHandle*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try block with the increment in its finally makes the increment and the
            // flag run as one uninterrupted step. This way referenceTaken is true exactly when hq
            // was incremented.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref hq);
                referenceTaken = true;
            }
            InitializeLanguageSupport(languageSupport);
        }
        catch (Exception ex)
        {
            // Releases only when the increment happened, so a failure before it cannot drive hq
            // below its real value.
            if (referenceTaken)
            {
                ReleaseOnFailure(languageSupport, ex);
            }
            // The message is whatever SetErrorMessage stored last, possibly during InitializeLanguageSupport, so it
            // names the failing stage.
            ThrowModuleLoadException(GetErrorMessage((ErrorHandle*)languageSupport), ex);
        }
        catch
        {
            if (referenceTaken)
            {
                ReleaseOnFailure(languageSupport, null);
            }
            ThrowModuleLoadException(GetErrorMessage((ErrorHandle*)languageSupport), null);
        }
    }

    /// <summary>
    /// Gives the language-support block its message handle and returns the same pointer for
    /// chaining.
    /// </summary>
    internal unsafe static c.LanguageSupport* InitHandleAndReturn(c.LanguageSupport* languageSupport)
    {
        AllocGcHandle((ErrorHandle*)languageSupport);
        return languageSupport;
    }

    internal unsafe static void FreeHandleWrapper(c.LanguageSupport* languageSupport)
    {
        FreeGcHandle((ErrorHandle*)languageSupport);
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores its value in the first four bytes of the
    /// handle storage. SetErrorMessage, GetErrorMessage and FreeGcHandle read it back from there,
    /// so this must run first.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ErrorHandle* AllocGcHandle(ErrorHandle* handle)
    {
        nint pointer = (nint)GCHandle.Alloc(null);
        *(int*)handle = (int)pointer;
        return handle;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeGcHandle(ErrorHandle* handle)
    {
        // Rebuilds the GCHandle from the stored integer, frees it, then zeroes the slot so the
        // freed value is not used again.
        nint value = new IntPtr(*(int*)handle);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(int*)handle = 0;
    }

    [DebuggerStepThrough]
    internal unsafe static ErrorHandle* SetErrorMessage(ErrorHandle* handle, string message)
    {
        // Replaces the handle's target with the new message and returns the same storage for
        // chaining.
        nint value = new IntPtr(*(int*)handle);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = message;
        return handle;
    }

    /// <summary>
    /// Returns null if no message was ever set on the handle.
    /// </summary>
    internal unsafe static string GetErrorMessage(ErrorHandle* handle)
    {
        nint value = new IntPtr(*(int*)handle);
        GCHandle gCHandle = (GCHandle)value;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Returns null while ib is zero. Otherwise returns the GCHandle made from ib, boxed.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ValueType GetBoxedHandleValue()
    {
        if ((void*)ib != null)
        {
            nint value = new IntPtr(ib);
            return GCHandle.FromIntPtr(value);
        }
        return null;
    }

    /// <summary>
    /// True whenever GetLockObject() returns an object. EnsureStoredHandle and the lock helpers depend on it.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredHandle()
    {
        int result;
        if (GetLockObject() == null)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Creates the shared lock object through StoreLockObject only when none exists, resetting ib and the count
    /// ic at that moment. Every call then adds one to ic, so two calls leave ic at 2.
    /// ReleaseLockCount must be called once for each call here.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void EnsureStoredHandle()
    {
        if (!HasStoredHandle())
        {
            object value = new object();
            ib = 0;
            StoreLockObject(value);
            ic = 0;
        }
        ic++;
    }

    /// <summary>
    /// Enters the monitor of the shared object only if it exists. A false result means no lock was
    /// taken, so TryExitStoredLock must not be paired with it.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterStoredLock()
    {
        bool result = false;
        if (HasStoredHandle())
        {
            Monitor.Enter(GetLockObject());
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitStoredLock()
    {
        bool result = false;
        if (HasStoredHandle())
        {
            Monitor.Exit(GetLockObject());
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureAndCheckHandle()
    {
        EnsureStoredHandle();
        return HasStoredHandle();
    }

    /// <summary>
    /// When the count goes from 1 to 0, FreeLockObject runs once to drop the shared object.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ReleaseLockCount()
    {
        ic--;
        if (ic == 0)
        {
            FreeLockObject();
        }
    }

    /// <summary>
    /// Allocates 128 bytes for 32 exit-callback slots of four bytes each. The encoded start pointer
    /// is stored as both begin and end, so the list starts out empty. Returns 1 only when the
    /// shared handle exists, otherwise 0.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool expected = true;
        int result = 0;
        if (EnsureAndCheckHandle() == expected)
        {
            IntPtr buffer = Marshal.AllocHGlobal(128);
            hz = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
            ia = hz;
            hy = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same set-up for the per-application-domain exit list, but it returns 1 even when nothing was
    /// allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool expected = true;
        if (EnsureAndCheckHandle() == expected)
        {
            IntPtr buffer = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(c.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata method token of this module, resolves it to a method
    /// handle and returns its native entry point.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        IntPtr functionPointer;
        RuntimeMethodHandle runtimeMethodHandle;
        ModuleHandle moduleHandle = GetThisModuleHandle();
        runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
        functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    internal unsafe static CRuntimeClass* GetRuntimeClass2()
    {
        return GetDialogRuntimeClass();
    }

    /// <summary>
    /// Binds two controls and two text fields at fixed offsets inside the dialog. The check box
    /// with ID 1540 is exchanged only when GetDialogItem finds that child, so a dialog template without it
    /// still works.
    /// </summary>
    internal unsafe static void DoDataExchange(cl_jpeg_comment_dlg* dialog, CDataExchange* dataExchange)
    {
        DDX_Control(dataExchange, 45085, (CWnd*)((nint)dialog + 116));
        DDX_Control(dataExchange, 45084, (CWnd*)((nint)dialog + 200));
        DDX_Text(dataExchange, 5605, (StringHandle*)((nint)dialog + 296));
        DDX_Text(dataExchange, 45090, (StringHandle*)((nint)dialog + 288));
        if (GetDialogItem((CWnd*)dialog, 1540) != null)
        {
            DDX_Check(dataExchange, 1540, (int*)((nint)dialog + 664));
        }
    }

    internal unsafe static AFX_MSGMAP* GetMessageMap(cl_jpeg_comment_dlg* dialog)
    {
        return GetJpegCommentMessageMap();
    }

    internal unsafe static void OnDialogNoOp(cl_jpeg_comment_dlg* dialog)
    {
    }

    /// <summary>
    /// Returns true when CompareString returns a nonzero value. IsNameMatch returns the opposite.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsStringMatch(StringHandle* text, sbyte* other)
    {
        int result;
        if (CompareString(text, other) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// The template ID is narrowed to 16 bits, so values above 65535 are truncated.
    /// </summary>
    internal unsafe static int CreateDialogByResourceId(CDialog* dialog, uint templateId, CWnd* parentWindow)
    {
        return CreateDialogWindow(dialog, (ushort)templateId, parentWindow);
    }

    /// <summary>
    /// Reads the native window handle at offset 32 of the CWnd. The Disable variant below uses the
    /// same offset.
    /// </summary>
    internal unsafe static void EnableDialogWindow(CWnd* window)
    {
        EnableWindow(*(int*)((nint)window + 32), 1);
    }

    internal unsafe static void DisableDialogWindow(CWnd* window)
    {
        EnableWindow(*(int*)((nint)window + 32), 0);
    }

    /// <summary>
    /// Results 0 and 80 count as success, 12 throws a memory exception and any other result throws
    /// an invalid-argument exception.
    /// </summary>
    internal unsafe static void CopyMemorySafe(void* destination, uint destinationSize, void* source, uint count)
    {
        switch (memcpy_s(destination, destinationSize, source, count))
        {
        case 0:
        case 80:
            break;
        case 12:
            AfxThrowMemoryException();
            break;
        default:
            AfxThrowInvalidArgException();
            break;
        }
    }

    /// <summary>
    /// Throws for every value it gets, a memory exception for the out-of-memory code and an OLE
    /// exception otherwise, so callers use it only after they have found a failure.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal unsafe static void FreeGdiMemory(void* memory)
    {
        GdipFree(memory);
    }

    /// <summary>
    /// A null input leaves a null pointer in the buffer. Otherwise the input is converted into the
    /// buffer, which starts as the 128-character inline storage at offset 8 and grows on the heap
    /// when needed.
    /// </summary>
    internal unsafe static void SetWideStringFromAnsi(WideStringBuffer* buffer, sbyte* text, uint codePage)
    {
        if (text == null)
        {
            *(nint*)buffer = 0;
            return;
        }
        // The length counts the terminator, so "abc" gives 4, and the first attempt uses that many
        // wide characters.
        int length = lstrlenA(text) + 1;
        AllocateWideBuffer((char**)buffer, length, (char*)((nint)buffer + 8), 128);
        if (0 == MultiByteToWideChar(codePage, 0u, text, length, *(nint*)buffer, length))
        {
            // Only an insufficient-buffer error (122) is retried: the required size is queried
            // with a zero-length output, the buffer is resized and the conversion is repeated.
            // Every other failure throws the last Win32 error.
            if (GetLastError() == 122)
            {
                int requiredLength = MultiByteToWideChar(codePage, 0u, text, length, 0, 0);
                AllocateWideBuffer((char**)buffer, requiredLength, (char*)((nint)buffer + 8), 128);
                if (0 != MultiByteToWideChar(codePage, 0u, text, length, *(nint*)buffer, requiredLength))
                {
                    return;
                }
            }
            ThrowLastError();
        }
    }

    /// <summary>
    /// Resizes the buffer pointer among three states: the inline buffer, a fresh calloc block, or a
    /// resized heap block. For example, asking for 200 characters while the inline 128 are in use
    /// allocates 400 bytes, and asking for 50 while on the heap frees the block and goes back to
    /// inline storage. The old contents are not copied into a new calloc block.
    /// </summary>
    internal unsafe static void AllocateWideBuffer(char** buffer, int length, char* fixedBuffer, int fixedBufferLength)
    {
        if (buffer == null)
        {
            ThrowIfFailed(-2147024809);
        }
        if (length < 0)
        {
            ThrowIfFailed(-2147024809);
        }
        if (fixedBuffer == null)
        {
            ThrowIfFailed(-2147024809);
        }
        // The pointer is compared with the inline address to tell whether heap memory is already
        // owned.
        nint current = *(nint*)buffer;
        if (current == (nint)fixedBuffer)
        {
            if (length > fixedBufferLength)
            {
                *(nint*)buffer = (nint)calloc((uint)length, 2u);
            }
            else
            {
                *(nint*)buffer = (nint)fixedBuffer;
            }
        }
        else if (length > fixedBufferLength)
        {
            char* reallocated = (char*)_recalloc((void*)current, (uint)length, 2u);
            if (reallocated == null)
            {
                ThrowIfFailed(-2147024882);
            }
            *(nint*)buffer = (nint)reallocated;
        }
        else
        {
            free((void*)current);
            *(nint*)buffer = (nint)fixedBuffer;
        }
        // Catches a failed calloc, which is not checked at the point of the call.
        if (*(nint*)buffer == 0)
        {
            ThrowIfFailed(-2147024882);
        }
    }

    /// <summary>
    /// Turns a positive Win32 error into a failure HRESULT by keeping its low 16 bits under 0x8007,
    /// so 5 becomes 0x80070005. Zero and negative values are passed on unchanged.
    /// </summary>
    internal static void ThrowLastError()
    {
        uint error = GetLastError();
        ThrowIfFailed(((int)error > 0) ? ((int)(error & 0xFFFF | 0x80070000u)) : ((int)error));
    }

    /// <summary>
    /// Frees only heap storage. The inline buffer at offset 8 belongs to the structure.
    /// </summary>
    internal unsafe static void FreeWideBuffer(WideStringBuffer* buffer)
    {
        char* data = (char*)(*(nint*)buffer);
        if ((nint)data != (nint)buffer + 8)
        {
            free(data);
        }
    }

    internal unsafe static int CreateImageDefault(CImage* image, int width, int height, int bitsPerPixel, uint flags)
    {
        return CreateImageEx(image, width, height, bitsPerPixel, 0u, 0, flags);
    }

    /// <summary>
    /// Example: left 0xFFFFFFF0 and right 0x20 leave only 15 of headroom, which is less than 32, so
    /// the invalid-argument code is returned and *result is not written.
    /// </summary>
    internal unsafe static int AddUintChecked(uint* result, uint left, uint right)
    {
        if (uint.MaxValue - left < right)
        {
            return -2147024809;
        }
        *(int*)result = (int)(left + right);
        return 0;
    }

    /// <summary>
    /// Adds an 8-byte header to the request, so 100 becomes a malloc of 108. The new node is pushed
    /// onto the list whose head is kept in buffer, and the caller gets the address just after the
    /// header. Overflow throws, while a failed malloc returns null.
    /// </summary>
    internal unsafe static void* AllocaSafeBuffer(_ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer* buffer, uint requestedSize)
    {
        uint size = default(uint);
        if (uint.MaxValue - requestedSize >= 8)
        {
            size = requestedSize + 8;
        }
        else
        {
            ThrowIfFailed(-2147024809);
        }
        _ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer.CAtlSafeAllocBufferNode* node = (_ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer.CAtlSafeAllocBufferNode*)malloc(size);
        if (node == null)
        {
            return null;
        }
        *(nint*)node = *(nint*)buffer;
        *(nint*)buffer = (nint)node;
        return (void*)((nint)node + 8);
    }

    /// <summary>
    /// The native image is at offset 4. A failing status is also stored at offset 8, and success
    /// leaves that stored status as it was.
    /// </summary>
    internal unsafe static Status GetImagePaletteChecked(Image* image, ColorPalette* palette, int size)
    {
        Status result;
        Status status = GdipGetImagePalette(*(int*)((nint)image + 4), palette, size);
        if (status != Status.Ok)
        {
            *(int*)((nint)image + 8) = (int)status;
            result = status;
        }
        else
        {
            result = Status.Ok;
        }
        return result;
    }

    /// <summary>
    /// Checks four cache slots and atomically swaps each with zero, so two threads never get the
    /// same DC. If every slot is empty, a new memory DC compatible with the screen is created. The
    /// caller then owns the DC.
    /// </summary>
    internal unsafe static HDC__* AcquireCachedDc(CImage.CDCCache* cache)
    {
        for (int i = 0; i < 4; i++)
        {
            HDC__* dc = (HDC__*)InterlockedExchange((int*)cache, 0);
            if (dc != null)
            {
                return dc;
            }
            cache = (CImage.CDCCache*)((nint)cache + 4);
        }
        return CreateCompatibleDC(0);
    }

    /// <summary>
    /// Stores a failing status in the bitmap's last-status field at offset 8, the same way as the
    /// palette call.
    /// </summary>
    internal unsafe static Status LockBitmapBitsChecked(Bitmap* bitmap, Rect* rect, uint flags, int format, BitmapData* lockedBitmapData)
    {
        Status result;
        Status status = GdipBitmapLockBits(*(int*)((nint)bitmap + 4), rect, flags, format, lockedBitmapData);
        if (status != Status.Ok)
        {
            *(int*)((nint)bitmap + 8) = (int)status;
            result = status;
        }
        else
        {
            result = Status.Ok;
        }
        return result;
    }

    /// <summary>
    /// Offset 8 holds the pixel pointer and offset 24 holds the pitch. InitFastImageBits copies
    /// both values.
    /// </summary>
    internal unsafe static void* GetImageBits(CImage* image)
    {
        return (void*)(*(nint*)((nint)image + 8));
    }

    internal unsafe static int GetImagePitch(CImage* image)
    {
        return *(int*)((nint)image + 24);
    }

    internal unsafe static void DeleteGraphicsObject(Graphics* graphics)
    {
        GdipDeleteGraphics(*(int*)graphics);
    }

    /// <summary>
    /// A null image becomes a null native image pointer. A failing status is stored at offset 4 of
    /// the graphics object.
    /// </summary>
    internal unsafe static Status DrawImageAt(Graphics* graphics, Image* image, int x, int y)
    {
        GpImage* nativeImage;
        if (image != null)
        {
            nativeImage = (GpImage*)(*(int*)((nint)image + 4));
        }
        else
        {
            nativeImage = null;
        }
        Status result;
        Status status = GdipDrawImageI(*(int*)graphics, nativeImage, x, y);
        if (status != Status.Ok)
        {
            *(int*)((nint)graphics + 4) = (int)status;
            result = status;
        }
        else
        {
            result = Status.Ok;
        }
        return result;
    }

    /// <summary>
    /// Releases the base image first, then zeroes the fast-image fields. Offset 64 goes back to -1,
    /// the same value InitFastImageBits sets.
    /// </summary>
    internal unsafe static void ResetFastImage(cl_fast_image* image)
    {
        DestroyImageState((CImage*)image);
        *(int*)((nint)image + 48) = 0;
        *(int*)((nint)image + 52) = 0;
        *(int*)((nint)image + 56) = 0;
        *(int*)((nint)image + 60) = 0;
        *(int*)((nint)image + 64) = -1;
        *(int*)((nint)image + 68) = 0;
        *(int*)((nint)image + 72) = 0;
        *(double*)((nint)image + 80) = 0.0;
        *(double*)((nint)image + 88) = 0.0;
        *(double*)((nint)image + 96) = 0.0;
        *(double*)((nint)image + 104) = 0.0;
        *(double*)((nint)image + 112) = 0.0;
    }

    /// <summary>
    /// Does nothing when no bitmap handle is at offset 4. Otherwise it keeps the handle in a local,
    /// clears the cached fields so no stale pixel data is left, and only then deletes the GDI
    /// object.
    /// </summary>
    internal unsafe static void DestroyImageState(CImage* image)
    {
        uint bitmap = (uint)(*(int*)((nint)image + 4));
        if (bitmap != 0)
        {
            uint handle = bitmap;
            *(int*)((nint)image + 4) = 0;
            *(nint*)((nint)image + 8) = 0;
            *(int*)((nint)image + 16) = 0;
            *(int*)((nint)image + 20) = 0;
            *(int*)((nint)image + 28) = 0;
            *(int*)((nint)image + 24) = 0;
            *(int*)((nint)image + 36) = -1;
            *(sbyte*)((nint)image + 33) = 0;
            *(sbyte*)((nint)image + 32) = 0;
            DeleteObject((nint)handle);
        }
    }

    /// <summary>
    /// Turns left/top/right/bottom rectangles into origin and size. For example, a destination of
    /// {10,20,110,70} becomes x 10, y 20, width 100, height 50.
    /// </summary>
    internal unsafe static int BlitRectangles(CImage* image, HDC__* destinationDc, tagRECT* destinationRect, tagRECT* sourceRect)
    {
        int destinationLeft;
        int destinationTop;
        int sourceLeft;
        int sourceTop = *(int*)((nint)sourceRect + 4);
        sourceLeft = *(int*)sourceRect;
        destinationTop = *(int*)((nint)destinationRect + 4);
        destinationLeft = *(int*)destinationRect;
        return DrawImageStretched(image, destinationDc, destinationLeft, destinationTop, *(int*)((nint)destinationRect + 8) - destinationLeft, *(int*)((nint)destinationRect + 12) - destinationTop, sourceLeft, sourceTop, *(int*)((nint)sourceRect + 8) - sourceLeft, *(int*)((nint)sourceRect + 12) - sourceTop);
    }

    internal unsafe static CRect* SetRectValues(CRect* rect, int left, int top, int right, int bottom)
    {
        *(int*)rect = left;
        *(int*)((nint)rect + 4) = top;
        *(int*)((nint)rect + 8) = right;
        *(int*)((nint)rect + 12) = bottom;
        return rect;
    }

    /// <summary>
    /// Always copies the bits per pixel to offset 72. Only for 24 bits or more does it set the
    /// pixel pointer, the pitch and bpp/8 bytes per pixel (24 gives 3, 32 gives 4). Lower depths
    /// keep the values ResetFastImage left.
    /// </summary>
    internal unsafe static void InitFastImageBits(cl_fast_image* image)
    {
        int bitsPerPixel = *(int*)((nint)image + 28);
        *(int*)((nint)image + 72) = bitsPerPixel;
        if (bitsPerPixel >= 24)
        {
            *(int*)((nint)image + 52) = 0;
            *(int*)((nint)image + 56) = 0;
            *(int*)((nint)image + 64) = -1;
            *(nint*)((nint)image + 48) = *(nint*)((nint)image + 8);
            *(int*)((nint)image + 60) = bitsPerPixel / 8;
            *(int*)((nint)image + 68) = *(int*)((nint)image + 24);
        }
    }

    internal unsafe static int GetImageStride(CImage* image)
    {
        return *(int*)((nint)image + 20);
    }

    internal unsafe static int GetImageWidth(CImage* image)
    {
        return *(int*)((nint)image + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNameMatch(StringHandle* text, sbyte* other)
    {
        return (byte)((CompareString(text, other) == 0) ? 1 : 0) != 0;
    }

    internal unsafe static void OnDataExchangeNoOp(CWnd* window, CDataExchange* dataExchange)
    {
    }

    internal unsafe static void DeleteMemory(void* memory)
    {
        delete(memory);
    }

    /// <summary>
    /// Scans the xj records starting at xl and returns the first one whose type matches, or
    /// null.
    /// </summary>
    internal unsafe static Section_t* FindSection(int SectionType)
    {
        for (int i = 0; i < xj; i++)
        {
            Section_t* section = xl + i;
            if (section->Type == SectionType)
            {
                return section;
            }
        }
        return null;
    }

    /// <summary>
    /// Removes only the first matching section: it frees that section's data pointer,
    /// shifts the later records down one slot and decrements xj. The final record is not checked.
    /// Returns 1 if a section was removed.
    /// </summary>
    internal unsafe static int RemoveSectionType(int SectionType)
    {
        int last = xj - 1;
        for (int i = 0; i < last; i++)
        {
            Section_t* section = xl + i;
            if (section->Type == SectionType)
            {
                free(section->Data);
                memmove(section, section + 1, (uint)((xj - i) * sizeof(Section_t)));
                xj--;
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Keeps sections whose type is one of the listed JPEG marker codes (plus 4321) and removes
    /// every other one, freeing its data. After a removal the index stays the same because the next
    /// record has moved into that slot. The last record is never examined. Returns 1 if anything
    /// was removed.
    /// </summary>
    internal unsafe static int RemoveUnknownSections()
    {
        int modified = 0;
        int index = 0;
        while (index < xj - 1)
        {
            Section_t* section = xl + index;
            bool known;
            switch (section->Type)
            {
            case 192:
            case 193:
            case 194:
            case 195:
            case 196:
            case 197:
            case 198:
            case 199:
            case 201:
            case 202:
            case 203:
            case 205:
            case 206:
            case 207:
            case 216:
            case 217:
            case 218:
            case 219:
            case 221:
            case 224:
            case 225:
            case 237:
            case 254:
            case 4321:
                known = true;
                break;
            default:
                known = false;
                break;
            }
            if (known)
            {
                index++;
                continue;
            }
            free(section->Data);
            memmove(section, section + 1, (uint)((xj - index) * sizeof(Section_t)));
            xj--;
            modified = 1;
        }
        return modified;
    }

    /// <summary>
    /// A nonzero xu means the high byte comes first. For example, bytes 12 34 read as 0x1234, or as
    /// 0x3412 when xu is zero.
    /// </summary>
    internal unsafe static int Get16u(void* Short)
    {
        if (xu != 0)
        {
            return (*(byte*)Short << 8) | *(byte*)((nint)Short + 1);
        }
        return (*(byte*)((nint)Short + 1) << 8) | *(byte*)Short;
    }

    /// <summary>
    /// The most significant byte is read as signed, so the sign carries through the shifts. For
    /// example, FF FF FF FE in high-byte-first order gives -2.
    /// </summary>
    internal unsafe static int Get32s(void* Long)
    {
        if (xu != 0)
        {
            return ((((*(sbyte*)Long << 8) | *(byte*)((nint)Long + 1)) << 8) | *(byte*)((nint)Long + 2)) << 8 | *(byte*)((nint)Long + 3);
        }
        return ((((*(sbyte*)((nint)Long + 3) << 8) | *(byte*)((nint)Long + 2)) << 8) | *(byte*)((nint)Long + 1)) << 8 | *(byte*)Long;
    }

    /// <summary>
    /// Writes in the same byte order that Get16u and Get32s read, so a value written here reads
    /// back unchanged.
    /// </summary>
    internal unsafe static void Put32u(void* Value, uint PutValue)
    {
        if (xu != 0)
        {
            *(sbyte*)Value = (sbyte)((int)PutValue >> 24);
            *(sbyte*)((nint)Value + 1) = (sbyte)((int)PutValue >> 16);
            *(sbyte*)((nint)Value + 2) = (sbyte)((int)PutValue >> 8);
            *(sbyte*)((nint)Value + 3) = (sbyte)PutValue;
        }
        else
        {
            *(sbyte*)Value = (sbyte)PutValue;
            *(sbyte*)((nint)Value + 1) = (sbyte)((int)PutValue >> 8);
            *(sbyte*)((nint)Value + 2) = (sbyte)((int)PutValue >> 16);
            *(sbyte*)((nint)Value + 3) = (sbyte)((int)PutValue >> 24);
        }
    }

    /// <summary>
    /// Uses the same bits as Get32s, but reads them as unsigned.
    /// </summary>
    internal unsafe static uint Get32u(void* Long)
    {
        return (uint)Get32s(Long);
    }

    internal unsafe static void delete(void* memory, void* place)
    {
    }

    /// <summary>
    /// Adds ReleaseConstantTable to the managed exit list prepared by _initatexit_m.
    /// </summary>
    internal unsafe static void RegisterAtExitHandler()
    {
        _atexit_m((delegate*<void>)&ReleaseConstantTable);
    }

    /// <summary>
    /// Every light-specific destroy method forwards to DestroyLight on the common light base.
    /// </summary>
    internal unsafe static void DestroySpotLight(CArSpotLight* light)
    {
        DestroyLight((CArLight*)light);
    }

    internal unsafe static void DestroyPointLight(CArPointLight* light)
    {
        DestroyLight((CArLight*)light);
    }

    internal unsafe static void DestroyRectangularLight(CArRectangularLight* light)
    {
        DestroyLight((CArLight*)light);
    }

    internal unsafe static void DestroyLinearLight(CArLinearLight* light)
    {
        DestroyLight((CArLight*)light);
    }

    internal unsafe static void DestroyGoniometricLight(CArGoniometricLight* light)
    {
        DestroyLight((CArLight*)light);
    }

    internal unsafe static void DestroyDaylightSource(CArDaylightSource* light)
    {
        DestroyLight((CArLight*)light);
    }

    /// <summary>
    /// Both the constant table and the map storage are cleaned up as string-to-pointer maps through
    /// DestroyPointerMap.
    /// </summary>
    internal unsafe static void CleanupConstantTable(cl_constant_table* table)
    {
        DestroyPointerMap((CMapStringToPtr*)table);
    }

    internal unsafe static void CleanupMapStorage(MapStorage* storage)
    {
        DestroyPointerMap((CMapStringToPtr*)storage);
    }

    internal unsafe static void ResetPathBuffer(PathBuffer* path)
    {
        DestroyString((StringHandle*)path);
    }

    internal unsafe static PathBuffer* AssignPath(PathBuffer* path, sbyte* text)
    {
        ConstructString((StringHandle*)path, text);
        return path;
    }

    /// <summary>
    /// Strips the extension in place inside the writable buffer that GetStringBuffer returns for the current
    /// length, then calls ReleaseStringBuffer with -1 once the shorter text is written. StripPathName follows the
    /// same order.
    /// </summary>
    internal unsafe static void RemovePathExtension(PathBuffer* path)
    {
        PathRemoveExtensionA(GetStringBuffer((StringBuffer*)path, GetStringLength((StringBuffer*)path)));
        ReleaseStringBuffer((StringBuffer*)path, -1);
    }

    internal unsafe static void StripPathName(PathBuffer* path)
    {
        PathStripPathA(GetStringBuffer((StringBuffer*)path, GetStringLength((StringBuffer*)path)));
        ReleaseStringBuffer((StringBuffer*)path, -1);
    }

    internal unsafe static CxFile* PassThroughFile(CxFile* file, CxFile* other)
    {
        return file;
    }

    /// <summary>
    /// Returns false without opening anything when a stream is already stored at offset 4. The
    /// fopen result is stored even when it is null, and the flag at offset 12 is set only when the
    /// open succeeds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OpenStreamFile(CxIOFile* file, sbyte* filename, sbyte* mode)
    {
        if (*(nint*)((nint)file + 4) != 0)
        {
            return false;
        }
        _iobuf* stream = fopen(filename, mode);
        *(nint*)((nint)file + 4) = (nint)stream;
        if (stream == null)
        {
            return false;
        }
        *(sbyte*)((nint)file + 12) = 1;
        return true;
    }

    /// <summary>
    /// Copies the stream pointer and the flag, so both objects then refer to the same stream.
    /// </summary>
    internal unsafe static CxIOFile* CopyIoFile(CxIOFile* target, CxIOFile* source)
    {
        *(nint*)((nint)target + 4) = *(nint*)((nint)source + 4);
        *(byte*)((nint)target + 12) = *(byte*)((nint)source + 12);
        return target;
    }

    /// <summary>
    /// Copies the memory-file fields one by one, so target and source then share the same
    /// underlying pointers.
    /// </summary>
    internal unsafe static CxMemFile* CopyMemFile(CxMemFile* target, CxMemFile* source)
    {
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        *(byte*)((nint)target + 12) = *(byte*)((nint)source + 12);
        *(int*)((nint)target + 16) = *(int*)((nint)source + 16);
        *(int*)((nint)target + 20) = *(int*)((nint)source + 20);
        return target;
    }

    internal unsafe static void* GetImagePointer(CxImage* image)
    {
        return (void*)(*(int*)((nint)image + 4));
    }

    /// <summary>
    /// The flags are stored at offset 352, and the offset read by GetImageOffset is at offsets 384
    /// and 388.
    /// </summary>
    internal unsafe static uint GetImageFlags(CxImage* image)
    {
        return (uint)(*(int*)((nint)image + 352));
    }

    internal unsafe static void SetImageFlags(CxImage* image, uint flags)
    {
        *(int*)((nint)image + 352) = (int)flags;
    }

    internal unsafe static void GetImageOffset(CxImage* image, int* x, int* y)
    {
        *x = *(int*)((nint)image + 384);
        *y = *(int*)((nint)image + 388);
    }
}
