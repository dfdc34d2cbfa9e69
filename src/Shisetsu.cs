/*
 * Wraps one fixed-size facility record, copied from another process's memory into a byte buffer,
 * and exposes each field at a fixed offset as a bindable property. Getters decode straight from
 * Buf on every read, so the buffer is the only state. Setters patch Buf, push the whole buffer
 * back through WriteData and then raise PropertyChanged. The constructor must set Address before
 * SetData reads the record, and the name-based properties translate through Reference.ShisetsuTbl.
 * GetTitle, ToString and BufToString build tab-separated header and data rows, and the first two
 * list the same columns in the same order.
 */
using System;
using System.Text;

// プロパティーの変更を検知するためのライブラリの取り入れ宣言
using System.ComponentModel;

namespace N14PK
{
	/// <summary>
	/// 施設情報
	/// </summary>
    public class Shisetsu : INotifyPropertyChanged
    {
        /// <summary>
        /// バッファ
        /// </summary>
        public byte[] Buf { get; set; }
        /// <summary>
        /// 施設ID
        /// </summary>
        public Int32 ID { get; private set; }
		/// <summary>
		/// アドレス
		/// </summary>
		public Int32 Address { get; private set; }
        /// <summary>
        /// MagicInt and Magic both read bytes 0 to 3; BitConverter.ToInt32 uses the machine's byte
        /// order, so on a little-endian PC bytes 01 02 03 04 give 0x04030201, while Magic shows
        /// them in memory order as "01-02-03-04".
        /// </summary>
        public Int32 MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }
        public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }
        /// <summary>
        /// The text fields sit back to back from offset 4: Name takes 15 bytes (4 to 18), Yomi 27
        /// (19 to 45), and the four help texts 41 each starting at 46, 87, 128 and 169, so the last
        /// one ends at 209, just before B1_0D2 at 0xD2 (210).
        /// </summary>
        public string Name { get { return Tool.Text.BytesToString(Buf, 4, 15); }
            set
            {
                // Setting the value already stored returns early, so there is no memory write and
                // no change notification.
                if (value == Name) return;
                // An empty or null entry is refused and the buffer stays as it was, but the
                // notification still fires so a bound control reloads the stored text instead of
                // keeping the blank.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Name");
                    return;
                }
                // The converted bytes are copied at 0x4, the offset the getter reads, and the
                // length passed matches the getter's 15, so both sides use the same span.
                byte[] bytes = Tool.Text.StringToBytes(value, 15);
                bytes.CopyTo(Buf, 0x4);
                // Buf is changed first and then written whole to the game, and only after that is
                // the change announced, so handlers that read the property see the new value.
                WriteData();
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Same pattern as Name over 27 bytes from offset 19, which the setter writes as 0x13.
        /// </summary>
        public string Yomi { get { return Tool.Text.BytesToString(Buf, 19, 27); }
            set
            {
                if (value == Yomi) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Yomi");
                    return;
                }
                byte[] bytes = Tool.Text.StringToBytes(value, 27);
                bytes.CopyTo(Buf, 0x13);
                WriteData();
                OnPropertyChanged("Yomi");
            }
        }
        /// <summary>
        /// The help text setters copy to 0x2E, 0x57, 0x80 and 0xA9, which are the decimal offsets
        /// 46, 87, 128 and 169 their getters read; moving a field means changing both numbers of
        /// its pair.
        /// </summary>
        public string HelpText1 { get { return Tool.Text.BytesToString(Buf, 46, 41); }
            set
            {
                if (value == HelpText1) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("HelpText1");
                    return;
                }
                byte[] bytes = Tool.Text.StringToBytes(value, 41);
                bytes.CopyTo(Buf, 0x2E);
                WriteData();
                OnPropertyChanged("HelpText1");
            }
        }
        public string HelpText2 { get { return Tool.Text.BytesToString(Buf, 87, 41); }
            set
            {
                if (value == HelpText2) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("HelpText2");
                    return;
                }
                byte[] bytes = Tool.Text.StringToBytes(value, 41);
                bytes.CopyTo(Buf, 0x57);
                WriteData();
                OnPropertyChanged("HelpText2");
            }
        }
        public string HelpText3 { get { return Tool.Text.BytesToString(Buf, 128, 41); }
            set
            {
                if (value == HelpText3) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("HelpText3");
                    return;
                }
                byte[] bytes = Tool.Text.StringToBytes(value, 41);
                bytes.CopyTo(Buf, 0x80);
                WriteData();
                OnPropertyChanged("HelpText3");
            }
        }
        public string HelpText4 { get { return Tool.Text.BytesToString(Buf, 169, 41); }
            set
            {
                if (value == HelpText4) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("HelpText4");
                    return;
                }
                byte[] bytes = Tool.Text.StringToBytes(value, 41);
                bytes.CopyTo(Buf, 0xA9);
                WriteData();
                OnPropertyChanged("HelpText4");
            }
        }
        /// <summary>
        /// Single-byte fields read and write Buf directly; the hex suffix of the name is the
        /// offset, so B1_0D2 is the byte at 0xD2.
        /// </summary>
        public Byte B1_0D2 { get { return Buf[0xD2]; }
            set
            {
                // Comparing first keeps an unchanged value from triggering a write to the game or
                // a notification.
                if (value == B1_0D2) return;
                Buf[0xD2] = value;
                WriteData();
                OnPropertyChanged("B1_0D2");
            }
        }
        public Byte B1_0D3 { get { return Buf[0xD3]; }
            set
            {
                if (value == B1_0D3) return;
                Buf[0xD3] = value;
                WriteData();
                OnPropertyChanged("B1_0D3");
            }
        }
        /// <summary>
        /// These three four-byte values at 0xD4, 0xD8 and 0xDC have no setter, so they can be shown
        /// and exported but never written back.
        /// </summary>
        public Int32 Ptr_0D4 { get { return BitConverter.ToInt32(Buf, 0xD4); } }
        public Int32 Ptr_0D8 { get { return BitConverter.ToInt32(Buf, 0xD8); } }
        public Int32 Ptr_0DC { get { return BitConverter.ToInt32(Buf, 0xDC); } }
        public Byte B1_0E0 { get { return Buf[0xE0]; }
            set
            {
                if (value == B1_0E0) return;
                Buf[0xE0] = value;
                WriteData();
                OnPropertyChanged("B1_0E0");
            }
        }
        public Byte B1_0E1 { get { return Buf[0xE1]; }
            set
            {
                if (value == B1_0E1) return;
                Buf[0xE1] = value;
                WriteData();
                OnPropertyChanged("B1_0E1");
            }
        }
        public Byte B1_0E2 { get { return Buf[0xE2]; }
            set
            {
                if (value == B1_0E2) return;
                Buf[0xE2] = value;
                WriteData();
                OnPropertyChanged("B1_0E2");
            }
        }
        public Byte B1_0E3 { get { return Buf[0xE3]; }
            set
            {
                if (value == B1_0E3) return;
                Buf[0xE3] = value;
                WriteData();
                OnPropertyChanged("B1_0E3");
            }
        }
        /// <summary>
        /// Four-byte fields from 0xE4 to 0xF8 are stored with BitConverter.GetBytes, whose four
        /// bytes in machine order overwrite exactly the span ToInt32 reads.
        /// </summary>
        public Int32 B4_0E4 { get { return BitConverter.ToInt32(Buf, 0xE4); }
            set
            {
                if (value == B4_0E4) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0xE4);
                WriteData();
                OnPropertyChanged("B4_0E4");
            }
        }
        public Int32 B4_0E8
        {
            get { return BitConverter.ToInt32(Buf, 0xE8); }
            set
            {
                if (value == B4_0E8) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0xE8);
                WriteData();
                OnPropertyChanged("B4_0E8");
            }
        }
        public Int32 B4_0EC
        {
            get { return BitConverter.ToInt32(Buf, 0xEC); }
            set
            {
                if (value == B4_0EC) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0xEC);
                WriteData();
                OnPropertyChanged("B4_0EC");
            }
        }
        public Int32 B4_0F0
        {
            get { return BitConverter.ToInt32(Buf, 0xF0); }
            set
            {
                if (value == B4_0F0) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0xF0);
                WriteData();
                OnPropertyChanged("B4_0F0");
            }
        }
        public Int32 B4_0F4
        {
            get { return BitConverter.ToInt32(Buf, 0xF4); }
            set
            {
                if (value == B4_0F4) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0xF4);
                WriteData();
                OnPropertyChanged("B4_0F4");
            }
        }
        public Int32 B4_0F8
        {
            get { return BitConverter.ToInt32(Buf, 0xF8); }
            set
            {
                if (value == B4_0F8) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0xF8);
                WriteData();
                OnPropertyChanged("B4_0F8");
            }
        }
        /// <summary>
        /// The four bytes at 0xFC hold an address; ZenteiShisetsuName translates it to and from a
        /// name, and assigning through that property ends up here, so the game write happens once.
        /// </summary>
        public Int32 PtrZenteiShisetsu
        {
            // アドレス
            get
            {
                return BitConverter.ToInt32(Buf, 0xFC);
            }
            set
            {
                if (value == PtrZenteiShisetsu) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0xFC);
                WriteData();
                OnPropertyChanged("PtrZenteiShisetsu");
            }
        }
        /// <summary>
        /// Two-byte signed values from 0x100 to 0x108 follow, ranging from -32768 to 32767;
        /// GetBytes on an Int16 yields exactly two bytes, so neighbouring fields stay untouched.
        /// </summary>
        public Int16 Taikyuu
        {
            // 耐久
            get
            {
                return BitConverter.ToInt16(Buf, 0x100);
            }
            set
            {
                if (value == Taikyuu) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0x100);
                WriteData();
                OnPropertyChanged("Taikyuu");
            }

        }
        public Int16 Hiyou
        {
            // 費用
            get
            {
                return BitConverter.ToInt16(Buf, 0x102);
            }
            set
            {
                if (value == Hiyou) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0x102);
                WriteData();
                OnPropertyChanged("Hiyou");
            }
        }
        public Int16 B2_104
        {
            get
            {
                return BitConverter.ToInt16(Buf, 0x104);
            }
            set
            {
                if (value == B2_104) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0x104);
                WriteData();
                OnPropertyChanged("B2_104");
            }
        }
        public Int16 B2_106
        {
            get
            {
                return BitConverter.ToInt16(Buf, 0x106);
            }
            set
            {
                if (value == B2_106) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0x106);
                WriteData();
                OnPropertyChanged("B2_106");
            }
        }
        public Int16 B2_108
        {
            get
            {
                return BitConverter.ToInt16(Buf, 0x108);
            }
            set
            {
                if (value == B2_108) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0x108);
                WriteData();
                OnPropertyChanged("B2_108");
            }
        }
        /// <summary>
        /// The byte at 0x10A is read as signed, so a stored 0xFF reads as -1.
        /// </summary>
        public SByte HitsuyouShigenID
        {
            get
            {
                return (SByte)Buf[0x10A];
            }
            set
            {
                if (value == HitsuyouShigenID) return;
                // Casting back to byte keeps the bit pattern, so writing -1 stores 0xFF again and
                // the getter reads the same value.
                Buf[0x10A] = (byte)value;
                WriteData();
                OnPropertyChanged("HitsuyouShigenID");
                // HitsuyouShigenName is derived from this ID, so its notification is raised too;
                // without it, a control bound to the name would keep showing the old one.
                OnPropertyChanged("HitsuyouShigenName");
            }
        }
        public Byte B1_10B
        {
            get { return Buf[0x10B]; }
            set
            {
                if (value == B1_10B) return;
                Buf[0x10B] = value;
                WriteData();
                OnPropertyChanged("B1_10B");
            }
        }
        /// <summary>
        /// Bytes 0x10C to 0x10E and 0x112 to 0x114 are unsigned, 0 to 255, and ToString exports
        /// them in decimal.
        /// </summary>
        public Byte UpRankNougyou
        {
            get { return Buf[0x10C]; }
            set
            {
                if (value == UpRankNougyou) return;
                Buf[0x10C] = value;
                WriteData();
                OnPropertyChanged("UpRankNougyou");
            }
        }
        public Byte UpRankSyougyou
        {
            get { return Buf[0x10D]; }
            set
            {
                if (value == UpRankSyougyou) return;
                Buf[0x10D] = value;
                WriteData();
                OnPropertyChanged("UpRankSyougyou");
            }
        }
        public Byte UpRankHeisya
        {
            get { return Buf[0x10E]; }
            set
            {
                if (value == UpRankHeisya) return;
                Buf[0x10E] = value;
                WriteData();
                OnPropertyChanged("UpRankHeisya");
            }
        }
        public Byte B1_10F
        {
            get { return Buf[0x10F]; }
            set
            {
                if (value == B1_10F) return;
                Buf[0x10F] = value;
                WriteData();
                OnPropertyChanged("B1_10F");
            }
        }
        public Byte B1_110
        {
            get { return Buf[0x110]; }
            set
            {
                if (value == B1_110) return;
                Buf[0x110] = value;
                WriteData();
                OnPropertyChanged("B1_110");
            }
        }
        public Byte B1_111
        {
            get { return Buf[0x111]; }
            set
            {
                if (value == B1_111) return;
                Buf[0x111] = value;
                WriteData();
                OnPropertyChanged("B1_111");
            }
        }
        public Byte UpRankNougyouRinsetsu
        {
            get { return Buf[0x112]; }
            set
            {
                if (value == UpRankNougyouRinsetsu) return;
                Buf[0x112] = value;
                WriteData();
                OnPropertyChanged("UpRankNougyouRinsetsu");
            }
        }
        public Byte UpRankSyougyouRinsetsu
        {
            get { return Buf[0x113]; }
            set
            {
                if (value == UpRankSyougyouRinsetsu) return;
                Buf[0x113] = value;
                WriteData();
                OnPropertyChanged("UpRankSyougyouRinsetsu");
            }
        }
        public Byte UpRankHeisyaRinsetsu
        {
            get { return Buf[0x114]; }
            set
            {
                if (value == UpRankHeisyaRinsetsu) return;
                Buf[0x114] = value;
                WriteData();
                OnPropertyChanged("UpRankHeisyaRinsetsu");
            }
        }
        /// <summary>
        /// Signed like HitsuyouShigenID, so stored bytes 0x80 to 0xFF read as -128 to -1.
        /// </summary>
        public SByte Souzousei
        {
            get { return (SByte)Buf[0x115]; }
            set
            {
                if (value == Souzousei) return;
                Buf[0x115] = (byte)value;
                WriteData();
                OnPropertyChanged("Souzousei");
            }
        }
        public Byte B1_116
        {
            get { return Buf[0x116]; }
            set
            {
                if (value == B1_116) return;
                Buf[0x116] = value;
                WriteData();
                OnPropertyChanged("B1_116");
            }
        }
        public Byte B1_117
        {
            get { return Buf[0x117]; }
            set
            {
                if (value == B1_117) return;
                Buf[0x117] = value;
                WriteData();
                OnPropertyChanged("B1_117");
            }
        }
        public Byte B1_118
        {
            get { return Buf[0x118]; }
            set
            {
                if (value == B1_118) return;
                Buf[0x118] = value;
                WriteData();
                OnPropertyChanged("B1_118");
            }
        }
        /// <summary>
        /// ShisetsuLV at 0x119 is a plain unsigned byte with the same compare, write and notify
        /// steps as the other byte fields.
        /// </summary>
        public Byte ShisetsuLV
        {
            get { return Buf[0x119]; }
            set
            {
                if (value == ShisetsuLV) return;
                Buf[0x119] = value;
                WriteData();
                OnPropertyChanged("ShisetsuLV");
            }
        }
        public Byte B1_11A
        {
            get { return Buf[0x11A]; }
            set
            {
                if (value == B1_11A) return;
                Buf[0x11A] = value;
                WriteData();
                OnPropertyChanged("B1_11A");
            }
        }
        public Byte B1_11B
        {
            get { return Buf[0x11B]; }
            set
            {
                if (value == B1_11B) return;
                Buf[0x11B] = value;
                WriteData();
                OnPropertyChanged("B1_11B");
            }
        }
        public Byte B1_11C
        {
            get { return Buf[0x11C]; }
            set
            {
                if (value == B1_11C) return;
                Buf[0x11C] = value;
                WriteData();
                OnPropertyChanged("B1_11C");
            }
        }
        /// <summary>
        /// B1_11D is read as signed, so its exported cell can carry a minus sign, unlike the other
        /// unnamed single bytes.
        /// </summary>
        public SByte B1_11D
        {
            get { return (SByte)Buf[0x11D]; }
            set
            {
                if (value == B1_11D) return;
                Buf[0x11D] = (byte)value;
                WriteData();
                OnPropertyChanged("B1_11D");
            }
        }
        public Byte B1_11E
        {
            get { return Buf[0x11E]; }
            set
            {
                if (value == B1_11E) return;
                Buf[0x11E] = value;
                WriteData();
                OnPropertyChanged("B1_11E");
            }
        }
        /// <summary>
        /// Byte 0x11E is exposed whole as B1_11E and also as eight flags; each flag reads one bit
        /// through Tool.MyBitConverter.ToBool, with a bit index from 0 to 7 that matches its name.
        /// </summary>
        public Boolean Bt00_11E
        {
            get { return Tool.MyBitConverter.ToBool(Buf, 0x11E, 0); }
            set
            {
                // Equals compares the two boolean values, so an unchanged flag returns before any
                // write.
                if (Equals(value, Bt00_11E)) return;
                // true or false becomes 1 or 0 and goes to Tool.MyBitConverter.IntoBytes with
                // offset 0x11E and this flag's bit index, and then the whole buffer is written to
                // the game as in every other setter.
                Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x11E, 0, 1); WriteData();
                OnPropertyChanged("Bt00_11E");
            }
        }
        public Boolean Bt01_11E { get { return Tool.MyBitConverter.ToBool(Buf, 0x11E, 1); }
            set
            {
                if (Equals(value, Bt01_11E)) return;
                Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x11E, 1, 1); WriteData();
                OnPropertyChanged("Bt01_11E");
            }
        }
        public Boolean Bt02_11E { get { return Tool.MyBitConverter.ToBool(Buf, 0x11E, 2); }
            set
            {
                if (Equals(value, Bt02_11E)) return;
                Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x11E, 2, 1); WriteData();
                OnPropertyChanged("Bt02_11E");
            }
        }
        public Boolean Bt03_11E { get { return Tool.MyBitConverter.ToBool(Buf, 0x11E, 3); }
            set
            {
                if (Equals(value, Bt03_11E)) return;
                Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x11E, 3, 1); WriteData();
                OnPropertyChanged("Bt03_11E");
            }
        }
        public Boolean Bt04_11E { get { return Tool.MyBitConverter.ToBool(Buf, 0x11E, 4); }
            set
            {
                if (Equals(value, Bt04_11E)) return;
                Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x11E, 4, 1); WriteData();
                OnPropertyChanged("Bt04_11E");
            }
        }
        public Boolean Bt05_11E { get { return Tool.MyBitConverter.ToBool(Buf, 0x11E, 5); }
            set
            {
                if (Equals(value, Bt05_11E)) return;
                Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x11E, 5, 1); WriteData();
                OnPropertyChanged("Bt05_11E");
            }
        }
        public Boolean Bt06_11E { get { return Tool.MyBitConverter.ToBool(Buf, 0x11E, 6); }
            set
            {
                if (Equals(value, Bt06_11E)) return;
                Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x11E, 6, 1); WriteData();
                OnPropertyChanged("Bt06_11E");
            }
        }
        public Boolean Bt07_11E { get { return Tool.MyBitConverter.ToBool(Buf, 0x11E, 7); }
            set
            {
                if (Equals(value, Bt07_11E)) return;
                Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x11E, 7, 1); WriteData();
                OnPropertyChanged("Bt07_11E");
            }
        }
        /// <summary>
        /// 0x11F is the last offset used, so Buf must hold at least 0x120 (288) bytes; a shorter
        /// buffer makes this indexer throw IndexOutOfRangeException.
        /// </summary>
        public Byte B1_11F
        {
            get { return Buf[0x11F]; }
            set
            {
                if (value == B1_11F) return;
                Buf[0x11F] = value;
                WriteData();
                OnPropertyChanged("B1_11F");
            }
        }

        /// <summary>
        /// 16進表記でアドレスを返す
        /// </summary>
        public string AddressHex { get { return Address.ToString("X8"); } }
        public string ZenteiShisetsuName
        {
            // Returns an empty string while Reference.ShisetsuTbl is null; otherwise it looks up
            // the name for the address held in PtrZenteiShisetsu.
            get { return Reference.ShisetsuTbl!=null ? Reference.ShisetsuTbl.GetNameByAddress(PtrZenteiShisetsu) : string.Empty; }
            set
            {
                if (value == ZenteiShisetsuName) return;
                // The same table turns the name back into an address, which is stored through
                // PtrZenteiShisetsu; that setter writes to the game and raises its own
                // notification before this one.
                PtrZenteiShisetsu = Reference.ShisetsuTbl.GetAddressByName(value);
                OnPropertyChanged("ZenteiShisetsuName");
            }
        }
        public string HitsuyouShigenName
        {
            // Resolves HitsuyouShigenID through Reference.ShisetsuTbl.GetNameByID and returns an
            // empty string when that table is null.
            get { return Reference.ShisetsuTbl != null ? Reference.ShisetsuTbl.GetNameByID(HitsuyouShigenID) : string.Empty; }
            set
            {
                if (value == HitsuyouShigenName) return;
                // The looked-up ID is narrowed to SByte, so only results from -128 to 127 pass
                // unchanged (in the default unchecked context 200 becomes -56); the
                // HitsuyouShigenID setter then writes it and raises both notifications.
                HitsuyouShigenID = (SByte)Reference.ShisetsuTbl.GetIDByName(value);
            }
        }
        /// <summary>
        /// Eight-digit uppercase hex forms of the read-only pointer fields for display, so a value
        /// of 255 shows as 000000FF.
        /// </summary>
        public string Ptr_0D4Hex { get { return Ptr_0D4.ToString("X8"); } }
        public string Ptr_0D8Hex { get { return Ptr_0D8.ToString("X8"); } }
        public string Ptr_0DCHex { get { return Ptr_0DC.ToString("X8"); } }

        /// <summary>
        /// 施設インスタンスを作成する
        /// </summary>
        /// <param name="address">データの先頭アドレス</param>
        /// <param name="id">施設ID</param>
        public Shisetsu(Int32 address, int id)
        {
            // ID and Address are assigned before SetData because SetData reads ShisetsuTable.Size
            // bytes starting at Address.
            ID = id;
            Address = address;
            SetData();
        }
        /// <summary>
        /// Replaces Buf with a fresh copy of the game's memory at Address; every getter reads this
        /// copy, so values are as of the last read, not live.
        /// </summary>
        private void SetData()
        {
            // バッファをセットする
            Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, ShisetsuTable.Size);
        }
        public void WriteData()
        {
            // When Process.Open() returns IntPtr.Zero nothing is written, so the edit stays only
            // in Buf and the property shows the new value while the game keeps the old one.
            if (Process.Open() == IntPtr.Zero)
                return;
            // The whole record, not just the changed field, is written back at Address, so any
            // other bytes changed in Buf go out with it.
            Tool.Debug.WriteProcessMemory(Process.Handle, Address, Buf);
        }
        /// <summary>
        /// プロパティに値がセットされときに呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// リストのファイル名を作成する
        /// </summary>
        /// <returns></returns>
        public static string GetTitle()
        {
            // 出力用データ
            String r = string.Empty;
            // セパレーターに使用する文字
            Char s = '\t';

            // The header names must stay in the same order as the values appended in ToString, 58
            // columns each, so every data row lines up under its title.
            r += "ID" + s;
            r += "アドレス" + s;
            r += "MAGIC" + s;
            r += "名" + s;
            r += "読み" + s;
            r += "Help1" + s;
            r += "Help2" + s;
            r += "Help3" + s;
            r += "D2" + s;
            r += "D3" + s;
            r += "Ptr0D4" + s;
            r += "Ptr0D8" + s;
            r += "Ptr0DC" + s;
            r += "E0" + s;
            r += "E1" + s;
            r += "E2" + s;
            r += "E3" + s;
            r += "E4 4B" + s;
            r += "E8 4B" + s;
            r += "EC 4B" + s;
            r += "F0 4B" + s;
            r += "F4 4B" + s;
            r += "F8 4B" + s;
            r += "前提施設" + s;
            r += "耐久" + s;
            r += "費用" + s;
            r += "104 2B" + s;
            r += "106 2B" + s;
            r += "108 2B" + s;
            r += "必要資源" + s;
            r += "10B" + s;
            r += "農業ランク" + s;
            r += "商業ランク" + s;
            r += "兵舎ランク" + s;
            r += "人口関連1" + s;
            r += "110" + s;
            r += "111" + s;
            r += "隣接農業ランク" + s;
            r += "隣接商業ランク" + s;
            r += "隣接兵舎ランク" + s;
            r += "創造性" + s;
            r += "116" + s;
            r += "人口関連2" + s;
            r += "118" + s;
            r += "施設レベル" + s;
            r += "11A" + s;
            r += "11B" + s;
            r += "11C" + s;
            r += "11D" + s;
            r += "b0_11E" + s;
            r += "b1_11E" + s;
            r += "b2_11E" + s;
            r += "b3_11E" + s;
            r += "b4_11E" + s;
            r += "b5_11E" + s;
            r += "b6_11E" + s;
            r += "b7_11E" + s;
            // Every column, the last included, is followed by a tab, and the line after this trims
            // that one trailing tab.
            r += "11F" + s;

            // 最後の文字を削除
            r = r.Remove(r.Length - 1);
            return r;
        }
        /// <summary>
        /// 文字列に変換
        /// </summary>
        /// <returns>データは/tで区切る</returns>
        public override string ToString()
        {
            // 出力用データ
            String r = string.Empty;
            // セパレーターに使用する文字
            String s = "\t";

            // ID in decimal and the address as eight hex digits lead the row, matching the first
            // two header columns.
            r += ID.ToString() + s;
            r += Address.ToString("X8") + s;
            r += Magic + s;
            r += Name + s;
            r += Yomi + s;
            r += HelpText1 + s;
            r += HelpText2 + s;
            r += HelpText3 + s;
            // A zero field becomes an empty cell by adding only the separator, which keeps the
            // column count fixed: B1_0D2 of 0x1F adds "1F" and a tab, while 0 adds the tab alone.
            r += (B1_0D2 == 0 ? s : B1_0D2.ToString("X2") + s);
            r += (B1_0D3 == 0 ? s : B1_0D3.ToString("X2") + s);
            r += (Ptr_0D4 == 0 ? s : Ptr_0D4.ToString("X8") + s);
            r += (Ptr_0D8 == 0 ? s : Ptr_0D8.ToString("X8") + s);
            r += (Ptr_0DC == 0 ? s : Ptr_0DC.ToString("X8") + s);
            r += (B1_0E0 == 0 ? s : B1_0E0.ToString("X2") + s);
            r += (B1_0E1 == 0 ? s : B1_0E1.ToString("X2") + s);
            r += (B1_0E2 == 0 ? s : B1_0E2.ToString("X2") + s);
            r += (B1_0E3 == 0 ? s : B1_0E3.ToString("X2") + s);
            // The four-byte and two-byte values print in decimal, while several single bytes, such
            // as 0xD2, 0x10B and 0x118, use two hex digits, so the same number can look different
            // from column to column.
            r += (B4_0E4 == 0 ? s : B4_0E4.ToString() + s);
            r += (B4_0E8 == 0 ? s : B4_0E8.ToString() + s);
            r += (B4_0EC == 0 ? s : B4_0EC.ToString() + s);
            r += (B4_0F0 == 0 ? s : B4_0F0.ToString() + s);
            r += (B4_0F4 == 0 ? s : B4_0F4.ToString() + s);
            r += (B4_0F8 == 0 ? s : B4_0F8.ToString() + s);
            // This column is never blank: it joins the resolved name with the raw address in
            // parentheses, so when ShisetsuTbl is null the name is empty and an address of
            // 0x12345678 gives "(12345678)".
            r += ZenteiShisetsuName + "(" + PtrZenteiShisetsu.ToString("X8") + ")" + s;
            r += (Taikyuu == 0 ? s : Taikyuu.ToString() + s);
            r += (Hiyou == 0 ? s : Hiyou.ToString() + s);
            r += (B2_104 == 0 ? s : B2_104.ToString() + s);
            r += (B2_106 == 0 ? s : B2_106.ToString() + s);
            r += (B2_108 == 0 ? s : B2_108.ToString() + s);
            // HitsuyouShigenID is signed, and hex formatting of an SByte prints its two's
            // complement byte, so -1 appears as "FF".
            r += (HitsuyouShigenID == 0 ? s : HitsuyouShigenID.ToString("X2") + s);
            r += (B1_10B == 0 ? s : B1_10B.ToString("X2") + s);
            r += (UpRankNougyou == 0 ? s : UpRankNougyou.ToString() + s);
            r += (UpRankSyougyou == 0 ? s : UpRankSyougyou.ToString() + s);
            r += (UpRankHeisya == 0 ? s : UpRankHeisya.ToString() + s);
            r += (B1_10F == 0 ? s : B1_10F.ToString() + s);
            r += (B1_110 == 0 ? s : B1_110.ToString("X2") + s);
            r += (B1_111 == 0 ? s : B1_111.ToString() + s);
            r += (UpRankNougyouRinsetsu == 0 ? s : UpRankNougyouRinsetsu.ToString() + s);
            r += (UpRankSyougyouRinsetsu == 0 ? s : UpRankSyougyouRinsetsu.ToString() + s);
            r += (UpRankHeisyaRinsetsu == 0 ? s : UpRankHeisyaRinsetsu.ToString() + s);
            r += (Souzousei == 0 ? s : Souzousei.ToString() + s);
            r += (B1_116 == 0 ? s : B1_116.ToString() + s);
            r += (B1_117 == 0 ? s : B1_117.ToString() + s);
            r += (B1_118 == 0 ? s : B1_118.ToString("X2") + s);
            r += (ShisetsuLV == 0 ? s : ShisetsuLV.ToString() + s);
            r += (B1_11A == 0 ? s : B1_11A.ToString() + s);
            r += (B1_11B == 0 ? s : B1_11B.ToString() + s);
            r += (B1_11C == 0 ? s : B1_11C.ToString() + s);
            r += (B1_11D == 0 ? s : B1_11D.ToString() + s);
            // Each flag gives "1" when set and an empty cell when clear, in bit order 0 to 7,
            // matching b0_11E to b7_11E in the header.
            r += (Bt00_11E ? "1" + s : s);
            r += (Bt01_11E ? "1" + s : s);
            r += (Bt02_11E ? "1" + s : s);
            r += (Bt03_11E ? "1" + s : s);
            r += (Bt04_11E ? "1" + s : s);
            r += (Bt05_11E ? "1" + s : s);
            r += (Bt06_11E ? "1" + s : s);
            r += (Bt07_11E ? "1" + s : s);
            r += (B1_11F == 0 ? s : B1_11F.ToString("X2") + s);

            // 最後の文字を削除
            r = r.Remove(r.Length - 1);
            return r;
        }
        /// <summary>
        /// 中身をリストに変換する
        /// </summary>
        /// <param name="type">1/16進表記2/数値</param>
        /// <returns>文字列</returns>
        public string BufToString(int type)
        {
            // 出力用データ
            string r = string.Empty;
            // セパレーターに使用する文字
            Char s = '\t';

            // Raw dump with ID and hex address first, then one column per byte of Buf, so a record
            // of N bytes yields N + 2 columns.
            r += ID.ToString() + s;
            r += string.Format("{0:X8}", Address) + s;

            // Buf must have been filled before this runs; if it is null, the foreach throws
            // NullReferenceException.
            foreach (Byte u in Buf)
            {
                // Only type 1 gives two-digit hex; any other value, not just 2, gives decimal, so
                // byte 0x0A appears as "0A" or as "10".
                if (type == 1)
                    r += string.Format("{0:X2}", u) + s;
                else
                    r += u.ToString() + s;
            }
            // 最後の文字を削除
            r = r.Remove(r.Length - 1);
            // ID and address always add two columns, so r is never empty when the trailing tab is
            // removed, even for an empty Buf.
            return r;
        }
        /// <summary>
        /// プロパティーの変更を知らせるためのイベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティーの値が変更されたときに本クラスから呼び出すメソッド
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raises PropertyChanged only when a handler is attached; every setter that changes
            // data calls this after WriteData, so listeners never see a value the game has not
            // been sent.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
