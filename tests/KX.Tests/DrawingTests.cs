using System;
using System.Collections.Generic;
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
    /// Job 8: cross-section drawings drawn by KXDwg into the framed control's document and written
    /// as DXF, read back through the CAD stand-in's Open.
    /// </summary>
    public class DrawingTests : BoxGuarded
    {
        /// <summary>
        /// The road project of ComputeTests built from chainage 0 to 20 (30 keeps only its OGL),
        /// with one bottom text row (the OGL levels) set up for the right type.
        /// </summary>
        static void xBuiltRoad(TestProject xPrj)
        {
            ComputeTests.xRoadProject(xPrj);
            foreach (double xCH in new[] { 0, 10, 12.5, 20 })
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
        public void RangeInOneDrawingWithSeparateLayersIsWrittenAsOneDxf()
        {
            using (TestProject xPrj = new TestProject())
            {
                xBuiltRoad(xPrj);
                // frmKXBuildAll's "Generate CS" with "Single Drawing Multiple CS" and "Seperate
                // Layers": each chainage from..to drawn into its one document, then saved once.
                vdDocument xDoc = xNewDocument();
                foreach (double xCH in new[] { 0.0, 10 })
                {
                    KXChainages.CurKM = xCH;
                    Assert.True(KXDwg.DrawCSSingle(xDoc, true, true));
                }
                string xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", 0.0) + "-" + string.Format("{0:0000000}", 10.0) + ".dxf";
                typeof(KXDwg).GetMethod("SaveDwgForSingleDwgMultiLayer", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { xFile });

                // Levels go on layers named after them, for both chainages; the rest of each
                // section (border, bottom text row) stays on its chainage's layer.
                List<vdFigure> xFigs = xRead(xFile);
                Assert.Equal(new[] { "-20,99;0,100;20,101", "-20,103;20,103" }, BuildDefinitionTests.xPLines(xFigs, "OGL"));
                Assert.Equal(new[] { "0,102;3.5,101.93;6.6909,100.3345", "0,101.5;3.5,101.43;3.5,101.43" }, BuildDefinitionTests.xPLines(xFigs, "FRL-R"));
                Assert.Single(BuildDefinitionTests.xPLines(xFigs, "FRL-L"));
                Assert.Equal(new[] { "103.000", "103.000", "OGL RL" }, xFigs.Where(p => p.Layer.Name == "CS-0000010").OfType<vdText>().Select(p => p.TextString));
                Assert.Equal(4, xFigs.Count(p => p.Layer.Name == "CS-0000000" && p is vdText));
            }
        }
    }
}
