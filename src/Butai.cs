/*
 * Wraps one fixed-size troop record copied out of the game process. The constructor reads
 * ButaiTable.Size bytes at the given address into a private buffer once, and every property
 * decodes its value from a fixed offset in that snapshot. Each setter compares against the current
 * value, patches the buffer, sends the whole buffer back through WriteData, and then raises
 * PropertyChanged so bound views re-read it. Derived properties turn pointers and type codes into
 * readable names through the Reference tables and N14Tool lookups. The list properties build
 * pointer-list objects on demand from a pointer and a count. GetTitle, ToString and BufToString
 * produce tab-separated lines, with GetTitle naming the columns that ToString fills in the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace N14PK
{
    /// <summary>
    /// 部隊クラス
    /// </summary>
    public class Butai : INotifyPropertyChanged
    {
        #region プロパティ
        /// <summary>部隊データ</summary>
        private byte[] Buf { get; set; }
        /// <summary>ページ番号</summary>
        public int ID { get; private set; }
        /// <summary>プロセス上での先頭アドレス</summary>
        public int Address { get; private set; }
        /// <summary>
        /// MagicInt and Magic read the same four bytes at 0x00: MagicInt as a 32-bit integer in
        /// machine byte order, Magic as BitConverter's hyphenated hex text. For bytes 01 02 03 04
        /// on a little-endian machine, MagicInt is 0x04030201 while Magic is "01-02-03-04".
        /// ToString prints the text form.
        /// </summary>
        public int MagicInt { get { return BitConverter.ToInt32(this.Buf, 0x00); } }
        public string Magic { get { return BitConverter.ToString(this.Buf, 0x00, 4); } }
        /// <summary>目標拠点・要所へのポインタ</summary>
        public int PtrMokuhyou1 { get { return BitConverter.ToInt32(this.Buf, 0x04); } }
        /// <summary>
        /// MokuhyouTypeID1 is the code that MokuhyouName1 switches on to decide how PtrMokuhyou1 is
        /// turned into a name. The pointer at 0x04 and the code at 0x08 form one target. The pair
        /// at 0x0C and 0x10 forms a second target, read by MokuhyouName2.
        /// </summary>
        public int MokuhyouTypeID1 { get { return BitConverter.ToInt32(this.Buf, 0x08); } }
        /// <summary>目標部隊へのポインタ</summary>
        public int PtrMokuhyou2 { get { return BitConverter.ToInt32(this.Buf, 0x0C); } }
        /// <summary>
        /// Neither this code nor PtrMokuhyou2 has a setter, so the second target can only be
        /// displayed through MokuhyouName2, not edited through this class.
        /// </summary>
        public int MokuhyouTypeID2 { get { return BitConverter.ToInt32(this.Buf, 0x10); } }
        /// <summary>軍団構造体へのポインタ</summary>
        public int PtrGundan
        {
            // PtrGundan is stored as a raw address, not an index. A value of 0 means the troop has
            // no corps, and GundanName, Syozoku and GundanSeiryokuID all check for that zero
            // before looking anything up.
            get { return BitConverter.ToInt32(this.Buf, 0x14); }
            set
            {
                // All setters in this class follow one order. They return early when the value is
                // unchanged, so no write and no event happen. Then they patch the bytes in Buf,
                // push Buf to the game with WriteData, and finally raise PropertyChanged. Patching
                // first matters because WriteData sends Buf exactly as it stands. Notifying last
                // means a listener that re-reads the property already sees the new bytes.
                if (value == this.PtrGundan) { return; }
                // BitConverter.GetBytes(int) yields four bytes in machine order. CopyTo overwrites
                // exactly offsets 0x14 to 0x17 in the buffer and leaves every other byte as it was
                // read.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x14);
                WriteData();
                OnPropertyChanged("PtrGundan");
                // GundanName is computed from PtrGundan and has no setter of its own, so it is
                // announced here. Without this second event, a bound label would keep showing the
                // old corps name after the pointer changes.
                OnPropertyChanged("GundanName");
            }
        }
        /// <summary>兵数</summary>
        public int Heisuu
        {
            // Heisuu is a full 32-bit value, while its ceiling HeisuuMax at 0xF8 is only 16 bits
            // wide. The short widens to int when the two are compared in the setter.
            get { return BitConverter.ToInt32(this.Buf, 0x18); }
            set
            {
                if (value == this.Heisuu) { return; }
                // Only an upper bound is enforced here. A value above HeisuuMax is lowered to it,
                // so with HeisuuMax 3000, setting 5000 stores 3000; zero and negative values pass
                // through unchanged. The equality test above runs first, so it compares the
                // current count with the requested number, not the clamped one.
                if (this.HeisuuMax < value) { value = this.HeisuuMax; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x18);
                WriteData();
                OnPropertyChanged("Heisuu");
            }
        }
        /// <summary>交戦部隊リストへのポインタ</summary>
        public int PtrButaiList1 { get { return BitConverter.ToInt32(this.Buf, 0x1C); } }
        /// <summary>交戦部隊List数</summary>
        public int CntButaiList1 { get { return BitConverter.ToInt32(this.Buf, 0x20); } 
            // The count setters change only the stored number, not the list the matching pointer
            // refers to. The list properties return null when their count is 0 and otherwise build
            // the list from the pointer. Setting a count to 0 therefore makes the list and its
            // display string empty in this view, whatever the pointer still holds.
            set
            {
                // As with every setter here, an equal value returns before WriteData. Re-entering
                // the same count in a bound editor never touches game memory and raises no event.
                if (value == this.CntButaiList1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x20);
                WriteData();
                OnPropertyChanged("CntButaiList1");
            }
        }
        /// <summary>交戦部隊部隊List-Next</summary>
        public int B4_024 { get { return BitConverter.ToInt32(this.Buf, 0x24); } }
        /// <summary>交戦部隊部隊List-Next</summary>
        public int B4_028 { get { return BitConverter.ToInt32(this.Buf, 0x28); } }
        /// <summary>交戦部隊部隊List-</summary>
        public int B4_02C { get { return BitConverter.ToInt32(this.Buf, 0x2C); } 
            // B4_02C has no descriptive name, but it gets the same write-through setter as the
            // named fields. It is edited as a raw 32-bit integer, and ToString shows it as eight
            // hex digits, or as a blank column when it is 0.
            set
            {
                if (value == this.B4_02C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2C);
                WriteData();
                OnPropertyChanged("B4_02C");
            }
        }
        /// <summary>会戦部隊リストへのポインタ</summary>
        public int PtrButaiList2 { get { return BitConverter.ToInt32(this.Buf, 0x30); } }
        /// <summary>会戦部隊List数</summary>
        public int CntButaiList2 { get { return BitConverter.ToInt32(this.Buf, 0x34); } 
            // CntButaiList2 gates KaisenButaiList the same way CntButaiList1 gates
            // KousenButaiList: at 0 the list is null and StrKaisenButaiList is empty.
            set
            {
                if (value == this.CntButaiList2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x34);
                WriteData();
                OnPropertyChanged("CntButaiList2");
            }
        }
        /// <summary>会戦部隊List-</summary>
        public int B4_038 { get{ return BitConverter.ToInt32(this.Buf, 0x38); } }
        /// <summary>部隊構造体の03Cは常に「FF-FF-FF-FF」</summary>
        public string Magic_03C { get { return BitConverter.ToString(this.Buf, 0x3C, 4); } }
        /// <summary>所属拠点・国人へのポインタ</summary>
        public int PtrSyozokuKyoten { get { return BitConverter.ToInt32(this.Buf, 0x40); } }
        /// <summary>所属拠点・国人へのポインタ種別</summary>
        public int SyozokuKyotenTypeID { get { return BitConverter.ToInt32(this.Buf, 0x44); } }
        /// <summary>隊員武将List</summary>
        public int PtrHenseiList { get { return BitConverter.ToInt32(this.Buf, 0x48); } }
        /// <summary>隊員武将List数</summary>
        public int CntHenseiList { get { return BitConverter.ToInt32(this.Buf, 0x4C); }
            // CntHenseiList also drives Name and StrHenseiList through HenseiList. When it is 0,
            // both return an empty string no matter what PtrHenseiList contains, so editing it
            // changes the troop's displayed name.
            set
            {
                if (value == this.CntHenseiList) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x4C);
                WriteData();
                OnPropertyChanged("CntHenseiList");
            }
        }
        /// <summary>隊員武将List-Next</summary>
        public int B4_050 { get { return BitConverter.ToInt32(this.Buf, 0x50); } }
        /// <summary>捕虜武将List</summary>
        public int PtrHoryoList { get { return BitConverter.ToInt32(this.Buf, 0x54); } }
        /// <summary>捕虜武将List数</summary>
        public int CntHoryoList { get { return BitConverter.ToInt32(this.Buf, 0x58); } 
            // CntHoryoList is the only gate for HoryoList. Setting it to 0 hides the list in this
            // view but leaves PtrHoryoList as it was.
            set
            {
                if (value == this.CntHoryoList) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x58);
                WriteData();
                OnPropertyChanged("CntHoryoList");
            }
        }
        /// <summary>捕虜武将List-</summary>
        public int B4_05C { get{ return BitConverter.ToInt32(this.Buf, 0x5C); } }
        /// <summary>部隊配置マスでのX位置</summary>
        public int PosX
        {
            // PosX and PosY are plain 32-bit integers with no range check, so any value the caller
            // sets is written into the game as is. ToString shows a zero coordinate as a blank
            // column rather than as 0.
            get { return BitConverter.ToInt32(this.Buf, 0x60); }
            set
            {
                if (value == this.PosX) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x60);
                WriteData();
                OnPropertyChanged("PosX");
            }
        }
        /// <summary>部隊配置マスでのY位置</summary>
        public int PosY
        {
            get { return BitConverter.ToInt32(this.Buf, 0x64); }
            set
            {
                if (value == this.PosY) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x64);
                WriteData();
                OnPropertyChanged("PosY");
            }
        }
        /// <summary>出発方向の反転を切り替えるパラメータ。差分は0x10</summary>
        public int Direction1
        {
            // Direction1 and Direction2 sit at 0x68 and 0x6C. The Direction2 getter spells its
            // offset in lowercase (0x6c), which is the same number its setter writes to.
            get { return BitConverter.ToInt32(this.Buf, 0x68); }
            set
            {
                if (value == this.Direction1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x68);
                WriteData();
                OnPropertyChanged("Direction1");
            }
        }
        /// <summary>出発方向の反転を切り替えるパラメータ。差分は0x10</summary>
        public int Direction2
        {
            get { return BitConverter.ToInt32(this.Buf, 0x6c); }
            set
            {
                if (value == this.Direction2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x6C);
                WriteData();
                OnPropertyChanged("Direction2");
            }
        }
        /// <summary>部隊構造体の070は常に「AA-AA-AA-AA」</summary>
        public string Magic_070 { get { return BitConverter.ToString(this.Buf, 0x70, 4); } }
        //このアドレス「00 00 00 00」
        public int B4_074
        {
            // B4_074 is editable like the named fields. Unlike most raw four-byte slots, ToString
            // prints it in decimal rather than hex.
            get { return BitConverter.ToInt32(this.Buf, 0x74); }
            set
            {
                if (value == this.B4_074) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x74);
                WriteData();
                OnPropertyChanged("B4_074");
            }
        }

        //WP1
        /// <summary>WP1の部隊構造体の078は「FF-FF-FF-FF」</summary>
        public string Magic_WP1 { get { return BitConverter.ToString(this.Buf, 0x78, 4); } }
        /// <summary>目標拠点・要所へのポインタWP1</summary>
        public int PtrMokuhyou_WP1 { get { return BitConverter.ToInt32(this.Buf, 0x7C); } }
        /// <summary>
        /// Each waypoint block is 0x10 bytes with the same layout: a four-byte marker, a target
        /// pointer, a target type code and two 16-bit values. WP1 starts at 0x78, and block n
        /// starts at 0x78 + (n - 1) × 0x10. So WP8 starts at 0x78 + 0x70 = 0xE8, matching the
        /// offsets used below. Only the two 16-bit values of each block have setters.
        /// </summary>
        public int MokuhyouTypeID_WP1 { get { return BitConverter.ToInt32(this.Buf, 0x80); } }
        /// <summary>
        /// The 16-bit fields use BitConverter.ToInt16 and the short overload of GetBytes, so a
        /// write changes exactly two bytes (0x84 and 0x85 here). If the property type were widened
        /// to int, GetBytes would return four bytes and overwrite the neighbouring field at 0x86.
        /// </summary>
        public short B2_WP1_1
        {
            get { return BitConverter.ToInt16(this.Buf, 0x84); }
            set
            {
                if (value == this.B2_WP1_1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x84);
                WriteData();
                OnPropertyChanged("B2_WP1_1");
            }
        }
        /// <summary>
        /// B2_WP1_2 takes the two bytes right after B2_WP1_1, at 0x86 and 0x87. Together they fill
        /// the end of the WP1 block just before WP2's marker at 0x88. Values range from -32768 to
        /// 32767.
        /// </summary>
        public short B2_WP1_2
        {
            get { return BitConverter.ToInt16(this.Buf, 0x86); }
            set
            {
                if (value == this.B2_WP1_2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x86);
                WriteData();
                OnPropertyChanged("B2_WP1_2");
            }
        }

        //WP2
        /// <summary>WP2の部隊構造体の088は「FF-FF-FF-FF」</summary>
        public string Magic_WP2 { get { return BitConverter.ToString(this.Buf, 0x88, 4); } }
        /// <summary>目標拠点・要所へのポインタWP2</summary>
        public int PtrMokuhyou_WP2 { get { return BitConverter.ToInt32(this.Buf, 0x8C); } }
        /// <summary>
        /// WP2 is WP1 shifted by 0x10: marker at 0x88, pointer at 0x8C, type code at 0x90, and the
        /// two shorts at 0x94 and 0x96.
        /// </summary>
        public int MokuhyouTypeID_WP2 { get { return BitConverter.ToInt32(this.Buf, 0x90); } }
        public short B2_WP2_1
        {
            get { return BitConverter.ToInt16(this.Buf, 0x94); }
            set
            {
                if (value == this.B2_WP2_1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x94);
                WriteData();
                OnPropertyChanged("B2_WP2_1");
            }
        }
        public short B2_WP2_2
        {
            get { return BitConverter.ToInt16(this.Buf, 0x96); }
            set
            {
                if (value == this.B2_WP2_2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x96);
                WriteData();
                OnPropertyChanged("B2_WP2_2");
            }
        }

        //WP3
        /// <summary>WP3の部隊構造体の098は「FF-FF-FF-FF」</summary>
        public string Magic_WP3 { get { return BitConverter.ToString(this.Buf, 0x98, 4); } }
        /// <summary>目標拠点・要所へのポインタWP3</summary>
        public int PtrMokuhyou_WP3 { get { return BitConverter.ToInt32(this.Buf, 0x9C); } }
        /// <summary>
        /// WP3 occupies 0x98 to 0xA7. Its type code at 0xA0 is switched on by MokuhyouName_WP3 in
        /// the same way as the other targets.
        /// </summary>
        public int MokuhyouTypeID_WP3 { get { return BitConverter.ToInt32(this.Buf, 0xA0); } }
        public short B2_WP3_1
        {
            get { return BitConverter.ToInt16(this.Buf, 0xA4); }
            set
            {
                if (value == this.B2_WP3_1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xA4);
                WriteData();
                OnPropertyChanged("B2_WP3_1");
            }
        }
        public short B2_WP3_2
        {
            get { return BitConverter.ToInt16(this.Buf, 0xA6); }
            set
            {
                if (value == this.B2_WP3_2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xA6);
                WriteData();
                OnPropertyChanged("B2_WP3_2");
            }
        }

        //WP4
        /// <summary>WP4の部隊構造体の0A8は「FF-FF-FF-FF」</summary>
        public string Magic_WP4 { get { return BitConverter.ToString(this.Buf, 0xA8, 4); } }
        /// <summary>目標拠点・要所へのポインタWP4</summary>
        public int PtrMokuhyou_WP4 { get { return BitConverter.ToInt32(this.Buf, 0xAC); } }
        /// <summary>
        /// WP4 occupies 0xA8 to 0xB7, with the two editable shorts at 0xB4 and 0xB6.
        /// </summary>
        public int MokuhyouTypeID_WP4 { get { return BitConverter.ToInt32(this.Buf, 0xB0); } }
        public short B2_WP4_1
        {
            get { return BitConverter.ToInt16(this.Buf, 0xB4); }
            set
            {
                if (value == this.B2_WP4_1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xB4);
                WriteData();
                OnPropertyChanged("B2_WP4_1");
            }
        }
        public short B2_WP4_2
        {
            get { return BitConverter.ToInt16(this.Buf, 0xB6); }
            set
            {
                if (value == this.B2_WP4_2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xB6);
                WriteData();
                OnPropertyChanged("B2_WP4_2");
            }
        }

        //WP5
        /// <summary>WP5の部隊構造体の0B8は「FF-FF-FF-FF」</summary>
        public string Magic_WP5 { get { return BitConverter.ToString(this.Buf, 0xB8, 4); } }
        /// <summary>目標拠点・要所へのポインタWP5</summary>
        public int PtrMokuhyou_WP5 { get { return BitConverter.ToInt32(this.Buf, 0xBC); } }
        /// <summary>
        /// WP5 occupies 0xB8 to 0xC7, with the two editable shorts at 0xC4 and 0xC6.
        /// </summary>
        public int MokuhyouTypeID_WP5 { get { return BitConverter.ToInt32(this.Buf, 0xC0); } }
        public short B2_WP5_1
        {
            get { return BitConverter.ToInt16(this.Buf, 0xC4); }
            set
            {
                if (value == this.B2_WP5_1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xC4);
                WriteData();
                OnPropertyChanged("B2_WP5_1");
            }
        }
        public short B2_WP5_2
        {
            get { return BitConverter.ToInt16(this.Buf, 0xC6); }
            set
            {
                if (value == this.B2_WP5_2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xC6);
                WriteData();
                OnPropertyChanged("B2_WP5_2");
            }
        }

        //WP6
        /// <summary>WP6の部隊構造体の0C8は「FF-FF-FF-FF」</summary>
        public string Magic_WP6 { get { return BitConverter.ToString(this.Buf, 0xC8, 4); } }
        /// <summary>目標拠点・要所へのポインタWP6</summary>
        public int PtrMokuhyou_WP6 { get { return BitConverter.ToInt32(this.Buf, 0xCC); } }
        /// <summary>
        /// WP6 occupies 0xC8 to 0xD7, with the two editable shorts at 0xD4 and 0xD6.
        /// </summary>
        public int MokuhyouTypeID_WP6 { get { return BitConverter.ToInt32(this.Buf, 0xD0); } }
        public short B2_WP6_1
        {
            get { return BitConverter.ToInt16(this.Buf, 0xD4); }
            set
            {
                if (value == this.B2_WP6_1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xD4);
                WriteData();
                OnPropertyChanged("B2_WP6_1");
            }
        }
        public short B2_WP6_2
        {
            get { return BitConverter.ToInt16(this.Buf, 0xD6); }
            set
            {
                if (value == this.B2_WP6_2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xD6);
                WriteData();
                OnPropertyChanged("B2_WP6_2");
            }
        }

        //WP7
        /// <summary>WP7の部隊構造体の0D8は「FF-FF-FF-FF」</summary>
        public string Magic_WP7 { get { return BitConverter.ToString(this.Buf, 0xD8, 4); } }
        /// <summary>目標拠点・要所へのポインタWP7</summary>
        public int PtrMokuhyou_WP7 { get { return BitConverter.ToInt32(this.Buf, 0xDC); } }
        /// <summary>
        /// WP7 occupies 0xD8 to 0xE7, with the two editable shorts at 0xE4 and 0xE6.
        /// </summary>
        public int MokuhyouTypeID_WP7 { get { return BitConverter.ToInt32(this.Buf, 0xE0); } }
        public short B2_WP7_1 { 
            get { return BitConverter.ToInt16(this.Buf, 0xE4); }
            set
            {
                if (value == this.B2_WP7_1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE4);
                WriteData();
                OnPropertyChanged("B2_WP7_1");
            }
        }
        public short B2_WP7_2
        {
            get { return BitConverter.ToInt16(this.Buf, 0xE6); }
            set
            {
                if (value == this.B2_WP7_2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE6);
                WriteData();
                OnPropertyChanged("B2_WP7_2");
            }
        }

        //WP8
        /// <summary>WP8の部隊構造体の0E8は「FF-FF-FF-FF」</summary>
        public string Magic_WP8 { get { return BitConverter.ToString(this.Buf, 0xE8, 4); } }
        /// <summary>目標拠点・要所へのポインタWP8</summary>
        public int PtrMokuhyou_WP8 { get { return BitConverter.ToInt32(this.Buf, 0xEC); } }
        /// <summary>
        /// WP8 is the last block, 0xE8 to 0xF7. HeisuuMax follows immediately at 0xF8, so a
        /// two-byte write at 0xF6 ends exactly where HeisuuMax begins.
        /// </summary>
        public int MokuhyouTypeID_WP8 { get { return BitConverter.ToInt32(this.Buf, 0xF0); } }
        public short B2_WP8_1
        {
            get { return BitConverter.ToInt16(this.Buf, 0xF4); }
            set
            {
                if (value == this.B2_WP8_1) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xF4);
                WriteData();
                OnPropertyChanged("B2_WP8_1");
            }
        }
        public short B2_WP8_2
        {
            get { return BitConverter.ToInt16(this.Buf, 0xF6); }
            set
            {
                if (value == this.B2_WP8_2) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xF6);
                WriteData();
                OnPropertyChanged("B2_WP8_2");
            }
        }

        /// <summary>最大兵数</summary>
        public short HeisuuMax
        {
            // HeisuuMax is a signed 16-bit value, so it tops out at 32767. Heisuu's setter reads
            // it on every write to clamp the troop count. Changing HeisuuMax here does not rewrite
            // Heisuu, so the stored troop count keeps its current value until Heisuu itself is
            // set.
            get { return BitConverter.ToInt16(this.Buf, 0xF8); }
            set
            {
                if (value == this.HeisuuMax) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0xF8);
                WriteData();
                OnPropertyChanged("HeisuuMax");
            }
        }

        /// <summary>兵糧日数</summary>
        public byte HyourouNissuu
        {
            // Single-byte fields are read and written directly in Buf without BitConverter. The
            // byte property type limits values to 0 to 255, so a caller cannot set more than 255
            // here.
            get { return Buf[0xFA]; }
            set
            {
                if (value == this.HyourouNissuu) { return; }
                Buf[0xFA] = value;
                WriteData();
                OnPropertyChanged("HyourouNissuu");
            }
        }

        /// <summary>部隊構造体FB</summary>
        public byte B1_0FB
        {
            // B1_0FB is the byte just before the flag area at 0xFC. ToString shows it as two
            // uppercase hex digits, for example 10 as "0A".
            get { return Buf[0xFB]; }
            set
            {
                if (value == this.B1_0FB) { return; }
                Buf[0xFB] = value;
                WriteData();
                OnPropertyChanged("B1_0FB");
            }
        }

        //004 waking 移動不可
        public bool Bt00_0FC
        {
            // The 32 Bt properties each read one flag from the area starting at 0xFC, passing
            // Tool.MyBitConverter that offset together with a bit position from 0 to 31 that
            // matches the number in the property name. The matching setter hands IntoBytes the
            // same offset and bit position, so the getter and setter of one property always
            // address the same flag.
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 0); }
            set
            {
                if (this.Bt00_0FC == value) { return; }
                // The early return compares bools, so setting a flag to the value it already holds
                // writes nothing and raises no event. Otherwise the bool becomes 1 or 0 before it
                // is stored.
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 0, 1);
                WriteData();
                OnPropertyChanged("Bt00_0FC");
            }
        }

        //008 relax 疲労回復中
        public bool Bt01_0FC
        {
            // Bt01 follows exactly the pattern of Bt00 with bit position 1. Only the bit position
            // and the property name string differ between these properties, and the name passed to
            // OnPropertyChanged must stay identical to the property name for bindings to refresh.
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 1); }
            set
            {
                if (this.Bt01_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 1, 1);
                WriteData();
                OnPropertyChanged("Bt01_0FC");
            }
        }
        //010 kibasirutyuu 騎馬移動1ターン目
        public bool Bt02_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 2); }
            set
            {
                if (this.Bt02_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 2, 1);
                WriteData();
                OnPropertyChanged("Bt02_0FC");
            }
        }
        //020 送迎中
        public bool Bt03_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 3); }
            set
            {
                if (this.Bt03_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 3, 1);
                WriteData();
                OnPropertyChanged("Bt03_0FC");
            }
        }
        //040 移動経過
        public bool Bt04_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 4); }
            set
            {
                if (this.Bt04_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 4, 1);
                WriteData();
                OnPropertyChanged("Bt04_0FC");
            }
        }
        //080 出立点移動()
        public bool Bt05_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 5); }
            set
            {
                if (this.Bt05_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 5, 1);
                WriteData();
                OnPropertyChanged("Bt05_0FC");
            }
        }
        //100 目的地移動
        public bool Bt06_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 6); }
            set
            {
                if (this.Bt06_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 6, 1);
                WriteData();
                OnPropertyChanged("Bt06_0FC");
            }
        }
        //200 逃走中
        public bool Bt07_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 7); }
            set
            {
                if (this.Bt07_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 7, 1);
                WriteData();
                OnPropertyChanged("Bt07_0FC");
            }
        }
        //400 帰還中
        public bool Bt08_0FC
        {
            // From Bt08 onward, bit positions of 8 and above are passed while the offset stays
            // 0xFC. The next named field, Magic_100, begins at 0x100, which leaves the four bytes
            // 0xFC to 0xFF for these 32 flags.
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 8); }
            set
            {
                if (this.Bt08_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 8, 1);
                WriteData();
                OnPropertyChanged("Bt08_0FC");
            }
        }
        //800
        public bool Bt09_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 9); }
            set
            {
                if (this.Bt09_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 9, 1);
                WriteData();
                OnPropertyChanged("Bt09_0FC");
            }
        }
        //1000 自由行動()
        public bool Bt10_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 10); }
            set
            {
                if (this.Bt10_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 10, 1);
                WriteData();
                OnPropertyChanged("Bt10_0FC");
            }
        }
        //2000 編成交戦
        public bool Bt11_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 11); }
            set
            {
                if (this.Bt11_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 11, 1);
                WriteData();
                OnPropertyChanged("Bt11_0FC");
            }
        }
        /// <summary>
        /// Bt12 through Bt14 have no descriptive comment, but they are editable like the others.
        /// They appear in GetTitle and ToString as columns b12_FC to b14_FC.
        /// </summary>
        public bool Bt12_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 12); }
            set
            {
                if (this.Bt12_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 12, 1);
                WriteData();
                OnPropertyChanged("Bt12_0FC");
            }
        }
        public bool Bt13_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 13); }
            set
            {
                if (this.Bt13_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 13, 1);
                WriteData();
                OnPropertyChanged("Bt13_0FC");
            }
        }
        public bool Bt14_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 14); }
            set
            {
                if (this.Bt14_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 14, 1);
                WriteData();
                OnPropertyChanged("Bt14_0FC");
            }
        }
        //交戦部隊
        public bool Bt15_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 15); }
            set
            {
                if (this.Bt15_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 15, 1);
                WriteData();
                OnPropertyChanged("Bt15_0FC");
            }
        }
        /// <summary>
        /// Bt16 to Bt18, like Bt20 to Bt27 and Bt30 to Bt31, are exposed only by bit position.
        /// ToString writes "1" in their column when set and leaves it blank when clear.
        /// </summary>
        public bool Bt16_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 16); }
            set
            {
                if (this.Bt16_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 16, 1);
                WriteData();
                OnPropertyChanged("Bt16_0FC");
            }
        }
        public bool Bt17_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 17); }
            set
            {
                if (this.Bt17_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 17, 1);
                WriteData();
                OnPropertyChanged("Bt17_0FC");
            }
        }
        public bool Bt18_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 18); }
            set
            {
                if (this.Bt18_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 18, 1);
                WriteData();
                OnPropertyChanged("Bt18_0FC");
            }
        }
        //会戦部隊
        public bool Bt19_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 19); }
            set
            {
                if (this.Bt19_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 19, 1);
                WriteData();
                OnPropertyChanged("Bt19_0FC");
            }
        }
        public bool Bt20_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 20); }
            set
            {
                if (this.Bt20_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 20, 1);
                WriteData();
                OnPropertyChanged("Bt20_0FC");
            }
        }
        public bool Bt21_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 21); }
            set
            {
                if (this.Bt21_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 21, 1);
                WriteData();
                OnPropertyChanged("Bt21_0FC");
            }
        }
        public bool Bt22_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 22); }
            set
            {
                if (this.Bt22_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 22, 1);
                WriteData();
                OnPropertyChanged("Bt22_0FC");
            }
        }
        public bool Bt23_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 23); }
            set
            {
                if (this.Bt23_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 23, 1);
                WriteData();
                OnPropertyChanged("Bt23_0FC");
            }
        }
        public bool Bt24_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 24); }
            set
            {
                if (this.Bt24_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 24, 1);
                WriteData();
                OnPropertyChanged("Bt24_0FC");
            }
        }
        public bool Bt25_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 25); }
            set
            {
                if (this.Bt25_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 25, 1);
                WriteData();
                OnPropertyChanged("Bt25_0FC");
            }
        }
        public bool Bt26_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 26); }
            set
            {
                if (this.Bt26_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 26, 1);
                WriteData();
                OnPropertyChanged("Bt26_0FC");
            }
        }
        public bool Bt27_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 27); }
            set
            {
                if (this.Bt27_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 27, 1);
                WriteData();
                OnPropertyChanged("Bt27_0FC");
            }
        }
        /// <summary>
        /// GetTitle labels the columns for bits 28 and 29 as 軍馬b28 and 鉄砲b29, while the properties
        /// keep the plain Bt28_0FC and Bt29_0FC names. A search by column title will not find these
        /// property names.
        /// </summary>
        public bool Bt28_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 28); }
            set
            {
                if (this.Bt28_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 28, 1);
                WriteData();
                OnPropertyChanged("Bt28_0FC");
            }
        }
        public bool Bt29_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 29); }
            set
            {
                if (this.Bt29_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 29, 1);
                WriteData();
                OnPropertyChanged("Bt29_0FC");
            }
        }
        public bool Bt30_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 30); }
            set
            {
                if (this.Bt30_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 30, 1);
                WriteData();
                OnPropertyChanged("Bt30_0FC");
            }
        }
        public bool Bt31_0FC
        {
            get { return Tool.MyBitConverter.ToBool(this.Buf, 0xFC, 31); }
            set
            {
                if (this.Bt31_0FC == value) { return; }
                int bitValue = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(bitValue, this.Buf, 0xfc, 31, 1);
                WriteData();
                OnPropertyChanged("Bt31_0FC");
            }
        }

        /// <summary>部隊構造体の100は常に「53-71-03-10」</summary>
        public string Magic_100 { get { return BitConverter.ToString(this.Buf, 0x100, 4); } }
        /// <summary>
        /// From 0x104 to 0x1D0, the record is exposed as raw 32-bit slots. Ptr_108, Ptr_10C,
        /// Ptr_118, Ptr_124 and the 0x134/0x138 target pair are read-only; the rest use the
        /// standard write-through setter.
        /// </summary>
        public int B4_104
        {
            get { return BitConverter.ToInt32(this.Buf, 0x104); }
            set
            {
                if (value == this.B4_104) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x104);
                WriteData();
                OnPropertyChanged("B4_104");
            }
        }
        // 00 00 00 00
        public int Ptr_108 { get { return BitConverter.ToInt32(this.Buf, 0x108); } }
        // 00 00 00 00
        public int Ptr_10C { get { return BitConverter.ToInt32(this.Buf, 0x10C); } }
        /// <summary>
        /// ToString prints every raw slot in this range as eight hex digits. The exception is
        /// MokuhyouTypeID_138, which it prints in decimal. Negative values therefore appear in
        /// their two's-complement hex form, such as -1 as "FFFFFFFF".
        /// </summary>
        public int B4_110
        {
            get { return BitConverter.ToInt32(this.Buf, 0x110); }
            set
            {
                if (value == this.B4_110) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x110);
                WriteData();
                OnPropertyChanged("B4_110");
            }
        }
        // 00 00 00 00
        public int B4_114
        {
            get { return BitConverter.ToInt32(this.Buf, 0x114); }
            set
            {
                if (value == this.B4_114) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x114);
                WriteData();
                OnPropertyChanged("B4_114");
            }
        }
        // 00 00 00 00
        public int Ptr_118 { get { return BitConverter.ToInt32(this.Buf, 0x118); } }
        public int B4_11C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x11C); }
            set
            {
                if (value == this.B4_11C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x11C);
                WriteData();
                OnPropertyChanged("B4_11C");
            }
        }
        // 00 00 00 00
        public int B4_120
        {
            get { return BitConverter.ToInt32(this.Buf, 0x120); }
            set
            {
                if (value == this.B4_120) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x120);
                WriteData();
                OnPropertyChanged("B4_120");
            }
        }
        // 00 00 00 00
        public int Ptr_124 { get { return BitConverter.ToInt32(this.Buf, 0x124); } }
        public int B4_128
        {
            get { return BitConverter.ToInt32(this.Buf, 0x128); }
            set
            {
                if (value == this.B4_128) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x128);
                WriteData();
                OnPropertyChanged("B4_128");
            }
        }
        // 00 00 00 00
        public int B4_12C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x12C); }
            set
            {
                if (value == this.B4_12C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x12C);
                WriteData();
                OnPropertyChanged("B4_12C");
            }
        }
        // 00 00 00 00
        public int B4_130
        {
            get { return BitConverter.ToInt32(this.Buf, 0x130); }
            set
            {
                if (value == this.B4_130) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x130);
                WriteData();
                OnPropertyChanged("B4_130");
            }
        }
        /// <summary>目標拠点・要所へのポインタ</summary>
        public int PtrMokuhyou_134 { get { return BitConverter.ToInt32(this.Buf, 0x134); } }
        /// <summary>
        /// PtrMokuhyou_134 and MokuhyouTypeID_138 form another pointer-and-type target.
        /// MokuhyouName134 resolves it with the same case rules as the eight waypoint targets and
        /// the two head targets.
        /// </summary>
        public int MokuhyouTypeID_138 { get { return BitConverter.ToInt32(this.Buf, 0x138); } }
        public int B4_13C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x13C); }
            set
            {
                if (value == this.B4_13C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x13C);
                WriteData();
                OnPropertyChanged("B4_13C");
            }
        }
        public int B4_140
        {
            get { return BitConverter.ToInt32(this.Buf, 0x140); }
            set
            {
                if (value == this.B4_140) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x140);
                WriteData();
                OnPropertyChanged("B4_140");
            }
        }
        public int B4_144
        {
            get { return BitConverter.ToInt32(this.Buf, 0x144); }
            set
            {
                if (value == this.B4_144) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x144);
                WriteData();
                OnPropertyChanged("B4_144");
            }
        }
        public int B4_148
        {
            get { return BitConverter.ToInt32(this.Buf, 0x148); }
            set
            {
                if (value == this.B4_148) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x148);
                WriteData();
                OnPropertyChanged("B4_148");
            }
        }
        public int B4_14C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x14C); }
            set
            {
                if (value == this.B4_14C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x14C);
                WriteData();
                OnPropertyChanged("B4_14C");
            }
        }
        public int B4_150
        {
            get { return BitConverter.ToInt32(this.Buf, 0x150); }
            set
            {
                if (value == this.B4_150) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x150);
                WriteData();
                OnPropertyChanged("B4_150");
            }
        }
        public int B4_154
        {
            get { return BitConverter.ToInt32(this.Buf, 0x154); }
            set
            {
                if (value == this.B4_154) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x154);
                WriteData();
                OnPropertyChanged("B4_154");
            }
        }
        public int B4_158
        {
            get { return BitConverter.ToInt32(this.Buf, 0x158); }
            set
            {
                if (value == this.B4_158) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x158);
                WriteData();
                OnPropertyChanged("B4_158");
            }
        }
        public int B4_15C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x15C); }
            set
            {
                if (value == this.B4_15C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x15C);
                WriteData();
                OnPropertyChanged("B4_15C");
            }
        }
        public int B4_160
        {
            get { return BitConverter.ToInt32(this.Buf, 0x160); }
            set
            {
                if (value == this.B4_160) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x160);
                WriteData();
                OnPropertyChanged("B4_160");
            }
        }
        public int B4_164
        {
            get { return BitConverter.ToInt32(this.Buf, 0x164); }
            set
            {
                if (value == this.B4_164) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x164);
                WriteData();
                OnPropertyChanged("B4_164");
            }
        }
        public int B4_168
        {
            get { return BitConverter.ToInt32(this.Buf, 0x168); }
            set
            {
                if (value == this.B4_168) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x168);
                WriteData();
                OnPropertyChanged("B4_168");
            }
        }
        public int B4_16C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x16C); }
            set
            {
                if (value == this.B4_16C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x16C);
                WriteData();
                OnPropertyChanged("B4_16C");
            }
        }
        public int B4_170
        {
            get { return BitConverter.ToInt32(this.Buf, 0x170); }
            set
            {
                if (value == this.B4_170) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x170);
                WriteData();
                OnPropertyChanged("B4_170");
            }
        }
        public int B4_174
        {
            get { return BitConverter.ToInt32(this.Buf, 0x174); }
            set
            {
                if (value == this.B4_174) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x174);
                WriteData();
                OnPropertyChanged("B4_174");
            }
        }
        public int B4_178
        {
            get { return BitConverter.ToInt32(this.Buf, 0x178); }
            set
            {
                if (value == this.B4_178) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x178);
                WriteData();
                OnPropertyChanged("B4_178");
            }
        }
        public int B4_17C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x17C); }
            set
            {
                if (value == this.B4_17C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x17C);
                WriteData();
                OnPropertyChanged("B4_17C");
            }
        }
        public int B4_180
        {
            get { return BitConverter.ToInt32(this.Buf, 0x180); }
            set
            {
                if (value == this.B4_180) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x180);
                WriteData();
                OnPropertyChanged("B4_180");
            }
        }
        public int B4_184
        {
            get { return BitConverter.ToInt32(this.Buf, 0x184); }
            set
            {
                if (value == this.B4_184) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x184);
                WriteData();
                OnPropertyChanged("B4_184");
            }
        }
        public int B4_188
        {
            get { return BitConverter.ToInt32(this.Buf, 0x188); }
            set
            {
                if (value == this.B4_188) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x188);
                WriteData();
                OnPropertyChanged("B4_188");
            }
        }
        public int B4_18C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x18C); }
            set
            {
                if (value == this.B4_18C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x18C);
                WriteData();
                OnPropertyChanged("B4_18C");
            }
        }
        public int B4_190
        {
            get { return BitConverter.ToInt32(this.Buf, 0x190); }
            set
            {
                if (value == this.B4_190) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x190);
                WriteData();
                OnPropertyChanged("B4_190");
            }
        }

        //194  このアドレス「00 00 00 00」
        public int B4_194
        {
            // B4_194 carries a note that these bytes hold zero. It is still writable, so a value
            // set here goes to the game like any other field.
            get { return BitConverter.ToInt32(this.Buf, 0x194); }
            set
            {
                if (value == this.B4_194) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x194);
                WriteData();
                OnPropertyChanged("B4_194");
            }
        }
        //198
        public int B4_198
        {
            get { return BitConverter.ToInt32(this.Buf, 0x198); }
            set
            {
                if (value == this.B4_198) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x198);
                WriteData();
                OnPropertyChanged("B4_198");
            }
        }
        //19C
        public int B4_19C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x19C); }
            set
            {
                if (value == this.B4_19C) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x19C);
                WriteData();
                OnPropertyChanged("B4_19C");
            }
        }
        //1A0  このアドレス「00 00 00 00」
        public int B4_1A0
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1A0); }
            set
            {
                if (value == this.B4_1A0) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1A0);
                WriteData();
                OnPropertyChanged("B4_1A0");
            }
        }
        //1A4
        public int B4_1A4
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1A4); }
            set
            {
                if (value == this.B4_1A4) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1A4);
                WriteData();
                OnPropertyChanged("B4_1A4");
            }
        }
        //1A8
        public int B4_1A8
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1A8); }
            set
            {
                if (value == this.B4_1A8) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1A8);
                WriteData();
                OnPropertyChanged("B4_1A8");
            }
        }
        //1AC
        public int B4_1AC
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1AC); }
            set
            {
                if (value == this.B4_1AC) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1AC);
                WriteData();
                OnPropertyChanged("B4_1AC");
            }
        }
        //1B0
        public int B4_1B0
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1B0); }
            set
            {
                if (value == this.B4_1B0) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1B0);
                WriteData();
                OnPropertyChanged("B4_1B0");
            }
        }
        //1B4
        public int B4_1B4
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1B4); }
            set
            {
                if (value == this.B4_1B4) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1B4);
                WriteData();
                OnPropertyChanged("B4_1B4");
            }
        }
        //1B8
        public int B4_1B8
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1B8); }
            set
            {
                if (value == this.B4_1B8) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1B8);
                WriteData();
                OnPropertyChanged("B4_1B8");
            }
        }
        //1BC
        public int B4_1BC
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1BC); }
            set
            {
                if (value == this.B4_1BC) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1BC);
                WriteData();
                OnPropertyChanged("B4_1BC");
            }
        }
        //1C0
        public int B4_1C0
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1C0); }
            set
            {
                if (value == this.B4_1C0) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1C0);
                WriteData();
                OnPropertyChanged("B4_1C0");
            }
        }
        //1C4
        public int B4_1C4
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1C4); }
            set
            {
                if (value == this.B4_1C4) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1C4);
                WriteData();
                OnPropertyChanged("B4_1C4");
            }
        }
        //1C8
        public int B4_1C8
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1C8); }
            set
            {
                if (value == this.B4_1C8) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1C8);
                WriteData();
                OnPropertyChanged("B4_1C8");
            }
        }
        //1CC
        public int B4_1CC
        {
            get { return BitConverter.ToInt32(this.Buf, 0x1CC); }
            set
            {
                if (value == this.B4_1CC) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1CC);
                WriteData();
                OnPropertyChanged("B4_1CC");
            }
        }
        //1D0
        public int B4_1D0
        {
            // B4_1D0 is the highest field read, ending at offset 0x1D3. The buffer filled by
            // SetData must be at least 0x1D4 bytes long, or BitConverter throws for the fields
            // past its end, and ToString, which reads every field, throws with them.
            get { return BitConverter.ToInt32(this.Buf, 0x1D0); }
            set
            {
                if (value == this.B4_1D0) { return; }
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x1D0);
                WriteData();
                OnPropertyChanged("B4_1D0");
            }
        }

        /// <summary>
        /// 自身の先頭アドレス(16進数)
        /// </summary>
        public string AddressHex { get { return this.Address.ToString("X8"); } }
        /// <summary>軍団名</summary>
        public string GundanName
        {
            get
            {
                // A zero pointer means no corps and yields an empty string. Syozoku relies on that
                // empty string to fall back to the 国人衆 faction name.
                if (this.PtrGundan == 0) { return string.Empty; }
                // When GundanTbl is set, the corps name comes from its address lookup. When it is
                // null, the raw pointer is shown as eight uppercase hex digits, so 0x1A2B3C
                // becomes "001A2B3C".
                if (Reference.GundanTbl != null)
                { return Reference.GundanTbl.GetNameByAddress(PtrGundan); }
                return this.PtrGundan.ToString("X8");
            }
        }

        /// <summary>国人衆の勢力名を取得</summary>
        public string KokujinSyozokuSeiryoku
        {
            get
            {
                // Only troops whose affiliation type code equals the 国人衆 member get a name here.
                // The faction is found by the affiliation's name, which SyozokuKyotenName produces
                // from the same pointer and type code. Any other code returns an empty string.
                if ((int)Reference.SyozaiName.国人衆 == this.SyozokuKyotenTypeID)
                {
                    return Reference.KokujinTbl.GetSaikouShijiSeiryokuNameByName(this.SyozokuKyotenName);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 所属一覧リストボックス表示用文字列を取得:軍団名,国人勢力名
        /// </summary>
        public string Syozoku
        {
            get
            {
                // The corps name takes priority when it is non-empty. Otherwise the 国人衆 faction
                // name is used, which is itself empty for other affiliation types, so a troop with
                // neither shows an empty string.
                if (!string.IsNullOrEmpty(this.GundanName))
                { return this.GundanName; }
                return this.KokujinSyozokuSeiryoku;
            }
        }

        public string Name
        {
            get
            {
                string result = string.Empty;
                // The troop's name is the first member's name from HenseiList followed by "隊".
                // When CntHenseiList is 0, HenseiList is null and the empty result is returned.
                // Each read builds the list again through HenseiList, because that property
                // creates a new list object on every access.
                if (this.HenseiList != null)
                { return N14Tool.GetNameByAddress(this.HenseiList.GetPtrFirstData(), IndexAddressTable.Index.武将) + "隊"; }
                return result;
            }
        }

        /// <summary>軍団の勢力</summary>
        public int GundanSeiryokuID
        {
            get
            {
                //国人衆で登場する武将が所属する部隊
                if ((int)Reference.SyozaiName.国人衆 == this.SyozokuKyotenTypeID)
                {
                    // For 国人衆 troops, the faction ID comes from the KokujinTbl entry found by the
                    // affiliation's name. When no entry matches, the result is -1.
                    Kokujin kk = Reference.KokujinTbl.GetDataByName(this.SyozokuKyotenName);
                    if (kk != null) { return kk.SaikouShijiSeiryokuID; }
                    return -1;
                }
                // Otherwise, the GundanTbl entry indexed by PtrGundan supplies the faction
                // pointer, and -1 is passed on when PtrGundan is 0. SeiryokuTbl then maps that
                // pointer to a faction ID.
                int addressSeiryoku = (this.PtrGundan != 0) ? Reference.GundanTbl[this.PtrGundan].PtrSeiryoku : -1;
                return Reference.SeiryokuTbl.GetIDByAddress(addressSeiryoku);
            }
        }

        /// <summary>目標部隊の名前</summary>
        public string MokuhyouName1
        {
            get
            {
                string result = string.Empty;
                // The type code picks how the pointer is shown. The 城 code resolves through the 拠点
                // index, 部隊 through the 部隊 index, 0x11 as "要所:" plus hex, and 無し as empty text;
                // any other code prints both numbers.
                switch (this.MokuhyouTypeID1)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou1, IndexAddressTable.Index.拠点);
                        break;
                    // Code 部隊 looks the pointer up in the 部隊 index, so a target that is another
                    // troop shows that troop's name.
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou1, IndexAddressTable.Index.部隊);
                        break;
                    // Code 0x11 is not looked up in any table. The pointer is printed after the
                    // "要所:" prefix, for example "要所:00401000".
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou1.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    // Unlisted codes keep both numbers visible: type 9 with pointer 0x00ABCDEF
                    // gives "9:00ABCDEF", the code in decimal and the pointer as eight hex digits.
                    default:
                        result = this.MokuhyouTypeID1.ToString() + ":" + this.PtrMokuhyou1.ToString("X8");
                        break;
                }
                return result;
            }
        }
        /// <summary>目標部隊の名前</summary>
        public string MokuhyouName2
        {
            get
            {
                string result = string.Empty;
                // MokuhyouName2 applies the same rules to the second head target at 0x0C and 0x10.
                switch (this.MokuhyouTypeID2)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou2, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou2, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou2.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID2.ToString() + ":" + this.PtrMokuhyou2.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>WP1目標部隊の名前</summary>
        public string MokuhyouName_WP1
        {
            get
            {
                string result = string.Empty;
                // The waypoint name properties repeat the head-target switch for each block. WP1
                // reads its pointer at 0x7C and its code at 0x80.
                switch (this.MokuhyouTypeID_WP1)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP1, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP1, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_WP1.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_WP1.ToString() + ":" + this.PtrMokuhyou_WP1.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>WP2目標部隊の名前</summary>
        public string MokuhyouName_WP2
        {
            get
            {
                string result = string.Empty;
                // WP2 reads its pointer at 0x8C and its code at 0x90. The 無し case and the unset
                // result both give an empty string, so an unused waypoint leaves a blank column.
                switch (this.MokuhyouTypeID_WP2)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP2, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP2, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_WP2.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_WP2.ToString() + ":" + this.PtrMokuhyou_WP2.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>WP3目標部隊の名前</summary>
        public string MokuhyouName_WP3
        {
            get
            {
                string result = string.Empty;
                // WP3 reads its pointer at 0x9C and its code at 0xA0.
                switch (this.MokuhyouTypeID_WP3)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP3, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP3, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_WP3.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_WP3.ToString() + ":" + this.PtrMokuhyou_WP3.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>WP4目標部隊の名前</summary>
        public string MokuhyouName_WP4
        {
            get
            {
                string result = string.Empty;
                // WP4 reads its pointer at 0xAC and its code at 0xB0.
                switch (this.MokuhyouTypeID_WP4)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP4, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP4, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_WP4.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_WP4.ToString() + ":" + this.PtrMokuhyou_WP4.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>WP5目標部隊の名前</summary>
        public string MokuhyouName_WP5
        {
            get
            {
                string result = string.Empty;
                // WP5 reads its pointer at 0xBC and its code at 0xC0.
                switch (this.MokuhyouTypeID_WP5)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP5, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP5, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_WP5.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_WP5.ToString() + ":" + this.PtrMokuhyou_WP5.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>WP6目標部隊の名前</summary>
        public string MokuhyouName_WP6
        {
            get
            {
                string result = string.Empty;
                // WP6 reads its pointer at 0xCC and its code at 0xD0.
                switch (this.MokuhyouTypeID_WP6)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP6, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP6, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_WP6.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_WP6.ToString() + ":" + this.PtrMokuhyou_WP6.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>WP7目標部隊の名前</summary>
        public string MokuhyouName_WP7
        {
            get
            {
                string result = string.Empty;
                // WP7 reads its pointer at 0xDC and its code at 0xE0.
                switch (this.MokuhyouTypeID_WP7)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP7, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP7, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_WP7.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_WP7.ToString() + ":" + this.PtrMokuhyou_WP7.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>WP8目標部隊の名前</summary>
        public string MokuhyouName_WP8
        {
            get
            {
                string result = string.Empty;
                // WP8 reads its pointer at 0xEC and its code at 0xF0. It is the last waypoint
                // target before the HeisuuMax field.
                switch (this.MokuhyouTypeID_WP8)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP8, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_WP8, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_WP8.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_WP8.ToString() + ":" + this.PtrMokuhyou_WP8.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>所属拠点の名前</summary>
        public string SyozokuKyotenName
        {
            get
            {
                // The zero-pointer test comes before the type switch. A record with a type code
                // but no pointer therefore shows an empty name rather than a "type:hex" string.
                if (this.PtrSyozokuKyoten == 0) { return string.Empty; }
                string result = string.Empty;
                // The int code is cast to the enum, and codes with no matching case fall through
                // to default. Type 7 with pointer 0x00123456 gives "7:00123456".
                switch ((Reference.SyozaiName)this.SyozokuKyotenTypeID)
                {
                    case Reference.SyozaiName.城:
                        // Castle-type affiliations are named from KyotenTbl, and 国人衆 ones from
                        // KokujinTbl. Each table is looked up by the record address, not by an
                        // index.
                        result = Reference.KyotenTbl.GetNameByAddress(this.PtrSyozokuKyoten);
                        break;
                    case Reference.SyozaiName.国人衆:
                        result = Reference.KokujinTbl.GetNameByAddress(this.PtrSyozokuKyoten);
                        break;
                    case Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.SyozokuKyotenTypeID + ":" + this.PtrSyozokuKyoten.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>目標134部隊の名前</summary>
        public string MokuhyouName134
        {
            get
            {
                string result = string.Empty;
                // The target at 0x134 is switched on the code at 0x138 with the same rules as the
                // other targets, including the "要所:" text for code 0x11.
                switch (this.MokuhyouTypeID_138)
                {
                    case (int)Reference.SyozaiName.城:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_134, IndexAddressTable.Index.拠点);
                        break;
                    case (int)Reference.SyozaiName.部隊:
                        result = N14Tool.GetNameByAddress(this.PtrMokuhyou_134, IndexAddressTable.Index.部隊);
                        break;
                    case 0x11:
                        result = "要所:" + this.PtrMokuhyou_134.ToString("X8");
                        break;
                    case (int)Reference.SyozaiName.無し:
                        break;
                    default:
                        result = this.MokuhyouTypeID_138.ToString() + ":" + this.PtrMokuhyou_134.ToString("X8");
                        break;
                }
                return result;
            }
        }

        /// <summary>交戦部隊リスト</summary>
        public N14Tool.PointerListType2 KousenButaiList
        {
            get
            {
                // A count of 0 gives null instead of an empty list, and callers check for null.
                // Every read builds a fresh list object through Create, so StrKousenButaiList,
                // which reads this property twice, builds the list twice.
                if (this.CntButaiList1 == 0) { return null; }
                return N14Tool.PointerListType2.Create(this.PtrButaiList1);
            }
        }

        /// <summary>交戦部隊リストの文字列</summary>
        public string StrKousenButaiList
        {
            get
            {
                // A null list gives an empty string. Otherwise the members are named through the
                // 部隊 index, since this list holds troops.
                if (this.KousenButaiList == null) { return string.Empty; }
                return this.KousenButaiList.GetNameListString(IndexAddressTable.Index.部隊);
            }
        }

        /// <summary>会戦部隊リスト</summary>
        public N14Tool.PointerListType2 KaisenButaiList
        {
            get
            {
                // Gated by CntButaiList2 and built from PtrButaiList2. It follows the same
                // null-when-zero rule and creates a new object on every access.
                if (this.CntButaiList2 == 0) { return null; }
                return N14Tool.PointerListType2.Create(this.PtrButaiList2);
            }
        }

        /// <summary>会戦部隊リストの文字列</summary>
        public string StrKaisenButaiList
        {
            get
            {
                // Members of this list are also troops, so their names come from the 部隊 index.
                if (this.KaisenButaiList == null) { return string.Empty; }
                return this.KaisenButaiList.GetNameListString(IndexAddressTable.Index.部隊);
            }
        }

        /// <summary>隊員リスト</summary>
        public N14Tool.PointerListType2 HenseiList
        {
            get
            {
                // Gated by CntHenseiList. Name uses only the first pointer of this list, while
                // StrHenseiList names every member.
                if (this.CntHenseiList == 0) { return null; }
                return N14Tool.PointerListType2.Create(this.PtrHenseiList);
            }
        }

        /// <summary>隊員リストの文字列</summary>
        public string StrHenseiList
        {
            get
            {
                // Members are officers, so their names come from the 武将 index rather than the 部隊
                // index.
                if (this.HenseiList == null) { return string.Empty; }
                return this.HenseiList.GetNameListString(IndexAddressTable.Index.武将);
            }
        }

        /// <summary>捕虜リスト</summary>
        public N14Tool.PointerListType2 HoryoList
        {
            get
            {
                // Gated by CntHoryoList and built from PtrHoryoList. A count of 0 hides the list
                // even if the pointer is non-zero.
                if (this.CntHoryoList == 0) { return null; }
                return N14Tool.PointerListType2.Create(this.PtrHoryoList);
            }
        }

        /// <summary>捕虜リストの文字列</summary>
        public string StrHoryoList
        {
            get
            {
                // Prisoners are officers too, so the 武将 index is used for their names.
                if (this.HoryoList == null) { return string.Empty; }
                return this.HoryoList.GetNameListString(IndexAddressTable.Index.武将);
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 指定の先頭アドレス・ページ番号で部隊インスタンスを初期化
        /// </summary>
        /// <param name="address">先頭アドレス</param>
        /// <param name="id">ページ番号0以上</param>
        public Butai(int address, int id)
        {
            // ID and Address must be set before SetData, because SetData reads from Address. The
            // buffer is read only here, so the properties reflect the game state at construction
            // until a new instance is made.
            this.ID = id;
            this.Address = address;
            SetData();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 常)現在のデータをこのインスタンスに反映
        /// </summary>
        private void SetData() { this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, ButaiTable.Size); }

        /// <summary>
        /// (非正規)データ書込み
        /// </summary>
        public void WriteData()
        {
            //ゲームの起動を確認
            if (Process.Open() == IntPtr.Zero)
            { return; }

            // The entire buffer is written back, so every field of the record, not only the edited
            // one, is set to the values held in Buf. When Process.Open returns IntPtr.Zero,
            // nothing is written, but the setter has already changed Buf and still raises
            // PropertyChanged, so the view shows the new value.
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
        }

        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Setters raise this event with their own property name. PtrGundan also raises it for
        /// GundanName, so views bound to that derived text refresh too.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event arguments carry only the property name. A listener re-reads the property,
        /// which decodes the value again from Buf.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler ev = PropertyChanged; // イベントハンドラのコピーを作成（シャローコピー）
            if (ev != null) // いくつかのスレッドが同時にアクセスしたときnullチェックは必要。
            {
                // リスナーにイベント発生を通知
                ev(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// BufToStringで出力に使うタイトル文字列
        /// </summary>
        /// <returns></returns>
        public static string GetTitle()
        {
            // The column order here must match ToString one for one, since each title names the
            // column ToString fills at the same position. When a field is added to one, the other
            // needs the same column in the same place.
            string str = string.Empty;
            char tb = '\t';
            str += "ID" + tb;
            str += "アドレス" + tb;
            str += "MAGIC" + tb;
            str += "目標拠点" + tb;
            str += "目標部隊" + tb;
            str += "軍団" + tb;
            str += "兵数" + tb;
            str += "交戦部隊リスト" + tb;
            // Each "Cnt" title follows the list column it counts, and each "_4B" or "_2B" title
            // names a raw four- or two-byte slot by its offset.
            str += "Cnt" + tb;
            str += "24_4B" + tb;
            str += "28_4B" + tb;
            str += "2C_4B" + tb;
            str += "会戦部隊リスト" + tb;
            str += "Cnt" + tb;
            str += "38_4B" + tb;
            str += "Magic03C" + tb;
            str += "所属拠点" + tb;
            str += "タイプ" + tb;
            str += "編成リスト" + tb;
            str += "Cnt" + tb;
            str += "50_4B" + tb;

            str += "捕虜リスト" + tb;
            str += "Cnt" + tb;
            str += "5C_4B" + tb;
            str += "X位置" + tb;
            str += "Y位置" + tb;
            str += "方向関連1" + tb;
            str += "方向関連2" + tb;
            str += "Magic70" + tb;
            str += "74_4B" + tb;
            str += "WP1Magic" + tb;
            str += "目標WP1" + tb;
            str += "タイプWP1" + tb;
            str += "1-1_2B" + tb;
            str += "1-2_2B" + tb;
            str += "WP2Magic" + tb;
            str += "目標WP2" + tb;
            str += "タイプWP2" + tb;
            str += "2-1_2B" + tb;
            str += "2-2_2B" + tb;
            str += "WP3Magic" + tb;
            str += "目標WP3" + tb;
            str += "タイプWP3" + tb;
            str += "3-1_2B" + tb;
            str += "3-2_2B" + tb;
            str += "WP4Magic" + tb;
            str += "目標WP4" + tb;
            str += "タイプWP4" + tb;
            str += "4-1_2B" + tb;
            str += "4-2_2B" + tb;
            str += "WP5Magic" + tb;
            str += "目標WP5" + tb;
            str += "タイプWP5" + tb;
            str += "5-1_2B" + tb;
            str += "5-2_2B" + tb;
            str += "WP6Magic" + tb;
            str += "目標WP6" + tb;
            str += "タイプWP6" + tb;
            str += "6-1_2B" + tb;
            str += "6-2_2B" + tb;
            str += "WP7Magic" + tb;
            str += "目標WP7" + tb;
            str += "タイプWP7" + tb;
            str += "7-1_2B" + tb;
            str += "7-2_2B" + tb;
            str += "WP8Magic" + tb;
            str += "目標WP8" + tb;
            str += "タイプWP8" + tb;
            str += "8-1_2B" + tb;
            str += "8-2_2B" + tb;
            str += "最大兵数" + tb;
            str += "兵糧日数" + tb;
            str += "FB" + tb;
            // The b00_FC to b31_FC titles follow the 32 flag properties in bit order. Only bits 28
            // and 29 get different labels.
            str += "b00_FC" + tb;
            str += "b01_FC" + tb;
            str += "b02_FC" + tb;
            str += "b03_FC" + tb;
            str += "b04_FC" + tb;
            str += "b05_FC" + tb;
            str += "b06_FC" + tb;
            str += "b07_FC" + tb;
            str += "b08_FC" + tb;
            str += "b09_FC" + tb;
            str += "b10_FC" + tb;
            str += "b11_FC" + tb;
            str += "b12_FC" + tb;
            str += "b13_FC" + tb;
            str += "b14_FC" + tb;
            str += "b15_FC" + tb;
            str += "b16_FC" + tb;
            str += "b17_FC" + tb;
            str += "b18_FC" + tb;
            str += "b19_FC" + tb;
            str += "b20_FC" + tb;
            str += "b21_FC" + tb;
            str += "b22_FC" + tb;
            str += "b23_FC" + tb;
            str += "b24_FC" + tb;
            str += "b25_FC" + tb;
            str += "b26_FC" + tb;
            str += "b27_FC" + tb;

            str += "軍馬b28" + tb;
            str += "鉄砲b29" + tb;
            str += "b30_FC" + tb;
            str += "b31_FC" + tb;
            str += "Magic100" + tb;
            str += "104_4B" + tb;
            str += "ptr108" + tb;
            str += "ptr10C" + tb;
            str += "110_4B" + tb;
            str += "114_4B" + tb;
            str += "ptr118" + tb;
            str += "11C_4B" + tb;
            str += "120_4B" + tb;
            str += "ptr124" + tb;
            str += "128_4B" + tb;
            str += "12C_4B" + tb;
            str += "130_4B" + tb;
            str += "目標134" + tb;
            str += "タイプ" + tb;
            str += "13C_4B" + tb;
            str += "140_4B" + tb;
            str += "144_4B" + tb;
            str += "148_4B" + tb;
            str += "14C_4B" + tb;
            str += "150_4B" + tb;
            str += "154_4B" + tb;
            str += "158_4B" + tb;
            str += "15C_4B" + tb;
            str += "160_4B" + tb;
            str += "164_4B" + tb;
            str += "168_4B" + tb;
            str += "16C_4B" + tb;
            str += "170_4B" + tb;
            str += "174_4B" + tb;
            str += "178_4B" + tb;
            str += "17C_4B" + tb;
            str += "180_4B" + tb;
            str += "184_4B" + tb;
            str += "188_4B" + tb;
            str += "18C_4B" + tb;
            str += "190_4B" + tb;
            str += "194_4B" + tb;
            str += "198_4B" + tb;
            str += "19C_4B" + tb;
            str += "1A0_4B" + tb;
            str += "1A4_4B" + tb;
            str += "1A8_4B" + tb;
            str += "1AC_4B" + tb;
            str += "1B0_4B" + tb;
            str += "1B4_4B" + tb;
            str += "1B8_4B" + tb;
            str += "1BC_4B" + tb;
            str += "1C0_4B" + tb;
            str += "1C4_4B" + tb;
            str += "1C8_4B" + tb;
            str += "1CC_4B" + tb;
            str += "1D0_4B" + tb;

            //最後に余分なタブを削る
            str = str.Remove(str.Length - 1);
            return str;
        }

        /// <summary>
        /// 部隊の現状を"タブ区切り"でまとめて返す
        /// 結合用GetTitle()で、そのまま利用可能
        /// </summary>
        /// <returns>改行文字などが無い</returns>
        public override string ToString()
        {
            // Each field contributes exactly one tab whether it is blank or not, which keeps the
            // values under the GetTitle columns. A count of 0 adds "\t", and a count of 3 adds
            // "3\t".
            string str = string.Empty;
            string tb = "\t";
            str += this.ID.ToString() + tb;
            str += this.AddressHex + tb;
            str += this.Magic + tb;
            str += this.MokuhyouName1 + tb;
            str += this.MokuhyouName2 + tb;
            str += this.GundanName + tb;
            // Heisuu is always printed, even when it is 0. HeisuuMax, HyourouNissuu and most other
            // numbers become blank when zero.
            str += this.Heisuu.ToString() + tb;
            str += this.StrKousenButaiList + tb;

            // Counts, positions, directions and type codes are printed in decimal. Unnamed
            // four-byte slots are printed as eight hex digits, so 0x2C with value 255 shows
            // "000000FF".
            str += (this.CntButaiList1 == 0) ? tb : this.CntButaiList1.ToString() + tb;
            str += (this.B4_024 == 0) ? tb : this.B4_024.ToString("X8") + tb;
            str += (this.B4_028 == 0) ? tb : this.B4_028.ToString("X8") + tb;
            str += (this.B4_02C == 0) ? tb : this.B4_02C.ToString("X8") + tb;
            
            str += this.StrKaisenButaiList + tb;
            str += (this.CntButaiList2 == 0) ? tb : this.CntButaiList2.ToString() + tb;
            str += (this.B4_038 == 0) ? tb : this.B4_038.ToString("X8") + tb;
            
            // The marker fields are always printed as hyphenated hex text, since Magic_03C and the
            // other markers are strings, not numbers.
            str += this.Magic_03C + tb;
            str += this.SyozokuKyotenName + tb;
            str += (this.SyozokuKyotenTypeID == 0) ? tb : this.SyozokuKyotenTypeID.ToString() + tb;
            
            str += this.StrHenseiList + tb;
            str += (this.CntHenseiList == 0) ? tb : this.CntHenseiList.ToString() + tb;
            str += (this.B4_050 == 0) ? tb : this.B4_050.ToString("X8") + tb;
            
            str += this.StrHoryoList + tb;
            str += (this.CntHoryoList == 0) ? tb : this.CntHoryoList.ToString() + tb;
            
            str += (this.B4_05C == 0) ? tb : this.B4_05C.ToString("X8") + tb;

            str += (this.PosX == 0) ? tb : this.PosX.ToString() + tb;
            str += (this.PosY == 0) ? tb : this.PosY.ToString() + tb;
            str += (this.Direction1 == 0) ? tb : this.Direction1.ToString() + tb;
            str += (this.Direction2 == 0) ? tb : this.Direction2.ToString() + tb;

            str += this.Magic_070 + tb;
            str += (this.B4_074 == 0) ? tb : this.B4_074.ToString() + tb;

            str += this.Magic_WP1 + tb;
            str += this.MokuhyouName_WP1 + tb;
            str += (this.MokuhyouTypeID_WP1 == 0) ? tb : this.MokuhyouTypeID_WP1.ToString() + tb;
            str += (this.B2_WP1_1 == 0) ? tb : this.B2_WP1_1.ToString() + tb;
            str += (this.B2_WP1_2 == 0) ? tb : this.B2_WP1_2.ToString() + tb;

            str += this.Magic_WP2 + tb;
            str += this.MokuhyouName_WP2 + tb;
            str += (this.MokuhyouTypeID_WP2 == 0) ? tb : this.MokuhyouTypeID_WP2.ToString() + tb;
            str += (this.B2_WP2_1 == 0) ? tb : this.B2_WP2_1.ToString() + tb;
            str += (this.B2_WP2_2 == 0) ? tb : this.B2_WP2_2.ToString() + tb;

            str += this.Magic_WP3 + tb;
            str += this.MokuhyouName_WP3 + tb;
            str += (this.MokuhyouTypeID_WP3 == 0) ? tb : this.MokuhyouTypeID_WP3.ToString() + tb;
            str += (this.B2_WP3_1 == 0) ? tb : this.B2_WP3_1.ToString() + tb;
            str += (this.B2_WP3_2 == 0) ? tb : this.B2_WP3_2.ToString() + tb;

            str += this.Magic_WP4 + tb;
            str += this.MokuhyouName_WP4 + tb;
            str += (this.MokuhyouTypeID_WP4 == 0) ? tb : this.MokuhyouTypeID_WP4.ToString() + tb;
            str += (this.B2_WP4_1 == 0) ? tb : this.B2_WP4_1.ToString() + tb;
            str += (this.B2_WP4_2 == 0) ? tb : this.B2_WP4_2.ToString() + tb;

            str += this.Magic_WP5 + tb;
            str += this.MokuhyouName_WP5 + tb;
            str += (this.MokuhyouTypeID_WP5 == 0) ? tb : this.MokuhyouTypeID_WP5.ToString() + tb;
            str += (this.B2_WP5_1 == 0) ? tb : this.B2_WP5_1.ToString() + tb;
            str += (this.B2_WP5_2 == 0) ? tb : this.B2_WP5_2.ToString() + tb;

            str += this.Magic_WP6 + tb;
            str += this.MokuhyouName_WP6 + tb;
            str += (this.MokuhyouTypeID_WP6 == 0) ? tb : this.MokuhyouTypeID_WP6.ToString() + tb;
            str += (this.B2_WP6_1 == 0) ? tb : this.B2_WP6_1.ToString() + tb;
            str += (this.B2_WP6_2 == 0) ? tb : this.B2_WP6_2.ToString() + tb;

            str += this.Magic_WP7 + tb;
            str += this.MokuhyouName_WP7 + tb;
            str += (this.MokuhyouTypeID_WP7 == 0) ? tb : this.MokuhyouTypeID_WP7.ToString() + tb;
            str += (this.B2_WP7_1 == 0) ? tb : this.B2_WP7_1.ToString() + tb;
            str += (this.B2_WP7_2 == 0) ? tb : this.B2_WP7_2.ToString() + tb;

            str += this.Magic_WP8 + tb;
            str += this.MokuhyouName_WP8 + tb;
            str += (this.MokuhyouTypeID_WP8 == 0) ? tb : this.MokuhyouTypeID_WP8.ToString() + tb;
            str += (this.B2_WP8_1 == 0) ? tb : this.B2_WP8_1.ToString() + tb;
            str += (this.B2_WP8_2 == 0) ? tb : this.B2_WP8_2.ToString() + tb;

            str += (this.HeisuuMax == 0) ? tb : this.HeisuuMax.ToString() + tb;
            str += (this.HyourouNissuu == 0) ? tb : this.HyourouNissuu.ToString() + tb;
            str += (this.B1_0FB == 0) ? tb : this.B1_0FB.ToString("X2") + tb;
            // Flags print "1" when set and an empty column when clear, so a row with no flags set
            // shows 32 consecutive tabs.
            str += (this.Bt00_0FC) ? "1" + tb : tb;
            str += (this.Bt01_0FC) ? "1" + tb : tb;
            str += (this.Bt02_0FC) ? "1" + tb : tb;
            str += (this.Bt03_0FC) ? "1" + tb : tb;
            str += (this.Bt04_0FC) ? "1" + tb : tb;
            str += (this.Bt05_0FC) ? "1" + tb : tb;
            str += (this.Bt06_0FC) ? "1" + tb : tb;
            str += (this.Bt07_0FC) ? "1" + tb : tb;
            str += (this.Bt08_0FC) ? "1" + tb : tb;
            str += (this.Bt09_0FC) ? "1" + tb : tb;
            str += (this.Bt10_0FC) ? "1" + tb : tb;
            str += (this.Bt11_0FC) ? "1" + tb : tb;
            str += (this.Bt12_0FC) ? "1" + tb : tb;
            str += (this.Bt13_0FC) ? "1" + tb : tb;
            str += (this.Bt14_0FC) ? "1" + tb : tb;
            str += (this.Bt15_0FC) ? "1" + tb : tb;
            str += (this.Bt16_0FC) ? "1" + tb : tb;
            str += (this.Bt17_0FC) ? "1" + tb : tb;
            str += (this.Bt18_0FC) ? "1" + tb : tb;
            str += (this.Bt19_0FC) ? "1" + tb : tb;
            str += (this.Bt20_0FC) ? "1" + tb : tb;
            str += (this.Bt21_0FC) ? "1" + tb : tb;
            str += (this.Bt22_0FC) ? "1" + tb : tb;
            str += (this.Bt23_0FC) ? "1" + tb : tb;
            str += (this.Bt24_0FC) ? "1" + tb : tb;
            str += (this.Bt25_0FC) ? "1" + tb : tb;
            str += (this.Bt26_0FC) ? "1" + tb : tb;
            str += (this.Bt27_0FC) ? "1" + tb : tb;
            str += (this.Bt28_0FC) ? "1" + tb : tb;
            str += (this.Bt29_0FC) ? "1" + tb : tb;
            str += (this.Bt30_0FC) ? "1" + tb : tb;
            str += (this.Bt31_0FC) ? "1" + tb : tb;

            str += this.Magic_100 + tb;
            str += (this.B4_104 == 0) ? tb : this.B4_104.ToString("X8") + tb;
            str += (this.Ptr_108 == 0) ? tb : this.Ptr_108.ToString("X8") + tb;
            str += (this.Ptr_10C == 0) ? tb : this.Ptr_10C.ToString("X8") + tb;
            str += (this.B4_110 == 0) ? tb : this.B4_110.ToString("X8") + tb;
            str += (this.B4_114 == 0) ? tb : this.B4_114.ToString("X8") + tb;
            str += (this.Ptr_118 == 0) ? tb : this.Ptr_118.ToString("X8") + tb;
            str += (this.B4_11C == 0) ? tb : this.B4_11C.ToString("X8") + tb;
            str += (this.B4_120 == 0) ? tb : this.B4_120.ToString("X8") + tb;
            str += (this.Ptr_124 == 0) ? tb : this.Ptr_124.ToString("X8") + tb;
            str += (this.B4_128 == 0) ? tb : this.B4_128.ToString("X8") + tb;
            str += (this.B4_12C == 0) ? tb : this.B4_12C.ToString("X8") + tb;
            str += (this.B4_130 == 0) ? tb : this.B4_130.ToString("X8") + tb;
            str += this.MokuhyouName134 + tb;
            // The type code at 0x138 is the one raw slot in the tail printed in decimal, matching
            // the other type columns.
            str += (this.MokuhyouTypeID_138 == 0) ? tb : this.MokuhyouTypeID_138.ToString() + tb;
            str += (this.B4_13C == 0) ? tb : this.B4_13C.ToString("X8") + tb;
            str += (this.B4_140 == 0) ? tb : this.B4_140.ToString("X8") + tb;
            str += (this.B4_144 == 0) ? tb : this.B4_144.ToString("X8") + tb;
            str += (this.B4_148 == 0) ? tb : this.B4_148.ToString("X8") + tb;
            str += (this.B4_14C == 0) ? tb : this.B4_14C.ToString("X8") + tb;
            str += (this.B4_150 == 0) ? tb : this.B4_150.ToString("X8") + tb;
            str += (this.B4_154 == 0) ? tb : this.B4_154.ToString("X8") + tb;
            str += (this.B4_158 == 0) ? tb : this.B4_158.ToString("X8") + tb;
            str += (this.B4_15C == 0) ? tb : this.B4_15C.ToString("X8") + tb;
            str += (this.B4_160 == 0) ? tb : this.B4_160.ToString("X8") + tb;
            str += (this.B4_164 == 0) ? tb : this.B4_164.ToString("X8") + tb;
            str += (this.B4_168 == 0) ? tb : this.B4_168.ToString("X8") + tb;
            str += (this.B4_16C == 0) ? tb : this.B4_16C.ToString("X8") + tb;
            str += (this.B4_170 == 0) ? tb : this.B4_170.ToString("X8") + tb;
            str += (this.B4_174 == 0) ? tb : this.B4_174.ToString("X8") + tb;
            str += (this.B4_178 == 0) ? tb : this.B4_178.ToString("X8") + tb;
            str += (this.B4_17C == 0) ? tb : this.B4_17C.ToString("X8") + tb;
            str += (this.B4_180 == 0) ? tb : this.B4_180.ToString("X8") + tb;
            str += (this.B4_184 == 0) ? tb : this.B4_184.ToString("X8") + tb;
            str += (this.B4_188 == 0) ? tb : this.B4_188.ToString("X8") + tb;
            str += (this.B4_18C == 0) ? tb : this.B4_18C.ToString("X8") + tb;
            str += (this.B4_190 == 0) ? tb : this.B4_190.ToString("X8") + tb;
            str += (this.B4_194 == 0) ? tb : this.B4_194.ToString("X8") + tb;
            str += (this.B4_198 == 0) ? tb : this.B4_198.ToString("X8") + tb;
            str += (this.B4_19C == 0) ? tb : this.B4_19C.ToString("X8") + tb;
            str += (this.B4_1A0 == 0) ? tb : this.B4_1A0.ToString("X8") + tb;
            str += (this.B4_1A4 == 0) ? tb : this.B4_1A4.ToString("X8") + tb;
            str += (this.B4_1A8 == 0) ? tb : this.B4_1A8.ToString("X8") + tb;
            str += (this.B4_1AC == 0) ? tb : this.B4_1AC.ToString("X8") + tb;
            str += (this.B4_1B0 == 0) ? tb : this.B4_1B0.ToString("X8") + tb;
            str += (this.B4_1B4 == 0) ? tb : this.B4_1B4.ToString("X8") + tb;
            str += (this.B4_1B8 == 0) ? tb : this.B4_1B8.ToString("X8") + tb;
            str += (this.B4_1BC == 0) ? tb : this.B4_1BC.ToString("X8") + tb;
            str += (this.B4_1C0 == 0) ? tb : this.B4_1C0.ToString("X8") + tb;
            str += (this.B4_1C4 == 0) ? tb : this.B4_1C4.ToString("X8") + tb;
            str += (this.B4_1C8 == 0) ? tb : this.B4_1C8.ToString("X8") + tb;
            str += (this.B4_1CC == 0) ? tb : this.B4_1CC.ToString("X8") + tb;
            str += (this.B4_1D0 == 0) ? tb : this.B4_1D0.ToString("X8") + tb;

            //最後に余分なタブを削る
            str = str.Remove(str.Length - 1);
            return str;
        }

        /// <summary>
        /// One ID column and one address column are followed by one column per byte of Buf. Its
        /// column count depends on ButaiTable.Size, and GetTitle's titles do not apply to it.
        /// </summary>
        public string BufToString(int type)
        {
            string str = string.Empty;
            char tb = '\t';
            str += this.ID.ToString() + tb;
            // The address is formatted the same way as AddressHex: eight uppercase hex digits.
            str += string.Format("{0:X8}", this.Address) + tb;
            foreach (byte st in Buf)
            {
                // A type of 1 prints each byte as two hex digits; any other value prints it in
                // decimal. A byte 0xFF appears as "FF" in the first case and "255" in the second.
                if (type == 1)
                {
                    str += string.Format("{0:X2}", st) + tb;
                }
                else
                {
                    str += st.ToString() + tb;
                }
            }

            //最後に余分なタブを削る
            str = str.Remove(str.Length - 1);
            return str;
        }
        #endregion

    }
}
