/*
 * Orders pairs of Kukaku district rows for a sortable table by one chosen column, in the same way
 * as the stronghold comparer. The constructor maps each column index to a parameterless compare
 * method, and CompareByColmunID stores the pair and the direction, calls that method, and negates
 * the result for descending order. Some columns reach through each district's Kyoten to sort by
 * country and stronghold order. Facility and army columns push unset values to the end in either
 * direction, and flag columns order false before true.
 */
using System;
using System.ComponentModel;

namespace N14PK.Browse
{
    public class ComparerKukaku : AbstractComparer
    {
        /// <summary>
        /// These are set on every call and read by the callbacks. The direction is consulted only
        /// by the empty-last comparisons.
        /// </summary>
        private Kukaku   X    { get; set; }
        private Kukaku   Y    { get; set; }
        private ListSortDirection direction { get; set; }

        public ComparerKukaku(SortHistory sortHistory) : base(sortHistory)
        {
            // Array position is the column ID, so this list must follow the table's column order.
            // The last entry sorts by record address.
            CompareCallbackArray = new CompareCallback[]
            {
                CmpID2, CmpGundanName, CmpKuniName, CmpKyotenName1, CmpKukakuID, CmpShisetsuName, CmpKensetsuchuuShisetsuName,
                CmpB1_01C, CmpB1_01D, CmpPosX, CmpPosY,
                CmpKokudakaMax, CmpSyougyouMax, CmpHeisyaMax, CmpKukakuBase,
                CmpKokudakaRankBase, CmpSyougyouRankBase, CmpHeisyaRankBase,
                CmpKokudakaRankHosei, CmpSyougyouRankHosei, CmpHeisyaRankHosei,
                CmpBt30_148, CmpIsKakuchouzumi,
                CmpRinsetsu1, CmpRinsetsu2, CmpRinsetsu3, CmpRinsetsu4, CmpRinsetsu5,
                CmpRinsetsu6, CmpRinsetsu7, CmpRinsetsu8, CmpRinsetsu9, CmpRinsetsu10,
                CmpB2_136, CmpB2_138, CmpB2_13A, CmpB2_13C, CmpPosX2, CmpPosY2,
                CmpB2_142, CmpB2_144, CmpB2_146, CmpAddressHex
            };
        }

        /// <summary>
        /// As with strongholds, an argument that is not a Kukaku becomes null through as and fails
        /// in the callback.
        /// </summary>
        public override int CompareByColmunID(object x, object y,int colmunID , ListSortDirection direction)
        {
            X = x as Kukaku;
            Y = y as Kukaku;
            this.direction = direction;

            ReturnValue = CompareCallbackArray[colmunID]();

            if (direction == ListSortDirection.Descending)
                return -ReturnValue;
            return ReturnValue;
        }

