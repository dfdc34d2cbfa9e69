/*
 * Orders pairs of Kyoten rows for a sortable table by one chosen column. The constructor fills the
 * base class's callback table so that each column index maps to one parameterless compare method.
 * CompareByColmunID stores the pair and the sort direction in private properties, runs the
 * callback for that column, and flips the sign for descending order. Most callbacks subtract
 * integer fields, a few look up sort keys in Reference tables, and the two officer-name columns
 * read the direction so that empty names stay at the end.
 */
using System;
using System.ComponentModel;

namespace N14PK.Browse
{
    public class ComparerKyoten : AbstractComparer
    {
        /// <summary>
        /// The pair being compared is set at the start of every CompareByColmunID call. The
        /// callbacks take no arguments and read only these properties, so each call overwrites the
        /// previous pair. Two comparisons running at once on one instance would read each other's
        /// rows.
        /// </summary>
        private Kyoten   X    { get; set; }
        private Kyoten   Y    { get; set; }
        /// <summary>
        /// This is kept so that CmpJousyuName and CmpBugyouName can pre-invert their empty-name
        /// results. The plain numeric callbacks ignore it.
        /// </summary>
        private ListSortDirection direction { get; set; }

        public ComparerKyoten(SortHistory sortHistory) : base(sortHistory)
        {
            // Position in this array is the column ID: entry 0 sorts column 0, and so on. Adding
            // or reordering a table column needs the same change here, and an ID past the last
            // entry throws IndexOutOfRangeException.
            CompareCallbackArray = new CompareCallback[]
            {
                CmpID, CmpName, CmpShisetsuName, CmpGundanName, CmpYomi, CmpKuniName, CmpJousyuName, CmpBugyouName,
                CmpHeisuu, CmpJinkou, CmpTamichuu, CmpTaikyuuNow, CmpTaikyuuMax, CmpShiki,
                CmpKokudakaNow, CmpKokudakaMax, CmpSyougyouNow, CmpSyougyouMax, CmpHeisyaNow, CmpHeisyaMax,
                CmpJoukaku1Name, CmpJoukaku2Name, CmpJoukaku3Name, CmpJoukaku4Name, CmpJoukaku5Name, CmpJoukaku6Name, CmpJoukaku7Name,
                CmpB4_0108, CmpB4_010C, CmpB4_0110, CmpB4_0114, CmpB4_0118, CmpB4_011C, CmpB4_0120, CmpB4_0124, CmpB4_0128, CmpB4_012C,
                CmpB2_0130, CmpB2_0132,
                CmpB1_0134, CmpB1_0135, CmpB1_0136, CmpB1_0137, CmpB1_0138, CmpB1_0139, CmpB1_013A, CmpB1_013B,
                CmpB2_013C, CmpB2_013E, CmpB2_0140, CmpB2_0142, CmpB2_0144, CmpB2_0146, CmpB2_0148, CmpB2_014A,
                CmpCntHouiButaiList, CmpStrHouiButaiList,
                CmpCntList_0030, CmpStrList_0030,
                CmpCntList_0044, CmpStrList_0044,
                CmpCntSyutsujinButaiList, CmpStrSyutsujinButaiList,
                CmpCntNinmuBusyouList, CmpStrNinmuBusyouList,
                CmpCntList_0068, CmpStrList_0068,
                CmpCntKoudouKanouBusyouList, CmpStrKoudouKanouBusyouList,
                CmpCntList_0080, CmpStrList_0080,
                CmpCntRouninList, CmpStrRouninList,
                CmpCntList_0098, CmpStrList_0098,
                CmpCntBusyouList_00A4, CmpStrBusyouList_00A4,
                CmpCntTatemonoList, CmpStrTatemonoList,
                CmpAddressHex
            };
        }

        /// <summary>
        /// Returns a negative value when x sorts before y. The arguments are cast with as, so
        /// anything other than a Kyoten becomes null and fails at the first field the callback
        /// reads.
        /// </summary>
        public override int CompareByColmunID(object x, object y,int colmunID , System.ComponentModel.ListSortDirection direction)
        {
            X = x as Kyoten;
            Y = y as Kyoten;
            this.direction = direction;

            ReturnValue = CompareCallbackArray[colmunID]();

            // Descending order comes from negating the ascending result. For example, Heisuu 500
            // against 200 gives 300 ascending and -300 here, which puts the larger count first.
            if (direction == ListSortDirection.Descending)
                return -ReturnValue;
            return ReturnValue;
        }
        
