/*
 * Supplies column sort logic for Kokujin (local clan) rows through the same callback table as the
 * other comparers. CompareByColmunID loads the pair and the direction, runs the callback at the
 * column index and negates the result for descending order. Leader, faction, support-slot and
 * building columns compare their pointers with an empty link kept last in both directions, and the
 * province column keeps an empty name last. List text columns sort by their counts.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    /// <summary>
    /// Sorts Kokujin grid rows by one column at a time. Each comparison goes through
    /// CompareByColmunID, which stores the pair in X and Y and then calls a parameterless callback
    /// chosen by column ID. The callbacks read those properties instead of taking arguments, so X,
    /// Y and Direction must be set before any callback runs.
    /// </summary>
    public class ComparerKokujin : AbstractComparer
    {
        /// <summary>
        /// Left row of the current comparison. CompareByColmunID sets it before every callback, and
        /// it is null when the object passed in is not a Kokujin.
        /// </summary>
        private Kokujin X { get; set; }
        /// <summary>
        /// Right row, set together with X. Both keep the last compared pair after the call returns,
        /// until the next comparison overwrites them.
        /// </summary>
        private Kokujin Y { get; set; }
        /// <summary>
        /// Direction of the current comparison. The blank-last callbacks read it so that empty
        /// values land last whether the sort is ascending or descending.
        /// </summary>
        private ListSortDirection Direction { get; set; }
        /// <summary>
        /// The sortHistory is passed to the base class unchanged. This constructor only fills
        /// CompareCallbackArray, which CompareByColmunID indexes directly with no lookup or check.
        /// </summary>
        public ComparerKokujin(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // Array position is the column ID, so the order must match ColumnSettingKokujin's 88
            // columns, from ID at 0 to AddressHex at 87.
            CompareCallbackArray = new CompareCallback[]
            { 
                CmpID,
                CmpName,
                CmpYomi,
                CmpTouryouName,
                CmpNamedTouryouName,
                CmpTokunouName,
                CmpHeisuu,
                CmpHeisuuMax,
                CmpKuniName,
                CmpSyozokuSeiryokuName,
                CmpShijiSeiryokuName1,
                CmpShijiritsu1,
                CmpB1_0D0,
                CmpShijiSeiryokuName2,
                CmpShijiritsu2,
                CmpB1_0D8,
                CmpShijiSeiryokuName3,
                CmpShijiritsu3,
                CmpB1_0E0,
                CmpShijiSeiryokuName4,
                CmpShijiritsu4,
                CmpB1_0E8,
                CmpShijiSeiryokuName5,
                CmpShijiritsu5,
                CmpB1_0F0,
                CmpShijiSeiryokuName6,
                CmpShijiritsu6,
                CmpB1_0F8,
                CmpStrList_01C,
                CmpCntList_01C,
                CmpStrList_030,
                CmpCntList_030,
                CmpStrButaiList,
                CmpCntButaiList,
                CmpPtr_2D4,
                CmpB2_2DC,
                CmpBt0_2E0,
                CmpBt1_2E0,
                CmpBt2_2E0,
                CmpBt3_2E0,
                CmpBt4_2E0,
                CmpBt5_2E0,
                CmpBt6_2E0,
                CmpBt7_2E0,
                CmpBt0_2E1,
                CmpBt1_2E1,
                CmpB1_2EC,
                CmpB1_2ED,
                CmpB1_2EE,
                CmpB1_2EF,
                CmpB1_2F0,
                CmpB1_2F1,
                CmpB1_2F2,
                CmpB1_2F3,
                CmpPtr_2F4,
                CmpB4_2F8,
                CmpStrList_2FC,
                CmpCntList_2FC,
                CmpTatemonoName,
                CmpStrList_30C,
                CmpCntList_30C,
                CmpStrKyotenList,
                CmpCntKyotenList,
                CmpB1_324,
                CmpB1_325,
                CmpB1_326,
                CmpB1_327,
                CmpB1_328,
                CmpB1_329,
                CmpB1_32A,
                CmpB1_32B,
                CmpB1_32C,
                CmpB1_32D,
                CmpB1_32E,
                CmpB1_32F,
                CmpB1_330,
                CmpB1_331,
                CmpB1_332,
                CmpB1_333,
                CmpB1_334,
                CmpB1_335,
                CmpB1_336,
                CmpB1_337,
                CmpB1_338,
                CmpB1_339,
                CmpB1_33A,
                CmpB1_33B,
                CmpAddressHex,
            };
        }
        /// <summary>
        /// Returns a negative, zero or positive number for x before, equal to or after y. colmunID
        /// must lie in 0 to 87, because it indexes the 88-entry array directly; a negative or
        /// larger value throws IndexOutOfRangeException.
        /// </summary>
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            // Both x and y must be Kokujin. The as cast turns anything else into null, and the
            // callbacks then throw NullReferenceException when they read X or Y.
            X = x as Kokujin;
            Y = y as Kokujin;
            // Must be set before the callback runs, because the blank-last callbacks read it.
            Direction = direction;
            
            // The callback's result is also kept in the inherited ReturnValue before the direction
            // is applied.
            ReturnValue = CompareCallbackArray[colmunID]();
            // Descending flips the sign. For Heisuu 300 against 500 the callback gives -200:
            // ascending returns -200 and x comes first, while descending returns 200 and x comes
            // after.
            return (direction == ListSortDirection.Ascending) ? ReturnValue : -ReturnValue;
        }
        /// <summary>
        /// Subtraction gives the sign the sort needs, and only the sign matters. IDs 3 and 7 give
        /// -4, so 3 comes first in ascending order.
        /// </summary>
        int CmpID()
        {
            return X.ID - Y.ID;
        }
        int CmpName()
        {
            // The name column sorts by its reading.
            return X.Yomi.CompareTo(Y.Yomi);
        }
        /// <summary>
        /// String.CompareTo orders by the current culture's rules, not by raw character codes.
        /// </summary>
        int CmpYomi()
        {
            return X.Yomi.CompareTo(Y.Yomi);
        }
        /// <summary>
        /// Direction is passed in because the final sign flip in CompareByColmunID would otherwise
        /// move rows with no leader to the front in descending order.
        /// </summary>
        int CmpTouryouName()
        {
            // A Kokujin group without a leader stays last.
            return CmpPtrBlankLast(X.PtrTouryou, Y.PtrTouryou, Direction);
        }
        /// <summary>
        /// Uses the same blank-last rule as the leader column, applied to the PtrNamedTouryou link.
        /// </summary>
        int CmpNamedTouryouName()
        {
            return CmpPtrBlankLast(X.PtrNamedTouryou, Y.PtrNamedTouryou, Direction);
        }
        int CmpTokunouName()
        {
            // Orders by the stored ability ID, not by the displayed name.
            return X.TokunouID - Y.TokunouID;
        }
        int CmpHeisuu()
        {
            return X.Heisuu - Y.Heisuu;
        }
        int CmpHeisuuMax()
        {
            return X.HeisuuMax - Y.HeisuuMax;
        }
        int CmpKuniName()
        {
            // The province name is looked up from the record's own address and has no pointer on
            // the row, so the name string is compared, with an empty name kept last. Each read of
            // KuniName searches YousyoTbl, so both names are read once.
            string kuniX = X.KuniName;
            string kuniY = Y.KuniName;
            // A pair gets past this test only when at least one name is present. Two empty names
            // fall through to the final return 0 and compare as equal.
            if (
                (!string.IsNullOrEmpty(kuniX)) ||
                (!string.IsNullOrEmpty(kuniY))
                )
            {
                // The sign is chosen to survive the later flip. With kuniX empty, kuniY present
                // and Descending, this returns -1, CompareByColmunID negates it to +1, and x still
                // sorts after y.
                if (string.IsNullOrEmpty(kuniX)) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (string.IsNullOrEmpty(kuniY)) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return kuniX.CompareTo(kuniY);
            }
            return 0;
        }
        int CmpSyozokuSeiryokuName()
        {
            // An unaffiliated group stays last.
            return CmpPtrBlankLast(X.PtrSyozokuSeiryoku, Y.PtrSyozokuSeiryoku, Direction);
        }
        int CmpShijiSeiryokuName1()
        {
            // An empty support slot stays last; the other five slots do the same.
            return CmpPtrBlankLast(X.PtrShijiSeiryoku1, Y.PtrShijiSeiryoku1, Direction);
        }
        /// <summary>
        /// Compares slot 1's rate as a plain number. The faction held in the same slot plays no
        /// part, so rows are not grouped by faction.
        /// </summary>
        int CmpShijiritsu1()
        {
            return X.Shijiritsu1 - Y.Shijiritsu1;
        }
        /// <summary>
        /// Compared by subtraction, like every B1, B2 and B4 column in this class.
        /// </summary>
        int CmpB1_0D0()
        {
            return X.B1_0D0 - Y.B1_0D0;
        }
        int CmpShijiSeiryokuName2()
        {
            return CmpPtrBlankLast(X.PtrShijiSeiryoku2, Y.PtrShijiSeiryoku2, Direction);
        }
        int CmpShijiritsu2()
        {
            return X.Shijiritsu2 - Y.Shijiritsu2;
        }
        int CmpB1_0D8()
        {
            return X.B1_0D8 - Y.B1_0D8;
        }
        int CmpShijiSeiryokuName3()
        {
            return CmpPtrBlankLast(X.PtrShijiSeiryoku3, Y.PtrShijiSeiryoku3, Direction);
        }
        int CmpShijiritsu3()
        {
            return X.Shijiritsu3 - Y.Shijiritsu3;
        }
        int CmpB1_0E0()
        {
            return X.B1_0E0 - Y.B1_0E0;
        }
        int CmpShijiSeiryokuName4()
        {
            return CmpPtrBlankLast(X.PtrShijiSeiryoku4, Y.PtrShijiSeiryoku4, Direction);
        }
        int CmpShijiritsu4()
        {
            return X.Shijiritsu4 - Y.Shijiritsu4;
        }
        int CmpB1_0E8()
        {
            return X.B1_0E8 - Y.B1_0E8;
        }
        int CmpShijiSeiryokuName5()
        {
            return CmpPtrBlankLast(X.PtrShijiSeiryoku5, Y.PtrShijiSeiryoku5, Direction);
        }
        int CmpShijiritsu5()
        {
            return X.Shijiritsu5 - Y.Shijiritsu5;
        }
        int CmpB1_0F0()
        {
            return X.B1_0F0 - Y.B1_0F0;
        }
        int CmpShijiSeiryokuName6()
        {
            return CmpPtrBlankLast(X.PtrShijiSeiryoku6, Y.PtrShijiSeiryoku6, Direction);
        }
        int CmpShijiritsu6()
        {
            return X.Shijiritsu6 - Y.Shijiritsu6;
        }
        int CmpB1_0F8()
        {
            return X.B1_0F8 - Y.B1_0F8;
        }
        int CmpStrList_01C()
        {
            // The list text sorts by its count, so it orders exactly like the count column
            // beside it. Every Str column below does the same.
            return X.CntList_01C - Y.CntList_01C;
        }
        int CmpCntList_01C()
        {
            return X.CntList_01C - Y.CntList_01C;
        }
        int CmpStrList_030()
        {
            return X.CntList_030 - Y.CntList_030;
        }
        int CmpCntList_030()
        {
            return X.CntList_030 - Y.CntList_030;
        }
        int CmpStrButaiList()
        {
            return X.CntButaiList - Y.CntButaiList;
        }
        int CmpCntButaiList()
        {
            return X.CntButaiList - Y.CntButaiList;
        }
        /// <summary>
        /// Compares the raw pointer values as numbers, without the blank-last handling the named
        /// link columns use. A row's place follows the value alone in both directions.
        /// </summary>
        int CmpPtr_2D4()
        {
            return X.Ptr_2D4 - Y.Ptr_2D4;
        }
        int CmpB2_2DC()
        {
            return X.B2_2DC - Y.B2_2DC;
        }
        int CmpBt0_2E0()
        {
            // bool.CompareTo puts false before true.
            return X.Bt0_2E0.CompareTo(Y.Bt0_2E0);
        }
        /// <summary>
        /// Each flag compares one bool on its own. Ascending puts rows with the flag cleared first,
        /// and descending puts rows with it set first.
        /// </summary>
        int CmpBt1_2E0()
        {
            return X.Bt1_2E0.CompareTo(Y.Bt1_2E0);
        }
        int CmpBt2_2E0()
        {
            return X.Bt2_2E0.CompareTo(Y.Bt2_2E0);
        }
        int CmpBt3_2E0()
        {
            return X.Bt3_2E0.CompareTo(Y.Bt3_2E0);
        }
        int CmpBt4_2E0()
        {
            return X.Bt4_2E0.CompareTo(Y.Bt4_2E0);
        }
        int CmpBt5_2E0()
        {
            return X.Bt5_2E0.CompareTo(Y.Bt5_2E0);
        }
        int CmpBt6_2E0()
        {
            return X.Bt6_2E0.CompareTo(Y.Bt6_2E0);
        }
        int CmpBt7_2E0()
        {
            return X.Bt7_2E0.CompareTo(Y.Bt7_2E0);
        }
        int CmpBt0_2E1()
        {
            return X.Bt0_2E1.CompareTo(Y.Bt0_2E1);
        }
        int CmpBt1_2E1()
        {
            return X.Bt1_2E1.CompareTo(Y.Bt1_2E1);
        }
        int CmpB1_2EC()
        {
            return X.B1_2EC - Y.B1_2EC;
        }
        int CmpB1_2ED()
        {
            return X.B1_2ED - Y.B1_2ED;
        }
        int CmpB1_2EE()
        {
            return X.B1_2EE - Y.B1_2EE;
        }
        int CmpB1_2EF()
        {
            return X.B1_2EF - Y.B1_2EF;
        }
        int CmpB1_2F0()
        {
            return X.B1_2F0 - Y.B1_2F0;
        }
        int CmpB1_2F1()
        {
            return X.B1_2F1 - Y.B1_2F1;
        }
        int CmpB1_2F2()
        {
            return X.B1_2F2 - Y.B1_2F2;
        }
        int CmpB1_2F3()
        {
            return X.B1_2F3 - Y.B1_2F3;
        }
        /// <summary>
        /// Uses the same raw numeric comparison as CmpPtr_2D4, with no blank-last handling.
        /// </summary>
        int CmpPtr_2F4()
        {
            return X.Ptr_2F4 - Y.Ptr_2F4;
        }
        /// <summary>
        /// Compared by subtraction like the other number columns, so only the sign of the
        /// difference decides the order.
        /// </summary>
        int CmpB4_2F8()
        {
            return X.B4_2F8 - Y.B4_2F8;
        }
        int CmpStrList_2FC()
        {
            return X.CntList_2FC - Y.CntList_2FC;
        }
        int CmpCntList_2FC()
        {
            return X.CntList_2FC - Y.CntList_2FC;
        }
        int CmpTatemonoName()
        {
            // A group without a building stays last.
            return CmpPtrBlankLast(X.PtrTatemono, Y.PtrTatemono, Direction);
        }
        int CmpStrList_30C()
        {
            return X.CntList_30C - Y.CntList_30C;
        }
        int CmpCntList_30C()
        {
            return X.CntList_30C - Y.CntList_30C;
        }
        int CmpStrKyotenList()
        {
            return X.CntKyotenList - Y.CntKyotenList;
        }
        int CmpCntKyotenList()
        {
            return X.CntKyotenList - Y.CntKyotenList;
        }
        /// <summary>
        /// The 24 callbacks from CmpB1_324 to CmpB1_33B each compare one number by subtraction and
        /// differ only in the field they read. Each must stay at the same array position as its
        /// column.
        /// </summary>
        int CmpB1_324()
        {
            return X.B1_324 - Y.B1_324;
        }
        int CmpB1_325()
        {
            return X.B1_325 - Y.B1_325;
        }
        int CmpB1_326()
        {
            return X.B1_326 - Y.B1_326;
        }
        int CmpB1_327()
        {
            return X.B1_327 - Y.B1_327;
        }
        int CmpB1_328()
        {
            return X.B1_328 - Y.B1_328;
        }
        int CmpB1_329()
        {
            return X.B1_329 - Y.B1_329;
        }
        int CmpB1_32A()
        {
            return X.B1_32A - Y.B1_32A;
        }
        int CmpB1_32B()
        {
            return X.B1_32B - Y.B1_32B;
        }
        int CmpB1_32C()
        {
            return X.B1_32C - Y.B1_32C;
        }
        int CmpB1_32D()
        {
            return X.B1_32D - Y.B1_32D;
        }
        int CmpB1_32E()
        {
            return X.B1_32E - Y.B1_32E;
        }
        int CmpB1_32F()
        {
            return X.B1_32F - Y.B1_32F;
        }
        int CmpB1_330()
        {
            return X.B1_330 - Y.B1_330;
        }
        int CmpB1_331()
        {
            return X.B1_331 - Y.B1_331;
        }
        int CmpB1_332()
        {
            return X.B1_332 - Y.B1_332;
        }
        int CmpB1_333()
        {
            return X.B1_333 - Y.B1_333;
        }
        int CmpB1_334()
        {
            return X.B1_334 - Y.B1_334;
        }
        int CmpB1_335()
        {
            return X.B1_335 - Y.B1_335;
        }
        int CmpB1_336()
        {
            return X.B1_336 - Y.B1_336;
        }
        int CmpB1_337()
        {
            return X.B1_337 - Y.B1_337;
        }
        int CmpB1_338()
        {
            return X.B1_338 - Y.B1_338;
        }
        int CmpB1_339()
        {
            return X.B1_339 - Y.B1_339;
        }
        int CmpB1_33A()
        {
            return X.B1_33A - Y.B1_33A;
        }
        int CmpB1_33B()
        {
            return X.B1_33B - Y.B1_33B;
        }
        /// <summary>
        /// Orders rows by record address. This is the last callback, at index 87, matching the last
        /// column.
        /// </summary>
        int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
