/*
 * Stand-in for MFC's CRect: the code reads and writes its fields by name.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct CRect
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}
