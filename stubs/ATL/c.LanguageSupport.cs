/*
 * Stand-in for the C++/CLI runtime's language-support block
 * (CrtImplementationDetails::LanguageSupport): its first slot holds the GCHandle of the current stage
 * message.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace c
{
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct LanguageSupport
    {
    }
}