        //========================================
        // コンペア処理
        //========================================
        private int CmpID2() { return X.ID2.CompareTo(Y.ID2); }
        /// <summary>
        /// Applies the empty-last rule to the army name. Both empty gives 0, and both set uses
        /// String.CompareTo. A lone empty name gets a sign that survives the descending negation,
        /// so it ends up after the named rows either way.
        /// </summary>
        private int CmpGundanName() { if ((string.IsNullOrEmpty(X.GundanName)==false) || (string.IsNullOrEmpty(Y.GundanName)==false) ) { if (string.IsNullOrEmpty(X.GundanName)==false) { if (string.IsNullOrEmpty(Y.GundanName)==false) { return X.GundanName.CompareTo(Y.GundanName); } else { if (this.direction == ListSortDirection.Descending) return 1; else return -1; } } else { if (this.direction == ListSortDirection.Descending) return -1; else return 1; } } return 0; }
        /// <summary>
        /// Districts are ordered by the address of the country record held by their Kyoten.
        /// </summary>
        private int CmpKuniName() { return X.Kyoten.KuniAddress - Y.Kyoten.KuniAddress; }
        /// <summary>
        /// Uses the same YousyoTbl sort index as the stronghold name column, looked up by the
        /// parent stronghold's address, so districts of one stronghold sit together.
        /// </summary>
        private int CmpKyotenName1() { return Reference.YousyoTbl.GetSortIndexByKyotenAddress(X.Kyoten.Address) - Reference.YousyoTbl.GetSortIndexByKyotenAddress(Y.Kyoten.Address); }
        private int CmpKukakuID() { return X.KukakuID - Y.KukakuID; }
        /// <summary>
        /// Only IDs above zero count as set, and equal IDs return 0 at once. Two set IDs are
        /// subtracted, and a set ID against an unset one keeps the set row first. X 4 and Y 0 gives
        /// -1 ascending; descending gives 1, which is negated back to -1.
        /// </summary>
        private int CmpShisetsuName() { if (X.ShisetsuID!=Y.ShisetsuID) { if (X.ShisetsuID>0) { if (Y.ShisetsuID>0) { return X.ShisetsuID - Y.ShisetsuID; } else { if (this.direction == ListSortDirection.Descending) return 1; else return -1; } } else { if (this.direction == ListSortDirection.Descending) return -1; else return 1; } } return 0; }
        /// <summary>
        /// The facility under construction uses the same scheme, except that any non-zero ID counts
        /// as set. A negative ID is therefore sorted among real facilities rather than pushed to
        /// the end.
        /// </summary>
        private int CmpKensetsuchuuShisetsuName() { if (X.KensetsuchuuShisetsuID!=Y.KensetsuchuuShisetsuID) { if (X.KensetsuchuuShisetsuID!=0) { if (Y.KensetsuchuuShisetsuID!=0) { return X.KensetsuchuuShisetsuID - Y.KensetsuchuuShisetsuID; } else { if (this.direction == ListSortDirection.Descending) return 1; else return -1; } } else { if (this.direction == ListSortDirection.Descending) return -1; else return 1; } } return 0; }
        private int CmpB1_01C() { return X.B1_01C - Y.B1_01C; }
        private int CmpB1_01D() { return X.B1_01D - Y.B1_01D; }
        /// <summary>
        /// Coordinate, capacity and rank columns order by the difference of the two numbers.
        /// </summary>
        private int CmpPosX() { return X.PosX - Y.PosX; }
        private int CmpPosY() { return X.PosY - Y.PosY; }
        private int CmpKokudakaMax() { return X.KokudakaMax - Y.KokudakaMax; }
        private int CmpSyougyouMax() { return X.SyougyouMax - Y.SyougyouMax; }
        private int CmpHeisyaMax() { return X.HeisyaMax - Y.HeisyaMax; }
        private int CmpKukakuBase() { return X.KukakuBase - Y.KukakuBase; }
        private int CmpKokudakaRankBase() { return X.KokudakaRankBase - Y.KokudakaRankBase; }
        private int CmpSyougyouRankBase() { return X.SyougyouRankBase - Y.SyougyouRankBase; }
        private int CmpHeisyaRankBase() { return X.HeisyaRankBase - Y.HeisyaRankBase; }
        private int CmpKokudakaRankHosei() { return X.KokudakaRankHosei - Y.KokudakaRankHosei; }
        private int CmpSyougyouRankHosei() { return X.SyougyouRankHosei - Y.SyougyouRankHosei; }
        private int CmpHeisyaRankHosei() { return X.HeisyaRankHosei - Y.HeisyaRankHosei; }
        /// <summary>
        /// For flag columns, equal flags give 0. Otherwise the row whose flag is true gets 1, so
        /// ascending puts false before true and descending reverses that. The direction is not read
        /// here.
        /// </summary>
        private int CmpBt30_148() { if ((X.Bt30_148.Equals(true)==true) && (Y.Bt30_148.Equals(true)==true) ||(X.Bt30_148.Equals(false)==true)  && (Y.Bt30_148.Equals(false)==true) ) { return 0; } if (X.Bt30_148.Equals(true)) { return 1; } return -1; }
        private int CmpIsKakuchouzumi() { if ((X.IsKakuchouzumi.Equals(true)==true) && (Y.IsKakuchouzumi.Equals(true)==true) ||(X.IsKakuchouzumi.Equals(false)==true)  && (Y.IsKakuchouzumi.Equals(false)==true) ) { return 0; } if (X.IsKakuchouzumi.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu1() { if ((X.Rinsetsu1.Equals(true)==true) && (Y.Rinsetsu1.Equals(true)==true) ||(X.Rinsetsu1.Equals(false)==true)  && (Y.Rinsetsu1.Equals(false)==true) ) { return 0; } if (X.Rinsetsu1.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu2() { if ((X.Rinsetsu2.Equals(true)==true) && (Y.Rinsetsu2.Equals(true)==true) ||(X.Rinsetsu2.Equals(false)==true)  && (Y.Rinsetsu2.Equals(false)==true) ) { return 0; } if (X.Rinsetsu2.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu3() { if ((X.Rinsetsu3.Equals(true)==true) && (Y.Rinsetsu3.Equals(true)==true) ||(X.Rinsetsu3.Equals(false)==true)  && (Y.Rinsetsu3.Equals(false)==true) ) { return 0; } if (X.Rinsetsu3.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu4() { if ((X.Rinsetsu4.Equals(true)==true) && (Y.Rinsetsu4.Equals(true)==true) ||(X.Rinsetsu4.Equals(false)==true)  && (Y.Rinsetsu4.Equals(false)==true) ) { return 0; } if (X.Rinsetsu4.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu5() { if ((X.Rinsetsu5.Equals(true)==true) && (Y.Rinsetsu5.Equals(true)==true) ||(X.Rinsetsu5.Equals(false)==true)  && (Y.Rinsetsu5.Equals(false)==true) ) { return 0; } if (X.Rinsetsu5.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu6() { if ((X.Rinsetsu6.Equals(true)==true) && (Y.Rinsetsu6.Equals(true)==true) ||(X.Rinsetsu6.Equals(false)==true)  && (Y.Rinsetsu6.Equals(false)==true) ) { return 0; } if (X.Rinsetsu6.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu7() { if ((X.Rinsetsu7.Equals(true)==true) && (Y.Rinsetsu7.Equals(true)==true) ||(X.Rinsetsu7.Equals(false)==true)  && (Y.Rinsetsu7.Equals(false)==true) ) { return 0; } if (X.Rinsetsu7.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu8() { if ((X.Rinsetsu8.Equals(true)==true) && (Y.Rinsetsu8.Equals(true)==true) ||(X.Rinsetsu8.Equals(false)==true)  && (Y.Rinsetsu8.Equals(false)==true) ) { return 0; } if (X.Rinsetsu8.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu9() { if ((X.Rinsetsu9.Equals(true)==true) && (Y.Rinsetsu9.Equals(true)==true) ||(X.Rinsetsu9.Equals(false)==true)  && (Y.Rinsetsu9.Equals(false)==true) ) { return 0; } if (X.Rinsetsu9.Equals(true)) { return 1; } return -1; }
        private int CmpRinsetsu10() { if ((X.Rinsetsu10.Equals(true)==true) && (Y.Rinsetsu10.Equals(true)==true) ||(X.Rinsetsu10.Equals(false)==true)  && (Y.Rinsetsu10.Equals(false)==true) ) { return 0; } if (X.Rinsetsu10.Equals(true)) { return 1; } return -1; }
        /// <summary>
        /// The remaining raw fields and second coordinates are subtracted directly. For example,
        /// PosY2 of 12 against 30 gives -18, which places X first when ascending.
        /// </summary>
        private int CmpB2_136() { return X.B2_136 - Y.B2_136; }
        private int CmpB2_138() { return X.B2_138 - Y.B2_138; }
        private int CmpB2_13A() { return X.B2_13A - Y.B2_13A; }
        private int CmpB2_13C() { return X.B2_13C - Y.B2_13C; }
        private int CmpPosX2() { return X.PosX2 - Y.PosX2; }
        private int CmpPosY2() { return X.PosY2 - Y.PosY2; }
        private int CmpB2_142() { return X.B2_142 - Y.B2_142; }
        private int CmpB2_144() { return X.B2_144 - Y.B2_144; }
        private int CmpB2_146() { return X.B2_146 - Y.B2_146; }
        /// <summary>
        /// The final column orders rows by their Address value.
        /// </summary>
        private int CmpAddressHex() { return X.Address - Y.Address; }
    }
}
