/*
 * Sorts the building rows of the grid by one chosen column. The constructor fills the inherited
 * callback table so that each position equals a column number. CompareByColmunID stores the pair,
 * runs the matching callback and negates the answer for a descending sort. Most keys are
 * differences of raw numeric fields. The corps column uses a two-level key, and the base column
 * uses a sort index from Reference.YousyoTbl.
 */
using System.ComponentModel;

namespace N14PK.Browse
{
    public class ComparerTatemono : AbstractComparer
    {
        /// <summary>
        /// Holds the current pair and is set before the callback runs. A row that is not a Tatemono
        /// leaves null here, and the callback then throws.
        /// </summary>
        private Tatemono X { get; set; }
        private Tatemono Y { get; set; }
        private ListSortDirection Direction { get; set; }

        public ComparerTatemono( SortHistory sortHistory ) : base( sortHistory )
        {
            // The 27 entries run from index 0 for ID to index 26 for the address. Their order must
            // follow the grid's columns, and any other colmunID throws IndexOutOfRangeException.
            CompareCallbackArray = new CompareCallback[27]
            {
                CmpID,
                CmpGundanName,
                CmpKuniName,
                CmpKyotenName,
                CmpShisetsuName,
                CmpTaikyuuNow,
                CmpB4_08,
                CmpB4_0C,
                CmpCapPosX,
                CmpCapPosY,
                CmpB1_14,
                CmpB1_15,
                CmpB1_16,
                CmpB1_17,
                CmpB2_1E,
                CmpB1_20,
                CmpB1_21,
                CmpB1_22,
                CmpB1_23,
                CmpB1_24,
                CmpB1_25,
                CmpB1_26,
                CmpB1_27,
                CmpB1_2C,
                CmpB1_2D,
                CmpB2_2E,
                CmpAddressHex
            };
        }

        /// <summary>
        /// For example, TaikyuuNow values of 40 and 100 give -60, so the weaker building leads when
        /// ascending. Descending returns 60.
        /// </summary>
        public override int CompareByColmunID( object x , object y , int colmunID , ListSortDirection direction )
        {
            this.X = x as Tatemono;
            this.Y = y as Tatemono;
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
        /// Groups first by the faction ID of the building's base, then by GundanID within one
        /// faction. IDs 4 and 4 with corps 7 and 2 give 5, so X follows Y. IDs 1 and 4 give -3
        /// whatever the corps are.
        /// </summary>
        private int CmpGundanName()
        {
            if( X.KyotenSeiryokuID == Y.KyotenSeiryokuID )
               return X.GundanID - Y.GundanID;

            return X.KyotenSeiryokuID - Y.KyotenSeiryokuID;
        }
        
        private int CmpKuniName()
        {
            // PtrKuni is compared as a raw number, so equal pointers group together in address
            // order.
            return X.PtrKuni - Y.PtrKuni;
        }
        
        private int CmpKyotenName()
        {
            // Reference.YousyoTbl turns both base pointers into sort indexes, and their difference
            // sets the order.
            return Reference.YousyoTbl.GetSortIndexByKyotenAddress(X.PtrKyoten) - Reference.YousyoTbl.GetSortIndexByKyotenAddress(Y.PtrKyoten);
        }
        
        private int CmpShisetsuName()
        {
            // PtrShisetsu is compared as a raw number, just like PtrKuni.
            return X.PtrShisetsu - Y.PtrShisetsu;
        }
        
        private int CmpTaikyuuNow()
        {
            return X.TaikyuuNow - Y.TaikyuuNow;
        }
        
        private int CmpB4_08()
        {
            return X.B4_08 - Y.B4_08;
        }
        
        private int CmpB4_0C()
        {
            return X.B4_0C - Y.B4_0C;
        }
        
        private int CmpCapPosX()
        {
            return X.CapPosX - Y.CapPosX;
        }
        
        private int CmpCapPosY()
        {
            return X.CapPosY - Y.CapPosY;
        }
        
        /// <summary>
        /// The remaining fields all compare by plain difference, so smaller values come first when
        /// ascending, and only the sign of the result is used.
        /// </summary>
        private int CmpB1_14()
        {
            return X.B1_14 - Y.B1_14;
        }
        
        private int CmpB1_15()
        {
            return X.B1_15 - Y.B1_15;
        }
        
        private int CmpB1_16()
        {
            return X.B1_16 - Y.B1_16;
        }
        
        private int CmpB1_17()
        {
            return X.B1_17 - Y.B1_17;
        }
        
        private int CmpB2_1E()
        {
            return X.B2_1E - Y.B2_1E;
        }

        private int CmpB1_20()
        {
            return X.B1_20 - Y.B1_20;
        }
        
        private int CmpB1_21()
        {
            return X.B1_21 - Y.B1_21;
        }
        
        private int CmpB1_22()
        {
            return X.B1_22 - Y.B1_22;
        }
        
        private int CmpB1_23()
        {
            return X.B1_23 - Y.B1_23;
        }
        
        private int CmpB1_24()
        {
            return X.B1_24 - Y.B1_24;
        }

        private int CmpB1_25()
        {
            return X.B1_25 - Y.B1_25;
        }
        
        private int CmpB1_26()
        {
            return X.B1_26 - Y.B1_26;
        }
        
        private int CmpB1_27()
        {
            return X.B1_27 - Y.B1_27;
        }
        
        private int CmpB1_2C()
        {
            return X.B1_2C - Y.B1_2C;
        }
        
        private int CmpB1_2D()
        {
            return X.B1_2D - Y.B1_2D;
        }

        private int CmpB2_2E()
        {
            return X.B2_2E - Y.B2_2E;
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
