/*
 * Stand-in for the renderer's material: CArMaterial belongs to outside code that is not here. Only pointers to it
 * pass through this code, so it is declared as a sized native struct. Its first four bytes keep the handle of the
 * host stand-in's HostMaterial; the two members the plug-in reads by name forward to it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public unsafe struct CArMaterial
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct PtrPos
    {
    }

    HostMaterial Host
    {
        get { fixed (CArMaterial* p = &this) return NativeObject.Get<HostMaterial>(p); }
    }

    public int PreviewGeometry
    {
        get { return (int)Host.Get("PreviewGeometry"); }
        set { Host.Set("PreviewGeometry", value); }
    }

    public float PreviewScale
    {
        get { return Host.Get("PreviewScale", 1f); }
        set { Host.Set("PreviewScale", value); }
    }
}
