/*
 * Writes settings lists through BaseFunctions' XML save and load, and reads files written with
 * BinaryFormatter back through BaseFunctions' and CQ_KX_DLL's binary readers. Each test works in a
 * fresh temporary folder that the constructor creates and Dispose deletes. The XML test checks
 * three things: a field survives the round trip, an empty list fully replaces a non-empty file,
 * and both a plain-text file and a missing path load as empty lists. The binary test writes each
 * type with the local helper and reads it back through the reader meant for that type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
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
        /// <summary>
        /// A new GUID in the folder name keeps each test's files apart, since xUnit builds a new
        /// instance of the class for every test.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "kx-drarerel-" + Guid.NewGuid().ToString("N"));

        public DrareRelTests() { Directory.CreateDirectory(mDir); }

        /// <summary>
        /// The recursive delete removes every file the test wrote along with the folder itself;
        /// xUnit calls it after each test.
        /// </summary>
        public void Dispose() { Directory.Delete(mDir, true); }

        [Fact]
        public void SettingsListsSavedAndLoadedThroughBaseFunctions()
        {
            string xFile = Path.Combine(mDir, "BuildDef.XML");
            List<KXBuildDef> xLst = new List<KXBuildDef> { new KXBuildDef(3, "L1", 4, "LinesSeqGroup", 2, "a", "b", "c", "", "", "", "", "", "", "", "", "", "", "", "") };
            BaseFunctions.xXMLSerialize(xLst, xFile);
            // Only the command type of element 0 is compared, the single entry written.
            Assert.Equal("LinesSeqGroup", BaseFunctions.xXMLDeSerialize<KXBuildDef>(xFile)[0].xCMDType);

            // A shorter list written over a longer file leaves no tail of the old one.
            BaseFunctions.xXMLSerialize(new List<KXBuildDef>(), xFile);
            Assert.Empty(BaseFunctions.xXMLDeSerialize<KXBuildDef>(xFile));

            // A file of plain text here and a path that does not exist below both load as an empty
            // list rather than throwing.
            string xBad = Path.Combine(mDir, "Bad.CQB");
            File.WriteAllText(xBad, "not a settings file");
            Assert.Empty(BaseFunctions.xXMLDeSerialize<KXBuildDef>(xBad));
            Assert.Empty(BaseFunctions.xXMLDeSerialize<KXBuildDef>(Path.Combine(mDir, "none.XML")));
        }

        [Fact]
        public void OlderBinaryFilesReadTheirOwnTypesAndRefuseOthers()
        {
            string xFile = Path.Combine(mDir, "LevelNames.CQB");
            xWriteBinary(xFile, new List<KXLevel> { new KXLevel("CONTINUOUS", 255, "Existing Ground", 1, 1) });
            Assert.Equal("Existing Ground", ((List<KXLevel>)BaseFunctions.BinDeserialise(xFile))[0].xName);

            string xSettings = Path.Combine(mDir, "KXSettings.CQD");
            KXSettings xKXSettings = new KXSettings();
            xKXSettings.mParameters.Add(new KXParameter());
            xWriteBinary(xSettings, xKXSettings);
            Assert.Single(((KXSettings)BaseFunctions.xBinDeSerializeKXSettings1(xSettings)).mParameters);

            string xCQD = Path.Combine(mDir, "CS-120.CQD");
            DaldaDex.gcKXCS xCS = new DaldaDex.gcKXCS { mCH = 120 };
            xCS.mPoints.Add(new KXPoint(1, 2, true, 1, "P1", "-", -3.5, 120, 10.25, 0, 0));
            xWriteBinary(xCQD, xCS);
            // DeserialiseCS is given chainage 120, matching the written section's mCH, and the
            // 10.25 passed to KXPoint comes back as the first point's Z.
            Assert.Equal(10.25, DaldaDex.CQ_KX_DLL.DeserialiseCS(120, xCQD).mPoints[0].Z);

            // A file naming a type these files never hold is refused, not built.
            xWriteBinary(xFile, new System.Collections.Hashtable { { "Existing Ground", 1 } });
            Assert.IsNotType<System.Collections.Hashtable>(BaseFunctions.BinDeserialise(xFile));
        }

        /// <summary>
        /// The using block closes the file before any reader opens it.
        /// </summary>
        private static void xWriteBinary(string xFile, object xData)
        {
            using (FileStream xStream = File.Create(xFile))
                new BinaryFormatter().Serialize(xStream, xData);
        }
    }
}
