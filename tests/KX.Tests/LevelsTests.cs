using System.Collections.Generic;
using System.IO;
using DaldaDex;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>Job 2: levels declared and read from CSV into the project's cross-sections.</summary>
    public class LevelsTests
    {
        [Fact]
        public void VerticalCsvImportStoresEachChainageSection()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXLevels.AddRange(new List<KXLevel> { new KXLevel("CONTINUOUS", 1, "OGL", 1001, 1) }, true);
                string xCsv = xPrj.File("ogl.csv");
                File.WriteAllLines(xCsv, new[] { "CH,OS,RL", "0,-5,100.5", "0,5,101", "0,0,100.75", "10,-5,99", "10,5,99.5", "bad,row" });

                Assert.True(KXLevels.ReadFile_V(xCsv, 1001, true, true, false));

                Assert.Equal(new List<double> { 0, 10 }, KXChainages.GetList(false));
                KXCS.Deserialise(0);
                Assert.True(KXCS.GetPointsForLineNo(1001, out List<KXPoint> xPts));
                Assert.Equal(new[] { -5.0, 0, 5 }, xPts.ConvertAll(p => p.OS));
                Assert.Equal(100.75, xPts[1].Z);
                KXCS.Deserialise(10);
                KXCS.GetPointsForLineNo(1001, out xPts);
                Assert.Equal(2, xPts.Count);
            }
        }
    }
}
