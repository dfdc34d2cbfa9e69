/*
 * A column-indexed comparer for Seisaku rows decides the order of a pair of rows for whichever
 * column is being sorted. The constructor fills CompareCallbackArray with one callback per column,
 * so a column ID is simply a position in that array. CompareByColmunID stores the pair and the
 * direction in private properties, runs the chosen callback, and negates its result for a
 * descending sort. The callbacks take no arguments and read only those stored properties, so the
 * properties must be set before any callback runs.
 */
using System.ComponentModel;

namespace N14PK.Browse
{
	/// <summary>
	/// Compares two Seisaku rows with the same mechanism as ComparerShisetsu but with its own
	/// column list and its own stored pair.
	/// </summary>
	public class ComparerSeisaku : AbstractComparer
	{
		/// <summary>
		/// Left row of the current comparison; null when the argument passed in was not a Seisaku.
		/// </summary>
		private Seisaku X { get; set; }
		/// <summary>
		/// Right row of the current comparison; each callback reads both X and Y, so both must be
		/// non-null.
		/// </summary>
		private Seisaku Y { get; set; }
		/// <summary>
		/// Direction of the current call, consulted only by the blank-aware callbacks.
		/// </summary>
		private ListSortDirection Direction { get; set; }

		public ComparerSeisaku(SortHistory sortHistory) : base(sortHistory)
		{
			// Column numbering again equals array position; this list has its own order and
			// length, so a Shisetsu column ID means nothing here.
			CompareCallbackArray = new CompareCallback[]
		{
new CompareCallback(CmpID)
,new CompareCallback(CmpName)
,new CompareCallback(CmpYomi)
,new CompareCallback(CmpRiten1)
,new CompareCallback(CmpRiten2)
,new CompareCallback(CmpKetten1)
,new CompareCallback(CmpKetten2)
,new CompareCallback(CmpHiyou)
,new CompareCallback(CmpSouzouseilowerlimit)
,new CompareCallback(CmpSouzouseiUpperlimit)
,new CompareCallback(CmpZenteiSeisakuName)
,new CompareCallback(CmpSenyouKetsuzokuID)
,new CompareCallback(CmpSyugiName)
,new CompareCallback(CmpB1_111)
,new CompareCallback(CmpB1_112)
,new CompareCallback(CmpB1_113)
,new CompareCallback(CmpB1_114)
,new CompareCallback(CmpB1_115)
,new CompareCallback(CmpB1_116)
,new CompareCallback(CmpB1_117)
,new CompareCallback(CmpB1_118)
,new CompareCallback(CmpB1_119)
,new CompareCallback(CmpB1_11A)
,new CompareCallback(CmpB1_11B)
,new CompareCallback(CmpB1_11C)
,new CompareCallback(CmpB1_11D)
,new CompareCallback(CmpB1_11E)
,new CompareCallback(CmpB1_11F)
,new CompareCallback(CmpB1_120)
,new CompareCallback(CmpB1_121)
,new CompareCallback(CmpB1_122)
,new CompareCallback(CmpB1_123)
,new CompareCallback(CmpB1_124)
,new CompareCallback(CmpB1_125)
,new CompareCallback(CmpB1_126)
,new CompareCallback(CmpB1_127)
,new CompareCallback(CmpB1_128)
,new CompareCallback(CmpB1_129)
,new CompareCallback(CmpB1_12A)
,new CompareCallback(CmpB1_12B)
,new CompareCallback(CmpB1_12C)
,new CompareCallback(CmpB1_12D)
,new CompareCallback(CmpB1_12E)
,new CompareCallback(CmpB1_12F)
,new CompareCallback(CmpB1_130)
,new CompareCallback(CmpB1_131)
,new CompareCallback(CmpB1_132)
,new CompareCallback(CmpB1_133)
,new CompareCallback(CmpB1_134)
,new CompareCallback(CmpB1_135)
,new CompareCallback(CmpB1_136)
,new CompareCallback(CmpB1_137)
,new CompareCallback(CmpB1_138)
,new CompareCallback(CmpB1_139)
,new CompareCallback(CmpB1_13A)
,new CompareCallback(CmpB1_13B)
,new CompareCallback(CmpB1_13C)
,new CompareCallback(CmpB1_13D)
,new CompareCallback(CmpB1_13E)
,new CompareCallback(CmpB1_13F)
,new CompareCallback(CmpB1_140)
,new CompareCallback(CmpB1_141)
,new CompareCallback(CmpB1_142)
,new CompareCallback(CmpB1_143)
,new CompareCallback(CmpB1_144)
,new CompareCallback(CmpB1_145)
,new CompareCallback(CmpB1_146)
,new CompareCallback(CmpB1_147)
,new CompareCallback(CmpB1_148)
,new CompareCallback(CmpB1_149)
,new CompareCallback(CmpB1_14A)
,new CompareCallback(CmpB1_14B)
,new CompareCallback(CmpB1_14C)
,new CompareCallback(CmpB1_14D)
,new CompareCallback(CmpB1_14E)
,new CompareCallback(CmpB1_14F)
,new CompareCallback(CmpB1_150)
,new CompareCallback(CmpB1_151)
,new CompareCallback(CmpB1_152)
,new CompareCallback(CmpB1_153)
,new CompareCallback(CmpAddressHex)
		};
		}
			
