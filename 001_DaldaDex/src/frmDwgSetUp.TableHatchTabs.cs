/*
 * Edits the drawing-setup settings kept in DwgDetails and DwgDetails1, one tab of the form at a
 * time. Selecting a tree node finds the records for the current type mTypeNo and copies their
 * fields into that tab's controls. Save and update buttons do the reverse: they build records from
 * the controls, add them, rebuild the tab's nodes in the main tree TV, select the new node and
 * redraw through xDrawCS. The form fields mTypeNo, mCurFontName, mColorIndex and mVerticalColorInd
 * are shared by all tabs, so a font or colour picked on one tab is what the next save on any tab
 * stores. Most handlers wrap their work in an empty catch, so an exception stops a handler
 * silently and leaves any earlier steps in place. Changing tabs fills the new tab's lists and
 * records its index in the user registry.
 */
using DrareRel;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using static DaldaDex.KXBuildDefs;
using static DaldaDex.KXLevels;
using static DaldaDex.KXFunctions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmDwgSetUp : System.Windows.Forms.Form
    {

        #region TVBTR
        /// <summary>
        /// A node whose Text equals its Name is a plain heading with no record, so it only
        /// re-enables input and clears the title. Other top-level nodes are found among the
        /// "BotTextRow" records by V1. Child nodes are found by EntKey instead.
        /// </summary>
        private void TVBTR_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // For example, a node added with key "Text" and caption "Text" takes this branch,
            // while a node keyed "03" with caption "Text" loads a record.
            if (TVBTR.SelectedNode.Text == TVBTR.SelectedNode.Name)
            {
                xEnabled();
                txtBTRRowTitle.Text = "";
                return;
            }
            xBTRDisabled();
            DrareRel.KXDwgDetails xDwgDetail1 = null;
            if (TVBTR.SelectedNode.Level == 0)
            {
                string xBTRNo = TVBTR.SelectedNode.Name;

                // Top-level rows are matched on V1 equal to the node key. In that record V2 is the
                // style, V6 the row title, V8 the margin and V5 the no-data flag.
                xDwgDetail1 = DwgDetails.GetListType(mTypeNo).Find(p => p.xItem == "BotTextRow" && p.V1 == xBTRNo);
                CmbBTRStyle.Text = xDwgDetail1.V2;
                txtBTRRowTitle.Text = xDwgDetail1.V6;
                txtBTRMargin.Text = xDwgDetail1.V8;
                // Here xID holds a font id, and gFonts.GetName turns it into the name shown on the
                // label.
                lblFontBTR.Text = gFonts.GetName(xDwgDetail1.xID);
                // Only the exact string "1" checks the box, and any other value clears it.
                if (xDwgDetail1.V5 == "1")
                    chkBTRNoDataNoRow.Checked = true;
                else chkBTRNoDataNoRow.Checked = false;
                // This branch only ever enables the round-off box and never disables it. It runs
                // when the top-level node's caption is "Text".
                if (TVBTR.SelectedNode.Text == "Text")
                    txtBTRRoundOff.Enabled = true;
                return;
            }
            if (TVBTR.SelectedNode.Level == 0 && TVBTR.SelectedNode.Parent.Text == "Text")
            {
                txtBTRRoundOff.Enabled = true;
            }
            // Child nodes use the record's EntKey as their Name, so the match compares EntKey in
            // its string form. When nothing matches, the controls keep the state xBTRDisabled left
            // them in.
            string xEntKey = TVBTR.SelectedNode.Name;
            xDwgDetail1 = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey.ToString() == xEntKey);
            if (xDwgDetail1 != null)
            {
                CmbBTRStyle.Text = xDwgDetail1.V2;
                txtBTRRowTitle.Text = xDwgDetail1.V6;
                txtBTRMargin.Text = xDwgDetail1.V8;
                lblFontBTR.Text = xDwgDetail1.xID;
                // V4 holds the round-off value, and it is shown only for records whose style is
                // "Text".
                if (xDwgDetail1.V2 == "Text")
                    txtBTRRoundOff.Text = xDwgDetail1.V4;
                if (xDwgDetail1.V5 == "1")
                    chkBTRNoDataNoRow.Checked = true;
                else chkBTRNoDataNoRow.Checked = false;
            }            
        }
        private void txtBTRRowTitle_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PopRowTitle();
        }
        /// <summary>
        /// Changes only the font of one BotTextRow record, setting it to mCurFontName. It then
        /// redraws and selects the matching node under "110" in the main tree.
        /// </summary>
        private void btnBTRUpdate_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (TVBTR.SelectedNode == null) return;
                string xName = TVBTR.SelectedNode.Name;
                // The lookup uses the first two characters of the node name, so "05" stays "05"
                // and "0512" becomes "05". A name shorter than two characters throws, and the
                // catch ends the handler.
                xName = xName.Substring(0, 2);
                if (xName == "") return;
                int EntKey = GetChildEntKey(1101);
                DrareRel.KXDwgDetails xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.xItem == "BotTextRow" && p.V1 == xName);
                if (xDwgDetail == null) return;
                // Only xID is overwritten, and every other field of the record keeps its stored
                // value.
                xDwgDetail.xID = mCurFontName;
                xDrawCS();
                string xName1 = TVBTR.SelectedNode.Name;
                // The main tree's children under "110" are keyed by the top-level row name. A
                // child selection is therefore mapped to its parent's key before the lookup.
                if (TVBTR.SelectedNode.Level == 1)
                {
                    xName1 = TVBTR.SelectedNode.Parent.Name;
                }
                TV.SelectedNode = TV.Nodes["110"].Nodes[xName1];
            }
            catch { }
        }
        #endregion

        #region TabHatch

        /// <summary>
        /// Copies the chosen pattern name into the text box and refreshes the preview, so the box
        /// always names the pattern being shown.
        /// </summary>
        private void lstHatchPatterns_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                txtHatchPatternName.Text = lstHatchPatterns.Text;
                HatchPreview();
            }
            catch { }
        }
        /// <summary>
        /// Clears the preview document and draws a one-unit square. It attaches hatch properties
        /// built from the given pattern, scale and angle, then frames the square. The pattern is
        /// looked up by name in the preview document's own HatchPatterns table.
        /// </summary>
        private void HatchLevels1(string xPattern, double xScale, double xAngle)
        {
            try
            {
                VDFCHatch.BaseControl.ActiveDocument.ActiveLayOut.Entities.EraseAll();
                vdPolyline polyline1 = new(VDFCHatch.BaseControl.ActiveDocument);

                // Five vertices are used because the last one repeats (0,0) to close the outline
                // that the hatch fills.
                Vertexes Vertices = new Vertexes();
                Vertices.Add(new gPoint(0, 0));
                Vertices.Add(new gPoint(1, 0));
                Vertices.Add(new gPoint(1, 1));
                Vertices.Add(new gPoint(0, 1));
                Vertices.Add(new gPoint(0, 0));
                polyline1.VertexList = Vertices;
                VDFCHatch.BaseControl.ActiveDocument.ActiveLayOut.Entities.AddItem(polyline1);
                vdHatchProperties hhh = new();
                // The properties object is assigned first and filled afterwards, so every change
                // below lands on the object the polyline holds.
                polyline1.HatchProperties = hhh;
                hhh.FillMode = (VdConstFill)3;
                hhh.HatchPattern = VDFCHatch.BaseControl.ActiveDocument.HatchPatterns.FindName(xPattern);
                hhh.HatchScale = xScale;
                hhh.HatchAngle = xAngle;
                hhh.FillColor.ColorIndex = 6;
                // Limits are set to the same unit box as the square, so ZoomExtents makes the
                // hatched square fill the preview.
                VDFCHatch.BaseControl.ActiveDocument.Limits = new MiviTro.Geometry.Box(new gPoint(0, 0),
                                                       new gPoint(1, 1));
                VDFCHatch.BaseControl.ActiveDocument.Redraw(true);
                VDFCHatch.BaseControl.ActiveDocument.ZoomExtents();
            }
            catch { }
        }
        /// <summary>
        /// The preview is rebuilt on every keystroke in the scale box, and the same happens for the
        /// angle box below.
        /// </summary>
        private void txtHatchScale_TextChanged(object sender, System.EventArgs e)
        {
            HatchPreview();
        }
        private void txtHatchAngle_TextChanged(object sender, System.EventArgs e)
        {
            HatchPreview();
        }
        /// <summary>
        /// Stores the picked colour as a packed ARGB integer in mColorIndex and shows it as the box
        /// background. For example, opaque red gives -65536, which is 0xFFFF0000 read as a signed
        /// int. Cancelling the dialog leaves both unchanged.
        /// </summary>
        private void txtHatchColor_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.ColorDialog xColor = new System.Windows.Forms.ColorDialog();
                if (xColor.ShowDialog() != DialogResult.OK) return;
                txtHatchColor.BackColor = xColor.Color;
                mColorIndex = xColor.Color.ToArgb();
            }
            catch { }
        }

        #endregion

        #region TabASD

        /// <summary>
        /// Fills the ASD controls from the "ASDBlock" records whose V1 is the selected block key.
        /// Each record is one setting: V2 names the setting and V3 holds its value. Records with
        /// names not listed here are ignored.
        /// </summary>
        private void TVASD_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (TVASD.SelectedNode == null)
                    return;
                // The filter matches xType against mTypeNo again, on top of the
                // GetListType(mTypeNo) call.
                List<DrareRel.KXDwgDetails1> xDwgDetail =
                       DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "ASDBlock" && p.V1 == TVASD.SelectedNode.Name);
                for (int i = 0; i < xDwgDetail.Count; i++)
                {
                    if (xDwgDetail == null)
                        return;
                    if (xDwgDetail[i].V2 == "Block Corner")
                        CmbASDConnectToCorner.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "Border Corner")
                        CmbASDConnectToBorder.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "Style")
                        CmbASDStyle.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "dX")
                        txtASDDX.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "dY")
                        txtASDDY.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "RowH")
                        txtASDRowHeight.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "ColW")
                        txtASDColWidth.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "Headers")
                        txtASDHeaders.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "Level1")
                    {
                        // A top-level node whose key matches V3 is selected and expanded.
                        // Otherwise its children are searched. The inner break leaves only the
                        // child loop, so scanning goes on through the later top-level nodes.
                        foreach (TreeNode xNode in TVASDLevel1.Nodes)
                        {
                            if (xNode.Name == xDwgDetail[i].V3)
                            {
                                TVASDLevel1.SelectedNode = xNode;
                                TVASDLevel1.SelectedNode.Expand();
                                break;
                            }
                            else foreach (TreeNode xNode1 in xNode.Nodes)
                                    if (xNode1.Name == xDwgDetail[i].V3)
                                    {
                                        TVASDLevel1.SelectedNode = xNode1;
                                        break;
                                    }
                        }
                    }
                    else if (xDwgDetail[i].V2 == "Level2")
                    {
                        // Level2 is found in TVASDLevel2 the same way Level1 is found in
                        // TVASDLevel1.
                        foreach (TreeNode xNode in TVASDLevel2.Nodes)
                        {
                            if (xNode.Name == xDwgDetail[i].V3)
                            {
                                TVASDLevel2.SelectedNode = xNode;
                                TVASDLevel2.SelectedNode.Expand();
                                break;
                            }
                            else foreach (TreeNode xNode1 in xNode.Nodes)
                                    if (xNode1.Name == xDwgDetail[i].V3)
                                    {
                                        TVASDLevel2.SelectedNode = xNode1;
                                        break;
                                    }
                        }
                    }
                    else if (xDwgDetail[i].V2 == "ShowGrid")
                    {
                        // The grid flag is stored as "1" or "-1", matching what the DataBlock save
                        // writes. Any other value leaves the checkbox as it was.
                        string xText = xDwgDetail[i].V3;
                        if (xText == "1")
                            ChkASDShowGrid.Checked = true;
                        if (xText == "-1")
                            ChkASDShowGrid.Checked = false;
                    }
                    else if (xDwgDetail[i].V2 == "FontID")
                    {
                        // This also overwrites the shared mCurFontName, so the next save on any
                        // tab stores this block's font.
                        mCurFontName = xDwgDetail[i].V3;
                        lblFontASD.Text = mCurFontName;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region Tab AreaSecDetails Loops
        /// <summary>
        /// Loads loop settings for the block selected in TVASDLoopNo, not for the node that raised
        /// the event. It first clears every second-level check mark in TVASDLoops and collapses it,
        /// so marks from the block shown before do not carry over.
        /// </summary>
        private void TVASDLoops_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                string xBlockNo = TVASDLoopNo.SelectedNode.Name;
                foreach (TreeNode xNode1 in TVASDLoops.Nodes)
                {
                    foreach (TreeNode xNode in xNode1.Nodes)
                    {
                        xNode.Checked = false;
                    }
                }
                TVASDLoops.CollapseAll();
                // Loop records are the ones with an empty xItem and V1 equal to the block key.
                List<DrareRel.KXDwgDetails1> xDwgDetail =
                       DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "" && p.V1 == xBlockNo);
                for (int i = 0; i < xDwgDetail.Count; i++)
                {
                    if (xDwgDetail == null)
                        return;
                    if (xDwgDetail[i].V2 == "Block Corner")
                        cmbASDLoopBlockCon.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "Border Corner")
                        cmbASDLoopBorderCon.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "dX")
                        txtASDLooddX.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "dY")
                        txtASDLoopdY.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "RowH")
                        txtASDLoopRowH.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "ColW")
                        txtASDLoopColW.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "Headers")
                        txtASDLoopsHeaders.Text = xDwgDetail[i].V3;
                    else if (xDwgDetail[i].V2 == "Level1")
                    {
                        // V3 is a comma-separated list of child keys, and each key's first three
                        // characters give its parent's key. For example, "10203,10207" checks
                        // nodes "10203" and "10207" under parent "102".
                        string[] xCheck = xDwgDetail[i].V3.Split(',');
                        for (int ii = 0; ii < xCheck.Length; ii++)
                        {
                            // The TreeNodeCollection string indexer returns null for an unknown
                            // key. An unlisted key therefore throws here, and the settings after
                            // it are not loaded.
                            TVASDLoops.Nodes[xCheck[ii].Substring(0, 3)].Nodes[xCheck[ii]].Checked = true;                         
                            TVASDLoops.Nodes[xCheck[ii].Substring(0, 3)].Expand();
                        }
                    }
                    else if (xDwgDetail[i].V2 == "ShowGrid")
                    {
                        string xText = xDwgDetail[i].V3;
                        if (xText == "1")
                            chkASDLoopShowGrid.Checked = true;
                        if (xText == "-1")
                            chkASDLoopShowGrid.Checked = false;
                    }
                    else if (xDwgDetail[i].V2 == "FontID")
                    {
                        // The loop font is shown on lblFontASD, the same label the ASD tab uses,
                        // and it also replaces mCurFontName.
                        mCurFontName = xDwgDetail[i].V3;
                        lblFontASD.Text = mCurFontName;
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region Vertical
        /// <summary>
        /// The vertical colour is kept as a packed ARGB integer in mVerticalColorInd, separate from
        /// the hatch colour in mColorIndex.
        /// </summary>
        private void txtVerColor_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.ColorDialog xColor = new System.Windows.Forms.ColorDialog();
                if (xColor.ShowDialog() != DialogResult.OK) return;
                mVerticalColorInd = xColor.Color.ToArgb();
                txtVerColor.BackColor = xColor.Color;
            }
            catch { }
        }
        #endregion

        #region TabDataBlock
        /// <summary>
        /// Saves the selected data block after validation. It removes Data records for grid cells
        /// that are now blank and rewrites the block's eight settings records: both corners, dX,
        /// dY, RowH, ColW, FontID and ShowGrid. It then rebuilds the tree, selects the block's node
        /// and redraws.
        /// </summary>
        private void btnSaveDataBlock_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!DataBlockValidation())
                    return;
                string xBlockNo = lstDataBlockNo.Text;
                // Filled cells are not written in this loop, because each cell is saved through
                // xDBSave when it is edited by double-click. This loop only deletes records for
                // cells that are now blank.
                for (int i = 0; i < DGVDataBlock.Rows.Count; i++)
                {
                    for (int j = 0; j < DGVDataBlock.Columns.Count; j++)
                    {
                        // Row and column are keyed as two-digit strings, the same form the cell
                        // double-click uses. Cell (3, 11) is therefore deleted as "03", "11".
                        if (DGVDataBlock.Rows[i].Cells[j].Value == null ||
                           (DGVDataBlock.Rows[i].Cells[j].Value.ToString().Trim() == ""))
                            DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", xBlockNo, "Data", i.ToString("00"), j.ToString("00"));
                    }
                }
                // The block's settings records go through this delete call before the eight
                // AddSingle calls below add them again.
                DwgDetails1.DelByTypeDBMisc(mTypeNo, "DataBlock", xBlockNo);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbDataBlockConnectToCorner.Text, "Border Corner", xBlockNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbDataBlockConnectToBlock.Text, "Block Corner", xBlockNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockdX.Text, "dX", xBlockNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockdY.Text, "dY", xBlockNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockRowHeight.Text, "RowH", xBlockNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockColWidth.Text, "ColW", xBlockNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", xBlockNo, "DataBlock", mTypeNo));
                // A checked box is saved as "1" and an unchecked box as "-1", the values the
                // ShowGrid readers test for.
                string xShowGrid = "-1";
                if (ChkDataBlockShowGrid.Checked)
                    xShowGrid = "1";
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", xShowGrid, "ShowGrid", xBlockNo, "DataBlock", mTypeNo));
                PopDBDetails();
                PopNodeDataBlock();
                TV.Nodes["111"].Expand();
                // Data block nodes under "111" are keyed by "111" followed by the block number, so
                // block "2" is found as "1112".
                TV.SelectedNode = TV.Nodes["111"].Nodes["111" + xBlockNo];
                xDrawCS();
                // The last row height and column width are saved per user under these registry
                // value names.
                Application.UserAppDataRegistry.SetValue("KXDBRowHeight", txtDataBlockRowHeight.Text);
                Application.UserAppDataRegistry.SetValue("KXDBColumnWidth", txtDataBlockColWidth.Text);
            }
            catch { }
        }
        /// <summary>
        /// Opens frmKXData and reads its result from the shared CQBVar.KX.DataBlockData and
        /// DataBlockType. If either is blank, nothing is changed. Otherwise the cell's old Data
        /// record is deleted, the text is shown in the cell and a new record is written with that
        /// text and condition.
        /// </summary>
        private void DGVDataBlock_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string xCol = "";
                string xRow = "";
                string xBlock = lstDataBlockNo.Text;
                frmKXData xfrm = new frmKXData();
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (CQBVar.KX.DataBlockData.Trim() == "") return;
                if (CQBVar.KX.DataBlockType.Trim() == "") return;
                // The index is written with two digits: row 5 gives "05", row 12 gives "12".
                xRow = DGVDataBlock.SelectedCells[0].RowIndex.ToString("00");
                xCol = DGVDataBlock.SelectedCells[0].ColumnIndex.ToString("00");
                // The old record is deleted with the same block, row and column keys that xDBSave
                // then writes under.
                DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", xBlock, "Data", xRow, xCol);
                // Only the text appears in the grid. The condition type is stored in the record
                // and not displayed.
                DGVDataBlock.CurrentCell.Value = CQBVar.KX.DataBlockData;
                string xText = CQBVar.KX.DataBlockData;
                string xcondtion = CQBVar.KX.DataBlockType;
                xDBSave(xRow, xCol, xText, xcondtion);
                PopNodeDataBlock();
                TV.SelectedNode = TV.Nodes["111"].Nodes["111" + xBlock];
                TV.Nodes[9].Expand();
            }
            catch { }
        }
        /// <summary>
        /// Runs only when a block is selected. xSetDataBlockGrid shapes the grid before
        /// PopDataBlockGrid fills it with the block's cells.
        /// </summary>
        private void lstDataBlockNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (lstDataBlockNo.SelectedIndex == -1)
                    return;
                PopDBDetails();
                xSetDataBlockGrid();
                xInsertRC();
                PopDataBlockGrid();
            }
            catch { }
        }
        /// <summary>
        /// Adds rows through xInsertRows, then reshapes and refills the grid. It rebuilds the tree
        /// nodes and reselects the block, which is found by its list text rather than its index.
        /// </summary>
        private void lstRows_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (lstDataBlockNo.SelectedIndex == -1)
                    return;
                int xBlock = lstDataBlockNo.SelectedIndex;
                xInsertRows();
                xSetDataBlockGrid();
                PopDataBlockGrid();
                PopNodeDataBlock();
                TV.SelectedNode = TV.Nodes["111"].Nodes["111" + lstDataBlockNo.Text];
            }
            catch { }
        }
        /// <summary>
        /// Does the same as the rows handler but adds columns through xInsertCols.
        /// </summary>
        private void lstCol_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (lstDataBlockNo.SelectedIndex == -1)
                    return;
                int xBlock = lstDataBlockNo.SelectedIndex;
                xInsertCols();
                xSetDataBlockGrid();
                PopDataBlockGrid();
                PopNodeDataBlock();
                TV.SelectedNode = TV.Nodes["111"].Nodes["111" + lstDataBlockNo.Text];
            }
            catch { }
        }
        #endregion

        #region TabTrim
        /// <summary>
        /// Builds one "Trim" record from the two selected level nodes and the trim options, then
        /// selects and redraws the new entry under "114". Both level keys are prefixed with "Line",
        /// so node "1005" is stored as "Line1005". Slots this record does not use are filled with
        /// "0" or "--".
        /// </summary>
        private void btnTrimSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!TrimValidation())
                    return;
                string xItem = "Trim";
                string xTrimLevel = "Line" + TVTrimLevelToTrim.SelectedNode.Name;
                string xTrimCutLevel = "Line" + TVTrimCuttingEdge.SelectedNode.Name;
                // RBTrimHigh checked gives "1", and otherwise "-1" is stored.
                string xTrim2Or1 = "-1";
                if (RBTrimHigh.Checked)
                    xTrim2Or1 = "1";
                string xCondition = "0";
                // An empty condition is stored as "0". Unchecking the condition box clears the
                // text, so it leads to "0" as well.
                if (txtTrimCondition.Text != "")
                    xCondition = txtTrimCondition.Text;
                string xRetain = "0";
                if (ChkTrimRetainExt.Checked)
                    xRetain = "1";
                string xMisc = "0";
                string xml11 = "0";
                string xml12 = "0";
                string xml21 = "0";
                string xml22 = "0";
                string xLinWts = "--";
                string xLinLavel = "--";
                string xLinPts = "--";
                string xLayNm = "--";
                // The new key names the record and is also the Name of its node under "114", which
                // is how the node is selected afterwards.
                int EntKey = GetChildEntKey(1141);
                var xDwgDetail = new DrareRel.KXDwgDetails(xLayNm, xLinPts, xLinLavel, xLinWts, xml22, xml21, xml12, xml11, xMisc, xRetain, xCondition, xTrim2Or1, xTrimCutLevel, xTrimLevel, xItem, mCurFontName, EntKey, mTypeNo);
                DwgDetails.AddSingle(xDwgDetail);
                PopNodeTrim();
                TV.Nodes["114"].Expand();
                TV.SelectedNode = TV.Nodes["114"].Nodes[xDwgDetail.EntKey.ToString()];
                xDrawCS();
            }
            catch { }
        }
        /// <summary>
        /// Disables saving when the node to trim has a numeric key below 999. The button is enabled
        /// only when that key is 999 or more and the cutting-edge node's key is above 999. For
        /// example, "12" disables it and "1002" with "1010" enables it. A key of exactly 999 with a
        /// cutting edge of 999 or less changes nothing, and a non-numeric key throws and leaves the
        /// button as it was.
        /// </summary>
        private void TVTrimLevelToTrim_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (Convert.ToInt32(TVTrimLevelToTrim.SelectedNode.Name) < 999)
                {
                    btnTrimSave.Enabled = false;
                }
                else if (TVTrimCuttingEdge.Name != "" && Convert.ToInt32(TVTrimCuttingEdge.SelectedNode.Name) > 999)
                {
                    btnTrimSave.Enabled = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// Clearing the text when the box is unchecked keeps a stale condition from being saved.
        /// </summary>
        private void CHKTrimCondition_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CHKTrimCondition.Checked)
            {
                txtTrimCondition.Enabled = true;
            }
            else
            {
                txtTrimCondition.Enabled = false;
                txtTrimCondition.Text = "";
            }
        }
        /// <summary>
        /// The selection form returns its choice through the shared CQBVar.KX.CondName, which is
        /// copied into the box after the form closes.
        /// </summary>
        private void txtTrimCondition_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowFrmKXSelCondition();
            txtTrimCondition.Text = DrareRel.CQBVar.KX.CondName;
        }
        #endregion

        #region TTR

        /// <summary>
        /// Walks TVTTRpointNo1 three levels deep. At the third level, a node with children counts
        /// as a group: its own check is ignored and only its checked children are used. A leaf
        /// counts when it is checked itself. Each counted node whose text passes IsPoint adds one
        /// record, and all records from one save share a single EntKey.
        /// </summary>
        private void btnTTRSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!TTRPtNameValidation(false))
                    return;
                string xPointName;
                string xCheck;
                string xCondition = "";
                // The condition text is stored only when its checkbox is ticked. Otherwise it is
                // stored as "".
                if (chkTTRCondt.Checked)
                    xCondition = txtTTRCondt.Text;
                string xLayNm = "-";
                string xLinLavel = "-";
                string xLinWts = "-";
                string xLinPts = "-";
                string xLayNm1 = "--";
                string xLinLavel1 = "--";
                string xLinWts1 = "--";

                string xLineNo = txtTTRLineNo.Text;
                string xMargin = txtTTRMargin.Text;
                string xText = txtTTRText.Text;
                // Every point saved in this pass shares this one key, and btnTTRUpDate_Click
                // deletes them as a group by that key.
                int EntKey = GetChildEntKey(1211);
                foreach (TreeNode xNode in TVTTRpointNo1.Nodes)
                {
                    foreach (TreeNode xNode1 in xNode.Nodes)
                    {
                        foreach (TreeNode xNode2 in xNode1.Nodes)
                        {
                            if (xNode2.Nodes.Count > 0)
                            {
                                foreach (TreeNode xNode3 in xNode2.Nodes)
                                {
                                    if (xNode3.Checked)
                                        if (IsPoint(xNode3.Text))
                                        {
                                            xCheck = xNode3.Text;
                                            xPointName = xNode3.Text;
                                            // The node text is stored both as the point name and
                                            // in the slot filled from xCheck.
                                            DwgDetails.AddSingle(new DrareRel.KXDwgDetails(xLayNm1, xLinWts1, xLinLavel1, xLinPts, xLinWts, xLinLavel, xLayNm, xLinPts, xCondition, xText, xMargin, xPointName, xCheck, xLineNo, mTTRItem, mCurFontName, EntKey, mTypeNo));
                                        }
                                }
                            }
                            else
                            {
                                if (xNode2.Checked)
                                {
                                    if (IsPoint(xNode2.Text))
                                    {
                                        xCheck = xNode2.Text;
                                        xPointName = xNode2.Text;
                                        DwgDetails.AddSingle(new DrareRel.KXDwgDetails(xLayNm1, xLinWts1, xLinLavel1, xLinPts, xLinWts, xLinLavel, xLayNm, xLinPts, xCondition, xText, xMargin, xPointName, xCheck, xLineNo, mTTRItem, mCurFontName, EntKey, mTypeNo));
                                    }
                                }
                            }
                        }
                    }
                }

                PopNodeTTR();
                TV.Nodes["121"].Expand();
                foreach (TreeNode xNode in TV.Nodes[1].Nodes)
                {
                    if (xNode.Name == Convert.ToString(EntKey))
                        TV.SelectedNode = xNode;
                }
                // Check marks are cleared after saving, so the next save does not add the same
                // points again.
                xTVUnchecked(TVTTRpointNo1);
                TV.SelectedNode = TV.Nodes["121"].Nodes[EntKey.ToString()];
                xDrawCS();
            }
            catch { }
        }
        /// <summary>
        /// The font form reports a change through the shared CQBVar.Misc.FontUpdateStatus flag. The
        /// flag is reset after use, so a later dialog closed without a choice is not read as a new
        /// font.
        /// </summary>
        private void btnTTRFont_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmKXFont xfrm = new frmKXFont(mCurFontName);
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (DrareRel.CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontTTR.Text = mCurFontName;
                    xDrawCS();
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Replaces the selected entry. Selection and point validation run before the delete, so a
        /// failed check leaves the old records in place. The save then runs its own validation with
        /// false and writes the points again under a key from GetChildEntKey.
        /// </summary>
        private void btnTTRUpDate_Click(object sender, EventArgs e)
        {
            if (!CheckNodeSelection()) return;
            if (!TTRPtNameValidation(true)) return;
            DeleteSelectedNodeByKey();
            btnTTRSave_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// Refills the lists of the tab just shown, which happens on every visit, not only the
        /// first. It then stores the tab index as a string in the user registry, so tab 3 is saved
        /// as "3". If an exception occurs while filling the tab, the index is not stored.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabGeneral)
                {
                    PopScale();
                    PopGraphDetails();
                }
                else if (TC.SelectedTab == tabMargins)
                {
                    AddMarginType();
                    PopMarginsDetails();
                }
                else if (TC.SelectedTab == tabLinear)
                {
                    PopPointsTVAllTypes(TVLinPointNo1);
                    PopPointsTVAllTypes(TVLinPointNo2);
                }
                else if (TC.SelectedTab == tabHorWidth)
                {
                    PopPointsTVAllTypes(TVHorWidthPointNo1);
                    PopBlocks(lstHWBlock);
                }
                else if (TC.SelectedTab == tabPercentSlope)
                {
                    PopPointsTVAllTypes(TVPerSlopePointNo1);
                    PopPointsTVAllTypes(TVPerSlopePointNo2);
                }
                else if (TC.SelectedTab == tabLeader)
                {
                    PopLeaderText();
                    PopBlocks(lstLeaderHeadBlock);
                    PopPointsTVAllTypes(TVLeaderPointNo1);
                }
                else if (TC.SelectedTab == tabVerticals)
                {
                    PopPointsTVAllTypes(TVVerticalsPointNo1);
                    DrareRel.BCFunctions.Pop.LineTypes(mDocument, cmbLineType);
                    DrareRel.BCFunctions.Pop.LineWeights(cmbLineWeight);
                }
                else if (TC.SelectedTab == tabParameter)
                {
                    PopPointsTVAllTypes(TVParamPointNo1);
                }
                else if (TC.SelectedTab == tabBottomTextRow)
                {
                    xPopBTR();
                    PopBTRStyles();
                    PopBTR();
                    // The style combo is set to its first item and locked. TVBTR_AfterSelect then
                    // writes the stored style as text when a row is selected.
                    CmbBTRStyle.SelectedIndex = 0;
                    CmbBTRStyle.Enabled = false;
                }
                else if (TC.SelectedTab == tabDataBlock)
                {
                    PopTabDataBlock();
                }
                else if (TC.SelectedTab == tabRLChart)
                {
                    PopTabRLChart();
                }
                else if (TC.SelectedTab == tabHatch)
                {
                    PopTabHatch();
                    // These layout calls and the preview's white background and hidden UCS axis
                    // are applied again each time the hatch tab opens.
                    VDFCHatch.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)2, false);
                    VDFCHatch.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)1, false);
                    VDFCHatch.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)3, false);
                    VDFCHatch.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)5, false);
                    VDFCHatch.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)6, false);
                    VDFCHatch.SetLayoutStyle((vdControls.vdFramedControl.LayoutStyle)4, false);
                    VDFCHatch.BaseControl.ActiveDocument.ShowUCSAxis = false;
                    VDFCHatch.BaseControl.ActiveDocument.Palette.Background = Color.White;
                }
                else if (TC.SelectedTab == tabTrim)
                {
                    // The trim trees are rebuilt each visit, so their node keys are the ones
                    // btnTrimSave_Click and TVTrimLevelToTrim_AfterSelect parse.
                    PopTV(TVTrimLevelToTrim);
                    PopTV(TVTrimCuttingEdge);
                }
                else if (TC.SelectedTab == tabBlocks)
                {
                    PopTabBlocks();
                }
                else if (TC.SelectedTab == tabASDLoops)
                {
                    PopTabAreaSecDetailsLoops();
                }
                else if (TC.SelectedTab == tabAreaSecDetails)
                {
                    PopTabAreaSecDetails();
                }
                else if (TC.SelectedTab == tabTTR)
                {
                    PopPointsTVAllTypes(TVTTRpointNo1);
                }
                else if (TC.SelectedTab == tabCutWidth)
                {
                    PopTV(TVCutWidthLv1);
                    PopTV(TVCutWidthLv2);
                }
                int SelectedTabIndex = TC.SelectedIndex;
                Application.UserAppDataRegistry.SetValue("CSDetailsSelectedTab", Convert.ToString(SelectedTabIndex));
            }
            catch { }
        }          
    }
}
