/*
 * Wraps a four-byte native string handle whose copy and release forward, by pointer, to
 * Module1.ConstructString and Module1.DestroyString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct StringHandle
	{
		[SpecialName]
		public unsafe static void CopyFrom(StringHandle* target, StringHandle* source)
		{
			Module1.ConstructString(target, source);
		}

		[SpecialName]
		public unsafe static void Release(StringHandle* handle)
		{
			Module1.DestroyString(handle);
		}
	}
}
