/*
 * Replacement for the missing Tool library: the standard CRC-32, handed on to System.IO.Hashing.
 */
namespace Tool
{
    public static class CRC32
    {
        public static uint Compute(byte[] buf)
        {
            return System.IO.Hashing.Crc32.HashToUInt32(buf);
        }
    }
}
