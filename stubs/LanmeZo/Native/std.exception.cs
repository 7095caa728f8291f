/*
 * Stand-in for C++ std::exception: exception belongs to outside code that is not here. Only pointers to it
 * pass through this code, so it is declared as a sized native struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    public struct exception
    {
    }
}
