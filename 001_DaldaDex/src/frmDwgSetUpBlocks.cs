/*
 * Edits how picture blocks are placed on cross-section drawings, one set of settings per type
 * chosen in the combo box. Each block's settings are stored in DwgDetails1 as "DwgBlocks" rows: V1
 * holds the block name, V2 the field name and V3 the value. Load fills the type combo, the tree of
 * saved block names, the default values and the block file list, then draws the current
 * cross-section in the VD control. Selecting a tree node reads a block's rows back into the
 * controls; Save writes them and Delete removes them, and both rebuild the tree and redraw. The
 * static mTypeNo, mDocument and mCurFontName are shared by every instance of the form, and mTypeNo
 * must be set by xPop before the DwgDetails1 lookups can find the right rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    /// <summary>
    /// Designer-built form whose handlers keep their state in the static fields below and in the
    /// global DrareRel.CQBVar.KX values.
    /// </summary>
    public class frmDwgSetUpBlocks : System.Windows.Forms.Form
    {
        /// <summary>
        /// Type id that filters every DwgDetails1, DwgDetails and KXBuildDefs call here; xPop
        /// writes it from the type combo text.
        /// </summary>
        private static short mTypeNo = 0;
        /// <summary>
        /// Drawing document captured at Load and passed to KXDwg.DrawCSSingle and DrawPtNames; the
        /// same object is reached elsewhere as VD.BaseControl.ActiveDocument.
        /// </summary>
        private static MiviTro.Professional.vdObjects.vdDocument mDocument = null;

        /// <summary>
        /// Saved as each block's "FontID" row; it is replaced only when RePopDwgBlock reads a
        /// stored FontID, so a save reuses the font of the last block shown.
        /// </summary>
        private static string mCurFontName = "KX-General";

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Button btnBlockSave;

        /// <summary>
        /// Filled by BCFunctions.Pop.BlockLocation; its text is stored as the "Border Corner" row.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbBlockBorderConnection;
        private System.Windows.Forms.Label lblBlockBorder;
        private System.Windows.Forms.TextBox txtBlockdY;
        private System.Windows.Forms.Label lblBlockdY;
        private System.Windows.Forms.TextBox txtBlockdX;
        private System.Windows.Forms.Label lblBlockdX;
        private System.Windows.Forms.Label lblBlockXScale;


        private System.Windows.Forms.Label lblBlocks;
        private System.Windows.Forms.ContextMenuStrip MSPopUpVD;
        private System.Windows.Forms.ToolStripMenuItem MSVDPan;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomW;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomAll;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomOut;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;

        private System.Windows.Forms.TextBox txtBlockRotationAngle;
        private System.Windows.Forms.Label lblBlockRotationAngle;

        private System.Windows.Forms.TextBox txtBlockXScale;
        private System.Windows.Forms.TextBox txtBlockYScale;
        private System.Windows.Forms.Label lblBlockYScale;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// Drawing control; its BaseControl.ActiveDocument shows the cross-section and receives the
        /// pan and zoom commands.
        /// </summary>
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer38;
        private System.Windows.Forms.SplitContainer splitContainer39;

        /// <summary>
        /// Point names drawn by KXDwg.DrawPtNames at the end of xDrawCS; while the list is empty
        /// that step is skipped.
        /// </summary>
        private System.Collections.Generic.List<string> mLstShowPtNames = new System.Collections.Generic.List<string>();
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.SplitContainer splitContainer59;
        private System.Windows.Forms.CheckBox chkBlockCondt;
        private System.Windows.Forms.TextBox txtBlockCondt;
        /// <summary>
        /// Holds "None" and then the file names found under the Blocks folder; the selected text is
        /// the block name used as V1 on save.
        /// </summary>
        private System.Windows.Forms.ListBox lstBlocks;

        public frmDwgSetUpBlocks()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// TV uses OwnerDrawText, so the painting of every node's text is handed to
        /// BCFunctions.TVDrawNode.
        /// </summary>
        private void TV_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            DrareRel.BCFunctions.TVDrawNode(sender, e);
        }

        /// <summary>
        /// Settings are saved on close; any exception is swallowed so the form still closes.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch { }
        }

        /// <summary>
        /// Finds the grip selection of the active layout and viewport by name, and adds it when
        /// Create is true and none exists. With Create false it can return null; on any exception
        /// it returns a new empty selection that is not registered in the document.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection tVDSelection = null;
                // The name joins "VDGRIPSET_", the layout handle and the active viewport handle,
                // or an empty string when there is no active viewport, so each layout/viewport
                // pair has its own selection.
                string tName = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                tVDSelection = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(tName);
                if (Create && tVDSelection == null)
                {
                    tVDSelection = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(tName);
                }

                return tVDSelection;
            }
            catch (Exception ex)
            {
                return new vdSelection();
            }
        }

        /// <summary>
        /// Hides the grips of every figure in the grip selection and empties it, leaving the
        /// selection object itself in the document.
        /// </summary>
        private void ClearSelection()
        {
            try
            {

                if (GetGripSelection(false) == null)
                {
                    return;
                }


                vdSelection mSelection = GetGripSelection(false);
                if (mSelection != null)
                {
                    foreach (vdFigure mFigure in mSelection)
                    {
                        // Each figure is invalidated both before and after ShowGrips is turned
                        // off, so its area is marked for repaint in both states.
                        mFigure.Invalidate();
                        mFigure.ShowGrips = false;
                        mFigure.Invalidate();
                    }
                    mSelection.RemoveAll();
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Public helper that removes grips first, then calls ActionRemoveAll(true) and a full
        /// redraw on the given document; xDrawCS calls it after point names are drawn.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                this.ClearSelection();

                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The node Name is the key built by PopTV1, so it passes the six-character check in
        /// RePopDwgBlock.
        /// </summary>
        private void TV_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (this.TV.SelectedNode == null) return;
                this.RePopDwgBlock(this.TV.SelectedNode.Name);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Only a type name that KXTypes resolves is kept; it is then remembered in the user
        /// registry under "DwgSetUpType", which Load reads back next time.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1) return;
                short tTypeNo = 1;
                if (!KXTypes.GetIdFromName(CmbType.Text, out tTypeNo)) return;
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                DrareRel.CQBVar.KX.TypeNo = tTypeNo;
                // xPop resolves the name again, this time into mTypeNo, and rebuilds the tree for
                // the new type.
                this.xPop();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation, then deletes by node Text, which is the block name in
        /// V1, so every "DwgBlocks" row of that block for mTypeNo goes.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.TV.SelectedNode == null) return;
                string NodeKey = this.TV.SelectedNode.Name;
                if (System.Windows.Forms.MessageBox.Show("Do You Want To Delete ?", "CalQuan", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;
                DwgDetails1.DelByTypeItemV1(mTypeNo, "DwgBlocks", this.TV.SelectedNode.Text);
                this.PopTV1();
                // Passing false keeps the current view centre and size when the drawing is
                // reopened.
                this.xDrawCS(false);
            }
            catch (Exception ex) { }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The order matters: mDocument is captured before anything draws, the type is chosen
        /// before the tree is built, and the tree is built before LoadSettings selects a node from
        /// it.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, System.EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;

                KXTypes.PopComboBox(this.CmbType);

                // With no stored value the default name "1" is used; if no combo item has that
                // text, the next checks fall back to the first type.
                string TypeName = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1") + "";
                DrareRel.CQBVar.KX.TypeNo = KXTypes.GetIdFromName(TypeName);

                // On this DropDownList combo, matching text changes SelectedIndex and so runs
                // CmbType_SelectedIndexChanged, which sets mTypeNo.
                this.CmbType.Text = TypeName;
                if (this.CmbType.SelectedIndex == -1) this.CmbType.SelectedIndex = 0;
                // Fills the combo again and selects the type whose id is now in the global TypeNo.
                this.SelectTypeName();

                this.PopTV1();

                // Runs after PopTV1 so the stored node key can be found in the tree.
                this.LoadSettings();


                // The property grid, command line and layout tab are hidden, leaving only the
                // drawing area.
                this.VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.PropertyGrid, false);
                this.VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.CommandLine, false);
                this.VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.LayoutTab, false);

                this.VD.BaseControl.ActiveDocument.Palette.Background = System.Drawing.Color.White;

                // Right mouse-up on the drawing opens the pan/zoom context menu through
                // BaseCont_MouseUp.
                this.VD.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(this.BaseCont_MouseUp);


                // true makes the first drawing zoom to its extents instead of restoring a previous
                // view.
                this.xDrawCS(true);

                // The block list and the border combo are filled last; if the border combo is
                // empty, the exception at SelectedIndex = 0 stops the block list from being
                // filled.
                this.PopTabBlocks();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// On a failed lookup the method returns before the tree is rebuilt, and mTypeNo holds
        /// whatever the call wrote to its out argument.
        /// </summary>
        private void xPop()
        {
            try
            {
                if (!KXTypes.GetIdFromName(this.CmbType.Text, out mTypeNo)) return;

                DrareRel.CQBVar.KX.TypeNo = mTypeNo;

                this.PopTV1();
            }
            catch (Exception ex)
            { }
        }

        private void chkBlockCondt_CheckedChanged(object sender, EventArgs e)
        {
            // Save writes txtBlockCondt.Text whether or not the box is checked; the check box only
            // enables editing.
            this.txtBlockCondt.Enabled = this.chkBlockCondt.Checked;
        }

        /// <summary>
        /// A disabled TextBox gets no mouse events, so the condition dialog opens only while
        /// chkBlockCondt is checked; the text is then taken from the global CondName.
        /// </summary>
        private void txtBlockCondt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            KXFunctions.ShowFrmKXSelCondition();
            this.txtBlockCondt.Text = DrareRel.CQBVar.KX.CondName;
        }

        /// <summary>
        /// Save path: validation normalises the numeric boxes, nine rows are written for the block,
        /// the tree is rebuilt and the block reselected, the values become registry defaults, and
        /// the drawing is redrawn with the view kept.
        /// </summary>
        private void btnBlockSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stops when no block is selected; otherwise the numeric boxes have just been
                // reset to defaults where they did not parse.
                if (!this.BlockValidation())
                    return;

                // The block name is the selected list text, trimmed; it is stored both as this
                // row's value and as V1 of every row, which ties the nine rows together.
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", this.lstBlocks.Text.Trim(), "BlockName", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), false);
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", this.CmbBlockBorderConnection.Text, "Border Corner", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), false);
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", this.txtBlockdX.Text, "dX", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), false);
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", this.txtBlockdY.Text, "dY", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), false);
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", this.txtBlockXScale.Text, "XScale", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), false);
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", this.txtBlockYScale.Text, "YScale", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), false);
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", this.txtBlockRotationAngle.Text, "RotationAngle", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), false);
                // mCurFontName is not edited on this form, so this stores the font from the last
                // block read back, or the initial value.
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), true);
                DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", this.txtBlockCondt.Text, "Condition", this.lstBlocks.Text.Trim(), "DwgBlocks", mTypeNo), true);

                this.PopTV1();
                // PopTV1 keeps distinct names, so at most one node matches; selecting it runs
                // AfterSelect and reads the just-saved rows back.
                foreach (System.Windows.Forms.TreeNode tNode in this.TV.Nodes)
                {
                    if (tNode.Text == this.lstBlocks.Text.Trim()) this.TV.SelectedNode = tNode;
                }

                // These registry values are what LoadSettings puts into the boxes the next time
                // the form opens.
                Application.UserAppDataRegistry.SetValue("KXBlocksdX", this.txtBlockdX.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksdY", this.txtBlockdY.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksXScale", this.txtBlockXScale.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksYScale", this.txtBlockYScale.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksRotationAngle", this.txtBlockRotationAngle.Text);

                this.xDrawCS(false);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Rebuilds the tree with one root node per distinct block name stored for mTypeNo, in the
        /// order the rows are returned.
        /// </summary>
        private void PopTV1()
        {
            try
            {
                this.TV.Nodes.Clear();



                List<string> LstFinal = DwgDetails1.GetListType(mTypeNo).FindAll(P => P.xItem == "DwgBlocks").Select(p => p.V1).Distinct().ToList();

                for (int j = 0; j < LstFinal.Count; j++)
                {
                    // The key is "116" followed by j + 100: j = 0 gives "116100" and j = 5 gives
                    // "116105". From j = 900 on the key has seven characters ("1161000") and
                    // RePopDwgBlock ignores it.
                    this.TV.Nodes.Add("116" + Convert.ToString(j + 100), LstFinal[j]);
                }

            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Lists "None" first, then the .dxf entries directly in the Blocks folder, then the .bmp
        /// and .jpg files from that folder and all its subfolders.
        /// </summary>
        private void PopBlocks(System.Windows.Forms.ListBox Lst)
        {
            try
            {
                Lst.Items.Clear();

                // If this folder cannot be read, the exception comes before "None" is added and
                // the list stays empty.
                string FolderName = DrareRel.CQBVar.Path.Drive + "Blocks";



                string[] Files = System.IO.Directory.GetFileSystemEntries(FolderName, "*.dxf");
                Lst.Items.Add("None");
                foreach (string File in Files)
                {
                    // The name below the Blocks folder, which the drawing loads the block from.
                    string FileName = File.Substring(FolderName.Length + 1);
                    // Keeps only names with at most one dot: "a.dxf" has length 5 and 4 without
                    // dots (4 >= 4, kept), while "a.b.dxf" has 7 and 5 (5 < 6, skipped).
                    if (FileName.Replace(".", "").Length >= FileName.Length - 1)
                        Lst.Items.Add(FileName);
                }

                // The extension test lowercases the path, so ".JPG" and ".Bmp" match too; names
                // found in subfolders keep their subfolder part.
                var files = Directory.EnumerateFiles(FolderName, "*.*", SearchOption.AllDirectories)
                    .Where(p => p.ToLower().EndsWith(".bmp") || p.ToLower().EndsWith(".jpg"));

                foreach (string File in files)
                {
                    string FileName = File.Substring(FolderName.Length + 1);
                    if (FileName.Replace(".", "").Length >= FileName.Length - 1)
                        Lst.Items.Add(FileName);
                }



            }
            catch (Exception ex)
            { }
        }

        private void PopTabBlocks()
        {
            try
            {
                // SelectedIndex = 0 throws if BlockLocation added no items, and the catch then
                // skips PopBlocks.
                DrareRel.BCFunctions.Pop.BlockLocation(this.CmbBlockBorderConnection);
                this.CmbBlockBorderConnection.SelectedIndex = 0;
                this.PopBlocks(this.lstBlocks);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Reads every "DwgBlocks" row of the selected block name and puts each value into its
        /// control by V2 field name.
        /// </summary>
        private void RePopDwgBlock(string Key)
        {
            try
            {
                // Only the six-character keys made by PopTV1 are accepted; the rows are found by
                // the node Text, not by the key.
                if (Key.Length != 6)
                    return;

                List<DrareRel.KXDwgDetails1> tLst = DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xItem == "DwgBlocks" && p.V1 == this.TV.SelectedNode.Text);
                if (tLst == null) return;

                for (int j = 0; j < tLst.Count; j++)
                {
                    // Setting lstBlocks.Text selects the matching item when the file is still in
                    // the list. The "Condition" row has no branch here, so txtBlockCondt keeps its
                    // current text.
                    if (tLst[j].V2 == "BlockName") { this.lstBlocks.Text = tLst[j].V3; }
                    else if (tLst[j].V2 == "Border Corner") { this.CmbBlockBorderConnection.Text = tLst[j].V3; }
                    else if (tLst[j].V2 == "dX") { this.txtBlockdX.Text = tLst[j].V3; }
                    else if (tLst[j].V2 == "dY") { this.txtBlockdY.Text = tLst[j].V3; }
                    else if (tLst[j].V2 == "XScale") { this.txtBlockXScale.Text = tLst[j].V3; }
                    else if (tLst[j].V2 == "YScale") { this.txtBlockYScale.Text = tLst[j].V3; }
                    else if (tLst[j].V2 == "RotationAngle") { this.txtBlockRotationAngle.Text = tLst[j].V3; }
                    else if (tLst[j].V2 == "FontID") { mCurFontName = tLst[j].V3; }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Returns false only when no block is selected; text that does not parse as a double under
        /// the current culture is replaced by a default, e.g. "abc" or "" in X-Scale becomes "1",
        /// and in dX or Rotation Angle becomes "0".
        /// </summary>
        private bool BlockValidation()
        {
            try
            {
                if (this.lstBlocks.SelectedIndex == -1) { System.Windows.Forms.MessageBox.Show("Please Select Block"); return false; }

                double tVal = 0.0;

                if (!double.TryParse(this.txtBlockdX.Text, out tVal)) this.txtBlockdX.Text = "0";
                if (!double.TryParse(this.txtBlockdY.Text, out tVal)) this.txtBlockdY.Text = "0";

                if (!double.TryParse(this.txtBlockXScale.Text, out tVal)) this.txtBlockXScale.Text = "1";
                if (!double.TryParse(this.txtBlockYScale.Text, out tVal)) this.txtBlockYScale.Text = "1";
                if (!double.TryParse(this.txtBlockRotationAngle.Text, out tVal)) this.txtBlockRotationAngle.Text = "0";

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Leaving cancel false lets the control go on with its own mouse-up handling; the menu
        /// opens at the click point in VD.BaseControl coordinates.
        /// </summary>
        private void BaseCont_MouseUp(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            cancel = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.MSPopUpVD.Show(VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
        }

        private void MSVDPan_Click(object sender, System.EventArgs e)
        {
            this.VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, System.EventArgs e)
        {
            // Zoom W is posted as a text command to the command line instead of being called on
            // the document.
            this.VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, System.EventArgs e)
        {
            // Zoom All, Zoom In and Zoom Out each change the view and then call Redraw(true) so
            // the new view is painted.
            this.VD.BaseControl.ActiveDocument.ZoomExtents();
            this.VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, System.EventArgs e)
        {
            this.VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            this.VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, System.EventArgs e)
        {
            this.VD.BaseControl.ActiveDocument.ZoomScale(2.0);
            this.VD.BaseControl.ActiveDocument.Redraw(true);
        }

        /// <summary>
        /// Selects the stored tree node and fills the numeric boxes from the registry. The default
        /// key "109" cannot match the six-character keys from PopTV1, so then no node is selected.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string SelectedPtNode = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109") + "";
                // A missing key gives null and no selection; a match runs AfterSelect, whose
                // values are then replaced by the registry values below.
                this.TV.SelectedNode = this.TV.Nodes[SelectedPtNode];

                // Registry defaults when nothing was saved: dX ".5", dY "2", X-Scale ".5", Y-Scale
                // "2", Rotation ".5"; they replace the values set in InitializeComponent.
                this.txtBlockdX.Text = Application.UserAppDataRegistry.GetValue("KXBlocksdX", ".5") + "";
                this.txtBlockdY.Text = Application.UserAppDataRegistry.GetValue("KXBlocksdY", "2") + "";
                this.txtBlockXScale.Text = Application.UserAppDataRegistry.GetValue("KXBlocksXScale", ".5") + "";
                this.txtBlockYScale.Text = Application.UserAppDataRegistry.GetValue("KXBlocksYScale", "2") + "";
                this.txtBlockRotationAngle.Text = Application.UserAppDataRegistry.GetValue("KXBlocksRotationAngle", ".5") + "";

                string PlineSeqOrLR = Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq") + "";
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Unchecks nodes down to the fourth level; nodes deeper than that keep their check state.
        /// </summary>
        private void xTVUnchecked(System.Windows.Forms.TreeView TV)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode Root in TV.Nodes)
                {
                    Root.Checked = false;
                    foreach (System.Windows.Forms.TreeNode N1 in Root.Nodes)
                    {
                        N1.Checked = false;
                        foreach (System.Windows.Forms.TreeNode N2 in N1.Nodes)
                        {
                            N2.Checked = false;
                            foreach (System.Windows.Forms.TreeNode N3 in N2.Nodes)
                            {
                                N3.Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Node keys below 999 are deleted as a group and larger ones as a single entity; keys
        /// built by PopTV1, such as 116100, take the entity branch. A missing selection or a key
        /// that is not a number ends in the catch.
        /// </summary>
        private void DeleteSelectedNodeByKey()
        {
            try
            {
                int tKey = Convert.ToInt32(this.TV.SelectedNode.Name);
                if (tKey < 999)
                    DwgDetails.DelByGroup(mTypeNo, tKey);
                else
                    DwgDetails.DelByTypeEntKey(mTypeNo, tKey);

                this.PopTV1();

            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Selects the combo item for the global TypeNo and falls back to the first item when the
        /// id is unknown.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(this.CmbType);
                DrareRel.KXType tType = new DrareRel.KXType();
                if (KXTypes.GetById(DrareRel.CQBVar.KX.TypeNo, out tType))
                    this.CmbType.Text = tType.Name;
                else this.CmbType.SelectedIndex = 0;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Returns one more than the highest existing child key of the parent. For parent 116 the
        /// start value is 11600; with stored keys 11603 and 11605 it returns 11606, and with none
        /// it returns 11601. It returns 0 when any key has fewer than three digits or the parent
        /// followed by "00" overflows an int.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int NextEntKey = Convert.ToInt32(ChildKey);
                // This first filter compares only the first three digits, so keys of other parents
                // with the same prefix are collected too.
                List<DrareRel.KXDwgDetails> LstDwgdets = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (LstDwgdets == null) return NextEntKey++;

                for (int k = 0; k < LstDwgdets.Count; k++)
                {
                    // Only keys that start with the whole parent string raise the maximum.
                    if (Convert.ToString(LstDwgdets[k].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal))
                        if (NextEntKey < LstDwgdets[k].EntKey)
                            NextEntKey = LstDwgdets[k].EntKey;
                }
                NextEntKey++;
                return NextEntKey;

            }
            catch (Exception ex) { return 0; }
        }

        /// <summary>
        /// Shows a message and returns false when no tree node is selected.
        /// </summary>
        private bool CheckNodeSelection()
        {
            try
            {
                if (this.TV.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("No Item Is Selected");
                    return false;
                }

                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// On false, xDwgDetail is null when no row has the key, or the new empty instance when the
        /// lookup threw.
        /// </summary>
        private bool GetDwgDetailForUpdate(int EntKey, out DrareRel.KXDwgDetails xDwgDetail)
        {
            xDwgDetail = new DrareRel.KXDwgDetails();
            try
            {
                xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == EntKey);
                if (xDwgDetail == null) return false;

                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// True when KXBuildDefs has a point of that name for mTypeNo; any exception gives false.
        /// </summary>
        private bool IsPoint(string xPointName)
        {
            try
            {
                if (KXBuildDefs.GetPoint(mTypeNo, xPointName, true) == null)
                    return false;
                else
                    return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Selects a point node in a grouped tree. With a definition, it looks under the group
        /// whose key is the type as two digits (3 gives "03") for a node Name equal to xBDKey,
        /// searching the third and fourth levels. Without one, it matches Text in those levels of
        /// the whole tree. Every return, including the early one, passes through the finally that
        /// calls EndUpdate.
        /// </summary>
        private void xSelectPointFromTreeView(System.Windows.Forms.TreeView TV, string xPointName)
        {
            try
            {
                TV.BeginUpdate();
                DrareRel.KXBuildDef pt = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (pt != null)
                {
                    int GrpNodeIndex = TV.Nodes.IndexOfKey(Convert.ToString(pt.xType.ToString("00")));
                    if (GrpNodeIndex == -1) return;
                    for (int j = 0; j < TV.Nodes[GrpNodeIndex].Nodes.Count; j++)
                    {
                        foreach (System.Windows.Forms.TreeNode item in TV.Nodes[GrpNodeIndex].Nodes[j].Nodes)
                        {
                            if (Convert.ToString(pt.xBDKey) == item.Name)
                            {
                                TV.Nodes[GrpNodeIndex].Nodes[j].Expand();
                                TV.SelectedNode = item;
                                return;
                            }

                            foreach (System.Windows.Forms.TreeNode item1 in item.Nodes)
                            {

                                if (Convert.ToString(pt.xBDKey) == item1.Name)
                                {
                                    TV.Nodes[GrpNodeIndex].Nodes[j].Expand();
                                    item1.Expand();
                                    TV.SelectedNode = item1;
                                    return;
                                }
                            }
                        }

                    }

                }
                else
                {
                    foreach (System.Windows.Forms.TreeNode item in TV.Nodes)
                    {
                        foreach (System.Windows.Forms.TreeNode item1 in item.Nodes)
                        {
                            foreach (System.Windows.Forms.TreeNode item2 in item1.Nodes)
                            {
                                if (item2.Text == xPointName)
                                {
                                    item1.Expand();
                                    TV.SelectedNode = item2;
                                    return;
                                }
                                foreach (System.Windows.Forms.TreeNode item3 in item2.Nodes)
                                {
                                    if (item3.Text == xPointName)
                                    {
                                        item2.Expand();
                                        TV.SelectedNode = item3;
                                        return;
                                    }
                                }
                            }

                        }
                    }
                }


                return;
            }
            catch (Exception ex) { return; }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Redraws the current cross-section by asking KXDwg to write it and then opening the
        /// resulting DXF in VD. With xFirst false, the view centre and size are kept and restored;
        /// if reading them fails, the view falls back to a default centre and size 1.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double CurViewSize = 1;
                MiviTro.Geometry.gPoint BaseCenter = new MiviTro.Geometry.gPoint();
                try
                {
                    if (!xFirst)
                    {
                        BaseCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        CurViewSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception ex) { }


                double CurCh = KXChainages.CurKM;

                VD.CommandLine.History.Clear();
                // Names containing "-CP-" are removed from the list that GetPointNames returns
                // before the section is drawn.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));
                if (KXDwg.DrawCSSingle(mDocument, false,false))
                {
                    // The file name uses the chainage with format "0000000", which rounds to a
                    // whole number and pads with zeros: 1234.6 gives "CS-0001235.dxf".
                    string filename = DrareRel.CQBVar.Path.Drive + DrareRel.CQBVar.PrjName + "\\" + "DWGCS" + "\\" + "CS-" + string.Format("{0:0000000}", CurCh) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(filename);

                    // The white background set on Load is applied again after the file is opened.
                    VD.BaseControl.ActiveDocument.Palette.Background = System.Drawing.Color.White;

                    if (xFirst)
                    {
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        VD.BaseControl.ActiveDocument.ViewCenter = BaseCenter;
                        VD.BaseControl.ActiveDocument.ViewSize = CurViewSize;
                    }
                    VD.BaseControl.ActiveDocument.Redraw(true);
                }

                if (mLstShowPtNames.Count > 0)
                {
                    // Point names are drawn on mDocument, then grips are cleared and the document
                    // is redrawn.
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }

            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components and the context menu are disposed only on an explicit Dispose, not from
            // the finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                this.MSPopUpVD.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the left column holds the type combo over the tree; the top right holds
        /// the block list, the connection fields and the buttons; and the bottom right holds the VD
        /// drawing control. All event handlers of the form are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpBlocks));
            this.TV = new System.Windows.Forms.TreeView();
            this.btnBlockSave = new System.Windows.Forms.Button();
            this.CmbBlockBorderConnection = new System.Windows.Forms.ComboBox();
            this.lblBlockBorder = new System.Windows.Forms.Label();
            this.txtBlockdY = new System.Windows.Forms.TextBox();
            this.lblBlockdY = new System.Windows.Forms.Label();
            this.txtBlockdX = new System.Windows.Forms.TextBox();
            this.lblBlockdX = new System.Windows.Forms.Label();
            this.lblBlockXScale = new System.Windows.Forms.Label();
            this.lblBlocks = new System.Windows.Forms.Label();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtBlockRotationAngle = new System.Windows.Forms.TextBox();
            this.lblBlockRotationAngle = new System.Windows.Forms.Label();
            this.txtBlockXScale = new System.Windows.Forms.TextBox();
            this.txtBlockYScale = new System.Windows.Forms.TextBox();
            this.lblBlockYScale = new System.Windows.Forms.Label();
            this.splitContainer38 = new System.Windows.Forms.SplitContainer();
            this.lstBlocks = new System.Windows.Forms.ListBox();
            this.splitContainer39 = new System.Windows.Forms.SplitContainer();
            this.splitContainer59 = new System.Windows.Forms.SplitContainer();
            this.label14 = new System.Windows.Forms.Label();
            this.chkBlockCondt = new System.Windows.Forms.CheckBox();
            this.txtBlockCondt = new System.Windows.Forms.TextBox();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer38)).BeginInit();
            this.splitContainer38.Panel1.SuspendLayout();
            this.splitContainer38.Panel2.SuspendLayout();
            this.splitContainer38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer39)).BeginInit();
            this.splitContainer39.Panel1.SuspendLayout();
            this.splitContainer39.Panel2.SuspendLayout();
            this.splitContainer39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer59)).BeginInit();
            this.splitContainer59.Panel1.SuspendLayout();
            this.splitContainer59.Panel2.SuspendLayout();
            this.splitContainer59.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TV
            // 
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(0, 0);
            this.TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(298, 583);
            this.TV.TabIndex = 61;
            this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // btnBlockSave
            // 
            this.btnBlockSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlockSave.Location = new System.Drawing.Point(13, 247);
            this.btnBlockSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBlockSave.Name = "btnBlockSave";
            this.btnBlockSave.Size = new System.Drawing.Size(92, 29);
            this.btnBlockSave.TabIndex = 68;
            this.btnBlockSave.Text = "Save";
            this.btnBlockSave.UseVisualStyleBackColor = true;
            this.btnBlockSave.Click += new System.EventHandler(this.btnBlockSave_Click);
            // 
            // CmbBlockBorderConnection
            // 
            this.CmbBlockBorderConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBlockBorderConnection.FormattingEnabled = true;
            this.CmbBlockBorderConnection.Location = new System.Drawing.Point(11, 32);
            this.CmbBlockBorderConnection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbBlockBorderConnection.Name = "CmbBlockBorderConnection";
            this.CmbBlockBorderConnection.Size = new System.Drawing.Size(85, 23);
            this.CmbBlockBorderConnection.TabIndex = 57;
            // 
            // lblBlockBorder
            // 
            this.lblBlockBorder.AutoSize = true;
            this.lblBlockBorder.BackColor = System.Drawing.Color.White;
            this.lblBlockBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlockBorder.Location = new System.Drawing.Point(14, 17);
            this.lblBlockBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlockBorder.Name = "lblBlockBorder";
            this.lblBlockBorder.Size = new System.Drawing.Size(38, 13);
            this.lblBlockBorder.TabIndex = 14;
            this.lblBlockBorder.Text = "Border";
            this.lblBlockBorder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtBlockdY
            // 
            this.txtBlockdY.Location = new System.Drawing.Point(204, 32);
            this.txtBlockdY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBlockdY.Name = "txtBlockdY";
            this.txtBlockdY.Size = new System.Drawing.Size(84, 23);
            this.txtBlockdY.TabIndex = 19;
            this.txtBlockdY.Text = "0";
            this.txtBlockdY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBlockdY
            // 
            this.lblBlockdY.AutoSize = true;
            this.lblBlockdY.BackColor = System.Drawing.Color.White;
            this.lblBlockdY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlockdY.Location = new System.Drawing.Point(207, 17);
            this.lblBlockdY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlockdY.Name = "lblBlockdY";
            this.lblBlockdY.Size = new System.Drawing.Size(20, 13);
            this.lblBlockdY.TabIndex = 18;
            this.lblBlockdY.Text = "dY";
            this.lblBlockdY.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtBlockdX
            // 
            this.txtBlockdX.Location = new System.Drawing.Point(108, 32);
            this.txtBlockdX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBlockdX.Name = "txtBlockdX";
            this.txtBlockdX.Size = new System.Drawing.Size(84, 23);
            this.txtBlockdX.TabIndex = 17;
            this.txtBlockdX.Text = "0";
            this.txtBlockdX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBlockdX
            // 
            this.lblBlockdX.AutoSize = true;
            this.lblBlockdX.BackColor = System.Drawing.Color.White;
            this.lblBlockdX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlockdX.Location = new System.Drawing.Point(111, 17);
            this.lblBlockdX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlockdX.Name = "lblBlockdX";
            this.lblBlockdX.Size = new System.Drawing.Size(20, 13);
            this.lblBlockdX.TabIndex = 16;
            this.lblBlockdX.Text = "dX";
            this.lblBlockdX.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblBlockXScale
            // 
            this.lblBlockXScale.AutoSize = true;
            this.lblBlockXScale.BackColor = System.Drawing.Color.White;
            this.lblBlockXScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlockXScale.Location = new System.Drawing.Point(27, 27);
            this.lblBlockXScale.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlockXScale.Name = "lblBlockXScale";
            this.lblBlockXScale.Size = new System.Drawing.Size(44, 13);
            this.lblBlockXScale.TabIndex = 20;
            this.lblBlockXScale.Text = "X-Scale";
            this.lblBlockXScale.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblBlocks
            // 
            this.lblBlocks.BackColor = System.Drawing.Color.White;
            this.lblBlocks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBlocks.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBlocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlocks.Location = new System.Drawing.Point(0, 0);
            this.lblBlocks.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlocks.Name = "lblBlocks";
            this.lblBlocks.Size = new System.Drawing.Size(298, 32);
            this.lblBlocks.TabIndex = 65;
            this.lblBlocks.Text = "Blocks ( dxf, bmp, jpg )";
            this.lblBlocks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MSPopUpVD
            // 
            this.MSPopUpVD.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MSPopUpVD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSVDPan,
            this.MSVDZoomW,
            this.MSVDZoomAll,
            this.MSVDZoomIn,
            this.MSVDZoomOut});
            this.MSPopUpVD.Name = "MSPopUpVD";
            this.MSPopUpVD.Size = new System.Drawing.Size(130, 114);
            this.MSPopUpVD.Text = "VD";
            // 
            // MSVDPan
            // 
            this.MSVDPan.Name = "MSVDPan";
            this.MSVDPan.Size = new System.Drawing.Size(129, 22);
            this.MSVDPan.Text = "Pan";
            this.MSVDPan.Click += new System.EventHandler(this.MSVDPan_Click);
            // 
            // MSVDZoomW
            // 
            this.MSVDZoomW.Name = "MSVDZoomW";
            this.MSVDZoomW.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomW.Text = "Zoom W";
            this.MSVDZoomW.Click += new System.EventHandler(this.MSVDZoomW_Click);
            // 
            // MSVDZoomAll
            // 
            this.MSVDZoomAll.Name = "MSVDZoomAll";
            this.MSVDZoomAll.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomAll.Text = "Zoom All";
            this.MSVDZoomAll.Click += new System.EventHandler(this.MSVDZoomAll_Click);
            // 
            // MSVDZoomIn
            // 
            this.MSVDZoomIn.Name = "MSVDZoomIn";
            this.MSVDZoomIn.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomIn.Text = "Zoom In";
            this.MSVDZoomIn.Click += new System.EventHandler(this.MSVDZoomIn_Click);
            // 
            // MSVDZoomOut
            // 
            this.MSVDZoomOut.Name = "MSVDZoomOut";
            this.MSVDZoomOut.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomOut.Text = "Zoom Out";
            this.MSVDZoomOut.Click += new System.EventHandler(this.MSVDZoomOut_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(13, 282);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 29);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(13, 317);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtBlockRotationAngle
            // 
            this.txtBlockRotationAngle.Location = new System.Drawing.Point(24, 157);
            this.txtBlockRotationAngle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBlockRotationAngle.Name = "txtBlockRotationAngle";
            this.txtBlockRotationAngle.Size = new System.Drawing.Size(116, 23);
            this.txtBlockRotationAngle.TabIndex = 59;
            this.txtBlockRotationAngle.Text = "0";
            this.txtBlockRotationAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBlockRotationAngle
            // 
            this.lblBlockRotationAngle.AutoSize = true;
            this.lblBlockRotationAngle.BackColor = System.Drawing.Color.White;
            this.lblBlockRotationAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlockRotationAngle.Location = new System.Drawing.Point(27, 142);
            this.lblBlockRotationAngle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlockRotationAngle.Name = "lblBlockRotationAngle";
            this.lblBlockRotationAngle.Size = new System.Drawing.Size(77, 13);
            this.lblBlockRotationAngle.TabIndex = 58;
            this.lblBlockRotationAngle.Text = "Rotation Angle";
            this.lblBlockRotationAngle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtBlockXScale
            // 
            this.txtBlockXScale.Location = new System.Drawing.Point(24, 42);
            this.txtBlockXScale.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBlockXScale.Name = "txtBlockXScale";
            this.txtBlockXScale.Size = new System.Drawing.Size(116, 23);
            this.txtBlockXScale.TabIndex = 21;
            this.txtBlockXScale.Text = "2";
            this.txtBlockXScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBlockYScale
            // 
            this.txtBlockYScale.Location = new System.Drawing.Point(24, 99);
            this.txtBlockYScale.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBlockYScale.Name = "txtBlockYScale";
            this.txtBlockYScale.Size = new System.Drawing.Size(116, 23);
            this.txtBlockYScale.TabIndex = 23;
            this.txtBlockYScale.Text = "4";
            this.txtBlockYScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBlockYScale
            // 
            this.lblBlockYScale.AutoSize = true;
            this.lblBlockYScale.BackColor = System.Drawing.Color.White;
            this.lblBlockYScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlockYScale.Location = new System.Drawing.Point(27, 84);
            this.lblBlockYScale.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlockYScale.Name = "lblBlockYScale";
            this.lblBlockYScale.Size = new System.Drawing.Size(44, 13);
            this.lblBlockYScale.TabIndex = 22;
            this.lblBlockYScale.Text = "Y-Scale";
            this.lblBlockYScale.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // splitContainer38
            // 
            this.splitContainer38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer38.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer38.IsSplitterFixed = true;
            this.splitContainer38.Location = new System.Drawing.Point(0, 0);
            this.splitContainer38.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer38.Name = "splitContainer38";
            // 
            // splitContainer38.Panel1
            // 
            this.splitContainer38.Panel1.Controls.Add(this.lstBlocks);
            this.splitContainer38.Panel1.Controls.Add(this.lblBlocks);
            // 
            // splitContainer38.Panel2
            // 
            this.splitContainer38.Panel2.Controls.Add(this.splitContainer39);
            this.splitContainer38.Size = new System.Drawing.Size(873, 400);
            this.splitContainer38.SplitterDistance = 300;
            this.splitContainer38.SplitterWidth = 5;
            this.splitContainer38.TabIndex = 72;
            // 
            // lstBlocks
            // 
            this.lstBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBlocks.FormattingEnabled = true;
            this.lstBlocks.ItemHeight = 15;
            this.lstBlocks.Location = new System.Drawing.Point(0, 32);
            this.lstBlocks.Name = "lstBlocks";
            this.lstBlocks.Size = new System.Drawing.Size(298, 366);
            this.lstBlocks.TabIndex = 67;
            // 
            // splitContainer39
            // 
            this.splitContainer39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer39.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer39.IsSplitterFixed = true;
            this.splitContainer39.Location = new System.Drawing.Point(0, 0);
            this.splitContainer39.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer39.Name = "splitContainer39";
            // 
            // splitContainer39.Panel1
            // 
            this.splitContainer39.Panel1.Controls.Add(this.splitContainer59);
            this.splitContainer39.Panel1.Controls.Add(this.label14);
            // 
            // splitContainer39.Panel2
            // 
            this.splitContainer39.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer39.Panel2.Controls.Add(this.btnExit);
            this.splitContainer39.Panel2.Controls.Add(this.chkBlockCondt);
            this.splitContainer39.Panel2.Controls.Add(this.txtBlockCondt);
            this.splitContainer39.Panel2.Controls.Add(this.btnBlockSave);
            this.splitContainer39.Size = new System.Drawing.Size(568, 400);
            this.splitContainer39.SplitterDistance = 300;
            this.splitContainer39.SplitterWidth = 5;
            this.splitContainer39.TabIndex = 0;
            // 
            // splitContainer59
            // 
            this.splitContainer59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer59.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer59.IsSplitterFixed = true;
            this.splitContainer59.Location = new System.Drawing.Point(0, 32);
            this.splitContainer59.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer59.Name = "splitContainer59";
            this.splitContainer59.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer59.Panel1
            // 
            this.splitContainer59.Panel1.Controls.Add(this.lblBlockBorder);
            this.splitContainer59.Panel1.Controls.Add(this.txtBlockdY);
            this.splitContainer59.Panel1.Controls.Add(this.lblBlockdX);
            this.splitContainer59.Panel1.Controls.Add(this.lblBlockdY);
            this.splitContainer59.Panel1.Controls.Add(this.CmbBlockBorderConnection);
            this.splitContainer59.Panel1.Controls.Add(this.txtBlockdX);
            // 
            // splitContainer59.Panel2
            // 
            this.splitContainer59.Panel2.Controls.Add(this.txtBlockRotationAngle);
            this.splitContainer59.Panel2.Controls.Add(this.lblBlockXScale);
            this.splitContainer59.Panel2.Controls.Add(this.txtBlockXScale);
            this.splitContainer59.Panel2.Controls.Add(this.txtBlockYScale);
            this.splitContainer59.Panel2.Controls.Add(this.lblBlockYScale);
            this.splitContainer59.Panel2.Controls.Add(this.lblBlockRotationAngle);
            this.splitContainer59.Size = new System.Drawing.Size(300, 368);
            this.splitContainer59.SplitterDistance = 84;
            this.splitContainer59.SplitterWidth = 5;
            this.splitContainer59.TabIndex = 67;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(300, 32);
            this.label14.TabIndex = 66;
            this.label14.Text = "Connection";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkBlockCondt
            // 
            this.chkBlockCondt.AutoSize = true;
            this.chkBlockCondt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBlockCondt.Location = new System.Drawing.Point(16, 199);
            this.chkBlockCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBlockCondt.Name = "chkBlockCondt";
            this.chkBlockCondt.Size = new System.Drawing.Size(70, 17);
            this.chkBlockCondt.TabIndex = 81;
            this.chkBlockCondt.Text = "Condition";
            this.chkBlockCondt.UseVisualStyleBackColor = true;
            this.chkBlockCondt.CheckedChanged += new System.EventHandler(this.chkBlockCondt_CheckedChanged);
            // 
            // txtBlockCondt
            // 
            this.txtBlockCondt.Enabled = false;
            this.txtBlockCondt.Location = new System.Drawing.Point(13, 218);
            this.txtBlockCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBlockCondt.Name = "txtBlockCondt";
            this.txtBlockCondt.Size = new System.Drawing.Size(112, 23);
            this.txtBlockCondt.TabIndex = 82;
            this.txtBlockCondt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBlockCondt_MouseDoubleClick);
            // 
            // CmbType
            // 
            this.CmbType.Dock = System.Windows.Forms.DockStyle.Top;
            this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbType.FormattingEnabled = true;
            this.CmbType.Location = new System.Drawing.Point(0, 40);
            this.CmbType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbType.Name = "CmbType";
            this.CmbType.Size = new System.Drawing.Size(298, 23);
            this.CmbType.TabIndex = 60;
            this.CmbType.SelectedIndexChanged += new System.EventHandler(this.CmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.White;
            this.lblType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(0, 0);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Padding = new System.Windows.Forms.Padding(6);
            this.lblType.Size = new System.Drawing.Size(298, 32);
            this.lblType.TabIndex = 59;
            this.lblType.Text = "Types";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VD
            // 
            this.VD.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.VD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VD.DisplayPolarCoord = false;
            this.VD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VD.HistoryLines = ((uint)(1u));
            this.VD.LoadCommandstxt = true;
            this.VD.LoadMenutxt = true;
            this.VD.Location = new System.Drawing.Point(0, 0);
            this.VD.Margin = new System.Windows.Forms.Padding(5);
            this.VD.Name = "VD";
            this.VD.PropertyGridWidth = ((uint)(300u));
            this.VD.Size = new System.Drawing.Size(871, 248);
            this.VD.TabIndex = 65;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(1178, 655);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 66;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lblType);
            this.splitContainer2.Panel1.Controls.Add(this.CmbType);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.TV);
            this.splitContainer2.Size = new System.Drawing.Size(300, 655);
            this.splitContainer2.SplitterDistance = 65;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer38);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 400;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpBlocks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpBlocks";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - Blocks";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.MSPopUpVD.ResumeLayout(false);
            this.splitContainer38.Panel1.ResumeLayout(false);
            this.splitContainer38.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer38)).EndInit();
            this.splitContainer38.ResumeLayout(false);
            this.splitContainer39.Panel1.ResumeLayout(false);
            this.splitContainer39.Panel2.ResumeLayout(false);
            this.splitContainer39.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer39)).EndInit();
            this.splitContainer39.ResumeLayout(false);
            this.splitContainer59.Panel1.ResumeLayout(false);
            this.splitContainer59.Panel1.PerformLayout();
            this.splitContainer59.Panel2.ResumeLayout(false);
            this.splitContainer59.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer59)).EndInit();
            this.splitContainer59.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
