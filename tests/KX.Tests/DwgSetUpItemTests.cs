/*
 * Drives each drawing set-up item form through its handlers, called by name through Priv, on a
 * road project built from chainage 0 to 20. For each form it checks three things: what a save
 * writes to DwgDetails or DwgDetails1, what the form's preview draws for chainage 0, and what the
 * form shows when opened a second time. xRun keeps the order every test relies on: build, optional
 * setup action, open, enter, check, close, then clear both in-memory lists and reload them from
 * the settings file before reopening. Tree helpers find nodes by text at any depth or by key name.
 * Message boxes are answered through the overridden xAnswer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaldaDex;
using DrareRel;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// The sixteen drawing set-up item forms, each opened as the main window opens it on a
    /// road project built from chainage 0 to 20, values entered and saved through its own
    /// handlers; the row lands in the project's settings file, the preview of chainage 0 shows
    /// the item, and the form opened again shows the saved values.
    /// </summary>
    public class DwgSetUpItemTests : BoxGuarded
    {
        /// <summary>A delete is confirmed, as a user would; any other box is kept for the end of the test.</summary>
        protected override void xAnswer(Form f, string xText)
        {
            // Only the delete confirmation text is answered Yes, so delete handlers go ahead;
            // every other text is passed to the base handler.
            if (xText == "Do You Want To Delete ?") { f.DialogResult = DialogResult.Yes; } else { base.xAnswer(f, xText); }
        }

        static void xText(Form xFrm, params string[] xBoxValue)
        {
            // Arguments come in name/value pairs: an even index names a control and the next index
            // holds its text, so xText(f, "a", "1", "b", "2") sets a to 1 and b to 2. The count
            // after the form must therefore be even.
            for (int i = 0; i < xBoxValue.Length; i += 2) { Priv.Get<Control>(xFrm, xBoxValue[i]).Text = xBoxValue[i + 1]; }
        }

        /// <summary>Selects the node of that text (a point, a level) anywhere in the tree.</summary>
        static void xPick(Form xFrm, string xTree, string xText)
        {
            TreeView TV = Priv.Get<TreeView>(xFrm, xTree);
            // First throws when no node has that text, failing the test; if two nodes share a
            // text, the earliest in depth-first order is chosen.
            TV.SelectedNode = xAll(TV.Nodes).First(p => p.Text == xText);
        }

        static IEnumerable<TreeNode> xAll(TreeNodeCollection xNodes)
        {
            // Pre-order and depth-first: each node is yielded before its children, recursing
            // through every level, so nested point and level nodes are reached.
            foreach (TreeNode n in xNodes) { yield return n; foreach (TreeNode c in xAll(n.Nodes)) yield return c; }
        }

        /// <summary>The figures of the form's preview.</summary>
        static List<vdFigure> xPreview(Form xFrm)
        {
            // The entities of the active layout of the control named VD, so the list shows
            // whatever the form drew last.
            return Priv.Get<vdControls.vdFramedControl>(xFrm, "VD").BaseControl.ActiveDocument.ActiveLayOut.Entities.Cast<vdFigure>().ToList();
        }

        /// <summary>
        /// Only the polylines on chainage 0's layer, as BuildDefinitionTests.xPLines formats them.
        /// </summary>
        static List<string> xLines(Form xFrm) { return BuildDefinitionTests.xPLines(xPreview(xFrm), "CS-0000000"); }

        /// <summary>
        /// Text strings in the order the preview holds them, which several tests index into.
        /// </summary>
        static List<string> xTexts(Form xFrm) { return xPreview(xFrm).OfType<vdText>().Select(p => p.TextString).ToList(); }

        static Form xShow(string xForm, params object[] xArgs)
        {
            // The form's type is named within DaldaDex and built with xArgs as constructor
            // arguments; Show raises its Load, filling trees and preview before any value is
            // entered.
            Form xFrm = (Form)Priv.New("DaldaDex." + xForm, xArgs);
            xFrm.Show();
            return xFrm;
        }

        /// <summary>
        /// The road project of ComputeTests built from chainage 0 to 20, chainage 0 current, then
        /// the form opened. Closing it saves the settings; they are read again from the file before
        /// the form is opened a second time.
        /// </summary>
        static void xRun(string xForm, object[] xArgs, Action<Form> xEnter, Action<Form> xSaved, Action<Form> xShown, Action xBefore = null)
        {
            // The project is disposed only after both openings of the form.
            using (TestProject xPrj = new TestProject())
            {
                ComputeTests.xRoadProject(xPrj);
                // Only chainages up to 20 are built, each made current before xBuildSingle runs
                // for it.
                foreach (double xCH in KXChainages.GetList(true).Where(p => p <= 20))
                {
                    KXChainages.CurKM = xCH;
                    KXEngine.xBuildSingle(false);
                }
                // Chainage 0 is made current because the previews and checks all use its section.
                KXChainages.CurKM = 0;
                // Runs before the form opens, so anything it adds (charts, block files, a
                // remembered registry node) is there when the form loads.
                xBefore?.Invoke();
                Form xFrm = xShow(xForm, xArgs);
                xEnter(xFrm);
                // Saved-state checks run while the form is still open, so they see its live
                // preview as well as the in-memory rows.
                xSaved(xFrm);
                xFrm.Close();
                // Emptying both lists before reloading makes the second opening show only what
                // reached the settings file, not what stayed in memory.
                DwgDetails.Clear(); DwgDetails1.Clear();
                KXFunctions.XMLDeserializeKXSettings();
                // Same form name and arguments as the first opening, so the form must restore its
                // values from the reloaded settings.
                xFrm = xShow(xForm, xArgs);
                xShown(xFrm);
                xFrm.Close();
            }
        }

        /// <summary>
        /// A double-click on a data block cell, the data picker (frmKXData) answered once it shows
        /// with that direct text, as a user would.
        /// </summary>
        internal static void xPickText(Form xFrm, int xCol, int xRow, string xValue)
        {
            // A Windows Forms timer ticks on the UI thread, so its handler runs only while a
            // message loop pumps; here that loop is the picker's own, opened by the double-click
            // below.
            using (Timer xTimer = new Timer { Interval = 100 })
            {
                xTimer.Tick += (s, e) =>
                {
                    Form xDlg = Application.OpenForms.OfType<frmKXData>().FirstOrDefault(p => p.Visible);
                    // Ticks before the picker is visible do nothing and the timer keeps polling.
                    if (xDlg == null) { return; }
                    // Stopped before answering, so the picker is answered once even if a later
                    // tick would still find it open.
                    xTimer.Stop();
                    // The TextDirect family with txtValue filled hands the typed text back as is;
                    // the DataBlock test later finds it in the cell and finds TextDirect stored
                    // beside it.
                    Priv.Get<ListBox>(xDlg, "lstFamily").SelectedItem = "TextDirect";
                    xText(xDlg, "txtValue", xValue);
                    Priv.Click(xDlg, "btnSelectExit_Click");
                };
                // Started before the double-click, so it is already running when the picker
                // appears.
                xTimer.Start();
                // The grid is passed as sender with the cell's column and row, as a real
                // double-click would pass them.
                Priv.Call(xFrm, "DGVDataBlock_CellDoubleClick", Priv.Get<DataGridView>(xFrm, "DGVDataBlock"), new DataGridViewCellEventArgs(xCol, xRow));
            }
        }

        [Fact]
        public void LinearDimension()
        {
            xRun("frmDwgSetUpLinear", new object[0], f =>
            {
                // No 3.500 text before saving and one after, so that text comes from the new
                // dimension.
                Assert.DoesNotContain("3.500", xTexts(f));
                xPick(f, "TVLinPointNo1", "CL");
                xPick(f, "TVLinPointNo2", "EP");
                Priv.Get<RadioButton>(f, "RBLinHorDistance").Checked = true;
                xText(f, "txtLinSideDist", "2");
                Priv.Click(f, "btnLinSave_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 101101);
                // With the horizontal-distance radio chosen, V3 holds 1; V4 holds the side
                // distance of 2.
                Assert.Equal(new[] { "CL", "EP", "1", "2" }, new[] { xRow.V1, xRow.V2, xRow.V3, xRow.V4 });
                Assert.Contains("3.500", xTexts(f));
            }, f =>
            {
                // Selecting key 101101, the same key the saved row is read by, loads that row back
                // into the fields.
                xSelectKey(f, "101101");
                Assert.Equal("2", Priv.Get<TextBox>(f, "txtLinSideDist").Text);
                Assert.True(Priv.Get<RadioButton>(f, "RBLinHorDistance").Checked);
                // The form's own Exit closes it.
                Priv.Get<Button>(f, "btnExit").PerformClick();
                Assert.True(f.IsDisposed);
            });
        }

        /// <summary>
        /// Ticks rather than selects the first node with that text; the forms that take several
        /// points read them from the ticked nodes.
        /// </summary>
        static void xCheck(Form xFrm, string xTree, string xText)
        {
            TreeView TV = Priv.Get<TreeView>(xFrm, xTree);
            xAll(TV.Nodes).First(p => p.Text == xText).Checked = true;
        }

        static void xSelectKey(Form xFrm, string xKey)
        {
            TreeView TV = Priv.Get<TreeView>(xFrm, "TV");
            // Find with searchAllChildren true matches node names at every depth; [0] throws when
            // no node has the key.
            TV.SelectedNode = TV.Nodes.Find(xKey, true)[0];
        }

        [Fact]
        public void HorizontalWidths()
        {
            xRun("frmDwgSetUpHorW", new object[0], f =>
            {
                // The 6.691 width must appear only after the save.
                Assert.DoesNotContain("6.691", xTexts(f));
                xCheck(f, "TVHorWidthPointNo1", "CL");
                xCheck(f, "TVHorWidthPointNo1", "TOE");
                // Line number 2 and margin 3 end up on each point's row as V1 and V4.
                xText(f, "txtHWNLineNo", "2", "txtHWNMargins", "3");
                Priv.Click(f, "btnHorWidthNSave_Click");
            }, f =>
            {
                // One row per ticked point under key 102101, in the order CL then TOE.
                List<KXDwgDetails> xRows = DwgDetails.GetListByTypeEntKey(1, "102101");
                Assert.Equal(new[] { "CL", "TOE" }, xRows.Select(p => p.V2));
                Assert.All(xRows, p => Assert.Equal("2;3", p.V1 + ";" + p.V4));
                // The message argument lists all preview texts if the check fails.
                Assert.True(xTexts(f).Contains("6.691"), string.Join("|", xTexts(f)));
            }, f =>
            {
                xSelectKey(f, "102101");
                Assert.Equal("3", Priv.Get<TextBox>(f, "txtHWNMargins").Text);
                Assert.Equal(new[] { "CL", "TOE" }, xAll(Priv.Get<TreeView>(f, "TVHorWidthPointNo1").Nodes).Where(p => p.Checked).Select(p => p.Text));
            });
        }

        [Fact]
        public void SlopeOpenedAsSlope()
        {
            // The Slope argument opens the form on group 104, as the first check in the entry step
            // confirms.
            xRun("frmDwgSetUpSlope", new object[] { "Slope" }, f =>
            {
                Assert.Equal("104", Priv.Get<TreeView>(f, "TV").SelectedNode.Name);
                xPick(f, "TVPerSlopePointNo1", "EP");
                xPick(f, "TVPerSlopePointNo2", "TOE");
                Priv.Get<RadioButton>(f, "RBSlope").Checked = true;
                Priv.Click(f, "btnPSNSave_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 104101);
                Assert.Equal(new[] { "EP", "TOE", "Slope" }, new[] { xRow.V1, xRow.V2, xRow.V9 });
                // The preview holds exactly one text, the slope label, and nothing else.
                Assert.Equal(new[] { "1 V : 2.000 H" }, xTexts(f));
            }, f =>
            {
                xSelectKey(f, "104101");
                Assert.Equal("EP", Priv.Get<TreeView>(f, "TVPerSlopePointNo1").SelectedNode.Text);
                Assert.True(Priv.Get<RadioButton>(f, "RBSlope").Checked);
            });
        }

        [Fact]
        public void Leader()
        {
            xRun("frmDwgSetUpLeader", new object[0], f =>
            {
                xPick(f, "TVLeaderPointNo1", "TOE");
                xPick(f, "TVLeaderText", "RL");
                // The offsets 2 and 3 are stored as V5 and V6 of the leader row.
                xText(f, "txtLPNdx1", "2", "txtLPNdy1", "3");
                Priv.Click(f, "btnLPNSave_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 105101);
                Assert.Equal(new[] { "TOE", "RL", "2", "3" }, new[] { xRow.V1, xRow.V3, xRow.V5, xRow.V6 });
                // 100.335 is 100.3345, the level where the right-hand FRL polyline in DrawingTests
                // ends, rounded to three places.
                Assert.Equal(new[] { "RL : 100.335" }, xTexts(f));
            }, f =>
            {
                xSelectKey(f, "105101");
                Assert.Equal("TOE", Priv.Get<TreeView>(f, "TVLeaderPointNo1").SelectedNode.Text);
                Assert.Equal("3", Priv.Get<TextBox>(f, "txtLPNdy1").Text);
            });
        }

        [Fact]
        public void Vertical()
        {
            xRun("frmDwgSetUpVertical", new object[0], f =>
            {
                xPick(f, "TVVerticalsPointNo1", "TOE");
                Priv.Get<RadioButton>(f, "RBVerticalAddText").Checked = true;
                xText(f, "txtVPNAddText", "Toe Line");
                // The add-text and bottom-only radio choices are stored as 1 in V8 and V9, with
                // the text itself in V3.
                Priv.Get<RadioButton>(f, "RBVerBotOnly").Checked = true;
                Priv.Click(f, "btnVerticalNSave_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 107101);
                Assert.Equal(new[] { "TOE", "Toe Line", "1", "1" }, new[] { xRow.V1, xRow.V3, xRow.V8, xRow.V9 });
                Assert.Equal(new[] { "Toe Line" }, xTexts(f));
            }, f =>
            {
                xSelectKey(f, "107101");
                Assert.Equal("Toe Line", Priv.Get<TextBox>(f, "txtVPNAddText").Text);
                Assert.True(Priv.Get<RadioButton>(f, "RBVerBotOnly").Checked);
            });
        }

        [Fact]
        public void Parameter()
        {
            xRun("frmDwgSetUpParameter", new object[0], f =>
            {
                xPick(f, "TVParamPointNo1", "CL");
                // As the data dialog (double click on the value) hands back a parameter.
                xText(f, "lblVarType", "Parameters", "txtParameter", "FRL", "txtParamdy", "1");
                // The parameter comes from the text boxes, with no data dialog opened.
                Priv.Click(f, "btnParamSave_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 108101);
                Assert.Equal(new[] { "CL", "FRL", "1", "Parameters" }, new[] { xRow.V1, xRow.V2, xRow.V4, xRow.V5 });
                // 102.000 agrees with the level 102 at offset 0 in the sections DrawingTests
                // draws.
                Assert.Equal(new[] { "102.000" }, xTexts(f));
            }, f =>
            {
                xSelectKey(f, "108101");
                Assert.Equal("FRL", Priv.Get<TextBox>(f, "txtParameter").Text);
                Assert.Equal("1", Priv.Get<TextBox>(f, "txtParamdy").Text);
            });
        }

        [Fact]
        public void BottomTextRow()
        {
            xRun("frmDwgSetUpBTR", new object[0], f =>
            {
                TreeView TVBTR = Priv.Get<TreeView>(f, "TVBTR");
                // Row 12 is selected by key before style, parameter and title are set, so the add
                // goes to that row and V1 stores 12.
                TVBTR.SelectedNode = TVBTR.Nodes["12"];
                Priv.Get<ComboBox>(f, "CmbBTRStyle").Text = "Level-RLs";
                xPick(f, "TVBTRParam1", "OGL");
                xText(f, "txtBTRRowTitle", "Ground", "txtBTRMargin", "4");
                Priv.Click(f, "btnAdd_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 110101);
                Assert.Equal(new[] { "12", "Level-RLs", "Line102101", "Ground", "4" }, new[] { xRow.V1, xRow.V2, xRow.V3, xRow.V6, xRow.V8 });
                // 99, 100 and 101 are the OGL levels of the polyline -20,99;0,100;20,101, followed
                // by the row title Ground.
                Assert.Equal(new[] { "99.000", "100.000", "101.000", "Ground" }, xTexts(f));
            }, f =>
            {
                xSelectKey(f, "12");
                Assert.Equal("Level-RLs", Priv.Get<ComboBox>(f, "CmbBTRStyle").Text);
                Assert.Equal("Ground", Priv.Get<TextBox>(f, "txtBTRRowTitle").Text);
            });
        }

        /// <summary>
        /// The point delete of a point row (on the item form and the set-up window) removes the
        /// selected point and keeps the row's others.
        /// </summary>
        [Fact]
        public void BottomTextRowPointDeleteRemovesThePoint()
        {
            // The same steps run on the item form and on the general set-up window, each with its
            // own constructor arguments.
            foreach (object[] xCase in new[] { new object[] { "frmDwgSetUpBTR", new object[0] }, new object[] { "frmDwgSetUp1", new object[] { "General" } } })
            {
                xRun((string)xCase[0], (object[])xCase[1], f =>
                {
                    // The set-up window's tree has the rows under group 110, which opens their tab.
                    TreeView TV = Priv.Get<TreeView>(f, "TV");
                    if (TV.Nodes.ContainsKey("110")) { TV.SelectedNode = TV.Nodes["110"]; }
                    TreeView TVBTR = Priv.Get<TreeView>(f, "TVBTR");
                    TVBTR.SelectedNode = TVBTR.Nodes["12"];
                    Priv.Get<ComboBox>(f, "CmbBTRStyle").Text = "Point-RLs";
                    foreach (string xPt in new[] { "EP", "TOE" })
                    {
                        xPick(f, "TVBTRParam1", xPt);
                        Priv.Click(f, "btnAdd_Click");
                    }
                    // EP is picked among row 12's children, then the form's xDelBTRPoint method is
                    // called by name.
                    TVBTR.SelectedNode = TVBTR.Nodes["12"].Nodes.Cast<TreeNode>().First(p => p.Text == "EP");
                    Priv.Call(f, "xDelBTRPoint");
                    Assert.Equal(new[] { "TOE" }, TVBTR.Nodes["12"].Nodes.Cast<TreeNode>().Select(p => p.Text));
                }, f =>
                {
                    // Only TOE remains as V3 of the BotTextRow rows, so the delete reached the
                    // saved rows and not only the tree.
                    Assert.Equal(new[] { "TOE" }, DwgDetails.GetListType(1).FindAll(p => p.xItem == "BotTextRow").Select(p => p.V3));
                }, f => { });
            }
        }

        [Fact]
        public void DataBlock()
        {
            xRun("frmDwgSetUpDataBlock", new object[0], f =>
            {
                xText(f, "txtBlockName", "DB1");
                // The Leave handler takes the block name before any cell is filled.
                Priv.Click(f, "txtBlockName_Leave");
                xText(f, "txtDataBlockdX", "2");
                // A click on the current cell opens no edit box, so its double-click's pick shows.
                DataGridView DGV = Priv.Get<DataGridView>(f, "DGVDataBlock");
                DGV.CurrentCell = DGV[1, 0];
                Assert.False(DGV.BeginEdit(true));
                xPickText(f, 1, 0, "Road Top");
                // The cell holds the picked text before anything is saved.
                Assert.Equal("Road Top", DGV[1, 0].Value);
                Priv.Click(f, "btnSaveDataBlock_Click");
            }, f =>
            {
                List<KXDwgDetails1> xRows = DwgDetails1.GetListType(1).FindAll(p => p.V1 == "DB1");
                Assert.Equal("2", xRows.Find(p => p.V2 == "dX").V3);
                KXDwgDetails1 xCell = xRows.Find(p => p.V2 == "Data");
                Assert.Equal(new[] { "00", "01", "Road Top", "TextDirect" }, new[] { xCell.V3, xCell.V4, xCell.V5, xCell.V6 });
                Assert.Equal(new[] { "Road Top" }, xTexts(f));
            }, f =>
            {
                // Data blocks are keyed by 111 followed by the block name.
                xSelectKey(f, "111DB1");
                Assert.Equal("2", Priv.Get<TextBox>(f, "txtDataBlockdX").Text);
                Assert.Equal("Road Top", Priv.Get<DataGridView>(f, "DGVDataBlock")[1, 0].Value);
            });
        }

        [Fact]
        public void AreaSectionData()
        {
            // The test writes CSDetailsSelTVNode in the user registry through xBefore, inside a
            // KeptSettings scope for that name.
            using (new KeptSettings("CSDetailsSelTVNode"))
            {
                xRun("frmDwgSetUpASD", new object[0], f =>
                {
                    xPick(f, "TVASDLevel1", "OGL");
                    xPick(f, "TVASDLevel2", "FRL-R");
                    // Style index 3 and corner RightTop are set before saving; the reopened form
                    // must show both before and after its key is selected.
                    Priv.Get<ComboBox>(f, "CmbASDStyle").SelectedIndex = 3;
                    Priv.Get<ComboBox>(f, "CmbASDConnectToBorder").Text = "RightTop";
                    xText(f, "txtASDDX", "1.5");
                    Priv.Click(f, "btnASDSave_Click");
                }, f =>
                {
                    List<KXDwgDetails1> xRows = DwgDetails1.GetListType(1).FindAll(p => p.V1 == "OGL_FRL-R" && p.xItem == "ASDBlock");
                    Assert.Equal("1.5", xRows.Find(p => p.V2 == "dX").V3);
                    // The headers are stored as one comma-joined string.
                    Assert.Equal("OffSet,RL-1,RL-2,Width,Height,Avg-Ht,Area", xRows.Find(p => p.V2 == "Headers").V3);
                    // The table of the area between the two levels, under its headers, with its total.
                    List<string> xTable = xTexts(f);
                    Assert.Equal(new[] { "OffSet", "RL-1", "RL-2", "Width", "Height", "Avg-Ht", "Area" }, xTable.Take(7));
                    // The last two texts are the total label, trailing space included, and the
                    // area 9.371.
                    Assert.Equal(new[] { "Total ", "9.371" }, xTable.Skip(xTable.Count - 2));
                }, f =>
                {
                    // Opened on the remembered block, its stored style and corner are kept.
                    Assert.Equal(3, Priv.Get<ComboBox>(f, "CmbASDStyle").SelectedIndex);
                    Assert.Equal("RightTop", Priv.Get<ComboBox>(f, "CmbASDConnectToBorder").Text);
                    xSelectKey(f, "112OGL_FRL-R");
                    Assert.Equal("1.5", Priv.Get<TextBox>(f, "txtASDDX").Text);
                    Assert.Equal(3, Priv.Get<ComboBox>(f, "CmbASDStyle").SelectedIndex);
                }, () => Application.UserAppDataRegistry.SetValue("CSDetailsSelTVNode", "112OGL_FRL-R"));
            }
        }

        [Fact]
        public void AreaSectionLoops()
        {
            xRun("frmDwgSetUpASDLoop", new object[0], f =>
            {
                // The name and dY are typed; the levels are then ticked in the tree.
                xText(f, "txtName", "Loop1", "txtASDLoopdY", "2");
                xCheck(f, "TVASDLoops", "OGL");
                xCheck(f, "TVASDLoops", "FRL-R");
                Priv.Click(f, "btnASDLoopSave_Click");
            }, f =>
            {
                List<KXDwgDetails1> xRows = DwgDetails1.GetListType(1).FindAll(p => p.V1 == "Loop1" && p.xItem == "ASDLoopBlock");
                Assert.Equal("2", xRows.Find(p => p.V2 == "dY").V3);
                // The ticked levels are stored as their keys, comma-joined: OGL as 102101 and
                // FRL-R as 104101, the same keys the hatch row stores.
                Assert.Equal("102101,104101", xRows.Find(p => p.V2 == "Level1").V3);
                // One row a level under the headers (open levels enclose no loop).
                Assert.Equal(new[] { "Name", "Top-W", "Bot-W", "Avg-W", "Ht", "Area", "OGL" }, xTexts(f).Take(7));
                // With seven headers, OGL sits at index 6 and FRL-R at index 12, so each level's
                // row holds six texts.
                Assert.Equal("FRL-R", xTexts(f)[12]);
            }, f =>
            {
                xSelectKey(f, "120Loop1");
                Assert.Equal("2", Priv.Get<TextBox>(f, "txtASDLoopdY").Text);
                Assert.Equal(new[] { "OGL", "FRL-R" }, xAll(Priv.Get<TreeView>(f, "TVASDLoops").Nodes).Where(p => p.Checked).Select(p => p.Text));
            });
        }

        [Fact]
        public void AreaSectionLoopOpensOnTheRememberedBlockWithItsCornersAndLevels()
        {
            using (new KeptSettings("CSDetailsSelTVNode"))
            {
                xRun("frmDwgSetUpASDLoop", new object[0], f =>
                {
                    // The combo boxes are set through xText, since it assigns Text on any Control.
                    xText(f, "txtName", "Loop1", "cmbASDLoopBorderCon", "RightTop", "cmbASDLoopBlockCon", "CentreTop");
                    xCheck(f, "TVASDLoops", "OGL");
                    Priv.Click(f, "btnASDLoopSave_Click");
                }, f => { }, f =>
                {
                    // With 120Loop1 written to the registry before the form opened, the form
                    // starts on Loop1 with its corners and levels loaded, without xSelectKey.
                    Assert.Equal("Loop1", Priv.Get<TreeView>(f, "TV").SelectedNode.Text);
                    Assert.Equal(new[] { "RightTop", "CentreTop" }, new[] { Priv.Get<ComboBox>(f, "cmbASDLoopBorderCon").Text, Priv.Get<ComboBox>(f, "cmbASDLoopBlockCon").Text });
                    Assert.Equal(new[] { "OGL" }, xAll(Priv.Get<TreeView>(f, "TVASDLoops").Nodes).Where(p => p.Checked).Select(p => p.Text));
                }, () => Application.UserAppDataRegistry.SetValue("CSDetailsSelTVNode", "120Loop1"));
            }
        }

        [Fact]
        public void AreaSectionLoopDeleteRemovesOnlyTheSelectedBlock()
        {
            xRun("frmDwgSetUpASDLoop", new object[0], f =>
            {
                xCheck(f, "TVASDLoops", "OGL");
                // Both blocks share the ticked OGL; only the name differs between the two saves.
                foreach (string xName in new[] { "Abc", "Loop2" })
                {
                    xText(f, "txtName", xName);
                    Priv.Click(f, "btnASDLoopSave_Click");
                }
                xPick(f, "TV", "Abc");
                Priv.Click(f, "btnDelete_Click");
            }, f =>
            {
                // Distinct is needed because each block is stored as several rows.
                Assert.Equal(new[] { "Loop2" }, DwgDetails1.GetListType(1).FindAll(p => p.xItem == "ASDLoopBlock").Select(p => p.V1).Distinct());
            }, f => { });
        }

        [Fact]
        public void RLChart()
        {
            xRun("frmDwgSetUpRLChart", new object[0], f =>
            {
                // Chart1 is the chart that xBefore adds before the form opens.
                Priv.Get<ListBox>(f, "lstRLCharts").SelectedItem = "Chart1";
                xText(f, "txtRLCWidth", "2.5", "txtRLCdXCorner", "1");
                Priv.Click(f, "btnRLChartSave_Click");
            }, f =>
            {
                List<KXDwgDetails1> xRows = DwgDetails1.GetListType(1).FindAll(p => p.V1 == "Chart1" && p.xItem == "RLChart");
                Assert.Equal("2.5", xRows.Find(p => p.V2 == "Width").V3);
                // The OGL's levels at its own offsets and the chart's.
                Assert.Equal(new[] { "Levels \\ OS", "-20.000", "-5.000" }, xTexts(f).Take(3));
                // 99.750 is the OGL at offset -5, between -20,99 and 0,100: 99 + 15/20 × 1 =
                // 99.75.
                Assert.Equal(new[] { "OGL", "99.000", "99.750" }, xTexts(f).Skip(6).Take(3));
            }, f =>
            {
                xSelectKey(f, "113Chart1");
                Assert.Equal("2.5", Priv.Get<TextBox>(f, "txtRLCWidth").Text);
                Assert.Equal("1", Priv.Get<TextBox>(f, "txtRLCdXCorner").Text);
            }, () =>
            {
                // A chart of the OGL at offsets -5, 0 and 5, as frmReports defines one.
                KXRLCharts.Add(new KXRLChart("0", "0", "0", "0", "-5,0,5", "False", "0", "0", "0", "-", "Chart1"));
                // Links Chart1 to level key 102101, the OGL.
                KXRLCharts.AddLevel("Chart1", "102101");
            });
        }

        [Fact]
        public void RLChartDeleteRemovesOnlyTheSelectedChart()
        {
            xRun("frmDwgSetUpRLChart", new object[0], f =>
            {
                foreach (string xName in new[] { "Chart1", "Chart2" })
                {
                    Priv.Get<ListBox>(f, "lstRLCharts").SelectedItem = xName;
                    Priv.Click(f, "btnRLChartSave_Click");
                }
                // Chart1 is selected by its tree key, 113 followed by the chart name, before the
                // delete.
                xSelectKey(f, "113Chart1");
                Priv.Click(f, "btnDelete_Click");
            }, f =>
            {
                Assert.Equal(new[] { "Chart2" }, DwgDetails1.GetListType(1).FindAll(p => p.xItem == "RLChart").Select(p => p.V1).Distinct());
            }, f =>
            {
                // Only 113Chart2 is left in the reopened tree.
                Assert.Equal(new[] { "113Chart2" }, Priv.Get<TreeView>(f, "TV").Nodes.Cast<TreeNode>().Select(p => p.Name));
            }, () =>
            {
                KXRLCharts.Add(new KXRLChart("0", "0", "0", "0", "-5,0,5", "False", "0", "0", "0", "-", "Chart1"));
                KXRLCharts.Add(new KXRLChart("0", "0", "0", "0", "-5,0,5", "False", "0", "0", "0", "-", "Chart2"));
            });
        }

        [Fact]
        public void Trim()
        {
            xRun("frmDwgSetUpTrim", new object[0], f =>
            {
                xPick(f, "TVTrimLevelToTrim", "OGL");
                xPick(f, "TVTrimCuttingEdge", "FRL-R");
                Priv.Get<RadioButton>(f, "RBTrimHigh").Checked = true;
                Priv.Get<CheckBox>(f, "ChkTrimRetainExt").Checked = true;
                Priv.Click(f, "btnTrimSave_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 114101);
                // Here both levels are stored with a Line prefix, unlike the bare keys of the
                // hatch and cut-width rows; V3 is 1 for the high choice with the extension kept.
                Assert.Equal(new[] { "Line102101", "Line104101", "1" }, new[] { xRow.V1, xRow.V2, xRow.V3 });
                // The OGL is drawn again only where it lies below the edge (0 to the toe) and,
                // kept beyond the edge's ends, outside it.
                Assert.Equal(new[] { "0,102;-3.5,101.93;-8.1778,99.5911", "0,102;3.5,101.93;6.6909,100.3345" }, xLines(f));
                // The two lines skipped come first in the preview; the four checked split the OGL
                // at 3.5 and 6.691 and keep its parts beyond the edge.
                Assert.Equal(new[] { "0,100;3.5,100.175", "3.5,100.175;6.691,100.335", "-20,99;0,100", "20,101;6.691,100.335" },
                    xPreview(f).OfType<vdLine>().Skip(2).Select(p => p.StartPoint.x + "," + Math.Round(p.StartPoint.y, 3) + ";" + Math.Round(p.EndPoint.x, 3) + "," + Math.Round(p.EndPoint.y, 3)));
            }, f =>
            {
                xSelectKey(f, "114101");
                Assert.Equal("OGL", Priv.Get<TreeView>(f, "TVTrimLevelToTrim").SelectedNode.Text);
                Assert.True(Priv.Get<RadioButton>(f, "RBTrimHigh").Checked);
            });
        }

        [Fact]
        public void Hatch()
        {
            xRun("frmDwgSetUpHatch", new object[0], f =>
            {
                // No hatch exists before the save, so any hatch found later is the new one.
                Assert.Empty(xPreview(f).OfType<vdPolyhatch>());
                Priv.Get<RadioButton>(f, "RBHatchLR").Checked = true;
                xPick(f, "TVHatchLevel1", "OGL");
                xPick(f, "TVHatchLevel2", "FRL-R");
                Priv.Get<ListBox>(f, "lstHatchPatterns").SelectedIndex = 0;
                xText(f, "txtHatchScale", "2");
                Priv.Click(f, "btnHatchSave_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 115101);
                // V6 stores LR from the chosen radio, and SOLID is the pattern at index 0.
                Assert.Equal(new[] { "102101", "SOLID", "2", "104101", "LR" }, new[] { xRow.V1, xRow.V2, xRow.V3, xRow.V5, xRow.V6 });
                // The area between the two levels, outlined and hatched.
                Assert.Contains("0,100;0,100;3.5,100.175;6.691,100.335;6.691,100.335;3.5,101.93;0,102;0,102;0,100",
                    xPreview(f).OfType<vdPolyline>().Select(p => string.Join(";", p.VertexList.Cast<MiviTro.Geometry.Vertex>().Select(v => Math.Round(v.x, 3) + "," + Math.Round(v.y, 3)))));
                Assert.NotEmpty(xPreview(f).OfType<vdPolyhatch>());
            }, f =>
            {
                xSelectKey(f, "115101");
                Assert.Equal("2", Priv.Get<TextBox>(f, "txtHatchScale").Text);
                Assert.Equal("FRL-R", Priv.Get<TreeView>(f, "TVHatchLevel2").SelectedNode.Text);
            });
        }

        [Fact]
        public void DrawingBlock()
        {
            xRun("frmDwgSetUpBlocks", new object[0], f =>
            {
                // Box.dxf is listed because xBefore writes it into the Blocks folder.
                Priv.Get<ListBox>(f, "lstBlocks").SelectedItem = "Box.dxf";
                xText(f, "txtBlockdX", "3", "txtBlockXScale", "2");
                Priv.Click(f, "btnBlockSave_Click");
            }, f =>
            {
                List<KXDwgDetails1> xRows = DwgDetails1.GetListType(1).FindAll(p => p.V1 == "Box.dxf" && p.xItem == "DwgBlocks");
                Assert.Equal("3", xRows.Find(p => p.V2 == "dX").V3);
                // The block from the Blocks folder, 3 right of the border's left bottom corner.
                vdInsert xIns = Assert.Single(xPreview(f).OfType<vdInsert>());
                // By the existing offset of 3, an insertion at x = -18 puts the border's left edge
                // at -21; the x scale of 2 comes from txtBlockXScale.
                Assert.Equal(new object[] { "Box", -18.0, 2.0 }, new object[] { xIns.Block.Name, xIns.InsertionPoint.x, xIns.Xscale });
            }, f =>
            {
                // Drawing blocks are selected by the key 116100.
                xSelectKey(f, "116100");
                Assert.Equal("Box.dxf", Priv.Get<ListBox>(f, "lstBlocks").Text);
                Assert.Equal("2", Priv.Get<TextBox>(f, "txtBlockXScale").Text);
            }, () => System.IO.File.WriteAllLines(CQBVar.Path.Drive + "Blocks/Box.dxf", DemoDXF.LoadBoundary()));
        }

        [Fact]
        public void TextToRow()
        {
            xRun("frmDwgSetUpTTR", new object[0], f =>
            {
                xCheck(f, "TVTTRpointNo1", "EP");
                xCheck(f, "TVTTRpointNo1", "TOE");
                // Line number 2 and text Edge are stored on each point's row as V1 and V5.
                xText(f, "txtTTRLineNo", "2", "txtTTRText", "Edge");
                Priv.Click(f, "btnTTRSave_Click");
            }, f =>
            {
                List<KXDwgDetails> xRows = DwgDetails.GetListByTypeEntKey(1, "121101");
                Assert.Equal(new[] { "EP", "TOE" }, xRows.Select(p => p.V2));
                Assert.All(xRows, p => Assert.Equal("2;Edge", p.V1 + ";" + p.V5));
                // A single Edge text is drawn for the two ticked points.
                Assert.Equal(new[] { "Edge" }, xTexts(f));
            }, f =>
            {
                xSelectKey(f, "121101");
                Assert.Equal("Edge", Priv.Get<TextBox>(f, "txtTTRText").Text);
                Assert.Equal(new[] { "EP", "TOE" }, xAll(Priv.Get<TreeView>(f, "TVTTRpointNo1").Nodes).Where(p => p.Checked).Select(p => p.Text));
            });
        }

        [Fact]
        public void TextToRowUpdateThatFailsValidationKeepsTheEntry()
        {
            xRun("frmDwgSetUpTTR", new object[0], f =>
            {
                xCheck(f, "TVTTRpointNo1", "EP");
                xCheck(f, "TVTTRpointNo1", "TOE");
                xText(f, "txtTTRLineNo", "2", "txtTTRText", "Edge");
                Priv.Click(f, "btnTTRSave_Click");
                // Two texts for two points: the update is refused.
                xSelectKey(f, "121101");
                xText(f, "txtTTRText", "Edge,Top");
                Priv.Click(f, "btnTTRUpDate_Click");
                // The refusal is recognised by the wording of the message it shows.
                Assert.Contains("Count of Text", xSeen());
            }, f =>
            {
                List<KXDwgDetails> xRows = DwgDetails.GetListByTypeEntKey(1, "121101");
                Assert.Equal(new[] { "EP", "TOE" }, xRows.Select(p => p.V2));
                // V5 is still Edge on both rows, so the refused update changed nothing.
                Assert.All(xRows, p => Assert.Equal("Edge", p.V5));
            }, f =>
            {
                xSelectKey(f, "121101");
                Assert.Equal("Edge", Priv.Get<TextBox>(f, "txtTTRText").Text);
            });
        }

        /// <summary>
        /// In the set-up windows, an update of a width string or a text-to-row line to a line
        /// number that another entry uses is refused, and the entry stays as it was.
        /// </summary>
        [Fact]
        public void UpdateToALineNoInUseKeepsTheEntry()
        {
            // Each case gives the form, its constructor argument, the group key, the point tree,
            // the line-number box, the save handler and the update handler.
            foreach (object[] xCase in new[]
            {
                new object[] { "frmDwgSetUp", "101", "102", "TVHorWidthPointNo1", "txtHWNLineNo", "btnHorWidthNSave_Click", "btnHorWidthUpdate_Click" },
                new object[] { "frmDwgSetUp1", "General", "121", "TVTTRpointNo1", "txtTTRLineNo", "btnTTRSave_Click", "btnTTRUpDate_Click" },
            })
            {
                string xGroup = (string)xCase[2];
                xRun((string)xCase[0], new object[] { xCase[1] }, f =>
                {
                    // Selecting the group first makes the saves create new entries in it.
                    xSelectKey(f, xGroup);
                    foreach (string xLineNo in new[] { "1", "2" })
                    {
                        xCheck(f, (string)xCase[3], "EP");
                        xCheck(f, (string)xCase[3], "TOE");
                        xText(f, (string)xCase[4], xLineNo);
                        Priv.Click(f, (string)xCase[5]);
                    }
                    xSelectKey(f, xGroup + "102");
                    xText(f, (string)xCase[4], "1");
                    Priv.Click(f, (string)xCase[6]);
                    Assert.Contains("Line No Already Used", xSeen());
                }, f =>
                {
                    Assert.Equal(new[] { "EP:2", "TOE:2" }, DwgDetails.GetListByTypeEntKey(1, xGroup + "102").Select(p => p.V2 + ":" + p.V1));
                }, f => { });
            }
        }

        [Fact]
        public void LeaderHeadBlockIsListedByFileName()
        {
            xRun("frmDwgSetUpLeader", new object[0], f =>
            {
                xPick(f, "TVLeaderPointNo1", "TOE");
                xPick(f, "TVLeaderText", "RL");
                // The head block is listed under its file name with the extension.
                xPick(f, "TVLeaderHeadBlock", "Box.dxf");
                Priv.Click(f, "btnLPNSave_Click");
            }, f =>
            {
                // The head block's file name is stored in V11.
                Assert.Equal("Box.dxf", DwgDetails.GetByTypeEntKey(1, 105101).V11);
            }, f =>
            {
                xSelectKey(f, "105101");
                Assert.Equal("Box.dxf", Priv.Get<TreeView>(f, "TVLeaderHeadBlock").SelectedNode.Text);
            }, () => System.IO.File.WriteAllLines(CQBVar.Path.Drive + "Blocks/Box.dxf", DemoDXF.LoadBoundary()));
        }

        [Fact]
        public void CutFillWidths()
        {
            xRun("frmDwgSetUpCutWidths", new object[0], f =>
            {
                xPick(f, "TVCutWidthLv1", "FRL-R");
                xPick(f, "TVCutWidthLv2", "OGL");
                xText(f, "txtCutWidthMargin", "1");
                Priv.Click(f, "btnCutWidthSave_Click");
            }, f =>
            {
                KXDwgDetails xRow = DwgDetails.GetByTypeEntKey(1, 122101);
                // The keys are stored bare and in the order picked: FRL-R as 104101 first, OGL as
                // 102101 second, with margin 1 in V3.
                Assert.Equal(new[] { "104101", "102101", "1" }, new[] { xRow.V1, xRow.V2, xRow.V3 });
                // The span where the first level lies above the second, from the centre line to the toe.
                Assert.Equal(new[] { "6.690" }, xTexts(f));
            }, f =>
            {
                xSelectKey(f, "122101");
                Assert.Equal("1", Priv.Get<TextBox>(f, "txtCutWidthMargin").Text);
                // The second level, OGL, is selected again from the stored key.
                Assert.Equal("OGL", Priv.Get<TreeView>(f, "TVCutWidthLv2").SelectedNode.Text);
            });
        }
    }
}
