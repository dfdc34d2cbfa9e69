/*
 * Supplies column sort logic for stronghold-site rows, combining plain field differences with
 * reference columns whose zero value means blank. CompareByColmunID stores the direction before
 * calling the column callback. It must do so because the blank-aware callbacks pre-invert their
 * result for descending order, so that the final sign flip still leaves blanks at the end.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    public class ComparerYousyo : AbstractComparer
    {
        private Yousyo X { get; set; }
        private Yousyo Y { get; set; }
        private ListSortDirection Direction { get; set; }
        public ComparerYousyo(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // Index order here is the column ID order used by CompareByColmunID.
            CompareCallbackArray = new CompareCallback[]
            { 
                CmpID,
CmpName,
CmpYomi,
CmpChihouName,
CmpKuniName,
CmpKyotenName,
CmpKyotenTypeName,
CmpKyotenSeiryokuName,
CmpJinSetsueiSeiryokuName,
CmpJinLevel,
CmpPosX,
CmpPosY,
CmpB1_3D,
CmpB1_3E,
CmpB1_3F,
CmpAddressHex,

            };
        }
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            X = x as Yousyo;
            Y = y as Yousyo;
            // Must be set before the callback runs; otherwise the blank-aware callbacks would read
            // the direction left over from the previous comparison.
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
            return X.Yomi.CompareTo(Y.Yomi);
        }
        int CmpYomi()
        {
            return X.Yomi.CompareTo(Y.Yomi);
        }
        int CmpChihouName()
        {
            // Orders by the stored PtrChihou value, not by the displayed name.
            return X.PtrChihou - Y.PtrChihou;
        }
        int CmpKuniName()
        {
            return X.PtrKuni - Y.PtrKuni;
        }
        /// <summary>
        /// A zero PtrKyoten marks a blank. Descending with X blank and Y at 5: this returns -1, the
        /// caller negates it to +1, and X still sorts after Y. Two equal values, blank or not,
        /// compare as 0.
        /// </summary>
        int CmpKyotenName()
        {
            if (X.PtrKyoten != Y.PtrKyoten)
            {
                if (X.PtrKyoten == 0) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (Y.PtrKyoten == 0) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.PtrKyoten - Y.PtrKyoten;
            }
            return 0;
        }
        /// <summary>
        /// Same blank-last rule, with a KyotenType of 0 as the blank value.
        /// </summary>
        int CmpKyotenTypeName()
        {
            if (X.KyotenType != Y.KyotenType)
            {
                if (X.KyotenType == (int)Reference.SyozaiName.無し) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (Y.KyotenType == (int)Reference.SyozaiName.無し) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.KyotenType - Y.KyotenType;
            }
            return 0;
        }
        /// <summary>
        /// Same blank-last rule, applied to PtrKyotenSeiryoku.
        /// </summary>
        int CmpKyotenSeiryokuName()
        {
            if (X.PtrKyotenSeiryoku != Y.PtrKyotenSeiryoku)
            {
                if (X.PtrKyotenSeiryoku == 0) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (Y.PtrKyotenSeiryoku == 0) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.PtrKyotenSeiryoku - Y.PtrKyotenSeiryoku;
            }
            return 0;
        }
        int CmpJinSetsueiSeiryokuName()
        {
            if (X.PtrJinSetsueiSeiryoku != Y.PtrJinSetsueiSeiryoku)
            {
                if (X.PtrJinSetsueiSeiryoku == 0) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (Y.PtrJinSetsueiSeiryoku == 0) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.PtrJinSetsueiSeiryoku - Y.PtrJinSetsueiSeiryoku;
            }
            return 0;
        }
        int CmpJinLevel()
        {
            // Plain difference: levels 2 and 5 give -3, so level 2 comes first ascending and last
            // descending.
            return X.JinLevel - Y.JinLevel;
        }
        int CmpPosX()
        {
            return X.PosX - Y.PosX;
        }
        int CmpPosY()
        {
            return X.PosY - Y.PosY;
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
