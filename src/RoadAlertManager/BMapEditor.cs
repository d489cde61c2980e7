/*
 * A control that shows a small bitmap as an enlarged grid of 16x16-pixel cells, one per image
 * pixel, and lets the user edit it. In edit mode a left click toggles a pixel between black and
 * BackColor. Column insert, column delete and shifts copy the pixels into a bool array first and
 * rewrite the image from it. Every edit repaints and raises BitChanged. Image must be set before
 * the control paints or is edited, and rowCount and colCount must not exceed the image's size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RoadAlertManager
{
    class BMapEditor : System.Windows.Forms.Control
    {
        /// <summary>
        /// Screen size of one image pixel: 5 columns by 11 rows gives an 80x176 client area.
        /// </summary>
        private const int GRAPHIC_WIDTH = 16;
        private const int GRAPHIC_HEIGHT = 16;

        /// <summary>
        /// Back buffer sized to the client area; OnResize rebuilds it and OnPaint draws into it.
        /// </summary>
        private Bitmap offScreen;
        private Rectangle destRect;
        private int rowCount = 11;
        private int colCount = 5;
        private Bitmap srcImage;
        private bool editMode = true;


        public event EventHandler BitChanged;

        protected Bitmap OffScreen { get { return offScreen; } }

        /// <summary>
        /// Setting ClientSize raises OnResize, which reallocates the back buffer to the new size.
        /// </summary>
        protected void UpdateSize()
        {
            // called when rows or columns have changed
            ClientSize = new Size(colCount * GRAPHIC_WIDTH, rowCount * GRAPHIC_HEIGHT);
            destRect = new Rectangle(new Point(0, 0), ClientSize);
            Invalidate();
        }
        /// <summary>
        /// Indexed [row, column]; reads only the rowCount by colCount grid, so those counts must
        /// fit inside the image.
        /// </summary>
        private bool[,] ImageToBitArray()
        {
            bool[,] bitArray = new bool[srcImage.Height, srcImage.Width];
            for (int c = 0; c < colCount; c++)
            {
                for (int r = 0; r < rowCount; r++)
                {
                    Color pixel = this.srcImage.GetPixel(c, r);
                    if (pixel.ToArgb() == Color.Black.ToArgb())
                    {
                        bitArray[r, c] = true;
                    }
                }
            }
            return bitArray;
        }
        /// <summary>
        /// Inverse of ImageToBitArray: true becomes black, false becomes BackColor.
        /// </summary>
        private void BitArrayToImage(bool[,] bitArray)
        {
            for (int c = 0; c < colCount; c++)
            {
                for (int r = 0; r < rowCount; r++)
                {                    
                    if (bitArray[r, c])
                    {
                        this.srcImage.SetPixel(c, r, Color.Black);
                    }
                    else
                    {
                        this.srcImage.SetPixel(c, r, this.BackColor);
                    }
                }
            }
        }

        public int RowCount
        {
            get { return rowCount; }
            // Clamps to at least 1 and resizes the control but not the image; the image needs at
            // least that many rows before the next paint.
            set
            {
                if (value < 1)
                    rowCount = 1;
                else
                    rowCount = value;

                UpdateSize();
                Invalidate();
            }
        }

        public bool EditMode
        {
            get { return editMode; }
            // When false, clicks no longer toggle bits; the other methods can still change the
            // image.
            set
            {
                editMode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Covers the whole image, not just the grid, and neither repaints nor raises BitChanged;
        /// Clear adds both.
        /// </summary>
        private void ClearImage()
        {
            for (int r = 0; r < srcImage.Height; r++)
            {
                for (int c = 0; c < srcImage.Width; c++)
                {
                    this.srcImage.SetPixel(c, r, this.BackColor);
                }
            }
        }
        public void Clear()
        {
            ClearImage();
            Invalidate();
            OnBitChanged(new EventArgs());
        }

        public Bitmap Image
        {
            get { return srcImage; }
            set
            {
                // Keeps the caller's bitmap itself, not a copy. Toggles, shifts and Clear change
                // it in place, while InsertColumn and DeleteColumn replace srcImage with a new
                // bitmap, so read Image again after those; the grid size follows the bitmap.
                this.srcImage = value;
                rowCount = this.srcImage.Height;
                colCount = this.srcImage.Width;
                UpdateSize();
            }
        }

        /// <summary>
        /// Copies only the current rowCount by colCount grid; both arrays must be at least that
        /// large.
        /// </summary>
        public void DeepCopy(bool[,] src, bool[,] dest)
        {
            for (int c = 0; c < colCount; c++)
            {
                for (int r = 0; r < rowCount; r++)
                {                   
                    dest[r,c] = src[r,c];
                }
            }
        }
        /// <summary>
        /// Direction.Left drops column 0 by reading each new column c from old column c+1; any
        /// other direction drops the last column. Example: with 5 columns and Left, old columns
        /// 1..4 become 0..3. Nothing happens when one column is left.
        /// </summary>
        public void DeleteColumn(Direction dir)
        {
            if (this.colCount > 1) // removing last column isn't allowed
            {
                int startIndex = 0;
                if (dir == Direction.Left)
                {
                    startIndex = 1;
                }
                bool[,] srcBits = ImageToBitArray();
                this.colCount--;
                srcImage = new Bitmap(srcImage.Width - 1, srcImage.Height);
                for (int r = 0; r < this.rowCount; r++)
                {
                    for (int c = 0; c < this.colCount; c++)
                    {
                        if (srcBits[r, c + startIndex])
                        {
                            srcImage.SetPixel(c, r, Color.Black);
                        }
                        else
                        {
                            srcImage.SetPixel(c, r, this.BackColor);
                        }
                    }
                }
                UpdateSize();                
                OnBitChanged(new EventArgs());
            }
        }
        /// <summary>
        /// Direction.Right keeps the old columns in place and adds a blank column at the right; any
        /// other direction moves every column one step right and leaves a blank column 0, so with
        /// Left old column 0 lands at column 1.
        /// </summary>
        public void InsertColumn(Direction dir)
        {
            bool[,] srcBits = ImageToBitArray();
            this.colCount++;
            this.srcImage = new Bitmap(this.srcImage.Width + 1, srcImage.Height);
            // A new Bitmap is transparent, so it is filled with BackColor before the black pixels
            // are copied back.
            this.ClearImage();
            int colIndex = dir == Direction.Right ? 0 : 1;
            for (int r = 0; r < this.rowCount; r++)
            {
                for (int c = 0; c < this.colCount - 1; c++)
                {
                    if (srcBits[r, c])
                    {
                        this.srcImage.SetPixel(c + colIndex, r, Color.Black);
                    }
                }
            }
            UpdateSize();            
            OnBitChanged(new EventArgs());
        }

        private void ClearBitArray(bool[,] bitArray)
        {
            for (int r = 0; r < rowCount; r++)
            {
                for (int c = 0; c < colCount; c++)
                {
                    bitArray[r, c] = false;
                }
            }
        }
        /// <summary>
        /// Moves the picture one cell without wrapping: the edge it moves away from is left as
        /// BackColor and the content on the far edge is lost. Up, Down and Left are handled
        /// explicitly; any other Direction shifts right.
        /// </summary>
        public void Shift(Direction dir)
        {
            bool[,] srcBits = ImageToBitArray();
            this.ClearImage();
            if (dir == Direction.Up || dir == Direction.Down)
            {
                for (int c = 0; c < this.colCount; c++)
                {
                    // Down copies row r to r+1 for r up to rowCount-2, so the old bottom row is
                    // dropped and row 0 stays cleared; Up does the reverse.
                    for (int r = 0; r < this.rowCount - 1; r++)
                    {
                        if (dir == Direction.Down)
                        {
                            if (srcBits[r, c])
                            {
                                srcImage.SetPixel(c, r + 1, Color.Black);
                            }
                            else
                            {
                                srcImage.SetPixel(c, r + 1, this.BackColor);
                            }
                        }
                        else
                        {                            
                            if (srcBits[r+1, c])
                            {
                                srcImage.SetPixel(c, r, Color.Black);
                            }
                            else
                            {
                                srcImage.SetPixel(c, r, this.BackColor);
                            }
                        }
                    }
                }
            }
            else
            {
                for (int r = 0; r < this.rowCount; r++)
                {
                    for (int c = 0; c < this.colCount - 1; c++)
                    {
                        if (dir == Direction.Left)
                        {
                            if (srcBits[r, c + 1])
                            {
                                srcImage.SetPixel(c, r, Color.Black);
                            }
                            else
                            {
                                srcImage.SetPixel(c, r, this.BackColor);
                            }
                        }
                        else
                        {
                            if (srcBits[r, c])
                            {
                                srcImage.SetPixel(c+1, r, Color.Black);
                            }
                            else
                            {
                                srcImage.SetPixel(c+1, r, this.BackColor);
                            }
                        }
                    }
                }
            }
            Invalidate();            
            OnBitChanged(new EventArgs());
        }

        public int ColumnCount
        {
            get { return colCount; }
            // Like RowCount: clamps to at least 1 and resizes the control without changing the
            // image's width.
            set
            {
                int val = value;
                if (val < 1)
                    val = 1;

                this.colCount = val;
                UpdateSize();
            }
        }

        /// <summary>
        /// Maps client coordinates to a cell by integer division by 16 and clamps clicks past the
        /// grid to the last row or column: with 11 rows, (37, 200) gives column 2 and row 12,
        /// clamped to 10. Black turns to BackColor; any other colour turns black.
        /// </summary>
        protected void ToggleBit(int x, int y)
        {
            int iRow = (y / GRAPHIC_HEIGHT);
            if (iRow >= rowCount) 
                iRow = rowCount - 1;

            int iCol = (x / GRAPHIC_WIDTH);
            if (iCol >= colCount)
                iCol = colCount - 1;
            
            Color pixel = this.srcImage.GetPixel(iCol, iRow);
            if (pixel.ToArgb() == Color.Black.ToArgb())
            {
                this.srcImage.SetPixel(iCol, iRow, this.BackColor);
            }
            else
            {                
                this.srcImage.SetPixel(iCol, iRow, Color.Black);
            }
            Invalidate();
            OnBitChanged(new EventArgs());
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only left clicks in edit mode toggle a bit; the base call still raises MouseDown for
            // every click.
            if (e.Button == MouseButtons.Left && editMode)
            {
                ToggleBit(e.X, e.Y);
            }

            base.OnMouseDown(e);
        }
        /// <summary>
        /// Snaps the client area back to the grid size whenever the control is resized; setting
        /// ClientSize here re-enters OnResize, which then passes the check. The back buffer is
        /// replaced each time to match.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if ((ClientSize.Height != rowCount * GRAPHIC_HEIGHT) ||
                (ClientSize.Width != colCount * GRAPHIC_WIDTH))
            {
                ClientSize = new Size(colCount * GRAPHIC_WIDTH, rowCount * GRAPHIC_HEIGHT);
            }

            // get a fresh back bitmap
            if (offScreen != null) offScreen.Dispose();
            offScreen = new Bitmap(
                ClientSize.Width,
                ClientSize.Height);
        }
        /// <summary>
        /// Draws the whole grid into the back buffer and copies it to the screen in one DrawImage
        /// call. Set cells are dark red filled circles inset 1 pixel (14x14), clear cells dotted
        /// grey outlines inset 2 (12x12); e.g. a set cell at column 2, row 3 is drawn at (33, 49,
        /// 14, 14).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics gr = Graphics.FromImage(OffScreen); // get a graphics for the back screen
            gr.FillRectangle(Brushes.White, destRect);
            Pen p = new Pen(Color.Gray);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            for (int r = 0; r < rowCount; r++)
            {
                for (int c = 0; c < colCount; c++)
                {
                    Color pixel = this.srcImage.GetPixel(c, r);
                    if (pixel.ToArgb() == Color.Black.ToArgb())
                    {
                        gr.DrawEllipse(Pens.DarkRed, new Rectangle(c * GRAPHIC_WIDTH + 1, r * GRAPHIC_HEIGHT + 1, GRAPHIC_WIDTH - 2, GRAPHIC_HEIGHT - 2));
                        gr.FillEllipse(Brushes.DarkRed, new Rectangle(c * GRAPHIC_WIDTH + 1, r * GRAPHIC_HEIGHT + 1, GRAPHIC_WIDTH - 2, GRAPHIC_HEIGHT - 2));
                    }
                    else
                    {
                        gr.DrawEllipse(p, new Rectangle(c * GRAPHIC_WIDTH + 2, r * GRAPHIC_HEIGHT + 2, GRAPHIC_WIDTH - 4, GRAPHIC_HEIGHT - 4));
                    }
                }
            }
            p.Dispose();
            gr.DrawRectangle(Pens.Black, new Rectangle(0, 0, ClientSize.Width-1, ClientSize.Height-1));
            e.Graphics.DrawImage(
                OffScreen, destRect,
                destRect,
                GraphicsUnit.Pixel);
            gr.Dispose();                        
        }

        /// <summary>
        /// Draws only the outline instead of erasing the background; OnPaint covers the full client
        /// area anyway.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.DrawRectangle (Pens.Black, 0, 0, ClientSize.Width-1, ClientSize.Height-1);
        }

        /// <summary>
        /// Raised after every edit, including Clear, with an empty EventArgs.
        /// </summary>
        protected virtual void OnBitChanged(EventArgs e)
        {
            if (BitChanged != null)
            {
                BitChanged(this, e);
            }
        }

    }
}
