// Stand-in for the MFC and ATL members the ATL library calls under their short names:
// - CString (StringHandle, and StringBuffer seen as its text): the 4-byte slot holds the key of a heap
//   text in a table; key 0 is the empty text.
// - CMapStringToString/CMapStringToPtr: each map's entries sit in a table keyed by the map's address.
// - CArchive: a GCHandle to its System.IO.Stream at offset 0, the mode at offset 24 (bit 0: loading).
// - CArray SetSize and SerializeElements: data at offset 4 (8 bytes), count at offset 12.
// - CDialog::Create, GetDlgItem and DDX: a dialog is a WinForms Form whose handle sits at CWnd+32; its
//   items are child controls named by their ID.
// - CImage::CreateEx, GetDC, ReleaseDC and Draw over the GDI stand-in (a DC is the bitmap it draws on).
// - the runtime classes of CDialog and CButton, and the AfxThrow* exceptions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATL;

internal unsafe partial class Module1
{
    private static readonly Dictionary<int, IntPtr> strings = new Dictionary<int, IntPtr>();
    private static int lastStringKey;
    private static readonly sbyte* emptyString = (sbyte*)calloc(1, 1);
    private static readonly Dictionary<nint, Dictionary<string, IntPtr>> maps = new Dictionary<nint, Dictionary<string, IntPtr>>();
    private static readonly Dictionary<nint, nint> temporaryWindows = new Dictionary<nint, nint>();
    private static nint dialogClass, buttonClass;

    private static sbyte* StringText(void* text)
    {
        IntPtr data;
        return strings.TryGetValue(*(int*)text, out data) ? (sbyte*)data : emptyString;
    }

    // Puts a fresh buffer of capacity length + 1 holding the start of source into the slot, which is
    // overwritten, not released.
    private static void NewString(void* text, sbyte* source, int length)
    {
        sbyte* data = (sbyte*)calloc((nuint)length + 1, 1);
        for (int i = 0; i < length && source != null && source[i] != 0; i++) data[i] = source[i];
        strings[++lastStringKey] = (IntPtr)data;
        *(int*)text = lastStringKey;
    }

    private static void FreeString(void* text)
    {
        IntPtr data;
        if (strings.TryGetValue(*(int*)text, out data))
        {
            free((void*)data);
            strings.Remove(*(int*)text);
        }
        *(int*)text = 0;
    }

    internal static void ConstructString(StringHandle* target, StringHandle* source) { ConstructString(target, StringText(source)); }

    internal static void ConstructString(StringHandle* target, sbyte* text) { NewString(target, text, lstrlenA(text)); }

    internal static void DestroyString(StringHandle* text) { FreeString(text); }

    internal static void DestroyString(StringBuffer* text) { FreeString(text); }

    internal static void AssignString(StringHandle* target, StringHandle* source) { AssignString(target, StringText(source)); }

    internal static void AssignString(StringHandle* target, sbyte* text)
    {
        int old = *(int*)target;
        NewString(target, text, lstrlenA(text));
        FreeString(&old);
    }

    internal static int CompareString(StringHandle* text, sbyte* other)
    {
        sbyte* data = StringText(text);
        int i = 0;
        while (data[i] != 0 && data[i] == other[i]) i++;
        return (byte)data[i] - (byte)other[i];
    }

    internal static int GetStringLength(StringBuffer* text) { return lstrlenA(StringText(text)); }

    internal static sbyte* GetStringData(StringBuffer* text) { return StringText(text); }

    // GetBuffer: a writable copy that holds at least minimumLength characters.
    internal static sbyte* GetStringBuffer(StringBuffer* text, int minimumLength)
    {
        int old = *(int*)text;
        sbyte* data = StringText(text);
        NewString(text, data, Math.Max(minimumLength, lstrlenA(data)));
        FreeString(&old);
        return StringText(text);
    }

    // ReleaseBuffer: -1 keeps the text up to its terminator, any other length cuts it there.
    internal static void ReleaseStringBuffer(StringBuffer* text, int newLength)
    {
        sbyte* data = StringText(text);
        if (newLength >= 0 && data != emptyString) data[newLength] = 0;
    }

    internal static StringHandle* GetMapEntry(CMapStringToString* map, sbyte* key)
    {
        Dictionary<string, IntPtr> entries;
        if (!maps.TryGetValue((nint)map, out entries)) maps[(nint)map] = entries = new Dictionary<string, IntPtr>();
        string name = new string(key);
        IntPtr value;
        if (!entries.TryGetValue(name, out value)) entries[name] = value = (IntPtr)calloc(1, 4);
        return (StringHandle*)value;
    }

    internal static void DestroyStringMap(CMapStringToString* map)
    {
        Dictionary<string, IntPtr> entries;
        if (!maps.TryGetValue((nint)map, out entries)) return;
        foreach (IntPtr value in entries.Values)
        {
            DestroyString((StringHandle*)value);
            free((void*)value);
        }
        maps.Remove((nint)map);
    }

