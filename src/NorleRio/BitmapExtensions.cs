/*
 * Bitmap helpers that turn rendered characters into glyph bitmaps 11 rows tall, where a pixel
 * counts as ink only if its ARGB exactly equals opaque black. getBorder finds the ink box by
 * moving each edge inward with RowIsEmpty and ColumnIsEmpty. Crop, SetSize and Manipulate use that
 * box to cut regions out. CharacterToBitmap draws aliased text, so glyph pixels are either black
 * or untouched, which keeps the exact-black test meaningful. Every scan goes through GetPixel, so
 * cost grows with bitmap area times the number of probes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorleRio
{    
    public static class BitmapExtensions
    {

        /// <summary>
        /// Returns false at the first pixel equal to opaque black; dark grey, semi-transparent
        /// black and every other colour count as empty. row must lie in 0..Height-1 for GetPixel.
        /// </summary>
        public static bool RowIsEmpty(this Bitmap bitmap, int row)
        {
            for (int x = 0; x < bitmap.Width; x++)
            {
                Color pixel = bitmap.GetPixel(x, row);
                if (pixel.ToArgb() == Color.Black.ToArgb())
                {
                    return false;
                }                    
            }
            return true;
        }

        /// <summary>
        /// Same exact-black test as RowIsEmpty, walking down one column; column must lie in
        /// 0..Width-1.
        /// </summary>
        public static bool ColumnIsEmpty(this Bitmap bitmap, int column)
        {
            for (int y = 0; y < bitmap.Height; y++)
            {
                Color pixel = bitmap.GetPixel(column, y);
                if (pixel.ToArgb() == Color.Black.ToArgb())
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Draws the character centred in the bitmap over a band filled with the default control
        /// colour, under a transform that squeezes the drawing vertically.
        /// </summary>
        public static void CharacterToBitmapOld(this Bitmap outputBitmap, char character, Font font)
        {
            string c = character.ToString();
            Graphics gfx = Graphics.FromImage(outputBitmap);
            gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            gfx.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, outputBitmap.Width, outputBitmap.Height);
            Rectangle backColorRect = new Rectangle(0, 0, outputBitmap.Width, 11);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // The matrix maps the bitmap corners (0,0), (Width,0) and (0,Height) onto (0,0),
            // (Width,0) and (0,11), so the full bitmap height is drawn into 11 pixel rows; the
            // fill below is transformed the same way.
            Point[] destPoints = new Point[3];
            destPoints[0] = new Point(0, 0);
            destPoints[1] = new Point(outputBitmap.Width, 0);
            destPoints[2] = new Point(0, 11);
            gfx.Transform = new Matrix(rect, destPoints);
            Brush brush = new SolidBrush(Control.DefaultBackColor);            
            gfx.FillRectangle(brush, backColorRect);
            brush.Dispose();
            gfx.DrawString(c, font, Brushes.Black, rect, sf);            
            gfx.Dispose();
        }

        public static void CharacterToBitmap(this Bitmap outputBitmap, char character, Font font)
        {
            string c = character.ToString();

            Graphics gfx = Graphics.FromImage(outputBitmap);
            // Single-bit-per-pixel text draws no anti-aliased grey, so every glyph pixel is
            // exactly black or left as it was, matching the exact-black ink test used elsewhere.
            gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            gfx.SmoothingMode = SmoothingMode.AntiAlias;
            // The glyph is always drawn with an 11-pixel font of the same family and style,
            // whatever size the passed font has; only this temporary font is disposed here, not
            // the caller's.
            Font temp = new Font(font.FontFamily, 11, font.Style, GraphicsUnit.Pixel);
            
            // Drawn at the origin with no background fill, so pixels outside the glyph keep what
            // the bitmap held; a fresh Bitmap is ARGB 0, which is not counted as black.
            gfx.DrawString(c, temp, Brushes.Black, new PointF(0, 0));          
            temp.Dispose();
            gfx.Dispose();
        }

        public static void FillBitmap(this Bitmap outputBitmap, Color color)
        {
            Graphics gfx = Graphics.FromImage(outputBitmap);
            Rectangle rect = new Rectangle(0, 0, outputBitmap.Width, outputBitmap.Height);
            Brush brush = new SolidBrush(color);
            gfx.FillRectangle(brush, rect);
            brush.Dispose();
            gfx.Dispose();
        }

        /// <summary>
        /// Overlays only the black pixels of srcBitmap onto outputBitmap, shifted right by
        /// startColumn; other source pixels leave the target unchanged. The target must be at least
        /// startColumn + srcBitmap.Width wide and srcBitmap.Height tall, or SetPixel throws.
        /// </summary>
        public static void AddBitmap(this Bitmap outputBitmap, Bitmap srcBitmap, int startColumn)
        {
            for (int y = 0; y < srcBitmap.Height; y++)
            {
                for (int x = 0; x < srcBitmap.Width; x++)
                {
                    Color pixel = srcBitmap.GetPixel(x, y);
                    if (pixel.ToArgb() == Color.Black.ToArgb())
                    {
                        outputBitmap.SetPixel(startColumn+x, y, Color.Black);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap cut to the ink box; the input bitmap is not disposed.
        /// </summary>
        public static Bitmap Crop(this Bitmap bitmap)
        {
            BitmapBorder border = new BitmapBorder();
            getBorder(bitmap, border);

            Rectangle cropArea;
            // getBorder leaves rightX at -1 when no column holds black, so a blank bitmap becomes
            // a 1x1 clone of its top-left pixel.
            if (border.rightX == -1)
            {
                cropArea = new Rectangle(0, 0, 1, 1);
            }
            else
            {
                // Edges are inclusive, hence the +1: ink in columns 2..5 and rows 1..9 gives the
                // rectangle (2, 1, 4, 9).
                cropArea = new Rectangle(border.leftX, border.topY, (border.rightX - border.leftX) + 1, (border.bottomY - border.topY) + 1);
            }
            return bitmap.Clone(cropArea, bitmap.PixelFormat);
        }

        /// <summary>
        /// Crops to the ink, then draws it at the top-left of a new bitmap of the given size; the
        /// rest stays transparent. The intermediate crop is disposed and the returned bitmap
        /// belongs to the caller.
        /// </summary>
        public static Bitmap SetSize(this Bitmap inputBitmap, Size size)
        {
            Bitmap bitmap = inputBitmap.Crop();
            Bitmap outputBitmap = new Bitmap(size.Width, size.Height);
            Graphics gfx = Graphics.FromImage(outputBitmap);
            Rectangle destRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // DrawImage scales into destRect, so clamping a dimension that is too large shrinks
            // the glyph to fit rather than clipping it.
            if (destRect.Width > size.Width)
            {
                destRect.Width = size.Width;
            }
            if (destRect.Height > size.Height)
            {
                destRect.Height = size.Height;
            }
            gfx.DrawImage(bitmap, destRect);
            gfx.Dispose();
            bitmap.Dispose();
            return outputBitmap;
        }

        /// <summary>
        /// Cuts a glyph exactly 11 rows tall and at most 16 columns wide. Columns come from this
        /// bitmap's own ink, rows from tightestCommonBorder, so all glyphs cut with one border
        /// share a row window and keep their vertical alignment. Returns null when the bitmap is
        /// under 11 rows tall.
        /// </summary>
        public static Bitmap Manipulate(this Bitmap bitmapOriginal, BitmapBorder tightestCommonBorder, int minWidth, int minHeight)
        {             
            BitmapBorder border = new BitmapBorder();
            bitmapOriginal.getBorder(border);
            // A blank bitmap leaves leftX = Width and rightX = -1, a negative width; it then gets
            // columns 0..minWidth-1, so a glyph with no ink still has a fixed width.
            if (border.rightX - border.leftX+1 < 0)
            {
                border.leftX = 0;
                border.rightX = minWidth-1;
            }
            // This row fallback is overwritten just below by the common border, so only the column
            // fallback reaches the result.
            if (border.bottomY - border.topY + 1 < 0)
            {
                border.topY = 0;
                border.bottomY = minHeight - 1;
            }
                


            border.topY = tightestCommonBorder.topY;
            border.bottomY = tightestCommonBorder.bottomY;
            // Any span other than 10 is reset so rows run topY..topY+10, 11 in all; e.g. common
            // rows 3..17 become 3..13.
            if (border.bottomY - border.topY < 11-1 || border.bottomY - border.topY > 11-1)
            {
                border.bottomY = 11-1 + border.topY;
            }
            // If that window runs past the last row it is moved up to end on it: with Height 12,
            // topY becomes 1 and bottomY 11.
            if (border.bottomY >= bitmapOriginal.Height)
            {
               border.topY = bitmapOriginal.Height-11;
               border.bottomY = 11-1 + border.topY;
            }

            // Wider ink keeps only its leftmost 16 columns; e.g. columns 2..20 become 2..17.
            if ((border.rightX - border.leftX) + 1 > 16)
            {
                border.rightX = 16-1 + border.leftX;
            }
            
            // topY turns negative when the bitmap is shorter than 11 rows, because the shift above
            // sets it to Height - 11.
            if (border.topY < 0)
            {
                return null;
            }
            Rectangle boundingSize = new Rectangle(border.leftX, border.topY, (border.rightX - border.leftX)+1, (border.bottomY - border.topY)+1);
            return bitmapOriginal.Clone(boundingSize, bitmapOriginal.PixelFormat);
        }
        /// <summary>
        /// Overwrites all four edges with the inclusive ink box and returns whether any black was
        /// found. On a blank bitmap the edges cross: leftX = Width, rightX = -1, topY = Height,
        /// bottomY = -1. Example: a 10x12 bitmap with ink only at (3,4) gives left 3, right 3, top
        /// 4, bottom 4.
        /// </summary>
        public static bool getBorder(this Bitmap bitmap, BitmapBorder border)
        {
            
            border.leftX = 0;
            while (border.leftX < bitmap.Width)
            {
                
                if (!ColumnIsEmpty(bitmap, border.leftX))
                    break;
                border.leftX++;
            }

            border.rightX = bitmap.Width - 1;
            while (border.rightX >= 0)
            {
                if (!ColumnIsEmpty(bitmap, border.rightX))
                    break;
                border.rightX--;
            }

            border.topY = 0;
            while (border.topY < bitmap.Height)
            {
                if (!RowIsEmpty(bitmap, border.topY))
                    break;
                border.topY++;
            }

            border.bottomY = bitmap.Height - 1;
            while (border.bottomY >= 0)
            {
                if (!RowIsEmpty(bitmap, border.bottomY))
                    break;
                border.bottomY--;
            }
            return border.rightX != -1;
        }
    }
}
