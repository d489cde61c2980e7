using System;
using System.Drawing;
using System.Windows.Forms;

namespace RoadAlertManager
{
    /// <summary>
    /// Read-only sign preview: a black pixel in Image is a lit dot, drawn as a 5x5 cell. Display
    /// column c shows image column StartColumn + c, or c - StartColumn when RightToLeft is Yes; an
    /// image wider than the sign wraps around, otherwise columns outside it stay dark.
    /// </summary>
    class BMapSign : System.Windows.Forms.Control
    {
        private const int GRAPHIC_WIDTH = 5;
        private const int GRAPHIC_HEIGHT = 5;

        private int rowCount = 11;
        private int colCount = 96;
        private int startColumn;
        private Bitmap srcImage;

        public BMapSign()
        {
            DoubleBuffered = true;
            UpdateSize();
        }

        public int RowCount
        {
            get { return rowCount; }
            set
            {
                rowCount = Math.Max(1, value);
                UpdateSize();
            }
        }

        public int ColumnCount
        {
            get { return colCount; }
            set
            {
                colCount = Math.Max(1, value);
                UpdateSize();
            }
        }

        public Bitmap Image
        {
            get { return srcImage; }
            set
            {
                srcImage = value;
                Invalidate();
            }
        }

        public int StartColumn
        {
            get { return startColumn; }
            set
            {
                startColumn = value;
                Invalidate();
            }
        }

        private void UpdateSize()
        {
            ClientSize = new Size(colCount * GRAPHIC_WIDTH, rowCount * GRAPHIC_HEIGHT);
            Invalidate();
        }

        private bool IsLit(int c, int r)
        {
            if (srcImage == null || r >= srcImage.Height)
                return false;
            int x = RightToLeft == RightToLeft.Yes ? c - startColumn : startColumn + c;
            if (srcImage.Width > colCount)
            {
                x %= srcImage.Width;
                if (x < 0)
                    x += srcImage.Width;
            }
            return x >= 0 && x < srcImage.Width && srcImage.GetPixel(x, r).ToArgb() == Color.Black.ToArgb();
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            Invalidate();
            base.OnRightToLeftChanged(e);
        }

        /// <summary>
        /// Lit dots are filled dark red, unlit ones are dotted grey rings, as in BMapEditor.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            gr.FillRectangle(Brushes.White, ClientRectangle);
            using (Pen p = new Pen(Color.Gray))
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                for (int r = 0; r < rowCount; r++)
                {
                    for (int c = 0; c < colCount; c++)
                    {
                        Rectangle cell = new Rectangle(c * GRAPHIC_WIDTH, r * GRAPHIC_HEIGHT, GRAPHIC_WIDTH - 1, GRAPHIC_HEIGHT - 1);
                        if (IsLit(c, r))
                            gr.FillEllipse(Brushes.DarkRed, cell);
                        else
                            gr.DrawEllipse(p, cell);
                    }
                }
            }
            gr.DrawRectangle(Pens.Black, new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1));
        }
    }
}
