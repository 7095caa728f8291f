/*
 * Stand-in for MFC's CPoint: the code reads and writes its fields by name.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct CPoint
{
    public int x;
    public int y;
}
