/*
 * Loads every country record from entry 12 of the index address table, which supplies the count,
 * the first record's address and the record size. Records are read in parallel or in sequence and
 * kept in ID order. Lookups by address or name scan the array linearly. A name list with a
 * trailing empty entry is built alongside, and the table can be exported as Shift-JIS text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.IO;
using System.Text;

namespace N14PK
{
    public class KuniTable
    {
        //
        // static
        //

        public static int IndexTableAddress
        {
            get
            {
                return Reference.IndexAddressTbl [(int)IndexAddressTable.Index.国].PtrBegin;
            }
        }

        public static int Count
        {
            get
            {
                return Reference.IndexAddressTbl [(int)IndexAddressTable.Index.国].Count;
            }
        }

        public static int Size
        {
            get
            {
                return Reference.IndexAddressTbl [(int)IndexAddressTable.Index.国].DataSize;
            }
        }

        public Kuni[] DataArray { get; set; }
        public string[] NameArray { get; set; }

        /// <summary>
        /// The key is an address, not a position; no match returns null.
        /// </summary>
        public Kuni this[int address]
        {
            get
            {
                return Array.Find (this.DataArray, d => d.Address == address);
            }
        }

        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex (this.DataArray, d => d.Address == address);
        }

        /// <summary>
        /// Returns -1 both for a zero address and for an address that no record has.
        /// </summary>
        public int GetIDByAddress(int address)
        {
            if (address == 0) return -1;
            Kuni find = Array.Find (this.DataArray, d => d.Address == address);
            if (find != null) return find.ID;
            return -1;
        }

        /// <summary>
        /// Returns the address of the first record with exactly that name, or 0 when the name is
        /// empty or unmatched.
        /// </summary>
        public int GetAddressByName(string name)
        {
            if (string.IsNullOrEmpty (name)) return 0;
            Kuni find = Array.Find (this.DataArray, d => d.Name == name);
            if (find != null) return find.Address;
            return 0;
        }

        /// <summary>
        /// Unknown addresses come back as eight hex digits, so the caller always gets text; zero
        /// gives an empty string.
        /// </summary>
        public string GetNameByAddress(int address)
        {
            if (address == 0) return string.Empty;
            Kuni find = Array.Find (this.DataArray, d => d.Address == address);
            if (find != null) return find.Name;
            return address.ToString ("X8");
        }

        public KuniTable()
        {
            SetData(Reference.IsMultiThread);
        }

        void SetData()
        {
            SetData(false);
        }

        void SetData(bool isMultiThread)
        {
            var list = new List<Kuni>();

            if (isMultiThread)
            {
                // Each worker creates one record and adds it under the list's lock. The sort by ID
                // then restores index order, which the sequential loop keeps anyway because ID
                // equals i.
                Parallel.For(0, Count, i =>
                    {
                        SetDataArray(ref list, i);
                    });

                // リストのソートを忘れずに行うこと！
                list.Sort(new System.Comparison<Kuni>((d1, d2) => d1.ID - d2.ID));

            }
            else
            {
                // シングルスレッドの場合
                for (int i = 0; i < Count; i++)
                {
                    SetDataArray(ref list, i);
                }
            }

            this.DataArray = list.ToArray ();

            var nameList = new List<string>();

            // Blank names are skipped, so positions in NameArray need not match positions in
            // DataArray.
            for(int i=0;i<list.Count;i++)
            {
                if(!string.IsNullOrEmpty(list[i].Name))
                {
                    nameList.Add (list[i].Name);
                }
            }

            // A final empty entry is always appended, even when no record has a name.
            nameList.Add (string.Empty);
            this.NameArray = nameList.ToArray ();
        }

        /// <summary>
        /// Records are contiguous, so with a Size of 0x100, index 3 sits at PtrFirstData + 0x300.
        /// The record is created with ID i and added under the lock.
        /// </summary>
        void SetDataArray(ref List<Kuni> list, int i)
        {
            // 国データのアドレスを取得
            int address = Reference.IndexAddressTbl [(int)IndexAddressTable.Index.国].PtrFirstData + Size * i;

            Kuni kuni = new Kuni(address, i);
            kuni.PropertyChanged += new PropertyChangedEventHandler (Kuni.OnPropertyChanged);

            lock (list) { list.Add(kuni); }
        }

        public void WriteDataToText(string fileName)
        {
            WriteDataToText (fileName, 0);
        }

        /// <summary>
        /// Type 0 writes the header and decoded rows. Any other type writes raw-byte rows with no
        /// header, in hex for 1 and in decimal otherwise. The file is overwritten, not appended to.
        /// </summary>
        public void WriteDataToText(string fileName, int type)
        {
            StreamWriter writer = new StreamWriter (fileName, false, Encoding.GetEncoding ("shift_jis"));

            if (type == 0) writer.WriteLine (Kuni.GetTitle ());

            foreach (Kuni k in this.DataArray)
            {
                if (type == 0)
                {
                    writer.WriteLine (k.ToString ());
                } 
                else
                {
                    writer.WriteLine (k.BufToString (type));
                }
            }

            writer.Close ();
        }

        /// <summary>
        /// Writes one line per country from the Report of its second country list, tagged with the
        /// country's ID.
        /// </summary>
        public void WritePtrList(string fileName)
        {
            StreamWriter writer = new StreamWriter (fileName, false, Encoding.GetEncoding ("shift_jis"));

            foreach (Kuni k in this.DataArray)
            {
                writer.WriteLine (k.KuniList2.Report (k.ID, IndexAddressTable.Index.国));
            }

            writer.Close ();
        }
    }
}
