/*
 * Sorts the corps rows of the grid by one chosen column, in the same way as the other comparers.
 * The constructor fills the inherited callback table in column order. CompareByColmunID stores the
 * pair in X and Y, runs the callback for that column and negates the result for descending. Every
 * key here is a plain difference or a CompareTo call, so a row with an empty link sorts by its raw
 * pointer value instead of being kept last.
 */
using System;
using System.ComponentModel;

namespace N14PK.Browse
{
    public class ComparerGundan : AbstractComparer
    {
        /// <summary>
        /// Set on each call before the callback runs. A row that is not a Gundan leaves null here,
        /// and the callback then throws.
        /// </summary>
        private Gundan X { get; set; }
        private Gundan Y { get; set; }
        private ListSortDirection Direction { get; set; }

        public ComparerGundan( SortHistory sortHistory ) : base( sortHistory )
        {
            // The index is the column number, with 0 for ID and 20 for the address. The array
            // holds 21 entries, and any other colmunID throws IndexOutOfRangeException.
            CompareCallbackArray = new CompareCallback[21]
            {
                CmpID,
                CmpSeiryokuName,
                CmpGundanchouName,
                CmpHoushinName,
                CmpKinsen,
                CmpHyourou,
                CmpTeppou,
                CmpGunba,
                CmpB4_54,
                CmpB4_58,
                CmpHonkyoName,
                CmpSeiryokuName2,
                CmpCntKyotenList_08,
                CmpStrKyotenList_08,
                CmpCntKyotenList_14,
                CmpStrKyotenList_14,
                CmpCntKyotenList_5C,
                CmpStrKyotenList_5C,
                CmpCntBusyouList_68,
                CmpStrBusyouList_68,
                CmpAddressHex
            };
        }

        /// <summary>
        /// For example, Kinsen values of 300 and 1200 give -900, so X comes first when ascending.
        /// Descending returns 900 and puts X second.
        /// </summary>
        public override int CompareByColmunID( object x , object y , int colmunID , ListSortDirection direction )
        {
            this.X = x as Gundan;
            this.Y = y as Gundan;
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
        /// Compares the faction pointer and not the faction's name, so corps of one faction group
        /// together in address order.
        /// </summary>
        private int CmpSeiryokuName()
        {
            return X.PtrSeiryoku - Y.PtrSeiryoku;
        }
                    
        /// <summary>
        /// GundanchouName is compared with its own CompareTo, so for strings the current culture
        /// decides.
        /// </summary>
        private int CmpGundanchouName()
        {
            return X.GundanchouName.CompareTo( Y.GundanchouName );
        }
        
        /// <summary>
        /// Compares the pointer as a raw number, so equal pointers group together.
        /// </summary>
        private int CmpHoushinName()
        {
            return X.PtrHoushin - Y.PtrHoushin;
        }
            
        private int CmpKinsen()
        {
            return X.Kinsen - Y.Kinsen;
        }
                
        private int CmpHyourou()
        {
            return X.Hyourou - Y.Hyourou;
        }
        
        private int CmpTeppou()
        {
            return X.Teppou - Y.Teppou;
        }
                
        private int CmpGunba()
        {
            return X.Gunba - Y.Gunba;
        }
        
        private int CmpB4_54()
        {
            return X.B4_54 - Y.B4_54;
        }
            
        private int CmpB4_58()
        {
            return X.B4_58 - Y.B4_58;
        }
            
        private int CmpHonkyoName()
        {
            return X.PtrHonkyo - Y.PtrHonkyo;
        }
        
        /// <summary>
        /// Gives the second faction pointer the same treatment as CmpSeiryokuName.
        /// </summary>
        private int CmpSeiryokuName2()
        {
            return X.PtrSeiryoku2 - Y.PtrSeiryoku2;
        }
        
        private int CmpCntKyotenList_08()
        {
            return X.CntKyotenList_08 - Y.CntKyotenList_08;
        }

        /// <summary>
        /// The list's text column sorts by its count, which is the same key as the count column
        /// before it. The other Str comparers in this class do the same.
        /// </summary>
        private int CmpStrKyotenList_08()
        {
            return X.CntKyotenList_08 - Y.CntKyotenList_08;
        }
          
        private int CmpCntKyotenList_14()
        {
            return X.CntKyotenList_14 - Y.CntKyotenList_14;
        }

        private int CmpStrKyotenList_14()
        {
            return X.CntKyotenList_14 - Y.CntKyotenList_14;
        }
         
        private int CmpCntKyotenList_5C()
        {
            return X.CntKyotenList_5C - Y.CntKyotenList_5C;
        }

        private int CmpStrKyotenList_5C()
        {
            return X.CntKyotenList_5C - Y.CntKyotenList_5C;
        }
             
        private int CmpCntBusyouList_68()
        {
            return X.CntBusyouList_68 - Y.CntBusyouList_68;
        }

        private int CmpStrBusyouList_68()
        {
            return X.CntBusyouList_68 - Y.CntBusyouList_68;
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
