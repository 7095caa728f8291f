/*
 * Stand-in for MFC's window: CWnd belongs to outside code that is not here. The code reads the window
 * handle at offset 32.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CWnd
{
    private long storage;
}
