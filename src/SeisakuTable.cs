/*
 * Loads every policy record from the game's memory into an ID-ordered array and answers address,
 * ID and name lookups with linear searches. The constructor fills the array once, optionally in
 * parallel, and builds a name list. Binary save turns the pointer at offset 260 into a record ID,
 * and load turns that ID back into an address before writing each record into the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Controls;
using System.Threading.Tasks;
using Tool;

namespace N14PK
{
    public class SeisakuTable
    {
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.政策].PtrBegin; } }
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.政策].Count; } }
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.政策].DataSize; } }
        public Seisaku[] DataArray { get; set; }
        public string[] NameArray { get; set; }

        public Seisaku this[int address]
        {
            get { return Array.Find(DataArray, d => d.Address == address); }
        }
        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex(DataArray, d => d.Address == address);
        }

        /// <summary>
        /// A zero address gives -1, but a nonzero address that matches no record is returned
        /// unchanged rather than -1.
        /// </summary>
        public int GetIDByAddress(int address)
        {
            if (address == 0) return -1;

            Seisaku d = Array.Find(DataArray, d1 => d1.Address == address);
            if (d != null) return d.ID;
            else return address;
        }
        /// <summary>
        /// An ID with no record gives 0, the value the other lookups here treat as no address.
        /// </summary>
        public int GetAddressByID(int id)
        {
            Seisaku d = Array.Find(DataArray, d1 => d1.ID == id);
            if (d != null) return d.Address;
            else return 0;
        }
        public int GetAddressByName(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;

            Seisaku d = Array.Find(DataArray, d1 => d1.Name == name);
            if (d == null) return 0;
            return d.Address;
        }
        /// <summary>
        /// An unknown nonzero address comes back as eight hex digits, e.g. 0x1A2B becomes
        /// "00001A2B".
        /// </summary>
        public string GetNameByAddress(int address)
        {
            if (address == 0) return string.Empty;

            Seisaku d = Array.Find(DataArray, d1 => d1.Address == address);
            if (d != null) return d.Name;
            else return address.ToString("X8");
        }
        

        public SeisakuTable()
        {
            SetData(Reference.IsMultiThread);
        }

        private void SetData()
        {
            SetData(false);
        }
        /// <summary>
        /// Each record's ID is its slot number. The parallel path adds records in whatever order
        /// threads finish, and the sort by ID restores slot order, which the serial path already
        /// has. NameArray skips empty names and ends with one empty string.
        /// </summary>
        private void SetData(bool isMultiThread)
        {
            List<Seisaku> list = new List<Seisaku>();
            if (isMultiThread)
            {
                Parallel.For(0, Count, i => SetDataArray(ref list, i));
                list.Sort((d1, d2) => { return d1.ID - d2.ID; });
            }
            else
            {
                for (int i = 0; i < Count; i++)
                    SetDataArray(ref list, i);
            }
            DataArray = list.ToArray();

            List<string> temp = new List<string>();
            for (int i = 0; i < list.Count; i++)
                if (!string.IsNullOrEmpty(list[i].Name)) temp.Add(list[i].Name);
            temp.Add(string.Empty);
            NameArray = temp.ToArray();
        }
        /// <summary>
        /// Record i starts Size * i bytes after the first one, e.g. with Size 0x120 record 3 is at
        /// PtrFirstData + 0x360. The lock is needed because List&lt;T&gt;.Add is not safe for
        /// concurrent calls from Parallel.For.
        /// </summary>
        private void SetDataArray(ref List<Seisaku> list, int i)
        {
            int dataAddress = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.政策].PtrFirstData + Size * i;
            Seisaku d = new Seisaku(dataAddress, i);
            d.PropertyChanged += new PropertyChangedEventHandler(Seisaku.OnPropertyChanged);
            lock (list)
                list.Add(d);
        }
        
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }
        /// <summary>
        /// Type 0 writes a header and readable rows; any other value writes per-record byte dumps
        /// in BufToString's format.
        /// </summary>
        public void WriteDataToText(string fileName, int type)
        {
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
            if (type == 0)
                sw.WriteLine(Seisaku.GetTitle());
            foreach (Seisaku item in DataArray)
            {
                if (type == 0)
                    sw.WriteLine(item.ToString());
                else
                    sw.WriteLine(item.BufToString(type));
            }
            sw.Close();
        }


        /// <summary>
        /// The layout is Size and count as Int32s, then for each record its Int32 ID and Size
        /// bytes. The copy in buf keeps the record's own Buf unchanged. Offset 260 holds the ID of
        /// the record that PtrZenteiSeisaku points to, with a zero pointer stored as -1.
        /// </summary>
        public void WriteBinaryData(BinaryWriter w)
        {
            byte[] buf = new byte[Size];

            w.Write(Size);
            w.Write(DataArray.Length);
            foreach (Seisaku item in DataArray)
            {
                item.Buf.CopyTo(buf, 0);

                int id = -1;
                id = Reference.SeisakuTbl.GetIDByAddress(item.PtrZenteiSeisaku);
                BitConverter.GetBytes(id).CopyTo(buf, 260);

                w.Write(item.ID);
                w.Write(buf);
            }
        }
        /// <summary>
        /// Reads the layout WriteBinaryData produces. Records whose ID is not in DataArray are
        /// consumed and skipped. The first four bytes come from the live record, not the file. The
        /// ID at offset 260 becomes an address, and an unknown ID gives 0. Saves whose
        /// SaveDataMyVersionInt is below 320 keep the current pointer instead. The result is then
        /// written back to the process.
        /// </summary>
        public void ReadBinaryData(FileStream fs, int size, int datacount)
        {
            byte[] key = new byte[4];
            byte[] buf = new byte[size];
            for (int i = 0; i < datacount; i++)
            {
                if (fs.Read(key, 0, 4) < 4) break;
                int dataID = BitConverter.ToInt32(key, 0);

                if (fs.Read(buf, 0, size) < size) break;

                Seisaku d = Array.Find(DataArray, d1 => d1.ID == dataID);
                if (d != null)
                {
                    BitConverter.GetBytes(d.MagicInt).CopyTo(buf, 0);

                    int id = 0;
                    id = BitConverter.ToInt32(buf, 260);
                    int zentei = Reference.SeisakuTbl.GetAddressByID(id);
                    BitConverter.GetBytes(zentei).CopyTo(buf, 260);

                    if (Reference.SaveDataMyVersionInt < 320)
                        BitConverter.GetBytes(d.PtrZenteiSeisaku).CopyTo(buf, 260);

                    buf.CopyTo(d.Buf, 0);
                    d.WriteData();
                }
            }
        }
    }
}
