/*
 * Loads the facility records of the game table described by entry 10 of Reference.IndexAddressTbl,
 * one Shisetsu per slot, and keeps them in DataArray in slot order. After loading it derives three
 * name lists for choosers: every named record, named records from position 0x42 on, and named
 * records with one of the three Bt flags set. All lookups scan DataArray linearly and return
 * sentinels on a miss: 0 for addresses, -1 for ids, or the key rendered as text for names. The
 * binary save and restore replace the pointer at buffer offset 252 with an id on save and map it
 * back to an address on restore.
 */
namespace N14PK
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    public class ShisetsuTable
    {
        /// <summary>
        /// Each of these three static properties reads IndexAddressTbl[10] on every call, so they
        /// report whatever that entry holds at the moment; Count and Size set how many records are
        /// loaded and how long each buffer in the binary format is.
        /// </summary>
        public static int IndexTableAddress
        {
            get
            {
                return N14PK.Reference.IndexAddressTbl[(int)IndexAddressTable.Index.施設].PtrBegin;
            }
        }

        public static int Count
        {
            get
            {
                return N14PK.Reference.IndexAddressTbl[(int)IndexAddressTable.Index.施設].Count;
            }
        }

        public static int Size
        {
            get
            {
                return N14PK.Reference.IndexAddressTbl[(int)IndexAddressTable.Index.施設].DataSize;
            }
        }

        public Shisetsu[] DataArray { get; set; }

        public string[] NameArray { get; set; }

        public string[] ShigenNameArray { get; set; }

        public string[] KukakuyouNameArray { get; set; }

        /// <summary>
        /// The key is a record's memory address, not its position; the result is null when no
        /// record has that address.
        /// </summary>
        public Shisetsu this[int address]
        {
            get
            {
                return Array.Find(this.DataArray, d => d.Address == address);
            }
        }

        public ShisetsuTable()
        {
            this.SetData(N14PK.Reference.IsMultiThread);
        }

        private void SetData()
        {
            this.SetData(false);
        }

        /// <summary>
        /// With isMultiThread the records are added in whatever order the workers finish, so the
        /// sort by ID restores slot order; the serial loop already adds them in order. The name
        /// lists below depend on that order, because position j then equals the record's ID.
        /// </summary>
        private void SetData(bool isMultiThread)
        {
            List<Shisetsu> list = new List<Shisetsu>();
            if (isMultiThread)
            {
                Parallel.For(0, Count, (i) => SetDataArray(ref list, i));
                list.Sort((Shisetsu d1, Shisetsu d2) => d1.ID - d2.ID);
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    SetDataArray(ref list, i);
                }
            }
            this.DataArray = list.ToArray();
            List<string> names = new List<string>();
            List<string> items = new List<string>();
            List<string> list4 = new List<string>();
            // Records with a null or empty Name are left out of all three lists, so a position in
            // NameArray does not match an ID.
            for (int j = 0; j < list.Count; j++)
            {
                if (!string.IsNullOrEmpty(list[j].Name))
                {
                    names.Add(list[j].Name);
                    // The test is on the position j in the loaded list, not on how many named
                    // records came before it.
                    if (0x42 <= j)
                    {
                        items.Add(list[j].Name);
                    }
                    // These are the same three flags GetKukakuTypeByID maps to 0, 1 and 2.
                    if (((list[j].Bt01_11E || list[j].Bt02_11E) || list[j].Bt03_11E)
                    )
                    {
                        list4.Add(list[j].Name);
                    }
                }
            }
            // Each list ends with one empty string, giving choosers a blank entry.
            names.Add(string.Empty);
            items.Add(string.Empty);
            list4.Add(string.Empty);
            this.ShigenNameArray = items.ToArray();
            this.NameArray = names.ToArray();
            this.KukakuyouNameArray = list4.ToArray();
        }

        /// <summary>
        /// A slot's address is PtrFirstData + Size * i; for example, with Size 0x100 and i = 3 it
        /// is PtrFirstData + 0x300. The record is built outside the lock, so under Parallel.For the
        /// constructions run concurrently and only the Add is serialised.
        /// </summary>
        private void SetDataArray(ref List<Shisetsu> list, int i)
        {
            int address = N14PK.Reference.IndexAddressTbl[(int)IndexAddressTable.Index.施設].PtrFirstData + Size * i;
            Shisetsu item = new Shisetsu(address, i);
            item.PropertyChanged += new PropertyChangedEventHandler(Shisetsu.OnPropertyChanged);
            // List<T> is not thread-safe for concurrent adds, so the list itself is locked.
            lock (list) { list.Add(item); }
        }

        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex(this.DataArray, d => d.Address == address);
        }

        /// <summary>
        /// Address 0 means no link and gives -1 without a scan; an address that matches no record
        /// also gives -1.
        /// </summary>
        public int GetIDByAddress(int address)
        {
            if (address == 0)
            {
                return -1;
            }
            Shisetsu shisetsu = Array.Find(this.DataArray, d => d.Address == address);
            if (shisetsu != null)
            {
                return shisetsu.ID;
            }
            return -1;
        }

        /// <summary>
        /// The first record with an equal Name wins; a miss gives 0, the same value other lookups
        /// treat as no link.
        /// </summary>
        public int GetAddressByName(string name)
        {
            Shisetsu shisetsu = Array.Find(this.DataArray, d => d.Name == name);
            if (shisetsu == null)
            {
                return 0;
            }
            return shisetsu.Address;
        }

        public int GetAddressByID(int id)
        {
            Shisetsu shisetsu = Array.Find(this.DataArray, d => d.ID == id);
            if (shisetsu == null)
            {
                return 0;
            }
            return shisetsu.Address;
        }

        public int GetIDByName(string name)
        {
            Shisetsu shisetsu = Array.Find(this.DataArray, d => d.Name == name);
            if (shisetsu == null)
            {
                return -1;
            }
            return shisetsu.ID;
        }

        /// <summary>
        /// An address that matches no record comes back as 8 hex digits, e.g. 0x1234 gives
        /// "00001234", so callers always have text to show.
        /// </summary>
        public string GetNameByAddress(int address)
        {
            if (address == 0)
            {
                return string.Empty;
            }
            Shisetsu shisetsu = Array.Find(this.DataArray, d => d.Address == address);
            if (shisetsu != null)
            {
                return shisetsu.Name;
            }
            return address.ToString("X8");
        }

        /// <summary>
        /// An id of -1 means none and gives null; an id not in the table also gives null.
        /// </summary>
        public Shisetsu GetDataByID(int id)
        {
            if (-1 == id)
            {
                return null;
            }
            return Array.Find(this.DataArray, d => d.ID == id);
        }

        /// <summary>
        /// An id that is not found comes back as its decimal text, e.g. 500 gives "500".
        /// </summary>
        public string GetNameByID(int id)
        {
            if (-1 == id)
            {
                return string.Empty;
            }
            Shisetsu shisetsu = Array.Find(this.DataArray, d => d.ID == id);
            if (shisetsu != null)
            {
                return shisetsu.Name;
            }
            return id.ToString();
        }

        /// <summary>
        /// The flags are checked in the order Bt01, Bt02, Bt03, and the first one set decides the
        /// result; a record with none of them gives -1. An id not in the table is returned
        /// unchanged, e.g. 500 gives 500.
        /// </summary>
        public int GetKukakuTypeByID(int id)
        {
            if (-1 == id)
            {
                return -1;
            }
            Shisetsu shisetsu = Array.Find(this.DataArray, d => d.ID == id);
            if (shisetsu != null)
            {
                if (shisetsu.Bt01_11E)
                {
                    return 0;
                }
                if (shisetsu.Bt02_11E)
                {
                    return 1;
                }
                if (shisetsu.Bt03_11E)
                {
                    return 2;
                }
                return -1;
            }
            return id;
        }

        public void WriteDataToText(string fileName)
        {
            this.WriteDataToText(fileName, 0);
        }

        /// <summary>
        /// Type 0 writes a header row and one formatted row per record; any other type writes the
        /// raw buffer of each record through BufToString. The file is overwritten and encoded as
        /// Shift_JIS.
        /// </summary>
        public void WriteDataToText(string fileName, int type)
        {
            StreamWriter stream = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
            if (type == 0)
            {
                stream.WriteLine(Shisetsu.GetTitle());
            }
            foreach (Shisetsu shisetsu in this.DataArray)
            {
                if (type == 0)
                {
                    stream.WriteLine(shisetsu.ToString());
                }
                else
                {
                    stream.WriteLine(shisetsu.BufToString(type));
                }
            }
            stream.Close();
        }

        /// <summary>
        /// The layout is Size and the record count, then for each record its int ID and Size bytes.
        /// The live Buf is copied into a scratch buffer so that replacing the 4 bytes at offset 252
        /// with the id of the record PtrZenteiShisetsu points at (-1 when it is 0 or unknown) does
        /// not touch the record itself. The lookup goes through the shared Reference.ShisetsuTbl
        /// rather than this instance.
        /// </summary>
        public void WriteBinaryData(BinaryWriter w)
        {
            byte[] buf = new byte[Size];
            w.Write(Size);
            w.Write(this.DataArray.Length);
            foreach (Shisetsu shisetsu in this.DataArray)
            {
                shisetsu.Buf.CopyTo(buf, 0);
                int zenteiID = Reference.ShisetsuTbl.GetIDByAddress(shisetsu.PtrZenteiShisetsu);
                BitConverter.GetBytes(zenteiID).CopyTo(buf, 252);
                w.Write(shisetsu.ID);
                w.Write(buf);
            }
        }

        /// <summary>
        /// The caller must already have read the size and count header, so fs starts at the first
        /// record. Each record is a 4-byte id and size bytes; a record whose id is not in DataArray
        /// is read and skipped. Because recordBuf is copied over Buf from offset 0, size must not
        /// exceed the length of Buf.
        /// </summary>
        public void ReadBinaryData(FileStream fs, int size, int datacount)
        {
            byte[] idBuf = new byte[4];
            byte[] recordBuf = new byte[size];
            for (int i = 0; i < datacount; i++)
            {
                if (fs.Read(idBuf, 0, 4) < 4) break;
                int dataID = BitConverter.ToInt32(idBuf, 0);
                if (fs.Read(recordBuf, 0, size) < size) break;
                Shisetsu shisetsu = Array.Find(this.DataArray, d => d.ID == dataID);
                if (shisetsu != null)
                {
                    // The first 4 bytes are taken from the live record, not from the file.
                    BitConverter.GetBytes(shisetsu.MagicInt).CopyTo(recordBuf, 0);
                    // The id saved at offset 252 is turned back into an address; -1 or an unknown
                    // id gives 0.
                    int zenteiID = BitConverter.ToInt32(recordBuf, 252);
                    int address = Reference.ShisetsuTbl.GetAddressByID(zenteiID);
                    BitConverter.GetBytes(address).CopyTo(recordBuf, 252);
                    // The values at offsets 212, 216 and 220 (0xD4, 0xD8, 0xDC) are kept from the
                    // live record, not from the file.
                    BitConverter.GetBytes(shisetsu.Ptr_0D4).CopyTo(recordBuf, 212);
                    BitConverter.GetBytes(shisetsu.Ptr_0D8).CopyTo(recordBuf, 216);
                    BitConverter.GetBytes(shisetsu.Ptr_0DC).CopyTo(recordBuf, 220);
                    // For saved data with a version number below 320, the value at offset 252 is
                    // not used; the live PtrZenteiShisetsu is kept instead.
                    if (Reference.SaveDataMyVersionInt < 320)
                    {
                        BitConverter.GetBytes(shisetsu.PtrZenteiShisetsu).CopyTo(recordBuf, 252);
                    }
                    // The merged buffer replaces Buf and is then written back to the game process.
                    recordBuf.CopyTo(shisetsu.Buf, 0);
                    shisetsu.WriteData();
                }
            }
        }
    }
}
