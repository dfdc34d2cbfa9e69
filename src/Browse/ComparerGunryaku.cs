/*
 * Supplies column sort logic for tactic rows. CompareByColmunID loads both rows into X and Y, runs
 * the callback at the column index and negates its result for descending order. Every column is a
 * plain difference or a culture-sensitive string comparison.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    public class ComparerGunryaku : AbstractComparer
    {
        private Gunryaku X { get; set; }
        private Gunryaku Y { get; set; }
        private ListSortDirection Direction { get; set; }
        public ComparerGunryaku(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // Each entry's position is its column ID, so IDs run from 0 for CmpID to 5 for
            // CmpAddressHex.
            CompareCallbackArray = new CompareCallback[]
            { 
                 CmpID,
CmpName,
CmpHelp,
CmpKoukaTypeID,
CmpKoukaValue,
CmpAddressHex,

            };
        }
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            X = x as Gunryaku;
            Y = y as Gunryaku;
            Direction = direction;
            
            ReturnValue = CompareCallbackArray[colmunID]();
            return (direction == ListSortDirection.Ascending) ? ReturnValue : -ReturnValue;
        }
        int CmpID()
        {
            return X.ID - Y.ID;
        }
        int CmpName()
        {
            return X.Name.CompareTo(Y.Name);
        }
        int CmpHelp()
        {
            return X.Help.CompareTo(Y.Help);
        }
        int CmpKoukaTypeID()
        {
            // Orders by the numeric KoukaTypeID, so rows sharing a type stay adjacent.
            return X.KoukaTypeID - Y.KoukaTypeID;
        }
        int CmpKoukaValue()
        {
            return X.KoukaValue - Y.KoukaValue;
        }
        int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
