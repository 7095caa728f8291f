// Stand-in for the plant definitions of the native plant generator, which is not here: the common
// CArPlantDef and the standard, conifer, broadleaf, palm and groundcover kinds (each begins with its
// CArPlantDef base, as the C++ classes derive from it), the defaults a new definition gets, and the
// writer that stores a definition as "Name=Value" lines. Also Shell.defPI and the PGT_OPT options.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

public static class Shell
{
	public const float defPI = 3.14159265f;
}

public enum PGT_OPT
{
	LEAVES = 1
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CArPlantDef
{
	public int Kind; // index into Kinds
	public int Age, NumTrunks, Roots, LeafBuds;
	public float TrunkAngle, Trunk1Spread, Bending, Horizontal, TrunkHeight, CrownFullness;
	public float LeafWidth, LeafLength, LeafSpacing;

	internal static readonly Type[] Kinds = { typeof(CArStdPlantDef), typeof(CArConiferPlantDef), typeof(CArBroadPlantDef), typeof(CArPalmPlantDef), typeof(CArGroundcoverPlantDef) };

	internal static T* New<T>(int kind, float leafWidth, float leafLength, float leafSpacing, int leafBuds) where T : unmanaged
	{
		CArPlantDef* def = (CArPlantDef*)Module1.malloc((nuint)sizeof(T));
		*(T*)def = default(T);
		*def = new CArPlantDef { Kind = kind, Age = 10, NumTrunks = 1, TrunkAngle = 0.35f, Trunk1Spread = 0.09f, Bending = 0.1f, TrunkHeight = 0.3f, CrownFullness = 0.6f, LeafWidth = leafWidth, LeafLength = leafLength, LeafSpacing = leafSpacing, LeafBuds = leafBuds };
		return (T*)def;
	}

	// Writes the whole definition of def's kind, base fields first.
	public static void Save(CArPlantDef* def, string fileName)
	{
		object value = Marshal.PtrToStructure((IntPtr)def, Kinds[def->Kind]);
		using (StreamWriter writer = new StreamWriter(fileName))
		{
			writer.WriteLine("[" + value.GetType().Name + "]");
			Write(writer, value);
		}
	}

	private static void Write(TextWriter writer, object value)
	{
		foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			object fieldValue = field.GetValue(value);
			if (fieldValue is CArPlantDef) Write(writer, fieldValue);
			else writer.WriteLine(field.Name + "=" + Convert.ToString(fieldValue, CultureInfo.InvariantCulture));
		}
	}
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CArStdPlantDef
{
	public CArPlantDef Def;
	public float BaseAngle, BaseBending, BaseHorizontal, BaseCrookedness, BaseFirstBranch, BaseSpacing, BaseThickness, BaseScale, BaseBranchLength, BaseLength, Taper;
	public int FlatBranches;
	public float CrownFullness { get { return Def.CrownFullness; } set { Def.CrownFullness = value; } }

	public static CArStdPlantDef* Create()
	{
		CArStdPlantDef* def = CArPlantDef.New<CArStdPlantDef>(0, 0.25f, 0.35f, 0.3f, 2);
		def->BaseAngle = 0.79f; def->BaseBending = 0.2f; def->BaseHorizontal = 0.2f; def->BaseCrookedness = 0.2f; def->BaseFirstBranch = 0.35f; def->BaseSpacing = 0.25f;
		def->BaseThickness = 0.5f; def->BaseScale = 1f; def->BaseBranchLength = 0.55f; def->BaseLength = 0.8f; def->Taper = 0.6f;
		return def;
	}
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CArConiferPlantDef
{
	public CArPlantDef Def;
	public float BaseAngle, BaseBending, BaseHorizontal, BaseCrookedness, BaseFirstBranch, BaseSpacing, BaseThickness, BaseScale, BaseBranchLength, BaseLength, Taper;
	public float StemBending, StemHorizontal, StemSpacing;
	public int Age { get { return Def.Age; } set { Def.Age = value; } }

	public static CArConiferPlantDef* Create()
	{
		CArConiferPlantDef* def = CArPlantDef.New<CArConiferPlantDef>(1, 0.12f, 0.3f, 0.2f, 3);
		def->BaseAngle = 1.4f; def->BaseBending = 0.3f; def->BaseHorizontal = 0.5f; def->BaseCrookedness = 0.05f; def->BaseFirstBranch = 0.15f; def->BaseSpacing = 0.08f;
		def->BaseThickness = 0.4f; def->BaseScale = 1f; def->BaseBranchLength = 0.35f; def->BaseLength = 0.9f; def->Taper = 0.8f;
		def->StemBending = 0.2f; def->StemHorizontal = 0.3f; def->StemSpacing = 0.3f;
		return def;
	}
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CArBroadPlantDef
{
	public CArPlantDef Def;
	public float BaseAngle, BaseBending, BaseHorizontal, BaseCrookedness, BaseFirstBranch, BaseSpacing, BaseThickness, BaseScale, BaseBranchLength, BaseLength;
	public int Age { get { return Def.Age; } set { Def.Age = value; } }

	public static CArBroadPlantDef* Create()
	{
		CArBroadPlantDef* def = CArPlantDef.New<CArBroadPlantDef>(2, 0.3f, 0.4f, 0.3f, 2);
		def->BaseAngle = 0.96f; def->BaseBending = 0.3f; def->BaseHorizontal = 0.4f; def->BaseCrookedness = 0.3f; def->BaseFirstBranch = 0.3f; def->BaseSpacing = 0.2f;
		def->BaseThickness = 0.55f; def->BaseScale = 1f; def->BaseBranchLength = 0.7f; def->BaseLength = 0.6f;
		return def;
	}
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CArPalmPlantDef
{
	public CArPlantDef Def;
	public int Fan, FrondsM, FrondsN;
	public float BaseScale, BaseLength, BaseThickness, BaseBranchLength, BaseBending, BaseHorizontal, BaseAngle;
	public int Age { get { return Def.Age; } set { Def.Age = value; } }
	public float LeafLength { get { return Def.LeafLength; } set { Def.LeafLength = value; } }
	public float LeafSpacing { get { return Def.LeafSpacing; } set { Def.LeafSpacing = value; } }

	public static CArPalmPlantDef* Create()
	{
		CArPalmPlantDef* def = CArPlantDef.New<CArPalmPlantDef>(3, 0.12f, 1f, 0.15f, 1);
		def->FrondsM = 2; def->FrondsN = 8; def->BaseScale = 1f; def->BaseLength = 0.7f; def->BaseThickness = 0.3f;
		def->BaseBranchLength = 0.35f; def->BaseBending = 0.4f; def->BaseHorizontal = 0.2f; def->BaseAngle = 0.7f;
		return def;
	}
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CArGroundcoverPlantDef
{
	public CArPlantDef Def;
	public int Density;
	public float Neatness, Horz;

	public static CArGroundcoverPlantDef* Create()
	{
		CArGroundcoverPlantDef* def = CArPlantDef.New<CArGroundcoverPlantDef>(4, 0.06f, 0.35f, 0.1f, 6);
		def->Density = 60; def->Neatness = 0.5f; def->Horz = 0.4f;
		return def;
	}
}