        //========================================
        // コンペア処理
        //========================================
        private int CmpID() { return X.ID - Y.ID; }
        /// <summary>
        /// Names are not compared as text. Each stronghold's address is mapped to a sort index from
        /// Reference.YousyoTbl and the two indices are subtracted, so that table's order decides.
        /// </summary>
        private int CmpName() { return Reference.YousyoTbl.GetSortIndexByKyotenAddress(X.Address) - Reference.YousyoTbl.GetSortIndexByKyotenAddress(Y.Address); }
        /// <summary>
        /// Orders by the facility ID that Reference.ShisetsuTbl returns for each name, so rows with
        /// the same facility name compare equal.
        /// </summary>
        private int CmpShisetsuName() { return Reference.ShisetsuTbl.GetIDByName(X.ShisetsuName) - Reference.ShisetsuTbl.GetIDByName(Y.ShisetsuName); }
        /// <summary>
        /// Groups by KyotenSeiryokuID first and uses PtrGundan only to break ties. IDs 3 and 5 give
        /// -2 whatever the pointers are, while equal IDs fall through to the pointer difference.
        /// </summary>
        private int CmpGundanName() { if (X.KyotenSeiryokuID - Y.KyotenSeiryokuID != 0) return X.KyotenSeiryokuID - Y.KyotenSeiryokuID; return X.PtrGundan - Y.PtrGundan; }
        /// <summary>
        /// Reading strings are ordered with String.CompareTo, which follows the current culture's
        /// rules.
        /// </summary>
        private int CmpYomi() { return X.Yomi.CompareTo(Y.Yomi); }
        /// <summary>
        /// Countries are ordered by the address of their record, not by their name.
        /// </summary>
        private int CmpKuniName() { return X.KuniAddress - Y.KuniAddress; }
        /// <summary>
        /// Two empty names compare equal, and two set names use String.CompareTo. When only one is
        /// set, the sign is pre-inverted for descending order so that the later negation restores
        /// it. With X set and Y empty, ascending returns -1. Descending returns 1, which
        /// CompareByColmunID turns back into -1, so the set name stays first both ways.
        /// </summary>
        private int CmpJousyuName() { if ((string.IsNullOrEmpty(X.JousyuName)==false) || (string.IsNullOrEmpty(Y.JousyuName)==false) ) { if (string.IsNullOrEmpty(X.JousyuName)==false) { if (string.IsNullOrEmpty(Y.JousyuName)==false) { return X.JousyuName.CompareTo(Y.JousyuName); } else { if (this.direction == ListSortDirection.Descending) return 1; else return -1; } } else { if (this.direction == ListSortDirection.Descending) return -1; else return 1; } } return 0; }
        /// <summary>
        /// Applies the same empty-last rule as CmpJousyuName to BugyouName.
        /// </summary>
        private int CmpBugyouName() { if ((string.IsNullOrEmpty(X.BugyouName)==false) || (string.IsNullOrEmpty(Y.BugyouName)==false) ) { if (string.IsNullOrEmpty(X.BugyouName)==false) { if (string.IsNullOrEmpty(Y.BugyouName)==false) { return X.BugyouName.CompareTo(Y.BugyouName); } else { if (this.direction == ListSortDirection.Descending) return 1; else return -1; } } else { if (this.direction == ListSortDirection.Descending) return -1; else return 1; } } return 0; }
        /// <summary>
        /// The stat columns from here subtract the two values, and the sign of the difference
        /// orders them. Equal values give 0, with no further tie-break.
        /// </summary>
        private int CmpHeisuu() { return X.Heisuu - Y.Heisuu; }
        private int CmpJinkou() { return X.Jinkou - Y.Jinkou; }
        private int CmpTamichuu() { return X.Tamichuu - Y.Tamichuu; }
        private int CmpTaikyuuNow() { return X.TaikyuuNow - Y.TaikyuuNow; }
        private int CmpTaikyuuMax() { return X.TaikyuuMax - Y.TaikyuuMax; }
        private int CmpShiki() { return X.Shiki - Y.Shiki; }
        private int CmpKokudakaNow() { return X.KokudakaNow - Y.KokudakaNow; }
        private int CmpKokudakaMax() { return X.KokudakaMax - Y.KokudakaMax; }
        private int CmpSyougyouNow() { return X.SyougyouNow - Y.SyougyouNow; }
        private int CmpSyougyouMax() { return X.SyougyouMax - Y.SyougyouMax; }
        private int CmpHeisyaNow() { return X.HeisyaNow - Y.HeisyaNow; }
        private int CmpHeisyaMax() { return X.HeisyaMax - Y.HeisyaMax; }
        /// <summary>
        /// Castle slot columns sort by the stored pointer values. Equal pointers group together,
        /// but the order follows the pointers, not the displayed names.
        /// </summary>
        private int CmpJoukaku1Name() { return X.PtrJoukaku1 - Y.PtrJoukaku1; }
        private int CmpJoukaku2Name() { return X.PtrJoukaku2 - Y.PtrJoukaku2; }
        private int CmpJoukaku3Name() { return X.PtrJoukaku3 - Y.PtrJoukaku3; }
        private int CmpJoukaku4Name() { return X.PtrJoukaku4 - Y.PtrJoukaku4; }
        private int CmpJoukaku5Name() { return X.PtrJoukaku5 - Y.PtrJoukaku5; }
        private int CmpJoukaku6Name() { return X.PtrJoukaku6 - Y.PtrJoukaku6; }
        private int CmpJoukaku7Name() { return X.PtrJoukaku7 - Y.PtrJoukaku7; }
        /// <summary>
        /// Raw field columns compare the number stored under each offset-named property directly.
        /// </summary>
        private int CmpB4_0108() { return X.B4_0108 - Y.B4_0108; }
        private int CmpB4_010C() { return X.B4_010C - Y.B4_010C; }
        private int CmpB4_0110() { return X.B4_0110 - Y.B4_0110; }
        private int CmpB4_0114() { return X.B4_0114 - Y.B4_0114; }
        private int CmpB4_0118() { return X.B4_0118 - Y.B4_0118; }
        private int CmpB4_011C() { return X.B4_011C - Y.B4_011C; }
        private int CmpB4_0120() { return X.B4_0120 - Y.B4_0120; }
        private int CmpB4_0124() { return X.B4_0124 - Y.B4_0124; }
        private int CmpB4_0128() { return X.B4_0128 - Y.B4_0128; }
        private int CmpB4_012C() { return X.B4_012C - Y.B4_012C; }
        private int CmpB2_0130() { return X.B2_0130 - Y.B2_0130; }
        private int CmpB2_0132() { return X.B2_0132 - Y.B2_0132; }
        private int CmpB1_0134() { return X.B1_0134 - Y.B1_0134; }
        private int CmpB1_0135() { return X.B1_0135 - Y.B1_0135; }
        private int CmpB1_0136() { return X.B1_0136 - Y.B1_0136; }
        private int CmpB1_0137() { return X.B1_0137 - Y.B1_0137; }
        private int CmpB1_0138() { return X.B1_0138 - Y.B1_0138; }
        private int CmpB1_0139() { return X.B1_0139 - Y.B1_0139; }
        private int CmpB1_013A() { return X.B1_013A - Y.B1_013A; }
        private int CmpB1_013B() { return X.B1_013B - Y.B1_013B; }
        private int CmpB2_013C() { return X.B2_013C - Y.B2_013C; }
        private int CmpB2_013E() { return X.B2_013E - Y.B2_013E; }
        private int CmpB2_0140() { return X.B2_0140 - Y.B2_0140; }
        private int CmpB2_0142() { return X.B2_0142 - Y.B2_0142; }
        private int CmpB2_0144() { return X.B2_0144 - Y.B2_0144; }
        private int CmpB2_0146() { return X.B2_0146 - Y.B2_0146; }
        private int CmpB2_0148() { return X.B2_0148 - Y.B2_0148; }
        private int CmpB2_014A() { return X.B2_014A - Y.B2_014A; }
        /// <summary>
        /// The Cnt and Str columns of each list both compare the item count, so a list's text
        /// column sorts by how many entries the list holds.
        /// </summary>
        private int CmpCntHouiButaiList() { return X.CntHouiButaiList - Y.CntHouiButaiList; }
        private int CmpStrHouiButaiList() { return X.CntHouiButaiList - Y.CntHouiButaiList; }
        private int CmpCntList_0030() { return X.CntList_0030 - Y.CntList_0030; }
        private int CmpStrList_0030() { return X.CntList_0030 - Y.CntList_0030; }
        private int CmpCntList_0044() { return X.CntList_0044 - Y.CntList_0044; }
        private int CmpStrList_0044() { return X.CntList_0044 - Y.CntList_0044; }
        private int CmpCntSyutsujinButaiList() { return X.CntSyutsujinButaiList - Y.CntSyutsujinButaiList; }
        private int CmpStrSyutsujinButaiList() { return X.CntSyutsujinButaiList - Y.CntSyutsujinButaiList; }
        private int CmpCntNinmuBusyouList() { return X.CntNinmuBusyouList - Y.CntNinmuBusyouList; }
        private int CmpStrNinmuBusyouList() { return X.CntNinmuBusyouList - Y.CntNinmuBusyouList; }
        private int CmpCntList_0068() { return X.CntList_0068 - Y.CntList_0068; }
        private int CmpStrList_0068() { return X.CntList_0068 - Y.CntList_0068; }
        private int CmpCntKoudouKanouBusyouList() { return X.CntKoudouKanouBusyouList - Y.CntKoudouKanouBusyouList; }
        private int CmpStrKoudouKanouBusyouList() { return X.CntKoudouKanouBusyouList - Y.CntKoudouKanouBusyouList; }
        private int CmpCntList_0080() { return X.CntList_0080 - Y.CntList_0080; }
        private int CmpStrList_0080() { return X.CntList_0080 - Y.CntList_0080; }
        private int CmpCntRouninList() { return X.CntRouninList - Y.CntRouninList; }
        private int CmpStrRouninList() { return X.CntRouninList - Y.CntRouninList; }
        private int CmpCntList_0098() { return X.CntList_0098 - Y.CntList_0098; }
        private int CmpStrList_0098() { return X.CntList_0098 - Y.CntList_0098; }
        private int CmpCntBusyouList_00A4() { return X.CntBusyouList_00A4 - Y.CntBusyouList_00A4; }
        private int CmpStrBusyouList_00A4() { return X.CntBusyouList_00A4 - Y.CntBusyouList_00A4; }
        private int CmpCntTatemonoList() { return X.CntTatemonoList - Y.CntTatemonoList; }
        private int CmpStrTatemonoList() { return X.CntTatemonoList - Y.CntTatemonoList; }
        private int CmpAddressHex() { return X.Address - Y.Address; }
    }
}
