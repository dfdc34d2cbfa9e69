using System;
using System.ComponentModel;
using System.Linq;
using N14PK.Browse;
using Xunit;

namespace N14PK.Tests
{
    public class SlipTests
    {
        public SlipTests()
        {
            Game.Loaded();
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
            Assert.Equal(new[] { Game.Kyoten[1], Game.Kyoten[0] }, sorted.Select(d => d.Address).ToArray());

            var past = new SortHistory();
            past.Save(new SortHistoryData { ColmunID = 80, Direction = ListSortDirection.Ascending });
            Assert.Equal(0, new ComparerKyoten(past).Compare(rows[0], rows[1]));
        }

        [Fact]
        public void YousyoSortIndexRanksTheKeptRecordsByProvince()
        {
            // Slot 0 is dropped, so the kept records are IDs 1 and 2 at positions 0 and 1.
            var rows = Reference.YousyoTbl.DataArray;
            Assert.Equal(new[] { 1, 2 }, rows.Select(d => d.ID).ToArray());
            Assert.Equal(new[] { 2, 1 }, rows.Select(d => d.SortIndex).ToArray());
        }

        [Fact]
        public void ChoosingTheSameCorpsAgainChangesNothing()
        {
            var nobunaga = Reference.BusyouTbl[Game.Busyou[0]];
            nobunaga.GundanName = "織田家:織田信長";
            Assert.Equal(Game.Gundan[0], nobunaga.PtrGundan);
        }
    }
}
