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
    /// Types assigned to chainages on the assignment sheet (as the network window saves it),
    /// from CSV and to all chainages (as the script steps do); what is saved is what the project reads back.
    /// </summary>
    public class TypesTests : System.IDisposable
    {
        // Other classes expect to start with no chainages.
        public void Dispose() { KXChainages.Clear(); }

        [Fact]
        public void AssignmentsFromTheSheetAreSavedAndReadBack()
        {
            using (TestProject xPrj = new TestProject())
            {
                Chainages(0, 10, 20);
                KXTypes.AddRange(new List<KXType> { new KXType("Fill", 3, true), new KXType("Cut", 4, true), new KXType("Drain", 6, true) }, true);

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
        public void AssignmentsReadFromCsvByNameOrNumberOrGivenToAll()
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

                Assert.False(KXTypeAssigns.AssignToAll("Bridge"));
                Assert.True(KXTypeAssigns.AssignToAll("Cut"));
                Assert.Equal(3, KXTypeAssigns.GetList().FindAll(p => p.TypeNo == 4 && p.SeqNo == 1).Count);
                Assert.Equal(3, KXTypeAssigns.GetList().Count);
            }
        }
    }
}
