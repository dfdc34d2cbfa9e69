/*
 * Mirrors several fixed-size record tables in the game's memory as byte arrays, with one record
 * class and one table class per table number. Each table class reads its entry in
 * Reference.IndexAddressTbl, which gives the first record's address, the record count and the
 * record size. On construction it builds one record object per index, and each record copies its
 * bytes out of the game process as it is built. A record's Buf can be edited and pushed back with
 * WriteData, which reopens the process first. Table classes look records up by address and export
 * them as Shift_JIS tab-separated lines, with a header row only in the default layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace N14PK
{
    /// <summary>
    /// Snapshot of one record of table 21. Buf holds the bytes as they were when the object was
    /// built, and it is not refreshed afterwards. Edits made to Buf reach the game only through
    /// WriteData.
    /// </summary>
    public class Data21 : INotifyPropertyChanged
    {
        /// <summary>
        /// 21
        /// </summary>

        public byte[] Buf { get; set; }         // バイナリ配列
        /// <summary>
        /// Zero-based position of the record within its table, assigned by
        /// Data21Table.SetDataArray. It is also the sort key when the table is loaded in parallel.
        /// </summary>
        public int ID { get; private set; }     // ID
        public int Address { get; private set; } // アドレス

        /// <summary>
        /// Reads the first four bytes of Buf as an Int32 in machine byte order. This throws if Buf
        /// holds fewer than four bytes.
        /// </summary>
        public int MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }        // Magic
        /// <summary>
        /// Formats the first four bytes as hyphen-separated hex, e.g. bytes 01 A0 00 FF become
        /// "01-A0-00-FF". This string fills the MAGIC column of ToString.
        /// </summary>
        public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }        // Magic
        public string AddressHex { get { return Address.ToString("X8"); } }        // アドレス

        /// <summary>
        /// The constructor reads game memory. ID and Address are assigned first because SetData
        /// reads from this.Address, so swapping the order would read from address 0.
        /// </summary>
        public Data21(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            this.SetData();
        }

        private void SetData()
        {
            // Record length comes from the static Data21Table.Size, which means the index table
            // entry for 21 must already be loaded. Uses the current Process.Handle without
            // reopening it.
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, Data21Table.Size);
        }

        /// <summary>
        /// Writes all of Buf back, from byte 0 up to Buf.Length, starting at the record's address.
        /// The write is silently skipped when Process.Open yields IntPtr.Zero, and no result is
        /// reported to the caller.
        /// </summary>
        public void WriteData()
        {
            if (Process.Open() == IntPtr.Zero)
                return;

            // Uses Process.Handle, not the value Open returned, so Open is relied on to have
            // refreshed Handle.
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);

        }
        /// <summary>
        /// Static handler that Data21Table attaches to every record's PropertyChanged event. Its
        /// body is empty, so raising the event has no effect here.
        /// </summary>
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local first, so that an unsubscribe on another thread
            // between the null check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Builds the header row for the type-0 export. "ID", "アドレス" and "MAGIC" head the ID,
        /// address and bytes 0-3 columns, followed by one two-digit hex offset per remaining byte.
        /// For a Size of 6 the result is "ID\tアドレス\tMAGIC\t04\t05".
        /// </summary>
        public static string GetTitle()
        {
            string output = string.Empty;
            char t = '\t';
            // タイトル
            output += "ID" + t;
            output += "アドレス" + t;
            output += "MAGIC" + t;
            // Starts at 4 because bytes 0-3 are already covered by the single MAGIC column, which
            // keeps the header aligned with ToString.
            for (int i = 4; i < Data21Table.Size; i++)
                output += i.ToString("X2") + t;
            // Every field is followed by a tab, so this drops the last one. The string is never
            // empty here because the three fixed titles are always added.
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// A type-0 data row with the ID in decimal, the address as eight hex digits, then Magic,
        /// then bytes 4 onward. Its column count matches GetTitle only while Buf.Length equals
        /// Data21Table.Size.
        /// </summary>
        public override string ToString()
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            output += this.Magic + t;
            for (int i = 4; i < this.Buf.Length; i++)
                output += this.Buf[i] != 0 ? this.Buf[i].ToString("X2") + t : t;
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// A row for export types other than 0, giving ID and address followed by every byte from
        /// index 0, without a Magic column and without blanking zeros. Type 1 prints two-digit hex
        /// and any other value prints decimal, so byte 0x1F becomes "1F" or "31".
        /// </summary>
        public string BufToString(int type)
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            foreach (byte b in this.Buf)
            {
                if (type == 1)
                    output += b.ToString("X2") + t;
                else
                    output += b.ToString() + t;
            }
            // Removes the trailing tab left by the last byte, or by the address when Buf is empty.
            output = output.Remove(output.Length - 1);


            return output;
        }

    }

    /// <summary>
    /// Loads every record of table 21 once, at construction, and keeps them in DataArray in ID
    /// order. Its lookups scan that array linearly.
    /// </summary>
    public class Data21Table
    {
        /// <summary>
        /// All three static properties read Reference.IndexAddressTbl[21] on every access rather
        /// than caching it, so they always show the entry's current values.
        /// </summary>
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA21].PtrBegin; } }
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA21].Count; } }
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA21].DataSize; } }
        /// <summary>
        /// Holds the records in index order, so a record's position equals its ID.
        /// </summary>
        Data21[] DataArray { get; set; }

        /// <summary>
        /// アドレスを条件に配列検索
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public Data21 this[int address]
        {
            // Returns the first record whose Address matches, or null when none does. Array.Find
            // yields the default value for a reference type.
            get
            {
                return Array.Find<Data21>(this.DataArray, delegate(Data21 d) { return d.Address == address; });
            }
        }

        /// <summary>
        /// アドレスを条件に配列のインデックス値を返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIndexByAddress(int address)
        {
            // Returns -1 for an address outside the table. Otherwise it returns the array
            // position, which is also the record's ID.
            return Array.FindIndex<Data21>(this.DataArray, delegate(Data21 d) { return d.Address == address; });
        }

        /// <summary>
        /// アドレスを条件にIDを返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIDByAddress(int address)
        {
            // Address 0 is answered with -1 without searching.
            if (address == 0) return -1;
            // Same address match as the indexer. A miss falls through to -1, so callers get -1
            // both for 0 and for unknown addresses.
            Data21 data = Array.Find<Data21>(this.DataArray, delegate(Data21 d) { return d.Address == address; });
            if (data != null)
                return data.ID;
            return -1;
        }


        public Data21Table()
        {
            // Always takes the sequential path through the parameterless overload, and the
            // parallel branch is not reached from here.
            SetData();
        }

        void SetData()
        {
            SetData(false);
        }

        /// <summary>
        /// Reads Count records starting at index 0 and replaces DataArray when done. When Count is
        /// 0 the result is an empty array, not null.
        /// </summary>
        void SetData(bool isMultiThread)
        {
            if (isMultiThread)
            {
                // データ確保
                List<Data21> ResultList = new List<Data21>();

                // Iterations finish in any order, so records enter the list unordered.
                // SetDataArray locks the list because List<T> is not safe for concurrent Add.
                Parallel.For(0, Count, (i) =>
                {
                    SetDataArray(ref ResultList, i);
                });

                // Restores ID order after the parallel load. Subtracting IDs cannot overflow here
                // because IDs run from 0 to Count-1.
                ResultList.Sort((d1, d2) => d1.ID - d2.ID);

                this.DataArray = ResultList.ToArray();
            }
            else
            {
                // データ確保
                List<Data21> list = new List<Data21>();
                // The sequential path adds records in ascending index order, so no sort is needed.
                for (int i = 0; i < Count; i++)
                    SetDataArray(ref list, i);
                this.DataArray = list.ToArray();
            }
        }

        private void SetDataArray(ref List<Data21> list, int i)
        {
            // Records lie back to back, e.g. with PtrFirstData 0x1000 and Size 0x20, index 3
            // starts at 0x1000 + 0x60 = 0x1060.
            int a = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA21].PtrFirstData + Size * i;
            // Constructing the record performs the memory read for that address.
            Data21 d = new Data21(a, i);
            d.PropertyChanged += Data21.OnPropertyChanged;

            // Only the shared list is guarded. The memory read has already happened outside the
            // lock.
            lock (list)
                list.Add(d);
        }

        // テキストに出力する
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        // type:0 隙間なし, type:1隙間ありのhex, type:2 隙間あり10進 16進
        public void WriteDataToText(string fileName, int type)
        {
            // Shift_JIS lets the Japanese header title be written. The append flag is false, so an
            // existing file is overwritten.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            // Only type 0 gets a header row, because the other layouts add bytes 0-3 as separate
            // columns that GetTitle does not describe.
            if (type == 0)
                sw.WriteLine(Data21.GetTitle());

            // Writes one line per record in DataArray order, which is ID order.
            foreach (Data21 data in this.DataArray)
            {
                if (type == 0)
                    sw.WriteLine(data.ToString());
                else
                    sw.WriteLine(data.BufToString(type));
            }

            sw.Close();

        }
    }

    /// <summary>
    /// Same byte-snapshot record as Data21, sized by Data28Table.Size, and it holds the state of
    /// memory at construction only.
    /// </summary>
    public class Data28 : INotifyPropertyChanged
    {
        /// <summary>
        /// 28
        /// </summary>

        public byte[] Buf { get; set; }         // バイナリ配列
        public int ID { get; private set; }     // ID
        public int Address { get; private set; } // アドレス

        /// <summary>
        /// BitConverter needs at least four bytes in Buf, or it throws.
        /// </summary>
        public int MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }        // Magic
        /// <summary>
        /// e.g. leading bytes 10 00 00 02 yield "10-00-00-02" for the MAGIC column.
        /// </summary>
        public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }        // Magic
        public string AddressHex { get { return Address.ToString("X8"); } }        // アドレス

        /// <summary>
        /// Address has to be set before SetData runs, since the read uses it.
        /// </summary>
        public Data28(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            this.SetData();
        }

        private void SetData()
        {
            // The read length is Data28Table.Size, which takes the live index table entry 28.
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, Data28Table.Size);
        }

        /// <summary>
        /// Nothing is written when Process.Open returns IntPtr.Zero, and the caller is not told.
        /// </summary>
        public void WriteData()
        {
            if (Process.Open() == IntPtr.Zero)
                return;

            // The whole Buf is written back starting at this record's address, so its length
            // decides how many bytes change in the game.
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);

        }
        /// <summary>
        /// Data28Table subscribes this empty handler to each record.
        /// </summary>
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A local copy guards against the handler becoming null between the test and the call.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Header for the Data28 type-0 export, which has one offset column per byte from 04 up to
        /// Size-1 after the three fixed titles.
        /// </summary>
        public static string GetTitle()
        {
            string output = string.Empty;
            char t = '\t';
            // タイトル
            output += "ID" + t;
            output += "アドレス" + t;
            output += "MAGIC" + t;
            for (int i = 4; i < Data28Table.Size; i++)
                output += i.ToString("X2") + t;
            // Drops the trailing tab.
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// Keeps zero bytes as empty tab-separated cells so the row lines up with GetTitle.
        /// </summary>
        public override string ToString()
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            output += this.Magic + t;
            for (int i = 4; i < this.Buf.Length; i++)
                output += this.Buf[i] != 0 ? this.Buf[i].ToString("X2") + t : t;
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// Prints all bytes, 0-3 included, in hex for type 1 and decimal otherwise, after the ID
        /// and address.
        /// </summary>
        public string BufToString(int type)
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            foreach (byte b in this.Buf)
            {
                if (type == 1)
                    output += b.ToString("X2") + t;
                else
                    output += b.ToString() + t;
            }
            output = output.Remove(output.Length - 1);


            return output;
        }

    }

    /// <summary>
    /// Loads table 28 at construction and answers address lookups by linear scan.
    /// </summary>
    public class Data28Table
    {
        /// <summary>
        /// These values are re-read from Reference.IndexAddressTbl[28] each time.
        /// </summary>
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA28].PtrBegin; } }
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA28].Count; } }
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA28].DataSize; } }
        Data28[] DataArray { get; set; }

        /// <summary>
        /// アドレスを条件に配列検索
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public Data28 this[int address]
        {
            get
            {
                // Returns null when no record has that address.
                return Array.Find<Data28>(this.DataArray, delegate(Data28 d) { return d.Address == address; });
            }
        }

        /// <summary>
        /// アドレスを条件に配列のインデックス値を返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIndexByAddress(int address)
        {
            // Returns -1 on a miss. A hit gives the array position, which matches the record's ID.
            return Array.FindIndex<Data28>(this.DataArray, delegate(Data28 d) { return d.Address == address; });
        }

        /// <summary>
        /// アドレスを条件にIDを返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIDByAddress(int address)
        {
            // Zero returns -1 immediately.
            if (address == 0) return -1;
            Data28 data = Array.Find<Data28>(this.DataArray, delegate(Data28 d) { return d.Address == address; });
            if (data != null)
                return data.ID;
            return -1;
        }


        public Data28Table()
        {
            // The parameterless SetData takes the sequential branch.
            SetData();
        }

        void SetData()
        {
            SetData(false);
        }

        void SetData(bool isMultiThread)
        {
            if (isMultiThread)
            {
                // データ確保
                List<Data28> ResultList = new List<Data28>();

                // Parallel reads add records in completion order. SetDataArray locks the list for
                // each Add.
                Parallel.For(0, Count, (i) =>
                {
                    SetDataArray(ref ResultList, i);
                });

                // Sorts by ID so DataArray keeps index order as the sequential path does.
                ResultList.Sort((d1, d2) => d1.ID - d2.ID);

                this.DataArray = ResultList.ToArray();
            }
            else
            {
                // データ確保
                List<Data28> list = new List<Data28>();
                for (int i = 0; i < Count; i++)
                    SetDataArray(ref list, i);
                this.DataArray = list.ToArray();
            }
        }

        private void SetDataArray(ref List<Data28> list, int i)
        {
            // Record i begins Size*i bytes after PtrFirstData.
            int a = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA28].PtrFirstData + Size * i;
            Data28 d = new Data28(a, i);
            d.PropertyChanged += Data28.OnPropertyChanged;

            // Needed only for the parallel path, where several threads add to the same list.
            lock (list)
                list.Add(d);
        }

        // テキストに出力する
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        // type:0 隙間なし, type:1隙間ありのhex, type:2 隙間あり10進 16進
        public void WriteDataToText(string fileName, int type)
        {
            // Overwrites the file using Shift_JIS.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            // Header row only for type 0.
            if (type == 0)
                sw.WriteLine(Data28.GetTitle());

            foreach (Data28 data in this.DataArray)
            {
                if (type == 0)
                    sw.WriteLine(data.ToString());
                else
                    sw.WriteLine(data.BufToString(type));
            }

            sw.Close();

        }
    }

    /// <summary>
    /// Byte snapshot of one table-29 record, read once at construction.
    /// </summary>
    public class Data29 : INotifyPropertyChanged
    {
        /// <summary>
        /// 29
        /// </summary>

        public byte[] Buf { get; set; }         // バイナリ配列
        public int ID { get; private set; }     // ID
        public int Address { get; private set; } // アドレス

        /// <summary>
        /// Needs Buf to have at least four bytes.
        /// </summary>
        public int MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }        // Magic
        public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }        // Magic
        public string AddressHex { get { return Address.ToString("X8"); } }        // アドレス

        /// <summary>
        /// ID and Address are assigned before the memory read that depends on Address.
        /// </summary>
        public Data29(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            this.SetData();
        }

        private void SetData()
        {
            // Reads Data29Table.Size bytes at this record's address.
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, Data29Table.Size);
        }

        /// <summary>
        /// Skips the write when Process.Open returns IntPtr.Zero.
        /// </summary>
        public void WriteData()
        {
            if (Process.Open() == IntPtr.Zero)
                return;

            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);

        }
        /// <summary>
        /// Empty handler subscribed by Data29Table.
        /// </summary>
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Header columns are ID, address and MAGIC for bytes 0-3, then hex offsets 04 to Size-1.
        /// </summary>
        public static string GetTitle()
        {
            string output = string.Empty;
            char t = '\t';
            // タイトル
            output += "ID" + t;
            output += "アドレス" + t;
            output += "MAGIC" + t;
            for (int i = 4; i < Data29Table.Size; i++)
                output += i.ToString("X2") + t;
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// Zero bytes become empty cells between tabs.
        /// </summary>
        public override string ToString()
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            output += this.Magic + t;
            for (int i = 4; i < this.Buf.Length; i++)
                output += this.Buf[i] != 0 ? this.Buf[i].ToString("X2") + t : t;
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// Type 1 gives two-digit hex, and any other type gives decimal, for every byte.
        /// </summary>
        public string BufToString(int type)
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            foreach (byte b in this.Buf)
            {
                if (type == 1)
                    output += b.ToString("X2") + t;
                else
                    output += b.ToString() + t;
            }
            output = output.Remove(output.Length - 1);


            return output;
        }

    }

    /// <summary>
    /// Reads all table-29 records at construction.
    /// </summary>
    public class Data29Table
    {
        /// <summary>
        /// Read from IndexAddressTbl[29] on every access.
        /// </summary>
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA29].PtrBegin; } }
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA29].Count; } }
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA29].DataSize; } }
        Data29[] DataArray { get; set; }

        /// <summary>
        /// アドレスを条件に配列検索
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public Data29 this[int address]
        {
            get
            {
                return Array.Find<Data29>(this.DataArray, delegate(Data29 d) { return d.Address == address; });
            }
        }

        /// <summary>
        /// アドレスを条件に配列のインデックス値を返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex<Data29>(this.DataArray, delegate(Data29 d) { return d.Address == address; });
        }

        /// <summary>
        /// アドレスを条件にIDを返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIDByAddress(int address)
        {
            // Address 0 is rejected with -1.
            if (address == 0) return -1;
            Data29 data = Array.Find<Data29>(this.DataArray, delegate(Data29 d) { return d.Address == address; });
            if (data != null)
                return data.ID;
            return -1;
        }


        public Data29Table()
        {
            SetData();
        }

        void SetData()
        {
            SetData(false);
        }

        void SetData(bool isMultiThread)
        {
            if (isMultiThread)
            {
                // データ確保
                List<Data29> ResultList = new List<Data29>();

                // Unordered parallel reads are sorted by ID afterwards.
                Parallel.For(0, Count, (i) =>
                {
                    SetDataArray(ref ResultList, i);
                });

                ResultList.Sort((d1, d2) => d1.ID - d2.ID);

                this.DataArray = ResultList.ToArray();
            }
            else
            {
                // データ確保
                List<Data29> list = new List<Data29>();
                for (int i = 0; i < Count; i++)
                    SetDataArray(ref list, i);
                this.DataArray = list.ToArray();
            }
        }

        private void SetDataArray(ref List<Data29> list, int i)
        {
            // For example, with Size 0x40, index 2 starts 0x80 bytes after PtrFirstData.
            int a = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA29].PtrFirstData + Size * i;
            Data29 d = new Data29(a, i);
            d.PropertyChanged += Data29.OnPropertyChanged;

            lock (list)
                list.Add(d);
        }

        // テキストに出力する
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        // type:0 隙間なし, type:1隙間ありのhex, type:2 隙間あり10進 16進
        public void WriteDataToText(string fileName, int type)
        {
            // Shift_JIS output that replaces any existing file.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            if (type == 0)
                sw.WriteLine(Data29.GetTitle());

            foreach (Data29 data in this.DataArray)
            {
                if (type == 0)
                    sw.WriteLine(data.ToString());
                else
                    sw.WriteLine(data.BufToString(type));
            }

            sw.Close();

        }
    }

    /// <summary>
    /// Byte snapshot of one table-30 record, read at construction.
    /// </summary>
    public class Data30 : INotifyPropertyChanged
    {
        /// <summary>
        /// 30
        /// </summary>

        public byte[] Buf { get; set; }         // バイナリ配列
        public int ID { get; private set; }     // ID
        public int Address { get; private set; } // アドレス

        /// <summary>
        /// Throws if Buf is shorter than four bytes.
        /// </summary>
        public int MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }        // Magic
        public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }        // Magic
        public string AddressHex { get { return Address.ToString("X8"); } }        // アドレス

        public Data30(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            this.SetData();
        }

        /// <summary>
        /// Length comes from Data30Table.Size.
        /// </summary>
        private void SetData()
        {
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, Data30Table.Size);
        }

        /// <summary>
        /// Returns without writing when the process cannot be opened.
        /// </summary>
        public void WriteData()
        {
            if (Process.Open() == IntPtr.Zero)
                return;

            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);

        }
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Header that matches the ToString layout when Buf.Length equals Size.
        /// </summary>
        public static string GetTitle()
        {
            string output = string.Empty;
            char t = '\t';
            // タイトル
            output += "ID" + t;
            output += "アドレス" + t;
            output += "MAGIC" + t;
            for (int i = 4; i < Data30Table.Size; i++)
                output += i.ToString("X2") + t;
            output = output.Remove(output.Length - 1);

            return output;
        }

        public override string ToString()
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            output += this.Magic + t;
            for (int i = 4; i < this.Buf.Length; i++)
                output += this.Buf[i] != 0 ? this.Buf[i].ToString("X2") + t : t;
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// Includes bytes 0-3 as separate columns.
        /// </summary>
        public string BufToString(int type)
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            foreach (byte b in this.Buf)
            {
                if (type == 1)
                    output += b.ToString("X2") + t;
                else
                    output += b.ToString() + t;
            }
            output = output.Remove(output.Length - 1);


            return output;
        }

    }

    /// <summary>
    /// Reads table 30 at construction and scans linearly for lookups.
    /// </summary>
    public class Data30Table
    {
        public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA30].PtrBegin; } }
        public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA30].Count; } }
        public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA30].DataSize; } }
        Data30[] DataArray { get; set; }

        /// <summary>
        /// アドレスを条件に配列検索
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public Data30 this[int address]
        {
            get
            {
                return Array.Find<Data30>(this.DataArray, delegate(Data30 d) { return d.Address == address; });
            }
        }

        /// <summary>
        /// アドレスを条件に配列のインデックス値を返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex<Data30>(this.DataArray, delegate(Data30 d) { return d.Address == address; });
        }

        /// <summary>
        /// アドレスを条件にIDを返す
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int GetIDByAddress(int address)
        {
            // Zero address gives -1.
            if (address == 0) return -1;
            Data30 data = Array.Find<Data30>(this.DataArray, delegate(Data30 d) { return d.Address == address; });
            if (data != null)
                return data.ID;
            return -1;
        }


        public Data30Table()
        {
            SetData();
        }

        void SetData()
        {
            SetData(false);
        }

        void SetData(bool isMultiThread)
        {
            if (isMultiThread)
            {
                // データ確保
                List<Data30> ResultList = new List<Data30>();

                Parallel.For(0, Count, (i) =>
                {
                    SetDataArray(ref ResultList, i);
                });

                // Restores ID order after parallel loading.
                ResultList.Sort((d1, d2) => d1.ID - d2.ID);

                this.DataArray = ResultList.ToArray();
            }
            else
            {
                // データ確保
                List<Data30> list = new List<Data30>();
                for (int i = 0; i < Count; i++)
                    SetDataArray(ref list, i);
                this.DataArray = list.ToArray();
            }
        }

        private void SetDataArray(ref List<Data30> list, int i)
        {
            // Records are contiguous and Size bytes apart.
            int a = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA30].PtrFirstData + Size * i;
            Data30 d = new Data30(a, i);
            d.PropertyChanged += Data30.OnPropertyChanged;

            lock (list)
                list.Add(d);
        }

        // テキストに出力する
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        // type:0 隙間なし, type:1隙間ありのhex, type:2 隙間あり10進 16進
        public void WriteDataToText(string fileName, int type)
        {
            // Existing files are overwritten.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            if (type == 0)
                sw.WriteLine(Data30.GetTitle());

            foreach (Data30 data in this.DataArray)
            {
                if (type == 0)
                    sw.WriteLine(data.ToString());
                else
                    sw.WriteLine(data.BufToString(type));
            }

            sw.Close();

        }
    }

    /// <summary>
    /// Byte snapshot of one table-31 record, sized by Data31Table.Size and read once when
    /// constructed.
    /// </summary>
    public class Data31 : INotifyPropertyChanged
    {
        /// <summary>
        /// 31
        /// </summary>

        public byte[] Buf { get; set; }         // バイナリ配列
        public int ID { get; private set; }     // ID
        public int Address { get; private set; } // アドレス

        /// <summary>
        /// Throws if Buf has fewer than four bytes.
        /// </summary>
        public int MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }        // Magic
        public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }        // Magic
        public string AddressHex { get { return Address.ToString("X8"); } }        // アドレス

        /// <summary>
        /// Address is set before SetData reads from it.
        /// </summary>
        public Data31(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            this.SetData();
        }

        private void SetData()
        {
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, Data31Table.Size);
        }

        /// <summary>
        /// Writes all of Buf back, or nothing if Process.Open returns IntPtr.Zero.
        /// </summary>
        public void WriteData()
        {
            if (Process.Open() == IntPtr.Zero)
                return;

            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);

        }
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Header columns run from 04 to Data31Table.Size-1 after the fixed titles.
        /// </summary>
        public static string GetTitle()
        {
            string output = string.Empty;
            char t = '\t';
            // タイトル
            output += "ID" + t;
            output += "アドレス" + t;
            output += "MAGIC" + t;
            for (int i = 4; i < Data31Table.Size; i++)
                output += i.ToString("X2") + t;
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// Zero bytes leave empty cells so the columns stay aligned.
        /// </summary>
        public override string ToString()
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            output += this.Magic + t;
            for (int i = 4; i < this.Buf.Length; i++)
                output += this.Buf[i] != 0 ? this.Buf[i].ToString("X2") + t : t;
            output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// Hex for type 1 and decimal otherwise, covering every byte.
        /// </summary>
        public string BufToString(int type)
        {
            string output = string.Empty;
            string t = "\t";

            // 文字列
            output += this.ID.ToString() + t;
            output += this.AddressHex + t;
            foreach (byte b in this.Buf)
            {
                if (type == 1)
                    output += b.ToString("X2") + t;
                else
                    output += b.ToString() + t;
            }
            output = output.Remove(output.Length - 1);


            return output;
        }

    }

}
