/*
 * Connects native dialog objects to managed WinForms forms. Each dialog kind gets a constructor
 * that passes 0 as its parent, a data-exchange method, a message-map getter and a runtime-class
 * getter, and its control object stores a GCHandle in its first pointer-sized slot. The handle
 * lifecycle runs in a fixed order: Alloc writes an empty handle, Set stores the managed form, Get
 * casts it back, and Free releases it and zeroes the slot. The Create...Window methods hand a form
 * type to CreateManagedControl. The two-argument Destroy... methods tear an object down first and
 * free its memory only when bit 0 of flags is set.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Initialises the spinlock in place by marking it unlocked and returns the same pointer, so
    /// the call can sit inside an expression. Nothing is allocated here; the caller owns the
    /// storage.
    /// </summary>
    internal static unsafe CArSpinlock* ConstructSpinlock(CArSpinlock* spinlock)
    {
        SetSpinlockUnlocked(spinlock);
        return spinlock;
    }

    internal static unsafe void ClearSpinlock(CArSpinlock* spinlock)
    {
    }

    /// <summary>
    /// Tears the preview down with MaterialPreviewDestroy, then frees its memory only when bit 0 of
    /// flags is set. Flags 1 or 3 free it; flags 0 or 2 leave the storage to the caller. The
    /// pointer is returned either way, and after a free it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyMaterialPreview(CMaterialPreview* preview, uint flags)
    {
        MaterialPreviewDestroy(preview);
        if ((flags & 1u) != 0u)
        {
            delete(preview);
        }
        return preview;
    }

    /// <summary>
    /// Single-precision arctangent through atanf. The result is in radians between -π/2 and π/2, so
    /// atan(1f) gives about 0.7853982 and atan(0f) gives 0.
    /// </summary>
    internal static float atan(float _X)
    {
        return atanf(_X);
    }

    /// <summary>
    /// Uses the same flag rule as DestroyMaterialPreview. The storage is returned through
    /// ReleaseMemory, not through delete as most destroyers in this class use.
    /// </summary>
    internal static unsafe void* DestroySpinlock(CArSpinlock* spinlock, uint flags)
    {
        // ClearSpinlock has an empty body, so tearing down a spinlock does nothing beyond the
        // optional free below.
        ClearSpinlock(spinlock);
        if ((flags & 1u) != 0u)
        {
            ReleaseMemory(spinlock);
        }
        return spinlock;
    }

    /// <summary>
    /// The material is torn down through its CArMaterial view by a pointer cast. The delete and the
    /// return value still use the original CTransferMaterial pointer.
    /// </summary>
    internal static unsafe void* DestroyTransferMaterial(CTransferMaterial* material, uint flags)
    {
        MaterialDestroy((CArMaterial*)material);
        if ((flags & 1u) != 0u)
        {
            delete(material);
        }
        return material;
    }

    /// <summary>
    /// Identity conversion: the pointer comes back unchanged and no copy is made. AsPoint below
    /// does the same for points.
    /// </summary>
    internal static unsafe CSize* AsSize(CSize* size)
    {
        return size;
    }

    internal static unsafe CPoint* AsPoint(CPoint* point)
    {
        return point;
    }

    /// <summary>
    /// Treats rect as a tagRECT, copies the four edges of srcRect into it, and returns rect so
    /// assignments can chain. srcRect is left unchanged.
    /// </summary>
    internal static unsafe CRect* AssignRect(CRect* rect, tagRECT* srcRect)
    {
        CopyRect((tagRECT*)rect, srcRect);
        return rect;
    }

    /// <summary>
    /// Reinterprets the rectangle's storage as a point, so the point's x and y alias the rect's
    /// left and top fields. Writing through the result moves that corner of the rect itself.
    /// </summary>
    internal static unsafe CPoint* RectAsPoint(CRect* rect)
    {
        return (CPoint*)rect;
    }

    internal static unsafe void SerializeObject(CObject* obj, CArchive* ar)
    {
    }

    internal static unsafe void FreeMemory(void* p)
    {
        delete(p);
    }

    internal static unsafe void* AllocateMemory(ulong nSize)
    {
        return @new((uint)nSize);
    }

    internal static unsafe void ClearObject(CObject* obj)
    {
    }

    internal static unsafe void DumpObject(CObject* obj, CDumpContext* dc)
    {
    }

    internal static unsafe void ExchangeWndData(CWnd* wnd, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Passes the template ID as a pointer value, in the Win32 integer-resource form where a number
    /// stands in for a resource name. Only the low 16 bits survive the ushort cast, so 0x10065
    /// becomes 0x65 (101). DialogCreateWindow's result is returned unchanged.
    /// </summary>
    internal static unsafe int CreateDialogFromId(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd)
    {
        return DialogCreateWindow(dialog, (char*)(ulong)(ushort)nIDTemplate, pParentWnd);
    }

    /// <summary>
    /// Default construction means no parent window, so the WithParent constructor receives 0. Most
    /// ...Dlg constructors below follow this pattern.
    /// </summary>
    internal static unsafe void ConstructWinFormDlg(CArWinFormDlg* dialog)
    {
        ConstructArWinFormDlgWithParent(dialog, 0);
    }

    internal static unsafe void ConstructAmbientDlg(CAmbientDlg* dialog)
    {
        ConstructAmbientDlgWithParent(dialog, 0);
    }

    /// <summary>
    /// Calls the parameterless GetThisClass. Every ...RuntimeClass getter in this class does the
    /// same, except GetAmbientFormRuntimeClass.
    /// </summary>
    internal static unsafe CRuntimeClass* GetAmbientDlgRuntimeClass()
    {
        return GetThisClass();
    }

    /// <summary>
    /// Releases the control's resources first and deletes it only afterwards when bit 0 of flags is
    /// set. In the other order the release step would read memory that was already freed.
    /// </summary>
    internal static unsafe void* DestroyAmbientDlgControl(CAmbientDlgControl* control, uint flags)
    {
        ReleaseAmbientDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    internal static unsafe void InitAmbientDlg(CAmbientDlg* dialog)
    {
    }

    /// <summary>
    /// Forwards to ExchangeArWinFormDlgData, which calls ExchangeWndData. That method's body is
    /// empty, so no field values move in either direction through this chain.
    /// </summary>
    internal static unsafe void DoAmbientDlgDataExchange(CAmbientDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    /// <summary>
    /// The dialog argument is not read. The map comes from a per-class getter, so every ambient
    /// dialog instance gets the same map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetAmbientDlgMessageMap(CAmbientDlg* dialog)
    {
        return GetAmbientDlgThisMessageMap();
    }

    /// <summary>
    /// Casts the control pointer to the handle type, so the control's first pointer-sized slot
    /// holds the GCHandle. A fresh, empty handle is written there, and GetAmbientFormTarget returns
    /// null until SetAmbientFormTarget has stored a form.
    /// </summary>
    internal static unsafe CAmbientDlgControl* ConstructAmbientDlgControl(CAmbientDlgControl* control)
    {
        AllocAmbientHandle((AmbientFormHandle*)control);
        return control;
    }

    /// <summary>
    /// Reads the IntPtr stored at the handle's address, turns it back into a GCHandle and casts the
    /// target. A zero slot makes FromIntPtr throw InvalidOperationException. An empty target gives
    /// null, and a target of another type throws InvalidCastException.
    /// </summary>
    internal static unsafe Microsoft.VisualC.MFC.CWinFormsEventsHelper GetWinFormsEventsHelper(EventsHelperHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)gcHandle.Target;
    }

    /// <summary>
    /// Same body as GetWinFormsEventsHelper, so the two return the same object for the same handle.
    /// </summary>
    internal static unsafe Microsoft.VisualC.MFC.CWinFormsEventsHelper ReadWinFormsEventsHelper(EventsHelperHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)gcHandle.Target;
    }

    /// <summary>
    /// GCHandle.Alloc(null) creates a normal, strong handle that has no target yet. Its IntPtr form
    /// is written into the first pointer-sized slot of the handle storage. The handle stays
    /// allocated until FreeAmbientHandle runs, and overwriting the slot first loses the only value
    /// that can free it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe AmbientFormHandle* AllocAmbientHandle(AmbientFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Frees the handle, then zeroes the slot. A later Get, Set or second Free on this storage then
    /// throws InvalidOperationException from FromIntPtr, rather than reaching a released handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeAmbientHandle(AmbientFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    /// <summary>
    /// GCHandle is a struct, but setting Target on this copy updates the shared handle entry, so
    /// readers of the stored IntPtr see the new form. The strong handle keeps the form from being
    /// collected until it is freed or retargeted. Passing null clears the target.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe AmbientFormHandle* SetAmbientFormTarget(AmbientFormHandle* handle, LanmeZo.AmbientForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// Returns null while no target is set. A target that is not an AmbientForm makes the cast
    /// throw.
    /// </summary>
    internal static unsafe LanmeZo.AmbientForm GetAmbientFormTarget(AmbientFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.AmbientForm)gcHandle.Target;
    }

    /// <summary>
    /// Style, rectangle, parent and ID pass through unchanged, and only the managed type differs
    /// among the Create...Window methods here. CreateManagedControl's int result is returned as it
    /// is.
    /// </summary>
    internal static unsafe int CreateAmbientFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfAmbientForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.AmbientForm), dwStyle, rect, pParentWnd, nID);
    }

    /// <summary>
    /// The only step is PreSubclassWindow on the control cast to CWnd. Every Close...Window method
    /// in this class does the same.
    /// </summary>
    internal static unsafe void CloseAmbientFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfAmbientForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    /// <summary>
    /// nType, cx and cy are not read; the size message goes straight to WndDefault.
    /// </summary>
    internal static unsafe void HandleWndSize(CWnd* wnd, uint nType, int cx, int cy)
    {
        WndDefault(wnd);
    }

    /// <summary>
    /// Returns WndRuntimeClass, unlike the dialog runtime-class getters, which all call
    /// GetThisClass.
    /// </summary>
    internal static unsafe CRuntimeClass* GetAmbientFormRuntimeClass()
    {
        return WndRuntimeClass();
    }

    /// <summary>
    /// Shared by most ...DlgData methods in this class. It reaches ExchangeWndData through a cast
    /// to CWnd.
    /// </summary>
    internal static unsafe void ExchangeArWinFormDlgData(CArWinFormDlg* dialog, CDataExchange* pDX)
    {
        ExchangeWndData((CWnd*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetArWinFormDlgMessageMap(CArWinFormDlg* dialog)
    {
        return GetArWinFormDlgThisMessageMap();
    }

    /// <summary>
    /// Runs the base dialog initialisation, then returns 1 whatever that call did. In MFC dialog
    /// terms a nonzero return lets the system put focus on the first control.
    /// </summary>
    internal static unsafe int OnArWinFormDlgInit(CArWinFormDlg* dialog)
    {
        DialogInitialize((CDialog*)dialog);
        return 1;
    }

    internal static unsafe void OnArWinFormDlgShown(CArWinFormDlg* dialog)
    {
    }

    internal static unsafe void OnArWinFormDlgClosed(CArWinFormDlg* dialog)
    {
    }

    internal static unsafe void OnArWinFormDlgLoad(CArWinFormDlg* dialog)
    {
    }

    internal static unsafe void ConstructBackgroundDlg(CBackgroundDlg* dialog)
    {
        ConstructBackgroundDlgWithParent(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetBackgroundDlgRuntimeClass()
    {
        return GetThisClass();
    }

    internal static unsafe void ExchangeBackgroundDlgData(CBackgroundDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetBackgroundDlgMessageMap(CBackgroundDlg* dialog)
    {
        return GetBackgroundDlgThisMessageMap();
    }

    /// <summary>
    /// Uses the same layout rule as ConstructAmbientDlgControl: a new, empty GCHandle is placed at
    /// the start of the control.
    /// </summary>
    internal static unsafe CBackgroundDlgControl* ConstructBackgroundDlgControl(CBackgroundDlgControl* control)
    {
        AllocBackgroundHandle((BackgroundFormHandle*)control);
        return control;
    }

    internal static unsafe void OnBackgroundDlgKeep(CBackgroundDlg* dialog, int bKeep)
    {
    }

    /// <summary>
    /// Writes a fresh, empty strong handle into the slot. No Free method for this handle type
    /// appears among these members.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe BackgroundFormHandle* AllocBackgroundHandle(BackgroundFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Stores the form in the existing handle. AllocBackgroundHandle must have run first, or
    /// FromIntPtr reads an unset slot.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe BackgroundFormHandle* SetBackgroundFormTarget(BackgroundFormHandle* handle, LanmeZo.BackgroundForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.BackgroundForm GetBackgroundFormTarget(BackgroundFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.BackgroundForm)gcHandle.Target;
    }

    /// <summary>
    /// Same body as GetBackgroundFormTarget.
    /// </summary>
    internal static unsafe LanmeZo.BackgroundForm ReadBackgroundFormTarget(BackgroundFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.BackgroundForm)gcHandle.Target;
    }

    internal static unsafe int CreateBackgroundFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfBackgroundForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.BackgroundForm), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseBackgroundFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfBackgroundForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    /// <summary>
    /// Copy assignment through the shared CNavViewCB view: both pointers are cast, CopyNavViewCB
    /// copies, and target is returned for chaining. The four Assign...CB methods below make the
    /// same call with their own types.
    /// </summary>
    internal static unsafe CSelectViewCB* AssignSelectViewCB(CSelectViewCB* target, CSelectViewCB* source)
    {
        CopyNavViewCB((CNavViewCB*)target, (CNavViewCB*)source);
        return target;
    }

    internal static unsafe CSelectSlideCB* AssignSelectSlideCB(CSelectSlideCB* target, CSelectSlideCB* source)
    {
        CopyNavViewCB((CNavViewCB*)target, (CNavViewCB*)source);
        return target;
    }

    internal static unsafe CGetSlidesCB* AssignGetSlidesCB(CGetSlidesCB* target, CGetSlidesCB* source)
    {
        CopyNavViewCB((CNavViewCB*)target, (CNavViewCB*)source);
        return target;
    }

    internal static unsafe CGetSunStudiesCB* AssignGetSunStudiesCB(CGetSunStudiesCB* target, CGetSunStudiesCB* source)
    {
        CopyNavViewCB((CNavViewCB*)target, (CNavViewCB*)source);
        return target;
    }

    internal static unsafe CGetBatchJobCB* AssignGetBatchJobCB(CGetBatchJobCB* target, CGetBatchJobCB* source)
    {
        CopyNavViewCB((CNavViewCB*)target, (CNavViewCB*)source);
        return target;
    }

    internal static unsafe CCPServices* AssignCCPServices(CCPServices* target, CCPServices* source)
    {
        return target;
    }

    /// <summary>
    /// wcscpy_s counts wide characters, not bytes. With a 260-character destination the source may
    /// hold at most 259 characters plus its terminator. The result is 0 on success and a nonzero
    /// error code otherwise, for example when the source is too long.
    /// </summary>
    internal static unsafe int CopyWideString260(WideBuffer260* _Dest, char* _Source)
    {
        return wcscpy_s((char*)_Dest, 260u, _Source);
    }

    internal static unsafe void ConstructColorPickerDlg(CColorPickerDlg* dialog)
    {
        ConstructColorPickerDlgWithParent(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetColorPickerDlgRuntimeClass()
    {
        return GetThisClass();
    }

    /// <summary>
    /// Follows the same order as the other control destroyers: release first, then delete only when
    /// bit 0 of flags is set. The same pointer is returned.
    /// </summary>
    internal static unsafe void* DestroyColorPickerDlgControl(CColorPickerDlgControl* control, uint flags)
    {
        ReleaseColorPickerDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    internal static unsafe void ExchangeColorPickerDlgData(CColorPickerDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetColorPickerDlgMessageMap(CColorPickerDlg* dialog)
    {
        return GetColorPickerDlgThisMessageMap();
    }

    /// <summary>
    /// Gives the colour picker control an empty GCHandle in its first slot. SetColorPickerTarget
    /// attaches the form afterwards.
    /// </summary>
    internal static unsafe CColorPickerDlgControl* ConstructColorPickerDlgControl(CColorPickerDlgControl* control)
    {
        AllocColorPickerHandle((ColorPickerHandle*)control);
        return control;
    }

    internal static unsafe void OnColorPickerChanged(CColorPickerDlg* dialog, float* pCol)
    {
    }

    /// <summary>
    /// Writes a strong handle with no target. It stays allocated until FreeColorPickerHandle frees
    /// it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ColorPickerHandle* AllocColorPickerHandle(ColorPickerHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Zeroing the slot after Free makes any later use of this storage throw from FromIntPtr
    /// instead of reaching a freed handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeColorPickerHandle(ColorPickerHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static unsafe ColorPickerHandle* SetColorPickerTarget(ColorPickerHandle* handle, LanmeZo.ColorPicker target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// Returns null before a target is set. It throws on the cast if the target is not a
    /// ColorPicker.
    /// </summary>
    internal static unsafe LanmeZo.ColorPicker GetColorPickerTarget(ColorPickerHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.ColorPicker)gcHandle.Target;
    }

    internal static unsafe int CreateColorPickerWindow(Microsoft.VisualC.MFC.CWinFormsControlOfColorPicker* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.ColorPicker), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseColorPickerWindow(Microsoft.VisualC.MFC.CWinFormsControlOfColorPicker* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    internal static unsafe void ConstructControlPanelDlg(CControlPanelDlg* dialog)
    {
        ConstructControlPanelDlgWithParent(dialog, 0);
    }

    /// <summary>
    /// Each of the six light releasers below casts to CArLight and calls the same LightDestroy, so
    /// no step specific to one light type runs here. None of them frees the light's storage.
    /// </summary>
    internal static unsafe void ReleaseSpotLight(CArSpotLight* light)
    {
        LightDestroy((CArLight*)light);
    }

    internal static unsafe void ReleasePointLight(CArPointLight* light)
    {
        LightDestroy((CArLight*)light);
    }

    internal static unsafe void ReleaseRectangularLight(CArRectangularLight* light)
    {
        LightDestroy((CArLight*)light);
    }

    internal static unsafe void ReleaseLinearLight(CArLinearLight* light)
    {
        LightDestroy((CArLight*)light);
    }

    internal static unsafe void ReleaseGoniometricLight(CArGoniometricLight* light)
    {
        LightDestroy((CArLight*)light);
    }

    internal static unsafe void ReleaseDaylightSource(CArDaylightSource* light)
    {
        LightDestroy((CArLight*)light);
    }

    /// <summary>
    /// Gives the generic form pointer an empty GCHandle. Unlike the typed setters,
    /// SetFormHandleTarget later accepts any Form.
    /// </summary>
    internal static unsafe CGenericFormPtr* ConstructGenericFormPtr(CGenericFormPtr* formPtr)
    {
        AllocFormHandle((FormHandle*)formPtr);
        return formPtr;
    }

    /// <summary>
    /// Like DestroySpinlock, frees through ReleaseMemory rather than delete when bit 0 of flags is
    /// set.
    /// </summary>
    internal static unsafe void* DestroyArLegacyLib(CArLegacyLib* library, uint flags)
    {
        LegacyLibDestroy(library);
        if ((flags & 1u) != 0u)
        {
            ReleaseMemory(library);
        }
        return library;
    }

    /// <summary>
    /// Runs ReleaseCCPInput first, then deletes only when bit 0 of flags is set, and returns the
    /// pointer in both cases.
    /// </summary>
    internal static unsafe void* DestroyCCPInput(CCPInput* input, uint flags)
    {
        ReleaseCCPInput(input);
        if ((flags & 1u) != 0u)
        {
            delete(input);
        }
        return input;
    }

    internal static unsafe CRuntimeClass* GetPanelRuntimeClass()
    {
        return GetThisClass();
    }

    internal static unsafe void ExchangeControlPanelData(CControlPanelDlg* dialog, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Uses the same two-step teardown: ReleaseControlPanelPtr runs, then delete runs only when bit
    /// 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyControlPanelPtr(CControlPanelPtr* panelPtr, uint flags)
    {
        ReleaseControlPanelPtr(panelPtr);
        if ((flags & 1u) != 0u)
        {
            delete(panelPtr);
        }
        return panelPtr;
    }

    internal static unsafe AFX_MSGMAP* GetControlPanelMessageMap(CControlPanelDlg* dialog)
    {
        return GetControlPanelDlgThisMessageMap();
    }

    /// <summary>
    /// Places an empty ControlPanelForm handle at the start of the panel pointer object, ready for
    /// SetControlPanelFormTarget.
    /// </summary>
    internal static unsafe CControlPanelPtr* ConstructControlPanelPtr(CControlPanelPtr* panelPtr)
    {
        AllocControlPanelHandle((ControlPanelFormHandle*)panelPtr);
        return panelPtr;
    }

    internal static unsafe void OnControlPanelShow(CControlPanelDlg* dialog)
    {
    }

    internal static unsafe void OnControlPanelHide(CControlPanelDlg* dialog)
    {
    }

    /// <summary>
    /// Reads none of its arguments and returns 0 for every input.
    /// </summary>
    internal static unsafe int QueryPanelMaterial(CControlPanelDlg* dialog, char* pName, CArMaterial* pMat, int bSelected)
    {
        return 0;
    }

    internal static unsafe int QueryPanelObjects(CControlPanelDlg* dialog, int nObjects, long* pObject)
    {
        return 0;
    }

    /// <summary>
    /// Creates the untyped form handle. GetFormTarget casts its target only to Form.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe FormHandle* AllocFormHandle(FormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Accepts any Form subclass, so GetFormTarget's cast to Form succeeds for whatever is stored
    /// here.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe FormHandle* SetFormHandleTarget(FormHandle* handle, Form target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// Writes a strong, empty handle, which stays allocated until FreeControlPanelHandle frees it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ControlPanelFormHandle* AllocControlPanelHandle(ControlPanelFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Frees, then zeroes the slot, so a second free throws from FromIntPtr instead of releasing a
    /// stale handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeControlPanelHandle(ControlPanelFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static unsafe ControlPanelFormHandle* SetControlPanelFormTarget(ControlPanelFormHandle* handle, LanmeZo.ControlPanelForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.ControlPanelForm GetControlPanelFormTarget(ControlPanelFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.ControlPanelForm)gcHandle.Target;
    }

    /// <summary>
    /// Same body as GetControlPanelFormTarget.
    /// </summary>
    internal static unsafe LanmeZo.ControlPanelForm ReadControlPanelFormTarget(ControlPanelFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.ControlPanelForm)gcHandle.Target;
    }

    /// <summary>
    /// Works like CopyWideString260 but with a 256-character limit, so at most 255 characters plus
    /// the terminator fit.
    /// </summary>
    internal static unsafe int CopyWideString256(WideBuffer256* _Dest, char* _Source)
    {
        return wcscpy_s((char*)_Dest, 256u, _Source);
    }

    /// <summary>
    /// wcscat_s appends after the terminator already in the buffer, so the buffer must hold a
    /// terminated string. The existing text, the source and one terminator must fit together in 260
    /// characters; with 250 characters present, at most 9 can be added.
    /// </summary>
    internal static unsafe int AppendWideString(WideBuffer260* _Dest, char* _Source)
    {
        return wcscat_s((char*)_Dest, 260u, _Source);
    }

    internal static unsafe int CreateControlPanelFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfControlPanelForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.ControlPanelForm), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseControlPanelFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfControlPanelForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    /// <summary>
    /// Returns null for an empty handle. The cast only requires a Form, so any form stored through
    /// SetFormHandleTarget comes back.
    /// </summary>
    internal static unsafe Form GetFormTarget(FormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (Form)gcHandle.Target;
    }

    internal static unsafe int QueryServiceKey(CCPServices* services, char* pKey)
    {
        return 0;
    }

    /// <summary>
    /// Unlike the other dialog constructors, this one calls the CArWinFormDlg constructor directly
    /// on the dialog seen as its base type, with no parent argument.
    /// </summary>
    internal static unsafe void ConstructObjPropDlg(CObjPropDlg* dialog)
    {
        ConstructorCArWinFormDlg((CArWinFormDlg*)dialog);
    }

    internal static unsafe void ConstructSunDlg(CSunDlg* dialog)
    {
        ConstructSunDlgWithParent(dialog, 0);
    }

    internal static unsafe void ConstructRenderDlg(CRenderDlg* dialog)
    {
        ConstructRenderDlgWithParent(dialog, 0);
    }

    internal static unsafe void ConstructHdrDlg(CHdrDlg* dialog)
    {
        ConstructHdrDlgWithParent(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetHdrDlgRuntimeClass()
    {
        return GetThisClass();
    }

    /// <summary>
    /// Frees the HDR control's GCHandle through ReleaseHdrDlgControl before the optional delete, so
    /// the handle is never left pointing into freed storage.
    /// </summary>
    internal static unsafe void* DestroyHdrDlgControl(CHdrDlgControl* control, uint flags)
    {
        ReleaseHdrDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    /// <summary>
    /// Treats the control's first slot as the handle and frees it. After this the slot is zero, and
    /// a second release would throw.
    /// </summary>
    internal static unsafe void ReleaseHdrDlgControl(CHdrDlgControl* control)
    {
        FreeHdrHandle((HdrFormHandle*)control);
    }

    internal static unsafe void ExchangeHdrDlgData(CHdrDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetHdrDlgMessageMap(CHdrDlg* dialog)
    {
        return GetHdrDlgThisMessageMap();
    }

    /// <summary>
    /// Pairs with ReleaseHdrDlgControl: construction allocates the handle and release frees it.
    /// Constructing twice without a release in between overwrites the slot and loses the first
    /// handle.
    /// </summary>
    internal static unsafe CHdrDlgControl* ConstructHdrDlgControl(CHdrDlgControl* control)
    {
        AllocHdrHandle((HdrFormHandle*)control);
        return control;
    }

    /// <summary>
    /// Ends the dialog through DialogOnOK, while OnHdrDlgClose below ends it through
    /// DialogOnCancel.
    /// </summary>
    internal static unsafe void OnHdrDlgInit(CHdrDlg* dialog)
    {
        DialogOnOK((CDialog*)dialog);
    }

    internal static unsafe void OnHdrDlgClose(CHdrDlg* dialog)
    {
        DialogOnCancel((CDialog*)dialog);
    }

    /// <summary>
    /// Returns 1 on every call, so closing is never refused here.
    /// </summary>
    internal static unsafe int CanHdrDlgClose(CHdrDlg* dialog)
    {
        return 1;
    }

    [DebuggerStepThrough]
    internal static unsafe HdrFormHandle* AllocHdrHandle(HdrFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHdrHandle(HdrFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    /// <summary>
    /// Keeps the HdrSkyForm reachable through the strong handle until FreeHdrHandle runs.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe HdrFormHandle* SetHdrFormTarget(HdrFormHandle* handle, LanmeZo.HdrSkyForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.HdrSkyForm GetHdrFormTarget(HdrFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.HdrSkyForm)gcHandle.Target;
    }

    internal static unsafe int CreateHdrFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfHdrSkyForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.HdrSkyForm), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseHdrFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfHdrSkyForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    internal static unsafe void ConstructLayerDlg(CLayerDlg* dialog)
    {
        ConstructLayerDlgWithParent(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetLayerDlgRuntimeClass()
    {
        return GetThisClass();
    }

    internal static unsafe void* DestroyLayerDlgControl(CLayerDlgControl* control, uint flags)
    {
        ReleaseLayerDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    internal static unsafe void ExchangeLayerDlgData(CLayerDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetLayerDlgMessageMap(CLayerDlg* dialog)
    {
        return GetLayerDlgThisMessageMap();
    }

    internal static unsafe CLayerDlgControl* ConstructLayerDlgControl(CLayerDlgControl* control)
    {
        AllocLayerHandle((LayerFormHandle*)control);
        return control;
    }

    internal static unsafe int CanLayerDlgClose(CLayerDlg* dialog)
    {
        return 1;
    }

    [DebuggerStepThrough]
    internal static unsafe LayerFormHandle* AllocLayerHandle(LayerFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeLayerHandle(LayerFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    /// <summary>
    /// Layer handles and material-list handles both target tabMaterials.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe LayerFormHandle* SetLayerFormTarget(LayerFormHandle* handle, LanmeZo.tabMaterials target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.tabMaterials GetLayerFormTarget(LayerFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.tabMaterials)gcHandle.Target;
    }

    /// <summary>
    /// Hosts tabMaterials, the same managed type that CreateMaterialListFormWindow uses.
    /// </summary>
    internal static unsafe int CreateLayerFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfLayerForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.tabMaterials), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseLayerFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfLayerForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    internal static unsafe void ConstructLightsDlg(CLightsDlg* dialog)
    {
        ConstructLightsDlgWithParent(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetLightsDlgRuntimeClass()
    {
        return GetThisClass();
    }

    internal static unsafe void* DestroyLightsDlgControl(CLightsDlgControl* control, uint flags)
    {
        ReleaseLightsDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    internal static unsafe void ExchangeLightsDlgData(CLightsDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetLightsDlgMessageMap(CLightsDlg* dialog)
    {
        return GetLightsDlgThisMessageMap();
    }

    /// <summary>
    /// Places an empty LightsForm handle at the start of the control for SetLightsFormTarget to
    /// fill.
    /// </summary>
    internal static unsafe CLightsDlgControl* ConstructLightsDlgControl(CLightsDlgControl* control)
    {
        AllocLightsHandle((LightsFormHandle*)control);
        return control;
    }

    [DebuggerStepThrough]
    internal static unsafe LightsFormHandle* AllocLightsHandle(LightsFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeLightsHandle(LightsFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static unsafe LightsFormHandle* SetLightsFormTarget(LightsFormHandle* handle, LanmeZo.LightsForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.LightsForm GetLightsFormTarget(LightsFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.LightsForm)gcHandle.Target;
    }

    internal static unsafe int CreateLightsFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfLightsForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.LightsForm), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseLightsFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfLightsForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    internal static unsafe void ConstructMaterialListDlg(CMaterialListDlg* dialog)
    {
        ConstructMaterialListDlgWithParent(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetMaterialListDlgRuntimeClass()
    {
        return GetThisClass();
    }

    internal static unsafe void* DestroyMaterialListDlgControl(CMaterialListDlgControl* control, uint flags)
    {
        ReleaseMaterialListDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    /// <summary>
    /// Calls ExchangeWndData directly instead of going through ExchangeArWinFormDlgData. That
    /// method only forwards to ExchangeWndData, so the effect is the same.
    /// </summary>
    internal static unsafe void ExchangeMaterialListDlgData(CMaterialListDlg* dialog, CDataExchange* pDX)
    {
        ExchangeWndData((CWnd*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetMaterialListDlgMessageMap(CMaterialListDlg* dialog)
    {
        return GetMaterialListDlgThisMessageMap();
    }

    internal static unsafe CMaterialListDlgControl* ConstructMaterialListDlgControl(CMaterialListDlgControl* control)
    {
        AllocMaterialListHandle((MaterialListFormHandle*)control);
        return control;
    }

    [DebuggerStepThrough]
    internal static unsafe MaterialListFormHandle* AllocMaterialListHandle(MaterialListFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeMaterialListHandle(MaterialListFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    /// <summary>
    /// Stores a tabMaterials form, the same type as the layer handle's target.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe MaterialListFormHandle* SetMaterialListFormTarget(MaterialListFormHandle* handle, LanmeZo.tabMaterials target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.tabMaterials GetMaterialListFormTarget(MaterialListFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.tabMaterials)gcHandle.Target;
    }

    internal static unsafe int CreateMaterialListFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfMaterialListForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.tabMaterials), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseMaterialListFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfMaterialListForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    /// <summary>
    /// Makes the same GetThisClass call as the dialog-specific runtime-class getters.
    /// </summary>
    internal static unsafe CRuntimeClass* GetDefaultRuntimeClass()
    {
        return GetThisClass();
    }

    /// <summary>
    /// Places an empty ObjPropForm handle at the start of the control.
    /// </summary>
    internal static unsafe CObjPropDlgControl* ConstructObjPropDlgControl(CObjPropDlgControl* control)
    {
        AllocObjPropHandle((ObjPropFormHandle*)control);
        return control;
    }

    [DebuggerStepThrough]
    internal static unsafe ObjPropFormHandle* AllocObjPropHandle(ObjPropFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe ObjPropFormHandle* SetObjPropFormTarget(ObjPropFormHandle* handle, LanmeZo.ObjPropForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.ObjPropForm GetObjPropFormTarget(ObjPropFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.ObjPropForm)gcHandle.Target;
    }

    internal static unsafe int CreateObjPropFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfObjPropForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.ObjPropForm), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseObjPropFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfObjPropForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    /// <summary>
    /// Uses DoInit with 0 instead of a ...WithParent constructor. ConstructRenderSettingsDlg and
    /// ConstructRTDlg do the same.
    /// </summary>
    internal static unsafe void ConstructPresetsDlg(CPresetsDlg* dialog)
    {
        DoInit(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetPresetsDlgRuntimeClass()
    {
        return GetThisClass();
    }

    /// <summary>
    /// ReleasePresetsControl frees the control's GCHandle before the optional delete.
    /// </summary>
    internal static unsafe void* DestroyPresetsDlgControl(CPresetsDlgControl* control, uint flags)
    {
        ReleasePresetsControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    /// <summary>
    /// Frees the handle in the control's first slot and zeroes that slot.
    /// </summary>
    internal static unsafe void ReleasePresetsControl(CPresetsDlgControl* control)
    {
        FreePresetsHandle((PresetsFormHandle*)control);
    }

    internal static unsafe void ExchangePresetsDlgData(CPresetsDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetPresetsDlgMessageMap(CPresetsDlg* dialog)
    {
        return GetPresetsDlgThisMessageMap();
    }

    [DebuggerStepThrough]
    internal static unsafe PresetsFormHandle* AllocPresetsHandle(PresetsFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreePresetsHandle(PresetsFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static unsafe PresetsFormHandle* SetPresetsFormTarget(PresetsFormHandle* handle, LanmeZo.PresetsForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.PresetsForm GetPresetsFormTarget(PresetsFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.PresetsForm)gcHandle.Target;
    }

    internal static unsafe int CreatePresetsFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfPresetsForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.PresetsForm), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void ClosePresetsFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfPresetsForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    /// <summary>
    /// The inner call has one argument, so it resolves to a one-parameter overload, not to this
    /// method. That overload does the teardown before the optional delete.
    /// </summary>
    internal static unsafe void* DestroyRaytraceFormPtr(CRaytraceFormPtr* formPtr, uint flags)
    {
        DestroyRaytraceFormPtr(formPtr);
        if ((flags & 1u) != 0u)
        {
            delete(formPtr);
        }
        return formPtr;
    }

    [DebuggerStepThrough]
    internal static unsafe RaytraceFormHandle* AllocRaytraceHandle(RaytraceFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeRaytraceHandle(RaytraceFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static unsafe RaytraceFormHandle* SetRaytraceFormTarget(RaytraceFormHandle* handle, LanmeZo.RaytraceForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.RaytraceForm GetRaytraceFormTarget(RaytraceFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.RaytraceForm)gcHandle.Target;
    }

    internal static unsafe CRuntimeClass* GetRenderDlgRuntimeClass()
    {
        return GetThisClass();
    }

    /// <summary>
    /// Calls the one-parameter overload of the same name; this two-parameter method adds only the
    /// flag-driven delete.
    /// </summary>
    internal static unsafe void* DestroyRenderDlgControl(CRenderDlgControl* control, uint flags)
    {
        DestroyRenderDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    internal static unsafe void ExchangeRenderDlgData(CRenderDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    /// <summary>
    /// Application.DoEvents processes every message waiting in this thread's queue. Event handlers,
    /// including ones that close or dispose forms, can therefore run before this returns. The
    /// dialog argument is not read.
    /// </summary>
    internal static unsafe void PumpRenderMessages(CRenderDlg* dialog)
    {
        Application.DoEvents();
    }

    internal static unsafe AFX_MSGMAP* GetRenderDlgMessageMap(CRenderDlg* dialog)
    {
        return GetRenderDlgThisMessageMap();
    }

    /// <summary>
    /// Ends the dialog with DialogOnOK, just as OnHdrDlgInit does.
    /// </summary>
    internal static unsafe void OnRenderDlgInit(CRenderDlg* dialog)
    {
        DialogOnOK((CDialog*)dialog);
    }

    internal static unsafe void OnRenderDlgClose(CRenderDlg* dialog)
    {
        DialogOnCancel((CDialog*)dialog);
    }

    internal static unsafe int CanRenderDlgClose(CRenderDlg* dialog)
    {
        return 1;
    }

    /// <summary>
    /// Returns 1 for every dialog without examining it.
    /// </summary>
    internal static unsafe int IsRenderDlgValid(CRenderDlg* dialog)
    {
        return 1;
    }

    internal static unsafe void OnRenderDlgShown(CRenderDlg* dialog)
    {
    }

    [DebuggerStepThrough]
    internal static unsafe RenderFormHandle* AllocRenderHandle(RenderFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Zeroes the slot after freeing, so later access throws instead of reaching a stale handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeRenderHandle(RenderFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static unsafe RenderFormHandle* SetRenderFormTarget(RenderFormHandle* handle, LanmeZo.RenderForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.RenderForm GetRenderFormTarget(RenderFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.RenderForm)gcHandle.Target;
    }

    internal static unsafe int CreateRenderFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfRenderForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.RenderForm), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseRenderFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfRenderForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    internal static unsafe void ConstructRenderSettingsDlg(CRenderSettingsDlg* dialog)
    {
        DoInit(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetRenderSettingsDlgRuntimeClass()
    {
        return GetThisClass();
    }

    /// <summary>
    /// The inner call resolves to the one-parameter overload, which tears the control down before
    /// the optional delete.
    /// </summary>
    internal static unsafe void* DestroyRenderSettingsDlgControl(CRenderSettingsDlgControl* control, uint flags)
    {
        DestroyRenderSettingsDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    internal static unsafe void ExchangeRenderSettingsDlgData(CRenderSettingsDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetRenderSettingsDlgMessageMap(CRenderSettingsDlg* dialog)
    {
        return GetRenderSettingsDlgThisMessageMap();
    }

    [DebuggerStepThrough]
    internal static unsafe RenderSettingsFormHandle* AllocRenderSettingsHandle(RenderSettingsFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeRenderSettingsHandle(RenderSettingsFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static unsafe RenderSettingsFormHandle* SetRenderSettingsFormTarget(RenderSettingsFormHandle* handle, LanmeZo.RenderSettings target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.RenderSettings GetRenderSettingsFormTarget(RenderSettingsFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.RenderSettings)gcHandle.Target;
    }

    internal static unsafe int CreateRenderSettingsFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfRenderSettings* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.RenderSettings), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseRenderSettingsFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfRenderSettings* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    internal static unsafe void ConstructRTDlg(CRTDlg* dialog)
    {
        DoInit(dialog, 0);
    }

    internal static unsafe CRuntimeClass* GetRTDlgRuntimeClass()
    {
        return GetThisClass();
    }

    internal static unsafe void ExchangeRTDlgData(CRTDlg* dialog, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// The one-argument call resolves to an overload that tears the form pointer down; the delete
    /// follows only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyRTFormPtr(CRTFormPtr* formPtr, uint flags)
    {
        DestroyRTFormPtr(formPtr);
        if ((flags & 1u) != 0u)
        {
            delete(formPtr);
        }
        return formPtr;
    }

    internal static unsafe AFX_MSGMAP* GetRTDlgMessageMap(CRTDlg* dialog)
    {
        return GetRTDlgThisMessageMap();
    }

    internal static unsafe void OnRTDlgShown(CRTDlg* dialog)
    {
    }

    /// <summary>
    /// Shows a new RaytraceForm modally and blocks until the user closes it. ShowDialog does not
    /// dispose the form on close, so the using block does that. The result is 1 whatever
    /// DialogResult the form returned, and the dialog argument is not read.
    /// </summary>
    internal static unsafe int RunRaytraceForm(CRTDlg* dialog)
    {
        using (LanmeZo.RaytraceForm raytraceForm = new LanmeZo.RaytraceForm())
        {
            raytraceForm.ShowDialog();
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static unsafe RTFormHandle* AllocRTHandle(RTFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeRTHandle(RTFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    internal static unsafe RTFormHandle* SetRTFormTarget(RTFormHandle* handle, LanmeZo.RTForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe LanmeZo.RTForm GetRTFormTarget(RTFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.RTForm)gcHandle.Target;
    }

    /// <summary>
    /// Same body as GetRTFormTarget.
    /// </summary>
    internal static unsafe LanmeZo.RTForm ReadRTFormTarget(RTFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (LanmeZo.RTForm)gcHandle.Target;
    }

    /// <summary>
    /// Passes RTForm as the managed type, with all window arguments unchanged.
    /// </summary>
    internal static unsafe int CreateRTFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfRTForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(LanmeZo.RTForm), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void CloseRTFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfRTForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

    internal static unsafe CRuntimeClass* GetSunDlgRuntimeClass()
    {
        return GetThisClass();
    }

    internal static unsafe void* DestroySunDlgControl(CSunDlgControl* control, uint flags)
    {
        ReleaseSunDlgControl(control);
        if ((flags & 1u) != 0u)
        {
            delete(control);
        }
        return control;
    }

    /// <summary>
    /// Frees the handle in the Sun control's first slot; DestroySunDlgControl calls this before the
    /// optional delete.
    /// </summary>
    internal static unsafe void ReleaseSunDlgControl(CSunDlgControl* control)
    {
        FreeSunHandle((SunFormHandle*)control);
    }

    internal static unsafe void ExchangeSunDlgData(CSunDlg* dialog, CDataExchange* pDX)
    {
        ExchangeArWinFormDlgData((CArWinFormDlg*)dialog, pDX);
    }

    internal static unsafe AFX_MSGMAP* GetSunDlgMessageMap(CSunDlg* dialog)
    {
        return GetSunDlgThisMessageMap();
    }

    [DebuggerStepThrough]
    internal static unsafe SunFormHandle* AllocSunHandle(SunFormHandle* handle)
    {
        *(IntPtr*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeSunHandle(SunFormHandle* handle)
    {
        GCHandle.FromIntPtr(*(IntPtr*)handle).Free();
        *(IntPtr*)handle = IntPtr.Zero;
    }

    /// <summary>
    /// The only typed setter here whose form comes from outside the LanmeZo namespace, namely
    /// ArSunForm.SunForm.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe SunFormHandle* SetSunFormTarget(SunFormHandle* handle, ArSunForm.SunForm target)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        gcHandle.Target = target;
        return handle;
    }

    internal static unsafe ArSunForm.SunForm GetSunFormTarget(SunFormHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (ArSunForm.SunForm)gcHandle.Target;
    }

    /// <summary>
    /// Hosts ArSunForm.SunForm through CreateManagedControl, with the style, rectangle, parent and
    /// ID unchanged.
    /// </summary>
    internal static unsafe int CreateSunFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfSunForm* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(control, typeof(ArSunForm.SunForm), dwStyle, rect, pParentWnd, nID);
    }

    /// <summary>
    /// Like every Close...Window method in this class, only calls PreSubclassWindow on the control
    /// viewed as a CWnd.
    /// </summary>
    internal static unsafe void CloseSunFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfSunForm* control)
    {
        PreSubclassWindow((CWnd*)control);
    }

}
