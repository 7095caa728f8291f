/*
 * CLightsDlg: native dialog of the plug-in (the lights dialog that hosts LightsForm). Its window
 * state sits in the CArWinFormDlg base (116 bytes, then the "window made" flag); after it the
 * settings of the selected light that LightsForm and LightProperties edit: name (UTF-16), colour,
 * output in lumens, watts flag, on, visible, reduced layout, light pattern, object colour, spread,
 * beam angle; the gcroot of its LightsForm at 680 and whether the selected light can be aimed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Explicit, Size = 688), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public unsafe struct CLightsDlg
{
    [FieldOffset(116)] public int m_bWindow;
    [FieldOffset(120)] public fixed char m_szName[256];
    [FieldOffset(632)] public fixed float m_fColor[3];
    [FieldOffset(644)] public float m_fOutput;
    [FieldOffset(648)] public int m_iOutputUnits;
    [FieldOffset(652)] public int m_bOn;
    [FieldOffset(656)] public int m_bVisible;
    [FieldOffset(660)] public int m_iFormat;
    [FieldOffset(664)] public int m_iDistribution;
    [FieldOffset(668)] public int m_bObjectColor;
    [FieldOffset(672)] public float m_fSpread;
    [FieldOffset(676)] public float m_fBeamAngle;
    [FieldOffset(684)] public int m_CanAim;
}
