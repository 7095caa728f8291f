/*
 * CTaskInfo: native batch task record of the plug-in (2084 bytes), one job of a batch render. The
 * fields are at the offsets its constructor (Module1.ConstructorCTaskInfo) and BatchForm.SetTaskList use.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Explicit, Size = 2084), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public unsafe struct CTaskInfo
{
    [FieldOffset(0)] public fixed char m_View[256];
    [FieldOffset(512)] public int m_Passes;
    [FieldOffset(1028)] public fixed char m_Output[260];
    [FieldOffset(1552)] public fixed char m_Lighting[260];
    [FieldOffset(2072)] public int m_bResolution;
    [FieldOffset(2076)] public int m_Width;
    [FieldOffset(2080)] public int m_Height;
}
