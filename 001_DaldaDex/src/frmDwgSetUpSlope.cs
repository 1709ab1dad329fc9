/*
 * Runs a form where slope labels for the current type are set up: each entry joins two named
 * points with a slope style, a font and an optional condition, and the cross section is redrawn to
 * show them. The type picked in CmbType sets the static mTypeNo, which filters the DwgDetails
 * queries and the point lookups. The main tree has two group nodes, keyed 103 for percent slopes
 * and 104 for other slopes, whose children carry six-digit EntKeys such as 103101. Selecting a
 * child loads its stored values back into the two point trees, the radio buttons and the condition
 * box. Save and Update read those controls back into a KXDwgDetails, rebuild the group, reselect
 * the entry and call xDrawCS to refresh the drawing.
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
using MiviTro.Professional.Control;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using vdControls;

namespace DaldaDex
{
    public partial class frmDwgSetUpSlope : Form
    {
        #region " Common "

        /// <summary>
        /// xCaller is kept in the static mCaller and read by xSetTab during Load to choose which
        /// tree node starts selected.
        /// </summary>
        public frmDwgSetUpSlope(string xCaller) // Common
        {
            InitializeComponent();
            mCaller = xCaller;
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e) // Common
        {
            try
            {
                // Stays "0" for nodes deeper than level 1, so neither branch below runs and the
                // controls keep their current state.
                string xTypeNo = "0";
                if (TV.SelectedNode == null) return;

                if (TV.SelectedNode.Level == 0)
                {
                    xTypeNo = TV.SelectedNode.Name;
                }
                if (TV.SelectedNode.Level == 1)
                {
                    // A child's parent is a group node named "103" or "104", so its first three
                    // characters give the group number.
                    xTypeNo = TV.SelectedNode.Parent.Name.Substring(0, 3);
                }

               // Only the percent radio is usable here and Show Arrow is enabled, since the arrow
               // flag is stored only for percent slopes.
               if (xTypeNo == "103") // % Slope
                {
                    RBPerSlope.Enabled = true;
                    RBSlope.Enabled = false;
                    RBSideSlope.Enabled = false;
                    RBSlope1inHor.Enabled = false;
                    rbtDegrees.Enabled = false;
                    chkShowArrow.Enabled = true;
                    // For the group node itself the name is "103", which is not six characters
                    // long, so RePopPersentSlopePtName only resets the font and radio and loads no
                    // entry.
                    RePopPersentSlopePtName(TV.SelectedNode.Name);
                }
                else if (xTypeNo == "104")
                {
                    // For the group node the key is 104, below 104100, so RePopSlopePtName returns
                    // after resetting its defaults; children such as 104101 are loaded in full.
                    int Key = Convert.ToInt32(TV.SelectedNode.Name);
                    RBSlope.Enabled = true;
                    RBSideSlope.Enabled = true;
                    RBSlope1inHor.Enabled = true;
                    RBPerSlope.Enabled = false;
                    rbtDegrees.Enabled = true;
                    chkShowArrow.Enabled = false;
                    RePopSlopePtName(Key);
                }
            }
            catch (Exception)
            {
            }
        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e) // Common
        {
            try
            {
                // SelectedIndex is -1 while the list is being refilled or cleared, and nothing
                // should be saved then.
                if (CmbType.SelectedIndex == -1) return;
                short xTypeNo = 1;
                // A name that does not resolve to a type id ends the handler before the registry
                // value or the global type number change.
                if (!KXTypes.GetIdFromName(CmbType.Text, out xTypeNo)) return;
                // The chosen name is read back from this registry value by frmDwgSetUp_Load the
                // next time the form opens.
                Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = xTypeNo;
                // xPop resolves the name again into mTypeNo and rebuilds the main tree for the new
                // type.
                xPop();
            }
            catch (Exception)
            {
            }
        }

        private void btnDelete_Click(object sender, EventArgs e) // Common
        {
            try
            {
                string xTypeNo = "-";
                if (TV.SelectedNode == null) return;
                if (TV.SelectedNode.Level == 0)
                {
                    xTypeNo = TV.SelectedNode.Name;
                }
                if (TV.SelectedNode.Level == 1)
                {
                    // A child's parent is named "103" or "104", so xTypeNo names the group whether
                    // a group or an entry was picked.
                    xTypeNo = TV.SelectedNode.Parent.Name;
                }

                if (MessageBox.Show("Do You Want To Delete ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No) return;

                if (xTypeNo == "103") // % Slope
                {
                    // Picking a group node deletes the whole group and picking a child deletes one
                    // entry; DeleteSelectedNodeByKey tells them apart by key size.
                    DeleteSelectedNodeByKey();
                    PopNodeSlopePtName(xTypeNo);
                }
                else if (xTypeNo == "104")
                {
                    DeleteSelectedNodeByKey();
                    PopNodeSlopePtName(xTypeNo);
                }

               // Keeps the current view centre and size while redrawing, so deleting does not move
               // the view.
               xDrawCS(false);

               // The group node is reselected and expanded after the rebuild, which also fires
               // TV_AfterSelect to reset the editing controls.
               TV.SelectedNode = TV.Nodes[xTypeNo];
               TV.Nodes[xTypeNo].Expand();

          }
            catch (Exception)
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e) // Common
        {
            Close();
        }

        private void frmDwgSetUp_Load(object sender, EventArgs e) // Common
        {
            try
            {
                // Kept in the static mDocument; xDrawCS and the point-name drawing both work on
                // this document.
                mDocument = VD.BaseControl.ActiveDocument;
                KXTypes.PopComboBox(CmbType);
                // The stored type name defaults to "1"; GetIdFromName then gives the type id used
                // for the global type number.
                string xTypeName = Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(xTypeName);
                // Setting Text selects a matching item, which fires CmbType_SelectedIndexChanged
                // and so xPop; with no match the index stays -1 and the first item is used.
                CmbType.Text = xTypeName;
                if (CmbType.SelectedIndex == -1) CmbType.SelectedIndex = 0;
                // Refills the combo and selects the name that belongs to CQBVar.KX.TypeNo, falling
                // back to the first item if the id is unknown.
                SelectTypeName();

                PopTVMainAll();
                // LoadSettings runs after PopTVMainAll because it selects a node by key, and that
                // node must exist first.
                LoadSettings();

                // Each SetLayoutStyle call passes false for the open, standard and save layout
                // styles of the framed control.
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.vdLayoutOpen, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.vdLayoutStandard, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.vdLayoutSave, false);
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;

                // Right mouse releases on the drawing open the zoom and pan popup through
                // BaseCont_MouseUp.
                VD.BaseControl.vdMouseUp += BaseCont_MouseUp;

                // true makes xDrawCS zoom to the drawing's extents instead of restoring an earlier
                // view.
                xDrawCS(true);

                // xSetTab runs after LoadSettings, so a caller whose name it knows overrides the
                // node restored from the registry.
                xSetTab();

                // Both point trees are filled from the same source, so either end of the slope can
                // use any point.
                KXBuildDefs.PopPointsTVAllTypes(TVPerSlopePointNo1);
                KXBuildDefs.PopPointsTVAllTypes(TVPerSlopePointNo2);
            }
            catch (Exception)
            {
            }
        }

        private void btnPSNSave_Click(object sender, EventArgs e) // Common
        {
            try
            {
                // Validation ensures both point trees have a selected node that resolves to a
                // point, so the SelectedNode reads below cannot be null.
                if (!PerSlopNameValidation()) return;

                string xPointNo1 = TVPerSlopePointNo1.SelectedNode.Text;
                string xPointNo2 = TVPerSlopePointNo2.SelectedNode.Text;
                string xArrowCol1 = "-";
                string xArrowCol2 = "-";
                string xDashCol1_1 = "-";
                string xDashCol1_2 = "-";
                string xDashCol2_1 = "-";
                string xDashCol2_2 = "-";
                string xLineWidth = "0";
                string xRPType = "--";
                string xShowArrow = "--";


                // The type radios share one panel, so at most one of these blocks runs; a plain
                // Slope keeps xShowArrow as "--".
                if (RBPerSlope.Checked)
                {
                    xRPType = "PerSlope";
                    xShowArrow = "-1";
                    // For percent slopes the arrow flag is "1" to show the arrow and "-1" to hide
                    // it.
                    if (chkShowArrow.Checked) xShowArrow = "1";
                }

                if (RBSlope.Checked)
                {
                    xRPType = "Slope";
                }

                if (RBSideSlope.Checked)
                {
                    xRPType = "SideSlope";
                    xShowArrow = "-1";
                    // Side slopes store the side instead: "-1" left, "1" right and "0" any;
                    // RePopSlopePtName reads the same codes back.
                    if (RBSlopeRight.Checked) xShowArrow = "1";
                    if (RBSlopeAny.Checked) xShowArrow = "0";
                }

                if (RBSlope1inHor.Checked)
                {
                    xRPType = "Slope1InHor";
                    xShowArrow = "-1";
                }

                if (rbtDegrees.Checked)
                {
                    xRPType = "SlopeDegrees";
                    xShowArrow = "-1";
                }

                string xCondition = "";
                // An unchecked box stores an empty condition, and an empty V11 is what the reload
                // methods take to mean no condition.
                if (chkSlopeCondt.Checked) xCondition = txtSlopeCondt.Text;
                string xV12 = "--";
                string xV14 = "-";
                string xFZ = "-";

                int xEntKey = 0;
                if (RBPerSlope.Checked)
                {
                    // The group prefix 1031 gives keys from 103101 upward for percent slopes;
                    // every other type takes 1041, giving keys from 104101.
                    xEntKey = GetChildEntKey(1031);
                }
                else
                {
                    xEntKey = GetChildEntKey(1041); // % Slope = 103,   Slope = 104
                }


                KXDwgDetails objDetail = new KXDwgDetails(
                         xFZ, xV14, xV12, xCondition, xShowArrow, xRPType, xLineWidth,
                         xDashCol2_2, xDashCol2_1, xDashCol1_2, xDashCol1_1, xArrowCol2, xPointNo2, xPointNo1,
                         mPSNItem, mCurFontName, xEntKey, mTypeNo);

                // The new entry is added under mTypeNo, which is passed as the last constructor
                // argument.
                DwgDetails.AddSingle(objDetail);

                if (RBPerSlope.Checked)
                {
                    PopNodeSlopePtName("103");
                    // The group is rebuilt before selecting so the new child node exists;
                    // selecting it fires TV_AfterSelect, which reloads the controls from the
                    // stored entry.
                    TV.SelectedNode = TV.Nodes["103"].Nodes[objDetail.EntKey.ToString()];
                }
                else
                {
                    PopNodeSlopePtName("104");
                    TV.SelectedNode = TV.Nodes["104"].Nodes[objDetail.EntKey.ToString()];
                }

                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        private void btnPerSlopeFonts_Click(object sender, EventArgs e) // Common
        {
            try
            {
                // The dialog opens with the current font name and reports back through CQBVar.Misc
                // rather than through a return value.
                frmKXFont frmKXFonts = new frmKXFont(mCurFontName);
                frmKXFonts.ShowDialog();
                frmKXFonts.Dispose();

                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontSlope.Text = mCurFontName;

                    xDrawCS(false);
                    // The flag is cleared after use so that a later dialog closed without a change
                    // is not taken as an update.
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnSlopeUpdate_Click(object sender, EventArgs e) // Common
        {
            try
            {
                if (!CheckNodeSelection()) return;
                // A group node gives key 103 or 104, for which GetDwgDetailForUpdate finds no
                // entry, so only child entries are updated.
                int xKey = Convert.ToInt32(TV.SelectedNode.Name);
                if (!PerSlopNameValidation()) return;

                KXDwgDetails objDwgDetail = new KXDwgDetails();
                // The entry is looked up by EntKey within the current type's list; false means no
                // such entry and nothing changes.
                if (!GetDwgDetailForUpdate(xKey, out objDwgDetail)) return;

                objDwgDetail.V1 = TVPerSlopePointNo1.SelectedNode.Text;
                objDwgDetail.V2 = TVPerSlopePointNo2.SelectedNode.Text;

                // Unlike Save, only percent and side slopes write V10 here; the Slope, 1 in Hor
                // and Degrees branches leave the stored V10 as it was.
                if (RBPerSlope.Checked)
                {
                    objDwgDetail.V9 = "PerSlope";
                    objDwgDetail.V10 = "-1";
                    if (chkShowArrow.Checked) objDwgDetail.V10 = "1";
                }
                else if (RBSlope.Checked)
                {
                    objDwgDetail.V9 = "Slope";
                }
                else if (RBSideSlope.Checked)
                {
                    objDwgDetail.V9 = "SideSlope";
                    objDwgDetail.V10 = "-1";
                    if (RBSlopeRight.Checked) objDwgDetail.V10 = "1";
                    if (RBSlopeAny.Checked) objDwgDetail.V10 = "0";
                }
                else if (RBSlope1inHor.Checked)
                {
                    objDwgDetail.V9 = "Slope1InHor";
                }
                else if (rbtDegrees.Checked)
                {
                    objDwgDetail.V9 = "SlopeDegrees";
                }

                objDwgDetail.xID = mCurFontName;
                objDwgDetail.V11 = "";
                if (chkSlopeCondt.Checked) objDwgDetail.V11 = txtSlopeCondt.Text;


                // The group is taken from the first three digits of the key, e.g. 104102 gives
                // "104".
                if (xKey.ToString().Substring(0, 3) == "103") // % Slope
                {
                    PopNodeSlopePtName("103");
                    TV.Nodes["103"].Expand();
                    // The rebuilt group has fresh nodes, so the entry is found again by its key;
                    // selecting it reloads the controls through TV_AfterSelect.
                    TV.SelectedNode = TV.Nodes["103"].Nodes[xKey.ToString()];
                }
                else
                {
                    PopNodeSlopePtName("104");
                    TV.Nodes["104"].Expand();
                    TV.SelectedNode = TV.Nodes["104"].Nodes[xKey.ToString()];
                }

                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel) // Common
        {
            // cancel is left false so the drawing control goes on with its own handling of the
            // mouse release.
            cancel = false;
            if (e.Button == MouseButtons.Right)
                MSPopUpVD.Show(VD.BaseControl, new Point(e.X, e.Y));
        }

        private void MSVDPan_Click(object sender, EventArgs e) // Common
        {
            VD.BaseControl.ActiveDocument.CommandAction.Pan();
        }

        private void MSVDZoomW_Click(object sender, EventArgs e) // Common
        {
            // Window zoom is posted as a command on the command line instead of being called on
            // the document.
            VD.CommandLine.PostExecuteCommand("ZoomW");
        }

        private void MSVDZoomAll_Click(object sender, EventArgs e) // Common
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e) // Common
        {
            // Zoom in passes a scale of 0.5 and zoom out passes 2, each followed by a full redraw.
            VD.BaseControl.ActiveDocument.ZoomScale(0.5);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomOut_Click(object sender, EventArgs e) // Common
        {
            VD.BaseControl.ActiveDocument.ZoomScale(2);
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e) // Common
        {
            // All three trees use OwnerDrawText and share this handler, so their nodes are drawn
            // the same way.
            BCFunctions.TVDrawNode(sender, e);
        }

        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e) // Common
        {
            try
            {
                // Any error while saving settings is swallowed so that the form still closes.
                KXFunctions.xSaveSettings();
            }
            catch
            {
            }
        }

        #endregion " Common "

        #region " CS Module - vdObjects.vdDocument vd.BaseControl.ActiveDocument()"

        /// <summary>
        /// The grip selection is named after the active layout's handle plus the active viewport's
        /// handle when there is one, so each layout and viewport pair has its own set. With Create
        /// true a missing set is added; otherwise null is returned for a missing set, and any
        /// exception gives a new empty vdSelection.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection vSel = null;
                string SelName = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort == null ? "" : VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue());
                vSel = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(SelName);
                if (Create && vSel == null)
                {
                    vSel = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(SelName);
                }
                return vSel;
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
                vdSelection vdGripSelect = GetGripSelection(false);
                if (vdGripSelect != null)
                {
                    foreach (vdFigure curFig in vdGripSelect)
                    {
                        // Invalidating before and after switching off the grips repaints both the
                        // area the grips covered and the figure without them.
                        curFig.Invalidate();
                        curFig.ShowGrips = false;
                        curFig.Invalidate();
                    }
                    // Emptying the set after the loop keeps the next grip selection from starting
                    // with figures left from before.
                    vdGripSelect.RemoveAll();
                }
            }
            catch (Exception)
            {
            }
        }

        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                // ClearSelection runs first so no figure is left showing grips once the document's
                // actions are removed.
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps the caller name to a main tree key; only "Slope" and "% Slope" match the two group
        /// nodes PopTVMainAll creates, and for other keys TV.Nodes returns null, which leaves no
        /// node selected.
        /// </summary>
        private void xSetTab()
        {
            if (mCaller == "General")
            {
                TV.SelectedNode = TV.Nodes["109"];    // General
                return;
            }

            if (mCaller == "Margins")
            {
                TV.SelectedNode = TV.Nodes["117"];    // Margins
                return;
            }

            if (mCaller == "Linear")
            {
                TV.SelectedNode = TV.Nodes["101"];    // Linear
                return;
            }

            if (mCaller == "Hor Widths")
            {
                TV.SelectedNode = TV.Nodes["102"];    // Hor Widths
                return;
            }

            if (mCaller == "Slope")
            {
                TV.SelectedNode = TV.Nodes["104"];    // Slope
                return;
            }

            if (mCaller == "% Slope")
            {
                TV.SelectedNode = TV.Nodes["103"];    // % Slope
                return;
            }

            if (mCaller == "Leader")
            {
                TV.SelectedNode = TV.Nodes["105"];    // Leader
                return;
            }

            if (mCaller == "Vertical")
            {
                TV.SelectedNode = TV.Nodes["107"];    // Vertical
                return;
            }

            if (mCaller == "Parameter")
            {
                TV.SelectedNode = TV.Nodes["108"];    // Parameter
                return;
            }

            if (mCaller == "BTR")
            {
                TV.SelectedNode = TV.Nodes["110"];    // BTR
                return;
            }

            if (mCaller == "Data Block")
            {
                TV.SelectedNode = TV.Nodes["111"];    // Data Block
                return;
            }

            if (mCaller == "Trim")
            {
                TV.SelectedNode = TV.Nodes["114"];    // Trim
                return;
            }

            if (mCaller == "Hatch")
            {
                TV.SelectedNode = TV.Nodes["115"];    // Hatch
                return;
            }

            if (mCaller == "Blocks")
            {
                TV.SelectedNode = TV.Nodes["116"];    // Blocks
                return;
            }

            if (mCaller == "ASD")
            {
                TV.SelectedNode = TV.Nodes["112"];    // ASD
                return;
            }

            if (mCaller == "ASD Loops")
            {
                TV.SelectedNode = TV.Nodes["120"];    // ASD Loops
                return;
            }

            if (mCaller == "RL Chart")
            {
                TV.SelectedNode = TV.Nodes["113"];    // RL Chart
                return;
            }

            if (mCaller == "TTR")
            {
                TV.SelectedNode = TV.Nodes["121"];    // TTR
                return;
            }

            if (mCaller == "Cut-Fill Widths")
            {
                TV.SelectedNode = TV.Nodes["122"];    // Cut-Fill Widths
                return;
            }
        }

        #endregion " CS Module - vdObjects.vdDocument vd.BaseControl.ActiveDocument()"

        #region " General MyFun Section - Class"

        private void LoadSettings()
        {
            try
            {
                // The stored key defaults to "109"; a key that is not 103 or 104 finds no node and
                // leaves the selection empty.
                string xTVNode = Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString();
                TV.SelectedNode = TV.Nodes[xTVNode];

                // mHatchSeqOrLR becomes "Seq" only when the stored value is exactly "PLine-Seq",
                // and "LR" for any other value.
                if (Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString() == "PLine-Seq")
                    mHatchSeqOrLR = "Seq";
                else
                    mHatchSeqOrLR = "LR";
            }
            catch (Exception)
            {
            }
        }

        private void PopTVMainAll()
        {
            try
            {
                // The two groups are rebuilt from scratch, so earlier node objects and their
                // expanded state are lost.
                TV.Nodes.Clear();
                TV.Nodes.Add("103", "% Slope"); // Tree Type Number is 103
                TV.Nodes.Add("104", "Slope"); // Tree Type Number is 104

                PopNodeSlopePtName("103");
                PopNodeSlopePtName("104");
            }
            catch (Exception)
            {
            }
        }

        private void PopNodeSlopePtName(string ParentEntKey)
        {
            try
            {
                TV.Nodes[ParentEntKey].Nodes.Clear();
                // Entries are matched to a group by the first three digits of their EntKey, e.g.
                // 103101 goes under "103" and 104102 under "104".
                List<KXDwgDetails> xListDetails = DwgDetails.GetListType(mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ParentEntKey);

                for (int xIndex = 0; xIndex < xListDetails.Count; xIndex++)
                {
                    // Each child is keyed by its EntKey and shown as its two point names joined by
                    // a comma, e.g. "P1,P2".
                    TV.Nodes[ParentEntKey].Nodes.Add(Convert.ToString(xListDetails[xIndex].EntKey),
                        xListDetails[xIndex].V1 + "," + xListDetails[xIndex].V2);
                }
            }
            catch (Exception)
            {
            }
        }

        private void DeleteSelectedNodeByKey()
        {
            try
            {
                int Key = Convert.ToInt32(TV.SelectedNode.Name);
                // Group nodes have three-digit keys (103, 104) and entries have six-digit keys, so
                // 999 splits a whole-group delete from a single-entry delete.
                if (Key < 999)
                {
                    DwgDetails.DelByGroup(mTypeNo, Key);
                }
                else
                {
                    DwgDetails.DelByTypeEntKey(mTypeNo, Key);
                }

                // The whole tree is rebuilt so the deleted nodes disappear from both groups.
                PopTVMainAll();
            }
            catch (Exception)
            {
            }
        }

        private bool PerSlopNameValidation()
        {
            try
            {
                // With no type selected the check fails without a message.
                if (CmbType.SelectedIndex == -1) return false;

                // A selected node whose text is not a point of the current type, such as a group
                // heading, is rejected.
                if (TVPerSlopePointNo1.SelectedNode == null || !IsPoint(TVPerSlopePointNo1.SelectedNode.Text))
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                if (TVPerSlopePointNo2.SelectedNode == null || !IsPoint(TVPerSlopePointNo2.SelectedNode.Text))
                {
                    MessageBox.Show("Invalid Point");
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void SelectTypeName()
        {
            try
            {
                // The combo is refilled before selecting, so an item list changed since Load is
                // picked up.
                KXTypes.PopComboBox(CmbType);
                KXType objType = new KXType();
                if (KXTypes.GetById(CQBVar.KX.TypeNo, out objType))
                {
                    CmbType.Text = objType.Name;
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

        private void RePopPersentSlopePtName(string Key)
        {
            try
            {
                // Defaults are set before the key check so that selecting the group node still
                // resets the font and radio.
                mCurFontName = "KX-% Slope";
                lblFontSlope.Text = mCurFontName;

                // Checking the radio fires RBPerSlope_CheckedChanged, which also sets the default
                // font.
                RBPerSlope.Checked = true;
               if (Key.Length != 6)
                {
                    return;
                }

                KXDwgDetails objDetail = DwgDetails.GetByTypeEntKey(mTypeNo, Key);
                // Both point trees jump to the stored points; V1 is the first point and V2 the
                // second, as Save and Update write them.
                xSelectPointFromTreeView(TVPerSlopePointNo1, objDetail.V1);
                xSelectPointFromTreeView(TVPerSlopePointNo2, objDetail.V2);

                if (objDetail.V10 == "1")
                {
                    chkShowArrow.Checked = true;
                }
                else
                {
                    chkShowArrow.Checked = false;
                }

                // The stored font is applied after the radio has been set, so the radio's
                // CheckedChanged handler cannot overwrite it.
                mCurFontName = objDetail.xID;

                if (!gFonts.CheckFontName(mCurFontName))
                {
                    // An unknown stored font name falls back to the percent slope default.
                    mCurFontName = "KX-% Slope";
                }

                // An empty V11 means no condition; any other text checks the box, which also
                // enables the text field through chkSlopeCondt_CheckedChanged.
                if (objDetail.V11 == "")
                {
                    chkSlopeCondt.Checked = false;
                    txtSlopeCondt.Text = "";
                }
                else
                {
                    chkSlopeCondt.Checked = true;
                    txtSlopeCondt.Text = objDetail.V11;
                }

                lblFontSlope.Text = mCurFontName;
            }
            catch (Exception)
            {
            }
        }

        private void RePopSlopePtName(int Key)
        {
            try
            {
                mCurFontName = "KX-Side-Slope";
                lblFontSlope.Text = mCurFontName;

                RBSlope.Checked = true;
                // Group node 104 and any key below the first child key 104101 only get the
                // defaults set above.
                if (Key < 104100)
                {
                    return;
                }

                // Both point trees are collapsed first, so after the load only the branches
                // holding the stored points are expanded.
                TVPerSlopePointNo1.CollapseAll();
                TVPerSlopePointNo2.CollapseAll();

                KXDwgDetails objDetail = DwgDetails.GetByTypeEntKey(mTypeNo, Key);
                // A stored type of "Slope" matches none of these branches, so the RBSlope check
                // made above stands.
                if (objDetail.V9 == "KX-Side-Slope")
                {
                    RBSlope.Checked = true;
                }
                else if (objDetail.V9 == "SideSlope")
                {
                    RBSideSlope.Checked = true;
                    // Any V10 other than "-1", "1" or "0" leaves the side radios as they were.
                    switch (objDetail.V10)
                    {
                        case "-1":
                            RBSlopeLeft.Checked = true;
                            break;

                        case "1":
                            RBSlopeRight.Checked = true;
                            break;

                        case "0":
                            RBSlopeAny.Checked = true;
                            break;
                    }
                }
                else if (objDetail.V9 == "Slope1InHor")
                {
                    RBSlope1inHor.Checked = true;
                }
                else if (objDetail.V9 == "SlopeDegrees")
                {
                    rbtDegrees.Checked = true;
                }

                // As in RePopPersentSlopePtName, the stored font goes in after the radios so their
                // handlers' defaults do not replace it.
                mCurFontName = objDetail.xID;

                if (!gFonts.CheckFontName(mCurFontName))
                {
                    mCurFontName = "KX-Side-Slope";
                }

                lblFontSlope.Text = mCurFontName;
                xSelectPointFromTreeView(TVPerSlopePointNo1, objDetail.V1);
                xSelectPointFromTreeView(TVPerSlopePointNo2, objDetail.V2);

                if (objDetail.V11 == "")
                {
                    chkSlopeCondt.Checked = false;
                    txtSlopeCondt.Text = "";
                }
                else
                {
                    chkSlopeCondt.Checked = true;
                    txtSlopeCondt.Text = objDetail.V11;
                }

                lblFontSlope.Text = mCurFontName;
            }
            catch (Exception)
            {
            }
        }

        private void xPop()
        {
            try
            {
                // mTypeNo is written by the out argument; if the name is not found the tree keeps
                // its current contents.
                if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo))
                {
                    return;
                }
                CQBVar.KX.TypeNo = mTypeNo;
                PopTVMainAll();
            }
            catch (Exception)
            {
            }
        }

        private int GetChildEntKey(int ParentEntKey)
        {
            try
            {
                // The parent prefix gets "00" appended to form the base key, e.g. 1031 becomes
                // 103100.
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int xChildKey = Convert.ToInt32(ChildKey);

                // Collects the current type's entries in the same three-digit group as the parent,
                // e.g. all keys starting "103".
                List<KXDwgDetails> xList1 = DwgDetails.GetListType(mTypeNo).FindAll
                     (p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));

                if (xList1 == null) { return xChildKey++; }

                for (int i = 0; i < xList1.Count; i++)
                {
                    // Keeps the largest key that starts with the parent prefix, e.g. with 103101
                    // and 103104 stored, xChildKey ends at 103104.
                    if (Convert.ToString(xList1[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal) && xChildKey < xList1[i].EntKey)
                    {
                        xChildKey = xList1[i].EntKey;
                    }
                }

                // One past the largest key: 103104 gives 103105, and an empty group gives 103100 +
                // 1 = 103101.
                xChildKey++;

                return xChildKey;
            }
            catch (Exception)
            {
                // 0 is returned on any error, and the caller saves the entry with that key.
                return 0;
            }
        }

        private bool CheckNodeSelection()
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("No Item Is Selected");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail)
        {
            xDwgDetail = new KXDwgDetails();
            try
            {
                // Find returns null when no entry of the current type has this key, which becomes
                // the false result.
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

        private bool IsPoint(string xPointName) // BD Function
        {
            try
            {
                // The third argument true is passed to KXBuildDefs.GetPoint for every lookup made
                // in this form.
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

        #endregion " General MyFun Section - Class"

        #region " Register - TreeView "

        /// <summary>
        /// The TV parameter hides the form's TV field, so this method only works on the tree passed
        /// in.
        /// </summary>
        private void xSelectPointFromTreeView(TreeView TV, string xPointName)
        {
            try
            {
                // EndUpdate in the finally block runs on every return path, including the early
                // ones inside the loops.
                TV.BeginUpdate();

                KXBuildDef xDef = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (xDef != null)
                {
                    // Top-level nodes are keyed by the point's xType in two digits, e.g. 3 gives
                    // "03".
                    int ParentIndex = TV.Nodes.IndexOfKey(Convert.ToString((xDef.xType).ToString("00")));
                    if (ParentIndex == -1)
                    {
                        // A missing type node ends the search here; the text search in the else
                        // branch is not tried.
                        return;
                    }
                    else
                    {
                        for (int i = 0; i < TV.Nodes[ParentIndex].Nodes.Count; i++)
                        {
                            foreach (TreeNode j in TV.Nodes[ParentIndex].Nodes[i].Nodes)
                            {
                                // Points are found by xBDKey at the second and third levels under
                                // the type node; the level-one node is expanded so the match is
                                // visible.
                                if (Convert.ToString(xDef.xBDKey) == j.Name)
                                {
                                    TV.Nodes[ParentIndex].Nodes[i].Expand();
                                    TV.SelectedNode = j;
                                    return;
                                }
                                else
                                {
                                    foreach (TreeNode k in j.Nodes)
                                    {
                                        if (Convert.ToString(xDef.xBDKey) == k.Name)
                                        {
                                            TV.Nodes[ParentIndex].Nodes[i].Expand();
                                            k.Expand();
                                            TV.SelectedNode = k;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no definition for the name, the whole tree is searched by node text
                    // instead, at the third and fourth levels.
                    foreach (TreeNode i in TV.Nodes)
                    {
                        foreach (TreeNode j in i.Nodes)
                        {
                            foreach (TreeNode k in j.Nodes)
                            {
                                if (k.Text == xPointName)
                                {
                                    j.Expand();
                                    TV.SelectedNode = k;
                                    return;
                                }

                                foreach (TreeNode l in k.Nodes)
                                {
                                    if (l.Text == xPointName)
                                    {
                                        k.Expand();
                                        TV.SelectedNode = l;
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
                return;
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        #endregion " Register - TreeView "

        private void xDrawCS(bool xFirst)
        {
            try
            {
                // Defaults used on the first draw; later draws copy the current view so refreshing
                // keeps the user's pan and zoom.
                double xVSize = 1;
                gPoint xViewCenter = new gPoint();

                try
                {
                    if (!xFirst)
                    {
                        xViewCenter = VD.BaseControl.ActiveDocument.ViewCenter;
                        xVSize = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception)
                { }

                // The current chainage picks which section file is opened.
                double xCurKM = KXChainages.CurKM;

                VD.CommandLine.History.Clear();

                List<string> xAllPtNames = KXCS.GetPointNames();
                xAllPtNames.RemoveAll(p => p.Contains("-CP-"));

                // The DXF is opened only when DrawCSSingle reports success; otherwise the document
                // keeps what it showed before.
                if (KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    // The chainage is formatted to seven digits with rounding, e.g. 1250.6 gives
                    // "CS-0001251.dxf" in the project's DWGCS folder.
                    string cCSTempDXFPath = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", xCurKM) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(cCSTempDXFPath);
                    VD.BaseControl.ActiveDocument.Palette.Background = Color.White;

                    if (xFirst)
                    {
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        // Centre and size are set back after Open, since opening the file replaces
                        // the view.
                        VD.BaseControl.ActiveDocument.ViewCenter = xViewCenter;
                        VD.BaseControl.ActiveDocument.ViewSize = xVSize;
                    }

                    VD.BaseControl.ActiveDocument.Redraw(true);
                }

                // Point names are drawn only when the list holds names; the document's actions are
                // then removed and it is redrawn.
                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }
            }
            catch (Exception)
            {
            }
        }

        #region " Slope Module "

        private void chkSlopeCondt_CheckedChanged(object sender, EventArgs e) // Slope
        {
            // The condition text can only be edited while the box is checked; Save and Update also
            // ignore the text when it is unchecked.
            txtSlopeCondt.Enabled = chkSlopeCondt.Checked;
        }

        private void txtSlopeCondt_MouseDoubleClick(object sender, MouseEventArgs e) // Slope
        {
            // The condition is picked in a separate dialog, and the chosen name is read back from
            // CQBVar.KX.CondName.
            KXFunctions.ShowFrmKXSelCondition();
            txtSlopeCondt.Text = CQBVar.KX.CondName;
        }

        private void RBPerSlope_CheckedChanged(object sender, EventArgs e) // Slope
        {
            try
            {
                // Each type radio sets its own default font; CheckedChanged fires on both checking
                // and unchecking, and the reload methods replace the font afterwards with the
                // stored one.
                lblFontSlope.Text = "KX-% Slope";
                mCurFontName = lblFontSlope.Text;
            }
            catch { }
        }

        private void rbtDegrees_CheckedChanged(object sender, EventArgs e) // Slope
        {
            try
            {
                lblFontSlope.Text = "KX-Slope-Degrees";
                mCurFontName = lblFontSlope.Text;
            }
            catch { }
        }

        private void RBSlope1inHor_CheckedChanged(object sender, EventArgs e) // Slope
        {
            try
            {
                lblFontSlope.Text = "KX-Slope-1-In-Hor";
                mCurFontName = lblFontSlope.Text;
            }
            catch { }
        }

        private void RBSideSlope_CheckedChanged(object sender, EventArgs e) // Slope
        {
            try
            {
                lblFontSlope.Text = "KX-Side-Slope";
                mCurFontName = lblFontSlope.Text;
            }
            catch { }
        }

        private void RBSlope_CheckedChanged(object sender, EventArgs e) // Slope
        {
            try
            {
                lblFontSlope.Text = "KX-Slope-Normal";
                mCurFontName = lblFontSlope.Text;
            }
            catch { }
        }

        #endregion
        #region " Global Declaration "

        private static int mVerNormalColorInd = -16777216;

        private static int mVerHeavyColorInd = -16777216;
        private static int mHorNormalColorInd = -16777216;
        private static int mHorHeavyColorInd = -16777216;
        private static int mVerticalColorInd = -16777216;
        /// <summary>
        /// Static, so the last chosen font carries over to the next instance of the form; it is
        /// written into xID on Save and Update.
        /// </summary>
        private static string mCurFontName = "KX-General";

        private static string mLinItem = "Dist";
        private static string mHWNItem = "HorWidth";
        /// <summary>
        /// Passed into every entry created by Save.
        /// </summary>
        private static string mPSNItem = "Slope";
        private static string mLPNItem = "RLPoint";
        private static string mVPNItem = "Vertical";
        private static string mVARItem = "Variable";
        private static string mTTRItem = "TTR";

        /// <summary>
        /// Static type number set by xPop from the combo; it filters every DwgDetails query and
        /// point lookup in this form.
        /// </summary>
        private static short mTypeNo = 0;

        private static string mHatchSeqOrLR = "Seq";

        /// <summary>
        /// Static, so the value from the latest constructor call is the one xSetTab reads.
        /// </summary>
        private static string mCaller = "";
        private static int mColorIndex = 0;

        /// <summary>
        /// Static, so all instances share the drawing document captured at Load.
        /// </summary>
        private static vdDocument mDocument;

        /// <summary>
        /// xDrawCS draws point names only when this list has entries.
        /// </summary>
        private List<string> mLstShowPtNames = new List<string>();
        #endregion

    }
}
