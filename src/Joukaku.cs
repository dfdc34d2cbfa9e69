/*
 * Joukaku holds one fixed-size record copied out of another process's memory. The constructor
 * reads the bytes at Address into Buf, and every getter decodes its value from a fixed offset in
 * Buf on each access, so Buf is the only state the properties share. Each setter works in the same
 * order: return if the value is unchanged, patch the bytes in Buf, push the whole of Buf back to
 * the same address through WriteData, then raise PropertyChanged so bound controls read the getter
 * again. GetTitle and ToString build a header row and a data row with the same columns, and
 * BufToString dumps every byte of Buf after the ID and address.
 */
using System;
using System.Windows;
using System.ComponentModel;

namespace N14PK
{
    #region 章
    /// <summary>
    /// The layout runs without gaps: four header bytes at 0x00, text slots from 0x04 to 0xC3, then
    /// signed 16-bit, signed 32-bit and single-byte fields up to 0x127. Every offset below assumes
    /// Buf holds at least 0x128 (296) bytes.
    /// </summary>
    public class Joukaku : INotifyPropertyChanged
    {
        #region フィールド
        /// <summary>
        /// SetData fills this with a read of JoukakuTable.Size bytes. The setter is public, so a
        /// caller can swap in another array; after that, the getters decode from the new array and
        /// WriteData writes all of it back to Address.
        /// </summary>
        public byte[] Buf { get; set; }
        /// <summary>
        /// Only echoed as the first column of ToString and BufToString; nothing in this class reads
        /// or writes the game with it.
        /// </summary>
        public int ID { get; private set; }
        /// <summary>
        /// Used by both the single read in SetData and every write in WriteData, so all setters
        /// write to this same place in the other process.
        /// </summary>
        public int Address { get; private set; }    // バイナリのアドレス
        #endregion

