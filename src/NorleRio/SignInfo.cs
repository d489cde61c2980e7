/*
 * Holds a named list of sign messages and exports them as a text file. Export turns each message
 * line into column values with FontInfo.GenerateIntArray and writes them through MyStreamWriter,
 * whose running CRC over the written text ends the file as a checksum line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorleRio
{
    [Serializable]
    public class SignInfo
    {
        public string Name;
        public List<SignMesg> signMesgs;
        public string FontName;
        public int SignLength = 48;

        public SignInfo()
        {
            signMesgs = new List<SignMesg>();
        }

        /// <summary>
        /// Writes destPath\Name.txt and returns an empty string on success or the exception message
        /// on failure; the writer is closed either way, so a failed export can leave a partial
        /// file. Each message starts with a header such as "PSL1," (R for rolling or S, then R or L
        /// for direction, then a 1-based index), followed on the same line by the column count of
        /// its first line.
        /// </summary>
        public string Export(string destPath, FontInfo f)
        {
            string msg = string.Empty;
            MyStreamWriter sw = null;
            try
            {
                sw = new MyStreamWriter(string.Format("{0}\\{1}.txt", destPath, Name));
                int cnt = 1;
                foreach (SignMesg sm in signMesgs)
                {
                    sw.Write(string.Format("P{0}{1}{2},", sm.signType == SignType.Rolling ? "R" : "S", sm.RightToLeft ? "R" : "L", cnt));
                    // Scrolling messages export only their first line; any other type exports all
                    // three, so each of Lines[0..2] must be non-null.
                    int numLines = sm.signType == SignType.Scrolling ? 1 : 3;
                    for (int x = 0; x < numLines; x++)
                    {
                        int charArrayStart = 0;                        
                        int[] charArray = f.GenerateIntArray(sm.Lines[x], sm.RightToLeft);
                        if (x == 0)
                        {
                            sw.WriteLine(charArray.Length);
                        }
                        while (charArrayStart < charArray.Length)
                        {
                            List<string> hexList = new List<string>();
                            hexList.Add(string.Format("D{0}", x + 1));
                            // Values are chunked 20 per line: 45 values give lines of 20, 20 and
                            // 5, each prefixed D1, D2 or D3 for its message line.
                            for (int z = 0; z < 20 && charArrayStart < charArray.Length; z++)
                            {
                                hexList.Add(charArray[charArrayStart++].ToString());
                            }
                            sw.WriteLine(string.Join(",", hexList.ToArray()));
                        }
                    }
                    cnt++;
                }
                // The CRC is formatted before this line is written, so it covers everything before
                // the C line and not the C line itself.
                sw.WriteLine(string.Format("C{0}", sw.crc));
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
            return msg;
        }
    }

    [Serializable]
    public class SignMesg
    {
        public SignType signType;
        public string[] Lines;
        public bool RightToLeft;

        public SignMesg()
        {
            // New messages default to scrolling, with three null lines.
            signType = SignType.Scrolling;
            Lines = new string[3];
        }
    }
}
