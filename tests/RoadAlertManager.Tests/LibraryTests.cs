/*
 * Checks the library directly: glyph rendering into dot columns, the checksum, and the text export
 * of a sign. Columns are integers in which bit r stands for row r of an 11-row glyph cell.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NorleRio;
using Xunit;

namespace RoadAlertManager.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// The columns of A in the test font.
        /// </summary>
        static readonly int[] A = { 128, 112, 46, 33, 46, 112, 128 };

        [Fact]
        public void GlyphsOfARealFontBecomeColumnsInEitherDirection()
        {
            FontInfo f = Ui.Font();
            // GenerateFromString reports success, and every glyph is 11 rows high.
            Assert.True(f.GenerateFromString("AB", false));
            Assert.Equal(11, f.FindByCharacter('A').bitmapToGenerate.Height);

            int[] a = f.GenerateIntArray("A", false);
            int[] b = f.GenerateIntArray("B", false);
            // Each glyph is followed by one blank column, so A takes 8 columns.
            Assert.Equal(A.Concat(new[] { 0 }), a);
            Assert.Equal(a.Concat(b), f.GenerateIntArray("AB", false));
            // Right-to-left reverses the order of the glyphs, not the columns inside each glyph.
            Assert.Equal(b.Concat(a), f.GenerateIntArray("AB", true));
            // A character with no glyph adds no columns.
            Assert.Equal(a, f.GenerateIntArray("A?", false));
            // Ink from the ring of Å down to the tail of g spans 12 rows; the cell keeps 11.
            Assert.True(f.GenerateFromString("\u00c5g", false));
            Assert.Equal(11, f.FindByCharacter('g').bitmapToGenerate.Height);
        }

        [Fact]
        public void OnlyAFontWhoseCellIsUnderElevenRowsIsTooSmall()
        {
            // The ink starts 4 rows down. At 10 points the 17-row cell holds the 11 rows from
            // there; at 8 points the cell is 13 rows, so they move up; at 6 points it is 10 rows.
            Assert.True(Ui.Font(10).GenerateFromString("AB", false));
            Assert.True(Ui.Font(8).GenerateFromString("AB", false));
            Assert.False(Ui.Font(6).GenerateFromString("AB", false));
        }

        [Fact]
        public void CrcOfTheCheckStringIsBB3D()
        {
            // The CRC starts at 0 and takes the nine ASCII digits one byte at a time.
            ushort crc = 0;
            foreach (byte b in Encoding.ASCII.GetBytes("123456789"))
                crc = CRC16.CRC16_single(crc, b);
            Assert.Equal(0xBB3D, crc);
        }

        [Fact]
        public void ExportWritesHeadersRowsOfTwentyAndTheChecksum()
        {
            string dir = Ui.NewFolder();
            FontInfo f = Ui.Font();
            SignInfo sign = new SignInfo { Name = "Both" };
            sign.signMesgs.Add(Ui.Message(SignType.Scrolling, false, "AAAA"));
            sign.signMesgs.Add(Ui.Message(SignType.Rolling, true, "AB", "A", ""));
            Assert.True(f.GenerateFromString("AB", false));

            // Export writes Name.txt into the folder and returns an empty string on success.
            Assert.Equal("", sign.Export(dir, f));

            string[] lines = File.ReadAllLines(Path.Combine(dir, "Both.txt"));
            int[] scroll = f.GenerateIntArray("AAAA", false);
            Assert.Equal(32, scroll.Length);
            // Each message gets a header of P, the type letter, the direction letter and the
            // message number, followed by its column count. D lines then carry at most 20 columns
            // each, so 32 columns become 20 and 12. A rolling message has one numbered D line for
            // each non-empty line, so the blank third line writes nothing.
            Assert.Equal(new[]
            {
                "PSL1,32",
                "D1," + string.Join(",", scroll.Take(20)),
                "D1," + string.Join(",", scroll.Skip(20)),
                "PRR2," + f.GenerateIntArray("AB", true).Length,
                "D1," + string.Join(",", f.GenerateIntArray("AB", true)),
                "D2," + string.Join(",", f.GenerateIntArray("A", true)),
            }, lines.Take(lines.Length - 1));

            ushort crc = 0;
            // The checksum covers all earlier lines joined together, without line breaks.
            foreach (byte b in Encoding.ASCII.GetBytes(string.Concat(lines.Take(lines.Length - 1))))
                crc = CRC16.CRC16_single(crc, b);
            Assert.Equal("C" + crc, lines.Last());
        }

        [Fact]
        public void ExportOfARollingMessageWithAMissingLineReturnsTheError()
        {
            string dir = Ui.NewFolder();
            FontInfo f = Ui.Font();
            f.GenerateFromString("A", false);
            SignInfo sign = new SignInfo { Name = "Broken" };
            SignMesg sm = new SignMesg { signType = SignType.Rolling };
            // Only the first line is filled, although a rolling message needs a second one.
            sm.Lines[0] = "A";
            sign.signMesgs.Add(sm);

            // A non-empty return is the error text.
            Assert.NotEqual("", sign.Export(dir, f));
            // The file is closed again, so it can be removed.
            File.Delete(Path.Combine(dir, "Broken.txt"));
        }
    }
}
