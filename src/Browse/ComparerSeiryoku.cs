/*
 * Sorts the faction rows of the grid by one chosen column. The constructor fills the inherited
 * callback table so that each entry's position is the column number. CompareByColmunID stores the
 * pair and the direction in the private properties, runs the callback for that column and negates
 * its answer for a descending sort. The callbacks take no arguments and read only X, Y and
 * Direction, so those must be set first, and an instance handles one comparison at a time. Link
 * columns decide their own answer from Direction so that empty links stay last after that
 * negation.
 */
using System;
using System.ComponentModel;

namespace N14PK.Browse
{
    public class ComparerSeiryoku : AbstractComparer
    {
        /// <summary>
        /// Holds the pair being compared and is set on every call of CompareByColmunID. A row that
        /// is not a Seiryoku leaves null here, and the callback then throws NullReferenceException.
        /// </summary>
        private Seiryoku X { get; set; }
        private Seiryoku Y { get; set; }
        /// <summary>
        /// Only the link comparers read this. They need the direction in advance to keep empty
        /// links last once the result is negated.
        /// </summary>
        private ListSortDirection Direction { get; set; }

        public ComparerSeiryoku( SortHistory sortHistory ) : base( sortHistory )
        {
            // The position in this array is the column number the grid passes in. Adding, removing
            // or reordering a column therefore means editing this list at the same place. The 44
            // entries run from index 0 for ID to index 43 for the address.
            CompareCallbackArray = new CompareCallback[44]
            {
                CmpID,
                CmpName,
                CmpYomi,
                CmpKoyuuSeisakuName,
                CmpTousyuName,
                CmpShinyouPlayer,
                CmpShinyouChoutei,
                CmpCntGundanList,
                CmpStrGundanList,
                CmpCntSeijinmaeList,
                CmpStrSeijinmaeList,
                CmpCntList_00EC,
                CmpStrList_00EC,
                CmpCntList_00F8,
                CmpStrList_00F8,
                CmpCntHimeList,
                CmpStrHimeList,
                CmpCntDoumeiList,
                CmpStrDoumeiList,
                CmpCntTeisenList,
                CmpStrTeisenList,
                CmpCntKahouList,
                CmpStrKahouList,
                CmpB4_0140,
                CmpKamonID,
                CmpHataID,
                CmpB4_014C,
                CmpKetsuzokuID,
                CmpJuuzokuSeiryokuName,
                CmpCntSeiryokuList_0520,
                CmpStrSeiryokuList_0520,
                CmpCntList_0530,
                CmpStrList_0530,
                CmpKyotenName,
                CmpBusyouName,
                CmpCntSeiryokuList_10AC,
                CmpStrSeiryokuList_10AC,
                CmpCntSeiryokuList_10BC,
                CmpStrSeiryokuList_10BC,
                CmpCntList_10CC,
                CmpStrList_10CC,
                CmpSouzousei,
                CmpTaido,
                CmpAddressHex
            };
        }

        /// <summary>
        /// Any colmunID outside 0 to 43 throws IndexOutOfRangeException at the array access. Only
        /// the sign of the result matters. With IDs 5 and 9, CmpID gives -4, so ascending puts the
        /// first row first, while descending returns 4 and puts it second.
        /// </summary>
        public override int CompareByColmunID( object x , object y , int colmunID , ListSortDirection direction )
        {
            this.X = x as Seiryoku;
            this.Y = y as Seiryoku;
            this.Direction = direction;
            // The raw answer is kept in the inherited ReturnValue before the direction is applied.
            this.ReturnValue = base.CompareCallbackArray[ colmunID ]();

            if( direction == ListSortDirection.Descending )
                return -this.ReturnValue;

            return this.ReturnValue;
        }

        private int CmpID()
        {
            return X.ID - Y.ID;
        }

        private int CmpName()
        {
            // そもそもIDはインクリメントでふられているからアドレスでいいよね
            return X.Address - Y.Address;
        }

