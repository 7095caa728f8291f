/*
 * Connects the plug-in's native dialog objects to their managed WinForms forms and answers the
 * dialogs' native calls. Each dialog keeps a root slot at a fixed byte offset holding a GCHandle:
 * 120 for the render, render settings and presets dialogs, 192 for the sun dialog and 116 for the
 * real-time dialog. Alloc* stores an empty handle there when the object is built, Set* points it
 * at a form, Get* reads the form back and Free* releases it, so calls must come in that order.
 * Guarded methods first test the int at offset 116 and touch no form while it is zero. Modal
 * editors hand 1, 0 or a special code back to the native caller.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;
using Microsoft.VisualC.MFC;
using ProgressForm = GarbeRia.ProgressForm2;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the GCHandle whose IntPtr sits in the first pointer-sized slot of e and casts its
    /// target to ObjPropForm; a null target gives null, and a target of another type makes the cast
    /// throw.
    /// </summary>
    internal static ObjPropForm GetObjPropForm(ObjPropFormRoot* e)
    {
        ObjPropForm return_type;
        GCHandle target;
        target = (GCHandle)new IntPtr(*(void**)e);
        return_type = (ObjPropForm)target.Target;
        return return_type;
    }
    /// <summary>
    /// The native control keeps its WinForms site pointer at byte offset 80. The pointer stays null
    /// until the control has been created, and in that case null is returned without calling gForm.
    /// </summary>
    internal static ObjPropForm gFormObj(ObjPropFormControl* e)
    {
        ObjPropForm pForm = null;
        CWinFormsControlSite* pSite = *(CWinFormsControlSite**)((byte*)e + 80);
        if (pSite != null)
        {
            pForm = gForm<ObjPropForm>(pSite);
        }
        ObjPropForm return_type;
        return_type = pForm;
        return return_type;
    }
    /// <summary>
    /// Passes typeof(ObjPropForm) to the general Create so that the site hosts that form type; the
    /// int result goes back to the native caller unchanged.
    /// </summary>
    internal static int Create(ObjPropFormControl* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        int return_type;
        return_type = Create(e, typeof(ObjPropForm), dwStyle, rect, pParentWnd, nID);
        return return_type;
    }
    internal static void PreSubclassWindow(ObjPropFormControl* e)
    {
        PreSubclassWindow((CWnd*)e);
    }
    /// <summary>
    /// Shows a modal plant editor over the native plant pointer array and its count. It returns 1
    /// only when the dialog closes with OK and 0 for any other result. The form is disposed in
    /// finally, so it is released even when ShowDialog throws.
    /// </summary>
    internal static int gEditPlants(CArPlant** ppPlant, int nPlants)
    {
        int return_type;
        PlantForm plantForm;
        plantForm = new PlantForm();
        try
        {
            plantForm.m_pPlant = ppPlant;
            plantForm.m_nPlants = nPlants;
            return_type = plantForm.ShowDialog() == DialogResult.OK ? 1 : 0;
        }
        finally
        {
            ((IDisposable)plantForm).Dispose();
        }
        return return_type;
    }
    internal static void DoInit(CPresetsDlg* e)
    {
        DoInit(e, 0);
    }
    internal static CRuntimeClass* gclassCPresetsDlg()
    {
        CRuntimeClass* return_type;
        return_type = GetThisClass();
        return return_type;
    }
    /// <summary>
    /// Deleting-destructor pattern: the form handle is always released first, and the object's own
    /// memory is deleted only when bit 0 of i is set. For example, i = 1 or 3 frees the memory,
    /// while i = 0 or 2 only cleans up. e is returned either way.
    /// </summary>
    internal static void* DestructorCPresetsDlgControl(CPresetsDlgControl* e, uint i)
    {
        DestroyPresetsDlgControl(e);
        if ((i & 1u) != 0u)
        {
            delete(e);
        }
        void* return_type;
        return_type = e;
        return return_type;
    }
    /// <summary>
    /// Frees the handle stored at offset 0 of the control, the slot that ConstructPresetsDlgControl
    /// filled, so each construction must be paired with exactly one destruction.
    /// </summary>
    internal static void DestroyPresetsDlgControl(CPresetsDlgControl* e)
    {
        FreePresetsForm((PresetsFormRoot*)e);
    }
    internal static void DoDataExchange(CPresetsDlg* e, CDataExchange* pDX)
    {
        DoDataExchange((CArWinFormDlg*)e, pDX);
    }
    internal static AFX_MSGMAP* GetMessageMap(CPresetsDlg* e)
    {
        AFX_MSGMAP* return_type;
        return_type = GetPresetsDlgThisMessageMap();
        return return_type;
    }
    /// <summary>
    /// Puts an empty GCHandle in the control's first slot. SetPresetsForm later points it at the
    /// form, and a Get before that Set returns null.
    /// </summary>
    internal static CPresetsDlgControl* ConstructPresetsDlgControl(CPresetsDlgControl* e)
    {
        AllocPresetsForm((PresetsFormRoot*)e);
        return e;
    }
    /// <summary>
    /// Touches the form only when the int at offset 116 is nonzero, the same flag
    /// OpenRenderSettings sets to 1 after attaching its form. The presets form root lies at offset
    /// 120.
    /// </summary>
    internal static void Reset(CPresetsDlg* e)
    {
        if (*(int*)((byte*)e + 116) == 0)
        {
        }
        else
        {
            GetPresetsForm((PresetsFormRoot*)((byte*)e + 120)).Reset();
        }
    }
    /// <summary>
    /// GCHandle.Alloc(null) makes a Normal handle that has no target yet. Its IntPtr is written
    /// into the root's first pointer-sized slot, where Set, Get and Free all read it.
    /// </summary>
    internal static PresetsFormRoot* AllocPresetsForm(PresetsFormRoot* ptr)
    {
        IntPtr e;
        e = (IntPtr)GCHandle.Alloc(null);
        *(void**)ptr = e.ToPointer();
        return ptr;
    }
    /// <summary>
    /// Frees the handle and nulls the slot. It must run once, after the last Get or Set on this
    /// root, since those read the handle stored in the slot.
    /// </summary>
    internal static void FreePresetsForm(PresetsFormRoot* ptr)
    {
        IntPtr e;
        e = new IntPtr(*(void**)ptr);
        GCHandle target;
        target = (GCHandle)e;
        target.Free();
        *(void**)ptr = null;
    }
    /// <summary>
    /// Replaces the handle's target in place, so the slot value stays the same and native code
    /// holding the root reaches the new form. Returns ptr unchanged.
    /// </summary>
    internal static PresetsFormRoot* SetPresetsForm(PresetsFormRoot* ptr, LanmeZo.PresetsForm form)
    {
        PresetsFormRoot* return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        e.Target = form;
        return_type = ptr;
        return return_type;
    }
    /// <summary>
    /// Returns the attached PresetsForm, or null while no form has been set since Alloc.
    /// </summary>
    internal static LanmeZo.PresetsForm GetPresetsForm(PresetsFormRoot* ptr)
    {
        LanmeZo.PresetsForm return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        return_type = (LanmeZo.PresetsForm)e.Target;
        return return_type;
    }
    /// <summary>
    /// Same offset-80 site lookup as the other gFormObj overloads, typed for PresetsForm, and it
    /// returns null before the control is created.
    /// </summary>
    internal static LanmeZo.PresetsForm gFormObj(PresetsFormControl* e)
    {
        LanmeZo.PresetsForm pForm = null;
        CWinFormsControlSite* pSite = *(CWinFormsControlSite**)((byte*)e + 80);
        if (pSite != null)
        {
            pForm = gForm<LanmeZo.PresetsForm>(pSite);
        }
        LanmeZo.PresetsForm return_type;
        return_type = pForm;
        return return_type;
    }
    internal static int Create(PresetsFormControl* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        int return_type;
        return_type = Create(e, typeof(LanmeZo.PresetsForm), dwStyle, rect, pParentWnd, nID);
        return return_type;
    }
    internal static void PreSubclassWindow(PresetsFormControl* e)
    {
        PreSubclassWindow((CWnd*)e);
    }
    /// <summary>
    /// Computes the root in double and narrows the result to float; for example, sqrtf(2) gives
    /// 1.4142135f, and a negative input yields NaN.
    /// </summary>
    internal static float sqrtf(float _X)
    {
        float return_type;
        return_type = (float)Math.Sqrt(_X);
        return return_type;
    }
    /// <summary>
    /// A float overload carrying the C function's name, routed through sqrtf so that both return
    /// identical results.
    /// </summary>
    internal static float sqrt(float _X)
    {
        float return_type;
        return_type = sqrtf(_X);
        return return_type;
    }
    /// <summary>
    /// Progress callback for native file writing. The ProgressForm's GCHandle sits at byte offset 4
    /// of pThis, the same layout that NewCallback builds for the list callbacks. The method returns
    /// 0 only when the user has cancelled and 1 otherwise.
    /// </summary>
    internal static int ProgressFunction(CWriteNativeFileProgress* pThis, int Action, float Complete)
    {
        ProgressForm form;
        int return_type;
        // Pumps pending window messages first, so that a click on the form's cancel button can set
        // its DialogResult before the check below reads it.
        Application.DoEvents();
        GCHandle target;
        target = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)pThis + 4)));
        form = (ProgressForm)target.Target;
        // Actions 3 and 4 close the form and are tested before cancellation, so they return 1 even
        // after a cancel.
        if (Action == 3 || Action == 4)
        {
            form.Close();
        }
        else if (form.DialogResult == DialogResult.Cancel)
        {
            return 0;
        }
        else if (Action == 2)
        {
            // Complete is a fraction from 0 to 1 turned into a rounded percentage; for example,
            // 0.426 gives 42.6 + 0.5 = 43.1, which truncates to 43. Refresh then repaints the bar
            // at once instead of waiting for a paint message.
            form.progressBar1.Value = (int)(Complete * 100d + 0.5);
            form.Refresh();
        }
        return_type = 1;
        return return_type;
    }
    /// <summary>
    /// Same deleting-destructor rule as DestructorCPresetsDlgControl: the cleanup always runs, and
    /// the delete happens only when bit 0 of i is set.
    /// </summary>
    internal static void* Destructor(CRaytraceFormPtr* e, uint i)
    {
        DestroyRaytraceFormPtr(e);
        if ((i & 1u) != 0u)
        {
            delete(e);
        }
        void* return_type;
        return_type = e;
        return return_type;
    }
    internal static CRaytraceFormPtr* ConstructRaytraceFormPtr(CRaytraceFormPtr* e)
    {
        AllocRaytraceForm((RaytraceFormRoot*)e);
        return e;
    }
    internal static RaytraceFormRoot* AllocRaytraceForm(RaytraceFormRoot* ptr)
    {
        IntPtr e;
        e = (IntPtr)GCHandle.Alloc(null);
        *(void**)ptr = e.ToPointer();
        return ptr;
    }
    internal static void FreeRaytraceForm(RaytraceFormRoot* ptr)
    {
        IntPtr e;
        e = new IntPtr(*(void**)ptr);
        GCHandle target;
        target = (GCHandle)e;
        target.Free();
        *(void**)ptr = null;
    }
    internal static RaytraceFormRoot* SetRaytraceForm(RaytraceFormRoot* ptr, RaytraceForm form)
    {
        RaytraceFormRoot* return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        e.Target = form;
        return_type = ptr;
        return return_type;
    }
    internal static RaytraceForm GetRaytraceForm(RaytraceFormRoot* ptr)
    {
        RaytraceForm return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        return_type = (RaytraceForm)e.Target;
        return return_type;
    }
    /// <summary>
    /// A CWnd keeps its HWND at byte offset 32. This overload reads it and calls the Win32
    /// UpdateWindow, which paints any invalid region immediately.
    /// </summary>
    internal static void UpdateWindow(CWnd* e)
    {
        UpdateWindow(*(HWND__**)((byte*)e + 32));
    }
    /// <summary>
    /// Passing a null rectangle to InvalidateRect invalidates the whole client area, and a nonzero
    /// bErase also asks for the background to be erased.
    /// </summary>
    internal static void Invalidate(CWnd* e, int bErase)
    {
        InvalidateRect(*(HWND__**)((byte*)e + 32), null, bErase);
    }
    internal static CRuntimeClass* gclassCRenderDlg()
    {
        CRuntimeClass* return_type;
        return_type = GetThisClass();
        return return_type;
    }
    internal static void* DestructorCRenderDlgControl(CRenderDlgControl* e, uint i)
    {
        DestroyRenderDlgControl(e);
        if ((i & 1u) != 0u)
        {
            delete(e);
        }
        void* return_type;
        return_type = e;
        return return_type;
    }
    internal static void DoDataExchange(CRenderDlg* e, CDataExchange* pDX)
    {
        DoDataExchange((CArWinFormDlg*)e, pDX);
    }
    /// <summary>
    /// Ignores e and processes the WinForms message queue once, so pending input and painting are
    /// handled while native code keeps control.
    /// </summary>
    internal static void DoEvents(CRenderDlg* e)
    {
        Application.DoEvents();
    }
    internal static AFX_MSGMAP* GetMessageMap(CRenderDlg* e)
    {
        AFX_MSGMAP* return_type;
        return_type = GetRenderDlgThisMessageMap();
        return return_type;
    }
    internal static CRenderDlgControl* ConstructRenderDlgControl(CRenderDlgControl* e)
    {
        AllocRenderForm((RenderFormRoot*)e);
        return e;
    }
    internal static void Update(CRenderDlg* e)
    {
        Update((CDialog*)e);
    }
    internal static void DestroyWindow(CRenderDlg* e)
    {
        DestroyWindow((CDialog*)e);
    }
    internal static int OnExport(CRenderDlg* e)
    {
        int return_type;
        return_type = 1;
        return return_type;
    }
    internal static void ShowRenderStats(CRenderDlg* e)
    {
        // The render dialog's form root sits at byte offset 120, the slot that OpenRenderWindow
        // fills. Invalidating displayButton schedules a repaint of that control.
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).displayButton.Invalidate();
    }
    /// <summary>
    /// Copies four null-terminated native strings into the statistics labels. Each line looks the
    /// form up again through the handle, so the form must stay attached for all four.
    /// </summary>
    internal static void DisplayStats(CRenderDlg* e, char* Pass, char* Secs, char* RaysPerSec, char* PixelsPerSec)
    {
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).RaysPerSecond.Text = new string(RaysPerSec);
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).ElapsedTime.Text = new string(Secs);
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).PixelsPerSecond.Text = new string(PixelsPerSec);
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).Pass.Text = new string(Pass);
    }
    internal static void ShowMeshStats(CRenderDlg* e, char* pFaces, char* pMeshes)
    {
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).FaceCount.Text = new string(pFaces);
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).MeshCount.Text = new string(pMeshes);
    }
    internal static void ShowRes(CRenderDlg* e, char* pRes)
    {
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).Resolution.Text = new string(pRes);
    }
    /// <summary>
    /// Hides Start and shows Stop, the reverse of UpdateStartButton, and always returns 1 to the
    /// native caller.
    /// </summary>
    internal static int ResetStartButton(CRenderDlg* e)
    {
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).Start.Visible = false;
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).Stop.Visible = true;
        int return_type;
        return_type = 1;
        return return_type;
    }
    internal static void ShowLightingInfo(CRenderDlg* pThis, char* pLightingInfo)
    {
        GetRenderForm((RenderFormRoot*)((byte*)pThis + 120)).lightingSettings.Text = new string(pLightingInfo);
    }
    internal static void UpdateStartButton(CRenderDlg* e)
    {
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).Start.Visible = true;
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).Stop.Visible = false;
    }
    /// <summary>
    /// Invalidates the native window and calls UpdateWindow so that it paints at once. Refresh then
    /// repaints the hosted form and its child controls synchronously.
    /// </summary>
    internal static void Paint(CRenderDlg* e, int bErase)
    {
        Invalidate((CWnd*)e, bErase);
        UpdateWindow((CWnd*)e);
        GetRenderForm((RenderFormRoot*)((byte*)e + 120)).Refresh();
    }
    /// <summary>
    /// Writes displayButton's width and height through x and y, so both pointers must be valid. For
    /// example, a 640 by 480 button gives *x = 640 and *y = 480.
    /// </summary>
    internal static void GetSurfaceSize(CRenderDlg* pThis, int* x, int* y)
    {
        Size size;
        size = GetRenderForm((RenderFormRoot*)((byte*)pThis + 120)).displayButton.Size;
        *x = size.Width;
        *y = size.Height;
    }
    internal static int UpdateProgress(CRenderDlg* pThis)
    {
        int return_type;
        return_type = 1;
        return return_type;
    }
    internal static void UpdateButtons(CRenderDlg* pThis)
    {
    }
    /// <summary>
    /// Same empty-handle slot pattern as AllocPresetsForm. ConstructRenderDlgControl calls it on
    /// the control itself, and OpenRenderWindow calls it on dlg + 120.
    /// </summary>
    internal static RenderFormRoot* AllocRenderForm(RenderFormRoot* ptr)
    {
        IntPtr e;
        e = (IntPtr)GCHandle.Alloc(null);
        *(void**)ptr = e.ToPointer();
        return ptr;
    }
    /// <summary>
    /// OpenRenderWindow calls this when its window closes, after StopRender and before it frees the
    /// dialog memory.
    /// </summary>
    internal static void FreeRenderForm(RenderFormRoot* ptr)
    {
        IntPtr e;
        e = new IntPtr(*(void**)ptr);
        GCHandle target;
        target = (GCHandle)e;
        target.Free();
        *(void**)ptr = null;
    }
    internal static RenderFormRoot* SetRenderForm(RenderFormRoot* ptr, LanmeZo.RenderForm form)
    {
        RenderFormRoot* return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        e.Target = form;
        return_type = ptr;
        return return_type;
    }
    internal static LanmeZo.RenderForm GetRenderForm(RenderFormRoot* ptr)
    {
        LanmeZo.RenderForm return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        return_type = (LanmeZo.RenderForm)e.Target;
        return return_type;
    }
    internal static LanmeZo.RenderForm gFormObj(RenderFormControl* e)
    {
        LanmeZo.RenderForm pForm = null;
        CWinFormsControlSite* pSite = *(CWinFormsControlSite**)((byte*)e + 80);
        if (pSite != null)
        {
            pForm = gForm<LanmeZo.RenderForm>(pSite);
        }
        LanmeZo.RenderForm return_type;
        return_type = pForm;
        return return_type;
    }
    internal static int Create(RenderFormControl* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        int return_type;
        return_type = Create(e, typeof(LanmeZo.RenderForm), dwStyle, rect, pParentWnd, nID);
        return return_type;
    }
    internal static void PreSubclassWindow(RenderFormControl* e)
    {
        PreSubclassWindow((CWnd*)e);
    }
    internal static void DoInit(CRenderSettingsDlg* e)
    {
        DoInit(e, 0);
    }
    internal static CRuntimeClass* gclassCRenderSettingsDlg()
    {
        CRuntimeClass* return_type;
        return_type = GetThisClass();
        return return_type;
    }
    internal static void* DestructorCRenderSettingsDlgControl(CRenderSettingsDlgControl* e, uint i)
    {
        DestroyRenderSettingsDlgControl(e);
        if ((i & 1u) != 0u)
        {
            delete(e);
        }
        void* return_type;
        return_type = e;
        return return_type;
    }
    internal static void DoDataExchange(CRenderSettingsDlg* e, CDataExchange* pDX)
    {
        DoDataExchange((CArWinFormDlg*)e, pDX);
    }
    internal static AFX_MSGMAP* GetMessageMap(CRenderSettingsDlg* e)
    {
        AFX_MSGMAP* return_type;
        return_type = GetRenderSettingsDlgThisMessageMap();
        return return_type;
    }
    internal static CRenderSettingsDlgControl* ConstructRenderSettingsDlgControl(CRenderSettingsDlgControl* e)
    {
        AllocRenderSettings((RenderSettingsRoot*)e);
        return e;
    }
    /// <summary>
    /// Resizes the settings form only after the offset-116 flag is set. OpenRenderSettings sets
    /// that flag after SetRenderSettings, so earlier size messages are ignored. The width loses 5
    /// pixels; for example, cx = 300 and cy = 500 give a 295 by 500 form.
    /// </summary>
    internal static void OnSize(CRenderSettingsDlg* pThis, uint nType, int cx, int cy)
    {
        if (*(int*)((byte*)pThis + 116) == 0)
        {
        }
        else
        {
            Size size;
            size = new Size(cx - 5, cy);
            GetRenderSettings((RenderSettingsRoot*)((byte*)pThis + 120)).Size = size;
        }
    }
    internal static RenderSettingsRoot* AllocRenderSettings(RenderSettingsRoot* ptr)
    {
        IntPtr e;
        e = (IntPtr)GCHandle.Alloc(null);
        *(void**)ptr = e.ToPointer();
        return ptr;
    }
    internal static void FreeRenderSettings(RenderSettingsRoot* ptr)
    {
        IntPtr e;
        e = new IntPtr(*(void**)ptr);
        GCHandle target;
        target = (GCHandle)e;
        target.Free();
        *(void**)ptr = null;
    }
    /// <summary>
    /// OpenRenderSettings calls this with dlg + 120 to attach its form before it sets the flag at
    /// 116.
    /// </summary>
    internal static RenderSettingsRoot* SetRenderSettings(RenderSettingsRoot* ptr, LanmeZo.RenderSettings form)
    {
        RenderSettingsRoot* return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        e.Target = form;
        return_type = ptr;
        return return_type;
    }
    internal static LanmeZo.RenderSettings GetRenderSettings(RenderSettingsRoot* ptr)
    {
        LanmeZo.RenderSettings return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        return_type = (LanmeZo.RenderSettings)e.Target;
        return return_type;
    }
    internal static LanmeZo.RenderSettings gFormObj(RenderSettingsControl* e)
    {
        LanmeZo.RenderSettings pForm = null;
        CWinFormsControlSite* pSite = *(CWinFormsControlSite**)((byte*)e + 80);
        if (pSite != null)
        {
            pForm = gForm<LanmeZo.RenderSettings>(pSite);
        }
        LanmeZo.RenderSettings return_type;
        return_type = pForm;
        return return_type;
    }
    internal static int Create(RenderSettingsControl* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        int return_type;
        return_type = Create(e, typeof(LanmeZo.RenderSettings), dwStyle, rect, pParentWnd, nID);
        return return_type;
    }
    internal static void PreSubclassWindow(RenderSettingsControl* e)
    {
        PreSubclassWindow((CWnd*)e);
    }
    internal static void DoInit(CRTDlg* e)
    {
        DoInit(e, 0);
    }
    internal static CRuntimeClass* gclassCRTDlg()
    {
        CRuntimeClass* return_type;
        return_type = GetThisClass();
        return return_type;
    }
    internal static void DoDataExchange(CRTDlg* e, CDataExchange* pDX)
    {
    }
    internal static void* DestructorCRTFormPtr(CRTFormPtr* e, uint i)
    {
        DestroyRTFormPtr(e);
        if ((i & 1u) != 0u)
        {
            delete(e);
        }
        void* return_type;
        return_type = e;
        return return_type;
    }
    internal static AFX_MSGMAP* OnGetMessageMap(CRTDlg* e)
    {
        AFX_MSGMAP* return_type;
        return_type = GetRTDlgThisMessageMap();
        return return_type;
    }
    internal static CRTFormPtr* ConstructRTFormPtr(CRTFormPtr* e)
    {
        AllocRTForm((RTFormRoot*)e);
        return e;
    }
    /// <summary>
    /// Lets the base CWnd handle the resize first, then stretches the RTForm over the whole client
    /// area from 0,0. For example, cx = 800 and cy = 600 give an 800 by 600 form.
    /// </summary>
    internal static void OnSize(CRTDlg* pThis, uint nType, int cx, int cy)
    {
        OnSize((CWnd*)pThis, nType, cx, cy);
        // Three checks must all pass. The int read from the root slot at 116 must be nonzero,
        // which means a handle has been stored. That handle must hold a form, and the HWND at
        // offset 32 must still be a live window.
        if (*(int*)((byte*)pThis + 116) != 0
            && GetRTForm((RTFormRoot*)((byte*)pThis + 116)) != null
            && IsWindow(*(HWND__**)((byte*)pThis + 32)) != 0)
        {
            Point point;
            point = new Point(0, 0);
            RTFormFromRoot((RTFormRoot*)((byte*)pThis + 116)).Location = point;
            Size size;
            size = new Size(cx, cy);
            RTFormFromRoot((RTFormRoot*)((byte*)pThis + 116)).Size = size;
        }
    }
    internal static void OnEditCopy(CRTDlg* pThis)
    {
    }
    /// <summary>
    /// Shows RaytraceForm modally without an owner and returns 1 whatever the user does. The form
    /// is disposed even if ShowDialog throws.
    /// </summary>
    internal static int OnRayTrace(CRTDlg* pThis)
    {
        RaytraceForm raytraceForm;
        raytraceForm = new RaytraceForm();
        try
        {
            raytraceForm.ShowDialog();
        }
        finally
        {
            raytraceForm.Dispose();
        }
        return 1;
    }
    internal static RTFormRoot* AllocRTForm(RTFormRoot* ptr)
    {
        IntPtr e;
        e = (IntPtr)GCHandle.Alloc(null);
        *(void**)ptr = e.ToPointer();
        return ptr;
    }
    internal static void FreeRTForm(RTFormRoot* ptr)
    {
        IntPtr e;
        e = new IntPtr(*(void**)ptr);
        GCHandle target;
        target = (GCHandle)e;
        target.Free();
        *(void**)ptr = null;
    }
    internal static RTFormRoot* SetRTForm(RTFormRoot* ptr, LanmeZo.RTForm form)
    {
        RTFormRoot* return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        e.Target = form;
        return_type = ptr;
        return return_type;
    }
    internal static LanmeZo.RTForm GetRTForm(RTFormRoot* ptr)
    {
        LanmeZo.RTForm return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        return_type = (LanmeZo.RTForm)e.Target;
        return return_type;
    }
    /// <summary>
    /// Performs the same lookup as GetRTForm on the same root; OnSize uses this name when it moves
    /// and sizes the form.
    /// </summary>
    internal static LanmeZo.RTForm RTFormFromRoot(RTFormRoot* ptr)
    {
        LanmeZo.RTForm return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        return_type = (LanmeZo.RTForm)e.Target;
        return return_type;
    }
    internal static LanmeZo.RTForm gFormObj(RTFormControl* e)
    {
        LanmeZo.RTForm pForm = null;
        CWinFormsControlSite* pSite = *(CWinFormsControlSite**)((byte*)e + 80);
        if (pSite != null)
        {
            pForm = gForm<LanmeZo.RTForm>(pSite);
        }
        LanmeZo.RTForm return_type;
        return_type = pForm;
        return return_type;
    }
    internal static int Create(RTFormControl* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        int return_type;
        return_type = Create(e, typeof(LanmeZo.RTForm), dwStyle, rect, pParentWnd, nID);
        return return_type;
    }
    internal static void PreSubclassWindow(RTFormControl* e)
    {
        PreSubclassWindow((CWnd*)e);
    }
    internal static CRuntimeClass* gclassCSunDlg()
    {
        CRuntimeClass* return_type;
        return_type = GetThisClass();
        return return_type;
    }
    internal static void* DestructorCSunDlgControl(CSunDlgControl* e, uint i)
    {
        DestroySunDlgControl(e);
        if ((i & 1u) != 0u)
        {
            delete(e);
        }
        void* return_type;
        return_type = e;
        return return_type;
    }
    /// <summary>
    /// Frees the handle in the control's own first slot, pairing with ConstructSunDlgControl.
    /// </summary>
    internal static void DestroySunDlgControl(CSunDlgControl* e)
    {
        FreeSunForm((SunFormRoot*)e);
    }
    internal static void DoDataExchange(CSunDlg* e, CDataExchange* pDX)
    {
        DoDataExchange((CArWinFormDlg*)e, pDX);
    }
    internal static AFX_MSGMAP* GetMessageMap(CSunDlg* e)
    {
        AFX_MSGMAP* return_type;
        return_type = GetSunDlgThisMessageMap();
        return return_type;
    }
    internal static CSunDlgControl* ConstructSunDlgControl(CSunDlgControl* e)
    {
        AllocSunForm((SunFormRoot*)e);
        return e;
    }
    /// <summary>
    /// The sun dialog's form root lies at offset 192, not at 120 as in the render dialogs. The int
    /// at offset 116 still guards each access.
    /// </summary>
    internal static void Reset(CSunDlg* e)
    {
        if (*(int*)((byte*)e + 116) == 0)
        {
        }
        else
        {
            GetSunForm((SunFormRoot*)((byte*)e + 192)).Reset();
        }
    }
    /// <summary>
    /// Uses the same guard as Reset; while the flag at 116 is zero, nothing reaches the form.
    /// </summary>
    internal static void SetTabs(CSunDlg* e)
    {
        if (*(int*)((byte*)e + 116) == 0)
        {
        }
        else
        {
            GetSunForm((SunFormRoot*)((byte*)e + 192)).SetTabs();
        }
    }
    /// <summary>
    /// Maps i to a tab: 2 selects LightsTab, 1 selects SkySettings, and any other value, including
    /// 0 or a negative one, selects SunSettings. Nothing happens before the flag at 116 is set.
    /// </summary>
    internal static void ChangeTab(CSunDlg* pThis, int i)
    {
        if (*(int*)((byte*)pThis + 116) == 0)
        {
        }
        else if (i == 2)
        {
            GetSunForm((SunFormRoot*)((byte*)pThis + 192)).tabControl1.SelectedTab = GetSunForm((SunFormRoot*)((byte*)pThis + 192)).LightsTab;
        }
        else
        {
            if (i == 1)
            {
                GetSunForm((SunFormRoot*)((byte*)pThis + 192)).tabControl1.SelectedTab = GetSunForm((SunFormRoot*)((byte*)pThis + 192)).SkySettings;
            }
            else
            {
                GetSunForm((SunFormRoot*)((byte*)pThis + 192)).tabControl1.SelectedTab = GetSunForm((SunFormRoot*)((byte*)pThis + 192)).SunSettings;
            }
        }
    }
    /// <summary>
    /// Unlike Reset and ChangeTab, this method has no offset-116 test, so the form must already be
    /// attached. m_bNoPick is set to 1 while each item's Selected state changes and to 0
    /// afterwards, not back to any earlier value.
    /// </summary>
    internal static void SelectAll(CSunDlg* e, int bSelect)
    {
        ListView listView;
        GetSunForm((SunFormRoot*)((byte*)e + 192)).m_bNoPick = 1;
        listView = GetSunForm((SunFormRoot*)((byte*)e + 192)).LightList;
        for (int i = 0; i < listView.Items.Count; i++)
        {
            listView.Items[i].Selected = bSelect != 0;
        }
        GetSunForm((SunFormRoot*)((byte*)e + 192)).m_bNoPick = 0;
    }
    internal static SunFormRoot* AllocSunForm(SunFormRoot* ptr)
    {
        IntPtr e;
        e = (IntPtr)GCHandle.Alloc(null);
        *(void**)ptr = e.ToPointer();
        return ptr;
    }
    internal static void FreeSunForm(SunFormRoot* ptr)
    {
        IntPtr e;
        e = new IntPtr(*(void**)ptr);
        GCHandle target;
        target = (GCHandle)e;
        target.Free();
        *(void**)ptr = null;
    }
    internal static SunFormRoot* SetSunForm(SunFormRoot* ptr, ArSunForm.SunForm form)
    {
        SunFormRoot* return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        e.Target = form;
        return_type = ptr;
        return return_type;
    }
    internal static ArSunForm.SunForm GetSunForm(SunFormRoot* ptr)
    {
        ArSunForm.SunForm return_type;
        GCHandle e;
        e = (GCHandle)new IntPtr(*(void**)ptr);
        return_type = (ArSunForm.SunForm)e.Target;
        return return_type;
    }
    internal static ArSunForm.SunForm gFormObj(SunFormControl* e)
    {
        ArSunForm.SunForm pForm = null;
        CWinFormsControlSite* pSite = *(CWinFormsControlSite**)((byte*)e + 80);
        if (pSite != null)
        {
            pForm = gForm<ArSunForm.SunForm>(pSite);
        }
        ArSunForm.SunForm return_type;
        return_type = pForm;
        return return_type;
    }
    internal static int Create(SunFormControl* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        int return_type;
        return_type = Create(e, typeof(ArSunForm.SunForm), dwStyle, rect, pParentWnd, nID);
        return return_type;
    }
    internal static void PreSubclassWindow(SunFormControl* e)
    {
        PreSubclassWindow((CWnd*)e);
    }
    /// <summary>
    /// Modal solid-colour material editor that returns 1 on OK, 999 when the form closes with
    /// Ignore and 0 for any other result. The form is disposed in finally.
    /// </summary>
    internal static int gEditSolidColorMaterial(CArMaterial* pMat, float toMeters)
    {
        int return_type;
        _MESolidColor materialForm;
        materialForm = new _MESolidColor();
        try
        {
            materialForm.m_pMaterial = pMat;
            materialForm.m_ToMeters = toMeters;
            DialogResult result = materialForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // On OK the preview's thumbnail and its length go to SetMaterialThumbnail only if
                // a thumbnail exists; the other results never call it.
                if (materialForm.m_pPreview.m_pThumbnail != null)
                {
                    SetMaterialThumbnail(pMat, materialForm.m_pPreview.m_pThumbnail, materialForm.m_pPreview.m_ThumbnailLength);
                }
                return_type = 1;
            }
            else if (result == DialogResult.Ignore)
            {
                return_type = 999;
            }
            else
            {
                return_type = 0;
            }
        }
        finally
        {
            ((IDisposable)materialForm).Dispose();
        }
        return return_type;
    }
}
