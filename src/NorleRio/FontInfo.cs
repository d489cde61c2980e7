/*
 * Keeps a font and the glyph bitmaps made for the characters it has been given, and turns strings
 * into column bit patterns. GenerateFromString adds unseen characters, renders them on one shared
 * canvas, finds the ink box common to all glyphs and cuts each glyph to 11 rows with Manipulate.
 * GenerateIntArray then reads those cut bitmaps column by column. Lookups are linear searches of
 * the list, and GenerateFromString adds at most one entry per character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace NorleRio
{
    [Serializable]
    public class FontInfo
    {
        public Font font;
        public List<CharacterGenerationInfo> characters = new List<CharacterGenerationInfo>();
        /// <summary>
        /// Used as the column count of a glyph with no ink.
        /// </summary>
        public int WidthOfSpace = 2;
        public int LCID;
       
        /// <summary>
        /// Matches by exact char value; List.Find returns the first match or null.
        /// </summary>
        private Predicate<CharacterGenerationInfo> ByCharacter(char c)
        {
            return delegate(CharacterGenerationInfo cgi)
            {
                return cgi.character == c;
            };
        }

        public CharacterGenerationInfo FindByCharacter(char c)
        {
            return characters.Find(ByCharacter(c));
        }        

        /// <summary>
        /// Encodes each column of each known glyph as an int whose bit y is set when pixel (x, y)
        /// is black, row 0 being the lowest bit, and follows every glyph with one 0 column as a
        /// gap. Characters without an entry are skipped and get no gap. Example: a column black at
        /// rows 0 and 2 gives 1 | 4 = 5; an 11-row glyph yields values 0..2047.
        /// </summary>
        public int[] GenerateIntArray(string s,bool rightToLeft)
        {
            List<int> intArray = new List<int>();
            // With rightToLeft the string is read from its last character back to its first; each
            // glyph's own columns are still emitted left to right.
            int loopIndex = rightToLeft ? s.Length - 1 : 0;
            while ((rightToLeft ? loopIndex >= 0 : loopIndex < s.Length))
            {
                char c = s[loopIndex];
                CharacterGenerationInfo cgi = this.FindByCharacter(c);
                if (cgi != null)
                {
                    for (int x = 0; x < cgi.bitmapToGenerate.Width; x++)
                    {
                        int hex = 0;
                        int num = 1;
                        for (int y = 0; y < cgi.bitmapToGenerate.Height; y++)
                        {
                            Color pixel = cgi.bitmapToGenerate.GetPixel(x, y);
                            if (pixel.ToArgb() == Color.Black.ToArgb())
                            {
                                hex = hex | num;
                            }
                            num = num << 1;
                        }
                        intArray.Add(hex);
                    }
                    intArray.Add(0);
                }
                if (rightToLeft)
                {
                    loopIndex--;
                }
                else
                {
                    loopIndex++;
                }
            }
            return intArray.ToArray();
        }

        /// <summary>
        /// Example: a bold italic font named "Sans" gives "Sans Bold Italic".
        /// </summary>
        public static string GetFontName(Font f)
        {
            string ret = f.Name;
            if (f.Bold)
            {
                ret += " Bold";
            }
            if (f.Italic)
            {
                ret += " Italic";
            }
            return ret;
        }

        public override string ToString()
        {
            return GetFontName(font);
        }

        /// <summary>
        /// Returns false if a regenerated glyph could not be cut to 11 rows. An entry is
        /// regenerated when its NewlyGenerated flag is set or generateAll is true; the other
        /// entries keep their bitmaps but still count toward the common border.
        /// </summary>
        public bool GenerateFromString(string text, bool generateAll)
        {
            foreach (char c in text)
            {
                if (this.characters.Find(ByCharacter(c)) == null)
                {
                    this.characters.Add(new CharacterGenerationInfo(c));
                }
            }

            // Measured over all entries, not just new ones, so every glyph rendered in this call
            // gets the same canvas.
            Rectangle boundingSize = getLargestBitmapFromCharInfo();

            foreach (CharacterGenerationInfo cgi in this.characters)
            {
                if (cgi.NewlyGenerated || generateAll)
                {
                    if (cgi.bitmapOriginal != null)
                        cgi.bitmapOriginal.Dispose();
                    cgi.bitmapOriginal = new Bitmap(boundingSize.Width, boundingSize.Height);
                    cgi.bitmapOriginal.CharacterToBitmap(cgi.character, font);
                }
            }

            // Computed after rendering so that every entry has a bitmapOriginal; the rows it
            // yields are applied to each glyph in the next loop.
            BitmapBorder border = findTightestCommonBitmapBorder();

            bool isAnyBitmapTooBig = false;
            foreach (CharacterGenerationInfo cgi in this.characters)
            {
                if (cgi.NewlyGenerated || generateAll)
                {
                    if (cgi.bitmapToGenerate != null)
                        cgi.bitmapToGenerate.Dispose();
                    cgi.bitmapToGenerate = cgi.bitmapOriginal.Manipulate(border, WidthOfSpace, cgi.bitmapOriginal.Height);
                    // On null the loop stops: this entry is left with a null bitmapToGenerate, and
                    // later entries keep the bitmaps they had.
                    if (cgi.bitmapToGenerate == null)
                    {
                        isAnyBitmapTooBig = true;
                        break;
                    }
                    cgi.height = cgi.bitmapToGenerate.Height;
                    cgi.width = cgi.bitmapToGenerate.Width;
                }
            }
            return !isAnyBitmapTooBig;
        }
        /// <summary>
        /// Copies each cut bitmap's size into width and height; entries with no cut bitmap keep
        /// their old values.
        /// </summary>
        private void populateFontInfoFromCharacters()
        {
            if (characters.Count == 0)
                return;
           
            foreach (CharacterGenerationInfo cgi in characters)
            {
                if (cgi.bitmapToGenerate != null)
                {
                    cgi.height = cgi.bitmapToGenerate.Height;
                    cgi.width = cgi.bitmapToGenerate.Width;
                }
            }
        }

        /// <summary>
        /// Width and height are maximised separately and may come from different characters.
        /// Measurement uses this.font at its own size, not the 11-pixel font used for drawing; an
        /// empty list gives 0x0.
        /// </summary>
        public Rectangle getLargestBitmapFromCharInfo()
        {
            Rectangle boundingSize = new Rectangle(0, 0, 0, 0);
            foreach (CharacterGenerationInfo cgi in this.characters)
            {
                string s = cgi.character.ToString();
                Size textSize = TextRenderer.MeasureText(s, this.font);
                boundingSize.Height = Math.Max(boundingSize.Height, textSize.Height);
                boundingSize.Width = Math.Max(boundingSize.Width, textSize.Width);

            }
            return boundingSize;
        }

        /// <summary>
        /// Unions the ink boxes of all originals, starting from int.MaxValue tops and lefts and
        /// zero bottoms and rights. Blank glyphs report crossed edges that Min and Max pass over as
        /// long as another glyph has ink. Every entry must already have a bitmapOriginal.
        /// </summary>
        private BitmapBorder findTightestCommonBitmapBorder()
        {
            BitmapBorder border = new BitmapBorder();
            BitmapBorder b;
            foreach (CharacterGenerationInfo cgi in characters)
            {
                b = new BitmapBorder();
                cgi.bitmapOriginal.getBorder(b);

                border.leftX = Math.Min(b.leftX, border.leftX);
                border.topY = Math.Min(b.topY, border.topY);
                border.rightX = Math.Max(b.rightX, border.rightX);
                border.bottomY = Math.Max(b.bottomY, border.bottomY);
            }

            return border;
        }

    }
}
