/*
 * Mirrors one faction record from the game's memory as a byte buffer read once at construction,
 * and exposes its fields by fixed offset into that buffer. Editable setters patch the buffer,
 * write the whole buffer back to the game process and then raise PropertyChanged, returning early
 * when the value is unchanged. Pointer fields become names through the tables in Reference, and
 * pointer-and-count pairs become PointerListType2 lists.
 *
 * The offsets that a name carries are taken from it: XxxList_NNNN has its list pointer at 0xNNNN
 * and its count at +4, and B4_NNNN is the Int32 at 0xNNNN. No file confirms the other offsets;
 * they are chosen to fit those: Name 0x04, Yomi 0x11, PtrKoyuuSeisaku 0x24, PtrTousyu 0x28,
 * ShinyouPlayer 0x2C, ShinyouChoutei 0x30, PtrChokkatsuGundan 0x34, PtrHaikaGundan 0x38, the lists
 * GundanList 0xD4, SeijinmaeList 0xE0, HimeList 0x104, DoumeiList 0x110, TeisenList 0x11C and
 * KahouList 0x128 (pointer, count, one Int32, as List_00EC and List_00F8 are spaced), KamonID
 * 0x144, HataID 0x148, KetsuzokuID 0x150, PtrJuuzokuSeiryoku 0x154, PtrKyoten 0x540, PtrBusyou
 * 0x544, Souzousei 0x10DC and Taido 0x10E0.
 */
using System;
using System.ComponentModel;
using static N14PK.N14Tool;

namespace N14PK
{
    // 勢力
    public class Seiryoku : INotifyPropertyChanged
    {
        /// <summary>
        /// Copy of SeiryokuTable.Size bytes taken from Address at construction.
        /// </summary>
        public byte[] Buf { get; set; }

        /// <summary>
        /// ID and Address are set once by the constructor and never change afterwards, so WriteData
        /// always writes to the same place SetData read from.
        /// </summary>
        public int ID { get; private set; }
        public int Address { get; private set; }

        // 勢力名
        public string Name
        {
            // The name uses 0x0D bytes from 0x04, so it ends at 0x11, where Yomi begins. The
            // getter and the setter use the same span.
            get { return Tool.Text.BytesToString(this.Buf, 0x04, 0x0D); }
            set
            {
                // Comparing with the decoded current name means that when a binding pushes back
                // the same text, nothing is written to the process and no event is raised.
                if (Name == value) return;
                // An empty or null name is refused and the buffer stays as it was. PropertyChanged
                // still fires, so a bound control reads the getter again and shows the old name
                // instead of the blank input.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Name");
                    return;
                }
                // Buf is patched before WriteData, and WriteData sends the whole buffer. Any other
                // bytes changed in Buf go to the game in the same write.
                Tool.Text.StringToBytes(value, 0x0D).CopyTo(this.Buf, 0x04);
                WriteData();
                OnPropertyChanged("Name");
            }
        }

