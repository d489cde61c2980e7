/*
 * Lets the user hand-edit the bitmaps of a font's characters and preview the result on a simulated
 * sign. The caller must set signInfo, fontInfo and FontPath before showing the form, because Load
 * reads them straight away. Clicking a character builds a BMapEditor on a copy of its
 * bitmapToGenerate, and every bit change copies the edited image back into that character and
 * redraws the preview. Picking a message renders its current line into currBitmap through
 * GenerateTextBitmap, and tmrAnimate either scrolls that bitmap one column per tick or, for
 * rolling messages, cycles through up to three lines. Saving clears the NewlyGenerated flags and
 * writes fontInfo to an XML file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NorleRio;

namespace RoadAlertManager
{
    public partial class frmEditCharacters : Form
    {
        /// <summary>
        /// Load reads FontName, SignLength and signMesgs from this, so it must be assigned before
        /// the form is shown.
        /// </summary>
        public SignInfo signInfo;
        public string DataPath;
        /// <summary>
        /// Folder for the saved font; the file name is FontPath, a backslash, then
        /// signInfo.FontName with ".xml".
        /// </summary>
        public string FontPath;
        /// <summary>
        /// Its characters list is edited in place; saving serializes this whole object.
        /// </summary>
        public FontInfo fontInfo;

        /// <summary>
        /// Stays null until a character is clicked; the shift, insert and delete handlers
        /// dereference it, which is why toolBitmapEditor is only enabled after the first click.
        /// </summary>
        BMapEditor currEditor = null;
        /// <summary>
        /// The character that receives the editor's changes through currEditor_BitChanged.
        /// </summary>
        CharacterGenerationInfo lastCgi = null;
        /// <summary>
        /// Null means nothing is shown, and the timer then does nothing.
        /// </summary>
        Bitmap currBitmap = null;
        /// <summary>
        /// Number of ticks left before a rolling sign advances to its next line.
        /// </summary>
        int rollDelay = 0;
        /// <summary>
        /// Index, from 0 to 2, of the message line currently rendered.
        /// </summary>
        int rollLine = 0;
        SignMesg currSign;


        public frmEditCharacters()
        {
            InitializeComponent();
            // Restores the geometry that FormClosing saves.
            NorleRio.WindowGeometry.GeometryFromString(RoadAlertManager.Properties.Settings.Default.WindowEditCharacter, this);
        }

        private void frmEditCharacters_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("Edit Character Set ({0})", signInfo.FontName);
            // Builds and sorts the character list first, then fills the message list.
            GenerateCharacterSet();
            RefreshList();
            // Replaces the designer's 96 columns with the real sign length.
            bMapSign1.ColumnCount = signInfo.SignLength;
            tmrAnimate.Enabled = true;
        }


        /// <summary>
        /// Rows are numbered from 1; a rolling message joins its non-empty second and third lines
        /// with " | ". Example: lines "A", "" and "C" show as "A  |  C". The Tag holds the SignMesg
        /// for GenerateTextBitmap.
        /// </summary>
        private void RefreshList()
        {
            lstMessageList.Items.Clear();

            int i = 1;
            foreach (SignMesg s in signInfo.signMesgs)
            {
                ListViewItem item = new ListViewItem(string.Format("{0}.", i));
                string RorS = s.signType == SignType.Scrolling ? "(scrolling" : "(rolling";
                if (s.RightToLeft)
                    RorS += " RtoL";
                RorS += ")";
                item.SubItems.Add(RorS);
                string line = s.Lines[0];
                if (s.signType == SignType.Rolling)
                {
                    for (int j = 1; j < 3; j++)
                        if (s.Lines[j].Length > 0)
                            line += "  |  " + s.Lines[j];
                }
                item.SubItems.Add(line);
                item.Tag = s;
                lstMessageList.Items.Add(item);
                i++;
            }

        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            currEditor.Shift(Direction.Left);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            currEditor.Shift(Direction.Up);
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            currEditor.Shift(Direction.Right);
        }

        private void GenerateCharacterSet()
        {
            imgListCharacterSet.Images.Clear();
            lstCharacterSet.Items.Clear();
            // Sorted by character code; each item's Tag is an index into this sorted list, so the
            // list must not be reordered between building the view and a click.
            fontInfo.characters.Sort((g1, g2) => g1.character.CompareTo(g2.character));
            for (int i = 0; i < fontInfo.characters.Count; i++)
            {
                // Thumbnail scaled to 16x16 to match the image list size.
                imgListCharacterSet.Images.Add(fontInfo.characters[i].bitmapOriginal.SetSize(new Size(16, 16)));
                ListViewItem item = new ListViewItem(string.Format("Code {0}", (int)fontInfo.characters[i].character));
                // Red marks characters still flagged NewlyGenerated; saving clears the flag.
                if (fontInfo.characters[i].NewlyGenerated)
                    item.ForeColor = Color.Red;
                item.Tag = i;
                // Pairs the item with the image just added.
                item.ImageIndex = imgListCharacterSet.Images.Count - 1;
                lstCharacterSet.Items.Add(item);
            }
        }

        /// <summary>
        /// Resets the scroll position and roll delay, then renders the selected message's current
        /// line, 11 rows high, for the sign control.
        /// </summary>
        private void GenerateTextBitmap()
        {
            bMapSign1.StartColumn = 0;
            rollDelay = 10;  // timer ticks to wait before going to next line if rolling sign
            currBitmap = null;
            if (lstMessageList.SelectedItems.Count > 0)
            {
                currSign = (SignMesg)lstMessageList.SelectedItems[0].Tag;
                bMapSign1.RightToLeft = currSign.RightToLeft ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
                string text = currSign.Lines[rollLine];
                int width = -1;
                foreach (char chr in text)
                {
                    // Characters are packed with one blank column between them. Starting at -1
                    // drops the gap before the first character. Example: widths 5, 5 and 6 give
                    // 5+1+5+1+6 = 18 columns.
                    width++;
                    CharacterGenerationInfo info = fontInfo.FindByCharacter(chr);
                    // A character with no glyph still adds its one-column gap.
                    if (info != null) width += info.bitmapToGenerate.Width;
                }
                // Empty text leaves width at -1, and a Bitmap needs a positive width.
                if (width < 1) width = 1;
                // Scrolling adds one sign-length of blank columns so the text can leave the sign
                // before it wraps. Example: 18 columns of text on a 96-column sign give 114.
                if (currSign.signType == SignType.Scrolling) width += signInfo.SignLength;
                currBitmap = new System.Drawing.Bitmap(width, 11);
                currBitmap.FillBitmap(lstCharacterSet.BackColor);
                int left = 0;
                // Right-to-left scrolling draws after the blank padding, putting the padding on
                // the left; otherwise the padding follows the text.
                if (currSign.signType == SignType.Scrolling && currSign.RightToLeft && width > signInfo.SignLength)
                    left = signInfo.SignLength;
                if (currSign.RightToLeft)
                {
                    // Walks the string backwards, so its last character lands leftmost.
                    for (int i = text.Length - 1; i >= 0; i--)
                    {
                        CharacterGenerationInfo info = fontInfo.FindByCharacter(text[i]);
                        if (info != null)
                        {
                            currBitmap.AddBitmap(info.bitmapToGenerate, left);
                            left += info.bitmapToGenerate.Width;
                        }
                        // One gap column after every character, as counted in the width loop.
                        left++;
                    }
                }
                else
                {
                    foreach (char chr in text)
                    {
                        CharacterGenerationInfo info = fontInfo.FindByCharacter(chr);
                        if (info != null)
                        {
                            currBitmap.AddBitmap(info.bitmapToGenerate, left);
                            left += info.bitmapToGenerate.Width;
                        }
                        left++;
                    }
                }
                bMapSign1.Image = currBitmap;
            }
        }


        private void tmrAnimate_Tick(object sender, EventArgs e)
        {
            // Disabled during the tick so the handler is not re-entered; finally turns it back on
            // even if something throws.
            tmrAnimate.Enabled = false;
            try
            {
                if (currBitmap != null)
                {
                    if (currSign.signType == SignType.Rolling)
                    {
                        // Post-decrement: starting from 10 the line changes on the 11th tick, and
                        // GenerateTextBitmap resets the delay to 10.
                        if (rollDelay-- <= 0)
                        {
                            // Wraps after the third line or at the first empty line; lines "A",
                            // "B" and "" cycle 0, 1, 0.
                            if (++rollLine >= 3)
                            {
                                rollLine = 0;
                            }
                            else if (currSign.Lines[rollLine].Length == 0)
                                rollLine = 0;
                            GenerateTextBitmap();
                        }
                    }
                    else
                        if (bMapSign1.Image.Width > bMapSign1.ColumnCount)
                        {
                            // Advances one column per tick only when the image is wider than the
                            // sign, and restarts at column 0 once StartColumn passes the image
                            // width.
                            bMapSign1.StartColumn = bMapSign1.StartColumn + 1;
                            if (bMapSign1.StartColumn > bMapSign1.Image.Width)
                                bMapSign1.StartColumn = 0;
                        }
                }
            }
            finally
            {
                tmrAnimate.Enabled = true;
            }
        }

        private void currEditor_BitChanged(object sender, EventArgs e)
        {
            tmrAnimate.Enabled = false;
            // A clone, so the font and the editor don't hold the same Bitmap.
            lastCgi.bitmapToGenerate = (Bitmap)currEditor.Image.Clone();
            rollLine = 0;
            GenerateTextBitmap();
            tmrAnimate.Enabled = true;
        }

        private void lstCharacterSet_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = lstCharacterSet.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                item.Selected = true;
                // The Tag is an index into the sorted characters list.
                lastCgi = fontInfo.characters[(int)item.Tag];

                int x = 10;
                int y = 10;
                // Disposing a control removes it from the panel, so this loop empties it,
                // including the previous editor.
                while (pnlGenerated.Controls.Count > 0)
                    pnlGenerated.Controls[0].Dispose();

                Label lbl = new Label();
                lbl.Location = new Point(x, y);
                lbl.Text = string.Format("Code {0}", (int)lastCgi.character);
                pnlGenerated.Controls.Add(lbl);

                PictureBox pb = new PictureBox();
                pb.Location = new Point(x + 100, y);
                // Shows the original bitmap, after Crop, at twice its size to compare against the
                // edit.
                Bitmap bmap = lastCgi.bitmapOriginal.Crop();
                pb.Size = new Size(bmap.Width * 2, bmap.Height * 2);
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                pb.Image = bmap;
                pnlGenerated.Controls.Add(pb);

                currEditor = new BMapEditor();
                currEditor.BackColor = lstCharacterSet.BackColor;
                currEditor.BitChanged += currEditor_BitChanged;
                // The editor works on a copy; changes reach the font only through BitChanged.
                currEditor.Image = (Bitmap)lastCgi.bitmapToGenerate.Clone();
                currEditor.Location = new Point(x, y + 35);
                pnlGenerated.Controls.Add(currEditor);
                toolBitmapEditor.Enabled = true;
            }
        }

        /// <summary>
        /// Regenerates glyphs from every message: only Lines[0] for scrolling messages, all three
        /// lines for rolling ones. A failure shows an error and skips that message's remaining
        /// lines, and later messages are still processed, but the list and preview are then left as
        /// they were.
        /// </summary>
        private void btnRegenerate_Click(object sender, EventArgs e)
        {
            pnlGenerated.Controls.Clear();
            bool done = true;
            foreach (SignMesg s in signInfo.signMesgs)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (!fontInfo.GenerateFromString(s.Lines[i], true))
                    {
                        MessageBox.Show("Error generating character set.  Font point size is too small.  Please try a larger point size.", "Font Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        done = false;
                        break;
                    }
                    if (s.signType == SignType.Scrolling) break;
                }
            }
            if (done)
            {
                GenerateCharacterSet();
                btnShowSign_Click(null, null);
            }
        }

        private void btnDeleteRight_Click(object sender, EventArgs e)
        {
            currEditor.DeleteColumn(Direction.Right);
        }

        private void btnInsertLeft_Click(object sender, EventArgs e)
        {
            currEditor.InsertColumn(Direction.Left);
        }

        private void btnInsertRight_Click(object sender, EventArgs e)
        {
            currEditor.InsertColumn(Direction.Right);
        }

        private void btnDeleteLeft_Click(object sender, EventArgs e)
        {
            currEditor.DeleteColumn(Direction.Left);
        }


        private void btnSaveList_Click(object sender, EventArgs e)
        {
            foreach (CharacterGenerationInfo info in fontInfo.characters)
            {
                info.NewlyGenerated = false;
            }
            // FontStyle and GraphicsUnit are given as known types for the values FontInfo holds.
            DataContractSerializer dc = new DataContractSerializer(typeof(FontInfo), new Type[] { typeof(FontStyle), typeof(GraphicsUnit) });
            string filename = string.Format("{0}\\{1}.xml", FontPath, signInfo.FontName);
            // File.Create overwrites any existing file.
            using (FileStream fs = File.Create(filename))
                dc.WriteObject(fs, fontInfo);
            // Setting DialogResult closes the form, which is shown modally.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnShowSign_Click(object sender, EventArgs e)
        {
            // Same stop, reset, rebuild and restart order as currEditor_BitChanged.
            tmrAnimate.Enabled = false;
            rollLine = 0;
            GenerateTextBitmap();
            tmrAnimate.Enabled = true;
        }

        private void lstMessageList_MouseClick(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null for clicks on empty space.
            ListViewItem item = lstMessageList.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                item.Selected = true;
                btnShowSign_Click(null, null);
            }
        }

        private void frmEditCharacters_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, Cancel and Back included, so the window geometry is saved
            // either way.
            RoadAlertManager.Properties.Settings.Default.WindowEditCharacter = NorleRio.WindowGeometry.GeometryToString(this);
            RoadAlertManager.Properties.Settings.Default.Save();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            currEditor.Shift(Direction.Down);
        }

    }
}
