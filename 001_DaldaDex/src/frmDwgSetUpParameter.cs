/*
 * Provides a form for placing parameter labels on a cross-section drawing. The user picks a type,
 * a point to attach the label to, a parameter value with its kind, offsets, a multiplier and a
 * font, then saves a new entry or updates an existing one. Entries live in the DwgDetails store
 * under keys whose first three digits are 108; PopTV1 lists them in TV, and RePopVariable loads
 * the selected one back into the editors. Every change ends in xDrawCS, which asks KXDwg to draw
 * the section, opens the resulting DXF in the VD control, and keeps the current view unless it is
 * the first draw. The type number is held both in the static mTypeNo and in CQBVar.KX.TypeNo, and
 * most handlers swallow exceptions, so a failure leaves the form as it was at that point.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;
using System.Windows.Forms;

using vdControls;
using MiviTro.Geometry;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    public partial class frmDwgSetUpParameter : Form
    {
        public frmDwgSetUpParameter()
        {
            InitializeComponent();
        }
        private static int mVerticalColorInd = -16777216;
        private static string mLinItem = "Dist";
        private static string mHWNItem = "HorWidth";
        private static string mPSNItem = "Slope";
        private static string mLPNItem = "RLPoint";
        private static string mVPNItem = "Vertical";
        private static string mVARItem = "Variable";
        private static string mTTRItem = "TTR";
        private static string mHatchSeqOrLR = "Seq";

        /// <summary>
        /// Static, so it is shared by every open instance of this form. Only xPop sets it, from the
        /// combo's text, and it is the type filter for every DwgDetails and KXBuildDefs lookup
        /// here.
        /// </summary>
        private static short mTypeNo;
        private static int mColorIndex;
        /// <summary>
        /// Font name written into saved entries. RePopVariable resets it to "KX-Variable" and then
        /// to the selected entry's xID, and the font dialog may replace it.
        /// </summary>
        private static string mCurFontName = "KX-General";
        /// <summary>
        /// Captured from VD's active document when the form loads; xDrawCS draws into it before
        /// opening the output file into the control's active document.
        /// </summary>
        private static vdDocument mDocument;
        /// <summary>
        /// Names whose labels xDrawCS draws after the section; nothing is drawn for them while the
        /// list is empty.
        /// </summary>
        private List<string> mLstShowPtNames = new List<string>();


        /// <summary>
        /// Looks up the grip selection set of the active layout. Its name joins "VDGRIPSET_" with
        /// the layout handle and, when there is an active viewport, the viewport handle. With
        /// Create true a missing set is added under that name; with Create false, null is returned.
        /// Any exception yields a new, empty selection instead of null.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection Sel = null;
                string SelName = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                Sel = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(SelName);
                if (Create && (Sel == null))
                    Sel = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(SelName);
                return Sel;
            }
            catch (Exception)
            {
                return new vdSelection(); ;
            }
        }


        private void ClearSelection()
        {
            try
            {
                // With Create false no set is made, so a layout without grips simply returns.
                if (GetGripSelection(false) == null)
                    return;
                vdSelection xSel = GetGripSelection(false);
                if (xSel != null)
                {
                    foreach (vdFigure mFig in xSel)
                    {
                        // Each figure is invalidated both before and after its grips are turned
                        // off, so its area is marked for repaint around the change.
                        mFig.Invalidate();
                        mFig.ShowGrips = false;
                        mFig.Invalidate();
                    }
                    // Empties the set after the grips are hidden; the figures themselves stay in
                    // the document.
                    xSel.RemoveAll();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears grips first, then calls ActionRemoveAll(true) and redraws. xDrawCS calls this
        /// after drawing point names.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception)
            {
            }
        }




        #region Context Menu Function
        /// <summary>
        /// Both trees use owner-drawn text and share this handler, which hands the drawing to
        /// BCFunctions.TVDrawNode.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }
        /// <summary>
        /// Saves settings through KXFunctions on close; a failure there does not stop the form from
        /// closing.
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
        #endregion Context Menu Function
        /// <summary>
        /// First loads the node into the editors, then stores a value under the user key
        /// "CSDetailsSelTVNode": a root node's full name, the first three characters of a child's
        /// parent name, or "0" for deeper levels. LoadSettings reads the same key.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                string xSelTVeNode = "0";
                if (TV.SelectedNode == null)
                {
                    return;
                }

                if (TV.SelectedNode.Level == 0)
                {
                    xSelTVeNode = TV.SelectedNode.Name;
                }

                if (TV.SelectedNode.Level == 1)
                {
                    // For example, a child of node "108101" stores "108".
                    xSelTVeNode = TV.SelectedNode.Parent.Name.Substring(0, 3);
                }
                // Called with the node's own name at any level; RePopVariable only loads names of
                // six characters.
                RePopVariable(TV.SelectedNode.Name);

                Application.UserAppDataRegistry.SetValue("CSDetailsSelTVNode", xSelTVeNode);
            }
            catch (Exception)
            {
            }

        }

        #region Contols Event

        /// <summary>
        /// Ignores a cleared selection and any name KXTypes cannot resolve. Otherwise it stores the
        /// name under "DwgSetUpType", sets the shared type number and rebuilds the list through
        /// xPop.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                short xType = 1;
                if (CmbType.SelectedIndex == -1)
                {
                    return;
                }

                if (!KXTypes.GetIdFromName(CmbType.Text, out xType))
                {
                    return;
                }
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = xType;
                // xPop resolves the name again into mTypeNo, which is the value PopTV1 filters on.
                xPop();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the selected entry, rebuilds the tree and redraws while
        /// keeping the view. It then selects and expands the node whose key was noted before the
        /// deletion.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Noted before deletion because the tree is rebuilt, and the selected node object
                // is gone afterwards.
                string SelectedParentKey = "-";
                if (TV.SelectedNode == null)
                {
                    return;
                }

                if (TV.SelectedNode.Level == 0)
                {
                    SelectedParentKey = TV.SelectedNode.Name;
                }

                if (TV.SelectedNode.Level == 1)
                {
                    SelectedParentKey = TV.SelectedNode.Parent.Name;
                }


                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // DeleteSelectedNodeByKey also rebuilds the tree itself.
                DeleteSelectedNodeByKey();
                PopTV1();
                xDrawCS(false);
                TV.SelectedNode = TV.Nodes[SelectedParentKey];
                TV.Nodes[SelectedParentKey].Expand();
            }
            catch (Exception)
            {
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Load order matters. The document is captured before any drawing, the combo is filled
        /// before the saved type name is applied, and the point tree is filled before the first
        /// draw.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;
                KXTypes.PopComboBox(CmbType);
                // The name saved at the last type change, or "1" when none is stored; if that text
                // is not in the list, the first item is selected.
                string xValue = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(xValue);
                // Setting the text or index of the drop-down list can raise SelectedIndexChanged,
                // which sets mTypeNo through xPop before PopTV1 runs below.
                CmbType.Text = xValue;
                if (CmbType.SelectedIndex == -1)
                {
                    CmbType.SelectedIndex = 0;
                }
                // SelectTypeName refills the combo and reselects by CQBVar.KX.TypeNo, falling back
                // to the first item.
                SelectTypeName();
                PopTV1();


                // Hides the property editor, system menu and toolbar of VD, so only the drawing
                // area remains.
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.PropertyEditor, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.SysMenu, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.ToolBar, false);
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;

                // A right click on the drawing opens the pan and zoom menu; see BaseCont_MouseUp.
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;

                KXBuildDefs.PopPointsTVAllTypes(TVParamPointNo1);
                // First draw, so it zooms to extents instead of restoring a view.
                xDrawCS(true);
                // The key indexer returns the node named "108" if the tree holds one.
                TV.SelectedNode = TV.Nodes["108"];
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Only when the combo's text maps to an id does it update mTypeNo and the shared type and
        /// rebuild the list; otherwise both stay as they were.
        /// </summary>
        private void xPop()
        {
            try
            {
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo))
                {
                    return;
                }
                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the data picker modally. Unless CQBVar.Misc.Cancel is set afterwards, the picked
        /// block type goes to lblVarType and its data to txtParameter. VariableValidation later
        /// uses that label text to choose which collection checks the parameter.
        /// </summary>
        private void txtParameter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                frmKXData xfrmKXData = new frmKXData();
                xfrmKXData.ShowDialog();
                xfrmKXData.Dispose();
                if (CQBVar.Misc.Cancel)
                {
                    return;
                }
                lblVarType.Text = CQBVar.KX.DataBlockType;
                txtParameter.Text = CQBVar.KX.DataBlockData;
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Adds a new entry from the editors after VariableValidation, which may first rewrite
        /// lblVarType and the numeric boxes.
        /// </summary>
        private void btnParamSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!VariableValidation())
                {
                    return;
                }

                // VariableValidation has already returned false for a missing point selection, so
                // SelectedNode is set here.
                string x1 = TVParamPointNo1.SelectedNode.Text;
                string x2 = txtParameter.Text;
                string x3 = txtParamdx.Text;
                string x4 = txtParamdy.Text;
                string x5 = lblVarType.Text;
                // Slots x6 and x8 to x14 get fixed dash strings. The arguments below run from x14
                // down to x1, followed by the item kind "Variable", the font, the key and the type
                // number.
                string x6 = "-";
                string x7 = txtParamMF.Text;
                string x8 = "-";
                string x9 = "-";
                string x10 = "-";
                string x11 = "--";
                string x12 = "--";
                string x13 = "--";
                string x14 = "--";
                // New key under parent 1081; see GetChildEntKey for how 108104 follows 108103.
                int EntKey = GetChildEntKey(1081);
                KXDwgDetails xDwgDetail = new KXDwgDetails(x14, x13, x12, x11, x10, x9, x8, x7, x6, x5, x4, x3, x2, x1, mVARItem, mCurFontName, EntKey, mTypeNo);
                DwgDetails.AddSingle(xDwgDetail);
                PopTV1();
                xDrawCS(false);
                // Selects the new node by its key string, which matches the node names PopTV1
                // assigns.
                TV.SelectedNode = TV.Nodes[xDwgDetail.EntKey.ToString()];

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Edits the selected entry in place. The entry must exist in the current type's list; then
        /// V1 to V7 and xID take the editor values, with V6 fixed to "-". The section is then
        /// redrawn with the view kept, the list is rebuilt, and the same key is reselected.
        /// </summary>
        private void btnParamUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                if (!VariableValidation())
                {
                    return;
                }
                // Node names are the numeric EntKey strings from PopTV1, so Convert.ToInt32
                // recovers the key.
                int SelectedNodeKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (!GetDwgDetailForUpdate(SelectedNodeKey, out KXDwgDetails xDwgDetail))
                {
                    return;
                }
                xDwgDetail.V1 = TVParamPointNo1.SelectedNode.Text;
                xDwgDetail.V2 = txtParameter.Text;
                xDwgDetail.V3 = txtParamdx.Text;
                xDwgDetail.V4 = txtParamdy.Text;
                xDwgDetail.V5 = lblVarType.Text;
                xDwgDetail.V6 = "-";
                xDwgDetail.V7 = txtParamMF.Text;
                xDwgDetail.xID = mCurFontName;
                xDrawCS(false);
                xPop();
                TV.SelectedNode = TV.Nodes[SelectedNodeKey.ToString()];
            }
            catch
            {

            }

        }
        /// <summary>
        /// Both double-click handlers route to btnAdd_Click, which only redraws the section while
        /// keeping the current view.
        /// </summary>
        private void TVParameter1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            this.btnAdd_Click(sender, e);
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }
        private void TVParameter2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btnAdd_Click(sender, e);
        }
        /// <summary>
        /// Opens the font dialog with the current font. The new name is adopted and the drawing
        /// redrawn only when CQBVar.Misc.FontUpdateStatus is set. The flag is then cleared, so a
        /// later cancelled dialog is not read as a change.
        /// </summary>
        private void btnParamFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont xfrmClFonts = new frmKXFont(mCurFontName);
                xfrmClFonts.ShowDialog();
                xfrmClFonts.Dispose();
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontVariable.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion Contols Event
        #region Main Function
        /// <summary>
        /// Rebuilds TV from the current type's entries whose EntKey begins with the digits 108, one
        /// root node per entry, named with the key and showing V1. An entry with key 108101 and V1
        /// "P5" becomes a node "108101" labelled "P5".
        /// </summary>
        private void PopTV1()
        {
            try
            {
                // Cleared first so repeated calls do not duplicate nodes; if a later step throws,
                // the tree keeps the nodes added so far.
                TV.Nodes.Clear();
                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == "108");
                for (int i = 0; i < xList.Count; i++)
                {
                    TV.Nodes.Add(Convert.ToString(xList[i].EntKey), xList[i].V1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false when no point is picked, when the picked text is not a point of the
        /// current type, or when a named parameter is missing from the collection its kind points
        /// to. A numeric parameter always counts as "Number", overriding the label. Bad multiplier,
        /// dX or dY text is replaced with defaults instead of failing.
        /// </summary>
        private bool VariableValidation()
        {
            try
            {
                if (TVParamPointNo1.SelectedNode == null || !IsPoint(TVParamPointNo1.SelectedNode.Text))
                {
                    // Only this failure shows a message; the others return false silently.
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                double xResult;
                // For example, "2.5" turns the kind into "Number" whatever the picker set, while
                // "Wall" keeps the kind and is looked up.
                if (double.TryParse(txtParameter.Text, out xResult))
                {
                    lblVarType.Text = "Number";
                }
                else
                {
                    if (lblVarType.Text == "Area")
                    {
                        if (!KXAreaDefns.Exists(txtParameter.Text))
                        {
                            return false;
                        }
                    }
                    else if (lblVarType.Text == "Groups Area")
                    {
                        if (!KXGrpAreas.Exists(txtParameter.Text))
                        {
                            return false;
                        }
                    }
                    else if (lblVarType.Text == "Length")
                    {
                        if (!KXLengthDefs.Exists(txtParameter.Text))
                        {
                            return false;
                        }
                    }
                    else if (lblVarType.Text == "Parameters")
                    {
                        if (!KXParameters.Exists(txtParameter.Text))
                        {
                            return false;
                        }
                    }
                    else if (lblVarType.Text == "ANVariable")
                    {
                        if (!KXANParams.Exists(txtParameter.Text))
                        {
                            return false;
                        }
                    }
                    else if (lblVarType.Text == "PointX")
                    {
                        KXBuildDefs.PointExists(txtParameter.Text, true);
                    }
                    else if (lblVarType.Text == "PointY")
                    {
                        KXBuildDefs.PointExists(txtParameter.Text, true);
                    }
                }

                // An empty or "x" multiplier becomes "1", and bad offsets become "0".
                if (!double.TryParse(txtParamMF.Text, out xResult))
                {
                    txtParamMF.Text = "1";
                }

                if (!double.TryParse(txtParamdx.Text, out xResult))
                {
                    txtParamdx.Text = "0";
                }

                if (!double.TryParse(txtParamdy.Text, out xResult))
                {
                    txtParamdy.Text = "0";
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception during the checks counts as invalid.
                return false;
            }
        }

        /// <summary>
        /// Resets the font to "KX-Variable" and stops there unless Key has six characters, as an
        /// entry key such as 108101 does. For such a key it finds the current type's entry by the
        /// selected node's name, which is the same string TV_AfterSelect passes as Key. It copies
        /// V2 to V7 and xID into the editors, then selects V1 in the point tree.
        /// </summary>
        private void RePopVariable(string Key)
        {
            try
            {
                mCurFontName = "KX-Variable";
                lblFontVariable.Text = mCurFontName;
                if (Key.Length != 6)
                {
                    return;
                }

                // Collapses first, so only the branch of the found point is open after
                // xSelectPointFromTreeView.
                TVParamPointNo1.CollapseAll();
                KXDwgDetails xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == Convert.ToInt32(TV.SelectedNode.Name));
                if (xDwgDetail != null)
                {
                    txtParameter.Text = xDwgDetail.V2;
                    txtParamdx.Text = xDwgDetail.V3;
                    txtParamdy.Text = xDwgDetail.V4;
                    lblVarType.Text = xDwgDetail.V5;
                    mCurFontName = xDwgDetail.xID;
                    txtParamMF.Text = xDwgDetail.V7;
                    lblFontVariable.Text = mCurFontName;
                    xSelectPointFromTreeView(TVParamPointNo1, xDwgDetail.V1);
                }

            }
            catch (Exception)
            {
            }
        }



        #endregion Main Function





        /// <summary>
        /// cancel is left false, so the control's own mouse-up handling continues; a right click
        /// shows MSPopUpVD at the click position within VD.BaseControl.
        /// </summary>
        private void BaseCont_MouseUp(System.Windows.Forms.MouseEventArgs e, ref bool cancel)
        {
            cancel = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Starts the control's interactive pan.
        /// </summary>
        private void MSVDPan_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();

        }

        /// <summary>
        /// Zoom W is posted as the "ZoomW" command through the command line instead of being called
        /// directly.
        /// </summary>
        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            VD.CommandLine.PostExecuteCommand("ZoomW");

        }

        /// <summary>
        /// Zoom All fits the drawing extents; Zoom In and Zoom Out below pass 0.5 and 2 to
        /// ZoomScale, each followed by a redraw.
        /// </summary>
        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);

        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(scale: 0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);

        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(scale: 2);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }


        private void xSetTab()
        {
        }

        #region Helper Function
        /// <summary>
        /// Selects the root node whose key is stored in "CSDetailsSelTVNode", or "109" when none is
        /// stored; if no node has that key, the indexer returns null.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string xKey = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();

                TV.SelectedNode = TV.Nodes[xKey];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The parameter TV hides the form's TV field. Clears check marks on four levels of nodes;
        /// deeper levels are not visited.
        /// </summary>
        private void xTVUnchecked(TreeView TV)
        {
            try
            {
                foreach (TreeNode xParentNode in TV.Nodes)
                {
                    xParentNode.Checked = false;
                    foreach (TreeNode xChildNode in xParentNode.Nodes)
                    {
                        xChildNode.Checked = false;
                        foreach (TreeNode xGrandChildNode in xChildNode.Nodes)
                        {
                            xGrandChildNode.Checked = false;
                            foreach (TreeNode xGreatGrandChildNode in xGrandChildNode.Nodes)
                            {
                                xGreatGrandChildNode.Checked = false;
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
        /// Keys below 999 are treated as group keys and deleted with DelByGroup for the current
        /// type. All larger keys, including six-digit entry keys such as 108101, go to
        /// DelByTypeEntKey.
        /// </summary>
        private void DeleteSelectedNodeByKey()
        {
            try
            {
                int SelectedEntKey = Convert.ToInt32(TV.SelectedNode.Name);

                if (SelectedEntKey < 999) //Group Level
                {
                    DwgDetails.DelByGroup(mTypeNo, SelectedEntKey);
                }
                else  //this is Layer Level
                {
                    DwgDetails.DelByTypeEntKey(mTypeNo, SelectedEntKey);
                }
                PopTV1();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Refills the combo and shows the type whose id is CQBVar.KX.TypeNo; an unknown id selects
        /// the first item.
        /// </summary>
        private void SelectTypeName()
        {
            try
            {
                KXTypes.PopComboBox(CmbType);
                KXType xType = new KXType();
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out xType))
                {
                    CmbType.Text = xType.Name;
                }
                else
                {
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Finds the next child key. The start value is the parent followed by "00", so 1081 gives
        /// 108100. Among the current type's entries whose key shares the first three digits, any
        /// key starting with the parent's digits raises the start to the largest such key, and then
        /// one is added. With 108100 to 108103 stored the result is 108104; with none stored,
        /// 108101. An exception returns 0.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int NewKeyNo = Convert.ToInt32(ChildKey);

                List<KXDwgDetails> xList = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (xList == null)
                {
                    return NewKeyNo++;
                }

                for (int i = 0; i < xList.Count; i++)
                {
                    if (Convert.ToString(xList[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal))
                    {
                        if (NewKeyNo < xList[i].EntKey)
                        {
                            NewKeyNo = xList[i].EntKey;
                        }
                    }
                }
                NewKeyNo++;
                return NewKeyNo;

            }
            catch (Exception)
            {
                return 0;
            }
        }


        /// <summary>
        /// Shows "No Item Is Selected" and returns false when TV has no selection.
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
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// xDwgDetail starts as a new object but is replaced by the Find result, so it is null
        /// whenever false is returned for a missing key. An exception also returns false.
        /// </summary>
        private bool GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail)
        {
            xDwgDetail = new KXDwgDetails();
            try
            {
                xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == EntKey);
                if (xDwgDetail == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// A name counts as a point when KXBuildDefs.GetPoint finds it for the current type; an
        /// exception during the lookup gives false.
        /// </summary>
        private bool IsPoint(string xPointName)
        {
            try
            {
                if (KXBuildDefs.GetPoint(mTypeNo, xPointName, true) == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The parameter TV hides the form's TV field, and callers pass the point tree. When the
        /// name resolves to a definition, the root whose key is xType as two digits (type 3 gives
        /// "03") is searched two and three levels down for a node named xBDKey. Otherwise every
        /// root is searched by node text at those same depths. The first match is selected, its
        /// parent branch is expanded, and the search stops.
        /// </summary>
        private void xSelectPointFromTreeView(TreeView TV, string xPointName)
        {
            try
            {
                // Paired with EndUpdate in finally, which runs on every return path, including the
                // early returns on a match.
                TV.BeginUpdate();
                KXBuildDef FoundDef = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (FoundDef != null)
                {
                    // If the type has no root node, the search ends without a selection.
                    int xSecInd = TV.Nodes.IndexOfKey(Convert.ToString(FoundDef.xType.ToString("00")));
                    if (xSecInd == -1)
                    {
                        return;
                    }
                    for (int i = 0; i < TV.Nodes[xSecInd].Nodes.Count; i++)
                    {
                        foreach (TreeNode xChildNode in TV.Nodes[xSecInd].Nodes[i].Nodes)
                        {
                            if (Convert.ToString(FoundDef.xBDKey) == xChildNode.Name)
                            {
                                TV.Nodes[xSecInd].Nodes[i].Expand();
                                TV.SelectedNode = xChildNode;
                                return;
                            }
                            foreach (TreeNode xGrandChild in xChildNode.Nodes)
                            {
                                if (Convert.ToString(FoundDef.xBDKey) == xGrandChild.Name)
                                {
                                    TV.Nodes[xSecInd].Nodes[i].Expand();
                                    xGrandChild.Expand();
                                    TV.SelectedNode = xGrandChild;
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (TreeNode xParentNode in TV.Nodes)
                    {
                        foreach (TreeNode xChildNode in xParentNode.Nodes)
                        {
                            foreach (TreeNode xGrandChild in xChildNode.Nodes)
                            {
                                if (xGrandChild.Text == xPointName)
                                {
                                    xChildNode.Expand();
                                    TV.SelectedNode = xGrandChild;
                                    return;
                                }
                                foreach (TreeNode xGreatGrandChild in xGrandChild.Nodes)
                                {
                                    if (xGreatGrandChild.Text == xPointName)
                                    {
                                        xGrandChild.Expand();
                                        TV.SelectedNode = xGreatGrandChild;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Redraws the section at the current chainage. With xFirst false, the view center and size
        /// are read before the document is reopened and restored afterwards, so edits do not move
        /// the view. With xFirst true, the view zooms to extents.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double xViewSize = 1;
                gPoint xViewCenter = new gPoint();
                // This inner catch keeps the defaults, size 1 and an empty center, if reading the
                // view fails.
                try
                {
                    if (!xFirst)
                    {
                        xViewCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        xViewSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception)
                {
                }

                double xCenterPoint = KXChainages.CurKM;

                VD.CommandLine.History.Clear();
                // Point names containing "-CP-" are removed from the list GetPointNames returns
                // before drawing.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

                // The file is opened and the view set only when DrawCSSingle returns true.
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The path is the drive, the project name, "\DWGCS\CS-" and the chainage
                    // padded to seven digits, so 12500 gives "CS-0012500.dxf".
                    string xSetUpFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", xCenterPoint) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(xSetUpFile);
                    VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                    if (xFirst)
                    {
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        VD.BaseControl.ActiveDocument.ViewCenter = xViewCenter;
                        VD.BaseControl.ActiveDocument.ViewSize = xViewSize;
                    }
                    VD.BaseControl.ActiveDocument.Redraw(true);
                }
                if (mLstShowPtNames.Count > 0)
                {
                    // Named points are drawn onto mDocument, and then grips and actions are
                    // cleared with a redraw.
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion Helper Function
    }
}
