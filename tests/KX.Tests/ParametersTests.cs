using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DaldaDex;
using DevExpress.Spreadsheet;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Job 3: parameters declared, given chainage and range values, lookup tables and AN
    /// parameters, the way frmParameters' tabs call the stores, with their CSV export/import.
    /// </summary>
    public class ParametersTests : System.IDisposable
    {
        // Other classes expect to start with no chainages.
        public void Dispose() { KXChainages.Clear(); }

        /// <summary>A sheet as the spreadsheet tabs hold it: row by row, text or numbers.</summary>
        internal static IWorkbook Sheet(params object[][] xRows)
        {
            IWorkbook xWB = new Workbook();
            Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
            for (int r = 0; r < xRows.Length; r++)
                for (int c = 0; c < xRows[r].Length; c++)
                    if (xRows[r][c] is string s) xWS.Rows[r][c].Value = s;
                    else if (xRows[r][c] != null) xWS.Rows[r][c].Value = System.Convert.ToDouble(xRows[r][c]);
            return xWB;
        }

        internal static void Chainages(params double[] xCHs)
        {
            KXChainages.Clear();
            KXChainages.AddRange1(new List<double>(xCHs));
        }

        [Fact]
        public void DeclaredParametersGoUnderTheSelectedGroupAndTheirDefaultsRoundTripThroughCsv()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXParameters.Clear();
                TreeView TV = new TreeView();
                KXParameters.xPopTV(TV);
                // btnDeclareSave: Validate, Save, xPopTV on the selected group (Sl = 105).
                TV.SelectedNode = TV.Nodes["105"];
                TextBox txtName = new TextBox { Text = "SlL, 5 ,SlR,SlM" }, txtValue = new TextBox { Text = "1.5,2" };
                Assert.True(KXParameters.Validate(TV, txtName, txtValue, out string[] xNames, out string[] xValues));
                KXParameters.Save(TV, xNames, xValues);
                KXParameters.xPopTV(TV);
                Assert.Equal(new[] { "SlL", "SlR", "SlM" }, xChildren(TV, "105"));
                Assert.Equal(1.5, KXParameters.GetByName("SlL").ParaDefaultValue);
                Assert.Equal(0, KXParameters.GetByName("SlM").ParaDefaultValue);
                Assert.Equal("105102", TV.Nodes["105"].Nodes[1].Name);
                // A new group takes the next number after the built-in ones.
                KXParameters.Add3(TV, new TextBox { Text = "Drain" });
                Assert.Equal("Drain", TV.Nodes["114"].Text);

                KXParameters.WriteToFile(false);
                Assert.Contains("SlR,2,", File.ReadAllLines(xPrj.File("ParamDefVal.csv")));
                KXParameters.UpDate("SlR", 9);
                KXParameters.ReadFromFile(TV);
                Assert.Equal(2, KXParameters.GetValue("SlR", 0));
            }
        }

        [Fact]
        public void ChainageValuesFromTheSheetWinOverRangesAndDefaultsAndRoundTripThroughCsv()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXParameters.Clear();
                KXParamChValues.Clear();
                KXParamRangeValues.Clear();
                Chainages(0, 10, 20);
                KXParameters.CreateIfReqd("FRL", "Variable", 102, 100);
                KXParameters.CreateIfReqd("W", "Variable", 103, 7);
                KXParamChValues.SaveVData(Sheet(new object[] { "CH", "FRL", "W" }, new object[] { 0, 101, 3.5 }, new object[] { 10, 102, null }, new object[] { 20, 103, 4 }));
                KXParamRangeValues.Save(Sheet(new object[] { "From", "To", "From Value", "To Value" }, new object[] { 0, 20, 5, 9 }),
                    KXParameters.GetByName("W").GroupNo.ToString());

                Assert.Equal(102, KXParameters.GetValue("FRL", 10));
                Assert.Equal(3.5, KXParameters.GetValue("W", 0));
                Assert.Equal(7, KXParameters.GetValue("W", 10));   // the blank cell falls to the range
                Assert.Equal(100, KXParameters.GetValue("FRL", 55)); // no value: the default
                Assert.True(File.Exists(xPrj.File("Settings/ParamChValues.xml")));

                KXParamChValues.WriteAllToFileForCHs(KXChainages.GetList(false), xPrj.File("all.csv"));
                Assert.Equal(new[] { "CH,FRL,W,", "0,101,3.5,", "10,102,7,", "20,103,4," }, File.ReadAllLines(xPrj.File("all.csv")));
                KXParamChValues.Clear();
                KXParamChValues.xReadFromFileVData1(xPrj.File("all.csv"), 0, 10);
                Assert.True(KXParamChValues.GetValue("W", 10, out double xW));
                Assert.Equal(7, xW);
                Assert.False(KXParamChValues.GetValue("FRL", 20, out _)); // outside the asked range
                KXParamChValues.xDeserialize();
                Assert.Equal(2, KXParamChValues.GetListByName("FRL").Count);
            }
        }

        [Fact]
        public void RangeValuesInterpolateExportImportAndSpreadOverChainages()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXParameters.Clear();
                KXParamChValues.Clear();
                KXParamRangeValues.Clear();
                Chainages(0, 10, 20, 30, 40);
                KXParameters.CreateIfReqd("Ht", "Variable", 111, 0);
                string xID = KXParameters.GetByName("Ht").GroupNo.ToString();
                KXParamRangeValues.Save(Sheet(new object[] { "From", "To" }, new object[] { 0, 20, 1, 3 }, new object[] { "x", 1, 1, 1 }, new object[] { 20, 40, 5, 5 }), xID);

                Assert.True(KXParamRangeValues.GetValue("ht", 10, out double xV));
                Assert.Equal(2, xV);
                Assert.True(KXParamRangeValues.GetValue("Ht", 20, out xV));
                Assert.Equal(3, xV); // both ends count; the first range wins

                TreeView TV = new TreeView();
                KXParameters.xPopTVChk(TV, true);
                TV.SelectedNode = TV.Nodes["111"].Nodes[xID];
                KXParamRangeValues.WriteToFile(TV, false);
                string xCsv = xPrj.File("VRangeData-Ht.csv");
                Assert.Equal(new[] { "CH From,CH To,Val From,Val To", "0,20,1,3", "20,40,5,5" }, File.ReadAllLines(xCsv));
                KXParamRangeValues.Delete(TV);
                Assert.False(KXParamRangeValues.GetValue("Ht", 10, out _));
                KXParamRangeValues.ReadFromFileRangeBased(xCsv, "Ht");
                KXParamRangeValues.xDeserialize();
                Assert.Equal(2, KXParamRangeValues.GetList().Count);

                KXParamRangeValues.InterpolateVRange("Ht");
                Assert.Equal(new[] { 1.0, 2, 5, 5, 5 }, KXChainages.GetList(false).ConvertAll(ch => KXParameters.GetValue("Ht", ch)));
            }
        }

        [Fact]
        public void LookUpTableDefinedFilledFromSheetAndCsvFeedsTheBuild()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXParameters.Clear();
                KXLookUpDefs.Clear();
                KXLookUpDatas.Clear();
                KXParamChValues.Clear();
                KXParameters.CreateIfReqd("H", "Variable", 111, 2.5);
                ListBox lst = new ListBox(), lstSelV = new ListBox();
                lst.Items.Add("Widths");
                lst.SelectedIndex = 0;
                lstSelV.Items.AddRange(new object[] { "Bw", "Side" });
                KXLookUpDefs.Save(lst, new TextBox { Text = "H" }, lstSelV);
                Assert.Equal("101", KXLookUpDefs.GetIDFromLookUpName("Widths"));
                Assert.Equal(new List<string> { "H", "Bw", "Side" }, KXLookUpDefs.GetColumnsByName("Widths", false));

                IWorkbook xWB = new Workbook();
                KXLookUpDatas.xPopSpSh(xWB, "Widths");
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                Assert.Equal("Side", xWS.Rows[0][2].Value.ToString());
                xWS.Rows[1][0].Value = 3; xWS.Rows[1][1].Value = 6; xWS.Rows[1][2].Value = 1;
                xWS.Rows[2][0].Value = 1; xWS.Rows[2][1].Value = 2; xWS.Rows[2][2].Value = "n/a";
                KXLookUpDatas.xSaveLookUpData("Widths", xWB);
                Assert.Equal(3, KXLookUpDatas.GetByName("Widths").Count);
                Assert.Equal("1", xWS.Rows[1][0].Value.ToString()); // redrawn in row order

                File.WriteAllLines(xPrj.File("lu.csv"), new[] { "H,Bw,Side", "1,2,0.5", "3,6,1.5" });
                KXLookUpDatas.ReadFromFileLookUpData1("Widths", xPrj.File("lu.csv"));
                Assert.Equal(4, KXLookUpDatas.GetByName("Widths").Count);

                // A calculate-data rule reads the table at the master value H = 2.5.
                KXTypes.AddRange(new List<KXType> { new KXType("T", 1, true) }, true);
                KXTypeAssigns.Clear();
                KXBuildDefs.AddRange(new List<KXBuildDef> {
                    new KXBuildDef(1, "Calc", 101, "CalculateDataGroup", 1, "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"),
                    new KXBuildDef(1, "LU", 101101, "CalculateData", 2, "FromLookUp", "-", "-", "Widths", "Linear", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-") });
                Chainages(10);
                KXEngine.xBuildSingle(false);
                Assert.True(KXParamChValues.GetValue("Bw", 10, out double xBw));
                Assert.Equal(5, xBw);
                Assert.True(KXParamChValues.GetValue("Side", 10, out double xSide));
                Assert.Equal(1.25, xSide);
            }
        }

        [Fact]
        public void AnParametersTakeRangeValuesFromSheetAndCsvAndKeepThemWhenRenamed()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXANParams.xClear();
                KXANParamsRangeValues.xClear();
                Chainages(0, 10, 20);
                TreeView TV = new TreeView();
                KXANParams.xAdd(TV, new TextBox { Text = " Soil " }, new TextBox { Text = "Rock" });
                KXANParams.xAdd(TV, new TextBox { Text = "Lining" }, new TextBox { Text = "None" });
                Assert.Equal(new[] { "Soil", "Lining" }, xChildren(TV, null));

                KXANParamsRangeValues.xSave(Sheet(new object[] { "CHFrom", "CHTo", "Value" }, new object[] { 0, 10, "Clay" }, new object[] { "a", 20, "x" }), "Soil");
                Assert.True(KXANParamsRangeValues.xGetValue("Soil", 10, false, out string xVal));
                Assert.Equal("Clay", xVal);
                Assert.False(KXANParamsRangeValues.xGetValue("Soil", 20, false, out xVal));
                Assert.True(KXANParamsRangeValues.xGetValue("Soil", 20, true, out xVal));
                Assert.Equal("Rock", xVal); // the default

                // frmParameters' update: the parameter is renamed and its ranges follow.
                TV.SelectedNode = TV.Nodes["Soil"];
                Assert.True(KXANParams.xUpDate(TV, new TextBox { Text = "Ground" }, new TextBox { Text = "Rock" }));
                KXANParamsRangeValues.xUpDateByParam("Soil", "Ground");
                KXANParamsRangeValues.xDeSerialize();
                Assert.True(KXANParamsRangeValues.xGetValue("Ground", 5, false, out xVal));
                Assert.Equal("Clay", xVal);

                // The CSV import stops at the first row whose chainage is not a known one.
                File.WriteAllLines(xPrj.File("an.csv"), new[] { "From,To,Value", "0,0,Sand", "10,20,Silt", "15,20,Peat", "20,20,Loam" });
                KXANParamsRangeValues.xReadFile1(xPrj.File("an.csv"), "Lining");
                Assert.True(KXANParamsRangeValues.xGetValue("Lining", 20, false, out xVal));
                Assert.Equal("Silt", xVal);
                Assert.False(KXANParamsRangeValues.GetList().Exists(p => p.xVal == "Loam"));
            }
        }

        private static string[] xChildren(TreeView TV, string xKey)
        {
            TreeNodeCollection xNodes = xKey == null ? TV.Nodes : TV.Nodes[xKey].Nodes;
            string[] xRet = new string[xNodes.Count];
            for (int i = 0; i < xNodes.Count; i++) xRet[i] = xNodes[i].Text;
            return xRet;
        }
    }
}
