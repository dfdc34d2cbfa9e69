/*
 * Checks that Reference loads the scenario, the index table and the linked records from the one
 * game image built in Game. It also checks how the tables answer lookups by address, name and ID
 * for zero, unknown and known keys.
 */
using System;
using Xunit;

namespace N14PK.Tests
{
    public class LoadTests
    {
        public LoadTests()
        {
            Game.Loaded();
        }

        [Fact]
        public void LoadsTheTablesFromTheImage()
        {
            Assert.True(Reference.IndexAddressTbl.IsValidPtrBegin);
            Assert.Equal("桶狭間の戦い", Reference.ScenarioName);
            // The expected year 1582 is 0x062E, the first two scenario bytes given in Game, low
            // byte first.
            Assert.Equal(new[] { 1582, 5, 19, 6, 1582, 6, 1, 12 }, new[] { Reference.StartDateNen, Reference.StartDateTsuki, Reference.StartDateNichi, Reference.StartDateJi, Reference.DateNen, Reference.DateTsuki, Reference.DateNichi, Reference.DateJi });

            var nobunaga = Reference.BusyouTbl[Game.Busyou[0]];
            Assert.Equal("織田信長", nobunaga.Name);
            Assert.Equal("織田家", nobunaga.SeiryokuName);
            // Bit 33 sits in byte 0xE0 + 33 / 8 = 0xE4 as bit 33 % 8 = 1, so bit 32 is bit 0 of
            // that same byte and must stay clear.
            Assert.True(nobunaga.TokuseiFlags[33]);
            Assert.False(nobunaga.TokuseiFlags[32]);
            // The corps name joins its faction's name and its leader's full name, reached through
            // the pointers at 0x28 and 0x20.
            Assert.Equal("今川家:今川義元", Reference.GundanTbl[Game.Gundan[1]].Name);
            Assert.Equal("東海", Reference.KuniTbl[Game.Kuni[0]].ChihouName);
            Assert.Equal("近畿", Reference.KuniTbl[Game.Kuni[1]].ChihouName);
            Assert.Equal("織田信長", Reference.SeiryokuTbl[Game.Seiryoku[0]].TousyuName);
            Assert.Equal(1560, Reference.ChihouTbl.DataArray[0].B4_28);
        }

        [Fact]
        public void IndexEntryTakesCountSizeAndRecordsFromItsPointerArray()
        {
            var busyou = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.武将];
            Assert.Equal(Reference.BusyouDataCount, busyou.Count);
            Assert.Equal(Reference.BusyouDataSize, busyou.DataSize);
            Assert.Equal(Game.Busyou[0], busyou.PtrFirstData);
            // PtrLastData is the address of the slot at Count - 1.
            Assert.Equal(Game.Busyou[Reference.BusyouDataCount - 1], busyou.PtrLastData);

            // No table was added for DATA17, so its entry reads as all zero.
            var empty = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA17];
            Assert.Equal(new[] { 0, 0, 0 }, new[] { empty.Count, empty.DataSize, empty.PtrFirstData });
            // An index one past the last entry gives null rather than throwing.
            Assert.Null(Reference.IndexAddressTbl[IndexAddressTable.Count]);
        }

        [Fact]
        public void SeiryokuTableAnswersForZeroUnknownAndKnownAddresses()
        {
            var table = Reference.SeiryokuTbl;
            // This is a real record address, but it belongs to a corps, so the faction table has
            // no record there.
            int unknown = Game.Gundan[0];

            Assert.Null(table[0]);
            Assert.Null(table[unknown]);
            Assert.Equal(1, table[Game.Seiryoku[1]].ID);

            Assert.Equal(string.Empty, table.GetNameByAddress(0));
            Assert.Equal(unknown.ToString("X8"), table.GetNameByAddress(unknown));
            Assert.Equal("今川家", table.GetNameByAddress(Game.Seiryoku[1]));

            Assert.Equal(-1, table.GetIDByAddress(0));
            Assert.Equal(-1, table.GetIDByAddress(unknown));
            Assert.Equal(1, table.GetIDByAddress(Game.Seiryoku[1]));

            // Lookups by name or by ID give address 0 when nothing matches.
            Assert.Equal(0, table.GetAddressByName(string.Empty));
            Assert.Equal(0, table.GetAddressByName("武田家"));
            Assert.Equal(Game.Seiryoku[1], table.GetAddressByName("今川家"));

            Assert.Equal(0, table.GetAddressByID(-1));
            Assert.Equal(Game.Seiryoku[1], table.GetAddressByID(1));
        }

        [Fact]
        public void SeiryokuListsHoldTheNamedFactionsInTheSameOrder()
        {
            // The third slot has no name: it is in the grid but in no list.
            Assert.Equal(3, Reference.SeiryokuTbl.DataArray.Length);
            Assert.Equal(new[] { "織田家", "今川家", "" }, Reference.SeiryokuTbl.SeiryokuNameList);
            Assert.Equal(new[] { 0, 1 }, Reference.SeiryokuTbl.SeiryokuIDList);
            Assert.Equal(new[] { "織田家:織田信長", "今川家:今川義元" }, Reference.SeiryokuTbl.SeiryokuAndTousyuNameList);
        }

        [Fact]
        public void GunryakuAddressesAreNamedFromTheGunryakuTable()
        {
            // Even with no table given, the address is still resolved to the strategy name.
            Assert.Equal("奇襲", N14Tool.GetNameByAddress(Game.Gunryaku[1], IndexAddressTable.Index.軍略));
            Assert.Equal("挟撃", N14Tool.GetNameByAddress(Game.Gunryaku[0]));
        }

        [Fact]
        public void AnOfficerOnAMissionIsAtTheKyotenHisMissionNames()
        {
            // The officer's location points at the mission block, whose 0x1C leads to a second
            // block whose 0x3C holds Kyoten[1], so the base is found in two hops.
            Assert.Equal(Game.Kyoten[1], Reference.BusyouTbl[Game.Busyou[2]].PtrKyoten);
        }
    }
}
