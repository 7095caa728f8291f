#nullable disable
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanmeZo;

internal unsafe partial class Module1
{
  internal static unsafe void azf(CControlPanelDlg* e, uint nType, int cx, int cy)
  {
    WndOnSize((CWnd*)e, nType, cx, cy);
    if (*(int*)((nint)e + 116) != 0 && bae((dp*)((nint)e + 116)) != null && IsWindow(*(HWND__**)((nint)e + 32)) != 0)
    {
      System.Drawing.Point k = new System.Drawing.Point(0, 0);
      baf((dp*)((nint)e + 116)).Location = k;
      System.Drawing.Size m = new System.Drawing.Size(cx, cy);
      baf((dp*)((nint)e + 116)).Size = m;
    }
  }

  internal static unsafe void azg(CControlPanelDlg* e)
  {
  }

  internal static unsafe void azh(CControlPanelDlg* e)
  {
  }

  internal static unsafe int azi(CControlPanelDlg* e, char* pName, CArMaterial* pMat, int bSelected)
  {
    return 0;
  }

  internal static unsafe void azj(CControlPanelDlg* e)
  {
    baf((dp*)((nint)e + 116)).Reset();
  }

  internal static unsafe void azk(CControlPanelDlg* e)
  {
    baf((dp*)((nint)e + 116)).UpdateMaterials();
  }

  internal static unsafe void azl(CControlPanelDlg* e)
  {
    baf((dp*)((nint)e + 116)).UpdateLayers();
  }

  internal static unsafe void azm(CControlPanelDlg* e)
  {
    baf((dp*)((nint)e + 116)).UpdateObjectProperties();
  }

  internal static unsafe void azn(CControlPanelDlg* e)
  {
    baf((dp*)((nint)e + 116)).UpdateGroundPlane();
  }

  internal static unsafe void azo(CControlPanelDlg* e, CArLight* pLight, int Id)
  {
    baf((dp*)((nint)e + 116)).AddLight(pLight, Id);
  }

  internal static unsafe int azp(CControlPanelDlg* e, char* pName)
  {
    baf((dp*)((nint)e + 116)).AddLightingScheme(pName);
    return 1;
  }

  internal static unsafe void azq(CControlPanelDlg* e)
  {
    baf((dp*)((nint)e + 116)).UpdateLights();
  }

  internal static unsafe void azr(CControlPanelDlg* e, int Id)
  {
    baf((dp*)((nint)e + 116)).RemoveLight(Id);
  }

  internal static unsafe void azs(CControlPanelDlg* e, int bSelect)
  {
    baf((dp*)((nint)e + 116)).SelectAllLights(bSelect);
  }

  internal static unsafe void azt(CControlPanelDlg* e, int Id, int bSelect)
  {
    baf((dp*)((nint)e + 116)).SelectLight(Id, bSelect);
  }

  internal static unsafe void azu(CControlPanelDlg* e, CGenericFormPtr* pForm)
  {
    baf((dp*)((nint)e + 116)).CloseForm(pForm);
  }

  internal static unsafe void azv(CControlPanelDlg* e, CGenericFormPtr* pForm)
  {
    baf((dp*)((nint)e + 116)).ShowForm(pForm);
  }

  internal static unsafe int azw(CControlPanelDlg* e, int nObjects, int* pObject)
  {
    return 0;
  }

