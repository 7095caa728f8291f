using System;
using System.Windows.Forms;
namespace OpenGLForm
{
	// Set-up and drawing of the OpenGL view: a WGL context on the host control's window, the view
	// (eye, target, perspective), and the frame: the plant generator draws through Mesh and Instance.
	public partial class COpenGL
	{
		private const int WM_PAINT = 0x000F;

		public unsafe COpenGL(Control host)
		{
			AssignHandle(host.Handle);
			m_hDC = Module1.GetDC(Handle.ToPointer());
			m_hglrc = Module1.wglCreateContext(m_hDC);
			Module1.wglMakeCurrent(m_hDC, m_hglrc);
			m_DL = Module1.glGenLists(16);
			m_pTexture = (uint*)Module1.malloc(16 * sizeof(uint));
			Module1.glGenTextures(16, m_pTexture);
			Module1.glEnable(0x0B71u); // GL_DEPTH_TEST
			Module1.glEnable(0x0B50u); // GL_LIGHTING
			Module1.glEnable(0x4000u); // GL_LIGHT0
			Module1.glEnable(0x0B57u); // GL_COLOR_MATERIAL
			Module1.glEnable(0x0BA1u); // GL_NORMALIZE
			Module1.glLightModeli(0x0B52u, 1); // GL_LIGHT_MODEL_TWO_SIDE
			m_Eye = (MyVec3*)Module1.malloc((nuint)sizeof(MyVec3));
			m_Target = (MyVec3*)Module1.malloc((nuint)sizeof(MyVec3));
			m_Aspect = 1f;
			m_bShowLeaves = 1;
			Restore();
			ReSizeGLScene(host.Width, host.Height);
		}

		// The default view.
		public unsafe void Restore()
		{
			MyVec3 eye, target;
			Restore(Module1.ConstructVec3(&eye, 0f, -22f, 6f), Module1.ConstructVec3(&target, 0f, 0f, 5f));
		}

		private unsafe void SetView()
		{
			Module1.glMatrixMode(0x1701u); // GL_PROJECTION
			Module1.glLoadIdentity();
			Module1.gluPerspective(40.0, m_Aspect, 0.1, 1000.0);
			Module1.glMatrixMode(0x1700u); // GL_MODELVIEW
			Module1.glLoadIdentity();
			Module1.gluLookAt(m_Eye->x, m_Eye->y, m_Eye->z, m_Target->x, m_Target->y, m_Target->z, 0.0, 0.0, 1.0);
		}

		public unsafe void Render()
		{
			Module1.wglMakeCurrent(m_hDC, m_hglrc);
			Module1.glClearColor(0.8f, 0.88f, 1f, 1f);
			Module1.glClear(0x4100u); // GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT
			m_CurrentTexture = 0;
			if (m_pPlantGen != null)
			{
				m_pPlantGen->Generate(m_pPlantDef);
			}
		}

		public unsafe void Mesh(CArPlantMesh* pMesh)
		{
			Module1.glColor3f(pMesh->Color.x, pMesh->Color.y, pMesh->Color.z);
			Module1.glBegin(4u); // GL_TRIANGLES
			for (int i = 0; i < pMesh->NumTris * 3; i++)
			{
				MyVec3* n = pMesh->Normals + pMesh->Tris[i];
				MyVec3* v = pMesh->Verts + pMesh->Tris[i];
				Module1.glNormal3f(n->x, n->y, n->z);
				Module1.glVertex3f(v->x, v->y, v->z);
			}
			Module1.glEnd();
		}

		// The host paints first; the frame is drawn over it.
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == WM_PAINT)
			{
				Render();
				SwapOpenGLBuffers();
			}
		}
	}
}
