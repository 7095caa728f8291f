/*
 * Declares the members through which managed code calls into native code for the interface: each
 * extern member marked MethodImplOptions.Unmanaged has a native body rather than IL, and
 * SuppressUnmanagedCodeSecurity replaces the security stack walk on each call with a single check
 * when the caller is linked. Native objects are handled only as raw typed pointers. A Create
 * routine yields the pointer that later routines of the same family take as p0, up to the matching
 * Destroy, and the garbage collector tracks none of them. The fixed-address fields at the top hold
 * start-up and shutdown state.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;

partial class Module1
{
    /// <summary>
    /// FixedAddressValueType makes the runtime keep each of these fields at one address for its
    /// whole lifetime, so a native pointer taken to one stays valid. As managed statics they exist
    /// once per application domain, so every domain that loads this code holds its own copy of
    /// every field below.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;

    /// <summary>
    /// initializedVtables, initializedNative, initializedPerProcess and initializedPerAppDomain all
    /// share the type b.Progress.State. Each stage therefore carries its own value of that type,
    /// kept apart from the plain int fields uninitialized and initialized.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State initializedVtables;

    /// <summary>
    /// Because this bool is a per-domain static, a value set while running in one application
    /// domain is not visible from another.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    [FixedAddressValueType]
    internal static b.Progress.State initializedNative;

    [FixedAddressValueType]
    internal static int initialized;

    [FixedAddressValueType]
    internal static b.Progress.State initializedPerProcess;

    [FixedAddressValueType]
    internal static b.Progress.State initializedPerAppDomain;

    /// <summary>
    /// A uint that sits beside the begin and end pointers below. It is also per application domain,
    /// so each domain keeps its own size value.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// moduleState has the type b.ModuleState and is pinned at a fixed address like the fields around it, so
    /// a pointer to it survives garbage collections.
    /// </summary>
    [FixedAddressValueType]
    internal static b.ModuleState moduleState;

    /// <summary>
    /// This pointer and __onexitend_app_domain each point into a run of delegate*&lt;void&gt;
    /// slots, which are raw function pointers taking nothing and returning nothing. With a begin
    /// and an end pointer, the slot count is end minus begin in slot units. For example, an end
    /// three slots past begin spans three entries.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// PreserveSig on the color-picker routines keeps the signature exactly as written, with no
    /// HRESULT-to-exception rewriting of the return value. The CColorPickerNative pointer returned
    /// here is the p0 of every later color-picker call, so it must stay valid while any of them can
    /// run.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe MitaLia.CColorPickerNative* ColorPickerNativeCreate(MitaLia.CColorPickerNative* p0) { *p0 = default; return p0; }

    /// <summary>
    /// Handlers A, B and D take three ints and an int pointer p4, while C takes two ints and an int
    /// pointer p3. All of them return void*. Each int pointer must address an int the caller holds
    /// writable for the length of the call, because the runtime does not check it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* ColorPickerNativeHandlerA(MitaLia.CColorPickerNative* p0, int p1, int p2, int p3, int* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* ColorPickerNativeHandlerB(MitaLia.CColorPickerNative* p0, int p1, int p2, int p3, int* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* ColorPickerNativeHandlerC(MitaLia.CColorPickerNative* p0, int p1, int p2, int* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* ColorPickerNativeHandlerD(MitaLia.CColorPickerNative* p0, int p1, int p2, int p3, int* p4);

    /// <summary>
    /// Two overloads share this name and differ only in arity. Passing a float pointer as p1
    /// selects the void form, and passing p0 alone selects the form that returns float*. A returned
    /// float* comes from native memory and is not tracked by the garbage collector.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe void ColorPickerNativeColor(MitaLia.CColorPickerNative* p0, float* p1) { for (int i = 0; i < 3; i++) p1[i] = ((float*)p0)[i]; }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe float* ColorPickerNativeColor(MitaLia.CColorPickerNative* p0) { return (float*)p0; }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void ColorPickerNativeApplyColor(MitaLia.CColorPickerNative* p0, float* p1) { for (int i = 0; i < 3; i++) ColorPickerEdit((float*)p0, i, Math.Max(0f, Math.Min(1f, p1[i]))); }

    /// <summary>
    /// The OriginalColor routines mirror the Color pair above: a void form taking a float pointer,
    /// a form returning one, and an Apply routine. The float arrays pass as bare pointers, so
    /// nothing checks that a buffer holds as many floats as the native side reads or writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ColorPickerNativeOriginalColor(MitaLia.CColorPickerNative* p0, float* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float* ColorPickerNativeOriginalColor(MitaLia.CColorPickerNative* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ColorPickerNativeApplyOriginalColor(MitaLia.CColorPickerNative* p0, float* p1);

    /// <summary>
    /// StdAoCopy takes two std.ao pointers and returns one. StdAoText returns sbyte*, a run of
    /// 8-bit units, unlike the char* UTF-16 strings used by the path, file and XML routines. Its
    /// text therefore needs an 8-bit string conversion rather than being read as char*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ao* StdAoCopy(std.ao* p0, std.ao* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StdAoDestroy(std.ao* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* StdAoText(std.ao* p0);

    [DllImport("msvcrt.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);

    /// <summary>
    /// Takes a NUL-terminated UTF-16 path. It returns nonzero on success and zero on failure, for
    /// example when the file is missing or is held open without delete sharing. The reason for a
    /// failure is then in the thread's last-error value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteFileW(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Flushes and closes the stream. It returns 0 on success or -1 (EOF) on failure, and the
    /// _iobuf pointer must not be used again in either case.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArImageMap* ImageMapCreate(CArImageMap* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ImageMapDestroy(CArImageMap* p0);

    /// <summary>
    /// Width and height come back as int, while the allocation and file routines here take uint
    /// sizes. A byte count such as 1024 × 768 × 4 = 3,145,728 has to be formed and range-checked
    /// before it is passed as uint.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ImageMapWidth(CArImageMap* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ImageMapHeight(CArImageMap* p0);

    /// <summary>
    /// p1 is the size of the destination in characters, including room for the terminator. Copying
    /// "data" (4 characters) needs p1 of at least 5. The routine returns 0 on success and a nonzero
    /// error code when the source does not fit.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe int wcscpy_s(char* p0, uint p1, char* p2) { return Crt.wcscpy_s(p0, p1, p2); }

    /// <summary>
    /// Moves the stream by p1 bytes from origin p2, which is 0 for the start, 1 for the current
    /// position and 2 for the end, and returns 0 on success. Seeking to the end and then calling
    /// ftell gives the length, and a seek back to 0 is then needed before fread reads from the
    /// start. Offsets are int, so positions past 2,147,483,647 cannot be reached.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

    /// <summary>
    /// Raises a C++ exception whose object is p0 and whose type description is p1, and does not
    /// return to its caller. The other __Cxx routines in this class and __FrameUnwindFilter belong
    /// to the same exception machinery and work on opaque exception records.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Returns the current byte offset of the stream, or -1 on error. A 5,000-byte file read to its
    /// end reports 5,000.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ftell(_iobuf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DocDestroy(CArDoc* p0);

    /// <summary>
    /// Rounds toward negative infinity, so floor(2.7) is 2 and floor(-2.3) is -3. A plain cast to
    /// int would instead truncate -2.3 to -2.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double floor(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("msvcrt.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    /// <summary>
    /// p0 is the buffer length in characters. The routine returns the number of characters written,
    /// not counting the terminator, and the path ends with a backslash. If the buffer is too small,
    /// it returns the size required including the terminator, so a result greater than p0 means
    /// nothing usable was written. A result of 0 means failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetTempPathW(uint p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Reads up to p2 items of p1 bytes each into p0 and returns the count of complete items read.
    /// Asking for 10 items of 4 bytes from a 30-byte file returns 7, and the 2 leftover bytes are
    /// not counted. A short count means end of file or an error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void MaterialPreviewViewDestroy(CMaterialPreviewView* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseMemory(void* p0);

    /// <summary>
    /// MaterialImageCreate has two overloads, one taking only p0 and one (further down) taking a
    /// second CArMaterialImage* as p1. The argument count chooses between them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArMaterialImage* MaterialImageCreate(CArMaterialImage* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void MaterialImageDestroy(CArMaterialImage* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// AllocateArray and ReleaseArray, like AllocateMemory and ReleaseMemory, pass blocks only as
    /// void*. The type system therefore does not stop a block from reaching a release routine of
    /// the other pair, or free, or delete.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* AllocateArray(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseArray(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DibSectionDestroy(CArDibSection* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void XmlNodeDestroy(CArXmlNode* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void XmlNodeClear(CArXmlNode* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// Returns p0 uninitialised bytes, or null when memory runs out. free accepts null and does
    /// nothing, and each block may be freed only once.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint p0);

    /// <summary>
    /// ViewCreate has two overloads, told apart by the type of the second argument: CArView* here
    /// and CArDoc* further down. ViewAssign takes two view pointers and returns a CArView*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArView* ViewCreate(CArView* p0, CArView* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ViewDestroy(CArView* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArView* ViewAssign(CArView* p0, CArView* p1);

    [DllImport("msvcrt.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* p0);

    /// <summary>
    /// MaterialCreate has a two-pointer form and a one-pointer form, and the argument count chooses
    /// between them. The returned CArMaterial* is the p0 of the other Material routines up to
    /// MaterialDestroy.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArMaterial* MaterialCreate(CArMaterial* p0, CArMaterial* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArMaterial* MaterialCreate(CArMaterial* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MaterialGetValue(CArMaterial* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void MaterialSetValue(CArMaterial* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void MaterialDestroy(CArMaterial* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MaterialCompare(CArMaterial* p0, CArMaterial* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MaterialQuery(CArMaterial* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MaterialLoad(CArMaterial* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MaterialSave(CArMaterial* p0, char* p1, int p2);

    /// <summary>
    /// Passes a raw block p1 together with an int p2. Nothing checks p1 against p2, so the two have
    /// to agree on whatever the native side expects.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe void MaterialSetData(CArMaterial* p0, void* p1, int p2) { NativeObject.Get<HostMaterial>(p0).SetData(p1, p2); }

    /// <summary>
    /// There are two overloads: one takes two uint values, the other a CArMaterial.PtrPos passed by
    /// value. A non-negative int literal converts to uint implicitly, but an int variable needs an
    /// explicit cast to reach the first form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MaterialRead(CArMaterial* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MaterialRead(CArMaterial* p0, CArMaterial.PtrPos p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ExceptionCopy(std.exception* p0, std.exception* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ExceptionDestroy(std.exception* p0);

    /// <summary>
    /// p0 is the directory, and p1 is a prefix of which only the first three characters are used.
    /// If p2 is zero, the system picks a unique number and creates an empty file. If p2 is nonzero,
    /// the name is built from its hex value and no file is created, so with p2 = 0x1234 and prefix
    /// "abc" the name ends in abc1234.TMP. p3 needs room for 260 characters. The return value is
    /// the number used, or 0 on failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetTempFileNameW(char* p0, char* p1, uint p2, char* p3);

    /// <summary>
    /// MaterialPreviewCreate returns the pointer that every later MaterialPreview routine takes as
    /// p0, and MaterialPreviewDestroy ends its use. These are the only members here that accept
    /// CMaterialPreview*, so the preview is driven entirely through this set.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe CMaterialPreview* MaterialPreviewCreate(CMaterialPreview* p0) { return HostMaterialPreview.Create(p0); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void MaterialPreviewDestroy(CMaterialPreview* p0) { HostMaterialPreview.From(p0).Destroy(); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe int MaterialPreviewInitialize(CMaterialPreview* p0) { return HostMaterialPreview.From(p0).Window != null ? 1 : 0; }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void MaterialPreviewRender(CMaterialPreview* p0) { HostMaterialPreview pv = HostMaterialPreview.From(p0); pv.Running = true; pv.Render(); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void MaterialPreviewSetMaterial(CMaterialPreview* p0, CArMaterial* p1) { HostMaterialPreview pv = HostMaterialPreview.From(p0); pv.Material = NativeObject.Get<HostMaterial>(p1); if (pv.Running) pv.Render(); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe CArMaterial* MaterialPreviewGetMaterial(CMaterialPreview* p0, int p1) { HostMaterial m = HostMaterialPreview.From(p0).Material; return m == null ? null : m.Native; }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void MaterialPreviewStop(CMaterialPreview* p0) { HostMaterialPreview.From(p0).Running = false; }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void MaterialPreviewSetMode(CMaterialPreview* p0, int p1) { HostMaterialPreview.From(p0).Geometry = p1; }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void MaterialPreviewSetWindow(CMaterialPreview* p0, HWND__* p1) { HostMaterialPreview.From(p0).Window = HostWindows.FromHandle(p1); }

    /// <summary>
    /// Opens the UTF-16 path p1 with the UTF-16 mode string p2 (such as "rb" or "wb") and stores
    /// the stream through p0. It returns 0 on success. On failure it returns an error code and sets
    /// *p0 to null, so the return code decides whether the stream may be used and later passed to
    /// fclose.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wfopen_s(_iobuf** p0, char* p1, char* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArMaterialImage* MaterialImageCreate(CArMaterialImage* p0, CArMaterialImage* p1);

    /// <summary>
    /// Returns p0 × p1 zeroed bytes, so calloc(100, 4) yields 400 zero bytes. When the product
    /// overflows, it returns null rather than a smaller block.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "calloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* calloc(uint p0, uint p1);

    /// <summary>
    /// Throws an MFC invalid-argument exception and never returns normally to its caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowInvalidArgException();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CWnd* WndCreate(CWnd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WndCreateControl(CWnd* p0, CControlCreationInfo* p1, uint p2, tagPOINT* p3, tagSIZE* p4, CWnd* p5, uint p6);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void WndDestroy(CWnd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CControlCreationInfo* ControlCreationInfoCreate(CControlCreationInfo* p0);

    /// <summary>
    /// The rectangle is in client coordinates, so left and top are always 0 and right and bottom
    /// give the size. A client area 300 wide and 200 high yields {0, 0, 300, 200}.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe int GetClientRect(HWND__* p0, tagRECT* p1) { return HostWindows.GetClientRect(p0, p1); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe int DialogCreateWindow(CDialog* p0, char* p1, CWnd* p2) { return HostWindows.CreateDialogWindow(p0, p2); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe int DialogInitialize(CDialog* p0) { return HostWindows.InitDialog(p0); }

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void MFCM80EnsureManagedInitialization();

    /// <summary>
    /// The return value is the window's earlier state, not a success flag: nonzero means the window
    /// was disabled before the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe int EnableWindow(HWND__* p0, int p1) { return HostWindows.EnableWindow(p0, p1); }

    /// <summary>
    /// The destination comes first and the source second, so CopyRect(a, b) overwrites a with b.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CopyRect(tagRECT* p0, tagRECT* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void WndSetPosition(CWnd* p0, int p1, int p2, int p3, int p4, int p5);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WndGetState(CWnd* p0);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe CRuntimeClass* DialogRuntimeClass() { return HostWindows.RuntimeClass("CDialog", HostWindows.RuntimeClass("CWnd")); }

    /// <summary>
    /// DialogConstruct has two overloads. This one takes a uint and a parent CWnd*, and the one
    /// further down takes only p0. The argument count chooses between them.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe CDialog* DialogConstruct(CDialog* p0, uint p1, CWnd* p2) { return HostWindows.ConstructDialog(p0, p1, p2); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void DialogDestroy(CDialog* p0) { HostWindows.DestroyDialog(p0); }

    /// <summary>
    /// Returns nonzero only while the handle names an existing window. A handle can be reused after
    /// its window is destroyed, so a nonzero result does not prove it is the same window.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe int IsWindow(HWND__* p0) { return HostWindows.IsWindow(p0); }

    /// <summary>
    /// Enables MFC's hosting of ActiveX controls through the manager p0. It has to run before any
    /// window that contains such controls is created.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AfxEnableControlContainer(COccManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CDynLinkLibrary* DynLinkLibraryCreate(CDynLinkLibrary* p0, AFX_EXTENSION_MODULE* p1, int p2);

    /// <summary>
    /// sin, cos and tan work in radians, so degrees are multiplied by π/180 first. For example, 30°
    /// becomes 0.5236 and sin(0.5236) ≈ 0.5. tan grows without bound near ±π/2.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sin(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double cos(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArHdrImage* HdrImageCreate(CArHdrImage* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void HdrImageDestroy(CArHdrImage* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int HdrImageLoad(CArHdrImage* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void HdrImageGetPixel(CArHdrImage* p0, int p1, int p2, float* p3);

    /// <summary>
    /// Returns a UTF-16 char*. new string(char*) copies it into a managed string up to its
    /// terminator.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* DocGetString(CArDoc* p0, int p1);

    /// <summary>
    /// Takes y first and x second and returns an angle in radians from -π to π, chosen by the signs
    /// of both. For example, atan2(1, -1) ≈ 2.356 (3π/4), while atan(1 / -1) would give -0.785.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "atan2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double atan2(double p0, double p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* AllocateMemory(uint p0);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void DialogEnd(CDialog* p0, int p1) { HostWindows.EndDialog(p0, p1); }

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ToolkitDestroy(CArToolkit* p0);

    /// <summary>
    /// Fills the structure with the current time in UTC, not local time. SystemTimeToFileTime
    /// further down turns such a structure into a count of 100-nanosecond intervals, and it returns
    /// zero when a field is out of range, such as month 13.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GetSystemTime(_SYSTEMTIME* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double fabs(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArFarm* FarmCreate(CArFarm* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void FarmDestroy(CArFarm* p0);

    /// <summary>
    /// abs(int.MinValue) cannot be represented as a positive int and comes back unchanged as
    /// -2,147,483,648.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int abs(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArLight* LightCreate(CArLight* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LightDestroy(CArLight* p0);

    /// <summary>
    /// Each Sun Option accessor carries an int and each Factor accessor a float. The setters return
    /// nothing, so a value written can only be checked by calling the getter of the same name.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetOption1(CArSun* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SunGetOption1(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor1(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor1(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor2(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor2(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetOption2(CArSun* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SunGetOption2(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetOption3(CArSun* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SunGetOption3(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor3(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor3(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetOption4(CArSun* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SunGetOption4(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor4(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor4(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor5(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor5(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor6(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor6(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor7(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor7(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor8(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor8(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetFactor9(CArSun* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float SunGetFactor9(CArSun* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunSetOption5(CArSun* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SunGetOption5(CArSun* p0);

    /// <summary>
    /// Resizes p0 to p1 bytes and may move the block. On failure it returns null and leaves p0
    /// allocated and unchanged, so the result belongs in a separate variable until it is checked.
    /// realloc(null, n) behaves like malloc(n).
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "realloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* realloc(void* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArLegacyLib* LegacyLibCreate(CArLegacyLib* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LegacyLibDestroy(CArLegacyLib* p0);

    /// <summary>
    /// Takes a UTF-16 path and returns an int. LegacyLibGetName returns a char* that new
    /// string(char*) can copy into a managed string.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LegacyLibOpen(CArLegacyLib* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LegacyLibGetValue1(CArLegacyLib* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LegacyLibGetValue2(CArLegacyLib* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LegacyLibGetValue3(CArLegacyLib* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LegacyLibGetValue4(CArLegacyLib* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* LegacyLibGetName(CArLegacyLib* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LegacyLibSelect(CArLegacyLib* p0, int p1);

    /// <summary>
    /// p1 is the total size of p0 in characters, not the space left. A 10-character buffer holding
    /// "temp" (4 characters plus terminator) can take at most 5 more characters.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe int wcscat_s(char* p0, uint p1, char* p2) { return Crt.wcscat_s(p0, p1, p2); }

    /// <summary>
    /// Writes p2 items of p1 bytes from p0 and returns the number of complete items written. A
    /// result below p2 means an error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CDialog* DialogConstruct(CDialog* p0);

    /// <summary>
    /// Follows the same return rule as GetTempPathW: a result greater than p0 is the buffer size
    /// needed. Unlike the temp path, the result ends in a backslash only for a root directory.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetCurrentDirectoryW(uint p0, char* p1);

    /// <summary>
    /// Returns a value from 0 to 32,767. rand() % 6 therefore gives 0 to 5 with a slight bias,
    /// because 32,768 is not a multiple of 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int rand();

    /// <summary>
    /// The high bit is set while the key is down, which makes the short negative. For example,
    /// 0x8000 reads as -32,768, so a test for &lt; 0 checks whether the key is pressed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern short GetAsyncKeyState(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double tan(double p0);

    /// <summary>
    /// Counts characters up to the terminator and not including it, so "abc" gives 3 while its
    /// buffer needs 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint wcslen(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArXmlWriter* XmlWriterCreate(CArXmlWriter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void XmlWriterDestroy(CArXmlWriter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int XmlWriterOpen(CArXmlWriter* p0, char* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int XmlWriterClose(CArXmlWriter* p0);

    /// <summary>
    /// Counts milliseconds since the system started and wraps to 0 after 2^32 ms, about 49.7 days.
    /// Unsigned subtraction still gives the elapsed time across one wrap: 200 − 4,294,967,000 wraps
    /// to 496.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetTickCount();

    /// <summary>
    /// Splits path p0 into drive, directory, file name and extension, each written to a buffer
    /// followed by its size in characters. Passing null with size 0 skips a part, and any buffer
    /// too small for its part makes the call fail.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wsplitpath_s(char* p0, char* p1, uint p2, char* p3, uint p4, char* p5, uint p6, char* p7, uint p8);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArXmlReader* XmlReaderCreate(CArXmlReader* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void XmlReaderDestroy(CArXmlReader* p0);

    /// <summary>
    /// MarshalAs(UnmanagedType.U1) reads the result as a one-byte bool, as native bool returns it,
    /// rather than as the 4-byte Win32 BOOL the runtime would otherwise assume.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool XmlReaderLoad(CArXmlReader* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SystemTimeToFileTime(_SYSTEMTIME* p0, _FILETIME* p1);

    /// <summary>
    /// Takes three ints and three floats in, plus two float pointers, p7 and p8, which must each
    /// address writable floats for the length of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ToolkitCompute(CArToolkit* p0, int p1, int p2, int p3, float p4, float p5, float p6, float* p7, float* p8);

    /// <summary>
    /// Takes a UTF-16 path, two ints and a CConvertMaterialLibNotify pointer p4, which must stay
    /// valid for the whole call, and returns an int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe int ToolkitConvertMaterialLib(CArToolkit* p0, char* p1, int p2, int p3, CConvertMaterialLibNotify* p4) { nint n = (nint)p4; return HostToolkit.ConvertMaterialLib(new string(p1), p2 != 0, p3 != 0, (a, c, t) => NotifyConvertLibProgress((CMyConvertLibNotify*)n, a, c, t)); }

    /// <summary>
    /// DecalCreate has two-pointer and one-pointer overloads chosen by argument count. DecalAssign
    /// takes two decal pointers and returns a CArDecal*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArDecal* DecalCreate(CArDecal* p0, CArDecal* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArDecal* DecalCreate(CArDecal* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DecalDestroy(CArDecal* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArDecal* DecalAssign(CArDecal* p0, CArDecal* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DecalSetMode(CArDecal* p0, int p1);

    /// <summary>
    /// GetPixel returns a COLORREF laid out as 0x00BBGGRR, so red is value &amp; 0xFF. For example,
    /// 0x000000FF is pure red. It returns 0xFFFFFFFF when the point lies outside the device
    /// context's clipping region.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HDC__* GetWindowDC(HWND__* p0);

    /// <summary>
    /// GetCursorPos reports screen coordinates. ScreenToClient further down converts a point in
    /// place to the client coordinates of window p0, so a point at screen (500, 300) over a client
    /// area starting at screen (100, 100) becomes (400, 200).
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetCursorPos(tagPOINT* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetPixel(HDC__* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DecalSetSize(CArDecal* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DecalGetMode(CArDecal* p0);

    /// <summary>
    /// Like the Sun accessors, the decal Factor setters and getters carry floats and DecalSetMode
    /// and DecalGetMode carry ints. DecalSetSize takes two ints.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DecalSetFactor1(CArDecal* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float DecalGetFactor1(CArDecal* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DecalSetFactor2(CArDecal* p0, float p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float DecalGetFactor2(CArDecal* p0);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void DialogOnOK(CDialog* p0) { HostWindows.EndDialog(p0, 1); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void DialogOnCancel(CDialog* p0) { HostWindows.EndDialog(p0, 2); }

    /// <summary>
    /// Each plant kind has a Destroy routine typed to its own pointer, so C# only lets a
    /// CArPlantDef* reach PlantDefDestroy, a CArConiferPlantDef* reach ConiferPlantDefDestroy, and
    /// so on. Sending one kind to another's routine needs an explicit pointer cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void PlantDestroy(CArPlant* p0);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe int ScreenToClient(HWND__* p0, tagPOINT* p1) { return HostWindows.ScreenToClient(p0, p1); }

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void PlantDefDestroy(CArPlantDef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ConiferPlantDefDestroy(CArConiferPlantDef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void PalmPlantDefDestroy(CArPalmPlantDef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void PlantGenDestroy(CArPlantGen* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StdPlantDefDestroy(CArStdPlantDef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void BroadPlantDefDestroy(CArBroadPlantDef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void TernaryPlantDefDestroy(CArTernaryPlantDef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GroundcoverPlantDefDestroy(CArGroundcoverPlantDef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SunDestroy(CArSun* p0);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void NativeImageFileDestroy(CArNativeImageFile* p0) { CArNativeImageFile.Destroy(p0); }

    /// <summary>
    /// p1 chooses what happens when the window is on no monitor: 0 returns null, 1 returns the
    /// primary monitor and 2 returns the nearest one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HMONITOR__* MonitorFromWindow(HWND__* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sqrt(double p0);

    /// <summary>
    /// The cbSize field of the structure must be set to its size, 40 bytes, before the call, or the
    /// call fails and returns zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetMonitorInfoW(HMONITOR__* p0, tagMONITORINFO* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CArView* ViewCreate(CArView* p0, CArDoc* p1);

    /// <summary>
    /// A null p1 invalidates the whole client area, and a nonzero p2 also erases the background.
    /// UpdateWindow then sends the paint message at once if anything is invalid, so calling the two
    /// in that order repaints before UpdateWindow returns.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe int InvalidateRect(HWND__* p0, tagRECT* p1, int p2) { return HostWindows.InvalidateRect(p0, p1, p2); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe int UpdateWindow(HWND__* p0) { return HostWindows.UpdateWindow(p0); }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Reports the runtime error numbered p0 and ends the process, without returning to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    /// <summary>
    /// Sets the security cookie that buffer-overrun checks compare against. It has to run before
    /// any function using those checks returns, or the check sees a changed cookie and ends the
    /// process.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Two overloads take a managed string, with or without a managed Exception. The argument count
    /// chooses between them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ReportModuleError(string p0, Exception p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ReportModuleError(string p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ModuleShutdown();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ReportNestedModuleError(Exception p0, Exception p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterModuleUninitializer(EventHandler p0);

    /// <summary>
    /// Runs the runtime's exit-time cleanup, such as registered exit routines and stream flushing,
    /// and then returns without ending the process.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    /// <summary>
    /// Ends the process abnormally and does not return.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
}
