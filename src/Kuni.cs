/*
 * Mirrors one country record from the game's memory as a byte buffer read once at construction,
 * and exposes its fields by fixed offset into that buffer. Getters decode from the buffer with
 * BitConverter or a direct byte index. Editable setters patch the buffer, write the whole buffer
 * back to the game process and then raise PropertyChanged, returning early when the value is
 * unchanged. Pointer fields become name lists through PointerListType2, PointerListType3 and the
 * region table. GetTitle and ToString build matching tab-separated header and data rows for
 * export, and BufToString dumps the raw bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static N14PK.N14Tool;

namespace N14PK
{
    // 国全体を担うクラス
    public class Kuni : INotifyPropertyChanged
    {
        private int id;
        private int address;
        /// <summary>
        /// Copy of KuniTable.Size bytes taken from Address. Every getter reads this copy, not live
        /// memory, so it shows the game's state as of construction plus any edits made here.
        /// </summary>
        public byte[] Buf { get; set; }

        /// <summary>
        /// Position of the record in the table, fixed at construction; KuniTable sorts its array by
        /// it.
        /// </summary>
        public int ID
        {
            get { return this.id; }
            private set { this.id = value; }
        }
        public int Address
        {
            get { return this.address; }
            private set { this.address = value; }
        }

        // 不明要素
        public int MagicInt { get { return BitConverter.ToInt32(this.Buf, 0x00); } }
        /// <summary>
        /// Hex text of the first four bytes joined by hyphens, so bytes 01 02 03 04 give
        /// "01-02-03-04"; MagicInt reads the same four bytes as one int.
        /// </summary>
        public string Magic { get { return BitConverter.ToString(this.Buf, 0x00, 4); } }

        // 地方ポインタ
        public int PtrChihou { get { return BitConverter.ToInt32(this.Buf, 0x04); } }

        // 不明要素
        public int Ptr_08 { get { return BitConverter.ToInt32(this.Buf, 0x08); } }
        public int Ptr_0C { get { return BitConverter.ToInt32(this.Buf, 0x0C); } }
        public int Ptr_10 { get { return BitConverter.ToInt32(this.Buf, 0x10); } }
        /// <summary>
        /// All editable fields follow this pattern: compare with the value decoded from Buf,
        /// overwrite the bytes at the offset, write the full buffer to the game, then notify. An
        /// equal value returns before any write or event, so a binding that pushes back the same
        /// value causes no memory write.
        /// </summary>
        public int B4_14
        {
            get { return BitConverter.ToInt32(this.Buf, 0x14); }
            set
            {
                if (value == B4_14) return;
                // GetBytes returns four bytes, so exactly 0x14 to 0x17 change; a negative value
                // such as -1 is stored as FF FF FF FF.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x14);
                // WriteData sends the whole buffer, so every other field of the record is also
                // written back with the values held in Buf, which may be older than what the game
                // now holds.
                WriteData();
                OnPropertyChanged("B4_14");
            }
        }

        // 拠点リストポインタ
        public int PtrKyotenList { get { return BitConverter.ToInt32(this.Buf, 0x18); } }
        // 拠点数
        public int CntKyotenList { get { return BitConverter.ToInt32(this.Buf, 0x1C); } }
        public int B4_20
        {
            get { return BitConverter.ToInt32(this.Buf, 0x20); }
            set
            {
                if (value == B4_20) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x20);
                WriteData();
                OnPropertyChanged("B4_20");
            }
        }

        // 不明要素
        public int Ptr_24 { get { return BitConverter.ToInt32(this.Buf, 0x24); } }
        public int Ptr_28 { get { return BitConverter.ToInt32(this.Buf, 0x28); } }
        public int Ptr_2C { get { return BitConverter.ToInt32(this.Buf, 0x2C); } }
        public int B4_30
        {
            get { return BitConverter.ToInt32(this.Buf, 0x30); }
            set
            {
                if (value == B4_30) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x30);
                WriteData();
                OnPropertyChanged("B4_30");
            }
        }
        public int B4_34
        {
            get { return BitConverter.ToInt32(this.Buf, 0x34); }
            set
            {
                if (value == B4_34) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x34);
                WriteData();
                OnPropertyChanged("B4_34");
            }
        }
        /// <summary>
        /// Single-byte fields index Buf directly, so they hold 0 to 255 and need no conversion.
        /// </summary>
        public byte B1_38
        {
            get { return this.Buf[0x38]; }
            set
            {
                if (value == B1_38) return;
                this.Buf[0x38] = value;
                WriteData();
                OnPropertyChanged("B1_38");
            }
        }

        // 国名
        public string Name
        {
            // The name spans 0x0B bytes from 0x39 and ends at 0x44, where Yomi starts, so the two
            // text slots sit back to back.
            get { return Tool.Text.BytesToString(this.Buf, 0x39, 0x0B); }
            set
            {
                if (Name == value) return;
                // A null or empty name is refused. Buf and memory stay as they were, but
                // PropertyChanged still fires so a bound editor redisplays the old name.
                if (string.IsNullOrEmpty(value))
                {
                   OnPropertyChanged("Name");
                   return;
                }
                // StringToBytes gets the slot width 0x0B; CopyTo then overwrites as many bytes as
                // the returned array holds, starting at 0x39.
                var buf = Tool.Text.StringToBytes (value, 0x0B);
                buf.CopyTo(this.Buf, 0x39);
                WriteData();
                OnPropertyChanged("Name");
            }
        }

        // 国名ふりがな
        public string Yomi
        {
            // The reading spans 0x13 bytes from 0x44 and ends exactly at 0x57, the offset of
            // B1_57.
            get { return Tool.Text.BytesToString(this.Buf, 0x44, 0x13); }
            set
            {
                if (Yomi == value) return;
                if (string.IsNullOrEmpty(value))
                {
                   OnPropertyChanged("Yomi");
                   return;
                }
                var buf = Tool.Text.StringToBytes (value, 0x13);
                buf.CopyTo(this.Buf, 0x44);
                WriteData();
                OnPropertyChanged("Yomi");
            }
        }
        public sbyte B1_57
        {
            // Read as signed, so a stored 0xFF appears as -1; the setter casts back to byte, so
            // writing -1 stores 0xFF again.
            get { return (sbyte)this.Buf[0x57]; }
            set
            {
                if (value == B1_57) return;
                this.Buf[0x57] = (byte)value;
                WriteData();
                OnPropertyChanged("B1_57");
            }
        }

        // 国リストポインタ
        public int PtrKuniList { get { return BitConverter.ToInt32(this.Buf, 0x58); } }
        // 国数
        public int CntKuniList { get { return BitConverter.ToInt32(this.Buf, 0x5C); } }
        public int B4_60
        {
            get { return BitConverter.ToInt32(this.Buf, 0x60); }
            set
            {
                if (value == B4_60) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x60);
                WriteData();
                OnPropertyChanged("B4_60");
            }
        }

        // 要所リストポインタ
        public int PtrYousyoList { get { return BitConverter.ToInt32(this.Buf, 0x64); } }
        // 要所数
        public int CntYousyoList { get { return BitConverter.ToInt32(this.Buf, 0x68); } }
        public int B4_6C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x6C); }
            set
            {
                if (value == B4_6C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x6C);
                WriteData();
                OnPropertyChanged("B4_6C");
            }
        }
        /// <summary>
        /// Twelve single-byte fields, 0x70 to 0x7B, follow. Each edit writes the whole record, so
        /// changing several of them writes memory once per change.
        /// </summary>
        public byte B1_70
        {
            get { return this.Buf[0x70]; }
            set
            {
                if (value == B1_70) return;
                this.Buf[0x70] = value;
                WriteData();
                OnPropertyChanged("B1_70");
            }
        }
        public byte B1_71
        {
            get { return this.Buf[0x71]; }
            set
            {
                if (value == B1_71) return;
                this.Buf[0x71] = value;
                WriteData();
                OnPropertyChanged("B1_71");
            }
        }
        public byte B1_72
        {
            get { return this.Buf[0x72]; }
            set
            {
                if (value == B1_72) return;
                this.Buf[0x72] = value;
                WriteData();
                OnPropertyChanged("B1_72");
            }
        }
        public byte B1_73
        {
            get { return this.Buf[0x73]; }
            set
            {
                if (value == B1_73) return;
                this.Buf[0x73] = value;
                WriteData();
                OnPropertyChanged("B1_73");
            }
        }
        public byte B1_74
        {
            get { return this.Buf[0x74]; }
            set
            {
                if (value == B1_74) return;
                this.Buf[0x74] = value;
                WriteData();
                OnPropertyChanged("B1_74");
            }
        }
        public byte B1_75
        {
            get { return this.Buf[0x75]; }
            set
            {
                if (value == B1_75) return;
                this.Buf[0x75] = value;
                WriteData();
                OnPropertyChanged("B1_75");
            }
        }
        public byte B1_76
        {
            get { return this.Buf[0x76]; }
            set
            {
                if (value == B1_76) return;
                this.Buf[0x76] = value;
                WriteData();
                OnPropertyChanged("B1_76");
            }
        }
        public byte B1_77
        {
            get { return this.Buf[0x77]; }
            set
            {
                if (value == B1_77) return;
                this.Buf[0x77] = value;
                WriteData();
                OnPropertyChanged("B1_77");
            }
        }
        public byte B1_78
        {
            get { return this.Buf[0x78]; }
            set
            {
                if (value == B1_78) return;
                this.Buf[0x78] = value;
                WriteData();
                OnPropertyChanged("B1_78");
            }
        }
        public byte B1_79
        {
            get { return this.Buf[0x79]; }
            set
            {
                if (value == B1_79) return;
                this.Buf[0x79] = value;
                WriteData();
                OnPropertyChanged("B1_79");
            }
        }
        public byte B1_7A
        {
            get { return this.Buf[0x7A]; }
            set
            {
                if (value == B1_7A) return;
                this.Buf[0x7A] = value;
                WriteData();
                OnPropertyChanged("B1_7A");
            }
        }
        public byte B1_7B
        {
            get { return this.Buf[0x7B]; }
            set
            {
                if (value == B1_7B) return;
                this.Buf[0x7B] = value;
                WriteData();
                OnPropertyChanged("B1_7B");
            }
        }
        public int B4_7C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x7C); }
            set
            {
                if (value == B4_7C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x7C);
                WriteData();
                OnPropertyChanged("B4_7C");
            }
        }

        // 国リストポインタ
        public int PtrKuniList2 { get { return BitConverter.ToInt32(this.Buf, 0x80); } }
        // 国数
        public int CntKuniList2 { get { return BitConverter.ToInt32(this.Buf, 0x84); } }
        /// <summary>
        /// The last decoded field ends at 0x8C, so the getters here assume KuniTable.Size gave a
        /// buffer at least 0x8C bytes long. BitConverter throws when fewer than four bytes remain
        /// at an offset.
        /// </summary>
        public int B4_88
        {
            get { return BitConverter.ToInt32(this.Buf, 0x88); }
            set
            {
                if (value == B4_88) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x88);
                WriteData();
                OnPropertyChanged("B4_88");
            }
        }

        // 補助プロパティ
        public string AddressHex { get { return this.Address.ToString("X8"); } }
        /// <summary>
        /// Resolves PtrChihou through the region table once it is loaded. Before that it shows the
        /// raw pointer as eight hex digits, so 0x1234 becomes 00001234.
        /// </summary>
        public string ChihouName
        {
            get
            {
                if (Reference.ChihouTbl != null)
                {
                    return Reference.ChihouTbl.GetNameByAddress(this.PtrChihou);
                }
                return this.PtrChihou.ToString("X8");
            }
        }
        /// <summary>
        /// Each list property calls Create again on every access and keeps nothing, so the Str
        /// properties rebuild their list each time they are read.
        /// </summary>
        public PointerListType2 KyotenList { get { return PointerListType2.Create(PtrKyotenList); } }
        public PointerListType2 KuniList { get { return PointerListType2.Create(PtrKuniList); } }
        public PointerListType2 YousyoList { get { return PointerListType2.Create(PtrYousyoList); } }
        public PointerListType3 KuniList2 { get { return PointerListType3.Create(PtrKuniList2); } }
        /// <summary>
        /// The Str properties call GetNameListString without an Index argument, unlike ToString,
        /// which passes one per list.
        /// </summary>
        public string StrKuniList { get { return KuniList.GetNameListString(); } }
        public string StrKyotenList { get { return KyotenList.GetNameListString(); } }
        public string StrYousyoList { get { return YousyoList.GetNameListString(); } }
        public string StrKuniList2 { get { return KuniList2.GetNameListString(); } }
        public string Ptr_08_Hex { get { return this.Ptr_08.ToString("X8"); } }
        public string Ptr_0C_Hex { get { return this.Ptr_0C.ToString("X8"); } }
        public string Ptr_10_Hex { get { return this.Ptr_10.ToString("X8"); } }
        public string Ptr_24_Hex { get { return this.Ptr_24.ToString("X8"); } }
        public string Ptr_28_Hex { get { return this.Ptr_28.ToString("X8"); } }
        public string Ptr_2C_Hex { get { return this.Ptr_2C.ToString("X8"); } }
        /// <summary>
        /// Each access wraps the pointer in a new PointerData; ToString reads its slots 0 to 3 as
        /// four extra columns per pointer.
        /// </summary>
        public PointerData PointerData_08 { get { return new PointerData(Ptr_08); } }
        public PointerData PointerData_0C { get { return new PointerData(Ptr_0C); } }
        public PointerData PointerData_10 { get { return new PointerData(Ptr_10); } }
        public PointerData PointerData_24 { get { return new PointerData(Ptr_24); } }
        public PointerData PointerData_28 { get { return new PointerData(Ptr_28); } }
        public PointerData PointerData_2C { get { return new PointerData(Ptr_2C); } }

        /// <summary>
        /// ID and Address are assigned before SetData because the memory read uses Address.
        /// </summary>
        public Kuni(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            SetData();
        }

        void SetData()
        {
            // Reads KuniTable.Size bytes at Address through Process.Handle. The static size comes
            // from Reference.IndexAddressTbl, so that table must already be loaded.
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, KuniTable.Size);
        }

        public void WriteData()
        {
            // When Process.Open yields a zero handle the write is skipped without notice. The edit
            // stays in Buf and the setter still raises PropertyChanged, so the display and the
            // game can then differ.
            if (Process.Open() == IntPtr.Zero) return;
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
        }

        // 変更イベント
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local so that a handler removed on another thread between
            // the null check and the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Builds the header row for the table export, with columns that match ToString one for
        /// one. Each pointer field takes five columns (the pointer, then slots _00 to _0C), and
        /// each list pointer takes a name column followed by its count column.
        /// </summary>
        public static string GetTitle()
        {
            string res = string.Empty;
            string t = "\t";

            res += "ID" + t;
            res += "アドレス" + t;
            res += "MAGIC" + t;
            res += "地方" + t;
            res += "Ptr08" + t + "_00" + t + "_04" + t + "_08" + t + "_0C" + t;
            res += "Ptr0C" + t + "_00" + t + "_04" + t + "_08" + t + "_0C" + t;
            res += "Ptr_10" + t + "_00" + t + "_04" + t + "_08" + t + "_0C" + t;
            res += "B4_14" + t;
            res += "拠点" + t;
            res += "数" + t;
            res += "B4_20" + t;
            res += "Ptr_24" + t + "_00" + t + "_04" + t + "_08" + t + "_0C" + t;
            res += "Ptr_28" + t + "_00" + t + "_04" + t + "_08" + t + "_0C" + t;
            res += "Ptr_2C" + t + "_00" + t + "_04" + t + "_08" + t + "_0C" + t;
            res += "B4_30" + t;
            res += "B4_34" + t;
            res += "38" + t;
            res += "名称" + t;
            res += "読み" + t;
            res += "57" + t;
            res += "国" + t;
            res += "数" + t;
            res += "B4_60" + t;
            res += "要所" + t;
            res += "数" + t;
            res += "B4_6C" + t;
            res += "70" + t;
            res += "71" + t;
            res += "72" + t;
            res += "73" + t;
            res += "74" + t;
            res += "75" + t;
            res += "76" + t;
            res += "77" + t;
            res += "78" + t;
            res += "79" + t;
            res += "7A" + t;
            res += "7B" + t;
            res += "B4_7C" + t;
            res += "国" + t;
            res += "数" + t;
            res += "B4_88" + t;

            // Each column was appended with a trailing tab, so dropping the last character leaves
            // tabs only between columns.
            res = res.Remove(res.Length - 1);
            return res;
        }

        /// <summary>
        /// Builds one data row in GetTitle's column order. Zero values become empty cells instead
        /// of 0, but the tab is always added so later columns never shift. Pointers and slots print
        /// as eight hex digits and single bytes as two; counts and four-byte fields print in
        /// decimal.
        /// </summary>
        public override string ToString()
        {
            string res = string.Empty;
            string t = "\t";

            // The row starts with the ID in decimal and the address as eight hex digits, the same
            // as in BufToString.
            res += this.ID.ToString () + t;
            res += this.Address.ToString ("X8") + t;
            res += this.Magic + t;
            res += this.ChihouName + t;

            res += (this.Ptr_08 != 0 ?     this.Ptr_08.ToString("X8") + t : t);
            // Each slot is read through a fresh PointerData for the check and again for the
            // format; a zero slot leaves its cell empty.
            res += (this.PointerData_08 [0] != 0 ? this.PointerData_08 [0].ToString ("X8") + t : t);
            res += (this.PointerData_08 [1] != 0 ? this.PointerData_08 [1].ToString ("X8") + t : t);
            res += (this.PointerData_08 [2] != 0 ? this.PointerData_08 [2].ToString ("X8") + t : t);
            res += (this.PointerData_08 [3] != 0 ? this.PointerData_08 [3].ToString ("X8") + t : t);

            res += (this.Ptr_0C != 0 ?     this.Ptr_0C.ToString("X8") + t : t);
            res += (this.PointerData_0C [0] != 0 ? this.PointerData_0C [0].ToString ("X8") + t : t);
            res += (this.PointerData_0C [1] != 0 ? this.PointerData_0C [1].ToString ("X8") + t : t);
            res += (this.PointerData_0C [2] != 0 ? this.PointerData_0C [2].ToString ("X8") + t : t);
            res += (this.PointerData_0C [3] != 0 ? this.PointerData_0C [3].ToString ("X8") + t : t);

            res += (this.Ptr_10 != 0 ?     this.Ptr_10.ToString("X8") + t : t);
            res += (this.PointerData_10 [0] != 0 ? this.PointerData_10 [0].ToString ("X8") + t : t);
            res += (this.PointerData_10 [1] != 0 ? this.PointerData_10 [1].ToString ("X8") + t : t);
            res += (this.PointerData_10 [2] != 0 ? this.PointerData_10 [2].ToString ("X8") + t : t);
            res += (this.PointerData_10 [3] != 0 ? this.PointerData_10 [3].ToString ("X8") + t : t);

            res += (this.B4_14 != 0 ?     this.B4_14.ToString() + t : t);
            // List pointers are written as name lists, each with the Index value for its kind of
            // entry, followed by the stored count.
            res += this.KyotenList.GetNameListString (IndexAddressTable.Index.拠点) + t;
            res += (this.CntKyotenList != 0 ?     this.CntKyotenList.ToString() + t : t);
            res += (this.B4_20 != 0 ?     this.B4_20.ToString() + t : t);

            res += (this.Ptr_24 != 0 ?     this.Ptr_24.ToString("X8") + t : t);
            res += (this.PointerData_24 [0] != 0 ? this.PointerData_24 [0].ToString ("X8") + t : t);
            res += (this.PointerData_24 [1] != 0 ? this.PointerData_24 [1].ToString ("X8") + t : t);
            res += (this.PointerData_24 [2] != 0 ? this.PointerData_24 [2].ToString ("X8") + t : t);
            res += (this.PointerData_24 [3] != 0 ? this.PointerData_24 [3].ToString ("X8") + t : t);

            res += (this.Ptr_28 != 0 ?     this.Ptr_28.ToString("X8") + t : t);
            res += (this.PointerData_28 [0] != 0 ? this.PointerData_28 [0].ToString ("X8") + t : t);
            res += (this.PointerData_28 [1] != 0 ? this.PointerData_28 [1].ToString ("X8") + t : t);
            res += (this.PointerData_28 [2] != 0 ? this.PointerData_28 [2].ToString ("X8") + t : t);
            res += (this.PointerData_28 [3] != 0 ? this.PointerData_28 [3].ToString ("X8") + t : t);

            res += (this.Ptr_2C != 0 ?     this.Ptr_2C.ToString("X8") + t : t);
            res += (this.PointerData_2C [0] != 0 ? this.PointerData_2C [0].ToString ("X8") + t : t);
            res += (this.PointerData_2C [1] != 0 ? this.PointerData_2C [1].ToString ("X8") + t : t);
            res += (this.PointerData_2C [2] != 0 ? this.PointerData_2C [2].ToString ("X8") + t : t);
            res += (this.PointerData_2C [3] != 0 ? this.PointerData_2C [3].ToString ("X8") + t : t);

            res += (this.B4_30 != 0 ?     this.B4_30.ToString() + t : t);
            res += (this.B4_34 != 0 ?     this.B4_34.ToString() + t : t);
            res += (this.B1_38 != 0 ?     this.B1_38.ToString("X2") + t : t);

            // Name and Yomi have no zero test; their cells hold whatever text is decoded, empty or
            // not.
            res += this.Name + t;
            res += this.Yomi + t;

            // B1_57 is an sbyte, and X2 formats a negative sbyte in two's complement, so -1 is
            // exported as FF, the same byte the game holds.
            res += (this.B1_57 != 0 ?     this.B1_57.ToString("X2") + t : t);
            res += this.KuniList.GetNameListString (IndexAddressTable.Index.国) + t;
            res += (this.CntKuniList != 0 ?     this.CntKuniList.ToString() + t : t);
            res += (this.B4_60 != 0 ?     this.B4_60.ToString() + t : t);
            res += this.YousyoList.GetNameListString (IndexAddressTable.Index.要所) + t;
            res += (this.CntYousyoList != 0 ?     this.CntYousyoList.ToString() + t : t);
            res += (this.B4_6C != 0 ?     this.B4_6C.ToString() + t : t);

            res += (this.B1_70 != 0 ?     this.B1_70.ToString("X2") + t : t);
            res += (this.B1_71 != 0 ?     this.B1_71.ToString("X2") + t : t);
            res += (this.B1_72 != 0 ?     this.B1_72.ToString("X2") + t : t);
            res += (this.B1_73 != 0 ?     this.B1_73.ToString("X2") + t : t);
            res += (this.B1_74 != 0 ?     this.B1_74.ToString("X2") + t : t);
            res += (this.B1_75 != 0 ?     this.B1_75.ToString("X2") + t : t);
            res += (this.B1_76 != 0 ?     this.B1_76.ToString("X2") + t : t);
            res += (this.B1_77 != 0 ?     this.B1_77.ToString("X2") + t : t);
            res += (this.B1_78 != 0 ?     this.B1_78.ToString("X2") + t : t);
            res += (this.B1_79 != 0 ?     this.B1_79.ToString("X2") + t : t);
            res += (this.B1_7A != 0 ?     this.B1_7A.ToString("X2") + t : t);
            res += (this.B1_7B != 0 ?     this.B1_7B.ToString("X2") + t : t);
            res += (this.B4_7C != 0 ?     this.B4_7C.ToString() + t : t);

            // The second country list uses PointerListType3 but is resolved with the same country
            // Index as KuniList.
            res += this.KuniList2.GetNameListString (IndexAddressTable.Index.国) + t;
            res += (this.CntKuniList2 != 0 ?     this.CntKuniList2.ToString() + t : t);
            res += (this.B4_88 != 0 ?     this.B4_88.ToString() + t : t);

            // As in GetTitle, the final tab is removed so the row has the same column count as the
            // header.
            res = res.Remove (res.Length - 1);
            return res;
        }

        /// <summary>
        /// Dumps the raw buffer as one row: the ID, the address as eight hex digits, then one
        /// column per byte. Type 1 prints each byte as two hex digits and any other value prints it
        /// in decimal, so byte 10 gives 0A or 10.
        /// </summary>
        public string BufToString(int type)
        {
            string res = string.Empty;
            string t = "\t";

            res += this.ID.ToString () + t;
            res += string.Format ("{0:X8}", this.Address) + t;
            foreach (byte b in this.Buf)
            {
                if (type == 1)
                {
                    res += string.Format ("{0:X2}", b) + t;
                }
                else
                {
                    res += b.ToString () + t;
                }
            }
            // If Buf is empty this removes the tab after the address, which still leaves a
            // two-column row.
            res = res.Remove (res.Length - 1);
            return res;
        }

    }
}
