/*
 * Builds a list of warlord records from the game process and answers lookups over it. The
 * constructor calls SetData, which walks the second entry of Reference.IndexAddressTbl and creates
 * a Busyou for each fixed-size slot. It keeps the records whose MibunID is not -1 and stores them
 * in ID order in DataArray. The same pass builds a display-sorted name list and raises the shared
 * loyalty-correction values on Reference. GetShinGundanchou picks a corps successor from DataArray
 * and updates the chosen record and the corps, while EditData and WriteDataToText send every
 * record through its own update or export routine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace N14PK
{
    public class BusyouTable
    {
        public static int IndexTableAddress
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.武将].PtrBegin; }
        }

        /// <summary>
        /// Returns 0 when Reference.IndexAddressTbl has not been set; IndexTableAddress and Size
        /// read it without this check.
        /// </summary>
        public static int Count
        {
            get
            {
                if (Reference.IndexAddressTbl != null)
                {
                    return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.武将].Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        public static int Size
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.武将].DataSize; }
        }

        /// <summary>
        /// Held in ascending ID order; because slots with MibunID -1 are skipped, an array index is
        /// not a slot number, so look records up by address or with GetDataByID.
        /// </summary>
        public Busyou[] DataArray { get; set; }

        /// <summary>
        /// Holds names of records whose KetsuzokuID is not -1, women first and then by Yomi, with
        /// an empty string always at index 0.
        /// </summary>
        public string[] ChichiYoufuHaHaHaigusyaNameArray { get; set; }

        public BusyouTable()
        {
            SetData(Reference.IsMultiThread);
        }

        /// <summary>
        /// Matches on the record's memory address, not its position, and returns null when no
        /// record has that address.
        /// </summary>
        public Busyou this[int address]
        {
            get { return Array.Find(DataArray, d => d.Address == address); }
        }

        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex(DataArray, d => d.Address == address);
        }

        /// <summary>
        /// Returns -1 both for address 0 and for an address not found in DataArray.
        /// </summary>
        public int GetIDByAddress(int address)
        {
            if (address == 0)
                return -1;

            Busyou data = Array.Find(DataArray, d => d.Address == address);

            if (data != null)
            {
                return data.ID;
            }

            return -1;
        }

        // address から名前を取得
        public string GetNameByAddress(int address)
        {
            // Address 0 gives an empty string, and an unknown address gives its eight-digit hex
            // form, e.g. 0x1A2B becomes 00001A2B, so callers always get printable text.
            if (address == 0)
                return string.Empty;

            Busyou data = Array.Find(DataArray, d => d.Address == address);

            if (data != null)
            {
                return data.Name;
            }

            return address.ToString("X8");
        }

        // address から名前の読みを取得
        public string GetYomiByAddress(int address)
        {
            // Same fallbacks as GetNameByAddress, but returns the reading instead of the name.
            if (address == 0)
                return string.Empty;

            Busyou data = Array.Find(DataArray, d => d.Address == address);

            if (data != null)
            {
                return data.Yomi;
            }

            return address.ToString("X8");
        }

        // 名前から address を取得
        public int GetAddressByName(string name)
        {
            // Null or empty input gives 0 while an unmatched name gives -1; with duplicate names
            // the first one in ID order wins.
            if (string.IsNullOrEmpty(name))
                return 0;

            Busyou data = Array.Find(DataArray, d => d.Name == name);

            if (data != null)
            {
                return data.Address;
            }

            return -1;
        }


        // ID から Busyou を取得
        public Busyou GetDataByID(int id)
        {
            // Returns null when no record has that ID.
            return Array.Find(DataArray, d => d.ID == id);
        }

        // 指定された軍団の中から、新しい軍団長となる武将を取得する
        public int GetShinGundanchou(int ptrGundan)
        {
            // Same as the two-argument overload with isTousyuIn false, so candidates at the
            // current leader's base are allowed.
            return GetShinGundanchou(ptrGundan, false);
        }

        // 指定された軍団の中から、一門を優先し統率と知略の合計が最も高い武将を取得する
        // isTousyuIn = false : 現軍団長と同じ拠点の武将も許容する
        // isTousyuIn = true  : 現軍団長と同じ拠点の武将は除外する
        public int GetShinGundanchou(int ptrGundan, bool isTousyuIn)
        {
            // Corps address 0 returns 0 without touching any record.
            if (ptrGundan == 0)
                return 0;

            Busyou tousyuSha = null;    // 主幹武将
            Busyou shinGundanchou = null;    // 新団長

            Gundan gundan = Reference.GundanTbl[ptrGundan];

            // Candidates are records in this corps with MibunID 7, other than the current leader;
            // shinGundanchou holds this iteration's candidate or null, and tousyuSha holds the
            // best so far.
            foreach (Busyou d in DataArray)
            {
                if (ptrGundan == d.PtrGundan && d.MibunID == (int)Reference.MibunName.通常 && d.Address != gundan.PtrGundanchou)
                {
                    shinGundanchou = d;
                    // With isTousyuIn true, a candidate at the same PtrKyoten as the current
                    // leader is dropped.
                    if (isTousyuIn && Reference.BusyouTbl[gundan.PtrGundanchou].PtrKyoten == d.PtrKyoten)
                        shinGundanchou = null;
                }
                else
                {
                    shinGundanchou = null;
                }

                if (shinGundanchou != null)
                {
                    // A candidate with IsIchimon always beats one without, and one without never
                    // replaces one with; within the same group the higher Tousotsu +
                    // TousotsuKeiken/100 + Chiryaku + ChiryakuKeiken/100 wins, in integer
                    // division, e.g. 70 + 250/100 + 60 + 99/100 = 132.
                    if (tousyuSha == null)
                    {
                        tousyuSha = shinGundanchou;
                    }
                    else if (tousyuSha.IsIchimon)
                    {
                        if (shinGundanchou.IsIchimon)
                        {
                            // The strict < keeps the earlier record in DataArray, the lower ID, on
                            // a tie.
                            if (tousyuSha.Tousotsu + tousyuSha.TousotsuKeiken / 100 + tousyuSha.Chiryaku + tousyuSha.ChiryakuKeiken / 100 <
                                    shinGundanchou.Tousotsu + shinGundanchou.TousotsuKeiken / 100 + shinGundanchou.Chiryaku + shinGundanchou.ChiryakuKeiken / 100)
                            {
                                tousyuSha = shinGundanchou;
                            }
                        }
                    }
                    else
                    {
                        if (shinGundanchou.IsIchimon)
                        {
                            tousyuSha = shinGundanchou;
                        }
                        else
                        {
                            if (tousyuSha.Tousotsu + tousyuSha.TousotsuKeiken / 100 + tousyuSha.Chiryaku + tousyuSha.ChiryakuKeiken / 100 <
                                    shinGundanchou.Tousotsu + shinGundanchou.TousotsuKeiken / 100 + shinGundanchou.Chiryaku + shinGundanchou.ChiryakuKeiken / 100)
                            {
                                tousyuSha = shinGundanchou;
                            }
                        }
                    }
                }
            }

            // Before returning, the winner gets the shared leader loyalty correction and its
            // superior correction set to 0, and if the outgoing leader's base is the corps
            // headquarters, the headquarters moves to the winner's base, so the call changes state
            // even if the result is ignored.
            if (tousyuSha != null)
            {
                tousyuSha.ChuuseiHoseiGundanchou = Reference.ChuuseiHoseiGundanchou;
                tousyuSha.ChuuseiHoseiJoushi = 0;

                if (Reference.BusyouTbl[gundan.PtrGundanchou].PtrKyoten == gundan.PtrHonkyo)
                {
                    gundan.PtrHonkyo = tousyuSha.PtrKyoten;
                }

                return tousyuSha.Address;
            }

            return 0;
        }

        private void SetData(bool isMultiThread)
        {
            if (Reference.IndexAddressTbl == null)
                return;

            List<Busyou> list = new List<Busyou>();

            // Parallel.For adds records in no fixed order, so each add is locked and the list is
            // sorted by ID afterwards; the sequential loop adds in slot order without a sort.
            if (isMultiThread)
            {
                Parallel.For(0, Count, i =>
                {
                    SetDataArray(ref list, i);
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

            // Taken before the display sort below, so DataArray keeps ID order while list is
            // reordered.
            DataArray = list.ToArray();

            // 表示用に女性・読み順でソートする
            list.Sort((d1, d2) =>
            {
                // The reversed CompareTo puts IsJosei true before false; ties are ordered by Yomi
                // through string.CompareTo, which compares under the current culture.
                if (!d1.IsJosei.Equals(d2.IsJosei))
                {
                    return d2.IsJosei.CompareTo(d1.IsJosei);
                }
                else
                {
                    return d1.Yomi.CompareTo(d2.Yomi);
                }
            });

            List<string> nameList = new List<string>();
            // Keeps an empty entry at index 0 ahead of the sorted names.
            nameList.Add(string.Empty);

            foreach (Busyou d in list)
            {
                if (d.KetsuzokuID != -1)
                {
                    nameList.Add(d.Name);
                }
            }

            ChichiYoufuHaHaHaigusyaNameArray = nameList.ToArray();

            // 忠誠補正（城主・一門・隠居）の値を更新する
            foreach (Busyou d in list)
            {
                // Each nonzero record value above the shared value moves the shared value halfway
                // toward it, truncating: shared 4 and record 10 give 7, and a second record of 10
                // then gives 8; smaller values never lower it, and the result depends on list
                // order.
                if (d.ChuuseiHoseiJousyu != 0 && Reference.ChuuseiHoseiJousyu < d.ChuuseiHoseiJousyu)
                    Reference.ChuuseiHoseiJousyu = (sbyte)((Reference.ChuuseiHoseiJousyu + d.ChuuseiHoseiJousyu) / 2);
                if (d.ChuuseiHoseiIchimon != 0 && Reference.ChuuseiHoseiIchimon < d.ChuuseiHoseiIchimon)
                    Reference.ChuuseiHoseiIchimon = (sbyte)((Reference.ChuuseiHoseiIchimon + d.ChuuseiHoseiIchimon) / 2);
                if (d.ChuuseiHoseiInkyo != 0 && Reference.ChuuseiHoseiInkyo < d.ChuuseiHoseiInkyo)
                    Reference.ChuuseiHoseiInkyo = (sbyte)((Reference.ChuuseiHoseiInkyo + d.ChuuseiHoseiInkyo) / 2);
            }
        }

        private void SetDataArray(ref List<Busyou> list, int i)
        {
            // Slots sit back to back from PtrFirstData, so with DataSize 600 slot 3 starts 1800
            // bytes in; the slot index goes to the Busyou constructor.
            int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.武将].PtrFirstData + Size * i;

            Busyou busyou = new Busyou(address, i);

            // Slots whose MibunID reads -1 are left out, and the others get the shared static
            // change handler before being added.
            if (busyou.MibunID != (int)Reference.MibunName.無し)
            {
                busyou.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Busyou.OnPropertyChanged);

                lock (list) { list.Add(busyou); }
            }
        }

        #region データ更新
        public void EditData()
        {
            // Every record runs SetSofuAddress before any record runs EditData, so no EditData
            // call sees a record whose first step has not yet run.
            foreach (Busyou d in DataArray)
            {
                d.SetSofuAddress();
            }

            foreach (Busyou d in DataArray)
            {
                d.EditData();
            }
        }
        #endregion

        #region テキスト保存

        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        public void WriteDataToText(string fileName, int type)
        {
            // Overwrites any existing file and writes Shift-JIS lines in DataArray order, which is
            // ID order.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            // Type 0 writes a header plus one ToString line per record; any other type writes only
            // the raw buffer dumps, with no header.
            if (type == 0)
            {
                sw.WriteLine(Busyou.GetTitle());
            }

            foreach (Busyou d in DataArray)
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
