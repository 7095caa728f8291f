/*
 * Stand-in for the Win32 EXCEPTION_POINTERS record that the runtime's filters receive.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct _EXCEPTION_POINTERS
{
}
