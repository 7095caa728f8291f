/*
 * Tests the JPEG section list that Module1 keeps in static fields: xl is the section array, xj its
 * count, and xu switches the byte-order helpers between high byte first and low byte first.
 * ReadSections builds the list from a JPEG made here, with three extra segments after SOI, and
 * copies each segment into its own malloc'd block. FreeSections releases those blocks and the
 * array. Because the list and xu are static, each test sets them before use; xUnit runs the tests
 * of one class one at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class JpegSectionTests
{
    private const int ImageData = 4321;

    /// <summary>
    /// Builds a marker segment: 0xFF, the marker, then a high-byte-first length that counts its own
    /// two bytes, so a 14-byte payload gives length 16.
    /// </summary>
    private static byte[] Segment(int marker, byte[] payload)
    {
        int length = payload.Length + 2;
        return new byte[] { 0xFF, (byte)marker, (byte)(length >> 8), (byte)length }.Concat(payload).ToArray();
    }

    // A JPEG encoded by System.Drawing with an Exif (APP1), an unknown APP2 and a comment put after SOI.
    private static byte[] MakeJpeg(string comment)
    {
        byte[] encoded;
        using (Bitmap bitmap = new Bitmap(8, 8))
        using (MemoryStream stream = new MemoryStream())
        {
            bitmap.Save(stream, ImageFormat.Jpeg);
            encoded = stream.ToArray();
        }
        // After the six bytes of Exif\0\0 comes a TIFF header: MM, then 42, then the first IFD
        // offset 8, all high byte first.
        byte[] exif = Encoding.ASCII.GetBytes("Exif\0\0MM\0\x2A\0\0\0\x08");
        // encoded.Take(2) is the SOI marker; the three segments go right after it and the
        // encoder's own segments follow them.
        return encoded.Take(2)
            .Concat(Segment(0xE1, exif))
            .Concat(Segment(0xE2, Encoding.ASCII.GetBytes("unknown\0")))
            .Concat(Segment(0xFE, Encoding.ASCII.GetBytes(comment)))
            .Concat(encoded.Skip(2)).ToArray();
    }

    // Reads the sections as the JPEG reader lays them out: each section's bytes from its length on,
    // then after SOS the rest of the file as one image-data section; room is left after the last record.
    private static void ReadSections(byte[] jpeg)
    {
        // calloc zeroes all 64 entries, and the entries this JPEG does not use stay zero.
        Module1.xl = (Section_t*)Module1.calloc(64, (nuint)sizeof(Section_t));
        Module1.xj = 0;
        // Starts after SOI. Each pass reads the marker byte and the two length bytes, stores the
        // length field with its payload, and jumps past both.
        for (int at = 2; ;)
        {
            int marker = jpeg[at + 1], size = jpeg[at + 2] << 8 | jpeg[at + 3];
            AddSection(marker, jpeg, at + 2, size);
            at += 2 + size;
            if (marker == 0xDA)
            {
                // Everything after the SOS segment, including the closing FF D9, becomes one
                // section of type ImageData.
                AddSection(ImageData, jpeg, at, jpeg.Length - at);
                return;
            }
        }
    }

    private static void AddSection(int type, byte[] jpeg, int start, int size)
    {
        Section_t* section = Module1.xl + Module1.xj++;
        section->Data = (byte*)Module1.malloc((nuint)size);
        Marshal.Copy(jpeg, start, (IntPtr)section->Data, size);
        section->Type = type;
        section->Size = (uint)size;
    }

    private static void FreeSections()
    {
        for (int i = 0; i < Module1.xj; i++) Module1.free(Module1.xl[i].Data);
        Module1.free(Module1.xl);
        Module1.xj = 0;
    }

    [Fact]
    public void SectionListFindsReadsAndRemovesSections()
    {
        ReadSections(MakeJpeg("made by a test"));
        try
        {
            int count = Module1.xj;
            Section_t* comment = Module1.FindSection(0xFE);
            Assert.True(comment != null);
            // Data starts at the length field, so the comment text begins 2 bytes in and is Size -
            // 2 bytes long.
            Assert.Equal("made by a test", Encoding.ASCII.GetString(comment->Data + 2, (int)comment->Size - 2));

            // The Exif header says high byte first: the TIFF magic, the first IFD offset, and a value put back.
            Section_t* exif = Module1.FindSection(0xE1);
            // The 2 length bytes plus the 6 of Exif\0\0 put the TIFF header at offset 8 in Data.
            byte* tiff = exif->Data + 8;
            // Setting xu to 1 makes Get16u, Get32u and Put32u work high byte first.
            Module1.xu = tiff[0] == 'M' ? 1 : 0;
            Assert.Equal(42, Module1.Get16u(tiff + 2));
            Assert.Equal(8u, Module1.Get32u(tiff + 4));
            Module1.Put32u(tiff + 4, 0x12345678u);
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, new[] { tiff[4], tiff[5], tiff[6], tiff[7] });
            Assert.Equal(0x12345678u, Module1.Get32u(tiff + 4));

            // Only the APP2 segment counts as unknown. The call returns how many sections it
            // removed, and 0 when it is run a second time.
            Assert.Equal(1, Module1.RemoveUnknownSections());
            Assert.Equal(count - 1, Module1.xj);
            Assert.True(Module1.FindSection(0xE2) == null);
            Assert.True(Module1.FindSection(0xE1) != null && Module1.FindSection(0xFE) != null && Module1.FindSection(0xDA) != null);
            Assert.Equal(ImageData, Module1.xl[Module1.xj - 1].Type);
            Assert.Equal(0, Module1.RemoveUnknownSections());

            Assert.Equal(1, Module1.RemoveSectionType(0xFE));
            Assert.True(Module1.FindSection(0xFE) == null);
            Assert.Equal(count - 2, Module1.xj);
            Assert.Equal(0, Module1.RemoveSectionType(0xFE));
            // The image-data section still ends with FF D9 after both removals.
            Assert.Equal(0xFFD9, Module1.xl[Module1.xj - 1].Data[Module1.xl[Module1.xj - 1].Size - 2] << 8 | Module1.xl[Module1.xj - 1].Data[Module1.xl[Module1.xj - 1].Size - 1]);
        }
        finally
        {
            FreeSections();
        }
    }

    [Fact]
    public void LowByteFirstOrderReadsAndWritesReversedAndKeepsTheSign()
    {
        // With xu at 0 these bytes read low byte first: FE FF gives 0xFFFE, and all four give
        // 0xFFFFFFFE, which is -2 as a signed value.
        byte* bytes = stackalloc byte[] { 0xFE, 0xFF, 0xFF, 0xFF };
        Module1.xu = 0;
        Assert.Equal(0xFFFE, Module1.Get16u(bytes));
        Assert.Equal(-2, Module1.Get32s(bytes));
        Assert.Equal(0xFFFFFFFEu, Module1.Get32u(bytes));
        Module1.Put32u(bytes, 0x01020304u);
        Assert.Equal(new byte[] { 0x04, 0x03, 0x02, 0x01 }, new[] { bytes[0], bytes[1], bytes[2], bytes[3] });

        // With xu at 1, the bytes written above as 04 03 02 01 read as 0x04030201. 0xFFFFFFFE
        // written high byte first still reads back as -2.
        Module1.xu = 1;
        Assert.Equal(0x04030201, Module1.Get32s(bytes));
        Module1.Put32u(bytes, 0xFFFFFFFEu);
        Assert.Equal(-2, Module1.Get32s(bytes));
    }
}
