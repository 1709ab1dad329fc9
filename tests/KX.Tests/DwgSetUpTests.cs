using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 7: the drawing set-up forms (shown under Xvfb as the main window opens them): a setting
    /// changed through the form's own handlers, saved as the form saves on closing, read back
    /// with the project, then the section drawn with it.
    /// </summary>
    public class DwgSetUpTests : BoxGuarded
    {
        /// <summary>The road of ComputeTests built at chainage 0.</summary>
        static void xBuiltRoad(TestProject xPrj)
        {
            ComputeTests.xRoadProject(xPrj);
            KXChainages.CurKM = 0;
            Assert.True(KXEngine.xBuildSingle(false));
        }

        /// <summary>The settings read back from the project file, then chainage 0 drawn and read from its DXF.</summary>
        static List<vdFigure> xReadBackAndDraw(TestProject xPrj)
        {
            DwgDetails.Clear();
            KXFunctions.XMLDeserializeKXSettings();
            KXChainages.CurKM = 0;
            Assert.True(KXDwg.DrawCSSingle(new vdControls.vdFramedControl().BaseControl.ActiveDocument, false, false));
            vdDocument xDoc = new vdDocument();
            Assert.True(xDoc.Open(xPrj.File("DWGCS/CS-0000000.dxf")));
            return xDoc.Model.Entities.Cast<vdFigure>().ToList();
        }

        [Fact]
        public void GeneralScaleSetOnTheFormIsSavedAndDrawnWith()
        {
            using (TestProject xPrj = new TestProject())
            {
                xBuiltRoad(xPrj);
                Form xFrm = new frmDwgSetUp("General");
                xFrm.Show();
                // Two vertical units to a drawing unit.
                Priv.Get<TextBox>(xFrm, "txtGeneralVDwg").Text = "2";
                Priv.Get<TextBox>(xFrm, "txtGeneralHDwg").Text = "1";
                Priv.Click(xFrm, "btnGeneralSaveAll_Click");
                xFrm.Close();

                List<vdFigure> xFigs = xReadBackAndDraw(xPrj);
                Assert.Equal("2", DwgDetails.GetNonTypeItem("SetUpScale").V1);
                Assert.Contains("-20,49.5;0,50;20,50.5", BuildDefinitionTests.xPLines(xFigs, "CS-0000000"));
            }
        }

        [Fact]
        public void TrimSetOnTheFormIsSavedAndDrawnWith()
        {
            using (TestProject xPrj = new TestProject())
            {
                xBuiltRoad(xPrj);
                Form xFrm = new frmDwgSetUp1("Trim");
                xFrm.Show();
                // The OGL kept only below the right type's FRL.
                foreach (var xPick in new[] { ("TVTrimLevelToTrim", "102101"), ("TVTrimCuttingEdge", "104101") })
                {
                    TreeView TV = Priv.Get<TreeView>(xFrm, xPick.Item1);
                    TV.SelectedNode = TV.Nodes.Find(xPick.Item2, true)[0];
                }
                Priv.Get<RadioButton>(xFrm, "RBTrimHigh").Checked = true;
                Priv.Click(xFrm, "btnTrimSave_Click");
                xFrm.Close();

                List<vdFigure> xFigs = xReadBackAndDraw(xPrj);
                Assert.Equal("Line104101", DwgDetails.GetListType(1).Single(p => p.xItem == "Trim").V2);
                // The OGL line gives way to its stretch under the FRL, from the centre line to the toe.
                Assert.DoesNotContain("-20,99;0,100;20,101", BuildDefinitionTests.xPLines(xFigs, "CS-0000000"));
                Assert.Equal(new[] { "0,100-3.5,100.175", "3.5,100.175-6.6908,100.3345" }, xFigs.OfType<vdLine>().Where(p => p.StartPoint.x >= 0)
                    .Select(p => System.Math.Round(p.StartPoint.x, 4) + "," + System.Math.Round(p.StartPoint.y, 4) + "-" + System.Math.Round(p.EndPoint.x, 4) + "," + System.Math.Round(p.EndPoint.y, 4)));
            }
        }
    }
}
