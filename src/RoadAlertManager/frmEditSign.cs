/*
 * A dialog for editing the list of messages on one sign. Messages are added, updated and deleted
 * through the input boxes and the list, which act on signInfo.signMesgs directly. Before a rolling
 * message is accepted, each of its lines is rendered with fontInfo and checked against the sign
 * width. Next saves any pending input, checks that every message can be generated, asks for a name
 * and size if the sign is new, and writes the font and the sign to XML. btnAddUpdate.Tag is shared
 * state across handlers: it holds the index of the list row being edited, or null when the input
 * is a new message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using NorleRio;

namespace RoadAlertManager
{
    public partial class frmEditSign : Form
    {
        /// <summary>
        /// The caller must set signInfo and fontInfo before the form loads, because the Load
        /// handler dereferences both; signInfo.Name being null marks a sign that has never been
        /// saved.
        /// </summary>
        public SignInfo signInfo;
        public string DataPath;
        public string FontPath;
        public FontInfo fontInfo;

        public frmEditSign()
        {
            InitializeComponent();

            // Restores the saved window position and size; frmEditSign_FormClosing writes them
            // back on every close.
            WindowGeometry.GeometryFromString(Properties.Settings.Default.WindowEditSign, this);
        }

        private void frmEditSign_Load(object sender, EventArgs e)
        {
            string FormName = "New";

            if (signInfo.Name != null)
            {
                FormName = signInfo.Name;
            }

            // Each text box gets its own clone of the sign font, so the boxes never share one Font
            // instance with fontInfo.
            this.txtInputText.Font = (Font)fontInfo.font.Clone();
            this.txtInputText2.Font = (Font)fontInfo.font.Clone();
            this.txtInputText3.Font = (Font)fontInfo.font.Clone();

            this.txtInputText.RightToLeft = RightToLeft.No;
            this.txtInputText2.RightToLeft = RightToLeft.No;
            this.txtInputText3.RightToLeft = RightToLeft.No;

            RefreshList();

            Text = string.Format("Sign Editor ({0})", FormName);
        }

        /// <summary>
        /// Rebuilds the list from signInfo.signMesgs, numbering rows from 1; e.g. a rolling
        /// right-to-left message with lines "A", "B" and "" shows "1.", "(rolling RtoL)", "A  |
        /// B".
        /// </summary>
        private void RefreshList()
        {
            int i = 1;
            ListViewItem lvi;
            string lines;
            int j;
            
            lstMessageList.Items.Clear();

            foreach (SignMesg sm in signInfo.signMesgs)
            {
                lvi = new ListViewItem(string.Format("{0}.", i));

                lines =
                    sm.signType == SignType.Scrolling ? "(scrolling" : "(rolling";

                if (sm.RightToLeft)
                    lines += " RtoL";

                lines += ")";

                lvi.SubItems.Add(lines);

                lines = sm.Lines[0];

                if (sm.signType == SignType.Rolling)
                {
                    for (j = 1; j < 3; j++)
                    {
                        if (sm.Lines[j].Length > 0)
                        {
                            lines += "  |  " + sm.Lines[j];
                        }
                    }
                }

                lvi.SubItems.Add(lines);
                // The row keeps a reference to the same SignMesg object held in signMesgs, so edit
                // and delete can find and change that entry through the row.
                lvi.Tag = sm;

                lstMessageList.Items.Add(lvi);

                i++;
            }
        }

        /// <summary>
        /// Syncs the button caption and group title with btnAddUpdate.Tag; a Tag of 0 gives "
        /// Message Input (1.) " and "Update".
        /// </summary>
        private void UpdateMessageGroup()
        {
            grpMessageInput.Text = " Message Input ";

            if (btnAddUpdate.Tag == null)
            {
                btnAddUpdate.Text = "Add";
                grpMessageInput.Text += "(New) ";
            }
            else
            {
                btnAddUpdate.Text = "Update";
                grpMessageInput.Text += string.Format("({0}.) ", (int)btnAddUpdate.Tag + 1);
            }
        }

        /// <summary>
        /// Wired to both radio buttons, so it also runs for the button being unchecked; the extra
        /// lines and alignment buttons are shown or enabled only when the sender is radRolling.
        /// </summary>
        private void radScrolling_CheckedChanged(object sender, EventArgs e)
        {
            txtInputText2.Visible = (sender == radRolling);
            txtInputText3.Visible = (sender == radRolling);

            btnLeftAlign.Enabled = (sender == radRolling);
            btnRightAlign.Enabled = (sender == radRolling);
            btnCenterAlign.Enabled = (sender == radRolling);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtInputText.Text = string.Empty;
            txtInputText2.Text = string.Empty;
            txtInputText3.Text = string.Empty;

            // Dropping the Tag returns the form to new-message mode, so the next Add appends
            // instead of overwriting.
            btnAddUpdate.Tag = null;
            UpdateMessageGroup();

            txtInputText.Focus();
        }

        /// <summary>
        /// Returns true both on success and when all three boxes are blank, in which case nothing
        /// is stored; it returns false only when a rolling line is too wide.
        /// </summary>
        private Boolean SaveStringData()
        {
            bool r = true;
            int lineWidth;
            String strMsg = String.Empty;

            if ((txtInputText.Text + txtInputText2.Text + txtInputText3.Text).Trim().Length > 0)
            {

                if (radRolling.Checked == true)
                {
                    // Overflow in dots: a rendered width of 100 on a 96-dot sign gives 4, and any
                    // result of 0 or less fits.
                    lineWidth = FindLineWidth(txtInputText.Text) - signInfo.SignLength;

                    if (lineWidth > 0)
                    {
                        r = false;
                        strMsg = string.Format("Line 1 of this message is {0} dots too wide and will not fit the display.",
                            lineWidth);
                        // When several lines fail, each later Focus call wins, so focus ends on
                        // the last failing box, while the message lists every failing line.
                        txtInputText.Focus();

                    }

                    lineWidth = FindLineWidth(txtInputText2.Text) - signInfo.SignLength;

                    if (lineWidth > 0)
                    {
                        r = false;
                        if (strMsg.Length > 0)
                            strMsg += "\r\n";
                        strMsg += string.Format("Line 2 of this message is {0} dots too wide and will not fit the display.",
                            lineWidth);
                        txtInputText2.Focus();
                    }

                    lineWidth = FindLineWidth(txtInputText3.Text) - signInfo.SignLength;

                    if (lineWidth > 0)
                    {
                        r = false;
                        if (strMsg.Length > 0)
                            strMsg += "\r\n";
                        strMsg += string.Format("Line 3 of this message is {0} dots too wide and will not fit the display.",
                            lineWidth);
                        txtInputText3.Focus();
                    }

                    if (r == false)
                    {
                        strMsg += "\r\nPlease shorten the line(s) in error.";
                        MessageBox.Show(strMsg, "Line Too Long", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (r == true)
                {
                    SignMesg sm;

                    if (btnAddUpdate.Tag != null)
                    {
                        // In update mode the stored index picks the list row, and its Tag is the
                        // live SignMesg from signMesgs, so editing it in place changes the sign
                        // without a second Add.
                        sm = (SignMesg)lstMessageList.Items[(int)btnAddUpdate.Tag].Tag;
                    }
                    else
                    {
                        sm = new SignMesg();
                    }

                    sm.Lines[0] = String.Empty;
                    sm.Lines[1] = String.Empty;
                    sm.Lines[2] = String.Empty;

                    // Non-empty boxes are packed upward; with box 1 empty and box 2 "X", the
                    // result is Lines = {"X", "", ""}.
                    int j = 0;

                    if (txtInputText.Text.Length > 0)
                        sm.Lines[j++] = txtInputText.Text;
                    if (txtInputText2.Text.Length > 0)
                        sm.Lines[j++] = txtInputText2.Text;
                    if (txtInputText3.Text.Length > 0)
                        sm.Lines[j++] = txtInputText3.Text;

                    sm.signType = radRolling.Checked ? SignType.Rolling : SignType.Scrolling;

                    sm.RightToLeft = chkRtoL.Checked;

                    if (btnAddUpdate.Tag == null)
                    {
                        signInfo.signMesgs.Add(sm);
                    }

                    // Clearing resets the boxes and the Tag before the list is rebuilt, so after
                    // an update the form is back in new-message mode.
                    btnClear_Click(null, null);
                    RefreshList();

                }
            }
            return r;
        }

        private void btnAddUpdate_Click(object sender, EventArgs e)
        {
            SaveStringData();
        }

        private void btnEditMessage_Click(object sender, EventArgs e)
        {
            if (lstMessageList.SelectedItems.Count > 0)
            {
                SignMesg sm = (SignMesg)lstMessageList.SelectedItems[0].Tag;
                // Stores the row index, not the object; RefreshList rebuilds rows in signMesgs
                // order, so the index stays valid until the list changes.
                btnAddUpdate.Tag = lstMessageList.SelectedIndices[0];

                txtInputText.Text = sm.Lines[0];
                txtInputText2.Text = sm.Lines[1];
                txtInputText3.Text = sm.Lines[2];

                chkRtoL.Checked = sm.RightToLeft;

                // Setting Checked on the radio button fires radScrolling_CheckedChanged only if
                // the state actually changes, which updates the visibility of the extra line
                // boxes.
                if (sm.signType == SignType.Scrolling)
                {
                    radScrolling.Checked = true;
                }
                else
                {
                    radRolling.Checked = true;
                }

                UpdateMessageGroup();
            }
            else
            {
                MessageBox.Show("Please select a message to edit.", "No Message Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDeleteMessage_Click(object sender, EventArgs e)
        {
            if (lstMessageList.SelectedItems.Count > 0)
            {
                SignMesg sm = (SignMesg)lstMessageList.SelectedItems[0].Tag;

                signInfo.signMesgs.Remove(sm);
                // Deleting shifts the indices of later rows, so any pending edit index is dropped
                // rather than left pointing at the wrong message.
                btnAddUpdate.Tag = null;
                UpdateMessageGroup();

                RefreshList();
            }
            else
            {
                MessageBox.Show("Please select a message to delete.", "No Message Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies fontInfo by writing it through a DataContractSerializer into memory and reading
        /// it back; FontStyle and GraphicsUnit are passed as known types so those members
        /// serialize.
        /// </summary>
        private FontInfo FontDeepCopy()
        {
            FontInfo newFontInfo;
            DataContractSerializer dcs;

            dcs = new DataContractSerializer(typeof(FontInfo),
             new Type[] { typeof(FontStyle), typeof(GraphicsUnit) });

            using (MemoryStream ms = new MemoryStream())
            {
                dcs.WriteObject(ms, fontInfo);
                ms.Position = 0;
                newFontInfo = (FontInfo)dcs.ReadObject(ms);
                
            }
            return newFontInfo;
        }

        /// <summary>
        /// Width in dots: the sum of glyph widths plus one dot between glyphs once some width has
        /// accumulated. With "AB" and widths 5 and 4, the trace is 5, then +1, then +4, giving 10.
        /// </summary>
        int FindLineWidth(string line)
        {
            int lineLength = 0;

            FontDeepCopy();

            // If generation fails, the error is shown and 0 is returned, and 0 passes every width
            // check in SaveStringData.
            if (!fontInfo.GenerateFromString(line, false))
            {
                MessageBox.Show("Error generating character set.", "Font Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                foreach (char ch in line)
                {
                    if (lineLength > 0)
                    {
                        lineLength++;
                    }

                    CharacterGenerationInfo cgi = fontInfo.FindByCharacter(ch);
                    // Characters that have no generated glyph add nothing and, while the width is
                    // still zero, add no gap either.
                    if (cgi != null)
                    {
                        lineLength += cgi.bitmapToGenerate.Width;
                    }
                }
            }

            return lineLength;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            bool OK = true;

            // A failed save marks the result as not OK, but every stored message is still checked
            // so that font errors are reported too.
            if (!SaveStringData())
                OK = false;

            foreach (SignMesg sm in signInfo.signMesgs)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (!fontInfo.GenerateFromString(sm.Lines[j], false))
                    {
                        MessageBox.Show("Error generating character set.  Font point size is too small.  Please try a different font.", "Font Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        OK = false;
                        // This break only leaves the line loop for the current message; the outer
                        // loop goes on to the remaining messages.
                        break;
                    }

                    // Scrolling messages use only Lines[0], so only the first line is generated
                    // for them.
                    if (sm.signType == SignType.Scrolling)
                        break;
                }
            }

            if (OK)
            {
                if (signInfo.Name == null)
                {
                    OK = false;
                    bool fDone = false;

                    // Keeps prompting until a name that has no XML file in DataPath is given, or
                    // the user cancels, which leaves OK false and nothing saved.
                    while (fDone == false)
                    {
                        using (frmInputBox IBox = new frmInputBox())
                        {
                            if (IBox.ShowDialog() == DialogResult.OK)
                            {
                                if (File.Exists(string.Format("{0}\\{1}.xml", DataPath, IBox.txtName.Text)) == false)
                                {
                                    signInfo.Name = IBox.txtName.Text;


                                    if (IBox.radLarge.Checked)
                                    {
                                        // SignLength is set here, only for a new sign, after the
                                        // width checks in SaveStringData have already run with the
                                        // value signInfo held on entry.
                                        signInfo.SignLength = 96;
                                    }
                                    else
                                    {
                                        signInfo.SignLength = 48;
                                    }

                                    OK = true;
                                    fDone = true;
                                }
                                else
                                {
                                    MessageBox.Show("A sign with this name already exists. Please select a different name.", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                fDone = true;
                            }
                        }
                    }
                }

                if (OK)
                {
                    signInfo.FontName = FontInfo.GetFontName(fontInfo.font);

                    DataContractSerializer dcs;
                    string path;

                    dcs = new DataContractSerializer(typeof(FontInfo),
                        new Type[] { typeof(FontStyle), typeof(GraphicsUnit) });

                    // The font is stored under its generated name in FontPath, and
                    // signInfo.FontName records that name so the sign can find it again.
                    path = String.Format("{0}\\{1}.xml", FontPath, signInfo.FontName);

                    using (var writer = File.Create(path))
                    {
                        dcs.WriteObject(writer, fontInfo);
                    }


                    dcs = new DataContractSerializer(typeof(SignInfo),
                        new Type[] { typeof(FontStyle), typeof(GraphicsUnit) });

                    path = String.Format("{0}\\{1}.xml", DataPath, signInfo.Name);

                    using (var writer = File.Create(path))
                    {
                        dcs.WriteObject(writer, signInfo);
                    }

                    // Setting DialogResult on a modal form closes it and reports success to the
                    // caller.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void frmEditSign_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.WindowEditSign = WindowGeometry.GeometryToString(this);
            Properties.Settings.Default.Save();
        }

        private void lstMessageList_ItemActivate(object sender, EventArgs e)
        {
            // The list uses two-click activation, which leads to the same path as the Edit toolbar
            // button.
            btnEditMessage_Click(null, null);
        }

        private void btnLeftAlign_Click(object sender, EventArgs e)
        {
            txtInputText.Text = txtInputText.Text.TrimStart();
            txtInputText2.Text = txtInputText2.Text.TrimStart();
            txtInputText3.Text = txtInputText3.Text.TrimStart();
        }

        /// <summary>
        /// Pads the trimmed text with leading spaces, assuming 3 dots per space. On a 96-dot sign
        /// with text 60 dots wide, 36 / 3 gives 12 spaces; integer division drops any remainder.
        /// </summary>
        private string RJust(string s)
        {
            int nSpaces;
            int fontUnits;
            string rjust;

            rjust = s.Trim();

            fontUnits = FindLineWidth(rjust);

            // Text as wide as the sign or wider comes back trimmed but not padded.
            if (fontUnits < signInfo.SignLength)
            {
                nSpaces = (signInfo.SignLength - fontUnits) / 3;      // heuristically, 3 units per space

                rjust = string.Format("{0}{1}", new string(' ', nSpaces), rjust);
            }

            return rjust;
        }

        /// <summary>
        /// Same approach as RJust, but half the padding: on a 96-dot sign with text 60 dots wide,
        /// 36 / 6 gives 6 spaces, which puts the text near the middle.
        /// </summary>
        private string Center(string s)
        {
            int nSpaces;
            int fontUnits;
            string center;

            center = s.Trim();
            fontUnits = FindLineWidth(center);

            if (fontUnits < signInfo.SignLength)
            {
                nSpaces = (signInfo.SignLength - fontUnits) / 6;    // heuristically, 6 units per space when centering
                center = string.Format("{0}{1}", new string(' ', nSpaces), center);
            }

            return center;
        }

        private void btnRightAlign_Click(object sender, EventArgs e)
        {
            // Each box is justified on its own, so empty hidden boxes become strings of spaces
            // sized to a zero-width line, e.g. 32 spaces on a 96-dot sign.
            txtInputText.Text =  RJust(txtInputText.Text);
            txtInputText2.Text = RJust(txtInputText2.Text);
            txtInputText3.Text = RJust(txtInputText3.Text);
        }

        private void btnCenterAlign_Click(object sender, EventArgs e)
        {
            txtInputText.Text = Center(txtInputText.Text);
            txtInputText2.Text = Center(txtInputText2.Text);
            txtInputText3.Text = Center(txtInputText3.Text);
        }
    }
}
