using System;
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
    /// Cross-section drawings drawn by KXDwg into the framed control's document and written
    /// as DXF, read back through the CAD stand-in's Open.
    /// </summary>
    public class DrawingTests : BoxGuarded
    {
        /// <summary>
        /// The road project of ComputeTests (on the given survey), with one bottom text row (the
        /// OGL levels) set up for the right type; with xBuild, built from chainage 0 to 20 (30
        /// keeps only its OGL).
        /// </summary>
        internal static void xBuiltRoad(TestProject xPrj, bool xBuild = true, IEnumerable<string> xOGL = null, double xFRL = 102, double xFRL10 = 101.5)
        {
            ComputeTests.xRoadProject(xPrj, xOGL, xFRL, xFRL10);
            foreach (double xCH in xBuild ? new[] { 0, 10, 12.5, 20 } : new double[0])
            {
                KXChainages.CurKM = xCH;
                KXEngine.xBuildSingle(false);
            }
            DwgDetails.AddSingle(new KXDwgDetails("--", "--", "-", "-", "--", "-", "1", "-", "OGL RL", "0", "-", "Line102101", "Level-RLs", "1", "BotTextRow", "KX-BTR", 1101001, 1));
        }

        static vdDocument xNewDocument() { return new vdControls.vdFramedControl().BaseControl.ActiveDocument; }

        static List<vdFigure> xRead(string xFile)
        {
            vdDocument xDoc = new vdDocument();
            Assert.True(xDoc.Open(xFile));
            return xDoc.Model.Entities.Cast<vdFigure>().ToList();
        }

        [Fact]
        public void SectionDrawingIsWrittenAsDxfWithItsLevelsAndTextsOnTheChainageLayer()
        {
            using (TestProject xPrj = new TestProject())
            {
                xBuiltRoad(xPrj);
                vdDocument xDoc = xNewDocument();
                KXChainages.CurKM = 0;
                Assert.True(KXDwg.DrawCSSingle(xDoc, false, false));

                // The file the drawing set-up forms reopen as their preview (chainage padded to
                // seven digits), holding the levels of both types, the border and the bottom text
                // row (title and OGL levels), all on the chainage's layer.
                List<vdFigure> xFigs = xRead(xPrj.File("DWGCS/CS-0000000.dxf"));
                Assert.All(xFigs, p => Assert.Equal("CS-0000000", p.Layer.Name));
                Assert.Equal(new[] { "-20,99;0,100;20,101", "0,102;-3.5,101.93;-8.1778,99.5911", "0,102;3.5,101.93;6.6909,100.3345" }, BuildDefinitionTests.xPLines(xFigs, "CS-0000000"));
                Assert.Equal(new[] { "99.000", "100.000", "101.000", "OGL RL" }, xFigs.OfType<vdText>().Select(p => p.TextString));
                Assert.Equal(3, xFigs.OfType<vdLine>().Count());

                // A fractional chainage names its file with '_' and its layer in thousandths.
                KXChainages.CurKM = 12.5;
                Assert.True(KXDwg.DrawCSSingle(xDoc, false, false));
                Assert.Equal("CS-0012500", xRead(xPrj.File("DWGCS/CS-0000012_5.dxf"))[0].Layer.Name);

                // Below datum, the border still reaches above the highest level (-2.5).
                KXChainages.CurKM = 30;
                Assert.True(KXDwg.DrawCSSingle(xDoc, false, false));
                xFigs = xRead(BCFunctions.GetDwgName(30));
                Assert.Contains("-20,-3;20,-2.5", BuildDefinitionTests.xPLines(xFigs, "CS-0000030"));
                Assert.True(xFigs.OfType<vdLine>().Max(p => Math.Max(p.StartPoint.y, p.EndPoint.y)) >= -2.5);
            }
        }

        [Fact]
        public void PointNamesArePlacedAtTheScalesOfTheSectionJustDrawn()
        {
            using (TestProject xPrj = new TestProject())
            {
                xBuiltRoad(xPrj);
                vdDocument xDoc = xNewDocument();
                KXChainages.CurKM = 0;
                // The same section drawn at 1:2 and then at 1:4 in the same document.
                foreach (double xScale in new[] { 2.0, 4.0 })
                {
                    DwgDetails.DelByTypeAndItem(0, "SetUpScale");
                    DwgDetails.AddSingle(new KXDwgDetails(0, 0, "-", "SetUpScale", xScale.ToString(), xScale.ToString(), "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"));
                    Assert.True(KXDwg.DrawCSSingle(xDoc, false, false));
                    KXPoint xP = KXCS.CS.mPoints.First(p => p.CH == 0 && p.PtNo != "-" && p.OS != 0);
                    KXDwg.DrawPtNames(xDoc, 0, new List<string> { xP.PtNo });
                    vdText xT = xDoc.ActiveLayOut.Entities.OfType<vdText>().Last(p => p.TextString == xP.PtNo);
                    Assert.Equal(new[] { xP.OS / xScale, xP.Z / xScale }, new[] { xT.InsertionPoint.x, xT.InsertionPoint.y }.Select(p => Math.Round(p, 4)));
                }
            }
        }

        [Fact]
        public void RangeInOneDrawingWithSeparateLayersIsWrittenAsOneDxf()
        {
            using (TestProject xPrj = new TestProject())
            {
                // The demo survey, which the build form's licence check lets through.
                xBuiltRoad(xPrj, false, DemoData.GetDemoOGL().Select(p => p.CH + "," + p.OS + "," + p.Z), 612, 609);
                using (frmKXBuildAll xFrm = new frmKXBuildAll(CQBVar.PrjName))
                {
                    Priv.Click(xFrm, "frmKXBuildAll_Load");
                    Priv.Get<TextBox>(xFrm, "txtCHTo").Text = "10";
                    foreach (string xChk in new[] { "ChkBuild", "ChkGenerateCS", "ChkSingleDrawingMultipleCS", "chkSeperateLayers" })
                        Priv.Get<CheckBox>(xFrm, xChk).Checked = true;
                    Priv.Click(xFrm, "btnBuild_Click");
                }

                // Levels go on layers named after them, for both chainages; the rest of each
                // section (border, bottom text row) stays on its chainage's layer.
                List<vdFigure> xFigs = xRead(xPrj.File("DWGCS/CS-0000000-0000010.dxf"));
                Assert.Equal(2, BuildDefinitionTests.xPLines(xFigs, "OGL").Count);
                Assert.Equal(new[] { "0,612;3.5,611.93;7.9203,609.7199", "0,609;3.5,608.93;3.5,608.93" }, BuildDefinitionTests.xPLines(xFigs, "FRL-R"));
                Assert.Single(BuildDefinitionTests.xPLines(xFigs, "FRL-L"));
                Assert.Equal(new[] { "CS-0000000", "CS-0000010" }, xFigs.OfType<vdText>().Select(p => p.Layer.Name).Distinct());
                Assert.Equal(2, xFigs.OfType<vdText>().Count(p => p.TextString == "OGL RL"));
            }
        }
    }
}
