/*
 * Loads every base-name record from another process by reading a pointer table. The table's
 * location, entry count and record size come from the 拠点名 entry of Reference.IndexAddressTbl. One
 * KyotenName is built per pointer, and the pointer's slot number becomes its ID. Lookups scan
 * DataArray linearly and take the first match by address or name. Text export writes Shift_JIS
 * rows. WriteBinaryData and ReadBinaryData save and restore raw records keyed by ID, and restored
 * bytes go straight back to the process.
 */
namespace N14PK
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Tool;

    public class KyotenNameTable
    {
        /// <summary>
        /// These three properties read the shared reference entry on every access, so they always
        /// reflect its current values.
        /// </summary>
        static public int IndexTableAddress
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.拠点名].PtrBegin; }
        }

        static public int Count
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.拠点名].Count; }
        }

        static public int Size
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.拠点名].DataSize; }
        }

        public KyotenName[] DataArray { get; set; }

        /// <summary>
        /// Returns null when no record sits at the address.
        /// </summary>
        public KyotenName this[int address]
        {
            get
            {
                return System.Array.Find(DataArray,
                    delegate(KyotenName d)
                    {
                        return d.Address == address;
                    });
            }
        }

        public int GetIndexByAddress(int address)
        {
            return System.Array.FindIndex(DataArray,
                delegate(KyotenName d)
                {
                    return d.Address == address;
                });
        }

        public int GetIDByAddress(int address)
        {
            // Address 0 is treated as no base and returns -1 without searching. An unknown address
            // also returns -1.
            if (address == 0)
            {
                return -1; // Default
            }

            KyotenName s = System.Array.Find(DataArray,
                delegate(KyotenName d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                return s.ID;
            }

            return -1; // Default
        }

        public string GetNameByAddress(int address)
        {
            if (address == 0)
            {
                return string.Empty; // Default
            }

            KyotenName s = System.Array.Find(DataArray,
                delegate(KyotenName d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                return s.Name;
            }

            // Unknown addresses come back as eight hex digits, so 0x1A2B gives "00001A2B" and
            // callers still have something to display.
            return address.ToString("X8"); // Default
        }

        public string GetYomiByAddress(int address)
        {
            if (address == 0)
            {
                return string.Empty; // Default
            }

            KyotenName s = System.Array.Find(DataArray,
                delegate(KyotenName d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                return s.Yomi;
            }

            return address.ToString("X8"); // Default
        }

        public KyotenName GetDataByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            // 何者かに変更された場合の対応
            if (name.Contains("*"))
            {
                // TrimStart removes every leading asterisk, so "**X" becomes "X". An asterisk
                // elsewhere in the name is kept, and the name then matches only if a record
                // contains it too.
                name = name.TrimStart(new char[]{'*'});
            }

            KyotenName s = System.Array.Find(DataArray,
                delegate(KyotenName d)
                {
                    return d.Name == name;
                });
            if (s != null)
            {
                return s;
            }

            return null; // Default
        }

        public KyotenNameTable()
        {
            SetData();
        }

        /// <summary>
        /// インデックスごとのテーブルを作成する
        /// MAGIC+Name+Yomi
        /// </summary>
        private void SetData()
        {
            DataArray = new KyotenName[Count];
            // Each table slot is a 4-byte pointer, so Count slots take Count * 4 bytes.
            byte[] indexBuf = Tool.Debug.ReadProcessMemory(Process.Handle, IndexTableAddress, Count * 4);

            for (int i = 0; i < Count; i++)
            {
                // Slot i is decoded as an Int32 in machine byte order. The slot number becomes the
                // record's ID, which ReadBinaryData later matches on.
                int address = BitConverter.ToInt32(indexBuf, i * 4); // 指定位置からDWortとして取得
                DataArray[i] = new KyotenName(address, i);
            }
        }

        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        public void WriteDataToText(string fileName, int type)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            // Only the formatted mode gets a header row; raw byte dumps start straight with data.
            if (type == 0)
            {
                sw.WriteLine(KyotenName.GetTitle());
            }

            foreach (KyotenName c in DataArray)
            {
                if (type == 0)
                {
                    sw.WriteLine(c.ToString());
                }
                else
                {
                    sw.WriteLine(c.BufToString(type));
                }
            }

            sw.Close();
        }

        public void WriteBinaryData(System.IO.BinaryWriter w)
        {
            //----------------------------
            // Data
            w.Write(KyotenNameTable.Size);
            // The layout is record size, record count, then for each record a 4-byte ID followed
            // by its raw bytes. ReadBinaryData receives size and count from its caller and
            // consumes the rest in this order.
            w.Write(this.DataArray.Length);
            foreach (KyotenName d in DataArray)
            {
                w.Write(d.ID);
                w.Write(d.Buf);
            }
        }

        public void ReadBinaryData(System.IO.FileStream fs, int size, int datacount)
        {
            byte[] i32buf = new byte[4];
            byte[] databuf = new byte[size];

            // Stops at the first short read, so a truncated file restores only its complete
            // records.
            for (int i = 0; i < datacount; i++)
            {
                // ID
                if (fs.Read(i32buf, 0, 4) < 4) break;
                int dataID = BitConverter.ToInt32(i32buf, 0);

                // Data
                if (fs.Read(databuf, 0, size) < size) break;

                // 反映
                KyotenName d = Array.Find(DataArray,
                    delegate(KyotenName data)
                    {
                        return data.ID == dataID;
                    });
                // IDs with no matching record are skipped. Their bytes have already been read, so
                // the stream stays aligned for the next record.
                if (d != null)
                {
                    // The live magic is copied over the first four incoming bytes, so the restored
                    // record keeps its current magic.
                    BitConverter.GetBytes(d.MagicInt).CopyTo(databuf, 0); // MAGICは置換えない
                    // databuf is reused on every pass, so its contents must be copied into the
                    // record's own buffer before the next read.
                    databuf.CopyTo(d.Buf, 0);
                    d.WriteData();
                }
            }
        }
    }
}
