/*
 * Connects the native plant generator to the managed OpenGL view and starts the program. Each
 * generator callback reads the GCHandle kept at byte offset 20 of the generator, turns it into a
 * COpenGL and forwards the call to it, so AssignOpenGLRoot must have filled that handle first. The
 * extern methods bind OpenGL and GLU entry points with the stdcall convention; COpenGL calls
 * several of them to set up its view and draw triangles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The tree editor's entry point, its OpenGL and GLU imports, and the generator callbacks and
// gcroot<COpenGL> setter that go with PlantGenMesh/BeginBlock/EndBlock and InitializeOpenGLRoot.
internal unsafe partial class Module1
{
	/// <summary>
	/// Windows Forms needs the thread that runs its message loop to be a single-threaded apartment;
	/// this attribute sets that up before main creates the form.
	/// </summary>
	[STAThread]
	internal static int Main(string[] args)
	{
		// The exit code is whatever main returns, which is 0 once the form's message loop ends.
		return main(args);
	}

	/// <summary>
	/// Unlike PlantGenMesh, this does not test the flag at byte offset 16, so every instance
	/// callback reaches COpenGL.Instance; it returns 1 in every case.
	/// </summary>
	internal static int PlantGenInstance(CMyArPlantGen* generator, int Index, float* _M)
	{
		// If the handle's target is still null, GetOpenGL yields null and this call throws a
		// NullReferenceException.
		GetOpenGL((GcRootOfCOpenGL*)((nint)generator + 20)).Instance(Index, _M);
		return 1;
	}

	/// <summary>
	/// Works like an assignment into an existing gcroot: it allocates no handle, so
	/// InitializeOpenGLRoot must already have run on root, and root is returned so calls can be
	/// chained.
	/// </summary>
	internal static GcRootOfCOpenGL* AssignOpenGLRoot(GcRootOfCOpenGL* root, OpenGLForm.COpenGL openGL)
	{
		// The root's first pointer-sized field holds the handle's IntPtr, which converts back to
		// the same GCHandle.
		GCHandle handle = (GCHandle)new IntPtr(*(void**)root);
		// Retargeting the handle keeps openGL reachable from native memory until FreeOpenGLRoot
		// frees the handle.
		handle.Target = openGL;
		return root;
	}

	[DllImport("opengl32.dll", EntryPoint = "glNewList", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glNewList(uint list, uint mode);
	[DllImport("opengl32.dll", EntryPoint = "glEndList", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glEndList();
	[DllImport("opengl32.dll", EntryPoint = "glCallList", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glCallList(uint list);
	/// <summary>
	/// Returns the first of range consecutive unused list names, or 0 if they cannot be reserved;
	/// COpenGL asks for 16 and keeps the first in m_DL.
	/// </summary>
	[DllImport("opengl32.dll", EntryPoint = "glGenLists", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint glGenLists(int range);
	[DllImport("opengl32.dll", EntryPoint = "glPushMatrix", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glPushMatrix();
	[DllImport("opengl32.dll", EntryPoint = "glPopMatrix", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glPopMatrix();
	/// <summary>
	/// Multiplies the current matrix by 16 floats, which are read in column-major order.
	/// </summary>
	[DllImport("opengl32.dll", EntryPoint = "glMultMatrixf", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glMultMatrixf(float* m);
	[DllImport("opengl32.dll", EntryPoint = "glMatrixMode", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glMatrixMode(uint mode);
	[DllImport("opengl32.dll", EntryPoint = "glLoadIdentity", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glLoadIdentity();
	[DllImport("opengl32.dll", EntryPoint = "glViewport", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glViewport(int x, int y, int width, int height);
	/// <summary>
	/// Writes n names into textures, so the buffer must hold at least n entries; COpenGL passes 16
	/// and a malloc block sized for 16.
	/// </summary>
	[DllImport("opengl32.dll", EntryPoint = "glGenTextures", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glGenTextures(int n, uint* textures);
	[DllImport("opengl32.dll", EntryPoint = "glBindTexture", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glBindTexture(uint target, uint texture);
	[DllImport("opengl32.dll", EntryPoint = "glTexEnvf", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glTexEnvf(uint target, uint pname, float param);
	[DllImport("opengl32.dll", EntryPoint = "glEnable", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glEnable(uint cap);
	[DllImport("opengl32.dll", EntryPoint = "glLightModeli", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glLightModeli(uint pname, int param);
	[DllImport("opengl32.dll", EntryPoint = "glClearColor", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glClearColor(float red, float green, float blue, float alpha);
	[DllImport("opengl32.dll", EntryPoint = "glClear", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glClear(uint mask);
	/// <summary>
	/// Must be paired with glEnd; between the two, Mesh emits only normals and vertices.
	/// </summary>
	[DllImport("opengl32.dll", EntryPoint = "glBegin", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glBegin(uint mode);
	[DllImport("opengl32.dll", EntryPoint = "glEnd", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glEnd();
	[DllImport("opengl32.dll", EntryPoint = "glColor3f", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glColor3f(float red, float green, float blue);
	/// <summary>
	/// The current normal applies to the next vertex, which is why Mesh sets it before each
	/// glVertex3f.
	/// </summary>
	[DllImport("opengl32.dll", EntryPoint = "glNormal3f", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glNormal3f(float nx, float ny, float nz);
	[DllImport("opengl32.dll", EntryPoint = "glVertex3f", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void glVertex3f(float x, float y, float z);
	/// <summary>
	/// fovy is in degrees; SetView passes 40, the stored aspect ratio, and clip planes at 0.1 and
	/// 1000.
	/// </summary>
	[DllImport("glu32.dll", EntryPoint = "gluPerspective", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void gluPerspective(double fovy, double aspect, double zNear, double zFar);
	/// <summary>
	/// SetView passes an up vector of (0, 0, 1), so the scene's z axis points up on screen.
	/// </summary>
	[DllImport("glu32.dll", EntryPoint = "gluLookAt", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ);
	/// <summary>
	/// Returns 0 on success and a GLU error code otherwise.
	/// </summary>
	[DllImport("glu32.dll", EntryPoint = "gluBuild2DMipmaps", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int gluBuild2DMipmaps(uint target, int components, int width, int height, uint format, uint type, void* data);
}
