using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DaldaDex;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 18: the demo input writers. The drawing exercises of DemoLDT write DXFs that open in the
    /// drawing document with their figures.
    /// </summary>
    public class DemoDataTests : IDisposable
    {
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "kx-demo-" + Guid.NewGuid().ToString("N"));

        public DemoDataTests() { Directory.CreateDirectory(mDir); }

        public void Dispose() { Directory.Delete(mDir, true); KXChainages.Clear(); }

        [Fact]
        public void DrawingExercisesWriteDxfThatOpensWithTheirFigures()
        {
            DemoLDT.xCreateReadFrmDwgTxt(mDir);
            DemoLDT.xCreateReadFrmDwgStr(mDir);
            DemoLDT.xCreateReadFrmDwgBlk(mDir);
            DemoLDT.xCreateReadFrmDwgAlnHIP(mDir);
            int xPts = DemoLDT.LoadPtsIni().Count - 1; // below the header

            List<vdFigure> xTxt = xOpen("Demo PtsWithText", out _);
            Assert.Equal(xPts, xTxt.OfType<vdPoint>().Count());
            List<vdText> xLevels = xTxt.OfType<vdText>().ToList();
            Assert.Equal(xPts, xLevels.Count);
            vdPoint xP0 = xTxt.OfType<vdPoint>().First();
            Assert.Equal(xP0.InsertionPoint.z.ToString("0.000", CultureInfo.InvariantCulture), xLevels[0].TextString);

            List<vdFigure> xBlk = xOpen("Demo PtsWithBlk", out vdDocument xDoc);
            Assert.Equal(xPts, xBlk.OfType<vdInsert>().Count(p => p.Block != null && p.Block.Name == "PT"));
            Assert.NotNull(xDoc.Blocks.FindName("PT"));

            vdPolyline xString = xOpen("Demo String", out _).OfType<vdPolyline>().Single();
            Assert.Equal(DemoLDT.LoadString().Count(p => char.IsDigit(p[0])), xString.VertexList.Count);
            vdPolyline xHIP = xOpen("Demo HIP", out _).OfType<vdPolyline>().Single();
            Assert.Equal(DemoLDT.LoadHIP().Count - 1, xHIP.VertexList.Count);
            Assert.NotEmpty(xOpen("Demo Pts Ini", out _));
            // The sample sheet and boundary drawings, written out line by line as DXF text.
            File.WriteAllLines(Path.Combine(mDir, "Frame.DXF"), DemoDXF.LoadDemoFrame());
            File.WriteAllLines(Path.Combine(mDir, "Boundary.DXF"), DemoDXF.LoadBoundary());
            Assert.NotEmpty(xOpen("Frame", out _));
            Assert.NotEmpty(xOpen("Boundary", out _));
        }

        private List<vdFigure> xOpen(string xName, out vdDocument xDoc)
        {
            xDoc = new vdDocument();
            Assert.True(xDoc.Open(Path.Combine(mDir, xName + ".DXF")), xName);
            return xDoc.Model.Entities.Cast<vdFigure>().ToList();
        }
    }
}
