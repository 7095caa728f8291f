/*
 * Bridges native dialog and callback objects to the managed forms they host. Each native object
 * keeps, at a fixed offset, a 32-bit GCHandle whose target is its form, and the methods here
 * create, fill, read and free those handles and pass calls on through them. The Alloc helpers
 * write a handle to null, the Set helpers give it its form, the Get helpers read the target back,
 * and the Free helpers release it and zero the slot. A slot must therefore be allocated before it
 * is set or read, and it must not be read after it is freed. The other methods build and tear down
 * the native dialogs, fill the forms' lists with names, materials and lights passed as wide
 * strings, report progress while a material library is converted, and show a modal form.
 */
#nullable disable
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;

internal unsafe partial class Module1
{
  /// <summary>
  /// Resizes the native window first, then stretches the hosted control panel form to fill the new
  /// client area (cx by cy) at the origin.
  /// </summary>
  internal static unsafe void OnControlPanelDlgSize(CControlPanelDlg* e, uint nType, int cx, int cy)
  {
    WndOnSize((CWnd*)e, nType, cx, cy);
    // The checks run in this order for a reason: a zero slot would make GCHandle.FromIntPtr throw,
    // so the slot is tested before its target is read. The handle must also point to a live form,
    // and the window handle stored at offset 32 must still be a valid window.
    if (*(int*)((nint)e + 116) != 0 && ReadControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)) != null && IsWindow(*(HWND__**)((nint)e + 32)) != 0)
    {
      GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).Location = new System.Drawing.Point(0, 0);
      GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).Size = new System.Drawing.Size(cx, cy);
    }
  }

  internal static unsafe void azg(CControlPanelDlg* e)
  {
  }

  internal static unsafe void azh(CControlPanelDlg* e)
  {
  }

  internal static unsafe int AddControlPanelDlgItem(CControlPanelDlg* e, char* pName, CArMaterial* pMat, int bSelected)
  {
    return 0;
  }

  /// <summary>
  /// This method and the forwarders below it all reach the form through the handle at offset 116
  /// without checking it. They assume the slot holds an allocated handle with a form set; a zero
  /// slot makes GCHandle.FromIntPtr throw.
  /// </summary>
  internal static unsafe void ResetControlPanelDlg(CControlPanelDlg* e)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).Reset();
  }

  internal static unsafe void UpdateControlPanelMaterials(CControlPanelDlg* e)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).UpdateMaterials();
  }

  internal static unsafe void UpdateControlPanelLayers(CControlPanelDlg* e)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).UpdateLayers();
  }

  internal static unsafe void UpdateControlPanelObjectProperties(CControlPanelDlg* e)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).UpdateObjectProperties();
  }

  internal static unsafe void UpdateControlPanelGroundPlane(CControlPanelDlg* e)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).UpdateGroundPlane();
  }

  internal static unsafe void AddControlPanelLight(CControlPanelDlg* e, CArLight* pLight, int Id)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).AddLight(pLight, Id);
  }

  /// <summary>
  /// Reports success (1) whatever the form does with the name.
  /// </summary>
  internal static unsafe int AddControlPanelLightingScheme(CControlPanelDlg* e, char* pName)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).AddLightingScheme(pName);
    return 1;
  }

  internal static unsafe void UpdateControlPanelLights(CControlPanelDlg* e)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).UpdateLights();
  }

  internal static unsafe void RemoveControlPanelLight(CControlPanelDlg* e, int Id)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).RemoveLight(Id);
  }

  internal static unsafe void SelectAllControlPanelLights(CControlPanelDlg* e, int bSelect)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).SelectAllLights(bSelect);
  }

  internal static unsafe void SelectControlPanelLight(CControlPanelDlg* e, int Id, int bSelect)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).SelectLight(Id, bSelect);
  }

  internal static unsafe void CloseControlPanelGenericForm(CControlPanelDlg* e, CGenericFormPtr* pForm)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).CloseForm(pForm);
  }

  internal static unsafe void ShowControlPanelGenericForm(CControlPanelDlg* e, CGenericFormPtr* pForm)
  {
    GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).ShowForm(pForm);
  }

  internal static unsafe int azw(CControlPanelDlg* e, int nObjects, int* pObject)
  {
    return 0;
  }

  /// <summary>
  /// The MarshalAs attribute passes bEnable as a single byte; the form's own result is returned
  /// unchanged.
  /// </summary>
  internal static unsafe int EnableControlPanelNavForms(CControlPanelDlg* e, [MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    return GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 116)).EnableNavForms(bEnable);
  }

  /// <summary>
  /// Writes a new handle to null into the slot's first 32 bits. SetGenericForm later gives the
  /// handle its target.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe GcrootOfForm* AllocGenericForm(GcrootOfForm* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfForm* SetGenericForm(GcrootOfForm* e, Form t)
  {
    // Rebuilds the handle from the 32 bits stored in the slot. Changing Target retargets that same
    // handle, so the slot's value stays the same.
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = t;
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfControlPanelForm* AllocControlPanelForm(GcrootOfControlPanelForm* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    return e;
  }

  /// <summary>
  /// Frees the handle and then zeroes the slot. The zero is what OnControlPanelDlgSize tests, so it
  /// skips the form once the handle is gone.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe void FreeControlPanelForm(GcrootOfControlPanelForm* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfControlPanelForm* SetControlPanelForm(GcrootOfControlPanelForm* e, ControlPanelForm t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = t;
    return e;
  }

  /// <summary>
  /// Reads the same way as GetControlPanelForm. If no form has been set, the cast of a null target
  /// gives null.
  /// </summary>
  internal static unsafe ControlPanelForm ReadControlPanelForm(GcrootOfControlPanelForm* e)
  {
    return (ControlPanelForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe ControlPanelForm GetControlPanelForm(GcrootOfControlPanelForm* e)
  {
    return (ControlPanelForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  /// <summary>
  /// Copies a null-terminated wide string into a buffer of 256 characters, terminator included.
  /// wcscpy_s returns 0 on success, so a source of 256 characters or more does not fit.
  /// </summary>
  internal static unsafe int CopyToWideBuffer(a.WideBuffer256* _Dest, char* _Source)
  {
    return wcscpy_s((char*)_Dest, 256U, _Source);
  }

  /// <summary>
  /// Appends to a 260-character buffer. The existing text and the source together must stay under
  /// 260 characters for wcscat_s to return 0.
  /// </summary>
  internal static unsafe int AppendToPathBuffer(a.WideBuffer260* _Dest, char* _Source)
  {
    return wcscat_s((char*)_Dest, 260U, _Source);
  }

  /// <summary>
  /// Reads the control site pointer stored at offset 80. The result is null while there is no site,
  /// and otherwise the hosted control cast to ControlPanelForm.
  /// </summary>
  internal static unsafe ControlPanelForm GetHostedControlPanelForm(Microsoft.VisualC.MFC.CWinFormsControlOfControlPanelForm* e)
  {
    ControlPanelForm controlPanelForm = null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    controlPanelForm = null;
    if (controlSite != null)
    {
      controlPanelForm = (ControlPanelForm)ControlSiteGetControl(controlSite);
    }
    return controlPanelForm;
  }

  /// <summary>
  /// Passes the form type to the general CreateManagedControl overload so that it builds a
  /// ControlPanelForm.
  /// </summary>
  internal static unsafe int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControlOfControlPanelForm* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return CreateManagedControl(e, typeof (ControlPanelForm), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void PreSubclassControlPanelFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfControlPanelForm* e)
  {
    brb((CWnd*)e);
  }

  internal static unsafe Form GetGenericForm(GcrootOfForm* e)
  {
    return (Form)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  /// <summary>
  /// The converter keeps the form's handle at offset 4. Action 2 closes the form, action 0 sets the
  /// bar's maximum and action 1 sets its position, so 0 must come before 1, because a Value above
  /// Maximum throws.
  /// </summary>
  internal static unsafe int NotifyConvertLibProgress(CMyConvertLibNotify* e, int Action, int m_nCompleted, int m_nTotal)
  {
    ConvertMaterialLib target = (ConvertMaterialLib)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target;
    if (Action == 2)
    {
      target.Close();
    }
    int num;
    // While the int at offset 8 is zero, the bar is updated, pending window messages are processed
    // so the form repaints, and 1 is returned. Otherwise nothing more happens and 0 is returned.
    // Action 2 still closes the form in either case.
    if (*(int*)((nint)e + 8) == 0)
    {
      if (Action == 0)
      {
        target.progressBar1.Maximum = m_nTotal;
      }
      else if (Action == 1)
      {
        target.progressBar1.Value = m_nCompleted;
      }
      // DoEvents runs queued messages on this thread, so form event handlers may run before the
      // method returns.
      Application.DoEvents();
      num = 1;
    }
    else
    {
      num = 0;
    }
    return num;
  }

  /// <summary>
  /// CCPInput keeps the control panel form's handle at offset 4, not at 116. The form's AddItem
  /// result is returned as is.
  /// </summary>
  internal static unsafe int AddControlPanelInputItem(CCPInput* e, char* pName, CArMaterial* pMat, int bSelected)
  {
    return GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 4)).AddItem(pName, pMat, bSelected);
  }

  internal static unsafe int AddControlPanelInputLayer(CCPInput* e, char* pName, char* pMat)
  {
    return GetControlPanelForm((GcrootOfControlPanelForm*)((nint)e + 4)).AddLayer(pName, pMat);
  }

  internal static unsafe int baw(CCPServices* e, char* pKey)
  {
    return 0;
  }

  /// <summary>
  /// A color picker callback reaches the decal properties form through the handle stored at its
  /// offset 4. GetColor and SetColor both take pCol as the form expects it.
  /// </summary>
  internal static unsafe void GetDecalPickerColor(CDecalColorPickerCB* e, float* pCol)
  {
    ((DecalPropForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).GetColor(pCol);
  }

  internal static unsafe void SetDecalPickerColor(CDecalColorPickerCB* e, float* pCol)
  {
    ((DecalPropForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).SetColor(pCol);
  }

  internal static unsafe void DoInitObjPropDlg(CObjPropDlg* e)
  {
    ConstructorCArWinFormDlg((CArWinFormDlg*)e);
  }

  /// <summary>
  /// The dialog initializers construct their native dialogs with 0 as the parent argument.
  /// </summary>
  internal static unsafe void DoInitSunDlg(CSunDlg* e)
  {
    ConstructSunDlgWithParent(e, 0);
  }

  internal static unsafe void DoInitRenderDlg(CRenderDlg* e)
  {
    ConstructRenderDlgWithParent(e, 0);
  }

  internal static unsafe void DoInitHdrDlg(CHdrDlg* e)
  {
    ConstructHdrDlgWithParent(e, 0);
  }

  internal static unsafe CRuntimeClass* GetRuntimeClassOfHdrDlg()
  {
    return GetThisClass();
  }

  /// <summary>
  /// The bridge to the hosted form is released first. The low bit of i then asks for the object's
  /// own memory to be deleted as well. The same pattern is used by the other dialog control
  /// destructors below.
  /// </summary>
  internal static unsafe void* DestructorCHdrDlgControl(CHdrDlgControl* e, uint i)
  {
    FreeHdrDlgControl(e);
    if ((i & 1) != 0)
    {
      delete(e);
    }
    return e;
  }

  internal static unsafe void FreeHdrDlgControl(CHdrDlgControl* e)
  {
    FreeHdrSkyForm((GcrootOfHdrSkyForm*)e);
  }

  internal static unsafe void DoDataExchangeOfHdrDlg(CHdrDlg* e, CDataExchange* pDX)
  {
    ArWinFormDlgDoDataExchange((CArWinFormDlg*)e, pDX);
  }

  internal static unsafe AFX_MSGMAP* GetMessageMapOfHdrDlg(CHdrDlg* e)
  {
    return GetHdrDlgThisMessageMap();
  }

  /// <summary>
  /// The control object itself begins with the handle slot, so it is cast directly and the handle
  /// is allocated to null when the control is built.
  /// </summary>
  internal static unsafe CHdrDlgControl* ConstructorCHdrDlgControl(CHdrDlgControl* e)
  {
    AllocHdrSkyForm((GcrootOfHdrSkyForm*)e);
    return e;
  }

  internal static unsafe void OnHdrDlgOK(CHdrDlg* e)
  {
    DialogOnOK((CDialog*)e);
  }

  internal static unsafe void OnHdrDlgCancel(CHdrDlg* e)
  {
    DialogOnCancel((CDialog*)e);
  }

  internal static unsafe int bbv(CHdrDlg* e)
  {
    return 1;
  }

  /// <summary>
  /// The HDR dialog keeps its form handle at offset 120.
  /// </summary>
  internal static unsafe void ResetHdrDlg(CHdrDlg* e)
  {
    GetHdrSkyForm((GcrootOfHdrSkyForm*)((nint)e + 120)).Reset();
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfHdrSkyForm* AllocHdrSkyForm(GcrootOfHdrSkyForm* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    return e;
  }

  /// <summary>
  /// Frees the handle and zeroes the slot, as the other Free helpers do, so a stale value is not
  /// reused.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe void FreeHdrSkyForm(GcrootOfHdrSkyForm* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfHdrSkyForm* SetHdrSkyForm(GcrootOfHdrSkyForm* e, HdrSkyForm t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = t;
    return e;
  }

  internal static unsafe HdrSkyForm GetHdrSkyForm(GcrootOfHdrSkyForm* e)
  {
    return (HdrSkyForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  /// <summary>
  /// Reads the control site at offset 80 and returns null when there is no site.
  /// </summary>
  internal static unsafe HdrSkyForm GetHostedHdrSkyForm(Microsoft.VisualC.MFC.CWinFormsControlOfHdrSkyForm* e)
  {
    HdrSkyForm hdrForm = null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    hdrForm = null;
    if (controlSite != null)
    {
      hdrForm = (HdrSkyForm)ControlSiteGetControl(controlSite);
    }
    return hdrForm;
  }

  internal static unsafe int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControlOfHdrSkyForm* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return CreateManagedControl(e, typeof (HdrSkyForm), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void PreSubclassHdrSkyFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfHdrSkyForm* e)
  {
    brb((CWnd*)e);
  }

  internal static unsafe void DoInitLayerDlg(CLayerDlg* e)
  {
    ConstructLayerDlgWithParent(e, 0);
  }

  internal static unsafe CRuntimeClass* GetRuntimeClassOfLayerDlg()
  {
    return GetThisClass();
  }

  internal static unsafe void* DestructorCLayerDlgControl(CLayerDlgControl* e, uint i)
  {
    ReleaseLayerDlgControl(e);
    if ((i & 1) != 0)
    {
      delete(e);
    }
    return e;
  }

  internal static unsafe void DoDataExchangeOfLayerDlg(CLayerDlg* e, CDataExchange* pDX)
  {
    ArWinFormDlgDoDataExchange((CArWinFormDlg*)e, pDX);
  }

  internal static unsafe AFX_MSGMAP* GetMessageMapOfLayerDlg(CLayerDlg* e)
  {
    return GetLayerDlgThisMessageMap();
  }

  internal static unsafe CLayerDlgControl* ConstructorCLayerDlgControl(CLayerDlgControl* e)
  {
    AllocLayerForm((GcrootOfLayerForm*)e);
    return e;
  }

  internal static unsafe int bcv(CLayerDlg* e)
  {
    return 1;
  }

  /// <summary>
  /// Passes the layer and material names to the form behind the handle at offset 120. That form's
  /// type is tabMaterials, the same type used by the material list.
  /// </summary>
  internal static unsafe void AddLayerDlgLayer(CLayerDlg* e, char* pLayer, char* pMaterial)
  {
    GetLayerForm((GcrootOfLayerForm*)((nint)e + 120)).AddLayer(pLayer, pMaterial);
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfLayerForm* AllocLayerForm(GcrootOfLayerForm* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe void FreeLayerForm(GcrootOfLayerForm* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  /// <summary>
  /// The layer slot holds a tabMaterials object, so both the layer and the material list bridges
  /// lead to that form type.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe GcrootOfLayerForm* SetLayerForm(GcrootOfLayerForm* e, tabMaterials t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = t;
    return e;
  }

  internal static unsafe tabMaterials GetLayerForm(GcrootOfLayerForm* e)
  {
    return (tabMaterials)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe tabMaterials GetHostedLayerForm(Microsoft.VisualC.MFC.CWinFormsControlOfLayerForm* e)
  {
    tabMaterials layerForm = null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    layerForm = null;
    if (controlSite != null)
    {
      layerForm = (tabMaterials)ControlSiteGetControl(controlSite);
    }
    return layerForm;
  }

  internal static unsafe int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControlOfLayerForm* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return CreateManagedControl(e, typeof (tabMaterials), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void PreSubclassLayerFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfLayerForm* e)
  {
    brb((CWnd*)e);
  }

  /// <summary>
  /// A light color picker callback reaches its LightsForm through the handle stored at offset 4.
  /// </summary>
  internal static unsafe void GetLightPickerColor(CLightColorPickerCB* e, float* pCol)
  {
    ((LightPropsForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).GetColor(pCol);
  }

  internal static unsafe void SetLightPickerColor(CLightColorPickerCB* e, float* pCol)
  {
    ((LightPropsForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).SetColor(pCol);
  }

  internal static unsafe void DoInitLightsDlg(CLightsDlg* e)
  {
    ConstructLightsDlgWithParent(e, 0);
  }

  internal static unsafe CRuntimeClass* GetRuntimeClassOfLightsDlg()
  {
    return GetThisClass();
  }

  /// <summary>
  /// Sets fixed starting values in the lights dialog. The three floats at 632, 636 and 640 are the
  /// color that SetLightsDlgColor writes, and they start at 1 each. The slot at 680, which later
  /// holds the LightsForm handle, starts zeroed.
  /// </summary>
  internal static unsafe void InitLightsDlgDefaults(CLightsDlg* e)
  {
    *(int*)((nint)e + 680) = 0;
    *(float*)((nint)e + 644) = 1700f;
    *(float*)((nint)e + 632) = 1f;
    *(float*)((nint)e + 636) = 1f;
    *(float*)((nint)e + 640) = 1f;
    *(short*)((nint)e + 120) = 0;
    *(int*)((nint)e + 648) = 1;
    *(int*)((nint)e + 652) = 1;
    *(int*)((nint)e + 656) = 1;
    *(int*)((nint)e + 664) = 0;
    *(int*)((nint)e + 660) = 0;
    *(float*)((nint)e + 676) = 60f;
    *(float*)((nint)e + 672) = 180f;
    *(int*)((nint)e + 668) = 0;
  }

  internal static unsafe void* DestructorCLightsDlgControl(CLightsDlgControl* e, uint i)
  {
    ReleaseLightsDlgControl(e);
    if ((i & 1) != 0)
    {
      delete(e);
    }
    return e;
  }

  internal static unsafe void DoDataExchangeOfLightsDlg(CLightsDlg* e, CDataExchange* pDX)
  {
    ArWinFormDlgDoDataExchange((CArWinFormDlg*)e, pDX);
  }

  internal static unsafe AFX_MSGMAP* GetMessageMapOfLightsDlg(CLightsDlg* e)
  {
    return GetLightsDlgThisMessageMap();
  }

  /// <summary>
  /// The lights control starts with its handle slot, so the handle is allocated in place and set to
  /// null.
  /// </summary>
  internal static unsafe CLightsDlgControl* ConstructorCLightsDlgControl(CLightsDlgControl* e)
  {
    AllocLightsForm((GcrootOfLightsForm*)e);
    return e;
  }

  /// <summary>
  /// Clears only the selection in the form's light list; the items themselves stay.
  /// </summary>
  internal static unsafe void ClearLightsDlgSelection(CLightsDlg* e)
  {
    GetLightsForm((GcrootOfLightsForm*)((nint)e + 680)).LightList.SelectedItems.Clear();
  }

  /// <summary>
  /// Looks up the light's row by its Id. A negative index means the light is not listed; it is
  /// returned unchanged and nothing else happens.
  /// </summary>
  internal static unsafe int SelectLightsDlgLight(CLightsDlg* e, int m_Id, int bDeselect)
  {
    System.Windows.Forms.ListViewItem listViewItem = null;
    System.Windows.Forms.ListView listView = null;
    int index = GetLightListIndex(e, m_Id);
    int num;
    if (index < 0)
    {
      num = index;
    }
    else
    {
      listView = GetLightsForm((GcrootOfLightsForm*)((nint)e + 680)).LightList;
      listViewItem = listView.Items[index];
      // m_bIgnore is set to 1 only while Selected changes and set back to 0 right after. Selected
      // becomes true when bDeselect is 0 and false otherwise; for example, bDeselect 1 deselects
      // the row.
      GetLightsForm((GcrootOfLightsForm*)((nint)e + 680)).m_bIgnore = 1;
      listViewItem.Selected = bDeselect == 0;
      GetLightsForm((GcrootOfLightsForm*)((nint)e + 680)).m_bIgnore = 0;
      // After the change, the form's light settings are reset, and the row index is returned.
      GetLightsForm((GcrootOfLightsForm*)((nint)e + 680)).ResetLightSettings();
      num = index;
    }
    return num;
  }

  internal static unsafe void ResetLightsDlg(CLightsDlg* e)
  {
    GetLightsForm((GcrootOfLightsForm*)((nint)e + 680)).Reset();
  }

  /// <summary>
  /// pColor must point to three floats. They are copied into offsets 632, 636 and 640 before the
  /// form's SetColor is called, so the form reads the new values.
  /// </summary>
  internal static unsafe void SetLightsDlgColor(CLightsDlg* e, float* pColor)
  {
    *(float*)((nint)e + 632) = *pColor;
    *(float*)((nint)e + 636) = pColor[1];
    *(float*)((nint)e + 640) = pColor[2];
    GetLightsForm((GcrootOfLightsForm*)((nint)e + 680)).SetColor();
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfLightsForm* AllocLightsForm(GcrootOfLightsForm* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe void FreeLightsForm(GcrootOfLightsForm* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfLightsForm* SetLightsForm(GcrootOfLightsForm* e, LightsForm t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = t;
    return e;
  }

  internal static unsafe LightsForm GetLightsForm(GcrootOfLightsForm* e)
  {
    return (LightsForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe LightsForm GetHostedLightsForm(Microsoft.VisualC.MFC.CWinFormsControlOfLightsForm* e)
  {
    LightsForm lightsForm = null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    lightsForm = null;
    if (controlSite != null)
    {
      lightsForm = (LightsForm)ControlSiteGetControl(controlSite);
    }
    return lightsForm;
  }

  internal static unsafe int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControlOfLightsForm* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return CreateManagedControl(e, typeof (LightsForm), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void PreSubclassLightsFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfLightsForm* e)
  {
    brb((CWnd*)e);
  }

  /// <summary>
  /// Converts a screen point to the window's client coordinates in place, using the window handle
  /// stored at offset 32.
  /// </summary>
  internal static unsafe void WndScreenToClient(CWnd* e, tagPOINT* lpPoint)
  {
    ScreenToClient(*(HWND__**)((nint)e + 32), lpPoint);
  }

  internal static unsafe void DoInitMaterialListDlg(CMaterialListDlg* e)
  {
    ConstructMaterialListDlgWithParent(e, 0);
  }

  internal static unsafe CRuntimeClass* GetRuntimeClassOfMaterialListDlg()
  {
    return GetThisClass();
  }

  internal static unsafe void* DestructorCMaterialListDlgControl(CMaterialListDlgControl* e, uint i)
  {
    ReleaseMaterialListDlgControl(e);
    if ((i & 1) != 0)
    {
      delete(e);
    }
    return e;
  }

  /// <summary>
  /// This dialog uses the CWnd data exchange, not the ArWinFormDlg one.
  /// </summary>
  internal static unsafe void DoDataExchangeOfMaterialListDlg(CMaterialListDlg* e, CDataExchange* pDX)
  {
    WndDoDataExchange((CWnd*)e, pDX);
  }

  internal static unsafe AFX_MSGMAP* GetMessageMapOfMaterialListDlg(CMaterialListDlg* e)
  {
    return GetMaterialListDlgThisMessageMap();
  }

  internal static unsafe CMaterialListDlgControl* ConstructorCMaterialListDlgControl(CMaterialListDlgControl* e)
  {
    AllocMaterialListForm((GcrootOfMaterialListForm*)e);
    return e;
  }

  /// <summary>
  /// Adds a row named by the wide string. A selected row is also scrolled into view. With a
  /// material, its thumbnail is appended to LargeImageList and the row points to the last image.
  /// Without a material, the row has no image.
  /// </summary>
  internal static unsafe int AddMaterialListDlgItem(CMaterialListDlg* e, char* pName, CArMaterial* pMat, int bSelected)
  {
    System.Windows.Forms.ListView listView = null;
    System.Windows.Forms.ListViewItem listViewItem = null;
    System.Drawing.Image image = null;
    listView = GetMaterialListForm((GcrootOfMaterialListForm*)((nint)e + 120)).materialList;
    listViewItem = listView.Items.Add(new string(pName));
    int num;
    if (bSelected != 0)
    {
      listViewItem.Selected = true;
      listView.EnsureVisible(listViewItem.Index);
    }
    if (pMat == null)
    {
      num = 1;
    }
    else
    {
      // LargeImageList must already exist; ClearMaterialListDlg creates it. If no thumbnail comes
      // back, the row is left without an image. The method returns 1 on every path.
      image = GetMaterialListForm((GcrootOfMaterialListForm*)((nint)e + 120)).GetMaterialThumbnail(pMat);
      if (image != null)
      {
        listView.LargeImageList.Images.Add(image);
        listViewItem.ImageIndex = listView.LargeImageList.Images.Count - 1;
      }
      num = 1;
    }
    return num;
  }

  /// <summary>
  /// ListView.Clear removes all items and columns. The old image list is dropped and replaced by a
  /// new 50 by 50, 24-bit list, so thumbnails added afterwards are scaled to that size.
  /// </summary>
  internal static unsafe void ClearMaterialListDlg(CMaterialListDlg* e)
  {
    System.Drawing.Size size;
    GetMaterialListForm((GcrootOfMaterialListForm*)((nint)e + 120)).materialList.Clear();
    GetMaterialListForm((GcrootOfMaterialListForm*)((nint)e + 120)).materialList.LargeImageList = null;
    GetMaterialListForm((GcrootOfMaterialListForm*)((nint)e + 120)).materialList.LargeImageList = new System.Windows.Forms.ImageList();
    size = new System.Drawing.Size(50, 50);
    GetMaterialListForm((GcrootOfMaterialListForm*)((nint)e + 120)).materialList.LargeImageList.ImageSize = size;
    GetMaterialListForm((GcrootOfMaterialListForm*)((nint)e + 120)).materialList.LargeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
  }

  /// <summary>
  /// Allocates the material list slot's handle to null, ready for SetMaterialListForm to give it a
  /// tabMaterials target.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe GcrootOfMaterialListForm* AllocMaterialListForm(GcrootOfMaterialListForm* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe void FreeMaterialListForm(GcrootOfMaterialListForm* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfMaterialListForm* SetMaterialListForm(GcrootOfMaterialListForm* e, tabMaterials t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = t;
    return e;
  }

  internal static unsafe tabMaterials GetMaterialListForm(GcrootOfMaterialListForm* e)
  {
    return (tabMaterials)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  /// <summary>
  /// Reads the control site at offset 80 and returns null when there is no site.
  /// </summary>
  internal static unsafe tabMaterials GetHostedMaterialListForm(Microsoft.VisualC.MFC.CWinFormsControlOfMaterialListForm* e)
  {
    tabMaterials materialListForm = null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    materialListForm = null;
    if (controlSite != null)
    {
      materialListForm = (tabMaterials)ControlSiteGetControl(controlSite);
    }
    return materialListForm;
  }

  internal static unsafe int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControlOfMaterialListForm* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return CreateManagedControl(e, typeof (tabMaterials), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void PreSubclassMaterialListFormWindow(Microsoft.VisualC.MFC.CWinFormsControlOfMaterialListForm* e)
  {
    brb((CWnd*)e);
  }

  /// <summary>
  /// Shows the form modally and returns 1 only when it closes with OK, otherwise 0. The finally
  /// block disposes the form even on the early return.
  /// </summary>
  internal static unsafe int gLaunchNagForm(CCPServices* pHost)
  {
    NagForm nagForm = null;
    int num;
    try
    {
      nagForm = new NagForm();
      nagForm.m_pHost = pHost;
      nagForm.ShowDialog();
      if (nagForm.DialogResult != DialogResult.OK)
      {
        num = 0;
        return num;
      }
      num = 1;
    }
    finally
    {
      if (nagForm != null)
      {
        ((IDisposable)nagForm).Dispose();
      }
    }
    return num;
  }

  /// <summary>
  /// These name callbacks each reach their form through the handle stored at offset 4. Each name is
  /// copied into a new managed string and added to the matching list.
  /// </summary>
  internal static unsafe void AddNavViewName(CNavViewCB* e, char* pName)
  {
    ((NavForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).AddView(pName);
  }

  internal static unsafe void AddSelectViewName(CSelectViewCB* e, char* pName)
  {
    ((SelectViewForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).listBox1.Items.Add(new string(pName));
  }

  internal static unsafe void AddSelectSlideName(CSelectSlideCB* e, char* pName)
  {
    ((SlideShowForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).listBox1.Items.Add(new string(pName));
  }

  internal static unsafe void AddSlideShowName(CGetSlidesCB* e, char* pName)
  {
    ((SlideShowForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).SlideShowList.Items.Add(new string(pName));
  }

  internal static unsafe void AddSunStudyName(CGetSunStudiesCB* e, char* pName)
  {
    ((SunStudy)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).SunStudyList.Items.Add(new string(pName));
  }

  internal static unsafe void AddBatchJobName(CGetBatchJobCB* e, char* pName)
  {
    ((BatchForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).BatchList.Items.Add(new string(pName));
  }

  internal static unsafe CRuntimeClass* GetRuntimeClassOfObjPropDlg()
  {
    return GetThisClass();
  }

  internal static unsafe CObjPropDlgControl* ConstructorCObjPropDlgControl(CObjPropDlgControl* e)
  {
    AllocObjPropForm((GcrootOfObjPropForm*)e);
    return e;
  }

  /// <summary>
  /// The object properties dialog keeps its form at offset 144. The message becomes the text of the
  /// form's Status control.
  /// </summary>
  internal static unsafe void SetObjPropDlgStatus(CObjPropDlg* e, char* pMessage)
  {
    GetObjPropForm((ObjPropFormRoot*)((nint)e + 144)).Status.Text = new string(pMessage);
  }

  internal static unsafe void UpdateObjPropDlg(CObjPropDlg* e)
  {
    GetObjPropForm((ObjPropFormRoot*)((nint)e + 144)).Update();
  }

  /// <summary>
  /// Allocates the object properties slot's handle to null. SetObjPropForm gives it its ObjPropForm
  /// target later.
  /// </summary>
  [DebuggerStepThrough]
  internal static unsafe GcrootOfObjPropForm* AllocObjPropForm(GcrootOfObjPropForm* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe GcrootOfObjPropForm* SetObjPropForm(GcrootOfObjPropForm* e, ObjPropForm t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = t;
    return e;
  }
}
