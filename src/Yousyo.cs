/*
 * Wraps one camp record, read from game memory as a byte buffer, and exposes its fields as
 * properties at fixed offsets. Each setter changes the buffer, writes the whole buffer back to the
 * same address in the game, and then raises PropertyChanged so bound views refresh. Read-only
 * properties resolve stored pointers into names through the other tables held in Reference,
 * falling back to hex or empty text when a table is absent. Owner and camp level are kept
 * consistent with each other. ToString, GetTitle and BufToString produce the tab-separated rows
 * used for text export.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace N14PK
{
    /// <summary>
    /// 陣データ
    /// </summary>
    public class Yousyo : INotifyPropertyChanged
    {
        /// <summary>
        /// バイト配列そのもの
        /// </summary>
        byte[] Buf { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// バイト配列のアドレス
        /// </summary>
        public int Address { get; private set; }

        /// <summary>
        /// マジックナンバー
        /// </summary>
        public int MagicInt
        {
            // Layout used below: magic at 0–3, name at 4–14, reading at 15–35, 4-byte fields from
            // 0x24 to 0x38, and single bytes from 0x3C to 0x3F, so Buf must be at least 0x40
            // bytes.
            get { return BitConverter.ToInt32(Buf, 0); }
        }

        /// <summary>
        /// 謎の数値
        /// </summary>
        public string Magic
        {
            get
            {
                // The same four bytes as MagicInt, shown as hyphen-separated hex pairs such as
                // 01-02-03-04.
                return BitConverter.ToString(Buf, 0, 4);
            }
        }

        /// <summary>
        /// 名前
        /// </summary>
        public string Name
        {
            get { return Tool.Text.BytesToString(Buf, 4, 11); }
            set
            {
                // An unchanged value causes no write and no notification.
                if (Name == value)
                {
                    return;
                }
                // An empty or null name is refused. The notification still fires so a bound editor
                // reloads the stored name.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Name");
                    return;
                }
                // Encoded with length 11 and placed at offset 4, the same span the getter decodes.
                byte[] bytes = Tool.Text.StringToBytes(value, 11);
                bytes.CopyTo(Buf, 4);

                this.WriteData();
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 読み
        /// </summary>
        public string Yomi
        {
            get { return Tool.Text.BytesToString(Buf, 15, 21); }
            set
            {
                if (Yomi == value)
                {
                    return;
                }
                // Same rules as Name, applied to the 21 bytes starting at offset 15.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Yomi");
                    return;
                }
                byte[] bytes = Tool.Text.StringToBytes(value, 21);
                bytes.CopyTo(Buf, 15);

                this.WriteData();
                this.OnPropertyChanged("Yomi");
            }
        }

        /// <summary>
        /// 国のアドレス
        /// </summary>
        public int PtrKuni
        {
            // Read-only here. PtrChihou and KuniName are both derived from it.
            get { return BitConverter.ToInt32(Buf, 0x24); }
        }

        /// <summary>
        /// 表示位置Ｘ
        /// </summary>
        public int PosX
        {
            get { return BitConverter.ToInt32(Buf, 0x28); }
            set
            {
                if (value == PosX)
                {
                    return;
                }
                // Every setter in this class keeps the same order: update Buf, write the whole
                // buffer to the game, then notify.
                BitConverter.GetBytes(value).CopyTo(Buf, 0x28);
                this.WriteData();
                OnPropertyChanged("PosX");
            }
        }

        /// <summary>
        /// 表示位置Ｙ
        /// </summary>
        public int PosY
        {
            get { return BitConverter.ToInt32(Buf, 0x2c); }
            set
            {
                if (value == PosY)
                {
                    return;
                }
                BitConverter.GetBytes(value).CopyTo(Buf, 0x2c);
                this.WriteData();
                OnPropertyChanged("PosY");
            }
        }

        /// <summary>
        /// 拠点のアドレス
        /// </summary>
        public int PtrKyoten
        {
            get { return BitConverter.ToInt32(Buf, 0x30); }
        }

        /// <summary>
        /// 拠点のタイプ（3：城、15：国人衆）
        /// </summary>
        public int KyotenType
        {
            get { return BitConverter.ToInt32(Buf, 0x34); }
            set
            {
                if (value == KyotenType)
                {
                    return;
                }
                BitConverter.GetBytes(value).CopyTo(Buf, 0x34);
                this.WriteData();
                OnPropertyChanged("KyotenType");
            }
        }

        /// <summary>
        /// 陣設営勢力
        /// </summary>
        public int PtrJinSetsueiSeiryoku
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x38);
            }
            set
            {
                if (PtrJinSetsueiSeiryoku == value)
                {
                    return;
                }

                // The new owner goes into Buf before JinLevel is touched. When the JinLevel setter
                // checks this field, it already sees the new value and does not call back here.
                BitConverter.GetBytes(value).CopyTo(Buf, 0x38);

                // Removing the owner clears the level, and giving an owner to a level-0 camp sets
                // level 2. For example, changing the owner from 0 to X while the level is 0 leaves
                // the level at 2.
                if (value == 0 && JinLevel != 0)
                {
                    JinLevel = 0;
                }
                else if (value != 0 && JinLevel == 0)
                {
                    JinLevel = 2;
                }

                // JinSetsueiSeiryokuName is also notified because it is derived from this field.
                WriteData();
                OnPropertyChanged("PtrJinSetsueiSeiryoku");
                OnPropertyChanged("JinSetsueiSeiryokuName");
            }

        }

        /// <summary>
        /// 城陣LV
        /// </summary>
        public sbyte JinLevel
        {
            // Stored as a signed byte at 0x3C, so a stored 0xFF reads back as -1.
            get { return (sbyte)Buf[0x3C]; }
            set
            {
                if (value == JinLevel)
                {
                    return;
                }

                // Written before the owner check for the same reason as in PtrJinSetsueiSeiryoku:
                // the nested setter sees the new level and leaves it alone.
                Buf[0x3C] = (byte)value;

                if (value == 0 && PtrJinSetsueiSeiryoku != 0)
                {
                    PtrJinSetsueiSeiryoku = 0;
                }
                else if (value != 0 && PtrJinSetsueiSeiryoku == 0)
                {
                    // A nonzero level with no owner takes PtrKyotenSeiryoku, or else the
                    // SeiryokuTbl entry for Reference.SelectedSeiryokuID (skipped when that ID is
                    // -1). If neither applies, the owner stays 0 while the level is nonzero.
                    // Example: changing the level from 0 to 3 with PtrKyotenSeiryoku X makes X the
                    // owner.
                    if (PtrKyotenSeiryoku != 0)
                    {
                        PtrJinSetsueiSeiryoku = PtrKyotenSeiryoku;
                    }
                    else if (-1 != Reference.SelectedSeiryokuID)
                    {
                        PtrJinSetsueiSeiryoku = Reference.SeiryokuTbl.GetAddressByID(Reference.SelectedSeiryokuID);
                    }
                }

                WriteData();
                OnPropertyChanged("JinLevel");
            }
        }

        /// <summary>
        /// 0x1B3D
        /// </summary>
        public byte B1_3D
        {
            // The bytes at 0x3D–0x3F are edited as raw values, and ToString prints them as
            // two-digit hex.
            get { return Buf[0x3D]; }
            set
            {
                if (value == B1_3D)
                {
                    return;
                }
                Buf[0x3D] = value;
                WriteData();
                OnPropertyChanged("B1_3D");
            }
        }

        /// <summary>
        /// 0x1B3E
        /// </summary>
        public byte B1_3E
        {
            get { return Buf[0x3E]; }
            set
            {
                if (value == B1_3E)
                {
                    return;
                }
                Buf[0x3E] = value;
                WriteData();
                OnPropertyChanged("B1_3E");
            }
        }

        /// <summary>
        /// 0x1B3F
        /// </summary>
        public byte B1_3F
        {
            get { return Buf[0x3F]; }
            set
            {
                if (value == B1_3F)
                {
                    return;
                }
                Buf[0x3F] = value;
                WriteData();
                OnPropertyChanged("B1_3F");
            }
        }

        /// <summary>
        /// アドレス（表示用）
        /// </summary>
        public string AddressHex
        {
            get { return Address.ToString("X8"); }
        }

        /// <summary>
        /// 選択されている国
        /// </summary>
        public string KuniName
        {
            get
            {
                // Without KuniTbl, the pointer itself is shown as eight hex digits.
                if (Reference.KuniTbl != null)
                {
                    return Reference.KuniTbl.GetNameByAddress(this.PtrKuni);
                }
                return this.PtrKuni.ToString("X8");
            }
        }

        /// <summary>
        /// 地方のアドレス
        /// </summary>
        public int PtrChihou
        {
            get
            {
                // Not stored in this buffer; it is read from the KuniTbl record at PtrKuni.
                // Returns 0 if KuniTbl is absent or no record matches.
                if (Reference.KuniTbl != null)
                {
                    Kuni kuni = Reference.KuniTbl[this.PtrKuni];
                    if (kuni != null)
                    {
                        return kuni.PtrChihou;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// 選択されている地方
        /// </summary>
        public string ChihouName
        {
            get
            {
                if (Reference.ChihouTbl != null)
                {
                    return Reference.ChihouTbl.GetNameByAddress(this.PtrChihou);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 拠点タイプ名
        /// </summary>
        public string KyotenTypeName
        {
            get
            {
                // Type 0 gives an empty cell. Other values print as the matching
                // Reference.SyozaiName member name, or as the plain number if the enum has no
                // member for it.
                if (this.KyotenType == (int)Reference.SyozaiName.無し)
                {
                    return string.Empty;
                }
                return ((Reference.SyozaiName)this.KyotenType).ToString();
            }
        }

        /// <summary>
        /// 拠点名
        /// </summary>
        public string KyotenName
        {
            get
            {
                // A null pointer gives an empty name.
                if (this.PtrKyoten == 0)
                {
                    return string.Empty;
                }

                string name = string.Empty;

                // The type decides which table resolves PtrKyoten: 城 uses KyotenTbl, 国人衆 uses
                // KokujinTbl, and any other type shows the raw address in hex. A missing table
                // gives an empty string.
                switch ((Reference.SyozaiName)this.KyotenType)
                {
                    case Reference.SyozaiName.城:
                        if (Reference.KyotenTbl != null)
                        {
                            name = Reference.KyotenTbl.GetNameByAddress(this.PtrKyoten);
                        }
                        break;
                    case Reference.SyozaiName.国人衆:
                        if (Reference.KokujinTbl != null)
                        {
                            name = Reference.KokujinTbl.GetNameByAddress(this.PtrKyoten);
                        }
                        break;
                    default:
                        name = this.PtrKyoten.ToString("X8");
                        break;
                }

                return name;
            }
        }

        /// <summary>
        /// 拠点勢力を取得
        /// </summary>
        public int PtrKyotenSeiryoku
        {
            get
            {
                // Only computed when PtrKyoten is set and KyotenType is 3. It follows the
                // KyotenTbl record at PtrKyoten to its PtrGundan, then takes that GundanTbl
                // record's PtrSeiryoku. Every other case, including a missing table or a zero
                // PtrGundan, gives 0.
                if (PtrKyoten != 0 && (int)Reference.SyozaiName.城 == this.KyotenType)
                {
                    if (Reference.KyotenTbl != null)
                    {
                        int ptrGundan = Reference.KyotenTbl[PtrKyoten].PtrGundan;
                        if (ptrGundan != 0 && Reference.GundanTbl != null)
                        {
                            return Reference.GundanTbl[ptrGundan].PtrSeiryoku;
                        }
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// 拠点勢力を取得
        /// </summary>
        public string KyotenSeiryokuName
        {
            get
            {
                if (Reference.SeiryokuTbl != null)
                {
                    return Reference.SeiryokuTbl.GetNameByAddress(this.PtrKyotenSeiryoku);
                }
                return this.PtrKyotenSeiryoku.ToString("X8");
            }
        }

        /// <summary>
        /// 陣設営勢力
        /// </summary>
        public string JinSetsueiSeiryokuName
        {
            get
            {
                if (Reference.SeiryokuTbl != null)
                {
                    return Reference.SeiryokuTbl.GetNameByAddress(this.PtrJinSetsueiSeiryoku);
                }
                return this.PtrJinSetsueiSeiryoku.ToString("X8");
            }
            set
            {
                // Choosing the name already shown only re-notifies, with no write.
                if (value.Equals(this.JinSetsueiSeiryokuName))
                {
                    OnPropertyChanged("JinSetsueiSeiryokuName");
                    return;
                }

                if (Reference.SeiryokuTbl != null)
                {
                    // The name becomes an address through SeiryokuTbl and is stored via
                    // PtrJinSetsueiSeiryoku, so the level rules there apply too. Without
                    // SeiryokuTbl nothing changes.
                    this.PtrJinSetsueiSeiryoku = Reference.SeiryokuTbl.GetAddressByName(value);
                }
            }
        }

        /// <summary>
        /// 並べ替え順
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Yousyo(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            // The buffer is read once here, and every property getter reads this copy rather than
            // live memory.
            SetData();
        }

        /// <summary>
        /// データを読み込む
        /// </summary>
        private void SetData()
        {
            // Reads YousyoTable.Size bytes, so the table's index entry must be set before any
            // Yousyo is built.
            Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, YousyoTable.Size);
        }

        /// <summary>
        /// データを書き込む
        /// </summary>
        public void WriteData()
        {
            // When Process.Open returns IntPtr.Zero, the write is skipped with no error. Buf keeps
            // the change but the game does not.
            if (Process.Open() == System.IntPtr.Zero)
            {
                return;
            }

            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, Buf);
            return;
        }

        /// <summary>
        /// Static handler with an empty body; YousyoTable attaches it to each kept record.
        /// </summary>
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// プロパティ更新
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ更新通知
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying to a local means the null check and the call use the same delegate, even if
            // a handler unsubscribes in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// テキスト出力用の見出しを返す
        /// </summary>
        public static string GetTitle()
        {
            // The column order must match ToString so headers line up with values.
            string str = string.Empty;
            char tab = '\t';
            str += "ID" + tab;
            str += "アドレス" + tab;
            str += "MAGIC" + tab;
            str += "名" + tab;
            str += "読み" + tab;
            str += "国" + tab;
            str += "PosX" + tab;
            str += "PosY" + tab;
            str += "拠点" + tab;
            str += "拠点タイプ" + tab;
            str += "陣設営勢力" + tab;
            str += "陣LV" + tab;
            str += "3D" + tab;
            str += "3E" + tab;
            str += "3F" + tab;
            str += "地方" + tab;
            str += "拠点勢力" + tab;
            // Drops the trailing tab left after the last column.
            str = str.Remove(str.Length - 1);
            return str;
        }

        /// <summary>
        /// テキスト出力用
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            string tab = "\t";

            str += this.ID + tab;
            str += this.AddressHex + tab;
            str += this.Magic + tab;
            str += this.Name + tab;
            str += this.Yomi + tab;
            str += this.KuniName + tab;
            str += this.PosX.ToString() + tab;
            str += this.PosY.ToString() + tab;
            str += this.KyotenName + tab;
            str += this.KyotenTypeName + tab;
            str += this.JinSetsueiSeiryokuName + tab;
            // Zero values give empty cells. The level prints in decimal and the three raw bytes in
            // two-digit hex.
            str += (this.JinLevel != 0 ? this.JinLevel + tab : tab);
            str += (this.B1_3D != 0 ? this.B1_3D.ToString("X2") + tab : tab);
            str += (this.B1_3E != 0 ? this.B1_3E.ToString("X2") + tab : tab);
            str += (this.B1_3F != 0 ? this.B1_3F.ToString("X2") + tab : tab);
            str += this.ChihouName + tab;
            str += this.KyotenSeiryokuName + tab;
            str = str.Remove(str.Length - 1);

            return str;
        }

        /// <summary>
        /// テキスト出力用
        /// </summary>
        public string BufToString(int type)
        {
            string str = string.Empty;
            char tab = '\t';

            str += this.ID.ToString() + tab;
            str += string.Format("{0:X8}", this.Address) + tab;
            // Type 1 prints each byte of Buf as two hex digits, any other type as decimal. The row
            // starts with the ID and the address in eight hex digits.
            foreach (byte b in this.Buf)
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
            str = str.Remove(str.Length - 1);

            return str;
        }
    }
}
