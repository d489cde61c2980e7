/*
 * Runs Program.Main through reflection, and Dialogs answers each modal form it opens by clicking
 * its buttons. The runs show that the sign and the character editor take turns until Save and
 * Exit, that Back goes round again, and that cancelling writes no export. WindowGeometryTests
 * checks that each editor reopens with the bounds it had when closed. It also checks that an
 * unreadable stored geometry leaves the designer layout in place.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NorleRio;
using Xunit;

namespace RoadAlertManager.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The same folders Program uses, so these tests share them with real runs of the program.
        /// </summary>
        static readonly string Signs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Signs");
        static readonly string Fonts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");

        static void Main(params string[] args)
        {
            // Main is private and static; the argument array is passed as its single parameter.
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
        }

        /// <summary>
        /// Saves a sign and its font as the Sign Editor does.
        /// </summary>
        static void Save(string name)
        {
            // The font file is named after FontName, where Program looks for it.
            SignInfo sign = new SignInfo { Name = name, FontName = "DejaVu Sans" };
            sign.signMesgs.Add(Ui.Message(SignType.Scrolling, false, "AB"));
            FontInfo font = Ui.Font();
            font.GenerateFromString("AB", false);
            Type[] known = { typeof(FontStyle), typeof(GraphicsUnit) };
            Directory.CreateDirectory(Signs);
            Directory.CreateDirectory(Fonts);
            using (FileStream fs = File.Create(Path.Combine(Signs, name + ".xml")))
                new DataContractSerializer(typeof(SignInfo), known).WriteObject(fs, sign);
            using (FileStream fs = File.Create(Path.Combine(Fonts, "DejaVu Sans.xml")))
                new DataContractSerializer(typeof(FontInfo), known).WriteObject(fs, font);
        }

        [Fact]
        public void OpensASavedSignGoesBackAndForthAndExportsIt()
        {
            Save("OPENED");
            // Removes any earlier export, so the checks read this run's file; File.Delete does
            // nothing if the file is missing.
            File.Delete(Path.Combine(Signs, "OPENED.txt"));
            string shown = "";
            int characterEditors = 0;
            using (new Dialogs(form =>
            {
                shown += form.Text + "; ";
                if (form is frmEditSign)
                    Ui.Click(form, "btnNext");
                else
                    Ui.Click(form, ++characterEditors == 1 ? "btnBack" : "btnSaveExit");
            }))
            {
                Main("OPENED");
            }
            Assert.Equal(string.Concat(Enumerable.Repeat("Sign Editor (OPENED); Edit Character Set (DejaVu Sans); ", 2)), shown);
            string[] lines = File.ReadAllLines(Path.Combine(Signs, "OPENED.txt"));
            // Message 1, scrolling left to right, 15 columns wide.
            Assert.Equal("PSL1,15", lines[0]);
            Assert.StartsWith("C", lines.Last());
        }

        [Fact]
        public void CancelEndsWithoutExport()
        {
            Save("CANCELED");
            File.Delete(Path.Combine(Signs, "CANCELED.txt"));
            // button1 ends the character editor with neither OK nor Retry, so no export is
            // written.
            using (new Dialogs(form => Ui.Click(form, form is frmEditSign ? "btnNext" : "button1")))
            {
                Main("CANCELED");
            }
            Assert.False(File.Exists(Path.Combine(Signs, "CANCELED.txt")));
        }

        [Fact]
        public void WithoutANameItAsksForTheFontAndCancelEnds()
        {
            string asked = null;
            using (new Dialogs(form =>
            {
                // With no argument the first dialog is the font chooser; closing it cancels, and
                // Main returns.
                asked = form.GetType().Name;
                form.Close();
            }))
            {
                Main();
            }
            Assert.Equal("DialogForm", asked);
        }
    }

    public class WindowGeometryTests
    {
        [Fact]
        public void EditorsReopenWhereAndAsLargeAsTheyWereClosed()
        {
            SignInfo sign = new SignInfo { Name = "T", FontName = "DejaVu Sans" };
            FontInfo font = Ui.Font();
            Func<Form>[] editors =
            {
                () => new frmEditSign { signInfo = sign, fontInfo = font },
                () => new frmEditCharacters { signInfo = sign, fontInfo = font }
            };
            foreach (Func<Form> editor in editors)
            {
                // Closing an editor stores its bounds in the settings; Reload rereads what was
                // saved.
                using (Form form = editor())
                {
                    form.Show();
                    form.Bounds = new Rectangle(40, 50, 700, 640);
                    form.Close();
                }
                Properties.Settings.Default.Reload();
                using (Form form = editor())
                {
                    form.Show();
                    Assert.Equal(new Rectangle(40, 50, 700, 640), form.Bounds);
                    form.Close();
                }
            }
            // An unreadable geometry leaves the editor as its designer made it.
            Properties.Settings.Default.WindowEditSign = "40,50,wide,640,Normal";
            using (Form form = editors[0]())
            {
                form.Show();
                Assert.Equal(FormStartPosition.CenterParent, form.StartPosition);
                Assert.NotEqual(new Size(700, 640), form.Size);
            }
        }
    }
}
