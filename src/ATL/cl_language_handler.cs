/*
 * The language handler: a CMapStringToString of translated texts.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_language_handler
{
    private long storage;
}
