/*
 * Stand-in for the game's process memory, which these machines cannot have; it replaces the memory
 * calls of the missing Tool library. Memory is a sparse store of bytes by 32-bit address, kept in
 * pages under a lock so that the tables' parallel reads are safe. The handle is not checked.
 */
using System;
using System.Collections.Generic;

namespace Tool
{
    public static class Debug
    {
        private const int PageSize = 0x1000;
        private static readonly Dictionary<long, byte[]> Pages = new Dictionary<long, byte[]>();

        internal static int LowestAddress { get; private set; }
        internal static int HighestEnd { get; private set; }

        /// <summary>
        /// Exactly size bytes from address; bytes that the store does not hold read as zero.
        /// </summary>
        public static byte[] ReadProcessMemory(IntPtr handle, int address, int size, bool showError = true)
        {
            var result = new byte[size];
            lock (Pages)
            {
                for (int i = 0; i < size; i++)
                {
                    long at = (uint)(address + i);
                    byte[] page;
                    if (Pages.TryGetValue(at / PageSize, out page))
                    {
                        result[i] = page[at % PageSize];
                    }
                }
            }
            return result;
        }

        public static bool WriteProcessMemory(IntPtr handle, int address, byte[] data)
        {
            lock (Pages)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    long at = (uint)(address + i);
                    byte[] page;
                    if (!Pages.TryGetValue(at / PageSize, out page))
                    {
                        page = new byte[PageSize];
                        Pages.Add(at / PageSize, page);
                    }
                    page[at % PageSize] = data[i];
                }
                if (data.Length > 0)
                {
                    LowestAddress = HighestEnd == 0 ? address : Math.Min(LowestAddress, address);
                    HighestEnd = Math.Max(HighestEnd, address + data.Length);
                }
            }
            return true;
        }
    }
}
