/*
 * Native-style helpers let MFC dialog objects host WinForms material, colour, ambient, background
 * and control-panel editors, and wrap a few Win32, CRT and math calls. Each hosted form is kept in
 * a slot holding a 32-bit GCHandle. The Alloc* helper creates the handle with no target, Set*
 * points it at a form, Get* casts the target back, and Free* releases it and zeroes the slot, so
 * calls must follow that order. The g* editor launchers show a modal form against a native
 * material and turn the dialog result into an integer code. The Copy* helpers copy native structs
 * field by field at fixed byte offsets.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;

internal partial class Module1
{
	internal static unsafe uint GetTempFileName(char* lpPathName, char* lpPrefixString, uint uUnique, char* lpTempFileName)
	{
		return GetTempFileNameW(lpPathName, lpPrefixString, uUnique, lpTempFileName);
	}

	internal static unsafe int DeleteFile(char* lpFileName)
	{
		return DeleteFileW(lpFileName);
	}

	/// <summary>
	/// Math.Floor rounds toward negative infinity, so 2.7 becomes 2 and -2.3 becomes -3. The float
	/// is widened to double and the result is narrowed back.
	/// </summary>
	internal static float floorf(float _X)
	{
		return (float)Math.Floor(_X);
	}

	internal static float floor(float _X)
	{
		return floorf(_X);
	}

	internal static unsafe sbyte* LogicErrorWhat(std.logic_error* _Arg)
	{
		// The std.exception part sits 12 bytes into the logic_error, so the pointer is moved by
		// that offset before the message is read.
		return ExceptionWhat((std.exception*)((nint)_Arg + 12));
	}

	internal static unsafe void* DestructorCMaterialPreview(CMaterialPreview* pThis, uint flags)
	{
		// Bit 0 of flags decides whether the memory is freed as well. With 1, the contents are
		// torn down and then deleted; with 0, only the contents are torn down. Either way the same
		// pointer value is returned, and after a delete it must not be dereferenced.
		MaterialPreviewDestroy(pThis);
		if ((flags & 1u) != 0)
		{
			delete(pThis);
		}
		return pThis;
	}

	internal unsafe static int gLaunchMaterialEditor(CArMaterial* Material, float m_Scale)
	{
		// Returns 1 when the user confirms with OK and 0 for any other result. The finally block
		// disposes the form even if ShowDialog or MaterialSetData throws.
		LanmeZo._MEAdvanced aMEAdvanced = null;
		try
		{
			aMEAdvanced = new LanmeZo._MEAdvanced();
			aMEAdvanced.m_pMaterial = Material;
			aMEAdvanced.m_ToMeters = m_Scale;
			DialogResult dialogResult = aMEAdvanced.ShowDialog();
			if (dialogResult != DialogResult.OK)
			{
				return 0;
			}
			// The thumbnail is written back only when the preview produced one. A confirmed edit
			// with no thumbnail still returns 1 and leaves the material's data unchanged.
			if (aMEAdvanced.m_pPreview.m_pThumbnail != null)
			{
				MaterialSetData(Material, aMEAdvanced.m_pPreview.m_pThumbnail, aMEAdvanced.m_pPreview.m_ThumbnailLength);
			}
			return 1;
		}
		finally
		{
			if (aMEAdvanced != null)
			{
				((IDisposable)aMEAdvanced).Dispose();
			}
		}
	}

	internal unsafe static int gEditMetalMaterial(CArMaterial* pMat, float toMeters)
	{
		// Returns one of three codes: 1 for OK, 999 when the form closes with DialogResult.Ignore,
		// and 0 for anything else such as Cancel. Callers must tell 999 apart from success.
		LanmeZo._MEMetal aMEMetal = null;
		try
		{
			aMEMetal = new LanmeZo._MEMetal();
			aMEMetal.m_pMaterial = pMat;
			aMEMetal.m_ToMeters = toMeters;
			DialogResult dialogResult = aMEMetal.ShowDialog();
			if (dialogResult != DialogResult.OK)
			{
				if (dialogResult == DialogResult.Ignore)
				{
					return 999;
				}
				return 0;
			}
			if (aMEMetal.m_pPreview.m_pThumbnail != null)
			{
				MaterialSetData(pMat, aMEMetal.m_pPreview.m_pThumbnail, aMEMetal.m_pPreview.m_ThumbnailLength);
			}
			return 1;
		}
		finally
		{
			if (aMEMetal != null)
			{
				((IDisposable)aMEMetal).Dispose();
			}
		}
	}

	internal unsafe static int gEditTextureSetMaterial(CArMaterial* pMat, float toMeters)
	{
		// Uses the same code scheme as gEditMetalMaterial: 1 for OK, 999 for Ignore and 0
		// otherwise. The thumbnail is copied into the material only on OK and only when it is
		// non-null.
		LanmeZo._METextureSet aMETextureSet = null;
		try
		{
			aMETextureSet = new LanmeZo._METextureSet();
			aMETextureSet.m_pMaterial = pMat;
			aMETextureSet.m_ToMeters = toMeters;
			DialogResult dialogResult = aMETextureSet.ShowDialog();
			if (dialogResult != DialogResult.OK)
			{
				if (dialogResult == DialogResult.Ignore)
				{
					return 999;
				}
				return 0;
			}
			if (aMETextureSet.m_pPreview.m_pThumbnail != null)
			{
				MaterialSetData(pMat, aMETextureSet.m_pPreview.m_pThumbnail, aMETextureSet.m_pPreview.m_ThumbnailLength);
			}
			return 1;
		}
		finally
		{
			if (aMETextureSet != null)
			{
				((IDisposable)aMETextureSet).Dispose();
			}
		}
	}

	internal unsafe static CSize* ConstructorCSize(CSize* pThis)
	{
		// This overload writes nothing, so cx and cy keep whatever the memory already held.
		return pThis;
	}

	internal unsafe static CSize* ConstructorCSize(CSize* pThis, int initCX, int initCY)
	{
		pThis->cx = initCX;
		pThis->cy = initCY;
		return pThis;
	}

	internal unsafe static CPoint* ConstructorCPoint(CPoint* pThis)
	{
		return pThis;
	}

	internal unsafe static CRect* ConstructorCRect(CRect* pThis, tagRECT* srcRect)
	{
		CopyRect((tagRECT*)pThis, srcRect);
		return pThis;
	}

	internal unsafe static CSize* RectSize(CRect* pThis, CSize* pSize)
	{
		// Width is right minus left and height is bottom minus top. For example, left 10, right
		// 110, top 5 and bottom 45 give cx 100 and cy 40. An inverted rectangle gives negative
		// values.
		ConstructorCSize(pSize, pThis->right - pThis->left, pThis->bottom - pThis->top);
		return pSize;
	}

	internal unsafe static CPoint* RectTopLeft(CRect* pThis)
	{
		// The cast works because a RECT begins with left and top, which lay out the same way as a
		// POINT's x and y. The result aliases the rectangle and is not a copy.
		return (CPoint*)pThis;
	}

	internal unsafe static void ObjectSerialize(CObject* pThis, CArchive* ar)
	{
	}

	internal unsafe static void OperatorDelete(void* p)
	{
		delete(p);
	}

	internal unsafe static void* OperatorNew(uint nSize)
	{
		return @new(nSize);
	}

	internal unsafe static void ObjectAssertValid(CObject* pThis)
	{
	}

	internal unsafe static void ObjectDump(CObject* pThis, CDumpContext* dc)
	{
	}

	internal unsafe static void WndGetClientRect(CWnd* pThis, tagRECT* lpRect)
	{
		// The window handle is read from byte offset 32 of the CWnd. The same offset is used by
		// EnableWnd and DisableWnd, and all three depend on that layout.
		GetClientRect(*(HWND__**)((nint)pThis + 32), lpRect);
	}

	internal unsafe static void WndDoDataExchange(CWnd* pThis, CDataExchange* pDX)
	{
	}

	internal unsafe static void DisableWnd(CWnd* pThis)
	{
		// Passing 0 to EnableWindow disables mouse and keyboard input to the window; EnableWnd
		// below passes 1 to turn it back on.
		EnableWindow(*(HWND__**)((nint)pThis + 32), 0);
	}

	internal unsafe static void EnableWnd(CWnd* pThis)
	{
		EnableWindow(*(HWND__**)((nint)pThis + 32), 1);
	}

	internal unsafe static int CreateDialogFromTemplate(CDialog* pThis, uint nIDTemplate, CWnd* pParentWnd)
	{
		// The template ID is narrowed to 16 bits, so anything above 65535 loses its high bits. For
		// example, 0x10065 becomes 0x0065.
		return CreateDialogFromTemplate(pThis, (ushort)nIDTemplate, pParentWnd);
	}

	internal unsafe static void ControlCreationInfoExInit(CControlCreationInfoEx* pThis, object p, CControlCreationInfo.HandleKind hk)
	{
		// The slot at offset 4 must already hold the handle made by
		// ConstructorCControlCreationInfoEx. This method only retargets that handle to p and
		// writes the handle kind into the first int.
		IntPtr intPtr = new IntPtr(*(int*)((nint)pThis + 4));
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = p;
		*(int*)pThis = (int)hk;
	}

	internal unsafe static Control ControlSiteGetControl(CWinFormsControlSite* pThis)
	{
		Control result = null;
		// The events helper's GC root lives at byte offset 240 of the site.
		result = ReadEventsHelper((GcrootOfCWinFormsEventsHelper*)((nint)pThis + 240)).Control;
		int i;
		// The result is handed back only when both the events helper and its Control are non-null.
		// Otherwise AfxThrowInvalidArgException is called.
		if (GetEventsHelper((GcrootOfCWinFormsEventsHelper*)((nint)pThis + 240)) != null && result != null)
		{
			i = 1;
		}
		else
		{
			i = 0;
		}
		int num = i;
		if (num == 0)
		{
			AfxThrowInvalidArgException();
		}
		return result;
	}

	internal unsafe static CControlCreationInfoEx* ConstructorCControlCreationInfoEx(CControlCreationInfoEx* pThis)
	{
		// The base part is set up first. Then a target-less GCHandle is stored at offset 4, ready
		// for ControlCreationInfoExInit to fill in.
		ControlCreationInfoCreate((CControlCreationInfo*)pThis);
		*(int*)((nint)pThis + 4) = (int)(IntPtr)GCHandle.Alloc(null);
		return pThis;
	}

	internal unsafe static void DestroyControlCreationInfoEx(CControlCreationInfoEx* pThis)
	{
		// Frees the handle created by the constructor and zeroes the slot. After this call the
		// Init method must not run on the same object.
		IntPtr intPtr = new IntPtr(*(int*)((nint)pThis + 4));
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)((nint)pThis + 4) = 0;
	}

	internal unsafe static void ConstructorCArWinFormDlg(CArWinFormDlg* pThis)
	{
		ConstructArWinFormDlgWithParent(pThis, 0);
	}

	internal unsafe static void ConstructorCAmbientDlg(CAmbientDlg* pThis)
	{
		ConstructAmbientDlgWithParent(pThis, 0);
	}

	internal unsafe static CRuntimeClass* AmbientDlgGetBaseClass()
	{
		return GetThisClass();
	}

	internal unsafe static void* DestructorCAmbientDlgControl(CAmbientDlgControl* pThis, uint flags)
	{
		ReleaseAmbientDlgControl(pThis);
		if ((flags & 1u) != 0)
		{
			delete(pThis);
		}
		return pThis;
	}

	internal unsafe static void atu(CAmbientDlg* pThis)
	{
	}

	internal unsafe static void AmbientDlgReset(CAmbientDlg* pThis)
	{
		// The dialog keeps a pointer to its form's GC root at byte offset 120. Reset is forwarded
		// to the managed form found through that root.
		GetAmbientForm(*(GcrootOfAmbientForm**)((nint)pThis + 120)).Reset();
	}

	internal unsafe static void AmbientDlgDoDataExchange(CAmbientDlg* pThis, CDataExchange* pDX)
	{
		ArWinFormDlgDoDataExchange((CArWinFormDlg*)pThis, pDX);
	}

	internal unsafe static AFX_MSGMAP* AmbientDlgGetMessageMap(CAmbientDlg* pThis)
	{
		return GetAmbientDlgThisMessageMap();
	}

	internal unsafe static CAmbientDlgControl* ConstructorCAmbientDlgControl(CAmbientDlgControl* pThis)
	{
		AllocAmbientForm((GcrootOfAmbientForm*)pThis);
		return pThis;
	}

	internal unsafe static CWinFormsEventsHelper GetEventsHelper(GcrootOfCWinFormsEventsHelper* pThis)
	{
		return (CWinFormsEventsHelper)(((GCHandle)new IntPtr(*(int*)pThis)).Target);
	}

	internal unsafe static CWinFormsEventsHelper ReadEventsHelper(GcrootOfCWinFormsEventsHelper* pThis)
	{
		return (CWinFormsEventsHelper)(((GCHandle)new IntPtr(*(int*)pThis)).Target);
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootOfAmbientForm* AllocAmbientForm(GcrootOfAmbientForm* pThis)
	{
		// GCHandle.Alloc(null) creates a normal handle with no target yet. The handle value is
		// then stored as a 32-bit int in the first four bytes of the root.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)pThis = (int)intPtr;
		return pThis;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeAmbientForm(GcrootOfAmbientForm* pThis)
	{
		// Releases the handle and zeroes the slot. Get or Set must not be called on this root
		// again until it is allocated anew.
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)pThis = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootOfAmbientForm* SetAmbientForm(GcrootOfAmbientForm* pThis, LanmeZo.AmbientForm value)
	{
		GcrootOfAmbientForm* result;
		// Only the handle's target changes; the handle value in the slot stays the same, so
		// pointers to this root remain valid.
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		result = pThis;
		return result;
	}

	internal unsafe static LanmeZo.AmbientForm GetAmbientForm(GcrootOfAmbientForm* pThis)
	{
		return (LanmeZo.AmbientForm)(((GCHandle)new IntPtr(*(int*)pThis)).Target);
	}

	internal unsafe static LanmeZo.AmbientForm GetHostedAmbientForm(Microsoft.VisualC.MFC.CWinFormsControlOfAmbientForm* pThis)
	{
		LanmeZo.AmbientForm result = null;
		// The site pointer is read from byte offset 80. A null site returns null instead of
		// throwing. Once a site exists, the cast throws InvalidCastException if the hosted control
		// is not an AmbientForm.
		CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)pThis + 80);
		result = null;
		if (site != null)
		{
			result = (LanmeZo.AmbientForm)ControlSiteGetControl(site);
		}
		return result;
	}

	internal unsafe static int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControlOfAmbientForm* pThis, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
	{
		// Passing typeof(AmbientForm) to the general overload tells it which managed control type
		// to create in the given parent rectangle.
		return CreateManagedControl(pThis, typeof(LanmeZo.AmbientForm), dwStyle, rect, pParentWnd, nID);
	}

	internal unsafe static void PreSubclassAmbientFormControl(Microsoft.VisualC.MFC.CWinFormsControlOfAmbientForm* pThis)
	{
		brb((CWnd*)pThis);
	}

	internal unsafe static CPoint* ConstructorCPoint(CPoint* pThis, int initX, int initY)
	{
		pThis->x = initX;
		pThis->y = initY;
		return pThis;
	}

	internal unsafe static void WndOnSize(CWnd* pThis, uint nType, int cx, int cy)
	{
		// The size arguments are ignored; WndDefault carries out the default handling for the
		// message being processed.
		WndDefault(pThis);
	}

	internal unsafe static CRuntimeClass* aup()
	{
		return WndRuntimeClass();
	}

	internal unsafe static void ArWinFormDlgDoDataExchange(CArWinFormDlg* pThis, CDataExchange* pDX)
	{
		WndDoDataExchange((CWnd*)pThis, pDX);
	}

	internal unsafe static AFX_MSGMAP* ArWinFormDlgGetMessageMap(CArWinFormDlg* pThis)
	{
		return GetArWinFormDlgThisMessageMap();
	}

	internal unsafe static int ArWinFormDlgOnInitDialog(CArWinFormDlg* pThis)
	{
		// Returning 1 from this dialog initialisation step follows the MFC rule that lets Windows
		// give focus to the first control.
		DialogInitialize((CDialog*)pThis);
		int result = 1;
		return result;
	}

	internal unsafe static void auz(CArWinFormDlg* pThis)
	{
	}

	internal unsafe static void ava(CArWinFormDlg* pThis)
	{
	}

	internal unsafe static void avb(CArWinFormDlg* pThis)
	{
	}

	internal static float cosf(float _X)
	{
		return (float)Math.Cos(_X);
	}

	internal static float sinf(float _X)
	{
		return (float)Math.Sin(_X);
	}

	internal static float cos(float _X)
	{
		return cosf(_X);
	}

	internal static float sin(float _X)
	{
		return sinf(_X);
	}

	internal unsafe static void ConstructorCBackgroundDlg(CBackgroundDlg* pThis)
	{
		ConstructBackgroundDlgWithParent(pThis, 0);
	}

	internal unsafe static CRuntimeClass* BackgroundDlgGetBaseClass()
	{
		return GetThisClass();
	}

	internal unsafe static void BackgroundDlgDoDataExchange(CBackgroundDlg* pThis, CDataExchange* pDX)
	{
		ArWinFormDlgDoDataExchange((CArWinFormDlg*)pThis, pDX);
	}

	internal unsafe static AFX_MSGMAP* BackgroundDlgGetMessageMap(CBackgroundDlg* pThis)
	{
		return GetBackgroundDlgThisMessageMap();
	}

	internal unsafe static CBackgroundDlgControl* ConstructorCBackgroundDlgControl(CBackgroundDlgControl* pThis)
	{
		AllocBackgroundForm((GcrootOfBackgroundForm*)pThis);
		return pThis;
	}

	internal unsafe static void BackgroundDlgReset(CBackgroundDlg* pThis)
	{
		LanmeZo.BackgroundForm backgroundForm = null;
		// Reads the form through the GC root pointer stored at offset 120, as AmbientDlgReset
		// does. A root whose handle has no target gives a null form here.
		backgroundForm = GetBackgroundForm(*(GcrootOfBackgroundForm**)((nint)pThis + 120));
		backgroundForm.Reset();
	}

	internal unsafe static void avp(CBackgroundDlg* pThis, int bKeep)
	{
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootOfBackgroundForm* AllocBackgroundForm(GcrootOfBackgroundForm* pThis)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)pThis = (int)intPtr;
		return pThis;
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootOfBackgroundForm* SetBackgroundForm(GcrootOfBackgroundForm* pThis, LanmeZo.BackgroundForm value)
	{
		GcrootOfBackgroundForm* result;
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		result = pThis;
		return result;
	}

	internal unsafe static LanmeZo.BackgroundForm GetBackgroundForm(GcrootOfBackgroundForm* pThis)
	{
		return (LanmeZo.BackgroundForm)(((GCHandle)new IntPtr(*(int*)pThis)).Target);
	}

	internal unsafe static LanmeZo.BackgroundForm ReadBackgroundForm(GcrootOfBackgroundForm* pThis)
	{
		return (LanmeZo.BackgroundForm)(((GCHandle)new IntPtr(*(int*)pThis)).Target);
	}

	internal unsafe static LanmeZo.BackgroundForm GetHostedBackgroundForm(Microsoft.VisualC.MFC.CWinFormsControlOfBackgroundForm* pThis)
	{
		LanmeZo.BackgroundForm result = null;
		// Works like GetHostedAmbientForm: the site comes from offset 80, a null site returns
		// null, and otherwise the hosted control is cast to BackgroundForm.
		CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)pThis + 80);
		result = null;
		if (site != null)
		{
			result = (LanmeZo.BackgroundForm)ControlSiteGetControl(site);
		}
		return result;
	}

	internal unsafe static int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControlOfBackgroundForm* pThis, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
	{
		return CreateManagedControl(pThis, typeof(LanmeZo.BackgroundForm), dwStyle, rect, pParentWnd, nID);
	}

	internal unsafe static void PreSubclassBackgroundFormControl(Microsoft.VisualC.MFC.CWinFormsControlOfBackgroundForm* pThis)
	{
		brb((CWnd*)pThis);
	}

	internal static float atan2f(float _X, float _Y)
	{
		// The first parameter is passed to Math.Atan2 as the y coordinate and the second as x. For
		// example, atan2(1, 0) gives about 1.5708, which is pi over 2.
		return (float)Math.Atan2(_X, _Y);
	}

	internal static float atan2(float _Y, float _X)
	{
		return atan2f(_Y, _X);
	}

	/// <summary>
	/// Bytes 0 to 3 are never copied, so the destination keeps its own value there. Every field
	/// from offset 4 to 1167 is copied element by element. Two runs of 16-bit elements sit inside
	/// this range: 260 of them at offsets 44 to 563, and 256 of them at offsets 648 to 1159.
	/// </summary>
	internal unsafe static CNavInfo* CopyNavInfo(CNavInfo* pThis, CNavInfo* pOther)
	{
		*(int*)((nint)pThis + 4) = *(int*)((nint)pOther + 4);
		*(float*)((nint)pThis + 8) = *(float*)((nint)pOther + 8);
		*(float*)((nint)pThis + 12) = *(float*)((nint)pOther + 12);
		*(float*)((nint)pThis + 16) = *(float*)((nint)pOther + 16);
		for (uint num = 0u; num < 2; num++)
		{
			*(float*)((nint)pThis + 20 + (int)(num * 4)) = *(float*)((nint)pOther + 20 + (int)(num * 4));
		}
		for (uint num2 = 0u; num2 < 2; num2++)
		{
			*(float*)((nint)pThis + 28 + (int)(num2 * 4)) = *(float*)((nint)pOther + 28 + (int)(num2 * 4));
		}
		for (uint num3 = 0u; num3 < 2; num3++)
		{
			*(int*)((nint)pThis + 36 + (int)(num3 * 4)) = *(int*)((nint)pOther + 36 + (int)(num3 * 4));
		}
		// With 260 elements of 2 bytes each, the last index, 259, writes offset 44 + 518 = 562.
		// That covers bytes 562 and 563, which end right before the int at 564.
		for (uint num4 = 0u; num4 < 260; num4++)
		{
			*(short*)((nint)pThis + 44 + (int)(num4 * 2)) = *(short*)((nint)pOther + 44 + (int)(num4 * 2));
		}
		*(int*)((nint)pThis + 564) = *(int*)((nint)pOther + 564);
		for (uint num5 = 0u; num5 < 2; num5++)
		{
			*(int*)((nint)pThis + 568 + (int)(num5 * 4)) = *(int*)((nint)pOther + 568 + (int)(num5 * 4));
		}
		*(int*)((nint)pThis + 576) = *(int*)((nint)pOther + 576);
		*(int*)((nint)pThis + 580) = *(int*)((nint)pOther + 580);
		*(int*)((nint)pThis + 584) = *(int*)((nint)pOther + 584);
		*(int*)((nint)pThis + 588) = *(int*)((nint)pOther + 588);
		*(int*)((nint)pThis + 592) = *(int*)((nint)pOther + 592);
		*(int*)((nint)pThis + 596) = *(int*)((nint)pOther + 596);
		*(int*)((nint)pThis + 600) = *(int*)((nint)pOther + 600);
		*(int*)((nint)pThis + 604) = *(int*)((nint)pOther + 604);
		*(int*)((nint)pThis + 608) = *(int*)((nint)pOther + 608);
		*(int*)((nint)pThis + 612) = *(int*)((nint)pOther + 612);
		*(int*)((nint)pThis + 616) = *(int*)((nint)pOther + 616);
		*(int*)((nint)pThis + 620) = *(int*)((nint)pOther + 620);
		*(int*)((nint)pThis + 624) = *(int*)((nint)pOther + 624);
		for (uint num6 = 0u; num6 < 2; num6++)
		{
			*(int*)((nint)pThis + 628 + (int)(num6 * 4)) = *(int*)((nint)pOther + 628 + (int)(num6 * 4));
		}
		*(float*)((nint)pThis + 636) = *(float*)((nint)pOther + 636);
		*(float*)((nint)pThis + 640) = *(float*)((nint)pOther + 640);
		*(float*)((nint)pThis + 644) = *(float*)((nint)pOther + 644);
		// The last index, 255, writes offset 648 + 510 = 1158. The run therefore ends at byte
		// 1159, just before the two ints at 1160 and 1164.
		for (uint num7 = 0u; num7 < 256; num7++)
		{
			*(short*)((nint)pThis + 648 + (int)(num7 * 2)) = *(short*)((nint)pOther + 648 + (int)(num7 * 2));
		}
		*(int*)((nint)pThis + 1160) = *(int*)((nint)pOther + 1160);
		*(int*)((nint)pThis + 1164) = *(int*)((nint)pOther + 1164);
		return pThis;
	}

	internal unsafe static CNavViewCB* CopyNavViewCB(CNavViewCB* pThis, CNavViewCB* pOther)
	{
		*(int*)((nint)pThis + 4) = *(int*)((nint)pOther + 4);
		return pThis;
	}

	internal unsafe static CSelectViewCB* CopySelectViewCB(CSelectViewCB* pThis, CSelectViewCB* pOther)
	{
		CopyNavViewCB((CNavViewCB*)pThis, (CNavViewCB*)pOther);
		return pThis;
	}

	internal unsafe static CSelectSlideCB* CopySelectSlideCB(CSelectSlideCB* pThis, CSelectSlideCB* pOther)
	{
		CopyNavViewCB((CNavViewCB*)pThis, (CNavViewCB*)pOther);
		return pThis;
	}

	internal unsafe static CGetSlidesCB* CopyGetSlidesCB(CGetSlidesCB* pThis, CGetSlidesCB* pOther)
	{
		CopyNavViewCB((CNavViewCB*)pThis, (CNavViewCB*)pOther);
		return pThis;
	}

	internal unsafe static CGetSunStudiesCB* CopyGetSunStudiesCB(CGetSunStudiesCB* pThis, CGetSunStudiesCB* pOther)
	{
		CopyNavViewCB((CNavViewCB*)pThis, (CNavViewCB*)pOther);
		return pThis;
	}

	internal unsafe static CGetBatchJobCB* CopyGetBatchJobCB(CGetBatchJobCB* pThis, CGetBatchJobCB* pOther)
	{
		CopyNavViewCB((CNavViewCB*)pThis, (CNavViewCB*)pOther);
		return pThis;
	}

	/// <summary>
	/// Writes a zero first element at offsets 0, 516, 1028 and 1552. It sets the int at 512 to 20,
	/// at 1548 to 1, at 2072 to 0, at 2076 to 640 and at 2080 to 480. Every other byte keeps
	/// whatever the memory already held.
	/// </summary>
	internal unsafe static CTaskInfo* ConstructorCTaskInfo(CTaskInfo* pThis)
	{
		*(short*)pThis = 0;
		*(int*)((nint)pThis + 512) = 20;
		*(short*)((nint)pThis + 516) = 0;
		*(short*)((nint)pThis + 1028) = 0;
		*(int*)((nint)pThis + 1548) = 1;
		*(short*)((nint)pThis + 1552) = 0;
		*(int*)((nint)pThis + 2072) = 0;
		*(int*)((nint)pThis + 2076) = 640;
		*(int*)((nint)pThis + 2080) = 480;
		return pThis;
	}

	internal unsafe static CCPServices* CopyCCPServices(CCPServices* pThis, CCPServices* pOther)
	{
		return pThis;
	}

	internal unsafe static int CopyWidePath(a.WideBuffer260* _Dest, char* _Source)
	{
		// Copies at most 260 wide characters, including the terminator, into the destination. It
		// returns zero on success and nonzero when the source plus its terminator does not fit or
		// an argument is null.
		return wcscpy_s((char*)_Dest, 260u, _Source);
	}

	internal unsafe static void ConstructorCColorPickerDlg(CColorPickerDlg* pThis)
	{
		ConstructColorPickerDlgWithParent(pThis, 0);
	}

	internal unsafe static CRuntimeClass* ColorPickerDlgGetBaseClass()
	{
		return GetThisClass();
	}

	/// <summary>
	/// Follows the same flags rule as the other destructors: the contents are always released, and
	/// the memory is deleted only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestructorCColorPickerDlgControl(CColorPickerDlgControl* pThis, uint flags)
	{
		ReleaseColorPickerDlgControl(pThis);
		if ((flags & 1u) != 0)
		{
			delete(pThis);
		}
		return pThis;
	}

	internal unsafe static void ColorPickerDlgDoDataExchange(CColorPickerDlg* pThis, CDataExchange* pDX)
	{
		ArWinFormDlgDoDataExchange((CArWinFormDlg*)pThis, pDX);
	}

	internal unsafe static AFX_MSGMAP* ColorPickerDlgGetMessageMap(CColorPickerDlg* pThis)
	{
		return GetColorPickerDlgThisMessageMap();
	}

	internal unsafe static CColorPickerDlgControl* ConstructorCColorPickerDlgControl(CColorPickerDlgControl* pThis)
	{
		AllocColorPicker((GcrootOfColorPicker*)pThis);
		return pThis;
	}

	internal unsafe static void ColorPickerDlgOnColorChanged(CColorPickerDlg* pThis, float* pCol)
	{
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootOfColorPicker* AllocColorPicker(GcrootOfColorPicker* pThis)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)pThis = (int)intPtr;
		return pThis;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeColorPicker(GcrootOfColorPicker* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)pThis = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootOfColorPicker* SetColorPicker(GcrootOfColorPicker* pThis, LanmeZo.ColorPicker value)
	{
		GcrootOfColorPicker* result;
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		result = pThis;
		return result;
	}

	/// <summary>
	/// Reads the handle from the first four bytes and casts its target. The cast of a null target
	/// returns null, so callers must check before use.
	/// </summary>
	internal unsafe static LanmeZo.ColorPicker GetColorPicker(GcrootOfColorPicker* pThis)
	{
		LanmeZo.ColorPicker result;
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		result = (LanmeZo.ColorPicker)gCHandle.Target;
		return result;
	}

	internal unsafe static LanmeZo.ColorPicker GetHostedColorPicker(Microsoft.VisualC.MFC.CWinFormsControlOfColorPicker* pThis)
	{
		LanmeZo.ColorPicker result = null;
		// The site comes from offset 80. A null site returns null; otherwise the hosted control is
		// cast to ColorPicker.
		CWinFormsControlSite* site = *(CWinFormsControlSite**)((nint)pThis + 80);
		result = null;
		if (site != null)
		{
			result = (LanmeZo.ColorPicker)ControlSiteGetControl(site);
		}
		return result;
	}

	internal unsafe static int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControlOfColorPicker* pThis, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
	{
		return CreateManagedControl(pThis, typeof(LanmeZo.ColorPicker), dwStyle, rect, pParentWnd, nID);
	}

	internal unsafe static void PreSubclassColorPickerControl(Microsoft.VisualC.MFC.CWinFormsControlOfColorPicker* pThis)
	{
		brb((CWnd*)pThis);
	}

	internal unsafe static void ColorSkyPickerGetColor(CColorSkyPickerCB* pThis, float* pCol)
	{
		LanmeZo.ColorSkyForm colorSkyForm = null;
		GCHandle gCHandle;
		// The callback keeps a GCHandle to the ColorSkyForm at byte offset 4. The float pointer is
		// passed straight through, so its size must match what GetColor writes.
		gCHandle = GCHandle.FromIntPtr((IntPtr)(*(int*)((nint)pThis + 4)));
		colorSkyForm = (LanmeZo.ColorSkyForm)gCHandle.Target;
		colorSkyForm.GetColor(pCol);
	}

	internal unsafe static void ColorSkyPickerSetColor(CColorSkyPickerCB* pThis, float* pCol)
	{
		LanmeZo.ColorSkyForm colorSkyForm = null;
		GCHandle gCHandle;
		// Uses the same handle at offset 4 as the get method. SetColor reads from pCol, so the
		// buffer must stay valid for the whole call.
		gCHandle = GCHandle.FromIntPtr((IntPtr)(*(int*)((nint)pThis + 4)));
		colorSkyForm = (LanmeZo.ColorSkyForm)gCHandle.Target;
		colorSkyForm.SetColor(pCol);
	}

	internal static float fabsf(float _X)
	{
		// Math.Abs on a float already returns a float, so -3.5f becomes 3.5f.
		return (float)Math.Abs(_X);
	}

	internal static float tanf(float _X)
	{
		return (float)Math.Tan(_X);
	}

	internal static float fabs(float _X)
	{
		return fabsf(_X);
	}

	internal static float tan(float _X)
	{
		return tanf(_X);
	}

	internal unsafe static void ConstructorCControlPanelDlg(CControlPanelDlg* pThis)
	{
		ConstructControlPanelDlgWithParent(pThis, 0);
	}

	internal unsafe static void DestroySpotLight(CArSpotLight* pThis)
	{
		// Each light type here is torn down by treating it as its base CArLight and calling the
		// shared LightDestroy.
		LightDestroy((CArLight*)pThis);
	}

	internal unsafe static void DestroyPointLight(CArPointLight* pThis)
	{
		LightDestroy((CArLight*)pThis);
	}

	internal unsafe static void DestroyRectangularLight(CArRectangularLight* pThis)
	{
		LightDestroy((CArLight*)pThis);
	}

	internal unsafe static void DestroyLinearLight(CArLinearLight* pThis)
	{
		LightDestroy((CArLight*)pThis);
	}

	internal unsafe static void DestroyGoniometricLight(CArGoniometricLight* pThis)
	{
		LightDestroy((CArLight*)pThis);
	}

	internal unsafe static void DestroyDaylightSource(CArDaylightSource* pThis)
	{
		LightDestroy((CArLight*)pThis);
	}

	internal unsafe static CRaytraceView* CopyRaytraceView(CRaytraceView* pThis, CRaytraceView* pOther)
	{
		// ViewAssign copies the base view part first. After that, the 16 ints from offset 1016 to
		// 1079 are copied one by one.
		ViewAssign((CArView*)pThis, (CArView*)pOther);
		*(int*)((nint)pThis + 1016) = *(int*)((nint)pOther + 1016);
		*(int*)((nint)pThis + 1020) = *(int*)((nint)pOther + 1020);
		*(int*)((nint)pThis + 1024) = *(int*)((nint)pOther + 1024);
		*(int*)((nint)pThis + 1028) = *(int*)((nint)pOther + 1028);
		*(int*)((nint)pThis + 1032) = *(int*)((nint)pOther + 1032);
		*(int*)((nint)pThis + 1036) = *(int*)((nint)pOther + 1036);
		*(int*)((nint)pThis + 1040) = *(int*)((nint)pOther + 1040);
		*(int*)((nint)pThis + 1044) = *(int*)((nint)pOther + 1044);
		*(int*)((nint)pThis + 1048) = *(int*)((nint)pOther + 1048);
		*(int*)((nint)pThis + 1052) = *(int*)((nint)pOther + 1052);
		*(int*)((nint)pThis + 1056) = *(int*)((nint)pOther + 1056);
		*(int*)((nint)pThis + 1060) = *(int*)((nint)pOther + 1060);
		*(int*)((nint)pThis + 1064) = *(int*)((nint)pOther + 1064);
		*(int*)((nint)pThis + 1068) = *(int*)((nint)pOther + 1068);
		*(int*)((nint)pThis + 1072) = *(int*)((nint)pOther + 1072);
		*(int*)((nint)pThis + 1076) = *(int*)((nint)pOther + 1076);
		return pThis;
	}

	internal unsafe static CGenericFormPtr* ConstructorCGenericFormPtr(CGenericFormPtr* pThis)
	{
		AllocGenericForm((GcrootOfForm*)pThis);
		return pThis;
	}

	internal unsafe static void* DestructorCArLegacyLib(CArLegacyLib* pThis, uint flags)
	{
		// Unlike the other destructors, this one frees memory through ReleaseMemory rather than
		// delete, but only when bit 0 of flags is set.
		LegacyLibDestroy(pThis);
		if ((flags & 1u) != 0)
		{
			ReleaseMemory(pThis);
		}
		return pThis;
	}

	internal unsafe static void* DestructorCCPInput(CCPInput* pThis, uint flags)
	{
		ReleaseCCPInput(pThis);
		if ((flags & 1u) != 0)
		{
			delete(pThis);
		}
		return pThis;
	}

	internal unsafe static CRuntimeClass* ControlPanelDlgGetBaseClass()
	{
		return GetThisClass();
	}

	internal unsafe static void ControlPanelDlgDoDataExchange(CControlPanelDlg* pThis, CDataExchange* pDX)
	{
	}

	internal unsafe static void* DestructorCControlPanelPtr(CControlPanelPtr* pThis, uint flags)
	{
		ReleaseControlPanelPtr(pThis);
		if ((flags & 1u) != 0)
		{
			delete(pThis);
		}
		return pThis;
	}

	internal unsafe static AFX_MSGMAP* ControlPanelDlgGetMessageMap(CControlPanelDlg* pThis)
	{
		return GetControlPanelDlgThisMessageMap();
	}

	internal unsafe static CControlPanelPtr* ConstructorCControlPanelPtr(CControlPanelPtr* pThis)
	{
		// The control-panel pointer begins with a GC root for its form. Constructing it allocates
		// that root's handle with no target, and a later Set is needed before the form can be
		// read.
		AllocControlPanelForm((GcrootOfControlPanelForm*)pThis);
		return pThis;
	}
}
