/*
 * Orders warrior records for a sortable table, comparing two rows by the column the caller
 * chooses. The constructor fills a callback array whose positions are the column IDs.
 * CompareByColmunID stores the two rows and the direction in instance fields, runs the callback
 * for that column, and negates the result when sorting descending. Because of that final negation,
 * callbacks that put unset values last must flip their own answer when the direction is
 * descending. The result is that such rows land at the end in both directions.
 */
using System;
using System.ComponentModel;

namespace N14PK.Browse
{
    /// <summary>
    /// Plugs a Busyou-specific set of column comparisons into AbstractComparer. The comparison
    /// state lives in fields, so a single instance can serve only one comparison at a time.
    /// </summary>
    public class ComparerBusyou : AbstractComparer
    {
        /// <summary>
        /// The left-hand row of the comparison in progress. CompareByColmunID sets it before
        /// calling any callback, and each call overwrites it.
        /// </summary>
        private Busyou X { get; set; }
        /// <summary>
        /// The right-hand row of the comparison in progress, set together with X.
        /// </summary>
        private Busyou Y { get; set; }
        /// <summary>
        /// The direction of the sort in progress. The unset-last callbacks read it to decide which
        /// sign will survive the negation for descending order.
        /// </summary>
        private ListSortDirection Direction;

        /// <summary>
        /// Passes the sort history to the base class, then builds the table that maps column IDs to
        /// comparison callbacks.
        /// </summary>
        public ComparerBusyou(SortHistory sortHistory)
            :base(sortHistory)
        {
            // The position of each entry is the column ID that CompareByColmunID uses as an index.
            // Inserting, removing or reordering an entry shifts every later column onto a
            // different comparison. A column ID outside the array throws IndexOutOfRangeException.
            this.CompareCallbackArray =
                new CompareCallback[]
                {
                    this.CmpID,
                    this.CmpGundanName,
                    this.CmpName,
                    this.CmpKyotenName,
                    this.CmpSyozai,
                    this.CmpSei,
                    this.CmpMei,
                    this.CmpSeiYomi,
                    this.CmpMeiYomi,
                    this.CmpMei2,
                    this.CmpMeiYomi2,
                    this.CmpKetsuzokuID,
                    this.CmpChichi,
                    this.CmpYoufu,
                    this.CmpHaigusya,
                    this.CmpHaha,
                    this.CmpStrShinaiList,
                    this.CmpStrKenoList,
                    this.CmpMibunSyousai,
                    this.CmpMibun,
                    this.CmpIsIchimon,
                    this.CmpIsJousyu,
                    this.CmpIsBugyou,
                    this.CmpIsJosei,
                    this.CmpNenrei,
                    this.CmpYomei,
                    this.CmpShikan,
                    this.CmpSeinen,
                    this.CmpToujounen,
                    this.CmpBotsunen,
                    this.CmpShikanNen,
                    this.CmpChuuseiDisp,
                    this.CmpHitsuyouChuusei,
                    this.CmpChuuseiHoseiGoukei,
                    this.CmpHanshin,
                    this.CmpSyugi,
                    this.CmpSouzou,
                    this.CmpShidou,
                    this.CmpTousotsuGoukei,
                    this.CmpBuyuuGoukei,
                    this.CmpChiryakuGoukei,
                    this.CmpSeijiGoukei,
                    this.CmpTousotsu,
                    this.CmpBuyuu,
                    this.CmpChiryaku,
                    this.CmpSeiji,
                    this.CmpTousotsuKeiken,
                    this.CmpBuyuuKeiken,
                    this.CmpChiryakuKeiken,
                    this.CmpSeijiKeiken,
                    this.CmpStrSenpouList,
                    this.CmpTokuseisuu,
                    this.CmpKahou,
                    this.CmpSyoubyou,
                    this.CmpKuni,
                    this.CmpToujouKuni,
                    this.CmpSeiryokuName,
                    this.CmpKaku,
                    this.CmpSeichouType,
                    this.CmpIsByoushi,
                    this.CmpIsInkyo,
                    this.CmpAisyou,
                    this.CmpShinkou,
                    this.CmpSyutsuji,
                    this.CmpKaoguraID1,
                    this.CmpKaoguraID2,
                    this.CmpIsLLKao,
                    this.CmpKoeType,
                    this.CmpAddressHex,
                };
        }