        #region プロパティ
        /// <summary>
        /// Reads bytes 0 to 3 in host byte order, which is little-endian on x86 Windows: bytes 01
        /// 02 0A FF give 0xFF0A0201. No property writes these four bytes.
        /// </summary>
        public int MagicInt
        {
            get { return BitConverter.ToInt32(this.Buf, 0); }
        }
        /// <summary>
        /// Same four bytes as MagicInt, formatted by BitConverter.ToString as hyphen-separated
        /// pairs in memory order, so 01 02 0A FF gives "01-02-0A-FF". This is what fills the MAGIC
        /// column of ToString.
        /// </summary>
        public string Magic
        {
            get { return BitConverter.ToString(this.Buf, 0, 4); }
        }
        /// <summary>
        /// 9-byte text slot from 0x04 to 0x0C, directly followed by Yomi at 0x0D.
        /// </summary>
        public string Name
        {
            // Decoded again on every call, so the setter's comparison is always made against the
            // bytes currently in Buf rather than a cached string.
            get { return Tool.Text.BytesToString(this.Buf, 0x04, 9); }
            set
            {
                // An unchanged value returns before any write, so a binding that pushes back the
                // same text does not trigger a write to the game.
                if (value == Name) return;
                // Null or empty input is refused: Buf and the game keep the old bytes, and the
                // notification makes a two-way bound control read the old name back. A name
                // therefore cannot be cleared through this property.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Name");
                    return;
                }

                // The returned array is copied whole at 0x04, so its length decides how many bytes
                // are overwritten. Yomi at 0x0D stays untouched only when that array is at most 9
                // bytes long.
                byte[] b = Tool.Text.StringToBytes(value, 9);
                b.CopyTo(this.Buf, 0x04);
                // WriteData sends the entire Buf, so every other field of the record is also
                // rewritten with the values held here. If WriteData returns early, the change
                // exists only in Buf.
                WriteData();
                // Raised last, after Buf is patched, so a handler that reads Name gets the new
                // text.
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// 19-byte slot from 0x0D to 0x1F, ending just before HelpText1 at 0x20.
        /// </summary>
        public string Yomi
        {
            get { return Tool.Text.BytesToString(this.Buf, 0x0d, 19); }
            set
            {
                if (value == Yomi) return;
                // As with Name, an empty value is refused and only the notification is raised, so
                // the bound control shows the stored reading again.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Yomi");
                    return;
                }

                // The span 0x0D + 19 = 0x20 is exactly where HelpText1 begins. An array longer
                // than 19 bytes would reach into the first description line.
                byte[] b = Tool.Text.StringToBytes(value, 19);
                b.CopyTo(this.Buf, 0x0d);
                WriteData();
                OnPropertyChanged("Yomi");
            }
        }
        /// <summary>
        /// 説明 1段目
        /// </summary>
        public string HelpText1
        {
            // The four description lines are 41-byte slots packed back to back at 0x20, 0x49, 0x72
            // and 0x9B. Each start is 0x29 past the previous one, so the fourth line ends at 0xC3,
            // just before B2_0C4.
            get { return Tool.Text.BytesToString(this.Buf, 0x20, 41); }
            set
            {
                if (value == HelpText1) return;
                // An empty string cannot blank a description line. The control reverts to the
                // stored text and nothing is written.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("HelpText1");
                    return;
                }

                // Copied at 0x20; 0x20 + 41 = 0x49, the start of HelpText2, so the array must not
                // exceed 41 bytes.
                byte[] b = Tool.Text.StringToBytes(value, 41);
                b.CopyTo(this.Buf, 0x20);
                WriteData();
                OnPropertyChanged("HelpText1");
            }
        }
        /// <summary>
        /// 説明 2段目
        /// </summary>
        public string HelpText2
        {
            // Occupies 0x49 to 0x71. It uses the same refuse-empty, patch, write, notify order as
            // HelpText1.
            get { return Tool.Text.BytesToString(this.Buf, 0x49, 41); }
            set
            {
                if (value == HelpText2) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("HelpText2");
                    return;
                }

                // 0x49 + 41 = 0x72, the start of HelpText3.
                byte[] b = Tool.Text.StringToBytes(value, 41);
                b.CopyTo(this.Buf, 0x49);
                WriteData();
                OnPropertyChanged("HelpText2");
            }
        }
        /// <summary>
        /// 説明 3段目
        /// </summary>
        public string HelpText3
        {
            // Occupies 0x72 to 0x9A. It is the last description line that GetTitle and ToString
            // export.
            get { return Tool.Text.BytesToString(this.Buf, 0x72, 41); }
            set
            {
                if (value == HelpText3) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("HelpText3");
                    return;
                }

                // 0x72 + 41 = 0x9B, the start of HelpText4.
                byte[] b = Tool.Text.StringToBytes(value, 41);
                b.CopyTo(this.Buf, 0x72);
                WriteData();
                OnPropertyChanged("HelpText3");
            }
        }
        /// <summary>
        /// 説明 4段目
        /// </summary>
        public string HelpText4
        {
            // Occupies 0x9B to 0xC3. It is bound and written like the other lines but has no
            // column in GetTitle or ToString, so BufToString is the only output that carries these
            // bytes.
            get { return Tool.Text.BytesToString(this.Buf, 0x9b, 41); }
            set
            {
                if (value == HelpText4) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("HelpText4");
                    return;
                }

                // 0x9B + 41 = 0xC4, the first numeric field, so an array longer than 41 bytes here
                // would change B2_0C4.
                byte[] b = Tool.Text.StringToBytes(value, 41);
                b.CopyTo(this.Buf, 0x9b);
                WriteData();
                OnPropertyChanged("HelpText4");
            }
        }
        /// <summary>
        /// Two bytes at 0xC4 to 0xC5, read as a signed short in host byte order. Bytes FF FF give
        /// -1, and anything above 32767 reads as negative.
        /// </summary>
        public short B2_0C4
        {
            get { return BitConverter.ToInt16(this.Buf, 0xc4); }
            set
            {
                if (value == B2_0C4) return;
                // GetBytes on a short yields exactly two bytes, so only 0xC4 and 0xC5 change in
                // Buf before the whole record is written.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xc4);
                WriteData();
                OnPropertyChanged("B2_0C4");
            }
        }
        /// <summary>
        /// 平常値耐久
        /// </summary>
        public short Taikyuu
        {
            // Signed 16-bit value at 0xC6 to 0xC7, read and written the same way as B2_0C4.
            get { return BitConverter.ToInt16(this.Buf, 0xc6); }
            set
            {
                if (value == Taikyuu) return;
                // A value of 1000 is stored as E8 03 at 0xC6, low byte first on little-endian
                // hardware.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xc6);
                WriteData();
                OnPropertyChanged("Taikyuu");
            }
        }
        /// <summary>
        /// Eight single bytes from 0xC8 to 0xCF follow. Each is the raw unsigned value 0 to 255,
        /// with no conversion in either direction.
        /// </summary>
        public byte B1_0C8
        {
            get { return this.Buf[0xc8]; }
            set
            {
                if (value == B1_0C8) return;
                // Only this one byte changes in Buf, yet WriteData still rewrites the full record
                // at Address.
                this.Buf[0xc8] = value;
                WriteData();
                OnPropertyChanged("B1_0C8");
            }
        }
        public byte B1_0C9
        {
            get { return this.Buf[0xc9]; }
            set
            {
                if (value == B1_0C9) return;
                this.Buf[0xc9] = value;
                WriteData();
                OnPropertyChanged("B1_0C9");
            }
        }
        public byte B1_0CA
        {
            get { return this.Buf[0xca]; }
            set
            {
                if (value == B1_0CA) return;
                this.Buf[0xca] = value;
                WriteData();
                OnPropertyChanged("B1_0CA");
            }
        }
        public byte B1_0CB
        {
            get { return this.Buf[0xcb]; }
            set
            {
                if (value == B1_0CB) return;
                this.Buf[0xcb] = value;
                WriteData();
                OnPropertyChanged("B1_0CB");
            }
        }
        public byte B1_0CC
        {
            get { return this.Buf[0xcc]; }
            set
            {
                if (value == B1_0CC) return;
                this.Buf[0xcc] = value;
                WriteData();
                OnPropertyChanged("B1_0CC");
            }
        }
        /// <summary>
        /// 0xCD is the sixth byte of the run that started at 0xC8.
        /// </summary>
        public byte B1_0CD
        {
            get { return this.Buf[0xcd]; }
            set
            {
                if (value == B1_0CD) return;
                this.Buf[0xcd] = value;
                WriteData();
                OnPropertyChanged("B1_0CD");
            }
        }
        public byte B1_0CE
        {
            get { return this.Buf[0xce]; }
            set
            {
                if (value == B1_0CE) return;
                this.Buf[0xce] = value;
                WriteData();
                OnPropertyChanged("B1_0CE");
            }
        }
        /// <summary>
        /// 0xCF ends the first single-byte run; the next field is two bytes wide.
        /// </summary>
        public byte B1_0CF
        {
            get { return this.Buf[0xcf]; }
            set
            {
                if (value == B1_0CF) return;
                this.Buf[0xcf] = value;
                WriteData();
                OnPropertyChanged("B1_0CF");
            }
        }
        /// <summary>
        /// From 0xD0 to 0xE7 come twelve signed 16-bit fields, each two bytes past the previous
        /// one: 0xD0, 0xD2 and so on up to 0xE6.
        /// </summary>
        public short B2_0D0
        {
            get { return BitConverter.ToInt16(this.Buf, 0xd0); }
            set
            {
                if (value == B2_0D0) return;
                // Writes 0xD0 and 0xD1 only, so the neighbouring B2_0D2 is not disturbed.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xd0);
                WriteData();
                OnPropertyChanged("B2_0D0");
            }
        }
        public short B2_0D2
        {
            get { return BitConverter.ToInt16(this.Buf, 0xd2); }
            set
            {
                if (value == B2_0D2) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xd2);
                WriteData();
                OnPropertyChanged("B2_0D2");
            }
        }

        public short B2_0D4
        {
            get { return BitConverter.ToInt16(this.Buf, 0xd4); }
            set
            {
                if (value == B2_0D4) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xd4);
                WriteData();
                OnPropertyChanged("B2_0D4");
            }
        }
        public short B2_0D6
        {
            get { return BitConverter.ToInt16(this.Buf, 0xd6); }
            set
            {
                if (value == B2_0D6) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xd6);
                WriteData();
                OnPropertyChanged("B2_0D6");
            }
        }
        public short B2_0D8
        {
            get { return BitConverter.ToInt16(this.Buf, 0xd8); }
            set
            {
                if (value == B2_0D8) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xd8);
                WriteData();
                OnPropertyChanged("B2_0D8");
            }
        }
        public short B2_0DA
        {
            get { return BitConverter.ToInt16(this.Buf, 0xda); }
            set
            {
                if (value == B2_0DA) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xda);
                WriteData();
                OnPropertyChanged("B2_0DA");
            }
        }
        public short B2_0DC
        {
            get { return BitConverter.ToInt16(this.Buf, 0xdc); }
            set
            {
                if (value == B2_0DC) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xdc);
                WriteData();
                OnPropertyChanged("B2_0DC");
            }
        }
        /// <summary>
        /// 0xDE is the eighth of the twelve 16-bit fields.
        /// </summary>
        public short B2_0DE
        {
            get { return BitConverter.ToInt16(this.Buf, 0xde); }
            set
            {
                if (value == B2_0DE) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xde);
                WriteData();
                OnPropertyChanged("B2_0DE");
            }
        }
        public short B2_0E0
        {
            get { return BitConverter.ToInt16(this.Buf, 0xe0); }
            set
            {
                if (value == B2_0E0) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xe0);
                WriteData();
                OnPropertyChanged("B2_0E0");
            }
        }
        public short B2_0E2
        {
            get { return BitConverter.ToInt16(this.Buf, 0xe2); }
            set
            {
                if (value == B2_0E2) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xe2);
                WriteData();
                OnPropertyChanged("B2_0E2");
            }
        }
        public short B2_0E4
        {
            get { return BitConverter.ToInt16(this.Buf, 0xe4); }
            set
            {
                if (value == B2_0E4) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xe4);
                WriteData();
                OnPropertyChanged("B2_0E4");
            }
        }
        /// <summary>
        /// Last 16-bit field of the group, covering 0xE6 to 0xE7.
        /// </summary>
        public short B2_0E6
        {
            get { return BitConverter.ToInt16(this.Buf, 0xe6); }
            set
            {
                if (value == B2_0E6) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xe6);
                WriteData();
                OnPropertyChanged("B2_0E6");
            }
        }
        /// <summary>
        /// Four signed 32-bit fields at 0xE8, 0xEC, 0xF0 and 0xF4, read in host byte order. Bytes
        /// 10 27 00 00 at 0xE8 read as 10000.
        /// </summary>
        public int B4_0E8
        {
            get { return BitConverter.ToInt32(this.Buf, 0xe8); }
            set
            {
                if (value == B4_0E8) return;
                // GetBytes on an int gives four bytes, so this setter changes 0xE8 to 0xEB.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xe8);
                WriteData();
                OnPropertyChanged("B4_0E8");
            }
        }
        public int B4_0EC
        {
            get { return BitConverter.ToInt32(this.Buf, 0xec); }
            set
            {
                if (value == B4_0EC) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xec);
                WriteData();
                OnPropertyChanged("B4_0EC");
            }
        }
        public int B4_0F0
        {
            get { return BitConverter.ToInt32(this.Buf, 0xf0); }
            set
            {
                if (value == B4_0F0) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xf0);
                WriteData();
                OnPropertyChanged("B4_0F0");
            }
        }
        /// <summary>
        /// Covers 0xF4 to 0xF7, the end of the first 32-bit group.
        /// </summary>
        public int B4_0F4
        {
            get { return BitConverter.ToInt32(this.Buf, 0xf4); }
            set
            {
                if (value == B4_0F4) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xf4);
                WriteData();
                OnPropertyChanged("B4_0F4");
            }
        }
        /// <summary>
        /// Eight single bytes from 0xF8 to 0xFF sit between the two 32-bit groups.
        /// </summary>
        public byte B1_0F8
        {
            get { return this.Buf[0xf8]; }
            set
            {
                if (value == B1_0F8) return;
                this.Buf[0xf8] = value;
                WriteData();
                OnPropertyChanged("B1_0F8");
            }
        }
        public byte B1_0F9
        {
            get { return this.Buf[0xf9]; }
            set
            {
                if (value == B1_0F9) return;
                this.Buf[0xf9] = value;
                WriteData();
                OnPropertyChanged("B1_0F9");
            }
        }
        public byte B1_0FA
        {
            get { return this.Buf[0xfa]; }
            set
            {
                if (value == B1_0FA) return;
                this.Buf[0xfa] = value;
                WriteData();
                OnPropertyChanged("B1_0FA");
            }
        }
        public byte B1_0FB
        {
            get { return this.Buf[0xfb]; }
            set
            {
                if (value == B1_0FB) return;
                this.Buf[0xfb] = value;
                WriteData();
                OnPropertyChanged("B1_0FB");
            }
        }
        public byte B1_0FC
        {
            get { return this.Buf[0xfc]; }
            set
            {
                if (value == B1_0FC) return;
                this.Buf[0xfc] = value;
                WriteData();
                OnPropertyChanged("B1_0FC");
            }
        }
        public byte B1_0FD
        {
            get { return this.Buf[0xfd]; }
            set
            {
                if (value == B1_0FD) return;
                this.Buf[0xfd] = value;
                WriteData();
                OnPropertyChanged("B1_0FD");
            }
        }
        public byte B1_0FE
        {
            get { return this.Buf[0xfe]; }
            set
            {
                if (value == B1_0FE) return;
                this.Buf[0xfe] = value;
                WriteData();
                OnPropertyChanged("B1_0FE");
            }
        }
        public byte B1_0FF
        {
            get { return this.Buf[0xff]; }
            set
            {
                if (value == B1_0FF) return;
                this.Buf[0xff] = value;
                WriteData();
                OnPropertyChanged("B1_0FF");
            }
        }
        /// <summary>
        /// Second group of four signed 32-bit fields, at 0x100, 0x104, 0x108 and 0x10C, ending at
        /// 0x10F.
        /// </summary>
        public int B4_100
        {
            get { return BitConverter.ToInt32(this.Buf, 0x100); }
            set
            {
                if (value == B4_100) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x100);
                WriteData();
                OnPropertyChanged("B4_100");
            }
        }
        public int B4_104
        {
            get { return BitConverter.ToInt32(this.Buf, 0x104); }
            set
            {
                if (value == B4_104) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x104);
                WriteData();
                OnPropertyChanged("B4_104");
            }
        }
        public int B4_108
        {
            get { return BitConverter.ToInt32(this.Buf, 0x108); }
            set
            {
                if (value == B4_108) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x108);
                WriteData();
                OnPropertyChanged("B4_108");
            }
        }
        /// <summary>
        /// Covers 0x10C to 0x10F; the byte fields start right after at 0x110.
        /// </summary>
        public int B4_10C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x10c); }
            set
            {
                if (value == B4_10C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x10c);
                WriteData();
                OnPropertyChanged("B4_10C");
            }
        }
        /// <summary>
        /// The last run: 24 single bytes from 0x110 to 0x127.
        /// </summary>
        public byte B1_110
        {
            get { return this.Buf[0x110]; }
            set
            {
                if (value == B1_110) return;
                this.Buf[0x110] = value;
                WriteData();
                OnPropertyChanged("B1_110");
            }
        }
        public byte B1_111
        {
            get { return this.Buf[0x111]; }
            set
            {
                if (value == B1_111) return;
                this.Buf[0x111] = value;
                WriteData();
                OnPropertyChanged("B1_111");
            }
        }
        public byte B1_112
        {
            get { return this.Buf[0x112]; }
            set
            {
                if (value == B1_112) return;
                this.Buf[0x112] = value;
                WriteData();
                OnPropertyChanged("B1_112");
            }
        }
        public byte B1_113
        {
            get { return this.Buf[0x113]; }
            set
            {
                if (value == B1_113) return;
                this.Buf[0x113] = value;
                WriteData();
                OnPropertyChanged("B1_113");
            }
        }
        public byte B1_114
        {
            get { return this.Buf[0x114]; }
            set
            {
                if (value == B1_114) return;
                this.Buf[0x114] = value;
                WriteData();
                OnPropertyChanged("B1_114");
            }
        }
        public byte B1_115
        {
            get { return this.Buf[0x115]; }
            set
            {
                if (value == B1_115) return;
                this.Buf[0x115] = value;
                WriteData();
                OnPropertyChanged("B1_115");
            }
        }
        public byte B1_116
        {
            get { return this.Buf[0x116]; }
            set
            {
                if (value == B1_116) return;
                this.Buf[0x116] = value;
                WriteData();
                OnPropertyChanged("B1_116");
            }
        }
        public byte B1_117
        {
            get { return this.Buf[0x117]; }
            set
            {
                if (value == B1_117) return;
                this.Buf[0x117] = value;
                WriteData();
                OnPropertyChanged("B1_117");
            }
        }
        public byte B1_118
        {
            get { return this.Buf[0x118]; }
            set
            {
                if (value == B1_118) return;
                this.Buf[0x118] = value;
                WriteData();
                OnPropertyChanged("B1_118");
            }
        }
        public byte B1_119
        {
            get { return this.Buf[0x119]; }
            set
            {
                if (value == B1_119) return;
                this.Buf[0x119] = value;
                WriteData();
                OnPropertyChanged("B1_119");
            }
        }
        /// <summary>
        /// 0x11A is the eleventh byte of the run from 0x110.
        /// </summary>
        public byte B1_11A
        {
            get { return this.Buf[0x11a]; }
            set
            {
                if (value == B1_11A) return;
                this.Buf[0x11a] = value;
                WriteData();
                OnPropertyChanged("B1_11A");
            }
        }
        public byte B1_11B
        {
            get { return this.Buf[0x11b]; }
            set
            {
                if (value == B1_11B) return;
                this.Buf[0x11b] = value;
                WriteData();
                OnPropertyChanged("B1_11B");
            }
        }
        public byte B1_11C
        {
            get { return this.Buf[0x11c]; }
            set
            {
                if (value == B1_11C) return;
                this.Buf[0x11c] = value;
                WriteData();
                OnPropertyChanged("B1_11C");
            }
        }
        public byte B1_11D
        {
            get { return this.Buf[0x11d]; }
            set
            {
                if (value == B1_11D) return;
                this.Buf[0x11d] = value;
                WriteData();
                OnPropertyChanged("B1_11D");
            }
        }
        public byte B1_11E
        {
            get { return this.Buf[0x11e]; }
            set
            {
                if (value == B1_11E) return;
                this.Buf[0x11e] = value;
                WriteData();
                OnPropertyChanged("B1_11E");
            }
        }
        public byte B1_11F
        {
            get { return this.Buf[0x11f]; }
            set
            {
                if (value == B1_11F) return;
                this.Buf[0x11f] = value;
                WriteData();
                OnPropertyChanged("B1_11F");
            }
        }
        public byte B1_120
        {
            get { return this.Buf[0x120]; }
            set
            {
                if (value == B1_120) return;
                this.Buf[0x120] = value;
                WriteData();
                OnPropertyChanged("B1_120");
            }
        }
        public byte B1_121
        {
            get { return this.Buf[0x121]; }
            set
            {
                if (value == B1_121) return;
                this.Buf[0x121] = value;
                WriteData();
                OnPropertyChanged("B1_121");
            }
        }
        public byte B1_122
        {
            get { return this.Buf[0x122]; }
            set
            {
                if (value == B1_122) return;
                this.Buf[0x122] = value;
                WriteData();
                OnPropertyChanged("B1_122");
            }
        }
        public byte B1_123
        {
            get { return this.Buf[0x123]; }
            set
            {
                if (value == B1_123) return;
                this.Buf[0x123] = value;
                WriteData();
                OnPropertyChanged("B1_123");
            }
        }
        public byte B1_124
        {
            get { return this.Buf[0x124]; }
            set
            {
                if (value == B1_124) return;
                this.Buf[0x124] = value;
                WriteData();
                OnPropertyChanged("B1_124");
            }
        }
        public byte B1_125
        {
            get { return this.Buf[0x125]; }
            set
            {
                if (value == B1_125) return;
                this.Buf[0x125] = value;
                WriteData();
                OnPropertyChanged("B1_125");
            }
        }
        public byte B1_126
        {
            get { return this.Buf[0x126]; }
            set
            {
                if (value == B1_126) return;
                this.Buf[0x126] = value;
                WriteData();
                OnPropertyChanged("B1_126");
            }
        }
        /// <summary>
        /// Highest offset any property touches. If Buf is shorter than 0x128 bytes, this getter
        /// throws IndexOutOfRangeException, and the BitConverter getters above throw
        /// ArgumentException once their offset passes the end.
        /// </summary>
        public byte B1_127
        {
            get { return this.Buf[0x127]; }
            set
            {
                if (value == B1_127) return;
                this.Buf[0x127] = value;
                WriteData();
                OnPropertyChanged("B1_127");
            }
        }
        /// <summary>
        /// Not bound to a stored field. It is recomputed from Address each time and used as the
        /// second column of every export.
        /// </summary>
        public string AddressHex
        {
            // X8 pads to eight uppercase hex digits: 0x1A2B gives "00001A2B". A negative Address
            // shows its two's complement, so -1 gives "FFFFFFFF".
            get { return this.Address.ToString("X8"); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The record is read once here. Later changes made by the game are not picked up unless
        /// Buf is reassigned from outside.
        /// </summary>
        public Joukaku(int address, int id)
        {
            // ID and Address are assigned before SetData because the read takes its address from
            // this.Address.
            this.ID = id;
            this.Address = address;
            SetData();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 読み込み用
        /// </summary>
        private void SetData()
        {
            // Replaces Buf with JoukakuTable.Size bytes read at Address through Process.Handle, so
            // every getter decodes from this snapshot.
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, JoukakuTable.Size);
        }

        /// <summary>
        /// 上書き保存用
        /// </summary>
        public void WriteData()
        {
            // When Process.Open returns IntPtr.Zero, the method returns with no exception and no
            // result. The setters still raise their notifications, so neither they nor their
            // callers can tell the game was not updated.
            if (Process.Open() == IntPtr.Zero) return;
            // Writes the whole Buf starting at Address, so the byte count equals Buf.Length. The
            // bytes in the game become an exact copy of the local buffer, including fields that
            // were never edited.
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
        }
        #endregion

        #region イベント
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }
        /// <summary>
        /// Every setter raises this after WriteData, with the property's own name, so WPF refreshes
        /// only the bindings on that property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The literal names passed by the setters must match the property names exactly; a
        /// mismatch leaves the bound control showing its old value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// CSV出力用。//当然TSVでもおｋ
        /// </summary>
        public static string GetTitle()
        {
            // Builds the header row, whose column order must stay the same as ToString. The order
            // is ID, address, MAGIC, Name, Yomi and HelpText1 to HelpText3, then every numeric
            // field by ascending offset. Adding a column means adding it to both methods at the
            // same position.
            string text = string.Empty;
            char delimiter = '\t';
            text += "ID" + delimiter;
            // This heading labels the AddressHex column.
            text += "アドレス" + delimiter;
            text += "MAGIC" + delimiter;
            text += "Name" + delimiter;
            text += "Yomi" + delimiter;
            text += "HelpText1" + delimiter;
            text += "HelpText2" + delimiter;
            text += "HelpText3" + delimiter;
            // Numeric headings reuse the property names, so a header can be matched back to its
            // property.
            text += "B2_0C4" + delimiter;
            text += "Taikyuu" + delimiter;
            text += "B1_0C8" + delimiter;
            text += "B1_0C9" + delimiter;
            text += "B1_0CA" + delimiter;
            text += "B1_0CB" + delimiter;
            text += "B1_0CC" + delimiter;
            text += "B1_0CD" + delimiter;
            text += "B1_0CE" + delimiter;
            text += "B1_0CF" + delimiter;
            text += "B2_0D0" + delimiter;
            text += "B2_0D2" + delimiter;
            text += "B2_0D4" + delimiter;
            text += "B2_0D6" + delimiter;
            text += "B2_0D8" + delimiter;
            text += "B2_0DA" + delimiter;
            text += "B2_0DC" + delimiter;
            text += "B2_0DE" + delimiter;
            text += "B2_0E0" + delimiter;
            text += "B2_0E2" + delimiter;
            text += "B2_0E4" + delimiter;
            text += "B2_0E6" + delimiter;
            text += "B4_0E8" + delimiter;
            text += "B4_0EC" + delimiter;
            text += "B4_0F0" + delimiter;
            text += "B4_0F4" + delimiter;
            text += "B1_0F8" + delimiter;
            text += "B1_0F9" + delimiter;
            text += "B1_0FA" + delimiter;
            text += "B1_0FB" + delimiter;
            text += "B1_0FC" + delimiter;
            text += "B1_0FD" + delimiter;
            text += "B1_0FE" + delimiter;
            text += "B1_0FF" + delimiter;
            text += "B4_100" + delimiter;
            text += "B4_104" + delimiter;
            text += "B4_108" + delimiter;
            text += "B4_10C" + delimiter;
            text += "B1_110" + delimiter;
            text += "B1_111" + delimiter;
            text += "B1_112" + delimiter;
            text += "B1_113" + delimiter;
            text += "B1_114" + delimiter;
            text += "B1_115" + delimiter;
            text += "B1_116" + delimiter;
            text += "B1_117" + delimiter;
            text += "B1_118" + delimiter;
            text += "B1_119" + delimiter;
            text += "B1_11A" + delimiter;
            text += "B1_11B" + delimiter;
            text += "B1_11C" + delimiter;
            text += "B1_11D" + delimiter;
            text += "B1_11E" + delimiter;
            text += "B1_11F" + delimiter;
            text += "B1_120" + delimiter;
            text += "B1_121" + delimiter;
            text += "B1_122" + delimiter;
            text += "B1_123" + delimiter;
            text += "B1_124" + delimiter;
            text += "B1_125" + delimiter;
            text += "B1_126" + delimiter;
            text += "B1_127" + delimiter;
            // Every heading is followed by a tab, so the final one is cut to avoid an empty
            // trailing column: 70 headings carry 70 tabs, and 69 remain.
            text = text.Remove(text.Length - 1);
            return text;
        }
        public override string ToString()
        {
            // Produces one data row in the same 70-column order as GetTitle, so the two together
            // form a TSV table with one row per record.
            string text = string.Empty;
            string delimiter = "\t";

            text += this.ID.ToString() + delimiter;
            // The address goes out as eight hex digits rather than the decimal int.
            text += AddressHex + delimiter;

            text += Magic + delimiter;
            // Strings are inserted without quoting or escaping, so a row keeps its 70 columns only
            // while the decoded text contains no tab or line break.
            text += Name + delimiter;
            text += Yomi + delimiter;
            text += HelpText1 + delimiter;
            text += HelpText2 + delimiter;
            text += HelpText3 + delimiter;
            // A zero value becomes an empty cell, while a non-zero value prints in decimal with
            // its sign. Taikyuu 0 gives two adjacent tabs at that position, and -5 gives "-5".
            text += (B2_0C4 != 0 ? B2_0C4.ToString() : "") + delimiter;
            text += (Taikyuu != 0 ? Taikyuu.ToString() : "") + delimiter;
            // Byte fields print as unsigned decimal, so a byte 0x0A at 0xC8 appears as "10".
            text += (B1_0C8 != 0 ? B1_0C8.ToString() : "") + delimiter;
            text += (B1_0C9 != 0 ? B1_0C9.ToString() : "") + delimiter;
            text += (B1_0CA != 0 ? B1_0CA.ToString() : "") + delimiter;
            text += (B1_0CB != 0 ? B1_0CB.ToString() : "") + delimiter;
            text += (B1_0CC != 0 ? B1_0CC.ToString() : "") + delimiter;
            text += (B1_0CD != 0 ? B1_0CD.ToString() : "") + delimiter;
            text += (B1_0CE != 0 ? B1_0CE.ToString() : "") + delimiter;
            text += (B1_0CF != 0 ? B1_0CF.ToString() : "") + delimiter;
            text += (B2_0D0 != 0 ? B2_0D0.ToString() : "") + delimiter;
            text += (B2_0D2 != 0 ? B2_0D2.ToString() : "") + delimiter;
            text += (B2_0D4 != 0 ? B2_0D4.ToString() : "") + delimiter;
            text += (B2_0D6 != 0 ? B2_0D6.ToString() : "") + delimiter;
            text += (B2_0D8 != 0 ? B2_0D8.ToString() : "") + delimiter;
            text += (B2_0DA != 0 ? B2_0DA.ToString() : "") + delimiter;
            text += (B2_0DC != 0 ? B2_0DC.ToString() : "") + delimiter;
            text += (B2_0DE != 0 ? B2_0DE.ToString() : "") + delimiter;
            text += (B2_0E0 != 0 ? B2_0E0.ToString() : "") + delimiter;
            text += (B2_0E2 != 0 ? B2_0E2.ToString() : "") + delimiter;
            text += (B2_0E4 != 0 ? B2_0E4.ToString() : "") + delimiter;
            text += (B2_0E6 != 0 ? B2_0E6.ToString() : "") + delimiter;
            // The 32-bit fields print in full signed decimal, from -2147483648 to 2147483647.
            text += (B4_0E8 != 0 ? B4_0E8.ToString() : "") + delimiter;
            text += (B4_0EC != 0 ? B4_0EC.ToString() : "") + delimiter;
            text += (B4_0F0 != 0 ? B4_0F0.ToString() : "") + delimiter;
            text += (B4_0F4 != 0 ? B4_0F4.ToString() : "") + delimiter;
            text += (B1_0F8 != 0 ? B1_0F8.ToString() : "") + delimiter;
            text += (B1_0F9 != 0 ? B1_0F9.ToString() : "") + delimiter;
            text += (B1_0FA != 0 ? B1_0FA.ToString() : "") + delimiter;
            text += (B1_0FB != 0 ? B1_0FB.ToString() : "") + delimiter;
            text += (B1_0FC != 0 ? B1_0FC.ToString() : "") + delimiter;
            text += (B1_0FD != 0 ? B1_0FD.ToString() : "") + delimiter;
            text += (B1_0FE != 0 ? B1_0FE.ToString() : "") + delimiter;
            text += (B1_0FF != 0 ? B1_0FF.ToString() : "") + delimiter;
            text += (B4_100 != 0 ? B4_100.ToString() : "") + delimiter;
            text += (B4_104 != 0 ? B4_104.ToString() : "") + delimiter;
            text += (B4_108 != 0 ? B4_108.ToString() : "") + delimiter;
            text += (B4_10C != 0 ? B4_10C.ToString() : "") + delimiter;
            text += (B1_110 != 0 ? B1_110.ToString() : "") + delimiter;
            text += (B1_111 != 0 ? B1_111.ToString() : "") + delimiter;
            text += (B1_112 != 0 ? B1_112.ToString() : "") + delimiter;
            text += (B1_113 != 0 ? B1_113.ToString() : "") + delimiter;
            text += (B1_114 != 0 ? B1_114.ToString() : "") + delimiter;
            text += (B1_115 != 0 ? B1_115.ToString() : "") + delimiter;
            text += (B1_116 != 0 ? B1_116.ToString() : "") + delimiter;
            text += (B1_117 != 0 ? B1_117.ToString() : "") + delimiter;
            text += (B1_118 != 0 ? B1_118.ToString() : "") + delimiter;
            text += (B1_119 != 0 ? B1_119.ToString() : "") + delimiter;
            text += (B1_11A != 0 ? B1_11A.ToString() : "") + delimiter;
            text += (B1_11B != 0 ? B1_11B.ToString() : "") + delimiter;
            text += (B1_11C != 0 ? B1_11C.ToString() : "") + delimiter;
            text += (B1_11D != 0 ? B1_11D.ToString() : "") + delimiter;
            text += (B1_11E != 0 ? B1_11E.ToString() : "") + delimiter;
            text += (B1_11F != 0 ? B1_11F.ToString() : "") + delimiter;
            text += (B1_120 != 0 ? B1_120.ToString() : "") + delimiter;
            text += (B1_121 != 0 ? B1_121.ToString() : "") + delimiter;
            text += (B1_122 != 0 ? B1_122.ToString() : "") + delimiter;
            text += (B1_123 != 0 ? B1_123.ToString() : "") + delimiter;
            text += (B1_124 != 0 ? B1_124.ToString() : "") + delimiter;
            text += (B1_125 != 0 ? B1_125.ToString() : "") + delimiter;
            text += (B1_126 != 0 ? B1_126.ToString() : "") + delimiter;
            text += (B1_127 != 0 ? B1_127.ToString() : "") + delimiter;
            // Removes the tab left after the last field, exactly as GetTitle does, so header and
            // row have the same number of tabs.
            text = text.Remove(text.Length - 1);
            return text;
        }
        public string BufToString(int type)
        {
            // Dumps ID, address, then one column per byte of Buf in order. The column count is
            // Buf.Length + 2, independent of which bytes the properties cover, so HelpText4 and
            // any bytes past 0x127 are included.
            string text = string.Empty;
            string delimiter = "\t";

            text += this.ID.ToString() + delimiter;
            text += AddressHex + delimiter;
            // type 1 selects two-digit uppercase hex; any other value selects decimal. A byte 0x0A
            // becomes "0A" with type 1 and "10" otherwise.
            foreach (byte b in this.Buf)
                if (type == 1)
                    text += b.ToString("X2") + delimiter;
                else
                    text += b.ToString() + delimiter;
            // Trims the final tab. With an empty Buf, this removes the tab after the address
            // instead, leaving two columns.
            text = text.Remove(text.Length - 1);
            return text;
        }
        #endregion
    }
    #endregion
}
