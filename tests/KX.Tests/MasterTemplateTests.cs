using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// A master template saved by frmMT's own Save buttons (their confirmation answered)
    /// gives parameters, levels, types, assignments and build definitions from which a section
    /// builds on the demo ground.
    /// </summary>
    public class MasterTemplateTests : BoxGuarded
    {
        readonly List<string> mBoxes = new List<string>();
        DialogResult mAnswer = DialogResult.Yes;

        protected override void xAnswer(Form f, string xText) { mBoxes.Add(xText); f.DialogResult = mAnswer; }

        public override void Dispose()
        {
            KXChainages.Clear(); // other classes expect to start with no chainages
            base.Dispose();
        }

        /// <summary>The demo ground read as the project's OGL, at chainages 0 to 100.</summary>
        static void xOGL(TestProject xPrj)
        {
            File.WriteAllLines(xPrj.File("OGL.CSV"), new[] { "CH,OS,RL" }.Concat(DemoData.GetDemoOGL().Select(p => p.CH + "," + p.OS + "," + p.Z)));
            KXChainages.Clear();
            Assert.True(KXLevels.ReadFile_V(xPrj.File("OGL.CSV"), 102101, true, true, false));
        }

        /// <summary>The value of a parameter typed into a template's parameter grid.</summary>
        static void xSet(Form xFrm, string xGrid, string xName, string xValue)
        {
            Priv.Get<DataGridView>(xFrm, xGrid).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == xName).Cells[1].Value = xValue;
        }

        [Fact]
        public void RoadTemplateGivesADefinitionThatBuildsTheSectionOnTheGround()
        {
            using (TestProject xPrj = new TestProject())
            using (frmMT xFrm = new frmMT("Roads"))
            {
                xOGL(xPrj);
                Priv.Click(xFrm, "frmMT_Load");
                Priv.Get<CheckBox>(xFrm, "CHKRoadsMedian").Checked = false;
                Priv.Get<CheckBox>(xFrm, "CHKRoadsPCC").Checked = false;
                Priv.Get<TextBox>(xFrm, "txtRoadsFixedOuter").Text = "BC,DBM";
                Priv.Get<TextBox>(xFrm, "txtRoadsFullWidth").Text = "GSB";
                Priv.Click(xFrm, "btnRoadsParams_Click");
                xSet(xFrm, "DGV", "FRL", "612");
                Priv.Click(xFrm, "btnRoadsSave_Click");
                Assert.Equal(new[] { "All Existing Build Definition Will Be Deleted, Do You Want To Continue ?" }, mBoxes);
                xOGL(xPrj); // the save deletes the project's sections, the ground with them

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
                KXPoint xE1 = xPt("E1-R", xR), xE2 = xPt("E2-R", xR), xToe = xPt("Toe-R", xR);
                // FRL on the centre line; the carriageway 3.5 wide at 2.5%, the shoulder 1.5 at 3%.
                Assert.Equal(new[] { "0,612", "3.5,611.9125", "5,611.8675", "-3.5,611.9125" },
                    new[] { xPt("CL-R", xR), xE1, xE2, xPt("E1-L", xL6) }.Select(p => Math.Round(p.OS, 4) + "," + Math.Round(p.Z, 4)));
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
                xOGL(xPrj);
                Priv.Click(xFrm, "frmMT_Load");
                xSet(xFrm, "DGVRailWaysParam", "FL", "612");
                Priv.Get<RadioButton>(xFrm, "rdoRailWaysST").Checked = true;
                // No to the confirmation saves nothing.
                mAnswer = DialogResult.No;
                Priv.Click(xFrm, "btnRailWaysSave_Click");
                Assert.DoesNotContain(KXTypes.GetList(), p => p.Name == "New-Fill-R");
                mAnswer = DialogResult.Yes;
                Priv.Click(xFrm, "btnRailWaysSave_Click");
                Assert.Equal(2, mBoxes.Count);
                xOGL(xPrj);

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
