/*
 * Runs the data-edit, level-edit and component tabs of the frmBD form, and draws and erases
 * temporary highlight markers on the section drawing. Double-click handlers fill text boxes from
 * pickers or from shared values in CQBVar.KX. The Save and Update buttons then pass those boxes to
 * gcKXBDDataEdit, KXBDLevelEdit or KXBDCompDef. After a successful save, each button rebuilds
 * TVGroupNames with KXBuildDefs.PopTV, selects the affected node again and redraws with
 * xBuildAndDrawCS. Update buttons first find the edited KXBuildDef through mSelKey with mMainKey6
 * or mMainKey10, and check mCMDType3/mCMDType7 for the matching group type. ShowGBox enables only
 * the tab for the current group type, and xHighLiteEntity erases markers tagged with a "Temp"
 * property before drawing new ones.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;

namespace DaldaDex
{
    partial class frmBD : System.Windows.Forms.Form
    {
        #region Events

        #region General Events

        #region btnMPLinesExit_Click

        /// <summary>
        /// Closes the form. Any exception raised while closing is swallowed, so the button never
        /// shows an error.
        /// </summary>
        private void btnMPLinesExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }
        #endregion

        #region "txtMPLinesCondition_MouseDoubleClick"

        /// <summary>
        /// Opens the condition picker, then copies CQBVar.KX.CondName into the multi-polyline
        /// condition box. No cancel flag is checked here, so whatever CondName holds after the
        /// picker closes is written to the box.
        /// </summary>
        private void txtMPLinesCondition_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition();
                txtMPLinesCondition.Text = CQBVar.KX.CondName;
            }
            catch (Exception)
            { }
        }

        #endregion
        #endregion

        #region DataEdit

        #region lstDataEdit_SelectedIndexChanged

        /// <summary>
        /// Selection changes in lstDataEdit do nothing, because this handler has an empty body.
        /// </summary>
        private void lstDataEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region txtDEPoint1_MouseDoubleClick

        /// <summary>
        /// Point 1 is handed to gcKXBDDataEdit together with the Point 2 box, so the shared handler
        /// receives both boxes at once. Any exception from it is ignored.
        /// </summary>
        private void txtDEPoint1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try 
            {
                gcKXBDDataEdit.txtCDPoint1_MouseDoubleClickHandler(txtDEPoint1, txtDEPoint2);
            }
            catch (Exception)
            { }

        }
        #endregion

        #region txtDEPoint2_MouseDoubleClick

        /// <summary>
        /// Unlike the other point handlers, this one has no try/catch. It only assigns text from
        /// one box to another.
        /// </summary>
        private void txtDEPoint2_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Double-clicking copies Point 1 into Point 2 without opening a picker.
            txtDEPoint2.Text = txtDEPoint1.Text;
        }

        #endregion

        #region txtDEPoint3_MouseDoubleClick

        private void txtDEPoint3_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The existing-points dialog is built with false, shown modally and disposed
                // before its result is read. The chosen point is still available after disposal
                // because it is read from CQBVar.KX.Point and not from the dialog object.
                frmKXExistingPoints oFrmKXExistingPoints = new frmKXExistingPoints(false);
                oFrmKXExistingPoints.ShowDialog();
                oFrmKXExistingPoints.Dispose();
                // The picked point is taken from shared state only when the dialog was not
                // cancelled.
                if (CQBVar.Misc.Cancel == false)
                {
                    txtDEPoint3.Text = CQBVar.KX.Point;
                }
            }
            catch (Exception)
            { }

        }
        #endregion

        #region txtDEPoint4_MouseDoubleClick

        private void txtDEPoint4_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Point 4 is the only data-edit handler that also receives mDocument, alongside
                // the data-edit tree and its own box.
                gcKXBDDataEdit.txtCDPoint4_MouseDoubleClickHandler(mDocument, TVDataEdit, txtDEPoint4);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtDEPoint5_MouseDoubleClick

        private void txtDEPoint5_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Points 5 to 9 each pass the data-edit tree TVDataEdit and their own box to the
                // matching gcKXBDDataEdit handler.
                gcKXBDDataEdit.txtCDPoint5_MouseDoubleClickHandler(TVDataEdit, txtDEPoint5);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtDEPoint6_MouseDoubleClick

        private void txtDEPoint6_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                gcKXBDDataEdit.txtCDPoint6_MouseDoubleClickHandler(TVDataEdit, txtDEPoint6);
            }
            catch(Exception)
            { }
        }
        #endregion

        #region txtDEPoint8_MouseDoubleClick

        private void txtDEPoint8_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                gcKXBDDataEdit.txtCDPoint8_MouseDoubleClickHandler(TVDataEdit, txtDEPoint8);
            }
            catch (Exception)
            { }

        }
        #endregion

        #region txtDEPoint7_MouseDoubleClick

        private void txtDEPoint7_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                gcKXBDDataEdit.txtCDPoint7_MouseDoubleClickHandler(TVDataEdit, txtDEPoint7);
            }
            catch (Exception)
            { }

        }
        #endregion

        #region txtDEPoint9_MouseDoubleClick

        private void txtDEPoint9_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                gcKXBDDataEdit.txtCDPoint9_MouseDoubleClickHandler(TVDataEdit, txtDEPoint9);
            }
            catch (Exception)
            { }
        }
        #endregion


        #region CHKDECondition_CheckedChanged
        /// <summary>
        /// Keeps the data-edit condition box's Enabled state in step with its checkbox.
        /// </summary>
        private void CHKDECondition_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (CHKDECondition.Checked == true)
                {
                    txtDECondition.Enabled = true;
                }
                else
                {
                    txtDECondition.Enabled = false;
                }
            }
            catch (Exception)
            { }

        }
        #endregion

        #region txtDECondition_MouseDoubleClick

        /// <summary>
        /// Fills the data-edit condition box from the condition picker, the same way as the
        /// multi-polyline condition handler, again without a cancel check.
        /// </summary>
        private void txtDECondition_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition();
                txtDECondition.Text = CQBVar.KX.CondName;
            }
            catch (Exception)
            { }
        }

        #endregion

        #region btnDESave_Click

        /// <summary>
        /// Saves a new data-edit entry from the nine point boxes and the condition. It then
        /// rebuilds the group tree, selects the new node by the id that Save returned, and redraws
        /// the section. If Save returns false, the tree and drawing are left as they were. Unlike
        /// the update path, any exception here is shown in a message box.
        /// </summary>
        private void btnDESave_Click(object sender, EventArgs e)
        {
            try
            {
                // With xUpdate set to false and a key of 0, Save treats this call as a new entry
                // and not as an edit of an existing definition.
                bool xUpdate = false;
                // Save returns the new id through this value. It is then used to select the new
                // node after the tree is rebuilt.
                int xHoldId = 0;//return value for "New",which will highlight TV Node
                int xKeyDataEditGroup = 0;
                // Save receives the type combo box, both trees, all nine point boxes, the
                // condition controls and the current type number. It reports success as a bool and
                // returns the new id through xHoldId.
                if (gcKXBDDataEdit.Save(CmbTypes, TVDataEdit, TVGroupNames, txtDEPoint1, txtDEPoint2,
                    txtDEPoint3, txtDEPoint4, txtDEPoint5, txtDEPoint6, txtDEPoint7, txtDEPoint8,
                    txtDEPoint9, CHKDECondition, txtDECondition, CQBVar.KX.TypeNo, xUpdate, 0,
                    out xHoldId, xKeyDataEditGroup) == false)
                {
                    return;
                }
                // PopTV rebuilds the group tree, and the old selection is lost with it. That is
                // why the new node is selected again afterwards by xHoldId.
                KXBuildDefs.PopTV(TVGroupNames);
                KXBuildDefs.xSelectTreeNode(TVGroupNames, xHoldId, false);
                // The section is redrawn only after the tree is rebuilt and reselected, so the
                // drawing matches the saved data.
                xBuildAndDrawCS(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region btnDEUpdate_Click

        /// <summary>
        /// Updates the data-edit entry behind the current selection. It runs only when a group node
        /// is selected and either command-type field equals "CalculateDataGroup". Otherwise it
        /// returns without a message.
        /// </summary>
        private void btnDEUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVGroupNames.SelectedNode == null)
                {
                    return;
                }
                if (mCMDType3 != "CalculateDataGroup" && mCMDType7 != "CalculateDataGroup")
                {
                    return;
                }
                // The new KXBuildDef is replaced on both branches below by the result of GetById.
                KXBuildDef oKXBuildDef = new KXBuildDef();
                // A ten-character selected key resolves through mMainKey10. Any other length falls
                // back to mMainKey6.
                if (mSelKey.Length == 10)
                {
                    oKXBuildDef = KXBuildDefs.GetById(Convert.ToInt32(mMainKey10));
                }
                else
                {
                    oKXBuildDef = KXBuildDefs.GetById(Convert.ToInt32(mMainKey6));
                }
                // GetById can return null. In that case the update stops silently and nothing is
                // saved.
                if (oKXBuildDef == null)
                {
                    return;
                }
                bool xUpdate = true;
                // The definition's xBDKey identifies the entry that Save is to overwrite.
                int xKeyDataEditGroup = oKXBuildDef.xBDKey;
                // On update, the existing sequence number is passed in so the edited entry keeps
                // its place in the tree.
                int xHoldId = oKXBuildDef.xSeqNo;//return val of "New",which will highlight TV Node.Oherwise pass seq of existing "Level"
                // The key goes in and comes out through the same variable, and the existing
                // sequence number is passed as the last argument.
                if (gcKXBDDataEdit.Save(CmbTypes, TVDataEdit, TVGroupNames,
                    txtDEPoint1, txtDEPoint2, txtDEPoint3, txtDEPoint4, txtDEPoint5,
                    txtDEPoint6, txtDEPoint7, txtDEPoint8,
                    txtDEPoint9, CHKDECondition, txtDECondition, CQBVar.KX.TypeNo,
                    xUpdate, xKeyDataEditGroup, out xKeyDataEditGroup,
                    xHoldId) == false)
                {
                    // Only the update path reports a failed Save with a message. The new-entry
                    // path returns silently.
                    MessageBox.Show("Invalid Data");
                    return;
                }
                // The node name is read before PopTV rebuilds the tree, so the same node can be
                // selected again afterwards.
                string xHoldKey = TVGroupNames.SelectedNode.Name;
                KXBuildDefs.PopTV(TVGroupNames);
                // The group node's name must be numeric. If it is not, Convert.ToInt32 throws
                // after the tree has been rebuilt, and the empty catch ends the update without
                // selecting or redrawing.
                KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xHoldKey), false);
                xBuildAndDrawCS(false);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region btnDEExit_Click

        /// <summary>
        /// Closes the form from the data-edit tab, and ignores any exception.
        /// </summary>
        private void btnDEExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception)
            { }
        }
        #endregion

        #endregion

        #region LevelEdit

        #region lstProcessLevels_SelectedIndexChanged


        /// <summary>
        /// Selection changes in the process-level list do nothing, because this handler has an
        /// empty body.
        /// </summary>
        private void lstProcessLevels_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion


        #region txtLE3_MouseDoubleClick

        /// <summary>
        /// Each level-edit box from 2 to 10 is filled by a matching KXBDLevelEdit handler. That
        /// handler receives the text of the selected level-edit node and the box to fill.
        /// </summary>
        private void txtLE3_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // This throws when no level-edit node is selected, and the empty catch ignores the
                // double-click.
                KXBDLevelEdit.txt3_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE3);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtLE2_MouseDoubleClick

        /// <summary>
        /// Same pattern for box 2, and it ignores the double-click when no level-edit node is
        /// selected.
        /// </summary>
        private void txtLE2_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXBDLevelEdit.txt2_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE2);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtLE5_MouseDoubleClick

        private void txtLE5_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXBDLevelEdit.txt5_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE5);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtLE4_MouseDoubleClick

        private void txtLE4_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXBDLevelEdit.txt4_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE4);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtLE6_MouseDoubleClick

        private void txtLE6_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXBDLevelEdit.txt6_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE6);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtLE7_MouseDoubleClick

        private void txtLE7_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXBDLevelEdit.txt7_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE7);
            }
            catch (Exception)
            { }

        }
        #endregion

        #region txtLE8_MouseDoubleClick

        private void txtLE8_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXBDLevelEdit.txt8_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE8);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtLE9_MouseDoubleClick

        private void txtLE9_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXBDLevelEdit.txt9_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE9);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtLE10_MouseDoubleClick

        private void txtLE10_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXBDLevelEdit.txt10_MouseDoubleClick(TVLevelEdit.SelectedNode.Text, txtLE10);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region CHKLECondition_CheckedChanged

        /// <summary>
        /// Keeps the level-edit condition box in step with its checkbox.
        /// </summary>
        private void CHKLECondition_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (CHKLECondition.Checked == true)
                {
                    txtLECondition.Enabled = true;
                }
                else
                {
                    txtLECondition.Enabled = false;
                    // Unchecking also clears the condition text so no stale condition is saved.
                    // The data-edit checkbox only disables its box and keeps the text.
                    txtLECondition.Text = "";
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtLECondition_MouseDoubleClick

        /// <summary>
        /// Fills the level-edit condition box from the condition picker. The name is read from
        /// CQBVar.KX.CondName after the picker closes.
        /// </summary>
        private void txtLECondition_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition();
                txtLECondition.Text = CQBVar.KX.CondName;
            }
            catch (Exception)
            { }
        }
        #endregion

        #region btnLESave_Click

        /// <summary>
        /// Saves a new level-edit entry for the selected group node. It then rebuilds the tree,
        /// redraws, and selects the node whose id SaveLevelEdit returned.
        /// </summary>
        private void btnLESave_Click(object sender, EventArgs e)
        {

            try
            {
                if (TVGroupNames.SelectedNode == null)
                {
                    return;
                }
                // The selected group node's name is the first argument to SaveLevelEdit here. The
                // update path passes mSelKey in that place instead.
                string xHoldName = TVGroupNames.SelectedNode.Name;
                // With xUpdate false and a key of 0, the call is treated as a new entry.
                bool xUpdate = false;
                int xKeyLevelEdit = 0;
                int xHoldId = 0;//return value for "New"
                // SaveLevelEdit receives the group name, the level-edit tree, boxes 1 to 10, the
                // condition controls and the type number. It returns the new id through xHoldId,
                // and a false result leaves the tree and drawing untouched.
                if (KXBDLevelEdit.SaveLevelEdit(xHoldName, TVLevelEdit,
                    txtLE1, txtLE2, txtLE3, txtLE4, txtLE5, txtLE6,
                    txtLE7, txtLE8, txtLE9, txtLE10, CHKLECondition, txtLECondition, CQBVar.KX.TypeNo,
                    xUpdate, 0, out xHoldId, xKeyLevelEdit) == false)
                {
                    return;
                }
                // Here the drawing is rebuilt before the node is selected again. The data-edit
                // save does these two steps the other way round.
                KXBuildDefs.PopTV(TVGroupNames);
                xBuildAndDrawCS(false);
                KXBuildDefs.xSelectTreeNode(TVGroupNames, xHoldId, false);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region btnLEUpdate_Click

        /// <summary>
        /// Updates the level-edit entry behind the current selection. It runs only when a group
        /// node is selected and either command-type field equals "ProcessLevelGroup".
        /// </summary>
        private void btnLEUpdate_Click(object sender, EventArgs e)
        {

            try
            {
                if (TVGroupNames.SelectedNode == null)
                {
                    return;
                }
                if (mCMDType3 != "ProcessLevelGroup" && mCMDType7 != "ProcessLevelGroup")
                {
                    return;
                }
                KXBuildDef oKXBuildDef = new KXBuildDef();
                // The same key-length rule as the data-edit update applies here: ten characters
                // means mMainKey10, otherwise mMainKey6.
                if (mSelKey.Length == 10)
                {
                    oKXBuildDef = KXBuildDefs.GetById(Convert.ToInt32(mMainKey10));
                }
                else
                {
                    oKXBuildDef = KXBuildDefs.GetById(Convert.ToInt32(mMainKey6));
                }
                if (oKXBuildDef == null)
                {
                    return;
                }
                bool xUpdate = true;
                int xKeyLevelEdit = oKXBuildDef.xBDKey;
                // The existing sequence number is passed in as the last argument, and xRet
                // receives the id used to select the node again.
                int xHoldId = oKXBuildDef.xSeqNo;//return val for "New",which will highlight TV Node.Oherwise pass 0
                int xRet = 0;
                // On update, mSelKey, not the group node name, identifies the entry for
                // SaveLevelEdit.
                if (KXBDLevelEdit.SaveLevelEdit(mSelKey, TVLevelEdit,
                    txtLE1, txtLE2, txtLE3, txtLE4, txtLE5, txtLE6,
                    txtLE7, txtLE8, txtLE9, txtLE10, CHKLECondition, txtLECondition, CQBVar.KX.TypeNo,
                    xUpdate, xKeyLevelEdit, out xRet, xHoldId) == false)
                {
                    return;
                }
                KXBuildDefs.PopTV(TVGroupNames);
                // Selection goes by the id returned from SaveLevelEdit, not by the node that was
                // selected before.
                KXBuildDefs.xSelectTreeNode(TVGroupNames, xRet, false);
                // The redraw comes after the reselection here, in the same order as the data-edit
                // paths.
                xBuildAndDrawCS(false);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region btnLEExit_Click

        /// <summary>
        /// Closes the form from the level-edit tab, and ignores any exception.
        /// </summary>
        private void btnLEExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception)
            { }

        }

        #endregion

        #endregion

        #region Components

        #region TVComponents_AfterSelect
        /// <summary>
        /// Refreshes the ten component-definition labels and boxes whenever a component node is
        /// selected.
        /// </summary>
        private void TVComponents_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (TVComponents.SelectedNode == null)
                {
                    return;
                }
                // Root nodes have no parent. Selecting one leaves the labels and boxes as they
                // were.
                if (TVComponents.SelectedNode.Parent == null)
                {
                    return;
                }
                // Component nodes are second-level nodes: the parent text is the level and the
                // node text is the component name. Root nodes are ignored.
                string xLevel = TVComponents.SelectedNode.Parent.Text;
                string xCompName = TVComponents.SelectedNode.Text;
                // PopLabels receives the level and component name, then fills the ten label and
                // text-box pairs, which are passed in order 1 to 10.
                KXComponents.PopLabels(xLevel, xCompName, lblCompDef1, lblCompDef2, lblCompDef3,
                    lblCompDef4, lblCompDef5, lblCompDef6, lblCompDef7, lblCompDef8,
                    lblCompDef9, lblCompDef10, txtCompDef1, txtCompDef2, txtCompDef3, txtCompDef4,
                    txtCompDef5, txtCompDef6, txtCompDef7, txtCompDef8, txtCompDef9, txtCompDef10);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef1_MouseDoubleClick

        /// <summary>
        /// Fills parameter 1 for the selected component. How it is filled depends on the
        /// component's level, taken from the parent node's text.
        /// </summary>
        private void txtCompDef1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (TVComponents.SelectedNode == null)
                {
                    return;
                }
                if (TVComponents.SelectedNode.Parent == null)
                {
                    return;
                }
                // For "Dwg Block" components, the node text up to the first dot becomes parameter
                // 1. Example: "Kerb.dwg" becomes "Kerb".
                if (TVComponents.SelectedNode.Parent.Text == "Dwg Block")
                {
                    // Split keeps the text before the first dot. A name with no dot is copied
                    // whole, so "Kerb" stays "Kerb".
                    string[] xArr = TVComponents.SelectedNode.Text.Split('.');
                    txtCompDef1.Text = xArr[0];
                }
                else
                {
                    // Other levels pass the component name and both boxes 1 and 2 to KXBDCompDef.
                    KXBDCompDef.txtCompDef1_MouseDoubleClickHandler(TVComponents.SelectedNode.Text, txtCompDef1, txtCompDef2);
                }
            }
            catch (Exception)
            { }

        }
        #endregion

        #region txtCompDef2_MouseDoubleClick

        /// <summary>
        /// Parameters 2 to 10 share one KXComponents handler. It receives the component tree, the
        /// box and that box's number, which is 2 here.
        /// </summary>
        private void txtCompDef2_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef2, 2);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef3_MouseDoubleClick

        private void txtCompDef3_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef3, 3);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef4_MouseDoubleClick

        private void txtCompDef4_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef4, 4);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef5_MouseDoubleClick

        private void txtCompDef5_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef5, 5);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef6_MouseDoubleClick

        private void txtCompDef6_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef6, 6);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef7_MouseDoubleClick

        private void txtCompDef7_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef7, 7);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef8_MouseDoubleClick

        private void txtCompDef8_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef8, 8);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef9_MouseDoubleClick

        private void txtCompDef9_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef9, 9);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region txtCompDef10_MouseDoubleClick

        private void txtCompDef10_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                KXComponents.txtCompDef_MouseDoubleClickHandler(TVComponents, txtCompDef10, 10);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region btnCompVideo_Click

        /// <summary>
        /// Opens the help video for the selected component. Only SelectedNode is checked for null,
        /// so a selected level node is accepted too. Its text then falls through to the message at
        /// the end.
        /// </summary>
        private void btnCompVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVComponents.SelectedNode == null)
                {
                    return;
                }
                // Help videos are matched by exact node text. Any component not listed shows the
                // "coming soon" message.
                if (TVComponents.SelectedNode.Text == "Emb Fill Layers")
                {
                    // xShowKX receives a video code and true. The return ends the handler after
                    // the first match.
                    HelpVideos.xShowKX("HC-009", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Benching")
                {
                    HelpVideos.xShowKX("HC-010", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Emb Fly Ash Layers-Type-1")
                {
                    HelpVideos.xShowKX("HC-013", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Ex-Pavement")
                {
                    HelpVideos.xShowKX("HC-011", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Median Fill")
                {
                    HelpVideos.xShowKX("HC-012", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Sub Grade")
                {
                    HelpVideos.xShowKX("HC-022", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Side-Pitching")
                {
                    HelpVideos.xShowKX("HC-027", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Layers - PCC (Basic)")
                {
                    HelpVideos.xShowKX("HC-102", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Layers - PCC")
                {
                    HelpVideos.xShowKX("HC-103", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Layers - PCC (Auto Detect)")
                {
                    HelpVideos.xShowKX("HC-104", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "RE Wall")
                {
                    HelpVideos.xShowKX("HC-017", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Sub Grade")
                {
                    HelpVideos.xShowKX("HC-022", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "TrapZ Drain (OS From Toe - Depth)")
                {
                    HelpVideos.xShowKX("HC-018", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "TrapZ Drain (OS - IL)")
                {
                    HelpVideos.xShowKX("HC-019", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "TrapZ Drain (OS - Depth)")
                {
                    HelpVideos.xShowKX("HC-020", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "TrapZ Drain (OS From Toe - IL)")
                {
                    HelpVideos.xShowKX("HC-021", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Cut - Multi Strata")
                {
                    HelpVideos.xShowKX("HC-026", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Box - Cut")
                {
                    HelpVideos.xShowKX("HC-028", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "PL in Fill (By Extend)")
                {
                    HelpVideos.xShowKX("HC-031", true); return;
                }

                else if (TVComponents.SelectedNode.Text == "Emb-Single-Line")
                {
                    HelpVideos.xShowKX("HC-024", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Shoulder-Inn")
                {
                    HelpVideos.xShowKX("HC-007", true); return;
                }
                else if (TVComponents.SelectedNode.Text == "Shoulder-Lower")
                {
                    HelpVideos.xShowKX("HC-008", true); return;
                }
                else
                {
                    // Reached for any node text not listed above, including the text of root level
                    // nodes.
                    MessageBox.Show("Videos Will Be Released Shortly");
                }
            }
            catch { }
        }

        #endregion

        #region CHKCompCondition_CheckedChanged
        /// <summary>
        /// Clearing the component condition checkbox disables and empties its box, as on the
        /// level-edit tab. Checking it only enables the box.
        /// </summary>
        private void CHKCompCondition_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (CHKCompCondition.Checked == true)
                {
                    txtCompCondition.Enabled = true;
                }
                else
                {
                    txtCompCondition.Enabled = false;
                    txtCompCondition.Text = "";
                }
            }
            catch (Exception)
            { }

        }
        #endregion

        #region txtCompCondition_MouseDoubleClick
        /// <summary>
        /// Fills the component condition box from the condition picker.
        /// </summary>
        private void txtCompCondition_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This handler has no try/catch, so an exception from the picker reaches the WinForms
            // handler.
            KXFunctions.ShowFrmKXSelCondition();
            txtCompCondition.Text = CQBVar.KX.CondName;
        }

        #endregion

        #region btnCompSave_Click

        /// <summary>
        /// Saves a new component definition for the selected group node. It then rebuilds the tree,
        /// expands and selects the group node, and redraws.
        /// </summary>
        private void btnCompSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor stays on through the save, the rebuild and the redraw.
                this.Cursor = Cursors.WaitCursor;
                if (TVComponents.SelectedNode == null)
                {
                    return;
                }
                if (TVComponents.SelectedNode.Parent == null)
                {
                    return;
                }
                // Level and name come from the parent text and the node text, as in
                // TVComponents_AfterSelect.
                string xLevel = TVComponents.SelectedNode.Parent.Text;
                string xCompName = TVComponents.SelectedNode.Text;
                // The component node's name must be numeric. If it is not, Convert.ToInt32 throws
                // and the catch returns with nothing saved.
                int xCompKey = Convert.ToInt32(TVComponents.SelectedNode.Name);
                if (TVGroupNames.SelectedNode == null)
                {
                    return;
                }
                // The first three characters of the group node name are used as the group key.
                // Example: a name of "012345" gives key 12.
                int xKey = Convert.ToInt32(TVGroupNames.SelectedNode.Name.Substring(0, 3));



                // CompDefSave receives the group key, the component key, the level and name, the
                // ten parameter boxes, the condition controls and the type number. If it returns
                // false, the tree is not rebuilt.
                if (KXBDCompDef.CompDefSave(xKey, xCompKey, CmbTypes, xLevel, xCompName,
                    txtCompDef1, txtCompDef2, txtCompDef3, txtCompDef4, txtCompDef5, txtCompDef6,
                    txtCompDef7, txtCompDef8, txtCompDef9, txtCompDef10,
                    CHKCompCondition, txtCompCondition, CQBVar.KX.TypeNo) == false)
                {
                    return;
                }
                KXBuildDefs.PopTV(TVGroupNames);
                // The tree was rebuilt, so the group node is looked up again by key. Nodes are
                // looked up by Convert.ToString(xKey), so "012" would be searched as "12". If no
                // node matches, IndexOfKey gives -1, the indexer throws, and the catch returns
                // without redrawing.
                int xTag = TVGroupNames.Nodes.IndexOfKey(Convert.ToString(xKey));
                // The group node is expanded and made the selection before the section is redrawn.
                TVGroupNames.Nodes[xTag].Expand();
                TVGroupNames.SelectedNode = TVGroupNames.Nodes[xTag];
                xBuildAndDrawCS(false);

            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                // The finally block restores the cursor on every path, including the early returns
                // above.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region btnCompUpdate_Click

        /// <summary>
        /// Updates the component definition behind the current selection. It needs a group node, a
        /// component node whose name has at least six characters, mCMDType3 equal to
        /// "ComponentDefGroup" and a six-character mSelKey. Any other state returns silently.
        /// </summary>
        private void btnCompUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVGroupNames.SelectedNode == null)
                {
                    return;
                }
                if (TVComponents.SelectedNode == null)
                {
                    return;
                }
                // Component nodes with names shorter than 6 characters are not updated.
                if (TVComponents.SelectedNode.Name.Length < 6)
                {
                    return;
                }
                // Only mCMDType3 is checked for the component group. mCMDType7 is not consulted
                // here, unlike the data-edit and level-edit updates.
                if (mCMDType3 != "ComponentDefGroup")
                {
                    return;
                }
                // Only six-character keys are accepted, so mMainKey6 is the only lookup used
                // below.
                if (mSelKey.Length != 6)
                {
                    return;
                }



                // With mSelKey fixed at six characters, the definition is always looked up through
                // mMainKey6. A null result ends the update.
                KXBuildDef oKXBuildDef = KXBuildDefs.GetById(Convert.ToInt32(mMainKey6));
                if (oKXBuildDef == null)
                {
                    return;
                }
                // The definition's key and sequence number are passed to CompDefUpdate along with
                // the component's numeric node name.
                int xBDKey = oKXBuildDef.xBDKey;
                int xSeqNo = oKXBuildDef.xSeqNo;

                // Parent.Text is read without a null check. A selected root node therefore throws
                // here, and the empty catch ends the update with nothing saved.
                if (KXBDCompDef.CompDefUpdate(Convert.ToInt32(TVComponents.SelectedNode.Name), CmbTypes,
                    TVComponents.SelectedNode.Parent.Text, TVComponents.SelectedNode.Text, txtCompDef1,
                    txtCompDef2, txtCompDef3, txtCompDef4, txtCompDef5, txtCompDef6, txtCompDef7,
                    txtCompDef8, txtCompDef9, txtCompDef10, CHKCompCondition,
                    txtCompCondition, CQBVar.KX.TypeNo, Convert.ToInt32(xBDKey), Convert.ToInt32(xSeqNo)) == false)
                {
                    return;
                }
                // The group node's name is held before PopTV, so the same node can be found again
                // by number after the rebuild.
                string xKey = TVGroupNames.SelectedNode.Name;
                KXBuildDefs.PopTV(TVGroupNames);
                KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xKey), true);
                xBuildAndDrawCS(false);

            }
            catch (Exception)
            { }
        }
        #endregion
        
        #region btnCompExit_Click

        /// <summary>
        /// Closes the form from the components tab, and ignores any exception.
        /// </summary>
        private void btnCompExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception)
            { }
        }
        #endregion

        #endregion  

        #region Misc

        #region TV_DrawNode
        /// <summary>
        /// Owner-draw handler for tree nodes. All drawing is done by BCFunctions.TVDrawNode with
        /// the same sender and event arguments.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender,e);
        }
        #endregion

        #region PointDraw
        /// <summary>
        /// Draws one temporary point marker on the active layout at a given offset and level, tags
        /// it for EraseTemp, and redraws. Errors are shown in a message box, not swallowed.
        /// </summary>
        private void PointDraw(double x,double y, string xToolTip)
        {
            try
            {
                // Offset and level are scaled by the drawing's horizontal and vertical factors so
                // the marker lands on the scaled section. Example: with mHS = 1 and mVS = 10, the
                // point (5, 2.3) is drawn at (5, 23).
                x *= KXDwg.mHS;
                y *= KXDwg.mVS;

                #region Point
                MiviTro.Professional.vdFigures.vdPoint vdPoint1 = new MiviTro.Professional.vdFigures.vdPoint(VD.BaseControl.ActiveDocument);
                // These settings are written on the document, not on the point, so they apply to
                // every point entity in the drawing.
                vdPoint1.Document.PointStyleMode = 32;
                vdPoint1.Document.PointStyleSize = .2;
                vdPoint1.PenColor.ColorIndex = 7;

                // If the document has no "SOLID" line type, null is assigned here.
                MiviTro.Professional.vdPrimaries.vdLineType SL = mDocument.LineTypes.FindName("SOLID");
                vdPoint1.LineType = SL;
                vdPoint1.LineWeight = MiviTro.Professional.Constants.VdConstLineWeight.vdLnWt100;

                vdPoint1.InsertionPoint = new MiviTro.Geometry.gPoint(x, y, 0);
                // The Temp property is what lets EraseTemp find this marker and remove it later.
                vdPoint1.XProperties.AddItem(SetProperty("Temp", "1"));
                mDocument.ActiveLayOut.Entities.AddItem(vdPoint1);
               
                // The document is redrawn after every single point, so drawing several points
                // redraws once per point.
                mDocument.Redraw(true);
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region SetProperty

        /// <summary>
        /// Builds an extended property from a name and a value. Both PointDraw and xDrawPolyLine
        /// use it to tag temporary figures with Temp = "1".
        /// </summary>
        private static MiviTro.Professional.vdObjects.vdXProperty SetProperty(string xName,string xValue)
        {
            MiviTro.Professional.vdObjects.vdXProperty oVdxProp = new MiviTro.Professional.vdObjects.vdXProperty();
            oVdxProp.Name = xName;
            oVdxProp.PropValue = xValue;
            return oVdxProp;
        }
        #endregion

        #region Erase Temp Entities

        /// <summary>
        /// Removes every entity on the active layout whose Temp extended property reads "1" after
        /// trimming, then purges and redraws. Entities without that value are left in place.
        /// </summary>
        private void EraseTemp()
        {
            try
            {
                foreach (MiviTro.Professional.vdPrimaries.vdFigure item in mDocument.ActiveLayOut.Entities)
                {
                    // Entities with no extended properties at all are skipped before Temp is read.
                    if (item.XProperties.Count > 0)
                    {
                        // The "Temp" = "1" property is the only mark EraseTemp uses to tell
                        // highlight entities from the section drawing. PointDraw and xDrawPolyLine
                        // both set it, and any other temporary figure must set it too or it will
                        // stay on screen.
                        object objVal = item.XProperties["Temp"];
                        if (objVal != null)
                        {
                            if (objVal.ToString().Trim() == "1")
                            {
                                item.Deleted = true;
                            }
                        }
                    }
                }
                // Entities flagged Deleted in the loop are only purged here. Flagging them first
                // avoids changing the entity collection while it is being enumerated.
                mDocument.ClearEraseItems();
                mDocument.Redraw(true);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region xDrawPolyLine
        /// <summary>
        /// Adds one temporary polyline through the given points in the given ARGB color. It adds
        /// the entity without calling Redraw itself.
        /// </summary>
        private void xDrawPolyLine(List<KXPoint> xPoints, int xColor)
        {
            try
            {
                // -16777216 is opaque black as an ARGB int (0xFF000000). Black pen input is drawn
                // with palette index 6 instead.
                if (xColor == -16777216)
                {
                    mDocument.ActivePenColor.ColorIndex = 6;
                }
                else
                {
                    // Any other value is used as an ARGB color. The color is set on the document's
                    // active pen, not on the polyline object.
                    mDocument.ActivePenColor = new MiviTro.Professional.vdObjects.vdColor(System.Drawing.Color.FromArgb(xColor));
                }
                MiviTro.Professional.vdFigures.vdPolyline vdpolyl1 = new MiviTro.Professional.vdFigures.vdPolyline(VD.BaseControl.ActiveDocument);

                // Vertices are added in list order, so the polyline follows the points as given.
                // An empty list gives a polyline of zero length, and that polyline is not added
                // below.
                for (int xPtsCnt = 0; xPtsCnt < xPoints.Count; xPtsCnt++)
                {
                    // OS is used as X and Z as Y. The coordinates are not multiplied by mHS/mVS
                    // here, unlike in PointDraw.
                    vdpolyl1.VertexList.Add(Convert.ToDouble(xPoints[xPtsCnt].OS), Convert.ToDouble(xPoints[xPtsCnt].Z), 0, 0);
                }
                // Polylines with no real length, such as a single vertex or repeated points, are
                // never added. This keeps zero-length entities out of the layout.
                if (vdpolyl1.Length() > 0.0001)
                {
                    vdpolyl1.XProperties.AddItem(SetProperty("Temp", "1"));
                    mDocument.ActiveLayOut.Entities.AddItem(vdpolyl1);
                    // The palette background is set to white each time a polyline is actually
                    // added.
                    mDocument.Palette.Background = System.Drawing.Color.White;
                }
            }
            catch (Exception)
            { }

        }
        #endregion

        #region xMPLineSave
        /// <summary>
        /// Saves the edits to the miscellaneous polyline. It then rebuilds the tree, selects the
        /// same group and the same polyline again, and redraws.
        /// </summary>
        private void xMPLineSave()
        {
            try
            {
                // This throws if no group or polyline node is selected, and the catch below then
                // ends the save silently.
                string xHoldKey = TVGroupNames.SelectedNode.Name;
                string xHoldPLineName = TVMPLines.SelectedNode.Text;
                // SaveMiscPLine signals failure with -1. Any other return value continues to the
                // rebuild.
                if (gcKXBDPLinesMisc.SaveMiscPLine(CmbTypes, TVMPLines, TVMPLinePoints, txtMPLinesRadius.Text, TVGroupNames,
                    chkMPLinesCondition, txtMPLinesCondition, CQBVar.KX.TypeNo) == -1)
                {
                    return;
                }

                KXBuildDefs.PopTV(TVGroupNames);
                // PopTV rebuilds the tree, so the group node is found again by its saved key. The
                // polyline child is then found again by its saved text.
                KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xHoldKey), true);
                // Only the first child whose text matches is selected. If two polylines share a
                // name, the later one is never picked here.
                foreach (TreeNode oItem in TVGroupNames.SelectedNode.Nodes)
                {
                    if (oItem.Text == xHoldPLineName)
                    {
                        // Selecting the matching child replaces the group selection made by
                        // xSelectTreeNode. If no child matches, the group node stays selected.
                        TVGroupNames.SelectedNode = oItem;
                        break;
                    }
                }
                xBuildAndDrawCS(false);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region ShowGBox

        /// <summary>
        /// Switches the tab control to the page that matches a group type name, and leaves every
        /// other page disabled.
        /// </summary>
        private void ShowGBox(string xStr)
        {
           try
            {
                // All eight tabs are disabled first, so at most one stays enabled afterwards. Any
                // string not listed below leaves every tab disabled and the selected tab
                // unchanged.
                for (int xCnt = 0; xCnt < 8; xCnt++)
                {
                    // Tabs 0 to 7 must exist. A control with fewer pages throws partway through,
                    // and the empty catch leaves the remaining tabs unchanged.
                    TC.TabPages[xCnt].Enabled = false;
                }
                // Mapping: Points to 0, PLinesSeq to 1, Circles to 2, LinesMisc to 3, PLinesMisc
                // to 4, DataEdit to 5, LevelEdit to 6, Components to 7.
                if (xStr == "Points")
                {
                    TC.TabPages[0].Enabled = true;
                    TC.SelectedIndex = 0;
                }
                else if (xStr == "PLinesSeq")
                {
                    TC.TabPages[1].Enabled = true;
                    TC.SelectedIndex = 1;
                }
                else if (xStr == "Circles")
                {
                    TC.TabPages[2].Enabled = true;
                    TC.SelectedIndex = 2;
                }
                else if (xStr == "LinesMisc")
                {
                    TC.TabPages[3].Enabled = true;
                    TC.SelectedIndex = 3;
                }
                else if (xStr == "PLinesMisc")
                {
                    TC.TabPages[4].Enabled = true;
                    TC.SelectedIndex = 4;
                }
                else if (xStr == "DataEdit")
                {
                    TC.TabPages[5].Enabled = true;
                    TC.SelectedIndex = 5;
                }
                else if (xStr == "LevelEdit")
                {
                    TC.TabPages[6].Enabled = true;
                    TC.SelectedIndex = 6;
                }
                else if (xStr == "Components")
                {
                    TC.TabPages[7].Enabled = true;
                    TC.SelectedIndex = 7;
                }
            }
            catch(Exception)
            { }
        }
        #endregion

        #region xHighLiteEntity
        /// <summary>
        /// Marks the given build definition on the drawing, choosing a highlight routine by the
        /// current group type.
        /// </summary>
        private void xHighLiteEntity(KXBuildDef xBuildDef)
        {
            try
            {
                // Old highlights are cleared before drawing new ones, so only the current
                // selection stays marked. Without this step, markers from earlier selections would
                // pile up on the drawing.
                EraseTemp();
                // Either command-type field can name the group, so each branch checks mCMDType3
                // and mCMDType7. The first match wins, in the order written.
                if (mCMDType3 == "PointGroup" || mCMDType7 == "PointGroup")
                {
                    // Point groups draw a marker at the point named in V2.
                    xHighLiteEntityPoints(xBuildDef);
                }
                else if (mCMDType3 == "LinesSeqGroup" || mCMDType7 == "LinesSeqGroup")
                {
                    // Line-sequence groups, like misc-line groups, convert V2 to an int and
                    // highlight that polyline by number. V2 must be numeric, or the catch ends the
                    // highlight after the erase has already run.
                    xHighLitePLine(Convert.ToInt32(xBuildDef.V2));
                }
                else if (mCMDType3 == "ProcessLevelGroup" || mCMDType7 == "ProcessLevelGroup")
                {
                    // Level-edit, circle and misc-polyline groups pass the whole definition to
                    // their own routines.
                    xHighLiteEntityLevelEdit(xBuildDef);
                }
                else if (mCMDType3 == "CircleGroup" || mCMDType7 == "CircleGroup")
                {
                    xHighLiteEntityCircle(xBuildDef);
                }
                else if (mCMDType3 == "LineMiscGroup" || mCMDType7 == "LineMiscGroup")
                {
                    xHighLitePLine(Convert.ToInt32(xBuildDef.V2));
                }
                else if (mCMDType3 == "PLineMiscGroup" || mCMDType7 == "PLineMiscGroup")
                {
                    xHighLiteEntityPLineMisc(xBuildDef);
                }
                else if (mCMDType3 == "ComponentDefGroup" && mSelKey.Length < 8)
                {
                    // Component groups are highlighted by the definition's name, and only when
                    // mSelKey has fewer than 8 characters. Unlike the other branches, mCMDType7 is
                    // not checked here.
                    xHighLitePLine(xBuildDef.xBDName);
                }
            }
            catch (Exception)
            { }
        }
        #endregion
     
        #region xHighLiteEntityPoints
        /// <summary>
        /// Looks up the point named in V2 for the current type number and draws a marker at its
        /// offset and level. If the lookup fails, nothing is drawn.
        /// </summary>
        private void xHighLiteEntityPoints(KXBuildDef xBuildDef)
        {
            try
            {
                KXPoint oKXPoint = new KXPoint();
                // GetPointFromName resolves the name in V2 for CQBVar.KX.TypeNo and returns the
                // point through oKXPoint only when it returns true.
                if (KXCS.GetPointFromName(xBuildDef.V2, CQBVar.KX.TypeNo, out oKXPoint) == true)
                {
                    PointDraw(oKXPoint.OS, oKXPoint.Z,"x");
                }
            }
            catch (Exception)
            { }

        }
        #endregion
        #endregion

        #endregion
    }
}
