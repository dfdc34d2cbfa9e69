/*
 * Supplies column sort logic for policy rows: an ID, a name and a run of single-value columns,
 * each compared by subtraction or string comparison. CompareByColmunID sets X and Y, runs the
 * callback chosen by column index and negates the ascending result for descending order. No column
 * here has blank handling, so the sign flip alone decides the order.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    public class ComparerHoushin : AbstractComparer
    {
        private Houshin X { get; set; }
        private Houshin Y { get; set; }
        private ListSortDirection Direction { get; set; }
        public ComparerHoushin(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // Entries follow column order, with the B1_11 to B1_1F callbacks running in field
            // order after the name.
            CompareCallbackArray = new CompareCallback[]
            { 
                CmpID,
                CmpName,
CmpB1_11,
CmpB1_12,
CmpB1_13,
CmpB1_14,
CmpB1_15,
CmpB1_16,
CmpB1_17,
CmpB1_18,
CmpB1_19,
CmpB1_1A,
CmpB1_1B,
CmpB1_1C,
CmpB1_1D,
CmpB1_1E,
CmpB1_1F,
CmpAddressHex,

            };
        }
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            X = x as Houshin;
            Y = y as Houshin;
            Direction = direction;
            
            ReturnValue = CompareCallbackArray[colmunID]();
            // Example: ascending gives -3 when X comes first; descending returns +3, so X comes
            // after Y.
            return (direction == ListSortDirection.Ascending) ? ReturnValue : -ReturnValue;
        }
        int CmpID()
        {
            return X.ID - Y.ID;
        }
        int CmpName()
        {
            // Plain culture-sensitive comparison; unlike the blank-aware columns elsewhere, empty
            // names are not pushed to the end.
            return X.Name.CompareTo(Y.Name);
        }
        int CmpB1_11()
        {
            // Subtraction yields the sign the sort needs: values 4 and 1 give +3, so 4 follows 1
            // ascending.
            return X.B1_11 - Y.B1_11;
        }
        int CmpB1_12()
        {
            return X.B1_12 - Y.B1_12;
        }
        int CmpB1_13()
        {
            return X.B1_13 - Y.B1_13;
        }
        int CmpB1_14()
        {
            return X.B1_14 - Y.B1_14;
        }
        int CmpB1_15()
        {
            return X.B1_15 - Y.B1_15;
        }
        int CmpB1_16()
        {
            return X.B1_16 - Y.B1_16;
        }
        int CmpB1_17()
        {
            return X.B1_17 - Y.B1_17;
        }
        int CmpB1_18()
        {
            return X.B1_18 - Y.B1_18;
        }
        int CmpB1_19()
        {
            return X.B1_19 - Y.B1_19;
        }
        int CmpB1_1A()
        {
            return X.B1_1A - Y.B1_1A;
        }
        int CmpB1_1B()
        {
            return X.B1_1B - Y.B1_1B;
        }
        int CmpB1_1C()
        {
            return X.B1_1C - Y.B1_1C;
        }
        int CmpB1_1D()
        {
            return X.B1_1D - Y.B1_1D;
        }
        int CmpB1_1E()
        {
            return X.B1_1E - Y.B1_1E;
        }
        int CmpB1_1F()
        {
            return X.B1_1F - Y.B1_1F;
        }
        int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
