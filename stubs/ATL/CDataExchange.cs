/*
 * Stand-in for MFC's dialog data exchange: CDataExchange belongs to outside code that is not here.
 * The DDX stand-in reads the saving flag at offset 0 and the dialog pointer at 4 (8 bytes).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct CDataExchange
{
    private long storage;
}
