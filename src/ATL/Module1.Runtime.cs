/*
 * The module's state and functions that the other Module1 parts use and no file holds: the JPEG
 * section list, the per-process initializers and the exit functions they register (each releases one
 * of the module's global objects), the message maps of its dialogs and button, the pixel access of
 * cl_fast_image, the toolkit's name lookup and the color parsing of the settings.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using ATL;

internal unsafe partial class Module1
{
    // The JPEG section list: xj records at xl; xu is nonzero for high-byte-first (Motorola) order.
    internal static Section_t* xl;
    internal static int xj;
    internal static int xu;

    // Function pointers (delegate*<void>), kept as nint: Mono cannot load arrays of function pointers.
    private static readonly nint[] perProcessInitializers =
    {
        (nint)(delegate*<void>)&RegisterAtExitHandler, (nint)(delegate*<void>)&RegisterExitHandler,
        (nint)(delegate*<void>)&RegisterShutdownHandler, (nint)(delegate*<void>)&RegisterShutdownAlt
    };

    private static cl_constant_table constantTable;
    private static MapStorage mapStorage;
    private static ObjectList objectList;
    private static cl_language_handler languageHandler;
    private static nint jpegCommentMessageMap, licenseInfoMessageMap, errorDialogMessageMap, hoverButtonMessageMap;

    internal static void ReleaseConstantTable()
    {
        fixed (cl_constant_table* table = &constantTable) CleanupConstantTable(table);
    }

    internal static void ReleaseMapStorage()
    {
        fixed (MapStorage* storage = &mapStorage) CleanupMapStorage(storage);
    }

    internal static void ReleaseObjectList()
    {
        fixed (ObjectList* list = &objectList) ClearObjects(list);
    }

    internal static void ReleaseLanguageHandler()
    {
        fixed (cl_language_handler* handler = &languageHandler) ResetLanguage(handler);
    }

    internal static AFX_MSGMAP* GetJpegCommentMessageMap() { return (AFX_MSGMAP*)StaticRecord(ref jpegCommentMessageMap, sizeof(AFX_MSGMAP)); }

    internal static AFX_MSGMAP* bmj() { return (AFX_MSGMAP*)StaticRecord(ref licenseInfoMessageMap, sizeof(AFX_MSGMAP)); }

    internal static AFX_MSGMAP* GetErrorDialogMessageMap() { return (AFX_MSGMAP*)StaticRecord(ref errorDialogMessageMap, sizeof(AFX_MSGMAP)); }

    internal static AFX_MSGMAP* GetHoverButtonMessageMap() { return (AFX_MSGMAP*)StaticRecord(ref hoverButtonMessageMap, sizeof(AFX_MSGMAP)); }

    // The pixel at (x, y) of the direct view InitFastImageBits set up (bits +48, step +60, pitch +68),
    // stored blue, green, red; read and written as a COLORREF's red, green and blue.
    private static byte* FastPixel(cl_fast_image* image, int x, int y)
    {
        return (byte*)*(nint*)((nint)image + 48) + y * *(int*)((nint)image + 68) + x * *(int*)((nint)image + 60);
    }

    internal static uint GetFastPixel(cl_fast_image* image, int x, int y)
    {
        byte* pixel = FastPixel(image, x, y);
        return (uint)(pixel[2] | pixel[1] << 8 | pixel[0] << 16);
    }

    internal static void SetFastPixel(cl_fast_image* image, int x, int y, byte red, byte green, byte blue)
    {
        byte* pixel = FastPixel(image, x, y);
        pixel[0] = blue;
        pixel[1] = green;
        pixel[2] = red;
    }

    // Resolves a file name to its full path (at most MAX_PATH characters with the terminator);
    // returns 1 when the file exists, else 0 with the name copied unchanged.
    internal static int ResolveFullPath(cl_ar_toolkit* toolkit, char* name, char* result, bool fullPath)
    {
        string path = new string(name);
        bool found = File.Exists(path);
        string resolved = found && fullPath ? Path.GetFullPath(path) : path;
        int length = Math.Min(resolved.Length, 259);
        for (int i = 0; i < length; i++) result[i] = resolved[i];
        result[length] = '\0';
        return found ? 1 : 0;
    }

    // "r, g, b" (any separators) gives RGB(r, g, b); a single number is the COLORREF itself.
    internal static uint get_color_value_from_string(StringHandle* text)
    {
        MatchCollection numbers = Regex.Matches(new string(GetStringData((StringBuffer*)text)), @"\d+");
        if (numbers.Count >= 3)
        {
            return (uint)(int.Parse(numbers[0].Value) & 0xFF | (int.Parse(numbers[1].Value) & 0xFF) << 8 | (int.Parse(numbers[2].Value) & 0xFF) << 16);
        }
        return numbers.Count == 1 ? uint.Parse(numbers[0].Value) : 0u;
    }
}
