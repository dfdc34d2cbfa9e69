/*
 * Wraps one record copied out of the game process's memory in a byte buffer and exposes its fields
 * as bindable properties, each decoding a fixed offset of that buffer. The constructor reads the
 * record once at Address into Buf, and from then on every getter reads only Buf, never the
 * process. Each setter first patches Buf, then WriteData copies the whole buffer back to the same
 * address, and only after that is PropertyChanged raised so bound views re-read the getters. Two
 * lookup properties turn the prerequisite pointer and the technique ID into names through
 * Reference tables. GetTitle, ToString and BufToString render the record as tab-separated rows
 * whose columns line up with each other.
 */
using System.ComponentModel;
using System;

namespace N14PK
{
    /// <summary>
    /// 制作（開発）データ(n14typeを揃えておく)
    /// </summary>
    public class Seisaku : INotifyPropertyChanged
    {
        /// <summary>
        /// 開発データバッファクラス
        /// </summary>
        public byte[] Buf { get; set; }

        /// <summary>
        /// Set once in the constructor and otherwise used only as the first column of the ToString
        /// and BufToString rows; nothing here ties it to Address.
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// 開始ポインタアドレス
        /// </summary>
        public int Address { get; private set; }
        /// <summary>
        /// Reads bytes 0 to 3 as one Int32 in the machine's byte order, so on a little-endian
        /// machine the bytes 01 02 03 04 give 0x04030201. There is no setter, so this class never
        /// changes these bytes.
        /// </summary>
        public int MagicInt
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0);
            }
        }
        /// <summary>
        /// Reads the same four bytes as MagicInt but formats them as hyphen-separated hex pairs in
        /// buffer order, such as "01-02-03-04". This is the text ToString writes to the MAGIC
        /// column.
        /// </summary>
        public string Magic
        {
            get
            {
                return BitConverter.ToString(Buf, 0, 4);
            }
        }
        /// <summary>
        /// The text fields sit back to back in the buffer. Name takes 0x0D (13) bytes from 0x04 to
        /// 0x10, so Yomi begins right after it at 0x11. The getter and StringToBytes both receive
        /// the same length, and the array copied in must not be longer, or it would overwrite the
        /// start of Yomi.
        /// </summary>
        public string Name
        {
            get
            {
                return Tool.Text.BytesToString(Buf, 0x04, 0x0D);
            }
            set
            {
                // Returning early on an unchanged value skips both the write to the game and the
                // change notification.
                if (value == Name)
                    return;
                // Empty or null input is refused and nothing is written. The notification still
                // fires, so a bound control re-reads the getter and shows the stored name again.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Name");
                    return;
                }
                var b = Tool.Text.StringToBytes(value, 0x0D);
                b.CopyTo(Buf, 0x04);
                // Buf must be patched before this call because WriteData sends the whole buffer.
                // The notification comes after the write, so listeners read the value already
                // sent.
                this.WriteData();
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Occupies 0x19 (25) bytes from 0x11 through 0x29 and ends just before Riten1 at 0x2A. The
        /// setter repeats Name's steps: refuse empty input, patch Buf, write, then notify.
        /// </summary>
        public string Yomi
        {
            get
            {
                return Tool.Text.BytesToString(Buf, 0x11, 0x19);
            }
            set
            {
                if (value == Yomi)
                    return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Yomi");
                    return;
                }
                var b = Tool.Text.StringToBytes(value, 0x19);
                b.CopyTo(Buf, 0x11);
                this.WriteData();
                OnPropertyChanged("Yomi");
            }
        }
        /// <summary>
        /// Riten1 and Riten2 are two consecutive text slots: 0x23 (35) bytes from 0x2A to 0x4C,
        /// then 0x46 (70) bytes from 0x4D to 0x92. ToString joins the two into a single column.
        /// </summary>
        public string Riten1
        {
            get
            {
                return Tool.Text.BytesToString(Buf, 0x2A, 0x23);
            }
            set
            {
                if (value == Riten1)
                    return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Riten1");
                    return;
                }
                var b = Tool.Text.StringToBytes(value, 0x23);
                b.CopyTo(Buf, 0x2A);
                this.WriteData();
                OnPropertyChanged("Riten1");
            }
        }
        public string Riten2
        {
            get
            {
                return Tool.Text.BytesToString(Buf, 0x4D, 0x46);
            }
            set
            {
                if (value == Riten2)
                    return;
                // Empty input is refused here too, so a Riten2 that holds text cannot be cleared
                // through this setter. ToString treats an empty Riten2 as absent.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Riten2");
                    return;
                }
                var b = Tool.Text.StringToBytes(value, 0x46);
                b.CopyTo(Buf, 0x4D);
                this.WriteData();
                OnPropertyChanged("Riten2");
            }
        }
        /// <summary>
        /// Same layout as the Riten pair, moved further along: Ketten1 spans 0x93 to 0xB5 and
        /// Ketten2 spans 0xB6 to 0xFB, ending right before Hiyou at 0xFC.
        /// </summary>
        public string Ketten1
        {
            get
            {
                return Tool.Text.BytesToString(Buf, 0x93, 0x23);
            }
            set
            {
                if (value == Ketten1)
                    return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Ketten1");
                    return;
                }
                var b = Tool.Text.StringToBytes(value, 0x23);
                b.CopyTo(Buf, 0x93);
                this.WriteData();
                OnPropertyChanged("Ketten1");
            }
        }
        public string Ketten2
        {
            get
            {
                return Tool.Text.BytesToString(Buf, 0xB6, 0x46);
            }
            set
            {
                if (value == Ketten2)
                    return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Ketten2");
                    return;
                }
                // The length 0x46 must stay equal to the getter's, because the copied bytes reach
                // up to 0xFB. Anything longer would overwrite Hiyou.
                var b = Tool.Text.StringToBytes(value, 0x46);
                b.CopyTo(Buf, 0xB6);
                this.WriteData();
                OnPropertyChanged("Ketten2");
            }
        }
        /// <summary>
        /// 0xFC - 0xFD
        /// 制作費用
        /// </summary>
        public ushort Hiyou
        {
            get
            {
                // Two bytes read as an unsigned value from 0 to 65535, in machine byte order; on a
                // little-endian machine the bytes 2C 01 read as 300.
                return BitConverter.ToUInt16(Buf, 0xFC);
            }
            set
            {
                if (value == Hiyou)
                    return;
                // GetBytes on a ushort yields exactly two bytes, so only 0xFC and 0xFD change;
                // storing 300 writes 2C 01.
                BitConverter.GetBytes(value).CopyTo(Buf, 0xFC);
                this.WriteData();
                OnPropertyChanged("Hiyou");
            }
        }
        /// <summary>
        /// 0xFE - 0xFF
        /// 創造性下限
        /// </summary>
        public short Souzouseilowerlimit
        {
            get
            {
                // Signed 16-bit read, so the bytes FF FF read as -1 rather than 65535.
                return BitConverter.ToInt16(Buf, 0xFE);
            }
            set
            {
                if (value == Souzouseilowerlimit)
                    return;
                // Each limit is written on its own; nothing here compares this value with
                // SouzouseiUpperlimit.
                BitConverter.GetBytes(value).CopyTo(Buf, 0xFE);
                this.WriteData();
                OnPropertyChanged("Souzouseilowerlimit");
            }
        }
        /// <summary>
        /// 0x100 - 0x101
        /// 創造性上限
        /// </summary>
        public short SouzouseiUpperlimit
        {
            get
            {
                // Uses the same signed two-byte encoding as the lower limit at 0xFE, occupying
                // 0x100 and 0x101. GetTitle labels this column Int16_100.
                return BitConverter.ToInt16(Buf, 0x100);
            }
            set
            {
                if (value == SouzouseiUpperlimit)
                    return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0x100);
                this.WriteData();
                OnPropertyChanged("SouzouseiUpperlimit");
            }
        }
        /// <summary>
        /// 0x102 - 0x103
        /// 不明2
        /// </summary>
        public short B2_102
        {
            get
            {
                // Read here as one signed 16-bit value, but ToString and GetTitle show these two
                // bytes as two separate unsigned columns, 102 and 103. For example, the bytes 05
                // 01 give 261 here but the cells 5 and 1 there.
                return BitConverter.ToInt16(Buf, 0x102);
            }
            set
            {
                if (value == B2_102)
                    return;
                // GetBytes on a short yields two bytes, so the write stops at 0x103 and
                // PtrZenteiSeisaku at 0x104 is left as it was.
                BitConverter.GetBytes(value).CopyTo(Buf, 0x102);
                this.WriteData();
                OnPropertyChanged("B2_102");
            }
        }
        /// <summary>
        /// 0x104 - 0x107
        /// 前提制作アドレスポインタ
        /// </summary>
        public int PtrZenteiSeisaku
        {
            get
            {
                // The 32-bit value that ZenteiSeisakuName resolves through
                // Reference.SeisakuTbl.GetNameByAddress.
                return BitConverter.ToInt32(Buf, 0x104);
            }
            set
            {
                if (value == PtrZenteiSeisaku)
                    return;
                // Stores whatever number it is given. The ZenteiSeisakuName setter also arrives
                // here, after looking the address up by name.
                BitConverter.GetBytes(value).CopyTo(Buf, 0x104);
                this.WriteData();
                OnPropertyChanged("PtrZenteiSeisaku");
            }
        }
        /// <summary>
        /// 0x108 - 0x10B
        /// 不明4
        /// </summary>
        public int B4_108
        {
            get
            {
                // Exposed here as one Int32, but ToString writes these four bytes as four separate
                // byte cells under the headers 108 to 10B.
                return BitConverter.ToInt32(Buf, 0x108);
            }
            set
            {
                if (value == B4_108)
                    return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0x108);
                this.WriteData();
                OnPropertyChanged("B4_108");
            }
        }
        /// <summary>
        /// 0x10C - 0x10F
        /// 専用血族ID
        /// </summary>
        public int SenyouKetsuzokuID
        {
            get
            {
                // Signed 32-bit read of 0x10C to 0x10F. ToString prints it as one decimal column,
                // and prints it even when it is zero, unlike the raw byte cells.
                return BitConverter.ToInt32(Buf, 0x10C);
            }
            set
            {
                if (value == SenyouKetsuzokuID)
                    return;
                BitConverter.GetBytes(value).CopyTo(Buf, 0x10C);
                this.WriteData();
                OnPropertyChanged("SenyouKetsuzokuID");
            }
        }
        /// <summary>
        /// 0x110 - 0x110
        /// 種技ID
        /// </summary>
        public sbyte SyugiID
        {
            get
            {
                // The raw byte is read as signed, so 0xFF reads as -1 and 0x80 as -128. SyugiName
                // uses this value as its lookup key.
                return (sbyte)Buf[0x110];
            }
            set
            {
                if (value == SyugiID)
                    return;
                // The cast back to byte stores the two's-complement pattern, so setting -1 writes
                // 0xFF.
                Buf[0x110] = (byte)value;
                this.WriteData();
                OnPropertyChanged("SyugiID");
            }
        }
        /// <summary>
        /// From 0x111 onward, each single-byte property follows the SyugiID pattern at its own
        /// offset: a signed read, an unchanged-value check, a one-byte patch, a write of the whole
        /// buffer, then a notification under its own name.
        /// </summary>
        public sbyte B1_111
        {
            get
            {
                return (sbyte)Buf[0x111];
            }
            set
            {
                if (value == B1_111)
                    return;
                Buf[0x111] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_111");
            }
        }
        public sbyte B1_112
        {
            get
            {
                return (sbyte)Buf[0x112];
            }
            set
            {
                if (value == B1_112)
                    return;
                Buf[0x112] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_112");
            }
        }
        public sbyte B1_113
        {
            get
            {
                return (sbyte)Buf[0x113];
            }
            set
            {
                if (value == B1_113)
                    return;
                Buf[0x113] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_113");
            }
        }
        public sbyte B1_114
        {
            get
            {
                return (sbyte)Buf[0x114];
            }
            set
            {
                if (value == B1_114)
                    return;
                Buf[0x114] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_114");
            }
        }
        public sbyte B1_115
        {
            get
            {
                return (sbyte)Buf[0x115];
            }
            set
            {
                if (value == B1_115)
                    return;
                Buf[0x115] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_115");
            }
        }
        public sbyte B1_116
        {
            get
            {
                return (sbyte)Buf[0x116];
            }
            set
            {
                if (value == B1_116)
                    return;
                Buf[0x116] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_116");
            }
        }
        public sbyte B1_117
        {
            get
            {
                return (sbyte)Buf[0x117];
            }
            set
            {
                if (value == B1_117)
                    return;
                Buf[0x117] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_117");
            }
        }
        public sbyte B1_118
        {
            get
            {
                return (sbyte)Buf[0x118];
            }
            set
            {
                if (value == B1_118)
                    return;
                Buf[0x118] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_118");
            }
        }
        public sbyte B1_119
        {
            get
            {
                return (sbyte)Buf[0x119];
            }
            set
            {
                if (value == B1_119)
                    return;
                Buf[0x119] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_119");
            }
        }
        public sbyte B1_11A
        {
            get
            {
                return (sbyte)Buf[0x11A];
            }
            set
            {
                if (value == B1_11A)
                    return;
                Buf[0x11A] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_11A");
            }
        }
        public sbyte B1_11B
        {
            get
            {
                return (sbyte)Buf[0x11B];
            }
            set
            {
                if (value == B1_11B)
                    return;
                Buf[0x11B] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_11B");
            }
        }
        public sbyte B1_11C
        {
            get
            {
                return (sbyte)Buf[0x11C];
            }
            set
            {
                if (value == B1_11C)
                    return;
                Buf[0x11C] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_11C");
            }
        }
        public sbyte B1_11D
        {
            get
            {
                return (sbyte)Buf[0x11D];
            }
            set
            {
                if (value == B1_11D)
                    return;
                Buf[0x11D] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_11D");
            }
        }
        public sbyte B1_11E
        {
            get
            {
                return (sbyte)Buf[0x11E];
            }
            set
            {
                if (value == B1_11E)
                    return;
                Buf[0x11E] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_11E");
            }
        }
        public sbyte B1_11F
        {
            get
            {
                return (sbyte)Buf[0x11F];
            }
            set
            {
                if (value == B1_11F)
                    return;
                Buf[0x11F] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_11F");
            }
        }
        public sbyte B1_120
        {
            get
            {
                return (sbyte)Buf[0x120];
            }
            set
            {
                if (value == B1_120)
                    return;
                Buf[0x120] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_120");
            }
        }
        public sbyte B1_121
        {
            get
            {
                return (sbyte)Buf[0x121];
            }
            set
            {
                if (value == B1_121)
                    return;
                Buf[0x121] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_121");
            }
        }
        public sbyte B1_122
        {
            get
            {
                return (sbyte)Buf[0x122];
            }
            set
            {
                if (value == B1_122)
                    return;
                Buf[0x122] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_122");
            }
        }
        public sbyte B1_123
        {
            get
            {
                return (sbyte)Buf[0x123];
            }
            set
            {
                if (value == B1_123)
                    return;
                Buf[0x123] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_123");
            }
        }
        public sbyte B1_124
        {
            get
            {
                return (sbyte)Buf[0x124];
            }
            set
            {
                if (value == B1_124)
                    return;
                Buf[0x124] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_124");
            }
        }
        public sbyte B1_125
        {
            get
            {
                return (sbyte)Buf[0x125];
            }
            set
            {
                if (value == B1_125)
                    return;
                Buf[0x125] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_125");
            }
        }
        public sbyte B1_126
        {
            get
            {
                return (sbyte)Buf[0x126];
            }
            set
            {
                if (value == B1_126)
                    return;
                Buf[0x126] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_126");
            }
        }
        public sbyte B1_127
        {
            get
            {
                return (sbyte)Buf[0x127];
            }
            set
            {
                if (value == B1_127)
                    return;
                Buf[0x127] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_127");
            }
        }
        /// <summary>
        /// The string passed to OnPropertyChanged must match the property name exactly, because WPF
        /// bindings match change notices to properties by name. A notice raised under another name
        /// leaves this property's bound control showing the old value.
        /// </summary>
        public sbyte B1_128
        {
            get
            {
                return (sbyte)Buf[0x128];
            }
            set
            {
                if (value == B1_128)
                    return;
                Buf[0x128] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_128");
            }
        }
        public sbyte B1_129
        {
            get
            {
                return (sbyte)Buf[0x129];
            }
            set
            {
                if (value == B1_129)
                    return;
                Buf[0x129] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_129");
            }
        }
        public sbyte B1_12A
        {
            get
            {
                return (sbyte)Buf[0x12A];
            }
            set
            {
                if (value == B1_12A)
                    return;
                Buf[0x12A] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_12A");
            }
        }
        public sbyte B1_12B
        {
            get
            {
                return (sbyte)Buf[0x12B];
            }
            set
            {
                if (value == B1_12B)
                    return;
                Buf[0x12B] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_12B");
            }
        }
        public sbyte B1_12C
        {
            get
            {
                return (sbyte)Buf[0x12C];
            }
            set
            {
                if (value == B1_12C)
                    return;
                Buf[0x12C] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_12C");
            }
        }
        public sbyte B1_12D
        {
            get
            {
                return (sbyte)Buf[0x12D];
            }
            set
            {
                if (value == B1_12D)
                    return;
                Buf[0x12D] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_12D");
            }
        }
        public sbyte B1_12E
        {
            get
            {
                return (sbyte)Buf[0x12E];
            }
            set
            {
                if (value == B1_12E)
                    return;
                Buf[0x12E] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_12E");
            }
        }
        public sbyte B1_12F
        {
            get
            {
                return (sbyte)Buf[0x12F];
            }
            set
            {
                if (value == B1_12F)
                    return;
                Buf[0x12F] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_12F");
            }
        }
        public sbyte B1_130
        {
            get
            {
                return (sbyte)Buf[0x130];
            }
            set
            {
                if (value == B1_130)
                    return;
                Buf[0x130] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_130");
            }
        }
        public sbyte B1_131
        {
            get
            {
                return (sbyte)Buf[0x131];
            }
            set
            {
                if (value == B1_131)
                    return;
                Buf[0x131] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_131");
            }
        }
        public sbyte B1_132
        {
            get
            {
                return (sbyte)Buf[0x132];
            }
            set
            {
                if (value == B1_132)
                    return;
                Buf[0x132] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_132");
            }
        }
        public sbyte B1_133
        {
            get
            {
                return (sbyte)Buf[0x133];
            }
            set
            {
                if (value == B1_133)
                    return;
                Buf[0x133] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_133");
            }
        }
        public sbyte B1_134
        {
            get
            {
                return (sbyte)Buf[0x134];
            }
            set
            {
                if (value == B1_134)
                    return;
                Buf[0x134] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_134");
            }
        }
        public sbyte B1_135
        {
            get
            {
                return (sbyte)Buf[0x135];
            }
            set
            {
                if (value == B1_135)
                    return;
                Buf[0x135] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_135");
            }
        }
        public sbyte B1_136
        {
            get
            {
                return (sbyte)Buf[0x136];
            }
            set
            {
                if (value == B1_136)
                    return;
                Buf[0x136] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_136");
            }
        }
        public sbyte B1_137
        {
            get
            {
                return (sbyte)Buf[0x137];
            }
            set
            {
                if (value == B1_137)
                    return;
                Buf[0x137] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_137");
            }
        }
        public sbyte B1_138
        {
            get
            {
                return (sbyte)Buf[0x138];
            }
            set
            {
                if (value == B1_138)
                    return;
                Buf[0x138] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_138");
            }
        }
        public sbyte B1_139
        {
            get
            {
                return (sbyte)Buf[0x139];
            }
            set
            {
                if (value == B1_139)
                    return;
                Buf[0x139] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_139");
            }
        }
        public sbyte B1_13A
        {
            get
            {
                return (sbyte)Buf[0x13A];
            }
            set
            {
                if (value == B1_13A)
                    return;
                Buf[0x13A] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_13A");
            }
        }
        public sbyte B1_13B
        {
            get
            {
                return (sbyte)Buf[0x13B];
            }
            set
            {
                if (value == B1_13B)
                    return;
                Buf[0x13B] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_13B");
            }
        }
        public sbyte B1_13C
        {
            get
            {
                return (sbyte)Buf[0x13C];
            }
            set
            {
                if (value == B1_13C)
                    return;
                Buf[0x13C] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_13C");
            }
        }
        public sbyte B1_13D
        {
            get
            {
                return (sbyte)Buf[0x13D];
            }
            set
            {
                if (value == B1_13D)
                    return;
                Buf[0x13D] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_13D");
            }
        }
        public sbyte B1_13E
        {
            get
            {
                return (sbyte)Buf[0x13E];
            }
            set
            {
                if (value == B1_13E)
                    return;
                Buf[0x13E] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_13E");
            }
        }
        public sbyte B1_13F
        {
            get
            {
                return (sbyte)Buf[0x13F];
            }
            set
            {
                if (value == B1_13F)
                    return;
                Buf[0x13F] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_13F");
            }
        }
        public sbyte B1_140
        {
            get
            {
                return (sbyte)Buf[0x140];
            }
            set
            {
                if (value == B1_140)
                    return;
                Buf[0x140] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_140");
            }
        }
        public sbyte B1_141
        {
            get
            {
                return (sbyte)Buf[0x141];
            }
            set
            {
                if (value == B1_141)
                    return;
                Buf[0x141] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_141");
            }
        }
        public sbyte B1_142
        {
            get
            {
                return (sbyte)Buf[0x142];
            }
            set
            {
                if (value == B1_142)
                    return;
                Buf[0x142] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_142");
            }
        }
        public sbyte B1_143
        {
            get
            {
                return (sbyte)Buf[0x143];
            }
            set
            {
                if (value == B1_143)
                    return;
                Buf[0x143] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_143");
            }
        }
        public sbyte B1_144
        {
            get
            {
                return (sbyte)Buf[0x144];
            }
            set
            {
                if (value == B1_144)
                    return;
                Buf[0x144] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_144");
            }
        }
        public sbyte B1_145
        {
            get
            {
                return (sbyte)Buf[0x145];
            }
            set
            {
                if (value == B1_145)
                    return;
                Buf[0x145] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_145");
            }
        }
        public sbyte B1_146
        {
            get
            {
                return (sbyte)Buf[0x146];
            }
            set
            {
                if (value == B1_146)
                    return;
                Buf[0x146] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_146");
            }
        }
        public sbyte B1_147
        {
            get
            {
                return (sbyte)Buf[0x147];
            }
            set
            {
                if (value == B1_147)
                    return;
                Buf[0x147] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_147");
            }
        }
        public sbyte B1_148
        {
            get
            {
                return (sbyte)Buf[0x148];
            }
            set
            {
                if (value == B1_148)
                    return;
                Buf[0x148] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_148");
            }
        }
        public sbyte B1_149
        {
            get
            {
                return (sbyte)Buf[0x149];
            }
            set
            {
                if (value == B1_149)
                    return;
                Buf[0x149] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_149");
            }
        }
        public sbyte B1_14A
        {
            get
            {
                return (sbyte)Buf[0x14A];
            }
            set
            {
                if (value == B1_14A)
                    return;
                Buf[0x14A] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_14A");
            }
        }
        public sbyte B1_14B
        {
            get
            {
                return (sbyte)Buf[0x14B];
            }
            set
            {
                if (value == B1_14B)
                    return;
                Buf[0x14B] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_14B");
            }
        }
        public sbyte B1_14C
        {
            get
            {
                return (sbyte)Buf[0x14C];
            }
            set
            {
                if (value == B1_14C)
                    return;
                Buf[0x14C] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_14C");
            }
        }
        public sbyte B1_14D
        {
            get
            {
                return (sbyte)Buf[0x14D];
            }
            set
            {
                if (value == B1_14D)
                    return;
                Buf[0x14D] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_14D");
            }
        }
        public sbyte B1_14E
        {
            get
            {
                return (sbyte)Buf[0x14E];
            }
            set
            {
                if (value == B1_14E)
                    return;
                Buf[0x14E] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_14E");
            }
        }
        public sbyte B1_14F
        {
            get
            {
                return (sbyte)Buf[0x14F];
            }
            set
            {
                if (value == B1_14F)
                    return;
                Buf[0x14F] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_14F");
            }
        }
        public sbyte B1_150
        {
            get
            {
                return (sbyte)Buf[0x150];
            }
            set
            {
                if (value == B1_150)
                    return;
                Buf[0x150] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_150");
            }
        }
        public sbyte B1_151
        {
            get
            {
                return (sbyte)Buf[0x151];
            }
            set
            {
                if (value == B1_151)
                    return;
                Buf[0x151] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_151");
            }
        }
        public sbyte B1_152
        {
            get
            {
                return (sbyte)Buf[0x152];
            }
            set
            {
                if (value == B1_152)
                    return;
                Buf[0x152] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_152");
            }
        }
        /// <summary>
        /// This last accessor reads offset 0x153, so Buf must hold at least 0x154 bytes. ToString's
        /// byte loop runs to the end of Buf, while GetTitle's runs to SeisakuTable.Size.
        /// </summary>
        public sbyte B1_153
        {
            get
            {
                return (sbyte)Buf[0x153];
            }
            set
            {
                if (value == B1_153)
                    return;
                Buf[0x153] = (byte)value;
                this.WriteData();
                OnPropertyChanged("B1_153");
            }
        }

        /// <summary>
        /// 開始ポインタアドレス 16進文字列
        /// </summary>
        public string AddressHex { get { return Address.ToString("X8"); } }
        /// <summary>
        /// 前提制作アドレスの名称
        /// </summary>
        public string ZenteiSeisakuName
        {
            get
            {
                // Recomputed on every read from PtrZenteiSeisaku, so it always reflects the
                // current pointer. What comes back for an address that matches no record is up to
                // GetNameByAddress.
                return Reference.SeisakuTbl.GetNameByAddress(PtrZenteiSeisaku);
            }
            set
            {
                // Compares names, not addresses, so choosing the name already shown causes no
                // lookup and no write.
                if (value == ZenteiSeisakuName)
                    return;
                // Assigning through PtrZenteiSeisaku reuses that setter, which patches Buf, writes
                // to the game and raises PtrZenteiSeisaku. The next line then raises the name
                // change separately, so bindings on either property refresh.
                PtrZenteiSeisaku = Reference.SeisakuTbl.GetAddressByName(value);
                OnPropertyChanged("ZenteiSeisakuName");
            }
        }
        /// <summary>
        /// 種技の名称
        /// </summary>
        public string SyugiName
        {
            get
            {
                // The table is indexed by the signed SyugiID, so the name shown is whatever entry
                // that number selects in Reference.SeisakuSyugiNameTbl.
                return Reference.SeisakuSyugiNameTbl[this.SyugiID];
            }
            set
            {
                if (value == SyugiName)
                    return;
                // The ID from GetIDByName is cast to sbyte, which keeps only its low byte. The
                // SyugiID setter then writes that byte to the game and raises its own
                // notification.
                SyugiID = (sbyte)Reference.SeisakuSyugiNameTbl.GetIDByName(value);
            }
        }

        public Seisaku(int address, int id)
        {
            // ID and Address must be set before SetData because the read uses Address. Buf is
            // therefore filled as soon as the object exists.
            ID = id;
            this.Address = address;
            SetData();
        }
        /// <summary>
        /// データをセット
        /// </summary>
        private void SetData()
        {
            // Reads SeisakuTable.Size bytes at Address through Process.Handle and makes them the
            // new Buf. This private method is called only from the constructor, so Buf is a
            // snapshot taken at construction.
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, SeisakuTable.Size);
        }
        /// <summary>
        /// データを書込む
        /// </summary>
        public void WriteData()
        {
            // When Process.Open yields a zero handle the write is skipped. Callers patch Buf
            // before this call and notify after it either way, so in that case Buf no longer
            // matches the game's copy.
            if (Process.Open() == IntPtr.Zero) return;
            // The whole buffer goes back, not just the edited field. Every byte of the record is
            // replaced by Buf's copy, including any the game has changed since the read.
            Tool.Debug.WriteProcessMemory(Process.Handle, Address, this.Buf);
        }
        /// <summary>
        /// プロパティチェンジ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// プロパティチェンジ
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null check skips the call when nothing has subscribed; invoking a null delegate
            // would throw a NullReferenceException.
            if (this.PropertyChanged != null)
                PropertyChanged(
                    this,
                    new PropertyChangedEventArgs(propertyName)
                );
        }
        /// <summary>
        /// 要素タイトルを返す
        /// </summary>
        /// <returns></returns>
        public static string GetTitle()
        {
            // Builds the header row whose columns match ToString one for one: fixed labels for the
            // decoded fields, then the hex offset of each byte shown on its own. X2 only sets a
            // minimum width, so 0x102 prints as "102".
            string title = string.Empty;
            string tab = "\t";

            title += "ID" + tab;
            title += "アドレス" + tab;
            title += "MAGIC" + tab;
            title += "名称" + tab;
            title += "読み" + tab;
            title += "利点" + tab;
            title += "欠点" + tab;
            // These three labels name the offsets 0xFC, 0xFE and 0x100, which ToString prints
            // through Hiyou and the two Souzousei limits.
            title += "Int16_0FC" + tab;
            title += "Int16_0FE" + tab;
            title += "Int16_100" + tab;
            // Two headers, 102 and 103, because ToString splits the B2_102 bytes into two cells.
            for (int i = 0x102; i < 0x104; i++)
            {
                title += i.ToString("X2") + tab;
            }
            // A single column covers the four pointer bytes 0x104 to 0x107, because ToString
            // prints the resolved name there rather than the bytes.
            title += "前提政策" + tab;
            for (int i = 0x108; i < 0x10C; i++)
            {
                title += i.ToString("X2") + tab;
            }
            // A single column covers 0x10C to 0x10F, matching the single SenyouKetsuzokuID value
            // in ToString.
            title += "専用血族ID" + tab;
            // One header per byte from 0x110 up to SeisakuTable.Size. For rows to line up, this
            // count must equal the number of byte cells ToString emits from 0x110 to the end of
            // Buf.
            for (int i = 0x110; i < SeisakuTable.Size; i++)
            {
                title += i.ToString("X2") + tab;
            }

            // Every label ends with a tab, so the final tab is cut to avoid a trailing empty
            // column. The row always holds the fixed labels, so there is a character to remove.
            title = title.Remove(title.Length - 1);
            return title;
        }
        /// <summary>
        /// 文字列で
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Produces one tab-separated data row in GetTitle's column order: ID, hex address,
            // magic, the text fields, the decoded numbers, then raw bytes. Zero bytes become empty
            // cells, so nonzero values stand out.
            string str = string.Empty;
            string tab = "\t";

            str += this.ID.ToString() + tab;
            // {0:X8} pads to eight uppercase hex digits, so the address 0x1A2B3C becomes 001A2B3C.
            str += string.Format("{0:X8}", Address) + tab;

            str += Magic + tab;
            str += Name + tab;
            str += Yomi + tab;
            // Both slots share one column. With Riten2 empty, the cell is just Riten1; otherwise
            // the two are joined by a literal backslash and n, two characters rather than a
            // newline, so the row stays on one line. Ketten1 and Ketten2 are handled the same way.
            str += Riten1 + (string.IsNullOrEmpty(Riten2) ? tab : "\\n" + Riten2 + tab);
            str += Ketten1 + (string.IsNullOrEmpty(Ketten2) ? tab : "\\n" + Ketten2 + tab);
            // 0xFC - 0xFD
            str += Hiyou.ToString() + tab;
            // 0xFE - 0xFF
            str += Souzouseilowerlimit.ToString() + tab;
            // 0x100 - 0x101
            str += SouzouseiUpperlimit.ToString() + tab;
            // 0x102 - 0x103
            for (int i = 0x102; i < 0x104; i++)
            {
                // These bytes print as unsigned values, so 0xFE shows as 254. The loop from 0x110
                // casts to sbyte and shows the same byte as -2.
                str += Buf[i] != 0 ? Buf[i].ToString() + tab : tab;
            }
            // 0x104 - 0x107
            str += ZenteiSeisakuName + tab;
            // 0x108 - 0x10B
            for (int i = 0x108; i < 0x10C; i++)
            {
                // Each of the four bytes gets its own cell here, even though B4_108 reads them
                // together as one Int32.
                str += Buf[i] != 0 ? Buf[i].ToString() + tab : tab;
            }
            // 0x10C - 0x10F
            str += SenyouKetsuzokuID.ToString() + tab;
            // 0x110 - 0x153
            for (int i = 0x110; i < Buf.Length; i++)
            {
                // Bounded by Buf.Length rather than SeisakuTable.Size, so the cell count follows
                // the buffer that was actually read.
                str += ((Buf[i] != 0) ? ((sbyte)Buf[i]).ToString() + tab : tab);
            }

            // Every cell ends with a tab, so cutting the last character keeps the cell count
            // unchanged; a zero final byte still leaves its empty last cell.
            str = str.Remove(str.Length - 1);
            return str;
        }
        /// <summary>
        /// すべてを文字列にして
        /// </summary>
        /// <returns></returns>
        public string BufToString(int type)
        {
            // Dumps the whole buffer after the ID and hex address, one cell per byte. Type 1 gives
            // two-digit uppercase hex and any other value gives decimal, so a byte of 10 becomes
            // "0A" or "10". Unlike ToString, zero bytes are printed rather than left empty.
            string str = string.Empty;
            char tab = '\t';

            str += this.ID.ToString() + tab;
            str += string.Format("{0:X8}", Address) + tab;
            // Every byte is unsigned here, so 0xFF prints as FF or 255, never -1.
            foreach (byte b in Buf)
            {
                if (type == 1)
                {
                    str += string.Format("{0:X2}", b) + tab;
                }
                else
                {
                    str += b.ToString() + tab;
                }
            }
            // Removes the tab after the last byte cell; with the ID and address always present,
            // the string is never empty at this point.
            str = str.Remove(str.Length - 1);
            return str;
        }
    }
}
