/*
 * Supplies column sort logic for region rows. The constructor fills a table of comparison
 * callbacks in column order. CompareByColmunID then casts both rows, records the direction, runs
 * the callback chosen by column index and flips its sign for descending order. The callbacks read
 * the row pair from the X and Y properties, so each comparison must set them first, and they hold
 * only the most recent pair.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    public class ComparerChihou : AbstractComparer
    {
        private Chihou X { get; set; }
        private Chihou Y { get; set; }
        private ListSortDirection Direction { get; set; }
        public ComparerChihou(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // Position in this array is the column ID, so entries must stay in the same order as
            // the table's columns.
            CompareCallbackArray = new CompareCallback[]
            { 
                 CmpID,
CmpName,
CmpYomi,
CmpStrChihouList,
CmpCntChihouList,
CmpB4_28,
CmpB4_2C,
CmpB4_30,
CmpB4_34,
CmpAddressHex,

            };
        }
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            X = x as Chihou;
            Y = y as Chihou;
            Direction = direction;
            
            ReturnValue = CompareCallbackArray[colmunID]();
            return (direction == ListSortDirection.Ascending) ? ReturnValue : -ReturnValue;
        }
        int CmpID()
        {
            // Only the sign of the difference matters: IDs 3 and 7 give -4, so 3 comes first
            // ascending.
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
        int CmpStrChihouList()
        {
            return X.StrChihouList.CompareTo(Y.StrChihouList);
        }
        int CmpCntChihouList()
        {
            return X.CntChihouList - Y.CntChihouList;
        }
        int CmpB4_28()
        {
            return X.B4_28 - Y.B4_28;
        }
        int CmpB4_2C()
        {
            return X.B4_2C - Y.B4_2C;
        }
        int CmpB4_30()
        {
            return X.B4_30 - Y.B4_30;
        }
        int CmpB4_34()
        {
            return X.B4_34 - Y.B4_34;
        }
        int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