  internal static unsafe int azy(CControlPanelDlg* e, [MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    return baf((dp*)((nint)e + 116)).EnableNavForms(bEnable);
  }

  [DebuggerStepThrough]
  internal static unsafe dn* azz(dn* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc((object)null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe dn* baa(dn* e, Form t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = (object)t;
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe dp* bab(dp* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc((object)null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe void bac(dp* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe dp* bad(dp* e, ControlPanelForm t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = (object)t;
    return e;
  }

  internal static unsafe ControlPanelForm bae(dp* e)
  {
    return (ControlPanelForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe ControlPanelForm baf(dp* e)
  {
    return (ControlPanelForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe int bag(a.dq* _Dest, char* _Source)
  {
    return wcscpy_s((char*)_Dest, 256U, _Source);
  }

  internal static unsafe int bah(a.ce* _Dest, char* _Source)
  {
    return wcscat_s((char*)_Dest, 260U, _Source);
  }

  internal static unsafe ControlPanelForm baj(Microsoft.VisualC.MFC.dr* e)
  {
    ControlPanelForm controlPanelForm = (ControlPanelForm)null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    controlPanelForm = (ControlPanelForm)null;
    if (controlSite != null)
    {
      controlPanelForm = (ControlPanelForm)ControlSiteGetControl(controlSite);
    }
    return controlPanelForm;
  }

  internal static unsafe int bak(Microsoft.VisualC.MFC.dr* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return bak(e, typeof (ControlPanelForm), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void bam(Microsoft.VisualC.MFC.dr* e)
  {
    brb((CWnd*)e);
  }

  internal static unsafe Form bao(dn* e)
  {
    return (Form)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe int bar(CMyConvertLibNotify* e, int Action, int m_nCompleted, int m_nTotal)
  {
    ConvertMaterialLib target = (ConvertMaterialLib)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target;
    if (Action == 2)
    {
      target.Close();
    }
    int num;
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
      Application.DoEvents();
      num = 1;
    }
    else
    {
      num = 0;
    }
    return num;
  }

  internal static unsafe int bau(CCPInput* e, char* pName, CArMaterial* pMat, int bSelected)
  {
    return baf((dp*)((nint)e + 4)).AddItem(pName, pMat, bSelected);
  }

  internal static unsafe int bav(CCPInput* e, char* pName, char* pMat)
  {
    return baf((dp*)((nint)e + 4)).AddLayer(pName, pMat);
  }

  internal static unsafe int baw(CCPServices* e, char* pKey)
  {
    return 0;
  }

  internal static unsafe void bax(CDecalColorPickerCB* e, float* pCol)
  {
    ((DecalPropForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).GetColor(pCol);
  }

  internal static unsafe void bay(CDecalColorPickerCB* e, float* pCol)
  {
    ((DecalPropForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).SetColor(pCol);
  }

  internal static unsafe void bba(CObjPropDlg* e)
  {
    aut((CArWinFormDlg*)e);
  }

  internal static unsafe void bbd(CSunDlg* e)
  {
    bmh(e, 0);
  }

  internal static unsafe void bbe(CRenderDlg* e)
  {
    biu(e, 0);
  }

  internal static unsafe void bbf(CHdrDlg* e)
  {
    bbk(e, 0);
  }

  internal static unsafe CRuntimeClass* bbh()
  {
    return auq();
  }

  internal static unsafe void* bbm(CHdrDlgControl* e, uint i)
  {
    bbn(e);
    if ((i & 1) != 0)
    {
      delete((void*)e);
    }
    return (void*)e;
  }

  internal static unsafe void bbn(CHdrDlgControl* e)
  {
    bby((ef*)e);
  }

  internal static unsafe void bbo(CHdrDlg* e, CDataExchange* pDX)
  {
    ArWinFormDlgDoDataExchange((CArWinFormDlg*)e, pDX);
  }

  internal static unsafe AFX_MSGMAP* bbp(CHdrDlg* e)
  {
    return bbq();
  }

  internal static unsafe CHdrDlgControl* bbs(CHdrDlgControl* e)
  {
    bbx((ef*)e);
    return e;
  }

  internal static unsafe void bbt(CHdrDlg* e)
  {
    bud((CDialog*)e);
  }

  internal static unsafe void bbu(CHdrDlg* e)
  {
    buc((CDialog*)e);
  }

  internal static unsafe int bbv(CHdrDlg* e)
  {
    return 1;
  }

  internal static unsafe void bbw(CHdrDlg* e)
  {
    bca((ef*)((nint)e + 120)).Reset();
  }

  [DebuggerStepThrough]
  internal static unsafe ef* bbx(ef* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc((object)null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe void bby(ef* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe ef* bbz(ef* e, HdrSkyForm t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = (object)t;
    return e;
  }

  internal static unsafe HdrSkyForm bca(ef* e)
  {
    return (HdrSkyForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe HdrSkyForm bcc(Microsoft.VisualC.MFC.eg* e)
  {
    HdrSkyForm hdrForm = (HdrSkyForm)null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    hdrForm = (HdrSkyForm)null;
    if (controlSite != null)
    {
      hdrForm = (HdrSkyForm)ControlSiteGetControl(controlSite);
    }
    return hdrForm;
  }

  internal static unsafe int bcd(Microsoft.VisualC.MFC.eg* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return bcd(e, typeof (HdrSkyForm), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void bcf(Microsoft.VisualC.MFC.eg* e)
  {
    brb((CWnd*)e);
  }

  internal static unsafe void bch(CLayerDlg* e)
  {
    bcn(e, 0);
  }

  internal static unsafe CRuntimeClass* bck()
  {
    return auq();
  }

  internal static unsafe void* bcp(CLayerDlgControl* e, uint i)
  {
    bcj(e);
    if ((i & 1) != 0)
    {
      delete((void*)e);
    }
    return (void*)e;
  }

  internal static unsafe void bcq(CLayerDlg* e, CDataExchange* pDX)
  {
    ArWinFormDlgDoDataExchange((CArWinFormDlg*)e, pDX);
  }

  internal static unsafe AFX_MSGMAP* bcr(CLayerDlg* e)
  {
    return bcs();
  }

  internal static unsafe CLayerDlgControl* bcu(CLayerDlgControl* e)
  {
    bcy((ei*)e);
    return e;
  }

  internal static unsafe int bcv(CLayerDlg* e)
  {
    return 1;
  }

  internal static unsafe void bcw(CLayerDlg* e, char* pLayer, char* pMaterial)
  {
    bdb((ei*)((nint)e + 120)).AddLayer(pLayer, pMaterial);
  }

  [DebuggerStepThrough]
  internal static unsafe ei* bcy(ei* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc((object)null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe void bcz(ei* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe ei* bda(ei* e, tabMaterials t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = (object)t;
    return e;
  }

  internal static unsafe tabMaterials bdb(ei* e)
  {
    return (tabMaterials)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe tabMaterials bdd(Microsoft.VisualC.MFC.ej* e)
  {
    tabMaterials layerForm = (tabMaterials)null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    layerForm = (tabMaterials)null;
    if (controlSite != null)
    {
      layerForm = (tabMaterials)ControlSiteGetControl(controlSite);
    }
    return layerForm;
  }

  internal static unsafe int bde(Microsoft.VisualC.MFC.ej* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return bde(e, typeof (tabMaterials), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void bdg(Microsoft.VisualC.MFC.ej* e)
  {
    brb((CWnd*)e);
  }

  internal static unsafe void bdj(CLightColorPickerCB* e, float* pCol)
  {
    ((LightPropsForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).GetColor(pCol);
  }

  internal static unsafe void bdk(CLightColorPickerCB* e, float* pCol)
  {
    ((LightPropsForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).SetColor(pCol);
  }

  internal static unsafe void bdl(CLightsDlg* e)
  {
    bds(e, 0);
  }

  internal static unsafe CRuntimeClass* bdp()
  {
    return auq();
  }

  internal static unsafe void bdt(CLightsDlg* e)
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

  internal static unsafe void* bdv(CLightsDlgControl* e, uint i)
  {
    bdo(e);
    if ((i & 1) != 0)
    {
      delete((void*)e);
    }
    return (void*)e;
  }

  internal static unsafe void bdw(CLightsDlg* e, CDataExchange* pDX)
  {
    ArWinFormDlgDoDataExchange((CArWinFormDlg*)e, pDX);
  }

  internal static unsafe AFX_MSGMAP* bdx(CLightsDlg* e)
  {
    return bdy();
  }

  internal static unsafe CLightsDlgControl* bea(CLightsDlgControl* e)
  {
    beh((em*)e);
    return e;
  }

  internal static unsafe void bec(CLightsDlg* e)
  {
    bek((em*)((nint)e + 680)).LightList.SelectedItems.Clear();
  }

  internal static unsafe int bed(CLightsDlg* e, int m_Id, int bDeselect)
  {
    System.Windows.Forms.ListViewItem listViewItem = (System.Windows.Forms.ListViewItem)null;
    System.Windows.Forms.ListView listView = (System.Windows.Forms.ListView)null;
    int index = bee(e, m_Id);
    int num;
    if (index < 0)
    {
      num = index;
    }
    else
    {
      listView = bek((em*)((nint)e + 680)).LightList;
      listViewItem = listView.Items[index];
      bek((em*)((nint)e + 680)).m_bIgnore = 1;
      listViewItem.Selected = bDeselect == 0;
      bek((em*)((nint)e + 680)).m_bIgnore = 0;
      bek((em*)((nint)e + 680)).ResetLightSettings();
      num = index;
    }
    return num;
  }

  internal static unsafe void bef(CLightsDlg* e)
  {
    bek((em*)((nint)e + 680)).Reset();
  }

  internal static unsafe void beg(CLightsDlg* e, float* pColor)
  {
    *(float*)((nint)e + 632) = *pColor;
    *(float*)((nint)e + 636) = pColor[1];
    *(float*)((nint)e + 640) = pColor[2];
    bek((em*)((nint)e + 680)).SetColor();
  }

  [DebuggerStepThrough]
  internal static unsafe em* beh(em* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc((object)null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe void bei(em* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe em* bej(em* e, LightsForm t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = (object)t;
    return e;
  }

  internal static unsafe LightsForm bek(em* e)
  {
    return (LightsForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe LightsForm bem(Microsoft.VisualC.MFC.en* e)
  {
    LightsForm lightsForm = (LightsForm)null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    lightsForm = (LightsForm)null;
    if (controlSite != null)
    {
      lightsForm = (LightsForm)ControlSiteGetControl(controlSite);
    }
    return lightsForm;
  }

  internal static unsafe int ben(Microsoft.VisualC.MFC.en* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return ben(e, typeof (LightsForm), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void bep(Microsoft.VisualC.MFC.en* e)
  {
    brb((CWnd*)e);
  }

  internal static unsafe void ber(CWnd* e, tagPOINT* lpPoint)
  {
    ScreenToClient(*(HWND__**)((nint)e + 32), lpPoint);
  }

  internal static unsafe void bes(CMaterialListDlg* e)
  {
    bey(e, 0);
  }

  internal static unsafe CRuntimeClass* bev()
  {
    return auq();
  }

  internal static unsafe void* bfa(CMaterialListDlgControl* e, uint i)
  {
    beu(e);
    if ((i & 1) != 0)
    {
      delete((void*)e);
    }
    return (void*)e;
  }

  internal static unsafe void bfb(CMaterialListDlg* e, CDataExchange* pDX)
  {
    WndDoDataExchange((CWnd*)e, pDX);
  }

  internal static unsafe AFX_MSGMAP* bfc(CMaterialListDlg* e)
  {
    return bfd();
  }

  internal static unsafe CMaterialListDlgControl* bff(CMaterialListDlgControl* e)
  {
    bfj((eq*)e);
    return e;
  }

  internal static unsafe int bfh(CMaterialListDlg* e, char* pName, CArMaterial* pMat, int bSelected)
  {
    System.Windows.Forms.ListView listView = (System.Windows.Forms.ListView)null;
    System.Windows.Forms.ListViewItem listViewItem = (System.Windows.Forms.ListViewItem)null;
    System.Drawing.Image image = (System.Drawing.Image)null;
    listView = bfm((eq*)((nint)e + 120)).materialList;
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
      image = bfm((eq*)((nint)e + 120)).GetMaterialThumbnail((CArMaterial*)pMat);
      if (image != null)
      {
        listView.LargeImageList.Images.Add(image);
        listViewItem.ImageIndex = listView.LargeImageList.Images.Count - 1;
      }
      num = 1;
    }
    return num;
  }

  internal static unsafe void bfi(CMaterialListDlg* e)
  {
    System.Drawing.Size size;
    bfm((eq*)((nint)e + 120)).materialList.Clear();
    bfm((eq*)((nint)e + 120)).materialList.LargeImageList = (System.Windows.Forms.ImageList)null;
    bfm((eq*)((nint)e + 120)).materialList.LargeImageList = new System.Windows.Forms.ImageList();
    size = new System.Drawing.Size(50, 50);
    bfm((eq*)((nint)e + 120)).materialList.LargeImageList.ImageSize = size;
    bfm((eq*)((nint)e + 120)).materialList.LargeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
  }

  [DebuggerStepThrough]
  internal static unsafe eq* bfj(eq* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc((object)null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe void bfk(eq* e)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Free();
    *(int*)e = 0;
  }

  [DebuggerStepThrough]
  internal static unsafe eq* bfl(eq* e, tabMaterials t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = (object)t;
    return e;
  }

  internal static unsafe tabMaterials bfm(eq* e)
  {
    return (tabMaterials)GCHandle.FromIntPtr(new System.IntPtr(*(int*)e)).Target;
  }

  internal static unsafe tabMaterials bfo(Microsoft.VisualC.MFC.er* e)
  {
    tabMaterials materialListForm = (tabMaterials)null;
    Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)e + 80);
    materialListForm = (tabMaterials)null;
    if (controlSite != null)
    {
      materialListForm = (tabMaterials)ControlSiteGetControl(controlSite);
    }
    return materialListForm;
  }

  internal static unsafe int bfp(Microsoft.VisualC.MFC.er* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
  {
    return bfp(e, typeof (tabMaterials), dwStyle, rect, pParentWnd, nID);
  }

  internal static unsafe void bfr(Microsoft.VisualC.MFC.er* e)
  {
    brb((CWnd*)e);
  }

  internal static unsafe int gLaunchNagForm(CCPServices* pHost)
  {
    NagForm nagForm = (NagForm)null;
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

  internal static unsafe void bft(CNavViewCB* e, char* pName)
  {
    ((NavForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).AddView(pName);
  }

  internal static unsafe void bfu(CSelectViewCB* e, char* pName)
  {
    ((SelectViewForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).listBox1.Items.Add((object)new string(pName));
  }

  internal static unsafe void bfv(CSelectSlideCB* e, char* pName)
  {
    ((SlideShowForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).listBox1.Items.Add((object)new string(pName));
  }

  internal static unsafe void bfw(CGetSlidesCB* e, char* pName)
  {
    ((SlideShowForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).SlideShowList.Items.Add((object)new string(pName));
  }

  internal static unsafe void bfx(CGetSunStudiesCB* e, char* pName)
  {
    ((SunStudy)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).SunStudyList.Items.Add((object)new string(pName));
  }

  internal static unsafe void bfy(CGetBatchJobCB* e, char* pName)
  {
    ((BatchForm)GCHandle.FromIntPtr(new System.IntPtr(*(int*)((nint)e + 4))).Target).BatchList.Items.Add((object)new string(pName));
  }

  internal static unsafe CRuntimeClass* bfz()
  {
    return auq();
  }

  internal static unsafe CObjPropDlgControl* bgd(CObjPropDlgControl* e)
  {
    bgg((es*)e);
    return e;
  }

  internal static unsafe void bge(CObjPropDlg* e, char* pMessage)
  {
    bgi((es*)((nint)e + 144)).Status.Text = new string(pMessage);
  }

  internal static unsafe void bgf(CObjPropDlg* e)
  {
    bgi((es*)((nint)e + 144)).Update();
  }

  [DebuggerStepThrough]
  internal static unsafe es* bgg(es* e)
  {
    *(int*)e = (int)GCHandle.ToIntPtr(GCHandle.Alloc((object)null));
    return e;
  }

  [DebuggerStepThrough]
  internal static unsafe es* bgh(es* e, ObjPropForm t)
  {
    GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*(int*)e));
    handle.Target = (object)t;
    return e;
  }
}
