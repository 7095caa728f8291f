/*
 * WideBuffer256: native wide-character buffer of the plug-in, used here only behind pointers, so it is declared as a
 * sized native struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace a
{
    [StructLayout(LayoutKind.Sequential, Size = 512), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    public struct WideBuffer256
    {
    }
}
