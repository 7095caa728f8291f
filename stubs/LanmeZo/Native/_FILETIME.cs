/*
 * Stand-in for the Win32 FILETIME: a 64-bit count of 100-nanosecond intervals in two halves.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct _FILETIME
{
    public uint dwLowDateTime;
    public uint dwHighDateTime;
}
