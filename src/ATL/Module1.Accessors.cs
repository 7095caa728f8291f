/*
 * Gives managed code typed access to native objects by reading and writing their fields at fixed
 * byte offsets. Drawing helpers turn left, top, right, bottom rectangles into origin and size
 * before forwarding to the Module1 drawing routines. Array serializers pick a direction from the
 * archive's flag word and size the array from the stored count when loading. They then move
 * elements in chunks whose byte count fits an int. The settings-variable accessors convert between
 * ints, doubles, strings and colors, while the base variable methods return zero or do nothing.
 */
using System;
using System.Runtime.InteropServices;
using ATL;

internal partial class Module1
{
    /// <summary>
    /// Reads the alpha-mode byte at offset 340, which SetAlphaMode writes. The other CxImage getter
    /// and setter pairs below also share one offset each: 324 and 328 for the left and top offsets,
    /// and 392 for the options.
    /// </summary>
    internal static unsafe byte GetAlphaMode(CxImage* image)
    {
        return *(byte*)((nint)image + 340);
    }

    internal static unsafe void SetAlphaMode(CxImage* image, byte mode)
    {
        *(byte*)((nint)image + 340) = mode;
    }

    internal static unsafe uint GetBitDepth(CxImage* image)
    {
        return (uint)(*(int*)((nint)image + 44));
    }

    internal static unsafe int GetLeftOffset(CxImage* image)
    {
        return *(int*)((nint)image + 324);
    }

    internal static unsafe int GetTopOffset(CxImage* image)
    {
        return *(int*)((nint)image + 328);
    }

    internal static unsafe void SetLeftOffset(CxImage* image, int left)
    {
        *(int*)((nint)image + 324) = left;
    }

    internal static unsafe void SetTopOffset(CxImage* image, int top)
    {
        *(int*)((nint)image + 328) = top;
    }

    internal static unsafe uint GetOptions(CxImage* image)
    {
        return (uint)(*(int*)((nint)image + 392));
    }

    internal static unsafe void SetOptions(CxImage* image, uint opt)
    {
        *(int*)((nint)image + 392) = (int)opt;
    }

    internal static unsafe uint GetStatus(CxImage* image)
    {
        return (uint)(*(int*)((nint)image + 408));
    }

