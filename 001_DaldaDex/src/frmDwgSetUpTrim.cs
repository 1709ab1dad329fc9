/*
 * Edits the trim records of the selected type and previews the result as a cross-section drawing.
 * Each record pairs a level to trim with a cutting-edge level, a High or Low side, an optional
 * condition name and a retain-extension flag, and is stored through DwgDetails under the item
 * "Trim". Load restores the last type from the user registry, fills the record list TV and both
 * level trees, and draws the cross-section. Save and Delete rebuild TV and redraw while keeping
 * the current view, and selecting a record in TV loads its values back into the editing controls.
 * The static mTypeNo, set from the type combo in xPop, is the type filter that the list, save,
 * delete and lookup calls use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DrareRel;
using vdControls;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using ListView = System.Windows.Forms.ListView;
using Label = System.Windows.Forms.Label;
using System.Linq;

namespace DaldaDex;

public class frmDwgSetUpTrim : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares it. xPop sets it from the combo text, and
        /// PopTV1, RePopTrim, GetChildEntKey and the delete calls filter by it.
        /// </summary>
        private static short mTypeNo;
        private static int mColorIndex;
        /// <summary>
        /// Captured in Load from the drawing control's active document; xDrawCS passes it to
        /// DrawCSSingle and DrawPtNames.
        /// </summary>
        private static vdDocument mDocument;
        private IContainer components;
        private TreeView TV;
        private ContextMenuStrip MSPopUpVD;
        private ToolStripMenuItem MSVDPan;
        private ToolStripMenuItem MSVDZoomW;
        private ToolStripMenuItem MSVDZoomAll;
        private ToolStripMenuItem MSVDZoomIn;
        private ToolStripMenuItem MSVDZoomOut;
        private Button btnDelete;
        private Button btnExit;
        private CheckBox ChkTrimRetainExt;
        private CheckBox CHKTrimCondition;
        private RadioButton RBTrimHigh;
        private RadioButton RBTrimLow;
        private TextBox txtTrimCondition;
        private TreeView TVTrimCuttingEdge;
        private TreeView TVTrimLevelToTrim;
        private Button btnTrimSave;
        private Label lblLevelToTrim;
        private ComboBox CmbType;
        private Label lblType;
        private vdFramedControl VD;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer11;
        private SplitContainer splitContainer12;
        private Label label4;
        /// <summary>
        /// When it holds any names, xDrawCS draws the names of just those points after the
        /// cross-section.
        /// </summary>
        private List<string> mLstShowPtNames = [];

        private static int mVerticalColorInd = -16777216;
        private static string mCurFontName = "KX-General";
        private static string mLinItem = "Dist";
        private static string mHWNItem = "HorWidth";
        private static string mPSNItem = "Slope";
        private static string mLPNItem = "RLPoint";
        private static string mVPNItem = "Vertical";
        private static string mVARItem = "Variable";
        private static string mTTRItem = "TTR";
        /// <summary>
        /// LoadSettings sets this from the registry value "PLineSeqOrLR": "Seq" when that value is
        /// "PLine-Seq", otherwise "LR".
        /// </summary>
        private static string mHatchSeqOrLR = "Seq";
        
        public frmDwgSetUpTrim()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by TV and both level trees, which are all owner-draw text; drawing is left to
        /// BCFunctions.
        /// </summary>
        void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any exception from saving settings is swallowed, so the form still closes.
                KXFunctions.xSaveSettings();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each layout and viewport pair gets its own named selection, with "VDGRIPSET_" followed
        /// by the layout handle and then the viewport handle, or nothing when there is no viewport.
        /// With Create true, a missing selection is added to the document. On any exception a new,
        /// unregistered, empty selection is returned.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection vds = null;
                string name = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() +
                              (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null
                                  ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue()
                                  : "");
                vds = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(name);
                if (Create && vds == null)
                {
                    vds = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(name);
                }

                return vds;
            }
            catch (Exception)
            {
                return new vdSelection();
            }
        }

        private void ClearSelection()
        {
            try
            {
                if (GetGripSelection(false) == null)
                {
                    return;
                }

                // The lookup runs a second time here; it has no side effects when Create is false.
                vdSelection vds = GetGripSelection(false);
                if (vds != null)
                {
                    // Grips are switched off on each figure between two Invalidate calls. The
                    // selection is then emptied so no grip set remains.
                    foreach (vdFigure item in vds)
                    {
                        item.Invalidate();
                        item.ShowGrips = false;
                        item.Invalidate();

                    }

                    vds.RemoveAll();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Order matters: grips are cleared before ActionRemoveAll, and the redraw comes last so
        /// the view shows the emptied state.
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

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // Loads the selected record's values into the editing controls.
                RePopTrim();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An index of -1 or a name that KXTypes cannot resolve leaves the type unchanged.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmbType.SelectedIndex == -1)
                {
                    return;
                }

                short xVal = 1;
                if (!(KXTypes.GetIdFromName(CmbType.Text, out xVal)))
                {
                    return;
                }

                // Stored under "DwgSetUpType" so that the next Load restores this type by name.
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = xVal;
                // xPop resolves the name again into mTypeNo and rebuilds TV.
                xPop();
            }
            catch (Exception)
            {
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // Only an explicit No cancels, but YesNo offers no other answer.
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                // The TV node name is the record's EntKey string, as PopTV1 sets it.
                DeleteTrim(TV.SelectedNode.Name);
                PopTV1();
                // false keeps the current view centre and size while the cross-section is redrawn.
                xDrawCS(false);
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
        /// The order of these steps matters. mDocument has to be set before xDrawCS uses it.
        /// Assigning CmbType.Text raises SelectedIndexChanged when the text matches an item, and
        /// that sets mTypeNo through xPop. PopTV1 must fill TV before LoadSettings selects a node
        /// in it by key.
        /// </summary>
        void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;
                KXTypes.PopComboBox(CmbType);
                // The default "1" is used when no type has been saved yet.
                string PrevText = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(PrevText);
                CmbType.Text = PrevText;

                // When the saved name is not in the list, the first type is chosen.
                if (CmbType.SelectedIndex == -1)
                {
                    CmbType.SelectedIndex = 0;
                }

                SelectTypeName();
                PopTV1();
                LoadSettings();
                // Hides the command line, property grid and status bar, leaving just the drawing
                // area.
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.CommandLine, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.PropertyGrid, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.StatusBar, false);
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                // A right mouse-up in the drawing opens the Pan/Zoom menu.
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;
                // true zooms to extents, because there is no previous view to restore yet.
                xDrawCS(true);
                KXLevels.PopTV(TVTrimLevelToTrim, false, false);
                KXLevels.PopTV(TVTrimCuttingEdge, false, false);
            }
            catch (Exception)
            {
            }
        }

        void xPop()
        {
            try
            {
                // An unknown name returns early and leaves mTypeNo and TV as they were.
                if (!(KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)))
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
        /// Builds one KXDwgDetails record from the controls, adds it, rebuilds TV, selects the new
        /// record and redraws.
        /// </summary>
        private void btnTrimSave_Click(object sender, EventArgs e)
        {
            try
            {
                // ** Validation
                if (!(TrimValidation()))
                {
                    return;
                }

                // ** Identification
                string xItem = "Trim";
                // The "Line" prefix is four characters; PopTV1 and RePopTrim strip it again to
                // recover the node key. For example, node "101005" is stored as "Line101005".
                string xV1 = "Line" + TVTrimLevelToTrim.SelectedNode.Name; // Level To Trim
                string xV2 = "Line" + TVTrimCuttingEdge.SelectedNode.Name; // Cutting Edge
                // "1" marks High and "-1" marks Low; RePopTrim treats any value other than "1" as
                // Low.
                string xV3 = "-1";
                if (RBTrimHigh.Checked)
                {
                    xV3 = "1";
                }

                // "0" stands for no condition; RePopTrim unchecks Condition when it reads "0".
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

                // The trim record does not use these value and text slots, so they get fixed
                // placeholders.
                string xV6 = "0";
                string xV7 = "0";
                string xV8 = "0";
                string xV9 = "0";
                string xV10 = "0";
                string xR3C0 = "--";
                string xR3C1 = "--";
                string xR3C2 = "--";
                string xR3C3 = "--";
                // Example: for parent 1141 the candidate is 114100. If the highest existing key
                // starting with "1141" is 114103, the result is 114104. If there is none, the
                // result is 114101.
                int EKey = GetChildEntKey(1141);

                // Arguments go in reverse order, from xR3C3 down to xV1, then item, font, key and
                // type; keep this order if fields are added.
                KXDwgDetails DwgDetail = new KXDwgDetails(xR3C3, xR3C2, xR3C1, xR3C0, xV10, xV9, xV8, xV7, xV6, xV5, xV4,
                    xV3, xV2, xV1, xItem, mCurFontName, EKey, mTypeNo);

                DwgDetails.AddSingle(DwgDetail);
                PopTV1();
                // The new node is found by its EntKey string. Selecting it raises TV_AfterSelect,
                // which reloads the controls from the saved record.
                TV.SelectedNode = TV.Nodes[DwgDetail.EntKey.ToString()];
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Names below 999 disable Save. Otherwise Save is enabled only when the cutting-edge
        /// selection's name is above 999, and in all other cases the button keeps its state. A
        /// non-numeric name or an empty cutting-edge selection throws, and the exception is
        /// ignored.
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
        /// Unchecking clears the text, so a later Save stores "0" for the condition.
        /// </summary>
        private void CHKTrimCondition_CheckedChanged(object sender, EventArgs e)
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
        /// The text box takes the condition name that the selector leaves in CQBVar.KX.CondName.
        /// </summary>
        private void txtTrimCondition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            KXFunctions.ShowFrmKXSelCondition();
            txtTrimCondition.Text = CQBVar.KX.CondName;
        }

        /// <summary>
        /// Only keys of six or more digits are loaded. Example: V1 "Line101005" loses "Line" to
        /// give "101005", and that node is looked up under the root node "101".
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

                // Find returns null when nothing matches; reading V1 then throws, the catch ends
                // the method, and every control keeps its value.
                KXDwgDetails DwgDetail =
                    DwgDetails.GetListType(mTypeNo).Find(p => p.xItem == "Trim" && p.EntKey == Key);

                // ** Level To Trim
                string xLine = DwgDetail.V1;
                xLine = xLine.Substring(4);
                // Either node key missing makes the indexer return null and throws, so the
                // controls after this point are left unchanged.
                TVTrimLevelToTrim.SelectedNode = TVTrimLevelToTrim.Nodes[xLine.Substring(0, 3)].Nodes[xLine];

                // ** Cutting Edge 
                xLine = DwgDetail.V2;
                xLine = xLine.Substring(4);
                TVTrimCuttingEdge.SelectedNode = TVTrimCuttingEdge.Nodes[xLine.Substring(0, 3)].Nodes[xLine];

                // RadioButton
                if (DwgDetail.V3 == "1")
                {
                    RBTrimHigh.Checked = true;
                }
                else
                {
                    RBTrimLow.Checked = true;
                }

                // ** Condition
                string xCondition = DwgDetail.V4;
                // The text is set before the checkbox, so "0" can stay visible when Condition was
                // already unchecked and no CheckedChanged runs.
                txtTrimCondition.Text = xCondition;
                if (xCondition == "0")
                {
                    CHKTrimCondition.Checked = false;
                }
                else
                {
                    CHKTrimCondition.Checked = true;
                }

                // ** RetainExt
                if (DwgDetail.V5 == "1")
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
        /// Returns false with no message when no type is chosen. Any exception, such as no node
        /// selected in either tree, also returns false.
        /// </summary>
        private bool TrimValidation()
        {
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

                // Node captions are compared, so two different nodes that share a caption are
                // rejected as well.
                if (TVTrimLevelToTrim.SelectedNode.Text == TVTrimCuttingEdge.SelectedNode.Text)
                {
                    MessageBox.Show("Select Different Levels");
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
        /// A three-character key goes to DelByTypeEntKey3 as a string; any other key is parsed as
        /// an integer EntKey, and a non-numeric key throws and is ignored.
        /// </summary>
        void DeleteTrim(string xV1)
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

                PopTV1();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds TV from the "Trim" records of mTypeNo. Each node's key is the EntKey and its
        /// text is the level name of V1. When a record cannot be parsed, the exception stops the
        /// loop and TV keeps only the nodes added so far.
        /// </summary>
        internal void PopTV1()
        {
            try
            {
                TV.Nodes.Clear();
                string xItem = "Trim";
                // ** Get List
                List<KXDwgDetails> lstDwgDet =
                    DwgDetails.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == xItem);
                for (int i = 0; i < lstDwgDet.Count; i++)
                {
                    // Strips the four-character "Line" prefix added on save, for example
                    // "Line101005" gives 101005.
                    int xL1 = Convert.ToInt32(lstDwgDet[i].V1.Remove(0, 4));
                    int xL2 = Convert.ToInt32(lstDwgDet[i].V2.Remove(0, 4));
                    string xV5 = lstDwgDet[i].V5;
                    // This runs for each record, so afterwards Retain Ext shows the last record's
                    // flag; with no records it is left untouched.
                    if (xV5 == "1")
                    {
                        ChkTrimRetainExt.Checked = true;
                    }
                    else
                    {
                        ChkTrimRetainExt.Checked = false;
                    }

                    string xT1 = KXLevels.GetNameByNo(xL1);
                    TV.Nodes.Add(Convert.ToString(lstDwgDet[i].EntKey), xT1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refills both level trees the same way Load does.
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

        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            cancel = false;
            // The menu opens at the click point, in the drawing control's own coordinates.
            if (e.Button == MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y));
            }
        }

        private void MSVDPan_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Window zoom runs as the "ZoomW" command through the command line.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom In passes 0.5 and Zoom Out passes 2.0 to ZoomScale, and each is followed by a
            // redraw.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2.0);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        /// <summary>
        /// Restores the TV selection saved under "CSDetailsSelTVNode", with "109" as the default
        /// key. When that node exists, TV_AfterSelect runs and loads the record.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string PreNode = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[PreNode];
                string PreSeqOrLR = Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString();
                if (PreSeqOrLR == "PLine-Seq")
                {
                    mHatchSeqOrLR = "Seq";
                }
                else
                {
                    mHatchSeqOrLR = "LR";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears check marks on the first four levels of the given tree; any deeper levels keep
        /// their state.
        /// </summary>
        private void xTVUnchecked(TreeView TV)
        {
            try
            {
                foreach (TreeNode RootNode in TV.Nodes)
                {
                    RootNode.Checked = false;
                    foreach (TreeNode CSNode in RootNode.Nodes)
                    {
                        CSNode.Checked = false;

                        foreach (TreeNode SecNode in CSNode.Nodes)
                        {
                            SecNode.Checked = false;
                            foreach (TreeNode ThiNode in SecNode.Nodes)
                            {
                                ThiNode.Checked = false;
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
        /// Keys below 999 are treated as groups and deleted with DelByGroup; larger keys remove a
        /// single record.
        /// </summary>
        private void DeleteSelectedNodeByKey()
        {
            try
            {
                int xEKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (xEKey < 999)
                {
                    DwgDetails.DelByGroup(mTypeNo, xEKey);
                }
                else
                {
                    DwgDetails.DelByTypeEntKey(mTypeNo, xEKey); 
                }

                PopTV1();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refills the combo and shows the name of CQBVar.KX.TypeNo, or the first entry when that
        /// id is unknown. Either assignment can raise SelectedIndexChanged, which updates mTypeNo
        /// through xPop.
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
        /// A child key is the parent's digits followed by two more digits, and the result is one
        /// more than the highest key of that form found for mTypeNo.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int ChildKeyInt = Convert.ToInt32(ChildKey);
                // Only the first three digits narrow this list; the parent-prefix match below
                // picks the children. A key shorter than three digits throws in the filter, and
                // the catch returns 0.
                List<KXDwgDetails> lstPLine =
                    DwgDetails.GetListType(mTypeNo)
                        .FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (lstPLine == null)
                {
                    return ChildKeyInt++;
                }

                for (int i = 0; i < lstPLine.Count; i++)
                {
                    // Matching is ordinal on the decimal text, and only keys above the running
                    // maximum replace it.
                    if (Convert.ToString(lstPLine[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal) &&
                        ChildKeyInt < lstPLine[i].EntKey)
                    {
                        ChildKeyInt = lstPLine[i].EntKey;
                    }
                }

                ChildKeyInt++;
                return ChildKeyInt;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Shows a message and returns false when no TV node is selected.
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
        /// On no match the out value is the null returned by Find and the result is false; callers
        /// should use the out value only when true is returned.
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

        private bool IsPoint(string xPointName)
        {
            try
            {
                // Passes true as the third argument, the same call xSelectPointFromTreeView makes.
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
        /// EndUpdate sits in finally, so painting resumes on every return path, including the early
        /// returns. When a build definition exists, the match is by node Name against its key;
        /// otherwise it is by node Text against the point name, at deeper levels under every root.
        /// </summary>
        private void xSelectPointFromTreeView(TreeView TV, string xPointName)
        {
            try
            {
                TV.BeginUpdate();
                KXBuildDef BD = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (BD != null)
                {
                    // Root keys are the type as two digits, so type 5 is looked up as "05"; a
                    // missing root stops the search.
                    int ROOTInd = TV.Nodes.IndexOfKey(
                        Convert.ToString(BD.xType.ToString("00")));
                    if (ROOTInd == -1)
                    {
                        return;
                    }

                    // The match is searched at the third and fourth levels, and the parents are
                    // expanded so the selected node is visible.
                    for (int z = 0; z < TV.Nodes[ROOTInd].Nodes.Count; z++)
                    {
                        foreach (TreeNode xSel in TV.Nodes[ROOTInd].Nodes[z].Nodes)
                        {
                            if (Convert.ToString(BD.xBDKey) == xSel.Name)
                            {
                                TV.Nodes[ROOTInd].Nodes[z].Expand();
                                TV.SelectedNode = xSel;
                                return;
                            }

                            foreach (TreeNode xSel1 in xSel.Nodes)
                            {
                                if (Convert.ToString(BD.xBDKey) == xSel1.Name)
                                {
                                    TV.Nodes[ROOTInd].Nodes[z].Expand();
                                    xSel1.Expand();
                                    TV.SelectedNode = xSel1;
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (TreeNode xSel in TV.Nodes)
                    {
                        foreach (TreeNode xSel1 in xSel.Nodes)
                        {
                            foreach (TreeNode xSel2 in xSel1.Nodes)
                            {
                                if (xSel2.Text == xPointName)
                                {
                                    xSel1.Expand();
                                    TV.SelectedNode = xSel2;
                                    return;
                                }

                                foreach (TreeNode xLeaf in xSel2.Nodes)
                                {
                                    if (xLeaf.Text == xPointName)
                                    {
                                        xSel2.Expand();
                                        TV.SelectedNode = xLeaf;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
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
        /// For a redraw after the first one, the view centre and size are read before the file is
        /// reopened and set back afterwards, so Save and Delete do not reset the zoom. The first
        /// draw zooms to extents instead.
        /// </summary>
        void xDrawCS(bool xFirst)
        {
            try
            {
                double xViewSize = 1;
                gPoint xViewCenter = new gPoint();
                try
                {
                    // If reading the view fails, the defaults (size 1 and a new point) are kept
                    // and the drawing continues.
                    if (!xFirst)
                    {
                        xViewCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        xViewSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception)
                {
                }

                // The current chainage is read once and names the file that is opened.
                double xKM = KXChainages.CurKM;
                VD.CommandLine.History.Clear();

                // **  Remove 'CP'
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The chainage is written as seven zero-padded digits, for example 1250 gives
                    // "CS-0001250.dxf" under the project's DWGCS folder.
                    string xPath = CQBVar.Path.Drive + CQBVar.PrjName + @"\DWGCS\CS-" +
                                   $"{xKM:0000000}" + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(xPath);
                    // The background is set to white again on the document just opened.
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

                // ** Show PointName Only For Given Points
                if (mLstShowPtNames.Count > 0)
                {
                    // Point names are drawn for the listed points, then grips and actions are
                    // cleared and the document redrawn.
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                MSPopUpVD.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: splitContainer1 puts the type label and combo above TV on the left. On the
        /// right, splitContainer3 stacks the two level trees and the option buttons over the
        /// drawing control. The event handlers are attached here, and Load and FormClosing on the
        /// form itself.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDwgSetUpTrim));
            TV = new TreeView();
            MSPopUpVD = new ContextMenuStrip(components);
            MSVDPan = new ToolStripMenuItem();
            MSVDZoomW = new ToolStripMenuItem();
            MSVDZoomAll = new ToolStripMenuItem();
            MSVDZoomIn = new ToolStripMenuItem();
            MSVDZoomOut = new ToolStripMenuItem();
            btnDelete = new Button();
            btnExit = new Button();
            ChkTrimRetainExt = new CheckBox();
            CHKTrimCondition = new CheckBox();
            RBTrimHigh = new RadioButton();
            splitContainer11 = new SplitContainer();
            TVTrimLevelToTrim = new TreeView();
            lblLevelToTrim = new Label();
            splitContainer12 = new SplitContainer();
            TVTrimCuttingEdge = new TreeView();
            label4 = new Label();
            btnTrimSave = new Button();
            txtTrimCondition = new TextBox();
            RBTrimLow = new RadioButton();
            CmbType = new ComboBox();
            lblType = new Label();
            VD = new vdFramedControl();
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            splitContainer3 = new SplitContainer();
            MSPopUpVD.SuspendLayout();
            ((ISupportInitialize)splitContainer11).BeginInit();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            splitContainer11.SuspendLayout();
            ((ISupportInitialize)splitContainer12).BeginInit();
            splitContainer12.Panel1.SuspendLayout();
            splitContainer12.Panel2.SuspendLayout();
            splitContainer12.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            SuspendLayout();
            // 
            // TV
            // 
            TV.Dock = DockStyle.Fill;
            TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TV.HideSelection = false;
            TV.Location = new Point(0, 0);
            TV.Margin = new Padding(4, 3, 4, 3);
            TV.Name = "TV";
            TV.Size = new Size(298, 583);
            TV.TabIndex = 61;
            TV.DrawNode += TV_DrawNode;
            TV.AfterSelect += TV_AfterSelect;
            // 
            // MSPopUpVD
            // 
            MSPopUpVD.ImageScalingSize = new Size(20, 20);
            MSPopUpVD.Items.AddRange(new ToolStripItem[] { MSVDPan, MSVDZoomW, MSVDZoomAll, MSVDZoomIn, MSVDZoomOut });
            MSPopUpVD.Name = "MSPopUpVD";
            MSPopUpVD.Size = new Size(130, 114);
            MSPopUpVD.Text = "VD";
            // 
            // MSVDPan
            // 
            MSVDPan.Name = "MSVDPan";
            MSVDPan.Size = new Size(129, 22);
            MSVDPan.Text = "Pan";
            MSVDPan.Click += MSVDPan_Click;
            // 
            // MSVDZoomW
            // 
            MSVDZoomW.Name = "MSVDZoomW";
            MSVDZoomW.Size = new Size(129, 22);
            MSVDZoomW.Text = "Zoom W";
            MSVDZoomW.Click += MSVDZoomW_Click;
            // 
            // MSVDZoomAll
            // 
            MSVDZoomAll.Name = "MSVDZoomAll";
            MSVDZoomAll.Size = new Size(129, 22);
            MSVDZoomAll.Text = "Zoom All";
            MSVDZoomAll.Click += MSVDZoomAll_Click;
            // 
            // MSVDZoomIn
            // 
            MSVDZoomIn.Name = "MSVDZoomIn";
            MSVDZoomIn.Size = new Size(129, 22);
            MSVDZoomIn.Text = "Zoom In";
            MSVDZoomIn.Click += MSVDZoomIn_Click;
            // 
            // MSVDZoomOut
            // 
            MSVDZoomOut.Name = "MSVDZoomOut";
            MSVDZoomOut.Size = new Size(129, 22);
            MSVDZoomOut.Text = "Zoom Out";
            MSVDZoomOut.Click += MSVDZoomOut_Click;
            // 
            // btnDelete
            // 
            btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDelete.Location = new Point(22, 256);
            btnDelete.Margin = new Padding(4, 3, 4, 3);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(92, 29);
            btnDelete.TabIndex = 64;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnExit
            // 
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExit.Location = new Point(22, 291);
            btnExit.Margin = new Padding(4, 3, 4, 3);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(92, 29);
            btnExit.TabIndex = 63;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // ChkTrimRetainExt
            // 
            ChkTrimRetainExt.AutoSize = true;
            ChkTrimRetainExt.Location = new Point(25, 112);
            ChkTrimRetainExt.Margin = new Padding(4, 3, 4, 3);
            ChkTrimRetainExt.Name = "ChkTrimRetainExt";
            ChkTrimRetainExt.Size = new Size(78, 19);
            ChkTrimRetainExt.TabIndex = 64;
            ChkTrimRetainExt.Text = "Retain Ext";
            ChkTrimRetainExt.UseVisualStyleBackColor = true;
            // 
            // CHKTrimCondition
            // 
            CHKTrimCondition.AutoSize = true;
            CHKTrimCondition.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CHKTrimCondition.Location = new Point(25, 173);
            CHKTrimCondition.Margin = new Padding(4, 3, 4, 3);
            CHKTrimCondition.Name = "CHKTrimCondition";
            CHKTrimCondition.Size = new Size(70, 17);
            CHKTrimCondition.TabIndex = 53;
            CHKTrimCondition.Text = "Condition";
            CHKTrimCondition.UseVisualStyleBackColor = true;
            CHKTrimCondition.CheckedChanged += CHKTrimCondition_CheckedChanged;
            // 
            // RBTrimHigh
            // 
            RBTrimHigh.AutoSize = true;
            RBTrimHigh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RBTrimHigh.Location = new Point(25, 32);
            RBTrimHigh.Margin = new Padding(4, 3, 4, 3);
            RBTrimHigh.Name = "RBTrimHigh";
            RBTrimHigh.Size = new Size(47, 17);
            RBTrimHigh.TabIndex = 60;
            RBTrimHigh.Text = "High";
            RBTrimHigh.UseVisualStyleBackColor = true;
            // 
            // splitContainer11
            // 
            splitContainer11.BorderStyle = BorderStyle.FixedSingle;
            splitContainer11.Dock = DockStyle.Fill;
            splitContainer11.FixedPanel = FixedPanel.Panel1;
            splitContainer11.IsSplitterFixed = true;
            splitContainer11.Location = new Point(0, 0);
            splitContainer11.Margin = new Padding(4, 3, 4, 3);
            splitContainer11.Name = "splitContainer11";
            splitContainer11.Panel1.Controls.Add(TVTrimLevelToTrim);
            splitContainer11.Panel1.Controls.Add(lblLevelToTrim);
            splitContainer11.Panel2.Controls.Add(splitContainer12);
            splitContainer11.Size = new Size(873, 400);
            splitContainer11.SplitterDistance = 300;
            splitContainer11.SplitterWidth = 5;
            splitContainer11.TabIndex = 67;
            // 
            // TVTrimLevelToTrim
            // 
            TVTrimLevelToTrim.Dock = DockStyle.Fill;
            TVTrimLevelToTrim.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVTrimLevelToTrim.HideSelection = false;
            TVTrimLevelToTrim.Location = new Point(0, 32);
            TVTrimLevelToTrim.Margin = new Padding(4, 3, 4, 3);
            TVTrimLevelToTrim.Name = "TVTrimLevelToTrim";
            TVTrimLevelToTrim.Size = new Size(298, 366);
            TVTrimLevelToTrim.TabIndex = 62;
            TVTrimLevelToTrim.DrawNode += TV_DrawNode;
            TVTrimLevelToTrim.AfterSelect += TVTrimLevelToTrim_AfterSelect;
            // 
            // lblLevelToTrim
            // 
            lblLevelToTrim.BackColor = Color.White;
            lblLevelToTrim.BorderStyle = BorderStyle.FixedSingle;
            lblLevelToTrim.Dock = DockStyle.Top;
            lblLevelToTrim.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLevelToTrim.Location = new Point(0, 0);
            lblLevelToTrim.Margin = new Padding(4, 0, 4, 0);
            lblLevelToTrim.Name = "lblLevelToTrim";
            lblLevelToTrim.Size = new Size(298, 32);
            lblLevelToTrim.TabIndex = 51;
            lblLevelToTrim.Text = "Level To Trim";
            lblLevelToTrim.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer12
            // 
            splitContainer12.BorderStyle = BorderStyle.FixedSingle;
            splitContainer12.Dock = DockStyle.Fill;
            splitContainer12.FixedPanel = FixedPanel.Panel1;
            splitContainer12.IsSplitterFixed = true;
            splitContainer12.Location = new Point(0, 0);
            splitContainer12.Margin = new Padding(4, 3, 4, 3);
            splitContainer12.Name = "splitContainer12";
            splitContainer12.Panel1.Controls.Add(TVTrimCuttingEdge);
            splitContainer12.Panel1.Controls.Add(label4);
            splitContainer12.Panel2.Controls.Add(btnDelete);
            splitContainer12.Panel2.Controls.Add(btnExit);
            splitContainer12.Panel2.Controls.Add(ChkTrimRetainExt);
            splitContainer12.Panel2.Controls.Add(btnTrimSave);
            splitContainer12.Panel2.Controls.Add(CHKTrimCondition);
            splitContainer12.Panel2.Controls.Add(RBTrimHigh);
            splitContainer12.Panel2.Controls.Add(txtTrimCondition);
            splitContainer12.Panel2.Controls.Add(RBTrimLow);
            splitContainer12.Size = new Size(568, 400);
            splitContainer12.SplitterDistance = 300;
            splitContainer12.SplitterWidth = 5;
            splitContainer12.TabIndex = 0;
            // 
            // TVTrimCuttingEdge
            // 
            TVTrimCuttingEdge.Dock = DockStyle.Fill;
            TVTrimCuttingEdge.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVTrimCuttingEdge.HideSelection = false;
            TVTrimCuttingEdge.Location = new Point(0, 32);
            TVTrimCuttingEdge.Margin = new Padding(4, 3, 4, 3);
            TVTrimCuttingEdge.Name = "TVTrimCuttingEdge";
            TVTrimCuttingEdge.Size = new Size(298, 366);
            TVTrimCuttingEdge.TabIndex = 63;
            TVTrimCuttingEdge.DrawNode += TV_DrawNode;
            // 
            // label4
            // 
            label4.BackColor = Color.White;
            label4.BorderStyle = BorderStyle.FixedSingle;
            label4.Dock = DockStyle.Top;
            label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(0, 0);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(298, 32);
            label4.TabIndex = 52;
            label4.Text = "Cutting Edge";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnTrimSave
            // 
            btnTrimSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTrimSave.Location = new Point(22, 221);
            btnTrimSave.Margin = new Padding(4, 3, 4, 3);
            btnTrimSave.Name = "btnTrimSave";
            btnTrimSave.Size = new Size(92, 29);
            btnTrimSave.TabIndex = 56;
            btnTrimSave.Text = "Save";
            btnTrimSave.UseVisualStyleBackColor = true;
            btnTrimSave.Click += btnTrimSave_Click;
            // 
            // txtTrimCondition
            // 
            txtTrimCondition.Enabled = false;
            txtTrimCondition.Location = new Point(22, 192);
            txtTrimCondition.Margin = new Padding(4, 3, 4, 3);
            txtTrimCondition.Name = "txtTrimCondition";
            txtTrimCondition.Size = new Size(112, 23);
            txtTrimCondition.TabIndex = 54;
            txtTrimCondition.MouseDoubleClick += txtTrimCondition_MouseDoubleClick;
            // 
            // RBTrimLow
            // 
            RBTrimLow.AutoSize = true;
            RBTrimLow.Checked = true;
            RBTrimLow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RBTrimLow.Location = new Point(25, 72);
            RBTrimLow.Margin = new Padding(4, 3, 4, 3);
            RBTrimLow.Name = "RBTrimLow";
            RBTrimLow.Size = new Size(45, 17);
            RBTrimLow.TabIndex = 61;
            RBTrimLow.TabStop = true;
            RBTrimLow.Text = "Low";
            RBTrimLow.UseVisualStyleBackColor = true;
            // 
            // CmbType
            // 
            CmbType.Dock = DockStyle.Bottom;
            CmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbType.FormattingEnabled = true;
            CmbType.Location = new Point(0, 40);
            CmbType.Margin = new Padding(4, 3, 4, 3);
            CmbType.Name = "CmbType";
            CmbType.Size = new Size(298, 23);
            CmbType.TabIndex = 60;
            CmbType.SelectedIndexChanged += CmbType_SelectedIndexChanged;
            // 
            // lblType
            // 
            lblType.BackColor = Color.White;
            lblType.BorderStyle = BorderStyle.FixedSingle;
            lblType.Dock = DockStyle.Top;
            lblType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblType.Location = new Point(0, 0);
            lblType.Margin = new Padding(4, 0, 4, 0);
            lblType.Name = "lblType";
            lblType.Padding = new Padding(6);
            lblType.Size = new Size(298, 32);
            lblType.TabIndex = 59;
            lblType.Text = "Types";
            lblType.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // VD
            // 
            VD.AccessibleRole = AccessibleRole.Pane;
            VD.BorderStyle = BorderStyle.FixedSingle;
            VD.DisplayPolarCoord = false;
            VD.Dock = DockStyle.Fill;
            VD.HistoryLines = 1u;
            VD.LoadCommandstxt = true;
            VD.LoadMenutxt = true;
            VD.Location = new Point(0, 0);
            VD.Margin = new Padding(5);
            VD.Name = "VD";
            VD.PropertyGridWidth = 300u;
            VD.Size = new Size(871, 248);
            VD.TabIndex = 65;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(3, 3);
            splitContainer1.Margin = new Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel2.Controls.Add(splitContainer3);
            splitContainer1.Size = new Size(1178, 655);
            splitContainer1.SplitterDistance = 300;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 66;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new Padding(4, 3, 4, 3);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(lblType);
            splitContainer2.Panel1.Controls.Add(CmbType);
            splitContainer2.Panel2.Controls.Add(TV);
            splitContainer2.Size = new Size(300, 655);
            splitContainer2.SplitterDistance = 65;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new Point(0, 0);
            splitContainer3.Margin = new Padding(4, 3, 4, 3);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            splitContainer3.Panel1.Controls.Add(splitContainer11);
            splitContainer3.Panel2.Controls.Add(VD);
            splitContainer3.Size = new Size(873, 655);
            splitContainer3.SplitterDistance = 400;
            splitContainer3.SplitterWidth = 5;
            splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpTrim
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            BackColor = Color.White;
            ClientSize = new Size(1184, 661);
            Controls.Add(splitContainer1);
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmDwgSetUpTrim";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Drawing SetUp - Trim";
            FormClosing += frmDwgSetUp_FormClosing;
            Load += frmDwgSetUp_Load;
            MSPopUpVD.ResumeLayout(false);
            splitContainer11.Panel1.ResumeLayout(false);
            splitContainer11.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer11).EndInit();
            splitContainer11.ResumeLayout(false);
            splitContainer12.Panel1.ResumeLayout(false);
            splitContainer12.Panel2.ResumeLayout(false);
            splitContainer12.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer12).EndInit();
            splitContainer12.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
