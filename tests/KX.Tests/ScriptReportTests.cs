/*
 * Drives whole script runs through the auto-run form against a temporary project filled by the
 * four-lane demo loader, then checks the spreadsheets and type assignments those runs leave
 * behind. Each test fills project data, calls xRun to add steps under script "101" and press Auto
 * Run, and then inspects the results. Message boxes raised during a run go through xAnswer into
 * mBoxes instead of waiting for a user, so tests can assert exactly which prompts appeared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaDex;
using DevExpress.Spreadsheet;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Report and Type-Range-Read steps of a script (frmKXAutoRunScript, steps kept by KXScripts)
    /// run by its Auto Run button, on the demo four-lane project as its loader fills it.
    /// </summary>
    public class ScriptReportTests : BoxGuarded
    {
        /// <summary>
        /// Filled during a run by xAnswer; because each test class instance runs one test, it
        /// starts empty for every test.
        /// </summary>
        readonly List<string> mBoxes = new List<string>();

        /// <summary>Message boxes are noted and answered Yes.</summary>
        protected override void xAnswer(Form f, string xText) { mBoxes.Add(xText); f.DialogResult = DialogResult.Yes; }

        /// <summary>The script's steps added to script "101" and run from the form's Auto Run button.</summary>
        static void xRun(params string[][] xSteps)
        {
            KXScripts.Add3("Script");
            // Steps shorter than five fields are padded: ElementAtOrDefault gives null past the
            // end, which becomes "".
            foreach (string[] x in xSteps)
                KXScripts.Add6("101", x[0], x[1], x.ElementAtOrDefault(2) ?? "", x.ElementAtOrDefault(3) ?? "", x.ElementAtOrDefault(4) ?? "", "", "");
            using (Form xFrm = new frmKXAutoRunScript(null))
            {
                // The load handler runs first so the tree holds the script nodes; without it
                // Nodes["101"] would find nothing to select.
                Priv.Click(xFrm, "frmKXExportImport_Load");
                TreeView xScripts = Priv.Get<TreeView>(xFrm, "TVAutoKXScript");
                xScripts.SelectedNode = xScripts.Nodes["101"];
                Priv.Click(xFrm, "btnAutoRun_Click");
            }
        }

        static Worksheet xSheet(TestProject xPrj, string xPattern)
        {
            Workbook xWB = new Workbook();
            // Assert.Single fails if the run wrote no report matching the pattern or more than
            // one, so stale files cannot be read by mistake.
            xWB.LoadDocument(Assert.Single(Directory.GetFiles(xPrj.File("Reports"), xPattern)));
            return xWB.Worksheets[0];
        }

        /// <summary>
        /// Cell values are read as text and parsed; callers pass row i + 1 because row 0 holds the
        /// headers.
        /// </summary>
        static double xNum(Worksheet xWS, int r, int c) { return double.Parse(xWS.Rows[r][c].Value.ToString()); }

        /// <summary>
        /// The demo survey and design levels; type Type-R (assigned at every chainage) builds the
        /// level FRL flat at the parameter FRL-L (declared) from offset -6 to 6; the area Fill lies between OGL and FRL.
        /// </summary>
        static void xDemoProject()
        {
            DemoPrj_HC_003_BD_Comp_FourLane.LoadProject();
            // FRL-L is the parameter that the CL point below takes its level from.
            KXParameters.AddRange(new List<KXParameter> { new KXParameter(101, 1, "FRL-L", 0, true) });
            KXLevels.AddRange(new List<KXLevel> { new KXLevel("LW_BYLAYER", "SOLID", -16777216, "FRL", 103101, 10020) });
            KXBuildDefs.Add(new KXBuildDef(1, "Points", 101, "PointGroup", KXBuildDefs.GetNewSeqNo(), "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"));
            KXBuildDefs.Add(new KXBuildDef(1, "Lines", 102, "LinesSeqGroup", KXBuildDefs.GetNewSeqNo(), "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"));
            ComputeTests.xPoint(1, 101001, "CL", "X-Y", "0", "0", "FRL-L", "1", "1");
            ComputeTests.xPoint(1, 101002, "EL", "dx-dy", "CL", "-6", "0", "1", "1");
            ComputeTests.xPoint(1, 101003, "ER", "dx-dy", "CL", "6", "0", "1", "1");
            ComputeTests.xLine(1, 102, 103101, "EL", "CL", "ER");
            // Clearing first leaves "Fill" as the only area, which is why the volume sheet's
            // second header cell is expected to read "Fill".
            KXAreaDefns.Clear();
            KXAreaDefns.Add3("Fill", "");
            Assert.True(KXAreaDefns.GetID3ByName("Fill", out string xID3));
            KXAreaDefns.Add6(xID3, 1, 1, "102101", "103101", "");
        }

        [Fact]
        public void ReportStepsWriteReportsOfTheBuiltSections()
        {
            using (TestProject xPrj = new TestProject())
            {
                xDemoProject();
                xRun(new[] { "Build-All", "104101" }, new[] { "Report-Sec-Area", "107103", "OGL", "FRL" },
                    new[] { "Report-Volume-All", "107121" }, new[] { "Report-Height", "107117", "FRL", "OGL", "0" });
                // An empty list shows that all four steps ran without raising any prompt or error
                // box.
                Assert.Empty(mBoxes);

                List<double> xCHs = KXChainages.GetList(true);
                Assert.Equal(11, xCHs.Count);
                // The fill area of each section: FRL minus OGL, by the trapezoids of the OGL
                // points from offset -6 to 6.
                List<double> xFill = xCHs.ConvertAll(ch =>
                {
                    KXCS.Deserialise(ch);
                    Assert.True(KXCS.GetPointsForLineNo(103101, out List<KXPoint> xFRL));
                    Assert.True(KXCS.GetPointsForLineNo(102101, out List<KXPoint> xOGL));
                    // Clipping to -6..6 matches the FRL width, and the next assertion requires OGL
                    // points exactly at both ends so the range agrees with the report's.
                    List<KXPoint> x = xOGL.Where(p => p.OS >= -6 && p.OS <= 6).OrderBy(p => p.OS).ToList();
                    Assert.Equal(new[] { -6.0, 6 }, new[] { x.First().OS, x.Last().OS });
                    // Each trapezoid takes the width times the mean depth of FRL below OGL; for
                    // example, OGL at 610 and 611 over offsets 0 to 6 with FRL 612 gives 6 * (1224
                    // - 611 - 610) / 2 = 9.
                    return Enumerable.Range(1, x.Count - 1).Sum(i => (x[i].OS - x[i - 1].OS) * (2 * xFRL[0].Z - x[i].Z - x[i - 1].Z) / 2);
                });

                Worksheet xSec = xSheet(xPrj, "Sectional Areas_OGL_FRL_*.xlsx");
                Worksheet xVol = xSheet(xPrj, "Volume All_*.xlsx");
                Worksheet xHt = xSheet(xPrj, "Height_FRL_OGL_0_*.xlsx");
                Assert.Equal("Fill", xVol.Rows[0][1].Value.ToString());
                double[] xOGL0 = { 610.029, 610.091, 610.149, 610.203, 610.326, 610.520, 610.701, 610.920, 611.148, 611.333, 611.445 };
                for (int i = 0; i < xCHs.Count; i++)
                {
                    // Column 0 of each sheet is the chainage, in the same order as the list, and
                    // column 2 of the areas sheet is the fill area.
                    Assert.Equal(xCHs[i], xNum(xSec, i + 1, 0));
                    Assert.Equal(xFill[i], xNum(xSec, i + 1, 2), 0.001);
                    Assert.Equal(xCHs[i], xNum(xVol, i + 1, 0));
                    // The first row has no previous section, so volumes are checked only from the
                    // second chainage onward, as the average end area times 10.
                    if (i > 0)
                    {
                        Assert.Equal(10 * (xFill[i] + xFill[i - 1]) / 2, xNum(xSec, i + 1, 6), 0.01);
                        Assert.Equal(10 * (xFill[i] + xFill[i - 1]) / 2, xNum(xVol, i + 1, 1), 0.01);
                    }
                    // Height at the centre line: FRL-L of the demo values minus the demo OGL.
                    Assert.Equal(612 + 0.1 * i - xOGL0[i], xNum(xHt, i + 1, 4), 0.001);
                }
            }
        }

        [Fact]
        public void TypeRangeReadAssignsTheFilesTypesOverItsRanges()
        {
            using (TestProject xPrj = new TestProject())
            {
                DemoPrj_HC_003_BD_Comp_FourLane.LoadProject();
                // The true flag is passed so that Road-R and Road-L are added with type numbers 1
                // and 2, which the assertions below look for.
                KXTypes.AddRange(new List<KXType> { new KXType("Road-R", 1, true), new KXType("Road-L", 2, true) }, true);
                File.WriteAllLines(xPrj.File("Ranges.CSV"), new[] { "From,To,Types", "0,40,Road-R", "50,100,Road-L,Road-R" });
                xRun(new[] { "Type-Range-Read", "103102", "Ranges" });
                // The step asks once before replacing existing assignments; the Yes from xAnswer
                // lets it go on.
                Assert.Equal(new[] { "All Existing Assign Will Be Deleted, Are You Sure?" }, mBoxes);
                // Chainage 40 lies on the upper bound of the first range and gets type 1 alone, so
                // the bound is inclusive.
                Assert.Equal(new[] { 1 }, KXTypeAssigns.GetListForCH(40).ConvertAll(p => p.TypeNo));
                // The order follows the file's column order, Road-L then Road-R, not the type
                // numbers.
                Assert.Equal(new[] { 2, 1 }, KXTypeAssigns.GetListForCH(50).ConvertAll(p => p.TypeNo));
                Assert.Equal(11, KXTypeAssigns.GetList().Select(p => p.CH).Distinct().Count());
            }
        }
    }
}
