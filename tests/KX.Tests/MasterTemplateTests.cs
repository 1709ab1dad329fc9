using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using Xunit;
using static KX.Tests.ProjectTests;

namespace KX.Tests
{
    /// <summary>
    /// Job 13: a master template saved from frmMT's road tab (its clear-all and save steps, the
    /// confirmation box left out) gives parameters, levels, types, assignments and build
    /// definitions from which a section builds.
    /// </summary>
    public class MasterTemplateTests : System.IDisposable
    {
        // Other classes expect to start with no chainages.
        public void Dispose() { KXChainages.Clear(); }

        [Fact]
        public void RoadTemplateGivesADefinitionThatBuildsTheSectionOnTheGround()
        {
            using (TestProject xPrj = new TestProject())
            using (frmMT xFrm = new frmMT("Roads"))
            {
                File.WriteAllLines(xPrj.File("OGL.CSV"), new[] { "CH,OS,RL" }.Concat(DemoData.GetDemoOGL().Select(p => p.CH + "," + p.OS + "," + p.Z)));
                KXChainages.Clear();
                Assert.True(KXLevels.ReadFile_V(xPrj.File("OGL.CSV"), 102101, true, true, false));

                Get<CheckBox>(xFrm, "CHKRoadsMedian").Checked = false;
                Get<CheckBox>(xFrm, "CHKRoadsPCC").Checked = false;
                Get<TextBox>(xFrm, "txtRoadsFixedOuter").Text = "BC,DBM";
                Get<TextBox>(xFrm, "txtRoadsFullWidth").Text = "GSB";
                Call(xFrm, "btnRoadsParams_Click", null, EventArgs.Empty);
                DataGridView DGV = Get<DataGridView>(xFrm, "DGV");
                DGV.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "FRL").Cells[1].Value = "612";
                // SaveRoadMT after its confirmation: clear everything, then write the template.
                Call(xFrm, "xClearAll");
                KXMTRoadNoMed.Save(DGV, Get<CheckBox>(xFrm, "CHKRoadsPCC"), Get<CheckBox>(xFrm, "CHKRoadsAutoDetect"), Get<CheckBox>(xFrm, "CHKRoadsInnerSh"),
                    Get<CheckBox>(xFrm, "CHKRoadsAlignment"), Get<TextBox>(xFrm, "txtRoadsFixedOuter"), Get<TextBox>(xFrm, "txtRoadsFixedInner"),
                    Get<TextBox>(xFrm, "txtRoadsFullWidth"), Get<TextBox>(xFrm, "txtRoadsPCCLayers"));

                Assert.Equal(612, KXParameters.GetValue("FRL", 0));
                Assert.Equal(0.04, KXParameters.GetValue("Tk-BC", 0));
                Assert.True(KXParameters.Exists6("EmbSlope"));
                foreach (string xL in new[] { "Sh-R", "BC-L", "GSB-R", "SG-L", "Emb-R", "Side-L" })
                    Assert.True(KXLevels.NameExists(xL), xL);
                Assert.Equal(new[] { "New-Fill-R", "New-Fill-L", "New-Cut-R", "New-Cut-L" }, KXTypes.GetList().ConvertAll(p => p.Name));
                short xR = KXTypes.GetIdFromName("New-Fill-R"), xL6 = KXTypes.GetIdFromName("New-Fill-L");
                Assert.Equal(new[] { (int)xR, xL6 }, KXTypeAssigns.GetListForCH(50).ConvertAll(p => p.TypeNo));
                Assert.Equal(11 * 2, KXTypeAssigns.GetList().Count);
                Assert.Contains(KXBuildDefs.GetListByType(xR), p => p.xCMDType == "Point" && p.xBDName == "Toe-R");

                KXChainages.CurKM = 50;
                Assert.True(KXEngine.xBuildSingle(false));
                KXPoint xCL = xPt("CL-R", xR), xE1 = xPt("E1-R", xR), xE2 = xPt("E2-R", xR), xToe = xPt("Toe-R", xR);
                Assert.Equal(0, xCL.OS, 1e-6);
                Assert.Equal(612, xCL.Z, 1e-6);
                Assert.Equal(3.5, xE1.OS, 1e-6);
                Assert.Equal(612 - 3.5 * 0.025, xE1.Z, 1e-6);
                Assert.Equal(5, xE2.OS, 1e-6);
                Assert.Equal(612 - 3.5 * 0.025 - 1.5 * 0.03, xE2.Z, 1e-6);
                Assert.Equal(-3.5, xPt("E1-L", xL6).OS, 1e-6);
                Assert.Equal(xE1.Z - 0.04 - 0.06, xPt("DBM-E1-R", xR).Z, 1e-6);
                // The fill slope runs down from the shoulder edge until it meets the ground.
                Assert.True(xToe.OS > 5 && xToe.Z < xE2.Z);
                Assert.Equal(xGround(xToe.OS), xToe.Z, 0.005);
                Assert.Equal(0.5, (xE2.Z - xToe.Z) / (xToe.OS - xE2.OS), 1e-6); // EmbSlope
            }
        }

