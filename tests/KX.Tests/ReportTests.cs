using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DevExpress.Spreadsheet;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Area reports of computed sections written into spreadsheets, through frmReports'
    /// worker (ReportData, saving to the Reports folder).
    /// </summary>
    public class ReportTests : BoxGuarded
    {
        /// <summary>
        /// OGL (102101) flat at 100 and FRL (102102) 1, 2 and 3 above it at chainages 0, 10 and 20,
        /// both from offset -5 to 5, written to the section files as the engine writes them; the
        /// area "Fill" between the two as frmReports adds it; the report range the whole road.
        /// </summary>
        internal static string xFillProject()
        {
            KXFunctions.XMLDeserializeKXSettings();
            KXLevels.AddRange(new List<KXLevel> { new KXLevel("SOLID", 1, "Main", 102, 1), new KXLevel("SOLID", 1, "OGL", 102101, 2),
                new KXLevel("SOLID", 2, "FRL", 102102, 3) }, true);
            foreach (double xCH in new[] { 0.0, 10, 20 })
            {
                KXCS.ReSet();
                KXCS.mCH = xCH;
                for (int xLv = 102101; xLv <= 102102; xLv++)
                {
                    double xZ = xLv == 102101 ? 100 : 101 + xCH / 10;
                    KXCS.AppendCSData(xLv, new List<KXPoint> { new KXPoint(xLv, 0, true, 1, "0", "0", -5, xCH, xZ, -5, xCH), new KXPoint(xLv, 0, true, 2, "0", "0", 5, xCH, xZ, 5, xCH) });
                }
                KXCS.Searilize();
            }
            KXChainages.Replace(new List<double> { 0, 10, 20 });
            KXRepDeductions.AddRange(new List<KXRepDeduction>(), true);
            KXAreaDefns.Clear();
            KXAreaDefns.Add3("Fill", "");
            Assert.True(KXAreaDefns.GetID3ByName("Fill", out string xID3));
            KXAreaDefns.Add6(xID3, 1, 1, "102101", "102102", "");
            CQBVar.KX.MinKmNo = 0;
            CQBVar.KX.MaxKmNo = 20;
            return xID3;
        }

        static List<string> xRow(Worksheet xWS, int r)
        {
            return Enumerable.Range(0, 6).Select(c => xWS.Rows[r][c].Value.ToString()).ToList();
        }

        [Fact]
        public void AreaReportIsSavedWithVolumesAndNoneAcrossADeductedRange()
        {
            using (TestProject xPrj = new TestProject())
            {
                string xID3 = xFillProject();
                KXRepDeductions.AddRange(new List<KXRepDeduction> { new KXRepDeduction(5, 15, true, "bridge") }, true);
                // btnAreaGenerate_Click: the report window built for the selected area saves its sheet.
                using ((Form)Priv.New("DaldaDex.ReportData", "Areas", xID3, "", "", new List<int>())) { }

                string xFile = Assert.Single(Directory.GetFiles(xPrj.File("Reports"), "Areas_Fill_*.xlsx"));
                Workbook xWB = new Workbook();
                xWB.LoadDocument(xFile);
                Worksheet xWS = xWB.Worksheets[0];
                // The ends of the range are interpolated (15 and 25), the section inside it dropped,
                // and the span across the range adds nothing to the total.
                Assert.Equal(new[] { "CH", "Fill", "Avg Area", "Length", "Volume", "TotalVolume" }, xRow(xWS, 0));
                Assert.Equal(new[] { "0", "10", "-", "-", "-", "-" }, xRow(xWS, 1));
                Assert.Equal(new[] { "5", "15", "12.5", "5", "62.5", "62.5" }, xRow(xWS, 2));
                Assert.Equal(new[] { "15", "25", "-", "-", "-", "62.5" }, xRow(xWS, 3));
                Assert.Equal(new[] { "20", "30", "27.5", "5", "137.5", "200" }, xRow(xWS, 4));
                Assert.True(xWS.Rows[5][0].Value.IsEmpty);
            }
        }

        [Fact]
        public void SectionalAreasCountNothingAcrossADeductionEndingAtTheLastSection()
        {
            using (TestProject xPrj = new TestProject())
            {
                xFillProject();
                KXRepDeductions.AddRange(new List<KXRepDeduction> { new KXRepDeduction(10, 20, true, "bridge") }, true);
                using ((Form)Priv.New("DaldaDex.ReportData", "Sectional Areas", "OGL", "FRL", "", new List<int>())) { }

                string xFile = Assert.Single(Directory.GetFiles(xPrj.File("Reports"), "Sectional Areas_OGL_FRL_*.xlsx"));
                Workbook xWB = new Workbook();
                xWB.LoadDocument(xFile);
                Worksheet xWS = xWB.Worksheets[0];
                // Fill areas 10, 20 and 30: the span 0-10 counts, the deducted 10-20 adds nothing.
                Func<int, string> xLine = r => string.Join(";", Enumerable.Range(0, 9).Select(c => xWS.Rows[r][c].Value.ToString()));
                Assert.Equal("10;0;20;0;15;0;150;0;150", xLine(2));
                Assert.Equal("20;0;30;-;-;-;-;0;150", xLine(3));
            }
        }

        [Fact]
        public void DeductionsThatCannotBeWrittenOutSaySo()
        {
            using (TestProject xPrj = new TestProject())
            using (Form xFrm = (Form)Priv.New("DaldaDex.frmReports", "Areas"))
            {
                KXRepDeductions.AddRange(new List<KXRepDeduction> { new KXRepDeduction(5, 15, true, "bridge") }, true);
                // A folder where the file goes stops the write, as a locked file does.
                Directory.CreateDirectory(xPrj.File("Reports/RepDeductions.csv"));
                Priv.Click(xFrm, "btnDeductionWrite_Click");
                Assert.Contains("RepDeductions.csv", xSeen());
            }
        }

        [Fact]
        public void DeductionsThatCannotBeSavedSaySo()
        {
            using (TestProject xPrj = new TestProject())
            using (Form xFrm = (Form)Priv.New("DaldaDex.frmReports", "Areas"))
            {
                DataGridView DGV = Priv.Get<DataGridView>(xFrm, "DGVDeduction");
                Priv.Call("DaldaDex.KXRepDeductions", "PopDGV", DGV);
                DGV.Rows[0].SetValues(true, "5", "15", "bridge");
                Directory.CreateDirectory(xPrj.File("RepDeductions.XML"));
                Priv.Click(xFrm, "btnDeductionSave_Click");
                Assert.Contains("RepDeductions.XML", xSeen());
            }
        }

        [Fact]
        public void APocketPieceOfTheLowerLevelIsTakenOffTheFillArea()
        {
            // The lower level flat at 100 from offset 0 to 11, its first piece (0 to 1) a pocket;
            // the upper level flat at 101: the fill from 1 to 11 (10) less the pocket's 1.
            List<KXPoint> xLower = new List<KXPoint> { new KXPoint(1, 0, true, 1, "0", "0", 0, 0, 100, 0, 0) { PktFlag = -1 },
                new KXPoint(1, 0, true, 2, "0", "0", 1, 0, 100, 1, 0), new KXPoint(1, 0, true, 3, "0", "0", 11, 0, 100, 11, 0) };
            List<KXPoint> xUpper = new List<KXPoint> { new KXPoint(2, 0, true, 1, "0", "0", 0, 0, 101, 0, 0), new KXPoint(2, 0, true, 2, "0", "0", 11, 0, 101, 11, 0) };
            double xCut = 0, xFill = 0;
            List<gRepAreaDetails> xDetails = null;
            Assert.True(gKXArea.GetAreaLayer(xLower, xUpper, ref xCut, ref xFill, ref xDetails));
            Assert.Equal(new[] { 0.0, 9.0 }, new[] { xCut, xFill });
        }
    }
}
