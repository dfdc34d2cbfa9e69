/*
 * TatemonoTable loads one Tatemono per slot of IndexAddressTbl[0], answers lookups by address and
 * exports the records as tab-separated text.
 */
namespace N14PK
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>
    /// Loads buildings from entry 0 of IndexAddressTbl the same way ShisetsuTable loads facilities,
    /// but builds no name lists.
    /// </summary>
    public class TatemonoTable
    {
        public static int IndexTableAddress
        {
            get
            {
                return N14PK.Reference.IndexAddressTbl[(int)IndexAddressTable.Index.建物].PtrBegin;
            }
        }

        public static int Count
        {
            get
            {
                return N14PK.Reference.IndexAddressTbl[(int)IndexAddressTable.Index.建物].Count;
            }
        }

        public static int Size
        {
            get
            {
                return N14PK.Reference.IndexAddressTbl[(int)IndexAddressTable.Index.建物].DataSize;
            }
        }

        public Tatemono[] DataArray { get; set; }

        /// <summary>
        /// The key is a record's address; the result is null when none matches.
        /// </summary>
        public Tatemono this[int address]
        {
            get
            {
                return Array.Find<Tatemono>(this.DataArray, d => d.Address == address);
            }
        }

        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex<Tatemono>(this.DataArray, d => d.Address == address);
        }

        /// <summary>
        /// Address 0 gets no special case here: it is scanned like any other address and gives -1
        /// unless a record lies at 0.
        /// </summary>
        public int GetIDByAddress(int address)
        {
            Tatemono tatemono = Array.Find<Tatemono>(this.DataArray, d => d.Address == address);
            if (tatemono == null)
            {
                return -1;
            }
            return tatemono.ID;
        }

        /// <summary>
        /// Returns the name of the facility this building points at, not a building's own name;
        /// GetNameByAddress below has the same body.
        /// </summary>
        public string GetShisetsuNameByAddress(int address)
        {
            if (address == 0)
            {
                return string.Empty;
            }
            Tatemono tatemono = Array.Find<Tatemono>(this.DataArray, d => d.Address == address);
            if (tatemono != null)
            {
                return tatemono.ShisetsuName;
            }
            return address.ToString("X8");
        }

        /// <summary>
        /// Both address 0 and an unknown address give 0, so callers cannot tell them apart from a
        /// building whose durability is 0.
        /// </summary>
        public int GetTaikyuuByAddress(int address)
        {
            if (address == 0)
            {
                return 0;
            }
            Tatemono tatemono = Array.Find<Tatemono>(this.DataArray, d => d.Address == address);
            if (tatemono != null)
            {
                return tatemono.TaikyuuNow;
            }
            return 0;
        }

        public string GetNameByAddress(int address)
        {
            if (address == 0)
            {
                return string.Empty;
            }
            Tatemono tatemono = Array.Find<Tatemono>(this.DataArray, d => d.Address == address);
            if (tatemono != null)
            {
                return tatemono.ShisetsuName;
            }
            return address.ToString("X8");
        }

        public TatemonoTable()
        {
            this.SetData(N14PK.Reference.IsMultiThread);
        }

        private void SetData()
        {
            this.SetData(false);
        }

        /// <summary>
        /// Under the parallel path records are added out of order, and the sort by ID restores slot
        /// order so that positions in DataArray match IDs.
        /// </summary>
        private void SetData(bool isMultiThread)
        {
            List<Tatemono> list = new List<Tatemono>();
            if (isMultiThread)
            {
                Parallel.For(0, Count, (i) => SetDataArray(ref list, i));
                list.Sort((Tatemono d1, Tatemono d2) => d1.ID - d2.ID);
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    SetDataArray(ref list, i);
                }
            }
            this.DataArray = list.ToArray();
        }

        /// <summary>
        /// For example, with Size 0x30 and i = 2 the record is at PtrFirstData + 0x60. Only the Add
        /// is locked, so record construction and its process read run concurrently when called from
        /// Parallel.For.
        /// </summary>
        private void SetDataArray(ref List<Tatemono> list, int i)
        {
            int address = N14PK.Reference.IndexAddressTbl[(int)IndexAddressTable.Index.建物].PtrFirstData + Size * i;
            Tatemono item = new Tatemono(address, i);
            item.PropertyChanged += new PropertyChangedEventHandler(Tatemono.OnPropertyChanged);
            lock (list) { list.Add(item); }
        }

        public void WriteDataToText(string fileName)
        {
            this.WriteDataToText(fileName, 0);
        }

        /// <summary>
        /// Type 0 writes a header row and one formatted row per building; any other type writes raw
        /// bytes through BufToString. The file is overwritten and encoded as Shift_JIS.
        /// </summary>
        public void WriteDataToText(string fileName, int type)
        {
            StreamWriter stream = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
            if (type == 0)
            {
                stream.WriteLine(Tatemono.GetTitle());
            }
            foreach (Tatemono tatemono in this.DataArray)
            {
                if (type == 0)
                {
                    stream.WriteLine(tatemono.ToString());
                }
                else
                {
                    stream.WriteLine(tatemono.BufToString(type));
                }
            }
            stream.Close();
        }
    }
}
