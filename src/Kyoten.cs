/*
 * Mirrors one stronghold record from the game's memory as a byte buffer, read once at
 * construction, and exposes each known offset as a typed property over that buffer. Setters patch
 * the buffer, send the whole record back to the game process through WriteData, and raise
 * PropertyChanged so bound views reread. Pointer fields become names, IDs and lists through the
 * shared Reference tables, so those tables must be loaded before the name, list and ownership
 * members are read. Changing the owning corps also moves this record between the corps' stronghold
 * lists and updates linked officers and units. GetTitle, ToString and BufToString build matching
 * tab-separated header and data rows.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;

namespace N14PK
{
    /// <summary>
    /// Each instance holds its own snapshot in Buf. Only SetData fills it, at construction, unless
    /// a caller assigns Buf directly. After that, getters show the value as read or as last set
    /// here, not the game's live value.
    /// </summary>
    public class Kyoten : INotifyPropertyChanged
    {
        #region フィールド
        #endregion

        #region プロパティ
        /// <summary>
        /// Raw record bytes, KyotenTable.Size long. Every offset property reads or writes this
        /// array, and WriteData sends the whole array back.
        /// </summary>
        public byte[] Buf { get; set; }

        /// <summary>
        /// Set by the constructor and never changed afterwards; it is the first column of every
        /// export row.
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// 仮想メモリ上のアドレス
        /// </summary>
        public int Address { get; private set; }

        /// <summary>
        /// マジック 57 00 96 00
        /// </summary>
        public int MagicInt
        {
            get
            {
                // The first four bytes as one int in host byte order; Magic shows the same bytes
                // as text.
                return BitConverter.ToInt32(Buf, 0x00);
            }
        }

        public string Magic
        {
            get
            {
                // BitConverter.ToString gives dash-separated uppercase hex pairs in memory order,
                // in the form XX-XX-XX-XX.
                return BitConverter.ToString(Buf, 0x00, 0x04);
            }
        }

        public int B4_0004
        {
            get
            {
                // Unnamed four-byte fields keep their offset in the name so they can be matched to
                // the column labels in GetTitle.
                return BitConverter.ToInt32(Buf, 0x04);
            }
            set
            {
                // The setters share one pattern. An unchanged value returns at once, so no write
                // and no event happen. Otherwise the value's bytes are copied into Buf at the
                // field's offset, the buffer is written back, and bindings are notified.
                if (value == this.B4_0004) return;
                // GetBytes of an int yields four bytes, so this overwrites offsets 0x04 to 0x07
                // and nothing else in Buf.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x04);
                // WriteData sends all of Buf, not just these four bytes. Every other field in the
                // game's copy is replaced by this object's snapshot at the same moment.
                WriteData();

                // WriteData returns nothing, so the event is raised even when the write was
                // skipped because no process handle could be opened.
                this.OnPropertyChanged("B4_0004");
            }
        }

        public int B4_0008
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x08);
            }
            set
            {
                if (value == this.B4_0008) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x08);
                // Same write-back as B4_0004, for the four bytes at 0x08.
                WriteData();

                this.OnPropertyChanged("B4_0008");
            }
        }

        public int B4_000C
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x0C);
            }
            set
            {
                if (value == this.B4_000C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x0C);
                // The whole record goes back to the game, including this field at 0x0C.
                WriteData();

                this.OnPropertyChanged("B4_000C");
            }
        }

        public int B4_0010
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x10);
            }
            set
            {
                if (value == this.B4_0010) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x10);
                // Writes 0x10 to 0x13, the last unnamed field before the corps pointer.
                WriteData();

                this.OnPropertyChanged("B4_0010");
            }
        }

        /// <summary>
        /// 所属軍団
        /// </summary>
        public int PtrGundan
        {
            get
            {
                // Address of the owning corps record, zero when there is none. GundanName,
                // SeiryokuAddress, the ID properties and IsChokkatsu all derive from it.
                return BitConverter.ToInt32(Buf, 0x14);
            }
            set
            {
                // An unchanged pointer exits before any list work or memory write takes place.
                if (value == PtrGundan) return;

                // Both corps records are looked up by address in the corps table; an address of
                // zero maps to null.
                Gundan oldGundan = PtrGundan != 0 ? Reference.GundanTbl[PtrGundan] : null;
                Gundan newGundan = value != 0 ? Reference.GundanTbl[value] : null;

                // This record's address goes to UpdatePointerList together with the old and new
                // corps' stronghold lists. The lists change before this record's own pointer does.
                N14Tool.UpdatePointerList(this.Address, oldGundan != null ? oldGundan.KyotenList_5C : null, newGundan != null ? newGundan.KyotenList_5C : null);
                // Each corps' count field is reset from its list's Count after the list update, so
                // the stored count matches the list length on both sides.
                if (oldGundan != null) oldGundan.CntKyotenList_5C = oldGundan.KyotenList_5C.Count;
                if (newGundan != null) newGundan.CntKyotenList_5C = newGundan.KyotenList_5C.Count;

                // Only the local buffer is patched here; WriteData is not called in this setter.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x14);
                // A zero handle returns here. By then the corps lists and Buf have already
                // changed, and no change event is raised.
                if (Process.Open() == IntPtr.Zero) return;
                // Only the four pointer bytes at Address+0x14 are written, not the whole buffer,
                // so the other fields in the game's copy keep their current values.
                Tool.Debug.WriteProcessMemory(Process.Handle, Address + 0x14, BitConverter.GetBytes(value));

                // Name is announced along with the pointer so views bound to it refresh too.
                this.OnPropertyChanged("PtrGundan");
                this.OnPropertyChanged("Name");

                //拠点所属が変わったら小動詞可能武将リストを更新する
                #region
                if (KoudouKanouBusyouList != null)
                {
                    // Every officer in KoudouKanouBusyouList has this stronghold's new corps name
                    // copied onto it. The list is null when its count is zero, and that case is
                    // skipped.
                    foreach (N14Tool.PointerDataType2 musyaData in KoudouKanouBusyouList.PointerDataList)
                    {
                        // Entries whose address is not found in the officer table come back null
                        // and are passed over.
                        Busyou musya = Reference.BusyouTbl[musyaData.PtrData];
                        if (musya != null)
                        {
                            musya.GundanName = this.GundanName;
                        }
                    }
                }
                #endregion

                //拠点所属が変わったら出陣部隊じゃないかチェック
                #region
                if (SyutsujinButaiList != null)
                {
                    // Every unit in the sortie list is moved to the stronghold's new corps
                    // pointer. This step reads PtrGundan back from the freshly patched Buf.
                    foreach (N14Tool.PointerDataType2 butaiData in SyutsujinButaiList.PointerDataList)
                    {
                        Butai butai = Reference.ButaiTbl[butaiData.PtrData];
                        if (butai != null)
                        {
                            butai.PtrGundan = this.PtrGundan;

                            // Walks each unit's formation list, looking the unit up again by the
                            // same address.
                            foreach (N14Tool.PointerDataType2 henseiData in Reference.ButaiTbl[butaiData.PtrData].HenseiList.PointerDataList)
                            {
                                Busyou busyou = Reference.BusyouTbl[henseiData.PtrData];
                                if (busyou != null)
                                {
                                    // Officers in an updated unit get NeedCheck cleared and take
                                    // the new corps name.
                                    busyou.NeedCheck = false;
                                    busyou.GundanName = this.GundanName;
                                }
                            }
                        }
                    }
                }
                #endregion

                // Last step. With the new pointer already in Buf, KyotenSeiryokuID resolves
                // through the new corps. Its force address and this stronghold's address go to
                // CheckSyozokuSeiryoku on the kokujin table.
                Reference.KokujinTbl.CheckSyozokuSeiryoku(this.Address, Reference.SeiryokuTbl.GetAddressByID(this.KyotenSeiryokuID));
            }
        }
        /// <summary>
        /// 兵数
        /// </summary>
        public int Heisuu
        {
            get
            {
                // Troop count, four bytes at 0x18.
                return BitConverter.ToInt32(Buf, 0x18);
            }
            set
            {
                // Same early-exit and write-back pattern as the other setters. An edit here also
                // rewrites every other field of the record in the game.
                if (value == Heisuu) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x18);
                WriteData();

                this.OnPropertyChanged("Heisuu");
            }
        }
        /// <summary>
        /// 包囲部隊ポインタ 拠点に向かってる敵機の包囲予定部隊
        /// </summary>
        public int PtrHouiButaiList
        {
            get
            {
                // No setter. The pointer and its count at 0x20 are only read, by HouiButaiList and
                // the export.
                return BitConverter.ToInt32(Buf, 0x1C);
            }
        }
        /// <summary>
        /// 包囲部隊数
        /// </summary>
        public int CntHouiButaiList
        {
            get
            {
                // Element count for the list at 0x1C. Zero makes HouiButaiList return null without
                // touching the pointer.
                return BitConverter.ToInt32(Buf, 0x20);
            }
        }
        /// <summary>
        /// B4_0024+0x04
        /// </summary>
        public int B4_0024
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x24);
            }
            set
            {
                // Editable four-byte field at 0x24; GetTitle and ToString export it as bytes 0x24
                // to 0x27.
                if (value == B4_0024) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x24);
                WriteData();

                this.OnPropertyChanged("B4_0024");
            }
        }
        /// <summary>
        /// B4_0028-1  トリップ、謎
        /// </summary>
        public int B4_0028
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x28);
            }
            set
            {
                // Offset 0x28, exported byte by byte together with 0x24 to 0x27.
                if (value == B4_0028) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x28);
                WriteData();

                this.OnPropertyChanged("B4_0028");
            }
        }
        /// <summary>
        /// B4_002C  入城可能部隊数？
        /// </summary>
        public int B4_002C
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x2C);
            }
            set
            {
                // Offset 0x2C. It has its own export column, printed as a decimal number and left
                // blank when zero.
                if (value == B4_002C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2C);
                WriteData();

                this.OnPropertyChanged("B4_002C");
            }
        }
        /// <summary>
        /// 入城可能部隊リスト
        /// </summary>
        public int PtrList_0030
        {
            get
            {
                // Pointer used by NyuujouKanouButaiList; its count follows at 0x34.
                return BitConverter.ToInt32(Buf, 0x30);
            }
        }
        /// <summary>
        /// 入城可能部隊数
        /// </summary>
        public int CntList_0030
        {
            get
            {
                // Zero here makes NyuujouKanouButaiList return null.
                return BitConverter.ToInt32(Buf, 0x34);
            }
        }
        /// <summary>
        /// B4_0038 部隊コマンド時に変化
        /// </summary>
        public int B4_0038
        {
            // Read-only four bytes; the export prints them as bytes 0x38 to 0x3B.
            get
            {
                return BitConverter.ToInt32(Buf, 0x38);
            }
        }
        /// <summary>
        /// 000Magic2 00 00 00 00
        /// </summary>
        public string Magic2
        {
            get
            {
                // Bytes 0x3C to 0x3F rendered as dash-separated hex, exported in the Magic2
                // column.
                return BitConverter.ToString(Buf, 0x3C, 0x04);
            }
        }
        public int Ptr_0040
        {
            get
            {
                // Exported as eight hex digits, or as an empty cell when zero.
                return BitConverter.ToInt32(Buf, 0x40);
            }
        }
        public int PtrList_0044
        {
            get
            {
                // Pointer for List_0044; its count sits at 0x48.
                return BitConverter.ToInt32(Buf, 0x44);
            }
        }
        public int CntList_0044
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x48);
            }
        }
        public int B4_004C
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x4C);
            }
        }
        /// <summary>
        /// 出陣部隊
        /// </summary>
        public int PtrSyutsujinButaiList
        {
            get
            {
                // Pointer walked through SyutsujinButaiList by the PtrGundan setter when the corps
                // changes.
                return BitConverter.ToInt32(Buf, 0x50);
            }
        }
        public int CntSyutsujinButaiList
        {
            get
            {
                // A zero count makes SyutsujinButaiList return null, and the PtrGundan setter then
                // skips the unit update.
                return BitConverter.ToInt32(Buf, 0x54);
            }
        }
        public int B4_0058
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x58);
            }
        }
        public int B4_005C
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x5C);
            }
        }
        /// <summary>
        /// 任務武将リスト
        /// </summary>
        public int PtrNinmuBusyouList
        {
            get
            {
                // Pointer for NinmuBusyouList, paired with the count at 0x60.
                return BitConverter.ToInt32(Buf, 0x5C);
            }
        }
        public int CntNinmuBusyouList
        {
            get
            {
                // A zero count makes NinmuBusyouList null and its export cell empty.
                return BitConverter.ToInt32(Buf, 0x60);
            }
        }
        public int B4_0064
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x64);
            }
        }
        public int PtrList_0068
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x68);
            }
        }
        public int CntList_0068
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x6C);
            }
        }
        public int B4_0070
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x70);
            }
        }
        public int PtrKoudouKanouBusyouList
        {
            get
            {
                // Pointer for KoudouKanouBusyouList, the list the PtrGundan setter walks to rename
                // officers.
                return BitConverter.ToInt32(Buf, 0x74);
            }
        }
        public int CntKoudouKanouBusyouList
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x78);
            }
            set
            {
                // Only the count has a setter; the pointer at 0x74 is left untouched.
                if (value == this.CntKoudouKanouBusyouList) return;
                // Setting zero here makes KoudouKanouBusyouList return null, so the list is hidden
                // from the views and from the PtrGundan update.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x78);
                WriteData();

                this.OnPropertyChanged("CntKoudouKanouBusyouList");
            }
        }
        public int B4_007C
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x7C);
            }
        }
        /// <summary>
        /// 拠点に向かっている部隊のリスト
        /// </summary>
        public int PtrList_0080
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x80);
            }
        }
        public int CntList_0080
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x84);
            }
        }
        public int B4_0088
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x88);
            }
        }
        /// <summary>
        /// 浪人武将リスト
        /// </summary>
        public int PtrRouninList
        {
            get
            {
                // Pointer for RouninList; its editable count follows at 0x90.
                return BitConverter.ToInt32(Buf, 0x8C);
            }
        }
        public int CntRouninList
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x90);
            }
            set
            {
                // Same as the action-capable count: the count changes, the pointer does not, and
                // zero makes RouninList return null.
                if (value == this.CntRouninList) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x90);
                WriteData();

                this.OnPropertyChanged("CntRouninList");
            }
        }
        public int B4_0094
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x94);
            }
        }
        public int PtrList_0098
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x98);
            }
        }
        public int CntList_0098
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x9C);
            }
        }
        public int B4_00A0
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0xA0);
            }
        }
        public int PtrBusyouList_00A4
        {
            get
            {
                // Pointer for BusyouList_00A4, paired with the count at 0xA8.
                return BitConverter.ToInt32(Buf, 0xA4);
            }
        }
        public int CntBusyouList_00A4
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0xA8);
            }
        }
        public int B4_00AC
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0xAC);
            }
        }
        /// <summary>
        /// 建物リストポインタ
        /// </summary>
        public int PtrTatemonoList
        {
            get
            {
                // Pointer used by TatemonoList; its count is at 0xB4.
                return BitConverter.ToInt32(Buf, 0xB0);
            }
        }
        /// <summary>
        /// 建物リスト数
        /// </summary>
        public int CntTatemonoList
        {
            get
            {
                // Zero here makes TatemonoList return null.
                return BitConverter.ToInt32(Buf, 0xB4);
            }
        }
        public int B4_00B8
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0xB8);
            }
        }
        /// <summary>
        /// 拠点ポインタ
        /// </summary>
        public int PtrKyotenName
        {
            get
            {
                // Address of the entry in KyotenNameTbl. When it is zero, Name holds only its
                // one-character prefix and Yomi is empty.
                return BitConverter.ToInt32(Buf, 0xBC);
            }
        }
        /// <summary>
        /// 城主ポインタ 城2 子1～31 城1 城主0 同族2（妻子とか）
        /// </summary>
        public int PtrJousyu
        {
            get
            {
                // The officer address resolved to text by JousyuName.
                return BitConverter.ToInt32(Buf, 0xC0);
            }
            set
            {
                // Writes back the whole record, then notifies both the pointer and the name that
                // depends on it.
                if (value == this.PtrJousyu) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xC0);
                WriteData();

                this.OnPropertyChanged("PtrJousyu");
                this.OnPropertyChanged("JousyuName");
            }
        }
        /// <summary>
        /// 建物ポインタ 本城41　城３１
        /// </summary>
        public int PtrTatemono
        {
            get
            {
                // Address of the building record. ShisetsuName, TaikyuuNow, IsHonjou, IsShijou and
                // the prefix of Name all derive from it.
                return BitConverter.ToInt32(Buf, 0xC4);
            }
        }
        /// <summary>
        /// 年
        /// </summary>
        public short Nen
        {
            // The date occupies 0xC8 to 0xCF: a two-byte year, one-byte month and day, and a
            // two-byte time.
            get { return BitConverter.ToInt16(Buf, 0xC8); }
        }
        /// <summary>
        /// 月
        /// </summary>
        public sbyte Tsuki
        {
            // Read as sbyte, so a stored byte of 0x80 or above shows as a negative number.
            get { return (sbyte)Buf[0xCA]; }
        }
        /// <summary>
        /// 日
        /// </summary>
        public sbyte Nichi
        {
            // One signed byte at 0xCB; exported in its own column after the month.
            get { return (sbyte)Buf[0xCB]; }
        }
        /// <summary>
        /// 時刻
        /// </summary>
        public short Ji
        {
            // Two bytes at 0xCC, the last part of the date block.
            get { return BitConverter.ToInt16(Buf, 0xCC); }
        }
        /// <summary>
        /// 奉行ポインタ
        /// </summary>
        public int PtrBugyou
        {
            get
            {
                // Officer address resolved by BugyouName.
                return BitConverter.ToInt32(Buf, 0xD0);
            }
            set
            {
                // Change check, write-back, then both the pointer and BugyouName are announced.
                if (value == this.PtrBugyou) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xD0);
                WriteData();

                this.OnPropertyChanged("PtrBugyou");
                this.OnPropertyChanged("BugyouName");
            }
        }
        /// <summary>
        /// 人口
        /// </summary>
        public int Jinkou
        {
            get
            {
                // Four-byte value at 0xD4; no range check is applied on write.
                return BitConverter.ToInt32(Buf, 0xD4);
            }
            set
            {
                if (value == Jinkou) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xD4);
                WriteData();

                this.OnPropertyChanged("Jinkou");
            }
        }
        /// <summary>
        /// 商業 現地の商業データ
        /// </summary>
        public short SyougyouNow
        {
            // The Now and Max shorts sit back to back from 0xD8 to 0xE3: three current values,
            // then their three maximums in the same order.
            get { return BitConverter.ToInt16(Buf, 0xD8); }
            set
            {
                if (value == SyougyouNow) return;
                // A short gives two bytes, so only 0xD8 and 0xD9 change in Buf.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xD8);
                WriteData();
                this.OnPropertyChanged("SyougyouNow");
            }
        }
        /// <summary>
        /// 石高 現地の石高データ
        /// </summary>
        public short KokudakaNow
        {
            get { return BitConverter.ToInt16(Buf, 0xDA); }
            set
            {
                // No clamp on the current values, unlike the maximums below.
                if (value == KokudakaNow) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xDA);
                WriteData();
                this.OnPropertyChanged("KokudakaNow");
            }
        }
        /// <summary>
        /// 兵舎 現地の兵舎データ
        /// </summary>
        public short HeisyaNow
        {
            get { return BitConverter.ToInt16(Buf, 0xDC); }
            set
            {
                // Current value at 0xDC, written without a range check.
                if (value == HeisyaNow) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xDC);
                WriteData();
                this.OnPropertyChanged("HeisyaNow");
            }
        }
        /// <summary>
        /// 商業max
        /// </summary>
        public short SyougyouMax
        {
            get { return BitConverter.ToInt16(Buf, 0xDE); }
            set
            {
                if (value == SyougyouMax) return;
                // Only an upper bound is applied. Entering 12000 stores 9999, while a negative
                // value is stored as given.
                if (9999 < value) value = 9999;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xDE);
                WriteData();
                this.OnPropertyChanged("SyougyouMax");
            }
        }
        /// <summary>
        /// 石高max
        /// </summary>
        public short KokudakaMax
        {
            get { return BitConverter.ToInt16(Buf, 0xE0); }
            set
            {
                if (value == KokudakaMax) return;
                // Same 9999 cap as SyougyouMax, applied before the bytes are copied.
                if (9999 < value) value = 9999;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE0);
                WriteData();
                this.OnPropertyChanged("KokudakaMax");
            }
        }
        /// <summary>
        /// 兵舎max
        /// </summary>
        public short HeisyaMax
        {
            get { return BitConverter.ToInt16(Buf, 0xE2); }
            set
            {
                if (value == HeisyaMax) return;
                // Third maximum, capped at 9999 the same way.
                if (9999 < value) value = 9999;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE2);
                WriteData();
                this.OnPropertyChanged("HeisyaMax");
            }
        }
        /// <summary>
        /// 耐久MAX 建物の耐久データ
        /// </summary>
        public short TaikyuuMax
        {
            // Upper bound used by the TaikyuuNow setter; this value itself is not capped.
            get { return BitConverter.ToInt16(Buf, 0xE4); }
            set
            {
                if (value == TaikyuuMax) return;
                // Lowering this does not change the current durability stored in the building
                // record.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE4);
                WriteData();
                this.OnPropertyChanged("TaikyuuMax");
            }
        }
        /// <summary>
        /// 士気
        /// </summary>
        public short Shiki
        {
            // Two-byte value at 0xE6, written unchecked.
            get { return BitConverter.ToInt16(Buf, 0xE6); }
            set
            {
                if (value == Shiki) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE6);
                WriteData();
                this.OnPropertyChanged("Shiki");
            }
        }
        /// <summary>
        /// B2_00E8
        /// </summary>
        public short B2_00E8
        {
            // Unnamed short between the morale and the loyalty fields.
            get { return BitConverter.ToInt16(Buf, 0xE8); }
            set
            {
                if (value == B2_00E8) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE8);
                WriteData();
                this.OnPropertyChanged("B2_00E8");
            }
        }
        /// <summary>
        /// 民忠
        /// </summary>
        public short Tamichuu
        {
            // Two bytes at 0xEA, the last field before the fortification pointers.
            get { return BitConverter.ToInt16(Buf, 0xEA); }
            set
            {
                if (value == Tamichuu) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xEA);
                WriteData();
                this.OnPropertyChanged("Tamichuu");
            }
        }
        /// <summary>
        /// 城郭1ポインタ
        /// </summary>
        public int PtrJoukaku1
        {
            get
            {
                // Seven fortification pointers run from 0xEC to 0x107, four bytes apart; the
                // Joukaku1Name to Joukaku7Name properties translate them.
                return BitConverter.ToInt32(Buf, 0xEC);
            }
            set
            {
                // Each fortification setter writes the record back and raises two change events.
                if (value == this.PtrJoukaku1) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xEC);
                WriteData();

                this.OnPropertyChanged("PtrJoukaku1");
                this.OnPropertyChanged("JoukakuName1");
            }
        }
        /// <summary>
        /// 城郭2ポインタ
        /// </summary>
        public int PtrJoukaku2
        {
            get
            {
                // Second pointer of the block, four bytes after the first.
                return BitConverter.ToInt32(Buf, 0xF0);
            }
            set
            {
                if (value == this.PtrJoukaku2) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xF0);
                WriteData();

                this.OnPropertyChanged("PtrJoukaku2");
                this.OnPropertyChanged("JoukakuName2");
            }
        }
        /// <summary>
        /// 城郭3ポインタ
        /// </summary>
        public int PtrJoukaku3
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0xF4);
            }
            set
            {
                if (value == this.PtrJoukaku3) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xF4);
                WriteData();

                this.OnPropertyChanged("PtrJoukaku3");
                this.OnPropertyChanged("JoukakuName3");
            }
        }
        /// <summary>
        /// 城郭4ポインタ
        /// </summary>
        public int PtrJoukaku4
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0xF8);
            }
            set
            {
                if (value == this.PtrJoukaku4) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xF8);
                WriteData();

                this.OnPropertyChanged("PtrJoukaku4");
                this.OnPropertyChanged("JoukakuName4");
            }
        }
        /// <summary>
        /// 城郭5ポインタ
        /// </summary>
        public int PtrJoukaku5
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0xFC);
            }
            set
            {
                if (value == this.PtrJoukaku5) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xFC);
                WriteData();

                this.OnPropertyChanged("PtrJoukaku5");
                this.OnPropertyChanged("JoukakuName5");
            }
        }
        /// <summary>
        /// 城郭6ポインタ
        /// </summary>
        public int PtrJoukaku6
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x100);
            }
            set
            {
                if (value == this.PtrJoukaku6) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x100);
                WriteData();

                this.OnPropertyChanged("PtrJoukaku6");
                this.OnPropertyChanged("JoukakuName6");
            }
        }
        /// <summary>
        /// 城郭7ポインタ
        /// </summary>
        public int PtrJoukaku7
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x104);
            }
            set
            {
                if (value == this.PtrJoukaku7) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x104);
                WriteData();

                this.OnPropertyChanged("PtrJoukaku7");
                this.OnPropertyChanged("JoukakuName7");
            }
        }
        /// <summary>
        /// 暫定情報1
        /// </summary>
        public int B4_0108
        {
            get
            {
                // The numbered fields from 0x108 to 0x14B are plain editable values with no links
                // to other tables. Each setter follows the shared write-back pattern.
                return BitConverter.ToInt32(Buf, 0x108);
            }
            set
            {
                // Four bytes at 0x108; like every setter here, it sends the full record.
                if (value == this.B4_0108) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x108);
                WriteData();

                this.OnPropertyChanged("B4_0108");
            }
        }
        /// <summary>
        /// 暫定情報2
        /// </summary>
        public int B4_010C
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x10C);
            }
            set
            {
                if (value == this.B4_010C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x10C);
                WriteData();

                this.OnPropertyChanged("B4_010C");
            }
        }
        /// <summary>
        /// 暫定情報3
        /// </summary>
        public int B4_0110
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x110);
            }
            set
            {
                if (value == this.B4_0110) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x110);
                WriteData();

                this.OnPropertyChanged("B4_0110");
            }
        }
        /// <summary>
        /// 暫定情報4
        /// </summary>
        public int B4_0114
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x114);
            }
            set
            {
                if (value == this.B4_0114) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x114);
                WriteData();

                this.OnPropertyChanged("B4_0114");
            }
        }
        /// <summary>
        /// 暫定情報5
        /// </summary>
        public int B4_0118
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x118);
            }
            set
            {
                if (value == this.B4_0118) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x118);
                WriteData();

                this.OnPropertyChanged("B4_0118");
            }
        }
        /// <summary>
        /// 暫定情報6
        /// </summary>
        public int B4_011C
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x11C);
            }
            set
            {
                if (value == this.B4_011C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x11C);
                WriteData();

                this.OnPropertyChanged("B4_011C");
            }
        }
        /// <summary>
        /// 暫定情報7
        /// </summary>
        public int B4_0120
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x120);
            }
            set
            {
                if (value == this.B4_0120) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x120);
                WriteData();

                this.OnPropertyChanged("B4_0120");
            }
        }
        /// <summary>
        /// 暫定情報8
        /// </summary>
        public int B4_0124
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x124);
            }
            set
            {
                if (value == this.B4_0124) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x124);
                WriteData();

                this.OnPropertyChanged("B4_0124");
            }
        }
        /// <summary>
        /// 暫定情報9
        /// </summary>
        public int B4_0128
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x128);
            }
            set
            {
                if (value == this.B4_0128) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x128);
                WriteData();

                this.OnPropertyChanged("B4_0128");
            }
        }
        /// <summary>
        /// 暫定情報10
        /// </summary>
        public int B4_012C
        {
            get
            {
                return BitConverter.ToInt32(Buf, 0x12C);
            }
            set
            {
                if (value == this.B4_012C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x12C);
                WriteData();

                this.OnPropertyChanged("B4_012C");
            }
        }
        /// <summary>
        /// 暫定情報11
        /// </summary>
        public short B2_0130
        {
            // From 0x130 the field width drops to two bytes, and from 0x134 to 0x13B to single
            // bytes.
            get { return BitConverter.ToInt16(Buf, 0x130); }
            set
            {
                if (value == B2_0130) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x130);
                WriteData();
                this.OnPropertyChanged("B2_0130");
            }
        }
        /// <summary>
        /// 暫定情報12
        /// </summary>
        public short B2_0132
        {
            get { return BitConverter.ToInt16(Buf, 0x132); }
            set
            {
                if (value == B2_0132) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x132);
                WriteData();
                this.OnPropertyChanged("B2_0132");
            }
        }
        /// <summary>
        /// 暫定情報13
        /// </summary>
        public byte B1_0134
        {
            // Single-byte fields index Buf directly, with no BitConverter call.
            get { return Buf[0x134]; }
            set
            {
                if (value == B1_0134) return;
                // One byte changes locally, but WriteData still writes the whole buffer.
                Buf[0x134] = value;
                WriteData();
                this.OnPropertyChanged("B1_0134");
            }
        }
        /// <summary>
        /// 暫定情報14
        /// </summary>
        public byte B1_0135
        {
            get { return Buf[0x135]; }
            set
            {
                if (value == B1_0135) return;
                Buf[0x135] = value;
                WriteData();
                this.OnPropertyChanged("B1_0135");
            }
        }
        /// <summary>
        /// 暫定情報15
        /// </summary>
        public byte B1_0136
        {
            get { return Buf[0x136]; }
            set
            {
                if (value == B1_0136) return;
                Buf[0x136] = value;
                WriteData();
                this.OnPropertyChanged("B1_0136");
            }
        }
        /// <summary>
        /// 暫定情報16
        /// </summary>
        public byte B1_0137
        {
            get { return Buf[0x137]; }
            set
            {
                if (value == B1_0137) return;
                Buf[0x137] = value;
                WriteData();
                this.OnPropertyChanged("B1_0137");
            }
        }
        /// <summary>
        /// 暫定情報17
        /// </summary>
        public byte B1_0138
        {
            get { return Buf[0x138]; }
            set
            {
                if (value == B1_0138) return;
                Buf[0x138] = value;
                WriteData();
                this.OnPropertyChanged("B1_0138");
            }
        }
        /// <summary>
        /// 暫定情報18
        /// </summary>
        public byte B1_0139
        {
            get { return Buf[0x139]; }
            set
            {
                if (value == B1_0139) return;
                Buf[0x139] = value;
                WriteData();
                this.OnPropertyChanged("B1_0139");
            }
        }
        /// <summary>
        /// 暫定情報19
        /// </summary>
        public byte B1_013A
        {
            get { return Buf[0x13A]; }
            set
            {
                if (value == B1_013A) return;
                Buf[0x13A] = value;
                WriteData();
                this.OnPropertyChanged("B1_013A");
            }
        }
        /// <summary>
        /// 暫定情報20
        /// </summary>
        public byte B1_013B
        {
            get { return Buf[0x13B]; }
            set
            {
                if (value == B1_013B) return;
                Buf[0x13B] = value;
                WriteData();
                this.OnPropertyChanged("B1_013B");
            }
        }
        /// <summary>
        /// 暫定情報21
        /// </summary>
        public short B2_013C
        {
            get { return BitConverter.ToInt16(Buf, 0x13C); }
            set
            {
                if (value == B2_013C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x13C);
                WriteData();
                this.OnPropertyChanged("B2_013C");
            }
        }
        /// <summary>
        /// B2_013E 小動詞可能武将数：3D
        /// </summary>
        public short B2_013E
        {
            // Two-byte field at 0x13E, editable like the rest of the block.
            get { return BitConverter.ToInt16(Buf, 0x13E); }
            set
            {
                if (value == B2_013E) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x13E);
                WriteData();
                this.OnPropertyChanged("B2_013E");
            }
        }
        /// <summary>
        /// B2_0140 小動詞可能武将数：4
        /// </summary>
        public short B2_0140
        {
            get { return BitConverter.ToInt16(Buf, 0x140); }
            set
            {
                if (value == B2_0140) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x140);
                WriteData();
                this.OnPropertyChanged("B2_0140");
            }
        }
        /// <summary>
        /// B2_0142 小動詞可能武将数：8A61
        /// </summary>
        public short B2_0142
        {
            get { return BitConverter.ToInt16(Buf, 0x142); }
            set
            {
                if (value == B2_0142) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x142);
                WriteData();
                this.OnPropertyChanged("B2_0142");
            }
        }
        /// <summary>
        /// B2_0144 コマンド武将数：7B
        /// </summary>
        public short B2_0144
        {
            get { return BitConverter.ToInt16(Buf, 0x144); }
            set
            {
                if (value == B2_0144) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x144);
                WriteData();
                this.OnPropertyChanged("B2_0144");
            }
        }
        /// <summary>
        /// 暫定情報25 浪人人数：6F
        /// </summary>
        public short B2_0146
        {
            // Two bytes at 0x146.
            get { return BitConverter.ToInt16(Buf, 0x146); }
            set
            {
                if (value == B2_0146) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x146);
                WriteData();
                this.OnPropertyChanged("B2_0146");
            }
        }
        /// <summary>
        /// B2_0148 指示武将数：01E4
        /// </summary>
        public short B2_0148
        {
            get { return BitConverter.ToInt16(Buf, 0x148); }
            set
            {
                if (value == B2_0148) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x148);
                WriteData();
                this.OnPropertyChanged("B2_0148");
            }
        }
        /// <summary>
        /// B2_014A 兵舎 現地の兵舎データ：9646
        /// </summary>
        public short B2_014A
        {
            // Two-byte field at 0x14A, the last named offset in the record.
            get { return BitConverter.ToInt16(Buf, 0x14A); }
            set
            {
                if (value == B2_014A) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x14A);
                WriteData();
                this.OnPropertyChanged("B2_014A");
            }
        }
        /// <summary>
        /// 城郭情報
        /// </summary>
        public Kukaku[] KukakuArray { get; private set; }



        public string AddressHex
        {
            get
            {
                // Eight uppercase hex digits, zero-padded: address 0x1A2B shows as 00001A2B.
                return Address.ToString("X8");
            }
        }

        public string Name
        {
            get
            {
                // An empty name is used when no name pointer is set.
                string tName = PtrKyotenName != 0x00 ? Reference.KyotenNameTbl.GetNameByAddress(PtrKyotenName) : string.Empty;
                // A one-character prefix marks main castles. A facility name containing 本城 gives
                // "*" followed by the name; anything else gives a space, so both kinds line up in
                // lists.
                if (this.ShisetsuName.Contains("本城"))
                {
                    tName = tName.Insert(0, "*");
                }
                else
                {
                    tName = tName.Insert(0, " ");
                }
                return tName;
            }
            set
            {
            }
        }

        public string ShisetsuName
        {
            get
            {
                // No building pointer gives an empty name, which also makes IsHonjou and IsShijou
                // false.
                if (this.PtrTatemono == 0) return string.Empty;
                // The name comes from the building table once that table is loaded.
                if (Reference.TatemonoTbl != null) return Reference.TatemonoTbl.GetNameByAddress(this.PtrTatemono);
                // Before that, the raw pointer is shown as eight hex digits.
                return this.PtrTatemono.ToString("X8");
            }
        }

        public string GundanName
        {
            get
            {
                // Empty for a stronghold without a corps.
                if (this.PtrGundan == 0x00)
                    return string.Empty;

                return Reference.GundanTbl.GetNameByAddress(this.PtrGundan);
            }
            set
            {
                if (value == this.GundanName) return; //変更前と変わりなければここで止める
                // An empty selection changes nothing; raising the event makes bound controls
                // reread and show the current corps name again.
                if (value == string.Empty)
                {
                    this.OnPropertyChanged("GundanName");
                    return;
                }
                // Goes through the PtrGundan setter, so choosing a name runs the full list,
                // officer and unit update there.
                this.PtrGundan = Reference.GundanTbl.GetAddressByName(value);
            }
        }

        public string JousyuName
        {
            get
            {
                // An empty string is returned when no lord pointer is set; otherwise the officer
                // table supplies the name.
                return this.PtrJousyu != 0x00 ? Reference.BusyouTbl.GetNameByAddress(this.PtrJousyu) : string.Empty;
            }
            set
            {
                if (value == this.JousyuName) return;
                // The name is resolved to an address by the officer table, then stored through
                // PtrJousyu, which writes the record back.
                this.PtrJousyu = Reference.BusyouTbl.GetAddressByName(value);
                this.OnPropertyChanged("JousyuName");
            }
        }

        public string BugyouName
        {
            get
            {
                // Same lookup as JousyuName, for the pointer at 0xD0.
                return this.PtrBugyou != 0x00 ? Reference.BusyouTbl.GetNameByAddress(this.PtrBugyou) : string.Empty;
            }
            set
            {
                if (value == this.BugyouName) return;
                // Stored through PtrBugyou, so the record is written back before this extra event.
                this.PtrBugyou = Reference.BusyouTbl.GetAddressByName(value);
                this.OnPropertyChanged("BugyouName");
            }
        }

        /// <summary>
        /// 国
        /// </summary>
        public string KuniName
        {
            get
            {
                // Empty when the address is zero or the YousyoTbl is not loaded yet.
                if (this.Address == 0x00 || Reference.YousyoTbl == null) return string.Empty;
                // The province is found from this stronghold's own address, not from a field in
                // Buf.
                return Reference.YousyoTbl.GetKuniNameByKyotenAddress(this.Address);
            }
        }
        /// <summary>
        /// 現在耐久
        /// </summary>
        public int TaikyuuNow
        {
            get
            {
                // Current durability is not in this record. It is read from the building record
                // pointed to at 0xC4, and is zero when there is none.
                if (this.PtrTatemono == 0x00) return 0;
                // This relies on TatemonoTbl being loaded whenever a building pointer is set.
                return Reference.TatemonoTbl.GetTaikyuuByAddress(this.PtrTatemono);
            }
            set
            {
                // Negative or unchanged input is rejected. The event still fires, so an edited
                // control snaps back to the stored value.
                if (value == this.TaikyuuNow || value < 0)
                {
                    this.OnPropertyChanged("TaikyuuNow");
                    return;
                }
                // Clamped to this record's TaikyuuMax: with a maximum of 1200, entering 1500
                // stores 1200.
                if (this.TaikyuuMax < value) value = this.TaikyuuMax;
                // The write goes into the building table entry, not into Buf, so WriteData is not
                // involved here.
                if (this.PtrTatemono != 0x00) Reference.TatemonoTbl[this.PtrTatemono].TaikyuuNow = (short)value;
                this.OnPropertyChanged("TaikyuuNow");
            }
        }

        /// <summary>
        /// 城郭1
        /// </summary>
        public string Joukaku1Name
        {
            get
            {
                // Empty for a zero pointer.
                if (this.PtrJoukaku1 == 0x00) return string.Empty;
                // The fortification table name is used when the table is loaded.
                if (Reference.JoukakuTbl != null) return Reference.JoukakuTbl.GetNameByAddress(this.PtrJoukaku1);
                // Without the table, the pointer is shown as hex text.
                return this.PtrJoukaku1.ToString("X8");
            }
            set
            {
                if (value == this.Joukaku1Name) return;
                // The chosen name is turned into an address by the fortification table and stored
                // through PtrJoukaku1, which writes the record back.
                this.PtrJoukaku1 = Reference.JoukakuTbl.GetAddressByName(value);
            }
        }
        /// <summary>
        /// 城郭2
        /// </summary>
        public string Joukaku2Name
        {
            get
            {
                // Same three-way result as Joukaku1Name, for the pointer at 0xF0.
                if (this.PtrJoukaku2 == 0x00) return string.Empty;
                if (Reference.JoukakuTbl != null) return Reference.JoukakuTbl.GetNameByAddress(this.PtrJoukaku2);
                return this.PtrJoukaku2.ToString("X8");
            }
            set
            {
                if (value == this.Joukaku2Name) return;
                this.PtrJoukaku2 = Reference.JoukakuTbl.GetAddressByName(value);
            }
        }
        /// <summary>
        /// 城郭3
        /// </summary>
        public string Joukaku3Name
        {
            get
            {
                // Pointer at 0xF4, resolved the same way.
                if (this.PtrJoukaku3 == 0x00) return string.Empty;
                if (Reference.JoukakuTbl != null) return Reference.JoukakuTbl.GetNameByAddress(this.PtrJoukaku3);
                return this.PtrJoukaku3.ToString("X8");
            }
            set
            {
                if (value == this.Joukaku3Name) return;
                this.PtrJoukaku3 = Reference.JoukakuTbl.GetAddressByName(value);
            }
        }
        /// <summary>
        /// 城郭4
        /// </summary>
        public string Joukaku4Name
        {
            get
            {
                // Pointer at 0xF8, same empty, name or hex result.
                if (this.PtrJoukaku4 == 0x00) return string.Empty;
                if (Reference.JoukakuTbl != null) return Reference.JoukakuTbl.GetNameByAddress(this.PtrJoukaku4);
                return this.PtrJoukaku4.ToString("X8");
            }
            set
            {
                if (value == this.Joukaku4Name) return;
                this.PtrJoukaku4 = Reference.JoukakuTbl.GetAddressByName(value);
            }
        }
        /// <summary>
        /// 城郭5
        /// </summary>
        public string Joukaku5Name
        {
            get
            {
                // Pointer at 0xFC.
                if (this.PtrJoukaku5 == 0x00) return string.Empty;
                if (Reference.JoukakuTbl != null) return Reference.JoukakuTbl.GetNameByAddress(this.PtrJoukaku5);
                return this.PtrJoukaku5.ToString("X8");
            }
            set
            {
                if (value == this.Joukaku5Name) return;
                this.PtrJoukaku5 = Reference.JoukakuTbl.GetAddressByName(value);
            }
        }
        /// <summary>
        /// 城郭6
        /// </summary>
        public string Joukaku6Name
        {
            get
            {
                // Pointer at 0x100.
                if (this.PtrJoukaku6 == 0x00) return string.Empty;
                if (Reference.JoukakuTbl != null) return Reference.JoukakuTbl.GetNameByAddress(this.PtrJoukaku6);
                return this.PtrJoukaku6.ToString("X8");
            }
            set
            {
                if (value == this.Joukaku6Name) return;
                this.PtrJoukaku6 = Reference.JoukakuTbl.GetAddressByName(value);
            }
        }
        /// <summary>
        /// 城郭7
        /// </summary>
        public string Joukaku7Name
        {
            get
            {
                // Last fortification pointer, at 0x104.
                if (this.PtrJoukaku7 == 0x00) return string.Empty;
                if (Reference.JoukakuTbl != null) return Reference.JoukakuTbl.GetNameByAddress(this.PtrJoukaku7);
                return this.PtrJoukaku7.ToString("X8");
            }
            set
            {
                if (value == this.Joukaku7Name) return;
                this.PtrJoukaku7 = Reference.JoukakuTbl.GetAddressByName(value);
            }
        }


        /// <summary>
        /// 勢力アドレス
        /// </summary>
        public int SeiryokuAddress
        {
            get
            {
                // The force is reached only through the corps, so no corps gives zero.
                if (this.PtrGundan == 0x00) return 0;
                // The corps table maps the corps address to its force's address.
                return Reference.GundanTbl.GetSeiryokuAddress(this.PtrGundan);
            }
        }
        /// <summary>
        /// 勢力名
        /// </summary>
        public string SeiryokuName
        {
            get
            {
                // Empty when SeiryokuAddress is zero.
                if (this.SeiryokuAddress == 0x00) return string.Empty;
                return Reference.SeiryokuTbl.GetNameByAddress(this.SeiryokuAddress);
            }
        }
        public int KyotenSeiryokuID
        {
            get
            {
                // -1 marks a stronghold without a corps. The PtrGundan setter passes this ID to
                // the force table's lookup.
                if (this.PtrGundan == 0x00)
                    return -1;
                // Resolved from the corps record, so it follows PtrGundan as soon as Buf changes.
                return Reference.GundanTbl.GetSeiryokuIDByAddress(this.PtrGundan);
            }
        }
        public int KyotenGundanID
        {
            get
            {
                // Also -1 when no corps is set.
                if (this.PtrGundan == 0x00)
                    return -1;
                return Reference.GundanTbl.GetIDByAddress(this.PtrGundan);
            }
        }
        public string Yomi
        {
            get
            {
                // Reading from the name table, empty when no name pointer is set.
                if (this.PtrKyotenName == 0x00) return string.Empty;
                return Reference.KyotenNameTbl.GetYomiByAddress(this.PtrKyotenName);
            }
        }

        public string ChikujouNen
        {
            get
            {
                // Joins year and month with their kanji suffixes: year 1560 and month 5 give
                // "1560年5月". Day and time are left out.
                return this.Nen.ToString() + "年" + this.Tsuki + "月";
            }
        }

        /// <summary>
        /// KuniAddress
        /// </summary>
        public int KuniAddress
        {
            get
            {
                // Goes through the province name, so it is zero whenever KuniName is empty,
                // including before YousyoTbl is loaded.
                if (string.IsNullOrEmpty(this.KuniName))
                    return 0x00;
                // Looks the address up by name, so two provinces with the same name would resolve
                // to the table's first match only if the table does so; only the name is passed.
                return Reference.KuniTbl.GetAddressByName(this.KuniName);
            }
        }

        public bool IsHonjou
        {
            get
            {
                // A substring test on the facility name; with no building pointer both IsHonjou
                // and IsShijou are false.
                return ShisetsuName.Contains("本城");
            }
        }

        public bool IsShijou
        {
            get
            {
                // Same test as IsHonjou, with 支城.
                return ShisetsuName.Contains("支城");
            }
        }

        public bool IsChokkatsu
        {
            get
            {
                // False when there is no corps.
                if (this.PtrGundan == 0x00)
                    return false;
                // The corps table decides from the corps address.
                return Reference.GundanTbl.IsChokkatsu(this.PtrGundan);
            }
        }

        public N14Tool.PointerListType2 HouiButaiList
        {
            get
            {
                // The list members return null when the stored count is zero. Otherwise they build
                // a list from the stored pointer through PointerListType2.Create; a zero count
                // means the pointer is never used.
                if (CntHouiButaiList == 0x00)
                    return null;
                // Create is called on every read of this property; nothing is cached.
                return N14Tool.PointerListType2.Create(PtrHouiButaiList);
            }
        }

        public string StrHouiButaiList
        {
            get
            {
                // The getter runs twice here, once for the null test and once for the names.
                if (HouiButaiList == null) return string.Empty;
                // An empty string stands in for an empty list, so the export cell stays blank.
                return HouiButaiList.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 NyuujouKanouButaiList
        {
            get
            {
                // Count at 0x34 decides whether the pointer at 0x30 is used.
                if (this.CntList_0030 == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrList_0030);
            }
        }

        public string StrNyuujouKanouButaiList
        {
            get
            {
                if (NyuujouKanouButaiList == null) return string.Empty;
                return NyuujouKanouButaiList.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 SyutsujinButaiList
        {
            get
            {
                // Read by the PtrGundan setter to reassign units and their formation officers.
                if (this.CntSyutsujinButaiList == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrSyutsujinButaiList);
            }
        }

        public string StrSyutsujinButaiList
        {
            get
            {
                if (SyutsujinButaiList == null) return string.Empty;
                return SyutsujinButaiList.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 List_0044
        {
            get
            {
                // Count at 0x48 gates the pointer at 0x44.
                if (this.CntList_0044 == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrList_0044);
            }
        }

        public string StrList_0044
        {
            get
            {
                if (List_0044 == null) return string.Empty;
                return List_0044.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 NinmuBusyouList
        {
            get
            {
                // Count at 0x60 gates the pointer at 0x5C.
                if (this.CntNinmuBusyouList == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrNinmuBusyouList);
            }
        }

        public string StrNinmuBusyouList
        {
            get
            {
                if (NinmuBusyouList == null) return string.Empty;
                return NinmuBusyouList.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 List_0068
        {
            get
            {
                if (this.CntList_0068 == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrList_0068);
            }
        }

        public string StrList_0068
        {
            get
            {
                if (List_0068 == null) return string.Empty;
                return List_0068.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 BusyouList_0098
        {
            get
            {
                // Built from the pointer at 0x98 when the count at 0x9C is non-zero.
                if (this.CntList_0098 == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrList_0098);
            }
        }

        public string StrBusyouList_0098
        {
            get
            {
                if (BusyouList_0098 == null) return string.Empty;
                return BusyouList_0098.GetNameListString();
            }
        }


        public N14Tool.PointerListType2 KoudouKanouBusyouList
        {
            get
            {
                // The PtrGundan setter loops over this list's PointerDataList to update officer
                // corps names.
                if (this.CntKoudouKanouBusyouList == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrKoudouKanouBusyouList);
            }
        }

        public string StrKoudouKanouBusyouList
        {
            get
            {
                // Blank when the list is empty, so the export cell is left empty.
                if (KoudouKanouBusyouList == null) return string.Empty;
                return KoudouKanouBusyouList.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 List_0080
        {
            get
            {
                // Count at 0x84 gates the pointer at 0x80.
                if (this.CntList_0080 == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrList_0080);
            }
        }

        public string StrList_0080
        {
            get
            {
                if (List_0080 == null) return string.Empty;
                return List_0080.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 RouninList
        {
            get
            {
                // Count at 0x90, which CntRouninList can edit, gates the pointer at 0x8C.
                if (this.CntRouninList == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrRouninList);
            }
        }

        public string StrRouninList
        {
            get
            {
                if (RouninList == null) return string.Empty;
                return RouninList.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 BusyouList_00A4
        {
            get
            {
                // Count at 0xA8 gates the pointer at 0xA4.
                if (this.CntBusyouList_00A4 == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrBusyouList_00A4);
            }
        }

        public string StrBusyouList_00A4
        {
            get
            {
                if (BusyouList_00A4 == null) return string.Empty;
                return BusyouList_00A4.GetNameListString();
            }
        }

        public N14Tool.PointerListType2 TatemonoList
        {
            get
            {
                // Count at 0xB4 gates the pointer at 0xB0.
                if (this.CntTatemonoList == 0x00)
                    return null;
                return N14Tool.PointerListType2.Create(this.PtrTatemonoList);
            }
        }

        public string StrTatemonoList
        {
            get
            {
                if (TatemonoList == null) return string.Empty;
                return TatemonoList.GetNameListString();
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address"></param>
        /// <param name="id"></param>
        public Kyoten(int address, int id)
        {
            // ID and Address are set first because SetData reads from Address.
            ID = id;
            Address = address;
            // Reading happens at once, so Process.Handle must already refer to the game process
            // before any Kyoten is built.
            SetData();
        }
        #endregion

        #region メソッド

        private void SetData()
        {
            // Copies KyotenTable.Size bytes starting at Address into Buf; nothing in this class
            // reads game memory again.
            Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, KyotenTable.Size);

            // Ten section objects, each given this record and its index 0 to 9. ToString prints
            // them as ten rows.
            KukakuArray = new Kukaku[10];
            for (int i = 0; i < KukakuArray.Length; i++)
            {
                // Each section receives this instance, so it can reach the same Buf.
                KukakuArray[i] = new Kukaku(this, i);
            }
        }

        /// <summary>
        /// WriteData
        /// </summary>
        public void WriteData()
        {
            // A zero handle from Process.Open ends the write silently; callers get no sign that
            // nothing was written.
            if (Process.Open() == IntPtr.Zero) return;
            // Writes the entire buffer starting at Address.
            Tool.Debug.WriteProcessMemory(Process.Handle, Address, Buf);
        }

        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Bindings subscribe here; the protected OnPropertyChanged below raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChangedイベント
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // No event is raised when there are no subscribers.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// GetTitle
        /// </summary>
        /// <returns></returns>
        public static string GetTitle()
        {
            // Builds the header row. Its columns match ToString one for one, so a field added to
            // either must be added to the other at the same position.
            string tRet = string.Empty;
            // Every label is followed by a tab, and the last one is trimmed at the end.
            char tTab = '\t';
            #region
            tRet += "ID" + tTab;
            tRet += "アドレス" + tTab;
            tRet += "Magic" + tTab;
            tRet += "拠点" + tTab;
            // Offsets without a named column get one column per byte, labelled with the two-digit
            // hex offset. 0x04 to 0x13 gives 16 columns, labelled 04 to 13.
            for (int i = 0x04; i < 0x14; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            // The corps, troops, siege list and its count match the four named columns in
            // ToString.
            tRet += "軍団" + tTab;
            tRet += "兵数" + tTab;
            tRet += "01C包囲部隊" + tTab;
            tRet += "数" + tTab;
            // 0x24 + 0x08 covers bytes 0x24 through 0x2B, eight columns, even though B4_0024 and
            // B4_0028 are four-byte fields.
            for (int i = 0x24; i < 0x24 + 0x08; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            // B4_002C gets its own column instead of byte columns.
            tRet += "B4_002C" + tTab;
            tRet += "030入城可能部隊" + tTab;
            tRet += "数" + tTab;
            // Each list pointer and count pair is followed by four byte columns for the next
            // unnamed field; the pairs repeat through 0xB8.
            for (int i = 0x38; i < 0x38 + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "Magic2" + tTab;
            tRet += "Ptr_0040" + tTab;
            tRet += "044List" + tTab;
            tRet += "数" + tTab;
            for (int i = 0x4C; i < 0x4C + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "050出陣部隊" + tTab;
            tRet += "数" + tTab;
            for (int i = 0x58; i < 0x58 + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "05C任務" + tTab;
            tRet += "数" + tTab;
            for (int i = 0x64; i < 0x64 + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "068List" + tTab;
            tRet += "数" + tTab;
            for (int i = 0x70; i < 0x70 + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "074行動可能武将" + tTab;
            tRet += "数" + tTab;
            for (int i = 0x7C; i < 0x7C + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "080リスト" + tTab;
            tRet += "数" + tTab;
            for (int i = 0x88; i < 0x88 + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "08C浪人リスト" + tTab;
            tRet += "数" + tTab;
            for (int i = 0x94; i < 0x94 + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "098List" + tTab;
            tRet += "数" + tTab;
            for (int i = 0xA0; i < 0xA0 + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "0A4List" + tTab;
            tRet += "数" + tTab;
            for (int i = 0xAC; i < 0xAC + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            tRet += "0B0建物" + tTab;
            tRet += "数" + tTab;
            for (int i = 0xB8; i < 0xB8 + 0x04; i++)
            {
                tRet += i.ToString("X2") + tTab;
            }
            // The lord and current durability come next; ToString fills them from JousyuName and
            // TaikyuuNow.
            tRet += "城主" + tTab;
            tRet += "現耐久" + tTab;
            // Four date columns, matching Nen, Tsuki, Nichi and Ji in ToString.
            tRet += "年" + tTab + "月" + tTab + "日" + tTab + "時" + tTab;
            tRet += "奉行" + tTab;
            tRet += "人口" + tTab;
            tRet += "商業" + tTab;
            tRet += "石高" + tTab;
            tRet += "兵舎" + tTab;
            tRet += "商業MAX" + tTab;
            tRet += "石高MAX" + tTab;
            tRet += "兵舎MAX" + tTab;
            tRet += "耐久" + tTab;
            tRet += "士気" + tTab;
            tRet += "E8_B2" + tTab;
            tRet += "民忠" + tTab;
            tRet += "城郭1" + tTab;
            tRet += "城郭2" + tTab;
            tRet += "城郭3" + tTab;
            tRet += "城郭4" + tTab;
            tRet += "城郭5" + tTab;
            tRet += "城郭6" + tTab;
            tRet += "城郭7" + tTab;
            // At this point the header holds 126 columns, the number ToString pads with on its
            // continuation rows.
            tRet += Kukaku.GetTitle() + tTab;
            // 56 byte columns, labelled with the index as four hex digits. ToString fills them
            // only on the first section row.
            for (int i = 11844; i <= 11899; i++)
            {
                tRet += i.ToString("X4") + tTab;
            }
            #endregion
            // Drops the final tab left after the last label.
            tRet = tRet.Remove(tRet.Length - 1);
            return tRet;
        }
        /// <summary>
        /// ToString()
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds one data row per section, ten lines in all, aligned to GetTitle's columns.
            string tRet = string.Empty;
            string tTab = "\t";
            #region
            tRet += ID.ToString() + tTab;
            // The fixed leading columns are ID, hex address, magic text and the prefixed name.
            tRet += this.AddressHex + tTab;
            tRet += this.Magic + tTab;
            // Name carries the "*" or space prefix.
            tRet += this.Name + tTab;
            for (int i = 0x04; i < 0x14; i++)
            {
                // Zero bytes become empty cells so that non-zero values stand out; the others
                // print as two hex digits.
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            // Corps name and troop count fill the two named columns after the first byte block.
            tRet += this.GundanName + tTab;
            tRet += this.Heisuu.ToString() + tTab;
            tRet += this.StrHouiButaiList + tTab;
            // Counts are left blank when zero rather than printing 0.
            tRet += this.CntHouiButaiList == 0x00 ? tTab : this.CntHouiButaiList.ToString() + tTab;
            for (int i = 0x24; i < 0x24 + 0x08; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            // Printed in decimal, unlike the hex byte cells around it.
            tRet += this.B4_002C == 0x00 ? tTab : this.B4_002C.ToString() + tTab;
            tRet += this.StrNyuujouKanouButaiList + tTab;
            tRet += this.CntList_0030 == 0x00 ? tTab : this.CntList_0030.ToString() + tTab;
            for (int i = 0x38; i < 0x38 + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.Magic2 + tTab;
            // The pointer prints as eight hex digits when non-zero.
            tRet += this.Ptr_0040 == 0x00 ? tTab : this.Ptr_0040.ToString("X8") + tTab;
            tRet += this.StrList_0044 + tTab;
            tRet += this.CntList_0044 == 0x00 ? tTab : this.CntList_0044.ToString() + tTab;
            for (int i = 0x4C; i < 0x4C + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrSyutsujinButaiList + tTab;
            tRet += this.CntSyutsujinButaiList == 0x00 ? tTab : this.CntSyutsujinButaiList.ToString() + tTab;
            for (int i = 0x58; i < 0x58 + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrNinmuBusyouList + tTab;
            tRet += this.CntNinmuBusyouList == 0x00 ? tTab : this.CntNinmuBusyouList.ToString() + tTab;
            for (int i = 0x64; i < 0x64 + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrList_0068 + tTab;
            tRet += this.CntList_0068 == 0x00 ? tTab : this.CntList_0068.ToString() + tTab;
            for (int i = 0x70; i < 0x70 + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrKoudouKanouBusyouList + tTab;
            tRet += this.CntKoudouKanouBusyouList == 0x00 ? tTab : this.CntKoudouKanouBusyouList.ToString() + tTab;
            for (int i = 0x7C; i < 0x7C + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrList_0080 + tTab;
            tRet += this.CntList_0080 == 0x00 ? tTab : this.CntList_0080.ToString() + tTab;
            for (int i = 0x88; i < 0x88 + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrRouninList + tTab;
            tRet += this.CntRouninList == 0x00 ? tTab : this.CntRouninList.ToString() + tTab;
            for (int i = 0x94; i < 0x94 + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrBusyouList_0098 + tTab;
            tRet += this.CntList_0098 == 0x00 ? tTab : this.CntList_0098.ToString() + tTab;
            for (int i = 0xA0; i < 0xA0 + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrBusyouList_00A4 + tTab;
            tRet += this.CntBusyouList_00A4 == 0x00 ? tTab : this.CntBusyouList_00A4.ToString() + tTab;
            for (int i = 0xAC; i < 0xAC + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            tRet += this.StrTatemonoList + tTab;
            tRet += this.CntTatemonoList == 0x00 ? tTab : this.CntTatemonoList.ToString() + tTab;
            for (int i = 0xB8; i < 0xB8 + 0x04; i++)
            {
                tRet += Buf[i] != 0x00 ? Buf[i].ToString("X2") + tTab : tTab;
            }
            // Lord name via the officer table, blank when there is no pointer.
            tRet += this.JousyuName + tTab;
            // TaikyuuNow reaches into the building table, so ToString needs that table loaded
            // whenever a building pointer is set.
            tRet += this.TaikyuuNow.ToString() + tTab;
            // Each date part is its own column, with the month and day printed as signed numbers.
            tRet += this.Nen + tTab + this.Tsuki + tTab + this.Nichi + tTab + this.Ji + tTab;
            tRet += this.BugyouName + tTab;
            tRet += this.Jinkou.ToString() + tTab;
            tRet += this.SyougyouNow.ToString() + tTab;
            tRet += this.KokudakaNow.ToString() + tTab;
            tRet += this.HeisyaNow.ToString() + tTab;
            tRet += this.SyougyouMax.ToString() + tTab;
            tRet += this.KokudakaMax.ToString() + tTab;
            tRet += this.HeisyaMax.ToString() + tTab;
            tRet += this.TaikyuuMax.ToString() + tTab;
            tRet += this.Shiki.ToString() + tTab;
            tRet += this.B2_00E8.ToString() + tTab;
            tRet += this.Tamichuu.ToString() + tTab;
            // Fortification pointers always print as raw hex, zero included as 00000000, unlike
            // the blanked cells earlier.
            tRet += this.PtrJoukaku1.ToString("X8") + tTab;
            tRet += this.PtrJoukaku2.ToString("X8") + tTab;
            tRet += this.PtrJoukaku3.ToString("X8") + tTab;
            tRet += this.PtrJoukaku4.ToString("X8") + tTab;
            tRet += this.PtrJoukaku5.ToString("X8") + tTab;
            tRet += this.PtrJoukaku6.ToString("X8") + tTab;
            tRet += this.PtrJoukaku7.ToString("X8") + tTab;
            // Ten section rows: the first continues the main row, and the other nine start on new
            // lines.
            for (int i = 0; i < 10; i++)
            {
                // Rows after the first begin on a new line.
                if (i != 0x00)
                {
                    tRet += Environment.NewLine;
                    // 126 tabs skip the 126 main columns so that each later section lines up under
                    // the Kukaku header.
                    for (int j = 0; j < 126; j++)
                    {
                        tRet += tTab;
                    }
                }
                // Each section formats its own columns.
                tRet += this.KukakuArray[i].ToString();
                if (i == 0x00)
                {
                    // Only the first row carries the 56 trailing bytes. This indexes Buf up to
                    // 11899, so the buffer must be at least 11900 bytes long.
                    for (int j = 11844; j <= 11899; j++)
                    {
                        tRet += Buf[j] != 0x00 ? Buf[j].ToString("X2") + tTab : tTab;
                    }
                }
            }
            #endregion
            // Removes the last character of the assembled text.
            tRet = tRet.Remove(tRet.Length - 1);
            return tRet;
        }

        /// <summary>
        /// Dumps every byte of Buf as its own column after the ID, address and name. Type 1 selects
        /// two-digit hex; any other value selects decimal.
        /// </summary>
        public string BufToString(int type)
        {
            // A StringBuilder is used here, since one column is appended per buffer byte.
            var retBuilder = new StringBuilder();
            const string delim = "\t";

            retBuilder.Append(this.ID);
            retBuilder.Append(delim);

            // Eight uppercase hex digits, the same form as AddressHex.
            retBuilder.Append(string.Format("{0:X8}", Address));
            retBuilder.Append(delim);

            // The name cell stays empty when there is no name pointer or the name table is not
            // loaded. Its delimiter is still appended, so the columns stay aligned.
            if (PtrKyotenName != 0x00 && Reference.KyotenNameTbl != null)
                retBuilder.Append(Reference.KyotenNameTbl.GetNameByAddress(PtrKyotenName));
            retBuilder.Append(delim);

            // Walks the whole buffer, so the column count equals Buf.Length plus three.
            foreach (byte b in Buf)
            {
                // The format is chosen per byte, but type is the same for every byte.
                switch (type)
                {
                    //↓表示フォーマット
                    case 1:
                        // Byte 255 prints as FF here and as 255 in the default branch.
                        retBuilder.Append(string.Format("{0:X2}", b));
                        retBuilder.Append(delim);
                        break;
                    default:
                        // Any type other than 1, including 0, gives decimal output.
                        retBuilder.Append(b);
                        retBuilder.Append(delim);
                        break;
                }
            }

            // Copies all but the last character, which is the tab after the final byte; with an
            // empty buffer it is the tab after the name cell.
            return retBuilder.ToString(0, retBuilder.Length - 1);
        }
        #endregion
    }
}
