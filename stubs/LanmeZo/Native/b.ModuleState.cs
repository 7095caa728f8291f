/*
 * Stand-in for the C++/CLI runtime's module state: ModuleState belongs to outside code that is not here. Only pointers to it
 * pass through this code, so it is declared as a sized native struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace b
{
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    public struct ModuleState
    {
    }
}
