/*
 * Builds the list of all parameters for the running game version and offers lookup, text export,
 * and binary save and load over it. SourceArray picks the source table from Process.VersionInt.
 * The constructor sets the shared Count from that table and creates one Param per entry, reading
 * each from game memory either in parallel or serially. Exports read the Params' current values,
 * and binary loading matches records by ID and writes the loaded bytes straight back into the
 * game.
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
    /// パラメタテーブルクラス
    /// </summary>
    public class ParamTable
    {
        /// <summary>
        /// Paramクラスの配列
        /// </summary>
        public Param[] DataArray { get; set; }
        /// <summary>
        /// パラメタソースの配列
        /// </summary>
        public ParamSource.ParamItem[] SourceArray
        {
            get
            {
                ParamSource.ParamItem[] ret = null;
                // Only versions 1001 and 1010 have a table; any other version yields null, which
                // leaves Count at 0 and DataArray empty.
                switch (Process.VersionInt)
                {
                    case 1001:
                        ret = ParamSource.DataArrayVer1001;
                        break;
                    case 1010:
                        ret = ParamSource.DataArrayVer1010;
                        break;
                    default:
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// パラメタクラスの配列の要素数
        /// </summary>
        public static int Count { get; private set; }

        /// <summary>
        /// バイト配列のサイズ
        /// </summary>
        public static int Size { get { return 4; } }

        /// <summary>
        /// 添え字が指定アドレスのパラメタを返す
        /// </summary>
        /// <param name="address">探したいアドレス</param>
        /// <returns>指定のパラメタクラス</returns>
        public Param this[int address]
        {
            // Linear search by memory address; returns null if no parameter sits at that address.
            get { return Array.Find(DataArray, d => d.Address == address); }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamTable()
        {
            // Count is static, so the most recently built table sets it for all instances;
            // SourceArray is re-evaluated on each access.
            Count = (SourceArray != null) ? SourceArray.Length : 0;
            SetData(Reference.IsMultiThread);
        }
        /// <summary>
        /// パラメタ配列にデータをセット
        /// ＠シングルスレッド
        /// </summary>
        private void SetData()
        {
            SetData(false);
        }
        /// <summary>
        /// パラメタ配列にデータをセット
        /// </summary>
        private void SetData(bool isMultiThread)
        {
            List<Param> lst = new List<Param>();
            //マルチスレッド
            if (isMultiThread)
            {
                // Threads add Params in no fixed order, so the list is sorted by ID afterwards;
                // IDs are the source indices 0 to Count-1, so subtracting them cannot overflow.
                Parallel.For(0, Count, i => SetDataArray(ref lst, i));
                lst.Sort((d1, d2) => d1.ID - d2.ID);
            }
            //シングルスレッド
            else
            {
                // The serial loop adds in index order already, so no sort is needed.
                for (int i = 0; i < Count; i++) { SetDataArray(ref lst, i); }
            }
            DataArray = lst.ToArray();
        }
        /// <summary>
        /// パラメタ配列にデータをセットする際のスレッド→リスト間でロックする
        /// </summary>
        /// <param name="list">追加先のリスト</param>
        /// <param name="i">インデックス</param>
        private void SetDataArray(ref List<Param> list, int i)
        {
            Param tmp = new Param(SourceArray[i], i);
            tmp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Param.OnPropertyChanged);
            // List<T> is not thread-safe, so additions from parallel workers are serialized here;
            // the memory reads in the Param constructor run outside the lock.
            lock (list)
            {
                list.Add(tmp);
            }
        }
        /// <summary>
        /// パラメタ情報を書き込む
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }
        /// <summary>
        /// パラメタ情報を書き込む
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void WriteDataToText(string fileName, int type)
        {
            // Overwrites any existing file and writes Shift_JIS text.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
            // Type 0 writes a header plus full rows; any other type writes byte rows with no
            // header, in hex for type 1 and in decimal otherwise.
            if (type == 0) { sw.WriteLine(Param.GetTitle()); }
            foreach (Param argParam in DataArray)
            {
                if (type == 0) 
                { 
                    sw.WriteLine(argParam.ToString()); 
                }
                else 
                { 
                    sw.WriteLine(argParam.BufToString(type)); 
                }
            }
            sw.Close();
        }
        /// <summary>
        /// バイナリ保存
        /// </summary>
        /// <param name="w"></param>
        public void WriteBinaryData(BinaryWriter w)
        {
            // Layout: an int byte size, an int record count, then for each record an int ID and
            // the int value, all little-endian as BinaryWriter writes them.
            w.Write(Size);              //データサイズ
            w.Write(DataArray.Length);  //データ数

            //データ
            foreach(Param pm in DataArray)
            {
                w.Write(pm.ID);
                w.Write(pm.Value);
            }
        }
        /// <summary>
        /// バイナリ読み込み
        /// </summary>
        /// <param name="fs"></param>
        public void ReadBinaryData(FileStream fs, int size, int datacount)
        {
            for (int i = 0; i < datacount; i++)
            {
                byte[] readdata = new byte[4];
                // Expects the stream to be positioned after the size and count header, whose
                // values the caller passes in.
                if (fs.Read(readdata, 0, 4) < 4) break;
                int id = BitConverter.ToInt32(readdata, 0);
                byte[] iovalue = new byte[size];
                if (fs.Read(iovalue, 0, size) < size) break;

                // IDを探してセットする
                Param result = Array.Find(DataArray, (d) => d.ID == id);
                // An unknown ID is skipped, but its bytes were already consumed, so the records
                // that follow stay aligned.
                if (result != null)
                {
                    // Assigning Buf directly bypasses the Value setter, so no change events fire;
                    // WriteData then pushes the loaded value into the game.
                    result.Buf = iovalue;
                    result.WriteData();
                }
            }
        }
    }
}
