/*
 * CColorPickerDlg: native dialog of the plug-in that hosts LanmeZo.ColorPicker. After the
 * CArWinFormDlg part (116 bytes), a flag and the form holder (+120), it keeps the colour being
 * picked as RGB (m_Red[3], also read as m_fRedComp/m_fGreenComp/m_fBlueComp), as HSV (m_HSV[3]:
 * m_fHue 0..360, m_fSaturation, m_fValue) and the colour it opened with.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Explicit, Size = 160), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public unsafe struct CColorPickerDlg
{
    [FieldOffset(124)] public fixed float m_Red[3];
    [FieldOffset(124)] public float m_fRedComp;
    [FieldOffset(128)] public float m_fGreenComp;
    [FieldOffset(132)] public float m_fBlueComp;
    [FieldOffset(136)] public fixed float m_HSV[3];
    [FieldOffset(136)] public float m_fHue;
    [FieldOffset(140)] public float m_fSaturation;
    [FieldOffset(144)] public float m_fValue;
    [FieldOffset(148)] public fixed float m_Original[3];
}
