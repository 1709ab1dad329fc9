using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 11: the project's data tables viewed and saved on frmKXDataImportExport, and levels and
    /// parameter values extracted from a sheet by frmExtractData's definitions (DataExtractions).
    /// </summary>
    public class DataTableTests : BoxGuarded
    {
        [Fact]
        public void LevelsTableIsViewedAndSavedAsXls()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXLevels.AddRange(new List<KXLevel> { new KXLevel("SOLID", 1, "Main", 102, 1), new KXLevel("SOLID", 1, "OGL", 102101, 2) }, true);
                Application.UserAppDataRegistry.SetValue("rbtn", "KXLDT");
                using (Form xFrm = new frmKXDataImportExport())
                {
                    Priv.Click(xFrm, "frmDataImportExport_Load");
                    TreeView TV = Priv.Get<TreeView>(xFrm, "TV");
                    TV.SelectedNode = TV.Nodes["Levels"];
                    Priv.Click(xFrm, "btnView_Click");
                    // The right-click "Save File": DataFile\<table>.xls, then opened.
                    Priv.Call(xFrm, "SSCInValidItemWF_ClickHandler", null, System.EventArgs.Empty);
                }
                Workbook xWB = new Workbook();
                xWB.LoadDocument(xPrj.File("DataFile/Levels.xls"));
                Worksheet xWS = xWB.Worksheets[0];
                Assert.Equal(new[] { "xNo", "xName", "102", "Main", "102101", "OGL" },
                    new[] { 0, 1, 2 }.SelectMany(r => new[] { xWS.Rows[r][0].Value.ToString(), xWS.Rows[r][1].Value.ToString() }));
            }
        }

        [Fact]
        public void DemoSheetDefinitionsExtractLevelsAndParameterValues()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXFunctions.XMLDeserializeKXSettings();
                KXLevels.AddDefaults();
                string xID3;
                using (Form xFrm = new frmExtractData())
                {
                    Priv.Click(xFrm, "frmExtractData_Load");
                    // btnDemoData_Click after its question: the sample sheet and its three definitions.
                    IWorkbook xWB = Priv.Get<SpreadsheetControl>(xFrm, "SpSh").Document;
                    Priv.Call(xFrm, "LoadDemoData", xWB);
                    xID3 = DataExtractions.Add3("DemoData");
                    string xLevel = DataExtractions.Add6(xID3, "Level", "A,B,D,G,I,J,L");
                    DataExtractions.Add6(xID3, "Value", "FRL,A,C");
                    DataExtractions.Add6(xID3, "Difference", "W-CW,A,E,G");

                    DataExtractions.ExtractLevel(xLevel, xWB.Worksheets.ActiveWorksheet);
                    DataExtractions.ExtractParams(xID3, xWB.Worksheets.ActiveWorksheet);
                }
                Assert.Equal(19, KXChainages.GetList(false).Count);
                KXCS.Deserialise(237000);
                Assert.True(KXCS.GetPointsForLineNo(102101, out List<KXPoint> xPts));
                Assert.Equal(new[] { "6.75,146.889", "21.75,147.114", "23.75,147.116" }, xPts.OrderBy(p => p.OS).Select(p => p.OS + "," + p.Z));
                KXParamChValues.GetValue("FRL", 237010, out double xFRL);
                KXParamChValues.GetValue("W-CW", 237010, out double xW);
                Assert.Equal(new[] { 155.408, 14.25 }, new[] { xFRL, xW });

                // The definitions are kept in the project for the next opening.
                DataExtractions.xXMLDeserialize();
                TreeView TV = new TreeView();
                DataExtractions.xPopTV(TV);
                Assert.Equal("A,B,D,G,I,J,L", TV.Nodes[xID3].Nodes["Level"].Nodes[0].Text);
            }
        }
    }
}
