/*
 * Checks that the exported text rows of officers, tactics and corps put each value in the column
 * whose header title names it, using records written into the shared game image.
 */
using System;
using Xunit;

namespace N14PK.Tests
{
    public class ExportTests
    {
        public ExportTests()
        {
            Game.Loaded();
        }

        /// <summary>
        /// The cell of row that stands under the given title of the header.
        /// </summary>
        private static Func<string, string> Cells(string header, string row)
        {
            var titles = header.Split('\t');
            var cells = row.Split('\t');
            Assert.Equal(titles.Length, cells.Length);
            // A title missing from the header gives index -1, so the lookup throws and the test
            // fails.
            return title => cells[Array.IndexOf(titles, title)];
        }

        [Fact]
        public void EachExportWritesItsFieldsUnderTheirTitles()
        {
            var katsuie = Reference.BusyouTbl[Game.Busyou[2]];
            var cell = Cells(Busyou.GetTitle(), katsuie.ToString());
            // Busyou[2] was written with 3 at 0xD9 and 1 at 0xDA, so the expected creed name is
            // entry 1 of SyugiNameTbl.
            Assert.Equal(new[] { "3", Reference.SyugiNameTbl[1] }, new[] { cell("相性"), cell("主義(創造力)") });

            cell = Cells(Senpou.GetTitle(), Reference.SenpouTbl.DataArray[0].ToString());
            // The expected -2 shows that the short at 0x4E is exported as a signed value.
            Assert.Equal(new[] { "1", "3", "4", "5", "300", "-2" }, new[] { cell("47"), cell("49"), cell("4A"), cell("4B"), cell("4C_B2"), cell("4E_B2") });

            var gundan = Reference.GundanTbl[Game.Gundan[0]];
            cell = Cells(Gundan.GetTitle(), gundan.ToString());
            Assert.Equal(gundan.StrBusyouList_68, cell("BusyouList_68"));
        }
    }
}
