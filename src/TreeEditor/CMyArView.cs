/*
 * The tree editor's own native CMyArView, held only behind pointers; it begins with its renderer base.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct CMyArView
{
    private long storage;
}
