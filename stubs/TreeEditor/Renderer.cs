// Stand-in for the renderer's document objects that the tree editor holds only behind pointers
// (toolkit, views, document, plant, branch element), with the destructors the tree editor's Module1 calls.
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass] internal struct CArToolkit { private long storage; }
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass] internal struct CArView { private long storage; }
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass] public struct CArDoc { private long storage; }
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass] public struct CArPlant { private long storage; }
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass] public struct CArCoreBranchElement { private long storage; }

internal unsafe partial class Module1
{
	internal static void DestructToolkitBase(CArToolkit* toolkit) { *toolkit = default(CArToolkit); }
	internal static void DestructViewBase(CArView* view) { *view = default(CArView); }
}
