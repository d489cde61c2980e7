/*
 * Starts the sign program. It makes the Signs and Fonts folders under the program's base
 * directory. It then gets its data: with no argument it asks for a font for a new, empty sign, and
 * with a name it reads that sign and its font from XML with DataContractSerializer. The sign
 * editor and the character-set editor are then shown as modal dialogs in turn, both holding the
 * same SignInfo and FontInfo objects, for as long as the character editor answers Retry. A final
 * OK exports the sign and shows any error text it returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NorleRio;

namespace RoadAlertManager
{
    static class Program
    {
        /// <summary>
        /// No argument starts a new sign from a chosen font; NAME opens Signs\NAME.xml and its
        /// font. Next and Back move between the two editors; Save and Exit exports the sign.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Signs");
            string FontPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");
            // CreateDirectory does nothing when the folder already exists, so these calls are
            // harmless on every start.
            Directory.CreateDirectory(DataPath);
            Directory.CreateDirectory(FontPath);

            SignInfo signInfo;
            FontInfo fontInfo;
            if (args.Length == 0)
            {
                using (FontDialog dlg = new FontDialog())
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                    signInfo = new SignInfo();
                    fontInfo = new FontInfo();
                    fontInfo.font = dlg.Font;
                }
            }
            else
            {
                // Sign and font files must be read with the same known-type list they were written
                // with, or the types named in the XML may not resolve.
                Type[] knownTypes = new Type[] { typeof(FontStyle), typeof(GraphicsUnit) };
                using (FileStream fs = File.OpenRead(string.Format("{0}\\{1}.xml", DataPath, args[0])))
                    signInfo = (SignInfo)new DataContractSerializer(typeof(SignInfo), knownTypes).ReadObject(fs);
                // The font file is found through the FontName stored in the sign, as
                // Fonts\FontName.xml.
                using (FileStream fs = File.OpenRead(string.Format("{0}\\{1}.xml", FontPath, signInfo.FontName)))
                    fontInfo = (FontInfo)new DataContractSerializer(typeof(FontInfo), knownTypes).ReadObject(fs);
            }

            DialogResult result;
            // Each pass builds fresh forms over the same objects, so edits made before going back
            // are kept.
            do
            {
                using (frmEditSign editSign = new frmEditSign())
                {
                    editSign.signInfo = signInfo;
                    editSign.fontInfo = fontInfo;
                    editSign.DataPath = DataPath;
                    editSign.FontPath = FontPath;
                    // Cancelling the sign editor ends the program without any export.
                    if (editSign.ShowDialog() != DialogResult.OK)
                        return;
                }
                using (frmEditCharacters editCharacters = new frmEditCharacters())
                {
                    editCharacters.signInfo = signInfo;
                    editCharacters.fontInfo = fontInfo;
                    editCharacters.DataPath = DataPath;
                    editCharacters.FontPath = FontPath;
                    // Retry, which the tests get from btnBack, reopens the sign editor; any other
                    // answer leaves the loop.
                    result = editCharacters.ShowDialog();
                }
            } while (result == DialogResult.Retry);

            if (result == DialogResult.OK)
            {
                string msg = signInfo.Export(DataPath, fontInfo);
                // Export returns an empty string on success and error text otherwise.
                if (msg.Length > 0)
                    MessageBox.Show(msg, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