        // 勢力名ふりがな
        public string Yomi
        {
            // Yomi uses 0x13 bytes from 0x11, ending at 0x11 + 0x13 = 0x24, where PtrKoyuuSeisaku
            // begins.
            get { return Tool.Text.BytesToString(this.Buf, 0x11, 0x13); }
            set
            {
                // As with Name, an unchanged value causes no write and no event.
                if (Yomi == value) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Yomi");
                    return;
                }
                Tool.Text.StringToBytes(value, 0x13).CopyTo(this.Buf, 0x11);
                WriteData();
                OnPropertyChanged("Yomi");
            }
        }

        // 固有政策ポインタ
        public int PtrKoyuuSeisaku { get { return BitConverter.ToInt32(this.Buf, 0x24); } }

        // 当主ポインタ
        public int PtrTousyu
        {
            // TousyuName, Tousyu and the three Tousyu ketsuzoku properties below all read this
            // pointer fresh on each access.
            get { return BitConverter.ToInt32(this.Buf, 0x28); }
            set
            {
                // The setter stores any Int32 without checking it. A pointer that BusyouTbl cannot
                // resolve later shows as hex digits in TousyuName and as -1 in the ketsuzoku
                // properties.
                if (value == PtrTousyu) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x28);
                WriteData();
                // TousyuName is raised as well because it is derived from this pointer. Without
                // that second event, a bound name would keep showing the old tousyu.
                OnPropertyChanged("PtrTousyu");
                OnPropertyChanged("TousyuName");
            }
        }

        // 信用(プレイヤー)
        public int ShinyouPlayer
        {
            // No range check is done, so any Int32 the caller gives is written as it is.
            get { return BitConverter.ToInt32(this.Buf, 0x2C); }
            set
            {
                if (value == ShinyouPlayer) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2C);
                WriteData();
                OnPropertyChanged("ShinyouPlayer");
            }
        }

        // 信用(朝廷)
        public int ShinyouChoutei
        {
            get { return BitConverter.ToInt32(this.Buf, 0x30); }
            set
            {
                if (value == ShinyouChoutei) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x30);
                WriteData();
                OnPropertyChanged("ShinyouChoutei");
            }
        }

        // 直轄軍団ポインタ
        public int PtrChokkatsuGundan { get { return BitConverter.ToInt32(this.Buf, 0x34); } }
        // 配下軍団ポインタ
        public int PtrHaikaGundan { get { return BitConverter.ToInt32(this.Buf, 0x38); } }

        // リストポインタと数
        public int PtrGundanList { get { return BitConverter.ToInt32(this.Buf, 0xD4); } }
        /// <summary>
        /// Each count sits four bytes after its pointer. The list properties further down return
        /// null when the count is zero.
        /// </summary>
        public int CntGundanList { get { return BitConverter.ToInt32(this.Buf, 0xD8); } }
        public int PtrSeijinmaeList { get { return BitConverter.ToInt32(this.Buf, 0xE0); } }
        /// <summary>
        /// This setter changes only the count, not the list it describes. It also raises
        /// StrSeijinmaeList because that text is built from SeijinmaeList, which depends on the
        /// count; setting 0 makes the text empty.
        /// </summary>
        public int CntSeijinmaeList
        {
            get { return BitConverter.ToInt32(this.Buf, 0xE4); }
            set
            {
                if (value == CntSeijinmaeList) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE4);
                WriteData();
                OnPropertyChanged("CntSeijinmaeList");
                OnPropertyChanged("StrSeijinmaeList");
            }
        }
        /// <summary>
        /// These pairs follow the same layout as the named lists, with each pointer 12 bytes after
        /// the previous one: 0xEC/0xF0, then 0xF8/0xFC.
        /// </summary>
        public int PtrList_00EC { get { return BitConverter.ToInt32(this.Buf, 0xEC); } }
        public int CntList_00EC { get { return BitConverter.ToInt32(this.Buf, 0xF0); } }
        public int PtrList_00F8 { get { return BitConverter.ToInt32(this.Buf, 0xF8); } }
        public int CntList_00F8 { get { return BitConverter.ToInt32(this.Buf, 0xFC); } }
        public int PtrHimeList { get { return BitConverter.ToInt32(this.Buf, 0x104); } }
        /// <summary>
        /// As with CntSeijinmaeList, only the count is written, and StrHimeList is raised because
        /// its text follows the count.
        /// </summary>
        public int CntHimeList
        {
            get { return BitConverter.ToInt32(this.Buf, 0x108); }
            set
            {
                if (value == CntHimeList) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x108);
                WriteData();
                OnPropertyChanged("CntHimeList");
                OnPropertyChanged("StrHimeList");
            }
        }
        public int PtrDoumeiList { get { return BitConverter.ToInt32(this.Buf, 0x110); } }
        public int CntDoumeiList { get { return BitConverter.ToInt32(this.Buf, 0x114); } }
        public int PtrTeisenList { get { return BitConverter.ToInt32(this.Buf, 0x11C); } }
        public int CntTeisenList { get { return BitConverter.ToInt32(this.Buf, 0x120); } }
        public int PtrKahouList { get { return BitConverter.ToInt32(this.Buf, 0x128); } }
        /// <summary>
        /// KahouList ignores this count, but StrKahouList checks it. Setting it to 0 therefore
        /// empties the text while KahouList is still built from PtrKahouList.
        /// </summary>
        public int CntKahouList
        {
            get { return BitConverter.ToInt32(this.Buf, 0x12C); }
            set
            {
                if (value == CntKahouList) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x12C);
                WriteData();
                OnPropertyChanged("CntKahouList");
                OnPropertyChanged("StrKahouList");
            }
        }

        /// <summary>
        /// This is a raw Int32 with no derived property, so an edit is written straight through and
        /// raises only its own name.
        /// </summary>
        public int B4_0140
        {
            get { return BitConverter.ToInt32(this.Buf, 0x140); }
            set
            {
                if (value == B4_0140) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x140);
                WriteData();
                OnPropertyChanged("B4_0140");
            }
        }

        // 家紋
        public int KamonID
        {
            get { return BitConverter.ToInt32(this.Buf, 0x144); }
            set
            {
                if (value == KamonID) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x144);
                WriteData();
                OnPropertyChanged("KamonID");
            }
        }

        // 旗
        public int HataID
        {
            get { return BitConverter.ToInt32(this.Buf, 0x148); }
            set
            {
                if (value == HataID) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x148);
                WriteData();
                OnPropertyChanged("HataID");
            }
        }

        public int B4_014C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x14C); }
            set
            {
                if (value == B4_014C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x14C);
                WriteData();
                OnPropertyChanged("B4_014C");
            }
        }

        // 血族ID(当主の血族)
        public short KetsuzokuID
        {
            // Because the field is an Int16, GetBytes gives two bytes. Only 0x150 and 0x151 are
            // overwritten; 0x152 and 0x153 keep their values.
            get { return BitConverter.ToInt16(this.Buf, 0x150); }
            set
            {
                if (value == KetsuzokuID) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x150);
                WriteData();
                OnPropertyChanged("KetsuzokuID");
            }
        }

        // 従属先勢力ポインタ
        public int PtrJuuzokuSeiryoku { get { return BitConverter.ToInt32(this.Buf, 0x154); } }

        /// <summary>
        /// These two pointer and count pairs lie 0x10 apart, at 0x520/0x524 and 0x530/0x534.
        /// </summary>
        public int PtrSeiryokuList_0520 { get { return BitConverter.ToInt32(this.Buf, 0x520); } }
        public int CntSeiryokuList_0520 { get { return BitConverter.ToInt32(this.Buf, 0x524); } }
        public int PtrList_0530 { get { return BitConverter.ToInt32(this.Buf, 0x530); } }
        public int CntList_0530 { get { return BitConverter.ToInt32(this.Buf, 0x534); } }

        // 本拠ポインタ
        public int PtrKyoten { get { return BitConverter.ToInt32(this.Buf, 0x540); } }
        // 武将ポインタ
        public int PtrBusyou { get { return BitConverter.ToInt32(this.Buf, 0x544); } }

        /// <summary>
        /// These three pairs lie 0x10 apart from 0x10AC, each count four bytes after its pointer.
        /// </summary>
        public int PtrSeiryokuList_10AC { get { return BitConverter.ToInt32(this.Buf, 0x10AC); } }
        public int CntSeiryokuList_10AC { get { return BitConverter.ToInt32(this.Buf, 0x10B0); } }
        public int PtrSeiryokuList_10BC { get { return BitConverter.ToInt32(this.Buf, 0x10BC); } }
        public int CntSeiryokuList_10BC { get { return BitConverter.ToInt32(this.Buf, 0x10C0); } }
        public int PtrList_10CC { get { return BitConverter.ToInt32(this.Buf, 0x10CC); } }
        public int CntList_10CC { get { return BitConverter.ToInt32(this.Buf, 0x10D0); } }

        // 創造性
        public int Souzousei
        {
            // Taido at 0x10E0 is the last field read, so Buf must hold at least 0x10E4 bytes. A
            // shorter buffer makes BitConverter throw on these two getters.
            get { return BitConverter.ToInt32(this.Buf, 0x10DC); }
            set
            {
                if (value == Souzousei) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x10DC);
                WriteData();
                OnPropertyChanged("Souzousei");
            }
        }

        // 態度
        public int Taido
        {
            get { return BitConverter.ToInt32(this.Buf, 0x10E0); }
            set
            {
                if (value == Taido) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x10E0);
                WriteData();
                OnPropertyChanged("Taido");
            }
        }

        // 補助プロパティ
        public string AddressHex { get { return this.Address.ToString("X8"); } }

        /// <summary>
        /// A zero pointer gives an empty string, and a loaded SeisakuTbl does the lookup. Otherwise
        /// the pointer is shown as eight hex digits; for example, 0x0012AB40 with no table gives
        /// "0012AB40".
        /// </summary>
        public string KoyuuSeisakuName
        {
            get
            {
                if (PtrKoyuuSeisaku == 0) return string.Empty;
                if (Reference.SeisakuTbl != null) return Reference.SeisakuTbl.GetNameByAddress(PtrKoyuuSeisaku);
                return PtrKoyuuSeisaku.ToString("X8");
            }
        }
        /// <summary>
        /// This follows the same zero, table, hex order as KoyuuSeisakuName, but resolves through
        /// BusyouTbl.
        /// </summary>
        public string TousyuName
        {
            get
            {
                if (PtrTousyu == 0) return string.Empty;
                if (Reference.BusyouTbl != null) return Reference.BusyouTbl.GetNameByAddress(PtrTousyu);
                return PtrTousyu.ToString("X8");
            }
        }
        /// <summary>
        /// The pointer is resolved through SeiryokuTbl, the table of records of this same type.
        /// </summary>
        public string JuuzokuSeiryokuName
        {
            get
            {
                if (PtrJuuzokuSeiryoku == 0) return string.Empty;
                if (Reference.SeiryokuTbl != null) return Reference.SeiryokuTbl.GetNameByAddress(PtrJuuzokuSeiryoku);
                return PtrJuuzokuSeiryoku.ToString("X8");
            }
        }
        public string KyotenName
        {
            get
            {
                if (PtrKyoten == 0) return string.Empty;
                if (Reference.KyotenTbl != null) return Reference.KyotenTbl.GetNameByAddress(PtrKyoten);
                return PtrKyoten.ToString("X8");
            }
        }
        public string BusyouName
        {
            get
            {
                if (PtrBusyou == 0) return string.Empty;
                if (Reference.BusyouTbl != null) return Reference.BusyouTbl.GetNameByAddress(PtrBusyou);
                return PtrBusyou.ToString("X8");
            }
        }

        /// <summary>
        /// KetsuzokuID of the tousyu, of the tousyu's PtrHaigusya and of the tousyu's PtrYoufu; -1
        /// when that officer is missing.
        /// </summary>
        public int TousyuKetsuzokuID { get { return GetKetsuzokuID(PtrTousyu); } }
        /// <summary>
        /// When Tousyu is null, 0 is passed, so the result is -1 rather than an exception.
        /// </summary>
        public int TousyuHaigusyaKetsuzokuID { get { return GetKetsuzokuID(Tousyu != null ? Tousyu.PtrHaigusya : 0); } }
        public int TousyuYoufuKetsuzokuID { get { return GetKetsuzokuID(Tousyu != null ? Tousyu.PtrYoufu : 0); } }
        /// <summary>
        /// The tousyu is looked up again on every access and never cached, so it always follows the
        /// current PtrTousyu.
        /// </summary>
        private Busyou Tousyu { get { return PtrTousyu != 0 && Reference.BusyouTbl != null ? Reference.BusyouTbl[PtrTousyu] : null; } }
        /// <summary>
        /// The Int16 KetsuzokuID is widened to int. The result is -1 for a zero pointer, for a
        /// missing BusyouTbl, or when the table returns null for that address.
        /// </summary>
        private static int GetKetsuzokuID(int ptrBusyou)
        {
            Busyou busyou = ptrBusyou != 0 && Reference.BusyouTbl != null ? Reference.BusyouTbl[ptrBusyou] : null;
            return busyou != null ? busyou.KetsuzokuID : -1;
        }

        /// <summary>
        /// A zero count gives null without reading memory, except KahouList, which is built from
        /// any valid pointer because Kahou relinks items through it.
        /// </summary>
        public PointerListType2 GundanList { get { return CntGundanList == 0 ? null : PointerListType2.Create(PtrGundanList); } }
        /// <summary>
        /// Each list is created anew on every read, so it reflects the game's memory at that moment
        /// rather than when the record was loaded.
        /// </summary>
        public PointerListType2 SeijinmaeList { get { return CntSeijinmaeList == 0 ? null : PointerListType2.Create(PtrSeijinmaeList); } }
        public PointerListType2 List_00EC { get { return CntList_00EC == 0 ? null : PointerListType2.Create(PtrList_00EC); } }
        public PointerListType2 List_00F8 { get { return CntList_00F8 == 0 ? null : PointerListType2.Create(PtrList_00F8); } }
        public PointerListType2 HimeList { get { return CntHimeList == 0 ? null : PointerListType2.Create(PtrHimeList); } }
        public PointerListType2 DoumeiList { get { return CntDoumeiList == 0 ? null : PointerListType2.Create(PtrDoumeiList); } }
        public PointerListType2 TeisenList { get { return CntTeisenList == 0 ? null : PointerListType2.Create(PtrTeisenList); } }
        /// <summary>
        /// KahouList is created even when the count is zero. StrKahouList does its own count check
        /// before listing names.
        /// </summary>
        public PointerListType2 KahouList { get { return PointerListType2.Create(PtrKahouList); } }
        public PointerListType2 SeiryokuList_0520 { get { return CntSeiryokuList_0520 == 0 ? null : PointerListType2.Create(PtrSeiryokuList_0520); } }
        public PointerListType2 List_0530 { get { return CntList_0530 == 0 ? null : PointerListType2.Create(PtrList_0530); } }
        public PointerListType2 SeiryokuList_10AC { get { return CntSeiryokuList_10AC == 0 ? null : PointerListType2.Create(PtrSeiryokuList_10AC); } }
        public PointerListType2 SeiryokuList_10BC { get { return CntSeiryokuList_10BC == 0 ? null : PointerListType2.Create(PtrSeiryokuList_10BC); } }
        public PointerListType2 List_10CC { get { return CntList_10CC == 0 ? null : PointerListType2.Create(PtrList_10CC); } }

        /// <summary>
        /// The index tells GetNameListString what kind of record the list points to; the unnamed
        /// lists pass UNKNOWN.
        /// </summary>
        public string StrGundanList { get { return GetNameList(GundanList, IndexAddressTable.Index.軍団); } }
        public string StrSeijinmaeList { get { return GetNameList(SeijinmaeList, IndexAddressTable.Index.武将); } }
        public string StrList_00EC { get { return GetNameList(List_00EC, IndexAddressTable.Index.UNKNOWN); } }
        public string StrList_00F8 { get { return GetNameList(List_00F8, IndexAddressTable.Index.UNKNOWN); } }
        public string StrHimeList { get { return GetNameList(HimeList, IndexAddressTable.Index.武将); } }
        public string StrDoumeiList { get { return GetNameList(DoumeiList, IndexAddressTable.Index.勢力); } }
        public string StrTeisenList { get { return GetNameList(TeisenList, IndexAddressTable.Index.勢力); } }
        /// <summary>
        /// Checking the count first keeps a zero-count list from producing names, even though
        /// KahouList itself exists.
        /// </summary>
        public string StrKahouList { get { return CntKahouList == 0 ? string.Empty : GetNameList(KahouList, IndexAddressTable.Index.家宝); } }
        public string StrSeiryokuList_0520 { get { return GetNameList(SeiryokuList_0520, IndexAddressTable.Index.勢力); } }
        public string StrList_0530 { get { return GetNameList(List_0530, IndexAddressTable.Index.UNKNOWN); } }
        public string StrSeiryokuList_10AC { get { return GetNameList(SeiryokuList_10AC, IndexAddressTable.Index.勢力); } }
        public string StrSeiryokuList_10BC { get { return GetNameList(SeiryokuList_10BC, IndexAddressTable.Index.勢力); } }
        public string StrList_10CC { get { return GetNameList(List_10CC, IndexAddressTable.Index.UNKNOWN); } }
        /// <summary>
        /// A null list, which comes from a zero count, gives an empty string.
        /// </summary>
        private static string GetNameList(PointerListType2 list, IndexAddressTable.Index dataType)
        {
            return list == null ? string.Empty : list.GetNameListString(dataType);
        }

        /// <summary>
        /// Construction reads memory at once, so Process.Handle must already point at the game when
        /// a Seiryoku is created.
        /// </summary>
        public Seiryoku(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            SetData();
        }

        /// <summary>
        /// Buf is filled only here, at construction. Later changes made by the game are not seen
        /// until a new Seiryoku is built.
        /// </summary>
        void SetData()
        {
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, SeiryokuTable.Size);
        }

        /// <summary>
        /// When Process.Open gives IntPtr.Zero, nothing is written. The buffer has already been
        /// patched, so the getters show the new value while the game keeps the old one.
        /// </summary>
        public void WriteData()
        {
            if (Process.Open() == IntPtr.Zero) return;
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
        }

        // 変更イベント
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The setters raise this event only after WriteData returns.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
