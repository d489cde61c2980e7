/*
 * Drives frmEditSign, and the name dialog it opens, through their controls and private click
 * handlers. Each test works on an empty SignInfo and on a folder of its own, used for both signs
 * and fonts. Dialogs records message boxes, and can answer modal forms through a handler. The
 * tests cover adding, editing and deleting messages, width checks and alignment of rolling lines,
 * and naming and saving a new sign on Next. NameDialogTests checks which names are accepted, and
 * that the chosen sign size is kept in the user settings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorleRio;
using Xunit;

namespace RoadAlertManager.Tests
{
    public class SignEditorTests
    {
        readonly string dir = Ui.NewFolder();
        readonly SignInfo sign = new SignInfo();

        frmEditSign Open()
        {
            // Shown without blocking, so the test can click its controls.
            frmEditSign form = new frmEditSign { signInfo = sign, fontInfo = Ui.Font(), DataPath = dir, FontPath = dir };
            form.Show();
            return form;
        }

        /// <summary>
        /// Sets all three boxes, so any box not given is cleared.
        /// </summary>
        static void Type(frmEditSign form, string line1, string line2 = "", string line3 = "")
        {
            Ui.Get<TextBox>(form, "txtInputText").Text = line1;
            Ui.Get<TextBox>(form, "txtInputText2").Text = line2;
            Ui.Get<TextBox>(form, "txtInputText3").Text = line3;
        }

        [Fact]
        public void AddsEditsAndDeletesMessages()
        {
            using (frmEditSign form = Open())
            {
                Type(form, "HELLO");
                // The message is added as Scrolling, the default type.
                Ui.Click(form, "btnAddUpdate");
                Ui.Get<RadioButton>(form, "radRolling").Checked = true;
                Ui.Get<CheckBox>(form, "chkRtoL").Checked = true;
                Type(form, "ROAD", "", "AHEAD");
                Ui.Click(form, "btnAddUpdate");

                Assert.Equal(2, sign.signMesgs.Count);
                Assert.Equal(SignType.Scrolling, sign.signMesgs[0].signType);
                // The blank middle box is dropped, and the empty line moves to the end.
                Assert.Equal(new[] { "ROAD", "AHEAD", "" }, sign.signMesgs[1].Lines);
                Assert.True(sign.signMesgs[1].RightToLeft);
                ListView list = Ui.Get<ListView>(form, "lstMessageList");
                // The third column joins the non-empty lines with "  |  ".
                Assert.Equal("ROAD  |  AHEAD", list.Items[1].SubItems[2].Text);

                list.Items[0].Selected = true;
                // Edit loads the message back into the boxes and the type buttons.
                Ui.Click(form, "btnEditMessage");
                Assert.Equal("HELLO", Ui.Get<TextBox>(form, "txtInputText").Text);
                Assert.True(Ui.Get<RadioButton>(form, "radScrolling").Checked);
                Type(form, "BYE");
                Ui.Click(form, "btnAddUpdate");
                Assert.Equal("BYE", sign.signMesgs[0].Lines[0]);
                // After the update the button goes back to Add.
                Assert.Equal("Add", Ui.Get<Button>(form, "btnAddUpdate").Text);

                Ui.Get<ListView>(form, "lstMessageList").Items[0].Selected = true;
                // Delete removes the selected message.
                Ui.Click(form, "btnDeleteMessage");
                Assert.Equal("ROAD", sign.signMesgs.Single().Lines[0]);

                // A rolling message may leave its first box blank.
                Ui.Get<RadioButton>(form, "radRolling").Checked = true;
                Type(form, "", "SLOW");
                Ui.Click(form, "btnAddUpdate");
                Assert.Equal("SLOW", sign.signMesgs.Last().Lines[0]);
            }
        }

        [Fact]
        public void RefusesTooWideRollingLinesAndDeletingWithoutSelection()
        {
            using (frmEditSign form = Open())
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Get<RadioButton>(form, "radRolling").Checked = true;
                // "A" is 7 dots wide: seven of them with six gaps make 55 dots on a 48-dot sign.
                Type(form, "AAAAAAA", "A");
                // The too-wide message is refused, so nothing is added.
                Ui.Click(form, "btnAddUpdate");
                // No message is selected, which brings up the second error.
                Ui.Click(form, "btnDeleteMessage");

                Assert.Empty(sign.signMesgs);
                Assert.Equal(new[]
                {
                    "Line 1 of this message is 7 dots too wide and will not fit the display.\r\nPlease shorten the line(s) in error.",
                    "Please select a message to delete."
                }, dialogs.Messages);
            }
        }

        [Fact]
        public void AlignsRollingLinesByTheirWidth()
        {
            using (frmEditSign form = Open())
            {
                TextBox line1 = Ui.Get<TextBox>(form, "txtInputText");
                Ui.Get<RadioButton>(form, "radRolling").Checked = true;
                // "AA" is 15 dots wide, leaving 33 of 48.
                Type(form, " AA ");
                // Alignment trims the text, then pads it with spaces: 11 for right alignment, 5
                // for centring, none for left.
                Ui.Click(form, "btnRightAlign");
                Assert.Equal(new string(' ', 11) + "AA", line1.Text);
                Ui.Click(form, "btnCenterAlign");
                Assert.Equal(new string(' ', 5) + "AA", line1.Text);
                Ui.Click(form, "btnLeftAlign");
                Assert.Equal("AA", line1.Text);
            }
        }

        [Fact]
        public void NextNamesANewSignAndWritesItAndItsFont()
        {
            // An existing, even empty, XML file makes the name taken.
            File.WriteAllText(Path.Combine(dir, "TAKEN.xml"), "");
            string[] names = { "TAKEN", "ROUTE 9" };
            int asked = 0;
            using (frmEditSign form = Open())
            using (Dialogs dialogs = new Dialogs(box =>
            {
                frmInputBox input = (frmInputBox)box;
                if (asked == names.Length)
                {
                    box.Close();
                    return;
                }
                input.txtName.Text = names[asked++];
                input.radLarge.Checked = true;
                Ui.Click(input, "btnOk");
            }))
            {
                Type(form, "HELLO");
                Ui.Click(form, "btnAddUpdate");
                // The sign has no name yet, so Next asks for one. TAKEN is refused with a message,
                // and ROUTE 9 is accepted; the sign and its font are then saved and the form
                // closes with OK.
                Ui.Click(form, "btnNext");

                Assert.Equal(new[] { "A sign with this name already exists. Please select a different name." }, dialogs.Messages);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("ROUTE 9", sign.Name);
                // The large size gives 96 columns.
                Assert.Equal(96, sign.SignLength);
                Assert.Equal("DejaVu Sans", sign.FontName);
                Assert.True(File.Exists(Path.Combine(dir, "ROUTE 9.xml")));
                Assert.True(File.Exists(Path.Combine(dir, "DejaVu Sans.xml")));
            }
        }
    }

    public class NameDialogTests
    {
        [Fact]
        public void RefusesOtherThanLettersDigitsSpacesAndCommasAndSavesTheSize()
        {
            // The saved choice decides which size button starts checked.
            Properties.Settings.Default.Sign96Columns = true;
            using (frmInputBox box = new frmInputBox())
            using (Dialogs dialogs = new Dialogs())
            {
                box.Show();
                Assert.True(box.radLarge.Checked);
                box.txtName.Text = "A-1";
                Ui.Click(box, "btnOk");
                // A hyphen is refused and the box stays open.
                Assert.Equal(new[] { "Name must contain only letters and numbers" }, dialogs.Messages);
                Assert.NotEqual(DialogResult.OK, box.DialogResult);

                // Letters, digits, spaces and commas are accepted.
                box.txtName.Text = "Exit 4, N";
                box.radSmall.Checked = true;
                Ui.Click(box, "btnOk");
                Assert.Equal(DialogResult.OK, box.DialogResult);
            }
            // Reload reads the persisted settings, so false shows that OK saved the small choice.
            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.Sign96Columns);
        }
    }
}
