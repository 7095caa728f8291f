/*
 * Stand-in for MFC's run-time class record: CRuntimeClass belongs to outside code that is not here.
 * The stand-in fills its class-name pointer and object size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CRuntimeClass
{
    private long storage;
}
