/*
 * Checks that giving the first busyou the corps label "織田家:織田信長" leaves PtrGundan at Gundan[0],
 * where it already pointed.
 */
using Xunit;

namespace N14PK.Tests
{
    public class EditTests
    {
        public EditTests()
        {
            Game.Loaded();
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
