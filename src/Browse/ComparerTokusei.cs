/*
 * Orders Tokusei records by one table column chosen by number, ascending or descending. The
 * constructor fills CompareCallbackArray so that each column number picks one comparison method.
 * CompareByColmunID stores the two records and the direction in properties, calls the method at
 * that index, and negates its result for descending order. Most methods return the difference or
 * CompareTo result of a single field, so only the sign counts. The three linked-trait comparisons
 * flip their own answer in advance when an address is zero, so that after the final negation
 * records without a link still come last.
 */
using System;

using System.ComponentModel;

namespace N14PK.Browse
{
	public class ComparerTokusei : AbstractComparer
	{
		/// <summary>
		/// X, Y and Direction are set by CompareByColmunID before each callback and read by the Cmp
		/// methods, which take no arguments; an instance therefore carries the state of one
		/// comparison at a time.
		/// </summary>
		Tokusei X { get; set; }
		Tokusei Y { get; set; }
		/// <summary>
		/// Only the three linked-trait comparisons read Direction; every other method leaves
		/// direction to the negation in CompareByColmunID.
		/// </summary>
		ListSortDirection Direction { get; set; }

		public ComparerTokusei( SortHistory sortHistory )
			: base( sortHistory )
		{
			// The position in this array is the column ID passed to CompareByColmunID, so the
			// order must match the caller's column numbering; there are 53 entries, indices 0 to
			// 52, and any other ID throws IndexOutOfRangeException.
			this.CompareCallbackArray = new AbstractComparer.CompareCallback[]
				{
					new AbstractComparer.CompareCallback( this.CmpID ),
					new AbstractComparer.CompareCallback( this.CmpName ),
					new AbstractComparer.CompareCallback( this.CmpHelpText2 ),
					new AbstractComparer.CompareCallback( this.CmpHelpText1 ),
					new AbstractComparer.CompareCallback( this.CmpYomi ),
					new AbstractComparer.CompareCallback( this.CmpKaiTokuseiName ),
					new AbstractComparer.CompareCallback( this.CmpJouiTokuseiName ),
					new AbstractComparer.CompareCallback( this.CmpHanTokuseiName ),
					new AbstractComparer.CompareCallback( this.CmpKeitouName ),
					new AbstractComparer.CompareCallback( this.CmpKakuName ),
					new AbstractComparer.CompareCallback( this.CmpB1_AA ),
					new AbstractComparer.CompareCallback( this.CmpB1_AB ),
					new AbstractComparer.CompareCallback( this.CmpB1_AC ),
					new AbstractComparer.CompareCallback( this.CmpB1_AD ),
					new AbstractComparer.CompareCallback( this.CmpB1_AE ),
					new AbstractComparer.CompareCallback( this.CmpB1_AF ),
					new AbstractComparer.CompareCallback( this.CmpB1_B0 ),
					new AbstractComparer.CompareCallback( this.CmpB1_B1 ),
					new AbstractComparer.CompareCallback( this.CmpB1_B2 ),
					new AbstractComparer.CompareCallback( this.CmpSortID ),
					new AbstractComparer.CompareCallback( this.CmpB2_B4 ),
					new AbstractComparer.CompareCallback( this.CmpB2_B6 ),
					new AbstractComparer.CompareCallback( this.CmpB2_B8 ),
					new AbstractComparer.CompareCallback( this.CmpB2_BA ),
					new AbstractComparer.CompareCallback( this.CmpB2_BC ),
					new AbstractComparer.CompareCallback( this.CmpB2_BE ),
					new AbstractComparer.CompareCallback( this.CmpB2_C0 ),
					new AbstractComparer.CompareCallback( this.CmpB2_C2 ),
					new AbstractComparer.CompareCallback( this.CmpB2_C4 ),
					new AbstractComparer.CompareCallback( this.CmpB2_C6 ),
					new AbstractComparer.CompareCallback( this.CmpB2_C8 ),
					new AbstractComparer.CompareCallback( this.CmpB2_CA ),
					new AbstractComparer.CompareCallback( this.CmpB2_CC ),
					new AbstractComparer.CompareCallback( this.CmpB2_CE ),
					new AbstractComparer.CompareCallback( this.CmpB2_D0 ),
					new AbstractComparer.CompareCallback( this.CmpB2_D2 ),
					new AbstractComparer.CompareCallback( this.CmpB2_D4 ),
					new AbstractComparer.CompareCallback( this.CmpB2_D6 ),
					new AbstractComparer.CompareCallback( this.CmpB2_D8 ),
					new AbstractComparer.CompareCallback( this.CmpB2_DA ),
					new AbstractComparer.CompareCallback( this.CmpB2_DC ),
					new AbstractComparer.CompareCallback( this.CmpB2_DE ),
					new AbstractComparer.CompareCallback( this.CmpB2_E0 ),
					new AbstractComparer.CompareCallback( this.CmpB2_E2 ),
					new AbstractComparer.CompareCallback( this.CmpB2_E4 ),
					new AbstractComparer.CompareCallback( this.CmpB2_E6 ),
					new AbstractComparer.CompareCallback( this.CmpB2_E8 ),
					new AbstractComparer.CompareCallback( this.CmpB2_EA ),
					new AbstractComparer.CompareCallback( this.CmpB2_EC ),
					new AbstractComparer.CompareCallback( this.CmpB2_EE ),
					new AbstractComparer.CompareCallback( this.CmpB2_F0 ),
					new AbstractComparer.CompareCallback( this.CmpB2_F2 ),
					new AbstractComparer.CompareCallback( this.CmpAddressHex ),
				};
		}

