/*
 * Stand-in for MFC's CSize: the code reads and writes its fields by name.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct CSize
{
    public int cx;
    public int cy;
}
