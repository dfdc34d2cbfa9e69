/*
 * Supplies column sort logic for province rows through the same callback table as the other
 * comparers. The constructor lists one callback per column, and CompareByColmunID loads the row
 * pair into X and Y, runs the callback at the column index and negates the result for descending
 * order. Every callback here is a plain ascending comparison with no special blank handling, so
 * the sign flip alone decides the final order.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    public class ComparerKuni : AbstractComparer
    {
        private Kuni X { get; set; }
        private Kuni Y { get; set; }
        private ListSortDirection Direction { get; set; }
        public ComparerKuni(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // The column ID indexes this array directly, and an ID past its end throws
            // IndexOutOfRangeException, so adding a column means adding its callback at the
            // matching position.
            CompareCallbackArray = new CompareCallback[]
            { 
                 CmpID,
CmpName,
CmpYomi,
CmpChihouName,
CmpStrKyotenList,
CmpCntKyotenList,
CmpStrKuniList,
CmpCntKuniList,
CmpStrYousyoList,
CmpCntYousyoList,
CmpB1_70,
CmpB1_71,
CmpB1_72,
CmpB1_73,
CmpB1_74,
CmpB1_75,
CmpB1_76,
CmpB1_77,
CmpB1_78,
CmpB1_79,
CmpB1_7A,
CmpB1_7B,
CmpStrKuniList2,
CmpCntKuniList2,
CmpAddressHex,

            };
        }
        /// <summary>
        /// Rows are cast with as, so a row that is not a Kuni becomes null; callers must pass Kuni
        /// rows only.
        /// </summary>
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            X = x as Kuni;
            Y = y as Kuni;
            Direction = direction;
            
            ReturnValue = CompareCallbackArray[colmunID]();
            // Descending negates the ascending result: an ascending -2 becomes +2, which swaps the
            // pair.
            return (direction == ListSortDirection.Ascending) ? ReturnValue : -ReturnValue;
        }
        int CmpID()
        {
            return X.ID - Y.ID;
        }
        int CmpName()
        {
            return X.Yomi.CompareTo(Y.Yomi);
        }
        int CmpYomi()
        {
            return X.Yomi.CompareTo(Y.Yomi);
        }
        int CmpChihouName()
        {
            // Orders by the PtrChihou value held on the row rather than by a name string.
            return X.PtrChihou - Y.PtrChihou;
        }
        int CmpStrKyotenList()
        {
            // Uses the item count, so this column orders exactly like CmpCntKyotenList; the same
            // holds for the other Str and Cnt pairs below.
            return X.CntKyotenList - Y.CntKyotenList;
        }
        int CmpCntKyotenList()
        {
            return X.CntKyotenList - Y.CntKyotenList;
        }
        int CmpStrKuniList()
        {
            return X.CntKuniList - Y.CntKuniList;
        }
        int CmpCntKuniList()
        {
            return X.CntKuniList - Y.CntKuniList;
        }
        int CmpStrYousyoList()
        {
            return X.CntYousyoList - Y.CntYousyoList;
        }
        int CmpCntYousyoList()
        {
            return X.CntYousyoList - Y.CntYousyoList;
        }
        int CmpB1_70()
        {
            return X.B1_70 - Y.B1_70;
        }
        int CmpB1_71()
        {
            return X.B1_71 - Y.B1_71;
        }
        int CmpB1_72()
        {
            return X.B1_72 - Y.B1_72;
        }
        int CmpB1_73()
        {
            return X.B1_73 - Y.B1_73;
        }
        int CmpB1_74()
        {
            return X.B1_74 - Y.B1_74;
        }
        int CmpB1_75()
        {
            return X.B1_75 - Y.B1_75;
        }
        int CmpB1_76()
        {
            return X.B1_76 - Y.B1_76;
        }
        int CmpB1_77()
        {
            return X.B1_77 - Y.B1_77;
        }
        int CmpB1_78()
        {
            return X.B1_78 - Y.B1_78;
        }
        int CmpB1_79()
        {
            return X.B1_79 - Y.B1_79;
        }
        int CmpB1_7A()
        {
            return X.B1_7A - Y.B1_7A;
        }
        int CmpB1_7B()
        {
            return X.B1_7B - Y.B1_7B;
        }
        int CmpStrKuniList2()
        {
            return X.CntKuniList2 - Y.CntKuniList2;
        }
        int CmpCntKuniList2()
        {
            return X.CntKuniList2 - Y.CntKuniList2;
        }
        int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
