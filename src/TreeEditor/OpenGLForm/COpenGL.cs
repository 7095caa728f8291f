/*
 * Drives OpenGL drawing on a native window and holds its device and rendering contexts, camera eye
 * and target, aspect ratio and display-list base. BeginBlock and EndBlock record geometry into
 * display lists at m_DL plus an index, and Instance replays one under a given matrix. Texture
 * fills successive m_pTexture slots only while m_bGenTextures is nonzero.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace OpenGLForm
{
	public partial class COpenGL : NativeWindow, IDisposable
	{
		private unsafe HDC__* m_hDC;
		private unsafe HGLRC__* m_hglrc;
		private float rtri;
		private float rquad;
		private int m_iCaptured;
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
			// Clearing the flag makes Texture calls made while the list is recording do nothing.
			m_bGenTextures = 0;
			Module1.glNewList(m_DL + (uint)Index, 4864u);
		}
		public void EndBlock()
		{
			Module1.glEndList();
		}
		public unsafe void Instance(int Index, float* _M)
		{
			// When m_bShowLeaves is 0, every instanced list is skipped.
			if (m_bShowLeaves == 0)
			{
				return;
			}
			// The push and pop keep the multiplied matrix from leaking into later drawing.
			Module1.glPushMatrix();
			Module1.glMultMatrixf(_M);
			Module1.glCallList(m_DL + (uint)Index);
			Module1.glPopMatrix();
		}
		public unsafe int Texture(char* pFileName)
		{
			Bitmap bitmap = null;
			if (m_bGenTextures != 0)
			{
				void* ptr = null;
				// With an empty name, the slot is still bound and m_CurrentTexture still advances,
				// but no image is uploaded.
				if (*pFileName != '\0')
				{
					bitmap = new Bitmap(new string(pFileName));
					ptr = Module1.malloc((uint)(bitmap.Width * bitmap.Height * 4));
					byte* ptr2 = (byte*)ptr;
					int i = 0;
					while (i < bitmap.Height)
					{
						int j = 0;
						while (j < bitmap.Width)
						{
							// Buffer row i takes bitmap row Height-i-1, so the rows are stored
							// bottom-up: with Height 4, i=0 reads y=3.
							Color pixel = bitmap.GetPixel(j, bitmap.Height - i - 1);
							*ptr2 = pixel.R;
							ptr2[1] = pixel.G;
							ptr2[2] = pixel.B;
							ptr2[3] = pixel.A;
							ptr2 += 4;
							j++;
						}
						i++;
					}
				}
				Module1.glBindTexture(3553u, m_pTexture[m_CurrentTexture]);
				Module1.glTexEnvf(8960u, 8704u, 8448f);
				if (ptr != null)
				{
					Module1.gluBuild2DMipmaps(3553u, 4, bitmap.Width, bitmap.Height, 6408u, 5121u, ptr);
					Module1.free(ptr);
				}
				m_CurrentTexture++;
				IDisposable disposable = bitmap;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			// Always returns 1, whether or not anything was loaded.
			return 1;
		}
		private void DestroyWindowHandle()
		{
			DestroyHandle();
		}
		public void ReSizeGLScene(int width, int height)
		{
			// Height is clamped to 1 to avoid dividing by zero: 800x0 gives an aspect of 800.
			if (height == 0)
			{
				height = 1;
			}
			Module1.glViewport(0, 0, width, height);
			m_Aspect = (float)(width / (double)height);
			SetView();
		}
		public unsafe void Restore(MyVec3* Eye, MyVec3* Target)
		{
			*Module1.Vec3Component(m_Eye, 0) = *Module1.Vec3Component(Eye, 0);
			*Module1.Vec3Component(m_Eye, 1) = *Module1.Vec3Component(Eye, 1);
			*Module1.Vec3Component(m_Eye, 2) = *Module1.Vec3Component(Eye, 2);
			*Module1.Vec3Component(m_Target, 0) = *Module1.Vec3Component(Target, 0);
			*Module1.Vec3Component(m_Target, 1) = *Module1.Vec3Component(Target, 1);
			*Module1.Vec3Component(m_Target, 2) = *Module1.Vec3Component(Target, 2);
			// The components are copied into the existing m_Eye and m_Target before the view is
			// rebuilt, the scene redrawn and the buffers presented.
			SetView();
			Render();
			SwapOpenGLBuffers();
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyWindowHandle();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