		/// <summary>
		/// Same flow as the Shisetsu version: store the pair and the direction, run the callback at
		/// colmunID, then negate for descending.
		/// </summary>
		public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
		{
			// A non-Seisaku argument becomes null here and makes the callback throw on its first
			// member access.
			X = x as Seisaku;
			Y = y as Seisaku;
			// Must be set before the Invoke so that the blank-aware callbacks see this call's
			// direction and not the previous one.
			Direction = direction;
			ReturnValue = CompareCallbackArray[colmunID].Invoke();
			// For example costs 50 and 30 give 20 ascending and -20 descending, so the cost of 50
			// comes first when descending.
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
		/// The sign of the ID difference orders the rows.
		/// </summary>
		private int CmpID()
		{
			return X.ID - Y.ID;
		}

		private int CmpName()
		{
			return X.Yomi.CompareTo(Y.Yomi);
		}

		/// <summary>
		/// Orders by the Yomi text with culture-sensitive CompareTo.
		/// </summary>
		private int CmpYomi()
		{
			return X.Yomi.CompareTo(Y.Yomi);
		}

		/// <summary>
		/// Null or empty Riten1 counts as blank and two blanks tie. A filled value against a blank
		/// returns -1 ascending and 1 descending, and after the negation in CompareByColmunID the
		/// filled row comes first both ways.
		/// </summary>
		private int CmpRiten1()
		{
			if ((string.IsNullOrEmpty(X.Riten1) == true) && (string.IsNullOrEmpty(Y.Riten1) == true))
			{
				return 0;
			}
			if (string.IsNullOrEmpty(X.Riten1) == false)
			{
				if (string.IsNullOrEmpty(Y.Riten1) == false)
				{
					return X.Riten1.CompareTo(Y.Riten1);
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
				// X is the blank one here, so it must sort after Y; the signs mirror the branch
				// above.
				if (Direction == ListSortDirection.Descending)
				{
					return -1;
				}else{
					return 1;
				}
			}
		}

		/// <summary>
		/// Same blank-last scheme, applied to Riten2.
		/// </summary>
		private int CmpRiten2()
		{
			if ((string.IsNullOrEmpty(X.Riten2) == true) && (string.IsNullOrEmpty(Y.Riten2) == true))
			{
				return 0;
			}
			if (string.IsNullOrEmpty(X.Riten2) == false)
			{
				if (string.IsNullOrEmpty(Y.Riten2) == false)
				{
					return X.Riten2.CompareTo(Y.Riten2);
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
		/// Same blank-last scheme for Ketten1; two filled texts order by culture-sensitive
		/// CompareTo and follow the direction.
		/// </summary>
		private int CmpKetten1()
		{
			if ((string.IsNullOrEmpty(X.Ketten1) == true) && (string.IsNullOrEmpty(Y.Ketten1) == true))
			{
				return 0;
			}
			if (string.IsNullOrEmpty(X.Ketten1) == false)
			{
				if (string.IsNullOrEmpty(Y.Ketten1) == false)
				{
					return X.Ketten1.CompareTo(Y.Ketten1);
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
		/// Same blank-last scheme for Ketten2.
		/// </summary>
		private int CmpKetten2()
		{
			if ((string.IsNullOrEmpty(X.Ketten2) == true) && (string.IsNullOrEmpty(Y.Ketten2) == true))
			{
				return 0;
			}
			if (string.IsNullOrEmpty(X.Ketten2) == false)
			{
				if (string.IsNullOrEmpty(Y.Ketten2) == false)
				{
					return X.Ketten2.CompareTo(Y.Ketten2);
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
		/// Cost is numeric, with no blank value, so zero sorts as an ordinary number.
		/// </summary>
		private int CmpHiyou()
		{
			return X.Hiyou - Y.Hiyou;
		}

		/// <summary>
		/// The lower and upper limits are separate columns, each sorted on its own field only.
		/// </summary>
		private int CmpSouzouseilowerlimit()
		{
			return X.Souzouseilowerlimit - Y.Souzouseilowerlimit;
		}

		private int CmpSouzouseiUpperlimit()
		{
			return X.SouzouseiUpperlimit - Y.SouzouseiUpperlimit;
		}

		/// <summary>
		/// Orders by the PtrZenteiSeisaku number and treats 0 as blank; equal values tie, a single
		/// zero sorts last in either direction, and two non-zero values order by their difference.
		/// </summary>
		private int CmpZenteiSeisakuName()
		{
			if (X.PtrZenteiSeisaku == Y.PtrZenteiSeisaku)
			{
				return 0;
			}
			if (X.PtrZenteiSeisaku != 0)
			{
				if (Y.PtrZenteiSeisaku != 0)
				{
					return X.PtrZenteiSeisaku - Y.PtrZenteiSeisaku;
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
		/// Plain numeric difference, so any value here, zero included, sorts as a number and moves
		/// with the direction.
		/// </summary>
		private int CmpSenyouKetsuzokuID()
		{
			return X.SenyouKetsuzokuID - Y.SenyouKetsuzokuID;
		}

		/// <summary>
		/// Orders by the SyugiID number, not by any name text.
		/// </summary>
		private int CmpSyugiName()
		{
			return X.SyugiID - Y.SyugiID;
		}

		/// <summary>
		/// Start of the B1 callbacks that run through B1_153; each orders by the difference of the
		/// one field it names, with no blank handling.
		/// </summary>
		private int CmpB1_111()
		{
			return X.B1_111 - Y.B1_111;
		}

		private int CmpB1_112()
		{
			return X.B1_112 - Y.B1_112;
		}

		private int CmpB1_113()
		{
			return X.B1_113 - Y.B1_113;
		}

		private int CmpB1_114()
		{
			return X.B1_114 - Y.B1_114;
		}

		private int CmpB1_115()
		{
			return X.B1_115 - Y.B1_115;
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

		private int CmpB1_119()
		{
			return X.B1_119 - Y.B1_119;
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
		/// Same difference ordering for B1_11E.
		/// </summary>
		private int CmpB1_11E()
		{
			return X.B1_11E - Y.B1_11E;
		}

		private int CmpB1_11F()
		{
			return X.B1_11F - Y.B1_11F;
		}

		private int CmpB1_120()
		{
			return X.B1_120 - Y.B1_120;
		}

		private int CmpB1_121()
		{
			return X.B1_121 - Y.B1_121;
		}

		private int CmpB1_122()
		{
			return X.B1_122 - Y.B1_122;
		}

		private int CmpB1_123()
		{
			return X.B1_123 - Y.B1_123;
		}

		private int CmpB1_124()
		{
			return X.B1_124 - Y.B1_124;
		}

		private int CmpB1_125()
		{
			return X.B1_125 - Y.B1_125;
		}

		private int CmpB1_126()
		{
			return X.B1_126 - Y.B1_126;
		}

		private int CmpB1_127()
		{
			return X.B1_127 - Y.B1_127;
		}

		private int CmpB1_128()
		{
			return X.B1_128 - Y.B1_128;
		}

		private int CmpB1_129()
		{
			return X.B1_129 - Y.B1_129;
		}

		private int CmpB1_12A()
		{
			return X.B1_12A - Y.B1_12A;
		}

		private int CmpB1_12B()
		{
			return X.B1_12B - Y.B1_12B;
		}

		private int CmpB1_12C()
		{
			return X.B1_12C - Y.B1_12C;
		}

		private int CmpB1_12D()
		{
			return X.B1_12D - Y.B1_12D;
		}

		private int CmpB1_12E()
		{
			return X.B1_12E - Y.B1_12E;
		}

		private int CmpB1_12F()
		{
			return X.B1_12F - Y.B1_12F;
		}

		/// <summary>
		/// Same difference ordering for B1_130.
		/// </summary>
		private int CmpB1_130()
		{
			return X.B1_130 - Y.B1_130;
		}

		private int CmpB1_131()
		{
			return X.B1_131 - Y.B1_131;
		}

		private int CmpB1_132()
		{
			return X.B1_132 - Y.B1_132;
		}

		private int CmpB1_133()
		{
			return X.B1_133 - Y.B1_133;
		}

		private int CmpB1_134()
		{
			return X.B1_134 - Y.B1_134;
		}

		private int CmpB1_135()
		{
			return X.B1_135 - Y.B1_135;
		}

		private int CmpB1_136()
		{
			return X.B1_136 - Y.B1_136;
		}

		private int CmpB1_137()
		{
			return X.B1_137 - Y.B1_137;
		}

		private int CmpB1_138()
		{
			return X.B1_138 - Y.B1_138;
		}

		private int CmpB1_139()
		{
			return X.B1_139 - Y.B1_139;
		}

		private int CmpB1_13A()
		{
			return X.B1_13A - Y.B1_13A;
		}

		private int CmpB1_13B()
		{
			return X.B1_13B - Y.B1_13B;
		}

		private int CmpB1_13C()
		{
			return X.B1_13C - Y.B1_13C;
		}

		private int CmpB1_13D()
		{
			return X.B1_13D - Y.B1_13D;
		}

		private int CmpB1_13E()
		{
			return X.B1_13E - Y.B1_13E;
		}

		private int CmpB1_13F()
		{
			return X.B1_13F - Y.B1_13F;
		}

		/// <summary>
		/// Same difference ordering for B1_140.
		/// </summary>
		private int CmpB1_140()
		{
			return X.B1_140 - Y.B1_140;
		}

		private int CmpB1_141()
		{
			return X.B1_141 - Y.B1_141;
		}

		private int CmpB1_142()
		{
			return X.B1_142 - Y.B1_142;
		}

		private int CmpB1_143()
		{
			return X.B1_143 - Y.B1_143;
		}

		private int CmpB1_144()
		{
			return X.B1_144 - Y.B1_144;
		}

		private int CmpB1_145()
		{
			return X.B1_145 - Y.B1_145;
		}

		private int CmpB1_146()
		{
			return X.B1_146 - Y.B1_146;
		}

		private int CmpB1_147()
		{
			return X.B1_147 - Y.B1_147;
		}

		private int CmpB1_148()
		{
			return X.B1_148 - Y.B1_148;
		}

		private int CmpB1_149()
		{
			return X.B1_149 - Y.B1_149;
		}

		private int CmpB1_14A()
		{
			return X.B1_14A - Y.B1_14A;
		}

		private int CmpB1_14B()
		{
			return X.B1_14B - Y.B1_14B;
		}

		private int CmpB1_14C()
		{
			return X.B1_14C - Y.B1_14C;
		}

		private int CmpB1_14D()
		{
			return X.B1_14D - Y.B1_14D;
		}

		private int CmpB1_14E()
		{
			return X.B1_14E - Y.B1_14E;
		}

		private int CmpB1_14F()
		{
			return X.B1_14F - Y.B1_14F;
		}

		private int CmpB1_150()
		{
			return X.B1_150 - Y.B1_150;
		}

		private int CmpB1_151()
		{
			return X.B1_151 - Y.B1_151;
		}

		private int CmpB1_152()
		{
			return X.B1_152 - Y.B1_152;
		}

		/// <summary>
		/// Last of the B1 callbacks; its array position sits just before the Address column.
		/// </summary>
		private int CmpB1_153()
		{
			return X.B1_153 - Y.B1_153;
		}

		/// <summary>
		/// Orders by Address, the final entry of the Seisaku callback array.
		/// </summary>
		private int CmpAddressHex()
		{
			return X.Address - Y.Address;
		}
	}
}
