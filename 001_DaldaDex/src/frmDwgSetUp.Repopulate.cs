/*
 * Reloads the drawing set-up form's controls from stored drawing-detail records, and first fills
 * the lists, trees and combo boxes each tab needs. Record lookups filter by mTypeNo, which xPop
 * sets from CmbType and copies to CQBVar.KX.TypeNo, so xPop must run before any record is read.
 * The RePop methods take a six-character key or TV's selected node and write the matching records'
 * V fields into the tab's controls. They also put a font name into mCurFontName, some falling back
 * to a tab default when gFonts.CheckFontName rejects it. Every method catches its exceptions, so a
 * failure stops filling part-way.
 */
namespace DaldaDex
{
    using DrareRel;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

public partial class frmDwgSetUp : Form
{
        /// <summary>
        /// Searches TVHorWidthPointNo1 for the first third- or fourth-level node whose text equals
        /// xDwgDetail.V2, checks it and expands its ancestors so it is visible. A third-level node
        /// that has children is never compared itself; only its children are. The search stops at
        /// the first match, so a duplicate name further down stays unchecked, and no existing
        /// checks are cleared here.
        /// </summary>
        private void RePopHorWidthPtName1(KXDwgDetails xDwgDetail)
        {
            try
            {
                foreach (TreeNode node in this.TVHorWidthPointNo1.Nodes)
                {
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        foreach (TreeNode node3 in node2.Nodes)
                        {
                            if (node3.Nodes.Count > 0)
                            {
                                foreach (TreeNode node4 in node3.Nodes)
                                {
                                    if (node4.Text == xDwgDetail.V2)
                                    {
                                        node4.Checked = true;
                                        node.Expand();
                                        node2.Expand();
                                        node3.Expand();
                                        return;
                                    }
                                }
                            }
                            else if (node3.Text == xDwgDetail.V2)
                            {
                                node3.Checked = true;
                                node.Expand();
                                node2.Expand();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Same search as the horizontal-width version, but over TVTTRpointNo1. RePopTTRPtName
        /// calls it once per record after calling xTVUnchecked on the tree, so several records can
        /// leave several nodes checked, one per record.
        /// </summary>
        private void RePopTTRPtName1(KXDwgDetails xDwgDetail)
        {
            try
            {
                foreach (TreeNode node in this.TVTTRpointNo1.Nodes)
                {
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        foreach (TreeNode node3 in node2.Nodes)
                        {
                            if (node3.Nodes.Count > 0)
                            {
                                foreach (TreeNode node4 in node3.Nodes)
                                {
                                    if (node4.Text == xDwgDetail.V2)
                                    {
                                        node4.Checked = true;
                                        node.Expand();
                                        node2.Expand();
                                        node3.Expand();
                                        return;
                                    }
                                }
                            }
                            else if (node3.Text == xDwgDetail.V2)
                            {
                                node3.Checked = true;
                                node.Expand();
                                node2.Expand();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Loads one leader record into the leader tab. The font label is reset to KX-Leader before
        /// the key check, so a key whose length is not six leaves the default font showing and
        /// every other field untouched.
        /// </summary>
        private void RePopLeaderPtName(string Key)
        {
            try
            {
                this.mCurFontName = "KX-Leader";
                this.lblFontLeader.Text = this.mCurFontName;
                if (Key.Length != 6)
                {
                    return;
                }
                this.TVLeaderPointNo1.CollapseAll();
                KXDwgDetails byTypeEntKey = DwgDetails.GetByTypeEntKey(mTypeNo, Key);
                if (byTypeEntKey != null)
                {
                    // A V3 containing a colon splits into more than one part, so it goes to
                    // txtLeaderValue and the text list is set to Data. For example, "A:B" gives
                    // two parts, while "AB" gives one and is put straight into lstLeaderText.
                    if (byTypeEntKey.V3.Split(new char[] { ':' }).Length > 1)
                    {
                        this.txtLeaderValue.Text = byTypeEntKey.V3;
                        this.lstLeaderText.Text = "Data";
                    }
                    else
                    {
                        this.lstLeaderText.Text = byTypeEntKey.V3;
                    }
                    this.txtLPNdx1.Text = byTypeEntKey.V5;
                    this.txtLPNdy1.Text = byTypeEntKey.V6;
                    this.txtLPNdX.Text = byTypeEntKey.V7;
                    this.txtLPNdY.Text = byTypeEntKey.V8;
                    this.mCurFontName = byTypeEntKey.xID;
                    // A stored font name that fails gFonts.CheckFontName falls back to KX-Leader,
                    // so the label never shows a name that check rejects.
                    if (!gFonts.CheckFontName(this.mCurFontName))
                    {
                        this.mCurFontName = "KX-Leader";
                    }
                    this.lblFontLeader.Text = this.mCurFontName;
                    this.txtLPNdx2.Text = byTypeEntKey.V12;
                    this.txtLPNdy2.Text = byTypeEntKey.V13;
                    // A dash in V11 selects the second head-block entry by index. This needs the
                    // list to hold at least two items; otherwise the assignment throws and the
                    // catch skips the remaining fields.
                    if (byTypeEntKey.V11 == "-")
                    {
                        this.lstLeaderHeadBlock.SelectedIndex = 1;
                    }
                    else
                    {
                        this.lstLeaderHeadBlock.Text = byTypeEntKey.V11;
                    }
                    // Any non-empty V14 turns the condition on. Unlike the linear, hatch and TTR
                    // loaders, a dash counts as a real condition here.
                    if (byTypeEntKey.V14 != "")
                    {
                        this.chkLeaderCondt.Checked = true;
                        this.txtLeaderCondt.Text = byTypeEntKey.V14;
                    }
                    else
                    {
                        this.chkLeaderCondt.Checked = false;
                        this.txtLeaderCondt.Text = "";
                    }
                    // The point is selected last, in the tree collapsed above, so any failure
                    // earlier leaves no point shown.
                    this.xSelectPointFromTreeView(this.TVLeaderPointNo1, byTypeEntKey.V1);
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Loads one verticals record. There is no null check on the lookup result, so a missing
        /// record throws at the first field access and the tab keeps only the default font label.
        /// </summary>
        private void RePopVerticalsPtName(string Key)
        {
            try
            {
                this.mCurFontName = "KX-Verticals";
                this.lblFontVerticals.Text = this.mCurFontName;
                if (Key.Length != 6)
                {
                    return;
                }
                this.TVVerticalsPointNo1.CollapseAll();
                KXDwgDetails byTypeEntKey = DwgDetails.GetByTypeEntKey(mTypeNo, Key);
                // A V9 of "0" picks the add-parameter option and any other value picks add-text.
                // Both cases take txtVPNAddText from V3.
                if (byTypeEntKey.V9 == "0")
                {
                    this.RBVerticalAddParameter.Checked = true;
                }
                else
                {
                    this.RBVerticalAddText.Checked = true;
                }
                this.txtVPNAddText.Text = byTypeEntKey.V3;
                this.mCurFontName = byTypeEntKey.xID;
                if (!gFonts.CheckFontName(this.mCurFontName))
                {
                    this.mCurFontName = "KX-Verticals";
                }
                this.lblFontVerticals.Text = this.mCurFontName;
                // The fixed-height box is reset and disabled on every load and re-enabled only for
                // mode "3" below, so it never keeps a value from a previously shown record.
                this.txtVerFixHt.Text = "0";
                this.txtVerFixHt.Enabled = false;
                // V8 picks the option: "0" checks RBVerFull, "1" RBVerBotOnly, "2" RbtVerTopOnly,
                // and "3" rbtVerFixHt with the height taken from V13. Any other value leaves
                // whichever option was already checked.
                string str = byTypeEntKey.V8;
                if (str == "0")
                {
                    this.RBVerFull.Checked = true;
                }
                else if (str == "1")
                {
                    this.RBVerBotOnly.Checked = true;
                }
                else if (str == "2")
                {
                    this.RbtVerTopOnly.Checked = true;
                }
                else if (str == "3")
                {
                    this.rbtVerFixHt.Checked = true;
                    this.txtVerFixHt.Enabled = true;
                    this.txtVerFixHt.Text = byTypeEntKey.V13;
                }
                this.cmbLineType.Text = byTypeEntKey.V10;
                this.cmbLineWeight.Text = byTypeEntKey.V12;
                this.xSelectPointFromTreeView(this.TVVerticalsPointNo1, byTypeEntKey.V1);
                // V11 holds the colour as a single ARGB integer; for example, -16777216 gives
                // opaque black. It is parsed last, so a non-numeric V11 throws only after every
                // other control is filled, and mVerticalColorInd keeps its old value.
                int num = Convert.ToInt32(byTypeEntKey.V11);
                mVerticalColorInd = num;
                this.txtVerColor.BackColor = Color.FromArgb(num);
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Selects the TVBTR node keyed by the text of TV's selected node, unless that selection is
        /// a root. A text that matches no key makes the indexer return null, which clears TVBTR's
        /// selection. If nothing is selected in TV, the access throws and is swallowed.
        /// </summary>
        private void RePopBTR()
        {
            try
            {
                this.mCurFontName = "KX-BTR";
                this.lblFontBTR.Text = this.mCurFontName;
                if (this.TV.SelectedNode.Level != 0)
                {
                    string str = this.TV.SelectedNode.Text;
                    this.TVBTR.SelectedNode = this.TVBTR.Nodes[str];
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Key is checked only for length six; the rows themselves are found by the text of TV's
        /// selected node.
        /// </summary>
        private void RePopDwgBlock(string Key)
        {
            try
            {
                if (Key.Length == 6)
                {
                    // Each DwgBlocks row names a setting in V2 and gives its value in V3, so row
                    // order matters only when a setting repeats, in which case the last row wins.
                    List<KXDwgDetails1> list = DwgDetails1.GetListType(mTypeNo).FindAll(p => (p.xItem == "DwgBlocks") && (p.V1 == this.TV.SelectedNode.Text));
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].V2 == "BlockName")
                            {
                                this.lstBlocks.Text = list[i].V3;
                            }
                            else if (list[i].V2 == "Border Corner")
                            {
                                this.CmbBlockBorderConnection.Text = list[i].V3;
                            }
                            else if (list[i].V2 == "dX")
                            {
                                this.txtBlockdX.Text = list[i].V3;
                            }
                            else if (list[i].V2 == "dY")
                            {
                                this.txtBlockdY.Text = list[i].V3;
                            }
                            else if (list[i].V2 == "XScale")
                            {
                                this.txtBlockXScale.Text = list[i].V3;
                            }
                            else if (list[i].V2 == "YScale")
                            {
                                this.txtBlockYScale.Text = list[i].V3;
                            }
                            else if (list[i].V2 == "RotationAngle")
                            {
                                this.txtBlockRotationAngle.Text = list[i].V3;
                            }
                            else if (list[i].V2 == "FontID")
                            {
                                // The block font goes into mCurFontName only; no font label is
                                // updated for it.
                                this.mCurFontName = list[i].V3;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Key serves only as the length-six gate; the record is found by parsing the selected TV
        /// node's Name as the EntKey.
        /// </summary>
        private void RePopVariable(string Key)
        {
            try
            {
                this.mCurFontName = "KX-Variable";
                this.lblFontVariable.Text = this.mCurFontName;
                if (Key.Length != 6)
                {
                    return;
                }
                this.TVParamPointNo1.CollapseAll();
                // A non-numeric node Name throws inside the Find predicate, and the tab keeps its
                // defaults.
                KXDwgDetails details = DwgDetails.GetListType((short) mTypeNo).Find(p => p.EntKey == Convert.ToInt32(this.TV.SelectedNode.Name));
                if (details != null)
                {
                    this.txtParameter.Text = details.V2;
                    this.txtParamdx.Text = details.V3;
                    this.txtParamdy.Text = details.V4;
                    this.lblVarType.Text = details.V5;
                    // mCurFontName is taken as stored, without a gFonts.CheckFontName fallback,
                    // and the label still shows KX-Variable.
                    this.mCurFontName = details.xID;
                    this.txtParamMF.Text = details.V7;
                    this.xSelectPointFromTreeView(this.TVParamPointNo1, details.V1);
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Fills the RL chart tab from the RLChart rows named xChartName. Passing the default name
        /// KX-RL Chart skips the lookup and leaves only the default font showing.
        /// </summary>
        private void RePopRLChart(string xChartName)
        {
            try
            {
                this.mCurFontName = "KX-RL Chart";
                this.lblFontRLChart.Text = this.mCurFontName;
                if (xChartName != "KX-RL Chart")
                {
                    List<KXDwgDetails1> list = DwgDetails1.GetListType((short)mTypeNo).FindAll(p => (p.xType == mTypeNo) && ((p.xItem == "RLChart") && (p.V1 == xChartName)));
                    // The checks are independent ifs, so each row is tested against every setting.
                    // A setting that repeats takes its value from its last row.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].V2 == "Block Corner")
                        {
                            this.CmbRLCBlockConnection.Text = list[i].V3;
                        }
                        if (list[i].V2 == "Border Corner")
                        {
                            this.CmbRLCBorderConnection.Text = list[i].V3;
                        }
                        if (list[i].V2 == "Height")
                        {
                            this.txtRLCHeight.Text = list[i].V3;
                        }
                        if (list[i].V2 == "Width")
                        {
                            this.txtRLCWidth.Text = list[i].V3;
                        }
                        if (list[i].V2 == "Width1")
                        {
                            this.txtRLCWidthOfCol1.Text = list[i].V3;
                        }
                        if (list[i].V2 == "dX")
                        {
                            this.txtRLCdXCorner.Text = list[i].V3;
                        }
                        if (list[i].V2 == "dY")
                        {
                            this.txtRLCdYCorner.Text = list[i].V3;
                        }
                        // The grid box is changed only by a ShowGrid row, and it is ticked only
                        // when V3 is exactly "1"; "0", "true" or anything else unticks it.
                        bool flag = false;
                        if ((list[i].V2 == "ShowGrid") && (list[i].V3 == "1"))
                        {
                            flag = true;
                        }
                        if (list[i].V2 == "ShowGrid")
                        {
                            this.chkRLCShowGrid.Checked = flag;
                        }
                        // An RL chart FontID row also refreshes the label, so the last FontID row
                        // decides what is shown.
                        if (list[i].V2 == "FontID")
                        {
                            this.mCurFontName = list[i].V3;
                            this.lblFontRLChart.Text = this.mCurFontName;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Collapses both hatch level trees and passes only the first record for the selected TV
        /// node's EntKey to RePopHatchLR. The loop breaks after one pass, so an empty list leaves
        /// the trees collapsed and the fields unchanged.
        /// </summary>
        private void RePopHatchPLineLR()
        {
            try
            {
                this.TVHatchLevel1.CollapseAll();
                this.TVHatchLevel2.CollapseAll();
                List<KXDwgDetails> list = DwgDetails.GetListByTypeEntKey((int) mTypeNo, Convert.ToInt32(this.TV.SelectedNode.Name));
                for (int i = 0; i < list.Count; i++)
                {
                    this.RePopHatchLR(list[i]);
                    break;
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Loads every hatch record for Key and routes each to the Seq or LR loader by its V6. With
        /// several records, the last one decides which radio button stays checked and which values
        /// remain in the shared text boxes.
        /// </summary>
        private void RePopHatch(string Key)
        {
            try
            {
                if (Key.Length == 6)
                {
                    this.TVHatchLevel1.CollapseAll();
                    this.TVHatchLevel2.CollapseAll();
                    List<KXDwgDetails> byTypeEntKey = DwgDetails.GetListByTypeEntKey((int) mTypeNo, Key);
                    for (int i = 0; i < byTypeEntKey.Count; i++)
                    {
                        if (byTypeEntKey[i].V6 == "Seq")
                        {
                            this.RBHatchSeq.Checked = true;
                            this.RePopHatchSeq(byTypeEntKey[i]);
                        }
                        else
                        {
                            this.RBHatchLR.Checked = true;
                            this.RePopHatchLR(byTypeEntKey[i]);
                        }
                    }
                    // The condition is read from the first record only, and both "" and "-" mean
                    // no condition. An empty list throws here, and the condition controls stay as
                    // they were.
                    if ((byTypeEntKey[0].V9 != "") && (byTypeEntKey[0].V9 != "-"))
                    {
                        this.chkHatchCondt.Checked = true;
                        this.txtHatchCondt.Text = byTypeEntKey[0].V9;
                    }
                    else
                    {
                        this.chkHatchCondt.Checked = false;
                        this.txtHatchCondt.Text = "";
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Writes one hatch record in LR form: V2 is the pattern for both the name box and the
        /// list, V3 the scale and V4 the angle. V1 is matched in the first level tree and V5 in the
        /// second. mHatchSeqOrLR becomes LR, so PopTabHatch fills both level trees.
        /// </summary>
        private void RePopHatchLR(KXDwgDetails xTypeDwgDetails)
        {
            try
            {
                this.txtHatchPatternName.Text = xTypeDwgDetails.V2;
                this.lstHatchPatterns.Text = xTypeDwgDetails.V2;
                this.txtHatchAngle.Text = xTypeDwgDetails.V4;
                this.txtHatchScale.Text = xTypeDwgDetails.V3;
                this.mHatchSeqOrLR = "LR";
                // Both is checked first as the default; a V7 of High or Low then overrides it, and
                // any other value keeps Both.
                this.RBHatchBoth.Checked = true;
                string str = xTypeDwgDetails.V7;
                if (str == "High")
                {
                    this.RBHatchHigh.Checked = true;
                }
                if (str == "Low")
                {
                    this.RBHatchLow.Checked = true;
                }
                this.mCurFontName = xTypeDwgDetails.xID;
                // A dash in V8 means no stored colour and shows black; otherwise V8 is an ARGB
                // integer. A non-numeric value throws before either level tree is selected.
                if (xTypeDwgDetails.V8 != "-")
                {
                    this.txtHatchColor.BackColor = Color.FromArgb(Convert.ToInt32(xTypeDwgDetails.V8));
                }
                else
                {
                    this.txtHatchColor.BackColor = Color.Black;
                }
                // Matching is by node Name, not Text. A root match selects, expands and ends the
                // search. A child match only leaves the inner loop, so the outer loop goes on, and
                // a later root or child with the same Name replaces the selection.
                foreach (TreeNode node in this.TVHatchLevel1.Nodes)
                {
                    if (node.Name == xTypeDwgDetails.V1)
                    {
                        this.TVHatchLevel1.SelectedNode = node;
                        this.TVHatchLevel1.SelectedNode.Expand();
                        break;
                    }
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        if (node2.Name == xTypeDwgDetails.V1)
                        {
                            this.TVHatchLevel1.SelectedNode = node2;
                            break;
                        }
                    }
                }
                foreach (TreeNode node3 in this.TVHatchLevel2.Nodes)
                {
                    if (node3.Name == xTypeDwgDetails.V5)
                    {
                        this.TVHatchLevel2.SelectedNode = node3;
                        this.TVHatchLevel2.SelectedNode.Expand();
                        break;
                    }
                    foreach (TreeNode node4 in node3.Nodes)
                    {
                        if (node4.Name == xTypeDwgDetails.V5)
                        {
                            this.TVHatchLevel2.SelectedNode = node4;
                            break;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Works like RePopHatchLR for a Seq record, except that it sets mHatchSeqOrLR to Seq and
        /// selects only in TVHatchLevel1, leaving TVHatchLevel2 as it was.
        /// </summary>
        private void RePopHatchSeq(KXDwgDetails xTypeDwgDetails)
        {
            try
            {
                this.txtHatchPatternName.Text = xTypeDwgDetails.V2;
                this.lstHatchPatterns.Text = xTypeDwgDetails.V2;
                this.txtHatchAngle.Text = xTypeDwgDetails.V4;
                this.txtHatchScale.Text = xTypeDwgDetails.V3;
                this.mHatchSeqOrLR = "Seq";
                this.RBHatchBoth.Checked = true;
                string str = xTypeDwgDetails.V7;
                if (str == "High")
                {
                    this.RBHatchHigh.Checked = true;
                }
                if (str == "Low")
                {
                    this.RBHatchLow.Checked = true;
                }
                this.mCurFontName = xTypeDwgDetails.xID;
                if (xTypeDwgDetails.V8 != "-")
                {
                    this.txtHatchColor.BackColor = Color.FromArgb(Convert.ToInt32(xTypeDwgDetails.V8));
                }
                else
                {
                    this.txtHatchColor.BackColor = Color.Black;
                }
                foreach (TreeNode node in this.TVHatchLevel1.Nodes)
                {
                    if (node.Name == xTypeDwgDetails.V1)
                    {
                        this.TVHatchLevel1.SelectedNode = node;
                        this.TVHatchLevel1.SelectedNode.Expand();
                        break;
                    }
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        if (node2.Name == xTypeDwgDetails.V1)
                        {
                            this.TVHatchLevel1.SelectedNode = node2;
                            break;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Loads a linear record by parsing Key as the EntKey, with no length check. A non-numeric
        /// Key throws inside the predicate, and only the default font label remains.
        /// </summary>
        private void RePopLinear(string Key)
        {
            try
            {
                this.mCurFontName = "KX-Linear";
                this.lblFontLinear.Text = this.mCurFontName;
                KXDwgDetails details = DwgDetails.GetListType((short) mTypeNo).Find(p => p.EntKey == Convert.ToInt32(Key));
                if (details != null)
                {
                    this.mCurFontName = details.xID;
                    if (!gFonts.CheckFontName(this.mCurFontName))
                    {
                        this.mCurFontName = "KX-Linear";
                    }
                    this.TVLinPointNo1.CollapseAll();
                    this.TVLinPointNo2.CollapseAll();
                    // V3 picks the direction: "1" checks RBLinHorDistance, "2" RBLinVerDistance
                    // and "0" RBLinAlignDistance. Any other value leaves the previous choice
                    // checked.
                    string str = details.V3;
                    if (str == "1")
                    {
                        this.RBLinHorDistance.Checked = true;
                    }
                    if (str == "2")
                    {
                        this.RBLinVerDistance.Checked = true;
                    }
                    if (str == "0")
                    {
                        this.RBLinAlignDistance.Checked = true;
                    }
                    this.lblFontLinear.Text = this.mCurFontName;
                    this.txtLinSideDist.Text = details.V4;
                    // V1 and V2 are the two points, each selected in its own tree after both trees
                    // were collapsed above.
                    this.xSelectPointFromTreeView(this.TVLinPointNo1, details.V1);
                    this.xSelectPointFromTreeView(this.TVLinPointNo2, details.V2);
                    // Both "" and "-" mean no condition; any other V5 ticks the box and shows the
                    // text.
                    if ((details.V5 != "") && (details.V5 != "-"))
                    {
                        this.chkLinCondt.Checked = true;
                        this.txtLinCondt.Text = details.V5;
                    }
                    else
                    {
                        this.chkLinCondt.Checked = false;
                        this.txtLinCondt.Text = "";
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Loads the TTR records for Key. The text fields, font and condition come from the first
        /// record, while every record gets its point checked through RePopTTRPtName1.
        /// </summary>
        private void RePopTTRPtName(string Key)
        {
            try
            {
                this.mCurFontName = "KX-TTR";
                this.lblFontTTR.Text = this.mCurFontName;
                if (Key.Length != 6)
                {
                    return;
                }
                // Checks are cleared first because RePopTTRPtName1 only sets checks; without this,
                // points from a previously shown entry would stay ticked.
                this.xTVUnchecked(this.TVTTRpointNo1);
                this.TVTTRpointNo1.CollapseAll();
                List<KXDwgDetails> byTypeEntKey = DwgDetails.GetListByTypeEntKey((int) mTypeNo, Key);
                if (byTypeEntKey.Count != 0)
                {
                    this.txtTTRLineNo.Text = byTypeEntKey[0].V1;
                    this.txtTTRMargin.Text = byTypeEntKey[0].V4;
                    this.txtTTRText.Text = byTypeEntKey[0].V5;
                    this.mCurFontName = byTypeEntKey[0].xID;
                    string str = byTypeEntKey[0].V2;
                    for (int i = 0; i < byTypeEntKey.Count; i++)
                    {
                        this.RePopTTRPtName1(byTypeEntKey[i]);
                    }
                    // The font is resolved after the point loop and tested with
                    // gFonts.CheckFontName, falling back to KX-TTR.
                    this.mCurFontName = byTypeEntKey[0].xID;
                    if (!gFonts.CheckFontName(this.mCurFontName))
                    {
                        this.mCurFontName = "KX-TTR";
                    }
                    if ((byTypeEntKey[0].V6 != "") && (byTypeEntKey[0].V6 != "-"))
                    {
                        this.chkTTRCondt.Checked = true;
                        this.txtTTRCondt.Text = byTypeEntKey[0].V6;
                    }
                    else
                    {
                        this.chkTTRCondt.Checked = false;
                        this.txtTTRCondt.Text = "";
                    }
                    this.lblFontTTR.Text = this.mCurFontName;
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Loads a cut/fill width record. Each level tree is two deep: the parent is keyed by the
        /// first three characters of the stored name and the child by the whole name. For example,
        /// V1 "10203" selects child "10203" under parent "102".
        /// </summary>
        private void RePopCutFillWidth(string Key)
        {
            try
            {
                this.mCurFontName = "KX-Cut-Width";
                this.lblCutWidthFont.Text = this.mCurFontName;
                if (Key.Length == 6)
                {
                    KXDwgDetails details = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == Convert.ToInt32(Key));
                    // A missing parent key returns null, and the following Nodes access throws. A
                    // V1 shorter than three characters or a missing record also throws, so the
                    // margin and font stay at their defaults.
                    this.TVCutWidthLv1.SelectedNode = this.TVCutWidthLv1.Nodes[details.V1.Substring(0, 3)].Nodes[details.V1];
                    this.TVCutWidthLv2.SelectedNode = this.TVCutWidthLv2.Nodes[details.V2.Substring(0, 3)].Nodes[details.V2];
                    this.txtCutWidthMargin.Text = details.V3;
                    this.mCurFontName = details.xID;
                    if (!gFonts.CheckFontName(this.mCurFontName))
                    {
                        this.mCurFontName = "KX-Cut-Width";
                    }
                    this.lblCutWidthFont.Text = this.mCurFontName;
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Resolves the type name in CmbType into mTypeNo through the out parameter, copies it to
        /// CQBVar.KX.TypeNo, and then rebuilds the main and BTR trees. Those rebuilds filter by
        /// mTypeNo, so they must follow the lookup. An unknown name leaves both trees as they were.
        /// </summary>
        private void xPop()
        {
            try
            {
                if (KXTypes.GetIdFromName(this.CmbType.Text, out mTypeNo))
                {
                    CQBVar.KX.TypeNo = mTypeNo;
                    this.PopTVMainAll();
                    this.PopTVBTR("-");
                }
            }
            catch(Exception ex)
            {
            }
        }
        private void xResetIndexes()
        {
            try 
            {
                this.lstDataBlockNo.SelectedIndex = -1;
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Returns unless an RL chart is selected. Otherwise it writes every RLChart record of the
        /// type into the same controls in turn, so the values of the last record in the list
        /// remain.
        /// </summary>
        private void PopRLChart()
        {
            try
            {
                if (this.lstRLCharts.SelectedIndex == -1)
                {
                    return;
                }
                List<KXDwgDetails> list = DwgDetails.GetListType((short) mTypeNo).FindAll(p => p.xItem == "RLChart");
                for (int i = 0; i < list.Count; i++)
                {
                    this.lstRLCharts.Text = list[i].V1;
                    this.txtRLCdXCorner.Text = list[i].V2;
                    this.txtRLCdYCorner.Text = list[i].V3;
                    this.txtRLCWidthOfCol1.Text = list[i].V5;
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Copies mTypeNo to CQBVar.KX.TypeNo before refilling the data-block grid.
        /// </summary>
        private void PopDB()
        {
            try
            {
                CQBVar.KX.TypeNo = mTypeNo;
                this.PopDataBlockGrid();
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Blanks every grid cell, then places each Data row of the DataBlock named in
        /// lstDataBlockNo at row V3 and column V4, with V5 as the value. For example, V3 "2" and V4
        /// "1" write into the third row, second column.
        /// </summary>
        internal void PopDataBlockGrid()
        {
            try
            {
                List<KXDwgDetails1> list;
                for (int nRow = 0; nRow < this.DGVDataBlock.Rows.Count; nRow++)
                {
                    for (int nCol = 0; nCol < this.DGVDataBlock.Columns.Count; nCol++)
                    {
                        this.DGVDataBlock.Rows[nRow].Cells[nCol].Value = "";
                    }
                }
                list = DwgDetails1.GetListType((short) mTypeNo).FindAll(p => (p.V1 == this.lstDataBlockNo.Text) && ((p.V2 == "Data") && (p.xItem == "DataBlock")));
                for (int i = 0; i < list.Count; i++)
                {
                    int rowIndex = Convert.ToInt32(list[i].V3.ToString());
                    int columnIndex = Convert.ToInt32(list[i].V4.ToString());
                    // Indexes at or beyond the grid's size are skipped. A negative or non-numeric
                    // index throws, and the rows after it are not placed.
                    if ((rowIndex < this.DGVDataBlock.Rows.Count) && (columnIndex < this.DGVDataBlock.Columns.Count))
                    {
                        this.DGVDataBlock.Rows[rowIndex].Cells[columnIndex].Value = list[i].V5;
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Runs xEnabled, then rebuilds the BTR tree with "-" so that no root is expanded.
        /// </summary>
        private void PopBTR()
        {
            try
            {
                this.xEnabled();
                this.PopTVBTR("-");
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Rebuilds TVBTR with one root per row number, keyed and titled by that number. Then, for
        /// each BotTextRow record, it renames the root keyed by V1 to V2 and adds a child, keyed by
        /// the record's EntKey, whose text depends on that V2 kind.
        /// </summary>
        internal void PopTVBTR(string xExpand)
        {
            try
            {
                this.TVBTR.Nodes.Clear();
                // 0x63 is 99 and the bound is exclusive, so the roots run from 11 to 98.
                for (int i = 11; i < 0x63; i++)
                {
                    this.TVBTR.Nodes.Add(Convert.ToString(i), Convert.ToString(i));
                }
                List<KXDwgDetails> list = DwgDetails.GetListType((short) mTypeNo).FindAll(p => p.xItem == "BotTextRow");
                for (int j = 0; j < list.Count; j++)
                {
                    string key = Convert.ToString(list[j].V1);
                    string text = Convert.ToString(list[j].V2);
                    // A V1 outside 11 to 98 finds no root. The null node throws on the next line,
                    // and the catch skips all later records.
                    TreeNode node = this.TVBTR.Nodes[key];
                    node.Text = text;
                    Convert.ToString((int) (node.Nodes.Count + 11));
                    string str3 = "";
                    if ((text == "Level-RLs") || (text == "Level-OffSets"))
                    {
                        // For level kinds, the first four characters of V3 (and of V4 for the
                        // two-level kinds) are dropped and the rest is parsed as a level number,
                        // which KXLevels.GetNameByNo turns into a display name.
                        str3 = KXLevels.GetNameByNo(Convert.ToInt32(list[j].V3.Substring(4)));
                    }
                    else if ((((text == "Level-Height") || (text == "Ht-Cut-Fill") || (text == "Ht-Cut-Fill-1")) || text.Contains("Area-SD")) || text.Contains("Area-SD"))
                    {
                        str3 = KXLevels.GetNameByNo(Convert.ToInt32(list[j].V3.Substring(4)));
                        str3 = str3 + " : " + KXLevels.GetNameByNo(Convert.ToInt32(list[j].V4.Substring(4)));
                    }
                    else if (((text == "Point-RLs") || (text == "Point-OffSets")) || (text == "Text"))
                    {
                        str3 = list[j].V3;
                    }
                    else if (text == "Point-Height")
                    {
                        // A Point-Height child shows both stored points joined by " : ".
                        str3 = list[j].V3 + " : " + list[j].V4;
                    }
                    // A Blank row keeps its renamed root but gets no child. Kinds not listed above
                    // get a child with empty text.
                    if (text != "Blank")
                    {
                        string str4 = list[j].EntKey.ToString();
                        node.Nodes.Add(str4, str3);
                    }
                }
                // Any value other than "-" is used as a root key to expand. A key with no root
                // throws after the tree is already built.
                if (xExpand != "-")
                {
                    this.TVBTR.Nodes[xExpand].ExpandAll();
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Returns one more than the largest EntKey that begins with ParentEntKey's digits,
        /// starting from ParentEntKey followed by "00". For example, parent 123 gives 12300; with
        /// stored keys 12301 and 12305 the result is 12306, and with none above 12300 it is 12301.
        /// Any exception returns 0.
        /// </summary>
        private int GetChildEntKey(int ParentEntKey)
        {
            int num2;
            try
            {
                // Appending "00" multiplies the parent by 100, so any nine-digit parent passes
                // Int32.MaxValue, Convert.ToInt32 throws, and the method returns 0.
                string ChildKey = Convert.ToString(ParentEntKey) + "00";
                int num = Convert.ToInt32(ChildKey);
                // Keys are first narrowed to those whose first three digits match the parent's. A
                // stored key shorter than three digits makes Substring throw, which also returns
                // 0.
                List<KXDwgDetails> details = DwgDetails.GetListType((short) mTypeNo).FindAll(p => p.EntKey.ToString().Substring(0, 3) == ChildKey.Substring(0, 3));
                if (details == null)
                {
                    return num++;
                }
                for (int i = 0; i < details.Count; i++)
                {
                    // Only keys that start with the whole parent string raise the maximum.
                    if (Convert.ToString(details[i].EntKey).StartsWith(Convert.ToString(ParentEntKey), StringComparison.Ordinal) && (num < details[i].EntKey))
                    {
                        num = details[i].EntKey;
                    }
                }
                num++;
                num2 = num;
            }
            catch(Exception ex)
            {
                return 0;
            }
            return num2;
        }
        /// <summary>
        /// Fills the data-block number list and both connection combos, then preselects the first
        /// corner location and the second block location. The second index needs the location list
        /// to hold at least two items.
        /// </summary>
        private void PopTabDataBlock()
        {
            try
            {
                this.PopDBNoList();
                BCFunctions.Pop.BlockLocation(this.CmbDataBlockConnectToCorner);
                BCFunctions.Pop.BlockLocation(this.CmbDataBlockConnectToBlock);
                this.CmbDataBlockConnectToCorner.SelectedIndex = 0;
                this.CmbDataBlockConnectToBlock.SelectedIndex = 1;
                this.MSDataBlockTools.Enabled = true;
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Fills both level trees, the two connection combos and the four chart styles, and selects
        /// the first entry of each combo. It then adds roots 1 to 99 to TVASD, which is not cleared
        /// here, so a second call adds another set.
        /// </summary>
        private void PopTabAreaSecDetails()
        {
            try
            {
                KXLevels.PopTV(this.TVASDLevel1);
                KXLevels.PopTV(this.TVASDLevel2);
                BCFunctions.Pop.BlockLocation(this.CmbASDConnectToBorder);
                BCFunctions.Pop.BlockLocation(this.CmbASDConnectToCorner);
                this.CmbASDStyle.Items.Clear();
                this.CmbASDStyle.Items.Add( "Chart Type 1");
                this.CmbASDStyle.Items.Add("Chart Type 2");
                this.CmbASDStyle.Items.Add("Chart Type 3");
                this.CmbASDStyle.Items.Add("Chart Type 4");
                this.CmbASDConnectToBorder.SelectedIndex = 0;
                this.CmbASDConnectToCorner.SelectedIndex = 0;
                this.CmbASDStyle.SelectedIndex = 0;
                for (int i = 1; i < 100; i++)
                {
                    this.TVASD.Nodes.Add(i.ToString(), i.ToString());
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Fills the loop level tree and two connection combos set to their first entries, then
        /// appends roots 1 to 99 to TVASDLoopNo.
        /// </summary>
        private void PopTabAreaSecDetailsLoops()
        {
            try
            {
                KXLevels.PopTV(this.TVASDLoops);
                BCFunctions.Pop.BlockLocation(this.cmbASDLoopBorderCon);
                BCFunctions.Pop.BlockLocation(this.cmbASDLoopBlockCon);
                this.cmbASDLoopBorderCon.SelectedIndex = 0;
                this.cmbASDLoopBlockCon.SelectedIndex = 0;
                for (int i = 1; i < 100; i++)
                {
                    this.TVASDLoopNo.Nodes.Add(i.ToString(), i.ToString());
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Fills the chart list and both connection combos, selecting the first connection in each.
        /// </summary>
        private void PopTabRLChart()
        {
            try
            {
                KXRLCharts.xPopLst(this.lstRLCharts);
                BCFunctions.Pop.BlockLocation(this.CmbRLCBorderConnection);
                BCFunctions.Pop.BlockLocation(this.CmbRLCBlockConnection);
                this.CmbRLCBorderConnection.SelectedIndex = 0;
                this.CmbRLCBlockConnection.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Refills the level-to-trim and cutting-edge trees from KXLevels each time it runs.
        /// </summary>
        private void GotFocusTabTrim()
        {
            try
            {
                KXLevels.PopTV(this.TVTrimLevelToTrim);
                KXLevels.PopTV(this.TVTrimCuttingEdge);
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Both hatch modes need the first level tree and the pattern list. Only the LR mode also
        /// fills TVHatchLevel2, matching RePopHatchLR, which selects a second level while
        /// RePopHatchSeq does not.
        /// </summary>
        private void PopTabHatch()
        {
            try
            {
                if (this.mHatchSeqOrLR == "Seq")
                {
                    KXLevels.PopTV(this.TVHatchLevel1);
                    BCFunctions.Pop.Hatchlst(mDocument, this.lstHatchPatterns);
                }
                else
                {
                    KXLevels.PopTV(this.TVHatchLevel1);
                    KXLevels.PopTV(this.TVHatchLevel2);
                    BCFunctions.Pop.Hatchlst(mDocument, this.lstHatchPatterns);
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Fills the border connection combo, selects its first entry, then fills lstBlocks through
        /// PopBlocks.
        /// </summary>
        private void PopTabBlocks()
        {
            try
            {
                BCFunctions.Pop.BlockLocation(this.CmbBlockBorderConnection);
                this.CmbBlockBorderConnection.SelectedIndex = 0;
                this.PopBlocks(this.lstBlocks);
            }
            catch (Exception Ex)
            {
            }
        }
    }
}
