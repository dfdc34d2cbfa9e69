/*
 * Replacement for the missing Tool library: the game's Shift-JIS text fields. A field is a fixed
 * number of bytes whose text ends at the first NUL.
 */
using System;
using System.Text;

namespace Tool
{
    public static class Text
    {
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");

        public static string BytesToString(byte[] buf, int offset, int length)
        {
            int end = Array.IndexOf(buf, (byte)0, offset, length);
            if (end < 0)
            {
                end = offset + length;
            }
            return ShiftJis.GetString(buf, offset, end - offset);
        }

        /// <summary>
        /// Exactly length bytes, zero-padded. At most length - 1 bytes of text are kept so that a
        /// NUL remains, and a double-byte character that would not fit whole is dropped.
        /// </summary>
        public static byte[] StringToBytes(string value, int length)
        {
            var result = new byte[length];
            int used = 0;
            foreach (char c in value ?? string.Empty)
            {
                byte[] bytes = ShiftJis.GetBytes(new[] { c });
                if (used + bytes.Length > length - 1)
                {
                    break;
                }
                Array.Copy(bytes, 0, result, used, bytes.Length);
                used += bytes.Length;
            }
            return result;
        }
    }
}
