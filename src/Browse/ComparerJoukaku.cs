/*
 * Orders two Joukaku rows by one grid column so the viewer can sort its table. CompareByColmunID
 * stores the pair and the direction in the private properties. It then runs the column's callback
 * from CompareCallbackArray and negates the result for a descending sort. Numeric columns return
 * the difference of the two values. Text columns compare with string.CompareTo and pre-flip their
 * result for empty values, so that after the negation an empty value lands at the bottom in both
 * directions. The callbacks read only the stored X, Y and Direction, so they are valid only inside
 * a CompareByColmunID call.
 */
using System;

namespace N14PK.Browse
{
    /// <summary>
    /// Holds one pair of rows at a time, so an instance serves one comparison at a time; each call
    /// overwrites the previous pair.
    /// </summary>
    public class ComparerJoukaku : AbstractComparer
    {
        /// <summary>
        /// Set at the start of every CompareByColmunID call and read by every Cmp callback; the
        /// callbacks take no parameters, so these properties are their only input.
        /// </summary>
        private Joukaku X { get; set; }
        private Joukaku Y { get; set; }
        /// <summary>
        /// Kept only for the text callbacks, which need the direction to return a result that
        /// survives the final negation with empty values still last.
        /// </summary>
        private System.ComponentModel.ListSortDirection Direction { get; set; }

        public ComparerJoukaku(SortHistory sortHistory)
            : base(sortHistory)
        {
            // The position in this array is the column ID passed to CompareByColmunID, so entries
            // must stay in the same order as the grid's columns. Inserting or removing one shifts
            // every later column onto the wrong callback. Valid IDs run from 0 to 69.
            CompareCallbackArray = new CompareCallback[]
            {
                CmpID, //0
                CmpName, //1
                CmpYomi, //2
                CmpHelpText1, //3
                CmpHelpText2, //4
                CmpHelpText3, //5
                CmpHelpText4, //6
                CmpB2_0C4, //7
                CmpTaikyuu, //8
                CmpB1_0C8, //9
                CmpB1_0C9, //10
                CmpB1_0CA, //11
                CmpB1_0CB, //12
                CmpB1_0CC, //13
                CmpB1_0CD, //14
                CmpB1_0CE, //15
                CmpB1_0CF, //16
                CmpB2_0D0, //17
                CmpB2_0D2, //18
                CmpB2_0D4, //19
                CmpB2_0D6, //20
                CmpB2_0D8, //21
                CmpB2_0DA, //22
                CmpB2_0DC, //23
                CmpB2_0DE, //24
                CmpB2_0E0, //25
                CmpB2_0E2, //26
                CmpB2_0E4, //27
                CmpB2_0E6, //28
                CmpB4_0E8, //29
                CmpB4_0EC, //30
                CmpB4_0F0, //31
                CmpB4_0F4, //32
                CmpB1_0F8, //33
                CmpB1_0F9, //34
                CmpB1_0FA, //35
                CmpB1_0FB, //36
                CmpB1_0FC, //37
                CmpB1_0FD, //38
                CmpB1_0FE, //39
                CmpB1_0FF, //40
                CmpB4_100, //41
                CmpB4_104, //42
                CmpB4_108, //43
                CmpB4_10C, //44
                CmpB1_110, //45
                CmpB1_111, //46
                CmpB1_112, //47
                CmpB1_113, //48
                CmpB1_114, //49
                CmpB1_115, //50
                CmpB1_116, //51
                CmpB1_117, //52
                CmpB1_118, //53
                CmpB1_119, //54
                CmpB1_11A, //55
                CmpB1_11B, //56
                CmpB1_11C, //57
                CmpB1_11D, //58
                CmpB1_11E, //59
                CmpB1_11F, //60
                CmpB1_120, //61
                CmpB1_121, //62
                CmpB1_122, //63
                CmpB1_123, //64
                CmpB1_124, //65
                CmpB1_125, //66
                CmpB1_126, //67
                CmpB1_127, //68
                CmpAddressHex //69
            };
        }

