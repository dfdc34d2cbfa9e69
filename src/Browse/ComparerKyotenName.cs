/*
 * Applies the same column-callback scheme to KyotenName rows with four columns: ID, name, reading
 * and address. CompareByColmunID stores the pair and the direction, runs the column's callback,
 * and negates the result for a descending sort. The text columns pre-flip their empty-value result
 * so empty entries end up last either way.
 */
using System;

namespace N14PK.Browse
{
    public class ComparerKyotenName:AbstractComparer
    {
        private KyotenName X { get; set; }
        private KyotenName Y { get; set; }
        private System.ComponentModel.ListSortDirection Direction { get; set; }

        public ComparerKyotenName(SortHistory sortHistory)
            : base(sortHistory)
        {
            // Positions 0 to 3 are the column IDs, and only the first is labelled. Each entry must
            // stay at the index of its grid column, and an ID of 4 or more throws
            // IndexOutOfRangeException.
            CompareCallbackArray = new CompareCallback[]
            {
                CmpID, //0
                CmpName,
                CmpYomi,
                CmpAddressHex
            };
        }

        /// <summary>
        /// A row that is not a KyotenName becomes null, and the callback then throws when it reads
        /// that row.
        /// </summary>
        public override int CompareByColmunID(object x, object y, int colmunID, System.ComponentModel.ListSortDirection direction)
        {
            this.X = x as KyotenName;
            this.Y = y as KyotenName;
            this.Direction = direction;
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
        /// Empty values sort last in both directions. For example, descending with X filled and Y
        /// empty returns 1, which is negated to -1, so X stays first.
        /// </summary>
        private int CmpName()
        {
            if (string.IsNullOrEmpty(X.Yomi) && string.IsNullOrEmpty(Y.Yomi))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.Yomi))
            {
                if (!string.IsNullOrEmpty(Y.Yomi))
                {
                    return X.Yomi.CompareTo(Y.Yomi);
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
        private int CmpYomi()
        {
            if (string.IsNullOrEmpty(X.Yomi) && string.IsNullOrEmpty(Y.Yomi))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.Yomi))
            {
                if (!string.IsNullOrEmpty(Y.Yomi))
                {
                    return X.Yomi.CompareTo(Y.Yomi);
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
        /// Numeric difference of Address; only its sign decides the order.
        /// </summary>
        private int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
