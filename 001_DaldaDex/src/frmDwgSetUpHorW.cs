/*
 * Edits the drawing set-up entries shown under the title Horizontal Widths: each entry ties a line
 * number, margin, arrow head block, optional condition and font to the points checked in the point
 * tree, and a cross-section drawing shows the result. The type combo sets mTypeNo, which filters
 * every DwgDetails read and write here. The left tree TV lists one node per entry key starting
 * with "102", labelled by line number. Selecting a node loads that entry back into the editors;
 * Save adds records under a fresh key from GetChildEntKey, and Update validates, deletes the
 * selected key and saves again. After each change PopTV1 rebuilds TV and xDrawCS reloads the
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DrareRel;

using gPt = MiviTro.Geometry.gPoint;
using BCFunctions = DrareRel.BCFunctions;

namespace DaldaDex
{
    public partial class frmDwgSetUpHorW : Form
    {
        /// <summary>
        /// Static, so the type and the font below carry over from one opening of this form to the
        /// next; xPop is the only place here that sets mTypeNo, from the combo text.
        /// </summary>
        static short mTypeNo;
        /// <summary>
        /// Stamped on every record that Save and Update create; the Font button and selecting an
        /// entry in TV both replace it.
        /// </summary>
        static string mCurFontName = "KX-General";
        static string mHWNItem = "HorWidth";
        /// <summary>
        /// Set to the drawing control's active document on load; xDrawCS passes it to the drawing
        /// routines.
        /// </summary>
        static MiviTro.Professional.vdObjects.vdDocument mDocument;

        #region Global Variables

        List<string> mLstShowPtNames = new List<string>();

        #endregion

        #region Form Load..

        public frmDwgSetUpHorW()
        {
            InitializeComponent();
        }

        #endregion

        #region TreeView..

        /// <summary>
        /// The node's Name is the entry key that PopTV1 assigned, not the line number shown as its
        /// text.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) return;

                RePopHorWidthPtName(TV.SelectedNode.Name);
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Ignores names that KXTypes cannot map to an id, so mTypeNo and the stored setting stay
        /// as they were.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1) return;

                short TypeNo = 1;
                if (!KXTypes.GetIdFromName(CmbType.Text, out TypeNo)) return;

                // The type name, not its id, is stored; frmDwgSetUp_Load reads it back under the
                // same key.
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);

                CQBVar.KX.TypeNo = TypeNo;

                xPop();
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Asks for confirmation first, then deletes by the selected key, rebuilds TV and redraws.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null) return;

                string Key = TV.SelectedNode.Name;

                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;

                DeleteSelectedNodeByKey();
                PopTV1();
                xDrawCS(false);

                TV.SelectedNode = TV.Nodes[Key];
                TV.Nodes[Key].Expand();
            }
            catch (Exception Ex) { }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Order matters: mDocument is captured before any drawing, the type is settled before
        /// PopTV1 filters by it, and the point and block trees are filled before xDrawCS runs.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;

                KXTypes.PopComboBox(CmbType);
                // The registry holds a type name; "1" is only the fallback when nothing was
                // stored.
                string HorWidthType = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(HorWidthType);
                CmbType.Text = HorWidthType;
                // Setting Text or SelectedIndex can raise CmbType_SelectedIndexChanged, which runs
                // xPop and so sets mTypeNo from the combo.
                if (CmbType.SelectedIndex == -1) CmbType.SelectedIndex = 0;

                SelectTypeName();
                PopTV1();

                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.PropertyGridClosed, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.CommandPanelClosed, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.MenuPanelClosed, false);

                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                VD.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(BaseCont_MouseUp);
                // This tree's depth is what Save, Update and RePopHorWidthPtName1 walk: three
                // levels down, or a fourth when a third-level node has children.
                KXBuildDefs.PopPointsTVAllTypes(TVHorWidthPointNo1);

                // Its first node is "None", which validation and entry loading fall back to.
                PopBlocks(TVHWBlock);

                // True so the first drawing is zoomed to its extents instead of restoring a
                // previous view.
                xDrawCS(true);
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Creates one record per checked point, all sharing one new key, so they appear as a
        /// single node in TV.
        /// </summary>
        private void btnHorWidthNSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Fixes non-numeric line number and margin text, rejects a line number already in
                // use and makes sure a block node is selected.
                if (!HorWidthPtNameValidation(false)) return;
                
                string hWnLineNo = txtHWNLineNo.Text;

                string hWnMargin = txtHWNMargins.Text;

                // Never null here, since validation selects node 0 when nothing is chosen.
                string hWnBlock = TVHWBlock.SelectedNode.Text;

                string hWnCondt = "";

                // The condition text is kept only while the box is checked; otherwise an empty
                // string is stored.
                if (chkHorWidthCondt.Checked) hWnCondt = txtHorWidthCondt.Text;

                // Fixed filler values; RePopHorWidthPtName reads these records back as V1 line
                // number, V2 point name, V4 margin, V5 block, V6 condition and xID font.
                string V5 = "-", V4 = "-", V3 = "-",
                              V2 = "-", V1 = "-", DT = "--", DG = "--", DF = "--";

                // Example: with no existing "1021" keys this gives 102101; with 102101 and 102102
                // present it gives 102103.
                int ParentKey = GetChildEntKey(1021);

                foreach (TreeNode node in TVHorWidthPointNo1.Nodes)
                {
                    foreach (TreeNode node1 in node.Nodes)
                    {
                        foreach (TreeNode node11 in node1.Nodes)
                        {
                            // A third-level node that has children is never saved itself, even if
                            // checked; only its checked children are.
                            if (node11.Nodes.Count > 0)
                            {
                                foreach (TreeNode node111 in node11.Nodes)
                                {
                                    if (node111.Checked)
                                    {
                                        // Names that are not points of the current type are
                                        // skipped, so group nodes that are checked add nothing.
                                        if (IsPoint(node111.Text))
                                        {
                                            string P1 = node111.Text;
                                            string P2 = node111.Text;
                                            // The same name goes in as both points, so each record
                                            // refers to a single point.
                                            DwgDetails.AddSingle(new KXDwgDetails(DF, DG, DT, V1, V2, V3, V4, V5, hWnCondt,
                                                                                              hWnBlock, hWnMargin, P2, P1, hWnLineNo,
                                                                                              mHWNItem, mCurFontName, ParentKey,
                                                                                              mTypeNo));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (node11.Checked)
                                {
                                    if (IsPoint(node11.Text))
                                    {
                                        string P1 = node11.Text;
                                        string P2 = node11.Text;
                                        DwgDetails.AddSingle(new KXDwgDetails(DF, DG, DT, V1, V2, V3, V4, V5, hWnCondt,
                                                                                         hWnBlock, hWnMargin, P2, P1, hWnLineNo,
                                                                                         mHWNItem, mCurFontName, ParentKey,
                                                                                         mTypeNo));
                                    }
                                }
                            }
                        }
                    }
                }

                // Clears the checks so the next Save does not repeat these points; Update keeps
                // them checked.
                xTVUnchecked(TVHorWidthPointNo1);
                PopTV1();

                // Selecting the new node runs TV_AfterSelect, which reloads the editors from the
                // saved entry.
                TV.SelectedNode = TV.Nodes[ParentKey.ToString()];
                foreach (TreeNode node in TV.Nodes)
                {
                    if (node.Name == Convert.ToString(ParentKey)) TV.SelectedNode = node;
                }
                xDrawCS(false);
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// The dialog gets the current font and reports back only through the shared CQBVar.Misc
        /// values.
        /// </summary>
        private void btnHorWidthFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frmKXFont1 = new frmKXFont(mCurFontName);
                frmKXFont1.ShowDialog();
                frmKXFont1.Dispose();

                // Only when the dialog raised this flag is its font taken; it is reset afterwards
                // so a stale true is not read again.
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontHorWidth.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Replaces the selected entry by deleting its key and saving the checked points under a
        /// key computed after that deletion.
        /// </summary>
        private void btnHorWidthUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckNodeSelection()) return;

                // The old entry is left out of the duplicate check so its own line number does not
                // count, and it is removed only once validation passes.
                if (!HorWidthPtNameValidation(true)) return;

                // Must run after validation so a rejected update leaves the old entry in place.
                DeleteSelectedNodeByKey();

                string hWnLineNo = txtHWNLineNo.Text;

                string hWnMargin = txtHWNMargins.Text;

                string hWnBlock = TVHWBlock.SelectedNode.Text;

                string hWnCondt = "";

                if (chkHorWidthCondt.Checked) hWnCondt = txtHorWidthCondt.Text;

                string V5 = "-", V4 = "-", V3 = "-",
                              V2 = "-", V1 = "-", DT = "--", DG = "--", DF = "--";

                // Computed after the delete, so a new key can equal the old one: updating 102102
                // when 102101 and 102102 exist gives 102102 again, while updating 102101 gives
                // 102103.
                int ParentKey = GetChildEntKey(1021);

                foreach (TreeNode node in TVHorWidthPointNo1.Nodes)
                {
                    foreach (TreeNode node1 in node.Nodes)
                    {
                        foreach (TreeNode node11 in node1.Nodes)
                        {
                            if (node11.Nodes.Count > 0)
                            {
                                foreach (TreeNode node111 in node11.Nodes)
                                {
                                    if (node111.Checked)
                                    {
                                        if (IsPoint(node111.Text))
                                        {
                                            string P1 = node111.Text;
                                            string P2 = node111.Text;
                                            DwgDetails.AddSingle(new KXDwgDetails(DF, DG, DT, V1, V2, V3, V4, V5, hWnCondt,
                                                                                              hWnBlock, hWnMargin, P2, P1, hWnLineNo,
                                                                                              mHWNItem, mCurFontName, ParentKey,
                                                                                              mTypeNo));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (node11.Checked)
                                {
                                    if (IsPoint(node11.Text))
                                    {
                                        string P1 = node11.Text;
                                        string P2 = node11.Text;
                                        DwgDetails.AddSingle(new KXDwgDetails(DF, DG, DT, V1, V2, V3, V4, V5, hWnCondt,
                                                                                         hWnBlock, hWnMargin, P2, P1, hWnLineNo,
                                                                                         mHWNItem, mCurFontName, ParentKey,
                                                                                         mTypeNo));
                                    }
                                }
                            }
                        }
                    }
                }

                PopTV1();

                TV.SelectedNode = TV.Nodes[ParentKey.ToString()];

                foreach (TreeNode node in TV.Nodes)
                {
                    if (node.Name == Convert.ToString(ParentKey)) TV.SelectedNode = node;
                }

                xDrawCS(false);
            }
            catch (Exception Ex) { }
        }

        #endregion

        #region Form Events..

        /// <summary>
        /// Handler for the drawing control's mouse-up event, wired in frmDwgSetUp_Load.
        /// </summary>
        void BaseCont_MouseUp(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            // Left false so the control still handles the mouse-up itself.
            cancel = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The menu opens at the mouse position, in coordinates of the drawing control.
                this.MSPopUpVD.Show(this.VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void MSVDPan_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Posted through the command line, unlike Pan, which runs the document's command
            // action directly.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // A factor of 0.5 is used here for zoom in and 2.0 below for zoom out.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2.0);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        /// <summary>
        /// Failures while saving settings are swallowed so they never stop the form from closing.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch
            { }
        }

        #endregion

        #region Mivitro
        /// <summary>
        /// Looks up the selection named from the active layout's handle plus the active viewport's
        /// handle, or an empty suffix when there is no viewport; with Create true a missing one is
        /// added to the document.
        /// </summary>
        private MiviTro.Professional.vdCollections.vdSelection GetGripSelection(bool Create)
        {
            try
            {
                MiviTro.Professional.vdCollections.vdSelection Res = null;

                string selsetName = "VDGRIPSET_" + this.VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() +
                                                   (this.VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null
                                                   ? this.VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                Res = this.VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(selsetName);
                if (Create && Res == null)
                {
                    Res = this.VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(selsetName);
                }
                return Res;
            }
            catch (Exception ex)
            {
                // On failure a new selection that belongs to no document is returned, so callers
                // still get an object.
                return new MiviTro.Professional.vdCollections.vdSelection();
            }
        }

        /// <summary>
        /// Turns grips off on every figure in the grip selection and empties it; returns when no
        /// such selection exists, since none is created here.
        /// </summary>
        private void ClearSelection()
        {
            try
            {
                if (GetGripSelection(false) == null) return;

                MiviTro.Professional.vdCollections.vdSelection gripSelection = GetGripSelection(false);
                if (gripSelection != null)
                {
                    foreach (MiviTro.Professional.vdPrimaries.vdFigure fig in gripSelection)
                    {
                        fig.Invalidate();
                        fig.ShowGrips = false;
                        fig.Invalidate();
                    }
                    // Empties the selection after each figure's grips are hidden.
                    gripSelection.RemoveAll();
                }
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Clears grips, then calls ActionRemoveAll on the given document and redraws it.
        /// </summary>
        public void gvdDocumentClearNDraw(MiviTro.Professional.vdObjects.vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception Ex) { }
        }

        #endregion

        #region -----------------------------------------Chain Age Set Up------------------------------------

        #region Treeview PopUp

        /// <summary>
        /// Rebuilds TV from scratch; entries sharing an EntKey collapse into one node keyed by that
        /// EntKey and labelled with the first one's V1.
        /// </summary>
        private void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();

                // Substring(0, 3) throws for keys under three digits, and the catch then leaves TV
                // cleared or half built.
                List<KXDwgDetails> lstHorWidth = DwgDetails.GetListType(mTypeNo).
                                    FindAll(p => p.EntKey.ToString().Substring(0, 3) == "102");
                // Sorts by line number parsed as Double, so V1 must hold a number for the list to
                // build.
                lstHorWidth = lstHorWidth.OrderBy(p => Convert.ToDouble(p.V1)).ToList();

                for (int i = 0; i < lstHorWidth.Count; i++)
                {
                    if (!TV.Nodes.ContainsKey(Convert.ToString(lstHorWidth[i].EntKey)))
                    {
                        TV.Nodes.Add(Convert.ToString(lstHorWidth[i].EntKey), lstHorWidth[i].V1);
                    }
                }
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Fills the block tree with "None", then top-level .dxf files, then .bmp and .jpg files
        /// from the folder and all its subfolders.
        /// </summary>
        private void PopBlocks(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                string Folder = CQBVar.Path.Drive + "Blocks";

                // Added with text only, so its Name is empty: a stored block of "None" is not
                // found by key, but the fallback to node 0 lands on it anyway.
                TV.Nodes.Add("None");

                // If the folder is missing the exception is caught and the tree keeps only "None".
                string[] DxfFiles = System.IO.Directory.GetFileSystemEntries(Folder, "*.dxf");

                foreach (string DxfFile in DxfFiles)
                {
                    // This drops Folder and its separator from the full path, leaving the name
                    // relative to Folder.
                    string fileName = DxfFile.Substring(Folder.Length + 1);

                    // Keeps names with at most one dot: "arrow.dxf" has 9 characters and 8 without
                    // dots, so it is kept; "arrow.v2.dxf" has 12 and 10, and 10 is less than 11,
                    // so it is skipped.
                    if (fileName.Replace(".", "").Length >= fileName.Length - 1)
                    {
                        TV.Nodes.Add(fileName, fileName);
                    }
                }

                // Files from subfolders keep their subfolder in the name, and any dot in a folder
                // name counts toward the one-dot rule below.
                var files = Directory.EnumerateFiles(Folder, "*.*", SearchOption.AllDirectories)
                      .Where(p => p.ToLower().EndsWith(".bmp") || p.ToLower().EndsWith(".jpg"));

                foreach (string f in files)
                {
                    // Name and key are the same relative path, which RePopHorWidthPtName uses to
                    // reselect a stored block by key.
                    string fileName = f.Substring(Folder.Length + 1);
                    if (fileName.Replace(".", "").Length >= fileName.Length - 1)
                    {
                        TV.Nodes.Add(fileName, fileName);
                    }
                }
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Returns false only for a duplicate line number or an exception; bad numeric text is
        /// quietly replaced instead.
        /// </summary>
        private bool HorWidthPtNameValidation(bool UpdateFlag)
        {
            try
            {
                double value;
                // The replaced text is what the caller then saves, so an unreadable line number is
                // stored as "1" and an unreadable margin as "2".
                if (!double.TryParse(txtHWNLineNo.Text.Trim(), out value)) txtHWNLineNo.Text = "1";
                if (!double.TryParse(txtHWNMargins.Text.Trim(), out value)) txtHWNMargins.Text = "2";

                List<KXDwgDetails> lstHorWidth = DwgDetails.GetListType(mTypeNo).
                                     FindAll(p => p.EntKey.ToString().Substring(0, 3) == "102");

                if (lstHorWidth != null)
                {
                    // Duplicates are matched as trimmed text against V1, so "1" and "1.0" count as
                    // different line numbers. On update the selected entry itself is left out.
                    if (lstHorWidth.Find(p => p.V1 == txtHWNLineNo.Text.Trim() && !(UpdateFlag && p.EntKey.ToString() == TV.SelectedNode.Name)) != null)
                    {
                        MessageBox.Show("Line No Already Used");
                        return false;
                    }
                }

                // Throws if the block tree is empty, and the catch then returns false.
                if (TVHWBlock.SelectedNode == null) TVHWBlock.SelectedNode = TVHWBlock.Nodes[0];

                return true;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Clears checks on four levels, the full depth that Save and RePopHorWidthPtName1 look at.
        /// </summary>
        private void xTVUnchecked(TreeView TV)
        {
            try
            {
                foreach (TreeNode TVNode1 in TV.Nodes)
                {
                    TVNode1.Checked = false;
                    foreach (TreeNode TVNode2 in TVNode1.Nodes)
                    {
                        TVNode2.Checked = false;
                        foreach (TreeNode TVNode3 in TVNode2.Nodes)
                        {
                            TVNode3.Checked = false;
                            foreach (TreeNode TVNode4 in TVNode3.Nodes)
                            {
                                TVNode4.Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex) { }
        }

        #endregion

        #region Common Functions..

        /// <summary>
        /// Throws when nothing is selected or the key is not an integer; the catch then skips both
        /// the delete and the rebuild.
        /// </summary>
        private void DeleteSelectedNodeByKey()
        {
            try
            {
                int TTMax = Convert.ToInt32(TV.SelectedNode.Name);

                // Keys below 999 remove a whole group for the type, larger keys only the records
                // with exactly that key.
                if (TTMax < 999)
                {
                    DwgDetails.DelByGroup(mTypeNo, TTMax);
                }
                else
                {
                    DwgDetails.DelByTypeEntKey(mTypeNo, TTMax);
                }

                PopTV1();
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Refills the combo and shows the type whose id is in CQBVar.KX.TypeNo, falling back to
        /// the first type.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                DrareRel.KXType TypeModel = new DrareRel.KXType();

                if (KXTypes.GetById(DrareRel.CQBVar.KX.TypeNo, out TypeModel))
                {
                    CmbType.Text = TypeModel.Name;
                }
                else
                {
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Loads one entry into the editors: line number, margin, block, checked points, font and
        /// condition all come from the records stored under Key.
        /// </summary>
        private void RePopHorWidthPtName(string Key)
        {
            try
            {
                // Reset first, so a rejected key still leaves the label showing this default font.
                mCurFontName = "KX-Hor Width";
                lblFontHorWidth.Text = mCurFontName;

                // Only six-character keys are loaded, the length GetChildEntKey(1021) produces, as
                // in 102101.
                if (Key.Length != 6) return;

                xTVUnchecked(TVHorWidthPointNo1);
                TVHorWidthPointNo1.CollapseAll();

                List<KXDwgDetails> lstMain = DwgDetails.GetListByTypeEntKey(mTypeNo, Key);
                // An empty list instead throws at lstMain[0] below, and the catch leaves the point
                // tree unchecked.
                if (lstMain == null) return;

                // The first record supplies the shared fields; the loop below uses every record
                // for its point.
                txtHWNLineNo.Text = lstMain[0].V1;
                txtHWNMargins.Text = lstMain[0].V4;

                // A block file no longer listed returns null by key, so node 0 is selected
                // instead.
                TVHWBlock.SelectedNode = TVHWBlock.Nodes[lstMain[0].V5];
                if (TVHWBlock.SelectedNode == null) TVHWBlock.SelectedNode = TVHWBlock.Nodes[0];

                mCurFontName = lstMain[0].xID;

                for (int i = 0; i < lstMain.Count; i++)
                {
                    RePopHorWidthPtName1(lstMain[i]);
                }

                mCurFontName = lstMain[0].xID;
                // A font name gFonts does not recognise falls back to the default used above.
                if (!gFonts.CheckFontName(mCurFontName)) mCurFontName = "KX-Hor Width";

                string condt = lstMain[0].V6;
                // Changing Checked raises chkHorWidthCondt_CheckedChanged, which enables or
                // disables the text box to match.
                if (condt == "")
                {
                    chkHorWidthCondt.Checked = false;
                    txtHorWidthCondt.Text = "";
                }
                else
                {
                    chkHorWidthCondt.Checked = true;
                    txtHorWidthCondt.Text = condt;
                }

                lblFontHorWidth.Text = mCurFontName;
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Checks the first node whose text equals the record's point name and expands its
        /// ancestors; a name found under several branches is checked only once.
        /// </summary>
        private void RePopHorWidthPtName1(KXDwgDetails xDwgDetail)
        {
            try
            {
                foreach (TreeNode node in TVHorWidthPointNo1.Nodes)
                {
                    foreach (TreeNode node1 in node.Nodes)
                    {
                        foreach (TreeNode node11 in node1.Nodes)
                        {
                            if (node11.Nodes.Count > 0)
                            {
                                foreach (TreeNode node111 in node11.Nodes)
                                {
                                    if (node111.Text == xDwgDetail.V2)
                                    {
                                        node111.Checked = true;
                                        node.Expand();
                                        node1.Expand();
                                        node11.Expand();
                                        // Returning here stops the search after the first match.
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                if (node11.Text == xDwgDetail.V2)
                                {
                                    node11.Checked = true;
                                    node.Expand();
                                    node1.Expand();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Leaves mTypeNo unchanged when the combo text is not a known type, and then skips the
        /// rebuild.
        /// </summary>
        private void xPop()
        {
            try
            {
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) return;
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Get ChildEntKey for given ParentEntKey.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                // Example: ParentEntKey 1021 gives "102100"; records are filtered on prefix "102",
                // and the highest key that starts with "1021" and exceeds 102100 is raised by one,
                // so an empty list gives 102101.
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int ChildEntKey = Convert.ToInt32(ChildKey);

                List<KXDwgDetails> xEntDwgDetails = DwgDetails.GetListType(mTypeNo).
                                                                FindAll(p => p.EntKey.ToString().Substring(0, 3)
                                                                == ChildKey.Substring(0, 3));
                if (xEntDwgDetails == null)
                {
                    return ChildEntKey++;
                }
                else
                {
                    for (int i = 0; i < xEntDwgDetails.Count; i++)
                    {
                        // Keys in the "102" range whose fourth digit differs from ParentEntKey's
                        // are ignored when looking for the highest key.
                        if (Convert.ToString(xEntDwgDetails[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal)
                              && (ChildEntKey < xEntDwgDetails[i].EntKey))
                        {
                            ChildEntKey = xEntDwgDetails[i].EntKey;
                        }
                    }
                    ChildEntKey += 1;
                    return ChildEntKey;
                }
            }
            catch (Exception Ex)

            {
                return 0;
            }
        }

        /// <summary>
        /// Shows a message and returns false when no entry is selected in TV, so Update stops
        /// before validating.
        /// </summary>
        private bool CheckNodeSelection()
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("No Item Is Selected");
                    return false;
                }
                return true;
            }
            catch (Exception Ex) { return false; }
        }

        /// <summary>
        /// True when the current type defines a point with this name; any exception counts as not a
        /// point.
        /// </summary>
        private bool IsPoint(string xPointName)
        {
            try
            {
                if (KXBuildDefs.GetPoint(mTypeNo, xPointName, true) == null) return false;
                return true;
            }
            catch (Exception Ex) { return false; }
        }

        /// <summary>
        /// Redraws the single cross-section at the current km; with xFirst false the view centre
        /// and size are saved first and restored afterwards, so edits keep the user's zoom.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double CenterViewSize = 1;
                gPt CenterViewCenter = new MiviTro.Geometry.gPoint();

                try
                {
                    // A failure to read the view is ignored and the defaults above are kept.
                    if (!xFirst)
                    {
                        CenterViewCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        CenterViewSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception ex)
                {

                }

                double km = KXChainages.CurKM;

                VD.CommandLine.History.Clear();

                // Drops names containing "-CP-" from the list GetPointNames returns before
                // drawing.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The km is formatted to seven digits, rounded: 1250 gives "CS-0001250.dxf"
                    // and 1250.6 gives "CS-0001251.dxf".
                    string drawing = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", km) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(drawing);
                    // Set again after Open, so the loaded drawing also shows a white background.
                    VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                    if (xFirst)
                    {
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        VD.BaseControl.ActiveDocument.ViewCenter = CenterViewCenter;
                        VD.BaseControl.ActiveDocument.ViewSize = CenterViewSize;
                    }

                    VD.BaseControl.ActiveDocument.Redraw(true);
                }

                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (Exception Ex) { }
        }
        #endregion
        #endregion

        #region Condition

        /// <summary>
        /// The text box is enabled only while the box is checked; Save and Update ignore its text
        /// otherwise.
        /// </summary>
        private void chkHorWidthCondt_CheckedChanged(object sender, EventArgs e)
        {
            txtHorWidthCondt.Enabled = chkHorWidthCondt.Checked;
        }

        /// <summary>
        /// Copies whatever CQBVar.KX.CondName holds once the condition dialog returns.
        /// </summary>
        private void txtHorWidthCondt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            KXFunctions.ShowFrmKXSelCondition();
            txtHorWidthCondt.Text = DrareRel.CQBVar.KX.CondName;
        }
        #endregion
    }
}
