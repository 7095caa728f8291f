/*
 * The e-mail licence dialog: a CDialog whose data exchange binds the texts at offsets 120 and 124.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 128), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct cl_email_license_info
{
    private long storage;
}
