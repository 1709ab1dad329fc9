using System;
using System.Collections.Generic;
using System.IO;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Settings lists written and read through BaseFunctions' XML code, as the network shell keeps
    /// its drawing and report settings.
    /// </summary>
    public class DrareRelTests : IDisposable
    {
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "kx-drarerel-" + Guid.NewGuid().ToString("N"));

        public DrareRelTests() { Directory.CreateDirectory(mDir); }

        public void Dispose() { Directory.Delete(mDir, true); }

        [Fact]
        public void SettingsListsSavedAndLoadedThroughBaseFunctions()
        {
            string xFile = Path.Combine(mDir, "BuildDef.XML");
            List<KXBuildDef> xLst = new List<KXBuildDef> { new KXBuildDef(3, "L1", 4, "LinesSeqGroup", 2, "a", "b", "c", "", "", "", "", "", "", "", "", "", "", "", "") };
            BaseFunctions.xXMLSerialize(xLst, xFile);
            Assert.Equal("LinesSeqGroup", BaseFunctions.xXMLDeSerialize<KXBuildDef>(xFile)[0].xCMDType);

            // A shorter list written over a longer file leaves no tail of the old one.
            BaseFunctions.xXMLSerialize(new List<KXBuildDef>(), xFile);
            Assert.Empty(BaseFunctions.xXMLDeSerialize<KXBuildDef>(xFile));

            string xBad = Path.Combine(mDir, "Bad.CQB");
            File.WriteAllText(xBad, "not a settings file");
            Assert.Empty(BaseFunctions.xXMLDeSerialize<KXBuildDef>(xBad));
            Assert.Empty(BaseFunctions.xXMLDeSerialize<KXBuildDef>(Path.Combine(mDir, "none.XML")));
        }
    }
}
