/*
 * xUnit tests covering clip handling in OggStream and OGGFile. The Bitstream setter must reject
 * bad data and keep the old clip. OGGFile must refuse unusable files. The Streamheader and
 * Checksum bytes must follow zlib stored-block framing for the clip length.
 * OggStreams.UpdateOffsets must place clips one after another. The Adler32 and BigEndian helpers
 * compute the expected checksum values separately from the code under test.
 */
using System;
using System.IO;
using System.Linq;
using Spracheditor.DB;
using Xunit;

namespace Spracheditor.Tests
{
    public class OggTests
    {
        /// <summary>
        /// Read once and shared by every test in the class.
        /// </summary>
        static readonly byte[] shortClip = File.ReadAllBytes(Gui.Data("short.ogg"));
        static readonly byte[] longClip = File.ReadAllBytes(Gui.Data("long.ogg"));

        [Fact]
        public void BitstreamRefusesEmptyForeignAndTooBigClipsAndKeepsTheOldOne()
        {
            OggStream stream = new OggStream(shortClip);
            Assert.Equal("Die Datei ist leer.", Assert.Throws<InvalidDataException>(() => stream.Bitstream = new byte[0]).Message);
            Assert.Equal("Die Datei ist keine Ogg-Vorbis-Datei.", Assert.Throws<InvalidDataException>(() => stream.Bitstream = new byte[100]).Message);
            // 65536 zero bytes are also not Ogg data, yet OverflowException is expected, so the
            // size check must run before the format check.
            Assert.Contains("zu groß", Assert.Throws<OverflowException>(() => stream.Bitstream = new byte[65536]).Message);
            // All three failed assignments left the original array in place, the same reference.
            Assert.Same(shortClip, stream.Bitstream);
            stream.Bitstream = longClip;
            Assert.Equal(5f, stream.Duration, 2);
            Assert.Equal(2, stream.Channels);
        }

        [Fact]
        public void OpenRefusesMissingForeignAndShortFiles()
        {
            string dir = Gui.TempDir();
            string voice = Gui.VoiceFile(dir);
            Assert.Throws<FileNotFoundException>(() => new OGGFile(Path.Combine(dir, "none.db")));
            Assert.Throws<InvalidDataException>(() => new OGGFile(Gui.Data("short.ogg")));
            byte[] bytes = File.ReadAllBytes(voice);
            // Both a tiny cut and a larger partial cut of a valid voice file must be refused.
            foreach (int length in new[] { 3, 5000 })
            {
                string cut = Path.Combine(dir, "cut" + length + ".db");
                File.WriteAllBytes(cut, bytes.Take(length).ToArray());
                Assert.Contains("keine gültige Sprachdatei", Assert.Throws<InvalidDataException>(() => new OGGFile(cut)).Message);
            }
        }

        [Fact]
        public void StreamheaderAndChecksumFollowTheClipLength()
        {
            OggStream small = new OggStream(shortClip);
            // 0x78 0xDA is a zlib header, and 0x01 marks a final stored deflate block.
            Assert.Equal(new byte[] { 0x78, 0xDA, 0x01 }, small.Streamheader.Take(3));
            Assert.Equal(shortClip.Length, BitConverter.ToInt16(small.Streamheader, 3));
            // NLEN is the one's complement of LEN, read as Int16: a length of 1000 gives -1001.
            Assert.Equal(-(shortClip.Length + 1), BitConverter.ToInt16(small.Streamheader, 5));
            Assert.Equal(4, small.Checksum.Length);
            Assert.Equal(Adler32(shortClip), BigEndian(small.Checksum, 0));

            // Three chained copies of the long clip and the short one make a valid clip over 32767 bytes.
            byte[] big = longClip.Concat(longClip).Concat(longClip).Concat(shortClip).ToArray();
            OggStream large = new OggStream(big);
            // 0x00 marks a non-final stored block, because the data needs a trailing empty final
            // block.
            Assert.Equal(new byte[] { 0x78, 0xDA, 0x00 }, large.Streamheader.Take(3));
            Assert.Equal(big.Length, BitConverter.ToUInt16(large.Streamheader, 3));
            Assert.Equal(0xFFFF - big.Length, BitConverter.ToUInt16(large.Streamheader, 5));
            // Bytes 1,0,0,FF,FF form that empty final stored block (LEN 0, NLEN 0xFFFF), so the
            // Adler-32 value starts at index 5.
            Assert.Equal(new byte[] { 1, 0, 0, 0xFF, 0xFF }, large.Checksum.Take(5));
            Assert.Equal(Adler32(big), BigEndian(large.Checksum, 5));

            OggStream headerOnly = new OggStream(0x810);
            headerOnly.Streamheader = new byte[] { 0x78, 0xDA, 0x00, 0x40, 0x9C, 0xBF, 0x63 };
            // LEN bytes 0x40 0x9C read little-endian give 0x9C40 = 40000, and 0xBF 0x63 is its
            // complement.
            Assert.Equal(40000, headerOnly.Length);
            // A zlib header with flag byte 0x9C instead of 0xDA is rejected.
            Assert.Throws<InvalidDataException>(() => headerOnly.Streamheader = new byte[] { 0x78, 0x9C, 0, 0, 0, 0, 0 });
        }

        static uint BigEndian(byte[] bytes, int at)
        {
            return (uint)(bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3]);
        }

        static uint Adler32(byte[] bytes)
        {
            uint a = 1, b = 0;
            foreach (byte x in bytes)
            {
                // 65521 is the Adler-32 modulus.
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            return b << 16 | a;
        }

        [Fact]
        public void UpdateOffsetsLaysTheClipsBackToBack()
        {
            OggStreams streams = new OggStreams();
            streams.AddLast(new OggStream(shortClip));
            streams.AddLast(new OggStream(longClip));
            streams.UpdateOffsets();
            Assert.Equal(0x810, streams.First.Value.Offset);
            // Each clip occupies its own length plus 7 header bytes and 4 checksum bytes.
            Assert.Equal(0x810 + shortClip.Length + 4 + 7, streams.Last.Value.Offset);
            Assert.Equal(streams.Last.Value.Offset + longClip.Length + 4 + 7, streams.ByteLength);

            // The layout starts from the first stream's current offset, not a fixed 0x810.
            streams.First.Value.Offset = 100;
            streams.UpdateOffsets();
            Assert.Equal(100 + shortClip.Length + 4 + 7, streams.Last.Value.Offset);
        }
    }
}
