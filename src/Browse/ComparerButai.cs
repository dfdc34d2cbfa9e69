/*
 * Sorts the field unit rows of the grid by one chosen column. The constructor fills the inherited
 * callback table so that each position is a column number. CompareByColmunID stores the pair and
 * the direction, runs the matching callback and negates the answer for descending. The target
 * comparers read Direction and pre-invert their answer so that units without a target stay last in
 * both directions. The flag comparers ignore Direction, so their order simply flips. The
 * affiliation column uses a two-level key, and the base column uses a sort index taken from
 * Reference.YousyoTbl.
 */
using System;
using System.ComponentModel;

namespace N14PK.Browse
{
    public class ComparerButai : AbstractComparer
    {
        /// <summary>
        /// Holds the current pair and is set before the callback runs. A row that is not a Butai
        /// leaves null here, and the callback then throws.
        /// </summary>
        private Butai X { get; set; }
        private Butai Y { get; set; }
        /// <summary>
        /// Read by every target comparer to choose a sign that survives the later negation.
        /// </summary>
        private ListSortDirection Direction { get; set; }

        public ComparerButai( SortHistory sortHistory ) : base( sortHistory )
        {
            // The 35 entries run from index 0 for ID to index 34 for the address. The order must
            // match the grid's columns, and any other colmunID throws IndexOutOfRangeException.
            CompareCallbackArray = new CompareCallback[35]
            {
                CmpID,
                CmpSyozoku,
                CmpSyozokuKyotenName,
                CmpName,
                CmpMokuhyouName1,
                CmpMokuhyouName2,
                CmpCntHenseiList,
                CmpStrHenseiList,
                CmpHeisuu,
                CmpHeisuuMax,
                CmpHyourouNissuu,
                CmpBt28_0FC,
                CmpBt29_0FC,
                CmpCntHoryoList,
                CmpStrHoryoList,
                CmpB4_02C,
                CmpPosX,
                CmpPosY,
                CmpDirection1,
                CmpDirection2,
                CmpCntButaiList1,
                CmpStrKousenButaiList,
                CmpCntButaiList2,
                CmpStrKaisenButaiList,
                CmpB4_074,
                CmpMokuhyouName_WP1,
                CmpMokuhyouName_WP2,
                CmpMokuhyouName_WP3,
                CmpMokuhyouName_WP4,
                CmpMokuhyouName_WP5,
                CmpMokuhyouName_WP6,
                CmpMokuhyouName_WP7,
                CmpMokuhyouName_WP8,
                CmpMokuhyouName134,
                CmpAddressHex
            };
        }

        /// <summary>
        /// For example, Heisuu values of 800 and 500 give 300, so X sorts after Y when ascending.
        /// Descending returns -300 and puts X first.
        /// </summary>
        public override int CompareByColmunID( object x , object y , int colmunID , ListSortDirection direction )
        {
            this.X = x as Butai;
            this.Y = y as Butai;
            this.Direction = direction;
            this.ReturnValue = base.CompareCallbackArray[ colmunID ]();

            if( direction == ListSortDirection.Descending )
                return -this.ReturnValue;

            return this.ReturnValue;
        }

        private int CmpID()
        {
            return X.ID - Y.ID;
        }

        /// <summary>
        /// Uses a two-level key: first the faction ID of the owning corps, then the corps pointer
        /// within one faction. With faction IDs 3 and 3 and corps pointers 0x100 and 0x200, the
        /// result is -0x100, so the first unit leads. With faction IDs 2 and 5, the result is -3
        /// whatever the corps are.
        /// </summary>
        private int CmpSyozoku()
        {
            if( X.GundanSeiryokuID == Y.GundanSeiryokuID )
               return X.PtrGundan - Y.PtrGundan;

            return X.GundanSeiryokuID - Y.GundanSeiryokuID;
        }

        /// <summary>
        /// Reference.YousyoTbl turns both base pointers into sort indexes, and the indexes are
        /// subtracted. The order therefore follows that table's index and not the raw address.
        /// </summary>
        private int CmpSyozokuKyotenName()
        {
            return Reference.YousyoTbl.GetSortIndexByKyotenAddress(X.PtrSyozokuKyoten) - Reference.YousyoTbl.GetSortIndexByKyotenAddress(Y.PtrSyozokuKyoten);
        }

        /// <summary>
        /// Name is compared with its own CompareTo, so for strings the current culture decides.
        /// </summary>
        private int CmpName()
        {
            return X.Name.CompareTo( Y.Name );
        }