        /// <summary>
        /// Uses the field's own CompareTo, so for strings the current culture decides the order.
        /// </summary>
        private int CmpYomi()
        {
            return X.Yomi.CompareTo( Y.Yomi );
        }

        /// <summary>
        /// Link with empty last, where a pointer that is not positive counts as empty. Equal
        /// pointers tie. When both pointers are positive, their difference decides. When only X is
        /// positive, X must lead in both directions. For example, with X = 0x500 and Y = 0,
        /// ascending gives -1 and X leads. Descending gives 1, which CompareByColmunID negates to
        /// -1, so X still leads.
        /// </summary>
        private int CmpKoyuuSeisakuName()
        {
            if( X.PtrKoyuuSeisaku == Y.PtrKoyuuSeisaku )
                return 0;

            if( X.PtrKoyuuSeisaku > 0 )
            {
                if( Y.PtrKoyuuSeisaku > 0 )
                    return X.PtrKoyuuSeisaku - Y.PtrKoyuuSeisaku;

                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            // Reached only when X's pointer is not positive. The pre-inverted value places X after
            // Y once the direction has been applied.
            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }
        
        /// <summary>
        /// Looks up each leader's reading in Reference.BusyouTbl by pointer and compares those
        /// strings, so this column sorts by the looked-up text and not by address.
        /// </summary>
        private int CmpTousyuName()
        {
            return
                Reference.BusyouTbl.GetYomiByAddress( X.PtrTousyu )
                .CompareTo( Reference.BusyouTbl.GetYomiByAddress( Y.PtrTousyu ) );
        }
        
        private int CmpShinyouPlayer()
        {
            return X.ShinyouPlayer - Y.ShinyouPlayer;
        }
        
        private int CmpShinyouChoutei()
        {
            return X.ShinyouChoutei - Y.ShinyouChoutei;
        }
        
        /// <summary>
        /// Count columns take the difference of list lengths, so fewer entries come first when
        /// ascending.
        /// </summary>
        private int CmpCntGundanList()
        {
            return X.CntGundanList - Y.CntGundanList;
        }
                
        /// <summary>
        /// The text column for the same list sorts by its count, so it orders exactly like the
        /// count column beside it. Every Str comparer below does the same.
        /// </summary>
        private int CmpStrGundanList()
        {
            return X.CntGundanList - Y.CntGundanList;
        }
              
        private int CmpCntSeijinmaeList()
        {
            return X.CntSeijinmaeList - Y.CntSeijinmaeList;
        }
                
        private int CmpStrSeijinmaeList()
        {
            return X.CntSeijinmaeList - Y.CntSeijinmaeList;
        }
                    
        private int CmpCntList_00EC()
        {
            return X.CntList_00EC - Y.CntList_00EC;
        }
                
        private int CmpStrList_00EC()
        {
            return X.CntList_00EC - Y.CntList_00EC;
        }
        
        private int CmpCntList_00F8()
        {
            return X.CntList_00F8 - Y.CntList_00F8;
        }
                
        private int CmpStrList_00F8()
        {
            return X.CntList_00F8 - Y.CntList_00F8;
        }
           
        private int CmpCntHimeList()
        {
            return X.CntHimeList - Y.CntHimeList;
        }
                
        private int CmpStrHimeList()
        {
            return X.CntHimeList - Y.CntHimeList;
        }
              
        private int CmpCntDoumeiList()
        {
            return X.CntDoumeiList - Y.CntDoumeiList;
        }
                
        private int CmpStrDoumeiList()
        {
            return X.CntDoumeiList - Y.CntDoumeiList;
        }
        
        private int CmpCntTeisenList()
        {
            return X.CntTeisenList - Y.CntTeisenList;
        }
                
        private int CmpStrTeisenList()
        {
            return X.CntTeisenList - Y.CntTeisenList;
        }
            
        private int CmpCntKahouList()
        {
            return X.CntKahouList - Y.CntKahouList;
        }
                
        private int CmpStrKahouList()
        {
            return X.CntKahouList - Y.CntKahouList;
        }

        /// <summary>
        /// From here, plain numeric fields compare by difference, and only the sign of that
        /// difference is used.
        /// </summary>
        private int CmpB4_0140()
        {
            return X.B4_0140 - Y.B4_0140;
        }
        
        private int CmpKamonID()
        {
            return X.KamonID - Y.KamonID;
        }
                    
        private int CmpHataID()
        {
            return X.HataID - Y.HataID;
        }
        
        private int CmpB4_014C()
        {
            return X.B4_014C - Y.B4_014C;
        }
            
        private int CmpKetsuzokuID()
        {
            return X.KetsuzokuID - Y.KetsuzokuID;
        }
                
        /// <summary>
        /// Applies the same empty-last rule as CmpKoyuuSeisakuName, this time to
        /// PtrJuuzokuSeiryoku.
        /// </summary>
        private int CmpJuuzokuSeiryokuName()
        {
            if( X.PtrJuuzokuSeiryoku == Y.PtrJuuzokuSeiryoku )
                return 0;

            if( X.PtrJuuzokuSeiryoku > 0 )
            {
                if( Y.PtrJuuzokuSeiryoku > 0 )
                     return X.PtrJuuzokuSeiryoku - Y.PtrJuuzokuSeiryoku; 
                
                if( Direction == ListSortDirection.Descending )
                    return 1;

                return -1;
            }

            if( Direction == ListSortDirection.Descending )
                return -1;

            return 1;
        }
        
        private int CmpCntSeiryokuList_0520()
        {
            return X.CntSeiryokuList_0520 - Y.CntSeiryokuList_0520;
        }
                
        private int CmpStrSeiryokuList_0520()
        {
            return X.CntSeiryokuList_0520 - Y.CntSeiryokuList_0520;
        }
       
        private int CmpCntList_0530()
        {
            return X.CntList_0530 - Y.CntList_0530;
        }
                
        private int CmpStrList_0530()
        {
            return X.CntList_0530 - Y.CntList_0530;
        }
        
        /// <summary>
        /// Compares the stored pointer value, so factions that share a base group together in
        /// address order. A zero pointer sorts first when ascending here, unlike in the link
        /// columns.
        /// </summary>
        private int CmpKyotenName()
        {
            return X.PtrKyoten - Y.PtrKyoten;
        }
        
        /// <summary>
        /// BusyouName is compared directly with its own CompareTo instead of through the BusyouTbl
        /// lookup that the leader column uses.
        /// </summary>
        private int CmpBusyouName()
        {
            return X.BusyouName.CompareTo( Y.BusyouName );
        }
            
        private int CmpCntSeiryokuList_10AC()
        {
            return X.CntSeiryokuList_10AC - Y.CntSeiryokuList_10AC;
        }
                
        private int CmpStrSeiryokuList_10AC()
        {
            return X.CntSeiryokuList_10AC - Y.CntSeiryokuList_10AC;
        }
          
        private int CmpCntSeiryokuList_10BC()
        {
            return X.CntSeiryokuList_10BC - Y.CntSeiryokuList_10BC;
        }
                
        private int CmpStrSeiryokuList_10BC()
        {
            return X.CntSeiryokuList_10BC - Y.CntSeiryokuList_10BC;
        }
           
        private int CmpCntList_10CC()
        {
            return X.CntList_10CC - Y.CntList_10CC;
        }
                
        private int CmpStrList_10CC()
        {
            return X.CntList_10CC - Y.CntList_10CC;
        }
                
        private int CmpSouzousei()
        {
            return X.Souzousei - Y.Souzousei;
        }

        /// <summary>
        /// Uses the field's own CompareTo instead of subtraction.
        /// </summary>
        private int CmpTaido()
        {
            return X.Taido.CompareTo( Y.Taido );
        }
        
        /// <summary>
        /// Uses the same key as CmpName, so both columns sort by record address.
        /// </summary>
        private int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
