/*
 * Holds the WinForms handlers for several dimension-annotation tabs of the drawing setup form:
 * linear distances, horizontal width strings, percentage and slope labels, leaders, verticals,
 * variables and bottom text rows. Each save handler validates its tab, builds a KXDwgDetails
 * record from the tab's controls, and stores it through DwgDetails.AddSingle under a fresh key
 * from GetChildEntKey. It then rebuilds that group's branch of the TV tree, redraws with
 * xDrawCS(false), and selects the new node. Update handlers first need a non-root node selected in
 * TV and load that record with GetDwgDetailForUpdate. Font handlers share one modal font dialog
 * and the CQBVar.Misc flags.
 */
using System;
using DrareRel;
using MiviTro.Geometry;
using Newtonsoft.Json.Linq;
using MiviTro.Generics;
using MiviTro.Serialize;


namespace DaldaDex
{
    public partial class frmDwgSetUp : System.Windows.Forms.Form
    {


        #region "LINEAR DISTANCE"

        /// <summary>
        /// Replaces the selected linear-distance record with one built from the tab's controls.
        /// Unlike the handlers below, it has no try/catch, so an exception here reaches the caller.
        /// </summary>
        private void btnLinearUpdate_Click(object sender, EventArgs e)
        {
            // Check no node is selected
            if (!CheckNodeSelection()) return;

            // The selected node's Name is the record's entity key, so a name that is not an
            // integer makes Convert.ToInt32 throw a FormatException.
            int selIndex = System.Convert.ToInt32(TV.SelectedNode.Name);

            // Check validation
            if (!LinearValidation()) return;

            // Get the table details
            KXDwgDetails dd = new KXDwgDetails();
            // dd is filled from the stored record, so fields this handler does not set keep their
            // stored values.
            if (!GetDwgDetailForUpdate(selIndex, out dd))  
                    return;

            // PointNo1
            dd.V1 = TVLinPointNo1.SelectedNode.Text;
            // PointNo2
            dd.V2 = TVLinPointNo2.SelectedNode.Text;
            // Dimension Type
            string PType = "0";
            // The two checks are separate ifs, so when both are checked the vertical one wins.
            // Neither checked leaves "0"; horizontal alone gives "1"; vertical alone gives "2".
            if (RBLinHorDistance.Checked == true) PType = "1";
            if (RBLinVerDistance.Checked == true) PType = "2";
            dd.V3 = PType;
            // Side Distance
            dd.V4 = txtLinSideDist.Text.Trim();
            // Condition
            if (this.chkLinCondt.Checked)
            {
                // Trim removes spaces at either end, so a condition of "  A>1 " is stored as
                // "A>1".
                dd.V5 = this.txtLinCondt.Text.Trim();
            }
            else
            {
                // An unchecked condition box stores an empty string, even if the text box still
                // holds text.
                dd.V5 = "";
            }
            // The font chosen through this tab's font dialog goes onto the record, replacing the
            // stored one.
            dd.xID = mCurFontName;
            // Delete items with type and entitykey
            DwgDetails.DelByTypeEntKey(mTypeNo, selIndex);

            // Add the new record
            DwgDetails.AddSingle(dd);

            // Populate the parent Node
            PopNodeLinear();

            // Draw on CADGlobal draw rendering
            xDrawCS(false);

            // Expand the Vertical List and highlight the added item
            TV.Nodes["101"].Expand();
            // dd still holds the entity key it was loaded with, so the re-added record is found
            // again under the same node name. Indexing by a key with no match yields null, which
            // clears the selection.
            TV.SelectedNode = TV.Nodes["101"].Nodes[dd.EntKey.ToString()];
        }

        #endregion

        #region "HOR WIDTH STRING"

        /// <summary>
        /// Adds one record for every checked point node in TVHorWidthPointNo1. All records made in
        /// one click share a single child key, so they show up as one entry under node "102".
        /// </summary>
        private void btnHorWidthNSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A new entry: every record of the group counts in the duplicate check. The update
                // handler passes true.
                if (!HorWidthPtNameValidation(false)) return;

                // ParamSetupCD_ID 
                string psCD = txtHWNLineNo.Text;

                // Margins, block and line number are read once and copied into every record made
                // by the loop below.
                string sMargins = txtHWNMargins.Text;
                string sBlock = this.lstHWBlock.Text;
                string sCon = "";
                if (this.chkHorWidthCondt.Checked == true)
                {
                    sCon = this.txtHorWidthCondt.Text;
                }

                // These filler values fill the record's unused slots, so every record in the group
                // has the same shape.
                string V12 = "-", V11 = "-", V10 = "-", V9 = "-", V8 = "-", V7 = "--", V6 = "--", V5 = "--";

                // Get the child entkey
                int cEntKey = GetChildEntKey(1021);  //Horizontal Width String Node No