        /// <summary>
        /// Returns a negative value when x should come first, positive when y should, and zero when
        /// they tie on this column. Only the sign is meaningful, because numeric callbacks return
        /// raw differences.
        /// </summary>
        public override int CompareByColmunID(object x, object y, int colmunID, System.ComponentModel.ListSortDirection direction)
        {
            // A row that is not a Joukaku becomes null here, and the callback then throws
            // NullReferenceException when it reads a property.
            this.X = x as Joukaku;
            this.Y = y as Joukaku;
            this.Direction = direction;
            // A colmunID outside 0 to 69 throws IndexOutOfRangeException from this array access.
            ReturnValue = CompareCallbackArray[colmunID]();
            // Descending order is made by negating the ascending result, e.g. CmpID giving -4
            // becomes 4, so y is placed first instead.
            if (direction == System.ComponentModel.ListSortDirection.Ascending)
            {
                return ReturnValue;
            }
            else
            {
                return -ReturnValue;
            }
        }
        /// <summary>
        /// The sign of the difference gives the order: ID 3 against ID 7 yields -4, so the row with
        /// ID 3 comes first when ascending.
        /// </summary>
        private int CmpID()
        {
            return X.ID - Y.ID;
        }
        /// <summary>
        /// Follows the empty-last pattern shared by all text columns: both empty ties, one empty
        /// sorts after the other, and both filled compare as strings.
        /// </summary>
        private int CmpName()
        {
            if (string.IsNullOrEmpty(X.Yomi) && string.IsNullOrEmpty(Y.Yomi))
            {
                // Two empty values tie, which leaves their relative order to the sorting routine.
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.Yomi))
            {
                if (!string.IsNullOrEmpty(Y.Yomi))
                {
                    // string.CompareTo uses the current culture's comparison rules, so the order
                    // can differ between machines with different culture settings.
                    return X.Yomi.CompareTo(Y.Yomi);
                }
                else
                {
                    // X has text and Y is empty. Ascending returns -1 and keeps X first.
                    // Descending returns 1, which CompareByColmunID negates to -1, so X still
                    // comes first and the empty row stays last.
                    if(Direction == System.ComponentModel.ListSortDirection.Ascending)
                    {
                        return -1;
                    }else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                // Mirror of the case above: X is empty, so 1 when ascending, or -1 that becomes 1
                // after negation, puts X after Y either way.
                if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Same rules as CmpName; both null and "" count as empty through string.IsNullOrEmpty.
        /// </summary>
        private int CmpYomi()
        {
            if (string.IsNullOrEmpty(X.Yomi) && string.IsNullOrEmpty(Y.Yomi))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.Yomi))
            {
                if (!string.IsNullOrEmpty(Y.Yomi))
                {
                    return X.Yomi.CompareTo(Y.Yomi);
                }
                else
                {
                    if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Help text columns 3 to 6 each repeat the empty-last pattern on their own property; a
        /// change to the rule has to be made in all four.
        /// </summary>
        private int CmpHelpText1()
        {
            if (string.IsNullOrEmpty(X.HelpText1) && string.IsNullOrEmpty(Y.HelpText1))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.HelpText1))
            {
                if (!string.IsNullOrEmpty(Y.HelpText1))
                {
                    return X.HelpText1.CompareTo(Y.HelpText1);
                }
                else
                {
                    if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        private int CmpHelpText2()
        {
            if (string.IsNullOrEmpty(X.HelpText2) && string.IsNullOrEmpty(Y.HelpText2))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.HelpText2))
            {
                if (!string.IsNullOrEmpty(Y.HelpText2))
                {
                    return X.HelpText2.CompareTo(Y.HelpText2);
                }
                else
                {
                    if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        private int CmpHelpText3()
        {
            if (string.IsNullOrEmpty(X.HelpText3) && string.IsNullOrEmpty(Y.HelpText3))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.HelpText3))
            {
                if (!string.IsNullOrEmpty(Y.HelpText3))
                {
                    return X.HelpText3.CompareTo(Y.HelpText3);
                }
                else
                {
                    if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        private int CmpHelpText4()
        {
            if (string.IsNullOrEmpty(X.HelpText4) && string.IsNullOrEmpty(Y.HelpText4))
            {
                return 0;
            }
            else if (!string.IsNullOrEmpty(X.HelpText4))
            {
                if (!string.IsNullOrEmpty(Y.HelpText4))
                {
                    return X.HelpText4.CompareTo(Y.HelpText4);
                }
                else
                {
                    if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                if (Direction == System.ComponentModel.ListSortDirection.Ascending)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Numeric columns from here on return X minus Y. Only the sign matters to the caller, so
        /// the magnitude carries no meaning.
        /// </summary>
        private int CmpB2_0C4()
        {
            return X.B2_0C4 - Y.B2_0C4;
        }
        /// <summary>
        /// Example: Taikyuu 500 against 350 gives 150, so the row with 500 sorts after the other
        /// when ascending and before it when descending.
        /// </summary>
        private int CmpTaikyuu()
        {
            return X.Taikyuu - Y.Taikyuu;
        }
        private int CmpB1_0C8()
        {
            return X.B1_0C8 - Y.B1_0C8;
        }
        private int CmpB1_0C9()
        {
            return X.B1_0C9 - Y.B1_0C9;
        }
        private int CmpB1_0CA()
        {
            return X.B1_0CA - Y.B1_0CA;
        }
        private int CmpB1_0CB()
        {
            return X.B1_0CB - Y.B1_0CB;
        }
        private int CmpB1_0CC()
        {
            return X.B1_0CC - Y.B1_0CC;
        }
        private int CmpB1_0CD()
        {
            return X.B1_0CD - Y.B1_0CD;
        }
        private int CmpB1_0CE()
        {
            return X.B1_0CE - Y.B1_0CE;
        }
        private int CmpB1_0CF()
        {
            return X.B1_0CF - Y.B1_0CF;
        }
        /// <summary>
        /// Columns 17 through 28 reach these callbacks only through their positions in
        /// CompareCallbackArray. Renaming a method is harmless, but moving one in the array is not.
        /// </summary>
        private int CmpB2_0D0()
        {
            return X.B2_0D0 - Y.B2_0D0;
        }
        private int CmpB2_0D2()
        {
            return X.B2_0D2 - Y.B2_0D2;
        }
        private int CmpB2_0D4()
        {
            return X.B2_0D4 - Y.B2_0D4;
        }
        private int CmpB2_0D6()
        {
            return X.B2_0D6 - Y.B2_0D6;
        }
        private int CmpB2_0D8()
        {
            return X.B2_0D8 - Y.B2_0D8;
        }
        private int CmpB2_0DA()
        {
            return X.B2_0DA - Y.B2_0DA;
        }
        private int CmpB2_0DC()
        {
            return X.B2_0DC - Y.B2_0DC;
        }
        private int CmpB2_0DE()
        {
            return X.B2_0DE - Y.B2_0DE;
        }
        private int CmpB2_0E0()
        {
            return X.B2_0E0 - Y.B2_0E0;
        }
        private int CmpB2_0E2()
        {
            return X.B2_0E2 - Y.B2_0E2;
        }
        private int CmpB2_0E4()
        {
            return X.B2_0E4 - Y.B2_0E4;
        }
        private int CmpB2_0E6()
        {
            return X.B2_0E6 - Y.B2_0E6;
        }
        /// <summary>
        /// Columns 29 to 32 use the same subtraction and sign rule as the columns before them.
        /// </summary>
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
        private int CmpB1_0F8()
        {
            return X.B1_0F8 - Y.B1_0F8;
        }
        private int CmpB1_0F9()
        {
            return X.B1_0F9 - Y.B1_0F9;
        }
        private int CmpB1_0FA()
        {
            return X.B1_0FA - Y.B1_0FA;
        }
        private int CmpB1_0FB()
        {
            return X.B1_0FB - Y.B1_0FB;
        }
        private int CmpB1_0FC()
        {
            return X.B1_0FC - Y.B1_0FC;
        }
        private int CmpB1_0FD()
        {
            return X.B1_0FD - Y.B1_0FD;
        }
        private int CmpB1_0FE()
        {
            return X.B1_0FE - Y.B1_0FE;
        }
        private int CmpB1_0FF()
        {
            return X.B1_0FF - Y.B1_0FF;
        }
        /// <summary>
        /// Columns 41 to 44 follow the same difference rule; equal values return 0 and keep no
        /// further tie-break.
        /// </summary>
        private int CmpB4_100()
        {
            return X.B4_100 - Y.B4_100;
        }
        private int CmpB4_104()
        {
            return X.B4_104 - Y.B4_104;
        }
        private int CmpB4_108()
        {
            return X.B4_108 - Y.B4_108;
        }
        private int CmpB4_10C()
        {
            return X.B4_10C - Y.B4_10C;
        }
        /// <summary>
        /// Columns 45 through 68 map one to one onto the callbacks from here to CmpB1_127, in the
        /// order listed in the array.
        /// </summary>
        private int CmpB1_110()
        {
            return X.B1_110 - Y.B1_110;
        }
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
        /// <summary>
        /// Last column (69). It compares the numeric Address rather than any hex text, so rows
        /// order by value however the address is formatted: 0xFF comes before 0x100, though as text
        /// "100" would come first.
        /// </summary>
        private int CmpAddressHex()
        {
            return X.Address - Y.Address;
        }
    }
}
