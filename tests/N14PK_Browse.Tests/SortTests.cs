/*
 * Sorts the loaded reference tables with each table's comparer and checks the resulting orders. A
 * SortHistory supplies the comparer's columns and directions. The last entry saved decides the
 * order, and earlier entries break its ties. Special cases are covered: rows with no owner or
 * faction, a road end whose 要所 is not loaded, and a column number past the last one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using N14PK.Browse;
using Xunit;

namespace N14PK.Tests
{
    public class SortTests
    {
        public SortTests()
        {
            Game.Loaded();
        }

        /// <summary>
        /// Entries are saved in argument order, so the last argument is the newest entry and acts
        /// as the primary sort key.
        /// </summary>
        private static SortHistory History(params SortHistoryData[] oldestFirst)
        {
            var history = new SortHistory(5);
            foreach (var data in oldestFirst)
                history.Save(data);
            return history;
        }

        /// <summary>
        /// Sorting a clone leaves the shared DataArray in its loaded order for later assertions.
        /// </summary>
        private static string[] Sort<T>(T[] rows, System.Collections.IComparer comparer, Func<T, string> name)
        {
            var sorted = (T[])rows.Clone();
            Array.Sort(sorted, comparer);
            return sorted.Select(name).ToArray();
        }

        [Fact]
        public void KahouOwnerSortKeepsUnownedLastAndBreaksTiesByReading()
        {
            // Column 6 is 所有勢力, column 1 is 名称 (sorted by reading); 織田家 lies below 今川家.
            var rows = Reference.KahouTbl.DataArray;
            var byName = new SortHistoryData { ColmunID = 1, Direction = ListSortDirection.Ascending };

            var ascending = History(byName, new SortHistoryData { ColmunID = 6, Direction = ListSortDirection.Ascending });
            Assert.Equal(new[] { "新田肩衝", "初花", "九十九髪茄子", "平蜘蛛" }, Sort(rows, new ComparerKahou(ascending), d => d.Name));

            var descending = History(byName, new SortHistoryData { ColmunID = 6, Direction = ListSortDirection.Descending });
            // Reversing the owner direction reorders the owned items, but 平蜘蛛, which has no owner,
            // stays last in both directions.
            Assert.Equal(new[] { "九十九髪茄子", "新田肩衝", "初花", "平蜘蛛" }, Sort(rows, new ComparerKahou(descending), d => d.Name));
        }

        [Fact]
        public void KokujinFactionSortKeepsNoFactionLastAndBreaksTiesByReading()
        {
            // Column 9 is 所属勢力, column 1 is 名称 (sorted by reading).
            var rows = Reference.KokujinTbl.DataArray;
            var byName = new SortHistoryData { ColmunID = 1, Direction = ListSortDirection.Descending };

            var descending = History(byName, new SortHistoryData { ColmunID = 9, Direction = ListSortDirection.Descending });
            Assert.Equal(new[] { "甲賀衆", "伊賀衆", "雑賀衆" }, Sort(rows, new ComparerKokujin(descending), d => d.Name));

            var ascending = History(byName, new SortHistoryData { ColmunID = 9, Direction = ListSortDirection.Ascending });
            // The expected order is the same in both directions: 甲賀衆 comes before 伊賀衆 by the
            // descending reading tie-break, and 雑賀衆 stays last.
            Assert.Equal(new[] { "甲賀衆", "伊賀衆", "雑賀衆" }, Sort(rows, new ComparerKokujin(ascending), d => d.Name));
        }

        [Fact]
        public void KaidouNameSortCountsAnEndWithoutItsYousyoAsZero()
        {
            // Column 1 is 街道名, ordered by the ends' 要所 SortIndex; slot 1's second end is not loaded.
            var ascending = History(new SortHistoryData { ColmunID = 1, Direction = ListSortDirection.Ascending });
            // The missing end counts as SortIndex 0, so road 1 sorts ahead of road 0 when
            // ascending.
            Assert.Equal(new[] { "1", "0" }, Sort(Reference.KaidouTbl.DataArray, new ComparerKaidou(ascending), d => d.ID.ToString()));
        }

        [Fact]
        public void KyotenAddressColumnSortsByAddressAndAnIdPastTheCallbacksTies()
        {
            // Column 79 is ColumnSettingKyoten's アドレス, the last column.
            var rows = Reference.KyotenTbl.DataArray;
            var history = new SortHistory();
            history.Save(new SortHistoryData { ColmunID = 79, Direction = ListSortDirection.Descending });
            var sorted = (Kyoten[])rows.Clone();
            Array.Sort(sorted, new ComparerKyoten(history));
            // Sorting descending by address puts Game.Kyoten[1] first.
            Assert.Equal(new[] { Game.Kyoten[1], Game.Kyoten[0] }, sorted.Select(d => d.Address).ToArray());

            var past = new SortHistory();
            // Column 80 lies past the last column, so the comparer finds no key and treats any
            // pair as equal.
            past.Save(new SortHistoryData { ColmunID = 80, Direction = ListSortDirection.Ascending });
            Assert.Equal(0, new ComparerKyoten(past).Compare(rows[0], rows[1]));
        }

        [Fact]
        public void YousyoSortIndexRanksTheKeptRecordsByProvince()
        {
            // Slot 0 is dropped, so the kept records are IDs 1 and 2 at positions 0 and 1.
            var rows = Reference.YousyoTbl.DataArray;
            Assert.Equal(new[] { 1, 2 }, rows.Select(d => d.ID).ToArray());
            // The SortIndex ranks by province, not by ID: ID 1 gets rank 2 and ID 2 gets rank 1.
            Assert.Equal(new[] { 2, 1 }, rows.Select(d => d.SortIndex).ToArray());
        }
    }
}
