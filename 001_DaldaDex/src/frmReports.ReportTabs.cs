/*
 * Event handlers for the reports form's tabs: length definitions, area groups, RL charts, custom
 * reports, miscellaneous reports and deductions. Most tabs follow one cycle: check the tree
 * selection, call a static KX store class to add, delete or reorder entries, refill the tree from
 * that store with xPopTV, then reselect and expand the affected top-level node by its key.
 * Top-level nodes carry three-character names, and member nodes carry longer names that begin with
 * that key, so Substring(0, 3) recovers the owning definition from either. Name prompts and
 * pickers hand values back through static CQBVar fields: ParentFormName is set before a dialog
 * opens, and InputName, CondName or ConVarName is read after it returns. Generate buttons open a
 * modal ReportData form with a report kind and a definition key, and most handlers wrap their work
 * in try blocks whose catches do nothing.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DaldaDex
{
    public partial class frmReports : Form
    {
        #region Length Region

        /// <summary>
        /// Deletes a whole length definition. Whether a definition or one of its entries is
        /// selected, the key of the level-0 ancestor goes to Delete3, and the tree is then refilled
        /// from the store. The confirmation is asked before the selection check, so a user who
        /// answers Yes with nothing selected is only then told to pick a name.
        /// </summary>
        private void btnLenDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                if (TVLenDefination.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Length Name");
                    return;
                }
                //Determining current Def-ID
                string sDefID = "";
                // A top-level node is the definition itself, and a level-1 node is an entry whose
                // parent holds the definition key. A node at any other level leaves sDefID empty.
                if (TVLenDefination.SelectedNode.Level == 0)
                {
                    sDefID = TVLenDefination.SelectedNode.Name;
                }
                if (TVLenDefination.SelectedNode.Level == 1)
                {
                    sDefID = TVLenDefination.SelectedNode.Parent.Name;
                }

                KXLengthDefs.Delete3(sDefID);
                // The refill drops the deleted definition from the tree, and no node is reselected
                // afterwards.
                KXLengthDefs.xPopTV(TVLenDefination);
            }
            catch (Exception)
            {
            }
        }

        private void btnLenExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch { }
        }

        /// <summary>
        /// Sets up the input controls for the chosen length style so that btnLenAdd_Click finds the
        /// right source for its two parameters. Point-based styles show two point trees,
        /// level-based styles show one level tree, and Value shows only the text box. Text that
        /// matches none of the cases leaves the controls unchanged.
        /// </summary>
        private void lstLenStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstLenStyle.SelectedIndex == -1)
                {
                    return;
                }

                // Horizontal, Vertical and Aligned set up identical controls. They differ only in
                // the style code that btnLenAdd_Click stores.
                if (lstLenStyle.Text == "Horizontal")
                {
                    TVDLP1.Visible = true;
                    TVDLP2.Visible = true;
                    lblLenInitialLevel.Text = "Point-1";
                    lblLenFinalLevel.Text = "Point-2";
                    lblLenFinalLevel.Visible = true;

                    // Both trees are filled by the same call, so Point-1 and Point-2 are picked
                    // from one list.
                    KXBuildDefs.PopPointsTVAllTypes(TVDLP1);
                    KXBuildDefs.PopPointsTVAllTypes(TVDLP2);
                    txtDLValue.Visible = false;
                }
                else if (lstLenStyle.Text == "Vertical")
                {
                    TVDLP1.Visible = true;
                    TVDLP2.Visible = true;
                    lblLenInitialLevel.Text = "Point-1";
                    lblLenFinalLevel.Text = "Point-2";
                    lblLenFinalLevel.Visible = true;

                    KXBuildDefs.PopPointsTVAllTypes(TVDLP1);
                    KXBuildDefs.PopPointsTVAllTypes(TVDLP2);
                    txtDLValue.Visible = false;
                }
                else if (lstLenStyle.Text == "Aligned")
                {
                    TVDLP1.Visible = true;
                    TVDLP2.Visible = true;
                    lblLenInitialLevel.Text = "Point-1";
                    lblLenFinalLevel.Text = "Point-2";
                    lblLenFinalLevel.Visible = true;

                    KXBuildDefs.PopPointsTVAllTypes(TVDLP1);
                    KXBuildDefs.PopPointsTVAllTypes(TVDLP2);
                    txtDLValue.Visible = false;
                }
                else if (lstLenStyle.Text == "Along Level" || lstLenStyle.Text == "Level-Width")
                {
                    TVDLP1.Visible = true;
                    TVDLP2.Visible = false;

                    KXLevels.PopTV(TVDLP1, false, false);

                    lblLenInitialLevel.Text = "Level";
                    lblLenFinalLevel.Visible = false;
                    TVDLP2.Visible = false;

                    // Clearing the hidden tree leaves no earlier point selection in it.
                    TVDLP2.Nodes.Clear();
                    txtDLValue.Visible = false;

                }
                else if (lstLenStyle.Text == "Value")
                {
                    TVDLP1.Visible = false;
                    TVDLP2.Visible = false;
                    lblLenFinalLevel.Visible = false;

                    lblLenInitialLevel.Text = "Value";
                    txtDLValue.Visible = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unchecking also wipes the text, so a disabled box never carries a condition into
        /// btnLenAdd_Click. That method falls back to "-" when the box is unchecked or blank.
        /// </summary>
        private void chkLenCondition_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkLenCondition.Checked)
                {
                    txtLenCondition.Enabled = true;
                }
                else
                {
                    txtLenCondition.Enabled = false;
                    txtLenCondition.Text = "";
                }
            }
            catch { }
        }

        private void txtDLCondition_DoubleClick(object sender, EventArgs e)
        {
        }

        private void txtDLCondition_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Adds one entry to the selected length definition. The style text maps to a code:
        /// Horizontal 1, Vertical 2, Aligned 3, Along Level 4, Value 5, Level-Width 6. The
        /// parameters come from the point trees' node text, the level tree's node Name or the value
        /// box, depending on the style. After Add6 the tree is refilled and the owning definition
        /// is reselected and expanded.
        /// </summary>
        private void btnLenAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing below tests the tree selections for null, so this validation is the only
                // check before they are dereferenced.
                if (DefLenghtValidation() == false)
                {
                    return;
                }

                string sDefName = "";
                // Same level-0/level-1 resolution as btnLenDelete_Click, so selecting an entry
                // adds the new entry to its parent definition.
                if (TVLenDefination.SelectedNode.Level == 0)
                {
                    sDefName = TVLenDefination.SelectedNode.Name;
                }
                if (TVLenDefination.SelectedNode.Level == 1)
                {
                    sDefName = TVLenDefination.SelectedNode.Parent.Name;
                }

                //Setting Parameters For Function
                int iStyle = 1;
                string sP1 = "-";
                string sP2 = "-";
                // Sign passed to Add6: 1 by default, -1 when RbLenSub is checked.
                double dAddSub = 1;
                if (RbLenSub.Checked)
                {
                    dAddSub = -1;
                }

                if (lstLenStyle.Text == "Horizontal")
                {
                    iStyle = 1;
                    // Point styles identify each point by the node's display text.
                    sP1 = TVDLP1.SelectedNode.Text;
                    sP2 = TVDLP2.SelectedNode.Text;
                }
                if (lstLenStyle.Text == "Vertical")
                {
                    iStyle = 2;
                    sP1 = TVDLP1.SelectedNode.Text;
                    sP2 = TVDLP2.SelectedNode.Text;
                }
                if (lstLenStyle.Text == "Aligned")
                {
                    iStyle = 3;
                    sP1 = TVDLP1.SelectedNode.Text;
                    sP2 = TVDLP2.SelectedNode.Text;
                }
                if (lstLenStyle.Text == "Along Level")
                {
                    iStyle = 4;
                    // Level styles pass the node's Name rather than its caption, so the level key
                    // is what gets stored.
                    sP1 = TVDLP1.SelectedNode.Name;
                    sP2 = "";
                }
                if (lstLenStyle.Text == "Level-Width")
                {
                    iStyle = 6;
                    sP1 = TVDLP1.SelectedNode.Name;
                    sP2 = "";
                }
                if (lstLenStyle.Text == "Value")
                {
                    iStyle = 5;
                    sP1 = txtDLValue.Text;
                    sP2 = "100101";
                }

                // "-" is the stored marker for no condition. TVLengthDefination_AfterSelect reads
                // "-" or blank back as an unchecked condition.
                string sCond = "-";
                if (chkLenCondition.Checked && txtLenCondition.Text.Trim() != "")
                {
                    sCond = txtLenCondition.Text.Trim();
                }

                KXLengthDefs.Add6(sDefName, iStyle, dAddSub, sP1, sP2, sCond);

                KXLengthDefs.xPopTV(TVLenDefination);

                // After the refill, Nodes[key] finds the definition by its Name, so the user stays
                // on the definition just extended.
                TVLenDefination.SelectedNode = TVLenDefination.Nodes[sDefName];
                TVLenDefination.SelectedNode.Expand();

                // Remembers the last style used under "ReportsLengthStyle" in the per-user
                // application registry key.
                Application.UserAppDataRegistry.SetValue("ReportsLengthStyle", lstLenStyle.Text);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes a single entry from a definition. A level-0 selection returns without a message,
        /// so whole definitions are removed only through btnLenDelete_Click.
        /// </summary>
        private void btnLenRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan",MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                if (TVLenDefination.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Length Name");
                    return;
                }

                string sDefName = "";
                if (TVLenDefination.SelectedNode.Level == 0)
                {
                    return;
                }
                if (TVLenDefination.SelectedNode.Level == 1)
                {
                    sDefName = TVLenDefination.SelectedNode.Name;
                }

                KXLengthDefs.Delete6(sDefName);

                KXLengthDefs.xPopTV(TVLenDefination);

                // Entry names begin with their definition's three-character key, so the first
                // three characters reselect the parent after the refill. For example, removing
                // entry "L0203" reselects "L02".
                TVLenDefination.SelectedNode = TVLenDefination.Nodes[sDefName.Substring(0, 3)];
                TVLenDefination.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The Up button passes true and the Down button passes false to the same UpOrDown call,
        /// which receives the whole tree and works on its selection.
        /// </summary>
        private void btnLenUp_Click(object sender, EventArgs e)
        {
            try
            {
                KXLengthDefs.UpOrDown(TVLenDefination, true);
            }
            catch { }
        }

        private void btnLenDown_Click(object sender, EventArgs e)
        {
            try
            {

                KXLengthDefs.UpOrDown(TVLenDefination, false);
            }
            catch { }
        }

        /// <summary>
        /// Opens the "Length" report for the definition that owns the selected node. The finally
        /// block restores the default cursor even when building or showing ReportData throws.
        /// </summary>
        private void btnLenGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVLenDefination.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Defined Length", "CalQuan");
                    return;
                }

                Cursor = Cursors.WaitCursor;

                string sDefName = TVLenDefination.SelectedNode.Name;
                // Cutting the name to three characters turns a definition or any of its entries
                // into the definition key; for example, "L0203" becomes "L02".
                sDefName = sDefName.Substring(0, 3);

                ReportData aForm = new ReportData("Length", sDefName, "", "", new List<int>());
                aForm.ShowDialog();

            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Shows the selected node's condition in the condition controls. Definition and entry
        /// nodes are both looked up by Name. A null result, or a blank or "-" condition, leaves the
        /// checkbox unchecked and the text empty.
        /// </summary>
        private void TVLengthDefination_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVLenDefination.SelectedNode == null)
                {
                    return;
                }
                KXLenDef aKXLDef = KXLengthDefs.GetByID(TVLenDefination.SelectedNode.Name);

                if (aKXLDef == null || aKXLDef.xCondName.Trim() == "" || aKXLDef.xCondName == "-")
                {
                    chkLenCondition.Checked = false;
                    txtLenCondition.Text = "";
                }
                else
                {
                    // Checking the box afterwards enables the text box through
                    // chkLenCondition_CheckedChanged. That branch of the handler does not touch
                    // the text just loaded.
                    txtLenCondition.Text = aKXLDef.xCondName;
                    chkLenCondition.Checked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the condition picker, then copies the chosen name from the shared
        /// CQBVar.KX.CondName field into the condition box once ShowFrmKXSelCondition returns.
        /// </summary>
        private void txtDLCondition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition();

                txtLenCondition.Text = CQBVar.KX.CondName;
            }
            catch (Exception)
            {
            }
        }

        #endregion Length Region

        #region GroupArea Region

        /// <summary>
        /// Double-clicking an area in the source tree does the same as pressing Add; the mouse
        /// event args are passed on as plain EventArgs.
        /// </summary>
        private void TVGAreas_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                btnGAreaAdd_Click(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Creates an area group named in the shared input box. ParentFormName is set before the
        /// box opens and InputName is read after it returns. An empty InputName stops without
        /// adding anything. The group tree is handed to Add3 and is not refilled here.
        /// </summary>
        private void btnGAreaNew_Click(object sender, EventArgs e)
        {
            try
            {
                CQBVar.Misc.ParentFormName = "GroupArea Name";
                KXFunctions.ShowFrmInPutBox();

                if (CQBVar.Misc.InputName == "")
                {
                    return;
                }

                KXGrpAreas.Add3(CQBVar.Misc.InputName, TVGAreaGr);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After a confirmation, deletes the group or item whose key is the selected node's Name,
        /// then refills the group tree.
        /// </summary>
        private void btnGAreaDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVGAreaGr.SelectedNode == null)
                {
                    MessageBox.Show("Select Group");
                    return;
                }

                if (MessageBox.Show("Are You Sure, You Wish To Delete?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                KXGrpAreas.Del3(TVGAreaGr.SelectedNode.Name);

                KXGrpAreas.xPopTV(TVGAreaGr);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the area selected in TVGAreas to the group that owns the selected group-tree node.
        /// The area is passed by its display text and the group by its three-character key.
        /// GroupAreaValidation is the only check before both selections are dereferenced.
        /// </summary>
        private void btnGAreaAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (GroupAreaValidation() == false)
                {
                    return;
                }

                string sParentName = TVGAreaGr.SelectedNode.Name;
                sParentName = sParentName.Substring(0, 3);

                KXGrpAreas.Add6(sParentName, TVGAreas.SelectedNode.Text);

                KXGrpAreas.xPopTV(TVGAreaGr);

                TVGAreaGr.SelectedNode = TVGAreaGr.Nodes[sParentName];
                TVGAreaGr.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes one member from a group. A three-character name marks a group node, so it is
        /// refused here, and whole groups go through btnGAreaDelete_Click instead. A member named
        /// "G0105", for example, reselects group "G01" after the refill.
        /// </summary>
        private void btnGAreaRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVGAreaGr.SelectedNode == null)
                {
                    MessageBox.Show("Select Group Item");
                    return;
                }

                string sDefName = TVGAreaGr.SelectedNode.Name;
                if (sDefName.Length == 3)
                {
                    MessageBox.Show("Select Group Item");
                    return;
                }
                KXGrpAreas.Del6(sDefName);

                KXGrpAreas.xPopTV(TVGAreaGr);

                TVGAreaGr.SelectedNode = TVGAreaGr.Nodes[sDefName.Substring(0, 3)];
                TVGAreaGr.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same up/down pattern as the length tab, applied to the group tree.
        /// </summary>
        private void btnGAreaUp_Click(object sender, EventArgs e)
        {
            try
            {
                KXGrpAreas.UpOrDown(TVGAreaGr, true);
            }
            catch { }
        }

        private void btnGAreaDown_Click(object sender, EventArgs e)
        {
            try
            {
                KXGrpAreas.UpOrDown(TVGAreaGr, false);
            }
            catch { }
        }

        /// <summary>
        /// Opens the "Area Groups" report for the group that owns the selection. The cursor reset
        /// follows the try/catch instead of sitting in a finally block; because the catch swallows
        /// the exception, it is still reached after a failure.
        /// </summary>
        private void btnGAreaGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVGAreaGr.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Defined Group Area", "CalQuan");
                    return;
                }

                Cursor = Cursors.WaitCursor;

                string sDefName = TVGAreaGr.SelectedNode.Name;
                sDefName = sDefName.Substring(0, 3);

                ReportData aForm = new ReportData("Area Groups", sDefName, "", "", new List<int>());
                aForm.ShowDialog();
            }
            catch (Exception)
            {
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the "Area Group Members" report for the selected group and passes the form's
        /// mTVR2Txt and mOffset fields along. The using block disposes the dialog once it closes,
        /// because a form shown with ShowDialog is hidden, not disposed, when closed.
        /// </summary>
        private void btnGAreaMember_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVGAreaGr.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Defined Group Area", "CalQuan");
                    return;
                }

                Cursor = Cursors.WaitCursor;

                //Determining current Def-ID
                string sDefID = TVGAreaGr.SelectedNode.Name;
                sDefID = sDefID.Substring(0, 3);

                using (ReportData aForm = new ReportData("Area Group Members", sDefID, mTVR2Txt, mOffset, new List<int>()))
                    aForm.ShowDialog();

            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The "Area Groups All" report needs no selection, so the key and the other string
        /// arguments are empty.
        /// </summary>
        private void btnGAreaAll_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                ReportData aForm = new ReportData("Area Groups All", "", "", "", new List<int>());
                aForm.ShowDialog();

            }
            catch (Exception)
            {
            }

            Cursor = Cursors.Default;
        }

        private void btnGAreaExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch { }
        }

        #endregion GroupArea Region

        #region RLCharts Region

        /// <summary>
        /// Double-clicking a level forwards to btnRLCAdd_Click. It does nothing when no chart is
        /// selected or when the clicked node is a top-level level group.
        /// </summary>
        private void TVRLCLevels_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVRLChart.SelectedNode == null)
                {
                    return;
                }
                if (TVRLCLevels.SelectedNode.Level == 0)
                {
                    return;
                }
                btnRLCAdd_Click(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Highlights the selected level. Every node in the tree's first two levels is painted
        /// white first, so only one node stays highlighted. Nodes deeper than that are not reset.
        /// </summary>
        private void TVRLCLevels_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                for (int i = 0; i < TVRLCLevels.Nodes.Count; i++)
                {
                    TVRLCLevels.Nodes[i].BackColor = Color.White;
                    foreach (TreeNode node in TVRLCLevels.Nodes[i].Nodes)
                        node.BackColor = Color.White;
                }
                TVRLCLevels.SelectedNode.BackColor = SystemColors.MenuHighlight;
            }
            catch (Exception)
            {
            }
        }

        private void chkOsOfFirstSelectedLevel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _ = chkOsOfFirstSelectedLevel.Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a new RL chart. When the offsets box is blank or "-", answering Yes clears and
        /// focuses the box and returns, so offsets can be typed before a name is asked for;
        /// answering No continues without offsets. The name comes from the shared input box, must
        /// differ from every existing chart's text, and is saved through SaveRLChart before the
        /// tree is refilled.
        /// </summary>
        private void btnRLCNew_Click(object sender, EventArgs e)
        {
            try
            {
                CQBVar.Misc.ParentFormName = "RLChart Name";
                if (txtOffSets.Text.Trim() == "" || txtOffSets.Text.Trim() == "-")
                {
                    if (MessageBox.Show("No OffSets Are Specified, Do You Want Additional Points on Level ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        txtOffSets.Text = "";
                        txtOffSets.Focus();
                        return;
                    }
                }
                KXFunctions.ShowFrmInPutBox();

                if (CQBVar.Misc.InputName == "")
                {
                    return;
                }

                // Only nodes with a three-character Name are charts, so level rows are skipped by
                // this duplicate check. Typing a name that an existing chart already shows stops
                // here.
                foreach (TreeNode aNode in TVRLChart.Nodes)
                {
                    if (aNode.Name.Length == 3 && aNode.Text == CQBVar.Misc.InputName)
                    {
                        MessageBox.Show("Name Already In Use");
                        return;
                    }
                }
                SaveRLChart(CQBVar.Misc.InputName);
                KXRLCharts.xPopTV(TVRLChart);

                // The new chart's key is not known in this method, so after the refill the chart
                // is found again by matching its display text.
                for (int i = 0; i < TVRLChart.Nodes.Count; i++)
                {
                    if (TVRLChart.Nodes[i].Text == CQBVar.Misc.InputName)
                    {
                        TVRLChart.SelectedNode = TVRLChart.Nodes[i];
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes a whole chart and passes its display text, not its Name, to KXRLCharts.Delete.
        /// Level rows are refused before the confirmation is shown.
        /// </summary>
        private void btnRLCDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVRLChart.SelectedNode == null)
                {
                    MessageBox.Show("Select RLChart To Delete");
                    return;
                }
                if (TVRLChart.SelectedNode.Level == 1)
                {
                    MessageBox.Show("Please Select a RL Chart to Delete");
                    return;
                }

                string sChartName = TVRLChart.SelectedNode.Text;

                if (MessageBox.Show("Are You Sure, You Wish To Delete?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                KXRLCharts.Delete(sChartName);

                KXRLCharts.xPopTV(TVRLChart);
            }
            catch (Exception)
            {
            }
        }

        private void btnRLCExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch { }
        }

        /// <summary>
        /// Adds the selected level to the selected chart, both passed by Name. Level keys are
        /// numeric, and values below 1000 mark level groups: a key "12" is refused while "1203" is
        /// added. A non-numeric key makes Convert.ToInt64 throw, and the empty catch ends the click
        /// without a message.
        /// </summary>
        private void btnRLCAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVRLCLevels.SelectedNode == null)
                {
                    MessageBox.Show("Select Level To Add");
                    return;
                }
                if (TVRLChart.SelectedNode == null)
                {
                    MessageBox.Show("Select RL Chart");
                    return;
                }

                string sLevel = TVRLCLevels.SelectedNode.Name;
                if (Convert.ToInt64(sLevel) < 1000)
                {
                    MessageBox.Show("Level Group Selected, Select Level");
                    return;
                }

                string sChartName = TVRLChart.SelectedNode.Name;

                KXRLCharts.AddLevel(sChartName, sLevel);

                KXRLCharts.xPopTV(TVRLChart);

                TVRLChart.SelectedNode = TVRLChart.Nodes[sChartName];
                TVRLChart.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the selected level row from its chart, passing both as display text. The chart's
        /// Text is also the key used to find the chart node again after the refill.
        /// </summary>
        private void btnRLCRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                if (TVRLChart.SelectedNode == null || TVRLChart.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Please Select a RL Chart");
                    return;
                }

                string sChartName = TVRLChart.SelectedNode.Parent.Text;

                string sLevel = TVRLChart.SelectedNode.Text;

                KXRLCharts.DelLevel(sChartName, sLevel);

                KXRLCharts.xPopTV(TVRLChart);

                TVRLChart.SelectedNode = TVRLChart.Nodes[sChartName];
                TVRLChart.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        private void btnRLCUp_Click(object sender, EventArgs e)
        {
        }

        private void btnRLCDown_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the offsets box and the checkbox from V6 and V5 of the chart that GetByName
        /// returns. The box is cleared first, so if the lookup or the conversion throws, the box
        /// stays empty. Selecting a chart or one of its level rows resolves to the chart by display
        /// text.
        /// </summary>
        private void TVRLChart_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {

                txtOffSets.Text = "";

                string sChartName = "";
                if (TVRLChart.SelectedNode == null)
                {
                    return;
                }
                if (TVRLChart.SelectedNode.Level == 0)
                {
                    sChartName = TVRLChart.SelectedNode.Text;
                }
                if (TVRLChart.SelectedNode.Level == 1)
                {
                    sChartName = TVRLChart.SelectedNode.Parent.Text;
                }

                KXRLChart aKXRLChart = KXRLCharts.GetByName(sChartName);
                txtOffSets.Text = aKXRLChart.V6;
                chkOsOfFirstSelectedLevel.Checked = Convert.ToBoolean(aKXRLChart.V5);
            }
            catch { }
        }

        /// <summary>
        /// Opens the "RL Charts" report for the selected chart. A selected level row is first
        /// mapped to its parent chart's Name.
        /// </summary>
        private void btnRLChartGen_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVRLChart.SelectedNode == null)
                {
                    MessageBox.Show("Select RLChart");
                    return;
                }
                Cursor = Cursors.WaitCursor;

                string sDefName = TVRLChart.SelectedNode.Name;

                if (TVRLChart.SelectedNode.Level == 1)
                {
                    sDefName = TVRLChart.SelectedNode.Parent.Name;
                }

                ReportData aForm = new ReportData("RL Charts", sDefName, mTVR2Txt, mOffset, new List<int>());
                aForm.ShowDialog();

            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion RLCharts Region

        #region Custom Region

        /// <summary>
        /// Highlights the chosen data node the same way TVRLCLevels_AfterSelect does, then proposes
        /// a column name from the trimmed style text and the data text. For example, style "Area"
        /// and data "Slab" give "Area-Slab". The user can edit it before btnCustomAdd_Click reads
        /// it.
        /// </summary>
        private void TVCustomData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                for (int i = 0; i < TVCustomData.Nodes.Count; i++)
                {
                    TVCustomData.Nodes[i].BackColor = Color.White;
                    foreach (TreeNode node in TVCustomData.Nodes[i].Nodes)
                        node.BackColor = Color.White;
                }
                TVCustomData.SelectedNode.BackColor = SystemColors.MenuHighlight;

                if (TVCustomRepStyle.SelectedNode != null && TVCustomData.SelectedNode != null)
                {
                    txtCustomColName.Text = TVCustomRepStyle.SelectedNode.Text.Trim() + "-" + TVCustomData.SelectedNode.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a custom report named in the shared input box, refills and collapses the report
        /// tree, then selects the new report by its name. Unlike most handlers here, a failure is
        /// shown to the user.
        /// </summary>
        private void btnCustomNewReport_Click(object sender, EventArgs e)
        {
            try
            {
                CQBVar.Misc.ParentFormName = "Report Name";
                KXFunctions.ShowFrmInPutBox();

                if (CQBVar.Misc.InputName == "")
                {
                    return;
                }

                KXCustomReps.Add3(CQBVar.Misc.InputName);

                KXCustomReps.xPopTV(TVCustomReports);
                TVCustomReports.CollapseAll();
                KXCustomReps.xSelectTVNode(TVCustomReports, CQBVar.Misc.InputName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the report that owns the selected node. The name is cut to three characters, so
        /// selecting one of a report's columns deletes the whole report. An empty selection returns
        /// without a message.
        /// </summary>
        private void btnCustomDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVCustomReports.SelectedNode == null)
                {
                    return;
                }
                if (MessageBox.Show("Are You Sure You Want To Delete ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                KXCustomReps.Delete(TVCustomReports.SelectedNode.Name.Substring(0, 3));

                KXCustomReps.xPopTV(TVCustomReports);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a column to the report that owns the selected node. The name comes from
        /// txtCustomColName as typed or as proposed by TVCustomData_AfterSelect.
        /// </summary>
        private void btnCustomAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (DefRepxValidation() == false)
                {
                    return;
                }

                string sDefName = TVCustomReports.SelectedNode.Name;
                sDefName = sDefName.Substring(0, 3);

                string sStyle = TVCustomRepStyle.SelectedNode.Text.Trim();

                string sData = TVCustomData.SelectedNode.Text;

                // For the Area, Length and Gr Area styles the data node's Name is stored, so those
                // columns refer to a definition key. Every other style stores the visible text.
                if (sStyle == "Area" || sStyle == "Length" || sStyle == "Gr Area")
                {
                    sData = TVCustomData.SelectedNode.Name;
                }
                else
                {
                    sData = TVCustomData.SelectedNode.Text;
                }

                string sColName = txtCustomColName.Text;

                KXCustomReps.Add6(sDefName, sColName, sStyle, sData);

                KXCustomReps.xPopTV(TVCustomReports);

                TVCustomReports.SelectedNode = TVCustomReports.Nodes[sDefName];
                TVCustomReports.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the selected column, then reselects and expands its report using the first three
        /// characters of the column's name. Level-0 selections are refused, so whole reports go
        /// through btnCustomDelete_Click.
        /// </summary>
        private void btnCustomRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                if (TVCustomReports.SelectedNode == null || TVCustomReports.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Please Select a Custom Report");
                    return;
                }

                string sDefName = TVCustomReports.SelectedNode.Name;

                KXCustomReps.DeleteMember(sDefName);

                KXCustomReps.xPopTV(TVCustomReports);

                TVCustomReports.SelectedNode = TVCustomReports.Nodes[sDefName.Substring(0, 3)];
                TVCustomReports.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        private void btnCustomUp_Click(object sender, EventArgs e)
        {
            try
            {
                KXCustomReps.UpOrDown(TVCustomReports, true);
            }
            catch { }
        }

        private void btnCustomDown_Click(object sender, EventArgs e)
        {
            try
            {
                KXCustomReps.UpOrDown(TVCustomReports, false);
            }
            catch { }
        }

        /// <summary>
        /// Opens the "Custom Report" form for the report that owns the selection. The cursor reset
        /// after the try/catch runs whether or not an exception was swallowed.
        /// </summary>
        private void btnCustomGenrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVCustomReports.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Defined Custom Report", "");
                    return;
                }

                Cursor = Cursors.WaitCursor;

                string sDefName = TVCustomReports.SelectedNode.Name;
                sDefName = sDefName.Substring(0, 3);

                ReportData aForm = new ReportData("Custom Report", sDefName, "", "", new List<int>());
                aForm.ShowDialog();
            }
            catch (Exception)
            {
            }

            Cursor = Cursors.Default;
        }

        private void btnCustomExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Custom Region

        #region Misc Region

        private void lstMiscNames_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the same highlight reset as the other trees but walks four levels deep, so nodes
        /// down to the fourth level are painted white before the selected node is highlighted.
        /// </summary>
        private void TVMiscR1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                for (int i = 0; i < TVMiscR1.Nodes.Count; i++)
                {
                    TVMiscR1.Nodes[i].BackColor = Color.White;
                    foreach (TreeNode node in TVMiscR1.Nodes[i].Nodes)
                    {
                        node.BackColor = Color.White;
                        foreach (TreeNode node1 in node.Nodes)
                        {
                            node1.BackColor = Color.White;
                            foreach ( TreeNode node2 in node1.Nodes)
                            {
                                node2.BackColor = Color.White;
                            }
                        }
                    }
                }
                TVMiscR1.SelectedNode.BackColor = SystemColors.MenuHighlight;
            }
            catch (Exception)
            {
            }
        }

        private void TVMiscR2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                for (int i = 0; i < TVMiscR2.Nodes.Count; i++)
                {
                    TVMiscR2.Nodes[i].BackColor = Color.White;
                    foreach (TreeNode node in TVMiscR2.Nodes[i].Nodes)
                        node.BackColor = Color.White;
                }
                TVMiscR2.SelectedNode.BackColor = SystemColors.MenuHighlight;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens frmKXConVar modally. If CQBVar.Misc.Cancel is set when it closes, the offset box
        /// is left unchanged; otherwise the box receives CQBVar.KX.ConVarName.
        /// </summary>
        private void txtMiscOffset_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                frmKXConVar aForm = new frmKXConVar();
                aForm.ShowDialog();
                if (CQBVar.Misc.Cancel)
                {
                    return;
                }
                txtMiscOffset.Text = CQBVar.KX.ConVarName;
            }
            catch
            {
            }
        }

        private void btnMiscSelectAll_Click(object sender, EventArgs e)
        {
        }

        private void btnMiscUnSelectAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Validates, saves the settings, then opens the report named by mReportName. The default
        /// cursor is restored on each of the three exits (failed validation, success and catch),
        /// since there is no finally block.
        /// </summary>
        private void btnMiscGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (!Validation())
                {
                    Cursor = Cursors.Default;
                    return;
                }

                // SaveSettings runs before ReportData is created, so it has already run even when
                // building the report throws.
                SaveSettings();
                // "Conditions" uses the ReportData overload that takes the xGetSelList1() result.
                // Every other report gets the mTVR1Txt, mTVR2Txt and mOffset fields.
                if (mReportName == "Conditions")
                {
                    ReportData aReportData = new ReportData(mReportName, xGetSelList1(), new List<int>());
                    aReportData.ShowDialog();
                    // Dispose releases the modal form, which ShowDialog leaves undisposed after it
                    // closes.
                    aReportData.Dispose();
                }
                else
                {
                    ReportData aReportData = new ReportData(mReportName, mTVR1Txt, mTVR2Txt, mOffset, new List<int>());
                    aReportData.ShowDialog();
                    aReportData.Dispose();
                }

                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnMiscExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch { }
        }

        #endregion Misc Region

        #region Deduction Region

        /// <summary>
        /// Passes the deduction grid to KXRepDeductions.xSave and shows the exception message if
        /// saving throws.
        /// </summary>
        private void btnDeductionSave_Click(object sender, EventArgs e)
        {
            try
            {
                KXRepDeductions.xSave(DGVDeduction);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion Deduction Region

    }
}