    // The pointers a string-to-pointer map holds are not its own.
    internal static void DestroyPointerMap(CMapStringToPtr* map) { maps.Remove((nint)map); }

    private static Stream ArchiveStream(CArchive* archive) { return (Stream)GCHandle.FromIntPtr(*(nint*)archive).Target; }

    internal static void WriteArchive(CArchive* archive, void* data, uint count)
    {
        byte[] bytes = new byte[count];
        Marshal.Copy((IntPtr)data, bytes, 0, bytes.Length);
        ArchiveStream(archive).Write(bytes, 0, bytes.Length);
    }

    internal static uint ReadArchive(CArchive* archive, void* data, uint count)
    {
        byte[] bytes = new byte[count];
        int read = ArchiveStream(archive).Read(bytes, 0, bytes.Length);
        Marshal.Copy(bytes, 0, (IntPtr)data, read);
        return (uint)read;
    }

    internal static void WriteArchiveCount(CArchive* archive, uint count) { WriteArchive(archive, &count, 4); }

    internal static uint ReadArchiveCount(CArchive* archive)
    {
        uint count = 0;
        if (ReadArchive(archive, &count, 4) != 4) AfxThrowArchiveException(3, 0);
        return count;
    }

    // SerializeElements of a CString array: each text as its length and its characters.
    internal static void SerializeStrings(CArchive* archive, nint data, int count)
    {
        for (int i = 0; i < count; i++)
        {
            StringBuffer* text = (StringBuffer*)(data + i * 4);
            if ((*(int*)((nint)archive + 24) & 1) == 0)
            {
                uint length = (uint)GetStringLength(text);
                WriteArchiveCount(archive, length);
                WriteArchive(archive, GetStringData(text), length);
            }
            else
            {
                uint length = ReadArchiveCount(archive);
                if (ReadArchive(archive, GetStringBuffer(text, (int)length), length) != length) AfxThrowArchiveException(3, 0);
                ReleaseStringBuffer(text, (int)length);
            }
        }
    }

    private static void SetArraySize(void* array, int count, int elementSize)
    {
        int* fields = (int*)array;
        byte* data = (byte*)realloc(*(void**)(fields + 1), (nuint)(Math.Max(count, 1) * elementSize));
        for (int i = fields[3] * elementSize; i < count * elementSize; i++) data[i] = 0;
        *(nint*)(fields + 1) = (nint)data;
        fields[3] = count;
    }

    internal static void SetSourceArraySize(SourceArray* array, int count, int growBy) { SetArraySize(array, count, sizeof(cl_trace_source)); }

    internal static void SetPointerArraySize(PointerArray* array, int count, int growBy) { SetArraySize(array, count, 4); }

    internal static void SetObjectListSize(ObjectList* list, int count, int growBy)
    {
        for (int i = count; i < *(int*)((nint)list + 12); i++) DestroyString((StringHandle*)(*(nint*)((nint)list + 4) + i * 4));
        SetArraySize(list, count, 4);
    }

    // operator delete[] of an array's data.
    internal static void DeleteArrayData(nint data) { free((void*)data); }

    private static Control Window(CWnd* window) { return window == null ? null : Control.FromHandle((IntPtr)(*(int*)((nint)window + 32))); }

    // CWnd::FromHandle: one CWnd per window handle.
    private static CWnd* TemporaryWindow(nint handle)
    {
        nint window;
        if (!temporaryWindows.TryGetValue(handle, out window))
        {
            temporaryWindows[handle] = window = (nint)calloc(1, (nuint)sizeof(CWnd));
            *(int*)(window + 32) = (int)handle;
        }
        return (CWnd*)window;
    }

    // CDialog::Create: a modeless dialog window owned by the parent's form.
    internal static int CreateDialogWindow(CDialog* dialog, ushort templateId, CWnd* parentWindow)
    {
        Form form = new Form { Name = templateId.ToString(), Owner = Window(parentWindow) as Form };
        *(int*)((nint)dialog + 32) = (int)form.Handle;
        return 1;
    }

    internal static CWnd* GetDialogItem(CWnd* window, int id)
    {
        Control item = Window(window)?.Controls[id.ToString()];
        return item == null ? null : TemporaryWindow(item.Handle);
    }

    // The dialog item with the ID from the exchange's dialog (offset 4, 8 bytes), made with create when missing.
    private static T DialogItem<T>(CDataExchange* exchange, int id) where T : Control, new()
    {
        Control dialog = Window((CWnd*)*(nint*)((nint)exchange + 4));
        if (dialog == null) return null;
        T item = dialog.Controls[id.ToString()] as T;
        if (item == null)
        {
            item = new T { Name = id.ToString() };
            dialog.Controls.Add(item);
        }
        return item;
    }

    private static bool IsSaving(CDataExchange* exchange) { return *(int*)exchange != 0; }

