/*
 * CObjPropDlg: native dialog of the plug-in, used here only behind pointers, so it is declared as a
 * sized native struct (152 bytes: the gcroot of its ObjPropForm at offset 144 is read as a pointer).
 * After CArWinFormDlg (116 bytes) come the states its ObjPropForm shows: whether it is on one
 * object (1), several (2) or none (0), and each flag's state (0 off, 1 on, 2 mixed).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Explicit, Size = 152), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct CObjPropDlg
{
    [FieldOffset(116)] public int m_bOnObject;
    [FieldOffset(120)] public int m_nThinState;
    [FieldOffset(124)] public int m_nDaylightPortalState;
    [FieldOffset(128)] public int m_nCausticsState;
    [FieldOffset(132)] public int m_nAlphaState;
    [FieldOffset(136)] public int m_nFacetedState;
}
