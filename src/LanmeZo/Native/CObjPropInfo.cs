/*
 * CObjPropInfo: native object properties record of the plug-in (568 bytes). Each render flag of the
 * selected objects has an int state, in the bit order of HostObjectFlags (0 none of them, 1 all of
 * them, -1 some of them); the daylight portal state comes first, at offset 0. Then the
 * tessellation and the number of selected objects.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 568), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct CObjPropInfo
{
    public int m_nDaylightPortal, m_nThin, m_nCaustics, m_nAlpha, m_nFaceted, m_nReverseNormals;
    public int m_nGather, m_nMonteCarlo, m_nNoTransparentAlpha, m_nNoLighting, m_nGlow, m_nNoShadows;
    public float m_Tesselation;
    public int m_nObjects;
}
