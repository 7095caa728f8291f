/*
 * CNavInfo: native navigation window record of the plug-in (1168 bytes; offset 0 is its vtable). The
 * fields are at the offsets its copy-assignment (Module1.CopyNavInfo) copies; the navigation, slide-show,
 * sun-study and animation dialogs keep their output, quality, exposure, resolution and background
 * settings in it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Explicit, Size = 1168), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public unsafe struct CNavInfo
{
    [FieldOffset(4)] public int m_AdjustExposure;
    [FieldOffset(8)] public float m_Burn;
    [FieldOffset(12)] public float m_Saturation;
    [FieldOffset(16)] public float m_Brightness;
    [FieldOffset(20)] public fixed float m_Scale[2];
    [FieldOffset(28)] public fixed float m_Offset[2];
    [FieldOffset(36)] public fixed int m_Res[2];
    [FieldOffset(44)] public fixed char m_OutputFolder[260];
    [FieldOffset(564)] public int m_Alpha;
    [FieldOffset(568)] public fixed int m_Frame[2];
    [FieldOffset(576)] public int m_FramesPerSecond;
    [FieldOffset(580)] public int m_PassesPerFrame;
    [FieldOffset(584)] public int m_SizeMode;
    [FieldOffset(588)] public int m_TotalPixels;
    [FieldOffset(592)] public int m_PageUnits;
    [FieldOffset(596)] public int m_PageDensity;
    [FieldOffset(600)] public int m_Projection;
    [FieldOffset(604)] public int m_Display;
    [FieldOffset(608)] public int m_Motion;
    [FieldOffset(612)] public int m_FixAspect;
    [FieldOffset(616)] public int m_bImage;
    [FieldOffset(620)] public int m_Frames;
    [FieldOffset(624)] public int m_Speed;
    [FieldOffset(628)] public fixed int m_Pixels[2];
    [FieldOffset(636)] public float m_FOV;
    [FieldOffset(640)] public float m_FocalDistance;
    [FieldOffset(644)] public float m_DepthOfField;
    [FieldOffset(648)] public fixed char m_BackgroundImage[256];
    [FieldOffset(1160)] public int m_Passes;
    [FieldOffset(1164)] public int m_AllFrames;
}