		public override int CompareByColmunID( object x, object y, int colmunID, ListSortDirection direction )
		{
			// The callbacks read these three properties instead of taking parameters, so all three
			// must be assigned before the array call.
			this.X = x as Tokusei;
			this.Y = y as Tokusei;
			this.Direction = direction;
			this.ReturnValue = this.CompareCallbackArray[ colmunID ]();

			// As an example, IDs 3 and 7 give 3 - 7 = -4 in ascending order and 4 in descending
			// order, so in descending order 7 comes first.
			return ( direction == ListSortDirection.Descending ) ? -ReturnValue : ReturnValue;
		}

		int CmpID()
		{
			return X.ID - Y.ID;
		}

		/// <summary>
		/// The name column is ordered by the Yomi value, the same key CmpYomi uses.
		/// </summary>
		int CmpName()
		{
			return X.Yomi.CompareTo( Y.Yomi );
		}

		int CmpHelpText2()
		{
			return X.HelpText2.CompareTo( Y.HelpText2 );
		}

		int CmpHelpText1()
		{
			return X.HelpText1.CompareTo( Y.HelpText1 );
		}

		int CmpYomi()
		{
			return X.Yomi.CompareTo( Y.Yomi );
		}

		/// <summary>
		/// A zero address means no linked trait. In ascending order, a zero on X returns 1, so X
		/// goes after Y. In descending order it returns -1, which CompareByColmunID negates to 1,
		/// so X still goes after Y. Equal addresses, including two zeros, tie. Otherwise the order
		/// follows the stored addresses, not the linked name text.
		/// </summary>
		int CmpKaiTokuseiName()
		{
			if( X.PtrKaiTokusei == Y.PtrKaiTokusei ) return 0;
			if( 0 == X.PtrKaiTokusei ) return ( this.Direction == ListSortDirection.Descending ) ? -1 : 1;
			if( 0 == Y.PtrKaiTokusei ) return ( this.Direction == ListSortDirection.Descending ) ? 1 : -1;

			return X.PtrKaiTokusei - Y.PtrKaiTokusei;
		}

		/// <summary>
		/// Same rule as CmpKaiTokuseiName, applied to JouiTokuseiAddress, so entries with a zero
		/// address stay last in both directions.
		/// </summary>
		int CmpJouiTokuseiName()
		{
			if( X.JouiTokuseiAddress == Y.JouiTokuseiAddress ) return 0;
			if( 0 == X.JouiTokuseiAddress ) return ( this.Direction == ListSortDirection.Descending ) ? -1 : 1;
			if( 0 == Y.JouiTokuseiAddress ) return ( this.Direction == ListSortDirection.Descending ) ? 1 : -1;

			return X.JouiTokuseiAddress - Y.JouiTokuseiAddress;
		}

		/// <summary>
		/// Same rule again for PtrHanTokusei.
		/// </summary>
		int CmpHanTokuseiName()
		{
			if( X.PtrHanTokusei == Y.PtrHanTokusei ) return 0;
			if( 0 == X.PtrHanTokusei ) return ( this.Direction == ListSortDirection.Descending ) ? -1 : 1;
			if( 0 == Y.PtrHanTokusei ) return ( this.Direction == ListSortDirection.Descending ) ? 1 : -1;

			return X.PtrHanTokusei - Y.PtrHanTokusei;
		}

		/// <summary>
		/// Orders by the KeitouID number, not by a name string.
		/// </summary>
		int CmpKeitouName()
		{
			return X.KeitouID - Y.KeitouID;
		}

		/// <summary>
		/// Likewise orders by the KakuID number.
		/// </summary>
		int CmpKakuName()
		{
			return X.KakuID - Y.KakuID;
		}

