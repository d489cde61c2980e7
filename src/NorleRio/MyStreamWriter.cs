using System.Text;
using System.IO;

namespace NorleRio
{
    /// <summary>
    /// Keeps a running checksum over everything written through Write(string) and
    /// WriteLine(string), so the export can append it as its last line.
    /// </summary>
    public class MyStreamWriter : StreamWriter
    {
        /// <summary>
        /// Starts at 0 and is never reset, so one writer's checksum covers all text written to it
        /// so far.
        /// </summary>
        public ushort crc;
        public MyStreamWriter(string path)
            : base(path)
        {
            
        }
        public override void Write(string value)
        {
            // ASCII encoding turns any character outside ASCII into '?', so that byte is what goes
            // into the checksum.
            byte[] bytes = ASCIIEncoding.ASCII.GetBytes(value);
            foreach (byte b in bytes)
            {
                crc = CRC16.CRC16_single(crc, b);
            }
            base.Write(value);
        }

        public override void WriteLine(string value)
        {
            byte[] bytes = ASCIIEncoding.ASCII.GetBytes(value);
            foreach (byte b in bytes)
            {
                crc = CRC16.CRC16_single(crc, b);
            }
            // The text and the line break are written apart, so that a base WriteLine that calls
            // Write(string) again does not add the text to the checksum twice.
            base.Write(value);
            base.WriteLine();
        }
        

    }
}
