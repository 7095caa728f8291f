/*
 * Stand-in for the Win32 RECT: the code reads and writes its fields by name.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct tagRECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}
