// Stand-in for the Win32 window, GDI and WGL calls of the tree editor, for Mono on X11: a device
// context is Mono's own X display with the window's X id, a WGL context is a GLX context (through
// libGL: the dllmap sends opengl32.dll there), SwapBuffers is glXSwapBuffers, and SetWindowPos moves
// the WinForms control that owns the window handle.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal struct HDC__ { public IntPtr Display; public IntPtr Window; public int Screen; }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] internal struct HGLRC__ { private int unused; }

internal unsafe partial class Module1
{
	internal const uint SWP_NOZORDER = 4u;

	internal static int SetWindowPos(void* hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
	{
		Control control = Control.FromHandle((IntPtr)hWnd);
		if (control == null) return 0;
		control.SetBounds(X, Y, cx, cy);
		return 1;
	}

	internal static HDC__* GetDC(void* hWnd)
	{
		Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
		HDC__* dc = (HDC__*)malloc((nuint)sizeof(HDC__));
		dc->Display = (IntPtr)x11.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		dc->Screen = (int)x11.GetField("ScreenNo", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		dc->Window = (IntPtr)hWnd;
		return dc;
	}

	internal static HGLRC__* wglCreateContext(HDC__* hdc)
	{
		int* attributes = stackalloc int[] { 4 /*GLX_RGBA*/, 5 /*GLX_DOUBLEBUFFER*/, 12 /*GLX_DEPTH_SIZE*/, 16, 0 };
		void* visual = glXChooseVisual(hdc->Display, hdc->Screen, attributes);
		return visual == null ? null : (HGLRC__*)glXCreateContext(hdc->Display, visual, null, 1);
	}

	internal static int wglMakeCurrent(HDC__* hdc, HGLRC__* hglrc)
	{
		return glXMakeCurrent(hdc->Display, hdc->Window, hglrc);
	}

	internal static int SwapBuffers(HDC__* hdc)
	{
		glXSwapBuffers(hdc->Display, hdc->Window);
		return 1;
	}

	[DllImport("opengl32.dll", EntryPoint = "glXChooseVisual", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void* glXChooseVisual(IntPtr dpy, int screen, int* attribList);
	[DllImport("opengl32.dll", EntryPoint = "glXCreateContext", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void* glXCreateContext(IntPtr dpy, void* vis, void* shareList, int direct);
	[DllImport("opengl32.dll", EntryPoint = "glXMakeCurrent", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	private static extern int glXMakeCurrent(IntPtr dpy, IntPtr drawable, HGLRC__* ctx);
	[DllImport("opengl32.dll", EntryPoint = "glXSwapBuffers", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	private static extern void glXSwapBuffers(IntPtr dpy, IntPtr drawable);
}
