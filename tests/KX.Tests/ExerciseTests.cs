using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// The demo data writers, through the LDT exercise dialog that the main window opens
    /// from Help. Create writes the selected exercise's files into the project folder; the CSV
    /// loads in the spreadsheet as frmExtractData's Open File loads it, and the DXF opens in the
    /// drawing document.
    /// </summary>
    public class ExerciseTests : BoxGuarded
    {
        [Fact]
        public void SelectedExerciseWritesItsFilesIntoTheProject()
        {
            using (TestProject xPrj = new TestProject())
            using (frmDemoLDT xFrm = new frmDemoLDT())
            {
                xFrm.Show();
                TreeView TV = Priv.Get<TreeView>(xFrm, "TV");

                // An exercise with no files of its own writes nothing.
                TV.SelectedNode = TV.Nodes.Find("104101", true)[0];
                Priv.Click(xFrm, "btnCreate_Click");
                Assert.Empty(Directory.GetFiles(xPrj.File("")));
                Assert.Equal("No Files For This Exercise", Priv.Get<Label>(xFrm, "lblInfo").Text);

                // "Volume Calculation By Grid": the initial and final points and the boundary.
                TV.SelectedNode = TV.Nodes.Find("103101", true)[0];
                Priv.Click(xFrm, "btnCreate_Click");
                Assert.Equal(new[] { "Demo Boundary.CSV", "Demo Pts Fin.CSV", "Demo Pts Ini.CSV" }, Directory.GetFiles(xPrj.File("")).Select(Path.GetFileName).OrderBy(p => p));
                DevExpress.Spreadsheet.Workbook xWB = new DevExpress.Spreadsheet.Workbook();
                xWB.LoadDocument(xPrj.File("Demo Pts Ini.CSV"));
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // The header, the first of the 164 points.
                Assert.Equal(new[] { "X", "Y", "Z", "Code", "12.198", "21.998", "98.03", "-" }, new[] { 0, 1 }.SelectMany(r => Enumerable.Range(0, 4).Select(c => xWS.Rows[r][c].DisplayText)));
                Assert.Equal(164, xWS.GetUsedRange().BottomRowIndex);

                // "Read From Drawing - Text": points with their levels as text, in a DXF.
                TV.SelectedNode = TV.Nodes.Find("105102", true)[0];
                Priv.Click(xFrm, "btnCreate_Click");
                vdDocument xDoc = new vdDocument();
                Assert.True(xDoc.Open(xPrj.File("Demo PtsWithText.DXF")));
                // Each of the 164 points with its level beside it as text.
                vdFigure[] xFig = xDoc.Model.Entities.Cast<vdFigure>().ToArray();
                Assert.Equal(xFig.OfType<vdPoint>().Select(p => p.InsertionPoint.z.ToString("0.000", CultureInfo.InvariantCulture)), xFig.OfType<vdText>().Select(p => p.TextString));
                Assert.Equal(164, xFig.OfType<vdText>().Count());
            }
        }
    }
}
