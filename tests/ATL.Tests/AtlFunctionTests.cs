/*
 * Each test builds an ATL structure itself, writes only the fields the function under test reads
 * at their byte offsets, calls Module1, and reads the results back through the same offsets. The
 * tests then release what the functions allocated, through FreeWideBuffer, ResetFastImage,
 * ClearObjects, free and fclose. libc's fread and fclose are imported to read and close the C
 * stream that OpenStreamFile leaves in its structure.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATL;
using Xunit;

// The library's functions called as a caller would, on 64-bit: each keeps a heap pointer in its structure.
public unsafe class AtlFunctionTests
{
    [DllImport("libc.so.6")]
    private static extern nuint fread(void* buffer, nuint size, nuint count, _iobuf* stream);

    [DllImport("libc.so.6")]
    private static extern int fclose(_iobuf* stream);

    [Fact]
    public void WideStringFromAnsiReadsBackInlineAndOnTheHeap()
    {
        // The first 8 bytes hold the pointer to the text; the inline storage begins right after
        // it.
        WideStringBuffer buffer;
        char* inline = (char*)((byte*)&buffer + 8);
        // The 10-character text stays inline and the 200-character one goes to the heap; the
        // assertion below puts the boundary at 128 characters.
        foreach (string ansi in new[] { "short text", new string('x', 200) })
        {
            *(char**)&buffer = inline; // as the constructor leaves it
            IntPtr text = Marshal.StringToHGlobalAnsi(ansi);
            Module1.SetWideStringFromAnsi(&buffer, (sbyte*)text, 0);
            Marshal.FreeHGlobal(text);
            Assert.Equal(ansi, new string(*(char**)&buffer));
            Assert.Equal(ansi.Length >= 128, *(char**)&buffer != inline);
            Module1.FreeWideBuffer(&buffer);
        }
    }

    [Fact]
    public void GrayPixelsOfAFastImageTakeTheSystemColor()
    {
        cl_fast_image image = default;
        // A 3 by 2 image at 24 bits a pixel; the call returns 1 on success.
        Assert.Equal(1, Module1.CreateImageDefault((CImage*)&image, 3, 2, 24, 0));
        Module1.InitFastImageBits(&image);
        Module1.SetFastPixel(&image, 0, 0, 192, 192, 192);
        Module1.SetFastPixel(&image, 2, 1, 10, 20, 30);
        // Pixel (0,0) is gray 192,192,192 and gets replaced; pixel (2,1) is not gray and keeps its
        // value.
        Module1.SwapGrayPixels(&image, default);

        // GetSysColor keeps red in the low byte, so the blue byte, which is stored first in the
        // pixel, is system >> 16.
        uint system = Module1.GetSysColor(15);
        byte* bits = (byte*)Module1.GetImageBits((CImage*)&image);
        Assert.Equal(new[] { (byte)(system >> 16), (byte)(system >> 8), (byte)system }, new[] { bits[0], bits[1], bits[2] });
        // Row 1 starts one pitch after row 0, and x = 2 is 2 × 3 = 6 bytes in. The pixel set as
        // 10,20,30 is stored blue first, as 30,20,10.
        byte* last = bits + Module1.GetImagePitch((CImage*)&image) + 6;
        Assert.Equal(new byte[] { 30, 20, 10 }, new[] { last[0], last[1], last[2] });
        // GetFastPixel packs the same pixel red low: 10 | 20 << 8 | 30 << 16 = 0x1E140A.
        Assert.Equal(0x1E140Au, Module1.GetFastPixel(&image, 2, 1));
        Module1.ResetFastImage(&image);
    }

    [Fact]
    public void ArraysLoadedFromAnArchiveStoreTheSameBytes()
    {
        // Two texts (length, characters), then two 4-byte trace-entry values.
        byte[] input = { 2, 0, 0, 0, 3, 0, 0, 0, 97, 98, 99, 2, 0, 0, 0, 100, 101, 2, 0, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8 };
        // Both passes share texts and pointers. The first pass loads them from the 29 input bytes:
        // 17 for the texts (count 2, then 3 and abc, then 2 and de) and 12 for the values (count 2
        // and eight bytes). The second pass stores them into output.
        ObjectList texts = default;
        PointerArray pointers = default;
        MemoryStream output = new MemoryStream();
        foreach (Stream stream in new[] { new MemoryStream(input), output })
        {
            CArchive archive = default;
            // The archive's first field carries the stream as a GCHandle, which is freed after
            // each pass. The int at offset 24 selects loading for the input stream and storing for
            // output.
            GCHandle handle = GCHandle.Alloc(stream);
            *(IntPtr*)&archive = GCHandle.ToIntPtr(handle);
            *(int*)((byte*)&archive + 24) = stream == output ? 0 : 1; // bit 0: loading
            Module1.SerializeObjects(&texts, &archive);
            Module1.SerializePointers(&pointers, &archive);
            handle.Free();
        }
        Assert.Equal(input, output.ToArray());
        Module1.ClearObjects(&texts);
    }

    [Fact]
    public void CommentDialogExchangesItsTextsAndCheckBox()
    {
        using (Form form = new Form())
        {
            // The test adds only the check box. The controls named 5605 and 45090, which are read
            // below, must come from DoDataExchange itself.
            form.Controls.Add(new CheckBox { Name = "1540" });
            cl_jpeg_comment_dlg dialog = default;
            // The dialog's window handle goes at offset 32, the comment string at 296 and the
            // check value at 664; the exchange's field at offset 4 points back to the dialog.
            byte* fields = (byte*)&dialog;
            *(int*)(fields + 32) = (int)form.Handle;
            IntPtr comment = Marshal.StringToHGlobalAnsi("a comment");
            Module1.ConstructString((StringHandle*)(fields + 296), (sbyte*)comment);
            Marshal.FreeHGlobal(comment);
            *(int*)(fields + 664) = 1;
            CDataExchange exchange = default;
            *(cl_jpeg_comment_dlg**)((byte*)&exchange + 4) = &dialog;

            // Loading, with the exchange's first int left at 0, shows the comment in control 5605
            // and ticks the box because 664 holds 1.
            Module1.DoDataExchange(&dialog, &exchange);
            Assert.Equal("a comment", form.Controls["5605"].Text);
            CheckBox check = (CheckBox)form.Controls["1540"];
            Assert.True(check.Checked);

            form.Controls["45090"].Text = "edited";
            check.Checked = false;
            *(int*)&exchange = 1; // saving
            // Saving reads control 45090 into the string at offset 288, and the cleared box into
            // 664 as 0.
            Module1.DoDataExchange(&dialog, &exchange);
            Assert.Equal("edited", new string(Module1.GetStringData((StringBuffer*)(fields + 288))));
            Assert.Equal(0, *(int*)(fields + 664));
        }
    }

    [Fact]
    public void StreamFileReadsIntoASafeAllocaBuffer()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "file contents");
        _ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer list = default;
        // Two nodes of 4 and 64 bytes; each is one malloc block whose first 8 bytes link to the
        // older node.
        byte* first = (byte*)Module1.AllocaSafeBuffer(&list, 4);
        byte* buffer = (byte*)Module1.AllocaSafeBuffer(&list, 64);
        // The head is the newest node, 8 bytes before its buffer; it links to the first node.
        Assert.True(*(byte**)&list == buffer - 8 && *(byte**)(buffer - 8) == first - 8 && *(byte**)(first - 8) == null);

        CxIOFile file = default;
        IntPtr name = Marshal.StringToHGlobalAnsi(path), mode = Marshal.StringToHGlobalAnsi("rb");
        // A second open on the same structure fails while the first stream, kept at offset 4, is
        // still open.
        Assert.True(Module1.OpenStreamFile(&file, (sbyte*)name, (sbyte*)mode));
        Assert.False(Module1.OpenStreamFile(&file, (sbyte*)name, (sbyte*)mode));
        _iobuf* stream = *(_iobuf**)((byte*)&file + 4);
        Assert.Equal(13u, (uint)fread(buffer, 1, 64, stream));
        Assert.Equal("file contents", new string((sbyte*)buffer, 0, 13));
        fclose(stream);
        Marshal.FreeHGlobal(name);
        Marshal.FreeHGlobal(mode);
        // Each node is freed from its link, 8 bytes before the pointer that AllocaSafeBuffer
        // returned.
        Module1.free(first - 8);
        Module1.free(buffer - 8);
        File.Delete(path);
    }
}
