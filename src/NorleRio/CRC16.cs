namespace NorleRio
{
    /// <summary>
    /// CRC-16 with the reflected polynomial 0xA001, updated one byte at a time.
    /// </summary>
    public static class CRC16
    {
        public static ushort CRC16_single(ushort crc, byte b)
        {
            crc ^= b;
            for (int bit = 0; bit < 8; bit++)
            {
                if ((crc & 1) != 0)
                {
                    crc = (ushort)((crc >> 1) ^ 0xA001);
                }
                else
                {
                    crc = (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
