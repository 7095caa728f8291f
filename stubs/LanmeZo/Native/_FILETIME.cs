/*
 * Stand-in for the Win32 FILETIME: a 64-bit count of 100-nanosecond intervals in two halves. Only
 * pointers to it pass through this code, so it is declared as a sized struct.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct _FILETIME
{
}
