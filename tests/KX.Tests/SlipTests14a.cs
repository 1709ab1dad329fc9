using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using PdfSharp.Pdf.IO;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Issue 14, items 1, 2, 5 and 6: a demo project's types in drawing set-up, the data block
    /// picker, the batch merge and print, and the data tables' Copy To Clipboard, each through the
    /// forms' own handlers (private, so reached by name). A timer answers the message boxes and
    /// the data picker that the handlers open, as a user would.
    /// </summary>
    public class SlipTests14a : BoxGuarded
    {
        const BindingFlags cAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static readonly string[] mRegNames = { "SelectedProject", "SelectedDrive", "SelPrjSelTab", "DwgSetUpType", "rbtn" };
        readonly object[] mReg = Array.ConvertAll(mRegNames, n => Application.UserAppDataRegistry.GetValue(n));
        readonly Timer mTimer = new Timer { Interval = 300 };
        readonly List<string> mBoxes = new List<string>();
        Action<Form> mPicker;

        public SlipTests14a()
        {
            mTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is frmKXData && f.Visible) { mPicker(f); }
                }
            };
            mTimer.Start();
        }

        protected override void xAnswer(Form f, string xText) { mBoxes.Add(xText); f.Close(); }

        public override void Dispose()
        {
            mTimer.Dispose();
            for (int i = 0; i < mRegNames.Length; i++)
                if (mReg[i] == null) Application.UserAppDataRegistry.DeleteValue(mRegNames[i], false);
                else Application.UserAppDataRegistry.SetValue(mRegNames[i], mReg[i]);
            base.Dispose();
        }

        static T xGet<T>(object xObj, string xName) { return (T)xObj.GetType().GetField(xName, cAny).GetValue(xObj); }
        static void xCall(object xObj, string xName, params object[] xArgs) { xObj.GetType().GetMethod(xName, cAny).Invoke(xObj, xArgs); }

        [Fact]
        public void DemoProjectGetsTheDefaultTypesThatDrawingSetUpLists()
        {
            string xDrive = Path.Combine(Path.GetTempPath(), "kx-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(xDrive);
            try
            {
                using (frmPrjSelKX xSel = new frmPrjSelKX(""))
                {
                    ComboBox xCmb = xGet<ComboBox>(xSel, "CmbDrives");
                    xCmb.Items.Add(xDrive);
                    xCmb.SelectedIndex = 0;
                    TreeView xTV = xGet<TreeView>(xSel, "TVPublicSettings1");
                    PrjDemo_Index.PopPrjSettingsPublic(xTV);
                    xTV.SelectedNode = xTV.Nodes["100"].Nodes["100103"];
                    xCall(xSel, "btnPublicSettings1Select_Click", null, EventArgs.Empty);
                }
                Assert.True(File.Exists(xDrive + "HC-003-BD-Comp-FourLane/Settings/KXSettings-HC-003-BD-Comp-FourLane.XML"));
                // The main window reads the chosen project's settings, then opens drawing set-up.
                KXFunctions.XMLDeserializeKXSettings();
                using (frmDwgSetUp1 xFrm = new frmDwgSetUp1("General"))
                {
                    xCall(xFrm, "frmDwgSetUp_Load", xFrm, EventArgs.Empty);
                    ComboBox xTypes = xGet<ComboBox>(xFrm, "CmbType");
                    Assert.Equal(new[] { "Type-R", "Type-L" }, xTypes.Items.Cast<string>());
                    Assert.NotEqual(-1, xTypes.SelectedIndex);
                    Assert.NotEmpty(xGet<TreeView>(xFrm, "TV").Nodes);
                }
                Assert.Empty(mBoxes);
            }
            finally { try { Directory.Delete(xDrive, true); } catch (IOException) { } }
        }

        [Fact]
        public void DataPickedOnTheCurrentCellOfADataBlockShowsAndIsKept()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXTypes.GetList();
                // The picker: direct text typed, then Select - Exit.
                mPicker = f =>
                {
                    xGet<ListBox>(f, "lstFamily").SelectedIndex = 0;
                    xGet<TextBox>(f, "txtValue").Text = "Km Post";
                    xCall(f, "btnSelectExit_Click", f, EventArgs.Empty);
                };
                using (frmDwgSetUp xFrm = new frmDwgSetUp("101"))
                {
                    xFrm.Show();
                    DataGridView xGrid = xGet<DataGridView>(xFrm, "DGVDataBlock");
                    TreeView TV = xGet<TreeView>(xFrm, "TV");
                    TV.SelectedNode = TV.Nodes["111"];
                    xGet<ListBox>(xFrm, "lstDataBlockNo").SelectedIndex = 0;
                    xGrid.CurrentCell = xGrid[1, 1];
                    // A click on the current cell opens no edit box to take the double-click.
                    Assert.False(xGrid.BeginEdit(true));
                    xCall(xFrm, "DGVDataBlock_CellDoubleClick", xGrid, new DataGridViewCellEventArgs(1, 1));
                    Assert.Equal(21, xGrid.ColumnCount);
                    Assert.Equal("Km Post", xGrid[1, 1].Value);
                }
                KXDwgDetails1 xCell = DwgDetails1.GetList().Single(p => p.xItem == "DataBlock" && p.V2 == "Data");
                Assert.Equal(new[] { "1", "01", "01", "Km Post", "TextDirect" }, new[] { xCell.V1, xCell.V3, xCell.V4, xCell.V5, xCell.V6 });
                Assert.Empty(mBoxes);
            }
        }

        /// <summary>frmBPro as clsBProMain.ShowMain opens it, with the DWGCS folder's drawings all selected.</summary>
        static Form xBPro()
        {
            Form xFrm = (Form)Activator.CreateInstance(typeof(KXCS).Assembly.GetType("DraroRa.frmBPro", true), cAny, null, new object[] { CQBVar.Path.Drive, CQBVar.PrjName }, null);
            xCall(xFrm, "frmBPro_Load", xFrm, EventArgs.Empty);
            TreeView xFolders = xGet<TreeView>(xFrm, "TVFolders");
            xFolders.SelectedNode = xFolders.Nodes.Cast<TreeNode>().First(p => p.Text == "DWGCS");
            xCall(xFrm, "TVFolders_AfterSelect", xFrm, null);
            xCall(xFrm, "btnSelAll_Click", xFrm, EventArgs.Empty);
            return xFrm;
        }

        [Fact]
        public void MergingTwiceTakesOnlyTheFoldersDrawingPdfs()
        {
            using (TestProject xPrj = new TestProject())
            {
                Directory.CreateDirectory(CQBVar.Path.DWGCS + "PDF");
                foreach (string xName in new[] { "CS-0.pdf", "CS-10.pdf" })
                {
                    using (PdfSharp.Pdf.PdfDocument xDoc = new PdfSharp.Pdf.PdfDocument()) { xDoc.AddPage(); xDoc.Save(xPrj.File("DWGCS/PDF/" + xName)); }
                }
                File.WriteAllText(xPrj.File("DWGCS/PDF/notes.txt"), "not a drawing");
                using (Form xFrm = xBPro())
                {
                    xCall(xFrm, "btnPrintMergePDF_Click", xFrm, EventArgs.Empty);
                    xCall(xFrm, "btnPrintMergePDF_Click", xFrm, EventArgs.Empty);
                }
                Assert.Equal(new[] { "Merge PDF Complete", "Merge PDF Complete" }, mBoxes);
                Assert.Equal(2, PdfReader.Open(xPrj.File("DWGCS/PDF/PDF_Merged.PDF"), PdfDocumentOpenMode.Import).PageCount);
            }
        }

        [Fact]
        public void PrintWithNoPrinterChosenAsksForOneForEachDrawing()
        {
            using (TestProject xPrj = new TestProject())
            {
                foreach (string xName in new[] { "CS-0.dxf", "CS-10.dxf" })
                    File.WriteAllText(xPrj.File("DWGCS/" + xName), "0\nSECTION\n2\nENTITIES\n0\nLINE\n8\n0\n10\n0\n20\n0\n30\n0\n11\n10\n21\n1\n31\n0\n0\nENDSEC\n0\nEOF\n");
                using (Form xFrm = xBPro())
                {
                    Assert.Equal(2, xGet<TreeView>(xFrm, "TVSelDwg").Nodes.Count);
                    Assert.Null(xGet<TreeView>(xFrm, "TVPrinters").SelectedNode);
                    xCall(xFrm, "btnPrint_Click", xFrm, EventArgs.Empty);
                }
                Assert.Equal(new[] { "Select Printer", "Select Printer" }, mBoxes);
            }
        }

        [Fact]
        public void CopyToClipboardCopiesTheSheetShown()
        {
            using (TestProject xPrj = new TestProject())
            {
                KXLevels.AddRange(new List<KXLevel> { new KXLevel("SOLID", 1, "Main", 102, 1), new KXLevel("SOLID", 1, "OGL", 102101, 2) }, true);
                Application.UserAppDataRegistry.SetValue("rbtn", "KXLDT");
                Clipboard.Clear();
                using (Form xFrm = new frmKXDataImportExport())
                {
                    xCall(xFrm, "frmDataImportExport_Load", xFrm, EventArgs.Empty);
                    TreeView TV = xGet<TreeView>(xFrm, "TV");
                    TV.SelectedNode = TV.Nodes["Levels"];
                    xCall(xFrm, "btnView_Click", xFrm, EventArgs.Empty);
                    xCall(xFrm, "btnCopyToClipBoard_Click", xFrm, EventArgs.Empty);
                }
                string[] xLines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Equal("xNo\txName\txLineWeight\txLineType\txColor\txShow\txLock\tSeqNo", xLines[0]);
                Assert.Equal(new[] { "102", "Main" }, xLines[1].Split('\t').Take(2));
                Assert.Equal(new[] { "102101", "OGL" }, xLines[2].Split('\t').Take(2));
                Assert.Empty(mBoxes);
            }
        }
    }
}
