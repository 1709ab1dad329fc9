/*
 * Edits the linear dimension entries of a drawing setup. Each entry pairs two point names with a
 * distance mode (aligned, horizontal or vertical), a margin, an optional condition and a font, and
 * is stored through DwgDetails under the selected type. Choosing a type sets mTypeNo, stores the
 * type name in the user registry and refills TV with that type's entries whose keys begin with
 * 101; selecting a node loads the entry back into the editors. Save adds an entry, Update replaces
 * the selected one under the same key and Delete removes it, and each then rebuilds TV and calls
 * xDrawCS, which redraws the current chainage's cross section in VD. The type number, document and
 * font name are static fields, so every instance of the form shares them.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.Actions;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdFigures;
using MiviTro.Render;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.Constants;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security;

namespace DaldaDex
{
    public partial class frmDwgSetUpLinear : Form
    {
        // Data Members and Properties

        // Type
        private static short mTypeNo;

        // Point Names To Show
        List<string> mLstShowPtNames = new List<string>();

        // Document
        private static MiviTro.Professional.vdObjects.vdDocument mDocument;

        // FontName
        static string mCurFontName = "KX-General";

        // Linear
        static string mLinItem = "Dist";

        public frmDwgSetUpLinear()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The node's Name holds the entry's EntKey as text, as set by PopTV1, so RePopLinear can
        /// look the entry up from it.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                RePopLinear(TV.SelectedNode.Name);
            }
            catch (Exception) { }
        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is chosen; the type then stays as it was.
                if (CmbType.SelectedIndex == -1)
                {
                    return;
                }
                short TypeNo = 1;

                // The name is resolved to a number twice: here for the global CQBVar.KX.TypeNo,
                // and again inside xPop for mTypeNo, which drives the tree and every DwgDetails
                // lookup on the form.
                if (!KXTypes.GetIdFromName(CmbType.Text, out TypeNo))
                {
                    return;
                }

                // The name, not the number, is stored, and frmDwgSetUp_Load reads it back under
                // the same key to reselect the type the next time the form opens.
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = TypeNo;

                xPop();

            }
            catch (Exception) { };
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                // The key is read before the confirmation and the delete, because the delete
                // rebuilds TV and the current selection goes with the old nodes.
                string SmKey = TV.SelectedNode.Name;

                // Yes ?
                if (MessageBox.Show("Do You Want To Delete ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;

                }

                // DeleteSelectedNodeByKey reads TV.SelectedNode itself, so it must run before
                // PopTV1 clears the tree.
                DeleteSelectedNodeByKey();
                PopTV1();
                xDrawCS();

                TV.SelectedNode = TV.Nodes[SmKey];
                TV.Nodes[SmKey].Expand();
            }
            catch (Exception) { }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so settings are saved through frmDwgSetUp_FormClosing on
            // this path as well.
            this.Close();
        }

        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                // mDocument is captured once here and is the document xDrawCS hands to KXDwg;
                // because the field is static, a later instance of the form overwrites it.
                mDocument = VD.BaseControl.ActiveDocument;

                // Pop Combo
                KXTypes.PopComboBox(CmbType);

                // The value is the type name saved by CmbType_SelectedIndexChanged; when nothing
                // is stored, the text "1" is used as the name.
                string SmValue = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();

                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(SmValue);
                // Assigning Text selects the item with that exact text if one exists, which raises
                // CmbType_SelectedIndexChanged and, through xPop, sets mTypeNo; a name not in the
                // list leaves SelectedIndex at -1.
                CmbType.Text = SmValue;

                // -----------------------------------------------------------
                if (CmbType.SelectedIndex == -1)
                {
                    // Falls back to the first type so that mTypeNo is set even when the stored
                    // name no longer exists.
                    CmbType.SelectedIndex = 0;
                }

                // -----------------------------------------------------------
                SelectTypeName();
                // SelectTypeName has just refilled the combo and reselected it by
                // CQBVar.KX.TypeNo; PopTV1 then builds the tree for the resulting mTypeNo.
                PopTV1();

                // Hides the command line, property grid and layout tabs of the framed control,
                // leaving only the drawing area.
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.CommandLine, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.PropertyGrid, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.LayoutTab, false);
                // ---------------------------
                // Bg Styles
                // ---------------------------
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                // A right mouse-up in the drawing opens the pan and zoom menu; see
                // BaseCont_MouseUp.
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;
                // Both point trees list the points of every type, so a chosen point is checked
                // against the current type only later, in LinearValidation.
                KXBuildDefs.PopPointsTVAllTypes(TVLinPointNo1);
                KXBuildDefs.PopPointsTVAllTypes(TVLinPointNo2);
                lblFontLinear.Text = "KX-Linear";

                // With xFirst set, the first drawing zooms to extents instead of restoring a
                // previous view.
                xDrawCS(true);
            }
            catch (Exception) { }
        }

        private void btnLinSave_Click(object sender, EventArgs e)
        {
            try
            {
                //-------------------------
                // Validations
                //-------------------------
                if (!LinearValidation())
                {
                    return;
                }

                // P1 & P2
                string P1 = TVLinPointNo1.SelectedNode.Text;
                string P2 = TVLinPointNo2.SelectedNode.Text;
                // V3 encodes the distance mode: 0 aligned, 1 horizontal, 2 vertical. RePopLinear
                // reads the same codes back into the radio buttons.
                string V3 = "0";             
                if (RBLinHorDistance.Checked)
                {
                    V3 = "1";
                }
                if (RBLinVerDistance.Checked)
                {
                    V3 = "2";
                }

                // Margin
                string V4 = txtLinSideDist.Text;

                // Condition
                string V5 = "";
                if (chkLinCondt.Checked)
                {
                    V5 = txtLinCondt.Text;
                }              

                // Other
                string V6 = "0";
                string V7 = "0";
                string V8 = "0";
                string V9 = "0";
                string V10 = "0";
                string V11 = "0";
                string xItem = "--";
                string xFull = "--";
                string xFilter = "--";
                // A new key is one more than the largest existing key that starts with 1011, e.g.
                // 101103 when 101101 and 101102 exist; PopTV1 lists keys beginning with 101, so
                // the new entry shows up in the tree.
                int EntKey = GetChildEntKey(1011);

                // Add To List
                KXDwgDetails NewDwgDetail = new KXDwgDetails(xFilter, xFull, xItem, V11, V10,V9, V8, V7, V6, V5, V4, V3, P2, P1, mLinItem, mCurFontName, EntKey, mTypeNo);
                // The detail built above takes its arguments in the reverse order of the values,
                // from xFilter down to the type number; the slots this form does not edit carry
                // "0" or "--".
                DwgDetails.AddSingle(NewDwgDetail);

                PopTV1();
                xDrawCS();

                // Selecting the new node raises TV_AfterSelect, which reloads the saved values
                // into the editors.
                TV.SelectedNode = TV.Nodes[NewDwgDetail.EntKey.ToString()];
            }
            catch (Exception) { };
        }

        private void btnLinearFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frm = new frmKXFont(mCurFontName);
                frm.ShowDialog();
                frm.Dispose();

                // frmKXFont reports back through CQBVar.Misc: FontUpdateStatus says a font was
                // chosen and FontName holds it.
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontLinear.Text = mCurFontName;
                    xDrawCS();

                    // The flag is reset so that a later dialog closed without a choice does not
                    // apply this font again.
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Unlike the other handlers this one has no try block, so an exception here is not
        /// swallowed by the form.
        /// </summary>
        private void btnLinearUpdate_Click(object sender, EventArgs e)
        {
            //-------------------------
            // Validations
            //-------------------------
            // Chk Node Selection
            if (!CheckNodeSelection())
            {
                return;
            }

            // Entkey
            int EntKey = Convert.ToInt32(TV.SelectedNode.Name);

            //-------------------------
            // Validations
            //-------------------------
            if (!LinearValidation())
            {
                return;
            }

            // -------------------------------------
            // Get Dwg - Details

            KXDwgDetails KXDwgDetail = new KXDwgDetails();

            // Only an entry that already exists under the current type can be updated; otherwise
            // the method stops without a message.
            if (!GetDwgDetailForUpdate(EntKey, out KXDwgDetail))
            {
                return;
            }

            // P1 & P2
            KXDwgDetail.V1 = TVLinPointNo1.SelectedNode.Text;
            KXDwgDetail.V2 = TVLinPointNo2.SelectedNode.Text;

            string V3 = "0";            
            if (RBLinHorDistance.Checked)
            {
                V3 = "1";
            }
            if (RBLinVerDistance.Checked)
            {
                V3 = "2";
            }

            // Same mode codes as in btnLinSave_Click: 0 aligned, 1 horizontal, 2 vertical.
            KXDwgDetail.V3 = V3;            

            // Margin
            KXDwgDetail.V4 = txtLinSideDist.Text.Trim();

            // Condition
            if (chkLinCondt.Checked)
            {
                KXDwgDetail.V5 = txtLinCondt.Text.Trim();
            }
            else
            {
                KXDwgDetail.V5 = "";
            }

            // Font
            KXDwgDetail.xID = mCurFontName;

            // Add
            DwgDetails.DelByTypeEntKey(mTypeNo, EntKey);
            // The entry is removed and added again under the same EntKey, so after PopTV1 its node
            // can be reselected by that key.
            DwgDetails.AddSingle(KXDwgDetail);

            // Other
            PopTV1();
            xDrawCS();
            // Reselecting raises TV_AfterSelect, so the editors show the stored values, with the
            // margin and condition trimmed.
            TV.SelectedNode = TV.Nodes[KXDwgDetail.EntKey.ToString()];
        }

        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            // Leaving cancel false lets the control go on with its own mouse-up handling; the menu
            // opens at the event's coordinates relative to BaseControl.
            cancel = false;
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
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom In passes 0.5 and Zoom Out passes 2, reciprocal factors; each redraws at once
            // so the change is shown.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Shared by TV and both point trees, which all use OwnerDrawText, so their node text
            // is painted by BCFunctions.TVDrawNode.
            DrareRel.BCFunctions.TVDrawNode(sender, e);
        }

        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Errors while saving settings are swallowed and e.Cancel is left alone, so they
                // do not stop the form from closing.
                KXFunctions.xSaveSettings();
            }
            catch { }
        }

        // Grip Selection
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                // ------------------------

                // Var
                vdSelection SelSet = null;


                // ------------------------

                string Key = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                // The set name is "VDGRIPSET_" followed by the active layout's handle and, when
                // there is an active viewport, its handle, so each layout and viewport has its own
                // grip set.
                SelSet = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(Key);

                // With Create false a missing set yields null, which ClearSelection treats as
                // nothing to clear.
                if (Create && SelSet == null)
                {
                    SelSet = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(Key);
                }

                // ------------------------
                return SelSet;

            }
            catch (Exception)
            {
                // Any exception yields a new, unnamed selection instead of null.
                return new vdSelection();
            }
        }

        // Clear Selection
        private void ClearSelection()
        {
            try
            {
                if (GetGripSelection(false) == null)
                {
                    return;
                }

                vdSelection GripSet = GetGripSelection(false);
                if (GripSet != null)
                {
                    // Each figure is invalidated before and after its grips are turned off, so it
                    // is repainted around the change.
                    foreach (vdFigure item in GripSet)
                    {
                        item.Invalidate();
                        item.ShowGrips = false;
                        item.Invalidate();
                    }
                    // Empties the grip set once all its grips are hidden.
                    GripSet.RemoveAll();
                }
            }
            catch (Exception) { }
        }

        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                // Grips are cleared first, then ActionRemoveAll(true) runs on the given document
                // and it is redrawn; errors are swallowed.
                ClearSelection();
                // Remove
                xVDDoc.ActionRemoveAll(true);
                // Refresh
                xVDDoc.Redraw(true);
            }
            catch (Exception) { }
        }

        // TV - Data Popup
        private void PopTV1()
        {
            try
            {
                // The tree is rebuilt from scratch, so callers that need a selection set it
                // afterwards by key, as Save and Update do.
                TV.Nodes.Clear();
                List<KXDwgDetails> LstDwgDetails = new List<KXDwgDetails>();
                // Only entries whose key text begins with 101 are listed, which includes the keys
                // GetChildEntKey(1011) hands out.
                LstDwgDetails = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == "101");

                for (int i = 0; i < LstDwgDetails.Count; i++)
                {
                   // Node Name is the EntKey and Text is the two point names, e.g. key 101101 with
                   // points A and B gives a node named "101101" that shows "A,B".
                   TV.Nodes.Add(Convert.ToString(LstDwgDetails[i].EntKey), LstDwgDetails[i].V1 + "," + LstDwgDetails[i].V2);
                }

            }
            catch (Exception) { }
        }

        // Validation -- Linear
        private bool LinearValidation()
        {
            try
            {
                // Validations
                if (TVLinPointNo1.SelectedNode == null || TVLinPointNo2.SelectedNode == null)
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                // Chk If They Are KX Points
                if (!IsPoint(TVLinPointNo1.SelectedNode.Text) || !IsPoint(TVLinPointNo2.SelectedNode.Text))
                {
                    // IsPoint checks against mTypeNo, so a point from another type, which the
                    // shared point trees also list, is rejected here.
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                // Side Dist
                double dummy;
                // TryParse uses the current culture; a margin that is not a number is reset to "0"
                // and validation still passes, so saving with "abc" stores "0".
                if (!double.TryParse(txtLinSideDist.Text, out dummy))
                {
                    txtLinSideDist.Text = "0";
                }

                // Chk Condition Exist
                if (!chkLinCondt.Checked)
                {
                    // With the condition unchecked the text is blanked, so Save and Update both
                    // store an empty condition.
                    txtLinCondt.Text = "";
                }
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        // DeleteSelectedNodeByKey
        private void DeleteSelectedNodeByKey()
        {
            try
            {
                // Keys below 999 are group keys and delete a whole group through DelByGroup;
                // larger keys, such as the 1011xx keys made on Save, delete one entry through
                // DelByTypeEntKey.
                int EntKey = Convert.ToInt32(TV.SelectedNode.Name);

                // Delete

                if (EntKey < 999)
                {
                    // List Of Groups
                    DwgDetails.DelByGroup(mTypeNo, EntKey);

                }
                else
                {
                    // Simple One Item
                    DwgDetails.DelByTypeEntKey(mTypeNo, EntKey);
                }

                // btnDelete_Click rebuilds the tree again after this call returns.
                PopTV1();
            }
            catch (Exception) { }
        }

        // SelectTypeName
        private void SelectTypeName()
        {
            try
            {
                // Refills the combo before reselecting; the text then comes from the global type
                // number, and assigning it can raise CmbType_SelectedIndexChanged.
                KXTypes.PopComboBox(CmbType);
                KXType KXTypeDummy = new KXType();

                if (KXTypes.GetById(CQBVar.KX.TypeNo, out KXTypeDummy))
                {
                    CmbType.Text = KXTypeDummy.Name;

                }
                else
                {
                    CmbType.SelectedIndex = 0;
                }
            }
            catch (Exception) { }
        }

        // RePopLinear
        private void RePopLinear(string Key)
        {
            try
            {
                // Clear
                mCurFontName = "KX-Linear";
                // The font is reset first, so a key with no entry leaves KX-Linear shown.
                lblFontLinear.Text = mCurFontName;

                // -------------------
                // Get Details
                KXDwgDetails DwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == Convert.ToInt32(Key));
                // Key comes from the node Name; a key that is not numeric throws in
                // Convert.ToInt32, and the catch leaves the editors as they are.
                if (DwgDetail == null)
                {
                    return;
                }

                // Font
                mCurFontName = DwgDetail.xID;                
                // A stored font that gFonts does not know falls back to KX-Linear.
                if (!gFonts.CheckFontName(mCurFontName))
                {
                    mCurFontName = "KX-Linear";
                }                

                #region Linear

                // Collapse
                TVLinPointNo1.CollapseAll();
                // Collapsing both trees first leaves expanded only the branches that
                // xSelectPointFromTreeView opens below.
                TVLinPointNo2.CollapseAll();

                // Distance Type
                string DistType = DwgDetail.V3;

                // A code other than 0, 1 or 2 leaves the previous radio choice in place.
                if (DistType == "1")
                {
                    RBLinHorDistance.Checked = true;
                }

                if (DistType == "2")
                {
                    RBLinVerDistance.Checked = true;
                }

                if (DistType == "0")
                {
                    RBLinAlignDistance.Checked = true;
                }

                lblFontLinear.Text = mCurFontName;
                txtLinSideDist.Text = DwgDetail.V4;
                xSelectPointFromTreeView(TVLinPointNo1, DwgDetail.V1);
                xSelectPointFromTreeView(TVLinPointNo2, DwgDetail.V2);

                // An empty condition and "-" both mean there is no condition.
                if (DwgDetail.V5 == "" || DwgDetail.V5 == "-")
                {
                    chkLinCondt.Checked = false;
                    txtLinCondt.Text = "";
                }
                else
                {
                    chkLinCondt.Checked = true;
                    txtLinCondt.Text = DwgDetail.V5;
                }                
                #endregion
            }
            catch (Exception) { }
        }

        // xPop
        private void xPop()
        {
            try
            {
                
                // mTypeNo is passed as the out argument, so it is set straight from the combo
                // text; a failed lookup returns without rebuilding the tree.
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo))
                {
                    return;
                }

                CQBVar.KX.TypeNo = mTypeNo;
                PopTV1();
            }
            catch (Exception) { }
        }

        // GetChildEntKey
        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                // X in XX00

                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                // For ParentEntKey 1011 the base key is 101100, so the first child created is
                // 101101.
                int EntKey = Convert.ToInt32(ChildKey);

                List<KXDwgDetails> LstDwgDetails = new List<KXDwgDetails>();


                // The three-digit prefix narrows the list first. The four-digit check below then
                // keeps only children of this exact parent, so keys under 1012 never raise the
                // counter.
                LstDwgDetails = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));

                if (LstDwgDetails == null)
                {
                    return EntKey++;
                }

                for (int i = 0; i < LstDwgDetails.Count; i++)
                {
                    if (Convert.ToString(LstDwgDetails[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal))
                    {
                        if (EntKey < LstDwgDetails[i].EntKey)
                        {
                            EntKey = LstDwgDetails[i].EntKey;
                        }
                    }
                }

                // No children give 101101; children 101101 and 101105 give 101106, the highest
                // plus one, so keys freed by deletes are not reused.
                EntKey++;
                return EntKey;
            }
            catch (Exception) { return 0; }
        }

        // CheckNodeSelection
        private bool CheckNodeSelection()
        {
            try
            {
                // Shows a message and returns false when no entry is selected in TV.
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("No Item Is Selected");
                    return false;
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        // GetDwgDetailForUpdate
        private bool GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail)
        {
            // The out value is assigned before the try so that it is set on every return path, as
            // C# requires.
            xDwgDetail = new KXDwgDetails();

            try
            {
                // Get Details
                xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == EntKey);
                // Find returns null when no entry of the current type has this key.
                if (xDwgDetail == null)
                {
                    return false;
                }

                return true;

            }
            catch (Exception) { return false; }
        }

        // IsPoint
        private bool IsPoint(string xPointName)
        {
            try
            {
                // GetPoint is asked with the current mTypeNo; a null result means the name is not
                // a point of this type.
                if (KXBuildDefs.GetPoint(mTypeNo, xPointName, true) == null)
                {
                    return false;
                }

                return true;
            }
            catch (Exception) { return false; }
        }

        // xSelectPointFromTreeView
        private void xSelectPointFromTreeView(TreeView TV, string xPointName)
        {
            try
            {
                // Select Node
                TV.BeginUpdate();

                // Each return path below calls EndUpdate to match BeginUpdate, the catch included,
                // so the tree does not stay frozen.
                KXBuildDef KXBDDummy = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);

                if (KXBDDummy != null)
                {
                    // Find CS Node
                    int iCSNode = TV.Nodes.IndexOfKey(Convert.ToString(KXBDDummy.xType.ToString("00")));
                    // Top-level nodes are keyed by the point's xType in two digits, e.g. xType 2
                    // gives "02"; without that node nothing is selected.
                    if (iCSNode == -1)
                    {
                        TV.EndUpdate();
                        return;
                    }

                    // Search In CS Node    '01,02... 
                    for (int j = 0; j < TV.Nodes[iCSNode].Nodes.Count; j++)
                    {
                        // Points sit on the third level of the tree, keyed by xBDKey, and
                        // sub-points on the fourth; the first match has its branch expanded and is
                        // selected.
                        foreach (TreeNode t in TV.Nodes[iCSNode].Nodes[j].Nodes)
                        {
                            // Search 02.4
                            if (Convert.ToString(KXBDDummy.xBDKey) == t.Name)
                            {
                                TV.Nodes[iCSNode].Nodes[j].Expand();
                                TV.SelectedNode = t;
                                TV.EndUpdate();
                                return;
                            }

                            // Search 02.4.1
                            foreach (TreeNode t2 in t.Nodes)
                            {
                                if (Convert.ToString(KXBDDummy.xBDKey) == t2.Name)
                                {
                                    TV.Nodes[iCSNode].Nodes[j].Expand();
                                    t2.Expand();
                                    TV.SelectedNode = t2;
                                    TV.EndUpdate();
                                    return;
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Search By Name
                    foreach (TreeNode rCells in TV.Nodes)
                    {
                        // 01
                        foreach (TreeNode rGroups in rCells.Nodes)
                        {
                            // 11
                            foreach (TreeNode rRadial in rGroups.Nodes)
                            {
                                // When GetPoint finds no definition, the search compares node Text
                                // with the name instead, over the same two levels in every
                                // top-level node.
                                if (rRadial.Text == xPointName)
                                {
                                    rGroups.Expand();
                                    TV.SelectedNode = rRadial;
                                    TV.EndUpdate();
                                    return;
                                }

                                foreach (TreeNode r in rRadial.Nodes)
                                {
                                    if (r.Text == xPointName)
                                    {
                                        rRadial.Expand();
                                        TV.SelectedNode = r;
                                        TV.EndUpdate();
                                        return;
                                    }

                                }

                            }
                        }
                    }
                }
                // Reached when nothing matched; a point that GetPoint found but that is absent
                // from its type's branch is not searched for by name.
                TV.EndUpdate();
                return;
            }

            catch (Exception)
            {
                TV.EndUpdate();
                return;
            }

        }

        // DrawCs
        private void xDrawCS(bool xFirst = false)
        {
            try
            {
                //----- Zoom Params
                double iSize = 1;
                gPoint xCenter = new gPoint();

                try
                {
                    // On later calls the current view is read so the reopened drawing keeps the
                    // user's pan and zoom; if reading fails, size 1 and a new gPoint are applied.
                    if (!xFirst)
                    {
                        xCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        iSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch { }


                //----- Chainage
                double ChCurrent = KXChainages.CurKM;

                VD.CommandLine.History.Clear();
                // Names containing -CP- are removed from the list KXCS.GetPointNames returns
                // before the section is built.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

                // DrawCSSingle builds the section for the current chainage; only when it returns
                // true is the DXF opened and the view set.
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // Path
                    string file2 = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", ChCurrent) + ".dxf";

                    // Open
                    VD.BaseControl.ActiveDocument.Open(file2);
                    // The file is named from CurKM with the custom format 0000000, which rounds to
                    // a whole number and pads it to seven digits, so 1250.6 gives CS-0001251.dxf
                    // in the project's DWGCS folder. The background is set to white again after
                    // Open, as in Load.
                    VD.BaseControl.ActiveDocument.Palette.Background = Color.White;

                    if (xFirst)
                    {
                        // The first drawing zooms to its extents.
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        // zoom
                        VD.BaseControl.ActiveDocument.ViewCenter = xCenter;
                        // Later drawings get back the center and size read before the file was
                        // opened.
                        VD.BaseControl.ActiveDocument.ViewSize = iSize;
                    }

                    // Refresh
                    VD.BaseControl.ActiveDocument.Redraw(true);
                }

                // PtNames
                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }

            }
            catch (Exception) { }
        }

        // txtLinCondt_MouseDoubleClick
        private void txtLinCondt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The text box is disabled until Condition is checked, so this runs only then; the
            // chosen name comes back through CQBVar.KX.CondName.
            KXFunctions.ShowFrmKXSelCondition();
            txtLinCondt.Text = CQBVar.KX.CondName;
        }

        // chkLinCondt_CheckedChanged
        private void chkLinCondt_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the condition text box usable only while Condition is checked.
            txtLinCondt.Enabled = chkLinCondt.Checked;
        }
    }
}
