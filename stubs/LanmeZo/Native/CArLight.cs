/*
 * Stand-in for the renderer's light: CArLight belongs to outside code that is not here. The first
 * four bytes hold the GCHandle of the host's light object (NativeObject); the fields after it are
 * the ones the light dialogs read and write, in the renderer's units: LAR_LIGHTFLAGS bits, the
 * strength multiplier, the output in lumens, the light pattern, beam angle, diffuser, channel, name
 * and photometric (IES) file.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 700), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public unsafe struct CArLight
{
    public int m_Handle;
    public int m_Flags;
    public int m_Flags2;
    public float m_Brightness;
    public float m_Output;
    public int m_Distribution;
    public float m_BeamAngle;
    public float m_Diffuser;
    public int m_Channel;
    public fixed char m_szName[64];
    public fixed char m_szFile[260];
}
