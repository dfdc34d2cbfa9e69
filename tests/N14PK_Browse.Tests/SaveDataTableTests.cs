/*
 * Checks that saving a 軍略 table into slot 1 writes that slot's file in the current directory, with
 * a header followed by the table's records, and leaves slot 0 absent.
 */
using System;
using System.IO;
using System.Text;
using N14PK.Browse;
using Xunit;

namespace N14PK.Tests
{
    public class SaveDataTableTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the game data is loaded again before every
        /// test.
        /// </summary>
        public SaveDataTableTests()
        {
            Game.Loaded();
        }

        [Fact]
        public void SaveWritesTheSlotFileWithVersionHeaderAndTheTablesRecords()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string current = Environment.CurrentDirectory;
            try
            {
                // Switching the current directory makes the slot file land in the fresh temporary
                // folder; the finally block restores it before deleting the folder.
                Environment.CurrentDirectory = folder;
                Reference.MyVersionInt = 320;
                var table = new SaveDataTable(Reference.DataName.軍略);
                Assert.False(table.SaveFileArray[1].IsFound);

                table.Save(Reference.DataName.軍略, 1);

                Assert.True(table.SaveFileArray[1].IsFound);
                Assert.False(table.SaveFileArray[0].IsFound);
                byte[] file = File.ReadAllBytes(table.SaveFileArray[1].FileName);
                // The header holds 320, 0x40 and 2; the fourth integer is the first four bytes
                // after the 12-byte header.
                Assert.Equal(new[] { 320, 0x40, 2, 0 }, new[] { BitConverter.ToInt32(file, 0), BitConverter.ToInt32(file, 4), BitConverter.ToInt32(file, 8), BitConverter.ToInt32(file, 12) });
                Assert.Equal("挟撃", Encoding.GetEncoding("shift_jis").GetString(file, 16 + 6, 4));
                // The 12-byte header plus two records of 4 + 0x40 bytes gives 12 + 2 × 68 = 148
                // bytes.
                Assert.Equal(12 + 2 * (4 + 0x40), file.Length);
            }
            finally
            {
                Environment.CurrentDirectory = current;
                Directory.Delete(folder, true);
            }
        }
    }
}
