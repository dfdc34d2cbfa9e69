/*
 * Supplies column sort logic for effect rows, where the name and help-text columns may be blank.
 * CompareByColmunID loads the pair and the direction before calling the column callback. The text
 * callbacks use that direction to keep null or empty strings at the end after the final sign flip.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    public class ComparerKouka : AbstractComparer
    {
        private Kouka X { get; set; }
        private Kouka Y { get; set; }
        private ListSortDirection Direction { get; set; }
        public ComparerKouka(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // Array position is the column ID, so the order must match the table's columns.
            CompareCallbackArray = new CompareCallback[]
            { 
                CmpID,
CmpName,
CmpHelpText,
CmpB1_3C,
CmpB1_3D,
CmpB1_3E,
CmpB1_3F,
CmpAddressHex,

            };
        }
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            X = x as Kouka;
            Y = y as Kouka;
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
            // Two blank names compare equal. If X is blank, this returns +1 ascending or -1
            // descending, and the caller's negation turns the -1 into +1, so the blank row follows
            // either way. Two filled names use culture-sensitive CompareTo.
            if (
                (!string.IsNullOrEmpty(X.Name)) ||
                (!string.IsNullOrEmpty(Y.Name))
                )
            {
                if (string.IsNullOrEmpty(X.Name)) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (string.IsNullOrEmpty(Y.Name)) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.Name.CompareTo(Y.Name);
            }
            return 0;
        }
        int CmpHelpText()
        {
            // Same blank-last rule as CmpName, applied to HelpText.
            if (
                (!string.IsNullOrEmpty(X.HelpText)) ||
                (!string.IsNullOrEmpty(Y.HelpText))
                )
            {
                if (string.IsNullOrEmpty(X.HelpText)) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (string.IsNullOrEmpty(Y.HelpText)) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.HelpText.CompareTo(Y.HelpText);
            }
            return 0;
        }
        int CmpB1_3C()
        {
            // Plain difference of the two values; only its sign matters to the sort.
            return X.B1_3C - Y.B1_3C;
        }
        int CmpB1_3D()
        {
            return X.B1_3D - Y.B1_3D;
        }
        int CmpB1_3E()
        {
            return X.B1_3E - Y.B1_3E;
        }
        int CmpB1_3F()
        {
            return X.B1_3F - Y.B1_3F;
        }
        int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
