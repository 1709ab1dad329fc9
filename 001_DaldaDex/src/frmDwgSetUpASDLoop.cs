/*
 * Edits the stored settings of named loop blocks for the selected type and shows a preview drawing
 * of the current cross-section. Each block is kept as a set of DwgDetails1 rows with item
 * "ASDLoopBlock". The block name is in V1, a setting key such as "dX" or "Level1" in V2, and its
 * value in V3. Load resolves the type, fills the block tree, combos and level tree, then calls
 * LoadSettings, whose node selection runs TV_AfterSelect to copy one block's rows into the
 * editors. Save, Delete and a font change each rewrite the rows, rebuild the tree and redraw the
 * preview. The drawing document and type number are static, so every instance of the form shares
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vdControls;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    public partial class frmDwgSetUpASDLoop : Form
    {
        /// <summary>
        /// Type number that every read, write and delete of rows filters on; xPop sets it from the
        /// type combo's text.
        /// </summary>
        private static short mTypeNo;
        /// <summary>
        /// Drawing document of the VD control, taken in Load; the grip, zoom and drawing helpers
        /// all work on it.
        /// </summary>
        private static vdDocument mDocument;
        /// <summary>
        /// Point names drawn over the preview by xDrawCS; it does so only when this list holds at
        /// least one name.
        /// </summary>
        private List<string> mLstShowPtNames = new List<string>();
        private string mBlockName = "";
        private static int mVerticalColorInd = -16777216;
        /// <summary>
        /// Static, so a font picked in one instance is still current when the form is opened again
        /// in the same process.
        /// </summary>
        private static string mCurFontName = "KX-ASDLoops";

        public frmDwgSetUpASDLoop()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by both owner-drawn trees, TV and TVASDLoops, so their nodes are drawn the same
        /// way.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            DrareRel.BCFunctions.TVDrawNode(sender, e);
        }

        /// <summary>
        /// Saves the global settings as the form closes; any exception is swallowed so that closing
        /// always goes ahead.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up the grip selection set for the active layout, and adds it when Create is true.
        /// On an exception it returns a new unnamed selection rather than null.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection vdSelection = null;
                // The set's name is "VDGRIPSET_" plus the layout handle, with the active
                // viewport's handle appended when there is one, so each layout and viewport pair
                // has its own set.
                string name = "VDGRIPSET_" + mDocument.ActiveLayOut.Handle.ToStringValue() + ((mDocument.ActiveLayOut.ActiveViewPort != null) ? mDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                vdSelection = mDocument.ActiveLayOut.Document.Selections.FindName(name);
                if (Create && vdSelection == null)
                {
                    vdSelection = mDocument.ActiveLayOut.Document.Selections.Add(name);
                }

                return vdSelection;
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
                return new vdSelection();
            }
        }

        /// <summary>
        /// Hides the grips of every figure in the grip set and empties the set; without a set it
        /// does nothing.
        /// </summary>
        private void ClearSelection()
        {
            try
            {
                if (GetGripSelection(Create: false) == null)
                {
                    return;
                }

                vdSelection gripSelection = GetGripSelection(Create: false);
                if (gripSelection != null)
                {
                    foreach (vdFigure item in gripSelection)
                    {
                        // Invalidate runs before and after ShowGrips is turned off, so the figure
                        // is marked for repaint in both its gripped and its plain state.
                        item.Invalidate();
                        item.ShowGrips = false;
                        item.Invalidate();
                    }

                    gripSelection.RemoveAll();
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Clears the grips, calls ActionRemoveAll(true) on the given document and redraws it;
        /// xDrawCS calls it after drawing point names.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Copies the selected block's stored rows into the editors. The level checks are cleared
        /// first, while any setting that has no row keeps the value shown for the previous block.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode != null)
                {
                    txtName.Text = TV.SelectedNode.Text;
                    string xBlockName = txtName.Text;
                    // Unchecks every child level and collapses the tree, so only the levels stored
                    // for this block end up checked and expanded.
                    foreach (TreeNode node in TVASDLoops.Nodes)
                    {
                        foreach (TreeNode node2 in node.Nodes)
                        {
                            node2.Checked = false;
                        }
                    }

                    TVASDLoops.CollapseAll();
                    // Rows of the current type whose V1 is the selected block's name; each row's
                    // V2 picks the editor and V3 supplies its value.
                    List<DrareRel.KXDwgDetails1> list = DwgDetails1.GetListType(mTypeNo).FindAll((DrareRel.KXDwgDetails1 p) => (p.xType == mTypeNo) && (p.V1 == xBlockName));
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list == null)
                        {
                            break;
                        }

                        if (list[i].V2 == "Block Corner")
                        {
                            cmbASDLoopBlockCon.Text = list[i].V3;
                        }
                        else if (list[i].V2 == "Border Corner")
                        {
                            cmbASDLoopBorderCon.Text = list[i].V3;
                        }
                        else if (list[i].V2 == "dX")
                        {
                            txtASDLooddX.Text = list[i].V3;
                        }
                        else if (list[i].V2 == "dY")
                        {
                            txtASDLoopdY.Text = list[i].V3;
                        }
                        else if (list[i].V2 == "RowH")
                        {
                            txtASDLoopRowH.Text = list[i].V3;
                        }
                        else if (list[i].V2 == "ColW")
                        {
                            txtASDLoopColW.Text = list[i].V3;
                        }
                        else if (list[i].V2 == "Headers")
                        {
                            txtASDLoopsHeaders.Text = list[i].V3;
                        }
                        else if (list[i].V2 == "Level1")
                        {
                            // The value lists child node keys joined by commas, for example
                            // "L01A,L02B".
                            string[] array = list[i].V3.Split(',');
                            for (int j = 0; j < array.Length; j++)
                            {
                                // Each child's parent key is its first three characters, so "L01A"
                                // is found under node "L01". A key that is shorter or has no
                                // matching node throws, and the catch then skips every row after
                                // it.
                                TVASDLoops.Nodes[array[j].Substring(0, 3)].Nodes[array[j]].Checked = true;
                                TVASDLoops.Nodes[array[j].Substring(0, 3)].Expand();
                            }
                        }
                        else if (list[i].V2 == "ShowGrid")
                        {
                            // "1" checks the box and "-1" clears it; any other value leaves the
                            // box as it was.
                            string text = list[i].V3;
                            if (text == "1")
                            {
                                chkASDLoopShowGrid.Checked = true;
                            }

                            if (text == "-1")
                            {
                                chkASDLoopShowGrid.Checked = false;
                            }
                        }
                        else if (list[i].V2 == "FontID")
                        {
                            // The stored font becomes the current font, so a later Save writes it
                            // back unless another font is chosen.
                            mCurFontName = list[i].V3;
                            lblFontASDLoop.Text = mCurFontName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// On a new type choice, the type name is stored in the registry, the global type number is
        /// set and the block tree is rebuilt.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1)
                {
                    return;
                }

                short result = 1;
                // When the name does not resolve to a type id, nothing is changed.
                if (!KXTypes.GetIdFromName(CmbType.Text, out result))
                {
                }
                else
                {
                    // Stores the type's name, not its id; Load reads the name back and matches it
                    // to the combo text.
                    Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                    DrareRel.CQBVar.KX.TypeNo = result;
                    xPop();
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the selected block's rows, rebuilds the tree and redraws,
        /// then tries to select the node under the saved key.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string key = "-";
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // The key kept for reselection is the node's own name on the top level, or its
                // parent's name on a child node.
                if (TV.SelectedNode.Level == 0)
                {
                    key = TV.SelectedNode.Name;
                }

                if (TV.SelectedNode.Level == 1)
                {
                    key = TV.SelectedNode.Parent.Name;
                }

                // With Yes and No as the only buttons, only Yes goes on to the delete.
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) != DialogResult.No)
                {
                    DeleteASDLoop(TV.SelectedNode.Name, TV.SelectedNode.Text);
                    PopTV1();
                    xDrawCS(false);
                    TV.SelectedNode = TV.Nodes[key];
                    TV.Nodes[key].Expand();
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The order matters: mDocument is set first, the type is resolved before the block tree is
        /// filled, and the trees and combos are filled before LoadSettings selects a node.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;
                KXTypes.PopComboBox(CmbType);
                // The registry holds the type name that CmbType_SelectedIndexChanged saved, with
                // "1" used when no value is stored.
                string text = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                DrareRel.CQBVar.KX.TypeNo = KXTypes.GetIdFromName(text);
                // When the text matches an item, the change of selection runs
                // CmbType_SelectedIndexChanged, which sets mTypeNo through xPop; otherwise the
                // first type is selected.
                CmbType.Text = text;
                if (CmbType.SelectedIndex == -1)
                {
                    CmbType.SelectedIndex = 0;
                }

                // Refills the type combo and selects the name that matches the global type number,
                // or the first entry.
                SelectTypeName();
                PopTV1();
                // The levels tree and the corner combos are filled, on their first entries, before
                // LoadSettings, so the remembered block's stored levels and corners are set on
                // them. With an empty list it throws, and the rest of the load is skipped.
                KXLevels.PopTV(TVASDLoops, false, false);
                DrareRel.BCFunctions.Pop.BlockLocation(cmbASDLoopBorderCon);
                DrareRel.BCFunctions.Pop.BlockLocation(cmbASDLoopBlockCon);
                // Starts both corner combos on their first entry, so each has a value before any
                // block's stored corners are applied.
                cmbASDLoopBorderCon.SelectedIndex = 0;
                cmbASDLoopBlockCon.SelectedIndex = 0;
                // Runs last among the editor setup steps so that the selected block's values are
                // applied to filled controls.
                LoadSettings();
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.CommandLine, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.PropertyGrid, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.LayoutTab, false);
                mDocument.Palette.Background = Color.White;
                // Right-clicks in the drawing open the pan and zoom menu through BaseCont_MouseUp.
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;
                // The first draw zooms to the drawing's extents instead of restoring a previous
                // view.
                xDrawCS(true);
                lblFontASDLoop.Text = mCurFontName;
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Sets mTypeNo from the combo text and rebuilds the block tree; when the name does not
        /// resolve, both are left unchanged.
        /// </summary>
        private void xPop()
        {
            try
            {
                if (KXTypes.GetIdFromName(CmbType.Text, out mTypeNo))
                {
                    DrareRel.CQBVar.KX.TypeNo = mTypeNo;
                    PopTV1();
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Opens the font dialog on the current font. The choice comes back through the global
        /// FontUpdateStatus and FontName values, not through the dialog's result.
        /// </summary>
        private void btnASDLoops_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmKXFont frm = new frmKXFont(mCurFontName))
                {
                    frm.ShowDialog();
                }

                if (DrareRel.CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = DrareRel.CQBVar.Misc.FontName;
                    lblFontASDLoop.Text = mCurFontName;
                    xDrawCS(false);
                    // The flag is cleared after use, so a later dialog closed without a change is
                    // not taken as a new font.
                    DrareRel.CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// After validation, replaces every row of the named block with one row per setting, then
        /// rebuilds the tree, selects the saved block and redraws the preview.
        /// </summary>
        private void btnASDLoopSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (ASDLoopValidation())
                {
                    string text = "";
                    // Builds a comma-prefixed list of checked child node names; with "L01A" and
                    // "L02B" checked it is ",L01A,L02B".
                    foreach (TreeNode node in TVASDLoops.Nodes)
                    {
                        foreach (TreeNode node2 in node.Nodes)
                        {
                            if (node2.Checked)
                            {
                                text = text + "," + node2.Name;
                            }
                        }
                    }

                    // Stops before any row is deleted, so a block with no checked levels keeps its
                    // old rows.
                    if (text == "")
                    {
                        MessageBox.Show("Please Check Select AtLeast One Child Node ");
                        return;
                    }

                    string xBlockName = txtName.Text;
                    // The block's old rows are removed first, so saving the same name again
                    // replaces its settings instead of adding duplicates.
                    DwgDetails1.DelByTypeItemV1(mTypeNo, "ASDLoopBlock", xBlockName);
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", cmbASDLoopBorderCon.Text, "Border Corner", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", cmbASDLoopBlockCon.Text, "Block Corner", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", txtASDLooddX.Text, "dX", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", txtASDLoopdY.Text, "dY", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", txtASDLoopRowH.Text, "RowH", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", txtASDLoopColW.Text, "ColW", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    string value = "-1";
                    if (chkASDLoopShowGrid.Checked)
                    {
                        value = "1";
                    }

                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", value, "ShowGrid", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    // Substring(1) drops the leading comma, storing "L01A,L02B" in the form
                    // TV_AfterSelect splits.
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", text.Substring(1), "Level1", xBlockName, "ASDLoopBlock", mTypeNo), false);
                    DwgDetails1.AddSingle(new DrareRel.KXDwgDetails1("-", "-", "-", txtASDLoopsHeaders.Text, "Headers", xBlockName, "ASDLoopBlock", mTypeNo), true);
                    PopTV1();
                    // The node key is "120" plus the block name, as PopTV1 builds it; selecting
                    // the node runs TV_AfterSelect again for the saved block.
                    TV.SelectedNode = TV.Nodes["120" + xBlockName];
                    // Row height and column width also go to the registry, where LoadSettings
                    // reads them back on the next Load.
                    Application.UserAppDataRegistry.SetValue("KXASDLoopRowHeight", txtASDLoopRowH.Text);
                    Application.UserAppDataRegistry.SetValue("KXASDLoopColumnWidth", txtASDLoopColW.Text);
                    xDrawCS(false);
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Rebuilds the top level of the block tree, with one node for each distinct block name
        /// among the current type's "ASDLoopBlock" rows.
        /// </summary>
        private void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();
                // Distinct collapses the many setting rows of each block to a single name, keeping
                // the order of the first row of each.
                List<string> list = (from p in DwgDetails1.GetListType(mTypeNo).FindAll((DrareRel.KXDwgDetails1 p) => p.xItem == "ASDLoopBlock")
                                     select p.V1).Distinct().ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    // The node key is "120" plus the block name and the text is the name alone, so a
                    // key of three characters never names a block when one is deleted.
                    TV.Nodes.Add("120" + Convert.ToString(list[i]), list[i]);
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Requires a name and a font. Unparsable dX, dY, row height and column width are reset to
        /// "0", "0", "0.3" and "3", so "abc" as row height is saved as "0.3".
        /// </summary>
        private bool ASDLoopValidation()
        {
            try
            {
                if (txtName.Text == "")
                {
                    return false;
                }

                // Only the parse result matters; the parsed number is discarded and the text is
                // saved as typed.
                if (!double.TryParse(txtASDLooddX.Text, out double result))
                {
                    txtASDLooddX.Text = "0";
                }

                if (!double.TryParse(txtASDLoopdY.Text, out result))
                {
                    txtASDLoopdY.Text = "0";
                }

                if (!double.TryParse(txtASDLoopRowH.Text, out result))
                {
                    txtASDLoopRowH.Text = "0.3";
                }

                if (!double.TryParse(txtASDLoopColW.Text, out result))
                {
                    txtASDLoopColW.Text = "3";
                }

                // The font counts as missing when it is empty or a single "-".
                if (mCurFontName == "" || mCurFontName == "-")
                {
                    MessageBox.Show("Select Font.");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// With a three-character key, which is the "120" prefix and no name, every "ASDLoopBlock"
        /// row of the type is deleted; otherwise only rows whose V1 equals the name are deleted.
        /// </summary>
        private void DeleteASDLoop(string xNo, string xName)
        {
            try
            {
                if (xNo.Length == 3)
                {
                    DwgDetails1.DelByTypeItem(mTypeNo, "ASDLoopBlock");
                }
                else
                {
                    DwgDetails1.DelByTypeItemV1(mTypeNo, "ASDLoopBlock", xName);
                }

                PopTV1();
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Subscribed to the drawing control's mouse-up in Load.
        /// </summary>
        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            // Leave cancel false so MiviTro still handles the mouse-up. Right-click also opens
            // the view menu at the cursor.
            cancel = false;
            if (e.Button == MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y));
            }
        }

        private void MSVDPan_Click(object sender, EventArgs e)
        {
            mDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            mDocument.ZoomExtents();
            mDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom In passes a factor of 0.5 and Zoom Out passes 2.0; each redraws afterwards.
            mDocument.ZoomScale(0.5);
            mDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            mDocument.ZoomScale(2.0);
            mDocument.Redraw(true);
        }

        /// <summary>
        /// Selecting the remembered node runs TV_AfterSelect to load that block. The registry row
        /// height and column width are applied afterwards, so they replace the block's own stored
        /// values.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string value = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                // A key missing from the tree yields null, and the selection is then cleared.
                TV.SelectedNode = TV.Nodes[value];
                // The defaults are ".5" for row height and "2" for column width when the registry
                // holds no value.
                txtASDLoopRowH.Text = Application.UserAppDataRegistry.GetValue("KXASDLoopRowHeight", ".5").ToString();
                txtASDLoopColW.Text = Application.UserAppDataRegistry.GetValue("KXASDLoopColumnWidth", "2").ToString();
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Selects the type whose id is the global type number, falling back to the first entry
        /// when no such type is found.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                DrareRel.KXType type = new DrareRel.KXType();
                if (KXTypes.GetById(DrareRel.CQBVar.KX.TypeNo, out type))
                {
                    CmbType.Text = type.Name;
                }
                else
                {
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }

        /// <summary>
        /// Regenerates and reopens the cross-section drawing at the current chainage. With xFirst
        /// false it keeps the user's view center and size; with xFirst true it zooms to extents.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double tViewSize = 1.0;
                gPoint tViewCenter = new gPoint();
                try
                {
                    // The view is read before the reload, because opening the file replaces the
                    // document's view.
                    if (!xFirst)
                    {
                        tViewCenter = mDocument.ViewCenter;
                        tViewSize = mDocument.ViewSize;
                    }
                }
                catch (Exception ex)
                {
                    var resultdialog = ex.Message;
                }

                double curKM = KXChainages.CurKM;
                VD.CommandLine.History.Clear();
                // Drops names containing "-CP-" from the list that GetPointNames returns before
                // the section is drawn.
                KXCS.GetPointNames().RemoveAll((string p) => p.Contains("-CP-"));
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The file name is "CS-" plus the chainage rounded to seven digits with
                    // leading zeros, so 1250.4 gives "CS-0001250.dxf".
                    string text = DrareRel.CQBVar.Path.Drive + DrareRel.CQBVar.PrjName + "\\DWGCS\\CS-" + $"{curKM:0000000}" + ".dxf";
                    mDocument.Open(text);
                    mDocument.Palette.Background = Color.White;
                    if (xFirst)
                    {
                        mDocument.ZoomExtents();
                    }
                    else
                    {
                        mDocument.ViewCenter = tViewCenter;
                        mDocument.ViewSize = tViewSize;
                    }

                    mDocument.Redraw(true);
                }

                // Point names are drawn on the reloaded drawing only when the list has entries,
                // and the drawing is then cleared of grips and redrawn.
                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (Exception ex)
            {
                var resultdialog = ex.Message;
            }
        }
    }
}
