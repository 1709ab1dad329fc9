using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// The settings file of a project: KXSettings written through BaseFunctions' XML code and
    /// read back the way the program reads it.
    /// </summary>
    public class DrareRelTests : IDisposable
    {
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "kx-drarerel-" + Guid.NewGuid().ToString("N"));

        public DrareRelTests() { Directory.CreateDirectory(mDir); }

        public void Dispose() { Directory.Delete(mDir, true); }

        [Fact]
        public void SettingsKeepLevelsPointsAndBuildDefinitionsThroughXml()
        {
            KXSettings xSet = new KXSettings();
            xSet.mVerNo = "NET7";
            xSet.mLevels.Add(new KXLevel("CONTINUOUS", 1, "OGL", 1, 1));
            xSet.mLevels.Add(new KXLevel("LW_030", "DASHED", 5, "FRL", 2, 2, true, false));
            xSet.mBuildDefs.Add(new KXBuildDef(1, "P1", 10, "Point", 1, "X-Y", "P1", "0", "5.5", "100.25", "", "", "", "", "", "", "0", "0", "0", "Toe"));
            xSet.mBuildDefs.Add(new KXBuildDef(2, xSet.mBuildDefs[0]));
            xSet.mFonts.Add(new gFont("1", "-", 0.2, 90, 0, 0, "0.0", "Bot Left", "Bot Left", 6, "-", "-", "-", ":"));
            string xFile = Path.Combine(mDir, "KXSettings-Prj.XML");

            BaseFunctions.xXmlSerialize(xSet, xFile);
            KXSettings xBack;
            using (FileStream fs = File.OpenRead(xFile))
                xBack = (KXSettings)new XmlSerializer(typeof(KXSettings)).Deserialize(fs);

            Assert.Equal("NET7", xBack.mVerNo);
            Assert.Equal(new[] { "OGL", "FRL" }, xBack.mLevels.ConvertAll(p => p.xName));
            Assert.True(xBack.mLevels[1].xLock);
            Assert.False(xBack.mLevels[1].xShow);
            Assert.Equal(2, xBack.mBuildDefs.Count);
            KXBuildDef xCopy = xBack.mBuildDefs[1];
            Assert.Equal(2, xCopy.xType);
            Assert.Equal(10, xCopy.xBDKey);
            Assert.Equal("Point", xCopy.xCMDType);
            Assert.Equal("100.25", xCopy.V5);
            Assert.Equal("Toe", xCopy.xCondition);
            Assert.Equal(90, xBack.mFonts[0].Oritentation);
            Assert.Equal(":", xBack.mFonts[0].Seprator);
        }

        [Fact]
        public void ListRoundTripsAndUnreadableFilesGiveWhatTheCodeSays()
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
            Assert.Null(BaseFunctions.xBinDeSerializeKXSettings1(xBad));
            Assert.Null(BaseFunctions.xBinDeSerializeKXSettings1(Path.Combine(mDir, "none.CQD")));
            Assert.IsType<object>(BaseFunctions.BinDeserialise(xBad));
            Assert.IsType<List<double>>(BaseFunctions.BinDeserialise(Path.Combine(mDir, "none.CQB")));
        }
    }
}
