/*
 * Replacement for the missing Tool library: reads and writes bit fields inside a byte buffer.
 * Bit n counted from offset o is bit (n % 8) of buf[o + n / 8], so a field may cross bytes and n
 * may pass 31.
 */
namespace Tool
{
    public static class MyBitConverter
    {
        public static bool ToBool(byte[] buf, int offset, int bit)
        {
            return (buf[offset + bit / 8] & (1 << (bit % 8))) != 0;
        }

        /// <summary>
        /// The unsigned value of bitCount bits starting at bitStart, the first bit lowest.
        /// </summary>
        public static int ToInt32(byte[] buf, int offset, int bitStart, int bitCount)
        {
            int value = 0;
            for (int i = 0; i < bitCount; i++)
            {
                if (ToBool(buf, offset, bitStart + i))
                {
                    value |= 1 << i;
                }
            }
            return value;
        }

        public static void IntoBytes(int value, byte[] buf, int offset, int bit)
        {
            IntoBytes(value, buf, offset, bit, 1);
        }

        /// <summary>
        /// Changes only bitCount bits from bitStart to the low bits of value; the other bits, and
        /// the bytes past the buffer's end, stay as they are.
        /// </summary>
        public static void IntoBytes(int value, byte[] buf, int offset, int bitStart, int bitCount)
        {
            for (int i = 0; i < bitCount; i++)
            {
                int n = bitStart + i;
                int index = offset + n / 8;
                if (index >= buf.Length)
                {
                    break;
                }
                byte mask = (byte)(1 << (n % 8));
                if (((value >> i) & 1) != 0)
                {
                    buf[index] |= mask;
                }
                else
                {
                    buf[index] &= (byte)~mask;
                }
            }
        }
    }
}