    internal static void DDX_Control(CDataExchange* exchange, int id, CWnd* control)
    {
        Control item = DialogItem<Control>(exchange, id);
        if (item != null) *(int*)((nint)control + 32) = (int)item.Handle;
    }

    internal static void DDX_Text(CDataExchange* exchange, int id, StringHandle* text)
    {
        TextBox item = DialogItem<TextBox>(exchange, id);
        if (item == null) return;
        if (!IsSaving(exchange))
        {
            item.Text = new string(StringText(text));
            return;
        }
        IntPtr value = Marshal.StringToHGlobalAnsi(item.Text);
        AssignString(text, (sbyte*)value);
        Marshal.FreeHGlobal(value);
    }

    internal static void DDX_Check(CDataExchange* exchange, int id, int* value)
    {
        CheckBox item = DialogItem<CheckBox>(exchange, id);
        if (item == null) return;
        if (IsSaving(exchange)) *value = (int)item.CheckState;
        else item.CheckState = (CheckState)(*value);
    }

    private static CRuntimeClass* RuntimeClass(ref nint record, string name, int objectSize)
    {
        if (record == 0)
        {
            record = (nint)calloc(1, (nuint)sizeof(CRuntimeClass));
            *(IntPtr*)record = Marshal.StringToHGlobalAnsi(name);
            *(int*)(record + sizeof(IntPtr)) = objectSize;
        }
        return (CRuntimeClass*)record;
    }

    internal static CRuntimeClass* GetDialogRuntimeClass() { return RuntimeClass(ref dialogClass, "CDialog", sizeof(CDialog)); }

    internal static CRuntimeClass* GetButtonRuntimeClass() { return RuntimeClass(ref buttonClass, "CButton", 116); }

    // A zeroed block made on first use, for the static records (message maps) of the module's classes.
    internal static void* StaticRecord(ref nint record, int size)
    {
        if (record == 0) record = (nint)calloc(1, (nuint)size);
        return (void*)record;
    }

    // CImage::CreateEx: a top-down DIB section; flag 1 asks for an alpha channel.
    internal static int CreateImageEx(CImage* image, int width, int height, int bitsPerPixel, uint compression, int bitfields, uint flags)
    {
        PixelFormat format = bitsPerPixel == 32 ? ((flags & 1) != 0 ? PixelFormat.Format32bppArgb : PixelFormat.Format32bppRgb)
            : bitsPerPixel == 24 ? PixelFormat.Format24bppRgb : bitsPerPixel == 16 ? PixelFormat.Format16bppRgb555
            : bitsPerPixel == 8 ? PixelFormat.Format8bppIndexed : bitsPerPixel == 4 ? PixelFormat.Format4bppIndexed
            : bitsPerPixel == 1 ? PixelFormat.Format1bppIndexed : PixelFormat.Undefined;
        int rows = Math.Abs(height), pitch = (width * bitsPerPixel + 31) / 32 * 4;
        if (format == PixelFormat.Undefined || width <= 0 || rows == 0) return 0;
        IntPtr bits = (IntPtr)calloc((nuint)(pitch * rows), 1);
        Bitmap bitmap = new Bitmap(width, rows, pitch, format, bits) { Tag = bits };
        *(int*)((nint)image + 4) = (int)GdiHandle(bitmap);
        *(nint*)((nint)image + 8) = bits;
        *(int*)((nint)image + 16) = width;
        *(int*)((nint)image + 20) = rows;
        *(int*)((nint)image + 24) = pitch;
        *(int*)((nint)image + 28) = bitsPerPixel;
        *(sbyte*)((nint)image + 32) = 1;
        *(sbyte*)((nint)image + 33) = (sbyte)(flags & 1);
        *(int*)((nint)image + 36) = -1;
        return 1;
    }

    // CImage::GetDC: the image's DC is its own bitmap.
    internal static HDC__* GetImageDC(CImage* image)
    {
        if (*(int*)((nint)image + 40) == 0) *(int*)((nint)image + 40) = *(int*)((nint)image + 4);
        return (HDC__*)*(int*)((nint)image + 40);
    }

    internal static void ReleaseImageDC(CImage* image) { *(int*)((nint)image + 40) = 0; }

    // CImage::Draw: a plain copy (SRCCOPY) scaled into the destination.
    internal static int DrawImageStretched(CImage* image, HDC__* destinationDc, int x, int y, int width, int height, int sourceX, int sourceY, int sourceWidth, int sourceHeight)
    {
        return StretchPixels(image, destinationDc, x, y, width, height, sourceX, sourceY, sourceWidth, sourceHeight, 0x00CC0020u);
    }

    internal static void AfxThrowMemoryException() { throw new OutOfMemoryException(); }

    internal static void AfxThrowInvalidArgException() { throw new ArgumentException("Invalid argument."); }

    internal static void AfxThrowOleException(int hr) { throw new COMException("OLE error.", hr); }

    internal static void AfxThrowArchiveException(int cause, int archiveName) { throw new IOException("Archive error " + cause + "."); }
}
