// Stand-in for the Win32 calls the ATL library makes (user32, gdi32, kernel32, shlwapi). A window handle is a
// WinForms control's handle; a GDI bitmap or memory DC is a GCHandle to the System.Drawing.Bitmap it
// draws on (a DIB's own bits, if any, ride in the bitmap's Tag). Paths take '\', '/' and ':' as
// separators.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    private static uint lastError;

    private static readonly KnownColor[] systemColors =
    {
        KnownColor.ScrollBar, KnownColor.Desktop, KnownColor.ActiveCaption, KnownColor.InactiveCaption,
        KnownColor.Menu, KnownColor.Window, KnownColor.WindowFrame, KnownColor.MenuText, KnownColor.WindowText,
        KnownColor.ActiveCaptionText, KnownColor.ActiveBorder, KnownColor.InactiveBorder, KnownColor.AppWorkspace,
        KnownColor.Highlight, KnownColor.HighlightText, KnownColor.Control, KnownColor.ControlDark,
        KnownColor.GrayText, KnownColor.ControlText, KnownColor.InactiveCaptionText, KnownColor.ControlLightLight,
        KnownColor.ControlDarkDark, KnownColor.ControlLight, KnownColor.InfoText, KnownColor.Info,
        KnownColor.ControlLight, KnownColor.HotTrack, KnownColor.GradientActiveCaption,
        KnownColor.GradientInactiveCaption, KnownColor.MenuHighlight, KnownColor.MenuBar
    };

    internal static int EnableWindow(int window, int enable)
    {
        Control control = Control.FromHandle((IntPtr)window);
        if (control == null) return 0;
        int wasDisabled = control.Enabled ? 0 : 1;
        control.Enabled = enable != 0;
        return wasDisabled;
    }

    /// <summary>
    /// The rect and erase arguments are ignored and the whole control is invalidated, unlike Win32,
    /// where a non-null rect limits the update to that rectangle.
    /// </summary>
    internal static int InvalidateRect(int window, int rect, int erase)
    {
        Control control = Control.FromHandle((IntPtr)window);
        control?.Invalidate();
        return control == null ? 0 : 1;
    }

    internal static uint GetSysColor(int index)
    {
        return index < 0 || index >= systemColors.Length ? 0u : (uint)ColorTranslator.ToWin32(Color.FromKnownColor(systemColors[index]));
    }

    /// <summary>
    /// One value for all threads, set only by MultiByteToWideChar, unlike Win32, which keeps the
    /// last error per thread.
    /// </summary>
    internal static uint GetLastError() { return lastError; }

    internal static int lstrlenA(sbyte* text)
    {
        int length = 0;
        while (text != null && text[length] != 0) length++;
        return length;
    }

    internal static int InterlockedExchange(int* target, int value) { return Interlocked.Exchange(ref *target, value); }

    // Code page 0 is the ANSI code page; a zero output size asks for the size needed.
    internal static int MultiByteToWideChar(uint codePage, uint flags, sbyte* text, int length, nint output, int outputLength)
    {
        // The flags argument is ignored, unlike Win32, which honours it, for example failing on
        // invalid characters when asked to.
        Encoding encoding = codePage == 0 ? Encoding.Default : Encoding.GetEncoding((int)codePage);
        string converted = new string(text, 0, length < 0 ? lstrlenA(text) + 1 : length, encoding);
        if (outputLength == 0) return converted.Length;
        if (outputLength < converted.Length)
        {
            lastError = 122; // ERROR_INSUFFICIENT_BUFFER
            return 0;
        }
        Marshal.Copy(converted.ToCharArray(), 0, (IntPtr)output, converted.Length);
        return converted.Length;
    }

    private static Bitmap GdiBitmap(nint handle) { return handle == 0 ? null : GCHandle.FromIntPtr(handle).Target as Bitmap; }

    internal static nint GdiHandle(Bitmap bitmap) { return GCHandle.ToIntPtr(GCHandle.Alloc(bitmap)); }

    // A new memory DC holds a 1x1 bitmap, as in GDI.
    internal static HDC__* CreateCompatibleDC(int dc) { return (HDC__*)GdiHandle(new Bitmap(1, 1)); }

    internal static int DeleteObject(nint handle)
    {
        Bitmap bitmap = GdiBitmap(handle);
        if (bitmap == null) return 0;
        if (bitmap.Tag is IntPtr bits) free((void*)bits);
        bitmap.Dispose();
        GCHandle.FromIntPtr(handle).Free();
        return 1;
    }

    /// <summary>
    /// The raster operation is ignored and the source is always drawn over the destination, unlike
    /// Win32, which combines source and destination as the operation says.
    /// </summary>
    internal static int StretchBlt(HDC__* destinationDc, int x, int y, int width, int height, int sourceDc, int sourceX, int sourceY, int sourceWidth, int sourceHeight, uint rasterOperation)
    {
        Bitmap destination = GdiBitmap((nint)destinationDc), source = GdiBitmap(sourceDc);
        if (destination == null || source == null) return 0;
        using (Graphics graphics = Graphics.FromImage(destination))
        {
            graphics.DrawImage(source, new Rectangle(x, y, width, height), sourceX, sourceY, sourceWidth, sourceHeight, GraphicsUnit.Pixel);
        }
        return 1;
    }

    // The edge and side flags have the values of Border3DStyle and Border3DSide.
    internal static int DrawEdge(int dc, tagRECT* rect, uint edge, uint flags)
    {
        Bitmap destination = GdiBitmap(dc);
        if (destination == null) return 0;
        int* r = (int*)rect;
        using (Graphics graphics = Graphics.FromImage(destination))
        {
            ControlPaint.DrawBorder3D(graphics, Rectangle.FromLTRB(r[0], r[1], r[2], r[3]), (Border3DStyle)edge, (Border3DSide)flags);
        }
        return 1;
    }

    private static int LastSeparator(sbyte* path)
    {
        int last = -1;
        for (int i = 0; path[i] != 0; i++)
        {
            if (path[i] == '\\' || path[i] == '/' || path[i] == ':') last = i;
        }
        return last;
    }

    internal static void PathStripPathA(sbyte* path)
    {
        int start = LastSeparator(path) + 1, i = 0;
        do path[i] = path[start + i]; while (path[i++] != 0);
    }

    internal static void PathRemoveExtensionA(sbyte* path)
    {
        int dot = -1;
        for (int i = LastSeparator(path) + 1; path[i] != 0; i++)
        {
            if (path[i] == '.') dot = i;
        }
        if (dot >= 0) path[dot] = 0;
    }

    internal static sbyte* PathAddBackslashA(sbyte* path)
    {
        int length = lstrlenA(path);
        if (length > 0 && path[length - 1] != '\\')
        {
            path[length++] = (sbyte)'\\';
            path[length] = 0;
        }
        return path + length;
    }

    // Drops the last element; a root ("C:\", "\") stays. Returns 1 when something was removed.
    internal static int PathRemoveFileSpecA(sbyte* path)
    {
        int separator = LastSeparator(path);
        int end = separator <= 0 || path[separator] == ':' || path[separator - 1] == ':' ? separator + 1 : separator;
        if (path[end] == 0) return 0;
        path[end] = 0;
        return 1;
    }
}
