/*
 * Loads every trait record from game memory into Tokusei objects and keeps them in sort-ID order.
 * It answers lookups between address, ID, sort ID and name by linear search over DataArray. The
 * constructor reads all records at once, optionally in parallel, and the lookups, text export and
 * binary save and restore all work on that array afterwards. Binary data stores the two link
 * fields as IDs rather than addresses, and on restore they are turned back into whatever addresses
 * those IDs have.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading.Tasks;

namespace N14PK
{
    /// <summary>
    /// 特性テーブル
    /// </summary>
    public class TokuseiTable
    {
        /// <summary>
        /// インデックスアドレス情報を取得
        /// </summary>
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.特性].PtrBegin; } }

        /// <summary>
        /// 登録数を取得
        /// </summary>
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.特性].Count; } }

        /// <summary>
        /// データサイズを取得
        /// </summary>
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.特性].DataSize; } }

        /// <summary>
        /// 特性データ配列
        /// </summary>
        public Tokusei[] DataArray { get; set; }

        /// <summary>
        /// 特性名配列（行動画面）
        /// </summary>
        public string[] NameArray { get; set; }

        /// <summary>
        /// アドレスと一致する特性を返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public Tokusei this[int address]
        {
            get
            {
                // Linear search that returns null when no record has this address, and the first
                // match if several do.
                return Array.Find(DataArray, d => d.Address == address);
            }
        }

        /// <summary>
        /// アドレスに一致するデータのインデックスを返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIndexByAddress(int address)
        {
            // Returns -1 when not found. The index points into DataArray, which is ordered by sort
            // ID, not by ID.
            return Array.FindIndex(DataArray, d => d.Address == address);
        }

        ///<summary>
        ///アドレスに一致するＩＤを返す
        ///</summary>
        ///<remarks>
        ///（テキスト出力用）
        ///見つからない時はアドレスを返す（意図的に。ＩＤと混同しないよう）
        ///</remarks>
        public int GetIDByAddress(int address)
        {
            // Zero is a null link and maps to -1. An unknown non-zero address is returned
            // unchanged, so 0x00ABCDEF comes back as 0x00ABCDEF and cannot pass for a small ID.
            if (address == 0)
            {
                return -1;
            }
            Tokusei find = Array.Find(DataArray, d => d.Address == address);
            if (find != null)
            {
                return find.ID;
            }
            return address;
        }

        ///<summary>
        ///ＩＤソート順からIDを返す
        ///</summary>
        public int GetIDBySortID(int sortid)
        {
            // -1 means no record has this sort ID.
            Tokusei find = Array.Find(DataArray, d => d.SortID == sortid);
            if (find == null)
            {
                return -1;
            }
            return find.ID;
        }

        ///<summary>
        ///IDからＩＤソート順を返す
        ///</summary>
        public int GetSortIDByID(int id)
        {
            Tokusei find = Array.Find(DataArray, d => d.ID == id);
            if (find == null)
            {
                return -1;
            }
            return find.SortID;
        }

        ///<summary>
        ///特性名からアドレスを返す
        ///</summary>
        public int GetAddresByName(string name)
        {
            // Returns 0, the null link, when no trait has exactly this name. With duplicate names,
            // the first in sort-ID order wins.
            Tokusei find = Array.Find(DataArray, d => d.Name == name);
            if (find == null)
            {
                return 0;
            }
            return find.Address;
        }

        ///<summary>
        ///アドレスから特性名を返す
        ///</summary>
        public string GetNameByAddress(int address)
        {
            // An unknown non-zero address comes back as eight hex digits, e.g. 0x1A2B becomes
            // 00001A2B. Address 0 with no match gives an empty string.
            Tokusei find = Array.Find(DataArray, d => d.Address == address);
            if (find != null)
            {
                return find.Name;
            }
            if (address != 0)
            {
                return address.ToString("X8");
            }
            return string.Empty;
        }

        ///<summary>
        ///IDから特性名を返す
        ///</summary>
        public string GetNameByID(int id)
        {
            // An unknown non-zero ID is shown as its decimal number. ID 0 gives its record's name
            // if one exists, otherwise an empty string.
            Tokusei find = Array.Find(DataArray, d => d.ID == id);
            if (find != null)
            {
                return find.Name;
            }
            if (id != 0)
            {
                return id.ToString();
            }
            return string.Empty;
        }

        ///<summary>
        ///IDから特性実態を返す
        ///</summary>
        public Tokusei GetDataByID(int id)
        {
            // Null when no record has this ID.
            Tokusei find = Array.Find(DataArray, d => d.ID == id);
            return find;
        }

        ///<summary>
        ///IDから特性実態のアドレスを返す
        ///</summary>
        public int GetAddressByID(int id)
        {
            // Returns 0 when no record has this ID. This is also how ReadBinaryData turns a saved
            // -1 link back into a null link.
            Tokusei find = Array.Find(DataArray, d => d.ID == id);
            if (find != null)
            {
                return find.Address;
            }
            return 0;
        }

        ///<summary>
        ///ＩＤソート順から特性実態を返す
        ///</summary>
        public Tokusei GetDataBySortID(int sortid)
        {
            Tokusei find = Array.Find(DataArray, d => d.SortID == sortid);
            return find;
        }

        /// <summary>
        /// 階層情報から上位の特性を探して、そのアドレスを返す
        /// </summary>
        public int GetJouiTokuseiAddresByAddress(int address)
        {
            // A zero address is a null link and returns 0 at once.
            if (address == 0)
            {
                return 0;
            }

            // Follows the link in reverse: it finds the record whose PtrKaiTokusei points at the
            // given address and returns that record's own address. If several records point there,
            // the first in sort-ID order is used.
            Tokusei find = Array.Find(DataArray, d => d.PtrKaiTokusei == address);
            if (find != null)
            {
                return find.Address;
            }
            return 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TokuseiTable()
        {
            // Reads all records immediately, so entry 18 of Reference.IndexAddressTbl must already
            // be filled.
            SetData(Reference.IsMultiThread);
        }

        private void SetData()
        {
           SetData(false);
        }

        /// <summary>
        /// データ配列を設定する
        /// </summary>
        private void SetData(bool isMultiThread)
        {
            List<Tokusei> list = new List<Tokusei>();

            if (isMultiThread)
            {
                // Records are added in whatever order the threads finish. SetDataArray locks the
                // list, and the sort by ID afterwards gives a fixed order.
                Parallel.For(0, Count, i =>
                {
                    SetDataArray(ref list, i);
                    return;
                });
                list.Sort((d1, d2) => d1.ID - d2.ID);
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    SetDataArray(ref list, i);
                }
            }

            this.DataArray = list.ToArray();

            List<string> names = new List<string>();
            // Sorts DataArray in place by SortID, so DataArray and NameArray end up in sort-ID
            // order whichever loading path ran.
            Array.Sort(DataArray, (d1, d2) => d1.SortID - d2.SortID);
            foreach (Tokusei t in this.DataArray)
            {
                names.Add(t.Name);
            }
            // Adds an extra empty entry after all names, so NameArray has one more item than
            // DataArray.
            names.Add(string.Empty);
            this.NameArray = names.ToArray();
        }

        ///<summary>
        ///配列に設定する
        ///</summary>
        private void SetDataArray(ref List<Tokusei> list, int i)
        {
            // Records are packed back to back. With a Size of 200, record 3 starts at PtrFirstData
            // + 600, and the loop index i becomes the record's ID argument.
            int addr = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.特性].PtrFirstData + Size * i;
            Tokusei d = new Tokusei(addr, i);
            d.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Tokusei.OnPropertyChanged);
            // The lock is needed because Parallel.For may call this from several threads at once,
            // and List<T> is not thread-safe.
            lock (list)
            {
                list.Add(d);
            }
        }

        /// <summary>
        /// テキストファイルに書き出す
        /// </summary>
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        /// <summary>
        /// テキストファイルに書き出す
        /// </summary>
        public void WriteDataToText(string fileName, int type)
        {
            // Writes Shift_JIS text and overwrites any existing file.
            StreamWriter w = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            // Type 0 writes a header row and one readable row per record. Any other type writes
            // each raw buffer through BufToString(type) with no header.
            if (type == 0)
            {
                w.WriteLine(Tokusei.GetTitle());
            }

            foreach (var d in DataArray)
            {
                if (type == 0)
                {
                    w.WriteLine(d.ToString());
                }
                else
                {
                    w.WriteLine(d.BufToString(type));
                }
            }
            w.Close();
        }

        /// <summary>
        /// バイナリで書き出す
        /// </summary>
        public void WriteBinaryData(BinaryWriter w)
        {
            // File layout: Size, the record count, then for each record its ID followed by Size
            // bytes. The scratch buffer is reused for every record, so each d.Buf must not be
            // longer than Size.
            byte[] bArray = new byte[Size];

            //集合体のサイズ
            w.Write(Size);
            //集合体の数
            w.Write(DataArray.Length);

            foreach (var d in DataArray)
            {
                d.Buf.CopyTo(bArray, 0);
                int addr;
                addr = -1;
                // Offsets 160 and 164 hold the PtrKaiTokusei and PtrHanTokusei links. In the copy
                // they are replaced by the linked records' IDs (-1 for a null link), while the
                // live Buf stays unchanged.
                addr = Reference.TokuseiTbl.GetIDByAddress(d.PtrKaiTokusei);
                System.BitConverter.GetBytes(addr).CopyTo(bArray, 160);
                addr = Reference.TokuseiTbl.GetIDByAddress(d.PtrHanTokusei);
                System.BitConverter.GetBytes(addr).CopyTo(bArray, 164);

                // The ID prefix lets ReadBinaryData match each record to a live one.
                w.Write(d.ID);
                w.Write(bArray);
            }
        }

        /// <summary>
        /// バイナリから読込む
        /// </summary>
        public void ReadBinaryData(FileStream fs, int size, int datacount)
        {
            // Reads datacount records, each a 4-byte ID followed by size bytes. The size and count
            // header written by WriteBinaryData is not read here, so the caller must already have
            // consumed it.
            byte[] idArray = new byte[4];
            byte[] dataArray = new byte[size];

            for (int i = 0; i < datacount; i++)
            {
                if (fs.Read(idArray, 0, 4) < 4) break;
                int dataID = BitConverter.ToInt32(idArray, 0);
                if (fs.Read(dataArray, 0, size) < size) break;

                // A record whose ID matches no live trait is read and discarded.
                Tokusei find = Array.Find(DataArray, d => d.ID == dataID);
                if (find != null)
                {
                    // The first four bytes keep the live record's own magic value rather than the
                    // saved one.
                    BitConverter.GetBytes(find.MagicInt).CopyTo(dataArray, 0);

                    int val = 0;
                    val = BitConverter.ToInt32(dataArray, 160);
                    // Turns saved IDs back into current addresses. A -1 or an unknown ID becomes
                    // 0, a null link.
                    int addr = Reference.TokuseiTbl.GetAddressByID(val);
                    BitConverter.GetBytes(addr).CopyTo(dataArray, 160);
                    val = BitConverter.ToInt32(dataArray, 164);
                    int addr2 = Reference.TokuseiTbl.GetAddressByID(val);
                    BitConverter.GetBytes(addr2).CopyTo(dataArray, 164);

                    // When Reference.SaveDataMyVersionInt is below 320, the saved link fields are
                    // ignored and the record's current links are kept.
                    if (Reference.SaveDataMyVersionInt < 320)
                    {
                        BitConverter.GetBytes(find.PtrKaiTokusei).CopyTo(dataArray, 160);
                        BitConverter.GetBytes(find.PtrHanTokusei).CopyTo(dataArray, 164);
                    }

                    // The whole record is copied into Buf and then written back through WriteData.
                    // The saved size must not exceed the live buffer length.
                    dataArray.CopyTo(find.Buf, 0);
                    find.WriteData();
                }
            }
        }
    }

}
