/*
 * Supplies column sort logic for road rows, each of which links two endpoints with their own
 * province, stronghold and faction columns. CompareByColmunID loads the pair into X and Y, stores
 * the direction, runs the callback at the column index and negates it for descending order.
 * Endpoint columns that can be blank pre-invert their result by direction so blanks stay last
 * either way. Stronghold columns reach through the Yousyo1 and Yousyo2 objects, and faction
 * columns treat -1, not 0, as blank.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    public class ComparerKaidou : AbstractComparer
    {
        private Kaidou X { get; set; }
        private Kaidou Y { get; set; }
        private ListSortDirection Direction { get; set; }
        public ComparerKaidou(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // Column IDs map to positions here, with the first endpoint's columns before the
            // second endpoint's columns.
            CompareCallbackArray = new CompareCallback[]
            { 
                CmpID,
CmpKaidouName,
CmpPosX,
CmpPosY,
CmpB4_14,
CmpSeibiLevel,
CmpB1_1C,
CmpChikeiName,
CmpB1_1E,
CmpB1_1F,
CmpYousyoName1,
CmpKuniName1,
CmpKyotenName1,
CmpKyotenSeiryokuName1,
CmpYousyoName2,
CmpKuniName2,
CmpKyotenName2,
CmpKyotenSeiryokuName2,
CmpAddressHex,

            };
        }
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            X = x as Kaidou;
            Y = y as Kaidou;
            Direction = direction;
            
            ReturnValue = CompareCallbackArray[colmunID]();
            return (direction == ListSortDirection.Ascending) ? ReturnValue : -ReturnValue;
        }
        int CmpID()
        {
            return X.ID - Y.ID;
        }
        int CmpKaidouName()
        {
            // Orders by SortIndex rather than by comparing name text.
            return X.SortIndex - Y.SortIndex;
        }
        int CmpPosX()
        {
            return X.PosX - Y.PosX;
        }
        int CmpPosY()
        {
            return X.PosY - Y.PosY;
        }
        int CmpB4_14()
        {
            return X.B4_14 - Y.B4_14;
        }
        int CmpSeibiLevel()
        {
            return X.SeibiLevel - Y.SeibiLevel;
        }
        int CmpB1_1C()
        {
            return X.B1_1C - Y.B1_1C;
        }
        int CmpChikeiName()
        {
            return X.ChikeiID - Y.ChikeiID;
        }
        int CmpB1_1E()
        {
            return X.B1_1E - Y.B1_1E;
        }
        int CmpB1_1F()
        {
            return X.B1_1F - Y.B1_1F;
        }
        int CmpYousyoName1()
        {
            // Culture-sensitive string comparison of the reading text, with no blank handling,
            // unlike CmpYousyoName2.
            return X.YousyoNameYomi1.CompareTo(Y.YousyoNameYomi1);
        }
        int CmpKuniName1()
        {
            return X.PtrKuni1 - Y.PtrKuni1;
        }
        int CmpKyotenName1()
        {
            // Reads PtrKyoten through each row's Yousyo1, so both rows need that object set; zero
            // means blank and sorts last in both directions.
            if (X.Yousyo1.PtrKyoten != Y.Yousyo1.PtrKyoten)
            {
                if (X.Yousyo1.PtrKyoten == 0) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (Y.Yousyo1.PtrKyoten == 0) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.Yousyo1.PtrKyoten - Y.Yousyo1.PtrKyoten;
            }
            return 0;
        }
        int CmpKyotenSeiryokuName1()
        {
            // Here -1 marks a blank: ascending with X at -1 and Y at 0 returns +1, putting X after
            // Y, whereas a plain difference would put it first.
            if (X.KyotenSeiryokuID1 != Y.KyotenSeiryokuID1)
            {
                if (X.KyotenSeiryokuID1 == -1) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (Y.KyotenSeiryokuID1 == -1) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.KyotenSeiryokuID1 - Y.KyotenSeiryokuID1;
            }
            return 0;
        }
        int CmpYousyoName2()
        {
            // The column reports equality only when both names are null or empty. If one side is
            // blank it goes last; otherwise the strings are compared by culture.
            if (
                (!string.IsNullOrEmpty(X.YousyoNameYomi2)) ||
                (!string.IsNullOrEmpty(Y.YousyoNameYomi2))
                )
            {
                if (string.IsNullOrEmpty(X.YousyoNameYomi2)) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (string.IsNullOrEmpty(Y.YousyoNameYomi2)) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.YousyoNameYomi2.CompareTo(Y.YousyoNameYomi2);
            }
            return 0;
        }
        int CmpKuniName2()
        {
            return X.PtrKuni2 - Y.PtrKuni2;
        }
        int CmpKyotenName2()
        {
            // Mirrors CmpKyotenName1 for the second endpoint, reading through Yousyo2.
            if (X.Yousyo2.PtrKyoten != Y.Yousyo2.PtrKyoten)
            {
                if (X.Yousyo2.PtrKyoten == 0) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (Y.Yousyo2.PtrKyoten == 0) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.Yousyo2.PtrKyoten - Y.Yousyo2.PtrKyoten;
            }
            return 0;
        }
        int CmpKyotenSeiryokuName2()
        {
            // Mirrors CmpKyotenSeiryokuName1, with -1 as the blank value.
            if (X.KyotenSeiryokuID2 != Y.KyotenSeiryokuID2)
            {
                if (X.KyotenSeiryokuID2 == -1) return Direction == ListSortDirection.Ascending ? +1 : -1;
                else if (Y.KyotenSeiryokuID2 == -1) return Direction == ListSortDirection.Ascending ? -1 : +1;
                else return X.KyotenSeiryokuID2 - Y.KyotenSeiryokuID2;
            }
            return 0;
        }
        int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
