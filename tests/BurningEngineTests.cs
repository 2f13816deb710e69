/*
 * Checks three static helpers of BurningEngine: turning a region bit mask into eight named yes/no
 * entries, naming disc types with a fallback, and looking up a test drive from loosely written
 * drive letters.
 */
using CDBurnerXP.Burning;
using RocketDivision.StarBurnX;
using Xunit;

namespace CsLib.Tests
{
    public class BurningEngineTests
    {
        [Fact]
        public void RegionListHasEightRegionsFromTheMaskBits()
        {
            // 0x81 is binary 1000 0001, so only bits 0 and 7 are set: Region 1 and Region 8 are
            // true and the six regions between them are false.
            var regions = BurningEngine.GetRegionInfo(0x81);
            Assert.Equal(8, regions.Count);
            Assert.True(regions["Region 1"]);
            Assert.False(regions["Region 2"]);
            Assert.True(regions["Region 8"]);
        }

        [Fact]
        public void DiscDescriptionNamesEachTypeAndUnknownOtherwise()
        {
            Assert.Equal("DVD+R DL", BurningEngine.GetDiscDescription(STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDPLUSR_DL));
            Assert.Equal("DVD-RW", BurningEngine.GetDiscDescription(STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDRW_SR));
            Assert.Equal("BD-RE DL", BurningEngine.GetDiscDescription(STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_BDRE_DL));
            Assert.Equal("Unknown", BurningEngine.GetDiscDescription((STARBURN_DISC_TYPE)3));
        }

        [Fact]
        public void DrivesAreFoundByLetterInAnyForm()
        {
            Assert.NotNull(TestDrives.Folder);
            // A bare lowercase letter and a root path with a trailing backslash both come back as
            // "X:". An unknown letter and the empty string both give null rather than throwing.
            Assert.Equal("E:", BurningEngine.GetStarBurnDriveByLetter("e").DriveLetter);
            Assert.Equal("F:", BurningEngine.GetStarBurnDriveByLetter("F:\\").DriveLetter);
            Assert.Null(BurningEngine.GetStarBurnDriveByLetter("Q:"));
            Assert.Null(BurningEngine.GetStarBurnDriveByLetter(""));
        }
    }
}
