using System.Collections.Generic;
using System.IO;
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
    /// Parameters declared, given chainage and range values, lookup tables and AN
    /// parameters through frmParameters' own tabs and buttons. A timer answers the name box and
    /// (Mono's) open-file dialog that the buttons show, as a user would.
    /// </summary>
    public class ParametersTests : BoxGuarded
    {
        readonly Timer mTimer = new Timer { Interval = 300 };
        string mAnswer; // the name or file the next box is answered with

        public ParametersTests()
        {
            mTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p is frmKXInputBox || p.GetType().Name == "DialogForm").ToList())
                {
                    if (f is frmKXInputBox) { Priv.Get<TextBox>(f, "txtName").Text = mAnswer; Priv.Click(f, "btnOk_Click"); continue; }
                    // The file dialog: its name box (the one plain drop-down) and Open.
                    List<Control> x = xControls(f);
                    x.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = mAnswer;
                    x.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                }
            };
            mTimer.Start();
        }

        public override void Dispose()
        {
            mTimer.Dispose();
            KXChainages.Clear(); // other classes expect to start with no chainages
            base.Dispose();
        }

        static List<Control> xControls(Control xParent) { return xParent.Controls.Cast<Control>().SelectMany(c => xControls(c).Prepend(c)).ToList(); }

        /// <summary>A sheet as the spreadsheet tabs hold it: row by row, text or numbers.</summary>
        internal static IWorkbook Sheet(params object[][] xRows) { IWorkbook xWB = new Workbook(); xFill(xWB.Worksheets.ActiveWorksheet, 0, xRows); return xWB; }

        /// <summary>Rows typed into a sheet from row xFirst on; null leaves a cell blank.</summary>
        static void xFill(Worksheet xWS, int xFirst, params object[][] xRows)
        {
            for (int r = 0; r < xRows.Length; r++)
                for (int c = 0; c < xRows[r].Length; c++)
                    if (xRows[r][c] is string s) xWS.Rows[xFirst + r][c].Value = s;
                    else if (xRows[r][c] != null) xWS.Rows[xFirst + r][c].Value = System.Convert.ToDouble(xRows[r][c]);
        }

        internal static void Chainages(params double[] xCHs) { KXChainages.Clear(); KXChainages.AddRange1(new List<double>(xCHs)); }

        static double[] xAt(string xName, params double[] xCHs) { return xCHs.Select(ch => KXParameters.GetValue(xName, ch)).ToArray(); }

        static string xAN(string xName, double xCH, bool xDefault) { return KXANParamsRangeValues.xGetValue(xName, xCH, xDefault, out string x) ? x : null; }

        /// <summary>frmParameters shown on a tab, as the main window's menu opens it.</summary>
        static frmParameters xOpen(string xCaller) { frmParameters xFrm = new frmParameters(xCaller); xFrm.Show(); return xFrm; }

        /// <summary>A tab picked and a node of its tree (a group, or a parameter by name) selected.</summary>
        static void xPick(Form xFrm, string xTab, string xTV, string xNode)
        {
            Priv.Get<TabControl>(xFrm, "TC").SelectedTab = Priv.Get<TabPage>(xFrm, xTab);
            TreeView TV = Priv.Get<TreeView>(xFrm, xTV);
            TV.SelectedNode = TV.Nodes.Find(xNode.All(char.IsDigit) ? xNode : KXParameters.GetByName(xNode).GroupNo.ToString(), true)[0];
        }

        static Worksheet xSheet(Form xFrm, string xSpSh) { return Priv.Get<SpreadsheetControl>(xFrm, xSpSh).Document.Worksheets.ActiveWorksheet; }

        [Fact]
        public void DeclaredParametersGoUnderTheSelectedGroupAndTheirDefaultsReadBackFromCsv()
        {
            using (TestProject xPrj = new TestProject())
            using (frmParameters xFrm = xOpen("Declare"))
            {
                TreeView TV = Priv.Get<TreeView>(xFrm, "TVDeclareParam");
                TextBox txtName = Priv.Get<TextBox>(xFrm, "txtDeclareName"), txtValue = Priv.Get<TextBox>(xFrm, "txtDeclareValue");
                TV.SelectedNode = TV.Nodes["105"];
                txtName.Text = "SlL, 5 ,SlR,SlM";
                txtValue.Text = "1.5,2";
                Priv.Click(xFrm, "btnDeclareSave_Click");
                Assert.Equal(new[] { "SlL", "SlR", "SlM" }, TV.Nodes["105"].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { 1.5, 2, 0 }, new[] { "SlL", "SlR", "SlM" }.Select(n => KXParameters.GetByName(n).ParaDefaultValue));
                Assert.Equal("105102", TV.Nodes["105"].Nodes[1].Name);
                // A new group takes the next number after the built-in ones.
                txtName.Text = "Drain";
                Priv.Click(xFrm, "btnDeclareSaveGr_Click");
                Assert.Equal("Drain", TV.Nodes["114"].Text);

                // Read File reads the project's ParamDefVal.csv, which Write File writes (and opens
                // for the user; here it is written without opening).
                Priv.Click(xFrm, "btnDeclareRead_Click");
                Assert.Contains("File Not Found", xSeen());
                KXParameters.WriteToFile(false);
                Assert.Contains("SlR,2,", File.ReadAllLines(xPrj.File("ParamDefVal.csv")));
                TV.SelectedNode = TV.Nodes["105"].Nodes[1];
                txtValue.Text = "9";
                Priv.Click(xFrm, "btnDeclareUpdate_Click");
                Assert.Equal(9, KXParameters.GetValue("SlR", 0));
                Priv.Click(xFrm, "btnDeclareRead_Click");
                Assert.Equal(2, KXParameters.GetValue("SlR", 0));
            }
        }

        [Fact]
        public void ChainageValuesWinOverRangesAndDefaultsAndAFileIsReadOnlyWithinTheProjectsStretch()
        {
            // Characters 4-9 and 11-16 of the project name give the stretch that files are read for.
            using (TestProject xPrj = new TestProject("Prj-000000-000010"))
            {
                Chainages(0, 10, 20);
                KXParameters.CreateIfReqd("FRL", "Variable", 102, 100);
                KXParameters.CreateIfReqd("W", "Variable", 102, 7);
                using (frmParameters xFrm = xOpen("Range"))
                {
                    xPick(xFrm, "tabRange", "TVRangeParam", "W");
                    xFill(xSheet(xFrm, "SpShRBD"), 1, new object[] { 0, 20, 5, 9 });
                    Priv.Click(xFrm, "btnRangeSaveV_Click");
                    // The group's sheet: a column per parameter (CH, FRL, W), a row per chainage.
                    xPick(xFrm, "tabCh", "TVCHParam", "102");
                    xFill(xSheet(xFrm, "SpShCH"), 1, new object[] { 0, 101, 3.5 }, new object[] { 10, 102, null }, new object[] { 20, 103, 4 });
                    Priv.Click(xFrm, "btnCHSave_Click");
                    Assert.Equal(new[] { 101, 102, 103.0 }, xAt("FRL", 0, 10, 20));
                    Assert.Equal(new[] { 3.5, 7, 4 }, xAt("W", 0, 10, 20)); // the blank cell falls to the range
                    Assert.Equal(100, KXParameters.GetValue("FRL", 55)); // no value: the default

                    File.WriteAllLines(xPrj.File("all.csv"), new[] { "CH,FRL,W,", "0,201,1,", "10,202,2,", "20,203,3," });
                    mAnswer = xPrj.File("all.csv");
                    Priv.Click(xFrm, "btnCHReadFromFileData_Click");
                    Assert.Equal(new[] { 201, 202, 103.0 }, xAt("FRL", 0, 10, 20));
                }
            }
        }

        [Fact]
        public void RangeValuesInterpolateSpreadOverChainagesAndReadBackFromTheirFile()
        {
            using (TestProject xPrj = new TestProject())
            {
                Chainages(0, 10, 20, 30, 40);
                KXParameters.CreateIfReqd("Ht", "Variable", 111, 0);
                using (frmParameters xFrm = xOpen("Range"))
                {
                    // The user picks Ht (its node reads " Ht (0 )"), types ranges and saves; a row
                    // that is not a number is dropped.
                    xPick(xFrm, "tabRange", "TVRangeParam", "Ht");
                    xFill(xSheet(xFrm, "SpShRBD"), 1, new object[] { 0, 20, 1, 3 }, new object[] { "x", 1, 1, 1 }, new object[] { 20, 40, 5, 5 });
                    Priv.Click(xFrm, "btnRangeSaveV_Click");
                    Assert.Equal(new[] { 2, 3.0 }, xAt("Ht", 10, 20)); // both ends count; the first range wins

                    // Write File writes VRangeData-<name>.csv (and opens it; here it is written
                    // without opening). After Delete All, the Read File button reads it back.
                    KXParamRangeValues.WriteToFile(Priv.Get<TreeView>(xFrm, "TVRangeParam"), false);
                    Assert.Equal(new[] { "CH From,CH To,Val From,Val To", "0,20,1,3", "20,40,5,5" }, File.ReadAllLines(xPrj.File("VRangeData-Ht.csv")));
                    Priv.Click(xFrm, "btnRangeDeleteAll_Click");
                    Assert.Equal(0, KXParameters.GetValue("Ht", 10));
                    mAnswer = xPrj.File("VRangeData-Ht.csv");
                    Priv.Call(Priv.Get<Button>(xFrm, "btnRangeReadFile"), "OnClick", System.EventArgs.Empty);
                    Priv.Click(xFrm, "btnRangeInterpolate_Click");
                }
                Assert.Equal(new[] { 1.0, 2, 5, 5, 5 }, xAt("Ht", 0, 10, 20, 30, 40));
                KXParamRangeValues.xDeserialize();
                Assert.Equal(2, KXParamRangeValues.GetList().Count);
            }
        }

        [Fact]
        public void LookUpTableDefinedAndFilledOnItsTabsFeedsTheBuild()
        {
            using (TestProject xPrj = new TestProject())
            {
                foreach (string x in new[] { "H", "Bw", "Side" }) KXParameters.CreateIfReqd(x, "Variable", 111, 2.5);
                using (frmParameters xFrm = xOpen("Define Look Up"))
                {
                    mAnswer = "Widths";
                    Priv.Click(xFrm, "btnLookUpTableAddNewDef_Click");
                    foreach (string x in new[] { "H", "Bw", "Side" })
                    {
                        xPick(xFrm, "tabLookUpDefine", "TVLookUpTableDefine", x);
                        Priv.Click(xFrm, x == "H" ? "btnLookUpTableMVariable_Click" : "btnLookUpTableMoveVToSV_Click");
                    }
                    Priv.Click(xFrm, "btnLookUpTableSaveDef_Click");
                    Assert.Equal("101", KXLookUpDefs.GetIDFromLookUpName("Widths"));
                    Assert.Equal(new List<string> { "H", "Bw", "Side" }, KXLookUpDefs.GetColumnsByName("Widths", false));

                    Priv.Get<TabControl>(xFrm, "TC").SelectedTab = Priv.Get<TabPage>(xFrm, "tabLookUpData");
                    Priv.Get<ListBox>(xFrm, "lstLookUpDataParam").SelectedIndex = 0;
                    Worksheet xWS = xSheet(xFrm, "SpShLookUpData");
                    Assert.Equal("Side", xWS.Rows[0][2].Value.ToString());
                    // Rows are kept in order of the master value; a cell that is no number is left out.
                    xFill(xWS, 1, new object[] { 3, 6, 1 }, new object[] { 1, 2, "n/a" });
                    Priv.Click(xFrm, "btnLookUpDataSave_Click");
                    Assert.Equal(3, KXLookUpDatas.GetByName("Widths").Count);
                    Assert.Equal("1", xWS.Rows[1][0].Value.ToString());
                    // Read File replaces the table with the file's rows.
                    File.WriteAllLines(xPrj.File("lu.csv"), new[] { "H,Bw,Side", "1,2,0.5", "3,6,1.5" });
                    mAnswer = xPrj.File("lu.csv");
                    Priv.Click(xFrm, "btnLookUpDataRead_Click");
                }

                // A calculate-data rule reads the table at the master value H = 2.5.
                KXTypes.AddRange(new List<KXType> { new KXType("T", 1, true) }, true);
                KXTypeAssigns.Clear();
                KXBuildDefs.AddRange(new List<KXBuildDef> {
                    new KXBuildDef(1, "Calc", 101, "CalculateDataGroup", 1, "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"),
                    new KXBuildDef(1, "LU", 101101, "CalculateData", 2, "FromLookUp", "-", "-", "Widths", "Linear", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-") });
                Chainages(10);
                KXEngine.xBuildSingle(false);
                Assert.Equal(new[] { 5, 1.25 }, new[] { "Bw", "Side" }.Select(n => KXParamChValues.GetValue(n, 10, out double v) ? v : double.NaN));
            }
        }

        [Fact]
        public void AnParametersTakeRangeValuesFromSheetAndCsvAndKeepThemWhenRenamed()
        {
            using (TestProject xPrj = new TestProject())
            using (frmParameters xFrm = xOpen("Alpha Numeric"))
            {
                KXANParams.xClear();
                KXANParamsRangeValues.xClear();
                Chainages(0, 10, 20);
                TreeView TV = Priv.Get<TreeView>(xFrm, "TVANParam");
                TextBox txtName = Priv.Get<TextBox>(xFrm, "txtANName"), txtValue = Priv.Get<TextBox>(xFrm, "txtANValue");
                foreach (string[] x in new[] { new[] { " Soil ", "Rock" }, new[] { "Lining", "None" } })
                {
                    txtName.Text = x[0];
                    txtValue.Text = x[1];
                    Priv.Click(xFrm, "btnANSave_Click");
                }
                Assert.Equal(new[] { "Soil", "Lining" }, TV.Nodes.Cast<TreeNode>().Select(n => n.Text));

                TV.SelectedNode = TV.Nodes["Soil"];
                xFill(xSheet(xFrm, "SpShAN"), 1, new object[] { 0, 10, "Clay" }, new object[] { "a", 20, "x" });
                Priv.Click(xFrm, "btnANParamRangeSave_Click");
                // Off the ranges, the default only where it is asked for.
                Assert.Equal(new[] { "Clay", null, "Rock" }, new[] { xAN("Soil", 10, false), xAN("Soil", 20, false), xAN("Soil", 20, true) });

                // Update renames the parameter and its ranges follow.
                txtName.Text = "Ground";
                Priv.Click(xFrm, "btnANUpdate_Click");
                KXANParamsRangeValues.xDeSerialize();
                Assert.Equal("Clay", xAN("Ground", 5, false));

                // Read File stops at the first row whose chainage is not a known one, keeps the
                // values the parameter had (here none) and says so.
                File.WriteAllLines(xPrj.File("an.csv"), new[] { "From,To,Value", "0,0,Sand", "10,20,Silt", "15,20,Peat", "20,20,Loam" });
                TV.SelectedNode = TV.Nodes["Lining"];
                mAnswer = xPrj.File("an.csv");
                Priv.Click(xFrm, "btnANReadFile_Click");
                Assert.Equal("Error: Import Stopped, Existing Values Kept", xSeen());
                Assert.Null(xAN("Lining", 20, false));
                Assert.False(KXANParamsRangeValues.GetList().Exists(p => p.xVal == "Loam"));
            }
        }

        [Fact]
        public void AnParameterIsNotRenamedToANameInUseAndKeepsItsRanges()
        {
            using (TestProject xPrj = new TestProject())
            using (frmParameters xFrm = xOpen("Alpha Numeric"))
            {
                KXANParams.xClear();
                KXANParamsRangeValues.xClear();
                Chainages(0, 10);
                TreeView TV = Priv.Get<TreeView>(xFrm, "TVANParam");
                TextBox txtName = Priv.Get<TextBox>(xFrm, "txtANName"), txtValue = Priv.Get<TextBox>(xFrm, "txtANValue");
                foreach (string[] x in new[] { new[] { "Soil", "Rock", "Clay" }, new[] { "Lining", "None", "Steel" } })
                {
                    txtName.Text = x[0];
                    txtValue.Text = x[1];
                    Priv.Click(xFrm, "btnANSave_Click");
                    TV.SelectedNode = TV.Nodes[x[0]];
                    xFill(xSheet(xFrm, "SpShAN"), 1, new object[] { 0, 10, x[2] });
                    Priv.Click(xFrm, "btnANParamRangeSave_Click");
                }

                TV.SelectedNode = TV.Nodes["Lining"];
                txtName.Text = "Soil";
                Priv.Click(xFrm, "btnANUpdate_Click");
                Assert.Equal(": Name already in use.", xSeen());
                Assert.Equal(new[] { "Soil", "Lining" }, TV.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Clay", "Steel" }, new[] { xAN("Soil", 5, false), xAN("Lining", 5, false) });
            }
        }
    }
}
