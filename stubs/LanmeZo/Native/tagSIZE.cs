/*
 * Stand-in for the Win32 SIZE: the code reads and writes its fields by name.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct tagSIZE
{
    public int cx;
    public int cy;
}
