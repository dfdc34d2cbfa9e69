/*
 * Loads all base records (Kyoten) from another process and answers lookups on them. Unlike the
 * name table, records are not reached through a pointer table. Record i is read at the 拠点 entry's
 * PtrFirstData plus i times Size, and i becomes its ID. When Reference.IsMultiThread is set,
 * loading runs in parallel and the list is then sorted back into ID order. Lookup helpers scan
 * DataArray linearly and return -1, 0, an empty string or a hex address on a miss. The export
 * methods write Shift_JIS tab-separated text of the bases or of every base's Kukaku entries.
 */
namespace N14PK
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Tool;

    public class KyotenTable
    {
        static public int IndexTableAddress
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.拠点].PtrBegin; }
        }

        static public int Count
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.拠点].Count; }
        }

        static public int Size
        {
            get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.拠点].DataSize; }
        }

        public Kyoten[] DataArray { get; private set; }

        /// <summary>
        /// Returns the first base at exactly this address, or null if there is none.
        /// </summary>
        public Kyoten this[int address]
        {
            get
            {
                return System.Array.Find(DataArray,
                    delegate(Kyoten d)
                    {
                        return d.Address == address;
                    });
            }
        }

        public int GetIndexByAddress(int address)
        {
            return System.Array.FindIndex(DataArray,
                delegate(Kyoten d)
                {
                    return d.Address == address;
                });
        }

        public int GetIDByAddress(int address)
        {
            // Address 0 means no base and skips the search; both that case and a miss return -1.
            if (address == 0)
            {
                return -1; // Default
            }

            Kyoten s = System.Array.Find(DataArray,
                delegate(Kyoten d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                return s.ID;
            }

            return -1; // Default
        }

        public Kyoten GetDataByName(string kyotenName)
        {
            if (string.IsNullOrEmpty(kyotenName))
            {
                return null;
            }

            return System.Array.Find(DataArray,
                delegate(Kyoten d)
                {
                    return d.Name == kyotenName;
                });
        }

        public Kyoten GetDataByIndex(int index)
        {
            // Out-of-range indexes return null rather than throwing.
            if (index < 0 || DataArray.Length <= index)
            {
                return null;
            }

            return DataArray[index];
        }

        public int GetAddressByName(string kyotenName)
        {
            if (string.IsNullOrEmpty(kyotenName))
            {
                // Here 0 stands for not found, which is the same value the address-keyed methods
                // treat as no base.
                return 0; // Default
            }

            Kyoten s = System.Array.Find(DataArray,
                delegate(Kyoten d)
                {
                    return d.Name == kyotenName;
                });
            if (s != null)
            {
                return s.Address;
            }

            return 0; // Default
        }

        public int GetSeiryokuIDByAddress(int address)
        {
            if (address == 0)
            {
                return -1; // Default
            }

            Kyoten s = System.Array.Find(DataArray,
                delegate(Kyoten d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                // Missing bases report -1, the same default that GetIDByAddress uses.
                return s.KyotenSeiryokuID;
            }

            return -1; // Default
        }

        public int GetGundanIDByAddress(int address)
        {
            if (address == 0)
            {
                return -1; // Default
            }

            Kyoten s = System.Array.Find(DataArray,
                delegate(Kyoten d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                return s.KyotenGundanID;
            }

            return -1; // Default
        }

        public string GetNameByAddress(int address)
        {
            if (address == 0)
            {
                return string.Empty; // Default
            }

            Kyoten s = System.Array.Find(DataArray,
                delegate(Kyoten d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                return s.Name;
            }

            // Unknown addresses are shown as eight hex digits, so 255 gives "000000FF".
            return address.ToString("X8"); // Default
        }

        public int GetJousyuAddressByAddress(int address)
        {
            if (address == 0)
            {
                return 0; // Default
            }

            Kyoten s = System.Array.Find(DataArray,
                delegate(Kyoten d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                // Returns the record's stored pointer as it is. The result is 0 when address is 0
                // or no base matches.
                return s.PtrJousyu;
            }

            return 0; // Default
        }

        public int GetBugyouAddressByAddress(int address)
        {
            if (address == 0)
            {
                return 0; // Default
            }

            Kyoten s = System.Array.Find(DataArray,
                delegate(Kyoten d)
                {
                    return d.Address == address;
                });
            if (s != null)
            {
                return s.PtrBugyou;
            }

            return 0; // Default
        }

        public KyotenTable()
        {
            // Parallel or sequential loading is chosen once, at construction, from the shared
            // flag.
            SetData(Reference.IsMultiThread);
        }

        private void SetData()
        {
            SetData(false);
        }

        private void SetData(bool isMultiThread)
        {
            List<Kyoten> list = new List<Kyoten>();

            if (isMultiThread)
            {
                // set
                Parallel.For(0, Count, i =>
                {
                    // Records may finish in any order, so each one is added under the list lock.
                    SetDataArray(ref list, i);
                });

                // sort
                list.Sort(delegate(Kyoten d1, Kyoten d2)
                {
                    // Restores ID order, so IDs finishing as 2, 0, 1 end up as 0, 1, 2, and
                    // DataArray[i] has ID i just as in the sequential path. The subtraction is
                    // safe because IDs run from 0 to Count - 1.
                    return d1.ID - d2.ID;
                });
            }
            else
            {
                // Sequential loading adds records in ID order, so no sort is needed.
                for (int i = 0; i < Count; i++)
                {
                    SetDataArray(ref list, i);
                }
            }

            DataArray = list.ToArray();
        }

        private void SetDataArray(ref List<Kyoten> list, int i)
        {
            // For example, with PtrFirstData 0x1000 and Size 0x40, record 3 sits at 0x10C0.
            int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.拠点].PtrFirstData + Size * i;
            Kyoten d = new Kyoten(address, i);
            d.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Kyoten.OnPropertyChanged);

            // List<T> is not thread-safe, so the parallel path needs this lock. In the sequential
            // path the lock is never contended.
            lock (list)
            {
                list.Add(d);
            }
        }

        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        public void WriteDataToText(string fileName, int type)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            // Only the formatted mode gets a header row.
            if (type == 0)
            {
                sw.WriteLine(Kyoten.GetTitle());
            }

            foreach (Kyoten k in DataArray)
            {
                if (type == 0)
                {
                    sw.WriteLine(k.ToString());
                }
                else
                {
                    sw.WriteLine(k.BufToString(type));
                }
            }

            sw.Close();
        }

        public void WriteKukakuDataToText(string fileName)
        {
            WriteKukakuDataToText(fileName, 0);
        }

        public void WriteKukakuDataToText(string fileName, int type)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            if (type == 0)
            {
                sw.WriteLine(Kukaku.GetTitle());
            }

            foreach (Kyoten k in DataArray)
            {
                // Flattens every base's KukakuArray into one file, in base order and then array
                // order, under a single Kukaku header.
                foreach (Kukaku kk in k.KukakuArray)
                {
                    if (type == 0)
                    {
                        sw.WriteLine(kk.ToString());
                    }
                    else
                    {
                        sw.WriteLine(kk.BufToString(type));
                    }
                }
            }

            sw.Close();
        }
    }
}
