/*
 * Builds and holds every policy record. The table's address, its record count and the record size
 * all come from the 方針 entry of Reference.IndexAddressTbl, so that table must be loaded first.
 * Records are taken as lying back to back from PtrFirstData, and each one is read into a Houshin,
 * either sequentially or in parallel. Lookups by address, ID or name scan DataArray linearly.
 * Export writes either text or a size-prefixed binary form, which ReadBinaryData can write back
 * into the game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

using Tool;


namespace N14PK
{
    public class HoushinTable
    {
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.方針].PtrBegin; } }

        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.方針].Count; } }

        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.方針].DataSize; } }

        public Houshin[] DataArray { get; set; }

        public string[] NameArray { get; set; }

        /// <summary>
        /// The indexer is keyed by memory address, not by position, and returns null when no record
        /// matches.
        /// </summary>
        public Houshin this[int address] { get { return Array.Find(this.DataArray, d => d.Address == address); } }


        //データをセットする.
        public HoushinTable()
        {
            this.SetData(Reference.IsMultiThread);
        }

        private void SetData()
        {
            this.SetData(false);
        }

        private void SetData(bool isMultiThread)
        {
            List<Houshin> list = new List<Houshin>();

            if (isMultiThread)
            {
                // Parallel.For adds records in whatever order they finish, so the list is sorted
                // by ID afterwards to restore table order. The sequential path is already in
                // order.
                Parallel.For(0, HoushinTable.Count, (i) =>
                {
                    SetDataArray(ref list, i);
                });

                // IDs run from 0 to Count - 1, so subtracting them cannot overflow.
                list.Sort((d1, d2) => d1.ID - d2.ID);
            }
            else
            {
                for (int i = 0; i < HoushinTable.Count; i++)
                {
                    SetDataArray(ref list, i);
                }
            }

            this.DataArray = list.ToArray();

            var nameList = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                nameList.Add(list[i].Name);
            }
            // NameArray holds one more entry than DataArray, an empty name at the end; for example
            // three records give four names. GetAddressByName maps that empty name to address 0.
            nameList.Add(string.Empty);
            this.NameArray = nameList.ToArray();
        }

        private void SetDataArray(ref List<Houshin> list, int i)
        {
            // Addresses are stepped from the first record rather than read from the pointer array;
            // for example with Size 0x40 and i = 3 the record is at PtrFirstData + 0xC0.
            int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.方針].PtrFirstData + HoushinTable.Size * i;
            Houshin data = new Houshin(address, i);
            data.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Houshin.OnPropertyChanged);

            // List<T> is not thread-safe, so adds from the parallel path are serialized here.
            lock (list)
            {
                list.Add(data);
            }
        }


        //指定データのアドレスから、その方針のインデックスを取得.
        public int GetIndexByAddress(int address)
        {
            // Array.FindIndex returns -1 when no record has this address.
            return Array.FindIndex(this.DataArray, d => d.Address == address);
        }

        //指定データのアドレスから、その方針のIDを取得.
        public int GetIDByAddress(int address)
        {
            // Address 0 means no policy and maps to -1, the same result as an unknown address.
            if (address == 0) { return -1; }
            var houshin = Array.Find(this.DataArray, d => d.Address == address);

            if (houshin != null)
            {
                return houshin.ID;
            }

            return -1;
        }

        //指定データのアドレスから、その方針の名称を取得.
        public string GetNameByAddress(int address)
        {
            if (address == 0) { return string.Empty; }
            var houshin = Array.Find(this.DataArray, d => d.Address == address);

            if (houshin != null)
            {
                return houshin.Name;
            }

            return string.Empty;
        }

        //方針の名称から、その方針のアドレスを取得.
        public int GetAddressByName(string name)
        {
            // An empty name maps back to address 0. If two records share a name, the first one in
            // ID order wins.
            if (string.IsNullOrEmpty(name)) { return 0; }
            var houshin = Array.Find(this.DataArray, d => d.Name == name);

            if (houshin != null)
            {
                return houshin.Address;
            }

            return 0;
        }


        //データをテキストファイルに出力.
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        //データをテキストファイルに出力.
        public void WriteDataToText(string fileName, int type)
        {
            // The file is overwritten and written in Shift_JIS. A type of 0 writes a heading and
            // formatted rows; any other type writes raw byte rows through BufToString.
            StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("shift_jis"));

            if (type == 0)
            {
                sw.WriteLine(Houshin.GetTitle());
            }

            foreach (var houshin in DataArray)
            {
                if (type == 0)
                {
                    sw.WriteLine(houshin.ToString());
                }
                else
                {
                    sw.WriteLine(houshin.BufToString(type));
                }
            }

            sw.Close();
        }


        //データをバイナリファイルに出力
        public void WriteBinaryData(BinaryWriter w)
        {
            // The layout is record size (Int32), record count (Int32), then for each record its ID
            // (Int32) followed by Size bytes. The caller reads the two header values and passes
            // them on to ReadBinaryData.
            w.Write(HoushinTable.Size);
            w.Write(DataArray.Length);

            foreach (var data in DataArray)
            {
                w.Write(data.ID);
                w.Write(data.Buf);
            }
        }

        //バイナリファイルを取り込む
        public void ReadBinaryData(FileStream fs, int size, int datacount)
        {
            byte[] dataIDBuf = new byte[4];
            byte[] recordBuf = new byte[size];

            for (int i = 0; i < datacount; i++)
            {
                // Every record's bytes are consumed even when its ID is not found, so the stream
                // stays aligned on the next record.
                if (fs.Read(dataIDBuf, 0, 4) < 4) break;
                int dataID = BitConverter.ToInt32(dataIDBuf, 0);

                if (fs.Read(recordBuf, 0, size) < size) break;

                // Records are matched by ID, not by their position in the file.
                var data = Array.Find(DataArray, d => d.ID == dataID);
                if (data != null)
                {
                    // The four magic bytes read from the file are replaced by the live record's
                    // current value before copying, so the magic in memory never changes.
                    BitConverter.GetBytes(data.MagicInt).CopyTo(recordBuf, 0);//マジック値を強制的に通常通りに
                    // A size larger than Buf.Length makes CopyTo throw; a smaller size overwrites
                    // only the leading bytes.
                    recordBuf.CopyTo(data.Buf, 0);
                    data.WriteData();
                }
            }
        }
    }
}
