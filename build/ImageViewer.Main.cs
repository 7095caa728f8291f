// Entry point of the image viewer program; the start itself is GarbeRia.ImageEditor.Start.
// About shows the file version below (major.minor.build).
[assembly: System.Reflection.AssemblyFileVersion("1.0.0.0")]

internal static class ImageViewerProgram
{
    [System.STAThread]
    private static void Main(string[] args)
    {
        GarbeRia.ImageEditor.Start(args);
    }
}
