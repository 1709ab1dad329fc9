using System.Collections.Generic;
using System.IO;
using DaldaDex;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 7: drawing set-up rows (DwgDetails, DwgDetails1) and text styles (gFonts) as the set-up
    /// forms save them, through the project settings file and the network shell's DwgSetUp*.XML.
    /// </summary>
    public class DwgSetUpTests : BoxGuarded
    {
        [Fact]
        public void SetUpRowsAndStylesAreSavedAndReadBack()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXFunctions.XMLDeserializeKXSettings();
                gFonts.Clear();
                // A trim row, a hatch row (palette colour 1, no condition) as frmDwgSetUpHatch saves
                // it, and a drawing block whose last row asks for the settings file.
                KXFunctions.AddDwgDetailTrim(102101, 102102, "High", 1);
                DwgDetails.AddSingle(new KXDwgDetails("-", "-", "-", "-", "-", "", "1", "Low", "Seq", "102102", "0", "1", "ANSI31", "102101", "Hatch", "KX-General", 115101, 1));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", "0.5", "dX", "Blk1", "DwgBlocks", 1), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", "KX-Linear", "FontID", "Blk1", "DwgBlocks", 1), true);
                Assert.True(File.Exists(xPrj.File("Settings/KXSettings-Prj1.XML")));

                DwgDetails.Clear(); DwgDetails1.Clear();
                KXFunctions.XMLDeserializeKXSettings();
                Assert.Equal("Line102101", DwgDetails.GetByTypeEntKey(1, 114100).V1);
                KXDwgDetails xHatch = DwgDetails.GetByTypeEntKey(1, "115101");
                Assert.Equal("-", xHatch.V9);
                Assert.Equal(System.Drawing.Color.Yellow.ToArgb().ToString(), xHatch.V8);
                Assert.Equal(new[] { "dX", "FontID" }, DwgDetails1.GetListType(1).ConvertAll(p => p.V2));
                // Every item has its default style; a style gone from the list falls back to it.
                Assert.Equal(90, gFonts.GetByName("KX-Verticals").Oritentation);
                Assert.Equal("KX-Leader", gFonts.GetByName("Deleted", "KX-Leader").xName);

                // frmKXNetMain's Save and Load of DwgSetUp.XML / DwgSetUp1.XML.
                BaseFunctions.xXMLSerialize(DwgDetails.GetList(), xPrj.File("DwgSetUp.XML"));
                BaseFunctions.xXMLSerialize(DwgDetails1.GetList(), xPrj.File("DwgSetUp1.XML"));
                DwgDetails.Clear(); DwgDetails1.Clear();
                DwgDetails.LoadList(BaseFunctions.xXMLDeSerialize<KXDwgDetails>(xPrj.File("DwgSetUp.XML")));
                DwgDetails1.LoadList(BaseFunctions.xXMLDeSerialize<KXDwgDetails1>(xPrj.File("DwgSetUp1.XML")));
                Assert.Equal(2, DwgDetails.GetListType(1).Count);
                Assert.Equal(2, DwgDetails1.GetListType(1).Count);
            }
        }

        [Fact]
        public void DeletesTouchOnlyTheirTypeAndGroup()
        {
            DwgDetails.AddRange(new List<KXDwgDetails> { new KXDwgDetails(1, 114101, "-", "Trim", "a", "", "", "", "", "", "", "", "", "", "", "", "", ""),
                new KXDwgDetails(1, 114102, "-", "Trim", "b", "", "", "", "", "", "", "", "", "", "", "", "", ""),
                new KXDwgDetails(1, 121101, "-", "TTR", "c", "", "", "", "", "", "", "", "", "", "", "", "", ""),
                new KXDwgDetails(2, 114101, "-", "Trim", "d", "", "", "", "", "", "", "", "", "", "", "", "", "") }, true);
            DwgDetails.DelByGroup(1, 114);
            Assert.Equal(new[] { "c", "d" }, DwgDetails.GetList().ConvertAll(p => p.V1));

            // A data block's settings go, its cells (V2 "Data") stay.
            DwgDetails1.AddRange(new List<KXDwgDetails1> { new KXDwgDetails1("-", "-", "-", "1", "Rows", "DB1", "DataBlock", 1),
                new KXDwgDetails1("-", "-", "0", "0", "Data", "DB1", "DataBlock", 1) }, true);
            DwgDetails1.DelByTypeDBMisc(1, "DataBlock", "DB1");
            Assert.Equal("Data", Assert.Single(DwgDetails1.GetList()).V2);
        }
    }
}
