// Stand-in for the native plant generator (CArPlantGen, with the editor's subclass CMyArPlantGen),
// which is not here. From a plant definition it builds plain geometry of the definition's kind (roots,
// trunks, branches and twigs as tube meshes, palm fronds, groundcover tufts) and one leaf block that
// it instances along the twigs. It hands everything to the generator's virtual callbacks; those of
// CMyArPlantGen are Module1.PlantGenMesh, PlantGenBeginBlock, PlantGenEndBlock and PlantGenInstance.
// Also the vector, matrix and mesh types the callbacks carry.
using System;
using System.Runtime.InteropServices;

public struct MyVec3
{
	public float x, y, z;
	public MyVec3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static MyVec3 operator +(MyVec3 a, MyVec3 b) { return new MyVec3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static MyVec3 operator -(MyVec3 a, MyVec3 b) { return new MyVec3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static MyVec3 operator *(MyVec3 a, float f) { return new MyVec3(a.x * f, a.y * f, a.z * f); }
	public static MyVec3 Cross(MyVec3 a, MyVec3 b) { return new MyVec3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	public float Length() { return (float)Math.Sqrt(x * x + y * y + z * z); }
	public MyVec3 Normalize() { float l = Length(); return l > 1e-6f ? this * (1f / l) : new MyVec3(0f, 0f, 1f); }
}

public unsafe struct MyMatrix
{
	public float* Row0, Row1, Row2, Row3;
}

public unsafe struct CArPlantMesh
{
	public int NumVerts, NumTris;
	public MyVec3* Verts, Normals;
	public int* Tris; // three vertex indices a triangle
	public MyVec3 Color;
}

// The virtual functions, as function pointers (fields of function pointer type overflow Mono's type loader).
public unsafe struct CArPlantGenVtbl
{
	public void* Mesh, BeginBlock, EndBlock, Instance;
}

public unsafe struct CArPlantGen
{
	public CArPlantGenVtbl* m_pVtbl;
	public int DisabledOptions; // PGT_OPT flags left out of generation
	public int Seed;

	public void Generate(CArPlantDef* def)
	{
		fixed (CArPlantGen* self = &this)
		{
			new PlantBuilder(self, def).Build();
		}
	}
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
internal unsafe struct CMyArPlantGen
{
	public CArPlantGen Base;  // +0
	public int m_bNoMeshes;   // +16: PlantGenMesh draws nothing while set
	public GcRootOfCOpenGL m_OpenGL;       // +20: gcroot<COpenGL>
	private static CArPlantGenVtbl* s_pVtbl;

	internal static CMyArPlantGen* Create(OpenGLForm.COpenGL openGL)
	{
		if (s_pVtbl == null)
		{
			s_pVtbl = (CArPlantGenVtbl*)Module1.malloc((nuint)sizeof(CArPlantGenVtbl));
			s_pVtbl->Mesh = (delegate*<CMyArPlantGen*, CArPlantMesh*, int>)&Module1.PlantGenMesh;
			s_pVtbl->BeginBlock = (delegate*<CMyArPlantGen*, int, int>)&Module1.PlantGenBeginBlock;
			s_pVtbl->EndBlock = (delegate*<CMyArPlantGen*, int>)&Module1.PlantGenEndBlock;
			s_pVtbl->Instance = (delegate*<CMyArPlantGen*, int, float*, int>)&Module1.PlantGenInstance;
		}
		CMyArPlantGen* gen = (CMyArPlantGen*)Module1.malloc((nuint)sizeof(CMyArPlantGen));
		gen->Base = new CArPlantGen { m_pVtbl = s_pVtbl, Seed = 1 };
		gen->m_bNoMeshes = 0;
		Module1.AssignOpenGLRoot(Module1.InitializeOpenGLRoot(&gen->m_OpenGL), openGL);
		return gen;
	}
}

internal unsafe partial class Module1
{
	internal static MyVec3* ConstructVec3(MyVec3* result, float x, float y, float z) { *result = new MyVec3(x, y, z); return result; }
	internal static float* Vec3Component(MyVec3* vector, int index) { return (float*)vector + index; }
	internal static void DestructPlantMesh(CArPlantMesh* mesh) { free(mesh->Verts); free(mesh->Normals); free(mesh->Tris); }
}

internal sealed unsafe class PlantBuilder
{
	private struct Level { public float Angle, Bending, Horizontal, Crooked, First, Spacing, Thickness, Length, Taper; public bool Flat, Cone; }

	private static readonly MyVec3 Up = new MyVec3(0f, 0f, 1f);
	private static readonly MyVec3 Bark = new MyVec3(0.42f, 0.3f, 0.2f);
	private readonly CArPlantGen* m_pGen;
	private readonly CArPlantDef* m_pDef;
	private readonly bool m_bLeaves;
	private uint m_Random;
	private int m_Levels;
	private Level m_Branch, m_Twig;

	internal PlantBuilder(CArPlantGen* gen, CArPlantDef* def)
	{
		m_pGen = gen;
		m_pDef = def;
		m_bLeaves = (gen->DisabledOptions & (int)PGT_OPT.LEAVES) == 0;
		m_Random = (uint)gen->Seed * 2654435761u + 12345u;
	}

	internal void Build()
	{
		if (m_bLeaves) LeafBlock();
		float grow = Math.Min(1.5f, 0.25f + m_pDef->Age / 20f);
		m_Levels = m_pDef->Age < 4 ? 1 : m_pDef->Age < 12 ? 2 : 3;
		switch (m_pDef->Kind)
		{
			case 0:
			{
				CArStdPlantDef* d = (CArStdPlantDef*)m_pDef;
				m_Branch = m_Twig = new Level { Angle = d->BaseAngle, Bending = d->BaseBending, Horizontal = d->BaseHorizontal, Crooked = d->BaseCrookedness, First = d->BaseFirstBranch, Spacing = d->BaseSpacing, Thickness = d->BaseThickness, Length = d->BaseBranchLength, Taper = d->Taper, Flat = d->FlatBranches != 0 };
				Tree(12f * d->BaseLength * d->BaseScale * grow, d->BaseThickness, d->Taper);
				break;
			}
			case 1:
			{
				CArConiferPlantDef* d = (CArConiferPlantDef*)m_pDef;
				m_Branch = new Level { Angle = d->BaseAngle, Bending = d->BaseBending, Horizontal = d->BaseHorizontal, Crooked = d->BaseCrookedness, First = d->BaseFirstBranch, Spacing = d->BaseSpacing, Thickness = d->BaseThickness, Length = d->BaseBranchLength, Taper = d->Taper, Cone = true };
				m_Twig = new Level { Angle = 0.8f, Bending = d->StemBending, Horizontal = d->StemHorizontal, Crooked = d->BaseCrookedness, First = 0.1f, Spacing = d->StemSpacing, Thickness = d->BaseThickness, Length = 0.4f, Taper = d->Taper };
				Tree(14f * d->BaseLength * d->BaseScale * grow, d->BaseThickness, d->Taper);
				break;
			}
			case 2:
			{
				CArBroadPlantDef* d = (CArBroadPlantDef*)m_pDef;
				m_Branch = m_Twig = new Level { Angle = d->BaseAngle, Bending = d->BaseBending, Horizontal = d->BaseHorizontal, Crooked = d->BaseCrookedness, First = d->BaseFirstBranch, Spacing = d->BaseSpacing, Thickness = d->BaseThickness, Length = d->BaseBranchLength, Taper = 0.7f };
				Tree(12f * d->BaseLength * d->BaseScale * grow, d->BaseThickness, 0.7f);
				break;
			}
			case 3:
				Palm((CArPalmPlantDef*)m_pDef, grow);
				break;
			default:
				Groundcover((CArGroundcoverPlantDef*)m_pDef);
				break;
		}
	}

	private void Tree(float length, float thickness, float taper)
	{
		float radius = length * 0.025f * (0.4f + thickness);
		for (int i = 0; i < m_pDef->Roots; i++)
		{
			MyVec3 dir = Rotate(Up, 2f, i * 2f * Shell.defPI / m_pDef->Roots + Random() * 0.5f);
			Tube(new[] { Up * radius, dir * (radius * 4f), dir * (radius * 8f) + Up * (-radius) }, radius * 0.6f, radius * 0.1f, Bark);
		}
		if (m_pDef->NumTrunks > 1)
		{
			float height = length * m_pDef->TrunkHeight;
			Tube(new[] { new MyVec3(), Up * height }, radius, radius * 0.9f, Bark);
			for (int i = 0; i < m_pDef->NumTrunks; i++)
			{
				Branch(Up * height, Rotate(Up, m_pDef->TrunkAngle, i * 2f * Shell.defPI / m_pDef->NumTrunks), length - height, radius * 0.7f, taper, m_pDef->Bending, m_pDef->Horizontal, m_Branch.Crooked * 0.3f, 0);
			}
		}
		else
		{
			Branch(new MyVec3(), Rotate(Up, m_pDef->Trunk1Spread, 0f), length, radius, taper, m_pDef->Bending, m_pDef->Horizontal, m_Branch.Crooked * 0.3f, 0);
		}
	}

	private void Branch(MyVec3 start, MyVec3 dir, float length, float radius, float taper, float bending, float horizontal, float crooked, int depth)
	{
		MyVec3[] path = Path(start, dir, length, depth == 0 ? 8 : 4, bending, horizontal, crooked);
		Tube(path, radius, radius * (1f - 0.9f * taper), Bark);
		if (depth >= m_Levels)
		{
			Leaves(path, length);
			return;
		}
		Level level = depth == 0 ? m_Branch : m_Twig;
		int count = Math.Max(1, Math.Min(24, (int)((1f - level.First) / Math.Max(0.01f, level.Spacing * 0.3f))));
		float fullness = depth == 0 ? 0.5f + m_pDef->CrownFullness : 1f;
		for (int k = 0; k < count; k++)
		{
			float t = level.First + (1f - level.First) * (k + 0.5f) / count;
			int i = Math.Min(path.Length - 2, (int)(t * (path.Length - 1)));
			float azimuth = level.Flat ? (k % 2) * Shell.defPI : k * 2.4f + Random() * level.Crooked;
			float childLength = length * level.Length * fullness * (level.Cone ? 1.1f - t : 1f - 0.5f * t);
			Branch(path[i] + (path[i + 1] - path[i]) * (t * (path.Length - 1) - i), Rotate((path[i + 1] - path[i]).Normalize(), level.Angle, azimuth),
				childLength, Math.Min(radius * 0.8f, radius * (1f - t * 0.7f) * (0.3f + level.Thickness)), level.Taper, level.Bending, level.Horizontal, level.Crooked, depth + 1);
		}
	}

	private MyVec3[] Path(MyVec3 point, MyVec3 dir, float length, int segments, float bending, float horizontal, float crooked)
	{
		MyVec3[] path = new MyVec3[segments + 1];
		path[0] = point;
		for (int i = 1; i <= segments; i++)
		{
			MyVec3 flat = new MyVec3(dir.x, dir.y, 0f);
			flat = flat.Length() > 1e-3f ? flat.Normalize() : new MyVec3();
			dir = (dir + flat * (horizontal * 0.25f) + Up * (-bending * 0.25f) + new MyVec3(Random() - 0.5f, Random() - 0.5f, Random() - 0.5f) * crooked).Normalize();
			path[i] = path[i - 1] + dir * (length / segments);
		}
		return path;
	}

	private void Leaves(MyVec3[] path, float length)
	{
		if (!m_bLeaves) return;
		int count = Math.Max(1, Math.Min(40, (int)(length * 0.8f / Math.Max(0.01f, m_pDef->LeafSpacing))));
		for (int k = 0; k < count; k++)
		{
			float t = 0.2f + 0.8f * (k + 1) / count;
			int i = Math.Min(path.Length - 2, (int)(t * (path.Length - 1)));
			MyVec3 dir = (path[i + 1] - path[i]).Normalize();
			for (int b = 0; b < m_pDef->LeafBuds; b++)
			{
				Leaf(path[i] + (path[i + 1] - path[i]) * (t * (path.Length - 1) - i), Rotate(dir, 0.9f, k * 2.4f + b * 2f * Shell.defPI / m_pDef->LeafBuds));
			}
		}
	}

	private void Palm(CArPalmPlantDef* d, float grow)
	{
		float length = 10f * d->BaseLength * d->BaseScale * grow;
		float radius = length * 0.02f * (0.4f + d->BaseThickness);
		MyVec3[] trunk = Path(new MyVec3(), Up, length, 8, d->BaseBending * 0.3f, d->BaseHorizontal, 0.05f);
		Tube(trunk, radius, radius * 0.7f, Bark);
		MyVec3 top = trunk[trunk.Length - 1], topDir = (top - trunk[trunk.Length - 2]).Normalize();
		for (int m = 0; m < d->FrondsM; m++)
		{
			for (int n = 0; n < d->FrondsN; n++)
			{
				MyVec3 dir = Rotate(topDir, d->BaseAngle + m * 0.35f, (n + 0.5f * m) * 2f * Shell.defPI / d->FrondsN);
				float frondLength = length * d->BaseBranchLength * (1f - 0.15f * m);
				MyVec3[] frond = Path(top, dir, frondLength, 6, d->BaseBending + 0.3f, 0f, 0f);
				Tube(frond, radius * 0.2f, radius * 0.05f, new MyVec3(0.35f, 0.45f, 0.2f));
				if (!m_bLeaves) continue;
				MyVec3 end = frond[frond.Length - 1], endDir = (end - frond[frond.Length - 2]).Normalize();
				if (d->Fan != 0)
				{
					for (int k = -6; k <= 6; k++) Leaf(end, Rotate(endDir, Math.Abs(k) * 0.18f, k < 0 ? Shell.defPI : 0f));
				}
				else
				{
					Leaves(frond, frondLength);
				}
			}
		}
	}

	private void Groundcover(CArGroundcoverPlantDef* d)
	{
		if (!m_bLeaves) return;
		float scatter = 1f - d->Neatness;
		for (int i = 0; i < d->Density; i++)
		{
			float r = 1.5f * (float)Math.Sqrt((i + 0.5f) / d->Density), a = i * 2.4f;
			MyVec3 at = new MyVec3(r * (float)Math.Cos(a) + (Random() - 0.5f) * scatter, r * (float)Math.Sin(a) + (Random() - 0.5f) * scatter, 0f);
			for (int b = 0; b < m_pDef->LeafBuds; b++)
			{
				Leaf(at, Rotate(Up, d->Horz * 1.5f * (1f - 0.5f * scatter * Random()), b * 2f * Shell.defPI / m_pDef->LeafBuds + scatter * Random()));
			}
		}
	}

	// The leaf: a diamond LeafWidth wide and LeafLength long along +y, compiled once as block 0.
	private void LeafBlock()
	{
		float w = m_pDef->LeafWidth * 0.5f, l = m_pDef->LeafLength;
		MyVec3* verts = stackalloc MyVec3[] { new MyVec3(), new MyVec3(w, l * 0.4f, 0f), new MyVec3(0f, l, 0f), new MyVec3(-w, l * 0.4f, 0f) };
		MyVec3* normals = stackalloc MyVec3[] { Up, Up, Up, Up };
		int* tris = stackalloc int[] { 0, 1, 2, 0, 2, 3 };
		CArPlantMesh mesh = new CArPlantMesh { NumVerts = 4, NumTris = 2, Verts = verts, Normals = normals, Tris = tris, Color = m_pDef->Kind == 1 ? new MyVec3(0.12f, 0.38f, 0.18f) : new MyVec3(0.25f, 0.55f, 0.18f) };
		((delegate*<CArPlantGen*, int, int>)m_pGen->m_pVtbl->BeginBlock)(m_pGen, 0);
		Mesh(&mesh);
		((delegate*<CArPlantGen*, int>)m_pGen->m_pVtbl->EndBlock)(m_pGen);
	}

	private void Leaf(MyVec3 at, MyVec3 dir)
	{
		MyVec3 side = Perpendicular(dir), normal = MyVec3.Cross(side, dir);
		float* m = stackalloc float[] { side.x, side.y, side.z, 0f, dir.x, dir.y, dir.z, 0f, normal.x, normal.y, normal.z, 0f, at.x, at.y, at.z, 1f };
		((delegate*<CArPlantGen*, int, float*, int>)m_pGen->m_pVtbl->Instance)(m_pGen, 0, m);
	}

	private void Tube(MyVec3[] path, float radius0, float radius1, MyVec3 color)
	{
		const int Sides = 6;
		int rings = path.Length;
		CArPlantMesh* mesh = (CArPlantMesh*)Module1.malloc((nuint)sizeof(CArPlantMesh));
		mesh->NumVerts = rings * Sides;
		mesh->NumTris = (rings - 1) * Sides * 2;
		mesh->Verts = (MyVec3*)Module1.malloc((nuint)(mesh->NumVerts * sizeof(MyVec3)));
		mesh->Normals = (MyVec3*)Module1.malloc((nuint)(mesh->NumVerts * sizeof(MyVec3)));
		mesh->Tris = (int*)Module1.malloc((nuint)(mesh->NumTris * 3 * sizeof(int)));
		mesh->Color = color;
		for (int i = 0; i < rings; i++)
		{
			MyVec3 dir = (path[Math.Min(i + 1, rings - 1)] - path[Math.Max(i - 1, 0)]).Normalize();
			MyVec3 u = Perpendicular(dir), v = MyVec3.Cross(dir, u);
			float radius = radius0 + (radius1 - radius0) * i / (rings - 1);
			for (int s = 0; s < Sides; s++)
			{
				double a = s * 2.0 * Math.PI / Sides;
				MyVec3 n = u * (float)Math.Cos(a) + v * (float)Math.Sin(a);
				mesh->Normals[i * Sides + s] = n;
				mesh->Verts[i * Sides + s] = path[i] + n * radius;
			}
		}
		int* t = mesh->Tris;
		for (int i = 0; i < rings - 1; i++)
		{
			for (int s = 0; s < Sides; s++)
			{
				int a = i * Sides + s, b = i * Sides + (s + 1) % Sides;
				*t++ = a; *t++ = b; *t++ = b + Sides;
				*t++ = a; *t++ = b + Sides; *t++ = a + Sides;
			}
		}
		Mesh(mesh);
		Module1.DeletingDestructor(mesh, 1u);
	}

	private void Mesh(CArPlantMesh* mesh)
	{
		((delegate*<CArPlantGen*, CArPlantMesh*, int>)m_pGen->m_pVtbl->Mesh)(m_pGen, mesh);
	}

	private static MyVec3 Perpendicular(MyVec3 dir)
	{
		return MyVec3.Cross(dir, Math.Abs(dir.z) < 0.9f ? Up : new MyVec3(1f, 0f, 0f)).Normalize();
	}

	// dir turned by angle away from itself, towards azimuth around it.
	private static MyVec3 Rotate(MyVec3 dir, float angle, float azimuth)
	{
		MyVec3 u = Perpendicular(dir), v = MyVec3.Cross(dir, u);
		return (dir * (float)Math.Cos(angle) + (u * (float)Math.Cos(azimuth) + v * (float)Math.Sin(azimuth)) * (float)Math.Sin(angle)).Normalize();
	}

	private float Random()
	{
		m_Random = m_Random * 1664525u + 1013904223u;
		return (m_Random >> 8) / 16777216f;
	}
}
