/*
 * Exposes one fixed-size district record inside a Kyoten's byte buffer as bindable properties and
 * pushes every edit back into the running game. Each getter reads its field at an offset that
 * GetKyotenBufIndex derives from the record's position in the district array. Each setter skips
 * unchanged values, patches the buffer, calls WriteData to copy the whole Kyoten buffer into
 * process memory, and then raises PropertyChanged. Some setters cascade: facility and neighbour
 * edits rerun CheckHosei over every record of the Kyoten, while rank and base edits rerun
 * CheckMaxValue. The three maxima push their deltas to the Kyoten found through PtrKyoten1, and
 * GetTitle, ToString and BufToString turn records into tab-separated rows.
 */
using System;
using System.ComponentModel;

namespace N14PK
{
    public class Kukaku : INotifyPropertyChanged
    {
        #region 共通プロパティ
        /// <summary>
        /// Byte array taken from the owning Kyoten in the constructor. Every getter and setter
        /// reads or patches this record's slice of it through GetKyotenBufIndex, so the array spans
        /// the records of all districts of that Kyoten, not only this one.
        /// </summary>
        private byte[] Buf { get; set; }

        /// <summary>
        /// 文字列データ作成用プロパティ
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string Magic1
        {
            // Formats the four bytes at record offset 0x000 as eight upper-case hex digits with
            // leading zeros, so a raw 255 shows as 000000FF and -1 as FFFFFFFF. ToString exports
            // this text rather than the number.
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x000)).ToString("X8"); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int PtrKyoten1
        {
            // Raw 32-bit value at offset 0x004. KyotenName1, SeiryokuID, GundanID and the three
            // maximum setters use it as the key into Reference.KyotenTbl. A zero here makes
            // SeiryokuID and GundanID return -1 without any lookup.
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x004)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string Magic2
        {
            // Same eight-digit hex formatting as Magic1, applied to the four bytes at offset
            // 0x008.
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x008)).ToString("X8"); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int PtrKyoten2
        {
            // Second raw 32-bit value, read at 0x00C. Only the private KyotenName2 uses it, to
            // fill the fourth column of ToString.
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x00C)); }
        }
        #endregion

        #region バイナリベース01プロパティ
        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short KukakuID
        {
            // The record stores this number zero-based, so the getter adds one: a stored 0 reads
            // as 1 and a stored 4 as 5. The Rinsetsu setters compare against this one-based value
            // to refuse a flag that points at the district itself.
            get { return (short)(BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x010)) + 1); }
            set
            {
                if (value == KukakuID) { return; }
                // Subtracts one before storing, the inverse of the getter, so entering 5 writes 4
                // and entering 0 writes -1. The comparison above works on the one-based value, so
                // re-entering the number already shown writes nothing.
                BitConverter.GetBytes((short)(value - 1)).CopyTo(Buf, GetKyotenBufIndex(0x010));
                WriteData();
                this.OnPropertyChanged("KukakuID");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_012
        {
            // Read-only view of the 16-bit value at 0x012. Like the other getter-only B2
            // properties, it has no setter, so the property screen can display it but never change
            // it.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x012)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_014
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x014)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_016
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x016)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_018
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x018)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public sbyte ShisetsuID
        {
            // The byte at 0x01A is read as signed, so a raw 0xFF appears as -1. This ID is the key
            // that CheckHosei and CheckMaxValue use to look up the facility in
            // Reference.ShisetsuTbl.
            get { return (sbyte)Buf[GetKyotenBufIndex(0x01A)]; }
            set
            {
                // The steps run in a set order: the buffer is patched and written before
                // notifying. CheckHosei runs last because it reads the ShisetsuID of every record
                // in the Kyoten, this one included, to rebuild all correction ranks and then this
                // record's maxima.
                if (value == ShisetsuID) { return; }
                Buf[GetKyotenBufIndex(0x01A)] = (byte)value;
                WriteData();
                this.OnPropertyChanged("ShisetsuID");
                // ShisetsuName is derived from ShisetsuID, so it gets its own notification.
                // Without it, a bound name field would keep showing the previous facility.
                this.OnPropertyChanged("ShisetsuName");
                CheckHosei();
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public sbyte KensetsuchuuShisetsuID
        {
            get { return (sbyte)Buf[GetKyotenBufIndex(0x01B)]; }
            set
            {
                // Unlike ShisetsuID, changing this ID triggers no recalculation. CheckHosei and
                // CheckMaxValue only look at ShisetsuID, so this field never feeds the rank
                // corrections or maxima. The derived KensetsuchuuShisetsuName is notified
                // alongside it.
                if (value == KensetsuchuuShisetsuID) { return; }
                Buf[GetKyotenBufIndex(0x01B)] = (byte)value;
                WriteData();
                this.OnPropertyChanged("KensetsuchuuShisetsuID");
                this.OnPropertyChanged("KensetsuchuuShisetsuName");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public sbyte B1_01C
        {
            // B1_01C and B1_01D are adjacent single bytes. The first is exposed as sbyte and the
            // second as byte, so a raw 0xFF shows as -1 here and as 255 in B1_01D.
            get { return (sbyte)Buf[GetKyotenBufIndex(0x01C)]; }
            set
            {
                if (value == B1_01C) { return; }
                Buf[GetKyotenBufIndex(0x01C)] = (byte)value;
                WriteData();
                this.OnPropertyChanged("B1_01C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public byte B1_01D
        {
            get { return Buf[GetKyotenBufIndex(0x01D)]; }
            set
            {
                if (value == B1_01D) { return; }
                Buf[GetKyotenBufIndex(0x01D)] = value;
                WriteData();
                this.OnPropertyChanged("B1_01D");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public UInt16 PosX
        {
            // PosX and PosY are unsigned 16-bit values at 0x01E and 0x020. They range from 0 to
            // 65535 and never read negative, and ToString exports them under the two caption
            // headers.
            get { return BitConverter.ToUInt16(Buf, GetKyotenBufIndex(0x01E)); }
            set
            {
                if (value == PosX) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x01E));
                WriteData();
                this.OnPropertyChanged("PosX");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public UInt16 PosY
        {
            get { return BitConverter.ToUInt16(Buf, GetKyotenBufIndex(0x020)); }
            set
            {
                if (value == PosY) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x020));
                WriteData();
                this.OnPropertyChanged("PosY");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_022
        {
            // Read-only 16-bit value at 0x022, the last field before the run of 32-bit fields that
            // starts at 0x024.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x022)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_024
        {
            // Every 32-bit field from 0x024 up to 0x120 uses the same scheme. On a real change,
            // the four bytes of the new value are copied over the field, the whole Kyoten buffer
            // goes to the game, and the property's own name is notified. None of these fields
            // triggers a recalculation, and ToString exports none of them; only BufToString shows
            // their bytes.
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x024)); }
            set
            {
                // The equality check keeps a rebinding of the same value from writing to the game
                // process and raising a redundant PropertyChanged.
                if (value == B4_024) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x024));
                WriteData();
                this.OnPropertyChanged("B4_024");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_028
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x028)); }
            set
            {
                if (value == B4_028) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x028));
                WriteData();
                this.OnPropertyChanged("B4_028");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_02C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x02C)); }
            set
            {
                if (value == B4_02C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x02C));
                WriteData();
                this.OnPropertyChanged("B4_02C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_030
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x030)); }
            set
            {
                if (value == B4_030) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x030));
                WriteData();
                this.OnPropertyChanged("B4_030");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_034
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x034)); }
            set
            {
                if (value == B4_034) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x034));
                WriteData();
                this.OnPropertyChanged("B4_034");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_038
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x038)); }
            set
            {
                if (value == B4_038) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x038));
                WriteData();
                this.OnPropertyChanged("B4_038");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_03C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x03C)); }
            set
            {
                if (value == B4_03C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x03C));
                WriteData();
                this.OnPropertyChanged("B4_03C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_040
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x040)); }
            set
            {
                if (value == B4_040) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x040));
                WriteData();
                this.OnPropertyChanged("B4_040");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_044
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x044)); }
            set
            {
                if (value == B4_044) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x044));
                WriteData();
                this.OnPropertyChanged("B4_044");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_048
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x048)); }
            set
            {
                if (value == B4_048) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x048));
                WriteData();
                this.OnPropertyChanged("B4_048");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_04C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x04C)); }
            set
            {
                if (value == B4_04C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x04C));
                WriteData();
                this.OnPropertyChanged("B4_04C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_050
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x050)); }
            set
            {
                if (value == B4_050) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x050));
                WriteData();
                this.OnPropertyChanged("B4_050");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_054
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x054)); }
            set
            {
                if (value == B4_054) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x054));
                WriteData();
                this.OnPropertyChanged("B4_054");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_058
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x058)); }
            set
            {
                if (value == B4_058) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x058));
                WriteData();
                this.OnPropertyChanged("B4_058");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_05C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x05C)); }
            set
            {
                if (value == B4_05C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x05C));
                WriteData();
                this.OnPropertyChanged("B4_05C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_060
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x060)); }
            set
            {
                if (value == B4_060) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x060));
                WriteData();
                this.OnPropertyChanged("B4_060");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_064
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x064)); }
            set
            {
                if (value == B4_064) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x064));
                WriteData();
                this.OnPropertyChanged("B4_064");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_068
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x068)); }
            set
            {
                if (value == B4_068) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x068));
                WriteData();
                this.OnPropertyChanged("B4_068");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_06C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x06C)); }
            set
            {
                if (value == B4_06C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x06C));
                WriteData();
                this.OnPropertyChanged("B4_06C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_070
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x070)); }
            set
            {
                if (value == B4_070) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x070));
                WriteData();
                this.OnPropertyChanged("B4_070");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_074
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x074)); }
            set
            {
                if (value == B4_074) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x074));
                WriteData();
                this.OnPropertyChanged("B4_074");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_078
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x078)); }
            set
            {
                if (value == B4_078) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x078));
                WriteData();
                this.OnPropertyChanged("B4_078");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_07C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x07C)); }
            set
            {
                if (value == B4_07C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x07C));
                WriteData();
                this.OnPropertyChanged("B4_07C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_080
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x080)); }
            set
            {
                if (value == B4_080) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x080));
                WriteData();
                this.OnPropertyChanged("B4_080");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_084
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x084)); }
            set
            {
                if (value == B4_084) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x084));
                WriteData();
                this.OnPropertyChanged("B4_084");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_088
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x088)); }
            set
            {
                if (value == B4_088) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x088));
                WriteData();
                this.OnPropertyChanged("B4_088");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_08C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x08C)); }
            set
            {
                if (value == B4_08C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x08C));
                WriteData();
                this.OnPropertyChanged("B4_08C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_090
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x090)); }
            set
            {
                if (value == B4_090) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x090));
                WriteData();
                this.OnPropertyChanged("B4_090");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_094
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x094)); }
            set
            {
                if (value == B4_094) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x094));
                WriteData();
                this.OnPropertyChanged("B4_094");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_098
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x098)); }
            set
            {
                if (value == B4_098) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x098));
                WriteData();
                this.OnPropertyChanged("B4_098");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_09C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x09C)); }
            set
            {
                if (value == B4_09C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x09C));
                WriteData();
                this.OnPropertyChanged("B4_09C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0A0
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0A0)); }
            set
            {
                if (value == B4_0A0) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0A0));
                WriteData();
                this.OnPropertyChanged("B4_0A0");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0A4
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0A4)); }
            set
            {
                if (value == B4_0A4) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0A4));
                WriteData();
                this.OnPropertyChanged("B4_0A4");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0A8
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0A8)); }
            set
            {
                if (value == B4_0A8) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0A8));
                WriteData();
                this.OnPropertyChanged("B4_0A8");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0AC
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0AC)); }
            set
            {
                if (value == B4_0AC) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0AC));
                WriteData();
                this.OnPropertyChanged("B4_0AC");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0B0
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0B0)); }
            set
            {
                if (value == B4_0B0) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0B0));
                WriteData();
                this.OnPropertyChanged("B4_0B0");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0B4
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0B4)); }
            set
            {
                if (value == B4_0B4) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0B4));
                WriteData();
                this.OnPropertyChanged("B4_0B4");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0B8
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0B8)); }
            set
            {
                if (value == B4_0B8) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0B8));
                WriteData();
                this.OnPropertyChanged("B4_0B8");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0BC
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0BC)); }
            set
            {
                if (value == B4_0BC) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0BC));
                WriteData();
                this.OnPropertyChanged("B4_0BC");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0C0
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0C0)); }
            set
            {
                if (value == B4_0C0) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0C0));
                WriteData();
                this.OnPropertyChanged("B4_0C0");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0C4
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0C4)); }
            set
            {
                if (value == B4_0C4) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0C4));
                WriteData();
                this.OnPropertyChanged("B4_0C4");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0C8
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0C8)); }
            set
            {
                if (value == B4_0C8) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0C8));
                WriteData();
                this.OnPropertyChanged("B4_0C8");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0CC
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0CC)); }
            set
            {
                if (value == B4_0CC) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0CC));
                WriteData();
                this.OnPropertyChanged("B4_0CC");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0D0
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0D0)); }
            set
            {
                if (value == B4_0D0) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0D0));
                WriteData();
                this.OnPropertyChanged("B4_0D0");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0D4
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0D4)); }
            set
            {
                if (value == B4_0D4) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0D4));
                WriteData();
                this.OnPropertyChanged("B4_0D4");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0D8
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0D8)); }
            set
            {
                if (value == B4_0D8) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0D8));
                WriteData();
                this.OnPropertyChanged("B4_0D8");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0DC
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0DC)); }
            set
            {
                if (value == B4_0DC) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0DC));
                WriteData();
                this.OnPropertyChanged("B4_0DC");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0E0
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0E0)); }
            set
            {
                if (value == B4_0E0) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0E0));
                WriteData();
                this.OnPropertyChanged("B4_0E0");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0E4
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0E4)); }
            set
            {
                if (value == B4_0E4) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0E4));
                WriteData();
                this.OnPropertyChanged("B4_0E4");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0E8
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0E8)); }
            set
            {
                if (value == B4_0E8) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0E8));
                WriteData();
                this.OnPropertyChanged("B4_0E8");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0EC
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0EC)); }
            set
            {
                if (value == B4_0EC) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0EC));
                WriteData();
                this.OnPropertyChanged("B4_0EC");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0F0
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0F0)); }
            set
            {
                if (value == B4_0F0) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0F0));
                WriteData();
                this.OnPropertyChanged("B4_0F0");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0F4
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0F4)); }
            set
            {
                if (value == B4_0F4) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0F4));
                WriteData();
                this.OnPropertyChanged("B4_0F4");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0F8
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0F8)); }
            set
            {
                if (value == B4_0F8) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0F8));
                WriteData();
                this.OnPropertyChanged("B4_0F8");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_0FC
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x0FC)); }
            set
            {
                if (value == B4_0FC) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x0FC));
                WriteData();
                this.OnPropertyChanged("B4_0FC");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_100
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x100)); }
            set
            {
                if (value == B4_100) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x100));
                WriteData();
                this.OnPropertyChanged("B4_100");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_104
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x104)); }
            set
            {
                if (value == B4_104) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x104));
                WriteData();
                this.OnPropertyChanged("B4_104");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_108
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x108)); }
            set
            {
                if (value == B4_108) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x108));
                WriteData();
                this.OnPropertyChanged("B4_108");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_10C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x10C)); }
            set
            {
                if (value == B4_10C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x10C));
                WriteData();
                this.OnPropertyChanged("B4_10C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_110
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x110)); }
            set
            {
                if (value == B4_110) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x110));
                WriteData();
                this.OnPropertyChanged("B4_110");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_114
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x114)); }
            set
            {
                if (value == B4_114) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x114));
                WriteData();
                this.OnPropertyChanged("B4_114");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_118
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x118)); }
            set
            {
                if (value == B4_118) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x118));
                WriteData();
                this.OnPropertyChanged("B4_118");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_11C
        {
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x11C)); }
            set
            {
                if (value == B4_11C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x11C));
                WriteData();
                this.OnPropertyChanged("B4_11C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int B4_120
        {
            // The last plain 32-bit field ends at 0x123. The three 16-bit maxima start right after
            // it at 0x124, so a field added here must stay clear of them.
            get { return BitConverter.ToInt32(Buf, GetKyotenBufIndex(0x120)); }
            set
            {
                if (value == B4_120) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x120));
                WriteData();
                this.OnPropertyChanged("B4_120");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short KokudakaMax
        {
            // 16-bit maximum at 0x124. Besides user edits, CheckMaxValue also writes it through
            // this setter, so recomputed values travel to the Kyoten in the same way.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x124)); }
            set
            {
                if (value == KokudakaMax) { return; }
                //キャピタル改修での数値変化を取得
                int plus = value - KokudakaMax;
                // The delta is taken before the buffer is overwritten, because the getter reads
                // the buffer. Raising the value from 120 to 150 gives plus = 30, and the
                // subtraction is done in int, so it cannot overflow for any pair of short values.
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x124));
                WriteData();
                this.OnPropertyChanged("KokudakaMax");
                //キャピタルに変化を反映
                Kyoten capital = Reference.KyotenTbl[this.PtrKyoten1];
                // Adds the same delta to the Kyoten that Reference.KyotenTbl returns for
                // PtrKyoten1, through that Kyoten's KokudakaMax property. With 150 replacing 120,
                // its KokudakaMax grows by 30. When the lookup gives null, only this record
                // changes.
                if (capital != null) { capital.KokudakaMax += (short)plus; }
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short SyougyouMax
        {
            // Same delta scheme as KokudakaMax, for the 16-bit value at 0x126 and the Kyoten's
            // SyougyouMax.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x126)); }
            set
            {
                if (value == SyougyouMax) { return; }
                //キャピタル改修での数値変化を取得
                int plus = value - SyougyouMax;
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x126));
                WriteData();
                this.OnPropertyChanged("SyougyouMax");
                //キャピタルに変化を反映
                Kyoten capital = Reference.KyotenTbl[this.PtrKyoten1];
                if (capital != null) { capital.SyougyouMax += (short)plus; }
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short HeisyaMax
        {
            // Same delta scheme again, for the 16-bit value at 0x128 and the Kyoten's HeisyaMax.
            // Like the other two, it is written by CheckMaxValue whenever that method runs.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x128)); }
            set
            {
                if (value == HeisyaMax) { return; }
                //キャピタル改修での数値変化を取得
                int plus = value - HeisyaMax;
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x128));
                WriteData();
                this.OnPropertyChanged("HeisyaMax");
                //キャピタルに変化を反映
                Kyoten capital = Reference.KyotenTbl[this.PtrKyoten1];
                if (capital != null) { capital.HeisyaMax += (short)plus; }
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_12A
        {
            // B2_12A, B2_12C and B2_12E are read-only 16-bit fields. They take no part in the
            // maximum calculation or the neighbour logic.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x12A)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_12C
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x12C)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_12E
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x12E)); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_130
        {
            // Unlike its read-only neighbours B2_12A to B2_12E, this 16-bit field can be edited.
            // It triggers nothing beyond the write and the notification.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x130)); }
            set
            {
                if (value == B2_130) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x130));
                WriteData();
                this.OnPropertyChanged("B2_130");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short KukakuBase
        {
            // KukakuBase at 0x132 is the multiplier in CheckMaxValue, so every change recomputes
            // this record's three maxima after the write. For example, raising it from 10 to 11
            // with a rank sum of 7 moves the active maximum from 240 to 264.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x132)); }
            set
            {
                if (value == KukakuBase) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x132));
                WriteData();
                this.OnPropertyChanged("KukakuBase");
                CheckMaxValue();
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu1
        {
            // Neighbour flags are single bits. Bits 0 to 7 of the byte at 0x134 stand for
            // districts 1 to 8, and bits 0 and 1 of 0x135 stand for districts 9 and 10, numbered
            // like the one-based KukakuID.
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x134), 0); }
            set
            {
                // Nothing happens when the flag already has the requested value. A district cannot
                // neighbour itself: when KukakuID is 1, the next check returns without writing but
                // still raises PropertyChanged, so a bound checkbox re-reads the stored bit and
                // shows it again.
                if (value.Equals(Rinsetsu1)) { return; }
                //自身が接続1の場合は無視
                if (1 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu1"); return; }
                // This district's bit is written and notified before the mirror update in
                // CheckRinsetsuKukaku. So when the other district's setter calls back, it finds
                // this flag already matching and stops.
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x134), 0, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu1");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 1);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu2
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x134), 1); }
            set
            {
                // Same pattern as Rinsetsu1, using bit 1 of 0x134. It is refused when this
                // district is district 2, and it is mirrored onto district 2's flag for this
                // district.
                if (value.Equals(Rinsetsu2)) { return; }
                //自身が接続2の場合は無視
                if (2 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu2"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x134), 1, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu2");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 2);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu3
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x134), 2); }
            set
            {
                if (value.Equals(Rinsetsu3)) { return; }
                //自身が接続3の場合は無視
                if (3 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu3"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x134), 2, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu3");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 3);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu4
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x134), 3); }
            set
            {
                if (value.Equals(Rinsetsu4)) { return; }
                //自身が接続4の場合は無視
                if (4 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu4"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x134), 3, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu4");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 4);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu5
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x134), 4); }
            set
            {
                if (value.Equals(Rinsetsu5)) { return; }
                //自身が接続5の場合は無視
                if (5 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu5"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x134), 4, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu5");              
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 5);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu6
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x134), 5); }
            set
            {
                if (value.Equals(Rinsetsu6)) { return; }
                //自身が接続6の場合は無視
                if (6 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu6"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x134), 5, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu6");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 6);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu7
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x134), 6); }
            set
            {
                if (value.Equals(Rinsetsu7)) { return; }
                //自身が接続7の場合は無視
                if (7 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu7"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x134), 6, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu7");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 7);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu8
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x134), 7); }
            set
            {
                if (value.Equals(Rinsetsu8)) { return; }
                //自身が接続8の場合は無視
                if (8 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu8"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x134), 7, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu8");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 8);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu9
        {
            // Flags 9 and 10 continue in the next byte, 0x135, at bits 0 and 1. The bit position
            // restarts at zero because the byte offset has moved on by one.
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x135), 0); }
            set
            {
                if (value.Equals(Rinsetsu9)) { return; }
                //自身が接続9の場合は無視
                if (9 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu9"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x135), 0, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu9");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 9);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Rinsetsu10
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x135), 1); }
            set
            {
                if (value.Equals(Rinsetsu10)) { return; }
                //自身が接続10の場合は無視
                if (10 == this.KukakuID) { this.OnPropertyChanged("Rinsetsu10"); return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x135), 1, 1);
                WriteData();
                this.OnPropertyChanged("Rinsetsu10");
                //補正値表示の変更
                this.CheckRinsetsuKukaku(value, 10);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Bt10_134
        {
            // Bt10_134 to Bt15_134 are the remaining bits 2 to 7 of byte 0x135. Their names count
            // bits from 0x134, so bit 2 of 0x135 is bit 10 of that 16-bit word. They are plain
            // flags with no mirroring or recalculation.
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x135), 2); }
            set
            {
                if (value.Equals(Bt10_134)) { return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x135), 2, 1);
                WriteData();
                this.OnPropertyChanged("Bt10_134");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Bt11_134
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x135), 3); }
            set
            {
                if (value.Equals(Bt11_134)) { return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x135), 3, 1);
                WriteData();
                this.OnPropertyChanged("Bt11_134");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Bt12_134
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x135), 4); }
            set
            {
                if (value.Equals(Bt12_134)) { return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x135), 4, 1);
                WriteData();
                this.OnPropertyChanged("Bt12_134");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Bt13_134
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x135), 5); }
            set
            {
                if (value.Equals(Bt13_134)) { return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x135), 5, 1);
                WriteData();
                this.OnPropertyChanged("Bt13_134");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Bt14_134
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x135), 6); }
            set
            {
                if (value.Equals(Bt14_134)) { return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x135), 6, 1);
                WriteData();
                this.OnPropertyChanged("Bt14_134");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Bt15_134
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x135), 7); }
            set
            {
                if (value.Equals(Bt15_134)) { return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x135), 7, 1);
                WriteData();
                this.OnPropertyChanged("Bt15_134");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool[] RinsetsuArray
        {
            // Builds a new ten-element array on each access by reading all ten flags, with index 0
            // standing for district 1. Writing into the returned array changes nothing in the
            // buffer, and a copy kept by a caller does not follow later edits.
            get { return new Boolean[] { Rinsetsu1, Rinsetsu2, Rinsetsu3, Rinsetsu4, Rinsetsu5, Rinsetsu6, Rinsetsu7, Rinsetsu8, Rinsetsu9, Rinsetsu10 }; }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_136
        {
            // B2_136, B2_13A and B2_13C are editable 16-bit fields with no side effects beyond the
            // write and notification.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x136)); }
            set
            {
                if (value == B2_136) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x136));
                WriteData();
                this.OnPropertyChanged("B2_136");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_138
        {
            // IsKensetsuKanou reads and writes this same field, so a value set here also decides
            // what that flag shows.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x138)); }
            set
            {
                if (value == B2_138) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x138));
                WriteData();
                this.OnPropertyChanged("B2_138");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_13A
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x13A)); }
            set
            {
                if (value == B2_13A) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x13A));
                WriteData();
                this.OnPropertyChanged("B2_13A");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_13C
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x13C)); }
            set
            {
                if (value == B2_13C) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x13C));
                WriteData();
                this.OnPropertyChanged("B2_13C");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public UInt16 PosX2
        {
            // Second coordinate pair at 0x13E and 0x140. It is unsigned like PosX and PosY and
            // exported under the X2 and Y2 headers.
            get { return BitConverter.ToUInt16(Buf, GetKyotenBufIndex(0x13E)); }
            set
            {
                if (value == PosX2) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x13E));
                WriteData();
                this.OnPropertyChanged("PosX2");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public UInt16 PosY2
        {
            get { return BitConverter.ToUInt16(Buf, GetKyotenBufIndex(0x140)); }
            set
            {
                if (value == PosY2) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x140));
                WriteData();
                this.OnPropertyChanged("PosY2");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_142
        {
            // B2_142 to B2_146 are three more editable 16-bit fields. They sit just before the
            // packed rank word at 0x148.
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x142)); }
            set
            {
                if (value == B2_142) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x142));
                WriteData();
                this.OnPropertyChanged("B2_142");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_144
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x144)); }
            set
            {
                if (value == B2_144) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x144));
                WriteData();
                this.OnPropertyChanged("B2_144");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public short B2_146
        {
            get { return BitConverter.ToInt16(Buf, GetKyotenBufIndex(0x146)); }
            set
            {
                if (value == B2_146) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, GetKyotenBufIndex(0x146));
                WriteData();
                this.OnPropertyChanged("B2_146");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public byte KokudakaRankBase
        {
            // The 32 bits at 0x148 are packed. Three five-bit base ranks sit at bit offsets 0, 5
            // and 10, and three five-bit correction ranks at 15, 20 and 25. Single flags follow at
            // bits 30 and 31. Each five-bit field holds 0 to 31, and this one is narrowed to byte
            // for binding.
            get { return (byte)Tool.MyBitConverter.ToInt32(Buf, GetKyotenBufIndex(0x148), 0, 5); }
            set
            {
                if (value.Equals(KokudakaRankBase)) { return; }
                Tool.MyBitConverter.IntoBytes(value, Buf, GetKyotenBufIndex(0x148), 0, 5);
                WriteData();
                this.OnPropertyChanged("KokudakaRankBase");
                // A base rank edit reruns CheckMaxValue, because the maximum depends on base plus
                // correction. Writing KokudakaRankBase 5 with KukakuBase 10 and correction 3 makes
                // the computed maximum 10 × 3 × 9 = 270 when that maximum is the active one.
                this.CheckMaxValue();
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public byte SyougyouRankBase
        {
            // Bits 5 to 9 of the same word. Like the other base ranks, an edit here reruns
            // CheckMaxValue.
            get { return (byte)Tool.MyBitConverter.ToInt32(Buf, GetKyotenBufIndex(0x148), 5, 5); }
            set
            {
                if (value.Equals(SyougyouRankBase)) { return; }
                Tool.MyBitConverter.IntoBytes(value, Buf, GetKyotenBufIndex(0x148), 5, 5);
                WriteData();
                this.OnPropertyChanged("SyougyouRankBase");
                this.CheckMaxValue();
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public byte HeisyaRankBase
        {
            // Bits 10 to 14 of the same word. This is the last base rank, and it feeds the
            // HeisyaMax branch of CheckMaxValue.
            get { return (byte)Tool.MyBitConverter.ToInt32(Buf, GetKyotenBufIndex(0x148), 10, 5); }
            set
            {
                if (value.Equals(HeisyaRankBase)) { return; }
                Tool.MyBitConverter.IntoBytes(value, Buf, GetKyotenBufIndex(0x148), 10, 5);
                WriteData();
                this.OnPropertyChanged("HeisyaRankBase");
                this.CheckMaxValue();
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public byte KokudakaRankHosei
        {
            // The correction ranks at bits 15 to 19, 20 to 24 and 25 to 29 are normally written by
            // CheckHosei for every record of the Kyoten. Setting one by hand does not rerun
            // CheckMaxValue. The next CheckHosei run overwrites it with the sum it computes from
            // the facilities.
            get { return (byte)Tool.MyBitConverter.ToInt32(Buf, GetKyotenBufIndex(0x148), 15, 5); }
            set
            {
                if (value.Equals(KokudakaRankHosei)) { return; }
                Tool.MyBitConverter.IntoBytes(value, Buf, GetKyotenBufIndex(0x148), 15, 5);
                WriteData();
                this.OnPropertyChanged("KokudakaRankHosei");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public byte SyougyouRankHosei
        {
            get { return (byte)Tool.MyBitConverter.ToInt32(Buf, GetKyotenBufIndex(0x148), 20, 5); }
            set
            {
                if (value.Equals(SyougyouRankHosei)) { return; }
                Tool.MyBitConverter.IntoBytes(value, Buf, GetKyotenBufIndex(0x148), 20, 5);
                WriteData();
                this.OnPropertyChanged("SyougyouRankHosei");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public byte HeisyaRankHosei
        {
            get { return (byte)Tool.MyBitConverter.ToInt32(Buf, GetKyotenBufIndex(0x148), 25, 5); }
            set
            {
                if (value.Equals(HeisyaRankHosei)) { return; }
                Tool.MyBitConverter.IntoBytes(value, Buf, GetKyotenBufIndex(0x148), 25, 5);
                WriteData();
                this.OnPropertyChanged("HeisyaRankHosei");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool Bt30_148
        {
            // Bits 30 and 31 of 0x148 are independent one-bit flags. ToString exports each as 1 or
            // an empty cell.
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x148), 30); }
            set
            {
                if (value.Equals(Bt30_148)) { return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x148), 30, 1);
                WriteData();
                this.OnPropertyChanged("Bt30_148");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool IsKakuchouzumi
        {
            get { return Tool.MyBitConverter.ToBool(Buf, GetKyotenBufIndex(0x148), 31); }
            set
            {
                if (value.Equals(IsKakuchouzumi)) { return; }
                Tool.MyBitConverter.IntoBytes((value ? 1 : 0), Buf, GetKyotenBufIndex(0x148), 31, 1);
                WriteData();
                this.OnPropertyChanged("IsKakuchouzumi");
            }
        }

        /// <summary>
        /// 接線の補正値表示の変更
        /// </summary>
        /// <param name="isChecked"></param>
        /// <param name="changedKukakuID"></param>
        private void CheckRinsetsuKukaku(bool isChecked, int changedKukakuID)
        {
            // changedKukakuID is one-based, matching the Rinsetsu number, so district n is element
            // n - 1 of the Kyoten's KukakuArray. That element is the district on the other side of
            // the flag just changed.
            Kukaku otherKukaku = this.Kyoten.KukakuArray[(changedKukakuID - 1)];

            // The switch picks the flag on the other district that points back here, chosen by
            // this record's zero-based KukakuIndex. If district 3 (index 2) sets Rinsetsu5,
            // district 5 gets its Rinsetsu3 set to the same value, which keeps adjacency
            // symmetric.
            switch (this.KukakuIndex)
            {
                case 0:
                    // The equality test skips the assignment when the reverse flag already
                    // matches. When it does assign, the other district's setter writes, notifies
                    // and calls back here with this district as the partner. That call finds the
                    // flags equal, assigns nothing and only reruns CheckHosei, so the exchange
                    // stops after one round.
                    if (!isChecked.Equals(otherKukaku.Rinsetsu1)) { otherKukaku.Rinsetsu1 = isChecked; }
                    break;
                case 1:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu2)) { otherKukaku.Rinsetsu2 = isChecked; }
                    break;
                case 2:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu3)) { otherKukaku.Rinsetsu3 = isChecked; }
                    break;
                case 3:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu4)) { otherKukaku.Rinsetsu4 = isChecked; }
                    break;
                case 4:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu5)) { otherKukaku.Rinsetsu5 = isChecked; }
                    break;
                case 5:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu6)) { otherKukaku.Rinsetsu6 = isChecked; }
                    break;
                case 6:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu7)) { otherKukaku.Rinsetsu7 = isChecked; }
                    break;
                case 7:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu8)) { otherKukaku.Rinsetsu8 = isChecked; }
                    break;
                case 8:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu9)) { otherKukaku.Rinsetsu9 = isChecked; }
                    break;
                case 9:
                    if (!isChecked.Equals(otherKukaku.Rinsetsu10)) { otherKukaku.Rinsetsu10 = isChecked; }
                    break;
                // Indexes outside 0 to 9 have no matching flag and fall through, so only the
                // recalculation below runs.
                default: break;
            }
            // The recalculation runs after the mirror flag is in place, so neighbour bonuses are
            // counted from both sides. When a mirror assignment happened, the other district's
            // setter has already run CheckHosei once before this call.
            CheckHosei();
        }

        /// <summary>
        /// 補正値確認
        /// </summary>
        private void CheckHosei()
        {
            //各区画の補正値確認
            for (int i = 0; i < this.Kyoten.KukakuArray.Length; i++)
            {
                // For every district of the Kyoten, the three correction ranks are rebuilt from
                // scratch. They start at zero, take the UpRank values of that district's own
                // facility, then add the Rinsetsu bonuses of each flagged neighbour's facility. A
                // ShisetsuID with no entry in Reference.ShisetsuTbl contributes nothing.
                byte rankUpNougyou = 0;
                byte rankUpSyougyou = 0;
                byte rankUpHeisya = 0;

                //自身の施設
                Shisetsu shisetsu = Reference.ShisetsuTbl.GetDataByID(this.Kyoten.KukakuArray[i].ShisetsuID);
                //施設データがあったら取得
                if (shisetsu != null)
                {
                    // Worked case: the district's own facility has UpRankNougyou 1, and the only
                    // flagged neighbour's facility has UpRankNougyouRinsetsu 2. KokudakaRankHosei
                    // then becomes 1 + 2 = 3.
                    rankUpNougyou = shisetsu.UpRankNougyou;
                    rankUpSyougyou = shisetsu.UpRankSyougyou;
                    rankUpHeisya = shisetsu.UpRankHeisya;
                }

                //お隣さんのぶん
                for (int j = 0; j < this.RinsetsuArray.Length; j++)
                {
                    // Slot j of a district's flags stands for element j of the same Kyoten's
                    // KukakuArray, so flag index 0 means district 1. The loop count comes from
                    // this record's RinsetsuArray, which always has ten entries.
                    if (this.Kyoten.KukakuArray[i].RinsetsuArray[j])
                    {
                        //お隣さんの施設
                        shisetsu = Reference.ShisetsuTbl.GetDataByID(this.Kyoten.KukakuArray[i].Kyoten.KukakuArray[j].ShisetsuID);
                        //施設データがあったら取得
                        if (shisetsu != null)
                        {
                            // The running sums are bytes, so these compound additions wrap past
                            // 255 rather than throwing. The five-bit Hosei fields they are written
                            // to hold only 0 to 31.
                            rankUpNougyou += shisetsu.UpRankNougyouRinsetsu;
                            rankUpSyougyou += shisetsu.UpRankSyougyouRinsetsu;
                            rankUpHeisya += shisetsu.UpRankHeisyaRinsetsu;
                        }
                    }
                }

                //変数書き込み
                this.Kyoten.KukakuArray[i].KokudakaRankHosei = rankUpNougyou;
                // Each assignment goes through the setter. An unchanged value writes nothing,
                // while a changed one writes the whole Kyoten buffer to the game and notifies that
                // district's bindings.
                this.Kyoten.KukakuArray[i].SyougyouRankHosei = rankUpSyougyou;
                this.Kyoten.KukakuArray[i].HeisyaRankHosei = rankUpHeisya;
                this.Kyoten.KukakuArray[i].CheckMaxValue();
            }
        }

        /// <summary>
        /// Recomputes only this record's three maxima. At most one of them gets a non-zero value,
        /// chosen by facility type, and the other two are set to zero. The formula is KukakuBase ×
        /// 3 × (base rank + correction rank + 1), with the last factor capped at 19.
        /// </summary>
        private void CheckMaxValue()
        {
            int nougyou = 0;
            int syougyou = 0;
            int heisya = 0;
            // GetKukakuTypeByID maps this record's ShisetsuID to a type. The values 0, 1 and 2
            // select whether KokudakaMax, SyougyouMax or HeisyaMax is computed, and any other
            // result goes to the default branch.
            int type = Reference.ShisetsuTbl.GetKukakuTypeByID(this.ShisetsuID);

            switch (type)
            {
                case 0:
                    // Worked case: KukakuBase 10, KokudakaRankBase 4 and KokudakaRankHosei 3 give
                    // 10 × 3 × 8 = 240. When base plus correction exceeds 18 the factor stays at
                    // 19, so a sum of 25 still gives 10 × 3 × 19 = 570.
                    nougyou = KukakuBase * 3
                        * ((KokudakaRankBase + KokudakaRankHosei <= 18)
                        ? KokudakaRankBase + KokudakaRankHosei + 1 : 19);
                    break;
                case 1:
                    syougyou = KukakuBase * 3
                        * ((SyougyouRankBase + SyougyouRankHosei <= 18)
                        ? SyougyouRankBase + SyougyouRankHosei + 1 : 19);
                    break;
                case 2:
                    heisya = KukakuBase * 3
                        * ((HeisyaRankBase + HeisyaRankHosei <= 18)
                        ? HeisyaRankBase + HeisyaRankHosei + 1 : 19);
                    break;
                default:
                    // Without a known type, the first maximum that is currently non-zero is
                    // recomputed, checked in the order KokudakaMax, SyougyouMax, HeisyaMax, and
                    // the other two become zero. When all three are zero, nothing is computed and
                    // all stay zero.
                    if (KokudakaMax != 0)
                    {
                    nougyou = KukakuBase * 3
                        * ((KokudakaRankBase + KokudakaRankHosei <= 18)
                        ? KokudakaRankBase + KokudakaRankHosei + 1 : 19);
                    }
                    else if (SyougyouMax != 0)
                    {
                    syougyou = KukakuBase * 3
                        * ((SyougyouRankBase + SyougyouRankHosei <= 18)
                        ? SyougyouRankBase + SyougyouRankHosei + 1 : 19);
                    }
                    else if(HeisyaMax != 0)
                    {
                    heisya = KukakuBase * 3
                        * ((HeisyaRankBase + HeisyaRankHosei <= 18)
                        ? HeisyaRankBase + HeisyaRankHosei + 1 : 19);
                    }
                    break;
            }

            // The results are assigned through the public setters, so each real change is written
            // to the game and its delta is added to the Kyoten behind PtrKyoten1. The int results
            // are narrowed to short here, which keeps only their low 16 bits.
            KokudakaMax = (short)nougyou;
            SyougyouMax = (short)syougyou;
            HeisyaMax = (short)heisya;
        }
        #endregion

        #region 追加プロパティ
        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string AddressHex
        {
            // Eight upper-case hex digits of Address, so 0x1234ABCD shows as 1234ABCD. BufToString
            // puts this text in its second column.
            get { return Address.ToString("X8"); }
        }

        /// <summary>
        /// 文字列データ作成用プロパティ
        /// </summary>
        public string ID2 { get; private set; }

        /// <summary>
        /// 文字列データ作成用プロパティ
        /// </summary>
        public int KukakuIndex { get; private set; }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public bool IsKensetsuKanou
        {
            get
            {
                // True only when B2_138 is exactly 100. Any other value, 99 or 101 included, reads
                // as false.
                if (100 == this.B2_138) { return true; }
                else { return false; }
            }
            set
            {
                // Setting true writes 100 and setting false writes 0, through the B2_138 setter.
                // If B2_138 holds another value such as 50, the flag already reads false, so
                // setting false returns here and the 50 stays.
                if (value.Equals(this.IsKensetsuKanou)) { return; }
                this.B2_138 = (sbyte)(value ? 100 : 0);
                // The B2_138 setter has already written the buffer and notified B2_138. This line
                // adds the notification for the flag itself.
                this.OnPropertyChanged("IsKensetsuKanou");
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string GundanName
        {
            get
            {
                // Returns an empty string when no Kyoten is attached. The other Kyoten-derived
                // properties below read through Kyoten directly.
                if (this.Kyoten == null) { return string.Empty; }
                return this.Kyoten.GundanName;
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public Kyoten Kyoten { get; set; }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int SeiryokuID
        {
            get
            {
                // A zero PtrKyoten1 yields -1 without a table lookup. Any other value is resolved
                // by Reference.KyotenTbl, keyed by that pointer value.
                if (this.PtrKyoten1 == 0) { return -1; }
                return Reference.KyotenTbl.GetSeiryokuIDByAddress(this.PtrKyoten1);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int GundanID
        {
            get
            {
                // Same rule as SeiryokuID: -1 for a zero pointer, otherwise the group ID looked up
                // by that address.
                if (this.PtrKyoten1 == 0) { return -1; }
                return Reference.KyotenTbl.GetGundanIDByAddress(this.PtrKyoten1);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int SyozokuGundanSortID
        {
            // Combines the two IDs into one sort key: SeiryokuID 5 and GundanID 12 give 5012. A
            // record with PtrKyoten1 zero gives -1 × 1000 + -1 = -1001. Ordering by Seiryoku first
            // holds only while GundanID stays between 0 and 999.
            get { return this.SeiryokuID * 1000 + this.GundanID; }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string KuniName
        {
            get { return this.Kyoten.KuniName; }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public int SortIndex
        {
            // The sort position comes from Reference.YousyoTbl, keyed by the owning Kyoten's
            // address rather than this record's own Address. All districts of one Kyoten therefore
            // share the same SortIndex.
            get { return Reference.YousyoTbl.GetSortIndexByKyotenAddress(this.Kyoten.Address); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string KyotenNameYomi
        {
            get { return this.Kyoten.Yomi; }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string KyotenName1
        {
            // Name resolved from PtrKyoten1. ToString exports it in a column whose header says
            // PtrKyoten, and BufToString puts it in its third column.
            get { return Reference.KyotenTbl.GetNameByAddress(this.PtrKyoten1); }
        }

        /// <summary>
        /// Counterpart for PtrKyoten2. It is private because only ToString uses it.
        /// </summary>
        private string KyotenName2
        {
            get { return Reference.KyotenTbl.GetNameByAddress(this.PtrKyoten2); }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string ShisetsuName
        {
            // Holds no storage of its own: the name is looked up from the current byte at 0x01A on
            // every read, so it always matches ShisetsuID.
            get { return Reference.ShisetsuTbl.GetNameByID(this.ShisetsuID); }
            set
            {
                if (value == ShisetsuName) { return; }
                // The name is turned back into an ID and narrowed to sbyte. Assigning through
                // ShisetsuID makes the write, both notifications and CheckHosei happen exactly as
                // for a direct ID edit.
                ShisetsuID = (sbyte)Reference.ShisetsuTbl.GetIDByName(value);
            }
        }

        /// <summary>
        /// プロパティ画面用プロパティ
        /// </summary>
        public string KensetsuchuuShisetsuName
        {
            get { return Reference.ShisetsuTbl.GetNameByID(this.KensetsuchuuShisetsuID); }
            set
            {
                if (value == KensetsuchuuShisetsuName) { return; }
                // Same round trip for the facility under construction. It ends in the
                // KensetsuchuuShisetsuID setter, which recalculates nothing.
                KensetsuchuuShisetsuID = (sbyte)Reference.ShisetsuTbl.GetIDByName(value);
            }
        }
        #endregion

        #region プライベートメソッド
        private int GetKyotenBufIndex(int index)
        {
            // Position of a field in Buf: the table start KukakuTable.Offset, plus Size bytes for
            // each earlier record, plus the field offset. With index 2, field 0x01A lands at
            // Offset + 2 × Size + 0x1A. KukakuIndex must be set before any property is read.
            return KukakuTable.Offset + KukakuTable.Size * this.KukakuIndex + index;
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// メインデータ用コンストラクタ
        /// </summary>
        /// <param name="kyoten"></param>
        /// <param name="kukakuIndex"></param>
        public Kukaku(Kyoten kyoten, int kukakuIndex)
        {
            // Kyoten must be assigned first, because the next line takes Buf from it.
            this.Kyoten = kyoten;
            this.Buf = this.Kyoten.Buf;
            // The memory address follows the same layout as GetKyotenBufIndex: the Kyoten's base
            // address plus the table offset and record stride. Since WriteData places the Kyoten
            // buffer at Kyoten.Address, this points at the record's first byte in the game.
            this.Address = kyoten.Address + KukakuTable.Offset + KukakuTable.Size * kukakuIndex;
            this.KukakuIndex = kukakuIndex;
            // The numeric ID packs the Kyoten ID and the zero-based index in decimal: Kyoten 12,
            // index 3 gives 123. It stays distinct per record only while the index is below 10.
            this.ID = this.Kyoten.ID * 10 + kukakuIndex;
            // Text form with the Kyoten ID padded to three digits and the one-based index to two
            // digits: Kyoten 12, index 3 gives 012-04.
            this.ID2 = this.Kyoten.ID.ToString().PadLeft(3, '0') + "-" + (kukakuIndex + 1).ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// プロパティ画面用
        /// </summary>
        public void EditData()
        {
        }

        /// <summary>
        /// データをバッファからメモリに書き込む
        /// </summary>
        public void WriteData()
        {
            // When Process.Open returns IntPtr.Zero, nothing is written and the edit stays only in
            // the buffer, while the setters still notify. Otherwise the whole Kyoten buffer is
            // copied to Kyoten.Address, so a single field edit rewrites every district of that
            // Kyoten.
            if (Process.Open() == IntPtr.Zero) { return; }
            //1区画単位で分割して書き込む仕様だと、隣接情報の反映に不具合があったため、
            //反映漏れ防止のため拠点毎に書き込む仕様に変更 20160219 ver 0.2.9.0
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Kyoten.Address, this.Kyoten.Buf);
        }
        #endregion

        #region INotifyPropertyChangedインターフェース他
        /// <summary>
        /// Static overload with an empty body that raises nothing. Notifications come only from the
        /// instance method below.
        /// </summary>
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this record as sender, and does nothing when no handler is
        /// attached. Every setter calls it after WriteData, so a handler that reads the property
        /// sees the new buffer value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region パブリック静的メソッド
        public static string GetTitle()
        {
            // Header row for ToString. The 42 column names follow the same order as ToString's
            // fields, so a change to one list needs the matching change in the other. Columns two
            // and four say PtrKyoten, but ToString fills them with Kyoten names.
            string str = string.Empty;
            Char delimiter = '\t';

            str += "MAGIC1" + delimiter;
            str += "PtrKyoten" + delimiter;
            str += "MAGIC2" + delimiter;
            str += "PtrKyoten" + delimiter;
            str += "区画ID" + delimiter;
            str += "施設" + delimiter;
            str += "建設中施設" + delimiter;
            str += "01C" + delimiter;
            str += "01D" + delimiter;
            str += "キャプションX" + delimiter;
            str += "キャプションY" + delimiter;
            str += "石高MAX" + delimiter;
            str += "商業MAX" + delimiter;
            str += "兵舎MAX" + delimiter;
            str += "区画基本" + delimiter;
            str += "隣接1" + delimiter;
            str += "隣接2" + delimiter;
            str += "隣接3" + delimiter;
            str += "隣接4" + delimiter;
            str += "隣接5" + delimiter;
            str += "隣接6" + delimiter;
            str += "隣接7" + delimiter;
            str += "隣接8" + delimiter;
            str += "隣接9" + delimiter;
            str += "隣接10" + delimiter;
            str += "136" + delimiter;
            str += "138 100で建設可？" + delimiter;
            str += "13A" + delimiter;
            str += "13C" + delimiter;
            str += "X2" + delimiter;
            str += "Y2" + delimiter;
            str += "142" + delimiter;
            str += "144" + delimiter;
            str += "146" + delimiter;
            str += "石高基本" + delimiter;
            str += "商業基本" + delimiter;
            str += "兵舎基本" + delimiter;
            str += "石高補正" + delimiter;
            str += "商業補正" + delimiter;
            str += "兵舎補正" + delimiter;
            str += "b30_148" + delimiter;
            str += "b31_148" + delimiter;

            // Strips the tab after the last header. ToString keeps its trailing tab, so a data row
            // ends with one extra empty cell.
            str = str.Remove(str.Length - 1);

            return str;
        }

        public override string ToString()
        {
            // Builds one tab-separated row per record using display values rather than raw data:
            // names instead of pointers and facility IDs, and the one-based KukakuID. The 32-bit
            // fields from 0x024 to 0x120 are left out.
            string str = string.Empty;
            string delimiter = "\t";

            str += this.Magic1 + delimiter;
            str += this.KyotenName1 + delimiter;
            str += this.Magic2 + delimiter;
            str += this.KyotenName2 + delimiter;
            str += this.KukakuID.ToString() + delimiter;
            str += this.ShisetsuName + delimiter;
            str += this.KensetsuchuuShisetsuName + delimiter;
            str += this.B1_01C.ToString() + delimiter;
            str += this.B1_01D.ToString() + delimiter;
            str += this.PosX.ToString() + delimiter;
            str += this.PosY.ToString() + delimiter;
            str += this.KokudakaMax.ToString() + delimiter;
            str += this.SyougyouMax.ToString() + delimiter;
            str += this.HeisyaMax.ToString() + delimiter;
            str += this.KukakuBase.ToString() + delimiter;
            // Each neighbour flag becomes 1 when set and an empty cell otherwise. A row for a
            // district bordering districts 2 and 4 shows 1 only under 隣接2 and 隣接4.
            str += (this.Rinsetsu1 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu2 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu3 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu4 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu5 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu6 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu7 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu8 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu9 == true) ? "1" + delimiter : delimiter;
            str += (this.Rinsetsu10 == true) ? "1" + delimiter : delimiter;
            str += this.B2_136.ToString() + delimiter;
            str += this.B2_138.ToString() + delimiter;
            str += this.B2_13A.ToString() + delimiter;
            str += this.B2_13C.ToString() + delimiter;
            str += this.PosX2.ToString() + delimiter;
            str += this.PosY2.ToString() + delimiter;
            str += this.B2_142.ToString() + delimiter;
            str += this.B2_144.ToString() + delimiter;
            str += this.B2_146.ToString() + delimiter;
            str += this.KokudakaRankBase.ToString() + delimiter;
            str += this.SyougyouRankBase.ToString() + delimiter;
            str += this.HeisyaRankBase.ToString() + delimiter;
            str += this.KokudakaRankHosei.ToString() + delimiter;
            str += this.SyougyouRankHosei.ToString() + delimiter;
            str += this.HeisyaRankHosei.ToString() + delimiter;
            str += (this.Bt30_148 == true) ? "1" + delimiter : delimiter;
            str += (this.IsKakuchouzumi == true) ? "1" + delimiter : delimiter;

            return str;
        }

        /// <summary>
        /// デバッグ用　バイナリ出力
        /// </summary>
        /// <param name="type">出力形式
        /// 1：16進数
        /// その他：10進数</param>
        /// <returns></returns>
        public string BufToString(int type)
        {
            // Debug row: ID, hex address and Kyoten name, followed by every byte of this record's
            // slice of Buf in order, Size columns in all.
            string str = string.Empty;
            string delimiter = "\t";

            str += this.ID.ToString() + delimiter;
            str += this.AddressHex + delimiter;
            str += this.KyotenName1 + delimiter;

            // The loop bounds run from GetKyotenBufIndex(0) up to that value plus
            // KukakuTable.Size, covering exactly this record. A type of 1 prints each byte as two
            // hex digits and any other value as decimal, so byte 10 gives 0A or 10.
            for (int i = KukakuTable.Offset + KukakuTable.Size * KukakuIndex;
                i < KukakuTable.Offset + KukakuTable.Size * KukakuIndex + KukakuTable.Size;
                i++)
            {
                //バイナリ出力形式変更に対応
                if (type == 1) { str += Buf[i].ToString("X2") + delimiter; }
                else { str += Buf[i].ToString() + delimiter; }
            }

            // Removes the final tab. The three leading fields are always added, so the string is
            // never empty at this point.
            str = str.Remove(str.Length - 1);

            return str;
        }
        #endregion
    }
}
