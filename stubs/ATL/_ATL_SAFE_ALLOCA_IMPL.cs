/*
 * Stand-in for ATL's safe-alloca helpers: SafeAllocaBuffer keeps the head of its heap-node list at
 * offset 0, and each CAtlSafeAllocBufferNode has an 8-byte header whose first slot links to the
 * next node.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal static class _ATL_SAFE_ALLOCA_IMPL
{
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct SafeAllocaBuffer
    {
        private long storage;

        [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
        internal struct CAtlSafeAllocBufferNode
        {
            private long storage;
        }
    }
}
