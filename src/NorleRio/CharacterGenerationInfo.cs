/*
 * Holds one character's full rendering, its cropped glyph with that glyph's size, and a flag
 * asking GenerateFromString to regenerate it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorleRio
{
    [Serializable]
    public class CharacterGenerationInfo
    {
        public char character;        
        public Bitmap bitmapOriginal;
        public Bitmap bitmapToGenerate;

        public int width;
        public int height;
        public bool NewlyGenerated = true;

        public CharacterGenerationInfo(char c)
        {
            this.character = c;
        }
    }
}
