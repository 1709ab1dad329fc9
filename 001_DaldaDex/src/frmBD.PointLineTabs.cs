/*
 * Event handlers of the frmBD form for its point, PLine, circle, misc-line and multi-PLine tabs,
 * its Tools menu and its help-video buttons. Most handlers read the tab's controls and pass them
 * to static helpers such as KXBDPointsDef, KXBDPLines, KXBDCircle, gcKXBDLinesMisc and
 * gcKXBDPLinesMisc. After a successful save they rebuild TVGroupNames with KXBuildDefs.PopTV,
 * reselect a node with xSelectTreeNode and call xBuildAndDrawCS(false). Dialogs hand their results
 * back through shared CQBVar.KX fields (Point, CondName, ConVarName) and the CQBVar.Misc.Cancel
 * flag, which the handlers read as soon as the dialog returns. Color indexes picked by
 * double-click stay in form fields until the matching save, and most handlers drop exceptions in
 * an empty catch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using DaldaDex;

namespace DaldaDex
{
    partial class frmBD : Form
    {
        /// <summary>
        /// Appends the V2 value of every definition under the selected point group to
        /// mLstShowPtNames, then redraws. Levels 0 and 1 resolve to a three-character group key:
        /// level 0 uses the node itself and level 1 its parent. Levels 2 and 3 do the same with a
        /// seven-character key one tier deeper.
        /// </summary>
        private void mnuToolsAddToShowPtList_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds the key of the group whose members are collected. It stays empty when the
                // selected level is above 3, so nothing is added, but the redraw still runs.
                string xId = "";
                // SetCurTypeNo must succeed first, because the lookups below read
                // CQBVar.KX.TypeNo.
                if (!SetCurTypeNo()) return;
                if (TVGroupNames.SelectedNode == null) return;
                if (TVGroupNames.SelectedNode.Level == 0)
                {
                    xId = TVGroupNames.SelectedNode.Name;
                    // Only groups whose command type is "PointGroup" contribute points. If GetById
                    // finds nothing, the property access throws and the catch below shows the
                    // message.
                    if (KXBuildDefs.GetById(xId).xCMDType == "PointGroup")
                    {
                        // A definition belongs to the group when its six-digit xBDKey starts with
                        // the group key. For example, group "101" matches keys 101105 and 101230
                        // but not the ten-digit keys beneath them.
                        mLstShowPtNames.AddRange(KXBuildDefs.GetListByType(CQBVar.KX.TypeNo).
                            FindAll(p => p.xBDKey.ToString().Length == 6 && p.xBDKey.ToString().Substring(0, 3) == xId).Select(p => p.V2).ToList());
                    }
                }
                else if (TVGroupNames.SelectedNode.Level == 1)
                {
                    xId = TVGroupNames.SelectedNode.Parent.Name;
                    if (KXBuildDefs.GetById(xId).xCMDType == "PointGroup")
                    {
                        mLstShowPtNames.AddRange(KXBuildDefs.GetListByType(CQBVar.KX.TypeNo).
                            FindAll(p => p.xBDKey.ToString().Length == 6 && p.xBDKey.ToString().Substring(0, 3) == xId).Select(p => p.V2).ToList());
                    }
                }
                else if (TVGroupNames.SelectedNode.Level == 2)
                {
                    xId = TVGroupNames.SelectedNode.Name;
                    if (KXBuildDefs.GetById(xId).xCMDType == "PointGroup")
                    {
                        // At the deeper tier, member keys have ten digits and must start with the
                        // seven-character key of the selected node.
                        mLstShowPtNames.AddRange(KXBuildDefs.GetListByType(CQBVar.KX.TypeNo).
                            FindAll(p => p.xBDKey.ToString().Length == 10 && p.xBDKey.ToString().Substring(0, 7) == xId).Select(p => p.V2).ToList());
                    }
                }
                else if (TVGroupNames.SelectedNode.Level == 3)
                {
                    xId = TVGroupNames.SelectedNode.Parent.Name;
                    if (KXBuildDefs.GetById(xId).xCMDType == "PointGroup")
                    {
                        mLstShowPtNames.AddRange(KXBuildDefs.GetListByType(CQBVar.KX.TypeNo).
                            FindAll(p => p.xBDKey.ToString().Length == 10 && p.xBDKey.ToString().Substring(0, 7) == xId).Select(p => p.V2).ToList());
                    }
                }
                // Runs on every path that passes the early returns, even when no group matched and
                // nothing was added.
                xBuildAndDrawCS(false);
            }
            catch (Exception ex)
            {
                // Unlike most handlers in this form, this one reports the failure text instead of
                // swallowing it.
                MessageBox.Show(ex.Message);
            }
       }
        private void mnuToolsExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void mnuVideoTwoLaneByComp_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("HC-002", true);
            }
            catch { }
        }
        private void mnuVideoProgressLevel_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("HC-031", true);
            }
            catch { }
        }
        private void mnuVideoSHWidening_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("HC-101", true);
            }
            catch { }
        }
        private void mnuVideosByComp_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("HC-003", true);
            }
            catch { }
        }
        private void mnuVideoDwgBlocks_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("HC-030", true);
            }
            catch { }
        }
        private void mnuVideosaboutPointLine_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("HP-001", true);
            }
            catch { }
        }
        /// <summary>
        /// Opens the chainage dialog modally and disposes it, then redraws, because the dialog may
        /// have changed data that the drawing uses.
        /// </summary>
        private void MSCH_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXChainages frm = new frmKXChainages();
                frm.ShowDialog();
                frm.Dispose();
                xBuildAndDrawCS(false);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Save and Update are enabled only for nodes whose numeric name exceeds 999, such as
        /// "101105". Category nodes like "101" disable both buttons. A non-numeric name throws, and
        /// the empty catch leaves the buttons in their previous state.
        /// </summary>
        private void TVPointStyle_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (Convert.ToInt32(TVPointStyle.SelectedNode.Name) > 999)
                {
                    btnPointSave.Enabled = true;
                    btnPointUpdate.Enabled = true;
                    // Hands every label, text box and the condition controls to KXBDPointsDef,
                    // which sets them up for the selected style.
                    KXBDPointsDef.ShowControls(TVPointStyle, lblPoint1, lblPoint3, lblPoint4, lblPoint5, lblPoint6, lblPoint7, lblPoint8,
                        lblPoint9, lblPoint10, lblPoint11, txtPoint1, txtPoint3, txtPoint4, txtPoint5, txtPoint6,
                        txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11, CHKPointsCondition, txtCondition);
                }
                else
                {
                    btnPointSave.Enabled = false;
                    btnPointUpdate.Enabled = false;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The style "104104" takes its first value from the existing-points picker and keeps the
        /// old text if the picker was cancelled. Every other style delegates to KXBDPointsDef with
        /// a side suffix taken from the type name.
        /// </summary>
        private void txtPoint1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVPointStyle.SelectedNode.Name == "104104")
                {
                    frmKXExistingPoints frm = new frmKXExistingPoints(true);
                    frm.ShowDialog();
                    frm.Dispose();
                    if (!CQBVar.Misc.Cancel)
                        txtPoint1.Text = CQBVar.KX.Point;
                }
                else
                {
                    // The suffix is the last two characters of CmbTypes.Text, kept only when they
                    // read "-r" or "-l" in any case, with the original case preserved. For
                    // example, "Road-L" gives "-L", "Main" gives "in" and then "", and any text of
                    // two characters or fewer gives "".
                    string xPostFix = CmbTypes.Text;
                    if (xPostFix.Length > 2)
                        xPostFix = xPostFix.Substring(xPostFix.Length - 2);
                    else
                        xPostFix = "";
                    if (xPostFix.ToLower() != "-r" && xPostFix.ToLower() != "-l")
                        xPostFix = "";
                    KXBDPointsDef.txtPoint1_MouseDoubleHandler(txtPoint1, xPostFix);
                }
            }
            catch (Exception) { }
        }
        private void txtPoint5_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
               KXBDPointsDef.txtPoint5_MouseDoubleClickHandler(TVPointStyle, txtPoint5);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Opens the picker for all points (the constructor argument is false) and copies
        /// CQBVar.KX.Point into the box after the dialog closes.
        /// </summary>
        private void txtPoint3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                frmKXExistingPoints frm = new frmKXExistingPoints(false);
                frm.ShowDialog();
                frm.Dispose();
                txtPoint3.Text = CQBVar.KX.Point;
            }
            catch (Exception) { }
        }
        private void txtPoint6_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXBDPointsDef.txtPoint6_MouseDoubleClickHandler(TVPointStyle, txtPoint6);
            }
            catch (Exception) { }
        }
        private void txtPoint7_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXBDPointsDef.txtPoint7_MouseDoubleClickHandler(TVPointStyle, txtPoint7);
            }
            catch (Exception) { }
        }
        private void txtPoint8_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXBDPointsDef.txtPoint8_MouseDoubleClickHandler(TVPointStyle, txtPoint8);
            }
            catch (Exception) { }
        }
        private void txtPoint9_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXBDPointsDef.txtPoint9_MouseDoubleClickHandler(TVPointStyle, txtPoint9);
            }
            catch (Exception) { }
        }
        private void txtPoint10_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXBDPointsDef.txtPoint10_MouseDoubleClickHandler(TVPointStyle, txtPoint10);
            }
            catch (Exception) { }
        }
        private void txtPoint11_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXBDPointsDef.txtPoint11_MouseDoubleClickHandler(TVPointStyle, txtPoint11);
            }
            catch (Exception) { }
        }
        private void txtPoint4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXBDPointsDef.txtPoint4_MouseDoubleClickHandler(TVPointStyle, txtPoint4);
            }
            catch (Exception) { }
        }
        private void txtPoint3_TextChanged(object sender, EventArgs e)
        {

        }
        private void txtPointP7_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Chooses a help video from the first three characters of the selected style name. Within
        /// the 103 and 104 groups only the listed names have a video, and other names there do
        /// nothing. Any prefix outside 101 to 104 shows the "released shortly" message. A name
        /// shorter than three characters throws inside Substring, and the empty catch absorbs it.
        /// </summary>
        private void btnPointsVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVPointStyle.SelectedNode == null) return;
                string xName = TVPointStyle.SelectedNode.Name;
                string xPrefix = xName.Substring(0, 3);
                if (xPrefix.Substring(0, 3) == "101")
                {
                    HelpVideos.xShowKX("HP-002", true);
                }
                else if (xPrefix.Substring(0, 3) == "102")
                {
                    HelpVideos.xShowKX("HP-003", true);
                }
                else if (xPrefix.Substring(0, 3) == "103")
                {
                    if (xName == "103105")
                        HelpVideos.xShowKX("HP-004", true);
                    else if (xName == "103104")
                        HelpVideos.xShowKX("HP-004", true);
                    else if (xName == "103110")
                        HelpVideos.xShowKX("HP-006", true);
                }
                else if (xPrefix.Substring(0, 3) == "104")
                {
                    if (xName == "104101")
                        HelpVideos.xShowKX("HP-005", true);
                }
                else
                {
                    MessageBox.Show("Videos Will Be Released Shortly");
                }
            }
            catch { }
        }
        /// <summary>
        /// ShowFrmKXSelCondition takes no arguments, so the chosen condition name comes back
        /// through CQBVar.KX.CondName.
        /// </summary>
        private void txtCondition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition();
                txtCondition.Text = CQBVar.KX.CondName;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Saves a new point. xIsEdit is false and xId is 0, so SavePoint works in add mode and
        /// reports the new sequence number through the out parameter, which replaces the 0 passed
        /// in.
        /// </summary>
        private void btnPointSave_Click(object sender, EventArgs e)
        {
            try
            {
                int xSeqNo = 0;
                bool xIsEdit = false;
                int xId = 0;
                // The name is read before SavePoint runs, so the value appended to the show list
                // is the one that was submitted.
                string xPoint = txtPoint1.Text;
                if (!KXBDPointsDef.SavePoint(TVGroupNames, CmbTypes, TVPointStyle, txtPoint1, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8,
                   txtPoint9, txtPoint10, txtPoint11, CHKPointsCondition, txtCondition, CQBVar.KX.TypeNo, xIsEdit, xSeqNo, out xSeqNo, xId))
                {
                    MessageBox.Show("Invalid Data"); return;
                }
                // The new point joins the show list only when the list already has entries. An
                // empty list is left empty.
                if (mLstShowPtNames.Count > 0)
                {
                    mLstShowPtNames.Add(xPoint);
                }
                // The tree is repopulated before the selection call, so xSelectTreeNode looks up
                // the new number among the rebuilt nodes.
                KXBuildDefs.PopTV(TVGroupNames);
                xBuildAndDrawCS(false);
                KXBuildDefs.xSelectTreeNode(TVGroupNames, xSeqNo, false);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Updates the definition behind the selected tree node. It proceeds only when either of
        /// the form's two stored command types is "PointGroup".
        /// </summary>
        private void btnPointUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVGroupNames.SelectedNode == null) return;
                if (mCMDType3 != "PointGroup" && mCMDType7 != "PointGroup") return;
                KXBuildDef xKXBD = new KXBuildDef();
                // A ten-character selected key means the deeper tier, so the ten-digit main key is
                // looked up. Any other length uses the six-digit main key.
                if (mSelKey.Length == 10)
                {
                    xKXBD = KXBuildDefs.GetById(Convert.ToInt32(mMainKey10));
                }
                else
                {
                    xKXBD = KXBuildDefs.GetById(Convert.ToInt32(mMainKey6));
                }
                if (xKXBD == null) return;
                bool xIsEdit = true;
                // In edit mode SavePoint receives the definition's xBDKey in the xSeqNo position
                // and its xSeqNo in the xId position.
                int xSeqNo = xKXBD.xBDKey;
                int xId = xKXBD.xSeqNo;
                if (!KXBDPointsDef.SavePoint(TVGroupNames, CmbTypes, TVPointStyle, txtPoint1, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8,
                    txtPoint9, txtPoint10, txtPoint11, CHKPointsCondition, txtCondition, CQBVar.KX.TypeNo, xIsEdit, xSeqNo, out xSeqNo, xId)) return;
                // The node name is saved before PopTV replaces the nodes and is then used to
                // reselect the same key. Convert.ToInt32 throws if the name is not numeric.
                string xText = TVGroupNames.SelectedNode.Name;
                KXBuildDefs.PopTV(TVGroupNames);
                KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xText), false);
                xBuildAndDrawCS(false); 
            }
            catch (Exception) { }
        }
        private void btnPointExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Unchecking disables the condition box and also clears its text, so a disabled box never
        /// holds a condition name.
        /// </summary>
        private void CHKPointsCondition_CheckedChanged(object sender, EventArgs e)
        {
            if (CHKPointsCondition.Checked)
            {
                txtCondition.Enabled = true;
            }
            else
            {
                txtCondition.Enabled = false; txtCondition.Text = "";
            }
        }
        /// <summary>
        /// Clears the selected-point list first, so a group node (three-character name) leaves it
        /// empty. For a PLine node, KXBDPLines.PopInReverse refills the list and the condition
        /// controls.
        /// </summary>
        private void TVPLineSeq_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TVPLineSelPoints.Nodes.Clear();
                if (TVPLine.SelectedNode.Name.Length == 3) return;
                KXBDPLines.PopInReverse(TVPLine, CmbTypes, TVPLineSelPoints, TVGroupNames, ChkPLineCondition, txtPLineCondition);
            }
            catch (Exception) { }
        }
        private void TVPLineSeqPoints_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            btnPLineSeqAdd_Click(sender, e);
        }
        /// <summary>
        /// Needs a PLine node numbered 999 or above and a chosen point. The point is added only if
        /// KXBuildDefs.PointExists accepts its text, and it is used as both key and label. No check
        /// is made against points already in the list.
        /// </summary>
        private void btnPLineSeqAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVPLine.SelectedNode == null || Convert.ToInt32(TVPLine.SelectedNode.Name) < 999)
                {
                    MessageBox.Show("Select PLine To Define", "CalQuan");
                    return;
                }
                if (TVPLinePoints.SelectedNode == null)
                {
                    MessageBox.Show("Select Point", "CalQuan");
                    return;
                }
                if (KXBuildDefs.PointExists(TVPLinePoints.SelectedNode.Text, false))
                {
                    TVPLineSelPoints.Nodes.Add(TVPLinePoints.SelectedNode.Text, TVPLinePoints.SelectedNode.Text);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// After a removal the selection stays at the same index, or moves back one when the last
        /// item was removed. For example, removing index 2 of 3 leaves 2 nodes and selects index 1.
        /// When the list becomes empty, Nodes[0] throws and the empty catch leaves nothing
        /// selected.
        /// </summary>
        private void btnPLineSeqDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVPLineSelPoints.SelectedNode == null) return;
                int xIndex = TVPLineSelPoints.SelectedNode.Index;
                TVPLineSelPoints.Nodes.RemoveAt(xIndex);
                if (TVPLineSelPoints.Nodes.Count == xIndex) xIndex--;
                if (xIndex < 0) xIndex = 0;
                TVPLineSelPoints.SelectedNode = TVPLineSelPoints.Nodes[xIndex];
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Moves the selected point up one place by removing the same TreeNode object and
        /// reinserting it at index - 1. Selection is set again because the removal clears it.
        /// </summary>
        private void btnPLineSeqUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVPLineSelPoints.SelectedNode == null) return;
                if (TVPLineSelPoints.SelectedNode.Index > 0)
                {
                    int xIndex = TVPLineSelPoints.SelectedNode.Index;
                    TreeNode xNode = TVPLineSelPoints.SelectedNode;
                    TVPLineSelPoints.Nodes.RemoveAt(xIndex);
                    TVPLineSelPoints.Nodes.Insert(xIndex - 1, xNode);
                    TVPLineSelPoints.SelectedNode = TVPLineSelPoints.Nodes[xIndex - 1];
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Mirror of the move-up handler. The last node is skipped by the bounds check, and the
        /// moved node is reselected at index + 1.
        /// </summary>
        private void btnPLineSeqDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVPLineSelPoints.SelectedNode == null) return;
                if (TVPLineSelPoints.SelectedNode.Index < TVPLineSelPoints.Nodes.Count - 1)
                {
                    int xIndex = TVPLineSelPoints.SelectedNode.Index;
                    TreeNode xNode = TVPLineSelPoints.SelectedNode;
                    TVPLineSelPoints.Nodes.RemoveAt(xIndex);
                    TVPLineSelPoints.Nodes.Insert(xIndex + 1, xNode);
                    TVPLineSelPoints.SelectedNode = TVPLineSelPoints.Nodes[xIndex + 1];
                }
            }
            catch (Exception) { }
        }
        private void txtPLineSeqCondition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition();
                txtPLineCondition.Text = CQBVar.KX.CondName;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Nothing is refreshed when SavePLineSeq reports failure. On success the tree is rebuilt
        /// and a node is reselected from the saved selection name.
        /// </summary>
        private void btnPLineSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!KXBDPLines.SavePLineSeq(CmbTypes, TVPLine, TVPLineSelPoints, TVGroupNames, ChkPLineCondition, txtPLineCondition, CQBVar.KX.TypeNo)) return;
                string xText = TVGroupNames.SelectedNode.Name;
                KXBuildDefs.PopTV(TVGroupNames);
                // A name longer than six characters reselects by its first seven digits with the
                // flag true. Otherwise the first three digits are used with the flag false. For
                // example, "1011234" gives 1011234 and "101105" gives 101.
                if (xText.Length > 6)
                {
                    int xVal = Convert.ToInt32(xText.Substring(0, 7));
                    KXBuildDefs.xSelectTreeNode(TVGroupNames, xVal, true);
                }
                else
                {
                    int xVal = Convert.ToInt32(xText.Substring(0, 3));
                    KXBuildDefs.xSelectTreeNode(TVGroupNames, xVal, false);
                }
                xBuildAndDrawCS(false); 
            }
            catch (Exception) { }
        }
        private void btnPLineExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception) { }
        }
        private void btnPLineVideo_Click(object sender, EventArgs e)
        {
            HelpVideos.xShowKX("HP-001", true);
        }
        /// <summary>
        /// Same rule as the point condition box: unchecking disables the text and clears it.
        /// </summary>
        private void ChkPLineCondition_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkPLineCondition.Checked)
            {
                txtPLineCondition.Enabled = true;
            }
            else
            {
                txtPLineCondition.Enabled = false; txtPLineCondition.Text = "";
            }
        }
        /// <summary>
        /// The chosen color index comes back through the out parameter and is stored in
        /// mCircleColorIndex until btnCircleSave_Click passes it to SaveCircle.
        /// </summary>
        private void txtCircleColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXBDCircle.txtCircleColor_MouseDoubleClickHandler(txtCircleColor, out mCircleColorIndex);
            }
            catch (Exception) { }
        }
        private void txtCircleRadius_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // ShowFrmCV takes no arguments, so ParameterFlag is set in the shared CQBVar.KX state
            // before the call. "R" is used for the radius and "Theta" for both angles.
            CQBVar.KX.ParameterFlag = "R";
            KXFunctions.ShowFrmCV();
            // The returned name is copied only when the dialog was not cancelled, so a cancel
            // keeps the existing text.
            if (!CQBVar.Misc.Cancel) txtCircleRadius.Text = CQBVar.KX.ConVarName;
        }
        private void txtCircleStart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CQBVar.KX.ParameterFlag = "Theta";
            KXFunctions.ShowFrmCV();
            if (!CQBVar.Misc.Cancel) txtCircleStart.Text = CQBVar.KX.ConVarName;
        }
        private void txtCircleEnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CQBVar.KX.ParameterFlag = "Theta";
            KXFunctions.ShowFrmCV();
            if (!CQBVar.Misc.Cancel) txtCircleEnd.Text = CQBVar.KX.ConVarName;
        }
        private void btnCircleVideos_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Videos Will Be Released Shortly");
        }
        private void btnCircleExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Unlike the point and PLine condition boxes, unchecking here only disables the text and
        /// keeps any condition name already entered.
        /// </summary>
        private void CHKCircleCondition_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (CHKCircleCondition.Checked)
                {
                    txtCircleCondition.Enabled = true;
                }
                else
                {
                    txtCircleCondition.Enabled = false;
                }
            }
            catch (Exception) { }
        }
        private void txtCircleCondition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition();
                txtCircleCondition.Text = CQBVar.KX.CondName;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// SaveCircle returns the number of the stored circle through xCircleOuputNo. The tree is
        /// rebuilt, reselected and redrawn only when the save succeeds.
        /// </summary>
        private void btnCircleSave_Click(object sender, EventArgs e)
        {
            try
            {
                int xCircleOuputNo = 0;
                if (KXBDCircle.SaveCircle(CmbTypes, txtCircleName, TVCircleCenPoints, txtCircleColor, txtCircleLayers, txtCircleRadius,
                    txtCircleStart, txtCircleEnd, TVGroupNames, CHKCircleCondition, txtCircleCondition, CQBVar.KX.TypeNo, mCircleColorIndex, out xCircleOuputNo))
                {
                    KXBuildDefs.PopTV(TVGroupNames);
                    KXBuildDefs.xSelectTreeNode(TVGroupNames, xCircleOuputNo, false);
                    xBuildAndDrawCS(false); 
                }
            }
            catch (Exception) { }
        }
        private void txtMLColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Stores the picked index in mLineMiscColoIndex, which btnMLSave_Click later
                // passes to SaveLineMisc.
                gcKXBDLinesMisc.txtColor_MouseDoubleClickHandler(txtMLColor, out mLineMiscColoIndex);
            }
            catch (Exception) { }
        }
        private void btnMLVideo_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("HM-001", true);
            }
            catch { }
        }
        /// <summary>
        /// As with the circle box, unchecking disables the condition text but does not clear it.
        /// </summary>
        private void CHKMLCondition_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (CHKMLCondition.Checked)
                {
                    txtMLCondition.Enabled = true;
                }
                else
                {
                    txtMLCondition.Enabled = false;
                }
            }
            catch (Exception) { }
        }
        private void txtMLCondition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition(); 
                txtMLCondition.Text = CQBVar.KX.CondName;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// SaveLineMisc reads both point trees and returns the new item number, which is used to
        /// reselect the node after the tree is rebuilt.
        /// </summary>
        private void btnMLSave_Click(object sender, EventArgs e)
        {
            try
            {
                int xLineMiscNo = 0;
                if (!gcKXBDLinesMisc.SaveLineMisc(CmbTypes, txtMLName, TVMLPoints1, TVMLPoints2, TVGroupNames, txtMLColor, txtMLLayer,
                    CHKMLCondition, txtMLCondition, CQBVar.KX.TypeNo, mLineMiscColoIndex, out xLineMiscNo)) return;
                KXBuildDefs.PopTV(TVGroupNames);
                KXBuildDefs.xSelectTreeNode(TVGroupNames, xLineMiscNo, false);
                xBuildAndDrawCS(false);
            }
            catch (Exception) { }
        }
        private void btnMLExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Same pattern as the PLine tab: the selected-point list is cleared and refilled from
        /// gcKXBDPLinesMisc.PopInReverse unless the node is a three-character group. The other
        /// handlers in this tab re-run this method with dummy arguments to refresh the list, since
        /// it reads TVMPLines.SelectedNode directly.
        /// </summary>
        private void TVMPLines_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TVMPLineSelPoints.Nodes.Clear();
                if (TVMPLines.SelectedNode.Name.Length == 3) return;
                gcKXBDPLinesMisc.PopInReverse(TVMPLines, CmbTypes, TVMPLineSelPoints, TVGroupNames, chkMPLinesCondition, txtMPLinesCondition, txtCircleRadius);
            }
            catch (Exception) { }
        }
        private void TVMPLinePoints_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            btnMPLinesAdd_Click(sender, e);
        }
        /// <summary>
        /// Each node name in the selected-point list is a definition id. Selecting a node shows
        /// that definition's V3 in the radius box, and a missing definition leaves the box
        /// unchanged.
        /// </summary>
        private void TVMPLineSelPoints_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                int xIndex = TVMPLineSelPoints.SelectedNode.Index;
                KXBuildDef xKXBD = KXBuildDefs.GetById(Convert.ToInt32(TVMPLineSelPoints.Nodes[xIndex].Name));
                if (xKXBD == null) return;
                txtMPLinesRadius.Text = xKXBD.V3;
            }
            catch { }
        }
        private void btnMPLinesVideo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Videos Will Be Released Shortly");
        }
        /// <summary>
        /// Reordering swaps the xSeqNo values of the selected definition and the one above it
        /// directly on the objects GetById returns. The list is then rebuilt and the selection
        /// placed at xIndex - 1.
        /// </summary>
        private void btnMPLinesMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVMPLineSelPoints.SelectedNode == null) return;
                // The first item cannot move up, and a missing definition on either side aborts
                // before any value is changed.
                if (TVMPLineSelPoints.SelectedNode.Index == 0) return;
                int xIndex = TVMPLineSelPoints.SelectedNode.Index;
                KXBuildDef xKXBD2 = KXBuildDefs.GetById(TVMPLineSelPoints.Nodes[xIndex - 1].Name);
                KXBuildDef xKXBD1 = KXBuildDefs.GetById(TVMPLineSelPoints.Nodes[xIndex].Name);
                if (xKXBD1 == null || xKXBD2 == null) return;
                int xTemp = xKXBD2.xSeqNo;
                xKXBD2.xSeqNo = xKXBD1.xSeqNo;
                xKXBD1.xSeqNo = xTemp;
                // The sender and event arguments are placeholders. The refreshed content comes
                // from TVMPLines.SelectedNode.
                TVMPLines_AfterSelect(new object(), new System.Windows.Forms.TreeViewEventArgs(new System.Windows.Forms.TreeNode()));
                TVMPLineSelPoints.SelectedNode = TVMPLineSelPoints.Nodes[xIndex - 1];
                xBuildAndDrawCS(false); 
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Mirror of the move-up handler: the last item is skipped, and the selected definition
        /// swaps xSeqNo with the one below it.
        /// </summary>
        private void btnMPLinesMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVMPLineSelPoints.SelectedNode == null) return;
                if (TVMPLineSelPoints.SelectedNode.Index == TVMPLineSelPoints.Nodes.Count - 1) return;
                int xIndex = TVMPLineSelPoints.SelectedNode.Index;
                KXBuildDef xKXBD1 = KXBuildDefs.GetById(Convert.ToInt32(TVMPLineSelPoints.Nodes[xIndex].Name));
                KXBuildDef xKXBD2 = KXBuildDefs.GetById(Convert.ToInt32(TVMPLineSelPoints.Nodes[xIndex + 1].Name));
                if (xKXBD1 == null || xKXBD2 == null) return;
                int xTemp = xKXBD1.xSeqNo;
                xKXBD1.xSeqNo = xKXBD2.xSeqNo;
                xKXBD2.xSeqNo = xTemp;
                TVMPLines_AfterSelect(new object(), new System.Windows.Forms.TreeViewEventArgs(new System.Windows.Forms.TreeNode()));
                TVMPLineSelPoints.SelectedNode = TVMPLineSelPoints.Nodes[xIndex + 1];
                xBuildAndDrawCS(false); 
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Deletes the definition whose id is the selected node's name, then rebuilds the list and
        /// redraws. The selection keeps its index, or steps back one when the last item was
        /// removed. When the list is now empty the index becomes -1 and nothing is selected.
        /// </summary>
        private void btnMPLinesRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVMPLineSelPoints.SelectedNode == null) return;
                int xIndex = TVMPLineSelPoints.SelectedNode.Index;
                int xId = Convert.ToInt32(TVMPLineSelPoints.Nodes[xIndex].Name);
                KXBuildDefs.DeleteByBDKey(xId);
                TVMPLines_AfterSelect(new object(), new System.Windows.Forms.TreeViewEventArgs(new System.Windows.Forms.TreeNode()));
                xBuildAndDrawCS(false);
                if (xIndex > TVMPLineSelPoints.Nodes.Count - 1) xIndex--;
                if (xIndex == -1) return;
                TVMPLineSelPoints.SelectedNode = TVMPLineSelPoints.Nodes[xIndex];
            }
            catch (Exception) { }
        }
        private void btnMPLinesAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a multi-PLine node numbered 999 or above and an existing point.
                if (TVMPLines.SelectedNode == null || Convert.ToInt32(TVMPLines.SelectedNode.Name) < 999)
                {
                    MessageBox.Show("Select PLine To Define", "CalQuan");
                    return;
                }
                if (TVMPLinePoints.SelectedNode == null)
                {
                    MessageBox.Show("Select Point", "CalQuan");
                    return;
                }
                if (!KXBuildDefs.PointExists(TVMPLinePoints.SelectedNode.Text, false)) return;
                double xVal = 0;
                // An empty radius defaults to "0", so a blank box passes the check below.
                if (txtMPLinesRadius.Text == "") txtMPLinesRadius.Text = "0";
                // The radius must either parse as a double or name a known parameter. For example,
                // "2.5" passes, while "R1" passes only if KXParameters.Exists("R1") is true.
                if (!(double.TryParse(txtMPLinesRadius.Text, out xVal) || KXParameters.Exists(txtMPLinesRadius.Text)))
                {
                    MessageBox.Show("InValid Radius");
                    return;
                }
                // The save only runs once the radius has passed the check.
                xMPLineSave();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Unchecking disables the multi-PLine condition box and clears its text.
        /// </summary>
        private void chkMPLinesCondition_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMPLinesCondition.Checked)
            {
                txtMPLinesCondition.Enabled = true;
            }
            else
            {
                txtMPLinesCondition.Enabled = false; txtMPLinesCondition.Text = "";
            }
        }
    }
}