		/// <summary>
		/// The B1 and B2 methods each return the plain difference of one field; for example, 5 and
		/// 2 give 3, so X sorts after Y in ascending order.
		/// </summary>
		int CmpB1_AA()
		{
			return X.B1_AA - Y.B1_AA;
		}

		int CmpB1_AB()
		{
			return X.B1_AB - Y.B1_AB;
		}

		int CmpB1_AC()
		{
			return X.B1_AC - Y.B1_AC;
		}

		int CmpB1_AD()
		{
			return X.B1_AD - Y.B1_AD;
		}

		int CmpB1_AE()
		{
			return X.B1_AE - Y.B1_AE;
		}

		int CmpB1_AF()
		{
			return X.B1_AF - Y.B1_AF;
		}

		int CmpB1_B0()
		{
			return X.B1_B0 - Y.B1_B0;
		}

		int CmpB1_B1()
		{
			return X.B1_B1 - Y.B1_B1;
		}

		int CmpB1_B2()
		{
			return X.B1_B2 - Y.B1_B2;
		}

		/// <summary>
		/// SortID sits between the B1 and B2 groups in the array, at index 19.
		/// </summary>
		int CmpSortID()
		{
			return X.SortID - Y.SortID;
		}

		int CmpB2_B4()
		{
			return X.B2_B4 - Y.B2_B4;
		}

		int CmpB2_B6()
		{
			return X.B2_B6 - Y.B2_B6;
		}

		int CmpB2_B8()
		{
			return X.B2_B8 - Y.B2_B8;
		}

		int CmpB2_BA()
		{
			return X.B2_BA - Y.B2_BA;
		}

		int CmpB2_BC()
		{
			return X.B2_BC - Y.B2_BC;
		}

		int CmpB2_BE()
		{
			return X.B2_BE - Y.B2_BE;
		}

		int CmpB2_C0()
		{
			return X.B2_C0 - Y.B2_C0;
		}

		int CmpB2_C2()
		{
			return X.B2_C2 - Y.B2_C2;
		}

		int CmpB2_C4()
		{
			return X.B2_C4 - Y.B2_C4;
		}

		int CmpB2_C6()
		{
			return X.B2_C6 - Y.B2_C6;
		}

		int CmpB2_C8()
		{
			return X.B2_C8 - Y.B2_C8;
		}

		int CmpB2_CA()
		{
			return X.B2_CA - Y.B2_CA;
		}

		int CmpB2_CC()
		{
			return X.B2_CC - Y.B2_CC;
		}

		int CmpB2_CE()
		{
			return X.B2_CE - Y.B2_CE;
		}

		int CmpB2_D0()
		{
			return X.B2_D0 - Y.B2_D0;
		}

		int CmpB2_D2()
		{
			return X.B2_D2 - Y.B2_D2;
		}

		int CmpB2_D4()
		{
			return X.B2_D4 - Y.B2_D4;
		}

		int CmpB2_D6()
		{
			return X.B2_D6 - Y.B2_D6;
		}

		int CmpB2_D8()
		{
			return X.B2_D8 - Y.B2_D8;
		}

		int CmpB2_DA()
		{
			return X.B2_DA - Y.B2_DA;
		}

		int CmpB2_DC()
		{
			return X.B2_DC - Y.B2_DC;
		}

		int CmpB2_DE()
		{
			return X.B2_DE - Y.B2_DE;
		}

		int CmpB2_E0()
		{
			return X.B2_E0 - Y.B2_E0;
		}

		int CmpB2_E2()
		{
			return X.B2_E2 - Y.B2_E2;
		}

		int CmpB2_E4()
		{
			return X.B2_E4 - Y.B2_E4;
		}

		int CmpB2_E6()
		{
			return X.B2_E6 - Y.B2_E6;
		}

		int CmpB2_E8()
		{
			return X.B2_E8 - Y.B2_E8;
		}

		int CmpB2_EA()
		{
			return X.B2_EA - Y.B2_EA;
		}

		int CmpB2_EC()
		{
			return X.B2_EC - Y.B2_EC;
		}

		int CmpB2_EE()
		{
			return X.B2_EE - Y.B2_EE;
		}

		int CmpB2_F0()
		{
			return X.B2_F0 - Y.B2_F0;
		}

		int CmpB2_F2()
		{
			return X.B2_F2 - Y.B2_F2;
		}

		/// <summary>
		/// Compares the Address values as numbers, so the order is numeric whatever text form the
		/// column shows.
		/// </summary>
		int CmpAddressHex()
		{
			return X.Address - Y.Address;
		}

	}
}
