/*
 * Reads the chapter-objective table through an array of record pointers and then links each
 * objective to its chapter. Result and failure lines get a running number, and the objective's
 * name and lines are appended to its chapter. Only chapters are kept for export, so each exported
 * row gathers its objectives' numbered achievement conditions, results and failures.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Tool;

namespace N14PK
{
    public class SengokudenTable
    {
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.戦国伝].PtrBegin; } }
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.戦国伝].Count; } }
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.戦国伝].DataSize; } }
        public Sengokuden[] DataArray { get; set; }
        public Sengokuden this[int address]
        {
            get { return Array.Find(DataArray, d => d.Address == address); }
        }
        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex(DataArray, d => d.Address == address);
        }
        /// <summary>
        /// Any address that matches no record gives -1.
        /// </summary>
        public int GetIDByAddress(int address)
        {
            Sengokuden d = Array.Find(DataArray, d1 => d1.Address == address);
            if (d == null) return -1;
            return d.ID;
        }

        public SengokudenTable()
        {
            SetData();
            EditData();
        }
        /// <summary>
        /// The index table is Count consecutive 4-byte addresses read in one call. Each ID is the
        /// record's position, which EditData relies on when it uses SengokudenID as an index.
        /// </summary>
        private void SetData()
        {
            DataArray = new Sengokuden[Count];
            byte[] indexbuf = Debug.ReadProcessMemory(Process.Handle, IndexTableAddress, 4 * Count);
            for (int i = 0; i < Count; i++)
            {
                int sengokudenAddress = BitConverter.ToInt32(indexbuf, 4 * i);
                DataArray[i] = new Sengokuden(sengokudenAddress, i);
            }
        }

        private List<Sengokuden> EditedData { get; set; }
        /// <summary>
        /// A chapter resets the counter to 1. A later objective with result or failure lines takes
        /// the next number, and one without keeps the previous number. Chapters must come before
        /// their objectives, because a chapter's texts are cleared when it is reached. The prefixes
        /// are inserted into the line arrays in place, so a second run would add them again.
        /// </summary>
        private void EditData()
        {
            EditedData = new List<Sengokuden>();

            int sengokudenID = int.MinValue;
            for (int i = 0; i < DataArray.Length; i++)
            {
                Sengokuden item = DataArray[i];
                //章ならば
                if (item.SengokudenID == -1)
                    sengokudenID = 1;
                //縦棒ならば
                else if (!string.IsNullOrEmpty(item.KekkaText) || !string.IsNullOrEmpty(item.ShippaiJoukenText))
                    sengokudenID++;

                // Records whose byte is -1 are neither prefixed nor attached, although the check
                // above may already have advanced the counter for them.
                if (item.I1_23E == -1)
                    continue;

                //結果を後続で上書きしているため、初期化する
                item.KekkaText = string.Empty;
                for (int j = 0; j < item.ArrayKekkaText.Length; j++)
                {
                    if (string.IsNullOrEmpty(item.ArrayKekkaText[j]))
                        continue;
                    // For example, with the counter at 2 the line "X" becomes "2.X".
                    item.ArrayKekkaText[j] = item.ArrayKekkaText[j].Insert(0, sengokudenID.ToString() + ".");
                    if (!string.IsNullOrEmpty(item.KekkaText))
                        item.KekkaText += @"\n";
                    item.KekkaText += item.ArrayKekkaText[j];
                }
                //失敗条件を後続で上書きしているため、初期化する
                item.ShippaiJoukenText = string.Empty;
                for (int j = 0; j < item.ArrayShippaiJoukenText.Length; j++)
                {
                    if (string.IsNullOrEmpty(item.ArrayShippaiJoukenText[j]))
                        continue;
                    item.ArrayShippaiJoukenText[j] = item.ArrayShippaiJoukenText[j].Insert(0, sengokudenID.ToString() + ".");
                    if (!string.IsNullOrEmpty(item.ShippaiJoukenText))
                        item.ShippaiJoukenText += @"\n";
                    item.ShippaiJoukenText += item.ArrayShippaiJoukenText[j];
                }
                DataArray[i] = item;

                // Example: a chapter at index 0 sets the counter to 1 and its own lines become
                // "1.…". An objective with SengokudenID 0 and result lines then takes 2. It adds
                // "2." and its name to DataArray[0].TasseiJoukenText, plus its lines to that
                // chapter's texts.
                if (item.SengokudenID == -1)
                    continue;

                if (!string.IsNullOrEmpty(DataArray[item.SengokudenID].TasseiJoukenText))
                    DataArray[item.SengokudenID].TasseiJoukenText += @"\n";
                DataArray[item.SengokudenID].TasseiJoukenText += sengokudenID.ToString() + "." + item.Name;
                if (!string.IsNullOrEmpty(DataArray[item.SengokudenID].KekkaText) && !string.IsNullOrEmpty(item.KekkaText)) DataArray[item.SengokudenID].KekkaText += @"\n";
                DataArray[item.SengokudenID].KekkaText += item.KekkaText;
                if (!string.IsNullOrEmpty(DataArray[item.SengokudenID].ShippaiJoukenText) && !string.IsNullOrEmpty(item.ShippaiJoukenText)) DataArray[item.SengokudenID].ShippaiJoukenText += @"\n";
                DataArray[item.SengokudenID].ShippaiJoukenText += item.ShippaiJoukenText;
            }

            // Keeps only the chapters not skipped by the -1 byte, in table order.
            foreach (var item in DataArray)
            {
                if (item.I1_23E == -1) continue;
                if (item.SengokudenID != -1) continue;
                EditedData.Add(item);
            }
        }


        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }
        /// <summary>
        /// Writes only the chapters from EditedData. Type 0 gives a header and readable rows; other
        /// types give byte dumps.
        /// </summary>
        public void WriteDataToText(string fileName, int type)
        {
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
            if (type == 0)
                sw.WriteLine(Sengokuden.GetTitle());
            foreach (Sengokuden item in EditedData)
            {
                if (type == 0)
                    sw.WriteLine(item.ToString());
                else
                    sw.WriteLine(item.BufToString(type));
            }
            sw.Close();
        }
    }
}
