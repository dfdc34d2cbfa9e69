/*
 * Loads the records of entry 9 (地形) of the index address table once, at construction, as raw
 * byte buffers in ID order. Nothing reads them yet.
 */
using System.Collections.Generic;

namespace N14PK
{
    public class ChikeiTable
    {
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.地形].PtrBegin; } }
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.地形].Count; } }
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.地形].DataSize; } }

        /// <summary>
        /// Holds the records in index order, so a record's position equals its ID.
        /// </summary>
        byte[][] DataArray { get; set; }

        public ChikeiTable()
        {
            // Records lie back to back from the entry's first record.
            var list = new List<byte[]>();
            for (int i = 0; i < Count; i++)
                list.Add(Tool.Debug.ReadProcessMemory(Process.Handle, Reference.IndexAddressTbl[(int)IndexAddressTable.Index.地形].PtrFirstData + Size * i, Size));
            this.DataArray = list.ToArray();
        }
    }
}
