/*
 * Drives two data forms by calling their private handlers by name through Priv, then checks what
 * they left in the clipboard, the project files and the project's tables. The first test fills the
 * levels table, then views, copies and saves it, and compares the same three rows from the
 * clipboard and from the saved workbook. The second test extracts demo data on the extraction form
 * and checks the resulting chainages, section points and parameter values. It then reopens the
 * form to show the definition was kept. Message texts passed to xAnswer collect in mBoxes, which
 * both tests assert on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DevExpress.Spreadsheet;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// The project's data tables viewed, copied and saved on frmKXDataImportExport, and
    /// levels and parameter values extracted from a sheet on frmExtractData.
    /// </summary>
    public class DataTableTests : BoxGuarded
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this list starts empty in every test.
        /// </summary>
        readonly List<string> mBoxes = new List<string>();

        /// <summary>Message boxes are noted and answered Yes.</summary>
        protected override void xAnswer(Form f, string xText) { mBoxes.Add(xText); f.DialogResult = DialogResult.Yes; }

        [Fact]
        public void LevelsTableIsViewedCopiedAndSavedAsXls()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXLevels.AddRange(new List<KXLevel> { new KXLevel("SOLID", 1, "Main", 102, 1), new KXLevel("SOLID", 1, "OGL", 102101, 2) }, true);
                Application.UserAppDataRegistry.SetValue("rbtn", "KXLDT");
                // Cleared so the text read back below can only come from the copy handler.
                Clipboard.Clear();
                using (Form xFrm = new frmKXDataImportExport())
                {
                    Priv.Click(xFrm, "frmDataImportExport_Load");
                    TreeView TV = Priv.Get<TreeView>(xFrm, "TV");
                    TV.SelectedNode = TV.Nodes["Levels"];
                    Priv.Click(xFrm, "btnView_Click");
                    Priv.Click(xFrm, "btnCopyToClipBoard_Click");
                    // The right-click "Save File": DataFile\<table>.xls, then opened.
                    Priv.Click(xFrm, "SSCInValidItemWF_ClickHandler");
                }
                string[] xRows = { "xNo\txName", "102\tMain", "102101\tOGL" };
                // Only the first three lines and their first two tab-separated fields are
                // compared, so extra columns or rows do not matter; a line such as "102\tMain\t…"
                // becomes "102\tMain".
                Assert.Equal(xRows, Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None).Take(3).Select(p => string.Join("\t", p.Split('\t').Take(2))));
                Workbook xWB = new Workbook();
                xWB.LoadDocument(xPrj.File("DataFile/Levels.xls"));
                // Cells in columns 0 and 1 of rows 0 to 2 are joined with a tab, so the saved file
                // is held to the same three rows as the clipboard.
                Assert.Equal(xRows, Enumerable.Range(0, 3).Select(r => xWB.Worksheets[0].Rows[r][0].Value + "\t" + xWB.Worksheets[0].Rows[r][1].Value));
                // Viewing, copying and saving raised no message box.
                Assert.Empty(mBoxes);
            }
        }

        [Fact]
        public void DemoSheetDefinitionsExtractLevelsAndParameterValues()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXLevels.AddDefaults();
                using (Form xFrm = new frmExtractData())
                {
                    Priv.Click(xFrm, "frmExtractData_Load");
                    Priv.Click(xFrm, "btnDemoData_Click");
                    // The demo group's level definition, then its Value type (all its parameters).
                    TreeView TV = Priv.Get<TreeView>(xFrm, "TV");
                    // The level definition is extracted before the Value type, in this order.
                    foreach (TreeNode xNode in new[] { TV.Nodes[0].Nodes["Level"].Nodes[0], TV.Nodes[0].Nodes["Value"] })
                    {
                        TV.SelectedNode = xNode;
                        Priv.Click(xFrm, "btnExtractData_Click");
                    }
                }
                // Exactly one box was raised, the delete confirmation, which xAnswer answered Yes.
                Assert.Equal(new[] { "Existing Data May be Deleted, Are You sure ?" }, mBoxes);
                Assert.Equal(19, KXChainages.GetList(false).Count);
                // Loads the section at chainage 237000 so its points can be looked up by line
                // number.
                KXCS.Deserialise(237000);
                Assert.True(KXCS.GetPointsForLineNo(102101, out List<KXPoint> xPts));
                // Points are sorted by offset and written as "offset,level".
                Assert.Equal(new[] { "6.75,146.889", "21.75,147.114", "23.75,147.116" }, xPts.OrderBy(p => p.OS).Select(p => p.OS + "," + p.Z));
                KXParamChValues.GetValue("FRL", 237010, out double xFRL);
                KXParamChValues.GetValue("W-CW", 237010, out double xW);
                Assert.Equal(new[] { 155.408, 14.25 }, new[] { xFRL, xW });

                // The definitions are kept in the project: the form opened again lists them.
                using (Form xFrm = new frmExtractData())
                {
                    Priv.Click(xFrm, "frmExtractData_Load");
                    // A fresh form's load rebuilds the tree from the project, so this node shows
                    // the stored definition.
                    Assert.Equal("A,B,D,G,I,J,L", Priv.Get<TreeView>(xFrm, "TV").Nodes[0].Nodes["Level"].Nodes[0].Text);
                }
            }
        }
    }
}
