// Stand-in for the CxImage members the ATL library calls under their short names (constructors, Draw, Draw2,
// Tile, Crop). The stand-in keeps an image's pixels in a GDI stand-in bitmap whose handle sits in
// the pDib slot at offset 4, alpha included.
using System.Drawing;
using System.Drawing.Imaging;

internal unsafe partial class Module1
{
    private static Bitmap ImagePixels(CxImage* image) { return GdiBitmap(*(int*)((nint)image + 4)); }

    // CxImage(imageType): an empty image with the default JPEG quality (90) and alpha maximum (255).
    internal static void ConstructImage(CxImage* image, uint imageType)
    {
        for (int i = 0; i < sizeof(CxImage); i++) ((byte*)image)[i] = 0;
        *(int*)((nint)image + 404) = 90;
        *(byte*)((nint)image + 380) = 255;
    }

    // CxImage(source, copyPixels, copySelection, copyAlpha): the settings of source, with a copy of its
    // pixels when asked (without alpha unless asked); the source's thumbnail, alpha and bits stay its own.
    internal static void ConstructImage(CxImage* image, CxImage* source, bool copyPixels, bool copySelection, bool copyAlpha)
    {
        for (int i = 0; i < sizeof(CxImage); i++) ((byte*)image)[i] = ((byte*)source)[i];
        Bitmap pixels = ImagePixels(source);
        *(int*)((nint)image + 4) = 0;
        if (copyPixels && pixels != null)
        {
            PixelFormat format = copyAlpha ? pixels.PixelFormat : PixelFormat.Format24bppRgb;
            *(int*)((nint)image + 4) = (int)GdiHandle(pixels.Clone(new Rectangle(Point.Empty, pixels.Size), format));
        }
        *(int*)((nint)image + 60) = 0;
        *(int*)((nint)image + 412) = 0;
        *(int*)((nint)image + 416) = 0;
    }

    // Draw: scaled to width x height at (x, y), the image's own size where a size is negative.
    internal static int DrawScaled(CxImage* image, HDC__* dc, int x, int y, int width, int height, tagRECT* clip)
    {
        Bitmap pixels = ImagePixels(image), destination = GdiBitmap((nint)dc);
        if (pixels == null || destination == null) return 0;
        using (Graphics graphics = Graphics.FromImage(destination))
        {
            if (clip != null) graphics.SetClip(Rectangle.FromLTRB(*(int*)clip, *(int*)((nint)clip + 4), *(int*)((nint)clip + 8), *(int*)((nint)clip + 12)));
            graphics.DrawImage(pixels, x, y, width < 0 ? pixels.Width : width, height < 0 ? pixels.Height : height);
        }
        return 1;
    }

    internal static int DrawScaledUnclipped(CxImage* image, HDC__* dc, int x, int y, int width, int height) { return DrawScaled(image, dc, x, y, width, height, null); }

    // Tile: fills the rectangle with copies of the image.
    internal static int TileImage(CxImage* image, HDC__* dc, int x, int y, int width, int height)
    {
        Bitmap pixels = ImagePixels(image), destination = GdiBitmap((nint)dc);
        if (pixels == null || destination == null) return 0;
        using (Graphics graphics = Graphics.FromImage(destination))
        using (TextureBrush brush = new TextureBrush(pixels))
        {
            graphics.FillRectangle(brush, x, y, width, height);
        }
        return 1;
    }

    // Crop: the part inside the image goes to destination, or replaces the image when destination is null.
    internal static bool CropImage(CxImage* image, int left, int top, int right, int bottom, CxImage* destination)
    {
        Bitmap pixels = ImagePixels(image);
        if (pixels == null) return false;
        Rectangle area = Rectangle.Intersect(Rectangle.FromLTRB(left, top, right, bottom), new Rectangle(Point.Empty, pixels.Size));
        if (area.Width <= 0 || area.Height <= 0) return false;
        nint cropped = GdiHandle(pixels.Clone(area, pixels.PixelFormat));
        CxImage* target = destination != null ? destination : image;
        DeleteObject(*(int*)((nint)target + 4));
        *(int*)((nint)target + 4) = (int)cropped;
        return true;
    }
}
