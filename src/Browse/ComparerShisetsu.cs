/*
 * A column-indexed comparer for Shisetsu rows decides the order of a pair of rows for whichever
 * column is being sorted. The constructor fills CompareCallbackArray with one callback per column,
 * so a column ID is simply a position in that array. CompareByColmunID stores the pair and the
 * direction in private properties, runs the chosen callback, and negates its result for a
 * descending sort. The callbacks take no arguments and read only those stored properties, so the
 * properties must be set before any callback runs. The blank-aware callbacks pre-invert their
 * blank cases so that, after the negation, entries with values still precede blanks.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace N14PK.Browse
{
	/// <summary>
	/// Keeps no data between calls except the last compared pair and direction, which every
	/// CompareByColmunID call overwrites.
	/// </summary>
	public class ComparerShisetsu : AbstractComparer
	{
		/// <summary>
		/// Left row of the current comparison, set by CompareByColmunID; it is null when the
		/// argument passed in was not a Shisetsu.
		/// </summary>
		private Shisetsu X { get; set; }
		/// <summary>
		/// Right row of the current comparison; every Cmp method dereferences both X and Y, so
		/// neither may be null when a callback runs.
		/// </summary>
		private Shisetsu Y { get; set; }
		/// <summary>
		/// Direction of the current call, read only by the blank-aware callbacks so they can keep
		/// blanks last whichever way the column is sorted.
		/// </summary>
		private ListSortDirection Direction { get; set; }

		/// <summary>
		/// Passes the SortHistory straight to the base constructor; this class only adds the
		/// callback table and the comparisons.
		/// </summary>
		public ComparerShisetsu(SortHistory sortHistory) : base(sortHistory)
		{
			// The order of this array is the column numbering: entry 0 compares ID, entry 1 Name,
			// and the final entry compares Address, so adding or moving a column means placing its
			// callback at the same position.
			CompareCallbackArray = new CompareCallback[]
		{
new CompareCallback(CmpID)
,new CompareCallback(CmpName)
,new CompareCallback(CmpYomi)
,new CompareCallback(CmpHelpText1)
,new CompareCallback(CmpHelpText2)
,new CompareCallback(CmpHelpText3)
,new CompareCallback(CmpB1_0D2)
,new CompareCallback(CmpB1_0D3)
,new CompareCallback(CmpPtr_0D4)
,new CompareCallback(CmpPtr_0D8)
,new CompareCallback(CmpPtr_0DC)
,new CompareCallback(CmpB1_0E0)
,new CompareCallback(CmpB1_0E1)
,new CompareCallback(CmpB1_0E2)
,new CompareCallback(CmpB1_0E3)
,new CompareCallback(CmpB4_0E4)
,new CompareCallback(CmpB4_0E8)
,new CompareCallback(CmpB4_0EC)
,new CompareCallback(CmpB4_0F0)
,new CompareCallback(CmpB4_0F4)
,new CompareCallback(CmpB4_0F8)
,new CompareCallback(CmpZenteiShisetsuName)
,new CompareCallback(CmpTaikyuu)
,new CompareCallback(CmpHiyou)
,new CompareCallback(CmpB2_104)
,new CompareCallback(CmpB2_106)
,new CompareCallback(CmpB2_108)
,new CompareCallback(CmpHitsuyouShigenName)
,new CompareCallback(CmpB1_10B)
,new CompareCallback(CmpUpRankNougyou)
,new CompareCallback(CmpUpRankSyougyou)
,new CompareCallback(CmpUpRankHeisya)
,new CompareCallback(CmpB1_10F)
,new CompareCallback(CmpB1_110)
,new CompareCallback(CmpB1_111)
,new CompareCallback(CmpUpRankNougyouRinsetsu)
,new CompareCallback(CmpUpRankSyougyouRinsetsu)
,new CompareCallback(CmpUpRankHeisyaRinsetsu)
,new CompareCallback(CmpSouzousei)
,new CompareCallback(CmpB1_116)
,new CompareCallback(CmpB1_117)
,new CompareCallback(CmpB1_118)
,new CompareCallback(CmpShisetsuLV)
,new CompareCallback(CmpB1_11A)
,new CompareCallback(CmpB1_11B)
,new CompareCallback(CmpB1_11C)
,new CompareCallback(CmpB1_11D)
,new CompareCallback(CmpBt00_11E)
,new CompareCallback(CmpBt01_11E)
,new CompareCallback(CmpBt02_11E)
,new CompareCallback(CmpBt03_11E)
,new CompareCallback(CmpBt04_11E)
,new CompareCallback(CmpBt05_11E)
,new CompareCallback(CmpBt06_11E)
,new CompareCallback(CmpBt07_11E)
,new CompareCallback(CmpAddressHex)
		};
		}
			
		/// <summary>
		/// Callers pass the column's position in CompareCallbackArray; an ID below 0 or at or past
		/// the array length throws IndexOutOfRangeException.
		/// </summary>
		public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
		{
			// The as operator yields null for anything that is not a Shisetsu, and the callback
			// then throws NullReferenceException on its first member access.
			X = x as Shisetsu;
			Y = y as Shisetsu;
			// Stored before the Invoke because the blank-aware callbacks choose their sign from
			// it.
			Direction = direction;
			ReturnValue = CompareCallbackArray[colmunID].Invoke();
			// Negation flips every ordering; for example IDs 3 and 7 give -4 ascending and 4
			// descending, so ID 7 sorts first when descending.
			if (direction == ListSortDirection.Descending)
			{
				return (-1 * ReturnValue);
			}
			else
			{
				return ReturnValue;
			}
		}

		/// <summary>
		/// Only the sign of the difference matters to the caller; a negative result puts X first
		/// when ascending.
		/// </summary>
		private int CmpID()
		{
			return X.ID - Y.ID;
		}

		/// <summary>
		/// string.CompareTo uses the current culture's comparison rules, so names order as that
		/// culture compares them.
		/// </summary>
		private int CmpName()
		{
			return X.Name.CompareTo(Y.Name);
		}

		private int CmpYomi()
		{
			return X.Yomi.CompareTo(Y.Yomi);
		}

		/// <summary>
		/// A null and an empty string both count as blank, and two blanks tie at 0. Ascending, a
		/// filled X against a blank Y returns -1 and X stays first; descending returns 1, which
		/// CompareByColmunID negates to -1, so the filled row still comes first.
		/// </summary>
		private int CmpHelpText1()
		{
			if ((string.IsNullOrEmpty(X.HelpText1) == true) && (string.IsNullOrEmpty(Y.HelpText1) == true))
			{
				return 0;
			}
			if (string.IsNullOrEmpty(X.HelpText1) == false)
			{
				if (string.IsNullOrEmpty(Y.HelpText1) == false)
				{
					return X.HelpText1.CompareTo(Y.HelpText1);
				}
				else
				{
					if (Direction == ListSortDirection.Descending)
					{
					  return 1;
					}else{
					  return -1;
					}
				}
			}
			else
			{
				// X is blank and Y is filled here, the mirror of the branch above, so the signs
				// are swapped and the blank X ends up after Y in both directions.
				if (Direction == ListSortDirection.Descending)
				{
					return -1;
				}else{
					return 1;
				}
			}
		}

		/// <summary>
		/// Same blank-last scheme as CmpHelpText1, applied to HelpText2; two non-blank texts fall
		/// back to culture-sensitive CompareTo.
		/// </summary>
		private int CmpHelpText2()
		{
			if ((string.IsNullOrEmpty(X.HelpText2) == true) && (string.IsNullOrEmpty(Y.HelpText2) == true))
			{
				return 0;
			}
			if (string.IsNullOrEmpty(X.HelpText2) == false)
			{
				if (string.IsNullOrEmpty(Y.HelpText2) == false)
				{
					return X.HelpText2.CompareTo(Y.HelpText2);
				}
				else
				{
					if (Direction == ListSortDirection.Descending)
					{
					  return 1;
					}else{
					  return -1;
					}
				}
			}
			else
			{
				if (Direction == ListSortDirection.Descending)
				{
					return -1;
				}else{
					return 1;
				}
			}
		}

		/// <summary>
		/// Same blank-last scheme again for HelpText3; only the non-blank pair is ordered by text
		/// and moves with the direction.
		/// </summary>
		private int CmpHelpText3()
		{
			if ((string.IsNullOrEmpty(X.HelpText3) == true) && (string.IsNullOrEmpty(Y.HelpText3) == true))
			{
				return 0;
			}
			if (string.IsNullOrEmpty(X.HelpText3) == false)
			{
				if (string.IsNullOrEmpty(Y.HelpText3) == false)
				{
					return X.HelpText3.CompareTo(Y.HelpText3);
				}
				else
				{
					if (Direction == ListSortDirection.Descending)
					{
					  return 1;
					}else{
					  return -1;
					}
				}
			}
			else
			{
				if (Direction == ListSortDirection.Descending)
				{
					return -1;
				}else{
					return 1;
				}
			}
		}

		/// <summary>
		/// Numeric columns use plain subtraction and have no blank handling, so a zero is ordered
		/// as an ordinary number and moves with the sort direction.
		/// </summary>
		private int CmpB1_0D2()
		{
			return X.B1_0D2 - Y.B1_0D2;
		}

		private int CmpB1_0D3()
		{
			return X.B1_0D3 - Y.B1_0D3;
		}

		/// <summary>
		/// The Ptr columns are ordered by the stored numbers themselves, not by anything those
		/// numbers refer to.
		/// </summary>
		private int CmpPtr_0D4()
		{
			return X.Ptr_0D4 - Y.Ptr_0D4;
		}

		private int CmpPtr_0D8()
		{
			return X.Ptr_0D8 - Y.Ptr_0D8;
		}

		private int CmpPtr_0DC()
		{
			return X.Ptr_0DC - Y.Ptr_0DC;
		}

		private int CmpB1_0E0()
		{
			return X.B1_0E0 - Y.B1_0E0;
		}

		private int CmpB1_0E1()
		{
			return X.B1_0E1 - Y.B1_0E1;
		}

		private int CmpB1_0E2()
		{
			return X.B1_0E2 - Y.B1_0E2;
		}

		private int CmpB1_0E3()
		{
			return X.B1_0E3 - Y.B1_0E3;
		}

		/// <summary>
		/// The B4 columns are ordered by difference just like the one-byte B1 columns.
		/// </summary>
		private int CmpB4_0E4()
		{
			return X.B4_0E4 - Y.B4_0E4;
		}

		private int CmpB4_0E8()
		{
			return X.B4_0E8 - Y.B4_0E8;
		}

		private int CmpB4_0EC()
		{
			return X.B4_0EC - Y.B4_0EC;
		}

		private int CmpB4_0F0()
		{
			return X.B4_0F0 - Y.B4_0F0;
		}

		private int CmpB4_0F4()
		{
			return X.B4_0F4 - Y.B4_0F4;
		}

		private int CmpB4_0F8()
		{
			return X.B4_0F8 - Y.B4_0F8;
		}

		/// <summary>
		/// Orders by the PtrZenteiShisetsu number rather than by any name text, and treats 0 as
		/// blank. Equal values, including two zeros, tie; a single zero sorts last in either
		/// direction through the same pre-inversion as the help texts; two non-zero values order by
		/// their difference.
		/// </summary>
		private int CmpZenteiShisetsuName()
		{
			if (X.PtrZenteiShisetsu == Y.PtrZenteiShisetsu)
			{
				return 0;
			}
			if (X.PtrZenteiShisetsu != 0)
			{
				if (Y.PtrZenteiShisetsu != 0)
				{
					return X.PtrZenteiShisetsu - Y.PtrZenteiShisetsu;
				}
				else
				{
					if (Direction == ListSortDirection.Descending)
					{
						return 1;
					}else{
						return -1;
					}
				}
			}
			else
			{
				if (Direction == ListSortDirection.Descending)
				{
					return -1;
				}else{
					return 1;
				}
			}
		}

		private int CmpTaikyuu()
		{
			return X.Taikyuu - Y.Taikyuu;
		}

		private int CmpHiyou()
		{
			return X.Hiyou - Y.Hiyou;
		}

		private int CmpB2_104()
		{
			return X.B2_104 - Y.B2_104;
		}

		private int CmpB2_106()
		{
			return X.B2_106 - Y.B2_106;
		}

		private int CmpB2_108()
		{
			return X.B2_108 - Y.B2_108;
		}

		/// <summary>
		/// Orders by HitsuyouShigenID and treats any negative ID as blank. For IDs 2 and -1,
		/// ascending returns -1 so 2 comes first; descending returns 1, negated to -1, so 2 still
		/// comes first.
		/// </summary>
		private int CmpHitsuyouShigenName()
		{
			if (X.HitsuyouShigenID == Y.HitsuyouShigenID)
			{
				return 0;
			}
			if (X.HitsuyouShigenID >= 0)
			{
				if (Y.HitsuyouShigenID >= 0)
				{
					return X.HitsuyouShigenID - Y.HitsuyouShigenID;
				}
				else
				{
					if (Direction == ListSortDirection.Descending)
					{
						return 1;
					}else{
						return -1;
					}
				}
			}
			else
			{
				if (Direction == ListSortDirection.Descending)
				{
					return -1;
				}else{
					return 1;
				}
			}
		}

		private int CmpB1_10B()
		{
			return X.B1_10B - Y.B1_10B;
		}

		private int CmpUpRankNougyou()
		{
			return X.UpRankNougyou - Y.UpRankNougyou;
		}

		private int CmpUpRankSyougyou()
		{
			return X.UpRankSyougyou - Y.UpRankSyougyou;
		}

		private int CmpUpRankHeisya()
		{
			return X.UpRankHeisya - Y.UpRankHeisya;
		}

		private int CmpB1_10F()
		{
			return X.B1_10F - Y.B1_10F;
		}

		private int CmpB1_110()
		{
			return X.B1_110 - Y.B1_110;
		}

		private int CmpB1_111()
		{
			return X.B1_111 - Y.B1_111;
		}

		private int CmpUpRankNougyouRinsetsu()
		{
			return X.UpRankNougyouRinsetsu - Y.UpRankNougyouRinsetsu;
		}

		private int CmpUpRankSyougyouRinsetsu()
		{
			return X.UpRankSyougyouRinsetsu - Y.UpRankSyougyouRinsetsu;
		}

		private int CmpUpRankHeisyaRinsetsu()
		{
			return X.UpRankHeisyaRinsetsu - Y.UpRankHeisyaRinsetsu;
		}

		private int CmpSouzousei()
		{
			return X.Souzousei - Y.Souzousei;
		}

		private int CmpB1_116()
		{
			return X.B1_116 - Y.B1_116;
		}

		private int CmpB1_117()
		{
			return X.B1_117 - Y.B1_117;
		}

		private int CmpB1_118()
		{
			return X.B1_118 - Y.B1_118;
		}

		private int CmpShisetsuLV()
		{
			return X.ShisetsuLV - Y.ShisetsuLV;
		}

		private int CmpB1_11A()
		{
			return X.B1_11A - Y.B1_11A;
		}

		private int CmpB1_11B()
		{
			return X.B1_11B - Y.B1_11B;
		}

		private int CmpB1_11C()
		{
			return X.B1_11C - Y.B1_11C;
		}

		private int CmpB1_11D()
		{
			return X.B1_11D - Y.B1_11D;
		}

		/// <summary>
		/// Orders false before true when ascending. Unlike the blank-aware callbacks it ignores
		/// Direction, so a descending sort puts true rows first.
		/// </summary>
		private int CmpBt00_11E()
		{
			// Both true or both false tie; past these two checks exactly one flag is true, and the
			// true one sorts after the false one.
			if ((X.Bt00_11E.Equals(true) == true) && (Y.Bt00_11E.Equals(true) == true))
			{
				return 0;
			}
			if ((X.Bt00_11E.Equals(false) == true) && (Y.Bt00_11E.Equals(false) == true))
			{
				return 0;
			}
			if (X.Bt00_11E.Equals(true) == true)
			{
			  return 1;
			}else{
			  return -1;
			}
		}

		/// <summary>
		/// Same false-before-true ordering, applied to the Bt01_11E flag.
		/// </summary>
		private int CmpBt01_11E()
		{
			if ((X.Bt01_11E.Equals(true) == true) && (Y.Bt01_11E.Equals(true) == true))
			{
				return 0;
			}
			if ((X.Bt01_11E.Equals(false) == true) && (Y.Bt01_11E.Equals(false) == true))
			{
				return 0;
			}
			if (X.Bt01_11E.Equals(true) == true)
			{
			  return 1;
			}else{
			  return -1;
			}
		}

		/// <summary>
		/// Same flag ordering for Bt02_11E; the result is simply negated when descending.
		/// </summary>
		private int CmpBt02_11E()
		{
			if ((X.Bt02_11E.Equals(true) == true) && (Y.Bt02_11E.Equals(true) == true))
			{
				return 0;
			}
			if ((X.Bt02_11E.Equals(false) == true) && (Y.Bt02_11E.Equals(false) == true))
			{
				return 0;
			}
			if (X.Bt02_11E.Equals(true) == true)
			{
			  return 1;
			}else{
			  return -1;
			}
		}

		private int CmpBt03_11E()
		{
			if ((X.Bt03_11E.Equals(true) == true) && (Y.Bt03_11E.Equals(true) == true))
			{
				return 0;
			}
			if ((X.Bt03_11E.Equals(false) == true) && (Y.Bt03_11E.Equals(false) == true))
			{
				return 0;
			}
			if (X.Bt03_11E.Equals(true) == true)
			{
			  return 1;
			}else{
			  return -1;
			}
		}

		/// <summary>
		/// Same flag ordering for Bt04_11E.
		/// </summary>
		private int CmpBt04_11E()
		{
			if ((X.Bt04_11E.Equals(true) == true) && (Y.Bt04_11E.Equals(true) == true))
			{
				return 0;
			}
			if ((X.Bt04_11E.Equals(false) == true) && (Y.Bt04_11E.Equals(false) == true))
			{
				return 0;
			}
			if (X.Bt04_11E.Equals(true) == true)
			{
			  return 1;
			}else{
			  return -1;
			}
		}

		private int CmpBt05_11E()
		{
			if ((X.Bt05_11E.Equals(true) == true) && (Y.Bt05_11E.Equals(true) == true))
			{
				return 0;
			}
			if ((X.Bt05_11E.Equals(false) == true) && (Y.Bt05_11E.Equals(false) == true))
			{
				return 0;
			}
			if (X.Bt05_11E.Equals(true) == true)
			{
			  return 1;
			}else{
			  return -1;
			}
		}

		/// <summary>
		/// Same flag ordering for Bt06_11E.
		/// </summary>
		private int CmpBt06_11E()
		{
			if ((X.Bt06_11E.Equals(true) == true) && (Y.Bt06_11E.Equals(true) == true))
			{
				return 0;
			}
			if ((X.Bt06_11E.Equals(false) == true) && (Y.Bt06_11E.Equals(false) == true))
			{
				return 0;
			}
			if (X.Bt06_11E.Equals(true) == true)
			{
			  return 1;
			}else{
			  return -1;
			}
		}

		private int CmpBt07_11E()
		{
			if ((X.Bt07_11E.Equals(true) == true) && (Y.Bt07_11E.Equals(true) == true))
			{
				return 0;
			}
			if ((X.Bt07_11E.Equals(false) == true) && (Y.Bt07_11E.Equals(false) == true))
			{
				return 0;
			}
			if (X.Bt07_11E.Equals(true) == true)
			{
			  return 1;
			}else{
			  return -1;
			}
		}

		/// <summary>
		/// Orders by Address, the callback at the last position of the array and so the highest
		/// column ID.
		/// </summary>
		private int CmpAddressHex()
		{
			return X.Address - Y.Address;
		}

	}
}
