using System.Collections.Generic;
using System.IO;
using DaldaDex;
using DevExpress.Spreadsheet;
using DrareRel;
using Xunit;
using static KX.Tests.ParametersTests;

namespace KX.Tests
{
    /// <summary>
    /// Job 4: types declared on their sheet and assigned to chainages from the assignment sheet,
    /// from CSV and by ranges; what is saved is what the project reads back.
    /// </summary>
    public class TypesTests : System.IDisposable
    {
        // Other classes expect to start with no chainages.
        public void Dispose() { KXChainages.Clear(); }

        [Fact]
        public void TypesAndAssignmentsFromTheSheetsAreSavedAndReadBack()
        {
            using (TestProject xPrj = new TestProject())
            {
                Chainages(0, 10, 20);
                KXTypes.Clear();
                KXTypes.xSave(Sheet(new object[] { "No", "Names" }, new object[] { 3, "Fill" }, new object[] { 4, "Cut" }, new object[] { 5, "" }, new object[] { 6, "Drain" }));
                Assert.Equal(new[] { "Fill", "Cut", "Drain" }, KXTypes.GetList().ConvertAll(p => p.Name));

                KXTypeAssigns.Clear();
                KXTypeAssigns.xDefault();
                IWorkbook xWB = new Workbook();
                KXTypeAssigns.PopSpSh(xWB);
                Row xRow = xWB.Worksheets.ActiveWorksheet.Rows[2];
                Assert.Equal("10", xRow[0].Value.ToString());
                Assert.Equal("Fill", xRow[1].Value.ToString());
                // Column j is the type's place: a blank or unknown name leaves a gap; a chainage
                // that is not in the list is dropped.
                xRow[1].Value = "Cut"; xRow[2].Value = "Nope"; xRow[3].Value = "drain";
                xWB.Worksheets.ActiveWorksheet.Rows[4][0].Value = 15;
                xWB.Worksheets.ActiveWorksheet.Rows[4][1].Value = "Fill";
                KXTypeAssigns.xSave(xWB);

                // Saved with the settings, then the project read again as opening it does.
                KXFunctions.xSaveSettings();
                KXTypes.Clear();
                foreach (double xCH in new[] { 0.0, 10, 20 }) KXTypeAssigns.DeleteByCH(xCH);
                KXFunctions.XMLDeserializeKXSettings();
                Assert.Equal(6, KXTypes.GetIdFromName("Drain"));
                List<KXTypeAssign> x10 = KXTypeAssigns.GetListForCH(10);
                Assert.Equal(new[] { 1, 3 }, x10.ConvertAll(p => p.SeqNo));
                Assert.Equal(new[] { 4, 6 }, x10.ConvertAll(p => p.TypeNo));
                Assert.Equal(3, KXTypeAssigns.GetListForCH(0)[0].TypeNo);
                Assert.Empty(KXTypeAssigns.GetList().FindAll(p => p.CH == 15));
                Assert.Equal(new List<double> { 10 }, KXTypeAssigns.GetChForTypes(new List<int> { 6 }));
            }
        }

        [Fact]
        public void AssignmentsReadFromCsvByNameOrNumberAndWrittenBack()
        {
            using (TestProject xPrj = new TestProject())
            {
                Chainages(0, 10, 20);
                KXTypes.AddRange(new List<KXType> { new KXType("Fill", 3, true), new KXType("Cut", 4, true) }, true);
                // The script step "Type Read" reads <project>\<name>.CSV.
                File.WriteAllLines(xPrj.File("types.CSV"), new[] { "CH,Type", "0,Fill,4", "10,cut", "20,Cut,Fill", "30,Fill" });
                Assert.True(KXTypeAssigns.ReadFromFile(xPrj.File("types.CSV")));
                Assert.Equal(new[] { 3, 4 }, KXTypeAssigns.GetListForCH(0).ConvertAll(p => p.TypeNo));
                Assert.Equal(4, KXTypeAssigns.GetListForCH(10)[0].TypeNo);
                Assert.Empty(KXTypeAssigns.GetList().FindAll(p => p.CH == 30));

                KXTypeAssigns.WriteToFileForCHs(new List<double> { 0, 20 }, xPrj.File("out.csv"));
                Assert.Equal(new[] { "CH,Type", "0,Fill,Cut", "20,Cut,Fill" }, File.ReadAllLines(xPrj.File("out.csv")));

                Assert.False(KXTypeAssigns.AssignToAll("Bridge"));
                Assert.True(KXTypeAssigns.AssignToAll("Cut"));
                Assert.Equal(3, KXTypeAssigns.GetList().FindAll(p => p.TypeNo == 4 && p.SeqNo == 1).Count);
                Assert.Equal(3, KXTypeAssigns.GetList().Count);
            }
        }

        [Fact]
        public void TypeRangesFromTheSheetAreSavedAndShownByName()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXTypes.AddRange(new List<KXType> { new KXType("Fill", 3, true), new KXType("Cut", 4, true) }, true);
                IWorkbook xWB = Sheet(new object[] { "From", "To", "Types" }, new object[] { 0, 50, "Fill", "Cut" }, new object[] { 50, 90, "Bridge", "Cut" }, new object[] { "x", 1 });
                KXTypeAssignRangess.xSave(xWB.Worksheets.ActiveWorksheet);
                KXTypeAssignRangess.GetList().Clear();
                KXTypeAssignRangess.xDeserialize();
                List<KXTypeAssignRanges1> xLst = KXTypeAssignRangess.GetList();
                Assert.Equal(2, xLst.Count);
                Assert.Equal(new List<short> { 3, 4 }, xLst[0].LstTypeNos);
                Assert.Equal(new List<short> { 4 }, xLst[1].LstTypeNos);
                IWorkbook xShown = new Workbook();
                KXTypeAssignRangess.PopSpSc(xShown);
                Assert.Equal("Cut", xShown.Worksheets.ActiveWorksheet.Rows[2][2].Value.ToString());
            }
        }
    }
}
