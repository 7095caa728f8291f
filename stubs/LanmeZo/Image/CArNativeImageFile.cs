/*
 * Stand-in for the renderer's image file: CArNativeImageFile belongs to outside code that is not here. Only pointers to it
 * pass through this code, so it is declared as a sized native struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct CArNativeImageFile
{
}