        [Fact]
        public void RailwayTemplateBuildsTheFormationBallastAndLayersFromItsParameters()
        {
            using (TestProject xPrj = new TestProject())
            using (frmMT xFrm = new frmMT("Railways"))
            {
                File.WriteAllLines(xPrj.File("OGL.CSV"), new[] { "CH,OS,RL" }.Concat(DemoData.GetDemoOGL().Select(p => p.CH + "," + p.OS + "," + p.Z)));
                KXChainages.Clear();
                Assert.True(KXLevels.ReadFile_V(xPrj.File("OGL.CSV"), 102101, true, true, false));
                Call(xFrm, "xRailWaysGetSettings");
                DataGridView DGV = Get<DataGridView>(xFrm, "DGVRailWaysParam");
                DGV.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "FL").Cells[1].Value = "612";
                Get<RadioButton>(xFrm, "rdoRailWaysST").Checked = true;
                // btnRailWaysSave_Click after its confirmation.
                Call(xFrm, "xClearAll");
                KXMTRailWays.Define(DGV, Get<RadioButton>(xFrm, "rdoRailWaysST"));

                KXChainages.CurKM = 50;
                Assert.True(KXEngine.xBuildSingle(false));
                short xR = KXTypes.GetIdFromName("New-Fill-R");
                // Formation 3.425 wide falling 0.033; ballast 0.35 thick, its top 2.1 wide over
                // the single track on the centre line; blanket 0.6 and subgrade 1 below.
                Assert.Equal(new[] { "0,612", "3.425,611.887", "2.1,612.35", "0,611.4", "0,610.4" },
                    new[] { "CL-R", "F1-R", "BT1-R", "BL-CL-R", "SG-CL-R" }.Select(n => xPt(n, xR)).Select(p => Math.Round(p.OS, 4) + "," + Math.Round(p.Z, 4)));
                // The embankment runs down from the formation edge at 1 in 2 to the ground.
                KXPoint xF1 = xPt("F1-R", xR), xToe = xPt("Toe-R", xR);
                Assert.Equal(0.5, (xF1.Z - xToe.Z) / (xToe.OS - xF1.OS), 1e-6);
                Assert.Equal(xGround(xToe.OS), xToe.Z, 0.005);
            }
        }

        private static KXPoint xPt(string xName, int xType)
        {
            Assert.True(KXCS.GetPointFromName(xName, xType, out KXPoint xP), xName);
            return xP;
        }

        private static double xGround(double xOS)
        {
            List<KXPoint> xG = DemoData.GetDemoOGL().FindAll(p => p.CH == 50);
            int i = xG.FindIndex(p => p.OS >= xOS);
            return xG[i - 1].Z + (xOS - xG[i - 1].OS) * (xG[i].Z - xG[i - 1].Z) / (xG[i].OS - xG[i - 1].OS);
        }
    }
}
