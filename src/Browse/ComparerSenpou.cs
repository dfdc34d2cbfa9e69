/*
 * Orders two special-skill records by one grid column so the viewer can sort its rows. The
 * constructor builds a table of comparison callbacks in column order. CompareByColmunID stores the
 * two records and the sort direction in private properties, calls the callback for the requested
 * column, and negates its result for a descending sort. Numeric columns are compared by
 * subtraction, text columns with string comparison, and effect flags with false ranked below true.
 * Each effect-slot ID comparison reads the stored direction so that an empty slot, held as a
 * negative ID, ends up after filled slots in both directions.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace N14PK.Browse
{
    /// <summary>
    /// 専スキル比較クラスです。
    /// </summary>
    public class ComparerSenpou : AbstractComparer
    {
        //===============================================================================================================
        // プライベートプロパティ
        //===============================================================================================================
        private Senpou X { get; set; }
        /// <summary>
        /// X and Y hold the pair currently being compared; the callbacks take no arguments and read
        /// these, so they are meaningful only during a CompareByColmunID call.
        /// </summary>
        private Senpou Y { get; set; }
        /// <summary>
        /// Kept for the effect-slot ID callbacks, which must know the direction before
        /// CompareByColmunID applies its own negation.
        /// </summary>
        private ListSortDirection Direction { get; set; }

        //===============================================================================================================
        // コンストラクタ
        //===============================================================================================================
        /// <summary>
        /// 専スキル比較クラスコンストラクタです。
        /// </summary>
        public ComparerSenpou(SortHistory sortHistory)
            : base(sortHistory)
        {
            // The position in this array is the grid column number passed as colmunID, so entries
            // must stay in the same order as the grid's columns: 0 is ID, 11 to 14 are slot 1's ID
            // and three values, each later slot adds 4, the 32 flags fill 43 to 74, and 75 is the
            // address. Adding a column means inserting its callback at the matching index, or
            // every later column sorts by the wrong field.
            this.CompareCallbackArray = new CompareCallback[]
            {
                this.CmpID,
                this.CmpName,
                this.CmpHelpText,
                this.CmpYomi,
                this.CmpB1_47,
                this.CmpKeitouName,
                this.CmpB1_49,
                this.CmpB1_4A,
                this.CmpB1_4B,
                this.CmpB2_4C,
                this.CmpB2_4E,
                this.CmpKouka1Name,
                this.CmpKouka1Value1,
                this.CmpKouka1Value2,
                this.CmpKouka1Value3,
                this.CmpKouka2Name,
                this.CmpKouka2Value1,
                this.CmpKouka2Value2,
                this.CmpKouka2Value3,
                this.CmpKouka3Name,
                this.CmpKouka3Value1,
                this.CmpKouka3Value2,
                this.CmpKouka3Value3,
                this.CmpKouka4Name,
                this.CmpKouka4Value1,
                this.CmpKouka4Value2,
                this.CmpKouka4Value3,
                this.CmpKouka5Name,
                this.CmpKouka5Value1,
                this.CmpKouka5Value2,
                this.CmpKouka5Value3,
                this.CmpKouka6Name,
                this.CmpKouka6Value1,
                this.CmpKouka6Value2,
                this.CmpKouka6Value3,
                this.CmpKouka7Name,
                this.CmpKouka7Value1,
                this.CmpKouka7Value2,
                this.CmpKouka7Value3,
                this.CmpKouka8Name,
                this.CmpKouka8Value1,
                this.CmpKouka8Value2,
                this.CmpKouka8Value3,
                this.CmpKouka01,
                this.CmpKouka02,
                this.CmpKouka03,
                this.CmpKouka04,
                this.CmpKouka05,
                this.CmpKouka06,
                this.CmpKouka07,
                this.CmpKouka08,
                this.CmpKouka09,
                this.CmpKouka10,
                this.CmpKouka11,
                this.CmpKouka12,
                this.CmpKouka13,
                this.CmpKouka14,
                this.CmpKouka15,
                this.CmpKouka16,
                this.CmpKouka17,
                this.CmpKouka18,
                this.CmpKouka19,
                this.CmpKouka20,
                this.CmpKouka21,
                this.CmpKouka22,
                this.CmpKouka23,
                this.CmpKouka24,
                this.CmpKouka25,
                this.CmpKouka26,
                this.CmpKouka27,
                this.CmpKouka28,
                this.CmpKouka29,
                this.CmpKouka30,
                this.CmpKouka31,
                this.CmpKouka32,
                this.CmpAddressHex,
            };
        }

        //===============================================================================================================
        // パブリックメソッド
        //===============================================================================================================
        #region AbstractComparer メンバ
        /// <summary>
        /// 指定したオブジェクトを比較し、並べ替えにおける大小関係を示す値を返します。
        /// </summary>
        /// <param name="x">比較する最初のオブジェクト。</param>
        /// <param name="y">比較する 2 番目のオブジェクト。</param>
        /// <param name="colmunID">グリッドの列番号。</param>
        /// <param name="direction">ソート順です。</param>
        /// <returns>x が y より小さい場合は、負の整数。x と y が等しい場合は、0。x が y より大きい場合は、正の整数。</returns>
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            // The as cast yields null for anything that is not a Senpou, so both arguments must be
            // Senpou records before a callback reads their fields.
            this.X = x as Senpou;
            this.Y = y as Senpou;
            // Must be set before the callback runs, because the slot ID comparisons read it to
            // keep empty slots last.
            this.Direction = direction;

            // colmunID indexes the array directly; a value outside 0 to 75 throws
            // IndexOutOfRangeException rather than falling back to a default order.
            this.ReturnValue = this.CompareCallbackArray[colmunID]();
            // Descending order is produced by flipping the sign of the ascending result, so the
            // callbacks need no direction logic apart from the empty-slot rule.
            if (direction == ListSortDirection.Descending)
            {
                // For example, in a descending sort with x's slot empty (-1) and y's filled (5),
                // the slot callback returns -1 and this negation makes it 1, so x still sorts
                // after y.
                return (-this.ReturnValue);
            }
            else
            {
                // Ascending results pass through unchanged; only the sign matters to the caller,
                // not the size.
                return (this.ReturnValue);
            }
        }
        #endregion

        //===============================================================================================================
        // プライベートメソッド
        //===============================================================================================================
        #region コンペア専スキルメソッド
        private int CmpID()
        {
            // A negative difference places x first; for example, IDs 3 and 7 give -4, so x sorts
            // before y.
            return (this.X.ID - this.Y.ID);
        }

        private int CmpName()
        {
            return (this.X.Yomi.CompareTo(this.Y.Yomi));
        }

        private int CmpHelpText()
        {
            // String.CompareTo uses the current culture's rules, so the order of help texts
            // follows the user's locale rather than raw character codes.
            return (this.X.HelpText.CompareTo(this.Y.HelpText));
        }

        private int CmpYomi()
        {
            // The reading text is compared with the same culture-sensitive string rules as the
            // help text.
            return (this.X.Yomi.CompareTo(this.Y.Yomi));
        }

        private int CmpB1_47()
        {
            // Only the sign of the difference is used, so 10 minus 4 gives 6 and simply places x
            // after y.
            return (this.X.B1_47 - this.Y.B1_47);
        }

        private int CmpKeitouName()
        {
            // The lineage column is sorted by KeitouID, so rows group in ID order rather than in
            // the alphabetical order of the displayed name.
            return (this.X.KeitouID - this.Y.KeitouID);
        }

        private int CmpB1_49()
        {
            // Plain numeric difference; equal values give 0 and leave the relative order to the
            // sorting routine.
            return (this.X.B1_49 - this.Y.B1_49);
        }

        private int CmpB1_4A()
        {
            // Same numeric difference as the neighbouring byte columns.
            return (this.X.B1_4A - this.Y.B1_4A);
        }

        private int CmpB1_4B()
        {
            // Same numeric difference as the neighbouring byte columns.
            return (this.X.B1_4B - this.Y.B1_4B);
        }

        private int CmpB2_4C()
        {
            // Numeric difference of the two-byte field, with the same sign rule as the single-byte
            // columns.
            return (this.X.B2_4C - this.Y.B2_4C);
        }

        private int CmpB2_4E()
        {
            // Numeric difference of the two-byte field, with the same sign rule as the single-byte
            // columns.
            return (this.X.B2_4E - this.Y.B2_4E);
        }

        private int CmpKouka1Name()
        {
            // Equal IDs, including two empty slots with the same value, fall through to 0 without
            // checking for emptiness.
            if (this.X.Kouka1ID != this.Y.Kouka1ID)
            {
                // A negative ID marks an empty slot. In ascending order it returns 1 so x goes
                // after y; in descending order it returns -1, which CompareByColmunID negates to
                // 1, so empty slots land at the end either way.
                if (this.X.Kouka1ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (1);
                    }
                    else
                    {
                        return (-1);
                    }
                }
                // Mirror of the check above for an empty slot in y: y must go after x, so the
                // result is chosen as -1 before the final sign flip for a descending sort.
                if (this.Y.Kouka1ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (-1);
                    }
                    else
                    {
                        return (1);
                    }
                }
                // Both slots are filled here, so ordinary ID order applies and is reversed
                // normally for a descending sort; for example, IDs 2 and 9 give -7.
                return (this.X.Kouka1ID - this.Y.Kouka1ID);
            }
            // Reached only when both IDs are equal.
            return (0);
        }

        private int CmpKouka1Value1()
        {
            // The slot values are compared as plain numbers; unlike the slot ID, an empty slot
            // gets no special placement here.
            return (this.X.Kouka1Value1 - this.Y.Kouka1Value1);
        }

        private int CmpKouka1Value2()
        {
            // Same plain numeric difference as the first value of this slot.
            return (this.X.Kouka1Value2 - this.Y.Kouka1Value2);
        }

        private int CmpKouka1Value3()
        {
            // Same plain numeric difference as the first value of this slot.
            return (this.X.Kouka1Value3 - this.Y.Kouka1Value3);
        }

        private int CmpKouka2Name()
        {
            // Same empty-slot rule as slot 1: a negative ID goes last in both directions, and
            // filled slots compare by ID.
            if (this.X.Kouka2ID != this.Y.Kouka2ID)
            {
                // For example, ascending with x = -1 and y = 4 returns 1, so x is placed after y.
                if (this.X.Kouka2ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (1);
                    }
                    else
                    {
                        return (-1);
                    }
                }
                // Empty y in a descending sort returns 1, negated later to -1, so x still sorts
                // first.
                if (this.Y.Kouka2ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (-1);
                    }
                    else
                    {
                        return (1);
                    }
                }
                return (this.X.Kouka2ID - this.Y.Kouka2ID);
            }
            return (0);
        }

        private int CmpKouka2Value1()
        {
            // Slot 2's values use plain subtraction, so their order reverses fully in a descending
            // sort.
            return (this.X.Kouka2Value1 - this.Y.Kouka2Value1);
        }

        private int CmpKouka2Value2()
        {
            return (this.X.Kouka2Value2 - this.Y.Kouka2Value2);
        }

        private int CmpKouka2Value3()
        {
            return (this.X.Kouka2Value3 - this.Y.Kouka2Value3);
        }

        private int CmpKouka3Name()
        {
            // Slot 3 keeps empty slots last by the same direction-aware check as the other slot ID
            // columns.
            if (this.X.Kouka3ID != this.Y.Kouka3ID)
            {
                if (this.X.Kouka3ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (1);
                    }
                    else
                    {
                        return (-1);
                    }
                }
                if (this.Y.Kouka3ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (-1);
                    }
                    else
                    {
                        return (1);
                    }
                }
                return (this.X.Kouka3ID - this.Y.Kouka3ID);
            }
            return (0);
        }

        private int CmpKouka3Value1()
        {
            // Plain numeric difference for slot 3's values.
            return (this.X.Kouka3Value1 - this.Y.Kouka3Value1);
        }

        private int CmpKouka3Value2()
        {
            return (this.X.Kouka3Value2 - this.Y.Kouka3Value2);
        }

        private int CmpKouka3Value3()
        {
            return (this.X.Kouka3Value3 - this.Y.Kouka3Value3);
        }

        private int CmpKouka4Name()
        {
            // Slot 4 applies the same rule: a negative ID is answered before any numeric
            // comparison.
            if (this.X.Kouka4ID != this.Y.Kouka4ID)
            {
                if (this.X.Kouka4ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (1);
                    }
                    else
                    {
                        return (-1);
                    }
                }
                if (this.Y.Kouka4ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (-1);
                    }
                    else
                    {
                        return (1);
                    }
                }
                return (this.X.Kouka4ID - this.Y.Kouka4ID);
            }
            return (0);
        }

        private int CmpKouka4Value1()
        {
            // Plain numeric difference for slot 4's values.
            return (this.X.Kouka4Value1 - this.Y.Kouka4Value1);
        }

        private int CmpKouka4Value2()
        {
            return (this.X.Kouka4Value2 - this.Y.Kouka4Value2);
        }

        private int CmpKouka4Value3()
        {
            return (this.X.Kouka4Value3 - this.Y.Kouka4Value3);
        }

        private int CmpKouka5Name()
        {
            // Slot 5 follows the same empty-slot-last rule.
            if (this.X.Kouka5ID != this.Y.Kouka5ID)
            {
                if (this.X.Kouka5ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (1);
                    }
                    else
                    {
                        return (-1);
                    }
                }
                if (this.Y.Kouka5ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (-1);
                    }
                    else
                    {
                        return (1);
                    }
                }
                return (this.X.Kouka5ID - this.Y.Kouka5ID);
            }
            return (0);
        }

        private int CmpKouka5Value1()
        {
            // Plain numeric difference for slot 5's values.
            return (this.X.Kouka5Value1 - this.Y.Kouka5Value1);
        }

        private int CmpKouka5Value2()
        {
            return (this.X.Kouka5Value2 - this.Y.Kouka5Value2);
        }

        private int CmpKouka5Value3()
        {
            return (this.X.Kouka5Value3 - this.Y.Kouka5Value3);
        }

        private int CmpKouka6Name()
        {
            // Slot 6 follows the same empty-slot-last rule.
            if (this.X.Kouka6ID != this.Y.Kouka6ID)
            {
                if (this.X.Kouka6ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (1);
                    }
                    else
                    {
                        return (-1);
                    }
                }
                if (this.Y.Kouka6ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (-1);
                    }
                    else
                    {
                        return (1);
                    }
                }
                return (this.X.Kouka6ID - this.Y.Kouka6ID);
            }
            return (0);
        }

        private int CmpKouka6Value1()
        {
            // Plain numeric difference for slot 6's values.
            return (this.X.Kouka6Value1 - this.Y.Kouka6Value1);
        }

        private int CmpKouka6Value2()
        {
            return (this.X.Kouka6Value2 - this.Y.Kouka6Value2);
        }

        private int CmpKouka6Value3()
        {
            return (this.X.Kouka6Value3 - this.Y.Kouka6Value3);
        }

        private int CmpKouka7Name()
        {
            // Slot 7 follows the same empty-slot-last rule.
            if (this.X.Kouka7ID != this.Y.Kouka7ID)
            {
                if (this.X.Kouka7ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (1);
                    }
                    else
                    {
                        return (-1);
                    }
                }
                if (this.Y.Kouka7ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (-1);
                    }
                    else
                    {
                        return (1);
                    }
                }
                return (this.X.Kouka7ID - this.Y.Kouka7ID);
            }
            return (0);
        }

        private int CmpKouka7Value1()
        {
            // Plain numeric difference for slot 7's values.
            return (this.X.Kouka7Value1 - this.Y.Kouka7Value1);
        }

        private int CmpKouka7Value2()
        {
            return (this.X.Kouka7Value2 - this.Y.Kouka7Value2);
        }

        private int CmpKouka7Value3()
        {
            return (this.X.Kouka7Value3 - this.Y.Kouka7Value3);
        }

        private int CmpKouka8Name()
        {
            // Slot 8, the last slot, follows the same empty-slot-last rule.
            if (this.X.Kouka8ID != this.Y.Kouka8ID)
            {
                if (this.X.Kouka8ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (1);
                    }
                    else
                    {
                        return (-1);
                    }
                }
                if (this.Y.Kouka8ID < 0)
                {
                    if (this.Direction == ListSortDirection.Ascending)
                    {
                        return (-1);
                    }
                    else
                    {
                        return (1);
                    }
                }
                // Both filled: ordinary ID difference, reversed by the caller for a descending
                // sort.
                return (this.X.Kouka8ID - this.Y.Kouka8ID);
            }
            return (0);
        }

        private int CmpKouka8Value1()
        {
            // Plain numeric difference for slot 8's values.
            return (this.X.Kouka8Value1 - this.Y.Kouka8Value1);
        }

        private int CmpKouka8Value2()
        {
            return (this.X.Kouka8Value2 - this.Y.Kouka8Value2);
        }

        private int CmpKouka8Value3()
        {
            return (this.X.Kouka8Value3 - this.Y.Kouka8Value3);
        }

        private int CmpKouka01()
        {
            // Flags rank false below true. Ascending puts records without the flag first;
            // descending negates the result and puts flagged records first. Matching flags give 0.
            if (this.X.Kouka01 == true && this.Y.Kouka01 == true)
            {
                return (0);
            }
            else if (this.X.Kouka01 == false && this.Y.Kouka01 == false)
            {
                // Both unset is also a tie, so this column only splits rows into two groups.
                return (0);
            }
            else if (this.X.Kouka01 == true)
            {
                // Here only x has the flag, so x is ranked higher.
                return (1);
            }
            // Only y has the flag, so x is ranked lower.
            return (-1);
        }

        private int CmpKouka02()
        {
            // Same false-before-true ranking as the first flag.
            if (this.X.Kouka02 == true && this.Y.Kouka02 == true)
            {
                return (0);
            }
            else if (this.X.Kouka02 == false && this.Y.Kouka02 == false)
            {
                return (0);
            }
            else if (this.X.Kouka02 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka03()
        {
            // Same false-before-true ranking as the first flag.
            if (this.X.Kouka03 == true && this.Y.Kouka03 == true)
            {
                return (0);
            }
            else if (this.X.Kouka03 == false && this.Y.Kouka03 == false)
            {
                return (0);
            }
            else if (this.X.Kouka03 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka04()
        {
            if (this.X.Kouka04 == true && this.Y.Kouka04 == true)
            {
                return (0);
            }
            else if (this.X.Kouka04 == false && this.Y.Kouka04 == false)
            {
                return (0);
            }
            else if (this.X.Kouka04 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka05()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka05 == true && this.Y.Kouka05 == true)
            {
                return (0);
            }
            else if (this.X.Kouka05 == false && this.Y.Kouka05 == false)
            {
                return (0);
            }
            else if (this.X.Kouka05 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka06()
        {
            if (this.X.Kouka06 == true && this.Y.Kouka06 == true)
            {
                return (0);
            }
            else if (this.X.Kouka06 == false && this.Y.Kouka06 == false)
            {
                return (0);
            }
            else if (this.X.Kouka06 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka07()
        {
            if (this.X.Kouka07 == true && this.Y.Kouka07 == true)
            {
                return (0);
            }
            else if (this.X.Kouka07 == false && this.Y.Kouka07 == false)
            {
                return (0);
            }
            else if (this.X.Kouka07 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka08()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka08 == true && this.Y.Kouka08 == true)
            {
                return (0);
            }
            else if (this.X.Kouka08 == false && this.Y.Kouka08 == false)
            {
                return (0);
            }
            else if (this.X.Kouka08 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka09()
        {
            if (this.X.Kouka09 == true && this.Y.Kouka09 == true)
            {
                return (0);
            }
            else if (this.X.Kouka09 == false && this.Y.Kouka09 == false)
            {
                return (0);
            }
            else if (this.X.Kouka09 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka10()
        {
            if (this.X.Kouka10 == true && this.Y.Kouka10 == true)
            {
                return (0);
            }
            else if (this.X.Kouka10 == false && this.Y.Kouka10 == false)
            {
                return (0);
            }
            else if (this.X.Kouka10 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka11()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka11 == true && this.Y.Kouka11 == true)
            {
                return (0);
            }
            else if (this.X.Kouka11 == false && this.Y.Kouka11 == false)
            {
                return (0);
            }
            else if (this.X.Kouka11 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka12()
        {
            if (this.X.Kouka12 == true && this.Y.Kouka12 == true)
            {
                return (0);
            }
            else if (this.X.Kouka12 == false && this.Y.Kouka12 == false)
            {
                return (0);
            }
            else if (this.X.Kouka12 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka13()
        {
            if (this.X.Kouka13 == true && this.Y.Kouka13 == true)
            {
                return (0);
            }
            else if (this.X.Kouka13 == false && this.Y.Kouka13 == false)
            {
                return (0);
            }
            else if (this.X.Kouka13 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka14()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka14 == true && this.Y.Kouka14 == true)
            {
                return (0);
            }
            else if (this.X.Kouka14 == false && this.Y.Kouka14 == false)
            {
                return (0);
            }
            else if (this.X.Kouka14 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka15()
        {
            if (this.X.Kouka15 == true && this.Y.Kouka15 == true)
            {
                return (0);
            }
            else if (this.X.Kouka15 == false && this.Y.Kouka15 == false)
            {
                return (0);
            }
            else if (this.X.Kouka15 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka16()
        {
            if (this.X.Kouka16 == true && this.Y.Kouka16 == true)
            {
                return (0);
            }
            else if (this.X.Kouka16 == false && this.Y.Kouka16 == false)
            {
                return (0);
            }
            else if (this.X.Kouka16 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka17()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka17 == true && this.Y.Kouka17 == true)
            {
                return (0);
            }
            else if (this.X.Kouka17 == false && this.Y.Kouka17 == false)
            {
                return (0);
            }
            else if (this.X.Kouka17 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka18()
        {
            if (this.X.Kouka18 == true && this.Y.Kouka18 == true)
            {
                return (0);
            }
            else if (this.X.Kouka18 == false && this.Y.Kouka18 == false)
            {
                return (0);
            }
            else if (this.X.Kouka18 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka19()
        {
            if (this.X.Kouka19 == true && this.Y.Kouka19 == true)
            {
                return (0);
            }
            else if (this.X.Kouka19 == false && this.Y.Kouka19 == false)
            {
                return (0);
            }
            else if (this.X.Kouka19 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka20()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka20 == true && this.Y.Kouka20 == true)
            {
                return (0);
            }
            else if (this.X.Kouka20 == false && this.Y.Kouka20 == false)
            {
                return (0);
            }
            else if (this.X.Kouka20 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka21()
        {
            if (this.X.Kouka21 == true && this.Y.Kouka21 == true)
            {
                return (0);
            }
            else if (this.X.Kouka21 == false && this.Y.Kouka21 == false)
            {
                return (0);
            }
            else if (this.X.Kouka21 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka22()
        {
            if (this.X.Kouka22 == true && this.Y.Kouka22 == true)
            {
                return (0);
            }
            else if (this.X.Kouka22 == false && this.Y.Kouka22 == false)
            {
                return (0);
            }
            else if (this.X.Kouka22 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka23()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka23 == true && this.Y.Kouka23 == true)
            {
                return (0);
            }
            else if (this.X.Kouka23 == false && this.Y.Kouka23 == false)
            {
                return (0);
            }
            else if (this.X.Kouka23 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka24()
        {
            if (this.X.Kouka24 == true && this.Y.Kouka24 == true)
            {
                return (0);
            }
            else if (this.X.Kouka24 == false && this.Y.Kouka24 == false)
            {
                return (0);
            }
            else if (this.X.Kouka24 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka25()
        {
            if (this.X.Kouka25 == true && this.Y.Kouka25 == true)
            {
                return (0);
            }
            else if (this.X.Kouka25 == false && this.Y.Kouka25 == false)
            {
                return (0);
            }
            else if (this.X.Kouka25 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka26()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka26 == true && this.Y.Kouka26 == true)
            {
                return (0);
            }
            else if (this.X.Kouka26 == false && this.Y.Kouka26 == false)
            {
                return (0);
            }
            else if (this.X.Kouka26 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka27()
        {
            if (this.X.Kouka27 == true && this.Y.Kouka27 == true)
            {
                return (0);
            }
            else if (this.X.Kouka27 == false && this.Y.Kouka27 == false)
            {
                return (0);
            }
            else if (this.X.Kouka27 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka28()
        {
            if (this.X.Kouka28 == true && this.Y.Kouka28 == true)
            {
                return (0);
            }
            else if (this.X.Kouka28 == false && this.Y.Kouka28 == false)
            {
                return (0);
            }
            else if (this.X.Kouka28 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka29()
        {
            // Same false-before-true ranking; matching values give 0.
            if (this.X.Kouka29 == true && this.Y.Kouka29 == true)
            {
                return (0);
            }
            else if (this.X.Kouka29 == false && this.Y.Kouka29 == false)
            {
                return (0);
            }
            else if (this.X.Kouka29 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka30()
        {
            if (this.X.Kouka30 == true && this.Y.Kouka30 == true)
            {
                return (0);
            }
            else if (this.X.Kouka30 == false && this.Y.Kouka30 == false)
            {
                return (0);
            }
            else if (this.X.Kouka30 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka31()
        {
            if (this.X.Kouka31 == true && this.Y.Kouka31 == true)
            {
                return (0);
            }
            else if (this.X.Kouka31 == false && this.Y.Kouka31 == false)
            {
                return (0);
            }
            else if (this.X.Kouka31 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpKouka32()
        {
            // The last flag column, index 74, uses the same false-before-true ranking.
            if (this.X.Kouka32 == true && this.Y.Kouka32 == true)
            {
                return (0);
            }
            else if (this.X.Kouka32 == false && this.Y.Kouka32 == false)
            {
                return (0);
            }
            else if (this.X.Kouka32 == true)
            {
                return (1);
            }
            return (-1);
        }

        private int CmpAddressHex()
        {
            // Addresses are compared as numbers, so the hex column sorts in numeric order rather
            // than by its displayed text; for example, 0x10 comes after 0x9.
            return (this.X.Address - this.Y.Address);
        }
        #endregion
    }
}