        /////////////////////////////////////
        // 並び替え
        public override int CompareByColmunID(object x, object y, int colmunID, ListSortDirection direction)
        {
            // Both arguments must be Busyou. The as operator yields null for anything else, and
            // every callback reads members of X and Y.
            this.X = x as Busyou;
            this.Y = y as Busyou;
            // Stored before the callback runs, because the unset-last callbacks read it instead of
            // taking a parameter.
            this.Direction = direction;
            // The raw result is kept in the inherited ReturnValue and is always computed as if the
            // sort were ascending.
            this.ReturnValue = this.CompareCallbackArray[colmunID]();
            // Descending order is produced by flipping the sign. For example, a callback that
            // returns 5 yields -5 here.
            if (direction == ListSortDirection.Descending) return -(this.ReturnValue);
            return this.ReturnValue;
        }
        /// <summary>
        /// Orders by numeric ID using the difference of the two IDs. Only the sign of the result
        /// matters to callers.
        /// </summary>
        private int CmpID()
        {
            return (this.X.ID - this.Y.ID);
        }
        private int CmpGundanName()
        {
            // Equal sort IDs, including two unset ones, compare as 0. A value of -1 or any other
            // negative counts as unset.
            if (this.X.SortIDSyozokuGundan != this.Y.SortIDSyozokuGundan)
            {
                if (this.X.SortIDSyozokuGundan >= 0)
                {
                    if (this.Y.SortIDSyozokuGundan >= 0)
                    {
                        // Both rows are set, so the rows are ordered by sort ID.
                        return this.X.SortIDSyozokuGundan - this.Y.SortIDSyozokuGundan;
                    }
                    // X is set and Y is not. The callback returns 1 for descending, and the
                    // negation in CompareByColmunID turns that into -1. For ascending it returns
                    // -1 directly. Either way the set row X comes first.
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                // X is unset and Y is set. The signs are the mirror image, so X still ends up
                // after Y in both directions.
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpName()
        {
            // Uses the reading string rather than the display name. String.CompareTo compares with
            // the current culture, and no unset-last handling is applied here.
            return this.X.Yomi.CompareTo(this.Y.Yomi);
        }
        private int CmpKyotenName()
        {
            // Orders by the sort index that the stronghold table assigns to each row's stronghold
            // pointer, not by the pointer value itself.
            return (Reference.YousyoTbl.GetSortIndexByKyotenAddress(this.X.PtrKyoten) - Reference.YousyoTbl.GetSortIndexByKyotenAddress(this.Y.PtrKyoten));
        }
        private int CmpSyozai()
        {
            // The outer test returns 0 when both strings are null or empty, so all unset rows tie
            // with each other.
            if (
                !string.IsNullOrEmpty(this.X.Syozai) ||
                !string.IsNullOrEmpty(this.Y.Syozai)
                )
            {
                // Uses the same direction-aware scheme as the group comparison. For example, when
                // X is "A" and Y is empty in descending order, this returns 1, which is negated to
                // -1, so X still sorts before the empty row.
                if (!string.IsNullOrEmpty(this.X.Syozai))
                {
                    if (!string.IsNullOrEmpty(this.Y.Syozai))
                    {
                        // Both rows are set, so ordinary culture-sensitive string order applies.
                        return this.X.Syozai.CompareTo(this.Y.Syozai);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpSei()
        {
            // Orders by the surname reading with culture-sensitive comparison. A null or empty
            // value gets no special placement.
            return this.X.SeiYomi.CompareTo(this.Y.SeiYomi);
        }
        private int CmpMei()
        {
            // Orders by the given-name reading in the same way.
            return this.X.MeiYomi.CompareTo(this.Y.MeiYomi);
        }
        private int CmpSeiYomi()
        {
            return this.X.SeiYomi.CompareTo(this.Y.SeiYomi);
        }
        private int CmpMeiYomi()
        {
            return this.X.MeiYomi.CompareTo(this.Y.MeiYomi);
        }
        private int CmpMei2()
        {
            // Applies the empty-last scheme to the second given name, which is often blank.
            if (
                !string.IsNullOrEmpty(this.X.Mei2) ||
                !string.IsNullOrEmpty(this.Y.Mei2)
                )
            {
                if (!string.IsNullOrEmpty(this.X.Mei2))
                {
                    if (!string.IsNullOrEmpty(this.Y.Mei2))
                    {
                        return this.X.Mei2.CompareTo(this.Y.Mei2);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpMeiYomi2()
        {
            // Applies the empty-last scheme to the reading of the second given name.
            if (
                !string.IsNullOrEmpty(this.X.MeiYomi2) ||
                !string.IsNullOrEmpty(this.Y.MeiYomi2)
                )
            {
                if (!string.IsNullOrEmpty(this.X.MeiYomi2))
                {
                    if (!string.IsNullOrEmpty(this.Y.MeiYomi2))
                    {
                        return this.X.MeiYomi2.CompareTo(this.Y.MeiYomi2);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpKetsuzokuID()
        {
            // Unlike the group comparison, only exactly -1 counts as unset here. Any other
            // negative value is ordered numerically among the set values.
            if (this.X.KetsuzokuID != this.Y.KetsuzokuID)
            {
                if (this.X.KetsuzokuID != -1)
                {
                    if (this.Y.KetsuzokuID != -1)
                    {
                        // Both rows are set, so the lineage IDs are ordered by their difference.
                        // For example, 3 and 7 give -4, so X comes first when ascending.
                        return this.X.KetsuzokuID - this.Y.KetsuzokuID;
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpChichi()
        {
            // Applies the empty-last scheme to the father's name.
            if (
                !string.IsNullOrEmpty(this.X.Chichi) ||
                !string.IsNullOrEmpty(this.Y.Chichi)
                )
            {
                if (!string.IsNullOrEmpty(this.X.Chichi))
                {
                    if (!string.IsNullOrEmpty(this.Y.Chichi))
                    {
                        return this.X.Chichi.CompareTo(this.Y.Chichi);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpYoufu()
        {
            // Applies the empty-last scheme to the adoptive father's name.
            if (
                !string.IsNullOrEmpty(this.X.Youfu) ||
                !string.IsNullOrEmpty(this.Y.Youfu)
                )
            {
                if (!string.IsNullOrEmpty(this.X.Youfu))
                {
                    if (!string.IsNullOrEmpty(this.Y.Youfu))
                    {
                        return this.X.Youfu.CompareTo(this.Y.Youfu);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpHaigusya()
        {
            // Applies the empty-last scheme to the spouse's name.
            if (
                !string.IsNullOrEmpty(this.X.Haigusya) ||
                !string.IsNullOrEmpty(this.Y.Haigusya)
                )
            {
                if (!string.IsNullOrEmpty(this.X.Haigusya))
                {
                    if (!string.IsNullOrEmpty(this.Y.Haigusya))
                    {
                        return this.X.Haigusya.CompareTo(this.Y.Haigusya);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpHaha()
        {
            // Applies the empty-last scheme to the mother's name.
            if (
                !string.IsNullOrEmpty(this.X.Haha) ||
                !string.IsNullOrEmpty(this.Y.Haha)
                )
            {
                if (!string.IsNullOrEmpty(this.X.Haha))
                {
                    if (!string.IsNullOrEmpty(this.Y.Haha))
                    {
                        return this.X.Haha.CompareTo(this.Y.Haha);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpStrShinaiList()
        {
            // Compares the whole joined text of the list as one string, so the order follows its
            // first differing character. An empty list goes last in either direction.
            if (
              !string.IsNullOrEmpty(this.X.StrShinaiList) ||
              !string.IsNullOrEmpty(this.Y.StrShinaiList)
              )
            {
                if (!string.IsNullOrEmpty(this.X.StrShinaiList))
                {
                    if (!string.IsNullOrEmpty(this.Y.StrShinaiList))
                    {
                        return this.X.StrShinaiList.CompareTo(this.Y.StrShinaiList);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpStrKenoList()
        {
            // Applies the same whole-string, empty-last comparison to the second list text.
            if (
              !string.IsNullOrEmpty(this.X.StrKenoList) ||
              !string.IsNullOrEmpty(this.Y.StrKenoList)
              )
            {
                if (!string.IsNullOrEmpty(this.X.StrKenoList))
                {
                    if (!string.IsNullOrEmpty(this.Y.StrKenoList))
                    {
                        return this.X.StrKenoList.CompareTo(this.Y.StrKenoList);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpMibunSyousai()
        {
            // Orders by the numeric ID of the detailed rank, not by any name attached to it.
            return (this.X.MibunSyousaiID - this.Y.MibunSyousaiID);
        }
        private int CmpMibun()
        {
            // Orders by the numeric ID of the rank in the same way.
            return (this.X.MibunID - this.Y.MibunID);
        }
        private int CmpIsIchimon()
        {
            // Equal flags return 0. Otherwise true ranks above false, so ascending order lists
            // false rows first. This matches the bool.CompareTo order used for the next two flags.
            if (this.X.IsIchimon.Equals(true) && this.Y.IsIchimon.Equals(true) ||
                this.X.IsIchimon.Equals(false) && this.Y.IsIchimon.Equals(false)
                ) return 0;
            if (this.X.IsIchimon.Equals(true))
            {
                return 1;
            }
            return -1;
        }
        private int CmpIsJousyu()
        {
            // Relies on bool.CompareTo, where false sorts before true.
            return this.X.IsJousyu.CompareTo(this.Y.IsJousyu);
        }
        private int CmpIsBugyou()
        {
            return this.X.IsBugyou.CompareTo(this.Y.IsBugyou);
        }
        private int CmpIsJosei()
        {
            if (this.X.IsJosei.Equals(true) && this.Y.IsJosei.Equals(true) ||
                this.X.IsJosei.Equals(false) && this.Y.IsJosei.Equals(false)
                ) return 0;
            if (this.X.IsJosei.Equals(true))
            {
                return 1;
            }
            return -1;
        }
        private int CmpNenrei()
        {
            // The remaining numeric columns are ordered by a plain difference of the two values.
            return (this.X.Nenrei - this.Y.Nenrei);
        }
        private int CmpYomei()
        {
            return (this.X.Yomei - this.Y.Yomei);
        }
        private int CmpShikan()
        {
            return (this.X.Shikan - this.Y.Shikan);
        }
        private int CmpSeinen()
        {
            return (this.X.Seinen - this.Y.Seinen);
        }
        private int CmpToujounen()
        {
            return (this.X.Toujounen - this.Y.Toujounen);
        }
        private int CmpBotsunen()
        {
            return (this.X.Botsunen - this.Y.Botsunen);
        }
        private int CmpShikanNen()
        {
            return (this.X.ShikanNen - this.Y.ShikanNen);
        }
        private int CmpChuuseiDisp()
        {
            // Orders by the margin of the value over its required level rather than by the raw
            // value. For example, X at 80 with 60 required gives 20, and Y at 70 with 40 required
            // gives 30. The result is -10, so X comes first when ascending.
            return ((this.X.Chuusei - this.X.HitsuyouChuusei) - (this.Y.Chuusei - this.Y.HitsuyouChuusei));
        }
        private int CmpHitsuyouChuusei()
        {
            return (this.X.HitsuyouChuusei - this.Y.HitsuyouChuusei);
        }
        private int CmpChuuseiHoseiGoukei()
        {
            // Orders by the stored correction total.
            return (this.X.ChuuseiHoseiGoukei - this.Y.ChuuseiHoseiGoukei);
        }
        private int CmpHanshin()
        {
            return (this.X.Hanshin - this.Y.Hanshin);
        }
        private int CmpSyugi()
        {
            return (this.X.Souzou - this.Y.Souzou);
        }
        private int CmpSouzou()
        {
            return (this.X.Souzou - this.Y.Souzou);
        }
        private int CmpShidou()
        {
            // Orders by the numeric ID, not by a text label.
            return (this.X.ShidouID - this.Y.ShidouID);
        }
        private int CmpTousotsuGoukei()
        {
            // The combined score adds one point for every full 100 of experience, using integer
            // division, so 199 experience adds 1. For example, X with 70 and 250 experience gives
            // 72, and Y with 71 and 150 experience also gives 72.
            int a = (
                  ((this.X.Tousotsu + (this.X.TousotsuKeiken / 100)) -
                  (this.Y.Tousotsu + (this.Y.TousotsuKeiken / 100)))
                  );
            // When the combined scores tie, the base value decides. In the example above, 70 - 71
            // = -1, so X comes first when ascending.
            if (a == 0)
            {
                return (this.X.Tousotsu - this.Y.Tousotsu);
            }
            return a;
        }
        private int CmpBuyuuGoukei()
        {
            // Uses the same combined-score rule: the base value plus experience / 100, with the
            // base value breaking ties.
            int a = (
                  ((this.X.Buyuu + (this.X.BuyuuKeiken / 100)) -
                  (this.Y.Buyuu + (this.Y.BuyuuKeiken / 100)))
                  );
            if (a == 0)
            {
                return (this.X.Buyuu - this.Y.Buyuu);
            }
            return a;
        }
        private int CmpChiryakuGoukei()
        {
            // Uses the same combined-score rule as the other abilities.
            int a = (
                  ((this.X.Chiryaku + (this.X.ChiryakuKeiken / 100)) -
                  (this.Y.Chiryaku + (this.Y.ChiryakuKeiken / 100)))
                  );
            if (a == 0)
            {
                return (this.X.Chiryaku - this.Y.Chiryaku);
            }
            return a;
        }
        private int CmpSeijiGoukei()
        {
            // Uses the same combined-score rule as the other abilities.
            int a = (
                  ((this.X.Seiji + (this.X.SeijiKeiken / 100)) -
                  (this.Y.Seiji + (this.Y.SeijiKeiken / 100)))
                  );
            if (a == 0)
            {
                return (this.X.Seiji - this.Y.Seiji);
            }
            return a;
        }
        private int CmpTousotsu()
        {
            // The base-value columns ignore experience entirely.
            return (this.X.Tousotsu - this.Y.Tousotsu);
        }
        private int CmpBuyuu()
        {
            return (this.X.Buyuu - this.Y.Buyuu);
        }
        private int CmpChiryaku()
        {
            return (this.X.Chiryaku - this.Y.Chiryaku);
        }
        private int CmpSeiji()
        {
            return (this.X.Seiji - this.Y.Seiji);
        }
        private int CmpTousotsuKeiken()
        {
            // The experience columns compare the raw experience points, not the points added by
            // the combined score.
            return (this.X.TousotsuKeiken - this.Y.TousotsuKeiken);
        }
        private int CmpBuyuuKeiken()
        {
            return (this.X.BuyuuKeiken - this.Y.BuyuuKeiken);
        }
        private int CmpChiryakuKeiken()
        {
            return (this.X.ChiryakuKeiken - this.Y.ChiryakuKeiken);
        }
        private int CmpSeijiKeiken()
        {
            return (this.X.SeijiKeiken - this.Y.SeijiKeiken);
        }
        private int CmpStrSenpouList()
        {
            // Orders by the value GetPtrFirstData returns for each list, not by the list's text.
            return (this.X.SenpouList.GetPtrFirstData() - this.Y.SenpouList.GetPtrFirstData());
        }
        private int CmpTokuseisuu()
        {
            // Orders by the count of traits.
            return (this.X.Tokuseisuu - this.Y.Tokuseisuu);
        }
        private int CmpKahou()
        {
            // Delegates to the CompareTo method of the Kahou value's own type.
            return (this.X.Kahou.CompareTo(this.Y.Kahou));
        }
        private int CmpSyoubyou()
        {
            // Orders by the numeric ID.
            return (this.X.SyoubyouID - this.Y.SyoubyouID);
        }
        private int CmpKuni()
        {
            // A pointer of 0 counts as unset. Such rows go last in either direction through the
            // same sign flip used for empty strings, and two unset rows compare as 0.
            if (
                this.X.PtrKuni != 0 ||
                this.Y.PtrKuni != 0
                )
            {
                if (this.X.PtrKuni != 0)
                {
                    if (this.Y.PtrKuni != 0)
                    {
                        // Both rows are set, so they are ordered by pointer value, which follows
                        // memory layout rather than any displayed name.
                        return this.X.PtrKuni - this.Y.PtrKuni;
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpToujouKuni()
        {
            // Applies the same zero-pointer-last scheme to the pointer of the province where the
            // warrior first appears.
            if (
                this.X.PtrToujouKuni != 0 ||
                this.Y.PtrToujouKuni != 0
                )
            {
                if (this.X.PtrToujouKuni != 0)
                {
                    if (this.Y.PtrToujouKuni != 0)
                    {
                        return this.X.PtrToujouKuni - this.Y.PtrToujouKuni;
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpSeiryokuName()
        {
            // Applies the same zero-pointer-last scheme to the faction pointer.
            if (
                this.X.PtrSeiryoku != 0 ||
                this.Y.PtrSeiryoku != 0
                )
            {
                if (this.X.PtrSeiryoku != 0)
                {
                    if (this.Y.PtrSeiryoku != 0)
                    {
                        return (this.X.PtrSeiryoku - this.Y.PtrSeiryoku);
                    }
                    if (this.Direction != ListSortDirection.Ascending)
                    {
                        return 1;
                    }
                    return -1;
                }
                if (this.Direction != ListSortDirection.Ascending)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        private int CmpKaku()
        {
            // Orders by the numeric ID.
            return (this.X.KakuID - this.Y.KakuID);
        }
        private int CmpSeichouType()
        {
            // Orders by the sort ID that the growth type table gives for each ID, so the table
            // controls the order instead of the raw IDs.
            return (Reference.SeichouTypeTbl.GetSortIDByID(this.X.SeichouTypeID) - Reference.SeichouTypeTbl.GetSortIDByID(this.Y.SeichouTypeID));
        }
        private int CmpIsByoushi()
        {
            // Uses the same flag ordering as the other flags: equal values tie, and true sorts
            // after false.
            if (this.X.IsByoushi.Equals(true) && this.Y.IsByoushi.Equals(true) ||
                this.X.IsByoushi.Equals(false) && this.Y.IsByoushi.Equals(false)
                ) return 0;
            if (this.X.IsByoushi.Equals(true))
            {
                return 1;
            }
            return -1;
        }
        private int CmpIsInkyo()
        {
            // Uses the same flag ordering as the other flags: equal values tie, and true sorts
            // after false.
            if (this.X.IsInkyo.Equals(true) && this.Y.IsInkyo.Equals(true) ||
                this.X.IsInkyo.Equals(false) && this.Y.IsInkyo.Equals(false)
                ) return 0;
            if (this.X.IsInkyo.Equals(true))
            {
                return 1;
            }
            return -1;
        }
        private int CmpAisyou()
        {
            // Orders by the raw compatibility value.
            return (this.X.Aisyou - this.Y.Aisyou);
        }
        private int CmpShinkou()
        {
            return (this.X.ShinkouID - this.Y.ShinkouID);
        }
        private int CmpSyutsuji()
        {
            return (this.X.SyutsujiID - this.Y.SyutsujiID);
        }
        private int CmpKaoguraID1()
        {
            // Orders by the numeric ID.
            return (this.X.KaoguraID1 - this.Y.KaoguraID1);
        }
        private int CmpKaoguraID2()
        {
            return (this.X.KaoguraID2 - this.Y.KaoguraID2);
        }
        private int CmpIsLLKao()
        {
            // Uses the same flag ordering as the other flags: equal values tie, and true sorts
            // after false.
            if (this.X.IsLLKao.Equals(true) && this.Y.IsLLKao.Equals(true) ||
                this.X.IsLLKao.Equals(false) && this.Y.IsLLKao.Equals(false)
                ) return 0;
            if (this.X.IsLLKao.Equals(true))
            {
                return 1;
            }
            return -1;
        }
        private int CmpKoeType()
        {
            // Orders by the numeric ID.
            return (this.X.KoeTypeID - this.Y.KoeTypeID);
        }
        private int CmpAddressHex()
        {
            // Orders by the record's address, which gives the order the records have in memory.
            return (this.X.Address - this.Y.Address);
        }
    }
}