                // Walks the point tree to a fixed depth: a third-level node with children adds its
                // checked children, and a leaf at the third level adds itself. Deeper nodes are
                // never visited.
                foreach (System.Windows.Forms.TreeNode Node1 in TVHorWidthPointNo1.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode Node2 in Node1.Nodes)
                    {
                        foreach (System.Windows.Forms.TreeNode Node3 in Node2.Nodes)
                        {
                            // Checks on a third-level node that has children are ignored; only its
                            // children count.
                            if (Node3.Nodes.Count > 0)
                            {
                                foreach (System.Windows.Forms.TreeNode Node4 in Node3.Nodes)
                                {
                                    if (Node4.Checked == true)
                                    {
                                        if (IsPoint(Node4.Text) == true)
                                        {
                                            // Both point-name slots get the same text, so each
                                            // record names a single point. For example, two
                                            // checked leaves P1 and P2 give two records, (P1, P1)
                                            // and (P2, P2), both keyed cEntKey.
                                            string PN1 = Node4.Text;
                                            string PN2 = Node4.Text;
                                            DwgDetails.AddSingle(
                                                new KXDwgDetails(V5, V6, V7, V8, V9, V10, V11, V12, sCon, sBlock, sMargins, PN2, PN1, psCD, mHWNItem,
                                                mCurFontName, cEntKey, (int)mTypeNo));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A leaf third-level node needs its own check, and IsPoint must
                                // accept its text. Other checked nodes add nothing.
                                if (Node3.Checked == true)
                                {
                                    if (IsPoint(Node3.Text) == true)
                                    {
                                        string PN1 = Node3.Text;
                                        string PN2 = Node3.Text;
                                        DwgDetails.AddSingle(
                                            new KXDwgDetails(V5, V6, V7, V8, V9, V10, V11, V12, sCon, sBlock, sMargins, PN2, PN1, psCD, mHWNItem,
                                            mCurFontName, cEntKey, (int)mTypeNo));
                                    }
                                }
                            }
                        }
                    }
                }

                // Clear all the check boxes.
                xTVUnchecked(TVHorWidthPointNo1);

                // Populate the parent Node
                PopNodeHorWidths();

                // Expand the TV and highlight the new record
                TV.Nodes["102"].Expand();
                // Selects by key first. The loop below then scans the second root node's children
                // and, on a name match, selects that node instead.
                TV.SelectedNode = TV.Nodes["102"].Nodes[cEntKey.ToString()];

                // TV.Nodes[1] is taken by position, not by name, so this depends on the order of
                // the root nodes.
                foreach (System.Windows.Forms.TreeNode Node in TV.Nodes[1].Nodes)
                {
                    if (Node.Name == Convert.ToString(cEntKey))
                    {
                        TV.SelectedNode = Node;
                    }
                }
                // Draw on CADGlobal draw rendering
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the font picker, which is modal, on the current font and reads its outcome from
        /// the shared CQBVar.Misc fields once it closes.
        /// </summary>
        private void btnHorWidthFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frmKXF1 = new frmKXFont(mCurFontName);
                frmKXF1.ShowDialog();
                frmKXF1.Dispose();

                // The flag is read only after ShowDialog returns, so it reflects the choice just
                // made.
                if (CQBVar.Misc.FontUpdateStatus == true)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontHorWidth.Text = mCurFontName;
                    xDrawCS(false);
                    // Resetting the shared flag stops a later font dialog, cancelled on any tab,
                    // from picking up this true value and applying a stale font name.
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// The update works as delete-then-add. Once validation passes, the selected record is
        /// removed, and new records are built from the current check marks.
        /// </summary>
        private void btnHorWidthUpdate_Click(object sender, EventArgs e)
        {
            // Any exception ends the handler silently. If it comes after the delete below, the old
            // record is gone and none or only some new records have been added.
            try
            {
                // Check no node is selected
                if (!CheckNodeSelection()) return;

                // The selected record is left out of the duplicate check, so its own line number
                // does not count; a failed validation returns with it kept.
                if (!HorWidthPtNameValidation(true)) return;

                // Delete the selected record
                this.DeleteSelectedNodeByKey();

                // ParamSetupCD_ID 
                string psCD = txtHWNLineNo.Text;

                // From here on this is the save path, with one difference: the check marks are not
                // cleared afterwards.
                string sMargins = txtHWNMargins.Text;
                string sBlock = this.lstHWBlock.Text;
                string sCon = "";
                if (this.chkHorWidthCondt.Checked == true)
                {
                    sCon = this.txtHorWidthCondt.Text;
                }
                // Uses the same filler values as the save handler, so records made by update match
                // new ones in shape.
                string V12 = "-", V11 = "-", V10 = "-", V9 = "-", V8 = "-", V7 = "--", V6 = "--", V5 = "--";

                // Get the child entkey
                int cEntKey = GetChildEntKey(1021);  //Horizontal Width String Node No

                //UPDATE
                foreach (System.Windows.Forms.TreeNode Node1 in TVHorWidthPointNo1.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode Node2 in Node1.Nodes)
                    {
                        foreach (System.Windows.Forms.TreeNode Node3 in Node2.Nodes)
                        {
                            // Uses the same depth rule as save: a third-level node with children
                            // defers to its checked children, and a leaf at the third level counts
                            // itself.
                            if (Node3.Nodes.Count > 0)
                            {
                                foreach (System.Windows.Forms.TreeNode Node4 in Node3.Nodes)
                                {
                                    if (Node4.Checked == true)
                                    {
                                        if (IsPoint(Node4.Text) == true)
                                        {
                                            string PN1 = Node4.Text;
                                            string PN2 = Node4.Text;
                                            DwgDetails.AddSingle(
                                                new KXDwgDetails(V5, V6, V7, V8, V9, V10, V11, V12, sCon, sBlock, sMargins, PN2, PN1, psCD, mHWNItem,
                                                mCurFontName, cEntKey, (int)mTypeNo));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (Node3.Checked == true)
                                {
                                    if (IsPoint(Node3.Text) == true)
                                    {
                                        string PN1 = Node3.Text;
                                        string PN2 = Node3.Text;
                                        DwgDetails.AddSingle(
                                            new KXDwgDetails(V5, V6, V7, V8, V9, V10, V11, V12, sCon, sBlock, sMargins, PN2, PN1, psCD, mHWNItem,
                                            mCurFontName, cEntKey, (int)mTypeNo));
                                    }
                                }
                            }
                        }
                    }
                }

                // Populate the parent Node
                PopNodeHorWidths();

                // Expand the TV and highlight the new record
                TV.Nodes["102"].Expand();
                // The replacement records carry the new key from GetChildEntKey, not the deleted
                // record's key, so the selection moves to that new key.
                TV.SelectedNode = TV.Nodes["102"].Nodes[cEntKey.ToString()];

                // Again selects by position among the second root's children, overriding the keyed
                // lookup when a node name matches.
                foreach (System.Windows.Forms.TreeNode Node in TV.Nodes[1].Nodes)
                {
                    if (Node.Name == Convert.ToString(cEntKey))
                    {
                        TV.SelectedNode = Node;
                    }
                }
                // Draw on CADGlobal draw rendering
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region "PER. & SLOPE"

        /// <summary>
        /// Removes whichever TV node is selected through DeleteSelectedNodeByKey. Tree refresh and
        /// reselection are left to that method.
        /// </summary>
        private void btnPSNDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete the selected record
                this.DeleteSelectedNodeByKey();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves one percentage or slope record between two selected points. The radio buttons
        /// decide the style text, the sign value and the parent node.
        /// </summary>
        private void btnPSNSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The validation runs before any SelectedNode.Text is read on the point trees.
                if (!PerSlopNameValidation()) return;

                // ParamSetupCD_ID 
                string sPointNo1 = TVPerSlopePointNo1.SelectedNode.Text;
                string sPointNo2 = TVPerSlopePointNo2.SelectedNode.Text;

                // Defaults hold when no style radio is checked: V1 stays "--" and V0 stays "--".
                string V7 = "-", V6 = "-", V5 = "-", V4 = "-", V3 = "-", V2 = "0", V1 = "--", V0 = "--";
                // Each style is a separate if, so a later checked option overwrites V1 and V0 set
                // by an earlier one. Percentage slope gives V0 "-1", or "1" when the arrow box is
                // checked.
                if (this.RBPerSlope.Checked == true)
                {
                    V1 = "PerSlope";
                    V0 = "-1";
                    if (this.chkShowArrow.Checked == true)
                    {
                        V0 = "1";
                    }
                }
                // Plain slope changes only V1, so V0 keeps its default "--".
                if (this.RBSlope.Checked == true)
                {
                    V1 = "Slope";
                }
                // Side slope starts at "-1". A right-side radio sets "1", and the "any" radio sets
                // "0", which wins if both were checked.
                if (this.RBSideSlope.Checked == true)
                {
                    V1 = "SideSlope";
                    V0 = "-1";
                    if (this.RBSlopeRight.Checked == true)
                    {
                        V0 = "1";
                    }
                    if (this.RBSlopeAny.Checked == true)
                    {
                        V0 = "0";
                    }
                }
                // Slope 1-in-horizontal and degree styles both fix V0 at "-1" and ignore the arrow
                // and side options.
                if (this.RBSlope1inHor.Checked == true)
                {
                    V1 = "Slope1InHor";
                    V0 = "-1";
                }
                if (this.rbtDegrees.Checked == true)
                {
                    V1 = "SlopeDegrees";
                    V0 = "-1";
                }

                string sCon = "";
                if (this.chkSlopeCondt.Checked == true)
                {
                    sCon = this.txtSlopeCondt.Text;
                }

                // These filler values are the first three constructor arguments, ahead of the
                // condition.
                string V8 = "--", V9 = "-", V10 = "-";

                // Get the child entkey
                int cEntKey; 

                // Percentage slope takes its key from group 1031, and every other style takes it
                // from 1041. The same test picks the tree branch below.
                if (this.RBPerSlope.Checked == true)
                {
                    cEntKey = GetChildEntKey(1031);  //Per Slope Point Name => percentage
                }
                else
                {
                    cEntKey = GetChildEntKey(1041);  //Slope Point Name  ---> see FillPointNameDetails() and CheckBCDetAvailability() for sCDID for Reference
                }

                // The arguments run from V10 down to V0 and then the two point names, point 2
                // first. This order must match the constructor's parameter order.
                KXDwgDetails dd = new KXDwgDetails(V10, V9, V8, sCon, V0, V1, V2, V3, V4, V5, V6, V7, sPointNo2, sPointNo1, mPSNItem, 
                        mCurFontName, cEntKey, (int)mTypeNo);
                DwgDetails.AddSingle(dd);

                // Populate the parent Node
                if (this.RBPerSlope.Checked == true)
                {
                    // Percentage records are listed under root "103" and all other slope styles
                    // under "104", matching the key groups chosen above.
                    PopNodeSlopePtName("103");

                    // Expand the TV and highlight the new record
                    TV.Nodes["103"].Expand();
                    TV.SelectedNode = TV.Nodes["103"].Nodes[dd.EntKey.ToString()];
                }
                else
                {
                    PopNodeSlopePtName("104");

                    // Expand the TV and highlight the new record
                    TV.Nodes["104"].Expand();
                    TV.SelectedNode = TV.Nodes["104"].Nodes[dd.EntKey.ToString()];
                }

                // Draw on CADGlobal draw rendering
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After deleting, it selects and expands the root node at position 3, whichever group sits
        /// there.
        /// </summary>
        private void btnSSNDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete the selected record
                this.DeleteSelectedNodeByKey();

                // Expand the Parent Record
                TV.SelectedNode = TV.Nodes[3];
                // Expanding after selecting keeps the parent's children visible once its deleted
                // child is gone.
                TV.Nodes[3].Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the whole setup form, not just this tab.
        /// </summary>
        private void btnSSNClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same font flow as the other tabs, but the chosen name is shown on the slope tab's label.
        /// </summary>
        private void btnPerSlopeFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frmKXF1 = new frmKXFont(mCurFontName);
                frmKXF1.ShowDialog();
                frmKXF1.Dispose();

                if (CQBVar.Misc.FontUpdateStatus == true)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontSlope.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Left empty, so changing the plain slope radio has no side effect.
        /// </summary>
        private void RBSlope_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the selected slope record's fields from the tab. Its radio options form an
        /// else-if chain, unlike the chain of ifs in the save handler.
        /// </summary>
        private void btnSlopeUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Check no node is selected
                if (!CheckNodeSelection()) return;

                // Get the TV selected node and convert to string
                int selIndex = System.Convert.ToInt32(TV.SelectedNode.Name);

                // Check validation
                if (!PerSlopNameValidation()) return;

                // Get the table details
                KXDwgDetails dd = new KXDwgDetails();
                // If the key is not found, the handler returns before touching any control or the
                // tree.
                if (!GetDwgDetailForUpdate(selIndex, out dd))  
                    return;

                // PointNo1
                dd.V1 = TVPerSlopePointNo1.SelectedNode.Text;

                // PointNo2
                dd.V2 = TVPerSlopePointNo2.SelectedNode.Text;

                // Only the first checked style in this chain is applied. Plain slope,
                // 1-in-horizontal and degree styles leave V10 as it was loaded.
                if (this.RBPerSlope.Checked == true)
                {
                    dd.V9 = "PerSlope";
                    dd.V10 = "-1";
                    if (this.chkShowArrow.Checked == true)
                    {
                        dd.V10 = "1";
                    }
                }
                else if (this.RBSlope.Checked == true)
                {
                    dd.V9 = "Slope";
                }
                else if (this.RBSideSlope.Checked == true)
                {
                    dd.V9 = "SideSlope";
                    dd.V10 = "-1";
                    if (this.RBSlopeRight.Checked == true)
                    {
                        dd.V10 = "1";
                    }
                    if (this.RBSlopeAny.Checked == true)
                    {
                        dd.V10 = "0";
                    }
                }
                else if (this.RBSlope1inHor.Checked == true)
                {
                    dd.V9 = "Slope1InHor";
                }
                else if (this.rbtDegrees.Checked == true)
                {
                    dd.V9 = "SlopeDegrees";
                }

                // Get font name
                dd.xID = mCurFontName;

                // Condition
                dd.V11 = "";
                // The condition is cleared first, so unchecking the box empties a condition stored
                // earlier.
                if (this.chkSlopeCondt.Checked == true)
                {
                    dd.V11 = this.txtSlopeCondt.Text;
                }

                // Populate the parent Node
                PopNodeSlopePtName(selIndex.ToString());
                // The group is chosen from the first three digits of the key. For example, key
                // 103007 gives "103" and goes under the percentage node. A key of fewer than three
                // digits makes Substring throw, which the empty catch absorbs.
                if (selIndex.ToString().Substring(0, 3) == "103")
                {
                    TV.Nodes["103"].Expand();
                    TV.SelectedNode = TV.Nodes["103"].Nodes[selIndex.ToString()];
                }
                else
                {
                    TV.Nodes["104"].Expand();
                    TV.SelectedNode = TV.Nodes["104"].Nodes[selIndex.ToString()];
                }

                // Draw on CADGlobal draw rendering
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region "LEADER"

        /// <summary>
        /// Saves one leader note anchored at the point selected in TVLeaderPointNo1, with its
        /// offsets, head block and optional condition.
        /// </summary>
        private void btnLPNSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LeaderNameValidation()) return;

                // ParamSetupCD_ID 
                string sPointNo1 = TVLeaderPointNo1.SelectedNode.Text;
                string sPointNo2 = TVLeaderPointNo1.SelectedNode.Text;
                string sText = "0";
                // Choosing "Data" in the list stores the typed value as the leader text. Any other
                // entry stores the entry's own text. For example, a typed "12.5" with "Data"
                // selected gives "12.5".
                if (lstLeaderText.Text == "Data")
                {
                    sText = this.txtLeaderValue.Text;
                }
                else
                {
                    sText = this.lstLeaderText.Text;
                }

                // V14, V9 and V8 are fillers. The rest come from the offset boxes and the
                // head-block list, which may be empty.
                string V14 = "-";
                string V13 = this.txtLPNdx1.Text;
                string V12 = this.txtLPNdy1.Text;
                string V11 = this.txtLPNdX.Text;
                string V10 = this.txtLPNdY.Text;
                string V9 = "-";
                string V8 = "-";
                string V7 = this.lstLeaderHeadBlock.Text;
                string V6 = this.txtLPNdx2.Text;
                string V5 = this.txtLPNdy2.Text;
                string sCon = "";
                if (this.chkLeaderCondt.Checked == true)
                {
                    sCon = this.txtLeaderCondt.Text;
                }

                // Get the child entkey
                int cEntKey = GetChildEntKey(1051);  //Leader Note

                // The condition comes first in the argument list, and the leader text comes just
                // before the point names.
                KXDwgDetails dd = new KXDwgDetails(sCon, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14, 
                    sText, sPointNo2, sPointNo1, mLPNItem, mCurFontName, cEntKey, (int)mTypeNo);
                DwgDetails.AddSingle(dd);

                // Populate the parent Node
                PopNodeLeader();

                // Draw on CADGlobal draw rendering
                xDrawCS(false);

                // Expand the TV and highlight the new record
                TV.Nodes["105"].Expand();
                TV.SelectedNode = TV.Nodes["105"].Nodes[dd.EntKey.ToString()];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the selected leader record and overwrites its point, text, offsets, head block and
        /// condition from the tab.
        /// </summary>
        private void btnLeaderUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Check no node is selected
                if (!CheckNodeSelection()) return;

                // Get the TV selected node and convert to string
                int selIndex = System.Convert.ToInt32(TV.SelectedNode.Name);

                // Check validation
                if (!LeaderNameValidation()) return;

                // Get the table details
                KXDwgDetails dd = new KXDwgDetails();
                // A failed lookup returns before the head-block list can be forced to a default
                // below.
                if (!GetDwgDetailForUpdate(selIndex, out dd))  
                    return;

                // PointNo1
                dd.V1 = TVLeaderPointNo1.SelectedNode.Text;

                // PointNo2
                dd.V2 = TVLeaderPointNo1.SelectedNode.Text;

                // Uses the same "Data" rule as the save handler to decide where the leader text
                // comes from.
                if (this.lstLeaderText.Text == "Data")
                {
                    dd.V3 = this.txtLeaderValue.Text;

                }
                else
                {
                    dd.V3 = this.lstLeaderText.Text;
                }
                dd.V5 = this.txtLPNdx1.Text;
                dd.V6 = this.txtLPNdy1.Text;
                dd.V7 = this.txtLPNdX.Text;
                dd.V8 = this.txtLPNdY.Text;
                // With no head block chosen, the list is forced to its second item. A list with
                // fewer than two items makes this throw, and the handler ends in its empty catch.
                if (this.lstLeaderHeadBlock.SelectedIndex == -1)
                {
                    this.lstLeaderHeadBlock.SelectedIndex = 1;
                }
                dd.V11 = this.lstLeaderHeadBlock.Text;
                dd.V12 = this.txtLPNdx2.Text;
                dd.V13 = this.txtLPNdy2.Text;
                // An unchecked condition box stores an empty string. When checked, the text is
                // trimmed, whereas the save handler stores it untrimmed.
                if (this.chkLeaderCondt.Checked == true)
                {
                    dd.V14 = txtLeaderCondt.Text.Trim();
                }
                else
                {
                    dd.V14 = "";
                }

                // Get font name
                dd.xID = mCurFontName;

                // Populate the parent Node
                PopNodeLeader();

                // Draw on CADGlobal draw rendering
                xDrawCS(false);

                // Expand the TV and highlight the new record
                TV.Nodes["105"].Expand();
                TV.SelectedNode = TV.Nodes["105"].Nodes[dd.EntKey.ToString()];
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region "VERTICALS"

        /// <summary>
        /// The fixed-height box can be edited only while the fixed-height option is selected.
        /// </summary>
        private void rbtVerFixHt_CheckedChanged(object sender, EventArgs e)
        {
            this.txtVerFixHt.Enabled = rbtVerFixHt.Checked;
        }

        /// <summary>
        /// Saves one vertical line record at the selected point, with its end mode, label text,
        /// line type, colour, weight and optional fixed height.
        /// </summary>
        private void btnVerticalNSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!VerticalNameValidation()) return;

                // AddToManualList and V3 
                string ManList = this.TVVerticalsPointNo1.SelectedNode.Text;
                string psCD = this.TVVerticalsPointNo1.SelectedNode.Text;
                string txt = "-";
                string mBlock = "0";
                // mBlock is "1" whenever the add-parameter radio is not checked, and "0"
                // otherwise.
                if (RBVerticalAddParameter.Checked == false)
                {
                    mBlock = "1";
                }
                if (txtVPNAddText.Text.Trim() != "")
                {
                    txt = txtVPNAddText.Text.Trim();
                }

                // Dummies
                string V11 = "-", V10 = "-", V9 = "-", V8 = "-";

                // Separate ifs mean the last checked option wins. None gives "0", bottom only "1",
                // top only "2" and fixed height "3".
                string Ver = "0";
                if (RBVerBotOnly.Checked)
                {
                    Ver = "1";
                }
                if (RbtVerTopOnly.Checked)
                {
                    Ver = "2";
                }
                if (rbtVerFixHt.Checked)
                {
                    Ver = "3";
                }

                // Get Linetype and lineweight
                string sLT = "SOLID";
                // With nothing selected in the combo, line type falls back to "SOLID" and line
                // weight to "LW_20".
                if (cmbLineType.SelectedIndex != -1)
                {
                    sLT = cmbLineType.Text;
                }
                string sLW = "LW_20";
                if (cmbLineWeight.SelectedIndex != -1)
                {
                    sLW = cmbLineWeight.Text;
                }

                // The layer value is the line type text, so the two are stored as the same string.
                string sLayer = sLT;
                string sCol = Convert.ToString(mVerticalColorInd);
                string sLw = sLW;
                string fixHt = txtVerFixHt.Text;
                string ko = "--";
                // Get the child entkey
                int cEntKey = GetChildEntKey(1071);  //Vertical Generation

                // The fixed-height text is stored whatever the end mode, so a mode other than "3"
                // still carries the box's contents.
                KXDwgDetails dd = new KXDwgDetails(ko, fixHt, sLw, sCol, sLayer, mBlock, Ver, V8, V9, V10, V11, txt, psCD, ManList, 
                    mVPNItem, mCurFontName, cEntKey, (int)mTypeNo);
                DwgDetails.AddSingle(dd);

                // Populate the Node and picks up the parent node
                PopNodeVerticals();

                // Draw on CADGlobal draw rendering
                xDrawCS(false);

                // Expand the verticals List and highlight the added item
                TV.Nodes["107"].Expand();
                TV.SelectedNode = TV.Nodes["107"].Nodes[dd.EntKey.ToString()];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the selected vertical record and overwrites its point, label text, end mode, block
        /// flag, line style and fixed height.
        /// </summary>
        private void btnVerticalUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Check no node is selected
                if (!CheckNodeSelection()) return;

                // Get the TV selected node and convert to string
                int selIndex = System.Convert.ToInt32(TV.SelectedNode.Name);

                // Check validation
                if (!VerticalNameValidation()) return;

                // Get the table details
                KXDwgDetails dd = new KXDwgDetails();
                // If the key is not found, the handler returns before any field is changed.
                if (!GetDwgDetailForUpdate(selIndex, out dd))  
                    return;

                dd.V1 = TVVerticalsPointNo1.SelectedNode.Text;
                dd.V2 = TVVerticalsPointNo1.SelectedNode.Text;

                // A blank or whitespace-only label is stored as "-", the same as on save.
                string txt = "-";
                string mBlock = "0";
                if (RBVerticalAddParameter.Checked == false)
                {
                    mBlock = "1";
                }
                if (txtVPNAddText.Text.Trim() != "")
                {
                    txt = txtVPNAddText.Text.Trim();
                }
                dd.V3 = txt;  //AddtoManualList

                // Follows the save handler's end-mode rule, where the last checked option wins.
                string Ver = "0";
                if (RBVerBotOnly.Checked)
                {
                    Ver = "1";
                }
                if (RbtVerTopOnly.Checked)
                {
                    Ver = "2";
                }
                if (rbtVerFixHt.Checked)
                {
                    Ver = "3";
                }

                // In the record, end mode goes in V8 and the block flag in V9.
                dd.V8 = Ver;
                dd.V9 = mBlock;
                string sLT = "SOLID";
                if (cmbLineType.SelectedIndex != -1)
                {
                    sLT = cmbLineType.Text;
                }
                string sLW = "LW_20";
                if (cmbLineWeight.SelectedIndex != -1)
                {
                    sLW = cmbLineWeight.Text;
                }
                // Line type and weight fall back to the same defaults as on save when their combos
                // have no selection.
                dd.V10 = sLT;
                dd.V11 = Convert.ToString(mVerticalColorInd);
                dd.V12 = sLW;
                dd.V13 = txtVerFixHt.Text;

                // Get font name
                dd.xID = mCurFontName;

                // Populate the Node and picks up the parent node 
                PopNodeVerticals();

                // Draw on CADGlobal draw rendering
                xDrawCS(false);

                // Expand the TV and highlight the new record
                TV.Nodes["107"].Expand();
                TV.SelectedNode = TV.Nodes["107"].Nodes[dd.EntKey.ToString()];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same font flow as the other tabs, shown on the verticals label.
        /// </summary>
        private void btnVerticalsFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frmKXF1 = new frmKXFont(mCurFontName);
                frmKXF1.ShowDialog();
                frmKXF1.Dispose();

                if (CQBVar.Misc.FontUpdateStatus == true)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontVerticals.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region "VARIABLES"

        /// <summary>
        /// Double-clicking the parameter box opens the data picker. The result arrives through the
        /// shared CQBVar.KX fields after the modal dialog closes.
        /// </summary>
        private void txtParameter_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                frmKXData frmKXD1 = new frmKXData();
                frmKXD1.ShowDialog();
                frmKXD1.Dispose();

                // A cancelled picker leaves the type label and parameter text as they were.
                if (CQBVar.Misc.Cancel == true) return;

                lblVarType.Text = CQBVar.KX.DataBlockType;
                txtParameter.Text = CQBVar.KX.DataBlockData;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves one variable label at the selected point, taking the parameter, its type, dx, dy
        /// and scale from the tab.
        /// </summary>
        private void btnParamSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!VariableValidation()) return;

                // ParamSetupCD_ID 
                string psCD = TVParamPointNo1.SelectedNode.Text;

                // The dashes are fillers for slots this tab does not use. The comments on V3 to V5
                // give the roles those slots are named for.
                string V0 = "-";
                string sScale = txtParamMF.Text;
                string V3 = "-"; //format
                string V4 = "-"; // round off
                string V5 = "-"; // prefix
                string V6 = "--";
                string V7 = "--";
                string V8 = "--";
                string V9 = "--";

                // Get the child entkey
                int cEntKey = GetChildEntKey(1081);  //Edit Variable

                // sScale, V0, the type label, dy, dx and the parameter come in that order, just
                // before the point name. This order must match the constructor's parameter order.
                KXDwgDetails dd = new KXDwgDetails(V9, V8, V7, V6, V5, V4, V3, sScale, V0, 
                    lblVarType.Text, txtParamdy.Text, txtParamdx.Text, txtParameter.Text, psCD,
                    mVARItem, mCurFontName, cEntKey, (int)mTypeNo);
                DwgDetails.AddSingle(dd);

                // Populate the parent Node
                PopNodeVariable();

                // Draw on CADGlobal draw rendering
                xDrawCS(false);

                // Expand the TV and highlight the new record
                TV.Nodes["108"].Expand();
                TV.SelectedNode = TV.Nodes["108"].Nodes[dd.EntKey.ToString()];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the selected variable record and overwrites its point, parameter, offsets, type
        /// and scale.
        /// </summary>
        private void btnParamUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns when nothing is selected or a root node is selected, since only child
                // nodes carry a record key.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) return;
                if (!VariableValidation()) return;

                // The key is parsed only after the node check, so a root node's name is never
                // converted.
                int selIndex = System.Convert.ToInt32(TV.SelectedNode.Name);

                // Get the table details
                KXDwgDetails dd = new KXDwgDetails();
                // A key with no stored record ends the handler before any field is written.
                if (!GetDwgDetailForUpdate(selIndex, out dd))
                    return;

                // PointNo1
                dd.V1 = TVParamPointNo1.SelectedNode.Text;

                // Variable Name
                dd.V2 = txtParameter.Text;

                // Variable X
                dd.V3 = txtParamdx.Text;

                // Variable Y
                dd.V4 = txtParamdy.Text;

                // Variable Type
                dd.V5 = lblVarType.Text;

                // Round off
                dd.V6 = "-";

                // Variable Scale
                dd.V7 = txtParamMF.Text;
                // The font in use on this tab replaces the one the record was loaded with.
                dd.xID = mCurFontName;
                PopNodeVariable();

                // Draw on CADGlobal draw rendering
                xDrawCS(false);

                // Expand the TV and highlight the new record
                TV.Nodes["108"].Expand();
                TV.SelectedNode = TV.Nodes["108"].Nodes[selIndex.ToString()];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-clicking this tree runs the bottom-text-row add handler, with the same validation
        /// and save.
        /// </summary>
        private void TVParameter1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnAdd_Click(sender, e);
        }

        /// <summary>
        /// This tree's double-click also goes to the bottom-text-row add handler.
        /// </summary>
        private void TVParameter2_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnAdd_Click(sender, e);
        }

        /// <summary>
        /// Same font flow as the other tabs, shown on the variable label.
        /// </summary>
        private void btnParamFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frmKXF1 = new frmKXFont(mCurFontName);
                frmKXF1.ShowDialog();
                frmKXF1.Dispose();

                if (CQBVar.Misc.FontUpdateStatus == true)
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
        #endregion

        #region "BOTTOM TEXT ROWS"

        /// <summary>
        /// Adds a bottom text row through xSaveBTR, rebuilds the tree, selects the row in TV and
        /// saves the margin to the registry.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving happens only after validation passes, so an invalid row stores nothing
                // and draws nothing.
                if (!BottomTextRowValidation()) return;

                // The redraw and tree rebuild come after this save, so they include the new row.
                xSaveBTR();

                // Draw on CADGlobal draw rendering
                xDrawCS(false);

                // Expand the new inserted record
                PopNodeBTR();

                // Expand the TV and highlight the new record
                TV.Nodes["110"].Expand();

                // When a second-level node is selected in TVBTR, its parent's key is used, because
                // TV lists only the top-level rows under "110". A null selection throws here and
                // ends the handler.
                string KeyAt = TVBTR.SelectedNode.Name;
                if (TVBTR.SelectedNode.Level == 1)
                {
                    KeyAt = TVBTR.SelectedNode.Parent.Name;
                }
                TV.SelectedNode = TV.Nodes["110"].Nodes[KeyAt];

                // The margin text is stored in the per-user application registry under
                // "KXBTRMargin". This runs only if every step above succeeded.
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("KXBTRMargin", this.txtBTRMargin.Text);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the two parameter trees for the chosen row style. Both are cleared and the
        /// delete button is disabled first, so a style that matches no branch leaves them empty.
        /// </summary>
        private void CmbBTRStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing first stops nodes from the previous style from remaining next to the
                // new ones.
                TVBTRParam1.Nodes.Clear();
                TVBTRParam2.Nodes.Clear();
                btnBTRDeletePoint.Enabled = false;
                // Level-based styles fill the trees from KXLevels. RLs and offsets need one tree,
                // while height and cut-fill styles need both.
                if (CmbBTRStyle.Text == "Level-RLs" || CmbBTRStyle.Text == "Level-OffSets")
                {
                    KXLevels.PopTV(TVBTRParam1, false, false);
                }
                if (CmbBTRStyle.Text == "Level-Height" || CmbBTRStyle.Text == "Ht-Cut-Fill" || CmbBTRStyle.Text == "Ht-Cut-Fill-1")
                {
                    KXLevels.PopTV(TVBTRParam1, false, false);
                    KXLevels.PopTV(TVBTRParam2, false, false);
                }
                // Point-height fills both trees with points of every type and is one of the styles
                // that enable point deletion.
                if (CmbBTRStyle.Text == "Point-Height")
                {
                    KXBuildDefs.PopPointsTVAllTypes(TVBTRParam1);
                    KXBuildDefs.PopPointsTVAllTypes(TVBTRParam2);
                    btnBTRDeletePoint.Enabled = true;
                }
                // This uses Contains, not equality, so any style whose text includes "Area-SD"
                // fills both trees with levels.
                if (CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    KXLevels.PopTV(TVBTRParam1, false, false);
                    KXLevels.PopTV(TVBTRParam2, false, false);
                }
                // Point RLs, point offsets and "Text" fill only the first tree with points and
                // enable deletion.
                if (CmbBTRStyle.Text == "Point-RLs" || CmbBTRStyle.Text == "Point-OffSets" || CmbBTRStyle.Text == "Text")
                {
                    KXBuildDefs.PopPointsTVAllTypes(TVBTRParam1);
                    btnBTRDeletePoint.Enabled = true;
                }
                // The round-off box and its label are shown only for "Text". The next check hides
                // them for every other style.
                if (CmbBTRStyle.Text == "Text")
                {
                    txtBTRRoundOff.Visible = true;
                    lblText.Visible = true;
                }
                if (CmbBTRStyle.Text != "Text")
                {
                    txtBTRRoundOff.Visible = false;
                    lblText.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same font flow as the other tabs, shown on the bottom-text-row label.
        /// </summary>
        private void btnBTRFonts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont frmKXF1 = new frmKXFont(mCurFontName);
                frmKXF1.ShowDialog();
                frmKXF1.Dispose();

                // The label and the redraw change only when the dialog reports an update. The flag
                // is then reset for the next dialog.
                if (CQBVar.Misc.FontUpdateStatus == true)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontBTR.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
