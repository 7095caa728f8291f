/*
 * Stand-in for the Win32 POINT: the code reads and writes its fields by name.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct tagPOINT
{
    public int x;
    public int y;
}
