/*
 * Maps one warlord record of the game's memory onto a byte buffer and exposes each field as a
 * bindable property. The constructor copies the record from the process into Buf. Getters decode
 * fixed offsets and bit fields from Buf, while most setters patch Buf, send the whole buffer back
 * with WriteData and raise PropertyChanged for the property and for any value derived from it.
 * Relationship setters reach into the shared tables in Reference to keep partner records, owner
 * pointers and pointer lists in step, and the GundanName and KyotenName setters route through
 * SyozokuHenkou, which checks the move and rewrites every affected list, count and post. EditData
 * must only run after SetSofuAddress has run on every record, and GetTitle, ToString and
 * BufToString export the record as tab-separated text with matching columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.ComponentModel;

namespace N14PK
{
    /// <summary>
    /// One instance per record: Address is where the record lives in the game process and ID is the
    /// index given by the caller. Many setters read and change other records through the tables in
    /// Reference, so one edit here can write to several records in the game.
    /// </summary>
    public class Busyou : INotifyPropertyChanged
    {
        /// <summary>
        /// Working copy of the record. Every getter reads it, and WriteData sends all of it back to
        /// Address, so a change made only to Buf reaches the game with the next WriteData from any
        /// setter.
        /// </summary>
        public byte[] Buf { get; set; } // 0x0000 - 0x00DF

        /// <summary>
        /// Set once by the constructor; ToString and BufToString print it as the first column.
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// Game address the record was read from. Other records store this same value in their
        /// pointer fields, so it serves as the key for lookups such as
        /// Reference.BusyouTbl[PtrChichi].
        /// </summary>
        public int Address { get; private set; }

        /// <summary>
        /// First four bytes of the record, read as a little-endian int.
        /// </summary>
        public int MagicInt { get { return BitConverter.ToInt32(this.Buf, 0x0000 - 0x0000); } }

        /// <summary>
        /// The same four bytes as MagicInt, shown by BitConverter.ToString as dash-separated hex
        /// pairs.
        /// </summary>
        public string Magic { get { return BitConverter.ToString(this.Buf, 0x0000 - 0x0000, 4); } }

        /// <summary>
        /// Text field of 11 bytes at 0x04; the width matches the gap to Mei at 0x0F, so writing it
        /// cannot spill into the next field.
        /// </summary>
        public string Sei
        {
            get
            {
                return Tool.Text.BytesToString(this.Buf, 0x0004 - 0x0000, 11);
            }
            set
            {
                // Empty input is refused, but PropertyChanged still fires so a bound editor
                // reloads the stored text instead of keeping the blank.
                if (this.Sei == value) return;
                else if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Sei");
                    return;
                }
                // Only this 11-byte slice of Buf changes; WriteData then sends the entire buffer,
                // not just these bytes.
                var buf = Tool.Text.StringToBytes(value, 11);
                buf.CopyTo(this.Buf, 0x0004 - 0x0000);
                this.WriteData();
                OnPropertyChanged("Sei");
            }
        }

        /// <summary>
        /// Eleven bytes from 0x0F to 0x19, directly before SeiYomi at 0x1A; the setter follows the
        /// same refuse-empty pattern as Sei.
        /// </summary>
        public string Mei
        {
            get
            {
                return Tool.Text.BytesToString(this.Buf, 0x000F - 0x0000, 11);
            }
            set
            {
                if (this.Mei == value) return;
                else if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Mei");
                    return;
                }
                var buf = Tool.Text.StringToBytes(value, 11);
                buf.CopyTo(this.Buf, 0x000F - 0x0000);
                this.WriteData();
                OnPropertyChanged("Mei");
            }
        }

        /// <summary>
        /// Nineteen bytes at 0x1A; 0x1A plus 19 is 0x2D, where MeiYomi starts.
        /// </summary>
        public string SeiYomi
        {
            get
            {
                return Tool.Text.BytesToString(this.Buf, 0x001A - 0x0000, 19);
            }
            set
            {
                if (this.SeiYomi == value) return;
                else if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("SeiYomi");
                    return;
                }
                var buf = Tool.Text.StringToBytes(value, 19);
                buf.CopyTo(this.Buf, 0x001A - 0x0000);
                this.WriteData();
                OnPropertyChanged("SeiYomi");
            }
        }

        /// <summary>
        /// Nineteen bytes from 0x2D to 0x3F, directly before Mei2.
        /// </summary>
        public string MeiYomi
        {
            get
            {

                return Tool.Text.BytesToString(this.Buf, 0x002D - 0x0000, 19);
            }
            set
            {
                if (this.MeiYomi == value) return;
                else if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("MeiYomi");
                    return;
                }
                var buf = Tool.Text.StringToBytes(value, 19);
                buf.CopyTo(this.Buf, 0x002D - 0x0000);
                this.WriteData();
                OnPropertyChanged("MeiYomi");
            }
        }

        /// <summary>
        /// Eleven bytes at 0x40; 0x40 plus 11 is 0x4B, the start of MeiYomi2.
        /// </summary>
        public string Mei2
        {
            get
            {
                return Tool.Text.BytesToString(this.Buf, 0x0040 - 0x0000, 11);
            }
            set
            {
                if (this.Mei2 == value) return;
                else if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Mei2");
                    return;
                }
                var buf = Tool.Text.StringToBytes(value, 11);
                buf.CopyTo(this.Buf, 0x0040 - 0x0000);
                this.WriteData();
                OnPropertyChanged("Mei2");
            }
        }

        /// <summary>
        /// Nineteen bytes at 0x4B; 0x4B plus 19 is 0x5E, where B2_05E begins.
        /// </summary>
        public string MeiYomi2
        {
            get
            {
                return Tool.Text.BytesToString(this.Buf, 0x004B - 0x0000, 19);
            }
            set
            {
                if (this.MeiYomi2 == value) return;
                else if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("MeiYomi2");
                    return;
                }
                var buf = Tool.Text.StringToBytes(value, 19);
                buf.CopyTo(this.Buf, 0x004B - 0x0000);
                this.WriteData();
                OnPropertyChanged("MeiYomi2");
            }
        }

        /// <summary>
        /// Fields with no setter are exposed read-only under their width and offset so the exports
        /// can show them; no setter in this class changes them.
        /// </summary>
        public short B2_05E { get { return BitConverter.ToInt16(this.Buf, 0x005E - 0x0000); } }

        public int PtrRetsuden { get { return BitConverter.ToInt32(this.Buf, 0x0060 - 0x0000); } }

        public int B4_064 { get { return BitConverter.ToInt32(this.Buf, 0x0064 - 0x0000); } }

        public int B4_068 { get { return BitConverter.ToInt32(this.Buf, 0x0068 - 0x0000); } }

        public int B4_06C { get { return BitConverter.ToInt32(this.Buf, 0x006C - 0x0000); } }

        public int B4_070 { get { return BitConverter.ToInt32(this.Buf, 0x0070 - 0x0000); } }

        public int B4_074 { get { return BitConverter.ToInt32(this.Buf, 0x0074 - 0x0000); } }

        public int B4_078 { get { return BitConverter.ToInt32(this.Buf, 0x0078 - 0x0000); } }

        /// <summary>
        /// Pointer and count pairs: ShinaiList, KenoList and SenpouList build a list from the
        /// pointer only when the matching count is nonzero.
        /// </summary>
        public int PtrShinaiList { get { return BitConverter.ToInt32(this.Buf, 0x007C - 0x0000); } }

        public int CntShinaiList { get { return BitConverter.ToInt32(this.Buf, 0x0080 - 0x0000); } }

        public int B4_084 { get { return BitConverter.ToInt32(this.Buf, 0x0084 - 0x0000); } }

        public int PtrKenoList { get { return BitConverter.ToInt32(this.Buf, 0x0088 - 0x0000); } }

        public int CntKenoList { get { return BitConverter.ToInt32(this.Buf, 0x008C - 0x0000); } }

        public int B4_090 { get { return BitConverter.ToInt32(this.Buf, 0x0090 - 0x0000); } }

        public int PtrSenpouList { get { return BitConverter.ToInt32(this.Buf, 0x0094 - 0x0000); } }

        public int CntSenpouList { get { return BitConverter.ToInt32(this.Buf, 0x0098 - 0x0000); } }

        public int B4_09C { get { return BitConverter.ToInt32(this.Buf, 0x009C - 0x0000); } }

        /// <summary>
        /// Item pointer, 0 meaning none. Assigning it keeps both sides in step: the item previously
        /// pointed to loses its owner pointer, the new item gets this record's Address, and
        /// ChuuseiHoseiKahou follows the change.
        /// </summary>
        public int PtrKahou
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00A0 - 0x0000);
            }
            set
            {
                if (value == this.PtrKahou) return;
                // The old pointer is saved before Buf is overwritten, because the release step
                // below needs it.
                var prePtr = this.PtrKahou;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00A0 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrKahou");
                this.OnPropertyChanged("Kahou");

                // Clears the previous item's PtrHoyuuBusyou so that item no longer names this
                // record as its owner.
                if (prePtr != 0)
                    Reference.KahouTbl[prePtr].PtrHoyuuBusyou = 0;
                // With no item the modifier is zeroed; with an item it is seeded from the item's
                // ToukyuuID only while it is 0, so a nonzero modifier survives a swap. Example:
                // modifier 0 and ToukyuuID 3 gives 3, while a modifier of 5 stays 5.
                if (value == 0)
                    this.ChuuseiHoseiKahou = 0;
                else if (this.ChuuseiHoseiKahou == 0)
                    this.ChuuseiHoseiKahou = (sbyte)Reference.KahouTbl[value].ToukyuuID;

                // When no item in KahouTbl matches the address, the owner update is skipped.
                var kahou = Reference.KahouTbl.GetDataByAddress(value);
                if (kahou != null) kahou.PtrHoyuuBusyou = this.Address;
            }
        }

        /// <summary>
        /// Father pointer. Linking a nonzero father moves this record, and every record that shared
        /// its old KetsuzokuID, onto the father's KetsuzokuID; setting 0 leaves KetsuzokuID as it
        /// was.
        /// </summary>
        public int PtrChichi
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00A4 - 0x0000);
            }
            set
            {
                if (value == this.PtrChichi) return;

                if (value != 0)
                {
                    var preKetsuzokuID = this.KetsuzokuID;
                    // Both IDs are read before anything changes, so the sweep below compares
                    // against the old lineage.
                    var chichiKetsuzokuID = Reference.BusyouTbl[value].KetsuzokuID;
                    // This record changes first, so the sweep below no longer matches it.
                    this.KetsuzokuID = chichiKetsuzokuID;
                    // Example: old ID 40 and father's ID 12 means every record still at 40 becomes
                    // 12, each through the KetsuzokuID setter, which writes that record and raises
                    // its IsIchimon.
                    for (int i = 0; i < Reference.BusyouTbl.DataArray.Length; i++)
                    {
                        if (preKetsuzokuID == Reference.BusyouTbl.DataArray[i].KetsuzokuID)
                            Reference.BusyouTbl.DataArray[i].KetsuzokuID = chichiKetsuzokuID;
                    }
                }

                // Buf is written after the lineage sweep, so during the sweep PtrChichi still
                // reads the old value.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00A4 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrChichi");
                this.OnPropertyChanged("Chichi");
            }
        }

        /// <summary>
        /// Youfu pointer; other records' IsIchimon can depend on it, so changing it refreshes all
        /// of them.
        /// </summary>
        public int PtrYoufu
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00A8 - 0x0000);
            }
            set
            {
                if (value == this.PtrYoufu) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00A8 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrYoufu");
                this.OnPropertyChanged("Youfu");
                // IsIchimon compares PtrYoufu with the tousyu and also reads the spouse's
                // PtrYoufu, so every record re-evaluates; each evaluation can rewrite that
                // record's ChuuseiHoseiIchimon.
                for (int i = 0; i < Reference.BusyouTbl.DataArray.Length; i++)
                {
                    Reference.BusyouTbl.DataArray[i].OnPropertyChanged("IsIchimon");
                }
            }
        }

        /// <summary>
        /// Spouse pointer, kept mutual: setting A to B also sets B to A, and any record whose
        /// spouse does not point back is then reset to 0.
        /// </summary>
        public int PtrHaigusya
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00AC - 0x0000);
            }
            set
            {
                if (value == this.PtrHaigusya) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00AC - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrHaigusya");
                this.OnPropertyChanged("Haigusya");

                // The partner's setter runs recursively and tries to set this record back to the
                // partner; that value is already stored, so it returns at once and the recursion
                // stops.
                if (value != 0) Reference.BusyouTbl[value].PtrHaigusya = this.Address;
                // Sweep for one-sided links. Example: A and B were linked and A is set to C; C now
                // points to A, but B still points to A while A points to C, so B is reset to 0
                // through its own setter, which runs this sweep again.
                foreach (Busyou busyou in Reference.BusyouTbl.DataArray)
                {
                    if (busyou.PtrHaigusya != 0 && busyou.Address != Reference.BusyouTbl[busyou.PtrHaigusya].PtrHaigusya)
                        busyou.PtrHaigusya = 0;
                }
                // IsIchimon follows spouse links, so every record re-evaluates it.
                for (int i = 0; i < Reference.BusyouTbl.DataArray.Length; i++)
                {
                    Reference.BusyouTbl.DataArray[i].OnPropertyChanged("IsIchimon");
                }
            }
        }

        public int PtrKuni
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00B0 - 0x0000);
            }
            set
            {
                if (value == this.PtrKuni) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00B0 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrKuni");
                this.OnPropertyChanged("Kuni");
            }
        }

        /// <summary>
        /// Gundan pointer; unlike the other setters this one writes only its own four bytes to the
        /// game.
        /// </summary>
        public int PtrGundan
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00B4 - 0x0000);
            }
            set
            {
                if (value == this.PtrGundan) return;
                // Buf is updated before the process check, so Buf holds the new value even when
                // nothing is written below.
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00B4 - 0x0000);

                // 軍団のデータはいじってないが、別途書き込む

                if (Process.Open() == IntPtr.Zero) return;
                // Sends only the four bytes at Address + 0xB4, so other pending changes in Buf are
                // not flushed here; when the process cannot be opened the setter returns without
                // raising notifications.
                Tool.Debug.WriteProcessMemory(Process.Handle,
                                                this.Address + (0x00B4 - 0x0000),
                                                BitConverter.GetBytes(value));
                // GundanName and PtrGundanSeiryoku are both derived from this pointer through
                // GundanTbl.
                this.OnPropertyChanged("PtrGundan");
                this.OnPropertyChanged("GundanName");
                this.OnPropertyChanged("PtrGundanSeiryoku");
            }
        }

        public int PtrSeiryoku
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00B8 - 0x0000);
            }
            set
            {
                if (value == this.PtrSeiryoku) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00B8 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrSeiryoku");
                this.OnPropertyChanged("SeiryokuName");
            }
        }

        /// <summary>
        /// Location pointer whose meaning depends on SyozaiType; PtrKyoten and KyotenName derive
        /// from both, hence the extra notifications.
        /// </summary>
        public int PtrSyozai
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00BC - 0x0000);
            }
            set
            {
                if (value == this.PtrSyozai) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00BC - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrSyozai");
                this.OnPropertyChanged("Syozai");
                this.OnPropertyChanged("PtrKyoten");
                this.OnPropertyChanged("KyotenName");
            }
        }

        /// <summary>
        /// Selects how PtrSyozai is read: Syozai, PtrKyoten and PtrButai all switch on it. Only its
        /// own notification fires here, so the derived names refresh when PtrSyozai changes.
        /// </summary>
        public int SyozaiType
        {
            get
            {
                return BitConverter.ToInt32(this.Buf, 0x00C0 - 0x0000);
            }
            set
            {
                if (value == this.SyozaiType) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00C0 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("SyozaiType");
            }
        }

        public int Ptr_0C4 { get { return BitConverter.ToInt32(this.Buf, 0x00C4 - 0x0000); } }

        /// <summary>
        /// Lineage ID compared by IsIchimon, where -1 makes the result false outright; PtrChichi
        /// rewrites this on whole groups of records.
        /// </summary>
        public short KetsuzokuID
        {
            get
            {
                return BitConverter.ToInt16(this.Buf, 0x00C8 - 0x0000);
            }
            set
            {
                if (value == this.KetsuzokuID) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00C8 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("KetsuzokuID");
                this.OnPropertyChanged("IsIchimon");
            }
        }

        public short B2_0CA { get { return BitConverter.ToInt16(this.Buf, 0x00CA - 0x0000); } }

        public short KaoguraID1
        {
            get
            {
                return BitConverter.ToInt16(this.Buf, 0x00CC - 0x0000);
            }
            set
            {
                if (value == this.KaoguraID1) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00CC - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("KaoguraID1");
            }
        }

        public short B2_0CE { get { return BitConverter.ToInt16(this.Buf, 0x00CE - 0x0000); } }

        public short KaoguraID2
        {
            get
            {
                return BitConverter.ToInt16(this.Buf, 0x00D0 - 0x0000);
            }
            set
            {
                if (value == this.KaoguraID2) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00D0 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("KaoguraID2");
            }
        }

        /// <summary>
        /// Stored year that Nenrei converts into an age against Reference.DateNen.
        /// </summary>
        public short Seinen
        {
            get
            {
                return BitConverter.ToInt16(this.Buf, 0x00D2 - 0x0000);
            }
            set
            {
                if (value == this.Seinen) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00D2 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("Seinen");
                this.OnPropertyChanged("Nenrei");
            }
        }

        public short Toujounen
        {
            get
            {
                return BitConverter.ToInt16(this.Buf, 0x00D4 - 0x0000);
            }
            set
            {
                if (this.Toujounen == value) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00D4 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("Toujounen");
            }
        }

        /// <summary>
        /// Yomei is derived as this year minus Reference.DateNen, hence its notification.
        /// </summary>
        public short Botsunen
        {
            get
            {

                return BitConverter.ToInt16(this.Buf, 0x00D6 - 0x0000);
            }
            set
            {
                if (this.Botsunen == value) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x00D6 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("Botsunen");
                this.OnPropertyChanged("Yomei");
            }
        }

        public sbyte B1_0D8 { get { return (sbyte)this.Buf[0x00D8 - 0x0000]; } }

        public sbyte Aisyou
        {
            get
            {

                return (sbyte)this.Buf[0x00D9 - 0x0000];
            }
            set
            {
                if (this.Aisyou == value) return;
                this.Buf[0x00D9 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("Aisyou");
            }
        }

        /// <summary>
        /// Syugi uses this byte as its table index, hence its notification.
        /// </summary>
        public sbyte Souzou
        {
            get
            {

                return (sbyte)this.Buf[0x00DA - 0x0000];
            }
            set
            {
                if (this.Souzou == value) return;
                this.Buf[0x00DA - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("Souzou");
                this.OnPropertyChanged("Syugi");
            }
        }

        /// <summary>
        /// Base ability; TousotsuGoukei adds the experience bonus for display. Buyuu, Chiryaku and
        /// Seiji at 0xDC to 0xDE follow the same pattern with their own totals.
        /// </summary>
        public sbyte Tousotsu
        {
            get
            {

                return (sbyte)this.Buf[0x00DB - 0x0000];
            }
            set
            {
                if (this.Tousotsu == value) return;
                this.Buf[0x00DB - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("Tousotsu");
                this.OnPropertyChanged("TousotsuGoukei");
            }
        }

        public sbyte Buyuu
        {
            get
            {

                return (sbyte)this.Buf[0x00DC - 0x0000];
            }
            set
            {
                if (this.Buyuu == value) return;
                this.Buf[0x00DC - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("Buyuu");
                this.OnPropertyChanged("BuyuuGoukei");
            }
        }

        public sbyte Chiryaku
        {
            get
            {

                return (sbyte)this.Buf[0x00DD - 0x0000];
            }
            set
            {
                if (this.Chiryaku == value) return;
                this.Buf[0x00DD - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("Chiryaku");
                this.OnPropertyChanged("ChiryakuGoukei");
            }
        }

        public sbyte Seiji
        {
            get
            {

                return (sbyte)this.Buf[0x00DE - 0x0000];
            }
            set
            {
                if (this.Seiji == value) return;
                this.Buf[0x00DE - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("Seiji");
                this.OnPropertyChanged("SeijiGoukei");
            }
        }

        public sbyte Hanshin
        {
            get
            {

                return (sbyte)this.Buf[0x00DF - 0x0000];
            }
            set
            {
                if (value == this.Hanshin) return;
                this.Buf[0x00DF - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("Hanshin");
            }
        }

        /// <summary>
        /// 256 flags packed one bit each into the 32 bytes 0xE0 to 0xFF. The getter builds a new
        /// array on every call, so editing a returned array changes nothing until the array is
        /// assigned back.
        /// </summary>
        public bool[] TokuseiFlags
        {
            get
            {
                bool[] tfr = new bool[256];
                for (int i = 0; i < tfr.Length; i++)
                {
                    tfr[i] = Tool.MyBitConverter.ToBool(this.Buf, 0x00E0 - 0x0000, i);
                }
                return tfr;
            }
            set
            {
                if (this.TokuseiFlags == value) return;
                // One bit is written per array element and the record is written once afterwards;
                // a shorter array leaves the later bits as they were.
                for (int i = 0; i < value.Length; i++)
                {
                    var _a = value[i] ? 1 : 0;
                    Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x00E0 - 0x0000, i, 1);
                }
                this.WriteData();
                this.OnPropertyChanged("TokuseiFlags");
                this.OnPropertyChanged("Tokuseisuu");
            }
        }

        public int PtrToujouKuni
        {
            get
            {

                return BitConverter.ToInt32(this.Buf, 0x0100 - 0x0000);
            }
            set
            {
                if (value == this.PtrToujouKuni) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x0100 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrToujouKuni");
                this.OnPropertyChanged("ToujouKuni");
            }
        }

        public int PtrHaha
        {
            get
            {

                return BitConverter.ToInt32(this.Buf, 0x0104 - 0x0000);
            }
            set
            {
                if (value == this.PtrHaha) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x0104 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("PtrHaha");
                this.OnPropertyChanged("Haha");
            }
        }

        /// <summary>
        /// Experience counter: every full 100 adds one point to TousotsuGoukei, and ToString prints
        /// it divided by 100. The three counters that follow work the same way for the other
        /// abilities.
        /// </summary>
        public short TousotsuKeiken
        {
            get
            {

                return BitConverter.ToInt16(this.Buf, 0x0108 - 0x0000);
            }
            set
            {
                if (value == this.TousotsuKeiken) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x0108 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("TousotsuKeiken");
                this.OnPropertyChanged("TousotsuGoukei");
            }
        }

        public short BuyuuKeiken
        {
            get
            {

                return BitConverter.ToInt16(this.Buf, 0x010A - 0x0000);
            }
            set
            {
                if (value == this.BuyuuKeiken) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x010A - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("BuyuuKeiken");
                this.OnPropertyChanged("BuyuuGoukei");
            }
        }

        public short ChiryakuKeiken
        {
            get
            {

                return BitConverter.ToInt16(this.Buf, 0x010C - 0x0000);
            }
            set
            {
                if (value == this.ChiryakuKeiken) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x010C - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("ChiryakuKeiken");
                this.OnPropertyChanged("ChiryakuGoukei");
            }
        }

        public short SeijiKeiken
        {
            get
            {

                return BitConverter.ToInt16(this.Buf, 0x010E - 0x0000);
            }
            set
            {
                if (value == this.SeijiKeiken) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x010E - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("SeijiKeiken");
                this.OnPropertyChanged("SeijiGoukei");
            }
        }

        /// <summary>
        /// Read-only year, month, day and hour group, exported as the UK columns.
        /// </summary>
        public short Nen { get { return BitConverter.ToInt16(this.Buf, 0x0110 - 0x0000); } }

        public sbyte Tsuki { get { return (sbyte)this.Buf[0x0112 - 0x0000]; } }

        public sbyte Nichi { get { return (sbyte)this.Buf[0x0113 - 0x0000]; } }

        public short Ji { get { return BitConverter.ToInt16(this.Buf, 0x0114 - 0x0000); } }

        /// <summary>
        /// Service start year; 0 makes Shikan report 0. SyozokuHenkou and SeijinmaeKetsuenIdou set
        /// it together with the three fields below from the Reference date.
        /// </summary>
        public short ShikanNen
        {
            get
            {

                return BitConverter.ToInt16(this.Buf, 0x0116 - 0x0000);
            }
            set
            {
                if (value == this.ShikanNen) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x0116 - 0x0000);
                this.WriteData();
                this.OnPropertyChanged("ShikanNen");
                this.OnPropertyChanged("Shikan");
            }
        }

        /// <summary>
        /// Unlike most setters this one only patches Buf, with no equality check, no write and no
        /// notification; the byte reaches the game on the next WriteData from any setter on this
        /// record.
        /// </summary>
        public sbyte ShikanTsuki
        {
            get
            {

                return (sbyte)this.Buf[0x0118 - 0x0000];
            }
            set
            {
                this.Buf[0x0118 - 0x0000] = (byte)value;
            }
        }

        /// <summary>
        /// Buffer-only setter, like ShikanTsuki.
        /// </summary>
        public sbyte ShikanNichi
        {
            get
            {

                return (sbyte)this.Buf[0x0119 - 0x0000];
            }
            set
            {
                this.Buf[0x0119 - 0x0000] = (byte)value;
            }
        }

        /// <summary>
        /// Buffer-only setter for the two bytes at 0x11A, like ShikanTsuki.
        /// </summary>
        public short ShikanJi
        {
            get
            {

                return BitConverter.ToInt16(this.Buf, 0x011A - 0x0000);
            }
            set
            {
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x011A - 0x0000);
            }
        }

        /// <summary>
        /// First of the signed one-byte modifiers that run from 0x11C to 0x135; ChuuseiHoseiArray
        /// reads them as a block and ChuuseiHoseiGoukei sums them for Chuusei.
        /// </summary>
        public sbyte ChuuseiHoseiShidou
        {
            get
            {

                return (sbyte)this.Buf[0x011C - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiShidou) return;
                this.Buf[0x011C - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiShidou");
            }
        }

        public sbyte ChuuseiHoseiKani
        {
            get
            {

                return (sbyte)this.Buf[0x011D - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiKani) return;
                this.Buf[0x011D - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiKani");
            }
        }

        public sbyte ChuuseiHoseiKyuuteki
        {
            get
            {

                return (sbyte)this.Buf[0x011E - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiKyuuteki) return;
                this.Buf[0x011E - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiKyuuteki");
            }
        }

        /// <summary>
        /// Kept in line with IsIchimon, whose getter assigns Reference.ChuuseiHoseiIchimon or 0 to
        /// this every time it is read.
        /// </summary>
        public sbyte ChuuseiHoseiIchimon
        {
            get
            {

                return (sbyte)this.Buf[0x011F - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiIchimon) return;
                this.Buf[0x011F - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiIchimon");
            }
        }

        public sbyte ChuuseiHoseiShikan
        {
            get
            {

                return (sbyte)this.Buf[0x0120 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiShikan) return;
                this.Buf[0x0120 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiShikan");
            }
        }

        public sbyte ChuuseiHoseiHaki
        {
            get
            {

                return (sbyte)this.Buf[0x0121 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiHaki) return;
                this.Buf[0x0121 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiHaki");
            }
        }

        public sbyte ChuuseiHoseiSeiryokukibo
        {
            get
            {

                return (sbyte)this.Buf[0x0122 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiSeiryokukibo) return;
                this.Buf[0x0122 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiSeiryokukibo");
            }
        }

        public sbyte ChuuseiHoseiHiyorimi
        {
            get
            {

                return (sbyte)this.Buf[0x0123 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiHiyorimi) return;
                this.Buf[0x0123 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiHiyorimi");
            }
        }

        public sbyte ChuuseiHoseiFuman
        {
            get
            {

                return (sbyte)this.Buf[0x0124 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiFuman) return;
                this.Buf[0x0124 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiFuman");
            }
        }

        public sbyte ChuuseiHoseiHoryo
        {
            get
            {

                return (sbyte)this.Buf[0x0125 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiHoryo) return;
                this.Buf[0x0125 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiHoryo");
            }
        }

        /// <summary>
        /// When a gundanchou leaves its gundan, SyozokuHenkou copies this value into
        /// Reference.ChuuseiHoseiGundanchou and then zeroes it.
        /// </summary>
        public sbyte ChuuseiHoseiGundanchou
        {
            get
            {

                return (sbyte)this.Buf[0x0126 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiGundanchou) return;
                this.Buf[0x0126 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiGundanchou");
            }
        }

        public sbyte ChuuseiHoseiHoui
        {
            get
            {

                return (sbyte)this.Buf[0x0127 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiHoui) return;
                this.Buf[0x0127 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiHoui");
            }
        }

        /// <summary>
        /// The PtrKahou setter seeds this from the item's ToukyuuID or clears it when the item is
        /// removed.
        /// </summary>
        public sbyte ChuuseiHoseiKahou
        {
            get
            {

                return (sbyte)this.Buf[0x0128 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiKahou) return;
                this.Buf[0x0128 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiKahou");
            }
        }

        public sbyte ChuuseiHoseiIchimonka
        {
            get
            {

                return (sbyte)this.Buf[0x0129 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiIchimonka) return;
                this.Buf[0x0129 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiIchimonka");
            }
        }

        /// <summary>
        /// EditData copies any nonzero value into Reference.ChuuseiHoseiInkyo; SyozokuHenkou sets
        /// 10 for a record that is both IsInkyo and IsIchimon.
        /// </summary>
        public sbyte ChuuseiHoseiInkyo
        {
            get
            {

                return (sbyte)this.Buf[0x012A - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiInkyo) return;
                this.Buf[0x012A - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiInkyo");
            }
        }

        public sbyte ChuuseiHoseiUtsuwa
        {
            get
            {

                return (sbyte)this.Buf[0x012B - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiUtsuwa) return;
                this.Buf[0x012B - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiUtsuwa");
            }
        }

        public sbyte ChuuseiHoseiJoushi
        {
            get
            {

                return (sbyte)this.Buf[0x012C - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiJoushi) return;
                this.Buf[0x012C - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiJoushi");
            }
        }

        /// <summary>
        /// Given Reference.ChuuseiHoseiJousyu when the record takes a kyoten's PtrJousyu and reset
        /// to 0 when it loses it, through IsJousyu, MibunSyousaiID and SyozokuHenkou.
        /// </summary>
        public sbyte ChuuseiHoseiJousyu
        {
            get
            {

                return (sbyte)this.Buf[0x012D - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiJousyu) return;
                this.Buf[0x012D - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiJousyu");
            }
        }

        public sbyte ChuuseiHoseiShinrai
        {
            get
            {

                return (sbyte)this.Buf[0x012E - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiShinrai) return;
                this.Buf[0x012E - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiShinrai");
            }
        }

        public sbyte ChuuseiHoseiKigen
        {
            get
            {

                return (sbyte)this.Buf[0x012F - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiKigen) return;
                this.Buf[0x012F - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiKigen");
            }
        }

        public sbyte ChuuseiHoseiNouryokusyugi
        {
            get
            {

                return (sbyte)this.Buf[0x0130 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiNouryokusyugi) return;
                this.Buf[0x0130 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiNouryokusyugi");
            }
        }

        public sbyte ChuuseiHoseiSashidashikenchi
        {
            get
            {

                return (sbyte)this.Buf[0x0131 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiSashidashikenchi) return;
                this.Buf[0x0131 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiSashidashikenchi");
            }
        }

        public sbyte ChuuseiHoseiSyoryouando
        {
            get
            {

                return (sbyte)this.Buf[0x0132 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiSyoryouando) return;
                this.Buf[0x0132 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiSyoryouando");
            }
        }

        public sbyte ChuuseiHoseiSyugi
        {
            get
            {

                return (sbyte)this.Buf[0x0133 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiSyugi) return;
                this.Buf[0x0133 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiSyugi");
            }
        }

        public sbyte ChuuseiHoseiJisyaGougiNanban
        {
            get
            {

                return (sbyte)this.Buf[0x0134 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiJisyaGougiNanban) return;
                this.Buf[0x0134 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiJisyaGougiNanban");
            }
        }

        /// <summary>
        /// Last modifier byte, at 0x135; ChuuseiHoseiGoukei stops just before it.
        /// </summary>
        public sbyte ChuuseiHoseiYojou
        {
            get
            {

                return (sbyte)this.Buf[0x0135 - 0x0000];
            }
            set
            {
                if (value == this.ChuuseiHoseiYojou) return;
                this.Buf[0x0135 - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("ChuuseiHoseiYojou");
            }
        }

        /// <summary>
        /// Block view of the modifiers from 0x11C, with its length taken from
        /// Reference.CHUUSEI_HOSEI_NAME so it matches the export columns. Assigning writes each
        /// element into Buf and then the record once, and raises no notifications. MibunSyousaiID
        /// and SeijinmaeKetsuenIdou assign a new zeroed array of the same length to clear every
        /// modifier in a single write.
        /// </summary>
        public sbyte[] ChuuseiHoseiArray
        {
            get
            {
                sbyte[] array = new sbyte[Reference.CHUUSEI_HOSEI_NAME.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = (sbyte)this.Buf[0x011C - 0x0000 + i];
                }
                return array;
            }
            set
            {
                if (value == this.ChuuseiHoseiArray) return;
                for (int i = 0; i < value.Length; i++)
                {
                    this.Buf[0x011C - 0x0000 + i] = (byte)value[i];
                }
                this.WriteData();
            }
        }

        /// <summary>
        /// 0x13B - 0x136 + 1 = 6 raw bytes, returned as a new array.
        /// </summary>
        public sbyte[] B1_136_13B
        {
            get
            {
                sbyte[] array = new sbyte[0x13B - 0x136 + 1];
                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = (sbyte)this.Buf[0x0136 - 0x0000 + i];
                }
                return array;
            }
        }

        public int Ptr_13C { get { return BitConverter.ToInt32(this.Buf, 0x013C - 0x0000); } }

        public int B4_140 { get { return BitConverter.ToInt32(this.Buf, 0x0140 - 0x0000); } }

        public int B4_144 { get { return BitConverter.ToInt32(this.Buf, 0x0144 - 0x0000); } }

        public int B4_148 { get { return BitConverter.ToInt32(this.Buf, 0x0148 - 0x0000); } }

        public int Ptr_14C { get { return BitConverter.ToInt32(this.Buf, 0x014C - 0x0000); } }

        public int B4_150 { get { return BitConverter.ToInt32(this.Buf, 0x0150 - 0x0000); } }

        public int B4_154 { get { return BitConverter.ToInt32(this.Buf, 0x0154 - 0x0000); } }

        public short B2_158 { get { return BitConverter.ToInt16(this.Buf, 0x0158 - 0x0000); } }

        /// <summary>
        /// Status code that drives MibunSyousaiID, GundanName and the branch taken in
        /// SyozokuHenkou, so the detail notifications fire here too.
        /// </summary>
        public sbyte MibunID
        {
            get
            {

                return (sbyte)this.Buf[0x015A - 0x0000];
            }
            set
            {
                if (value == this.MibunID) return;
                this.Buf[0x015A - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("MibunID");
                this.OnPropertyChanged("Mibun");
                this.OnPropertyChanged("MibunSyousaiID");
                this.OnPropertyChanged("MibunSyousai");
            }
        }

        public sbyte B1_15B
        {
            get
            {

                return (sbyte)this.Buf[0x015B - 0x0000];
            }
            set
            {
                if (this.B1_15B == value) return;
                this.Buf[0x015B - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("B1_15B");
            }
        }

        public sbyte B1_15C
        {
            get
            {

                return (sbyte)this.Buf[0x015C - 0x0000];
            }
            set
            {
                if (this.B1_15C == value) return;
                this.Buf[0x015C - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("B1_15C");
            }
        }

        public sbyte B1_15D
        {
            get
            {

                return (sbyte)this.Buf[0x015D - 0x0000];
            }
            set
            {
                if (this.B1_15D == value) return;
                this.Buf[0x015D - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("B1_15D");
            }
        }

        /// <summary>
        /// Unlike its neighbours this setter writes and notifies even when the value has not
        /// changed.
        /// </summary>
        public sbyte SeichouTypeID
        {
            get
            {

                return (sbyte)this.Buf[0x015E - 0x0000];
            }
            set
            {
                this.Buf[0x015E - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("SeichouTypeID");
                this.OnPropertyChanged("SeichouType");
            }
        }

        public sbyte B1_15F
        {
            get
            {

                return (sbyte)this.Buf[0x015F - 0x0000];
            }
            set
            {
                if (this.B1_15F == value) return;
                this.Buf[0x015F - 0x0000] = (byte)value;
                this.WriteData();
                this.OnPropertyChanged("B1_15F");
            }
        }

        /// <summary>
        /// Bit 0 of the 32-bit flag word at 0x160; the setter is empty, so edits through it are
        /// dropped.
        /// </summary>
        public bool IsInkyo { get { return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 0); } set { } }// 隠居

        public bool IsJosei
        {
            get
            {
                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 1);
            }
            set
            {
                if (this.IsJosei == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 1);
                this.WriteData();
                this.OnPropertyChanged("IsJosei");
            }
        }// 女性

        public bool IsByoushi
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 2);
            }
            set
            {
                if (this.IsByoushi == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 2);
                this.WriteData();
                this.OnPropertyChanged("IsByoushi");
            }
        }// 病死

        public bool Bt03_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 3);
            }
            set
            {
                if (this.Bt03_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 3);
                this.WriteData();
                this.OnPropertyChanged("Bt03_160");
            }
        }// 他

        public bool Bt04_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 4);
            }
            set
            {
                if (this.Bt04_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 4);
                this.WriteData();
                this.OnPropertyChanged("Bt04_160");
            }
        }// 他

        /// <summary>
        /// Two-bit field: the arguments 5 and 2 place it between Bt04_160 and SyutsujiID at bit 7,
        /// so it covers bits 5 and 6 and holds 0 to 3. Shinkou uses it as an index into
        /// Reference.SHINKOU_NAME.
        /// </summary>
        public int ShinkouID
        {
            get
            {
                return Tool.MyBitConverter.ToInt32(this.Buf, 0x0160 - 0x0000, 5, 2);
            }
            set
            {
                if (this.ShinkouID == value) return;
                Tool.MyBitConverter.IntoBytes(value, this.Buf, 0x0160 - 0x0000, 5, 2);
                this.WriteData();
                this.OnPropertyChanged("ShinkouID");
                this.OnPropertyChanged("Shinkou");
            }
        }

        /// <summary>
        /// Three bits, 7 to 9, ending just below Bt10_160, so values run from 0 to 7; Syutsuji
        /// indexes SYUTSUJI_NAME with it.
        /// </summary>
        public int SyutsujiID
        {
            get
            {
                return Tool.MyBitConverter.ToInt32(this.Buf, 0x0160 - 0x0000, 7, 3);
            }
            set
            {
                if (this.SyutsujiID == value) return;
                Tool.MyBitConverter.IntoBytes(value, this.Buf, 0x0160 - 0x0000, 7, 3);
                this.WriteData();
                this.OnPropertyChanged("SyutsujiID");
                this.OnPropertyChanged("Syutsuji");
            }
        }

        public bool Bt10_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 10);
            }
            set
            {
                if (this.Bt10_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 10);
                this.WriteData();
                this.OnPropertyChanged("Bt10_160");
            }
        }// 他

        public bool Bt11_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 11);
            }
            set
            {
                if (this.Bt11_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 11);
                this.WriteData();
                this.OnPropertyChanged("Bt11_160");
            }
        }// 他

        /// <summary>
        /// Two bits, 12 and 13, above Bt11_160 and below KoeTypeID at 14; Syoubyou indexes
        /// SYOUBYOU_NAME with it.
        /// </summary>
        public int SyoubyouID
        {
            get
            {
                return Tool.MyBitConverter.ToInt32(this.Buf, 0x0160 - 0x0000, 12, 2);
            }
            set
            {
                if (this.SyoubyouID == value) return;
                Tool.MyBitConverter.IntoBytes(value, this.Buf, 0x0160 - 0x0000, 12, 2);
                this.WriteData();
                this.OnPropertyChanged("SyoubyouID");
                this.OnPropertyChanged("Syoubyou");
            }
        }

        /// <summary>
        /// Five bits, 14 to 18, so values run from 0 to 31; KoeType indexes KOE_TYPE_NAME with it.
        /// </summary>
        public int KoeTypeID
        {
            get
            {
                return Tool.MyBitConverter.ToInt32(this.Buf, 0x0160 - 0x0000, 14, 5);
            }
            set
            {
                if (this.KoeTypeID == value) return;
                Tool.MyBitConverter.IntoBytes(value, this.Buf, 0x0160 - 0x0000, 14, 5);
                this.WriteData();
                this.OnPropertyChanged("KoeTypeID");
                this.OnPropertyChanged("KoeType");
            }
        }

        /// <summary>
        /// Two bits, 19 and 20, directly below Bt21_160; Kaku indexes BUSYOU_KAKU_NAME with it.
        /// </summary>
        public int KakuID
        {
            get
            {
                return Tool.MyBitConverter.ToInt32(this.Buf, 0x0160 - 0x0000, 19, 2);
            }
            set
            {
                if (this.KakuID == value) return;
                Tool.MyBitConverter.IntoBytes(value, this.Buf, 0x0160 - 0x0000, 19, 2);
                this.WriteData();
                this.OnPropertyChanged("KakuID");
                this.OnPropertyChanged("Kaku");
            }
        }

        public bool Bt21_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 21);
            }
            set
            {
                if (this.Bt21_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 21);
                this.WriteData();
                this.OnPropertyChanged("Bt21_160");
            }
        }// 他

        public bool Bt22_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 22);
            }
            set
            {
                if (this.Bt22_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 22);
                this.WriteData();
                this.OnPropertyChanged("Bt22_160");
            }
        }// 他

        public bool Bt23_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 23);
            }
            set
            {
                if (this.Bt23_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 23);
                this.WriteData();
                this.OnPropertyChanged("Bt23_160");
            }
        }// 他

        public bool Bt24_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 24);
            }
            set
            {
                if (this.Bt24_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 24);
                this.WriteData();
                this.OnPropertyChanged("Bt24_160");
            }
        }// 他

        public bool Bt25_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 25);
            }
            set
            {
                if (this.Bt25_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 25);
                this.WriteData();
                this.OnPropertyChanged("Bt25_160");
            }
        }// 他

        public bool Bt26_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 26);
            }
            set
            {
                if (this.Bt26_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 26);
                this.WriteData();
                this.OnPropertyChanged("Bt26_160");
            }
        }// 他

        public bool Bt27_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 27);
            }
            set
            {
                if (this.Bt27_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 27);
                this.WriteData();
                this.OnPropertyChanged("Bt27_160");
            }
        }// 他

        public bool Bt28_160
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0160 - 0x0000, 28);
            }
            set
            {
                if (this.Bt28_160 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0160 - 0x0000, 28);
                this.WriteData();
                this.OnPropertyChanged("Bt28_160");
            }
        }// 他

        /// <summary>
        /// Three bits, 29 to 31, the top of the word at 0x160, so values run from 0 to 7; Shidou
        /// indexes SHIDOU_NAME with it.
        /// </summary>
        public int ShidouID
        {
            get
            {
                return Tool.MyBitConverter.ToInt32(this.Buf, 0x0160 - 0x0000, 29, 3);
            }
            set
            {
                if (this.ShidouID == value) return;
                Tool.MyBitConverter.IntoBytes(value, this.Buf, 0x0160 - 0x0000, 29, 3);
                this.WriteData();
                this.OnPropertyChanged("ShidouID");
                this.OnPropertyChanged("Shidou");
            }
        }

        /// <summary>
        /// Four-bit field in bits 0 to 3 of the word at 0x164, below Bt04_164, so it holds 0 to 15.
        /// The offset is written without the "- 0x0000" used elsewhere, which gives the same value.
        /// </summary>
        public int HitsuyouChuusei
        {
            get { return Tool.MyBitConverter.ToInt32(this.Buf, 0x0164, 0, 4); }
            set
            {
                // Equal and negative inputs are both refused, and both still raise the
                // notification so the bound control shows the stored value again.
                if (this.HitsuyouChuusei == value)
                {
                    this.OnPropertyChanged("HitsuyouChuusei");
                    return;
                }
                else if (value < 0)
                {
                    this.OnPropertyChanged("HitsuyouChuusei");
                    return;
                }

                Tool.MyBitConverter.IntoBytes(value, this.Buf, 0x0164, 0, 4);
                this.WriteData();
                OnPropertyChanged("HitsuyouChuusei");
                // ChuuseiDisp subtracts this value from Chuusei, so it is refreshed too.
                OnPropertyChanged("ChuuseiDisp");
            }
        }

        public bool Bt04_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 4);
            }
            set
            {
                if (this.Bt04_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 4);
                this.WriteData();
                this.OnPropertyChanged("Bt04_164");
            }
        }// 他

        public bool Bt05_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 5);
            }
            set
            {
                if (this.Bt05_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 5);
                this.WriteData();
                this.OnPropertyChanged("Bt05_164");
            }
        }// 他

        public bool Bt06_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 6);
            }
            set
            {
                if (this.Bt06_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 6);
                this.WriteData();
                this.OnPropertyChanged("Bt06_164");
            }
        }// 他

        public bool Bt07_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 7);
            }
            set
            {
                if (this.Bt07_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 7);
                this.WriteData();
                this.OnPropertyChanged("Bt07_164");
            }
        }// 他

        public bool Bt08_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 8);
            }
            set
            {
                if (this.Bt08_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 8);
                this.WriteData();
                this.OnPropertyChanged("Bt08_164");
            }
        }// 他

        public bool Bt09_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 9);
            }
            set
            {
                if (this.Bt09_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 9);
                this.WriteData();
                this.OnPropertyChanged("Bt09_164");
            }
        }// 他

        public bool Bt10_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 10);
            }
            set
            {
                if (this.Bt10_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 10);
                this.WriteData();
                this.OnPropertyChanged("Bt10_164");
            }
        }// 他

        public bool Bt11_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 11);
            }
            set
            {
                if (this.Bt11_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 11);
                this.WriteData();
                this.OnPropertyChanged("Bt11_164");
            }
        }// 他

        public bool Bt12_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 12);
            }
            set
            {
                if (this.Bt12_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 12);
                this.WriteData();
                this.OnPropertyChanged("Bt12_164");
            }
        }// 他

        public bool Bt13_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 13);
            }
            set
            {
                if (this.Bt13_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 13);
                this.WriteData();
                this.OnPropertyChanged("Bt13_164");
            }
        }// 他

        public bool Bt14_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 14);
            }
            set
            {
                if (this.Bt14_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 14);
                this.WriteData();
                this.OnPropertyChanged("Bt14_164");
            }
        }// 他

        public bool Bt15_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 15);
            }
            set
            {
                if (this.Bt15_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 15);
                this.WriteData();
                this.OnPropertyChanged("Bt15_164");
            }
        }// 他

        public bool Bt16_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 16);
            }
            set
            {
                if (this.Bt16_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 16);
                this.WriteData();
                this.OnPropertyChanged("Bt16_164");
            }
        }// 他

        /// <summary>
        /// Bit 17 of the word at 0x164, between Bt16_164 and Bt18_164; the export prints LL when it
        /// is set.
        /// </summary>
        public bool IsLLKao
        {
            get
            {
                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 17);
            }
            set
            {
                if (this.IsLLKao == value) return;
                Tool.MyBitConverter.IntoBytes((value) ? 1 : 0, this.Buf, 0x0164 - 0x0000, 17);
                this.WriteData();
                this.OnPropertyChanged("IsLLKao");
            }
        }

        public bool Bt18_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 18);
            }
            set
            {
                if (this.Bt18_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 18);
                this.WriteData();
                this.OnPropertyChanged("Bt18_164");
            }
        }// 他

        public bool Bt19_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 19);
            }
            set
            {
                if (this.Bt19_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 19);
                this.WriteData();
                this.OnPropertyChanged("Bt19_164");
            }
        }// 他

        public bool Bt20_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 20);
            }
            set
            {
                if (this.Bt20_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 20);
                this.WriteData();
                this.OnPropertyChanged("Bt20_164");
            }
        }// 他

        public bool Bt21_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 21);
            }
            set
            {
                if (this.Bt21_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 21);
                this.WriteData();
                this.OnPropertyChanged("Bt21_164");
            }
        }// 他

        public bool Bt22_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 22);
            }
            set
            {
                if (this.Bt22_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 22);
                this.WriteData();
                this.OnPropertyChanged("Bt22_164");
            }
        }// 他

        public bool Bt23_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 23);
            }
            set
            {
                if (this.Bt23_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 23);
                this.WriteData();
                this.OnPropertyChanged("Bt23_164");
            }
        }// 他

        public bool Bt24_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 24);
            }
            set
            {
                if (this.Bt24_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 24);
                this.WriteData();
                this.OnPropertyChanged("Bt24_164");
            }
        }// 他

        public bool Bt25_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 25);
            }
            set
            {
                if (this.Bt25_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 25);
                this.WriteData();
                this.OnPropertyChanged("Bt25_164");
            }
        }// 他

        public bool Bt26_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 26);
            }
            set
            {
                if (this.Bt26_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 26);
                this.WriteData();
                this.OnPropertyChanged("Bt26_164");
            }
        }// 他

        public bool Bt27_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 27);
            }
            set
            {
                if (this.Bt27_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 27);
                this.WriteData();
                this.OnPropertyChanged("Bt27_164");
            }
        }// 他

        public bool Bt28_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 28);
            }
            set
            {
                if (this.Bt28_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 28);
                this.WriteData();
                this.OnPropertyChanged("Bt28_164");
            }
        }// 他

        public bool Bt29_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 29);
            }
            set
            {
                if (this.Bt29_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 29);
                this.WriteData();
                this.OnPropertyChanged("Bt29_164");
            }
        }// 他

        public bool Bt30_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 30);
            }
            set
            {
                if (this.Bt30_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 30);
                this.WriteData();
                this.OnPropertyChanged("Bt30_164");
            }
        }// 他

        public bool Bt31_164
        {
            get
            {

                return Tool.MyBitConverter.ToBool(this.Buf, 0x0164 - 0x0000, 31);
            }
            set
            {
                if (this.Bt31_164 == value) return;
                var _a = value ? 1 : 0;
                Tool.MyBitConverter.IntoBytes(_a, this.Buf, 0x0164 - 0x0000, 31);
                this.WriteData();
                this.OnPropertyChanged("Bt31_164");
            }
        }// 他

        public short B2_168 { get { return BitConverter.ToInt16(this.Buf, 0x0168 - 0x0000); } }

        public short B2_16A { get { return BitConverter.ToInt16(this.Buf, 0x016A - 0x0000); } }

        public short B2_16C { get { return BitConverter.ToInt16(this.Buf, 0x016C - 0x0000); } }

        public short B2_16E { get { return BitConverter.ToInt16(this.Buf, 0x016E - 0x0000); } }

        /// <summary>
        /// Builds a new list from game memory on every access; a zero count gives null, and
        /// StrShinaiList then yields an empty string.
        /// </summary>
        public N14Tool.PointerListType2 ShinaiList { get { return CntShinaiList == 0 ? null : N14Tool.PointerListType2.Create(this.PtrShinaiList); } }

        public string StrShinaiList { get { return ShinaiList == null ? "" : ShinaiList.GetNameListString(); } }

        public N14Tool.PointerListType2 KenoList { get { return CntKenoList == 0 ? null : N14Tool.PointerListType2.Create(this.PtrKenoList); } }

        public string StrKenoList { get { return KenoList == null ? "" : KenoList.GetNameListString(); } }

        public N14Tool.PointerListType2 SenpouList { get { return CntSenpouList == 0 ? null : N14Tool.PointerListType2.Create(this.PtrSenpouList); } }

        public string StrSenpouList
        {
            get { return SenpouList == null ? "" : SenpouList.GetNameListString(); }
            set
            {
                if (this.StrSenpouList == value) return;
                // Hands the address found by name in SenpouTbl to WritePtrData of the list read
                // from memory; this setter calls neither WriteData nor anything that changes
                // CntSenpouList.
                SenpouList.WritePtrData(Reference.SenpouTbl.GetAddressByName(value), 0);
                this.OnPropertyChanged("StrSenpouList");
            }
        }

        /// <summary>
        /// Eight uppercase hex digits, zero-padded: address 0x1234AB prints as 001234AB.
        /// </summary>
        public string AddressHex
        {
            get
            {
                return this.Address.ToString("X8");
            }
        }

        public string Name
        {
            get
            {
                return this.Sei + this.Mei;
            }
        }

        public string Yomi
        {
            get
            {
                return this.SeiYomi + " " + this.MeiYomi;
            }
        }

        /// <summary>
        /// Display text for the location: empty for 城 and 国人衆, the literal 任務中 for that type, and
        /// for any other type the name found at PtrSyozai.
        /// </summary>
        public string Syozai
        {
            get
            {
                string rtn = string.Empty;
                switch ((Reference.SyozaiName)this.SyozaiType)
                {
                    case Reference.SyozaiName.城: rtn = string.Empty; break;
                    case Reference.SyozaiName.任務中: rtn = Reference.SyozaiName.任務中.ToString(); break;
                    case Reference.SyozaiName.国人衆: rtn = string.Empty; break;
                    default: rtn = N14PK.N14Tool.GetNameByAddress(this.PtrSyozai); break;
                }
                return rtn;
            }
        }

        /// <summary>
        /// Name view of PtrChichi. A new name is looked up in BusyouTbl and passed through the
        /// PtrChichi setter, so the lineage rewrite happens there; entering the current name only
        /// refreshes the display.
        /// </summary>
        public string Chichi
        {
            get
            {
                return N14PK.N14Tool.GetNameByAddress(this.PtrChichi);
            }
            set
            {
                if (value == this.Chichi)
                {
                    this.OnPropertyChanged("Chichi");
                    return;
                }
                this.PtrChichi = Reference.BusyouTbl.GetAddressByName(value);
            }
        }

        /// <summary>
        /// Name view of PtrHaha, resolved through BusyouTbl; entering the current name only
        /// refreshes the display.
        /// </summary>
        public string Haha
        {
            get
            {
                return N14PK.N14Tool.GetNameByAddress(this.PtrHaha);
            }
            set
            {
                if (value == this.Haha)
                {
                    this.OnPropertyChanged("Haha");
                    return;
                }
                this.PtrHaha = Reference.BusyouTbl.GetAddressByName(value);
            }
        }

        public string Youfu
        {
            get
            {
                return N14PK.N14Tool.GetNameByAddress(this.PtrYoufu);
            }
            set
            {
                if (value == this.Youfu)
                {
                    this.OnPropertyChanged("Youfu");
                    return;
                }
                this.PtrYoufu = Reference.BusyouTbl.GetAddressByName(value);
            }
        }

        /// <summary>
        /// Name view of PtrHaigusya; going through that setter links the partner back and clears
        /// one-sided links.
        /// </summary>
        public string Haigusya
        {
            get
            {
                return N14PK.N14Tool.GetNameByAddress(this.PtrHaigusya);
            }
            set
            {
                if (value == this.Haigusya)
                {
                    this.OnPropertyChanged("Haigusya");
                    return;
                }
                this.PtrHaigusya = Reference.BusyouTbl.GetAddressByName(value);
            }
        }

        /// <summary>
        /// Name view of PtrKuni, resolved in KuniTbl instead of BusyouTbl.
        /// </summary>
        public string Kuni
        {
            get
            {
                return N14PK.N14Tool.GetNameByAddress(this.PtrKuni);
            }
            set
            {
                if (this.Kuni == value)
                {
                    this.OnPropertyChanged("Kuni");
                    return;
                }
                this.PtrKuni = Reference.KuniTbl.GetAddressByName(value);
            }
        }

        public string ToujouKuni
        {
            get
            {
                return N14PK.N14Tool.GetNameByAddress(this.PtrToujouKuni);
            }
            set
            {
                if (this.ToujouKuni == value)
                {
                    this.OnPropertyChanged("ToujouKuni");
                    return;
                }
                this.PtrToujouKuni = Reference.KuniTbl.GetAddressByName(value);
            }
        }

        /// <summary>
        /// Empty when there is no seiryoku pointer or SeiryokuTbl has not been loaded.
        /// </summary>
        public string SeiryokuName
        {
            get
            {
                if (this.PtrSeiryoku == 0 || Reference.SeiryokuTbl == null) return string.Empty;
                else return Reference.SeiryokuTbl.GetNameByAddress(this.PtrSeiryoku);
            }
        }

        public string GundanName
        {
            get
            {
                // A record with no gundan pointer but a seiryoku pointer and MibunID 8 is shown
                // under the name of that seiryoku's PtrChokkatsuGundan.
                if (this.PtrGundan == 0 && this.PtrSeiryoku != 0 && (int)Reference.MibunName.他 == this.MibunID)
                {
                    var seiryoku = Reference.SeiryokuTbl != null ? Reference.SeiryokuTbl[this.PtrSeiryoku] : null;
                    if (seiryoku != null)
                        return N14PK.N14Tool.GetNameByAddress(seiryoku.PtrChokkatsuGundan);
                }
                return N14PK.N14Tool.GetNameByAddress(this.PtrGundan);
            }
            set
            {
                if (value.Equals(this.GundanName)) return;
                // The target is parked in AfterGundan and the edit flag set, so SyozokuHenkou
                // knows which side was edited.
                this.AfterGundan = Reference.GundanTbl.GetDataByName(value);
                this.IsEditGundan = true;
                this.SyozokuHenkou();
            }
        }

        /// <summary>
        /// Pending target for SyozokuHenkou. The GundanName or KyotenName setter fills one target
        /// and its flag before the call, and SyozokuHenkou clears all four before any of its checks
        /// can return.
        /// </summary>
        private Kyoten AfterKyoten { get; set; }
        private Gundan AfterGundan { get; set; }
        private bool IsEditGundan { get; set; }
        private bool IsEditKyoten { get; set; }

        /// <summary>
        /// Follows two pointers in game memory, not in Buf: it reads 16 bytes at PtrSyozai + 0x10
        /// and takes the int at byte 12 (0x1C - 0x10), then reads 36 bytes at that address + 0x1C
        /// and returns the int at byte 32 (0x3C - 0x1C), the last four bytes read. Other location
        /// types give 0, and every call reads the process again.
        /// </summary>
        public int PtrNinmuchuuKyoten
        {
            get
            {
                if ((int)Reference.SyozaiName.任務中 == this.SyozaiType)
                {
                    var buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.PtrSyozai + 0x0010, 16);
                    var ptr01c = BitConverter.ToInt32(buf, 0x01C - 0x0010);
                    buf = Tool.Debug.ReadProcessMemory(Process.Handle, ptr01c + 0x001C, 36);
                    var kyoten = BitConverter.ToInt32(buf, 0x003C - 0x001C);
                    return kyoten;
                }
                return 0;
            }
        }

        /// <summary>
        /// Kyoten for any location type: PtrSyozai itself for 城 and 国人衆, the memory walk for 任務中,
        /// the unit's PtrSyozokuKyoten for 部隊 (0 when ButaiTbl is missing or has no entry), and 0
        /// for any other type or for a zero PtrSyozai.
        /// </summary>
        public int PtrKyoten
        {
            get
            {
                if (this.PtrSyozai == 0) return 0;
                int rtn = 0;
                switch ((Reference.SyozaiName)this.SyozaiType)
                {
                    case Reference.SyozaiName.城: rtn = this.PtrSyozai; break;
                    case Reference.SyozaiName.任務中: rtn = this.PtrNinmuchuuKyoten; break;
                    case Reference.SyozaiName.部隊:
                        if (Reference.ButaiTbl != null)
                            rtn = Reference.ButaiTbl[this.PtrSyozai] != null
                                ? Reference.ButaiTbl[this.PtrSyozai].PtrSyozokuKyoten
                                : 0;
                        break;
                    case Reference.SyozaiName.国人衆: rtn = this.PtrSyozai; break;
                    default: rtn = 0; break;
                }
                return rtn;
            }
        }

        /// <summary>
        /// The name comes from the kyoten index. A new name parks the target in AfterKyoten and
        /// runs SyozokuHenkou, which may refuse the move and only refresh the display.
        /// </summary>
        public string KyotenName
        {
            get
            {
                return N14Tool.GetNameByAddress(this.PtrKyoten, IndexAddressTable.Index.拠点);
            }
            set
            {
                if (value.Equals(this.KyotenName)) return;
                this.AfterKyoten = Reference.KyotenTbl.GetDataByName(value);
                this.IsEditKyoten = true;
                this.SyozokuHenkou();
            }
        }

        /// <summary>
        /// Sums the signed modifier bytes from 0x11C up to but not including 0x135. Each byte is
        /// cast to sbyte first, so 0xFB counts as -5, not 251.
        /// </summary>
        public int ChuuseiHoseiGoukei
        {
            get
            {
                var rtn = 0;
                for (int i = 0x011C - 0x0000; i < 0x0135 - 0x0000; i++)
                {
                    rtn += (sbyte)this.Buf[i];
                }
                return rtn;
            }
        }

        /// <summary>
        /// The display name is the MibunName member for MibunID; the setter maps a name back
        /// through MibunNameTbl and stores it through the MibunID setter.
        /// </summary>
        public string Mibun
        {
            get
            {
                return ((Reference.MibunName)this.MibunID).ToString();
            }
            set
            {
                if (this.Mibun == value) return;
                int id = Reference.MibunNameTbl.GetIdByName(value);
                this.MibunID = (sbyte)id;
            }
        }

        /// <summary>
        /// Refines MibunID into a detail code. For 通常 the tests run in order: gundanchou first,
        /// which becomes 大名 when the gundan is chokkatsu and 軍団長直外 when it is not hensei, then
        /// IsInkyo, then SyozaiType 15, else 家臣. For 他, a seiryoku pointer gives 謹慎 before
        /// KokujinTbl is consulted, and any unlisted MibunID gives 不明.
        /// </summary>
        public int MibunSyousaiID
        {
            get
            {
                var rtn = Reference.MibunSyousaiName.無し;
                switch ((Reference.MibunName)this.MibunID)
                {
                    case Reference.MibunName.無し:
                        rtn = Reference.MibunSyousaiName.無し;
                        break;
                    case Reference.MibunName.通常:
                        if (Reference.GundanTbl.IsGundanchou(PtrGundan, this.Address))
                        {
                            rtn = Reference.MibunSyousaiName.軍団長;
                            if (Reference.GundanTbl.IsChokkatsu(PtrGundan))
                                rtn = Reference.MibunSyousaiName.大名;
                            else if (!Reference.GundanTbl.IsHensei(PtrGundan))
                                rtn = Reference.MibunSyousaiName.軍団長直外;
                        }
                        else if (this.IsInkyo)
                        {
                            rtn = Reference.MibunSyousaiName.隠居;
                        }
                        else if ((int)Reference.SyozaiName.国人衆 == this.SyozaiType)
                        {
                            rtn = Reference.MibunSyousaiName.国人衆;
                        }
                        else
                        {
                            rtn = Reference.MibunSyousaiName.家臣;
                        }
                        break;
                    case Reference.MibunName.捕虜:
                        rtn = Reference.MibunSyousaiName.捕虜;
                        break;
                    case Reference.MibunName.浪人:
                        rtn = Reference.MibunSyousaiName.浪人;
                        break;
                    case Reference.MibunName.成人前:
                        rtn = Reference.MibunSyousaiName.成人前;
                        break;
                    case Reference.MibunName.生前:
                        rtn = Reference.MibunSyousaiName.生前;
                        break;
                    case Reference.MibunName.姫:
                        rtn = Reference.MibunSyousaiName.姫;
                        break;
                    case Reference.MibunName.他:
                        if (this.PtrSeiryoku != 0)
                            rtn = Reference.MibunSyousaiName.謹慎;
                        else if (Reference.KokujinTbl.IsContainBusyouByAddress(this.Address))
                            rtn = Reference.MibunSyousaiName.国人衆;
                        else rtn = Reference.MibunSyousaiName.他;
                        break;
                    default:
                        rtn = Reference.MibunSyousaiName.不明;
                        break;
                }
                return (int)rtn;
            }
            set
            {
                if (value == this.MibunSyousaiID) return;
                // Only 0 is acted on, the same value SyozokuHenkou reads as flg_IsDaimyou: the
                // record takes over its seiryoku. Any other value is ignored without a
                // notification.
                if ((int)Reference.MibunSyousaiName.大名 == value)
                {
                    var gundan = Reference.GundanTbl[this.PtrGundan];
                    var pre_Gundanchou = this.Address == gundan.PtrGundanchou ? true : false;
                    var seiryoku = Reference.SeiryokuTbl[gundan.PtrSeiryoku];
                    var ky = Reference.KyotenTbl.GetDataByName(this.KyotenName);
                    var tousyu = Reference.BusyouTbl[seiryoku.PtrTousyu];
                    var gundanChok = Reference.GundanTbl[seiryoku.PtrChokkatsuGundan];

                    // Refused when the record's kyoten is not chokkatsu and its gundan holds only
                    // that one kyoten, because moving the kyoten to the chokkatsu gundan below
                    // would leave that gundan with none.
                    if (!ky.IsChokkatsu && 1 == gundan.CntKyotenList_5C)
                    {
                        MessageBox.Show(this.Name + " 所属配下軍団の支配拠点が一つしかありません。\n配下軍団が消滅してしまうため大名交代できません。",
                            "大名変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    // The kyoten is handed to the seiryoku's chokkatsu gundan. When the record's
                    // gundan is a different one, the kyoten also moves between the two kyoten
                    // lists and both counts are written back from the edited lists.
                    ky.PtrGundan = gundanChok.Address;

                    if (gundan.Address != gundanChok.Address)
                    {
                        N14Tool.PointerListType2 kyotenList_pre = N14Tool.PointerListType2.Create(gundan.PtrKyotenList_5C);
                        N14Tool.PointerListType2 kyotenList_ch = N14Tool.PointerListType2.Create(gundanChok.PtrKyotenList_5C);

                        N14Tool.UpdatePointerList(ky.Address, kyotenList_pre, kyotenList_ch);

                        gundan.CntKyotenList_5C = kyotenList_pre.Count;
                        gundanChok.CntKyotenList_5C = kyotenList_ch.Count;
                    }

                    // The record follows its kyoten into the chokkatsu gundan.
                    this.PtrGundan = gundanChok.Address;

                    // The old PtrJousyu holder is looked up before the post is replaced so it can
                    // lose its modifier. This record's whole modifier block is cleared first.
                    var preJousyu = Reference.BusyouTbl[ky.PtrJousyu];
                    this.ChuuseiHoseiArray = new sbyte[this.ChuuseiHoseiArray.Length];
                    if (ky.PtrJousyu != this.Address)
                    {
                        ky.PtrJousyu = this.Address;
                        this.OnPropertyChanged("IsJousyu");
                        preJousyu.ChuuseiHoseiJousyu = 0;
                        preJousyu.OnPropertyChanged("IsJousyu");
                    }

                    // Traits whose TokuseiTbl KeitouID is 6 or 7 move from the old tousyu to this
                    // record: the old holder's bit is cleared and this record's bit set. Both
                    // arrays are copies and take effect only when assigned back below.
                    var toureiTokuseiFlags = tousyu.TokuseiFlags;
                    var myTokuseiFlags = this.TokuseiFlags;
                    for (int i = 0; i < toureiTokuseiFlags.Length; i++)
                    {
                        if (toureiTokuseiFlags[i])
                        {
                            if ((sbyte)Reference.TokuseiKeitouName.役職 == Reference.TokuseiTbl.GetDataByID(i).KeitouID || (sbyte)Reference.TokuseiKeitouName.官位 == Reference.TokuseiTbl.GetDataByID(i).KeitouID)
                            {
                                toureiTokuseiFlags[i] = false;
                                myTokuseiFlags[i] = true;
                            }
                        }
                    }
                    this.TokuseiFlags = myTokuseiFlags;
                    tousyu.TokuseiFlags = toureiTokuseiFlags;

                    // The seiryoku takes this record's KetsuzokuID, Sei with 家 appended as its
                    // name, SeiYomi as its reading, and this record as tousyu and as gundanchou of
                    // the chokkatsu gundan.
                    seiryoku.KetsuzokuID = this.KetsuzokuID;

                    seiryoku.PtrTousyu = this.Address;
                    seiryoku.Name = this.Sei + "家";
                    seiryoku.Yomi = this.SeiYomi;
                    gundanChok.PtrGundanchou = this.Address;

                    // Every record acting from the kyoten, each unit sent out from it and each
                    // member of those units are moved to the new PtrGundan, so they stay in the
                    // same gundan as their kyoten.
                    if (ky.KoudouKanouBusyouList != null)
                    {
                        foreach (var ptrdata in ky.KoudouKanouBusyouList.PointerDataList)
                        {
                            var kobu = Reference.BusyouTbl[ptrdata.PtrData];
                            if (kobu != null) kobu.PtrGundan = this.PtrGundan;
                        }
                    }
                    if (ky.SyutsujinButaiList != null)
                    {
                        foreach (var ptrdata in ky.SyutsujinButaiList.PointerDataList)
                        {
                            var bu = Reference.ButaiTbl[ptrdata.PtrData];
                            if (bu != null)
                            {
                                bu.PtrGundan = this.PtrGundan;
                                foreach (var ptrBu in Reference.ButaiTbl[ptrdata.PtrData].HenseiList.PointerDataList)
                                {
                                    var bub = Reference.BusyouTbl[ptrBu.PtrData];
                                    if (bub != null) bub.PtrGundan = this.PtrGundan;
                                }
                            }
                        }
                    }

                    // Each 姫 of the seiryoku gets this record as PtrYoufu; that setter also
                    // refreshes IsIchimon on every record.
                    if (seiryoku.HimeList != null && 0 < seiryoku.HimeList.Count)
                    {
                        foreach (var p in seiryoku.HimeList.PointerDataList)
                            Reference.BusyouTbl[p.PtrData].PtrYoufu = this.Address;
                    }

                    // The corps he left gets a successor, unless moving the kyoten above already
                    // gave it one.
                    if (pre_Gundanchou && gundan.PtrGundanchou == this.Address) gundan.PtrGundanchou = Reference.BusyouTbl.GetShinGundanchou(gundan.Address);

                    // One more write of the whole buffer; the setters above already wrote as each
                    // field changed.
                    this.WriteData();
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("MibunSyousaiID");

                    // Ichimon modifiers are re-evaluated for every record in the same seiryoku,
                    // because the tousyu and its lineage changed: qualifying records without one
                    // get Reference.ChuuseiHoseiIchimon and the others are cleared.
                    foreach (var b in Reference.BusyouTbl.DataArray)
                    {
                        if (this.PtrGundanSeiryoku == b.PtrGundanSeiryoku)
                        {
                            if (b.IsIchimon)
                            {
                                if (b.ChuuseiHoseiIchimon == 0)
                                {
                                    b.ChuuseiHoseiIchimon = Reference.ChuuseiHoseiIchimon;
                                }
                            }
                            else if (b.ChuuseiHoseiIchimon != 0)
                            {
                                b.ChuuseiHoseiIchimon = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Text for MibunSyousaiID from MibunSyousaiNameTbl; the setter does nothing.
        /// </summary>
        public string MibunSyousai
        {
            get
            {
                return Reference.MibunSyousaiNameTbl[this.MibunSyousaiID];
            }
            set { }
        }

        /// <summary>
        /// Empty until SeichouTypeTbl is loaded. An unknown name gives an ID below 0, which is
        /// refused with a refresh.
        /// </summary>
        public string SeichouType
        {
            get
            {
                if (Reference.SeichouTypeTbl != null)
                    return Reference.SeichouTypeTbl.GetNameByID(this.SeichouTypeID);
                return string.Empty;
            }
            set
            {
                if (this.SeichouType == value) return;
                int id = Reference.SeichouTypeTbl.GetIDByName(value);
                if (id < 0)
                {
                    this.OnPropertyChanged("SeichouType");
                    return;
                }
                this.SeichouTypeID = (sbyte)id;
            }
        }

        /// <summary>
        /// Indexes SHINKOU_NAME with the two-bit ShinkouID. The setter finds the name's position
        /// with Array.FindIndex and ignores names not in the array, without a notification.
        /// </summary>
        public string Shinkou
        {
            get
            {
                return Reference.SHINKOU_NAME[this.ShinkouID];
            }
            set
            {
                if (this.Shinkou == value) return;
                int id = Array.FindIndex(Reference.SHINKOU_NAME, name => name == value);
                if (id < 0) return;
                this.ShinkouID = id;
            }
        }

        /// <summary>
        /// Same lookup pattern as Shinkou, over BUSYOU_KAKU_NAME and KakuID.
        /// </summary>
        public string Kaku
        {
            get
            {
                return Reference.BUSYOU_KAKU_NAME[this.KakuID];
            }
            set
            {
                if (this.Kaku == value) return;
                int id = Array.FindIndex(Reference.BUSYOU_KAKU_NAME, name => name == value);
                if (id < 0) return;
                this.KakuID = id;
            }
        }

        /// <summary>
        /// Same lookup pattern as Shinkou, over KOE_TYPE_NAME and the five-bit KoeTypeID.
        /// </summary>
        public string KoeType
        {
            get
            {
                return Reference.KOE_TYPE_NAME[this.KoeTypeID];
            }
            set
            {
                if (this.KoeType == value) return;
                int id = Array.FindIndex(Reference.KOE_TYPE_NAME, name => name == value);
                if (id < 0) return;
                this.KoeTypeID = id;
            }
        }

        /// <summary>
        /// Same lookup pattern as Shinkou, over SYOUBYOU_NAME and SyoubyouID.
        /// </summary>
        public string Syoubyou
        {
            get
            {
                return Reference.SYOUBYOU_NAME[this.SyoubyouID];
            }
            set
            {
                if (this.Syoubyou == value) return;
                int id = Array.FindIndex(Reference.SYOUBYOU_NAME, name => name == value);
                if (id < 0) return;
                this.SyoubyouID = id;
            }
        }

        /// <summary>
        /// Same lookup pattern as Shinkou, over SYUTSUJI_NAME and SyutsujiID.
        /// </summary>
        public string Syutsuji
        {
            get
            {
                return Reference.SYUTSUJI_NAME[this.SyutsujiID];
            }
            set
            {
                if (this.Syutsuji == value) return;
                int id = Array.FindIndex(Reference.SYUTSUJI_NAME, name => name == value);
                if (id < 0) return;
                this.SyutsujiID = id;
            }
        }

        /// <summary>
        /// Same lookup pattern as Shinkou, over SHIDOU_NAME and ShidouID.
        /// </summary>
        public string Shidou
        {
            get
            {
                return Reference.SHIDOU_NAME[this.ShidouID];
            }
            set
            {
                if (this.Shidou == value) return;
                int id = Array.FindIndex(Reference.SHIDOU_NAME, name => name == value);
                if (id < 0) return;
                this.ShidouID = id;
            }
        }

        /// <summary>
        /// Shows the SyugiNameTbl entry for the Souzou byte but accepts a number. Text that does
        /// not parse as a byte, equals the current value or is above 100 is refused with a refresh.
        /// Example: "120" is refused, while "35" stores 35.
        /// </summary>
        public string Syugi
        {
            get
            {
                return Reference.SyugiNameTbl[this.Souzou];
            }
            set
            {
                byte val;
                if (!byte.TryParse(value, out val))
                {
                    this.OnPropertyChanged("Syugi");
                    return;
                }
                if (val == this.Souzou)
                {
                    this.OnPropertyChanged("Syugi");
                    return;
                }
                if (100 < val)
                {
                    this.OnPropertyChanged("Syugi");
                    return;
                }
                this.Souzou = (sbyte)val;
            }
        }

        /// <summary>
        /// Age counted inclusively: DateNen 200 and Seinen 180 give 21. The setter inverts this, so
        /// entering 21 stores Seinen 200 - 21 + 1 = 180; zero or negative ages are refused with a
        /// refresh.
        /// </summary>
        public int Nenrei
        {
            get
            {
                int nenrei = Reference.DateNen - this.Seinen + 1;
                return nenrei;
            }
            set
            {
                if (this.Nenrei == value) return;
                if (value <= 0)
                {
                    this.OnPropertyChanged("Nenrei");
                    return;
                }
                this.Seinen = (short)(Reference.DateNen - value + 1);
            }
        }

        /// <summary>
        /// Years left: Botsunen 230 with DateNen 200 gives 30, and entering 5 stores Botsunen 205.
        /// Negative input is accepted and stores a year before DateNen.
        /// </summary>
        public int Yomei
        {
            get
            {
                int yomei = this.Botsunen - Reference.DateNen;
                return yomei;
            }
            set
            {
                if (this.Yomei == value) return;
                this.Botsunen = (short)(Reference.DateNen + value);
            }
        }

        /// <summary>
        /// Years of service counted inclusively like Nenrei, with ShikanNen 0 meaning none and
        /// giving 0. Entering 3 with DateNen 200 stores ShikanNen 198.
        /// </summary>
        public int Shikan
        {
            get
            {
                if (this.ShikanNen == 0) return 0;
                int shikan = Reference.DateNen - this.ShikanNen + 1;
                return shikan;
            }
            set
            {
                if (this.Shikan == value) return;
                if (value <= 0)
                {
                    this.OnPropertyChanged("Shikan");
                    return;
                }
                this.ShikanNen = (short)(Reference.DateNen - value + 1);
            }
        }

        /// <summary>
        /// Moves the record to the gundan or kyoten parked by GundanName or KyotenName. It works
        /// out the target pair from whichever side was edited, runs the checks when NeedCheck is
        /// set, then rewrites the lists the record belongs to, hands over the PtrJousyu, PtrBugyou
        /// and PtrGundanchou posts, and on a seiryoku change sets a new service date and clears the
        /// seiryoku-bound modifiers. Every refusal raises Name and KyotenName so bound views show
        /// the stored state again.
        /// </summary>
        private void SyozokuHenkou()
        {
            // The current state is captured first, because the setters called later change
            // PtrKyoten and PtrGundan.
            var pre_ptrKyoten = this.PtrKyoten;
            var pre_Kyoten = Reference.KyotenTbl[this.PtrKyoten];
            var pre_ptrGundan = this.PtrGundan;
            var pre_Gundan = Reference.GundanTbl[this.PtrGundan];

            var af_ptrKyoten = 0;
            Kyoten af_Kyoten = null;
            var af_ptrGundan = 0;
            Gundan af_Gundan = null;


            // Gundan edited: the current kyoten is kept when it already belongs to the new gundan,
            // otherwise the new gundan's PtrHonkyo is used, or failing that its gundanchou's
            // kyoten. Choosing no gundan keeps the kyoten and leaves af_Gundan null, which the 通常
            // branch turns into a move to PtrRouninList with MibunID 3.
            if (this.IsEditGundan)
            {
                af_ptrGundan = this.AfterGundan != null ? this.AfterGundan.Address : 0;
                af_Gundan = this.AfterGundan;
                if (af_Gundan != null)
                {
                    if (pre_Kyoten != null)
                    {
                        if (pre_Kyoten.PtrGundan == af_Gundan.Address)
                        {
                            af_ptrKyoten = pre_ptrKyoten;
                            af_Kyoten = pre_Kyoten;
                        }
                        else
                        {
                            af_ptrKyoten = af_Gundan.PtrHonkyo != 0 ? af_Gundan.PtrHonkyo : Reference.BusyouTbl[this.AfterGundan.PtrGundanchou].PtrKyoten;
                            af_Kyoten = Reference.KyotenTbl[af_ptrKyoten];
                        }
                    }
                }
                else
                {
                    af_ptrKyoten = pre_ptrKyoten;
                    af_Kyoten = pre_Kyoten;
                }
            }
            else if (this.IsEditKyoten)
            {
                // Kyoten edited: the gundan follows the new kyoten's PtrGundan unless the current
                // gundan already owns it; with no current gundan the target gundan stays null.
                af_ptrKyoten = this.AfterKyoten != null ? this.AfterKyoten.Address : 0;
                af_Kyoten = this.AfterKyoten;
                if (af_Kyoten != null)
                {
                    if (pre_Gundan != null)
                    {
                        if (af_Kyoten.PtrGundan == pre_Gundan.Address)
                        {
                            af_ptrGundan = pre_ptrGundan;
                            af_Gundan = pre_Gundan;
                        }
                        else
                        {
                            af_ptrGundan = af_Kyoten != null ? af_Kyoten.PtrGundan : 0;
                            af_Gundan = Reference.GundanTbl[af_ptrGundan];
                        }
                    }
                }
                else
                {
                    af_ptrGundan = pre_ptrGundan;
                    af_Gundan = pre_Gundan;
                }
            }
            else
            {
                // Nothing was edited, so the target equals the current state and only the checks
                // and refreshes below take effect.
                af_Kyoten = pre_Kyoten;
                af_ptrKyoten = pre_ptrKyoten;
                af_Gundan = pre_Gundan;
                af_ptrGundan = pre_ptrGundan;
            }

            // Pending state is cleared before any check can return, so a refused move leaves
            // nothing behind for the next call.
            this.AfterKyoten = null;
            this.AfterGundan = null;
            this.IsEditGundan = false;
            this.IsEditKyoten = false;

            // Seiryoku is compared through the gundan, so a move between gundans of the same
            // seiryoku is not a seiryoku change.
            var pre_ptrSeiryoku = this.PtrGundanSeiryoku;
            var pre_Seiryoku = Reference.SeiryokuTbl[this.PtrGundanSeiryoku];
            var af_ptrSeiryoku = af_Gundan != null ? af_Gundan.PtrSeiryoku : 0;
            var af_Seiryoku = Reference.SeiryokuTbl[af_ptrSeiryoku];

            // Status is read once before anything changes: flg_IsDaimyou means MibunSyousaiID 0,
            // and flg_IsGundanchou adds 2 and 3. flg_MibunIdou marks a gundanchou that is not
            // flg_IsDaimyou and is leaving its gundan.
            bool flg_IsDaimyou = MibunSyousaiID == (int)Reference.MibunSyousaiName.大名 ? true : false;
            bool flg_IsGundanchou = flg_IsDaimyou || (int)Reference.MibunSyousaiName.軍団長 == MibunSyousaiID || (int)Reference.MibunSyousaiName.軍団長直外 == MibunSyousaiID ? true : false;
            var pre_IsJousyu = this.IsJousyu;
            var pre_IsBugyou = this.IsBugyou;
            var flg_IsHenshinSeiryoku = pre_Seiryoku != af_Seiryoku ? true : false;
            var flg_IsHenshinGundan = pre_Gundan != af_Gundan ? true : false;
            var flg_IsHenshinKyoten = pre_Kyoten != af_Kyoten ? true : false;
            bool flg_MibunIdou = flg_IsHenshinGundan && !flg_IsDaimyou && flg_IsGundanchou ? true : false;

            // With NeedCheck false every check below is skipped for one call; the flag is set back
            // to true at the end.
            if (this.NeedCheck)
            {
                // Refusals in order: MibunID -1, 2, 5, 8 or 9; SyozaiType 0 unless 姫; a 部隊
                // location unless 捕虜; and the 任務中 or 国人衆 locations.
                if ((int)Reference.MibunName.無し == this.MibunID ||
                    (int)Reference.MibunName.未発見 == this.MibunID ||
                    (int)Reference.MibunName.人質 == this.MibunID ||
                    (int)Reference.MibunName.他 == this.MibunID ||
                    (int)Reference.MibunName.不明 == this.MibunID)
                {
                    MessageBox.Show("身分「" + (Reference.MibunSyousaiName)this.MibunSyousaiID + "」の武将は所属・拠点変更できません。",
                        "軍団・拠点変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("KyotenName");
                    return;
                }
                else if ((int)Reference.SyozaiName.無し == this.SyozaiType && (int)Reference.MibunName.姫 != this.MibunID)
                {
                    MessageBox.Show("所在「" + (Reference.SyozaiName)this.SyozaiType + "」(身分「姫」を除く)の武将は所属・拠点変更できません。",
                        "軍団・拠点変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("KyotenName");
                    return;
                }
                else if ((int)Reference.SyozaiName.部隊 == this.SyozaiType && (int)Reference.MibunName.捕虜 != this.MibunID)
                {
                    MessageBox.Show("所在「" + (Reference.SyozaiName)this.SyozaiType + "」(身分「捕虜」を除く)の武将は所属・拠点変更できません。",
                        "軍団・拠点変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("KyotenName");
                    return;
                }
                else if ((int)Reference.SyozaiName.任務中 == this.SyozaiType || (int)Reference.SyozaiName.国人衆 == this.SyozaiType)
                {
                    MessageBox.Show("所在「" + (Reference.SyozaiName)this.SyozaiType + "」の武将は所属・拠点変更できません。",
                        "軍団・拠点変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("KyotenName");
                    return;
                }

                // Every record except a 姫 needs a target kyoten. A 姫 must belong to a gundan, have
                // no PtrHaigusya and change seiryoku; a 姫 staying in the same seiryoku returns
                // quietly with a refresh.
                if (af_Kyoten == null && (int)Reference.MibunName.姫 != this.MibunID)
                {
                    MessageBox.Show("「所属拠点なし」にはできません。", "軍団・拠点変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.OnPropertyChanged("Name");
                    return;
                }
                else if ((int)Reference.MibunName.姫 == this.MibunID && (pre_Gundan == null || this.PtrHaigusya != 0))
                {
                    MessageBox.Show("「無所属」や「既婚」の姫は所属変更できません。", "軍団・拠点変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.OnPropertyChanged("Name");
                    return;
                }
                else if ((int)Reference.MibunName.姫 == this.MibunID && !flg_IsHenshinSeiryoku)
                {
                    this.OnPropertyChanged("Name");
                    return;
                }

                // A flg_IsDaimyou record cannot move to another seiryoku.
                if (flg_IsHenshinSeiryoku && flg_IsDaimyou)
                {
                    MessageBox.Show("「大名」は他勢力へ所属・拠点変更できません。", "軍団・拠点変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("KyotenName");
                    return;
                }

                // A gundanchou leaving its gundan needs another record in that gundan with MibunID
                // 7, the value the 捕虜 and 浪人 branches assign on joining; without one the move is
                // refused so the gundan keeps a member.
                if (flg_IsHenshinGundan)
                {
                    if (flg_MibunIdou)
                    {
                        bool Can_MibunIdou = false;

                        foreach (var b in Reference.BusyouTbl.DataArray)
                        {
                            if ((this.Address != b.Address) && (this.PtrGundan == b.PtrGundan) && ((int)Reference.MibunName.通常 == b.MibunID))
                            {
                                Can_MibunIdou = true;
                                break;
                            }
                        }
                        if (!Can_MibunIdou)
                        {
                            MessageBox.Show("軍団に他の武将がいません。軍団維持のため軍団・所属拠点変更できません。", "軍団・拠点変更「" + this.Name + "」", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            this.OnPropertyChanged("Name");
                            this.OnPropertyChanged("KyotenName");
                            return;
                        }
                    }
                }
            }

            // These hold whichever pair of lists was edited last; the PtrJousyu hand-over below
            // reads pre_List.
            N14Tool.PointerListType2 pre_List = null;
            N14Tool.PointerListType2 af_List = null;

            // For 通常 with a target gundan, the record moves between the two kyotens'
            // KoudouKanouBusyouList when the kyoten changes, and an IsHime record also moves
            // between HimeLists on a seiryoku change, taking the new tousyu as PtrYoufu. Without a
            // target gundan it moves to the kyoten's PtrRouninList and MibunID becomes 3.
            if ((int)Reference.MibunName.通常 == this.MibunID)
            {
                if (af_Gundan != null)
                {
                    // UpdatePointerList is given the record's Address and both lists, and each
                    // count field is then copied from its list's Count, so the game sees lengths
                    // that match the edited lists.
                    if (pre_ptrKyoten != af_ptrKyoten)
                    {
                        pre_List = N14Tool.PointerListType2.Create(pre_Kyoten.PtrKoudouKanouBusyouList);
                        af_List = N14Tool.PointerListType2.Create(af_Kyoten.PtrKoudouKanouBusyouList);

                        N14Tool.UpdatePointerList(this.Address, pre_List, af_List);

                        pre_Kyoten.CntKoudouKanouBusyouList = pre_List.Count;
                        af_Kyoten.CntKoudouKanouBusyouList = af_List.Count;
                    }

                    if (pre_ptrSeiryoku != af_ptrSeiryoku)
                    {
                        if (this.IsHime)
                        {
                            pre_List = N14Tool.PointerListType2.Create(pre_Seiryoku.PtrHimeList);
                            af_List = N14Tool.PointerListType2.Create(af_Seiryoku.PtrHimeList);

                            N14Tool.UpdatePointerList(this.Address, pre_List, af_List);

                            pre_Seiryoku.CntHimeList = pre_List.Count;
                            af_Seiryoku.CntHimeList = af_List.Count;

                            this.PtrYoufu = af_Seiryoku.PtrTousyu;
                        }
                    }

                }
                else
                {
                    pre_List = N14Tool.PointerListType2.Create(pre_Kyoten.PtrKoudouKanouBusyouList);
                    af_List = N14Tool.PointerListType2.Create(af_Kyoten.PtrRouninList);

                    N14Tool.UpdatePointerList(this.Address, pre_List, af_List);

                    pre_Kyoten.CntKoudouKanouBusyouList = pre_List.Count;
                    af_Kyoten.CntRouninList = af_List.Count;

                    this.MibunID = (sbyte)Reference.MibunName.浪人;
                }
            }
            else if ((int)Reference.MibunName.捕虜 == this.MibunID)
            {
                // A 捕虜 moves only on a seiryoku change: it leaves the unit's PtrHoryoList for the
                // target kyoten's KoudouKanouBusyouList, gets MibunID 7, loses its horyo and houi
                // modifiers, drops its own PtrSeiryoku and is placed at the kyoten with SyozaiType
                // 3.
                if (!flg_IsHenshinSeiryoku)
                {
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("KyotenName");
                    return;
                }

                // PtrButai returns 0 unless SyozaiType is 部隊.
                Butai bu = Reference.ButaiTbl[this.PtrButai];

                if (af_Gundan != null)
                {
                    pre_List = N14Tool.PointerListType2.Create(bu.PtrHoryoList);
                    af_List = N14Tool.PointerListType2.Create(af_Kyoten.PtrKoudouKanouBusyouList);

                    N14Tool.UpdatePointerList(this.Address, pre_List, af_List);

                    bu.CntHoryoList = pre_List.Count;
                    af_Kyoten.CntKoudouKanouBusyouList = af_List.Count;

                    this.MibunID = (sbyte)Reference.MibunName.通常;
                    if (flg_IsHenshinSeiryoku)
                    {
                        this.ChuuseiHoseiHoryo = 0;
                        this.ChuuseiHoseiHoui = 0;
                    }
                    if (0 != this.PtrSeiryoku) this.PtrSeiryoku = 0;
                    this.SyozaiType = (int)Reference.SyozaiName.城;
                    this.PtrSyozai = af_ptrKyoten;
                }
            }
            else if ((int)Reference.MibunName.浪人 == this.MibunID)
            {
                // A 浪人 joining a gundan moves from the old kyoten's rounin list to the new
                // kyoten's KoudouKanouBusyouList and gets MibunID 7; without a gundan it moves
                // between the two kyotens' rounin lists.
                if (af_Gundan != null)
                {
                    pre_List = N14Tool.PointerListType2.Create(pre_Kyoten.PtrRouninList);
                    af_List = N14Tool.PointerListType2.Create(af_Kyoten.PtrKoudouKanouBusyouList);

                    N14Tool.UpdatePointerList(this.Address, pre_List, af_List);

                    pre_Kyoten.CntRouninList = pre_List.Count;
                    af_Kyoten.CntKoudouKanouBusyouList = af_List.Count;

                    this.MibunID = (sbyte)Reference.MibunName.通常;
                }
                else
                {
                    pre_List = N14Tool.PointerListType2.Create(pre_Kyoten.PtrRouninList);
                    af_List = N14Tool.PointerListType2.Create(af_Kyoten.PtrRouninList);

                    N14Tool.UpdatePointerList(this.Address, pre_List, af_List);

                    pre_Kyoten.CntRouninList = pre_List.Count;
                    af_Kyoten.CntRouninList = af_List.Count;
                }
            }
            else if ((int)Reference.MibunName.成人前 == this.MibunID)
            {
                // A 成人前 record changes lists only on a seiryoku change; when there is no target
                // seiryoku it is only removed from the old list.
                if (flg_IsHenshinSeiryoku && pre_Seiryoku != null)
                {
                    if (af_Seiryoku != null)
                    {
                        pre_List = N14Tool.PointerListType2.Create(pre_Seiryoku.PtrSeijinmaeList);
                        af_List = N14Tool.PointerListType2.Create(af_Seiryoku.PtrSeijinmaeList);

                        N14Tool.UpdatePointerList(this.Address, pre_List, af_List);

                        pre_Seiryoku.CntSeijinmaeList = pre_List.Count;
                        af_Seiryoku.CntSeijinmaeList = af_List.Count;
                    }
                    else
                    {
                        pre_List = N14Tool.PointerListType2.Create(pre_Seiryoku.PtrSeijinmaeList);
                        pre_List.RemoveByDataAddress(this.Address);

                        pre_Seiryoku.CntSeijinmaeList = pre_List.Count;
                    }
                }
            }
            else if ((int)Reference.MibunName.姫 == this.MibunID)
            {
                // Without a seiryoku change nothing moves, and the refresh shows the stored state
                // again.
                if (!flg_IsHenshinSeiryoku)
                {
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("KyotenName");
                    return;
                }

                /*
                   *姫を所属変更後の勢力へ移動
                   *所属変更後の勢力の直轄軍団を所属先に
                 */

                if (pre_Gundan != null && af_Gundan != null && this.PtrHaigusya == 0)
                {
                    pre_List = N14Tool.PointerListType2.Create(pre_Seiryoku.PtrHimeList);
                    af_List = N14Tool.PointerListType2.Create(af_Seiryoku.PtrHimeList);

                    N14Tool.UpdatePointerList(this.Address, pre_List, af_List);

                    pre_Seiryoku.CntHimeList = pre_List.Count;
                    af_Seiryoku.CntHimeList = af_List.Count;

                    // Replacing af_ptrGundan here means the gundan step below assigns the target
                    // seiryoku's chokkatsu gundan, not the gundan that was chosen.
                    this.PtrYoufu = af_Seiryoku.PtrTousyu;
                    af_ptrGundan = af_Seiryoku.PtrChokkatsuGundan;
                    af_Gundan = Reference.GundanTbl[af_ptrGundan];
                }
                else
                {
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("KyotenName");
                    return;
                }
            }
            else
            {
                // Other MibunID values move no list, but the steps below still run.
                this.OnPropertyChanged("Name");
                this.OnPropertyChanged("KyotenName");
            }

            // A kyoten change repoints PtrSyozai; with no kyoten the location type drops to 0.
            if (flg_IsHenshinKyoten)
            {
                this.PtrSyozai = af_ptrKyoten;
                if (0 == af_ptrKyoten)
                {
                    this.SyozaiType = (int)Reference.SyozaiName.無し;
                }
            }

            // A PtrBugyou holder who leaves the kyoten vacates the post, and no one is appointed
            // in their place.
            if (pre_IsBugyou)
            {
                if (flg_IsHenshinKyoten)
                {
                    pre_Kyoten.PtrBugyou = 0;
                    this.OnPropertyChanged("IsBugyou");
                }
            }

            // A departing PtrJousyu holder loses the modifier unless flg_IsDaimyou, and the first
            // record left in pre_List takes the old kyoten's post with the default modifier.
            // Example: if A leaves a list of A, B and C, B takes the post; when GetPtrFirstData
            // gives 0 the post stays empty.
            if (pre_IsJousyu)
            {
                if (flg_IsHenshinKyoten)
                {
                    if (!flg_IsDaimyou)
                    {
                        this.ChuuseiHoseiJousyu = 0;
                    }
                    pre_Kyoten.PtrJousyu = pre_List.GetPtrFirstData();
                    this.OnPropertyChanged("IsJousyu");
                    if (pre_Kyoten.PtrJousyu != 0)
                    {
                        Reference.BusyouTbl[pre_Kyoten.PtrJousyu].ChuuseiHoseiJousyu = Reference.ChuuseiHoseiJousyu;
                        Reference.BusyouTbl[pre_Kyoten.PtrJousyu].OnPropertyChanged("IsJousyu");
                    }
                }
            }

            // A 通常 record arriving at a new kyoten takes its PtrJousyu when the post is empty,
            // when it is a gundanchou staying in its gundan, or when it is flg_IsDaimyou staying
            // in its seiryoku. The displaced holder loses the modifier and the newcomer gains it
            // unless flg_IsDaimyou.
            if ((int)Reference.MibunName.通常 == this.MibunID && af_Gundan != null && af_Kyoten != null && flg_IsHenshinKyoten)
            {
                var flg_shigyou = false;
                if (af_Kyoten.PtrJousyu == 0) flg_shigyou = true;
                else if (!flg_IsHenshinGundan && flg_IsGundanchou) flg_shigyou = true;
                else if (!flg_IsHenshinSeiryoku)
                {
                    if (flg_IsDaimyou) flg_shigyou = true;
                }
                if (flg_shigyou)
                {
                    if (af_Kyoten.PtrJousyu != 0)
                    {
                        Reference.BusyouTbl[af_Kyoten.PtrJousyu].ChuuseiHoseiJousyu = 0;
                        Reference.BusyouTbl[af_Kyoten.PtrJousyu].OnPropertyChanged("IsJousyu");
                    }
                    af_Kyoten.PtrJousyu = this.Address;
                    this.OnPropertyChanged("IsJousyu");
                    if (!flg_IsDaimyou) this.ChuuseiHoseiJousyu = Reference.ChuuseiHoseiJousyu;
                }
            }

            // Gundan change. Across seiryoku the record joins the new gundan, and a departing
            // gundanchou is replaced through GetShinGundanchou. A flg_IsDaimyou record stays put:
            // the target kyoten is moved into its gundan instead, after the target gundan gets a
            // new gundanchou if its gundanchou was at that kyoten. Otherwise the record joins the
            // new gundan, and a departing gundanchou's modifier is stored in Reference before
            // being cleared.
            if (flg_IsHenshinGundan)
            {
                if (flg_IsHenshinSeiryoku)
                {
                    this.PtrGundan = af_ptrGundan;
                    if (flg_IsGundanchou) pre_Gundan.PtrGundanchou = Reference.BusyouTbl.GetShinGundanchou(pre_ptrGundan, true);
                }
                else if (flg_IsDaimyou)
                {
                    if (Reference.BusyouTbl[af_Gundan.PtrGundanchou] != null &&
                        Reference.BusyouTbl[af_Gundan.PtrGundanchou].PtrKyoten == af_ptrKyoten)
                    {
                        af_Gundan.PtrGundanchou = Reference.BusyouTbl.GetShinGundanchou(af_ptrGundan, true);
                        flg_MibunIdou = true;
                    }
                    af_Kyoten.PtrGundan = pre_ptrGundan;
                }
                else
                {
                    this.PtrGundan = af_ptrGundan;
                    if (flg_IsGundanchou)
                    {
                        Reference.ChuuseiHoseiGundanchou = this.ChuuseiHoseiGundanchou;
                        this.ChuuseiHoseiGundanchou = 0;
                        pre_Gundan.PtrGundanchou = Reference.BusyouTbl.GetShinGundanchou(pre_ptrGundan);
                    }
                }
            }

            // Seiryoku change: dependants on the 成人前 list move with the record, the service date
            // comes from the Reference date (or resets to 0, 1, 1, 0 when there is no seiryoku),
            // and the modifiers tied to the old seiryoku are cleared.
            if (flg_IsHenshinSeiryoku)
            {
                // Runs after the gundan step because SeijinmaeKetsuenIdou reads the new PtrGundan.
                if (pre_Seiryoku != null) SeijinmaeKetsuenIdou(pre_Seiryoku);
                if (af_Seiryoku == null)
                {
                    // ShikanTsuki, ShikanNichi and ShikanJi only patch Buf; the modifier setters
                    // that follow write the buffer whenever one of them changes a value.
                    this.ShikanNen = 0;
                    this.ShikanTsuki = 1;
                    this.ShikanNichi = 1;
                    this.ShikanJi = 0;
                }
                else
                {
                    this.ShikanNen = (short)Reference.DateNen;
                    this.ShikanTsuki = (sbyte)Reference.DateTsuki;
                    this.ShikanNichi = (sbyte)Reference.DateNichi;
                    this.ShikanJi = (short)Reference.DateJi;
                }
                this.ChuuseiHoseiKyuuteki = 0;
                this.ChuuseiHoseiHoryo = 0;
                this.ChuuseiHoseiHoui = 0;
                this.ChuuseiHoseiShikan = 0;
                this.ChuuseiHoseiIchimonka = 0;
                this.ChuuseiHoseiSeiryokukibo = 0;
                this.ChuuseiHoseiInkyo = 0;
            }

            // Ichimon status is worked out again for the new seiryoku, and a record that is also
            // IsInkyo gets an inkyo modifier of 10.
            if (this.IsIchimon)
            {
                this.ChuuseiHoseiIchimon = Reference.ChuuseiHoseiIchimon;
                if (this.IsInkyo) this.ChuuseiHoseiInkyo = 10;
            }
            else
            {
                this.ChuuseiHoseiIchimon = 0;
            }
            this.OnPropertyChanged("IsIchimon");
            this.OnPropertyChanged("MibunSyousaiName");

            // Re-arms the checks for the next call.
            this.NeedCheck = true;
            
        }

        /// <summary>
        /// Moves dependants with a record that changes seiryoku: every entry on fromSeiryoku's 成人前
        /// list whose PtrChichi, PtrYoufu, PtrHaha or PtrHaigusya is this record moves to the 成人前
        /// list of the seiryoku of this record's current gundan. It must run after PtrGundan has
        /// been updated.
        /// </summary>
        private void SeijinmaeKetsuenIdou(Seiryoku fromSeiryoku)
        {
            if (fromSeiryoku == null) return;

            // 成人前の家譜由緒の変更
            N14Tool.PointerListType2 pre_ketsuenList = N14Tool.PointerListType2.Create(fromSeiryoku.PtrSeijinmaeList);
            // There is no target list when the record now has no gundan; matching entries are then
            // only removed.
            N14Tool.PointerListType2 af_ketsuenList = this.PtrGundanSeiryoku != 0 ? N14Tool.PointerListType2.Create(Reference.SeiryokuTbl[this.PtrGundanSeiryoku].PtrSeijinmaeList) : null;
            List<N14Tool.PointerDataType2> move_mae_list = new List<N14Tool.PointerDataType2>();
            List<Busyou> move_mae_busyou = new List<Busyou>();
            // Entries are only marked with NeedDelete here so the indexes stay valid during the
            // loop; the same entry objects are appended to the target list later.
            for (int i = 0; i < pre_ketsuenList.Count; i++)
            {
                var mae = Reference.BusyouTbl[pre_ketsuenList.PointerDataList[i].PtrData];
                if (this.Address == mae.PtrChichi || this.Address == mae.PtrYoufu || this.Address == mae.PtrHaha || this.Address == mae.PtrHaigusya)
                {
                    move_mae_list.Add(pre_ketsuenList.PointerDataList[i]);
                    pre_ketsuenList.PointerDataList[i].NeedDelete = true;
                    move_mae_busyou.Add(mae);
                }
            }
            // Each moved record takes this record's gundan and location, a service date from the
            // Reference date (or the 0, 1, 1, 0 reset when there is no gundan), and a cleared
            // modifier block.
            foreach (var mae in move_mae_busyou)
            {
                mae.PtrGundan = this.PtrGundan;
                mae.PtrSyozai = this.PtrSyozai;
                if (0 == this.PtrGundan)
                {
                    mae.ShikanNen = 0;
                    mae.ShikanTsuki = 1;
                    mae.ShikanNichi = 1;
                    mae.ShikanJi = 0;
                }
                else
                {
                    mae.ShikanNen = (short)Reference.DateNen;
                    mae.ShikanTsuki = (sbyte)Reference.DateTsuki;
                    mae.ShikanNichi = (sbyte)Reference.DateNichi;
                    mae.ShikanJi = (short)Reference.DateJi;
                }
                mae.ChuuseiHoseiArray = new sbyte[this.ChuuseiHoseiArray.Length];
            }
            // Marked entries are dropped, the rest relinked with SetPreAndNext and the list
            // written back before the seiryoku's count is updated.
            if (0 < pre_ketsuenList.Count)
            {
                pre_ketsuenList.PointerDataList.RemoveAll(p => p.NeedDelete);
                pre_ketsuenList.SetPreAndNext();
                pre_ketsuenList.WriteData();
                fromSeiryoku.CntSeijinmaeList = pre_ketsuenList.Count;
            }

            // Moved entries are appended at the end of the target list, which is then relinked,
            // written and counted.
            if (af_ketsuenList != null)
            {
                foreach (var p in move_mae_list)
                {
                    af_ketsuenList.PointerDataList.Add(p);
                }
                af_ketsuenList.SetPreAndNext();
                af_ketsuenList.WriteData();
                Reference.SeiryokuTbl[this.PtrGundanSeiryoku].CntSeijinmaeList = af_ketsuenList.Count;
            }
        }

        /// <summary>
        /// Total shown for an ability: experience adds one point per full 100, cut off by integer
        /// division. Example: ability 70 with experience 250 gives "72(+2)", while experience 99
        /// gives "70" with no suffix. PadLeft(2) right-aligns one-digit totals, so 5 becomes " 5".
        /// </summary>
        public static string GetNouryokuGoukei(int nouryoku, int keiken)
        {
            int kei = keiken / 100;
            string rtn = string.Empty;
            rtn = (nouryoku + kei).ToString().PadLeft(2);
            if (kei != 0) rtn += "(+" + kei.ToString() + ")";
            return rtn;
        }

        /// <summary>
        /// Shows the total but edits the base ability: the typed number replaces Tousotsu directly
        /// and experience is not subtracted. Text that is not an sbyte, equals the current base or
        /// is negative is refused with a refresh.
        /// </summary>
        public string TousotsuGoukei
        {
            get
            {
                return GetNouryokuGoukei(this.Tousotsu, this.TousotsuKeiken);
            }
            set
            {
                sbyte val;
                if (!sbyte.TryParse(value, out val))
                {
                    this.OnPropertyChanged("TousotsuGoukei");
                    return;
                }
                if (val == this.Tousotsu)
                {
                    this.OnPropertyChanged("TousotsuGoukei");
                    return;
                }
                if (val < 0)
                {
                    this.OnPropertyChanged("TousotsuGoukei");
                    return;
                }
                this.Tousotsu = val;
            }
        }

        /// <summary>
        /// Same rules as TousotsuGoukei, applied to Buyuu.
        /// </summary>
        public string BuyuuGoukei
        {
            get
            {
                return GetNouryokuGoukei(this.Buyuu, this.BuyuuKeiken);
            }
            set
            {
                sbyte val;
                if (!sbyte.TryParse(value, out val))
                {
                    this.OnPropertyChanged("BuyuuGoukei");
                    return;
                }
                if (val == this.Buyuu)
                {
                    this.OnPropertyChanged("BuyuuGoukei");
                    return;
                }
                if (val < 0)
                {
                    this.OnPropertyChanged("BuyuuGoukei");
                    return;
                }
                this.Buyuu = val;
            }
        }

        /// <summary>
        /// Same rules as TousotsuGoukei, applied to Chiryaku.
        /// </summary>
        public string ChiryakuGoukei
        {
            get
            {
                return GetNouryokuGoukei(this.Chiryaku, this.ChiryakuKeiken);
            }
            set
            {
                sbyte val;
                if (!sbyte.TryParse(value, out val))
                {
                    this.OnPropertyChanged("ChiryakuGoukei");
                    return;
                }
                if (val == this.Chiryaku)
                {
                    this.OnPropertyChanged("ChiryakuGoukei");
                    return;
                }
                if (val < 0)
                {
                    this.OnPropertyChanged("ChiryakuGoukei");
                    return;
                }
                this.Chiryaku = val;
            }
        }

        /// <summary>
        /// Same rules as TousotsuGoukei, applied to Seiji.
        /// </summary>
        public string SeijiGoukei
        {
            get
            {
                return GetNouryokuGoukei(this.Seiji, this.SeijiKeiken);
            }
            set
            {
                sbyte val;
                if (!sbyte.TryParse(value, out val))
                {
                    this.OnPropertyChanged("SeijiGoukei");
                    return;
                }
                if (val == this.Seiji)
                {
                    this.OnPropertyChanged("SeijiGoukei");
                    return;
                }
                if (val < 0)
                {
                    this.OnPropertyChanged("SeijiGoukei");
                    return;
                }
                this.Seiji = val;
            }
        }

        /// <summary>
        /// Number of set bits among the 256 trait flags.
        /// </summary>
        public int Tokuseisuu
        {
            get
            {
                var flags = this.TokuseiFlags;
                var rtn = 0;
                foreach (bool f in flags)
                {
                    if (f) rtn++;
                }
                return rtn;
            }
        }

        /// <summary>
        /// Clamps the modifier total to the range -10 to 10 and adds 10, giving 0 to 20. Example: a
        /// total of 14 gives 20, and -3 gives 7.
        /// </summary>
        public int Chuusei
        {
            get
            {
                int gokei = this.ChuuseiHoseiGoukei;
                if (gokei < -10)
                    gokei = -10;
                else if (10 < gokei)
                    gokei = 10;
                return 10 + gokei;
            }
        }

        /// <summary>
        /// Margin of Chuusei over HitsuyouChuusei with an explicit sign, padded to three
        /// characters: 15 - 12 shows " +3", 8 - 12 shows " -4", and a zero margin shows "  0".
        /// </summary>
        public string ChuuseiDisp
        {
            get
            {
                return (this.Chuusei - this.HitsuyouChuusei).ToString("+#0;-#0;#0").PadLeft(3);
            }
        }

        public int SeiryokuID
        {
            get
            {
                return Reference.SeiryokuTbl.GetIDByAddress(this.PtrSeiryoku);
            }
        }

        /// <summary>
        /// Item name by address; with KahouTbl not loaded the raw pointer is shown as eight hex
        /// digits. The setter goes through PtrKahou, so owner pointers and ChuuseiHoseiKahou are
        /// updated as well.
        /// </summary>
        public string Kahou
        {
            get
            {
                if (0 == this.PtrKahou) return string.Empty;
                else if (Reference.KahouTbl != null)
                    return Reference.KahouTbl.GetListNameByAddress(this.PtrKahou);
                else return this.PtrKahou.ToString("X8");
            }
            set
            {
                if (this.Kahou == value)
                {
                    this.OnPropertyChanged("Kahou");
                    return;
                }
                this.PtrKahou = Reference.KahouTbl.GetAddressByListName(value);
                this.OnPropertyChanged("Kahou");
            }
        }

        /// <summary>
        /// Seiryoku reached through the gundan, as opposed to the PtrSeiryoku stored in the record;
        /// SyozokuHenkou, IsIchimon and IsHime all use this one.
        /// </summary>
        public int PtrGundanSeiryoku
        {
            get
            {
                if (PtrGundan == 0) return 0;
                return Reference.GundanTbl[PtrGundan].PtrSeiryoku;
            }
        }

        public int GundanSeiryokuID
        {
            get
            {
                return Reference.GundanTbl.GetSeiryokuIDByAddress(this.PtrGundan);
            }
        }

        /// <summary>
        /// Seiryoku reached through kyoten and then gundan; 0 when any link is missing or a table
        /// is not loaded.
        /// </summary>
        public int PtrKyotenSeiryoku
        {
            get
            {
                int ptrGundan = 0;
                if (PtrKyoten != 0 && Reference.KyotenTbl != null)
                {
                    ptrGundan = Reference.KyotenTbl[PtrKyoten] != null ? Reference.KyotenTbl[PtrKyoten].PtrGundan : 0;
                }
                if (ptrGundan != 0 && Reference.GundanTbl != null)
                {
                    if (Reference.GundanTbl[ptrGundan] == null) return 0;
                    return Reference.GundanTbl[ptrGundan].PtrSeiryoku;
                }
                return 0;
            }
        }

        /// <summary>
        /// Unit pointer, nonzero only when the location type is 部隊.
        /// </summary>
        public int PtrButai
        {
            get
            {
                if (this.PtrSyozai == 0 || this.SyozaiType != (int)Reference.SyozaiName.部隊) return 0;
                return this.PtrSyozai;
            }
        }

        /// <summary>
        /// True when the record is on the HimeList of the seiryoku that owns its kyoten; it also
        /// requires a gundan seiryoku.
        /// </summary>
        public bool IsHime
        {
            get
            {
                bool rtn = false;
                if (this.PtrGundanSeiryoku != 0 && Reference.SeiryokuTbl != null && this.PtrKyotenSeiryoku != 0)
                {
                    var w = Reference.SeiryokuTbl[this.PtrKyotenSeiryoku].HimeList;
                    rtn = w != null ? w.IsContainDataAddress(this.Address) : false;
                }
                return rtn;
            }
        }

        /// <summary>
        /// Compares Address with the PtrJousyu registered for the record's kyoten. The post can be
        /// taken but not given up directly: false is refused while the record holds it, and true
        /// needs MibunID 通常 and a gundan.
        /// </summary>
        public bool IsJousyu
        {
            get
            {
                if (Reference.KyotenTbl != null)
                {
                    if (this.Address != Reference.KyotenTbl.GetJousyuAddressByAddress(this.PtrKyoten)) return false;
                    else return true;
                }
                return false;
            }
            set
            {
                if (value.Equals(this.IsJousyu)) return;

                if (value.Equals(false))
                {
                    if (this.IsJousyu) // 城主交代できない
                    {
                        this.OnPropertyChanged("IsJousyu");
                        return;
                    }
                }
                else if (value.Equals(true))
                {
                    if ((int)Reference.MibunName.通常 != this.MibunID || 0 == this.PtrGundan)
                    {
                        this.OnPropertyChanged("IsJousyu");
                        return;
                    }
                }

                if (value.Equals(true))
                {
                    var kyoten = Reference.KyotenTbl[this.PtrKyoten];
                    if (kyoten != null)
                    {
                        var preJousyu = kyoten.PtrJousyu;
                        kyoten.PtrJousyu = this.Address;
                        // A record with MibunSyousaiID 0 takes the post without receiving the
                        // modifier.
                        if (this.MibunSyousaiID != (int)Reference.MibunSyousaiName.大名)
                        {
                            this.ChuuseiHoseiJousyu = Reference.ChuuseiHoseiJousyu;
                        }

                        // Setting the previous holder to false returns at once, since the kyoten
                        // now names this record; the lines after it clear that holder's modifier
                        // and refresh its view.
                        Busyou pb = Reference.BusyouTbl[preJousyu];
                        if (pb != null)
                        {
                            pb.IsJousyu = false;
                            pb.ChuuseiHoseiJousyu = 0;
                            pb.OnPropertyChanged("IsJousyu");
                        }
                    }
                }

                this.OnPropertyChanged("IsJousyu");
            }
        }

        /// <summary>
        /// Same rules as IsJousyu, for the kyoten's PtrBugyou, with no modifier involved.
        /// </summary>
        public bool IsBugyou
        {
            get
            {
                if (this.Address != Reference.KyotenTbl.GetBugyouAddressByAddress(this.PtrKyoten)) return false;
                else return true;
            }
            set
            {
                if (value.Equals(this.IsBugyou)) return;

                if (value.Equals(false))
                {
                    if (this.IsBugyou)
                    {
                        this.OnPropertyChanged("IsBugyou");
                        return;
                    }
                }
                else if (value.Equals(true))
                {
                    if ((int)Reference.MibunName.通常 != this.MibunID || 0 == this.PtrGundan)
                    {
                        this.OnPropertyChanged("IsBugyou");
                        return;
                    }
                }

                if (value.Equals(true))
                {
                    var kyoten = Reference.KyotenTbl[this.PtrKyoten];
                    if (kyoten != null)
                    {
                        var preBugyou = kyoten.PtrBugyou;
                        kyoten.PtrBugyou = this.Address;

                        Busyou pb = Reference.BusyouTbl[preBugyou];
                        if (pb != null)
                        {
                            pb.IsBugyou = false;
                            pb.OnPropertyChanged("IsBugyou");
                        }
                    }
                }

                this.OnPropertyChanged("IsBugyou");
            }
        }

        /// <summary>
        /// Composite sort key: seiryoku ID 3 with gundan ID 5 gives 3005, so records sort by
        /// seiryoku first; the order holds while gundan IDs stay below 1000.
        /// </summary>
        public int SortIDSyozokuGundan
        {
            get
            {
                if (Reference.GundanTbl != null)
                    return this.GundanSeiryokuID * 1000 + Reference.GundanTbl.GetIDByAddress(this.PtrGundan);
                else return this.GundanSeiryokuID;
            }
        }

        /// <summary>
        /// Computes membership and also writes: it sets ChuuseiHoseiIchimon to
        /// Reference.ChuuseiHoseiIchimon when true and to 0 when false, each change writing the
        /// record to the game, so raising IsIchimon for a bound record can update memory. It is
        /// true when this record's KetsuzokuID equals the tousyu's, the tousyu's spouse's or the
        /// tousyu's youfu's, when the spouse's KetsuzokuID equals the tousyu's, or when this record
        /// or its spouse has the tousyu as PtrYoufu.
        /// </summary>
        public bool IsIchimon
        {
            get
            {
                Seiryoku bs = Reference.SeiryokuTbl[this.PtrGundanSeiryoku];
                if (this.KetsuzokuID == -1 || bs == null) return false;
                var haigusyaKetsuzokuID = this.PtrHaigusya == 0 ? -1 : Reference.BusyouTbl[this.PtrHaigusya].KetsuzokuID;
                var haigusyaPtrYoufu = this.PtrHaigusya == 0 ? 0 : Reference.BusyouTbl[this.PtrHaigusya].PtrYoufu;
                if (this.KetsuzokuID == bs.TousyuKetsuzokuID ||
                    haigusyaKetsuzokuID == bs.TousyuKetsuzokuID ||
                    this.KetsuzokuID == bs.TousyuHaigusyaKetsuzokuID ||
                    this.KetsuzokuID == bs.TousyuYoufuKetsuzokuID ||
                    this.PtrYoufu == bs.PtrTousyu ||
                    haigusyaPtrYoufu == bs.PtrTousyu)
                {
                    if (this.ChuuseiHoseiIchimon == 0) this.ChuuseiHoseiIchimon = Reference.ChuuseiHoseiIchimon;
                    return true;
                }
                else
                {
                    if (this.ChuuseiHoseiIchimon != 0) this.ChuuseiHoseiIchimon = 0;
                    return false;
                }
            }
            set { }
        }

        /// <summary>
        /// Filled by SetSofuAddress; EditData on other records reads it to collect ShisonMago
        /// entries.
        /// </summary>
        public int SofuAddress
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Results of EditData: counts, address lists and joined names of the records that point
        /// here through PtrChichi, PtrYoufu and SofuAddress.
        /// </summary>
        public int ShisonJisshisuu
        {
            get;
            private set;
        }

        public List<int> ShisonJisshiAddressList
        {
            get;
            private set;
        }

        public int ShisonYoushisuu
        {
            get;
            private set;
        }

        public List<int> ShisonYoushiAddressList
        {
            get;
            private set;
        }

        public int ShisonMagosuu
        {
            get;
            private set;
        }

        public List<int> ShisonMagoAddressList
        {
            get;
            private set;
        }

        public string ShisonJisshiName
        {
            get;
            private set;
        }

        public string ShisonYoushiName
        {
            get;
            private set;
        }
        public string ShisonMagoName
        {
            get;
            private set;
        }

        /// <summary>
        /// When false, the next SyozokuHenkou skips its checks; SetData and the end of
        /// SyozokuHenkou set it back to true.
        /// </summary>
        public bool NeedCheck
        {
            get;
            set;
        }

        #region コンストラクタ
        /// <summary>
        /// Reads the record from the process straight away, so Process.Handle must already be valid
        /// when records are built.
        /// </summary>
        public Busyou(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            SetData();
        }
        #endregion

        #region public void WriteData()
        //---------------------------------
        // メモリへ_書き込む
        //---------------------------------
        public void WriteData()
        {
            // Sends the whole buffer to Address; when the process cannot be opened the change
            // stays in Buf only.
            if (Process.Open() == IntPtr.Zero) return;
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
        }
        #endregion

        #region private void SetData()
        //---------------------------------
        // メモリ→_読込後
        //---------------------------------
        private void SetData()
        {
            // The properties read up to offset 0x16F, so BusyouTable.Size must be at least 0x170.
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, BusyouTable.Size);
            this.NeedCheck = true;
        }
        #endregion

        #region public void SetSofuAddress()
        //---------------------------------
        // 祖父アドレスの設定
        //---------------------------------
        public void SetSofuAddress()
        {
            // The father's PtrChichi, or 0 without a father; it must run on every record before
            // any EditData call.
            this.SofuAddress = this.PtrChichi != 0 ? Reference.BusyouTbl[this.PtrChichi].PtrChichi : 0;
        }
        #endregion

        #region public void EditData()
        //---------------------------------
        // Buf→_編集後
        //---------------------------------
        public void EditData()
        {
            // Seeds shared defaults from existing records: the first nonzero jousyu and ichimon
            // modifiers found become the Reference defaults, while the inkyo default follows the
            // last nonzero value seen.
            if (this.ChuuseiHoseiJousyu != 0 && Reference.ChuuseiHoseiJousyu == 0)
                Reference.ChuuseiHoseiJousyu = this.ChuuseiHoseiJousyu;
            if (this.ChuuseiHoseiIchimon != 0 && Reference.ChuuseiHoseiIchimon == 0)
                Reference.ChuuseiHoseiIchimon = this.ChuuseiHoseiIchimon;
            if (this.ChuuseiHoseiInkyo != 0)
                Reference.ChuuseiHoseiInkyo = this.ChuuseiHoseiInkyo;

            // 縁戚を集計する処理
            this.ShisonJisshiAddressList = new List<int>() { };
            this.ShisonJisshisuu = 0;
            // Three full scans of BusyouTbl, so running EditData on every record takes a number of
            // checks that grows with the square of the table size; records whose Sei is ダミー are
            // skipped.
            foreach (Busyou b in Reference.BusyouTbl.DataArray)
            {
                if (b.PtrChichi == this.Address && b.Sei != "ダミー")
                {
                    this.ShisonJisshiAddressList.Add(b.Address);
                    this.ShisonJisshisuu++;
                }
            }
            this.ShisonYoushiAddressList = new List<int>() { };
            this.ShisonYoushisuu = 0;
            foreach (Busyou b in Reference.BusyouTbl.DataArray)
            {
                if (b.PtrYoufu == this.Address && b.Sei != "ダミー")
                {
                    this.ShisonYoushiAddressList.Add(b.Address);
                    this.ShisonYoushisuu++;
                }
            }
            this.ShisonMagoAddressList = new List<int>() { };
            this.ShisonMagosuu = 0;
            // Depends on the SofuAddress of every other record, which is why SetSofuAddress must
            // already have run across the table.
            foreach (Busyou b in Reference.BusyouTbl.DataArray)
            {
                if (b.SofuAddress == this.Address && b.Sei != "ダミー")
                {
                    this.ShisonMagoAddressList.Add(b.Address);
                    this.ShisonMagosuu++;
                }
            }
            // Names are joined with 、 and no trailing separator: A and B give A、B.
            this.ShisonJisshiName = string.Empty;
            foreach (var address in this.ShisonJisshiAddressList)
            {
                if (!string.IsNullOrEmpty(this.ShisonJisshiName)) this.ShisonJisshiName += "、";
                this.ShisonJisshiName += Reference.BusyouTbl.GetNameByAddress(address);
            }
            this.ShisonYoushiName = string.Empty;
            foreach (var address in this.ShisonYoushiAddressList)
            {
                if (!string.IsNullOrEmpty(this.ShisonYoushiName)) this.ShisonYoushiName += "、";
                this.ShisonYoushiName += Reference.BusyouTbl.GetNameByAddress(address);
            }
            this.ShisonMagoName = string.Empty;
            foreach (var address in this.ShisonMagoAddressList)
            {
                if (!string.IsNullOrEmpty(this.ShisonMagoName)) this.ShisonMagoName += "、";
                this.ShisonMagoName += Reference.BusyouTbl.GetNameByAddress(address);
            }
        }
        #endregion

        #region INotifyPropertyChanged メンバ
        static public void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local before the null check, so a concurrent unsubscribe
        /// cannot clear it between the check and the call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region static public string GetTitle()
        //---------------------------------
        // タイトル
        //---------------------------------
        static public string GetTitle()
        {
            // Header row whose columns line up one for one with ToString, so a column added or
            // moved in one must be mirrored in the other; the final tab is removed at the end.
            string str = string.Empty;
            char c = '\t';
            str += "ID" + c;
            str += "アドレス" + c;
            str += "姓名" + c;
            str += "姓名読み" + c;
            str += "名2" + c;
            str += "名2読み" + c;
            str += "列伝ptr" + c;
            str += "B4_064" + c;
            str += "B4_068" + c;
            str += "B4_06C" + c;
            str += "B4_070" + c;
            str += "B4_074" + c;
            str += "B4_078" + c;
            str += "親愛武将iptr" + c;
            str += "親愛人数" + c;
            str += "B4_084" + c;
            str += "嫌悪武将iptr" + c;
            str += "嫌悪人数" + c;
            str += "B4_090" + c;
            str += "戦法iptrptrptr" + c;
            str += "戦法数" + c;
            str += "B4_09C" + c;
            str += "家宝ptr" + c;
            str += "父ptr" + c;
            str += "養父ptr" + c;
            str += "配偶者ptr" + c;
            str += "国ptr" + c;
            str += "軍団ptr" + c;
            str += "勢力ptr" + c;
            str += "拠点" + c;
            str += "所在ptr" + c;
            str += "所在タイプ" + c;
            str += "Ptr0C4" + c;
            str += "血族ID" + c;
            str += "B2_0CA" + c;
            str += "顔グラID1" + c;
            str += "B2_0CE" + c;
            str += "顔グラID2" + c;
            str += "生年" + c;
            str += "登場年" + c;
            str += "没年" + c;
            str += "B1_0D8" + c;
            str += "相性" + c;
            str += "主義(創造力)" + c;
            str += "統率" + c;
            str += "武勇" + c;
            str += "知略" + c;
            str += "政治" + c;
            str += "B1_0DF" + c;
            // (0xFF - 0xE0 + 1) * 8 = 256 columns, one per TokuseiFlags bit, labelled with at
            // least two digits.
            for (int i = 0; i < (0x00FF - 0x00E0 + 1) * 8; i++) str += "特" + i.ToString("D2") + c;
            str += "登場国ptr" + c;
            str += "母ptr" + c;
            str += "統率経験" + c;
            str += "武勇経験" + c;
            str += "知略経験" + c;
            str += "政治経験" + c;
            str += "UK年" + c;
            str += "UK月" + c;
            str += "UK日" + c;
            str += "UK時" + c;
            str += "仕官年" + c;
            str += "仕官月" + c;
            str += "仕官日？" + c;
            str += "仕官時？" + c;
            // One column per modifier, matching the length ToString gets from ChuuseiHoseiArray.
            for (int i = 0; i < Reference.CHUUSEI_HOSEI_NAME.Length; i++) str += Reference.CHUUSEI_HOSEI_NAME[i] + "(忠誠補正)" + c;
            // Raw bytes 0x136 to 0x13B, each labelled by its three-digit hex offset.
            for (int i = 0x0136; i < 0x013C; i++) str += i.ToString("X3") + c;
            str += "Ptr13C" + c;
            str += "B4_140" + c;
            str += "B4_144" + c;
            str += "B4_148" + c;
            str += "Ptr14C" + c;
            str += "B4_150" + c;
            str += "B4_154" + c;
            str += "B2_158" + c;
            str += "身分" + c;
            str += "身分詳細" + c;
            for (int i = 0x015B; i < 0x015E; i++) str += i.ToString("X3") + c;
            str += "成長型ID" + c;
            str += "15F" + c;
            str += "士道" + c;
            // Flag columns run from the high bit to the low bit, the same order in which ToString
            // prints them.
            for (int i = 28; i >= 21; i--) str += "b" + i.ToString("D2") + "_160" + c;
            str += "格" + c;
            str += "声" + c;
            str += "傷病" + c;
            str += "b11_160" + c;
            str += "b10_160" + c;
            str += "出自" + c;
            str += "信仰" + c;
            str += "b04_160" + c;
            str += "b03_160" + c;
            str += "病死" + c;
            str += "女性" + c;
            str += "隠居" + c;
            for (int i = 31; i >= 18; i--) str += "b" + i.ToString("D2") + "_164" + c;
            str += "LL顔" + c;
            for (int i = 16; i >= 4; i--) str += "b" + i.ToString("D2") + "_164" + c;
            str += "必要忠誠" + c;
            str += "B2_168" + c;
            str += "B2_16A" + c;
            str += "B2_16C" + c;
            str += "B2_16E" + c;

            str = str.Remove(str.Length - 1);
            return str;
        }
        #endregion

        #region public void override ToString()
        //---------------------------------
        // 項目毎に文字列化
        //---------------------------------
        public override string ToString()
        {
            // Each field becomes one tab-separated cell. Zero pointers and zero raw fields become
            // empty cells instead of 0, and flags print 1 or a short label only when set.
            string str = string.Empty;
            string sep = "\t";
            str += this.ID + sep;
            str += this.AddressHex + sep;
            str += this.Sei + this.Mei + sep;
            str += this.SeiYomi + " " + this.MeiYomi + sep;
            str += this.Mei2 + sep;
            str += this.MeiYomi2 + sep;
            str += (this.PtrRetsuden != 0 ? this.PtrRetsuden.ToString("X8") : "") + sep;
            str += (this.B4_064 != 0 ? this.B4_064.ToString("X8") : "") + sep;
            str += (this.B4_068 != 0 ? this.B4_068.ToString("X8") : "") + sep;
            str += (this.B4_06C != 0 ? this.B4_06C.ToString("X8") : "") + sep;
            str += (this.B4_070 != 0 ? this.B4_070.ToString("X8") : "") + sep;
            str += (this.B4_074 != 0 ? this.B4_074.ToString("X8") : "") + sep;
            str += (this.B4_078 != 0 ? this.B4_078.ToString("X8") : "") + sep;
            str += this.StrShinaiList + sep;
            str += (this.CntShinaiList != 0 ? this.CntShinaiList.ToString() : "") + sep;
            str += (this.B4_084 != 0 ? this.B4_084.ToString("X8") : "") + sep;
            str += this.StrKenoList + sep;
            str += (this.CntKenoList != 0 ? this.CntKenoList.ToString() : "") + sep;
            str += (this.B4_090 != 0 ? this.B4_090.ToString("X8") : "") + sep;
            str += this.StrSenpouList + sep;
            str += (this.CntSenpouList != 0 ? this.CntSenpouList.ToString() : "") + sep;
            str += (this.B4_09C != 0 ? this.B4_09C.ToString("X8") : "") + sep;
            str += this.Kahou + sep;
            str += this.Chichi + sep;
            str += this.Youfu + sep;
            str += this.Haigusya + sep;
            str += this.Kuni + sep;
            str += this.GundanName + sep;
            str += (this.PtrSeiryoku != 0 ? this.PtrSeiryoku.ToString("X8") : "") + sep;
            str += this.KyotenName + sep;
            str += this.Syozai + sep;
            str += this.SyozaiType.ToString() + sep;
            str += (this.Ptr_0C4 != 0 ? this.Ptr_0C4.ToString("X8") : "") + sep;
            str += this.KetsuzokuID.ToString() + sep;
            str += (this.B2_0CA != 0 ? this.B2_0CA.ToString() : "") + sep;
            str += this.KaoguraID1.ToString() + sep;
            str += (this.B2_0CE != 0 ? this.B2_0CE.ToString() : "") + sep;
            str += this.KaoguraID2.ToString() + sep;
            str += this.Seinen.ToString() + sep;
            str += this.Toujounen.ToString() + sep;
            str += this.Botsunen.ToString() + sep;
            str += (this.B1_0D8 != 0 ? this.B1_0D8.ToString() : "") + sep;
            str += this.Aisyou.ToString() + sep;
            str += this.Syugi + sep;
            str += this.Tousotsu.ToString() + sep;
            str += this.Buyuu.ToString() + sep;
            str += this.Chiryaku.ToString() + sep;
            str += this.Seiji.ToString() + sep;
            str += (this.Hanshin != 0 ? this.Hanshin.ToString() : "") + sep;
            // 256 cells, one per trait bit.
            foreach (bool b in this.TokuseiFlags) str += (!b ? "" : "1") + sep;
            str += this.ToujouKuni + sep;
            str += this.Haha + sep;
            // Experience is shown in ability points, so 250 prints as 2.5.
            str += (this.TousotsuKeiken / 100d).ToString() + sep;
            str += (this.BuyuuKeiken / 100d).ToString() + sep;
            str += (this.ChiryakuKeiken / 100d).ToString() + sep;
            str += (this.SeijiKeiken / 100d).ToString() + sep;
            str += (this.Nen != 0 ? this.Nen.ToString() : "") + sep;
            str += (this.Tsuki != 0 ? this.Tsuki.ToString() : "") + sep;
            str += (this.Nichi != 0 ? this.Nichi.ToString() : "") + sep;
            str += (this.Ji != 0 ? this.Ji.ToString() : "") + sep;
            str += (this.ShikanNen != 0 ? this.ShikanNen.ToString() : "") + sep;
            str += (this.ShikanTsuki != 0 ? this.ShikanTsuki.ToString() : "") + sep;
            str += (this.ShikanNichi != 0 ? this.ShikanNichi.ToString() : "") + sep;
            str += (this.ShikanJi != 0 ? this.ShikanJi.ToString() : "") + sep;
            for (int i = 0; i < this.ChuuseiHoseiArray.Length; i++) str += (this.ChuuseiHoseiArray[i] != 0 ? this.ChuuseiHoseiArray[i].ToString() : "") + sep;
            // Raw bytes are printed unsigned and in decimal.
            for (int i = 0x0136; i < 0x013C; i++) str += (this.Buf[i] != 0 ? this.Buf[i].ToString() : "") + sep;
            str += (this.Ptr_13C != 0 ? this.Ptr_13C.ToString("X8") : "") + sep;
            str += (this.B4_140 != 0 ? this.B4_140.ToString() : "") + sep;
            str += (this.B4_144 != 0 ? this.B4_144.ToString() : "") + sep;
            str += (this.B4_148 != 0 ? this.B4_148.ToString() : "") + sep;
            str += (this.Ptr_14C != 0 ? this.Ptr_14C.ToString("X8") : "") + sep;
            str += (this.B4_150 != 0 ? this.B4_150.ToString() : "") + sep;
            str += (this.B4_154 != 0 ? this.B4_154.ToString() : "") + sep;
            str += (this.B2_158 != 0 ? this.B2_158.ToString() : "") + sep;
            str += this.Mibun + sep;
            str += this.MibunSyousai + sep;
            str += (this.B1_15B != 0 ? this.B1_15B.ToString() : "") + sep;
            str += (this.B1_15C != 0 ? this.B1_15C.ToString() : "") + sep;
            str += (this.B1_15D != 0 ? this.B1_15D.ToString() : "") + sep;
            str += this.SeichouType + sep;
            str += (this.B1_15F != 0 ? this.B1_15F.ToString() : "") + sep;
            str += this.Shidou + sep;
            str += (!this.Bt28_160 ? "" : "1") + sep;
            str += (!this.Bt27_160 ? "" : "1") + sep;
            str += (!this.Bt26_160 ? "" : "1") + sep;
            str += (!this.Bt25_160 ? "" : "1") + sep;
            str += (!this.Bt24_160 ? "" : "1") + sep;
            str += (!this.Bt23_160 ? "" : "1") + sep;
            str += (!this.Bt22_160 ? "" : "1") + sep;
            str += (!this.Bt21_160 ? "" : "1") + sep;
            str += this.Kaku + sep;
            str += this.KoeType + sep;
            str += this.SyoubyouID.ToString() + sep;
            str += (!this.Bt11_160 ? "" : "1") + sep;
            str += (!this.Bt10_160 ? "" : "1") + sep;
            str += this.Syutsuji + sep;
            str += this.Shinkou + sep;
            str += (!this.Bt04_160 ? "" : "1") + sep;
            str += (!this.Bt03_160 ? "" : "1") + sep;
            str += (!this.IsByoushi ? "" : "病死") + sep;
            str += (!this.IsJosei ? "" : "女") + sep;
            str += (!this.IsInkyo ? "" : "隠居") + sep;
            str += (!this.Bt31_164 ? "" : "1") + sep;
            str += (!this.Bt30_164 ? "" : "1") + sep;
            str += (!this.Bt29_164 ? "" : "1") + sep;
            str += (!this.Bt28_164 ? "" : "1") + sep;
            str += (!this.Bt27_164 ? "" : "1") + sep;
            str += (!this.Bt26_164 ? "" : "1") + sep;
            str += (!this.Bt25_164 ? "" : "1") + sep;
            str += (!this.Bt24_164 ? "" : "1") + sep;
            str += (!this.Bt23_164 ? "" : "1") + sep;
            str += (!this.Bt22_164 ? "" : "1") + sep;
            str += (!this.Bt21_164 ? "" : "1") + sep;
            str += (!this.Bt20_164 ? "" : "1") + sep;
            str += (!this.Bt19_164 ? "" : "1") + sep;
            str += (!this.Bt18_164 ? "" : "1") + sep;
            str += (!this.IsLLKao ? "" : "LL") + sep;
            str += (!this.Bt16_164 ? "" : "1") + sep;
            str += (!this.Bt15_164 ? "" : "1") + sep;
            str += (!this.Bt14_164 ? "" : "1") + sep;
            str += (!this.Bt13_164 ? "" : "1") + sep;
            str += (!this.Bt12_164 ? "" : "1") + sep;
            str += (!this.Bt11_164 ? "" : "1") + sep;
            str += (!this.Bt10_164 ? "" : "1") + sep;
            str += (!this.Bt09_164 ? "" : "1") + sep;
            str += (!this.Bt08_164 ? "" : "1") + sep;
            str += (!this.Bt07_164 ? "" : "1") + sep;
            str += (!this.Bt06_164 ? "" : "1") + sep;
            str += (!this.Bt05_164 ? "" : "1") + sep;
            str += (!this.Bt04_164 ? "" : "1") + sep;
            str += this.HitsuyouChuusei.ToString() + sep;
            str += (this.B2_168 != 0 ? this.B2_168.ToString() : "") + sep;
            str += (this.B2_16A != 0 ? this.B2_16A.ToString() : "") + sep;
            str += (this.B2_16C != 0 ? this.B2_16C.ToString() : "") + sep;
            str += (this.B2_16E != 0 ? this.B2_16E.ToString() : "") + sep;

            // Drops the final tab so the row ends without an empty cell.
            str = str.Remove(str.Length - 1);
            return str;
        }
        #endregion

        #region public string BufToString()
        //---------------------------------
        // バイト毎に文字列化
        //---------------------------------
        public string BufToString()
        {
            // Raw dump: the ID, the address as eight hex digits, then every byte of Buf as two hex
            // digits, all tab-separated.
            string str = string.Empty;
            char c = '\t';
            str += this.ID.ToString() + c;
            str += string.Format("{0:X8}", this.Address) + c;
            foreach (var dd in this.Buf) str += string.Format("{0:X2}", dd) + c;
            str = str.Remove(str.Length - 1);
            return str;
        }
        #endregion
    }
}
