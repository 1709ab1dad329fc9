using DaldaDex;
using Xunit;

namespace KX.Tests
{
    /// <summary>Help videos, looked up as the Help menu's handler looks them up (here without opening the browser).</summary>
    public class HelpVideoTests : BoxGuarded
    {
        [Fact]
        public void HelpMenuCodeFindsItsVideoAndAnUnknownCodeIsToldItComesLater()
        {
            // The catalogue as the main window's load fills it; A-000 is the Help menu's code.
            HelpVideos.xLoadKX();
            HelpVideos.xShowKX("A-000", false);
            Assert.Null(xSeen());
            // Codes match exactly: only K-006-A and K-006-B are held.
            HelpVideos.xShowKX("K-006", false);
            Assert.EndsWith("Video Will Be Released Shortly.", xSeen());
        }
    }
}
