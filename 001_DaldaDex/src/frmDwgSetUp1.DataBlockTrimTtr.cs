/*
 * Turns the values of the data block, trim and TTR controls, and RL chart settings, into
 * KXDwgDetails1 or KXDwgDetails records for the selected type, and reads them back into the
 * controls. Data block records carry item "DataBlock" and the block number in V1. V2 holds either
 * a setting name or "Data", and data cells keep their row, column and text in V3 to V5. Trim and
 * TTR entries are KXDwgDetails records identified by EntKey, and one TTR save writes one record
 * per checked point, all sharing one key. After saves and deletes, the matching branch of tree TV
 * ("111", "113", "114" or "121") is rebuilt from the store. Modal dialogs hand their results back
 * through shared CQBVar fields, which are read as soon as the dialog call returns.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using static DrareRel.BCFunctions;
using DaldaDex;

namespace DaldaDex;

public partial class frmDwgSetUp1 : Form
{
    /// <summary>
    /// Opens the data entry dialog and stores its result as the "Data" record of the selected cell,
    /// for the block chosen in lstDataBlockNo. The dialog answers through CQBVar.KX. An empty
    /// DataBlockData or DataBlockType ends here with nothing changed, so this path cannot set a
    /// cell's stored text to empty.
    /// </summary>
    private void DGVDataBlock_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            string entKey1 = "";
            string entKey2 = "";
            string dbno = lstDataBlockNo.Text;
            frmKXData frmKXData = new frmKXData();
            frmKXData.ShowDialog();
            frmKXData.Dispose();
            if (CQBVar.KX.DataBlockData.Trim() == "")
            {
                return;
            }

            if (CQBVar.KX.DataBlockType.Trim() == "") //// Exit if User Cancels
            {
                return;
            }

            // Stored keys are the row and column indexes written with two digits. Row 3, column
            // 12 gives entKey2 "03" and entKey1 "12".
            entKey2 = DGVDataBlock.SelectedCells[0].RowIndex.ToString("00");
            entKey1 = DGVDataBlock.SelectedCells[0].ColumnIndex.ToString("00");
            // Removes any earlier record for this cell before the grid and the store are updated;
            // xDBSave then writes the replacement with the new text and type.
            DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", dbno, "Data", entKey2, entKey1);
            DGVDataBlock.CurrentCell.Value = CQBVar.KX.DataBlockData;
            string v = CQBVar.KX.DataBlockData;
            string v2 = CQBVar.KX.DataBlockType;
            // The arguments are row key, column key, text and type, which become V3 to V6 of the
            // new record.
            xDBSave(entKey2, entKey1, v, v2);
            // The tree is rebuilt from the store, so a block that gets its first cell here gains
            // its node "111"+dbno before the next line selects it.
            PopNodeDataBlock();
            TV.SelectedNode = TV.Nodes["111"].Nodes["111" + dbno];
            TV.Nodes[9].Expand();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Loads the chosen block in a fixed order: its settings into the controls, then an empty 21 by
    /// 21 grid, then default Rows and Cols records if the block has none, and last the stored cell
    /// texts. PopDataBlockGrid must come after the grid is built, because it only writes cells that
    /// lie inside the grid's bounds.
    /// </summary>
    private void lstDataBlockNo_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Index -1 comes from clearing the selection, as DelSelBlockFromSelType does, and
            // skips the reload.
            if (lstDataBlockNo.SelectedIndex == -1)
            {
                return;
            }

            PopDBDetails();
            xSetDataBlockGrid();
            xInsertRC();
            PopDataBlockGrid();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Rebuilds the grid, refills it and rebuilds the tree for the current block after xInsertRows,
    /// keeping that block's node selected in TV.
    /// </summary>
    private void lstRows_MouseClick(object sender, MouseEventArgs e)
    {
        try
        {
            if (lstDataBlockNo.SelectedIndex == -1)
            {
                return;
            }

            _ = lstDataBlockNo.SelectedIndex;
            xInsertRows();
            xSetDataBlockGrid();
            PopDataBlockGrid();
            PopNodeDataBlock();
            TV.SelectedNode = TV.Nodes["111"].Nodes["111" + lstDataBlockNo.Text];
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Same sequence as lstRows_MouseClick, with xInsertCols in place of xInsertRows.
    /// </summary>
    private void lstCol_MouseClick(object sender, MouseEventArgs e)
    {
        try
        {
            if (lstDataBlockNo.SelectedIndex == -1)
            {
                return;
            }

            _ = lstDataBlockNo.SelectedIndex;
            xInsertCols();
            xSetDataBlockGrid();
            PopDataBlockGrid();
            PopNodeDataBlock();
            TV.SelectedNode = TV.Nodes["111"].Nodes["111" + lstDataBlockNo.Text];
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Opens the font picker preset to the current font; the picker reports back through
    /// CQBVar.Misc.FontUpdateStatus and CQBVar.Misc.FontName.
    /// </summary>
    private void btnDataBlockFonts_Click(object sender, EventArgs e)
    {
        try
        {
            frmKXFont frmKXFont = new frmKXFont(mCurFontName);
            frmKXFont.ShowDialog();
            frmKXFont.Dispose();
            if (CQBVar.Misc.FontUpdateStatus)
            {
                mCurFontName = CQBVar.Misc.FontName;
                lblFontDataBlock.Text = mCurFontName;
                xDrawCS(false);
                // Resetting the shared flag keeps a later picker, closed without a choice, from
                // being read as a new font.
                CQBVar.Misc.FontUpdateStatus = false;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Rebuilds the children of node "111" with one node per distinct block number (V1) among the
    /// type's DataBlock records. Each node is keyed "111" plus the number, the key the handlers use
    /// to reselect a block. Blocks with only their default Rows and Cols records still get a node.
    /// </summary>
    private void PopNodeDataBlock()
    {
        try
        {
            TV.Nodes["111"].Nodes.Clear();
            List<string> list = (from p in DwgDetails1.GetListType(mTypeNo).FindAll((KXDwgDetails1 p) => p.xItem == "DataBlock")
                select p.V1).Distinct().ToList();
            for (int i = 0; i < list.Count; i++)
            {
                TV.Nodes["111"].Nodes.Add("111" + list[i], list[i]);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Publishes the form's type number in the shared CQBVar.KX.TypeNo before filling the grid.
    /// </summary>
    private void PopDB()
    {
        try
        {
            CQBVar.KX.TypeNo = mTypeNo;
            PopDataBlockGrid();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Clears every cell, then writes the V5 text of each "Data" record of the selected block at
    /// row V3 and column V4. Keys saved as "03" and "12" parse to 3 and 12. Records that point past
    /// the grid's current rows or columns are skipped, so with the 21 by 21 grid only keys 0 to 20
    /// show.
    /// </summary>
    internal void PopDataBlockGrid()
    {
        try
        {
            for (int i = 0; i < DGVDataBlock.Rows.Count; i = checked(i + 1))
            {
                for (int j = 0; j < DGVDataBlock.Columns.Count; j = checked(j + 1))
                {
                    DGVDataBlock.Rows[i].Cells[j].Value = "";
                }
            }

            List<KXDwgDetails1> listType = DwgDetails1.GetListType(mTypeNo);
            List<KXDwgDetails1> list = listType.FindAll((KXDwgDetails1 p) => p.V1 == lstDataBlockNo.Text && p.V2 == "Data" && p.xItem == "DataBlock");
            for (int k = 0; k < list.Count; k = checked(k + 1))
            {
                // A key that is not an integer throws here, and the catch then leaves the
                // remaining records unwritten.
                int num = Convert.ToInt32(list[k].V3.ToString());
                int num2 = Convert.ToInt32(list[k].V4.ToString());
                if (num < DGVDataBlock.Rows.Count && num2 < DGVDataBlock.Columns.Count)
                {
                    DGVDataBlock.Rows[num].Cells[num2].Value = list[k].V5;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Fills the block number list and both corner combos, then picks item 0 for the border corner
    /// and item 1 for the block corner as defaults. Setting index 1 throws unless Pop.BlockLocation
    /// added at least two items, and the catch swallows that.
    /// </summary>
    private void PopTabDataBlock()
    {
        try
        {
            PopDBNoList();
            Pop.BlockLocation(CmbDataBlockConnectToCorner);
            Pop.BlockLocation(CmbDataBlockConnectToBlock);
            CmbDataBlockConnectToCorner.SelectedIndex = 0;
            CmbDataBlockConnectToBlock.SelectedIndex = 1;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns false without a message when no type is chosen, and with a message when no block is
    /// chosen. Numeric fields are never rejected. Text that does not parse as a double is replaced
    /// by a default (0 for dX and dY, 0.3 for row height, 3 for column width), and the method still
    /// returns true.
    /// </summary>
    private bool DataBlockValidation()
    {
        bool result;
        try
        {
            if (CmbType.SelectedIndex == -1)
            {
                return false;
            }

            if (lstDataBlockNo.SelectedIndex == -1)
            {
                MessageBox.Show("Select Block No");
                return false;
            }

            double num = 0.0;
            if (!double.TryParse(txtDataBlockdX.Text, out num))
            {
                txtDataBlockdX.Text = "0";
            }

            if (!double.TryParse(txtDataBlockdY.Text, out num))
            {
                txtDataBlockdY.Text = "0";
            }

            if (!double.TryParse(txtDataBlockRowHeight.Text, out num))
            {
                txtDataBlockRowHeight.Text = "0.3";
            }

            if (!double.TryParse(txtDataBlockColWidth.Text, out num))
            {
                txtDataBlockColWidth.Text = "3";
            }

            result = true;
        }
        catch (Exception)
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Replaces the "Data" record for one cell of the block selected in lstDataBlockNo. The
    /// constructor takes the fields from the last one down to V1, so xV3 lands in V3 (row), xV4 in
    /// V4 (column) and xV5 in V5 (text), which is what PopDataBlockGrid reads.
    /// </summary>
    private void xDBSave(string xV3, string xV4, string xV5, string xV6)
    {
        string text = lstDataBlockNo.Text;
        DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", text, "Data", xV3, xV4);
        KXDwgDetails1 dwgCls = new KXDwgDetails1(xV6, xV5, xV4, xV3, "Data", text, "DataBlock", (int)mTypeNo);
        DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
    }

    /// <summary>
    /// Copies the block's setting records into the controls, matching the setting name in V2 and
    /// taking the value from V3. Unknown setting names are ignored. A setting with no record leaves
    /// its control showing whatever it held before, including a value from the previously selected
    /// block.
    /// </summary>
    internal void PopDBDetails()
    {
        try
        {
            List<KXDwgDetails1> source = DwgDetails1.GetListType(mTypeNo).FindAll((KXDwgDetails1 p) => p.V1 == lstDataBlockNo.Text && p.xItem == "DataBlock");
            for (int i = 0; i < source.Count; i++)
            {
                if (source[i].V2 == "Border Corner")
                {
                    CmbDataBlockConnectToCorner.Text = source[i].V3;
                }

                if (source[i].V2 == "Block Corner")
                {
                    CmbDataBlockConnectToBlock.Text = source[i].V3;
                }

                if (source[i].V2 == "dX")
                {
                    txtDataBlockdX.Text = source[i].V3;
                }

                if (source[i].V2 == "dY")
                {
                    txtDataBlockdY.Text = source[i].V3;
                }

                if (source[i].V2 == "RowH")
                {
                    txtDataBlockRowHeight.Text = source[i].V3;
                }

                if (source[i].V2 == "ColW")
                {
                    txtDataBlockColWidth.Text = source[i].V3;
                }

                if (source[i].V2 == "ShowGrid")
                {
                    string v = source[i].V3;
                    // ShowGrid "1" checks the box and "-1" unchecks it; any other value leaves the
                    // box as it was.
                    switch (v)
                    {
                        case "1":
                            ChkDataBlockShowGrid.Checked = true;
                            break;
                        case "-1":
                            ChkDataBlockShowGrid.Checked = false;
                            break;
                    }
                }

                if (source[i].V2 == "FontID")
                {
                    mCurFontName = source[i].V3;
                    lblFontDataBlock.Text = source[i].V3;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private void xSetDataBlockGrid()
    {
        try
        {
            // Only the columns are cleared, not the rows. In a DataGridView, clearing all columns
            // also removes the rows. The loops then add 21 columns and 21 rows, because the
            // post-increment test runs for num from 0 to 20. The current cell is let go first:
            // under Mono, clearing the columns under a current cell throws and leaves the grid empty.
            DGVDataBlock.CurrentCell = null;
            DGVDataBlock.Columns.Clear();
            int num = 0;
            while (num++ <= 20)
            {
                DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
                DGVDataBlock.Columns.Add(dataGridViewTextBoxColumn);
            }

            int num2 = 0;
            while (num2++ <= 20)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                DGVDataBlock.Rows.Add(dataGridViewRow);
            }
        }
        catch (Exception)
        {
        }
    }

    private void xInsertRows()
    {
        try
        {
            _ = lstDataBlockNo.Text;
        }
        catch (Exception)
        {
        }
    }

    private void xInsertCols()
    {
        try
        {
            _ = lstDataBlockNo.Text;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Adds the integers 1 to 20 as block numbers; their text form is what the handlers store in
    /// V1.
    /// </summary>
    private void PopDBNoList()
    {
        try
        {
            int num = 1;
            do
            {
                lstDataBlockNo.Items.Add(num);
                num = checked(num + 1);
            }
            while (num <= 20);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Gives a block that has no records at all a starting pair: V2 "Rows" and V2 "Cols", each with
    /// "3" in V3 and "-" in V4 to V6. A block with any record, even a single cell, is left alone,
    /// and an empty block number returns at once.
    /// </summary>
    internal void xInsertRC()
    {
        try
        {
            bool flag = false;
            if (lstDataBlockNo.Text == "")
            {
                return;
            }

            List<KXDwgDetails1> list = DwgDetails1.GetListType(mTypeNo).FindAll((KXDwgDetails1 p) => p.V1 == lstDataBlockNo.Text && p.xItem == "DataBlock");
            // The loop only records whether the list has any item.
            foreach (KXDwgDetails1 item in list)
            {
                flag = true;
            }

            if (!flag)
            {
                KXDwgDetails1 dwgCls = new KXDwgDetails1("-", "-", "-", "3", "Rows", lstDataBlockNo.Text, "DataBlock", (int)mTypeNo);
                DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
                dwgCls = new KXDwgDetails1("-", "-", "-", "3", "Cols", lstDataBlockNo.Text, "DataBlock", (int)mTypeNo);
                DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Deletes data blocks for the node selected in TV. A three-character name is the group node
    /// "111", which removes every DataBlock record of the type. Any other node removes only the
    /// block whose number is the node's text.
    /// </summary>
    private void DelSelBlockFromSelType()
    {
        try
        {
            // Clearing the selection first makes lstDataBlockNo_SelectedIndexChanged return early,
            // so the block being deleted is not reloaded into the grid.
            lstDataBlockNo.SelectedIndex = -1;
            string text = TV.SelectedNode.Text;
            if (TV.SelectedNode.Name.Length == 3)
            {
                DwgDetails1.DelByTypeItem(mTypeNo, "DataBlock");
            }
            else
            {
                DwgDetails1.DelByTypeItemV1(mTypeNo, "DataBlock", text);
            }

            // Clearing the columns also empties the rows, so no grid shows until another block is
            // chosen.
            DGVDataBlock.Columns.Clear();
            PopNodeDataBlock();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Saves one trim rule as a new KXDwgDetails record under a fresh key from
    /// GetChildEntKey(1141). V1 and V2 are "Line" plus the names of the selected level and
    /// cutting-edge nodes. V3 is "1" for high or "-1" otherwise, V4 is the condition name or "0",
    /// and V5 is "1" or "0" for retaining the extension, with placeholders beyond that. RePopTrim
    /// reads the record back in this layout.
    /// </summary>
    private void btnTrimSave_Click(object sender, EventArgs e)
    {
        try
        {
            if (TrimValidation())
            {
                string xItem = "Trim";
                string xV = "Line" + TVTrimLevelToTrim.SelectedNode.Name;
                string xV2 = "Line" + TVTrimCuttingEdge.SelectedNode.Name;
                string xV3 = "-1";
                if (RBTrimHigh.Checked)
                {
                    xV3 = "1";
                }

                string xV4 = "0";
                if (txtTrimCondition.Text != "")
                {
                    xV4 = txtTrimCondition.Text;
                }

                string xV5 = "0";
                if (ChkTrimRetainExt.Checked)
                {
                    xV5 = "1";
                }

                string xV6 = "0";
                string xV7 = "0";
                string xV8 = "0";
                string xV9 = "0";
                string xV10 = "0";
                string xV11 = "--";
                string xV12 = "--";
                string xV13 = "--";
                string xV14 = "--";
                int childEntKey = GetChildEntKey(1141);
                KXDwgDetails dwgCls = new KXDwgDetails(xV14, xV13, xV12, xV11, xV10, xV9, xV8, xV7, xV6, xV5, xV4, xV3, xV2, xV, xItem, mCurFontName, childEntKey, (int)mTypeNo);
                DwgDetails.AddSingle(dwgCls);
                PopNodeTrim();
                TV.Nodes["114"].Expand();
                // The new node is found by the record's EntKey, which is the key PopNodeTrim gives
                // each child of "114".
                TV.SelectedNode = TV.Nodes["114"].Nodes[dwgCls.EntKey.ToString()];
                xDrawCS(false);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Save is disabled when the chosen level node's name is a number below 999. It is enabled when
    /// that name is above 999 and the cutting-edge tree's selected node name is also above 999. A
    /// name of exactly 999 leaves the button as it was, and a non-numeric name throws into the
    /// catch.
    /// </summary>
    private void TVTrimLevelToTrim_AfterSelect(object sender, TreeViewEventArgs e)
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
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Unchecking also empties the text, so btnTrimSave_Click then stores "0" as the condition.
    /// </summary>
    private void CHKTrimCondition_CheckedChanged(object sender, EventArgs e)
    {
        if (CHKTrimCondition.Checked)
        {
            txtTrimCondition.Enabled = true;
            return;
        }

        txtTrimCondition.Enabled = false;
        txtTrimCondition.Text = "";
    }

    /// <summary>
    /// The picker reports its choice through the shared CQBVar.KX.CondName, read once it returns.
    /// </summary>
    private void txtTrimCondition_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtTrimCondition.Text = CQBVar.KX.CondName;
    }

    /// <summary>
    /// Loads the trim record of the node selected in TV back into the trim controls. Keys shorter
    /// than six digits, such as the group node "114", return at once. A key with no Trim record
    /// makes Find return null, and the next access throws into the catch.
    /// </summary>
    private void RePopTrim()
    {
        try
        {
            int Key = Convert.ToInt32(TV.SelectedNode.Name);
            if (Key.ToString().Length < 6)
            {
                return;
            }

            KXDwgDetails kXDwgDetails = DwgDetails.GetListType(mTypeNo).Find((KXDwgDetails p) => p.xItem == "Trim" && p.EntKey == Key);
            string xLevelKey = kXDwgDetails.V1;
            // Strips the four-character "Line" prefix. A stored "Line201005" becomes "201005", so
            // its parent node is "201" and that node's child "201005" is selected.
            xLevelKey = xLevelKey.Substring(4);
            TVTrimLevelToTrim.SelectedNode = TVTrimLevelToTrim.Nodes[xLevelKey.Substring(0, 3)].Nodes[xLevelKey];
            string xEdgeKey = kXDwgDetails.V2;
            xEdgeKey = xEdgeKey.Substring(4);
            TVTrimCuttingEdge.SelectedNode = TVTrimCuttingEdge.Nodes[xEdgeKey.Substring(0, 3)].Nodes[xEdgeKey];
            if (kXDwgDetails.V3 == "1")
            {
                RBTrimHigh.Checked = true;
            }
            else
            {
                RBTrimLow.Checked = true;
            }

            string v = kXDwgDetails.V4;
            txtTrimCondition.Text = v;
            // V4 "0" is what a save writes when no condition was set.
            if (v == "0")
            {
                CHKTrimCondition.Checked = false;
            }
            else
            {
                CHKTrimCondition.Checked = true;
            }

            if (kXDwgDetails.V5 == "1")
            {
                ChkTrimRetainExt.Checked = true;
            }
            else
            {
                ChkTrimRetainExt.Checked = false;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns false silently with no type chosen, and with a message when both level trees have
    /// nodes of the same text selected. A tree with no selected node throws on SelectedNode, and
    /// the catch returns false.
    /// </summary>
    private bool TrimValidation()
    {
        bool result;
        try
        {
            if (CmbType.SelectedIndex == -1)
            {
                return false;
            }

            if (TVTrimLevelToTrim.Name == "")
            {
                MessageBox.Show("Select Level To Trim");
                return false;
            }

            if (TVTrimCuttingEdge.Name == "")
            {
                MessageBox.Show("Select CuttingEdge");
                return false;
            }

            if (TVTrimLevelToTrim.SelectedNode.Text == TVTrimCuttingEdge.SelectedNode.Text)
            {
                MessageBox.Show("Select Different Levels");
                return false;
            }

            result = true;
        }
        catch (Exception)
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// A three-character key is the "114" group node and goes to DelByTypeEntKey3; any other key is
    /// parsed as one record's EntKey. The tree is rebuilt in either case.
    /// </summary>
    private void DeleteTrim(string xV1)
    {
        try
        {
            if (xV1.Length == 3)
            {
                DwgDetails.DelByTypeEntKey3(mTypeNo, xV1);
            }
            else
            {
                DwgDetails.DelByTypeEntKey(mTypeNo, Convert.ToInt32(xV1));
            }

            PopNodeTrim();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Rebuilds the children of node "114" with one node per Trim record. Each node is keyed by
    /// EntKey and labelled with the level name for the number in V1 after its "Line" prefix;
    /// "Line201005" gives 201005.
    /// </summary>
    internal void PopNodeTrim()
    {
        try
        {
            TV.Nodes["114"].Nodes.Clear();
            string xItem = "Trim";
            List<KXDwgDetails> list = DwgDetails.GetListType(mTypeNo).FindAll((KXDwgDetails p) => p.xType == mTypeNo && p.xItem == xItem);
            for (int i = 0; i < list.Count; i++)
            {
                int no = Convert.ToInt32(list[i].V1.Remove(0, 4));
                Convert.ToInt32(list[i].V2.Remove(0, 4));
                _ = list[i].V3;
                _ = list[i].V4;
                // Each record sets the retain-extension box in turn, so after the loop it shows
                // the last record's V5.
                if (list[i].V5 == "1")
                {
                    ChkTrimRetainExt.Checked = true;
                }
                else
                {
                    ChkTrimRetainExt.Checked = false;
                }

                string nameByNo = KXLevels.GetNameByNo(no);
                TV.Nodes["114"].Nodes.Add(Convert.ToString(list[i].EntKey), nameByNo);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Fills both level trees before the trim tab is used; the save and reload code looks up nodes
    /// in them by name.
    /// </summary>
    private void GotFocusTabTrim()
    {
        try
        {
            KXLevels.PopTV(TVTrimLevelToTrim, false, false);
            KXLevels.PopTV(TVTrimCuttingEdge, false, false);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Saves a TTR entry as one KXDwgDetails record per checked point, all under one new key from
    /// GetChildEntKey(1211). Each record holds V1 line number, V2 and V3 the point name, V4 margin,
    /// V5 text, and V6 the condition, or "" when the condition box is off. The checks in
    /// TTRPtNameValidation run first, with no entry excluded from the line number test.
    /// </summary>
    private void btnTTRSave_Click(object sender, EventArgs e)
    {
        try
        {
            if (!TTRPtNameValidation(false))
            {
                return;
            }

            string xV = txtTTRLineNo.Text;
            string xV2 = txtTTRMargin.Text;
            string xV3 = txtTTRText.Text;
            string xV4 = "";
            if (chkTTRCondt.Checked)
            {
                xV4 = txtTTRCondt.Text;
            }

            string xV5 = "-";
            string xV6 = "-";
            string xV7 = "-";
            string xV8 = "-";
            string xV9 = "-";
            string xV10 = "--";
            string xV11 = "--";
            string xV12 = "--";
            int childEntKey = GetChildEntKey(1211);
            // The point tree is walked to four levels. A third-level node with children holds its
            // points one level down, while a third-level node without children may itself be a
            // point. IsPoint filters out checked nodes that are not points.
            foreach (TreeNode node in TVTTRpointNo1.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    foreach (TreeNode node3 in node2.Nodes)
                    {
                        if (node3.Nodes.Count > 0)
                        {
                            foreach (TreeNode node4 in node3.Nodes)
                            {
                                if (node4.Checked && IsPoint(node4.Text))
                                {
                                    string xPointName1 = node4.Text;
                                    string xPointName2 = node4.Text;
                                    KXDwgDetails dwgCls = new KXDwgDetails(xV12, xV11, xV10, xV9, xV8, xV7, xV6, xV5, xV4, xV3, xV2, xPointName2, xPointName1, xV, mTTRItem, mCurFontName, childEntKey, (int)mTypeNo);
                                    DwgDetails.AddSingle(dwgCls);
                                }
                            }
                        }
                        else if (node3.Checked && IsPoint(node3.Text))
                        {
                            string xPointName1 = node3.Text;
                            string xPointName2 = node3.Text;
                            KXDwgDetails dwgCls2 = new KXDwgDetails(xV12, xV11, xV10, xV9, xV8, xV7, xV6, xV5, xV4, xV3, xV2, xPointName2, xPointName1, xV, mTTRItem, mCurFontName, childEntKey, (int)mTypeNo);
                            DwgDetails.AddSingle(dwgCls2);
                        }
                    }
                }
            }

            PopNodeTTR();
            TV.Nodes["121"].Expand();
            foreach (TreeNode node5 in TV.Nodes[1].Nodes)
            {
                if (node5.Name == Convert.ToString(childEntKey))
                {
                    TV.SelectedNode = node5;
                }
            }

            // Unchecking the point tree keeps these points from being counted again in the next
            // save.
            xTVUnchecked(TVTTRpointNo1);
            TV.SelectedNode = TV.Nodes["121"].Nodes[childEntKey.ToString()];
            xDrawCS(false);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Same font-picker exchange as btnDataBlockFonts_Click, shown on the TTR label instead.
    /// </summary>
    private void btnTTRFont_Click(object sender, EventArgs e)
    {
        try
        {
            frmKXFont frmKXFont = new frmKXFont(mCurFontName);
            frmKXFont.ShowDialog();
            frmKXFont.Dispose();
            if (CQBVar.Misc.FontUpdateStatus)
            {
                mCurFontName = CQBVar.Misc.FontName;
                lblFontTTR.Text = mCurFontName;
                xDrawCS(false);
                CQBVar.Misc.FontUpdateStatus = false;
            }
        }
        catch (Exception)
        {
        }
    }

    private void btnTTRUpDate_Click(object sender, EventArgs e)
    {
        if (CheckNodeSelection() && TTRPtNameValidation(true))
        {
            // An update deletes the selected entry and saves it again, only once the entry has
            // passed the same checks with itself left out, so a refused save cannot lose it.
            DeleteSelectedNodeByKey();
            btnTTRSave_Click(sender, e);
        }
    }

    /// <summary>
    /// Unchecking keeps the text, but btnTTRSave_Click ignores it unless the box is checked.
    /// </summary>
    private void chkTTRCondt_CheckedChanged(object sender, EventArgs e)
    {
        txtTTRCondt.Enabled = chkTTRCondt.Checked;
    }

    private void txtTTRCondt_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtTTRCondt.Text = CQBVar.KX.CondName;
    }

    /// <summary>
    /// Rebuilds node "121" from every record whose EntKey starts with "121". A save writes several
    /// records with one key, so ContainsKey keeps one node per entry, labelled with the first
    /// record's line number.
    /// </summary>
    private void PopNodeTTR()
    {
        try
        {
            TV.Nodes["121"].Nodes.Clear();
            List<KXDwgDetails> list = DwgDetails.GetListType(mTypeNo).FindAll((KXDwgDetails p) => p.EntKey.ToString().Substring(0, 3) == "121");
            for (int i = 0; i < list.Count; i++)
            {
                if (!TV.Nodes["121"].Nodes.ContainsKey(Convert.ToString(list[i].EntKey)))
                {
                    TV.Nodes["121"].Nodes.Add(Convert.ToString(list[i].EntKey), list[i].V1);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Checks the point node whose text equals the record's V2 and expands its ancestors so it
    /// shows. Only the first match is checked, because the search ends there.
    /// </summary>
    private void RePopTTRPtName1(KXDwgDetails xDwgDetail)
    {
        try
        {
            foreach (TreeNode node in TVTTRpointNo1.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    foreach (TreeNode node3 in node2.Nodes)
                    {
                        if (node3.Nodes.Count > 0)
                        {
                            foreach (TreeNode node4 in node3.Nodes)
                            {
                                if (node4.Text == xDwgDetail.V2)
                                {
                                    node4.Checked = true;
                                    node.Expand();
                                    node2.Expand();
                                    node3.Expand();
                                    return;
                                }
                            }
                        }
                        else if (node3.Text == xDwgDetail.V2)
                        {
                            node3.Checked = true;
                            node.Expand();
                            node2.Expand();
                            return;
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Replaces an unparsable line number with "1" and an unparsable margin with "2", then refuses
    /// a line number already in use. It then counts the checked points with the same walk as
    /// btnTTRSave_Click. UpdateFlag leaves out the entry selected in TV, so an update can keep its
    /// own number.
    /// </summary>
    private bool TTRPtNameValidation(bool UpdateFlag)
    {
        bool result;
        try
        {
            double num = 0.0;
            if (!double.TryParse(txtTTRLineNo.Text.Trim(), out num))
            {
                txtTTRLineNo.Text = "1";
            }

            if (!double.TryParse(txtTTRMargin.Text.Trim(), out num))
            {
                txtTTRMargin.Text = "2";
            }

            List<KXDwgDetails> list = DwgDetails.GetListType(mTypeNo).FindAll((KXDwgDetails p) => p.EntKey.ToString().Substring(0, 3) == "121");
            // The line number must be unique among the TTR lines of this type; on update the
            // selected entry itself is left out. It is compared as trimmed text, so "1" and "01"
            // count as different numbers.
            if (list != null && list.Find((KXDwgDetails p) => p.V1 == txtTTRLineNo.Text.Trim() && !(UpdateFlag && p.EntKey.ToString() == TV.SelectedNode.Name)) != null)
            {
                MessageBox.Show("Line No Already Used");
                return false;
            }

            List<string> list2 = new List<string>();
            foreach (TreeNode node in TVTTRpointNo1.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    foreach (TreeNode node3 in node2.Nodes)
                    {
                        if (node3.Nodes.Count > 0)
                        {
                            foreach (TreeNode node4 in node3.Nodes)
                            {
                                if (node4.Checked && IsPoint(node4.Text))
                                {
                                    list2.Add(node4.Text);
                                }
                            }
                        }
                        else if (node3.Checked && IsPoint(node3.Text))
                        {
                            list2.Add(node3.Text);
                        }
                    }
                }
            }

            // The texts sit between consecutive points, so n points take n - 1 comma-separated
            // pieces. "A,B" with three points passes. An empty text still splits into one piece,
            // so it needs exactly two points.
            if (txtTTRText.Text.Split(',').Length + 1 != list2.Count)
            {
                MessageBox.Show("Count of Text Seperated by Comma should be one less than the Number of Points Selected");
                return false;
            }

            result = true;
        }
        catch (Exception)
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Loads a TTR entry into the TTR controls when Key has six characters, the length the handlers
    /// treat as a child of node "121". The font starts as "KX-TTR" and keeps that value unless the
    /// entry's xID names a font that gFonts recognises. Shorter keys only reset the font.
    /// </summary>
    private void RePopTTRPtName(string Key)
    {
        try
        {
            mCurFontName = "KX-TTR";
            lblFontTTR.Text = mCurFontName;
            if (Key.Length == 6)
            {
                // Clearing old checks first lets each record of the entry check its own point,
                // with no marks left over from a previous entry.
                xTVUnchecked(TVTTRpointNo1);
                TVTTRpointNo1.CollapseAll();
                List<KXDwgDetails> listByTypeEntKey = DwgDetails.GetListByTypeEntKey((int)mTypeNo, Key);
                if (listByTypeEntKey.Count != 0)
                {
                    txtTTRLineNo.Text = listByTypeEntKey[0].V1;
                    txtTTRMargin.Text = listByTypeEntKey[0].V4;
                    txtTTRText.Text = listByTypeEntKey[0].V5;
                    mCurFontName = listByTypeEntKey[0].xID;
                    _ = listByTypeEntKey[0].V2;
                    for (int i = 0; i < listByTypeEntKey.Count; i++)
                    {
                        RePopTTRPtName1(listByTypeEntKey[i]);
                    }

                    mCurFontName = listByTypeEntKey[0].xID;
                    if (!gFonts.CheckFontName(mCurFontName))
                    {
                        mCurFontName = "KX-TTR";
                    }

                    // A save writes "" when no condition is set, and "-" is treated as no
                    // condition as well.
                    if (listByTypeEntKey[0].V6 == "" || listByTypeEntKey[0].V6 == "-")
                    {
                        chkTTRCondt.Checked = false;
                        txtTTRCondt.Text = "";
                    }
                    else
                    {
                        chkTTRCondt.Checked = true;
                        txtTTRCondt.Text = listByTypeEntKey[0].V6;
                    }

                    lblFontTTR.Text = mCurFontName;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Replaces all records of the chart named in lstRLCharts. Its records are deleted by V1, then
    /// one record per setting is added, with the setting name in V2 and its value in V3. ShowGrid
    /// is stored as "1" or "0", and only the final add passes SaveAll4 true.
    /// </summary>
    private void btnRLChartSave_Click(object sender, EventArgs e)
    {
        try
        {
            if (!RLChartValidation())
            {
                return;
            }

            string text = lstRLCharts.Text;
            DwgDetails1.DelByTypeItemV1(mTypeNo, "RLChart", text);
            KXDwgDetails1 dwgCls = new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", CmbRLCBlockConnection.Text, "Block Corner", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", CmbRLCBorderConnection.Text, "Border Corner", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCWidthOfCol1.Text, "Width1", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCWidth.Text, "Width", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCHeight.Text, "Height", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCdXCorner.Text, "dX", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCdYCorner.Text, "dY", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            string v = "0";
            if (chkRLCShowGrid.Checked)
            {
                v = "1";
            }

            dwgCls = new KXDwgDetails1("-", "-", "-", v, "ShowGrid", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: true);
            PopNodeRLChart();
            TV.SelectedNode.Expand();
            // Once PopNodeRLChart has rebuilt the tree, the chart is selected by the key "113"
            // plus its name.
            TV.SelectedNode = TV.Nodes["113"].Nodes["113" + text];
            xDrawCS(false);
        }
        catch (Exception)
        {
        }
    }
}
