/*
 * Reads the name block of every warlord slot from the game process and answers name lookups by
 * address. SetData reads the pointer array at BusyouTable.IndexTableAddress, one 32-bit address
 * per slot, and builds a BusyouName for each slot in parallel, with the slot index as its ID.
 * Unlike BusyouTable, it filters out no slot. Lookups search DataArray linearly by address, and
 * unknown addresses come back as eight-digit hex text while address 0 gives an empty string.
 */
using System;
using System.Text;
using System.Linq;
using System.IO;
using System.Threading.Tasks;

namespace N14PK
{
    public class BusyouNameTable
    {
        #region プロパティ
        public static int IndexTableAddress
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.武将].PtrBegin; }
        }

        /// <summary>
        /// Reads the same index entry as BusyouTable.Count but without a null check, so the index
        /// table has to be loaded before this class is built.
        /// </summary>
        public static int Count
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.武将].Count; }
        }

        public static int Size
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.武将].DataSize; }
        }

        /// <summary>
        /// Indexed by slot, so an entry's position equals its ID.
        /// </summary>
        BusyouName[] DataArray { get; set; }
        #endregion

        #region コンストラクタ
        public BusyouNameTable()
        {
            SetData();
        }
        #endregion

        #region インデクサ
        public BusyouName this[int address]
        {
            // Returns null when no entry has that address.
            get { return Array.Find(DataArray, d => d.Address == address); }
        }
        #endregion

        #region 姓名から武将アドレスを取る
        // 姓名を「姓+名」のような形で渡す
        public int GetAddressByName(string seiAndHonmyou)
        {
            // Takes a name and returns an address: the first entry whose Sei + Honmyou, joined
            // with no separator, equals the argument, or 0 for empty input or no match.
            if (string.IsNullOrEmpty(seiAndHonmyou))
                return 0;

            BusyouName data = Array.Find(DataArray, d => d.SeiAndHonmyou == seiAndHonmyou);

            if (data != null)
            {
                return data.Address;
            }

            return 0;
        }
        #endregion

        #region 名前インデックスを取得
        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex(DataArray, d => d.Address == address);
        }

        #endregion 

        #region アドレスから武将IDを取得
        public int GetIDByAddress(int address)
        {
            if (address == 0)
                return -1;

            BusyouName data = Array.Find(DataArray, d => d.Address == address);

            if (data != null)
            {
                return data.ID;
            }

            return -1;
        }

        #endregion

        #region 姓と名を取得
        /// <summary>
        /// TSUUSYOU selects Sei + Mei and HONMYOU selects Sei + Mei2, which falls back to Mei when
        /// Mei2 is empty, so both give the same text for such names.
        /// </summary>
        public enum NameType : uint { TSUUSYOU, HONMYOU }

        // 武将アドレスから姓と名を取得する
        public string GetNameByAddress(int address)
        {
            // Defaults to TSUUSYOU, Sei + Mei.
            return GetNameByAddress(address, NameType.TSUUSYOU);
        }

        // 武将アドレスから姓と名を取得する
        // NameType.HONMYOU : 姓名二
        // NameType.TSUUSYOU：姓名一
        public string GetNameByAddress(int address, NameType nameType)
        {
            if (address == 0)
                return string.Empty;

            string returnValue = string.Empty;

            BusyouName name = Array.Find(DataArray, d => d.Address == address);

            if (name != null)
            {
                switch (nameType)
                {
                    case NameType.TSUUSYOU:
                        returnValue = name.SeiMei;
                        break;
                    case NameType.HONMYOU:
                        returnValue = name.SeiMei2;
                        break;

                }
                // A NameType value outside the two cases leaves the result as an empty string.
                return returnValue;
            }

            return address.ToString("X8");
        }

        // 姓と本名を取得
        public string GetSeiAndHonmyou(int address)
        {
            if (address == 0)
                return string.Empty;

            BusyouName name = Array.Find(DataArray, d => d.Address == address);

            if (name != null)
            {
                // Gives the same text as SeiMei2, since Honmyou is Mei2 or else Mei.
                return name.Sei + name.Honmyou;
            }

            return address.ToString("X8");
        }

        // 武将アドレスから姓と名の読み仮名を取得する
        public string GetNameByAddressYomi(int address)
        {
            if (address == 0)
                return string.Empty;

            BusyouName name = Array.Find(DataArray, d => d.Address == address);

            if (name != null)
            {
                // The readings are joined with no space, unlike SeiMeiYomi, which puts a space
                // between them.
                return name.SeiYomi + name.HonmyouYomi;
            }

            return address.ToString("X8");
        }

        #endregion

        #region 通称と本名
        public string GetTsuusyou(int address)
        {
            if (address == 0)
                return string.Empty;

            BusyouName name = Array.Find(DataArray, d => d.Address == address);

            if (name != null)
            {
                // Empty for names without Mei2, so an empty result does not mean the address is
                // unknown; unknown addresses return hex.
                return name.Tsuusyou;
            }

            return address.ToString("X8");
        }

        public string GetTsuusyouYomi(int address)
        {
            if (address == 0)
                return string.Empty;

            BusyouName name = Array.Find(DataArray, d => d.Address == address);

            if (name != null)
            {
                return name.TsuusyouYomi;
            }

            return address.ToString("X8");
        }
        #endregion

        #region データ読込
        private void SetData()
        {
            DataArray = new BusyouName[Count];

            // 武将のインデックステーブルをバイト配列で取得する

            byte[] indexTbl
                = Tool.Debug.ReadProcessMemory(Process.Handle, BusyouTable.IndexTableAddress, 4 * Count);


            // Each iteration writes only its own array slot, so no lock is needed; slot i's
            // name-block address is the 4-byte value at offset 4*i, e.g. slot 3 reads bytes 12 to
            // 15.
            Parallel.For(0, BusyouTable.Count, i =>
            {
                int address = BitConverter.ToInt32(indexTbl, 4 * i);

                DataArray[i] = new BusyouName(address, i);
            });
        }
        #endregion

        #region テキスト保存

        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        public void WriteDataToText(string fileName, int type)
        {
            // Overwrites the file in Shift-JIS, in slot order; type 0 writes a header and ToString
            // rows, and other types write only BufToString hex rows.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            if (type == 0)
            {
                sw.WriteLine(BusyouName.GetTitle());
            }

            foreach (BusyouName d in DataArray)
            {
                if (type == 0)
                {
                    sw.WriteLine(d.ToString());
                }
                else
                {
                    sw.WriteLine(d.BufToString());
                }

            }

            sw.Close();
        }

        #endregion
    }
}
