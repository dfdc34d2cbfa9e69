/*
 * Loads the name-change records through slot 16 of the index address table, whose PtrBegin points
 * to an array of Count four-byte addresses rather than to the records themselves. Each address is
 * read and wrapped in a Kaimei, on one thread and with no filtering, so a record's ID always
 * equals its array position. The indexer finds records by address for cross-references, and the
 * whole table can be dumped to a Shift_JIS text file.
 */
using System;
using System.IO;
using System.Text;
using Tool;

namespace N14PK
{
    public class KaimeiTable
    {
        #region プロパティ
        static public Int32 IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.改名].PtrBegin; } }
        static public Int32 Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.改名].Count; } }
        static public Int32 Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.改名].DataSize; } }
        /// <summary>
        /// Private, so other code reaches records only through the address indexer and lookup
        /// methods.
        /// </summary>
        Kaimei[] DataArray { get; set; }

        public Kaimei this[Int32 address]
        {
            // Linear search by record address; gives null when no record starts there.
            get { return Array.Find(DataArray, delegate(Kaimei d) { return d.Address == address; }); }
        }
        public Int32 GetIndexByAddress(Int32 address)
        {
            return Array.FindIndex(DataArray, delegate(Kaimei d) { return d.Address == address; });
        }
        public Int32 GetIDByAddress(Int32 address)
        {
            // Address 0 is taken as no record and answered with -1 without searching.
            if (address == 0) return -1;
            Kaimei result = Array.Find(DataArray, delegate(Kaimei d) { return d.Address == address; });
            if (result != null) return result.ID;
            else return -1;
        }
        #endregion

        #region コンストラクタ
        public KaimeiTable()
        {
            SetData();
        }
        #endregion

        #region データのセット
        /// <summary>
        /// 改名の index アドレスのデータテーブルから改名テーブルポインタをセット
        /// </summary>
        void SetData()
        {
            //配列を初期化
            DataArray = new Kaimei[Count];
            //Indexアドレス部分のデータをすべて buf に格納される
            Byte[] buf = Debug.ReadProcessMemory(Process.Handle, IndexTableAddress, 4 * Count);
            // Entry i occupies bytes 4*i to 4*i+3 of the index block; e.g. entry 2 is read from
            // bytes 8 to 11.
            for (Int32 i = 0; i < Count; i++)
            {
                //アドレスが入っているので 4byte づつ格納されるアドレスの先頭を呼び出す
                Int32 address = BitConverter.ToInt32(buf, 4 * i);
                // No entry is filtered out, so the ID given here always matches the array index.
                DataArray[i] = new Kaimei(address, i);
            }
        }
        #endregion

        #region ファイル書き込み
        /// <summary>
        /// 文字列に潰して書き込む
        /// </summary>
        /// <param name="fileName"></param>
        public void WriteDataToText(String fileName) { WriteDataToText(fileName, 0); }

        /// <summary>
        /// 文字列に潰して書き込む
        /// </summary>
        /// <param name="fileName"></param>
        public void WriteDataToText(String fileName, Int32 type)
        {
            // The file is overwritten and encoded as Shift_JIS; type 0 adds a header and formatted
            // rows, any other type gives raw rows.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
            if (type == 0) sw.WriteLine(Kaimei.GetTitle());
            foreach (Kaimei kaimei in DataArray)
            {
                if (type == 0)
                    sw.WriteLine(kaimei.ToString());
                else
                    sw.WriteLine(kaimei.BufToString(type));
            }
            //終わりなので閉じる
            sw.Close();
        }
        #endregion
    }
}
