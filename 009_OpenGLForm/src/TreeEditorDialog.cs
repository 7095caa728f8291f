/*
 * Thin static helpers pass iterator, allocation and copy steps on to other Module1 routines,
 * forward to cosf, powf and sinf, and manage a GCHandle slot whose target is read back as a
 * COpenGL object; main starts the Windows Forms application. COpenGL is a NativeWindow that holds
 * device and rendering contexts, camera vectors and a base index for OpenGL display lists. Lists
 * are recorded between BeginBlock and EndBlock and replayed by Instance. ReSizeGLScene and Restore
 * update the viewport, the aspect ratio or the camera and then call SetView.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using std;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDifferentIterator(da* a, da* _Right)
	{
		// Returns true exactly when bfm reports false for the pair; the conditional only turns
		// that into a plain bool.
		return !bfm(a, _Right) ? true : false;
	}

	internal static unsafe long Distance(er* a, eq* _Right)
	{
		var b = bfg((eq*) a, _Right);
		return b;
	}

	internal static unsafe void AssignAt(cx* a, bx* _Ptr, bx* _Val)
	{
		bgc(_Ptr, _Val);
	}

	internal static unsafe bx* GetBase(db* a)
	{
		var b = bfc((da*) a);
		return b;
	}

	internal static unsafe db* Retreat(db* a, long _Off)
	{
		// Stepping back passes the negated offset to bcj, so Retreat(a, 3) calls bcj(a, -3) and a
		// negative _Off moves the other way.
		var b = bcj(a, -_Off);
		return b;
	}

	internal static unsafe bx** Allocate(eb* a, ulong _Count)
	{
		// The first argument is ignored; only the count reaches bgg, with 0 as its second
		// argument.
		var b = bgg(_Count, 0);
		return b;
	}

	internal static unsafe bx* UnwrapIteratorBase(az* _It)
	{
		bx* b;
		b = UnwrapIterator(_It, new _Different_checked_iterator_base_type_tag());
		return b;
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag GetNonscalarTag(az* a, bx** b)
	{
		return new _Nonscalar_ptr_iterator_tag();
	}

	internal static unsafe bx* Deref(bx** _It, _Unchanged_checked_iterator_base_type_tag __unnamed001)
	{
		bx* a = *_It;
		return a;
	}

	internal static unsafe eq* CopyFromIterator(eq* a, da* _It, _Different_checked_iterator_base_type_tag __unnamed001)
	{
		bgi(_It, a);
		var b = a;
		return b;
	}

	internal static unsafe er* CopyRange(er* a, eq* _First, eq* _Last, er* _Dest, forward_iterator_tag __unnamed003, _Nonscalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
	{
		// Each pass hands biw the current destination and bgj(_First), then advances both, so
		// three source positions move _Dest forward three times; bee then stores the final _Dest
		// into a, which is returned.
		while (IsDifferentPosition(_First, _Last))
		{
			biw(GetPointer(_Dest), bgj(_First));
			Increment(_Dest);
			bgk(_First);
		}
		bee(a, _Dest);
		var b = a;
		return b;
	}

	internal static unsafe er* AssignFromIterator(er* a, db* _It, _Different_checked_iterator_base_type_tag __unnamed001)
	{
		bgh(_It, a);
		var b = a;
		return b;
	}

	internal static unsafe er* CopyElements(er* a, er* _First, er* _Last, er* _Dest, forward_iterator_tag __unnamed003, _Nonscalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
	{
		// Works from the back: each pass decrements _Dest and _Last before calling biw, and stops
		// when _Last meets _First. _First itself never moves.
		while (IsDifferentPosition((eq*) _First, (eq*) _Last))
		{
			biw(GetPointer(Decrement(_Dest)), GetPointer(Decrement(_Last)));
		}
		bee(a, _Dest);
		var b = a;
		return b;
	}

	internal static unsafe er* CopyRangeForward(er* a, er* _First, er* _Last, er* _Dest, forward_iterator_tag __unnamed003, _Nonscalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
	{
		// Same walk as CopyRange, but both iterators are er* and are advanced with Increment.
		while (IsDifferentPosition((eq*) _First, (eq*) _Last))
		{
			biw(GetPointer(_Dest), GetPointer(_First));
			Increment(_Dest);
			Increment(_First);
		}

		bee(a, _Dest);
		var b = a;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDifferentPosition(eq* a, eq* _Right)
	{
		return !bgq(a, _Right) ? true : false;
	}

	internal static unsafe bx* GetPointer(er* a)
	{
		var b = bgj((eq*) a);
		return b;
	}

	internal static unsafe er* Increment(er* a)
	{
		bgk((eq*) a);
		var b = a;
		return b;
	}

	internal static unsafe er* Decrement(er* a)
	{
		bgp((eq*) a);
		return a;
	}

	internal static unsafe er* SetContainer(er* a, ulong _Off, _Container_base* _Pdeque)
	{
		beg((eq*) a, _Off, _Pdeque);
		return a;
	}

	internal static unsafe bx* UnwrapIterator(az* _It, _Different_checked_iterator_base_type_tag __unnamed001)
	{
		bx* b = bgy(_It);
		return b;
	}

	internal static unsafe void AddDistance(da* _First, da* _Last, ulong* _Off, random_access_iterator_tag __unnamed003)
	{
		*_Off += (ulong) bck(_Last, _First);
	}

	internal static unsafe void Advance(da* _Where, ulong _Off, random_access_iterator_tag __unnamed002)
	{
		bbf(_Where, (long) _Off);
	}

	internal static unsafe bx** ReadPointer(bx*** _It)
	{
		var a = ReadPointerChecked(_It, new _Unchanged_checked_iterator_base_type_tag());
		return a;
	}

	internal static unsafe _Scalar_ptr_iterator_tag GetScalarTag(bx*** a, bx*** b)
	{
		return new _Scalar_ptr_iterator_tag();
	}

	internal static unsafe void FillRange(bx** _First, ulong _Count, bx** _Val, eb* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
	{
		bgz(_First, _Count, _Val);
	}

	internal static unsafe void ReleaseRange(bx** _First, bx** _Last, eb* _Al, _Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal static unsafe bx** ReadPointerChecked(bx*** _It, _Unchanged_checked_iterator_base_type_tag __unnamed001)
	{
		bx** a = *_It;
		return a;
	}

	internal static unsafe random_access_iterator_tag* IdentityTag(random_access_iterator_tag* a, bx*** b)
	{
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe cs* AllocHandle(cs* a)
	{
		IntPtr intPtr;
		// The handle starts with a null target, so GetHandleTarget returns null until a target is
		// assigned.
		intPtr = (IntPtr) GCHandle.Alloc(null);
		*(IntPtr*) a = intPtr;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe void FreeHandle(cs* a)
	{
		IntPtr intPtr;
		GCHandle gCHandle;

		// The slot must hold a live handle. It is zeroed afterwards, and casting a zero IntPtr
		// back to GCHandle throws, so a later free or GetHandleTarget on this slot fails.
		intPtr = *(IntPtr*) a;
		gCHandle = (GCHandle) intPtr;
		gCHandle.Free();
		*(IntPtr*) a = IntPtr.Zero;
	}

	internal static unsafe OpenGLForm.COpenGL GetHandleTarget(cs* a)
	{
		OpenGLForm.COpenGL gL;
		IntPtr intPtr;
		GCHandle gCHandle;

		intPtr = *(IntPtr*) a;
		gCHandle = (GCHandle) intPtr;
		// A target of another type makes this cast throw InvalidCastException.
		gL = (OpenGLForm.COpenGL) gCHandle.Target;
		return gL;
	}

	internal static unsafe void DestroyToolkit(CMyArToolkit* a)
	{
		bsj((CArToolkit*) a);
	}

	internal static unsafe void DestroyView(CMyArView* a)
	{
		but((CArView*) a);
	}

	internal static unsafe void DestroyThumbnailView(CMyThumbnailView* a)
	{
		but((CArView*) a);
	}

	internal static float cos(float _X)
	{
		var a = cosf(_X);
		return a;
	}

	internal static float pow(float _X, float _Y)
	{
		var a = powf(_X, _Y);
		return a;
	}

	internal static float sin(float _X)
	{
		var a = sinf(_X);
		return a;
	}

	internal static unsafe void* DestroyPlantMesh(CArPlantMesh* a, uint b)
	{
		// byb always runs. brf is called only when bit 0 of b is set: b = 1 or 3 calls both, b = 0
		// or 2 only byb. The pointer comes back either way.
		byb(a);
		if ((b & 1) != 0)
		{
			brf((void*) a);
		}

		var c = (void*) a;
		return c;
	}

	[System.STAThread]
	internal static int main(string[] args)
	{
		var a = 0;
		// Both settings must come before any window exists; Run then blocks until Form1 closes.
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new TreeEditor.Form1());
		a = 0;
		return a;
	}
}

namespace OpenGLForm
{
	public partial class COpenGL : NativeWindow, IDisposable
	{
		/// <summary>
		/// Makes glNewList record commands into the list without executing them.
		/// </summary>
		private const uint GL_COMPILE = 0x1300;

		private unsafe HDC__* m_hDC;
		private unsafe HGLRC__* m_hglrc;
		private float rtri = 0.0F;
		private float rquad = 0.0F;
	
		private int m_iCaptured = 0;
		public unsafe MyVec3* m_Eye;
		public unsafe MyVec3* m_Target;
		public float m_Aspect;
		public int m_LastX;
		public int m_LastY;
	
		public unsafe CArCoreBranchElement* m_pBranch;
		public unsafe CArPlantDef* m_pPlantDef;
		public unsafe CArPlant* m_pPlant;
		public unsafe CArPlantGen* m_pPlantGen;
		public unsafe CArDoc* m_pDoc;
		public unsafe CArPlantMesh** m_pDef;
		public int m_CurrentDef;
	
		public unsafe float* m_pMat;
		/// <summary>
		/// Base list name; block Index maps to list m_DL + Index, so base 100 and Index 3 give list
		/// 103.
		/// </summary>
		public uint m_DL;
		public unsafe uint* m_pTexture;
		public int m_CurrentTexture;
		public int m_bGenTextures;
		public int m_bShowLeaves;
		
		public unsafe void SwapOpenGLBuffers()
		{
			Module1.SwapBuffers(m_hDC);
		}

		public void BeginBlock(int Index)
		{
			m_bGenTextures = 0;
			// Recording lasts until EndBlock. Starting another list before glEndList is an OpenGL
			// error, so blocks cannot nest.
			Module1.glNewList(m_DL + (uint) Index, GL_COMPILE);
		}

		public void EndBlock()
		{
			Module1.glEndList();
		}

		public unsafe void Instance(int Index, float* _M)
		{
			// Hiding leaves is done by skipping every call here.
			if (m_bShowLeaves == 0)
				return;
			// The push and pop keep _M, a 4x4 column-major matrix of 16 floats, from changing
			// later drawing.
			Module1.glPushMatrix();
			Module1.glMultMatrixf(_M);
			Module1.glCallList(m_DL + (uint) Index);
			Module1.glPopMatrix();
		}

		private void ReleaseWindow()
		{
			DestroyHandle();
		}

		public void ReSizeGLScene(int width, int height)
		{
			// Clamping avoids dividing by zero: 800 by 0 gives an aspect of 800.
			if (height == 0)
				height = 1;
			Module1.glViewport(0, 0, width, height);
			// Dividing as doubles keeps the fraction, so 800 by 600 gives 1.333 and not 1.
			m_Aspect = (float) ((double) (width) / (double) (height));
			SetView();
		}

		public unsafe void Restore(MyVec3* Eye, MyVec3* Target)
		{
			*Module1.chm(m_Eye, 0) = *Module1.chm(Eye, 0);
			*Module1.chm(m_Eye, 1) = *Module1.chm(Eye, 1);
			*Module1.chm(m_Eye, 2) = *Module1.chm(Eye, 2);
			*Module1.chm(m_Target, 0) = *Module1.chm(Target, 0);
			*Module1.chm(m_Target, 1) = *Module1.chm(Target, 1);
			*Module1.chm(m_Target, 2) = *Module1.chm(Target, 2);
			// The components are copied by value, so later changes to Eye or Target do not move
			// the camera. The view is rebuilt, drawn and swapped at once.
			SetView();
			Render();
			SwapOpenGLBuffers();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool a)
		{
			// Only an explicit Dispose destroys the window handle; with false, nothing is
			// released.
			if (a)
				ReleaseWindow();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
