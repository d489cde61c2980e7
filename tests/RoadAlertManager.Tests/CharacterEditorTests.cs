/*
 * Drives frmEditCharacters through its private handlers and controls by way of the Ui helpers.
 * Open adds the given messages to the sign, generates a glyph for every character of their lines,
 * and shows the form without blocking. The form shares the test's FontInfo, so each edit is
 * checked by rendering text from that same font. Shown reads the preview back as one number per
 * column, and OnSign builds the number list expected on a 48-column sign. This lets the scrolling
 * and rolling animations be stepped one timer tick at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NorleRio;
using Xunit;

namespace RoadAlertManager.Tests
{
    public class CharacterEditorTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test writes to a folder of its own.
        /// </summary>
        readonly string dir = Ui.NewFolder();
        readonly SignInfo sign = new SignInfo { Name = "T", FontName = "DejaVu Sans" };
        /// <summary>
        /// Not readonly, because a test swaps in a smaller font before it calls Open.
        /// </summary>
        FontInfo font = Ui.Font();

        frmEditCharacters Open(params SignMesg[] messages)
        {
            // Glyphs must exist before the form opens, since its character list shows only
            // generated characters.
            sign.signMesgs.AddRange(messages);
            foreach (SignMesg sm in messages)
                foreach (string line in sm.Lines)
                    font.GenerateFromString(line, false);
            // Both paths point to the same folder, so a saved font can be read back from dir.
            frmEditCharacters form = new frmEditCharacters { signInfo = sign, fontInfo = font, DataPath = dir, FontPath = dir };
            form.Show();
            return form;
        }

        /// <summary>
        /// The preview's dots as the sign shows them: per column, bit r set when row r is lit.
        /// </summary>
        static int[] Shown(BMapSign preview)
        {
            using (Bitmap b = new Bitmap(preview.Width, preview.Height))
            {
                preview.DrawToBitmap(b, new Rectangle(Point.Empty, preview.Size));
                // Samples the centre of each 5x5 cell (offset 2) over 11 rows. For example, a
                // column lit in rows 0 and 7 gives 1 + 128 = 129.
                return Enumerable.Range(0, preview.ColumnCount).Select(c => Enumerable.Range(0, 11)
                    .Where(r => b.GetPixel(c * 5 + 2, r * 5 + 2).ToArgb() == Color.DarkRed.ToArgb())
                    .Sum(r => 1 << r)).ToArray();
            }
        }

        static int[] OnSign(int[] columns, int shift = 0)
        {
            // Adds shift blank columns on the left, then pads or cuts to 48. With shift 47, only
            // the first text column is left, at the right edge.
            return Enumerable.Repeat(0, shift).Concat(columns).Concat(Enumerable.Repeat(0, 48)).Take(48).ToArray();
        }

        static void Tick(frmEditCharacters form, int times)
        {
            // Calling the timer handler directly moves the animation on by exactly one step per
            // call.
            for (int i = 0; i < times; i++)
                Ui.Invoke(form, "tmrAnimate_Tick");
        }

        [Fact]
        public void EditsAGlyphDotByDot()
        {
            using (frmEditCharacters form = Open(Ui.Message(SignType.Scrolling, false, "AB")))
            {
                ListView characters = Ui.Get<ListView>(form, "lstCharacterSet");
                // The entries are the character codes of A and B; both were just generated and are
                // listed in red.
                Assert.Equal(new[] { "Code 65", "Code 66" }, characters.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.All(characters.Items.Cast<ListViewItem>(), i => Assert.Equal(Color.Red, i.ForeColor));

                Ui.ClickItem(characters, 0);
                BMapEditor editor = Ui.Get<Panel>(form, "pnlGenerated").Controls.OfType<BMapEditor>().Single();
                // This click lights row 0 of the first column, so its value goes from 128 to 129.
                Ui.Mouse(editor, "OnMouseDown", 8, 8);
                Assert.Equal(new[] { 129, 112, 46, 33, 46, 112, 128, 0 }, font.GenerateIntArray("A", false));
                // Left drops the first column, with its new dot, and appends a blank one, so the
                // width stays 8.
                Ui.Click(form, "btnLeft");
                Assert.Equal(new[] { 112, 46, 33, 46, 112, 128, 0, 0 }, font.GenerateIntArray("A", false));
                Ui.Click(form, "btnRight");
                Ui.Click(form, "btnDown");
                // Right brings back the leading blank column, and Down doubles every value, moving
                // each dot one row lower: 112 becomes 224 and 128 becomes 256.
                Assert.Equal(new[] { 0, 224, 92, 66, 92, 224, 256, 0 }, font.GenerateIntArray("A", false));
                Ui.Click(form, "btnUp");
                Ui.Click(form, "btnDeleteLeft");
                Ui.Click(form, "btnInsertRight");
                // Up undoes Down. Deleting the left column and inserting a blank one on the right
                // gives the same result as moving left.
                Assert.Equal(new[] { 112, 46, 33, 46, 112, 128, 0, 0 }, font.GenerateIntArray("A", false));
                Ui.Click(form, "btnInsertLeft");
                Ui.Click(form, "btnDeleteRight");
                // Inserting a blank on the left and deleting the right column moves the glyph one
                // column right.
                Assert.Equal(new[] { 0, 112, 46, 33, 46, 112, 128, 0 }, font.GenerateIntArray("A", false));
            }
        }

        [Fact]
        public void PreviewScrollsBothWaysAndRollsItsLines()
        {
            using (frmEditCharacters form = Open(
                Ui.Message(SignType.Scrolling, false, "AB"),
                Ui.Message(SignType.Scrolling, true, "AB"),
                Ui.Message(SignType.Rolling, false, "A", "B")))
            {
                BMapSign preview = Ui.Get<BMapSign>(form, "bMapSign1");
                ListView messages = Ui.Get<ListView>(form, "lstMessageList");
                int[] ab = font.GenerateIntArray("AB", false).Take(14).ToArray();
                // 48 columns by 11 rows, at 5 pixels per dot.
                Assert.Equal(new Size(48 * 5, 11 * 5), preview.ClientSize);

                Ui.ClickItem(messages, 0);
                Assert.Equal(OnSign(ab), Shown(preview));
                // Each tick moves the text one column to the left.
                Tick(form, 3);
                Assert.Equal(OnSign(ab.Skip(3).ToArray()), Shown(preview));
                // 14 columns of text and 48 blank ones: the text comes back in from the right.
                Tick(form, 12);
                // After 15 ticks the 62-column cycle puts text column 0 at display column 62 - 15
                // = 47.
                Assert.Equal(OnSign(ab, 47), Shown(preview));
                Tick(form, 47);
                Assert.Equal(OnSign(ab), Shown(preview));
                Tick(form, 2);
                Assert.Equal(OnSign(ab.Skip(1).ToArray()), Shown(preview));

                Ui.ClickItem(messages, 1);
                // A right-to-left message enters from the other side, so the sign starts dark and
                // shows the reversed text after 14 ticks.
                Assert.Equal(OnSign(new int[0]), Shown(preview));
                Tick(form, 14);
                Assert.Equal(OnSign(font.GenerateIntArray("AB", true).Take(14).ToArray()), Shown(preview));

                Ui.ClickItem(messages, 2);
                // A rolling message shows one line at a time; every 11 ticks the next line
                // replaces it, and after the last line it goes back to the first.
                Assert.Equal(OnSign(font.GenerateIntArray("A", false)), Shown(preview));
                Tick(form, 11);
                Assert.Equal(OnSign(font.GenerateIntArray("B", false)), Shown(preview));
                Tick(form, 11);
                Assert.Equal(OnSign(font.GenerateIntArray("A", false)), Shown(preview));
            }
        }

        [Fact]
        public void RegenerateRendersEveryGlyphAgain()
        {
            using (frmEditCharacters form = Open(Ui.Message(SignType.Scrolling, false, "AB")))
            {
                int[] before = font.GenerateIntArray("AB", false);
                Ui.ClickItem(Ui.Get<ListView>(form, "lstCharacterSet"), 1);
                // Deleting a column of B changes the rendering of "AB".
                Ui.Click(form, "btnDeleteLeft");
                Assert.NotEqual(before, font.GenerateIntArray("AB", false));

                // Regenerate renders every glyph again from the font, undoing the edit, and clears
                // the panel that held the glyph editor.
                Ui.Click(form, "btnRegenerate");
                Assert.Equal(before, font.GenerateIntArray("AB", false));
                Assert.Empty(Ui.Get<Panel>(form, "pnlGenerated").Controls);
            }
        }

        [Fact]
        public void RegenerateWithTooSmallAFontShowsTheError()
        {
            // A 6-point cell is under 11 rows, so generation fails; Dialogs records the message
            // box.
            font = Ui.Font(6);
            using (frmEditCharacters form = Open(Ui.Message(SignType.Scrolling, false, "AB")))
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Click(form, "btnRegenerate");
                Assert.Equal(new[] { "Error generating character set.  Font point size is too small.  Please try a larger point size." }, dialogs.Messages);
            }
        }

        [Fact]
        public void SaveAndExitWritesTheFontWithoutItsNewMarks()
        {
            using (frmEditCharacters form = Open(Ui.Message(SignType.Scrolling, false, "AB")))
            {
                // Save and Exit closes the form with OK and writes the font to FontPath, named
                // after the font.
                Ui.Click(form, "btnSaveExit");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            DataContractSerializer dcs = new DataContractSerializer(typeof(FontInfo), new Type[] { typeof(FontStyle), typeof(GraphicsUnit) });
            FontInfo saved;
            using (FileStream fs = File.OpenRead(Path.Combine(dir, "DejaVu Sans.xml")))
                saved = (FontInfo)dcs.ReadObject(fs);
            // Both glyphs are saved, none still marked as new, and they render the same as before.
            Assert.Equal(2, saved.characters.Count);
            Assert.All(saved.characters, c => Assert.False(c.NewlyGenerated));
            Assert.Equal(font.GenerateIntArray("AB", false), saved.GenerateIntArray("AB", false));
        }
    }
}