    /// <summary>
    /// True exactly when the int at offset 40 is nonzero; a zero there gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(CxImage* image)
    {
        int num;
        if (*(int*)((nint)image + 40) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Converts the rectangle to origin and size before forwarding it with the clip rectangle: {5,
    /// 5, 105, 55} gives x 5, y 5, width 100, height 50. DrawInRect and DrawTiled below do the same
    /// conversion for DrawScaledUnclipped and TileImage.
    /// </summary>
    internal static unsafe int DrawClipped(CxImage* image, HDC__* hdc, tagRECT* rect, tagRECT* pClipRect)
    {
        int num;
        int num2 = *(int*)((nint)rect + 4);
        num = *(int*)rect;
        return DrawScaled(image, hdc, num, num2, *(int*)((nint)rect + 8) - num, *(int*)((nint)rect + 12) - num2, pClipRect);
    }

    internal static unsafe int DrawInRect(CxImage* image, HDC__* hdc, tagRECT* rect)
    {
        int num;
        int num2 = *(int*)((nint)rect + 4);
        num = *(int*)rect;
        return DrawScaledUnclipped(image, hdc, num, num2, *(int*)((nint)rect + 8) - num, *(int*)((nint)rect + 12) - num2);
    }

    internal static unsafe int DrawTiled(CxImage* image, HDC__* hdc, tagRECT* rect)
    {
        int num;
        int num2 = *(int*)((nint)rect + 4);
        num = *(int*)rect;
        return TileImage(image, hdc, num, num2, *(int*)((nint)rect + 8) - num, *(int*)((nint)rect + 12) - num2);
    }

    /// <summary>
    /// Any nonzero byte at offset 382 counts as enabled; SetInterpolating writes a bool into that
    /// byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInterpolating(CxImage* image)
    {
        return *(byte*)((nint)image + 382) != 0;
    }

    internal static unsafe void SetInterpolating(CxImage* image, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        *(bool*)((nint)image + 382) = enable;
    }

    internal static unsafe int GetPaletteSize(CxImage* image)
    {
        return *(int*)((nint)image + 348);
    }

    /// <summary>
    /// Unlike the draw helpers, this passes left, top, right and bottom unchanged rather than
    /// converting them to width and height.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CropTo(CxImage* image, tagRECT* rect, CxImage* iDst)
    {
        return CropImage(image, *(int*)rect, *(int*)((nint)rect + 4), *(int*)((nint)rect + 8), *(int*)((nint)rect + 12), iDst);
    }

    /// <summary>
    /// True when the int at offset 412 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAlpha(CxImage* image)
    {
        int num;
        if (*(int*)((nint)image + 412) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Alpha max is the byte at 380 and the blend flag is the byte at 381, next to the
    /// interpolation byte at 382.
    /// </summary>
    internal static unsafe byte GetAlphaMax(CxImage* image)
    {
        return *(byte*)((nint)image + 380);
    }

    internal static unsafe void SetAlphaMax(CxImage* image, byte nAlphaMax)
    {
        *(byte*)((nint)image + 380) = nAlphaMax;
    }

    /// <summary>
    /// The pixel pointer is held as a four-byte int at offset 416 and widened back to a pointer, as
    /// is the thumbnail pointer at 60.
    /// </summary>
    internal static unsafe byte* GetBits(CxImage* image)
    {
        return (byte*)*(int*)((nint)image + 416);
    }

    internal static unsafe void SetBlendEnabled(CxImage* image, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        *(bool*)((nint)image + 381) = enable;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBlendEnabled(CxImage* image)
    {
        return *(byte*)((nint)image + 381) != 0;
    }

    internal static unsafe CxImage* GetThumbnail(CxImage* image)
    {
        return (CxImage*)*(int*)((nint)image + 60);
    }

    internal static unsafe int GetJpegQuality(CxImage* image)
    {
        return *(int*)((nint)image + 404);
    }

    /// <summary>
    /// Reinitializes the image in place through ConstructImage with a zero argument; AssignFrom
    /// instead rebuilds it from source with all three flags set.
    /// </summary>
    internal static unsafe void Reset(CxImage* image)
    {
        ConstructImage(image, 0u);
    }

    internal static unsafe void AssignFrom(CxImage* image, CxImage* source)
    {
        ConstructImage(image, source, true, true, true);
    }

    /// <summary>
    /// Always asks for the full path. pResult must have room for 260 characters, since up to 259
    /// are copied before the terminator.
    /// </summary>
    internal static unsafe int ResolveName(cl_ar_toolkit* toolkit, char* pName, char* pResult)
    {
        return ResolveFullPath(toolkit, pName, pResult, true);
    }

    /// <summary>
    /// Finds the value slot for key through GetMapEntry and assigns newValue into that slot.
    /// </summary>
    internal static unsafe void SetMapValue(CMapStringToString* map, sbyte* key, sbyte* newValue)
    {
        AssignString(GetMapEntry(map, key), newValue);
    }

    internal static unsafe CRuntimeClass* GetRuntimeClass()
    {
        return GetDialogRuntimeClass();
    }

    /// <summary>
    /// Binds control 12066 to the string at offset 120 and control 12087 to the one at 124.
    /// </summary>
    internal static unsafe void ExchangeFields(cl_email_license_info* info, CDataExchange* pDX)
    {
        DDX_Text(pDX, 12066, (StringHandle*)((nint)info + 120));
        DDX_Text(pDX, 12087, (StringHandle*)((nint)info + 124));
    }

    /// <summary>
    /// The info argument is not read; the map comes from bmj.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetMessageMap(cl_email_license_info* info)
    {
        return bmj();
    }

    /// <summary>
    /// Listed among the per-process initializers; it queues ReleaseMapStorage on the managed exit
    /// list.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&ReleaseMapStorage));
    }

    /// <summary>
    /// Left empty, so the error dialog exchanges no fields; Initialize below is empty too.
    /// </summary>
    internal static unsafe void ExchangeData(cl_error_dialog* dialog, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* GetErrorMessageMap(cl_error_dialog* dialog)
    {
        return GetErrorDialogMessageMap();
    }

    internal static unsafe void Initialize(cl_error_dialog* dialog)
    {
    }

    /// <summary>
    /// Moves nCount 12-byte trace sources between memory and the archive as raw bytes. A zero count
    /// with a null pointer does nothing, while a nonzero count with a null pointer throws an
    /// invalid-argument exception.
    /// </summary>
    internal static unsafe void SerializeSources(CArchive* ar, cl_trace_source* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // Bit 0 of the int at offset 24 of the archive selects the direction: clear means write,
        // set means read.
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint num = (uint)nCount;
            cl_trace_source* ptr = pElements;
            if ((uint)nCount > 0u)
            {
                uint num2;
                do
                {
                    // Caps each chunk at 178956970 elements, the most whose byte size (2147483640)
                    // still fits an int. For example, 200000000 elements go out as 178956970 and
                    // then 21043030.
                    if (num < 178956970u)
                    {
                        num2 = num;
                    }
                    else
                    {
                        num2 = 178956970u;
                    }
                    uint num3 = num2 * 12u;
                    WriteArchive(ar, ptr, num3);
                    num -= num2;
                    ptr = (cl_trace_source*)((int)num3 + (nint)ptr);
                }
                while (num > 0u);
            }
        }
        else
        {
            uint num4 = (uint)nCount;
            cl_trace_source* ptr2 = pElements;
            if ((uint)nCount > 0u)
            {
                uint num5;
                while (true)
                {
                    if (num4 < 178956970u)
                    {
                        num5 = num4;
                    }
                    else
                    {
                        num5 = 178956970u;
                    }
                    uint num6 = num5 * 12u;
                    uint num7 = num6;
                    // A read that returns fewer bytes than requested ends the loop and throws an
                    // archive exception with cause 3.
                    if (ReadArchive(ar, ptr2, num7) != num7)
                    {
                        break;
                    }
                    num4 -= num5;
                    ptr2 = (cl_trace_source*)((int)num6 + (nint)ptr2);
                    if (num4 <= 0u)
                    {
                        return;
                    }
                }
                AfxThrowArchiveException(3, 0);
            }
        }
    }

    /// <summary>
    /// Writes the count from offset 12 first. When loading, it reads the count and resizes the
    /// array before the elements are read, so the data pointer at offset 4 and the count at 12
    /// describe storage of the right size.
    /// </summary>
    internal static unsafe void SerializeSource(SourceArray* array, CArchive* archive)
    {
        if ((*(int*)((nint)archive + 24) & 1) == 0)
        {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 12)));
        }
        else
        {
            uint num = ReadArchiveCount(archive);
            SetSourceArraySize(array, (int)num, -1);
        }
        SerializeSources(archive, (cl_trace_source*)*(nint*)((nint)array + 4), *(int*)((nint)array + 12));
    }

    /// <summary>
    /// The cl_variable_base methods ignore their arguments: every getter returns zero, and every
    /// setter, down to SetUIntAltStub, does nothing.
    /// </summary>
    internal static unsafe int GetZeroInt(cl_variable_base* variable)
    {
        return 0;
    }

    internal static unsafe double GetZeroDouble(cl_variable_base* variable)
    {
        return 0.0;
    }

    /// <summary>
    /// Writes zero to all three doubles of the caller's buffer and returns that same buffer.
    /// </summary>
    internal static unsafe Vector3* ZeroVector(cl_variable_base* variable, Vector3* result)
    {
        *(double*)result = 0.0;
        *(double*)((nint)result + 8) = 0.0;
        *(double*)((nint)result + 16) = 0.0;
        return result;
    }

    internal static unsafe uint GetZeroUInt(cl_variable_base* variable)
    {
        return 0u;
    }

    internal static unsafe void SetIntStub(cl_variable_base* variable, int newvalue)
    {
    }

    internal static unsafe void SetStringStub(cl_variable_base* variable, StringHandle* newvalue)
    {
    }

    internal static unsafe void SetDoubleStub(cl_variable_base* variable, double newvalue)
    {
    }

    internal static unsafe void SetVectorStub(cl_variable_base* variable, Vector3* newvalue)
    {
    }

    internal static unsafe void SetUIntStub(cl_variable_base* variable, uint* newvalue)
    {
    }

    internal static unsafe void SetIntAltStub(cl_variable_base* variable, int newvalue)
    {
    }

    internal static unsafe void SetStringAltStub(cl_variable_base* variable, StringHandle* newvalue)
    {
    }

    internal static unsafe void SetDoubleAltStub(cl_variable_base* variable, double newvalue)
    {
    }

    internal static unsafe void SetVectorAltStub(cl_variable_base* variable, Vector3* newvalue)
    {
    }

    internal static unsafe void SetUIntAltStub(cl_variable_base* variable, uint* newvalue)
    {
    }

    /// <summary>
    /// Copies the string at offset 32 over the current string at 28; SetStringAlt writes the
    /// offset-32 slot.
    /// </summary>
    internal static unsafe void ResetString(cl_variable_string* variable)
    {
        AssignString((StringHandle*)((nint)variable + 28), (StringHandle*)((nint)variable + 32));
    }

    /// <summary>
    /// Copies the double at 40 into the current value at 32; SetDoubleMinimum writes the offset-40
    /// slot.
    /// </summary>
    internal static unsafe void ResetDouble(cl_variable_double* variable)
    {
        *(double*)((nint)variable + 32) = *(double*)((nint)variable + 40);
    }

    /// <summary>
    /// Copies the color at 32 into the current color at 28; SetColorSecondary writes the offset-32
    /// slot.
    /// </summary>
    internal static unsafe void ResetColor(cl_variable_COLORREF* variable)
    {
        *(int*)((nint)variable + 28) = *(int*)((nint)variable + 32);
    }

    /// <summary>
    /// Adds 0.49999 and floors, so 2.5 gives 2, 2.6 gives 3, and -1.5 gives floor(-1.00001), which
    /// is -2.
    /// </summary>
    internal static unsafe int GetRoundedValue(cl_variable_double* variable)
    {
        return (int)Math.Floor(*(double*)((nint)variable + 32) + 0.49999);
    }

    internal static unsafe double GetDoubleValue(cl_variable_double* variable)
    {
        return *(double*)((nint)variable + 32);
    }

    internal static unsafe void SetIntAsDouble(cl_variable_double* variable, int newvalue)
    {
        *(double*)((nint)variable + 32) = newvalue;
    }

    /// <summary>
    /// Parses with the C library's atof, so text with no leading number sets 0.0.
    /// </summary>
    internal static unsafe void SetDoubleFromString(cl_variable_double* variable, StringHandle* newvalue)
    {
        *(double*)((nint)variable + 32) = atof(GetStringData((StringBuffer*)newvalue));
    }

    internal static unsafe void SetDoubleMinimum(cl_variable_double* variable, double newvalue)
    {
        *(double*)((nint)variable + 40) = newvalue;
    }

    internal static unsafe int GetColorValue(cl_variable_COLORREF* variable)
    {
        return *(int*)((nint)variable + 28);
    }

    /// <summary>
    /// Uses the same bits as GetColorValue, so a stored -1 reads as 4294967295 here.
    /// </summary>
    internal static unsafe uint GetColorValueUnsigned(cl_variable_COLORREF* variable)
    {
        return (uint)(*(int*)((nint)variable + 28));
    }

    internal static unsafe void SetColorValue(cl_variable_COLORREF* variable, int newvalue)
    {
        *(int*)((nint)variable + 28) = newvalue;
    }

    /// <summary>
    /// Parses through get_color_value_from_string: "255, 128, 0" gives 255 | 128 &lt;&lt; 8 =
    /// 33023. A single number is stored as it is, and any other count of numbers gives 0.
    /// </summary>
    internal static unsafe void SetColorFromString(cl_variable_COLORREF* variable, StringHandle* newvalue)
    {
        *(int*)((nint)variable + 28) = (int)get_color_value_from_string(newvalue);
    }

    internal static unsafe void SetColorFromPointer(cl_variable_COLORREF* variable, uint* newvalue)
    {
        *(int*)((nint)variable + 28) = *(int*)newvalue;
    }

    internal static unsafe void SetColorSecondary(cl_variable_COLORREF* variable, uint* newvalue)
    {
        *(int*)((nint)variable + 32) = *(int*)newvalue;
    }

    /// <summary>
    /// strtoul parses in base 10 and the result is cast to int, so "4294967295" gives -1 and text
    /// without leading digits gives 0. SetIntFromString parses the same way.
    /// </summary>
    internal static unsafe int GetStringAsInt(cl_variable_string* variable)
    {
        return (int)strtoul(GetStringData((StringBuffer*)((nint)variable + 28)), 0, 10);
    }

    internal static unsafe sbyte* GetStringText(cl_variable_string* variable)
    {
        return GetStringData((StringBuffer*)((nint)variable + 28));
    }

    internal static unsafe double GetStringAsDouble(cl_variable_string* variable)
    {
        return atof(GetStringData((StringBuffer*)((nint)variable + 28)));
    }

    internal static unsafe void SetStringText(cl_variable_string* variable, StringHandle* newvalue)
    {
        AssignString((StringHandle*)((nint)variable + 28), newvalue);
    }

    internal static unsafe void SetStringAlt(cl_variable_string* variable, StringHandle* newvalue)
    {
        AssignString((StringHandle*)((nint)variable + 32), newvalue);
    }

    /// <summary>
    /// Returns the int at offset 28 widened to double, which is exact for every int.
    /// </summary>
    internal static unsafe double GetIntValue(cl_variable_int* variable)
    {
        return *(int*)((nint)variable + 28);
    }

    internal static unsafe void SetIntFromString(cl_variable_int* variable, StringHandle* newvalue)
    {
        *(int*)((nint)variable + 28) = (int)strtoul(GetStringData((StringBuffer*)newvalue), 0, 10);
    }

    /// <summary>
    /// The cast truncates toward zero: 2.9 stores 2 and -2.9 stores -2.
    /// </summary>
    internal static unsafe void SetIntFromDouble(cl_variable_int* variable, double newvalue)
    {
        *(int*)((nint)variable + 28) = (int)newvalue;
    }

    internal static unsafe CRuntimeClass* GetDialogClass()
    {
        return GetButtonRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetHoverMessageMap(CHoverButton* button)
    {
        return GetHoverButtonMessageMap();
    }

    /// <summary>
    /// After setting the hover flag, this invalidates the whole window whose handle is at offset
    /// 32, with erase set, so the button repaints. The message result is 0.
    /// </summary>
    internal static unsafe int OnMouseEnter(CHoverButton* button, uint wparam, int lparam)
    {
        *(int*)((nint)button + 116) = 1;
        InvalidateRect(*(int*)((nint)button + 32), 0, 1);
        return 0;
    }

    /// <summary>
    /// Clears both flags before invalidating, so the repaint sees the button as neither hovered nor
    /// tracking.
    /// </summary>
    internal static unsafe int OnMouseLeave(CHoverButton* button, uint wparam, int lparam)
    {
        *(int*)((nint)button + 140) = 0;
        *(int*)((nint)button + 116) = 0;
        InvalidateRect(*(int*)((nint)button + 32), 0, 1);
        return 0;
    }

    /// <summary>
    /// Applies the same rectangle conversion to both sides: a source of {0, 0, 64, 32} becomes
    /// origin 0, 0 with size 64 by 32.
    /// </summary>
    internal static unsafe int StretchRect(CImage* image, HDC__* hDestDC, tagRECT* rectDest, tagRECT* rectSrc, uint dwROP)
    {
        int num;
        int num2;
        int num3;
        int num4 = *(int*)((nint)rectSrc + 4);
        num3 = *(int*)rectSrc;
        num2 = *(int*)((nint)rectDest + 4);
        num = *(int*)rectDest;
        return StretchPixels(image, hDestDC, num, num2, *(int*)((nint)rectDest + 8) - num, *(int*)((nint)rectDest + 12) - num2, num3, num4, *(int*)((nint)rectSrc + 8) - num3, *(int*)((nint)rectSrc + 12) - num4, dwROP);
    }

    /// <summary>
    /// Takes the image's DC with GetImageDC, blits from the DC then held at offset 40, and releases
    /// it again before returning StretchBlt's result.
    /// </summary>
    internal static unsafe int StretchPixels(CImage* image, HDC__* hDestDC, int xDest, int yDest, int nDestWidth, int nDestHeight, int xSrc, int ySrc, int nSrcWidth, int nSrcHeight, uint dwROP)
    {
        GetImageDC(image);
        int num = StretchBlt(hDestDC, xDest, yDest, nDestWidth, nDestHeight, *(int*)((nint)image + 40), xSrc, ySrc, nSrcWidth, nSrcHeight, dwROP);
        ReleaseImageDC(image);
        return num;
    }

    /// <summary>
    /// The device-context handle is the int at offset 4 of the CDC.
    /// </summary>
    internal static unsafe int DrawEdgeFrame(CDC* dc, tagRECT* lpRect, uint nEdge, uint nFlags)
    {
        return DrawEdge(*(int*)((nint)dc + 4), lpRect, nEdge, nFlags);
    }

    /// <summary>
    /// Follows the same count-then-resize order as SerializeSource, with the elements handed to
    /// SerializeStrings.
    /// </summary>
    internal static unsafe void SerializeObjects(ObjectList* list, CArchive* archive)
    {
        if ((*(int*)((nint)archive + 24) & 1) == 0)
        {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)list + 12)));
        }
        else
        {
            uint num = ReadArchiveCount(archive);
            SetObjectListSize(list, (int)num, -1);
        }
        SerializeStrings(archive, *(nint*)((nint)list + 4), *(int*)((nint)list + 12));
    }

    /// <summary>
    /// Maps to _mbsnbcpy, so _Count is a number of bytes, not characters.
    /// </summary>
    internal static unsafe sbyte* _tcsncpy(sbyte* _Dst, sbyte* _Source, uint _Count)
    {
        return (sbyte*)_mbsnbcpy((byte*)_Dst, (byte*)_Source, _Count);
    }

    /// <summary>
    /// Queues ReleaseObjectList, which runs ClearObjects on the module's object list.
    /// </summary>
    internal static unsafe void RegisterShutdownHandler()
    {
        _atexit_m((delegate*<void>)(&ReleaseObjectList));
    }

    /// <summary>
    /// Visits every pixel, with i running up to the int at offset 16 and j up to the int at 20, and
    /// replaces each exact RGB(192, 192, 192) pixel with system color 15. It reads and writes
    /// through the direct view that InitFastImageBits sets up.
    /// </summary>
    internal static unsafe void SwapGrayPixels(cl_fast_image* image, en_color_swap_mode swap_mode)
    {
        int num3 = *(int*)((nint)image + 16);
        int num4 = *(int*)((nint)image + 20);
        uint sysColor = GetSysColor(15);
        int i = 0;
        if (0 < num3)
        {
            do
            {
                int j = 0;
                if (0 < num4)
                {
                    do
                    {
                        uint color = GetFastPixel(image, i, j);
                        if ((byte)color == 192 && (byte)(color >> 8) == 192 && (byte)(color >> 16) == 192)
                        {
                            // GetSysColor puts red in the low byte, so the three shifts pass red,
                            // green and blue in the order SetFastPixel takes them.
                            SetFastPixel(image, i, j, (byte)sysColor, (byte)(sysColor >> 8), (byte)(sysColor >> 16));
                        }
                        j++;
                    }
                    while (j < num4);
                }
                i++;
            }
            while (i < num3);
        }
    }

    /// <summary>
    /// Shrinks dest in one direction so its width-to-height ratio matches src, keeps it centered,
    /// and returns true when dest changed. It returns false when src has zero width or height, or
    /// when the ratios are already equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool preserve_aspect(CRect* dest, CRect* src)
    {
        if (*(int*)((nint)src + 8) - *(int*)src != 0)
        {
            int num10 = *(int*)((nint)src + 12) - *(int*)((nint)src + 4);
            if (num10 != 0)
            {
                double num = (*(int*)((nint)src + 8) - *(int*)src) / (double)num10;
                int num2 = *(int*)((nint)dest + 8);
                double num3 = num2 - *(int*)dest;
                int num4 = *(int*)((nint)dest + 12);
                double num5 = num4 - *(int*)((nint)dest + 4);
                double num6 = num3 / num5;
                if (num6 <= num)
                {
                    if (num6 >= num)
                    {
                        return false;
                    }
                    // dest is narrower than src, so the height is recomputed: src 400 by 200 and
                    // dest {0, 0, 300, 300} give height 150, top 0 + (300 - 150) / 2 = 75 and
                    // bottom 225.
                    int num7 = (int)Math.Floor(num3 / num + 0.49999);
                    int num8 = *(int*)((nint)dest + 4);
                    int num9 = num8 + (num4 - num8 - num7) / 2;
                    *(int*)((nint)dest + 4) = num9;
                    *(int*)((nint)dest + 12) = num9 + num7;
                    return true;
                }
                // dest is wider than src, so the width is recomputed: src 400 by 200 and dest {0,
                // 0, 300, 100} give width 200, left 50 and right 250.
                int num11 = (int)Math.Floor(num5 * num + 0.49999);
                int num12 = *(int*)dest;
                int num13 = num12 + (num2 - num12 - num11) / 2;
                *(int*)dest = num13;
                *(int*)((nint)dest + 8) = num13 + num11;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Asks for one character more than the current length, so PathAddBackslashA has room for the
    /// backslash it may append, and then releases the buffer.
    /// </summary>
    internal static unsafe void AppendBackslash(PathBuffer* path)
    {
        PathAddBackslashA(GetStringBuffer((StringBuffer*)path, GetStringLength((StringBuffer*)path) + 1));
        ReleaseStringBuffer((StringBuffer*)path, -1);
    }

    /// <summary>
    /// Returns PathRemoveFileSpecA's result, which is nonzero when something was removed.
    /// </summary>
    internal static unsafe int RemoveFileSpec(PathBuffer* path)
    {
        int result = PathRemoveFileSpecA(GetStringBuffer((StringBuffer*)path, GetStringLength((StringBuffer*)path)));
        ReleaseStringBuffer((StringBuffer*)path, -1);
        return result;
    }

    /// <summary>
    /// Destroys each string in the array at offset 4 (four-byte elements, count at offset 12)
    /// before freeing the array and nulling its pointer. Offsets 16 and 12 are zeroed even when no
    /// array was allocated, so the list always ends empty.
    /// </summary>
    internal static unsafe void ClearObjects(ObjectList* list)
    {
        if (*(nint*)((nint)list + 4) != 0)
        {
            int i = 0;
            if (0 < *(int*)((nint)list + 12))
            {
                do
                {
                    DestroyString((StringHandle*)(i * 4 + *(nint*)((nint)list + 4)));
                    i++;
                }
                while (i < *(int*)((nint)list + 12));
            }
            DeleteArrayData(*(nint*)((nint)list + 4));
            *(nint*)((nint)list + 4) = 0;
        }
        *(int*)((nint)list + 16) = 0;
        *(int*)((nint)list + 12) = 0;
    }

    /// <summary>
    /// The handler is cleaned up as a string-to-string map.
    /// </summary>
    internal static unsafe void ResetLanguage(cl_language_handler* handler)
    {
        DestroyStringMap((CMapStringToString*)handler);
    }

    /// <summary>
    /// Maps to _mbsrchr, which scans multibyte text for the last occurrence of _C.
    /// </summary>
    internal static unsafe sbyte* _tcsrchr(sbyte* _S, uint _C)
    {
        return (sbyte*)_mbsrchr((byte*)_S, _C);
    }

    /// <summary>
    /// Queues ReleaseLanguageHandler, which resets the language handler's string map.
    /// </summary>
    internal static unsafe void RegisterShutdownAlt()
    {
        _atexit_m((delegate*<void>)(&ReleaseLanguageHandler));
    }

    /// <summary>
    /// Follows the same pattern as SerializeSources, but the elements are four-byte pointers
    /// written and read as raw values. Chunks are therefore capped at 536870911 elements
    /// (2147483644 bytes).
    /// </summary>
    internal static unsafe void SerializeEntries(CArchive* ar, cl_trace_entry** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint num = (uint)nCount;
            cl_trace_entry** ptr = pElements;
            if ((uint)nCount > 0u)
            {
                uint num2;
                do
                {
                    if (num < 536870911u)
                    {
                        num2 = num;
                    }
                    else
                    {
                        num2 = 536870911u;
                    }
                    WriteArchive(ar, ptr, num2 * 4u);
                    num -= num2;
                    ptr = (cl_trace_entry**)((int)(num2 * 4u) + (nint)ptr);
                }
                while (num > 0u);
            }
        }
        else
        {
            uint num3 = (uint)nCount;
            cl_trace_entry** ptr2 = pElements;
            if ((uint)nCount > 0u)
            {
                uint num4;
                while (true)
                {
                    if (num3 < 536870911u)
                    {
                        num4 = num3;
                    }
                    else
                    {
                        num4 = 536870911u;
                    }
                    uint num5 = num4 * 4u;
                    if (ReadArchive(ar, ptr2, num5) != num5)
                    {
                        break;
                    }
                    num3 -= num4;
                    ptr2 = (cl_trace_entry**)((int)(num4 * 4u) + (nint)ptr2);
                    if (num3 <= 0u)
                    {
                        return;
                    }
                }
                AfxThrowArchiveException(3, 0);
            }
        }
    }

    /// <summary>
    /// Follows the count-then-resize order of SerializeSource, with the pointer elements passed to
    /// SerializeEntries.
    /// </summary>
    internal static unsafe void SerializePointers(PointerArray* array, CArchive* archive)
    {
        if ((*(int*)((nint)archive + 24) & 1) == 0)
        {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 12)));
        }
        else
        {
            uint num = ReadArchiveCount(archive);
            SetPointerArraySize(array, (int)num, -1);
        }
        SerializeEntries(archive, (cl_trace_entry**)*(nint*)((nint)array + 4), *(int*)((nint)array + 12));
    }

    /// <summary>
    /// Destroys nine strings: those at offsets 8 and 16, then the seven from 24 to 48. In between,
    /// the int at offset 12 is set to -1.
    /// </summary>
    internal static unsafe void ResetTrace(cl_trace* trace)
    {
        cl_trace_source* ptr = (cl_trace_source*)((nint)trace + 8);
        DestroyString((StringBuffer*)ptr);
        DestroyString((StringBuffer*)((nint)ptr + 8));
        *(int*)((nint)ptr + 4) = -1;
        DestroyString((StringBuffer*)((nint)trace + 24));
        DestroyString((StringBuffer*)((nint)trace + 28));
        DestroyString((StringBuffer*)((nint)trace + 32));
        DestroyString((StringBuffer*)((nint)trace + 36));
        DestroyString((StringBuffer*)((nint)trace + 40));
        DestroyString((StringBuffer*)((nint)trace + 44));
        DestroyString((StringBuffer*)((nint)trace + 48));
    }
}
