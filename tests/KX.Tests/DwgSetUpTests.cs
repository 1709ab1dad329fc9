using System;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// The drawing set-up forms (shown under Xvfb as the main window opens them): a setting
    /// changed through the form's own handlers, saved as the form saves on closing, read back
    /// with the project, then the section drawn with it; and their data block grid.
    /// </summary>
    public class DwgSetUpTests : BoxGuarded
    {
        [Fact]
        public void GeneralScaleSetOnTheFormIsSavedAndDrawnWith()
        {
            using (TestProject xPrj = new TestProject())
            {
                ComputeTests.xRoadProject(xPrj);
                KXChainages.CurKM = 0;
                Assert.True(KXEngine.xBuildSingle(false));
                Form xFrm = new frmDwgSetUp("General");
                xFrm.Show();
                // Two vertical units to a drawing unit.
                Priv.Get<TextBox>(xFrm, "txtGeneralVDwg").Text = "2";
                Priv.Get<TextBox>(xFrm, "txtGeneralHDwg").Text = "1";
                Priv.Click(xFrm, "btnGeneralSaveAll_Click");
                xFrm.Close();

                // The settings read back from the project file, then chainage 0 drawn and read from its DXF.
                DwgDetails.Clear();
                KXFunctions.XMLDeserializeKXSettings();
                Assert.True(KXDwg.DrawCSSingle(new vdControls.vdFramedControl().BaseControl.ActiveDocument, false, false));
                vdDocument xDoc = new vdDocument();
                Assert.True(xDoc.Open(xPrj.File("DWGCS/CS-0000000.dxf")));
                Assert.Equal("2", DwgDetails.GetNonTypeItem("SetUpScale").V1);
                Assert.Contains("-20,49.5;0,50;20,50.5", BuildDefinitionTests.xPLines(xDoc.Model.Entities.Cast<vdFigure>(), "CS-0000000"));
            }
        }

        /// <summary>
        /// The data block grid of both set-up windows: a click on the current cell opens no edit
        /// box, so its double-click opens the data picker, and the picked text shows in the grid
        /// the handler rebuilds and is stored for that cell.
        /// </summary>
        [Fact]
        public void DataPickedOnTheCurrentCellOfADataBlockShowsAndIsKept()
        {
            foreach (Func<Form> xNew in new Func<Form>[] { () => new frmDwgSetUp("101"), () => new frmDwgSetUp1("General") })
            {
                using (TestProject xPrj = new TestProject())
                using (Form xFrm = xNew())
                {
                    // The default types, as a new project gets them.
                    KXTypes.GetList();
                    xFrm.Show();
                    DataGridView xGrid = Priv.Get<DataGridView>(xFrm, "DGVDataBlock");
                    TreeView TV = Priv.Get<TreeView>(xFrm, "TV");
                    TV.SelectedNode = TV.Nodes["111"];
                    Priv.Get<ListBox>(xFrm, "lstDataBlockNo").SelectedIndex = 0;
                    xGrid.CurrentCell = xGrid[1, 1];
                    Assert.False(xGrid.BeginEdit(true));
                    DwgSetUpItemTests.xPickText(xFrm, 1, 1, "Km Post");
                    Assert.Equal(21, xGrid.ColumnCount);
                    Assert.Equal("Km Post", xGrid[1, 1].Value);
                    KXDwgDetails1 xCell = DwgDetails1.GetList().Single(p => p.xItem == "DataBlock" && p.V2 == "Data");
                    Assert.Equal(new[] { "1", "01", "01", "Km Post", "TextDirect" }, new[] { xCell.V1, xCell.V3, xCell.V4, xCell.V5, xCell.V6 });
                }
            }
        }

        /// <summary>
        /// A leader head block picked after a loop number was picked on the area loops tab only
        /// picks the block: no area loop block is saved or checked.
        /// </summary>
        [Fact]
        public void PickingALeaderHeadBlockSavesNoAreaLoopBlock()
        {
            using (TestProject xPrj = new TestProject())
            using (Form xFrm = new frmDwgSetUp("101"))
            {
                KXTypes.GetList();
                xFrm.Show();
                TreeView TV = Priv.Get<TreeView>(xFrm, "TV");
                TV.SelectedNode = TV.Nodes["120"];
                TreeView xLoopNo = Priv.Get<TreeView>(xFrm, "TVASDLoopNo");
                xLoopNo.SelectedNode = xLoopNo.Nodes["1"];
                TV.SelectedNode = TV.Nodes["105"];
                Priv.Get<ListBox>(xFrm, "lstLeaderHeadBlock").SelectedIndex = 0;
                Assert.Null(xSeen());
                Assert.DoesNotContain(DwgDetails1.GetList(), p => p.xItem == "ASDLoopBlock");
            }
        }

        /// <summary>
        /// An update with no item selected in the tree (as after a change of type) says so,
        /// on each tab of both set-up windows and on the slope item form.
        /// </summary>
        [Fact]
        public void UpdateWithNoItemSelectedSaysSo()
        {
            foreach (Tuple<Func<Form>, string> xCase in new[]
            {
                Tuple.Create<Func<Form>, string>(() => new frmDwgSetUp("101"), "btnLinearUpdate_Click"),
                Tuple.Create<Func<Form>, string>(() => new frmDwgSetUp("101"), "btnSlopeUpdate_Click"),
                Tuple.Create<Func<Form>, string>(() => new frmDwgSetUp("101"), "btnLeaderUpdate_Click"),
                Tuple.Create<Func<Form>, string>(() => new frmDwgSetUp("101"), "btnVerticalUpdate_Click"),
                Tuple.Create<Func<Form>, string>(() => new frmDwgSetUp1("General"), "btnVerticalUpdate_Click"),
                Tuple.Create<Func<Form>, string>(() => new frmDwgSetUpSlope("Slope"), "btnSlopeUpdate_Click"),
            })
            {
                using (TestProject xPrj = new TestProject())
                using (Form xFrm = xCase.Item1())
                {
                    KXTypes.GetList();
                    xFrm.Show();
                    Priv.Get<TreeView>(xFrm, "TV").SelectedNode = null;
                    Priv.Click(xFrm, xCase.Item2);
                    Assert.Contains("No Item Is Selected", xSeen());
                }
            }
        }
    }
}
