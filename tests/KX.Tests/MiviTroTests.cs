using MiviTro.Geometry;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace KX.Tests
{
    /// <summary>Job 19: the CAD component slice as a library, through its own document code.</summary>
    public class MiviTroTests
    {
        [Fact]
        public void PurgeRemovesUnusedLayerAndKeepsUsedOne()
        {
            vdDocument xDoc = new vdDocument();
            vdLayer xUsed = xDoc.Layers.Add("Used");
            vdLayer xUnused = xDoc.Layers.Add("Unused");
            vdLine xLine = new vdLine(xDoc, new gPoint(0, 0), new gPoint(10, 5));
            xLine.Layer = xUsed;
            xDoc.Model.Entities.AddItem(xLine);

            int xPurged = xDoc.Purge();

            Assert.True(xUnused.Deleted);
            Assert.False(xUsed.Deleted);
            Assert.False(xDoc.Layers.Standard.Deleted);
            Assert.True(xPurged >= 1);
        }
    }
}
