/*
 * Loads camp records from game memory into Yousyo objects, keeping only those with a nonzero PosX,
 * and offers lookups by address and by linked base address. After loading, it ranks the kept
 * records by PtrKuni and then ID, storing each rank in SortIndex. It also builds two lists of base
 * names for menus. DataArray stays in ID order, and text export writes it in that order.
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
    /// 陣データテーブル
    /// </summary>
    public class YousyoTable
    {
        /// <summary>
        /// インデックスアドレス情報を取得
        /// </summary>
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.要所].PtrBegin; } }

        /// <summary>
        /// 登録数を取得
        /// </summary>
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.要所].Count; } }

        /// <summary>
        /// データサイズを取得
        /// </summary>
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.要所].DataSize; } }

        /// <summary>
        /// 陣データ配列
        /// </summary>
        public Yousyo[] DataArray { get; set; }

        /// <summary>
        /// 拠点名配列（行動画面：拠点メニュー用）
        /// </summary>
        public string[] KyotenNameArray { get; set; }

        /// <summary>
        /// 全拠点名配列（マップツール用）
        /// </summary>
        public string[] AllKyotenNameArray { get; set; }

        /// <summary>
        /// アドレスと一致するデータを返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public Yousyo this[int address]
        {
            get
            {
                // Null when no kept record has this address; records dropped for PosX 0 are never
                // found.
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
            return Array.FindIndex(DataArray, d => d.Address == address);
        }

        ///<summary>
        ///アドレスに一致するＩＤを返す
        ///</summary>
        ///<remarks>
        ///（テキスト出力用）
        ///</remarks>
        public int GetIDByAddress(int address)
        {
            // Unlike TokuseiTable, an unknown address gives -1 here, not the address itself.
            Yousyo find = Array.Find(DataArray, d => d.Address == address);
            if (find == null)
            {
                return -1;
            }
            return find.ID;
        }

        ///<summary>
        ///アドレスから名前を返す
        ///</summary>
        public string GetNameByAddress(int address)
        {
            Yousyo find = Array.Find(DataArray, d => d.Address == address);
            if (find != null)
            {
                return find.Name;
            }
            else
            {
                // An unknown non-zero address gives eight hex digits; 0 gives an empty string.
                if (address != 0)
                {
                    return address.ToString("X8");
                }
                return string.Empty;
            }
        }

        ///<summary>
        ///アドレスからよみを返す
        ///</summary>
        public string GetYomi(int address)
        {
            Yousyo find = Array.Find(DataArray, d => d.Address == address);
            if (find != null)
            {
                return find.Yomi;
            }
            else
            {
                if (address != 0)
                {
                    return address.ToString("X8");
                }
                return string.Empty;
            }
        }

        ///<summary>
        ///拠点アドレスから並べ替え順を返す
        ///</summary>
        public int GetSortIndexByKyotenAddress(int kyotenAddress)
        {
            // Zero or negative input is returned unchanged, so 0 maps to 0. A base address with no
            // linked camp gives int.MinValue, and a base linked to the camp ranked 5 gives 5.
            if (kyotenAddress <= 0)
            {
                return kyotenAddress;
            }
            Yousyo find = Array.Find(DataArray, d => d.PtrKyoten == kyotenAddress);
            if (find != null)
            {
                return find.SortIndex;
            }
            return int.MinValue;
        }

        ///<summary>
        ///拠点アドレスから国を返す
        ///</summary>
        public string GetKuniNameByKyotenAddress(int kyotenAddress)
        {
            // The first camp linked to the base decides the name. Returns empty for 0 or no match.
            if (kyotenAddress == 0)
            {
                return string.Empty;
            }
            Yousyo find = Array.Find(DataArray, d => d.PtrKyoten == kyotenAddress);
            if (find != null)
            {
                return find.KuniName;
            }
            return string.Empty;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YousyoTable()
        {
            // Everything is built at construction, so entry 8 of Reference.IndexAddressTbl must
            // already be filled.
            SetData(Reference.IsMultiThread);
        }

        private void SetData()
        {
            SetData(false);
        }

        /// <summary>
        /// データ配列を作成する
        /// </summary>
        private void SetData(bool isMultiThread)
        {
            List<Yousyo> list = new List<Yousyo>();

            if (isMultiThread)
            {
                // Parallel loading adds records in thread order. The lock in SetDataArray guards
                // the list, and the sort by ID restores ID order.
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

            // DataArray is copied out before the next sort, so reordering list by PtrKuni leaves
            // DataArray in ID order.
            this.DataArray = list.ToArray();

            list.Sort((d1, d2) =>
            {
                // Orders by PtrKuni first, then by ID within the same PtrKuni.
                return (d1.PtrKuni != d2.PtrKuni ? d1.PtrKuni - d2.PtrKuni : d1.ID - d2.ID);
            });

            List<string> kyotenNames = new List<string>();
            List<string> kyotenNames2 = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                // Any nonzero KyotenType goes into AllKyotenNameArray, while only type 3 goes into
                // KyotenNameArray.
                if (list[i].KyotenType != (int)Reference.SyozaiName.無し)
                {
                    kyotenNames2.Add(list[i].KyotenName);
                }
                if ((int)Reference.SyozaiName.城 == list[i].KyotenType)
                {
                    kyotenNames.Add(list[i].KyotenName);
                }
                // SortIndex is the 1-based rank in this order, so the first record after sorting
                // gets 1.
                list[i].SortIndex = i + 1;
            }
            // Each name list ends with an empty entry.
            kyotenNames.Add(string.Empty);
            this.KyotenNameArray = kyotenNames.ToArray();
            kyotenNames2.Add(string.Empty);
            this.AllKyotenNameArray = kyotenNames2.ToArray();

        }

        /// <summary>
        /// 配列に設定する
        /// </summary>
        private void SetDataArray(ref List<Yousyo> list, int i)
        {
            // Records sit back to back from PtrFirstData in Size-byte steps. i becomes the ID even
            // when earlier records are dropped: if record 2 is dropped, record 3 still has ID 3.
            int addr = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.要所].PtrFirstData + Size * i;
            Yousyo d = new Yousyo(addr, i);
            // Records with PosX 0 are dropped entirely, so DataArray can hold fewer than Count
            // entries.
            if (d.PosX != 0)
            {
                d.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Yousyo.OnPropertyChanged);
                lock (list)
                {
                    list.Add(d);
                }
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
            // Writes Shift_JIS text and overwrites any existing file. Type 0 adds the header and
            // readable rows; other types write raw buffers.
            StreamWriter w = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            if (type == 0)
            {
                w.WriteLine(Yousyo.GetTitle());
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
    }

}
