/*
 * Wraps one road record from the game's memory as a byte buffer read once at construction, with
 * each field exposed as a property decoded at a fixed offset. Setters patch the buffer, copy the
 * whole record back to its address through WriteData and then raise PropertyChanged for bound
 * views. Read-only properties follow the two Yousyo pointers into the Reference tables to derive
 * names, Kuni and Kyoten data, owners and a sort key, and they resolve these again on every read
 * rather than caching them. GetTitle, ToString and BufToString build the tab-separated rows that
 * KaidouTable exports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Tool;
using System.ComponentModel;

namespace N14PK
{
    /// <summary>
    /// Instances are built by KaidouTable, one per kept record; ID is the record's slot index in
    /// the game's pool, not its position in the table's array.
    /// </summary>
    public class Kaidou : INotifyPropertyChanged
    {
        #region プロパティ

        /// <summary>
        /// Raw copy of the record, KaidouTable.Size bytes long; every offset-based property reads
        /// from it, so the record size must be at least 0x20 bytes to cover B1_1F.
        /// </summary>
        byte[] Buf { get; set; }
        public Int32 ID { get; private set; }
        public Int32 Address { get; private set; }//アドレス
        public Int32 MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }
        /// <summary>
        /// Same four bytes as MagicInt, shown as hyphen-separated hex pairs, which is the form the
        /// text export prints.
        /// </summary>
        public String Magic { get { return BitConverter.ToString(Buf, 0 , 4); } }
        public Int32 PosX
        {
            get { return BitConverter.ToInt32(Buf, 4); }
            set
            {
                // Equal values return early, so assigning the current number again causes no
                // memory write and no change notice; every setter below follows the same pattern.
                if (value == PosX) return;
                // The value is patched into the local buffer first; WriteData then copies the
                // whole record, not just these four bytes, back to the game.
                BitConverter.GetBytes(value).CopyTo(Buf, 4);
                WriteData();
                OnPropertyChanged("PosX");
            }
        }
        public Int32 PosY 
        {
            get { return BitConverter.ToInt32(Buf, 8); }
            set
            {
                if (value == PosY) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 8);
                WriteData();
                OnPropertyChanged("PosY");
            }
        }
        public Int32 PtrYousyo1
        {
            get { return BitConverter.ToInt32(Buf, 12); }
            set
            {
                if (value == PtrYousyo1) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 12);
                WriteData();
                OnPropertyChanged("PtrYousyo1");
            }
        }
        public Int32 PtrYousyo2
        {
            get { return BitConverter.ToInt32(Buf, 16); }
            set {
                if (value == PtrYousyo2) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 16);
                WriteData();
                OnPropertyChanged("PtrYousyo2");
            }
        }
        public Int32 B4_14
        {
            get { return BitConverter.ToInt32(Buf, 20); }
            set
            {
                if (value == B4_14) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 20);
                WriteData();
                OnPropertyChanged("B4_14");
            }
        }
        public Int32 SeibiLevel
        {
            get { return BitConverter.ToInt32(Buf, 24); }
            set
            {
                if (value == SeibiLevel) return;
                BitConverter.GetBytes(value).CopyTo(Buf, 24);
                WriteData();
                OnPropertyChanged("SeibiLevel");
            }
        }
        /// <summary>
        /// Single-byte fields are read as signed, so stored bytes 0x80 to 0xFF show as negative
        /// values (0xFF reads as -1), and the setter stores them back bit for bit.
        /// </summary>
        public SByte B1_1C 
        {
            get { return (SByte)Buf[0x1C]; }
            set
            {
                if (value == B1_1C) return;
                Buf[0x1C] = (Byte)value;
                WriteData();
                OnPropertyChanged("B1_1C");
            }
        }
        public SByte ChikeiID 
        {
            get { return (SByte)Buf[0x1D]; }
            set
            {
                if (value == ChikeiID) return;
                Buf[0x1D] = (Byte)value;
                WriteData();
                OnPropertyChanged("ChikeiID");
                // ChikeiName is computed from this byte, so views showing the name need their own
                // notice to refresh.
                OnPropertyChanged("ChikeiName");//自分自身も
            }
        }
        public SByte B1_1E
        {
            get { return (SByte)Buf[0x1E]; }
            set
            {
                if (value == B1_1E) return;
                Buf[0x1E] = (Byte)value;
                WriteData();
                OnPropertyChanged("B1_1E");
            }
        }
        public SByte B1_1F
        {
            get { return (SByte)Buf[0x1F]; }
            set
            {
                if (value == B1_1F) return;
                Buf[0x1F] = (Byte)value;
                WriteData();
                OnPropertyChanged("B1_1F");
            }
        }

        public String AddressHex { get { return Address.ToString("X8"); } }
        public String ChikeiName
        {
            // The name is not stored in the record; it is looked up in ChikeiNameTbl by the
            // current ChikeiID on every read.
            get { return Reference.ChikeiNameTbl[ChikeiID]; }
            set
            {
                // A matching name writes nothing but still raises a notice, so a bound editor
                // shows the stored name again; otherwise the name is mapped back to an ID and the
                // ChikeiID setter performs the write and both notices.
                if (value == ChikeiName) { OnPropertyChanged("ChikeiName"); return; }
                // The ID from GetIDByName is narrowed to SByte, so only IDs from -128 to 127 pass
                // through the cast unchanged.
                ChikeiID = (SByte)Reference.ChikeiNameTbl.GetIDByName(value);
            }
        }

        /// <summary>
        /// Looked up in YousyoTbl by the stored pointer on each read, so it follows any edit to
        /// PtrYousyo1.
        /// </summary>
        public Yousyo Yousyo1 { get { return Reference.YousyoTbl[PtrYousyo1]; } }
        public String YousyoName1 { get { return Reference.YousyoTbl.GetNameByAddress(PtrYousyo1); } }
        public String YousyoNameYomi1 { get { return Reference.YousyoTbl.GetYomi(PtrYousyo1); } }
        public Int32 PtrKuni1
        {
            get
            {
                // A pointer with no matching Yousyo yields 0, which KuniName1 then turns into an
                // empty string.
                if (Reference.YousyoTbl[PtrYousyo1] == null) return 0;
                return Reference.YousyoTbl[PtrYousyo1].PtrKuni;
            }
        }
        public String KuniName1 
        { 
            get 
            {
                if (PtrKuni1 == 0) return String.Empty;
                return Reference.KuniTbl.GetNameByAddress(PtrKuni1); 
            } 
        }
        public Yousyo Yousyo2 { get { return Reference.YousyoTbl[PtrYousyo2]; } }
        public String YousyoName2 { get { return Reference.YousyoTbl.GetNameByAddress(PtrYousyo2); } }
        public String YousyoNameYomi2 { get { return Reference.YousyoTbl.GetYomi(PtrYousyo2); } }
        public Int32 PtrKuni2 
        { 
            get 
            { 
                if(Reference.YousyoTbl[PtrYousyo2] == null) return 0;
                return Reference.YousyoTbl[PtrYousyo2].PtrKuni; 
            } 
        }
        public String KuniName2 
        {
            get 
            {
                if (PtrKuni2 == 0) return String.Empty;
                return Reference.KuniTbl.GetNameByAddress(PtrKuni2);
            } 
        }

        /// <summary>
        /// Joins the two Yousyo names with a full-width tilde, e.g. names A and B give "A～B".
        /// </summary>
        public String KaidouName { get { return YousyoName1 + "～" + YousyoName2; } }
        public Int32 PtrKyoten1
        {
            get
            {
                // Only a Yousyo whose KyotenType is 3 gives a Kyoten pointer; any other type or a
                // missing Yousyo gives 0.
                if (Yousyo1 == null || Yousyo1.KyotenType != (int)Reference.SyozaiName.城) return 0;
                return Yousyo1.PtrKyoten; 
            }
        }
        public Int32 PtrKyoten2
        {
            get
            {
                if (Yousyo2 == null || Yousyo2.KyotenType != (int)Reference.SyozaiName.城) return 0;
                return Yousyo2.PtrKyoten;
            }
        }
        public String KyotenName1
        {
            get 
            {
                if (Yousyo1 == null) return String.Empty;
                return Yousyo1.KyotenName;
            }
        }
        public String KyotenName2
        {
            get
            {
                if (Yousyo2 == null) return String.Empty;
                return Yousyo2.KyotenName;
            }
        }
        public Int32 KyotenSeiryokuID1
        {
            get
            {
                // -1 means no owner can be given: either that end has no Kyoten pointer or the
                // Kyoten table has not been loaded yet.
                if (PtrKyoten1 == 0 || Reference.KyotenTbl == null) return -1;
                return Reference.KyotenTbl[PtrKyoten1].KyotenSeiryokuID;
            }
        }
        public Int32 KyotenSeiryokuID2
        {
            get
            {
                if (PtrKyoten2 == 0 || Reference.KyotenTbl == null) return -1;
                return Reference.KyotenTbl[PtrKyoten2].KyotenSeiryokuID;
            }
        }
        public String KyotenSeiryokuName1
        {
            get 
            {
                if (Yousyo1 == null) return String.Empty;
                return Yousyo1.KyotenSeiryokuName;
            }
        }
        public String KyotenSeiryokuName2
        {
            get
            {
                if (Yousyo2 == null) return String.Empty;
                return Yousyo2.KyotenSeiryokuName;
            }
        }
        public Int32 SortIndex
        {
            get 
            {
                // Each end contributes its Yousyo's SortIndex, or 0 when the pointer is 0, the
                // Yousyo table is not loaded or the pointer has no matching Yousyo.
                Yousyo yousyo1 = PtrYousyo1 != 0 && Reference.YousyoTbl != null ? Yousyo1 : null;
                Yousyo yousyo2 = PtrYousyo2 != 0 && Reference.YousyoTbl != null ? Yousyo2 : null;
                Int32 index1 = yousyo1 != null ? yousyo1.SortIndex : 0;
                Int32 index2 = yousyo2 != null ? yousyo2.SortIndex : 0;
                // The first index goes into the high 16 bits and the second into the low bits, so
                // sorting orders by the first end, then the second; e.g. indices 3 and 5 give
                // 3*65536+5 = 196613. The ordering holds only while index2 stays below 65536.
                return (index1 << 0x10) + index2; 
            }
        }
        #endregion

        #region コンストラクタ
        public Kaidou(Int32 address, Int32 id)
        {
            ID = id;
            Address = address;
            // Memory is read only here; later getters use Buf, so changes the game makes after
            // construction are not seen.
            SetData();
        }
        #endregion

        #region データのセット、書き込み
        /// <summary>
        /// メモリからデータを読み込み
        /// </summary>
        void SetData()
        {
            Buf = Debug.ReadProcessMemory(Process.Handle, Address, KaidouTable.Size);
        }

        /// <summary>
        /// メモリへデータを書き込む
        /// </summary>
        public void WriteData()
        {
            //プロセスを開く
            IntPtr handle = Process.Open();
            // If the process cannot be opened the write is skipped, but the calling setter has
            // already changed Buf and still raises its notice, so the object can then differ from
            // game memory.
            if (handle == IntPtr.Zero) return;
            //書き込み
            Debug.WriteProcessMemory(Process.Handle, Address, Buf);
        }
        #endregion

        #region INotifyPropertyChanged メンバ
        /// <summary>
        /// Static handler with an empty body; KaidouTable attaches it to every road it keeps, so a
        /// change notice leads to no further work here.
        /// </summary>
        public static void OnPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot lead to a null call.
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region ToString

        /// <summary>
        /// ファイルに書き込む際に、列のタイトルを設定するメソッド
        /// </summary>
        /// <returns></returns>
        public static String GetTitle()
        {
            // Headers must follow the order in which ToString writes its cells. MAGIC covers bytes
            // 0 to 3, so per-byte headers start at 04 and run to Size - 1; e.g. a 0x20-byte record
            // gives headers 04 through 1F. The trailing tab is then cut so no empty last column
            // appears.
            String str = String.Empty;
            Char b = '\t';
            str += "ID" + b;//ID
            str += "アドレス" + b;//アドレス
            str += "MAGIC" + b;//MAGIC
            //未使用部分
            for (Int32 i = 0x04; i < KaidouTable.Size; i++)
            {
                //文字列を結合
                str += i.ToString("X2") + b;
            }
            //末尾のタブを削除
            str = str.Remove(str.Length - 1);
            return str;
        }
        /// <summary>
        /// ファイルに書き込む際の文字列表記
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            String str = String.Empty;
            String b = "\t";
            str += ID.ToString() + b;
            str += (String.Format("{0:X8}", Address)) + b;
            str += Magic + b;
            //未使用部分
            for (Int32 i = 0x04; i < Buf.Length; i++)
            {
                // Zero bytes give empty cells rather than "00", so non-zero bytes stand out; the
                // loop runs to Buf.Length, which lines up with GetTitle only while the buffer
                // holds KaidouTable.Size bytes.
                str += Buf[i] != 0 ? Buf[i].ToString("X2") + b : b;
            }
            //末尾のタブを削除
            str = str.Remove(str.Length - 1);
            return str;
        }

        /// <summary>
        /// デバッグ用 Bufの値が何を指しているのか調べるためのもの
        /// type 0:10進数 1:16進数
        /// </summary>
        /// <returns></returns>
        public String BufToString(Int32 type)
        {
            String str = String.Empty;
            String b = "\t";
            str += ID.ToString() + b;
            str += String.Format("{0:X8}", Address) + b;
            // Unlike ToString, every byte from offset 0 is written, magic and zeros included; type
            // 1 gives two-digit hex and any other value decimal, e.g. byte 0x1C prints as 1C or
            // 28.
            foreach (Byte buf in Buf)
            {
                if (type == 1)
                    str += String.Format("{0:X2}", buf) + b;
                else
                    str += buf.ToString() + b;
            }
            str = str.Remove(str.Length - 1);
            return str;
        }
        #endregion
    }
}
