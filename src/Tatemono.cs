/*
 * Tatemono holds one building record. It reads TatemonoTable.Size bytes at its address from the
 * game process into Buf when it is built, and its properties decode fixed offsets of that buffer.
 * Each setter changes Buf only when the value differs, writes the whole buffer back with WriteData
 * and raises PropertyChanged. Pointer fields are turned into names through the shared tables on
 * Reference (ShisetsuTbl, KuniTbl and KyotenTbl), with hex text or -1 when a table is not loaded.
 */
namespace N14PK
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    public class Tatemono : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int ID { get; private set; }

        public int Address { get; private set; }

        /// <summary>
        /// Buf is a snapshot of the record: every getter reads from it, not from the process, so
        /// values show the state at load or at this object's last set.
        /// </summary>
        private byte[] Buf { get; set; }

        /// <summary>
        /// The first 4 bytes as a little-endian int; Magic shows the same bytes as hyphenated hex,
        /// e.g. "01-02-03-04".
        /// </summary>
        public int MagicInt
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0);
            }
        }

        public string Magic
        {
            get
            {
                return BitConverter.ToString(this.Buf, 0, 4);
            }
        }

        /// <summary>
        /// Offset 4 holds the address of a Shisetsu record; ShisetsuName is derived from it, so its
        /// change is raised as well.
        /// </summary>
        public int PtrShisetsu
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 4);
            }
            set
            {
                // The compare-first pattern used by every setter means assigning the current value
                // does nothing: there is no process write and no event.
                if (value != this.PtrShisetsu)
                {
                    // BitConverter writes in machine byte order, the same order the getter reads,
                    // so a round trip keeps the value.
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 4);
                    this.WriteData();
                    this.OnPropertyChanged("PtrShisetsu");
                    this.OnPropertyChanged("ShisetsuName");
                }
            }
        }

        public int B4_08
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 8);
            }
            set
            {
                if (value != this.B4_08)
                {
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 8);
                    this.WriteData();
                    this.OnPropertyChanged("B4_08");
                }
            }
        }

        public int B4_0C
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 12);
            }
            set
            {
                if (value != this.B4_0C)
                {
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 12);
                    this.WriteData();
                    this.OnPropertyChanged("B4_0C");
                }
            }
        }

        /// <summary>
        /// CapPosX and CapPosY are unsigned 16-bit values at 0x10 and 0x12.
        /// </summary>
        public ushort CapPosX
        {
            get
            {
                return BitConverter.ToUInt16(this.Buf, 0x10);
            }
            set
            {
                if (value != this.CapPosX)
                {
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 0x10);
                    this.WriteData();
                    this.OnPropertyChanged("CapPosX");
                }
            }
        }

        public ushort CapPosY
        {
            get
            {
                return BitConverter.ToUInt16(this.Buf, 0x12);
            }
            set
            {
                if (value != this.CapPosY)
                {
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 0x12);
                    this.WriteData();
                    this.OnPropertyChanged("CapPosY");
                }
            }
        }

        /// <summary>
        /// Offset 20 is 0x14; B1_14 through B1_17 are the single bytes 0x14 to 0x17.
        /// </summary>
        public byte B1_14
        {
            get
            {
                return this.Buf[20];
            }
            set
            {
                if (value != this.B1_14)
                {
                    this.Buf[20] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_14");
                }
            }
        }

        public byte B1_15
        {
            get
            {
                return this.Buf[0x15];
            }
            set
            {
                if (value != this.B1_15)
                {
                    this.Buf[0x15] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_15");
                }
            }
        }

        public byte B1_16
        {
            get
            {
                return this.Buf[0x16];
            }
            set
            {
                if (value != this.B1_16)
                {
                    this.Buf[0x16] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_16");
                }
            }
        }

        public byte B1_17
        {
            get
            {
                return this.Buf[0x17];
            }
            set
            {
                if (value != this.B1_17)
                {
                    this.Buf[0x17] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_17");
                }
            }
        }

        /// <summary>
        /// Read-only: offset 0x18 can be shown as KuniName but is never written from here.
        /// </summary>
        public int PtrKuni
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x18);
            }
        }

        /// <summary>
        /// Signed 16-bit at 0x1C. After its own record is written, the setter also sets TaikyuuNow
        /// on the KyotenTbl entry found by this record's PtrKyoten, but only when KyotenTbl is
        /// loaded.
        /// </summary>
        public short TaikyuuNow
        {
            get
            {
                return BitConverter.ToInt16(this.Buf, 0x1c);
            }
            set
            {
                if (value != this.TaikyuuNow)
                {
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1c);
                    this.WriteData();
                    this.OnPropertyChanged("TaikyuuNow");
                    if (Reference.KyotenTbl != null)
                    {
                        Reference.KyotenTbl[this.PtrKyoten].TaikyuuNow = value;
                    }
                }
            }
        }

        public short B2_1E
        {
            get
            {
                return BitConverter.ToInt16(this.Buf, 30);
            }
            set
            {
                if (value != this.B2_1E)
                {
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 30);
                    this.WriteData();
                    this.OnPropertyChanged("B2_1E");
                }
            }
        }

        /// <summary>
        /// This byte is read as signed, so 0x80 shows as -128, and the setter casts it back to the
        /// same bit pattern.
        /// </summary>
        public sbyte B1_20
        {
            get
            {
                return (sbyte) this.Buf[0x20];
            }
            set
            {
                if (value != this.B1_20)
                {
                    this.Buf[0x20] = (byte) value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_20");
                }
            }
        }

        public byte B1_21
        {
            get
            {
                return this.Buf[0x21];
            }
            set
            {
                if (value != this.B1_21)
                {
                    this.Buf[0x21] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_21");
                }
            }
        }

        public byte B1_22
        {
            get
            {
                return this.Buf[0x22];
            }
            set
            {
                if (value != this.B1_22)
                {
                    this.Buf[0x22] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_22");
                }
            }
        }

        public byte B1_23
        {
            get
            {
                return this.Buf[0x23];
            }
            set
            {
                if (value != this.B1_23)
                {
                    this.Buf[0x23] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_23");
                }
            }
        }

        public byte B1_24
        {
            get
            {
                return this.Buf[0x24];
            }
            set
            {
                if (value != this.B1_24)
                {
                    this.Buf[0x24] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_24");
                }
            }
        }

        public byte B1_25
        {
            get
            {
                return this.Buf[0x25];
            }
            set
            {
                if (value != this.B1_25)
                {
                    this.Buf[0x25] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_25");
                }
            }
        }

        public byte B1_26
        {
            get
            {
                return this.Buf[0x26];
            }
            set
            {
                if (value != this.B1_26)
                {
                    this.Buf[0x26] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_26");
                }
            }
        }

        public byte B1_27
        {
            get
            {
                return this.Buf[0x27];
            }
            set
            {
                if (value != this.B1_27)
                {
                    this.Buf[0x27] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_27");
                }
            }
        }

        /// <summary>
        /// Offset 40 (0x28) holds the Kyoten address. Setting 0 is refused: Buf is left as it is,
        /// and only KyotenName is raised so that bound views read the old name again.
        /// </summary>
        public int PtrKyoten
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 40);
            }
            set
            {
                if (value != this.PtrKyoten)
                {
                    if (value == 0)
                    {
                        this.OnPropertyChanged("KyotenName");
                    }
                    else
                    {
                        BitConverter.GetBytes(value).CopyTo(this.Buf, 40);
                        this.WriteData();
                        this.OnPropertyChanged("PtrKyoten");
                        this.OnPropertyChanged("KyotenName");
                    }
                }
            }
        }

        public byte B1_2C
        {
            get
            {
                return this.Buf[0x2c];
            }
            set
            {
                if (value != this.B1_2C)
                {
                    this.Buf[0x2c] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_2C");
                }
            }
        }

        public byte B1_2D
        {
            get
            {
                return this.Buf[0x2d];
            }
            set
            {
                if (value != this.B1_2D)
                {
                    this.Buf[0x2d] = value;
                    this.WriteData();
                    this.OnPropertyChanged("B1_2D");
                }
            }
        }

        public short B2_2E
        {
            get
            {
                return BitConverter.ToInt16(this.Buf, 0x2e);
            }
            set
            {
                if (value != this.B2_2E)
                {
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2e);
                    this.WriteData();
                    this.OnPropertyChanged("B2_2E");
                }
            }
        }

        public string AddressHex
        {
            get
            {
                return this.Address.ToString("X8");
            }
        }

        /// <summary>
        /// The getter gives an empty string for address 0 and 8 hex digits for an unknown address,
        /// or hex when ShisetsuTbl is not loaded. The setter resolves the name through
        /// ShisetsuTbl.GetAddressByName, so a name that is not found stores 0.
        /// </summary>
        public string ShisetsuName
        {
            get
            {
                if (Reference.ShisetsuTbl != null)
                {
                    return Reference.ShisetsuTbl.GetNameByAddress(this.PtrShisetsu);
                }
                return this.PtrShisetsu.ToString("X8");
            }
            set
            {
                if (value != this.ShisetsuName)
                {
                    this.PtrShisetsu = Reference.ShisetsuTbl.GetAddressByName(value);
                    this.OnPropertyChanged("ShisetsuName");
                }
            }
        }

        public string KuniName
        {
            get
            {
                if (Reference.KuniTbl != null)
                {
                    return Reference.KuniTbl.GetNameByAddress(this.PtrKuni);
                }
                return this.PtrKuni.ToString("X9");
            }
        }

        /// <summary>
        /// An empty or null name is refused the same way as address 0: no write, only the event
        /// that makes views re-read. Any other name is resolved through KyotenTbl and passed to
        /// PtrKyoten, so if that lookup yields 0 the link stays unchanged.
        /// </summary>
        public string KyotenName
        {
            get
            {
                if (this.PtrKyoten == 0)
                {
                    return string.Empty;
                }
                return N14Tool.GetNameByAddress(this.PtrKyoten);
            }
            set
            {
                if (value != this.KyotenName)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        this.OnPropertyChanged("KyotenName");
                    }
                    else
                    {
                        if (Reference.KyotenTbl != null)
                        {
                            this.PtrKyoten = Reference.KyotenTbl.GetAddressByName(value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GundanName, GundanID and KyotenSeiryokuID all go through the Kyoten link; with no link
        /// or no KyotenTbl they give an empty string or -1.
        /// </summary>
        public string GundanName
        {
            get
            {
                if ((this.PtrKyoten == 0) || (Reference.KyotenTbl == null))
                {
                    return string.Empty;
                }
                return Reference.KyotenTbl[this.PtrKyoten].GundanName;
            }
        }

        public int GundanID
        {
            get
            {
                if ((this.PtrKyoten == 0) || (Reference.KyotenTbl == null))
                {
                    return -1;
                }
                return Reference.KyotenTbl.GetGundanIDByAddress(this.PtrKyoten);
            }
        }

        public int KyotenSeiryokuID
        {
            get
            {
                if (Reference.KyotenTbl != null)
                {
                    if (this.PtrKyoten == 0)
                    {
                        return -1;
                    }
                    return Reference.KyotenTbl.GetSeiryokuIDByAddress(this.PtrKyoten);
                }
                return -1;
            }
        }

        /// <summary>
        /// The record is read from the process immediately, so Reference.IndexAddressTbl and the
        /// process handle must be ready before any Tatemono is created.
        /// </summary>
        public Tatemono(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            this.SetData();
        }

        /// <summary>
        /// The length comes from the static TatemonoTable.Size, which reads IndexAddressTbl[0] at
        /// the time of the call.
        /// </summary>
        private void SetData()
        {
            this.Buf = Tool.Debug.ReadProcessMemory(N14PK.Process.Handle, this.Address, TatemonoTable.Size);
        }

        /// <summary>
        /// The whole buffer is written back, not just the changed field. When Process.Open returns
        /// a zero handle nothing is written, and the edit stays only in Buf.
        /// </summary>
        public void WriteData()
        {
            if (N14PK.Process.Open() != IntPtr.Zero)
            {
                Tool.Debug.WriteProcessMemory(N14PK.Process.Handle, this.Address, this.Buf);
            }
        }

        /// <summary>
        /// This static handler is empty; TatemonoTable subscribes it to every record it loads.
        /// </summary>
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The handler is copied to a local first so it cannot become null between the check and
        /// the call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The columns must stay in the same order as the cells ToString writes; the trailing tab
        /// is removed at the end.
        /// </summary>
        public static string GetTitle()
        {
            string str = string.Empty;
            char ch = '\t';
            str = str + "ID" + ch;
            str = str + "アドレス" + ch;
            str = str + "MAGIC" + ch;
            str = str + "施設" + ch;
            str = str + "キャプションX" + ch;
            str = str + "キャプションY" + ch;
            str = str + "14" + ch;
            str = str + "15" + ch;
            str = str + "16" + ch;
            str = str + "17" + ch;
            str = str + "国" + ch;
            str = str + "耐久(現在)" + ch;
            str = str + "1E_B2" + ch;
            str = str + "20" + ch;
            str = str + "21" + ch;
            str = str + "22" + ch;
            str = str + "23" + ch;
            str = str + "24" + ch;
            str = str + "25" + ch;
            str = str + "26" + ch;
            str = str + "27" + ch;
            str = str + "拠点" + ch;
            str = str + "2C" + ch;
            str = str + "2D" + ch;
            str = str + "2E_B2" + ch;
            return str.Remove(str.Length - 1);
        }

        /// <summary>
        /// Zero values are written as empty cells. Most byte fields are written as two hex digits,
        /// e.g. 10 gives "0A", while TaikyuuNow, B1_20, B1_21, B2_2E and the caption positions are
        /// written in decimal, e.g. B1_20 of -1 gives "-1". B2_1E is written as four hex digits of
        /// its 16-bit pattern, e.g. -2 gives "FFFE".
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            string tab = "\t";
            str = str + this.ID.ToString() + tab;
            str = str + this.AddressHex + tab;
            str = str + this.Magic + tab;
            str = str + this.ShisetsuName + tab;
            str = (str + ((this.CapPosX != 0) ? (this.CapPosX.ToString() + tab) : tab)) + ((this.CapPosY != 0) ? (this.CapPosY.ToString() + tab) : tab);
            str = str + (((this.B1_14 != 0) ? this.B1_14.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_15 != 0) ? this.B1_15.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_16 != 0) ? this.B1_16.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_17 != 0) ? this.B1_17.ToString("X2") : string.Empty) + tab);
            str = str + this.KuniName + tab;
            str = str + (((this.TaikyuuNow != 0) ? this.TaikyuuNow.ToString() : string.Empty) + tab);
            str = str + (((this.B2_1E != 0) ? this.B2_1E.ToString("X4") : string.Empty) + tab);
            str = str + (((this.B1_20 != 0) ? this.B1_20.ToString() : string.Empty) + tab);
            str = str + (((this.B1_21 != 0) ? this.B1_21.ToString() : string.Empty) + tab);
            str = str + (((this.B1_22 != 0) ? this.B1_22.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_23 != 0) ? this.B1_23.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_24 != 0) ? this.B1_24.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_25 != 0) ? this.B1_25.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_26 != 0) ? this.B1_26.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_27 != 0) ? this.B1_27.ToString("X2") : string.Empty) + tab);
            str = str + this.KyotenName + tab;
            str = str + (((this.B1_2C != 0) ? this.B1_2C.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B1_2D != 0) ? this.B1_2D.ToString("X2") : string.Empty) + tab);
            str = str + (((this.B2_2E != 0) ? this.B2_2E.ToString() : string.Empty) + tab);
            return str.Remove(str.Length - 1);
        }

        /// <summary>
        /// The row has the ID, the address as 8 hex digits, and then one cell per byte of Buf. Type
        /// 1 writes each byte as two hex digits and any other type writes it in decimal, e.g. 255
        /// gives "FF" or "255".
        /// </summary>
        public string BufToString(int type)
        {
            string str = string.Empty;
            char ch = '\t';
            str = str + this.ID.ToString() + ch;
            str = str + string.Format("{0:X8}", this.Address) + ch;
            foreach (byte num in this.Buf)
            {
                if (type == 1)
                {
                    str = str + string.Format("{0:X2}", num) + ch;
                    continue;
                }
                str = str + num.ToString() + ch;
            }
            return str.Remove(str.Length - 1);
        }
    }
}
