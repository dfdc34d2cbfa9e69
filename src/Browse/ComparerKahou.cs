/*
 * Supplies column sort logic for heirloom rows through the same callback table as the other
 * comparers. CompareByColmunID loads the pair and the direction, runs the callback at the column
 * index and negates the result for descending order. Combo columns compare their underlying IDs,
 * and the two owner columns compare their pointers with an empty owner kept last in both
 * directions.
 */
using System;
using System.Windows;
using System.ComponentModel; // For ListSortDirection
namespace N14PK.Browse
{
    public class ComparerKahou : AbstractComparer
    {
        private Kahou X { get; set; }
        private Kahou Y { get; set; }
        private ListSortDirection Direction { get; set; }
        public ComparerKahou(SortHistory sortHistory)
            : base(sortHistory)
        {
            
            // Array position is the column ID, so the order must match ColumnSettingKahou's 19
            // columns, from ID at 0 to AddressHex at 18.
            CompareCallbackArray = new CompareCallback[]
            { 
                CmpID,
                CmpName,
                CmpYomi,
                CmpSyuruiName,
                CmpSyuruiSyousaiID,
                CmpToukyuuName,
                CmpHoyuuSeiryokuName,
                CmpHoyuuBusyouName,
                CmpBt0_44,
                CmpBt1_44,
                CmpSanchiName,
                CmpBt4_44,
                CmpBt5_44,
                CmpBt6_44,
                CmpBt7_44,
                CmpB1_45,
                CmpB1_46,
                CmpB1_47,
                CmpAddressHex,
            };
        }
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            X = x as Kahou;
            Y = y as Kahou;
            // Must be set before the callback runs, because the owner callbacks read it.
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
            // The name column sorts by its reading.
            return X.Yomi.CompareTo(Y.Yomi);
        }
        int CmpYomi()
        {
            return X.Yomi.CompareTo(Y.Yomi);
        }
        int CmpSyuruiName()
        {
            // Orders by the stored type ID, not by the displayed name.
            return X.SyuruiID - Y.SyuruiID;
        }
        int CmpSyuruiSyousaiID()
        {
            return X.SyuruiSyousaiID - Y.SyuruiSyousaiID;
        }
        int CmpToukyuuName()
        {
            return X.ToukyuuID - Y.ToukyuuID;
        }
        int CmpHoyuuSeiryokuName()
        {
            // Unowned items stay last.
            return CmpPtrBlankLast(X.PtrHoyuuSeiryoku, Y.PtrHoyuuSeiryoku, Direction);
        }
        int CmpHoyuuBusyouName()
        {
            return CmpPtrBlankLast(X.PtrHoyuuBusyou, Y.PtrHoyuuBusyou, Direction);
        }
        int CmpBt0_44()
        {
            // bool.CompareTo puts false before true.
            return X.Bt0_44.CompareTo(Y.Bt0_44);
        }
        int CmpBt1_44()
        {
            return X.Bt1_44.CompareTo(Y.Bt1_44);
        }
        int CmpSanchiName()
        {
            return X.SanchiID - Y.SanchiID;
        }
        int CmpBt4_44()
        {
            return X.Bt4_44.CompareTo(Y.Bt4_44);
        }
        int CmpBt5_44()
        {
            return X.Bt5_44.CompareTo(Y.Bt5_44);
        }
        int CmpBt6_44()
        {
            return X.Bt6_44.CompareTo(Y.Bt6_44);
        }
        int CmpBt7_44()
        {
            return X.Bt7_44.CompareTo(Y.Bt7_44);
        }
        int CmpB1_45()
        {
            return X.B1_45 - Y.B1_45;
        }
        int CmpB1_46()
        {
            return X.B1_46 - Y.B1_46;
        }
        int CmpB1_47()
        {
            return X.B1_47 - Y.B1_47;
        }
        int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