        /// <summary>
        /// Compares a target link with empty last, where a pointer that is not positive counts as
        /// empty. Equal pointers tie. When both pointers are positive, their difference decides.
        /// When only one is positive, that unit leads in both directions.
        /// </summary>
        private int CmpMokuhyouName1()
        {
            if( X.PtrMokuhyou1 == Y.PtrMokuhyou1 )
                return 0;

            if( X.PtrMokuhyou1 > 0 )
            {
                if( Y.PtrMokuhyou1 > 0 )
                    return X.PtrMokuhyou1 - Y.PtrMokuhyou1;
                    
                // Only X has a target. Returning 1 when descending is needed because
                // CompareByColmunID negates it to -1, so X still comes first.
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            // X has no positive pointer, so the same pre-inversion places X after Y in both
            // directions.
            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        /// <summary>
        /// Applies the same rule as CmpMokuhyouName1 to the second target pointer.
        /// </summary>
        private int CmpMokuhyouName2()
        {
            if( X.PtrMokuhyou2 == Y.PtrMokuhyou2 )
                return 0;

            if( X.PtrMokuhyou2 > 0 )
            {
                if( Y.PtrMokuhyou2 > 0 )
                    return X.PtrMokuhyou2 - Y.PtrMokuhyou2;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        private int CmpCntHenseiList()
        {
            return X.CntHenseiList - Y.CntHenseiList;
        }
                    
        /// <summary>
        /// The text column sorts by the count of the same list, so it orders exactly like the count
        /// column beside it.
        /// </summary>
        private int CmpStrHenseiList()
        {
            return X.CntHenseiList - Y.CntHenseiList;
        }

        private int CmpHeisuu()
        {
            return X.Heisuu - Y.Heisuu;
        }

        private int CmpHeisuuMax()
        {
            return X.HeisuuMax - Y.HeisuuMax;
        }

        private int CmpHyourouNissuu()
        {
            return X.HyourouNissuu - Y.HyourouNissuu;
        }
        
        /// <summary>
        /// Compares a boolean flag. Equal flags tie, and true sorts after false when ascending.
        /// This comparer does not consult Direction, so descending simply flips the order and puts
        /// true rows first. For example, X true and Y false returns 1, and descending returns -1.
        /// </summary>
        private int CmpBt28_0FC()
        {
            if( X.Bt28_0FC.Equals( true ) && Y.Bt28_0FC.Equals( true ) )
                return 0;

            if( X.Bt28_0FC.Equals( false ) && Y.Bt28_0FC.Equals( false ) )
                return 0;

            if( X.Bt28_0FC.Equals( true ) )
                return 1;
           
            return -1;
        }
        
        /// <summary>
        /// Applies the same flag rule as CmpBt28_0FC to Bt29_0FC.
        /// </summary>
        private int CmpBt29_0FC()
        {
            if( X.Bt29_0FC.Equals( true ) && Y.Bt29_0FC.Equals( true ) )
                return 0;

            if( X.Bt29_0FC.Equals( false ) && Y.Bt29_0FC.Equals( false ) )
                return 0;

            if( X.Bt29_0FC.Equals( true ) )
                return 1;

            return -1;
        }

        /// <summary>
        /// Prisoner list count: fewer entries come first when ascending. The text column beside it
        /// uses the same key.
        /// </summary>
        private int CmpCntHoryoList()
        {
            return X.CntHoryoList - Y.CntHoryoList;
        }
                    
        private int CmpStrHoryoList()
        {
            return X.CntHoryoList - Y.CntHoryoList;
        }
        
        private int CmpB4_02C()
        {
            return X.B4_02C - Y.B4_02C;
        }
        
        /// <summary>
        /// Each coordinate is its own column and compares by plain difference.
        /// </summary>
        private int CmpPosX()
        {
            return X.PosX - Y.PosX;
        }
        
        private int CmpPosY()
        {
            return X.PosY - Y.PosY;
        }
        
        private int CmpDirection1()
        {
            return X.Direction1 - Y.Direction1;
        }
        
        private int CmpDirection2()
        {
            return X.Direction2 - Y.Direction2;
        }
        
        private int CmpCntButaiList1()
        {
            return X.CntButaiList1 - Y.CntButaiList1;
        }
                    
        /// <summary>
        /// Sorts by the count of ButaiList1, so this column is paired with CmpCntButaiList1 by the
        /// field it reads.
        /// </summary>
        private int CmpStrKousenButaiList()
        {
            return X.CntButaiList1 - Y.CntButaiList1;
        }
        
        private int CmpCntButaiList2()
        {
            return X.CntButaiList2 - Y.CntButaiList2;
        }
                    
        /// <summary>
        /// Sorts by the count of ButaiList2, the same key as CmpCntButaiList2.
        /// </summary>
        private int CmpStrKaisenButaiList()
        {
            return X.CntButaiList2 - Y.CntButaiList2;
        }
          
        private int CmpB4_074()
        {
            return X.B4_074 - Y.B4_074;
        }
               
        /// <summary>
        /// The eight _WP comparers and CmpMokuhyouName134 repeat the empty-last rule of
        /// CmpMokuhyouName1, each on its own pointer. Any change to the rule has to be made in all
        /// of them.
        /// </summary>
        private int CmpMokuhyouName_WP1()
        {
            if( X.PtrMokuhyou_WP1 == Y.PtrMokuhyou_WP1 )
                return 0;

            if( X.PtrMokuhyou_WP1 > 0 )
            {
                if( Y.PtrMokuhyou_WP1 > 0 )
                    return X.PtrMokuhyou_WP1 - Y.PtrMokuhyou_WP1;
                
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        private int CmpMokuhyouName_WP2()
        {
            if( X.PtrMokuhyou_WP2 == Y.PtrMokuhyou_WP2 )
                return 0;

            if( X.PtrMokuhyou_WP2 > 0 )
            {
                if( Y.PtrMokuhyou_WP2 > 0 )
                    return X.PtrMokuhyou_WP2 - Y.PtrMokuhyou_WP2;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        private int CmpMokuhyouName_WP3()
        {
            if( X.PtrMokuhyou_WP3 == Y.PtrMokuhyou_WP3 )
                return 0;

            if( X.PtrMokuhyou_WP3 > 0 )
            {
                if( Y.PtrMokuhyou_WP3 > 0 )
                    return X.PtrMokuhyou_WP3 - Y.PtrMokuhyou_WP3;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        private int CmpMokuhyouName_WP4()
        {
            if( X.PtrMokuhyou_WP4 == Y.PtrMokuhyou_WP4 )
                return 0;

            if( X.PtrMokuhyou_WP4 > 0 )
            {
                if( Y.PtrMokuhyou_WP4 > 0 )
                    return X.PtrMokuhyou_WP4 - Y.PtrMokuhyou_WP4;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        private int CmpMokuhyouName_WP5()
        {
            if( X.PtrMokuhyou_WP5 == Y.PtrMokuhyou_WP5 )
                return 0;

            if( X.PtrMokuhyou_WP5 > 0 )
            {
                if( Y.PtrMokuhyou_WP5 > 0 )
                    return X.PtrMokuhyou_WP5 - Y.PtrMokuhyou_WP5;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        private int CmpMokuhyouName_WP6()
        {
            if( X.PtrMokuhyou_WP6 == Y.PtrMokuhyou_WP6 )
                return 0;

            if( X.PtrMokuhyou_WP6 > 0 )
            {
                if( Y.PtrMokuhyou_WP6 > 0 )
                    return X.PtrMokuhyou_WP6 - Y.PtrMokuhyou_WP6;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        private int CmpMokuhyouName_WP7()
        {
            if( X.PtrMokuhyou_WP7 == Y.PtrMokuhyou_WP7 )
                return 0;

            if( X.PtrMokuhyou_WP7 > 0 )
            {
                if( Y.PtrMokuhyou_WP7 > 0 )
                    return X.PtrMokuhyou_WP7 - Y.PtrMokuhyou_WP7;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        private int CmpMokuhyouName_WP8()
        {
            if( X.PtrMokuhyou_WP8 == Y.PtrMokuhyou_WP8 )
                return 0;

            if( X.PtrMokuhyou_WP8 > 0 )
            {
                if( Y.PtrMokuhyou_WP8 > 0 )
                    return X.PtrMokuhyou_WP8 - Y.PtrMokuhyou_WP8;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }

        /// <summary>
        /// Applies the same empty-last rule to PtrMokuhyou_134.
        /// </summary>
        private int CmpMokuhyouName134()
        {
            if( X.PtrMokuhyou_134 == Y.PtrMokuhyou_134 )
                return 0;

            if( X.PtrMokuhyou_134 > 0 )
            {
                if( Y.PtrMokuhyou_134 > 0 )
                    return X.PtrMokuhyou_134 - Y.PtrMokuhyou_134;
                    
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }
     
        /// <summary>
        /// Compares the record address as a number.
        /// </summary>
        private int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
