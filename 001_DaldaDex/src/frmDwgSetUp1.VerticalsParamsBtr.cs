/*
 * Backs the verticals, parameter and bottom-text-row pages of a drawing set-up form, plus the
 * per-tab filling of the other pages. Switching tabs fills only that tab's trees and combos from
 * shared lookup classes, then records the tab index in the user registry. Save handlers turn
 * control values into a positional KXDwgDetails record under a new child key, add it through
 * DwgDetails, rebuild the matching branch of TV ("107", "108" or "110"), redraw with
 * xDrawCS(false) and select the new node. Update handlers find the record by TV's selected node
 * name and overwrite its fields, and the RePop methods load a record back into the controls. The
 * font dialog, variable chooser and data chooser hand their results back through the shared CQBVar
 * state rather than return values.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using vdControls;
using MiviTro.Geometry;

namespace DaldaDex;

public partial class frmDwgSetUp1 : Form
{
    /// <summary>
    /// Each tab is filled when it is shown, so its lists reflect the current definitions. The
    /// registry write comes after the branches inside the same try, so a populate call that throws
    /// also skips saving the tab index.
    /// </summary>
    private void TC_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (TC.SelectedTab == tabVerticals)
            {
                // The verticals page needs the point tree, the line types read from mDocument, and
                // the line weights.
                KXBuildDefs.PopPointsTVAllTypes(TVVerticalsPointNo1);
                DrareRel.BCFunctions.Pop.LineTypes(mDocument, cmbLineType);
                DrareRel.BCFunctions.Pop.LineWeights(cmbLineWeight);
            }
            else if (TC.SelectedTab == tabParameter)
            {
                KXBuildDefs.PopPointsTVAllTypes(TVParamPointNo1);
            }
            else if (TC.SelectedTab == tabBottomTextRow)
            {
                // Styles are added before the index is set, because setting SelectedIndex to 0 on
                // an empty combo throws. Index 0 is "Level-RLs", and the change event then fills
                // TVBTRParam1 with levels. The combo is then disabled, and TVBTR_AfterSelect sets
                // its Text from the chosen row.
                PopBTRStyles();
                PopBTR();
                CmbBTRStyle.SelectedIndex = 0;
                CmbBTRStyle.Enabled = false;
            }
            else if (TC.SelectedTab == tabDataBlock)
            {
                PopTabDataBlock();
            }
            else if (TC.SelectedTab == tabRLChart)
            {
                PopTabRLChart();
            }
            else if (TC.SelectedTab == tabHatch)
            {
                PopTabHatch();
                // Each call passes bSave: false. The last call, TwoViewHorizontal, is the layout
                // left in effect on the hatch preview.
                this.VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.FourViewHorizontal, bSave: false);
                this.VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.Single, bSave: false);
                this.VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.ThreeRight, bSave: false);
                this.VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.ThreeViewHorizontal, bSave: false);
                this.VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.ThreeViewVertical, bSave: false);
                this.VDFCHatch.SetLayoutStyle(vdFramedControl.LayoutStyle.TwoViewHorizontal, bSave: false);
                // These two settings apply to the hatch preview's active document only, not to
                // mDocument.
                VDFCHatch.BaseControl.ActiveDocument.ShowUCSAxis = false;
                VDFCHatch.BaseControl.ActiveDocument.Palette.Background = Color.White;
            }
            else if (TC.SelectedTab == tabTrim)
            {
                // Both trim trees get the same level list with the same two false flags.
                KXLevels.PopTV(TVTrimLevelToTrim, false, false);
                KXLevels.PopTV(TVTrimCuttingEdge, false, false);
            }
            else if (TC.SelectedTab == tabBlocks)
            {
                PopTabBlocks();
            }
            else if (TC.SelectedTab == tabASDLoops)
            {
                PopTabAreaSecDetailsLoops();
            }
            else if (TC.SelectedTab == tabAreaSecDetails)
            {
                PopTabAreaSecDetails();
            }
            else if (TC.SelectedTab == tabTTR)
            {
                KXBuildDefs.PopPointsTVAllTypes(TVTTRpointNo1);
            }
            else if (TC.SelectedTab == tabCutWidth)
            {
                KXLevels.PopTV(TVCutWidthLv1, false, false);
                KXLevels.PopTV(TVCutWidthLv2, false, false);
            }

            // The index is stored as text, for example "3" for the fourth tab.
            var nt = TC.SelectedIndex;
            Application.UserAppDataRegistry.SetValue("CSDetailsSelectedTab", Convert.ToString(nt));
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// Because mTypeNo is passed as an out argument, the called method must assign it before
    /// returning normally, so the field is overwritten even when the name is not found. The new
    /// number is published to CQBVar.KX.TypeNo before both trees are rebuilt. Those rebuilds, and
    /// the DwgDetails.GetListType(mTypeNo) calls elsewhere, filter by that number.
    /// </summary>
    private void xPop()
    {
        try
        {
            if (!KXTypes.GetIdFromName(CmbType.Text, out mTypeNo)) return;
            CQBVar.KX.TypeNo = mTypeNo;
            PopTVMainAll();
            PopTVBTR("-");
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// The height box can be edited only while the fixed-height mode is chosen.
    /// RePopVerticalsPtName sets the same pairing directly.
    /// </summary>
    private void rbtVerFixHt_CheckedChanged(object sender, EventArgs e)
    {
        txtVerFixHt.Enabled = rbtVerFixHt.Checked;
    }

    /// <summary>
    /// Validation runs first because the next lines dereference the point tree's SelectedNode. Both
    /// v1 and v2 take the point name, and PopNodeVerticals shows V2 as the node text.
    /// </summary>
    private void btnVerticalNSave_Click(object sender, EventArgs e)
    {
        try
        {
            if (!VerticalNameValidation()) return;
            string v1 = TVVerticalsPointNo1.SelectedNode.Text;
            string v2 = TVVerticalsPointNo1.SelectedNode.Text;
            string v3 = "-";
            string v9 = "0";
            // "0" means parameter mode and "1" means free text. RePopVerticalsPtName reads V9 back
            // the same way.
            if (!RBVerticalAddParameter.Checked) v9 = "1";
            if (txtVPNAddText.Text.Trim() != "") v3 = txtVPNAddText.Text.Trim();
            string v4 = "-";
            string v5 = "-";
            string v6 = "-";
            string v7 = "-";
            string v8 = "0";
            // The mode codes are 0 full, 1 bottom only, 2 top only and 3 fixed height. The checks
            // run in order, so if several were checked, the last one would win.
            if (RBVerBotOnly.Checked) v8 = "1";
            if (RbtVerTopOnly.Checked) v8 = "2";
            if (rbtVerFixHt.Checked) v8 = "3";
            string v10 = "SOLID";
            if (cmbLineType.SelectedIndex != -1) v10 = cmbLineType.Text;
            string v12 = "LW_20";
            if (cmbLineWeight.SelectedIndex != -1) v12 = cmbLineWeight.Text;
            // The local names do not follow the argument slots. The slots that btnParamSave_Click
            // fills with v13, v12, v11 and v10 receive the fixed height, line weight, colour and
            // line type here. btnVerticalUpdate_Click writes those same four values to V13, V12,
            // V11 and V10.
            string v11 = v10;
            string v15 = Convert.ToString(mVerticalColorInd);
            string v16 = v12;
            string v14 = txtVerFixHt.Text;
            string v13 = "--";
            // PopNodeVerticals lists only keys whose first three digits are "107", so the new
            // record appears under branch "107" only if the returned key starts with those digits.
            int xEntKey = GetChildEntKey(1071);
            KXDwgDetails dwgDetail = new KXDwgDetails(v13, v14, v16, v15, v11, v9, v8, v7, v6, v5, v4, v3, v2, v1, mVPNItem, mCurFontName, xEntKey, (int)mTypeNo);
            DwgDetails.AddSingle(dwgDetail);
            PopNodeVerticals();
            xDrawCS(false);
            TV.Nodes["107"].Expand();
            // The string indexer of a TreeNodeCollection returns null when no node has that key,
            // which just clears the selection.
            TV.SelectedNode = TV.Nodes["107"].Nodes[dwgDetail.EntKey.ToString()];
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// The record returned by GetDwgDetailForUpdate is edited in place. No add or save call
    /// follows, and only the rebuild and redraw come after the edits.
    /// </summary>
    private void btnVerticalUpdate_Click(object sender, EventArgs e)
    {
        try
        {
            if (!CheckNodeSelection()) return;
            // A non-numeric root selection throws here and the catch swallows it.
            int xEntKey = Convert.ToInt32(TV.SelectedNode.Name);
            if (!VerticalNameValidation()) return;
            if (!GetDwgDetailForUpdate(xEntKey, out KXDwgDetails xobjDetail)) return;
            xobjDetail.V1 = TVVerticalsPointNo1.SelectedNode.Text;
            xobjDetail.V2 = TVVerticalsPointNo1.SelectedNode.Text;
            string v = "-";
            string v9 = "0";
            if (!RBVerticalAddParameter.Checked) v9 = "1";
            if (txtVPNAddText.Text.Trim() != "") v = txtVPNAddText.Text.Trim();
            xobjDetail.V3 = v;
            string v2 = "0";
            if (RBVerBotOnly.Checked) v2 = "1";
            if (RbtVerTopOnly.Checked) v2 = "2";
            if (rbtVerFixHt.Checked) v2 = "3";
            xobjDetail.V8 = v2;
            xobjDetail.V9 = v9;
            string v3 = "SOLID";
            if (cmbLineType.SelectedIndex != -1) v3 = cmbLineType.Text;
            string v4 = "LW_20";
            if (cmbLineWeight.SelectedIndex != -1) v4 = cmbLineWeight.Text;
            xobjDetail.V10 = v3;
            // The colour is stored as the integer ARGB value held in mVerticalColorInd.
            // RePopVerticalsPtName parses it back with Convert.ToInt32.
            xobjDetail.V11 = Convert.ToString(mVerticalColorInd);
            xobjDetail.V12 = v4;
            // The height text is written whatever the mode. Only mode "3" restores it into the box
            // when reloading.
            xobjDetail.V13 = txtVerFixHt.Text;
            xobjDetail.xID = mCurFontName;
            PopNodeVerticals();
            xDrawCS(false);
            TV.Nodes["107"].Expand();
            TV.SelectedNode = TV.Nodes["107"].Nodes[xobjDetail.EntKey.ToString()];
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// The dialog reports through CQBVar.Misc rather than a return value. The flag is cleared after
    /// use so a later check in this or the other font handlers does not pick up this change. The
    /// new font lives only in mCurFontName until a save or update writes it to xID.
    /// </summary>
    private void btnVerticalsFonts_Click(object sender, EventArgs e)
    {
        try
        {
            using var frmKXFont = new frmKXFont(mCurFontName);
            frmKXFont.ShowDialog();
            frmKXFont.Dispose();
            if (CQBVar.Misc.FontUpdateStatus)
            {
                mCurFontName = CQBVar.Misc.FontName;
                lblFontVerticals.Text = mCurFontName;
                xDrawCS(false);
                CQBVar.Misc.FontUpdateStatus = false;
            }
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// In parameter mode, a double-click opens the variable chooser and copies CQBVar.KX.ConVarName
    /// into the box. In text mode, it only focuses the box for typing.
    /// </summary>
    private void txtVPNAddText_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        try
        {
            if (RBVerticalAddParameter.Checked)
            {
                KXFunctions.ShowFrmCV();
                txtVPNAddText.Text = CQBVar.KX.ConVarName;
            }
            else
            {
                txtVPNAddText.Focus();
            }
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// The branch is cleared and rebuilt from the current type's list. Each node's key is the
    /// EntKey as text, for example "107003", and its text is V2. A key shorter than three
    /// characters makes Substring throw, and the catch leaves the branch empty.
    /// </summary>
    private void PopNodeVerticals()
    {
        try
        {
            TV.Nodes["107"].Nodes.Clear();
            List<KXDwgDetails> list = DwgDetails.GetListType(mTypeNo).FindAll((P) =>
                P.EntKey.ToString().Substring(0, 3) == "107");
            for (int i = 0; i < list.Count; i++)
                TV.Nodes["107"].Nodes.Add(Convert.ToString(list[i].EntKey), list[i].V2);
        }
        catch (Exception exception)
        {
        }
    }

    private bool VerticalNameValidation()
    {
        try
        {
            // The null test comes first, so IsPoint never sees a missing selection.
            if (TVVerticalsPointNo1.SelectedNode == null || !IsPoint(TVVerticalsPointNo1.SelectedNode.Text))
            {
                MessageBox.Show("Invalid Point");
                return false;
            }
            // An unknown parameter name is blanked but does not fail validation, so it saves as
            // "-".
            if (RBVerticalAddParameter.Checked && !KXParameters.Exists(txtVPNAddText.Text))
                txtVPNAddText.Text = "";
            // A fixed height must be a number or a known AN parameter.
            if (rbtVerFixHt.Checked && !double.TryParse(txtVerFixHt.Text, out _) &&
                !KXANParams.Exists(txtVerFixHt.Text))
            {
                MessageBox.Show("Invalid Height");
                return false;
            }
            return true;
        }
        catch (Exception exception)
        {
            return false;
        }
    }

    /// <summary>
    /// The default font is set before the length test, so a key that is not six characters long,
    /// such as a branch name, still resets the font label.
    /// </summary>
    private void RePopVerticalsPtName(string Key)
    {
        try
        {
            mCurFontName = "KX-Verticals";
            lblFontVerticals.Text = mCurFontName;
            if (Key.Length != 6)
                return;
            TVVerticalsPointNo1.CollapseAll();
            KXDwgDetails byTypeEntKey = DwgDetails.GetByTypeEntKey((int)mTypeNo, Key);
            // Any V9 other than "0" selects the text radio button.
            if (byTypeEntKey.V9 == "0")
                RBVerticalAddParameter.Checked = true;
            else
                RBVerticalAddText.Checked = true;
            txtVPNAddText.Text = byTypeEntKey.V3;
            mCurFontName = byTypeEntKey.xID;
            // A stored font that gFonts does not know falls back to the default name.
            if (!gFonts.CheckFontName(mCurFontName))
                mCurFontName = "KX-Verticals";
            lblFontVerticals.Text = mCurFontName;
            // The height box is reset for every record, and only mode "3" refills and enables it.
            // A V8 outside "0" to "3" leaves the radio buttons as they were.
            txtVerFixHt.Text = "0";
            txtVerFixHt.Enabled = false;
            string v = byTypeEntKey.V8;

            switch (v)
            {
                case "0":
                    RBVerFull.Checked = true;
                    break;
                case "1":
                    RBVerBotOnly.Checked = true;
                    break;
                case "2":
                    RbtVerTopOnly.Checked = true;
                    break;
                case "3":
                    rbtVerFixHt.Checked = true;
                    txtVerFixHt.Enabled = true;
                    txtVerFixHt.Text = byTypeEntKey.V13;
                    break;
            }

            cmbLineType.Text = byTypeEntKey.V10;
            cmbLineWeight.Text = byTypeEntKey.V12;
            xSelectPointFromTreeView(TVVerticalsPointNo1, byTypeEntKey.V1);
            // V11 holds a signed ARGB integer. For example, -16777216 is 0xFF000000, which gives
            // opaque black.
            int argb = Convert.ToInt32(byTypeEntKey.V11);
            mVerticalColorInd = argb;
            txtVerColor.BackColor = Color.FromArgb(argb);
        }
        catch (Exception exception)
        {
        }
    }

    private void txtParameter_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        try
        {
            frmKXData frmKXData = new frmKXData();
            frmKXData.ShowDialog();
            frmKXData.Dispose();
            // On cancel, the type label and parameter text keep their previous values.
            if (CQBVar.Misc.Cancel)
                return;
            lblVarType.Text = CQBVar.KX.DataBlockType;
            txtParameter.Text = CQBVar.KX.DataBlockData;
        }
        catch (Exception exception)
        {
        }
    }

    private void btnParamSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Validation can rewrite lblVarType, txtParamMF, txtParamdx and txtParamdy, so those
            // values are read only after it returns true.
            if (!VariableValidation()) return;
            string v1 = TVParamPointNo1.SelectedNode.Text;
            string v2 = txtParameter.Text;
            string v3 = txtParamdx.Text;
            string v4 = txtParamdy.Text;
            string v5 = lblVarType.Text;
            string v6 = "-";
            string v7 = txtParamMF.Text;
            string v8 = "-";
            string v9 = "-";
            string v10 = "-";
            string v11 = "--";
            string v12 = "--";
            string v13 = "--";
            string v14 = "--";
            int xEntKey = GetChildEntKey(1081);
            // The arguments run v14 down to v1. v1, the point name, is what PopNodeVariable shows
            // as the node text.
            KXDwgDetails dwgDetail = new KXDwgDetails(v14, v13, v12, v11, v10, v9, v8, v7, v6, v5, v4, v3, v2, v1, mVARItem, mCurFontName, xEntKey, (int)mTypeNo);
            DwgDetails.AddSingle(dwgDetail);
            PopNodeVariable();
            xDrawCS(false);
            TV.Nodes["108"].Expand();
            TV.SelectedNode = TV.Nodes["108"].Nodes[dwgDetail.EntKey.ToString()];
        }
        catch (Exception exception)
        {
        }
    }

    private void btnParamUpdate_Click(object sender, EventArgs e)
    {
        try
        {
            // Nodes at level 0 are branch headers such as "108", not records, so they are rejected
            // before the name is parsed as a key.
            if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) return;
            if (!VariableValidation()) return;
            int xEntKey = Convert.ToInt32(TV.SelectedNode.Name);
            if (!GetDwgDetailForUpdate(xEntKey, out KXDwgDetails xobjDetail)) return;
            xobjDetail.V1 = TVParamPointNo1.SelectedNode.Text;
            xobjDetail.V2 = txtParameter.Text;
            xobjDetail.V3 = txtParamdx.Text;
            xobjDetail.V4 = txtParamdy.Text;
            xobjDetail.V5 = lblVarType.Text;
            xobjDetail.V6 = "-";
            xobjDetail.V7 = txtParamMF.Text;
            xobjDetail.xID = mCurFontName;
            PopNodeVariable();
            xDrawCS(false);
            TV.Nodes["108"].Expand();
            // The node is found again by the same key after the rebuild.
            TV.SelectedNode = TV.Nodes["108"].Nodes[xEntKey.ToString()];
        }
        catch
        {
        }
    }

    /// <summary>
    /// Double-clicking this tree runs the bottom-text-row add, including its validation and save.
    /// </summary>
    private void TVParameter1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        btnAdd_Click(sender, e);
    }

    /// <summary>
    /// Same as the first tree: it runs btnAdd_Click.
    /// </summary>
    private void TVParameter2_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        btnAdd_Click(sender, e);
    }

    private void btnParamFonts_Click(object sender, EventArgs e)
    {
        try
        {
            using var frmKXFont = new frmKXFont(mCurFontName);
            frmKXFont.ShowDialog();
            frmKXFont.Dispose();
            if (CQBVar.Misc.FontUpdateStatus)
            {
                mCurFontName = CQBVar.Misc.FontName;
                lblFontVariable.Text = mCurFontName;
                xDrawCS(false);
                CQBVar.Misc.FontUpdateStatus = false;
            }
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// Unlike the verticals branch, nodes here show V1, the point name.
    /// </summary>
    private void PopNodeVariable()
    {
        try
        {
            TV.Nodes["108"].Nodes.Clear();
            List<KXDwgDetails> list = DwgDetails.GetListType(mTypeNo).FindAll((p) =>
                p.EntKey.ToString().Substring(0, 3) == "108");
            for (int i = 0; i < list.Count; i++)
                TV.Nodes["108"].Nodes.Add(Convert.ToString(list[i].EntKey), list[i].V1);
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// Only a bad point shows a message. An unknown name in the chosen category returns false
    /// silently.
    /// </summary>
    private bool VariableValidation()
    {
        try
        {
            if (TVParamPointNo1.SelectedNode == null || !IsPoint(TVParamPointNo1.SelectedNode.Text))
            {
                MessageBox.Show("Invalid Point");
                return false;
            }
            // Any number is forced to type "Number", skipping the name lookups but not the
            // defaults for MF, dx and dy below.
            if (double.TryParse(txtParameter.Text, out _))
            {
                lblVarType.Text = "Number";
            }
            if (lblVarType.Text == "Area")
            {
                if (!KXAreaDefns.Exists(txtParameter.Text)) return false;
            }
            else if (lblVarType.Text == "Groups Area")
            {
                if (!KXGrpAreas.Exists(txtParameter.Text)) return false;
            }
            else if (lblVarType.Text == "Length")
            {
                if (!KXLengthDefs.Exists(txtParameter.Text)) return false;
            }
            else if (lblVarType.Text == "Parameters")
            {
                if (!KXParameters.Exists(txtParameter.Text)) return false;
            }
            else if (lblVarType.Text == "ANVariable")
            {
                if (!KXANParams.Exists(txtParameter.Text)) return false;
            }
            else if (lblVarType.Text == "PointX")
            {
                KXBuildDefs.PointExists(txtParameter.Text, true);
            }
            else if (lblVarType.Text == "PointY")
            {
                KXBuildDefs.PointExists(txtParameter.Text, true);
            }
            // Non-numeric factors fall back to 1 for MF and 0 for dx and dy, and the corrected
            // text is what gets saved.
            if (!double.TryParse(txtParamMF.Text, out _)) txtParamMF.Text = "1";
            if (!double.TryParse(txtParamdx.Text, out _)) txtParamdx.Text = "0";
            if (!double.TryParse(txtParamdy.Text, out _)) txtParamdy.Text = "0";
            return true;
        }
        catch (Exception exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Key only decides, by its length, whether to load. The record itself is found by TV's
    /// selected node name. When nothing matches, the fields keep their previous values.
    /// </summary>
    private void RePopVariable(string Key)
    {
        try
        {
            mCurFontName = "KX-Variable";
            lblFontVariable.Text = mCurFontName;
            if (Key.Length != 6)
                return;
            TVParamPointNo1.CollapseAll();
            KXDwgDetails kXDwgDetails = DwgDetails.GetListType(mTypeNo).Find((p) =>
                p.EntKey == Convert.ToInt32(TV.SelectedNode.Name));
            if (kXDwgDetails != null)
            {
                txtParameter.Text = kXDwgDetails.V2;
                txtParamdx.Text = kXDwgDetails.V3;
                txtParamdy.Text = kXDwgDetails.V4;
                lblVarType.Text = kXDwgDetails.V5;
                mCurFontName = kXDwgDetails.xID;
                txtParamMF.Text = kXDwgDetails.V7;
                xSelectPointFromTreeView(TVParamPointNo1, kXDwgDetails.V1);
            }
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// The TV branch "110" holds one node per row key. When a child of TVBTR is selected, the
    /// parent's name is used as the key. The margin is remembered under "KXBTRMargin".
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        try
        {
            if (!BottomTextRowValidation()) return;
            xSaveBTR();
            xDrawCS(false);
            PopNodeBTR();
            TV.Nodes["110"].Expand();
            string Key = TVBTR.SelectedNode.Name;
            if (TVBTR.SelectedNode.Level == 1) Key = TVBTR.SelectedNode.Parent.Name;
            TV.SelectedNode = TV.Nodes["110"].Nodes[Key];
            Application.UserAppDataRegistry.SetValue("KXBTRMargin", txtBTRMargin.Text);
        }
        catch (Exception exception)
        {
        }
    }

    private void CmbBTRStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Both trees are cleared and the delete button disabled, so a style that matches no
            // check below, such as "Blank", leaves them empty.
            TVBTRParam1.Nodes.Clear();
            TVBTRParam2.Nodes.Clear();
            btnBTRDeletePoint.Enabled = false;
            if (CmbBTRStyle.Text is "Level-RLs" or "Level-OffSets")
                KXLevels.PopTV(TVBTRParam1, false, false);
            if (CmbBTRStyle.Text is "Level-Height" or "Ht-Cut-Fill" or "Ht-Cut-Fill-1")
            {
                KXLevels.PopTV(TVBTRParam1, false, false);
                KXLevels.PopTV(TVBTRParam2, false, false);
            }
            if (CmbBTRStyle.Text == "Point-Height")
            {
                KXBuildDefs.PopPointsTVAllTypes(TVBTRParam1);
                KXBuildDefs.PopPointsTVAllTypes(TVBTRParam2);
                btnBTRDeletePoint.Enabled = true;
            }
            // Contains matches "Area-SD1", "Area-SD2", "Area-SD3" and "Area-SD5".
            if (CmbBTRStyle.Text.Contains("Area-SD"))
            {
                KXLevels.PopTV(TVBTRParam1, false, false);
                KXLevels.PopTV(TVBTRParam2, false, false);
            }
            // "Text" matches this check and also the next one, so it gets a point tree and the
            // visible round-off box.
            if (CmbBTRStyle.Text is "Point-RLs" or "Point-OffSets" or "Text")
            {
                KXBuildDefs.PopPointsTVAllTypes(TVBTRParam1);
                btnBTRDeletePoint.Enabled = true;
            }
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
        catch (Exception exception)
        {
        }
    }

    private void btnBTRFonts_Click(object sender, EventArgs e)
    {
        try
        {
            using var frmKXFont = new frmKXFont(mCurFontName);
            frmKXFont.ShowDialog();
            frmKXFont.Dispose();
            if (CQBVar.Misc.FontUpdateStatus)
            {
                mCurFontName = CQBVar.Misc.FontName;
                lblFontBTR.Text = mCurFontName;
                xDrawCS(false);
                CQBVar.Misc.FontUpdateStatus = false;
            }
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// This handler has no try block. A node whose text equals its name enables the controls for a
    /// new entry and clears the title.
    /// </summary>
    private void TVBTR_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (TVBTR.SelectedNode.Text == TVBTR.SelectedNode.Name)
        {
            xEnabled();
            txtBTRRowTitle.Text = "";
            return;
        }

        xBTRDisabled();
        // A level-0 node is a row. Its record is the "BotTextRow" item whose V1 equals the node
        // name, and its font label goes through gFonts.GetName.
        if (TVBTR.SelectedNode.Level == 0)
        {
            var xEntKey = TVBTR.SelectedNode.Name;
            KXDwgDetails kXDwgDetails = DwgDetails.GetListType(mTypeNo).Find(p =>
                p.xItem == "BotTextRow" && p.V1 == xEntKey);

            CmbBTRStyle.Text = kXDwgDetails.V2;
            txtBTRRowTitle.Text = kXDwgDetails.V6;
            txtBTRMargin.Text = kXDwgDetails.V8;

            lblFontBTR.Text = gFonts.GetName(kXDwgDetails.xID);
            if (kXDwgDetails.V5 == "1")
                chkBTRNoDataNoRow.Checked = true;
            else
                chkBTRNoDataNoRow.Checked = false;
            if (TVBTR.SelectedNode.Text == "Text")
                txtBTRRoundOff.Enabled = true;
            return;
        }

        // A level-1 node is a row item, found by EntKey. Its xID is shown directly as the font
        // label, and V4 holds the round-off only for "Text".
        var xEntKey1 = TVBTR.SelectedNode.Name;
        KXDwgDetails kxDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey.ToString() == xEntKey1);
        if (kxDetail != null)
        {
            CmbBTRStyle.Text = kxDetail.V2;
            txtBTRRowTitle.Text = kxDetail.V6;
            txtBTRMargin.Text = kxDetail.V8;
            lblFontBTR.Text = kxDetail.xID;
            if (kxDetail.V2 == "Text")
                txtBTRRoundOff.Text = kxDetail.V4;
            if (kxDetail.V5 == "1")
                chkBTRNoDataNoRow.Checked = true;
            else
                chkBTRNoDataNoRow.Checked = false;
        }
    }

    private void txtBTRRowTitle_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        PopRowTitle();
    }

    private void btnBTRUpdate_Click(object sender, EventArgs e)
    {
        try
        {
            if (TVBTR.SelectedNode == null)
            {
            }
            else
            {
                string key = TVBTR.SelectedNode.Name;
                // The row key is the first two characters of the node name, so "AB12" gives "AB".
                // A shorter name throws, and the catch absorbs it.
                key = key.Substring(0, 2);
                if (key == "")
                {
                }
                else
                {
                    GetChildEntKey(1101);
                    KXDwgDetails kXDwgDetails = DwgDetails.GetListType(mTypeNo).Find(p =>
                        p.xItem == "BotTextRow" && p.V1 == key);
                    if (kXDwgDetails == null)
                        return;
                    // Only the row record's font is changed before the redraw.
                    kXDwgDetails.xID = mCurFontName;
                    xDrawCS(false);
                    string Key = TVBTR.SelectedNode.Name;
                    if (TVBTR.SelectedNode.Level == 1) Key = TVBTR.SelectedNode.Parent.Name;
                    TV.SelectedNode = TV.Nodes["110"].Nodes[Key];
                }
            }
        }
        catch (Exception exception)
        {
        }
    }

    private void btnBTRDeletePoint_Click(object sender, EventArgs e)
    {
        try
        {
            // Only child rows (level 1) can be deleted.
            if (TVBTR.SelectedNode == null || TVBTR.SelectedNode.Level != 1)
                return;
            // The parent name is read before the delete, then passed to PopTVBTR so the rebuild
            // shows that row again.
            string v = TVBTR.SelectedNode.Parent.Name;
            DwgDetails.DelSingle(mTypeNo, Convert.ToInt32(TVBTR.SelectedNode.Name));
            xDrawCS(false);
            PopTVBTR(v);
            TV.Nodes["110"].Expand();
            Application.UserAppDataRegistry.SetValue("KXBTRMargin", txtBTRMargin.Text);
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// Clearing first stops entries from doubling when the tab is shown again. The fourteen styles
    /// stay in this order, and index 0 is the one the tab handler selects.
    /// </summary>
    private void PopBTRStyles()
    {
        try
        {
            CmbBTRStyle.Items.Clear();
            CmbBTRStyle.Items.Add("Level-RLs");
            CmbBTRStyle.Items.Add("Level-OffSets");
            CmbBTRStyle.Items.Add("Point-RLs");
            CmbBTRStyle.Items.Add("Point-OffSets");
            CmbBTRStyle.Items.Add("Text");
            CmbBTRStyle.Items.Add("Level-Height");
            CmbBTRStyle.Items.Add("Point-Height");
            CmbBTRStyle.Items.Add("Ht-Cut-Fill");
            CmbBTRStyle.Items.Add("Ht-Cut-Fill-1");
            CmbBTRStyle.Items.Add("Blank");
            CmbBTRStyle.Items.Add("Area-SD1");
            CmbBTRStyle.Items.Add("Area-SD2");
            CmbBTRStyle.Items.Add("Area-SD3");
            CmbBTRStyle.Items.Add("Area-SD5");
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// Keys starting "110" give one node per distinct V1, sorted with the default string comparer.
    /// For example, V1 values "B", "A", "A" give nodes "A" and "B". V1 serves as both node key and
    /// node text.
    /// </summary>
    private void PopNodeBTR()
    {
        try
        {
            TV.Nodes["110"].Nodes.Clear();
            List<KXDwgDetails> source = DwgDetails.GetListType(mTypeNo).FindAll(p =>
                p.EntKey.ToString().Substring(0, 3) == "110");
            List<string> list = source.Select(p => p.V1).Distinct().ToList();
            list.Sort();
            for (int i = 0; i < list.Count; i++) TV.Nodes["110"].Nodes.Add(Convert.ToString(list[i]), list[i]);
        }
        catch (Exception exception)
        {
        }
    }

    /// <summary>
    /// Controls are enabled first, then TVBTR is built with "-", the same value xPop passes.
    /// </summary>
    private void PopBTR()
    {
        try
        {
            xEnabled();
            PopTVBTR("-");
        }
        catch (Exception exception)
        {
        }
    }
}
