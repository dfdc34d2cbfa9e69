/*
 * Loads the road pool from slot 15 of the index address table, where records lie back to back, so
 * slot i sits at PtrFirstData plus Size times i. Each slot becomes a Kaidou, and only those with a
 * non-zero first Yousyo pointer are kept. Loading runs either in parallel, with a locked list
 * sorted by ID afterwards, or in a plain loop that already yields ID order. Lookups scan the array
 * by record address, and the table can be dumped to a Shift_JIS text file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Tool;
using System.Threading.Tasks;

namespace N14PK
{
    public class KaidouTable
    {
        #region プロパティ
        /// <summary>
        /// All three come from slot 15 and are read again on every access; Size is also the byte
        /// count each Kaidou reads.
        /// </summary>
        static public Int32 IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.街道].PtrBegin; } }
        static public Int32 Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.街道].Count; } }
        static public Int32 Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.街道].DataSize; } }
        public Kaidou[] DataArray { get; set; }

        public Kaidou this[Int32 address]
        {
            // Linear search by record address; gives null when no kept road starts there,
            // including slots skipped during loading.
            get { return Array.Find(DataArray, delegate(Kaidou d) { return d.Address == address; }); }
        }
        public Int32 GetIndexByAddress(Int32 address)
        {
            // Returns the position in DataArray, which can differ from the road's ID because
            // skipped slots leave gaps; -1 when not found.
            return Array.FindIndex(DataArray, delegate(Kaidou d) { return d.Address == address; });
        }
        public Int32 GetIDByAddress(Int32 address)
        {
            // Address 0 is taken as no road and answered with -1 without searching.
            if (address == 0) return -1;
            Kaidou result = Array.Find(DataArray, delegate(Kaidou d) { return d.Address == address; });
            if (result != null) return result.ID;
            else return -1;
        }
        #endregion

        #region コンストラクタ
        public KaidouTable()
        {
            SetData(Reference.IsMultiThread);
        }
        #endregion

        #region データのセット
        /// <summary>
        /// 街道の index アドレスのデータテーブルから街道テーブルポインタをセット
        /// </summary>
        void SetData() { SetData(false); }

        /// <summary>
        /// 街道の index アドレスのデータテーブルから街道テーブルポインタをセット
        /// </summary>
        void SetData(Boolean isMultiThread)
        {
            //重複障害の無い街道のみ格納しておく List
            List<Kaidou> list = new List<Kaidou>();
            if (isMultiThread)
            {
                //マルチスレッド
                Parallel.For(0, Count, i =>
                {
                    // Iterations run on several threads, so roads are added in no set order and
                    // the list is locked inside SetDataArray.
                    SetDataArray(ref list, i);
                });
                //asyncの結果はアドレス順にソートされていないので、ソートする
                list.Sort(delegate(Kaidou d1, Kaidou d2) { return d1.ID - d2.ID; });
            }
            else
            {
                //シングルスレッド 時系列でデータが並ぶ
                for (Int32 i = 0; i < Count; i++)
                {
                    // Slots are visited in order here, so the list is already sorted by ID.
                    SetDataArray(ref list, i);
                }
            }
            DataArray = list.ToArray();
        }
        /// <summary>
        /// add sub of setdata
        /// </summary>
        /// <param name="list">add destination</param>
        /// <param name="i">id</param>
        void SetDataArray(ref List<Kaidou> list, Int32 i)
        {
            //プールアドレス + 街道アドレス
            Int32 address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.街道].PtrFirstData + Size * i;
            // Example: with PtrFirstData 0x1000 and Size 0x20, slot 3 is read at 0x1000 + 0x20*3 =
            // 0x1060; the slot index becomes the ID even when earlier slots were skipped.
            Kaidou kaidou = new Kaidou(address, i);
            //重複が発生したものは上書かれてしまい、街道テーブルがガバガバになるので対策をする
            if (kaidou.PtrYousyo1 != 0)
            {
                // Only roads with a non-zero first Yousyo pointer get the handler and a place in
                // the list; the rest are dropped.
                kaidou.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Kaidou.OnPropertyChanged);
                lock (list)
                {
                    list.Add(kaidou);
                }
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
            // The file is overwritten, not appended to, and encoded as Shift_JIS so the Japanese
            // headers and names are kept.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
            // Only type 0 writes a header and ToString rows; any other type writes headerless raw
            // rows from BufToString.
            if (type == 0) sw.WriteLine(Kaidou.GetTitle());
            foreach (Kaidou kaidou in DataArray)
            {
                if (type == 0)
                    sw.WriteLine(kaidou.ToString());
                else
                    sw.WriteLine(kaidou.BufToString(type));
            }
            //終わりなので閉じる
            sw.Close();
        }
        #endregion
    }
}
