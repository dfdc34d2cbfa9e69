/*
 * Loads every region record from entry 14 of the index address table, which supplies the count,
 * the first record's address and the record size. Records are read in parallel or in sequence and
 * kept in ID order; names are looked up by address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace N14PK
{
    public class ChihouTable
    {
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl [(int)IndexAddressTable.Index.地方].PtrBegin; } }
        public static int Count { get { return Reference.IndexAddressTbl [(int)IndexAddressTable.Index.地方].Count; } }
        public static int Size { get { return Reference.IndexAddressTbl [(int)IndexAddressTable.Index.地方].DataSize; } }

        public Chihou[] DataArray { get; set; }

        /// <summary>
        /// Zero gives an empty string and an unknown address its eight hex digits.
        /// </summary>
        public string GetNameByAddress(int address)
        {
            if (address == 0) return string.Empty;
            Chihou find = Array.Find (this.DataArray, d => d.Address == address);
            if (find != null) return find.Name;
            return address.ToString ("X8");
        }

        public ChihouTable()
        {
            SetData(Reference.IsMultiThread);
        }

        void SetData(bool isMultiThread)
        {
            var list = new List<Chihou>();

            if (isMultiThread)
            {
                Parallel.For(0, Count, i =>
                    {
                        SetDataArray(ref list, i);
                    });

                // リストのソートを忘れずに行うこと！
                list.Sort(new System.Comparison<Chihou>((d1, d2) => d1.ID - d2.ID));
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    SetDataArray(ref list, i);
                }
            }

            this.DataArray = list.ToArray ();
        }

        void SetDataArray(ref List<Chihou> list, int i)
        {
            // 地方データのアドレスを取得
            int address = Reference.IndexAddressTbl [(int)IndexAddressTable.Index.地方].PtrFirstData + Size * i;

            Chihou chihou = new Chihou(address, i);
            chihou.PropertyChanged += new PropertyChangedEventHandler (Chihou.OnPropertyChanged);

            lock (list) { list.Add(chihou); }
        }
    }
}
