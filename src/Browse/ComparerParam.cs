/*
 * Orders Param rows by column: ID, title, help text, default value, current value, changed flag
 * and address, in that callback order. CompareByColmunID stores the pair and the direction, runs
 * the callback, and negates the result for a descending sort. Text columns keep empty values last
 * in both directions. The changed flag does not, because it ignores Direction and is simply
 * negated.
 */
using System;

namespace N14PK.Browse
{
    public class ComparerParam : AbstractComparer
    {
        private Param X { get; set; }
        private Param  Y { get; set; }
        private System.ComponentModel.ListSortDirection Direction { get; set; }

        public ComparerParam(SortHistory sortHistory)
            : base(sortHistory)
       {
            // The array order, not the method order, sets the column IDs: CmpIsChange is column 5
            // and CmpAddressHex is column 6, even though the address method is written first.
            CompareCallbackArray = new CompareCallback[] 
            {
                CmpID, 
                CmpTitle,
                CmpHelpText,
                CmpDefaultValue,
                CmpParamValue,
                CmpIsChange,
                CmpAddressHex
            };
        }

        public override int CompareByColmunID(object x, object y, int colmunID, System.ComponentModel.ListSortDirection direction)
        {
            this.X = x as Param;
            this.Y = y as Param;
            this.Direction = direction;
            // IDs outside 0 to 6 throw IndexOutOfRangeException, and a row that is not a Param
            // becomes null and makes the callback throw.
            ReturnValue = CompareCallbackArray[colmunID]();
            if (direction == System.ComponentModel.ListSortDirection.Ascending)
            {
                return ReturnValue;
            }
            else
            {
                return -ReturnValue;
            }
        }
        private int CmpID()
        {
            return X.ID - Y.ID;
        }
        /// <summary>
        /// The title column orders by Name, with the empty-last handling shared by the text
        /// columns.
        /// </summary>
        private int CmpTitle()
        {
            if (string.IsNullOrEmpty(X.Name) && string.IsNullOrEmpty(Y.Name))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.Name))
            {
                if (!string.IsNullOrEmpty(Y.Name))
                {
                    return X.Name.CompareTo(Y.Name);
                }
                else
                {
                    if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        private int CmpHelpText()
        {
            if (string.IsNullOrEmpty(X.HelpText) && string.IsNullOrEmpty(Y.HelpText))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.HelpText))
            {
                if (!string.IsNullOrEmpty(Y.HelpText))
                {
                    // string.CompareTo follows the current culture's rules.
                    return X.HelpText.CompareTo(Y.HelpText);
                }
                else
                {
                    if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Default and current value are separate columns: rows with DefaultValue 10 and 4 give 6,
        /// so the row with 4 comes first when ascending.
        /// </summary>
        private int CmpDefaultValue()
        {
            return X.DefaultValue - Y.DefaultValue;
        }
        private int CmpParamValue()
        {
            return X.Value - Y.Value;
        }
        private int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
        /// <summary>
        /// Unchanged rows come before changed ones when ascending, and after them when descending,
        /// because the plain -1/0/1 is negated like any other column. Equal flags return 0.
        /// </summary>
        private int CmpIsChange()
        {
            if(X.IsChange.Equals(true) && Y.IsChange.Equals(true) ||
                X.IsChange.Equals(false) && Y.IsChange.Equals(false))
            {
                return 0;
            }else if (X.IsChange.Equals(true))
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
    }
}
