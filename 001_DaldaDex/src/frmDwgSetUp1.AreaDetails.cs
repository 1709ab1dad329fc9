/*
 * Edits and stores the layout settings for area-section-detail blocks ("ASDBlock"), loop blocks
 * ("ASDLoopBlock") and data blocks ("DataBlock"). Each block is kept in DwgDetails1 as one row per
 * setting for the current mTypeNo: V1 holds the block number, V2 the setting name and V3 the
 * value. Selecting a numbered node reads those rows back into the controls. Each save handler
 * validates, deletes the block's old rows, writes one row per setting, rebuilds the matching child
 * list under main-tree node "112", "120" or "111", selects the new node and redraws with
 * xDrawCS(false). The font field mCurFontName is shared by all three editors, so whichever block
 * was loaded or picked last decides the font that the next save writes.
 */
using DaldaDex;
using DrareRel;
using static DrareRel.BCFunctions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmDwgSetUp1 : Form
    {
        /// <summary>
        /// ARGB value from the last colour picked in txtVerColor_MouseDoubleClick; because the
        /// field is static, every instance of the form shares it.
        /// </summary>
        static int mVerticalColorInd;

        #region ASDBlock
        #endregion

        /// <summary>
        /// Fills the ASD controls from the stored rows of the numbered block just selected in
        /// TVASD. Each row's V2 picks the control and V3 supplies the value; a V2 with no matching
        /// branch is ignored.
        /// </summary>
        void TVASD_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVASD.SelectedNode == null) return;
                // The filter matches on type, item and block number, so a block that has never
                // been saved yields an empty list and the controls keep their previous values.
                var xList = DwgDetails1.GetListType(mTypeNo).FindAll(p =>
                                p.xType == mTypeNo && p.xItem == "ASDBlock" && p.V1 == TVASD.SelectedNode.Name);
                for (int I = 0; I < xList.Count; I++)
                {
                    {
                        if (xList == null) return;
                        if (xList[I].V2 == "Block Corner")
                        {
                            CmbASDConnectToCorner.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "Border Corner")
                        {
                            CmbASDConnectToBorder.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "Style")
                        {
                            CmbASDStyle.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "dX")
                        {
                            txtASDDX.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "dY")
                        {
                            txtASDDY.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "RowH")
                        {
                            txtASDRowHeight.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "ColW")
                        {
                            txtASDColWidth.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "Headers")
                        {
                            txtASDHeaders.Text = xList[I].V3;
                            continue;
                        }
                        // Level1 and Level2 are searched two deep. A top-level match selects and
                        // expands that group and stops the search. A child match ends only the
                        // inner loop, so the outer loop keeps scanning the groups that follow.
                        if (xList[I].V2 == "Level1")
                        {
                            foreach (TreeNode G in TVASDLevel1.Nodes)
                            {
                                if (G.Name == xList[I].V3)
                                {
                                    TVASDLevel1.SelectedNode = G;
                                    TVASDLevel1.SelectedNode.Expand();
                                    break;
                                }
                                foreach (TreeNode T in G.Nodes)
                                {
                                    if (T.Name == xList[I].V3)
                                    {
                                        TVASDLevel1.SelectedNode = T;
                                        break;
                                    }
                                }
                            }
                            continue;
                        }
                        if (xList[I].V2 == "Level2")
                        {
                            foreach (TreeNode G in TVASDLevel2.Nodes)
                            {
                                if (G.Name == xList[I].V3)
                                {
                                    TVASDLevel2.SelectedNode = G;
                                    TVASDLevel2.SelectedNode.Expand();
                                    break;
                                }
                                foreach (TreeNode T in G.Nodes)
                                {
                                    if (T.Name == xList[I].V3)
                                    {
                                        TVASDLevel2.SelectedNode = T;
                                        break;
                                    }
                                }
                            }
                            continue;
                        }
                        // Saved as "1" or "-1" by btnASDSave_Click; any other value leaves the
                        // checkbox as it was.
                        if (xList[I].V2 == "ShowGrid")
                        {
                            string xShowGrid = xList[I].V3;
                            if (xShowGrid == "1")
                            {
                                ChkASDShowGrid.Checked = true;
                            }
                            if (xShowGrid == "-1")
                            {
                                ChkASDShowGrid.Checked = false;
                            }
                            continue;
                        }
                        // Loading a block also replaces the shared mCurFontName, so a later save
                        // of a different block picks up this font unless another is chosen first.
                        if (xList[I].V2 == "FontID")
                        {
                            mCurFontName = xList[I].V3;
                            lblFontASD.Text = mCurFontName;
                            continue;
                        }

                       

                    }
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Loads a saved loop block into the loop controls. It reads the block number from
        /// TVASDLoopNo, not from the tree that raised the event, so TVASDLoopNo must already have a
        /// selection.
        /// </summary>
        void TVASDLoops_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                string xBlockNo = TVASDLoopNo.SelectedNode.Name;

                // Unchecks every child and collapses the tree first, so only the groups named in
                // the stored Level1 list end up checked and expanded.
                foreach (TreeNode G in TVASDLoops.Nodes)
                {
                    foreach (TreeNode T in G.Nodes)
                    {
                        T.Checked = false;
                    }
                }

                TVASDLoops.CollapseAll();

                // Reads rows whose item is "ASDLoopBlock", the same item the save handler below
                // writes, so a loop block saved here comes back through this lookup.
                var xList = DwgDetails1.GetListType(mTypeNo).FindAll(p =>
                                p.xType == mTypeNo && p.xItem == "ASDLoopBlock" && p.V1 == xBlockNo);
                for (int I = 0; I < xList.Count; I++)
                {
                    {
                        if (xList == null) return;
                        if (xList[I].V2 == "Block Corner")
                        {
                            cmbASDLoopBlockCon.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "Border Corner")
                        {
                            cmbASDLoopBorderCon.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "dX")
                        {
                            txtASDLooddX.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "dY")
                        {
                            txtASDLoopdY.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "RowH")
                        {
                            txtASDLoopRowH.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "ColW")
                        {
                            txtASDLoopColW.Text = xList[I].V3;
                            continue;
                        }
                        if (xList[I].V2 == "Headers")
                        {
                            txtASDLoopsHeaders.Text = xList[I].V3;
                            continue;
                        }
                        // V3 is the comma-joined child list written by btnASDLoopSave_Click. The
                        // first three characters of each name give the parent key: "1011,2034"
                        // checks child "1011" under "101" and child "2034" under "203". A name
                        // shorter than three characters, or a child missing under that parent,
                        // throws, and the catch then skips every remaining row.
                        if (xList[I].V2 == "Level1")
                        {
                            string[] xT = xList[I].V3.Split(',');
                            for (int G = 0; G < xT.Length; G++)
                            {
                                TVASDLoops.Nodes[xT[G].Substring(0, 3)].Nodes[xT[G]].Checked = true;
                                TVASDLoops.Nodes[xT[G].Substring(0, 3)].Expand(); ;
                            }
                            continue;
                        }
                        if (xList[I].V2 == "ShowGrid")
                        {
                            string xShowGrid = xList[I].V3;
                            if (xShowGrid == "1")
                            {
                                chkASDLoopShowGrid.Checked = true;
                            }
                            if (xShowGrid == "-1")
                            {
                                chkASDLoopShowGrid.Checked = false;
                            }
                            continue;
                        }
                        if (xList[I].V2 == "FontID")
                        {
                            mCurFontName = xList[I].V3;
                            lblFontASDLoop.Text = mCurFontName;
                            continue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        #region VerticalAreaColor

       
        /// <summary>
        /// On a double-click, opens a colour picker and keeps the choice both in the textbox
        /// background and as an ARGB integer. Cancelling leaves the earlier value unchanged.
        /// </summary>
        void txtVerColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ColorDialog xCD = new ColorDialog();
                if (xCD.ShowDialog() != DialogResult.OK) return;
                mVerticalColorInd = xCD.Color.ToArgb();
                txtVerColor.BackColor=(xCD.Color);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Saves the ASD block selected in TVASD. ASDValidation may first rewrite bad numeric
        /// fields and header lists to defaults, so the values stored are the corrected ones.
        /// </summary>
        void btnASDSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ASDValidation()) return;
                string xASDNo=TVASD.SelectedNode.Name;
               
                // Removes the block's old rows before adding the new set, so each setting name
                // appears once per block after a save.
                DwgDetails1.DelByTypeDBMisc(mTypeNo, "ASDBlock", xASDNo);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDConnectToBorder.Text, "Border Corner", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDConnectToCorner.Text, "Block Corner", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDDX.Text, "dX", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDDY.Text, "dY", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDRowHeight.Text, "RowH", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDColWidth.Text, "ColW", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", xASDNo, "ASDBlock", mTypeNo));
                string xShowGrid = "-1";   
               
                // Stored as "1" when checked and "-1" otherwise, matching the two values
                // TVASD_AfterSelect recognises.
                if(ChkASDShowGrid.Checked)
                    xShowGrid="1";
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", xShowGrid, "ShowGrid", xASDNo, "ASDBlock", mTypeNo));

                // ASDValidation has already made sure both level trees have a selection, so
                // reading SelectedNode.Name here does not meet a null.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", TVASDLevel1.SelectedNode.Name, "Level1", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", TVASDLevel2.SelectedNode.Name, "Level2", xASDNo, "ASDBlock", mTypeNo));

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDStyle.Text, "Style", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDHeaders.Text, "Headers", xASDNo, "ASDBlock", mTypeNo),true);
                // PopNodeASD recreates the "112" children with keys of "112" plus V1. TVASD node
                // text equals its name, so "112" + Text finds the node just saved.
                PopNodeASD();

                TV.Nodes["112"].Expand();
                TV.SelectedNode = TV.Nodes["112"].Nodes["112" + TVASD.SelectedNode.Text];
                // Row height and column width are also written to the user's application-data
                // registry key, separately from the block rows.
                Application.UserAppDataRegistry.SetValue("KXASDRowHeight", txtASDRowHeight.Text);
                Application.UserAppDataRegistry.SetValue("KXASDColumnWidth", txtASDColWidth.Text);
                xDrawCS(false);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Opens the font dialog with the current font. The dialog reports through CQBVar.Misc:
        /// when FontUpdateStatus is set, the new FontName is adopted, the drawing is redrawn and
        /// the flag is cleared so a later cancelled dialog is not mistaken for a change.
        /// </summary>
        void btnASDFont_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont xF = new frmKXFont(mCurFontName);
                xF.ShowDialog();
                xF.Dispose();
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontASD.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Fills the header textbox with the default column names for the chosen chart style.
        /// Indices 0–3 follow the item order set up in PopTabAreaSecDetails, and each label states
        /// how many comma-separated names the default holds (12, 8, 10 and 7).
        /// </summary>
        void CmbASDStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbASDStyle.SelectedIndex == 0)
            {
                txtASDHeaders.Text = "OS-1,OS-2,RL-11,RL-12,RL-21,RL-22,Width,Height1,Height2,Avg-Ht,Area-Cut,Area-Fill";
                lblASDHeaders.Text = "Headers - Total 12 seperated by comma";
                return;
            }
            if (CmbASDStyle.SelectedIndex == 1)
            {
                txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Height,Avg-Ht,Area-Cut,Area-Fill";
                lblASDHeaders.Text = "Headers - Total 8 seperated by comma";
                return;
            }
            if (CmbASDStyle.SelectedIndex == 2)
            {
                txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Cut-Height,Fill-Height,Cut-Avg-Ht,Fill-Avg-Ht,Area-Cut,Area-Fill";
                lblASDHeaders.Text = "Headers - Total 10 seperated by comma";
                return;
            }
            if (CmbASDStyle.SelectedIndex == 3)
            {
                txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Height,Avg-Ht,Area";
                lblASDHeaders.Text = "Headers - Total 7 seperated by comma";
                return;
            }
        }

        /// <summary>
        /// Same font-dialog flow as btnASDFont_Click, but the result is shown on the loop block's
        /// font label.
        /// </summary>
        void btnASDLoops_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXFont xF = new frmKXFont(mCurFontName);
                xF.ShowDialog();
                xF.Dispose();
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    lblFontASDLoop.Text = mCurFontName;
                    xDrawCS(false);
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Saves the loop block selected in TVASDLoopNo, storing the checked children of TVASDLoops
        /// as a single comma-joined Level1 value.
        /// </summary>
        void btnASDLoopSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ASDLoopValidation()) return;

                string xGroupNo = "";
                // Each checked child is added with a leading comma, so picking "A" and "B" builds
                // ",A,B". An empty string therefore means nothing was checked.
                foreach (TreeNode  G in TVASDLoops.Nodes)
                {
                    foreach (TreeNode T in G.Nodes)
                    {
                        if (T.Checked == true)
                        {
                            xGroupNo = xGroupNo + "," + T.Name;
                        }
                    }
                }

                if (xGroupNo == "")
                {
                    MessageBox.Show("Please Check Select AtLeast One Child Node ");
                    return;
                }
                // The numeric fields and font were already checked by ASDLoopValidation, which
                // returns false when TVASDLoopNo has no selection, so SelectedNode is set here.
                string xASDLoopNo = TVASDLoopNo.SelectedNode.Name;

                DwgDetails1.DelByTypeItemV1(mTypeNo, "ASDLoopBlock", xASDLoopNo);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", cmbASDLoopBorderCon.Text, "Border Corner", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", cmbASDLoopBlockCon.Text, "Block Corner", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDLooddX.Text, "dX", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDLoopdY.Text, "dY", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDLoopRowH.Text, "RowH", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDLoopColW.Text, "ColW", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                string xShowGrid = "-1";
                if (chkASDLoopShowGrid.Checked)
                    xShowGrid = "1";
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", xShowGrid, "ShowGrid", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                // Substring(1) drops the leading comma, turning ",A,B" into "A,B", the format
                // TVASDLoops_AfterSelect splits on.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", xGroupNo.Substring(1), "Level1", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDLoopsHeaders.Text, "Headers", xASDLoopNo, "ASDLoopBlock", mTypeNo),true);
                PopNodeASDLoop();
                TV.Nodes["120"].Expand();
                // Same keying as the ASD save: PopNodeASDLoop builds the "120" children as "120"
                // plus the block number, and that number is the node's text.
                TV.SelectedNode = TV.Nodes["120"].Nodes["120" + TVASDLoopNo.SelectedNode.Text];
                Application.UserAppDataRegistry.SetValue("KXASDLoopRowHeight", txtASDLoopRowH.Text);
                Application.UserAppDataRegistry.SetValue("KXASDLoopColumnWidth", txtASDLoopColW.Text);
                xDrawCS(false);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Rebuilds the children of main-tree node "112" with one node per distinct ASDBlock number
        /// in the current type's list. The key is "112" plus the number and the text is the number
        /// alone.
        /// </summary>
        void PopNodeASD()
        {
            try
            {
                TV.Nodes["112"].Nodes.Clear();
                // Distinct keeps each block number once even though a saved block holds many
                // setting rows. Numbers appear in the order of their first row in the list.
                List<string> xArea = DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xItem == "ASDBlock").Select(p => p.V1).Distinct().ToList();
                for (int I = 0; I < xArea.Count; I++)
                {
                    TV.Nodes["112"].Nodes.Add("112" + Convert.ToString(xArea[I]), xArea[I]);
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Same rebuild as PopNodeASD, applied to the ASDLoopBlock rows under main-tree node "120".
        /// </summary>
        void PopNodeASDLoop()
        {
            try
            {
                TV.Nodes["120"].Nodes.Clear();
                List<string> xArea = DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xItem == "ASDLoopBlock").Select(p => p.V1).Distinct().ToList();
                for (int I = 0; I < xArea.Count; I++)
                {
                    TV.Nodes["120"].Nodes.Add("120" + Convert.ToString(xArea[I]), xArea[I]);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Checks the ASD form before a save and patches fields that fail. It returns false when no
        /// type or block is selected, or when a level is missing or below 1000. Non-numeric dX, dY,
        /// row height and column width become 0, 0, 0.3 and 3.
        /// </summary>
        bool ASDValidation()
        {
            try
            {
                if (CmbType.SelectedIndex == -1) return false;
                if (TVASD.SelectedNode == null) return false;

                if (TVASDLevel1.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Level-1");
                    return false;
                }
                // Level node names must parse as integers of 1000 or more, so picking a node such
                // as "5" is rejected. A non-numeric name throws, and the catch returns false with
                // no message.
                if (Convert.ToInt32(TVASDLevel1.SelectedNode.Name) < 1000)
                {
                    MessageBox.Show("Please Select Level-1");
                    return false;
                }
                if (TVASDLevel2.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Level-2");
                    return false;
                }
                if (Convert.ToInt32(TVASDLevel2.SelectedNode.Name) < 1000)
                {
                    MessageBox.Show("Please Select Level-2");
                    return false;
                }

                double xG = 0;

                if (!double.TryParse(txtASDDX.Text, out xG))
                {
                    txtASDDX.Text = "0";
                }

                if (!double.TryParse(txtASDDY.Text, out xG))
                {
                    txtASDDY.Text = "0";
                }
                if (!double.TryParse(txtASDRowHeight.Text, out xG))
                {
                    txtASDRowHeight.Text = "0.3";
                }
                if (!double.TryParse(txtASDColWidth.Text, out xG))
                {
                    txtASDColWidth.Text = "3";
                }

                // For styles 0, 1 and 2, a header list whose comma count is wrong is replaced by
                // that style's default. "A,B," counts as 3 parts because Split keeps the empty one
                // at the end.
                if (CmbASDStyle.SelectedIndex == 0 && txtASDHeaders.Text.Split(',').Length != 12)
                {
                    txtASDHeaders.Text = "OS-1,OS-2,RL-11,RL-12,RL-21,RL-22,Width,Height1,Height2,Avg-Ht,Area-Cut,Area-Fill";
                }
                if (CmbASDStyle.SelectedIndex == 1 && txtASDHeaders.Text.Split(',').Length != 8)
                {
                    txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Height,Avg-Ht,Area-Cut,Area-Fill";
                }
                if (CmbASDStyle.SelectedIndex == 2 && txtASDHeaders.Text.Split(',').Length != 10)
                {
                    txtASDHeaders.Text = "OffSet,RL-1,RL-2,Width,Cut-Height,Fill-Height,Cut-Avg-Ht,Fill-Avg-Ht,Area-Cut,Area-Fill";
                }
                
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks the loop form before a save. It defaults non-numeric sizes the same way as
        /// ASDValidation, and it also refuses to save when no font is set (empty or "-").
        /// </summary>
        bool ASDLoopValidation()
        {
            try
            {
                if (TVASDLoopNo.SelectedNode == null) return false;

                double xG = 0;

                if (!double.TryParse(txtASDLooddX.Text, out xG))
                {
                    txtASDLooddX.Text = "0";
                }

                if (!double.TryParse(txtASDLoopdY.Text, out xG))
                {
                    txtASDLoopdY.Text = "0";
                }
                if (!double.TryParse(txtASDLoopRowH.Text, out xG))
                {
                    txtASDLoopRowH.Text = "0.3";
                }
                if (!double.TryParse(txtASDLoopColW.Text, out xG))
                {
                    txtASDLoopColW.Text = "3";
                }
                if (mCurFontName == "" || mCurFontName == "-")
                {
                    MessageBox.Show("Select Font.");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes ASD rows for the current type. A three-character node key means the "112" group
        /// itself, which removes every ASDBlock row. Otherwise only the block named by the selected
        /// main-tree node's text is removed, so the caller must leave that node selected.
        /// </summary>
        void DeleteASD(string xNo)
        {
            try
            {
                if (xNo.Length == 3)
                {
                    DwgDetails1.DelByTypeItem(mTypeNo, "ASDBlock");
                }
                else
                {
                    string xDelNo = TV.SelectedNode.Text;
                    DwgDetails1.DelByTypeItemV1(mTypeNo, "ASDBlock", xDelNo);
                }
                PopNodeASD();
            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// Same as DeleteASD for loop blocks, except that the block number to delete comes from the
        /// caller through xName and not from the tree selection.
        /// </summary>
        void DeleteASDLoop(string xNo, string xName)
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
                PopNodeASDLoop();
            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// Checks and patches the ASD fields. A missing style defaults to index 2 and a missing
        /// corner to index 0; non-numeric dX and dY become 0 and column width becomes 4. Row height
        /// is not examined here.
        /// </summary>
        bool AreaSecValidation()
        {
            try
            {
                if (TVASDLevel1.Name == "") return false;
                if (TVASDLevel2.Name == "") return false;
                if (CmbASDStyle.SelectedIndex == -1) CmbASDStyle.SelectedIndex = 2;
                if (CmbASDConnectToCorner.SelectedIndex == -1) CmbASDConnectToCorner.SelectedIndex = 0;
                
                double xG = 0;

                if (!double.TryParse(txtASDDX.Text, out xG))
                {
                    txtASDDX.Text = "0";
                }

                if (!double.TryParse(txtASDDY.Text, out xG))
                {
                    txtASDDY.Text = "0";
                }
                if (!double.TryParse(txtASDColWidth.Text, out xG))
                {
                    txtASDColWidth.Text = "4";
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            } 
        }
        /// <summary>
        /// Sets up the ASD tab. It fills both level trees and both corner combos, adds the four
        /// chart styles in the index order CmbASDStyle_SelectedIndexChanged relies on, and adds
        /// block nodes "1" to "99" whose name and text are the same.
        /// </summary>
        void PopTabAreaSecDetails()
        {
            try
            {
                KXLevels.PopTV(TVASDLevel1, false, false);
                KXLevels.PopTV(TVASDLevel2, false, false);
                DrareRel.BCFunctions.Pop.BlockLocation(CmbASDConnectToBorder);
                DrareRel.BCFunctions.Pop.BlockLocation(CmbASDConnectToCorner);
                CmbASDStyle.Items.Clear();
                CmbASDStyle.Items.Add("Chart Type 1");
                CmbASDStyle.Items.Add("Chart Type 2");
                CmbASDStyle.Items.Add("Chart Type 3");
                CmbASDStyle.Items.Add("Chart Type 4");
                CmbASDConnectToBorder.SelectedIndex = 0;
                CmbASDConnectToCorner.SelectedIndex = 0;
                CmbASDStyle.SelectedIndex = 0;
                for (int I = 1; I < 100; I++)
                {
                    TVASD.Nodes.Add(I.ToString(), I.ToString());
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// Sets up the loop tab the same way: it fills the level tree that holds the checkable
        /// children, fills both corner combos and adds loop numbers "1" to "99".
        /// </summary>
        void PopTabAreaSecDetailsLoops()
        {
            try
            {
                KXLevels.PopTV(TVASDLoops, false, false);
                DrareRel.BCFunctions.Pop.BlockLocation(cmbASDLoopBorderCon);
                DrareRel.BCFunctions.Pop.BlockLocation(cmbASDLoopBlockCon);
                
                cmbASDLoopBorderCon.SelectedIndex = 0;
                cmbASDLoopBlockCon.SelectedIndex = 0;

                for (int I = 1; I < 100; I++)
                {
                    TVASDLoopNo.Nodes.Add(I.ToString(), I.ToString());
                }
            }
            catch (Exception ex)
            {
                return;
            } 
        }  

        /// <summary>
        /// Saves the settings of the data block named in lstDataBlockNo. First, every empty grid
        /// cell has its stored "Data" row removed; then the block's setting rows are replaced, the
        /// "111" list is rebuilt and the block is selected.
        /// </summary>
        void btnSaveDataBlock_Click(object sender, EventArgs e)
        {
            try
            {
                if (!DataBlockValidation()) return;
                string xDBNo = lstDataBlockNo.Text;

                for (int I = 0; I < DGVDataBlock.Rows.Count; I++)
                {
                    for (int C = 0; C < DGVDataBlock.Columns.Count; C++)
                    {
                        // Rows are matched by two-digit, zero-padded row and column indices in V3
                        // and V4, so the cell at row 3, column 12 maps to "03" and "12". PadLeft
                        // never trims, so index 100 stays "100".
                        if (DGVDataBlock.Rows[I].Cells[C].Value == null || DGVDataBlock.Rows[I].Cells[C].Value.ToString().Trim() == "")
                        {
                            DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", xDBNo,"Data",
                                                              I.ToString().Trim().PadLeft(2, '0'),
                                                              C.ToString().Trim().PadLeft(2, '0'));
                        }
                    }
                }

                // Only the setting rows are deleted and rewritten here; grid data for non-empty
                // cells is not written by this handler.
                DwgDetails1.DelByTypeDBMisc(mTypeNo, "DataBlock", xDBNo);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbDataBlockConnectToCorner.Text, "Border Corner", xDBNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbDataBlockConnectToBlock.Text, "Block Corner", xDBNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockdX.Text, "dX", xDBNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockdY.Text, "dY", xDBNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockRowHeight.Text, "RowH", xDBNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtDataBlockColWidth.Text, "ColW", xDBNo, "DataBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", xDBNo, "DataBlock", mTypeNo));
                string xShowGrid = "-1";

                if (ChkDataBlockShowGrid.Checked)
                    xShowGrid = "1";
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", xShowGrid, "ShowGrid", xDBNo, "DataBlock", mTypeNo));

                // PopNodeDataBlock must run before the selection below, because it recreates the
                // "111" + number child that is looked up.
                PopDBDetails();
                PopNodeDataBlock();

                TV.Nodes["111"].Expand();
                TV.SelectedNode = TV.Nodes["111"].Nodes["111" + xDBNo];

                xDrawCS(false);
                Application.UserAppDataRegistry.SetValue("KXDBRowHeight", txtDataBlockRowHeight.Text);
                Application.UserAppDataRegistry.SetValue("KXDBColumnWidth", txtDataBlockColWidth.Text);
            }
            catch (Exception ex)
            {
                return;
            }
        }

    }
}
