/*
 * Edits the data block layouts stored for one drawing type. A tree lists the block names stored
 * for that type. A 31 by 31 grid shows one block's cell contents, and the side controls hold its
 * placement, size, font and grid settings. Choosing a tree node or typing a name sets the shared
 * block name and calls PopBlock, which reloads the settings and then rebuilds and fills the grid
 * from the DwgDetails1 records of the current type. Cell edits, clears, deletes and row or column
 * shifts change those records, keyed by block name, a "Data" tag and two-digit row and column
 * strings, and then reload through PopBlock. Saving writes the settings records, rebuilds the tree
 * and reopens the preview drawing from a DXF file named after the KXChainages.CurKM value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using vdControls;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex{
    public partial class frmDwgSetUpDataBlock : Form{
        /// <summary>
        /// These fields are static, so the block name, font, type number and document survive from
        /// one opening of the form to the next and are shared by every instance of it.
        /// </summary>
        private static string mBlockName      = "0";
        /// <summary>
        /// This is the default font name; PopBlock resets to it before reading a block's stored
        /// FontID record.
        /// </summary>
        private static string mCurFontName    = "KX-Data Block Area";
        /// <summary>
        /// This starts at zero and is set only by xPop; every record query and deletion in this
        /// form is scoped to this value.
        /// </summary>
        private static short  mTypeNo;
        /// <summary>
        /// This is set in the Load handler from the embedded drawing control, so any method that
        /// draws or zooms before that point has no document to work on.
        /// </summary>
        private static vdDocument mDocument;
        /// <summary>
        /// When this list holds names, xDrawCS draws them onto the preview after opening the
        /// drawing.
        /// </summary>
        List<string> mLstShowPtNames = new List<string>();

        /// <summary>
        /// Only the controls are built here; the data, the tree and the preview are loaded in the
        /// Load handler.
        /// </summary>
        public frmDwgSetUpDataBlock(){
            InitializeComponent();
        }

        
        /// <summary>
        /// The tree uses OwnerDrawText, so the text of each node is painted by the shared drawing
        /// routine rather than by the control.
        /// </summary>
        void TV_DrawNode(object sender, DrawTreeNodeEventArgs e){
            BCFunctions.TVDrawNode(sender, e);
        }

        /// <summary>
        /// Settings are saved on close, and any exception is swallowed so that a failed save never
        /// stops the form from closing.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e){
            try{
                KXFunctions.xSaveSettings();
            }
            catch (Exception ex){
                // Ignore
                }
        }

        /// <summary>
        /// Builds a selection name from the active layout's handle, with the active viewport's
        /// handle appended when there is one. The named selection is looked up in the document and
        /// added only when Create is true. On any exception an empty, unregistered selection is
        /// returned, so callers always get an object to work with.
        /// </summary>
        private vdSelection GetGripSelection(bool Create){
            try{
                vdSelection selection = null;
                string      FormHandlePlaceHolder = "VDGRIPSET_" + mDocument.ActiveLayOut.Handle.ToStringValue() + (mDocument.ActiveLayOut.ActiveViewPort != null ? mDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                selection = mDocument.ActiveLayOut.Document.Selections.FindName(FormHandlePlaceHolder);
                if (Create && selection == null)
                    selection = mDocument.ActiveLayOut.Document.Selections.Add(FormHandlePlaceHolder);

                return selection;
            }
            catch (System.Exception ex){
                return new vdSelection();
            }
        }

        /// <summary>
        /// Looks up the grip selection without creating it and stops if there is none. Each figure
        /// is invalidated before and after its grips are hidden, so both the old grip state and the
        /// new one get repainted. The set is emptied last.
        /// </summary>
        private void ClearSelection(){
            try{
                if ((object)GetGripSelection(false) ==  null) return;
                vdSelection stngGripSelection = GetGripSelection(false);
                if ((object)stngGripSelection != null){
                    foreach (vdFigure item in stngGripSelection){
                        item.Invalidate();
                        item.ShowGrips = false;
                        item.Invalidate();
                    }

                    stngGripSelection.RemoveAll();
                }
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Grips are cleared before the document's pending actions are removed, and only then is a
        /// full redraw requested.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc){
            try{
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Selecting a node copies the node's display text into both the shared block name and the
        /// name box, then loads that block.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e){
            try{
                if ((object)TV.SelectedNode == null) return;
                mBlockName             = TV.SelectedNode.Text;
                txtBlockName.Text = mBlockName.ToString();
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// The font is reset to the default first, so a block with no FontID record does not
        /// inherit the previous block's font. The order matters: PopDBDetails fills the settings,
        /// xSetDataBlockGrid rebuilds an empty 31 by 31 grid, and PopDataBlockGrid fills the grid
        /// from the stored cell records.
        /// </summary>
        private void PopBlock(){
            try{
                mCurFontName = "KX-Data Block Area";
                lblFontDataBlock.Text = mCurFontName;
                PopDBDetails();
                xSetDataBlockGrid();
                PopDataBlockGrid();
            }
            catch (Exception ex){
            }

            return;
        }

        /// <summary>
        /// The type id is parsed into a local variable, which is used only to set the global type
        /// number. xPop then parses the same combo text again into the static field before it
        /// rebuilds the tree.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e){
            try{
                if (CmbType.SelectedIndex == -1) return;
                short mTypeNo;
                // A name that cannot be resolved leaves the registry, the global type number and
                // the tree unchanged.
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) return; //getID
                // The chosen type name is kept in the registry, and the Load handler restores it
                // on the next opening.
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = mTypeNo;
                xPop();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Nothing happens without a selected node or when the user answers No. After a delete the
        /// tree is rebuilt and the preview is redrawn, keeping the current view center and size.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e){
            try{
                if (TV.SelectedNode == null) return;
                string SelKey = TV.SelectedNode.Name;
                if (MessageBox.Show("Do You Want To Delete ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No) return;

                DelSelBlockFromSelType();
                PopTV1();
                xDrawCS(false);
            }
            catch (Exception ex){
            }
        }

        private void btnExit_Click(object sender, EventArgs e){
            Close();
        }

        /// <summary>
        /// The document must be taken from the control first, because everything later that draws
        /// or zooms reads mDocument. Setting the combo text to a saved name that matches an item
        /// raises SelectedIndexChanged, which sets mTypeNo through xPop. The corner lists are
        /// filled before their defaults of index 0 and index 1 are applied, and PopBlock runs last
        /// so the settings and the grid reflect the restored block name.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e){
            try{
                mDocument = VD.BaseControl.ActiveDocument;
                KXTypes.PopComboBox(CmbType);
                // The registry value falls back to "1" when no type has been saved yet.
                string s = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(s);
                CmbType.Text = s;
                if (CmbType.SelectedIndex == -1) CmbType.SelectedIndex = 0;
                SelectTypeName();
                PopTV1();
                LoadSettings();
                // The command line, property grid and status bar of the drawing control are
                // hidden, leaving only the drawing area as a preview.
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.CommandLine, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.PropertyGrid, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.StatusBar, false);
                mDocument.Palette.Background = Color.White;
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;
                // Passing true makes the first draw zoom to the extents instead of restoring a
                // previous view.
                xDrawCS(true);
                BCFunctions.Pop.BlockLocation(CmbDataBlockConnectToCorner);
                BCFunctions.Pop.BlockLocation(CmbDataBlockConnectToBlock);
                CmbDataBlockConnectToCorner.SelectedIndex = 0;
                CmbDataBlockConnectToBlock.SelectedIndex = 1;
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e){
        }

        /// <summary>
        /// The static mTypeNo is updated only when the combo text resolves to an id; otherwise both
        /// it and the tree stay as they were.
        /// </summary>
        private void xPop(){
            try{
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) return; //getID
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Validation first replaces any non-numeric offset or size text with a default. Every grid
        /// cell is then checked, and the stored record for each empty or blank cell is deleted. For
        /// example, a blanked cell at row 2, column 10 removes the record keyed "02" and "10". The
        /// records are saved under the text in the name box, not under mBlockName.
        /// </summary>
        private void btnSaveDataBlock_Click(object sender, EventArgs e){
            try{
                if (DataBlockValidation() == false) return;
                string xBlockName = txtBlockName.Text;
                for (int r = 0; r < DGVDataBlock.Rows.Count; r++){
                    for (int c = 0; c < DGVDataBlock.Columns.Count; c++){
                        if (DGVDataBlock.Rows[r].Cells[c].Value == null || DGVDataBlock.Rows[r].Cells[c].Value.ToString().Trim() == "")
                            DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", xBlockName, "Data", r.ToString("00"), c.ToString("00"));
                    }
                }

                // The old settings records of this block are removed before the eight below are
                // added, so each setting tag is stored once per save.
                DwgDetails1.DelByTypeDBMisc(mTypeNo, "DataBlock", xBlockName);
                // save other Params
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbDataBlockConnectToCorner.Text, "Border Corner", xBlockName, "DataBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbDataBlockConnectToBlock.Text, "Block Corner", xBlockName, "DataBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockdX.Text, "dX", xBlockName, "DataBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockdY.Text, "dY", xBlockName, "DataBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockRowHeight.Text, "RowH", xBlockName, "DataBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockColWidth.Text, "ColW", xBlockName, "DataBlock", mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", xBlockName, "DataBlock", mTypeNo), false);
                // The grid flag is stored as "1" or "-1", the two values PopDBDetails checks for.
                string tmpGrid = "-1";
                if (ChkDataBlockShowGrid.Checked) tmpGrid = "1";
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", tmpGrid, "ShowGrid", xBlockName, "DataBlock", mTypeNo), false);
                // PopTV1 names each node "111" plus the block name, so this lookup reselects the
                // block that was just saved.
                PopDBDetails();
                PopTV1();
                TV.SelectedNode = TV.Nodes["111" + xBlockName];
                xDrawCS(false);
                // The row height and column width are also saved as registry defaults, and
                // LoadSettings reads them back on the next opening.
                Application.UserAppDataRegistry.SetValue("KXDBRowHeight", txtDataBlockRowHeight.Text);
                Application.UserAppDataRegistry.SetValue("KXDBColumnWidth", txtDataBlockColWidth.Text);
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Opens the data entry dialog modally. The results come back through the shared CQBVar
        /// fields: a Cancel flag, the cell text and the data type. The edit stops on cancel or when
        /// the text or the type is blank.
        /// </summary>
        private void DGVDataBlock_CellDoubleClick(object sender, DataGridViewCellEventArgs e){
            try{
                string r = "";
                string c = "";
                string BlockName = txtBlockName.Text;
                var xFrm = new frmKXData();
                xFrm.ShowDialog();
                xFrm.Dispose();
                if (CQBVar.Misc.Cancel) return;


                if (CQBVar.KX.DataBlockData.Trim() == "") return;


                if (CQBVar.KX.DataBlockType.Trim() == "") return;
                // The position is formatted as two digits, so row 4, column 12 becomes "04" and
                // "12", which is how cell records are keyed.
                r = DGVDataBlock.SelectedCells[0].RowIndex.ToString("00");
                c = DGVDataBlock.SelectedCells[0].ColumnIndex.ToString("00");
                DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", BlockName, "Data", r, c);
                DGVDataBlock.CurrentCell.Value = CQBVar.KX.DataBlockData;
                string tmpValue = CQBVar.KX.DataBlockData;
                string tmpType  = CQBVar.KX.DataBlockType;
                xDBSave(r, c, tmpValue, tmpType);
                // Clearing the current cell takes the focus off the cell that was just edited.
                DGVDataBlock.CurrentCell = null;
            }
            catch (Exception ex){
            }
        }

        private void lstDataBlockNo_SelectedIndexChanged(object sender, EventArgs e){
        }

        /// <summary>
        /// The font dialog reports back through the shared flags. The flag is reset after it is
        /// read, so a later dialog closed without a change does not reapply the old name.
        /// </summary>
        private void btnDataBlockFonts_Click(object sender, EventArgs e){
            try{
                var frm = new frmKXFont(mCurFontName);
                frm.ShowDialog();
                frm.Dispose();
                if (CQBVar.Misc.FontUpdateStatus){
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontDataBlock.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Collects the block names that appear in any DataBlock record of the current type,
        /// removes duplicates and sorts them. Each name becomes one top-level node whose key is
        /// "111" plus the name and whose text is the bare name.
        /// </summary>
        private void PopTV1(){
            try{
                TV.Nodes.Clear();
                List<string> k = (from p in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xItem == "DataBlock") select p.V1).Distinct().ToList();
                k = (from p in k orderby p select p).ToList();
                for (int i = 0; i < k.Count; i++){
                    TV.Nodes.Add("111" + k[i], k[i]);
                }
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Headers are hidden and every cell is blanked before the records are applied, so no
        /// values from another block remain. Each record's stored row and column strings are
        /// converted to integers. Positions beyond the 31 by 31 grid are skipped, and a non-numeric
        /// position throws, which ends the fill at that record.
        /// </summary>
        internal void PopDataBlockGrid(){
            try{
                DGVDataBlock.ColumnHeadersVisible = false;
                DGVDataBlock.RowHeadersVisible    = false;
                for (int r = 0; r < DGVDataBlock.Rows.Count; r++){
                    for (int c = 0; c < DGVDataBlock.Columns.Count; c++){
                        DGVDataBlock.Rows[r].Cells[c].Value = "";
                    }
                }

                List<KXDwgDetails1> tmpDwg = DwgDetails1.GetListType(mTypeNo).FindAll(p => p.V1 == mBlockName && p.V2 == "Data" && p.xItem == "DataBlock");
                for (int i = 0; i < tmpDwg.Count; i++){
                    int xR = Convert.ToInt32(tmpDwg[i].V3.ToString());
                    int xC = Convert.ToInt32(tmpDwg[i].V4.ToString());
                    if (xR < DGVDataBlock.Rows.Count && xC < DGVDataBlock.Columns.Count)
                        DGVDataBlock.Rows[xR].Cells[xC].Value = tmpDwg[i].V5;
                }
            }
            catch (Exception ex){
            }
        }

        private void PopTabDataBlock(){
        }

        /// <summary>
        /// Returns false only when no type is selected. Bad numbers are replaced rather than
        /// rejected: the offsets fall back to "0", the row height to "0.3" and the column width to
        /// "3".
        /// </summary>
        private bool DataBlockValidation(){
            double xDbl;
            try{
                if (CmbType.SelectedIndex == -1) return false;

                if (!double.TryParse(txtDataBlockdX.Text, out xDbl)) txtDataBlockdX.Text   = "0";
                if (!double.TryParse(txtDataBlockdY.Text, out xDbl)) txtDataBlockdY.Text   = "0";
                if (!double.TryParse((txtDataBlockRowHeight.Text), out xDbl)) txtDataBlockRowHeight.Text = "0.3";
                if (!double.TryParse((txtDataBlockColWidth.Text), out xDbl)) txtDataBlockColWidth.Text  = "3";
                return true;
            }
            catch (Exception ex){
                return false;
            }
        }

        /// <summary>
        /// Any existing record at this row and column is deleted first, so each cell keeps a single
        /// record under mBlockName.
        /// </summary>
        private void xDBSave(string xV3, string xV4, string xV5, string xV6){
            try{
                DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", mBlockName, "Data", xV3, xV4);
                DwgDetails1.AddSingle(new KXDwgDetails1(xV6, xV5, xV4, xV3, "Data", mBlockName, "DataBlock", mTypeNo), false);
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Reads every DataBlock record of the current block and sets the control that matches each
        /// record's tag. If a tag occurs more than once, the last record wins. Controls whose tags
        /// are missing keep their previous values, so a new block name starts from the settings
        /// already on screen.
        /// </summary>
        internal void PopDBDetails(){
            try{
                List<KXDwgDetails1> tmpDwg;
                tmpDwg = DwgDetails1.GetListType(mTypeNo).FindAll(p => p.V1 == mBlockName && p.xItem == "DataBlock");
                for (int i = 0; i < tmpDwg.Count; i++){
                    if (tmpDwg[i].V2 == "Border Corner") CmbDataBlockConnectToCorner.Text = tmpDwg[i].V3;

                    if (tmpDwg[i].V2 == "Block Corner") CmbDataBlockConnectToBlock.Text = tmpDwg[i].V3;

                    if (tmpDwg[i].V2 == "dX") txtDataBlockdX.Text = tmpDwg[i].V3;

                    if (tmpDwg[i].V2 == "dY") txtDataBlockdY.Text = tmpDwg[i].V3;

                    if (tmpDwg[i].V2 == "RowH") txtDataBlockRowHeight.Text = tmpDwg[i].V3;

                    if (tmpDwg[i].V2 == "ColW") txtDataBlockColWidth.Text = tmpDwg[i].V3;

                    // Only "1" and "-1" change the checkbox; any other stored value leaves it as
                    // it is.
                    if (tmpDwg[i].V2 == "ShowGrid"){
                        string s = tmpDwg[i].V3;
                        if (s == "1") ChkDataBlockShowGrid.Checked = true;
                        if (s == "-1") ChkDataBlockShowGrid.Checked = false;
                    }

                    if (tmpDwg[i].V2 == "FontID"){
                        mCurFontName = tmpDwg[i].V3;
                        lblFontDataBlock.Text = tmpDwg[i].V3;
                    }
                }
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Builds 31 columns and 31 rows, numbered 0 to 30, which is the full range a two-digit
        /// cell key can reach here.
        /// </summary>
        private void xSetDataBlockGrid(){
            try{
                // The current cell is let go before its columns are cleared, as in frmDwgSetUp.
                DGVDataBlock.CurrentCell = null;
                DGVDataBlock.Columns.Clear();
                for (int i = 0; i <= 30; i++){
                    var txtCell = new DataGridViewTextBoxColumn();
                    DGVDataBlock.Columns.Add(txtCell);
                }

                for (int i = 0; i <= 30; i++){
                    var tmpRw = new DataGridViewRow();
                    DGVDataBlock.Rows.Add(tmpRw);
                }
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// A selected node whose key is exactly three characters long deletes every DataBlock
        /// record of the type. Any other node deletes only the records for the block named by its
        /// text. Clearing the columns also removes the grid's rows.
        /// </summary>
        private void DelSelBlockFromSelType(){
            try{
                string blockNo = TV.SelectedNode.Text;
                if (TV.SelectedNode.Name.Length == 3){
                    DwgDetails1.DelByTypeItem(mTypeNo, "DataBlock");
                }
                else{
                    DwgDetails1.DelByTypeItemV1(mTypeNo, "DataBlock", blockNo);
                }

                DGVDataBlock.Columns.Clear();
                PopTV1();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Setting cancel to false leaves the control's own mouse handling in place. A right click
        /// opens the view menu at the pointer position, relative to the drawing control.
        /// </summary>
        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel){
            cancel = false;
            if (e.Button == MouseButtons.Right) MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y));
        }

        private void MSVDPan_Click(object sender, EventArgs e){
            // Starts the document's interactive pan action.
            mDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e){
            // Zoom-window is posted by name to the control's command line, which still runs
            // commands even though the Load handler hides it.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e){
            // Fits the whole drawing in the view, then repaints it.
            mDocument.ZoomExtents();
            mDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e){
            // Zoom In passes 0.5 and Zoom Out passes 2, and each is followed by a full redraw.
            mDocument.ZoomScale(0.5);
            mDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e){
            mDocument.ZoomScale(2);
            mDocument.Redraw(true);
        }

        /// <summary>
        /// The tree node is restored from its saved key, with "109" used when nothing is saved. If
        /// no node has that key, the indexer gives null and the selection is cleared. The row and
        /// column size boxes are then filled from the registry, with ".5" and "2" as defaults.
        /// </summary>
        private void LoadSettings(){
            try{
                string stng = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[stng];
                txtDataBlockRowHeight.Text = Application.UserAppDataRegistry.GetValue("KXDBRowHeight", ".5").ToString();
                txtDataBlockColWidth.Text = Application.UserAppDataRegistry.GetValue("KXDBColumnWidth", "2").ToString();
                string tmpPipeType = Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Unchecks the nodes of the first four levels only; any deeper nodes keep their check
        /// state.
        /// </summary>
        private void xTVUnchecked(TreeView TV){
            try{
                foreach (TreeNode item in TV.Nodes){
                    item.Checked = false;
                    foreach (TreeNode item1 in item.Nodes){
                        item1.Checked = false;
                        foreach (TreeNode item2 in item1.Nodes){
                            item2.Checked = false;
                            foreach (TreeNode item3 in item2.Nodes){
                                item3.Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Converts the selected node's key to an integer. Keys below 999 delete a whole group;
        /// larger keys delete a single entry by that key. A key that is not numeric throws and is
        /// caught, so nothing is deleted.
        /// </summary>
        private void DeleteSelectedNodeByKey(){
            try{
                int iKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (iKey < 999){
                    DwgDetails.DelByGroup(mTypeNo, iKey);
                }
                else{
                    DwgDetails.DelByTypeEntKey(mTypeNo, iKey);
                }

                PopTV1();

            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Refills the type list and selects the name matching the global type number, or falls
        /// back to the first entry when no type has that id.
        /// </summary>
        private void SelectTypeName(){
            try{
                KXTypes.PopComboBox(CmbType);
                var aType = new KXType();
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out aType)){
                    CmbType.Text = aType.Name;
                }
                else{
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// The child key is the parent key with "00" appended, so parent 123 starts from 12300.
        /// Among the entries whose key starts with "123", the largest key above that start is kept,
        /// and one is added. For example, existing keys 12301 and 12302 give 12303, and no children
        /// give 12301. A key shorter than three digits makes Substring throw, and the method
        /// returns 0.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey){
            try{
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int iChildKey = Convert.ToInt32(ChildKey);
                List<KXDwgDetails> tmpDwg = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (tmpDwg == null) return iChildKey++;
                for (int i = 0; i < tmpDwg.Count; i++){
                    if (Convert.ToString(tmpDwg[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal))
                        if (iChildKey < tmpDwg[i].EntKey)
                            iChildKey = tmpDwg[i].EntKey;
                }

                iChildKey += 1;
                return iChildKey;
            }
            catch (Exception ex){
                return 0;
            }
        }

        private bool CheckNodeSelection(){
            try{
                if (TV.SelectedNode == null) {MessageBox.Show("No Item Is Selected"); return false;}

                return true;
            }
            catch (Exception ex){
                return false;
            }
        }

        /// <summary>
        /// Find gives null when no entry has the key, so false means the out value is null rather
        /// than the empty instance created at the start.
        /// </summary>
        private bool GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail){
            xDwgDetail = new KXDwgDetails();
            try{
                xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == EntKey);
                if (xDwgDetail == null) return false;
                return true;
            }
            catch (Exception ex){
                return false;
            }
        }

        /// <summary>
        /// A point counts as known only when the build definitions return an object for this type
        /// and name.
        /// </summary>
        private bool IsPoint(string xPointName){
            try{
                if (KXBuildDefs.GetPoint(mTypeNo, xPointName, true) == null) return false;
                return true;
            }
            catch (Exception ex){
                return false;
            }
        }

        /// <summary>
        /// BeginUpdate is paired with EndUpdate in the finally block, so the tree repaints again
        /// even after an early return. A known point is searched for under the top-level node keyed
        /// by its type as two digits (type 3 gives "03"), matching its key two and three levels
        /// below that node. An unknown name is searched for by node text at the third and fourth
        /// levels instead. In both cases the parent is expanded and the first match is selected.
        /// </summary>
        private void xSelectPointFromTreeView(TreeView TV, string xPointName){
            try{
                TV.BeginUpdate();
                var xBD = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (xBD != null){
                    int indx = TV.Nodes.IndexOfKey(Convert.ToString(xBD.xType.ToString("00")));
                    if (indx == -1) return;
                    for (int i = 0; i < TV.Nodes[indx].Nodes.Count; i++){
                        foreach (TreeNode item in TV.Nodes[indx].Nodes[i].Nodes){
                            if (Convert.ToString(xBD.xBDKey) == item.Name){
                                TV.Nodes[indx].Nodes[i].Expand();
                                TV.SelectedNode = item;
                                return;
                            }

                            foreach (TreeNode item1 in item.Nodes){
                                if (Convert.ToString(xBD.xBDKey) == item1.Name){
                                    TV.Nodes[indx].Nodes[i].Expand();
                                    item1.Expand();
                                    TV.SelectedNode = item1;
                                    return;
                                }
                            }
                        }
                    }
                }
                else{
                    foreach (TreeNode item11 in TV.Nodes){
                        foreach (TreeNode item2 in item11.Nodes){
                            foreach (TreeNode item3 in item2.Nodes){
                                if (item3.Text == xPointName){
                                    item2.Expand();
                                    TV.SelectedNode = item3;
                                    return;
                                }

                                foreach (TreeNode item4 in item3.Nodes){
                                    if (item4.Text == xPointName){
                                        item3.Expand();
                                        TV.SelectedNode = item4;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                return;
            }
            catch (Exception ex){
                return;
            }
            finally{
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// When this is not the first draw, the current view center and size are saved so the
        /// user's pan and zoom survive the reload. An error while reading them keeps the defaults
        /// of an origin center and a size of 1.0.
        /// </summary>
        private void xDrawCS(bool xFirst){
            try{
                double mAngle = 1.0;
                gPoint mCenter = new gPoint();
                try{
                    if (!xFirst) {
                        mCenter = mDocument.ViewCenter;
                        mAngle  = mDocument.ViewSize;
                    }
                }
                catch (Exception ex){
                }

                double mChain = KXChainages.CurKM;
                VD.CommandLine.History.Clear();
                // Point names containing "-CP-" are removed from the name list before the drawing
                // is built.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));
                if (KXDwg.DrawCSSingle(mDocument, false, false)){
                    // The file name carries the chainage as seven digits with zero padding, so
                    // 1250 gives "CS-0001250.dxf" under the project's DWGCS folder. The file is
                    // opened only when the single-drawing call reports success; otherwise the old
                    // drawing stays on screen.
                    string path = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\" + "CS-" + string.Format("{0:0000000}", mChain) + ".dxf";
                    mDocument.Open(path);
                    // The white background is applied again because opening a file replaces the
                    // document's contents.
                    mDocument.Palette.Background = Color.White;
                    if (xFirst) {
                        mDocument.ZoomExtents();
                    }
                    else
                    {
                        mDocument.ViewCenter = mCenter;
                        mDocument.ViewSize = mAngle;
                        }

                    mDocument.Redraw(true);
                }

                if (mLstShowPtNames.Count               >     0){
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
                
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Acts only on a cell that holds text. It deletes the record at the cell's two-digit
        /// position, then blanks the cell without reloading the grid.
        /// </summary>
        private void MSClearCell_Click(object sender, EventArgs e){
            try{
                if (Convert.ToString(DGVDataBlock.CurrentCell.Value) != ""){
                    string r = DGVDataBlock.CurrentCell.RowIndex.ToString("00");
                    string c = DGVDataBlock.CurrentCell.ColumnIndex.ToString("00");
                    DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", mBlockName, "Data", r, c);
                    DGVDataBlock.CurrentCell.Value = "";
                }
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Single-digit indexes are padded to match the "00" keys, so row 3 becomes "03". All Data
        /// records in that row are deleted, and PopBlock then reloads the grid.
        /// </summary>
        private void MSClearRow_Click(object sender, EventArgs e){
            try{
                string idx = DGVDataBlock.CurrentCell.RowIndex.ToString();
                if (idx.Length == 1) idx = "0" + idx;
                DwgDetails1.DelByTypeItemV1V2V3(mTypeNo, "DataBlock", mBlockName, "Data", idx);
                txtBlockName.Text = mBlockName;
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// This is the column version of Clear Row: the two-digit column index selects the records
        /// to delete, followed by the same reload.
        /// </summary>
        private void MSClearCol_Click(object sender, EventArgs e){
            try{
                string idx = DGVDataBlock.CurrentCell.ColumnIndex.ToString();
                if (idx.Length == 1) idx = "0" + idx;
                DwgDetails1.DelByTypeItemV1V2_V4(mTypeNo, "DataBlock", mBlockName, "Data", idx);
                txtBlockName.Text = mBlockName;
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Deletes the Data records in the current row, then moves every later row of this block up
        /// by one by rewriting the stored row keys in the list returned by GetListType. For
        /// example, deleting row 03 turns a record at "05" into "04", with single digits padded
        /// back to two. The selection is moved to the deleted row's index before the reload.
        /// </summary>
        private void MSDeleteRow_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.CurrentCell.RowIndex == -1) return;
                string xIndex = DGVDataBlock.CurrentCell.RowIndex.ToString();
                if (xIndex.Length == 1) xIndex = "0" + xIndex;
                DwgDetails1.DelByTypeItemV1V2V3(mTypeNo, "DataBlock", mBlockName, "Data", xIndex);
                foreach (KXDwgDetails1 item in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "DataBlock" && p.V1 == mBlockName && p.V2 == "Data" && Convert.ToInt32(p.V3) > Convert.ToInt32(xIndex))){
                    string tmpIndex = (Convert.ToInt32(item.V3) - 1).ToString();
                    if (tmpIndex.Length == 1) tmpIndex                            = "0" + tmpIndex;
                    item.V3 = tmpIndex;
                }

                txtBlockName.Text = mBlockName;
                DGVDataBlock.Rows[0].Cells[0].Selected = false;
                DGVDataBlock.Rows[Convert.ToInt32(xIndex)].Cells[0].Selected = true;
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// This is the column version of Delete Row. Records in columns after the deleted one shift
        /// left by one, so "12" becomes "11" after column 10 is deleted.
        /// </summary>
        private void MSDeleteCol_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.CurrentCell.ColumnIndex == -1) return;
                string xIndex = DGVDataBlock.CurrentCell.ColumnIndex.ToString();
                if (xIndex.Length == 1) xIndex = "0" + xIndex;
                DwgDetails1.DelByTypeItemV1V2_V4(mTypeNo, "DataBlock", mBlockName, "Data", xIndex);
                foreach (KXDwgDetails1 item in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "DataBlock" && p.V1 == mBlockName && p.V2 == "Data" && Convert.ToInt32(p.V4) > Convert.ToInt32(xIndex))){
                    string tmpIndex = (Convert.ToInt32(item.V4) - 1).ToString();
                    if (tmpIndex.Length == 1) tmpIndex                            = "0" + tmpIndex;
                    item.V4 = tmpIndex;
                }

                txtBlockName.Text = mBlockName;
                DGVDataBlock.Rows[0].Cells[0].Selected = false;
                DGVDataBlock.Rows[Convert.ToInt32(xIndex)].Cells[0].Selected = true;
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Works only with a single selected cell. Every record of this block at or after the
        /// current row moves down by one, which leaves the current row empty. For example,
        /// inserting at row 3 turns "03" into "04" and "09" into "10". A record already at row 30
        /// moves to 31, which lies outside the grid, and PopDataBlockGrid skips it.
        /// </summary>
        private void MSInsertRow_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.CurrentCell.RowIndex == -1) return;
                if (DGVDataBlock.SelectedCells.Count > 1) return;
                string xIndex = DGVDataBlock.CurrentCell.RowIndex.ToString();
                foreach (KXDwgDetails1 item in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType   ==     mTypeNo && p.xItem == "DataBlock" && p.V1 == mBlockName && p.V2 ==   "Data"            && Convert.ToInt32(p.V3) >= Convert.ToInt32(xIndex))){
                    string tmpIndex = ((Convert.ToInt32(item.V3) + 1).ToString());
                    if (tmpIndex.Length == 1) tmpIndex                            = "0"                          + tmpIndex;
                    item.V3 = tmpIndex;
                }

                txtBlockName.Text = mBlockName;
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// This is the column version of Insert Row. Records at or after the current column shift
        /// right by one, and those pushed past column 30 are no longer shown.
        /// </summary>
        private void MSInsertCol_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.CurrentCell.ColumnIndex == -1) return;
                if (DGVDataBlock.SelectedCells.Count > 1) return;
                string xIndex = DGVDataBlock.CurrentCell.ColumnIndex.ToString();
                foreach (KXDwgDetails1 item in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType   ==     mTypeNo && p.xItem == "DataBlock" && p.V1 == mBlockName && p.V2 ==   "Data"            && Convert.ToInt32(p.V4) >= Convert.ToInt32(xIndex))){
                    string tmpIndex = (Convert.ToInt32(item.V4) + 1).ToString();
                    if (tmpIndex.Length == 1) tmpIndex                            = "0"                          + tmpIndex;
                    item.V4 = tmpIndex;
                }

                txtBlockName.Text = mBlockName;
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Removes every DataBlock record of the current type in one step, then empties the grid
        /// and rebuilds the tree, which is left with no nodes.
        /// </summary>
        private void MSDeleteAllBlocksFromSelType_Click(object sender, EventArgs e){
            try{
                DwgDetails1.DelByTypeItem(mTypeNo, "DataBlock");
                DGVDataBlock.Columns.Clear();
                PopTV1();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// This is the menu form of Delete, and it runs without the confirmation prompt the button
        /// asks for.
        /// </summary>
        private void MSDeleteSelBlockFromSelType_Click(object sender, EventArgs e){
            try{
                DelSelBlockFromSelType();
            }
            catch{
                // Ignore
                }
        }

        /// <summary>
        /// Each selected cell's two-digit position is passed to a delete that matches on the block
        /// name, row and column, without the "Data" tag the other cell deletes use. The grid is
        /// reloaded once at the end.
        /// </summary>
        private void MSDeleteSelectedCells_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.SelectedCells.Count != 0)
                    for (int i = 0; i < DGVDataBlock.SelectedCells.Count; i++){
                        string r = DGVDataBlock.SelectedCells[i].RowIndex.ToString("00");
                        string c = DGVDataBlock.SelectedCells[i].ColumnIndex.ToString("00");
                        DwgDetails1.DelByTypeItemV1_V3V4(mTypeNo, "DataBlock", mBlockName, r, c);
                    }

                txtBlockName.Text = mBlockName;
                PopBlock();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Enter applies the typed name. Suppressing the key press stops the key from also reaching
        /// the text box. A name with no records loads an empty grid and keeps the current settings,
        /// which Save can then store under that name.
        /// </summary>
        private void txtBlockName_KeyDown(object sender, KeyEventArgs e){
            try{
                if (e.KeyCode == Keys.Enter){
                    e.SuppressKeyPress = true;
                    mBlockName = txtBlockName.Text;
                    PopBlock();
                }
            }
            catch{
            }
        }

        /// <summary>
        /// Leaving the box applies the name in the same way as Enter, so after Enter the block is
        /// loaded a second time when the focus moves away.
        /// </summary>
        private void txtBlockName_Leave(object sender, EventArgs e){
            try{
                mBlockName = txtBlockName.Text;
                PopBlock();
            }
            catch{
            }
        }
    }
}
