/*
 * Drives the drawing set-up dialog. A tree of sections, keyed by three-digit codes such as "109"
 * General, "101" Linear and "115" Hatch, picks the tab to show. Each Save handler checks its
 * inputs, then writes rows to one of two stores: DwgDetails, whose rows carry an EntKey, or
 * DwgDetails1, whose rows hold an item, an owner in V1, a property name in V2 and its value in V3.
 * After a save the handler refills that section's child nodes, reselects the saved node and
 * redraws the preview with xDrawCS. Rows are filtered by mTypeNo, the font picked through
 * xPickFont lives in mCurFontName, and the user registry remembers the last type, section and
 * sizes between sessions. Load builds the tree before it reads the remembered section and the
 * caller's tab, and closing the form saves the settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrareRel;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    /// <summary>
    /// The constructor, the load and the handlers of the drawing set-up. The tabs frmDwgSetUp
    /// shares with frmDwgSetUp1 work the same way there.
    /// </summary>
    public partial class frmDwgSetUp : Form
    {
        /// <summary>
        /// Point names shown on the preview; each instance gets its own list.
        /// </summary>
        private List<string> mLstShowPtNames = new List<string>();

        /// <summary>
        /// xCaller names the item, or the tree key, whose tab opens first.
        /// </summary>
        public frmDwgSetUp(string xCaller)
        {
            // The caller name is only stored here. xSetTab reads it at the end of the Load
            // handler, once PopTVMainAll has built the nodes that the name is matched against.
            InitializeComponent();
            mCaller = xCaller;
        }

        /// <summary>
        /// Tree nodes are drawn by the shared BCFunctions.TVDrawNode, so this tree looks like the
        /// other trees that use it.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        /// <summary>
        /// Returns the grip selection set of the active layout, or null when Create is false and no
        /// such set exists.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection lSelSet = null;
                // The set name joins the layout handle and, when there is one, the active viewport
                // handle, so each layout and viewport pair keeps its own named grip set.
                string gripname = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + ((VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null) ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                lSelSet = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(gripname);
                // Only a caller that passes Create adds a set that is missing. A lookup alone
                // never registers a new name in Selections.
                if (Create && lSelSet == null)
                {
                    lSelSet = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(gripname);
                }
                return lSelSet;
            }
            catch
            (System.Exception)
            {
                // When an error occurs the method returns a fresh vdSelection that is not
                // registered in the document, instead of null.
                return new vdSelection();
            }
        }

        private void ClearSelection()
        {
            try
            {
                // With no grip set there is nothing to hide, so the method stops before it walks
                // any figures.
                if (GetGripSelection(false) == null)
                {
                    return;
                }

                vdSelection sel = GetGripSelection(false);
                if (sel != null)
                {
                    // Each figure is invalidated both before and after its grips are turned off,
                    // so the area it covered with grips and the area it covers without them are
                    // both marked for repaint.
                    foreach (vdFigure ent in sel)
                    {
                        ent.Invalidate();
                        ent.ShowGrips = false;
                        ent.Invalidate();
                    }
                    // RemoveAll empties the set, but the set stays registered under its name, so
                    // the next GetGripSelection(false) finds it empty rather than missing.
                    sel.RemoveAll();
                }
            }
            catch
            (System.Exception)
            {
            }
        }

        /// <summary>
        /// The grips are cleared first, while the figures are still in the document.
        /// ActionRemoveAll then empties the document, and Redraw(true) repaints the empty view.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
                return;
            }
            catch
            (System.Exception)
            {
            }
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The default "0" matches no case. A node below level 1 therefore changes no tab,
                // although SetTabs and the registry write still run for it.
                string mOp = "0";
                if (TV.SelectedNode == null)
                { return; }

                if (TV.SelectedNode.Level == 0)
                {
                    mOp = TV.SelectedNode.Name;
                }
                // A child's section is the first three characters of its parent's key. For
                // example, any child under "101" opens the Linear tab.
                if (TV.SelectedNode.Level == 1)
                {
                    mOp = TV.SelectedNode.Parent.Name.Substring(0, 3);
                }
                switch (mOp)
                {
                    case "109"://General
                        TC.SelectedTab = tabGeneral;
                        break;
                    case "117"://Margins
                        TC.SelectedTab = tabMargins;
                        break;
                    case "101"://Linear
                        TC.SelectedTab = tabLinear;
                        // RePopLinear gets the selected node's key: the section key "101" at level
                        // 0, or the child's own key at level 1.
                        RePopLinear(TV.SelectedNode.Name);
                        break;
                    case "102"://Hor Widths
                        TC.SelectedTab = tabHorWidth;
                        RePopHorWidthPtName(TV.SelectedNode.Name);
                        break;
                    // The % Slope case and the Slope case below set the same radio buttons to
                    // opposite states, so either case fully overrides what the other left.
                    case "103"://% Slope
                        // % slope and slope share one tab; only the options of the chosen kind
                        // stay enabled.
                        TC.SelectedTab = tabPercentSlope;
                        RBPerSlope.Enabled = true;
                        RBSlope.Enabled = false;
                        RBSideSlope.Enabled = false;
                        RBSlope1inHor.Enabled = false;
                        rbtDegrees.Enabled = false;
                        chkShowArrow.Enabled = true;
                        RePopPersentSlopePtName(TV.SelectedNode.Name);
                        break;
                    case "104"://Slope
                        TC.SelectedTab = tabPercentSlope;
                        RBSlope.Enabled = true;
                        RBSideSlope.Enabled = true;
                        RBSlope1inHor.Enabled = true;
                        RBPerSlope.Enabled = false;
                        rbtDegrees.Enabled = true;
                        chkShowArrow.Enabled = false;
                        // Unlike the other sections, the slope key is converted to a number. A
                        // non-numeric key throws, and the catch then ends the handler before
                        // SetTabs runs.
                        RePopSlopePtName(Convert.ToInt32(TV.SelectedNode.Name));
                        break;
                    case "105"://Leader
                        TC.SelectedTab = tabLeader;
                        RePopLeaderPtName(TV.SelectedNode.Name);
                        break;
                    case "107":
                        TC.SelectedTab = tabVerticals;
                        RePopVerticalsPtName(TV.SelectedNode.Name);
                        break;
                    case "108"://Variable
                        TC.SelectedTab = tabParameter;
                        RePopVariable(TV.SelectedNode.Name);
                        break;
                    case "110"://Bottom TextRow
                        TC.SelectedTab = tabBottomTextRow;
                        RePopBTR();
                        break;
                    case "111"://Block
                        TC.SelectedTab = tabDataBlock;
                        // The section's default font becomes current. PopDBDetails replaces it
                        // with the block's stored FontID once a block number is shown.
                        mCurFontName = "KX-Data Block Area";
                        // Clearing the index first means that setting Text to the child's text
                        // then selects the matching block number as a fresh choice.
                        lstDataBlockNo.SelectedIndex = -1;
                        if (TV.SelectedNode.Level == 0)
                        {
                            lblFontDataBlock.Text = mCurFontName;
                        }
                        if (TV.SelectedNode.Level == 1)
                        {
                            lstDataBlockNo.Text = TV.SelectedNode.Text;
                        }
                        break;
                    case "112"://ASD
                        TC.SelectedTab = tabAreaSecDetails;
                        mCurFontName = "KX-ASD";
                        if (TV.SelectedNode.Level == 0)
                        {
                            lblFontASD.Text = mCurFontName;
                        }
                        if (TV.SelectedNode.Level == 1)
                        {
                            // The ASD tree is looked up by key, and the child's text is that key.
                            // When no node has that key, the indexer gives null and the ASD tree
                            // loses its selection.
                            TVASD.SelectedNode = TVASD.Nodes[TV.SelectedNode.Text];
                        }
                        break;
                    case "113"://RL Chart
                        TC.SelectedTab = tabRLChart;
                        if (TV.SelectedNode.Level == 1)
                        {
                            lstRLCharts.Text = TV.SelectedNode.Text;
                        }
                        // The chart is refilled for both levels from whatever lstRLCharts shows.
                        // At level 0 that is the chart left in the list earlier.
                        RePopRLChart(lstRLCharts.Text);
                        break;
                    case "114"://Trim
                        TC.SelectedTab = tabTrim;
                        RePopTrim();
                        break;
                    case "115"://Hatch
                        TC.SelectedTab = tabHatch;
                        // Which hatch controls are visible follows the current hatch mode, in the
                        // same way as RBHatchSeq_CheckedChanged and RBHatchLR_CheckedChanged. Only
                        // the Seq mode refills the first level tree here.
                        if (RBHatchSeq.Checked)
                        {
                            RBHatchHigh.Visible = false;
                            RBHatchLow.Visible = false;
                            RBHatchBoth.Visible = false;
                            TVHatchLevel2.Visible = false;
                            KXLevels.PopTV(TVHatchLevel1, false, false);
                        }
                        else
                        {
                            RBHatchHigh.Visible = true;
                            RBHatchLow.Visible = true;
                            RBHatchBoth.Visible = true;
                            TVHatchLevel2.Visible = true;
                        }
                        RePopHatch(TV.SelectedNode.Name);


                        break;

                    case "116"://Blocks
                        TC.SelectedTab = tabBlocks;
                        mCurFontName = "KX-Data Block Area";
                        lblFontDataBlock.Text = mCurFontName;
                        RePopDwgBlock(TV.SelectedNode.Name);



                        break;
                    case "120"://ASDLoop
                        TC.SelectedTab = tabASDLoops;
                        mCurFontName = "KX-ASDLoops";
                        if (TV.SelectedNode.Level == 0)
                        {
                            lblFontASDLoop.Text = mCurFontName;
                        }
                        if (TV.SelectedNode.Level == 1)
                        {
                            TVASDLoopNo.SelectedNode = TVASDLoopNo.Nodes[TV.SelectedNode.Text];

                        }
                        break;
                    case "121"://TTR
                        TC.SelectedTab = tabTTR;
                        mCurFontName = "KX-TTR";
                        RePopTTRPtName(TV.SelectedNode.Name);
                        break;

                    case "122"://Cut-FillWidth
                        TC.SelectedTab = tabCutWidth;
                        mCurFontName = "KX-Cut-Width";
                        RePopCutFillWidth(TV.SelectedNode.Name);
                        break;
                }

                SetTabs(TC.SelectedTab);
                // The section key is remembered, not the child, so LoadSettings reopens the
                // section the user was in the next time the form opens.
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("CSDetailsSelTVNode", mOp);
            }
            catch (Exception ex)
            {
            }
        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 while the combo is being cleared or filled. The handler
                // ignores those changes.
                if (CmbType.SelectedIndex == -1)
                {
                    return;
                }
                short mId = 1;
                // A name that is not a known type leaves the current type, the stored registry
                // value and the tabs as they were.
                if (!KXTypes.GetIdFromName(CmbType.Text, out mId))
                {
                    return;
                }
                // The type name is stored under "DwgSetUpType", which the Load handler reads back
                // on the next opening.
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = mId;
                // The indexes are reset before xPop refills the tabs for the new CQBVar.KX.TypeNo.
                xResetIndexes();
                xPop();
            }
            catch (Exception ex)
            {
            }

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // "-" matches no case. A node deeper than level 1 therefore deletes nothing, but
                // it still reaches the reselect step after the switch.
                string mTag = "-";
                if (TV.SelectedNode == null)
                {
                    return;
                }
                if (TV.SelectedNode.Level == 0)
                {
                    mTag = TV.SelectedNode.Name;
                }
                if (TV.SelectedNode.Level == 1)
                {
                    // A child is deleted through its section. Unlike TV_AfterSelect, the whole
                    // parent key is used here, and the parents are the three-digit section nodes.
                    mTag = TV.SelectedNode.Parent.Name;
                }
                // The question comes before any deletion, so answering No leaves every store
                // untouched.
                if (MessageBox.Show("Do You Want To Delete ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                switch (mTag)
                {
                    case "101"://Linear
                        DeleteSelectedNodeByKey();
                        PopNodeLinear();
                        break;
                    case "102"://Hor Widths
                        DeleteSelectedNodeByKey();
                        PopNodeHorWidths();
                        break;
                    // % Slope and Slope share their deletion code and their refill method. The key
                    // tells PopNodeSlopePtName which of the two sections to rebuild.
                    case "103"://% Slope
                    case "104"://Slope
                        DeleteSelectedNodeByKey();
                        PopNodeSlopePtName(mTag);
                        break;
                    case "105"://Leader
                        DeleteSelectedNodeByKey();
                        PopNodeLeader();
                        break;
                    case "107"://Vertical
                        DeleteSelectedNodeByKey();
                        PopNodeVerticals();
                        break;
                    case "108"://Variable
                        DeleteSelectedNodeByKey();
                        PopNodeVariable();
                        break;
                    case "110"://Bottom TextRow
                        DeleteBTR();
                        PopNodeBTR();
                        break;
                    case "111"://Block
                        DelSelBlockFromSelType();
                        PopNodeDataBlock();
                        break;
                    case "112"://ASD
                        DeleteASD(TV.SelectedNode.Name);
                        PopNodeASD();
                        break;
                    case "113"://RL Chart
                        DeleteRLChart(TV);
                        PopNodeRLChart();
                        break;
                    case "114"://Trim
                        DeleteTrim(TV.SelectedNode.Name);
                        PopNodeTrim();
                        break;
                    case "115"://Hatch
                        DeleteSelectedNodeByKey();
                        PopNodeHatch();
                        break;

                    case "116"://Block
                        // The Dwg Block section node deletes every DwgBlocks row of the type. A
                        // child deletes only the rows whose V1 is that block's name.
                        if (TV.SelectedNode.Level == 0)
                        {
                            DwgDetails1.DelByTypeItem(mTypeNo, "DwgBlocks");
                        }
                        else
                        {
                            DwgDetails1.DelByTypeItemV1(mTypeNo, "DwgBlocks", TV.SelectedNode.Text);
                        }
                        PopNodeDwgBlock();
                        break;
                    case "120"://ASDLoops
                        DeleteASDLoop(TV.SelectedNode.Name, TV.SelectedNode.Text);
                        PopNodeASD();
                        break;
                    case "121"://TTR
                        DeleteSelectedNodeByKey();
                        PopNodeTTR();
                        break;
                    case "122"://Cut-Fill Width
                        DeleteSelectedNodeByKey();
                        PopNodeCutWidth();
                        break;



                }

                // The preview is redrawn once after any branch, and then the section node is
                // selected and expanded again. A key with no node gives null, and the Expand call
                // then throws into the catch.
                xDrawCS(false);

                TV.SelectedNode = TV.Nodes[mTag];
                TV.Nodes[mTag].Expand();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Settings are saved on every close, whether the form is closed by Exit or any other way.
        /// An error during the save does not stop the form closing.
        /// </summary>
        private void frmDwgSetUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch
            {
            }
        }

        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                // The viewer's active document is kept in mDocument for the drawing code.
                mDocument = VD.BaseControl.ActiveDocument;

                KXTypes.PopComboBox(CmbType);
                // The last type used is read from the registry, with "1" as the fallback. The
                // numeric id is set from that name before the combo shows it.
                string mValue = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(mValue);
                CmbType.Text = mValue;
                // A stored name that is no longer in the combo leaves no selection, so the first
                // type is taken instead.
                if (CmbType.SelectedIndex == -1)
                {
                    CmbType.SelectedIndex = 0;
                }
                SelectTypeName();


                // The tree must exist before LoadSettings, which selects the remembered section by
                // its key.
                PopTVMainAll();


                LoadSettings();

                // The viewer shows no scroll bars or tabs and has a white background. A right
                // click on it opens the form's context menu through BaseCont_MouseUp.
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowHorzScrollBar, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowVertScrollBar, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowTabs, false);
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                VD.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(BaseCont_MouseUp);
                // The first preview is drawn with true, and every later redraw in this form passes
                // false.
                xDrawCS(true);

                // The caller's tab is chosen last, so it overrides the section LoadSettings
                // restored. A caller name that matches nothing keeps that restored section.
                xSetTab();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the whole tree: first the fixed section nodes, then each section's children.
        /// </summary>
        private void PopTVMainAll()
        {
            try
            {
                // The keys added here are the strings that TV_AfterSelect, btnDelete_Click and
                // xSetTab switch on. Changing a key means changing it in all three.
                TV.Nodes.Clear();
                TV.Nodes.Add("109", "General");
                TV.Nodes.Add("117", "Margins");
                TV.Nodes.Add("101", "Linear");
                TV.Nodes.Add("102", "Hor Widths");
                TV.Nodes.Add("103", "% Slope");
                TV.Nodes.Add("104", "Slope");
                TV.Nodes.Add("105", "Leader");
                TV.Nodes.Add("107", "Verticals");
                TV.Nodes.Add("108", "Parameter");
                TV.Nodes.Add("110", "Bottom Text Row");
                TV.Nodes.Add("111", "Data Block");
                TV.Nodes.Add("112", "Area Sec Details");
                TV.Nodes.Add("113", "RL Chart");
                TV.Nodes.Add("114", "Trim");
                TV.Nodes.Add("115", "Hatch");
                TV.Nodes.Add("116", "Dwg Block");
                TV.Nodes.Add("120", "ASD Loop");
                TV.Nodes.Add("121", "TTR");
                TV.Nodes.Add("122", "Cut-Width");
                // Each PopNode method clears and refills only its own section node, so the order
                // of these calls has no effect on the result.
                PopNodeLinear();
                PopNodeHorWidths();
                PopNodeSlopePtName("103");
                PopNodeSlopePtName("104");
                PopNodeLeader();
                PopNodeVerticals();
                PopNodeVariable();
                PopNodeBTR();
                PopNodeDataBlock();
                PopNodeASD();
                PopNodeRLChart();
                PopNodeTrim();
                PopNodeHatch();
                PopNodeDwgBlock();
                PopNodeASDLoop();
                PopNodeTTR();
                this.PopNodeCutWidth();
            }
            catch (Exception ex)
            {
            }
        }

        private void xSetTab()
        {
            // Maps the caller's display name to a section key. For example, "Cut-Fill Widths"
            // selects "122".
            if (mCaller == "General")
                TV.SelectedNode = TV.Nodes["109"];
            else if (mCaller == "Margins")
                TV.SelectedNode = TV.Nodes["117"];
            else if (mCaller == "Linear")
                TV.SelectedNode = TV.Nodes["101"];
            else if (mCaller == "Hor Widths")
                TV.SelectedNode = TV.Nodes["102"];
            else if (mCaller == "Slope")
                TV.SelectedNode = TV.Nodes["104"];
            else if (mCaller == "% Slope")
                TV.SelectedNode = TV.Nodes["103"];
            else if (mCaller == "Leader")
                TV.SelectedNode = TV.Nodes["105"];
            else if (mCaller == "Vertical")
                TV.SelectedNode = TV.Nodes["107"];
            else if (mCaller == "Parameter")
                TV.SelectedNode = TV.Nodes["108"];
            else if (mCaller == "BTR")
                TV.SelectedNode = TV.Nodes["110"];
            else if (mCaller == "Data Block")
                TV.SelectedNode = TV.Nodes["111"];
            else if (mCaller == "Trim")
                TV.SelectedNode = TV.Nodes["114"];
            else if (mCaller == "Hatch")
                TV.SelectedNode = TV.Nodes["115"];
            else if (mCaller == "Blocks")
                TV.SelectedNode = TV.Nodes["116"];
            else if (mCaller == "ASD")
                TV.SelectedNode = TV.Nodes["112"];
            else if (mCaller == "ASD Loops")
                TV.SelectedNode = TV.Nodes["120"];
            else if (mCaller == "RL Chart")
                TV.SelectedNode = TV.Nodes["113"];
            else if (mCaller == "TTR")
                TV.SelectedNode = TV.Nodes["121"];
            else if (mCaller == "Cut-Fill Widths")
                TV.SelectedNode = TV.Nodes["122"];
            else if (TV.Nodes[mCaller] != null)
                // A caller may also give the tree key itself, such as "101" for Linear.
                TV.SelectedNode = TV.Nodes[mCaller];
        }

        /// <summary>
        /// Restores the remembered section and the last sizes. Each value is read with a string
        /// default that is used when no value is stored yet.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                // An unknown stored key gives a null node, which leaves the tree with no
                // selection.
                TV.SelectedNode = TV.Nodes[Application.UserAppDataRegistry.GetValue("CSDetailsSelTVNode", "109").ToString()];
                txtBTRMargin.Text = Application.UserAppDataRegistry.GetValue("KXBTRMargin", "5").ToString();
                txtDataBlockRowHeight.Text = Application.UserAppDataRegistry.GetValue("KXDBRowHeight", ".5").ToString();
                txtDataBlockColWidth.Text = Application.UserAppDataRegistry.GetValue("KXDBColumnWidth", "2").ToString();
                txtASDRowHeight.Text = Application.UserAppDataRegistry.GetValue("KXASDRowHeight", ".5").ToString();
                txtASDColWidth.Text = Application.UserAppDataRegistry.GetValue("KXASDColumnWidth", "2").ToString();
                txtASDLoopRowH.Text = Application.UserAppDataRegistry.GetValue("KXASDLoopRowHeight", ".5").ToString();
                txtASDLoopColW.Text = Application.UserAppDataRegistry.GetValue("KXASDLoopColumnWidth", "2").ToString();
                txtBlockdX.Text = Application.UserAppDataRegistry.GetValue("KXBlocksdX", ".5").ToString();
                txtBlockdY.Text = Application.UserAppDataRegistry.GetValue("KXBlocksdY", "2").ToString();
                txtBlockXScale.Text = Application.UserAppDataRegistry.GetValue("KXBlocksXScale", ".5").ToString();
                txtBlockYScale.Text = Application.UserAppDataRegistry.GetValue("KXBlocksYScale", "2").ToString();
                txtBlockRotationAngle.Text = Application.UserAppDataRegistry.GetValue("KXBlocksRotationAngle", ".5").ToString();
                // Only the exact stored value "PLine-Seq", or no stored value, gives "Seq". Any
                // other value, such as "PLine-LR", gives "LR". btnHatchSave_Click writes the value
                // back as "PLine-" plus the mode.
                mHatchSeqOrLR = !(Application.UserAppDataRegistry.GetValue("PLineSeqOrLR", "PLine-Seq").ToString() == "PLine-Seq") ? "LR" : "Seq";
            }
            catch (Exception ex)
            {
            }
        }

        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            // Leaving cancel false lets the control go on with its own mouse-up handling after the
            // menu opens.
            cancel = false;
            if (e.Button != MouseButtons.Right)
                return;
            // The menu opens at the mouse position, given in the viewer's own coordinates.
            MSPopUpVD.Show(VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
        }

        private void MSVDPan_Click(object sender, EventArgs e) => VD.BaseControl.ActiveDocument.CommandAction.Pan();

        /// <summary>
        /// Window zoom is handed to the viewer's command line as the "ZoomW" command.
        /// </summary>
        private void MSVDZoomW_Click(object sender, EventArgs e) => VD.CommandLine.PostExecuteCommand("ZoomW");

        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            VD.BaseControl.ActiveDocument.ZoomExtents();
            VD.BaseControl.ActiveDocument.Redraw(true);
        }

        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom In passes 0.5 to ZoomScale and Zoom Out passes 2.0. Each is followed by a full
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
        /// Returns false with no message when no row or style is chosen. Each style group then
        /// requires its own inputs before the margin is checked.
        /// </summary>
        bool BottomTextRowValidation()
        {
            try {
                if(TVBTR.SelectedNode==null)
                {
                    return false;
                }
                if(CmbBTRStyle.SelectedIndex==-1)
                {
                    return false;
                }


                if(CmbBTRStyle.Text=="Level-RLs"||CmbBTRStyle.Text=="Level-OffSets")
                {
                    if(TVBTRParam1.SelectedNode==null)
                    {
                        MessageBox.Show("Please Select Level");
                        return false;
                    }
                    // Level keys are numbers, and keys below 999 are rejected as not being levels.
                    // A key that is not a number throws, and the catch returns false with no
                    // message.
                    if(Convert.ToInt32(TVBTRParam1.SelectedNode.Name)<999)
                    {
                        MessageBox.Show("Please Select Level");
                        return false;
                    }
                }


                // Point and Text styles need a node whose text IsPoint accepts.
                if(CmbBTRStyle.Text=="Point-RLs"||CmbBTRStyle.Text=="Point-OffSets"||CmbBTRStyle.Text=="Text")
                {
                    if(TVBTRParam1.SelectedNode==null||!IsPoint(TVBTRParam1.SelectedNode.Text))
                    {
                        MessageBox.Show("Please Select Point");
                        return false;
                    }
                }


                // Height, cut-fill and every style whose name contains "Area-SD" compare two
                // levels, so both trees need a selection.
                if(CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Ht-Cut-Fill"||CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    if(TVBTRParam1.SelectedNode==null||TVBTRParam2.SelectedNode==null)
                    {
                        MessageBox.Show("Please Select Both Levels");
                        return false;
                    }
                }
                double mMargin;
                // Only the margin must be numeric. Styles not named above, such as "Blank", need
                // nothing more than a row, a style and a margin.
                if(!double.TryParse(txtBTRMargin.Text,out mMargin))
                {
                    MessageBox.Show("Margin Not Numeric");
                    return false;
                }
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Fills the default header list for the chosen ASD style. The count in the label matches
        /// the number of comma-separated names. Other indexes leave both texts as they are.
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
    /// Only the block number is required. Unreadable offsets and sizes are replaced with defaults
    /// in their boxes instead of being rejected, so the values that get saved are those defaults.
    /// </summary>
    private bool DataBlockValidation()
    {
        bool result;
        try
        {
            if (CmbType.SelectedIndex == -1)
            {
                return false;
            }

            if (lstDataBlockNo.SelectedIndex == -1)
            {
                MessageBox.Show("Select Block No");
                return false;
            }

            double num = 0.0;
            if (!double.TryParse(txtDataBlockdX.Text, out num))
            {
                txtDataBlockdX.Text = "0";
            }

            if (!double.TryParse(txtDataBlockdY.Text, out num))
            {
                txtDataBlockdY.Text = "0";
            }

            if (!double.TryParse(txtDataBlockRowHeight.Text, out num))
            {
                txtDataBlockRowHeight.Text = "0.3";
            }

            if (!double.TryParse(txtDataBlockColWidth.Text, out num))
            {
                txtDataBlockColWidth.Text = "3";
            }

            result = true;
        }
        catch (Exception)
        {
            result = false;
        }

        return result;
    }

        void DeleteBTR()
        {
            try {

                // A three-character key is the section node itself, so every bottom text row of
                // the type is deleted. Otherwise only the rows whose V1 is the child's text are
                // deleted.
                if(TV.SelectedNode.Name.Length==3)
                {
                    DwgDetails.DelByTypeAndItem(mTypeNo,"BotTextRow");
                }
                else
                {
                    DwgDetails.DelByTypeAndItemV1(mTypeNo, "BotTextRow",TV.SelectedNode.Text);
                }
                // The row tree is refilled without a current code, and the row controls are
                // enabled again for a new entry.
                PopTVBTR("-");
                xEnabled();
            } catch (Exception) {
            }
        }

        void HatchPreview()
        {
            // Without a chosen pattern no hatch is previewed.
            if(lstHatchPatterns.SelectedIndex==-1)
            {
                return;
            }
            string mPatternName = lstHatchPatterns.Text;

            double mScale = 1;
            double mAngle = 0;
            double.TryParse(txtHatchAngle.Text,out mAngle);
            double.TryParse(txtHatchScale.Text,out mScale);


            HatchLevels1(mPatternName, mScale,mAngle);
        }

    /// <summary>
    /// The style names are compared as literal strings in BottomTextRowValidation, PopRowTitle and
    /// xSaveBTR. A name changed here must be changed there as well.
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

    internal void PopDBDetails()
    {
        try
        {
            // Takes every DataBlock row whose owner V1 is the block number in the list. In each
            // row V2 names the setting and V3 holds its value.
            List<KXDwgDetails1> source = DwgDetails1.GetListType(mTypeNo).FindAll((KXDwgDetails1 p) => p.V1 == lstDataBlockNo.Text && p.xItem == "DataBlock");
            for (int i = 0; i < source.Count; i++)
            {
                if (source[i].V2 == "Border Corner")
                {
                    CmbDataBlockConnectToCorner.Text = source[i].V3;
                }

                if (source[i].V2 == "Block Corner")
                {
                    CmbDataBlockConnectToBlock.Text = source[i].V3;
                }

                if (source[i].V2 == "dX")
                {
                    txtDataBlockdX.Text = source[i].V3;
                }

                if (source[i].V2 == "dY")
                {
                    txtDataBlockdY.Text = source[i].V3;
                }

                if (source[i].V2 == "RowH")
                {
                    txtDataBlockRowHeight.Text = source[i].V3;
                }

                if (source[i].V2 == "ColW")
                {
                    txtDataBlockColWidth.Text = source[i].V3;
                }

                // Only "1" and "-1" set the grid box. Any other value leaves the box as it was.
                if (source[i].V2 == "ShowGrid")
                {
                    string v = source[i].V3;
                    switch (v)
                    {
                        case "1":
                            ChkDataBlockShowGrid.Checked = true;
                            break;
                        case "-1":
                            ChkDataBlockShowGrid.Checked = false;
                            break;
                    }
                }

                if (source[i].V2 == "FontID")
                {
                    // The stored font becomes current, so saving the block again keeps it unless a
                    // new font is picked.
                    mCurFontName = source[i].V3;
                    lblFontDataBlock.Text = source[i].V3;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private void PopDBNoList()
    {
        try
        {
            // Adds the block numbers 1 to 20 as integers. The rest of the form compares the list's
            // Text, which is the number written as a string.
            int num = 1;
            do
            {
                lstDataBlockNo.Items.Add(num);
                num = checked(num + 1);
            }
            while (num <= 20);
        }
        catch (Exception)
        {
        }
    }

    private void PopNodeBTR()
    {
        try
        {
            TV.Nodes["110"].Nodes.Clear();
            // Bottom text rows are found by EntKey, taking the keys whose first three digits are
            // "110".
            List<KXDwgDetails> source = DwgDetails.GetListType(mTypeNo).FindAll(p =>
                p.EntKey.ToString().Substring(0, 3) == "110");
            // One child is added for each distinct V1, sorted, and each child's key is the same as
            // its text. DeleteBTR uses that text to delete the row group.
            List<string> list = source.Select(p => p.V1).Distinct().ToList();
            list.Sort();
            for (int i = 0; i < list.Count; i++) TV.Nodes["110"].Nodes.Add(Convert.ToString(list[i]), list[i]);
        }
        catch (Exception exception)
        {
        }
    }

        private void PopNodeRLChart()
        {
            try
            {
                TV.Nodes["113"].Nodes.Clear();
                List<string> stringList = DwgDetails1.GetListType(mTypeNo).FindAll((Predicate<KXDwgDetails1>)(p => p.xItem == "RLChart")).Select<KXDwgDetails1, string>((Func<KXDwgDetails1, string>)(p => p.V1)).Distinct<string>().ToList<string>();
                for (int index = 0; index < stringList.Count; ++index)
                    TV.Nodes["113"].Nodes.Add("113" + stringList[index].ToString(), stringList[index].ToString());
            }
            catch (Exception ex)
            {
            }
        }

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

        internal void PopRowTitle()
        {
            try {
                if(TVBTRParam1.Name=="")
                {
                    return;
                }
                // The title is filled in only while the title box is editable, that is, before
                // xSaveBTR disables it.
                if(!txtBTRRowTitle.Enabled)
                {
                    return;
                }

                // Titles are offered only for keys of 999 and above. A missing selection or a key
                // that is not a number throws into the catch.
                if(Convert.ToInt32(TVBTRParam1.SelectedNode.Name)<999)
                {
                    return;
                }

                // The title is a prefix plus the selected node's text. For example, "Level-RLs"
                // with a node "OGL" gives "RL-OGL", and "Level-OffSets" gives "Off SetOGL". Styles
                // not listed keep the current title.
                if(CmbBTRStyle.Text=="Level-RLs"||CmbBTRStyle.Text=="Point-RLs")
                {
                    txtBTRRowTitle.Text = "RL-"+TVBTRParam1.SelectedNode.Text;
                }
                if(CmbBTRStyle.Text=="Level-OffSets"||CmbBTRStyle.Text=="Point-OffSets"||CmbBTRStyle.Text=="Text")
                {
                    txtBTRRowTitle.Text = "Off Set"+TVBTRParam1.SelectedNode.Text;
                }


                if(CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Point-Height")
                {
                    txtBTRRowTitle.Text = "Height"+TVBTRParam1.SelectedNode.Text;
                }
                if(CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    txtBTRRowTitle.Text = "SD"+TVBTRParam1.SelectedNode.Text;
                }


                if(CmbBTRStyle.Text=="Ht-Cut-Fill")
                {
                    txtBTRRowTitle.Text = "HT-Cut-Fill"+TVBTRParam1.SelectedNode.Text;
                }
            } catch (Exception) {
            }
        }

        void RBHatchLR_CheckedChanged(object sender, EventArgs e)
        {
            try {
                // LR mode compares two levels. It shows the second level tree, the high, low and
                // both choices and the colour, and it fills both trees.
                if(RBHatchLR.Checked)
                {
                    TVHatchLevel2.Visible = true;
                    RBHatchHigh.Visible = true;
                    RBHatchLow.Visible = true;
                    RBHatchBoth.Visible = true;

                    txtHatchColor.Visible = true;
                    lblLevelColor.Visible = true;

                    KXLevels.PopTV(TVHatchLevel1, false, false);
                    KXLevels.PopTV(TVHatchLevel2, false, false);
                }
            } catch (Exception) {
            }
        }

        void RBHatchSeq_CheckedChanged(object sender, EventArgs e)
        {
            try {
                // Seq mode uses one level. It hides the second tree and its options and refills
                // only the first tree.
                if(RBHatchSeq.Checked)
                {
                    TVHatchLevel2.Visible = false;
                    RBHatchHigh.Visible = false;
                    RBHatchLow.Visible = false;
                    RBHatchBoth.Visible = false;

                    txtHatchColor.Visible = false;
                    lblLevelColor.Visible = false;

                    KXLevels.PopTV(TVHatchLevel1, false, false);

                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Opens the font dialog on the current font. The dialog reports a choice through the shared
        /// CQBVar.Misc flags; a choice becomes the current font, is shown in xLbl and (with
        /// xRedraw) redraws the preview, and the flag is cleared so a later cancel is not read as a
        /// new selection.
        /// </summary>
        private void xPickFont(Label xLbl, bool xRedraw = true)
        {
            try
            {
                frmKXFont xF = new frmKXFont(mCurFontName);
                xF.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here. The choice is then read from the shared CQBVar.Misc fields.
                xF.Dispose();
                if (CQBVar.Misc.FontUpdateStatus)
                {
                    mCurFontName = CQBVar.Misc.FontName;
                    xLbl.Text = mCurFontName;
                    if (xRedraw) { xDrawCS(false); }
                    CQBVar.Misc.FontUpdateStatus = false;
                }
            }
            catch (Exception)
            {
            }
        }

        void btnASDFont_Click(object sender, EventArgs e)
        {
            xPickFont(lblFontASD);
        }

        void btnASDLoopSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted or written unless ASDLoopValidation passes.
                if (!ASDLoopValidation()) return;

                string xGroupNo = "";
                // Collects the key of every checked child across all groups, each with a comma in
                // front. For example, checked "12" and "15" give ",12,15", which is saved as
                // "12,15".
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
                string xASDLoopNo = TVASDLoopNo.SelectedNode.Name;

                // The loop's old rows are deleted first, so saving again replaces the whole set
                // instead of adding duplicates.
                DwgDetails1.DelByTypeItemV1(mTypeNo, "ASDLoopBlock", xASDLoopNo);

                // The string arguments are the values from V6 down to V1, then the item and the
                // type. Here V1 is the loop number, V2 the setting name and V3 its value.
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
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", xGroupNo.Substring(1), "Level1", xASDLoopNo, "ASDLoopBlock", mTypeNo));
                // Only this last row passes true as its second argument, so it is given once,
                // after the whole set has been added.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDLoopsHeaders.Text, "Headers", xASDLoopNo, "ASDLoopBlock", mTypeNo),true);
                PopNodeASDLoop();
                TV.Nodes["120"].Expand();
                // Reselects the saved loop by the child key "120" followed by the loop number's
                // text.
                TV.SelectedNode = TV.Nodes["120"].Nodes["120" + TVASDLoopNo.SelectedNode.Text];
                // The row height and column width are remembered, and LoadSettings offers them
                // when the form next opens.
                Application.UserAppDataRegistry.SetValue("KXASDLoopRowHeight", txtASDLoopRowH.Text);
                Application.UserAppDataRegistry.SetValue("KXASDLoopColumnWidth", txtASDLoopColW.Text);
                xDrawCS(false);
            }
            catch (Exception ex)
            {

            }
        }

        void btnASDLoops_Click(object sender, EventArgs e)
        {
            xPickFont(lblFontASDLoop);
        }

        void btnASDSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ASDValidation()) return;
                string xASDNo=TVASD.SelectedNode.Name;

                // The ASD's old rows are removed first, so each save replaces the whole set for
                // that ASD number.
                DwgDetails1.DelByTypeDBMisc(mTypeNo, "ASDBlock", xASDNo);

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDConnectToBorder.Text, "Border Corner", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDConnectToCorner.Text, "Block Corner", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDDX.Text, "dX", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDDY.Text, "dY", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDRowHeight.Text, "RowH", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDColWidth.Text, "ColW", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", xASDNo, "ASDBlock", mTypeNo));
                string xShowGrid = "-1";

                if(ChkASDShowGrid.Checked)
                    xShowGrid="1";
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", xShowGrid, "ShowGrid", xASDNo, "ASDBlock", mTypeNo));

                // The two compared levels are stored by their node keys, in the rows "Level1" and
                // "Level2".
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", TVASDLevel1.SelectedNode.Name, "Level1", xASDNo, "ASDBlock", mTypeNo));
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", TVASDLevel2.SelectedNode.Name, "Level2", xASDNo, "ASDBlock", mTypeNo));

                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbASDStyle.Text, "Style", xASDNo, "ASDBlock", mTypeNo));
                // The headers row is added last, with true, as the final row of the set.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtASDHeaders.Text, "Headers", xASDNo, "ASDBlock", mTypeNo),true);
                PopNodeASD();

                TV.Nodes["112"].Expand();
                TV.SelectedNode = TV.Nodes["112"].Nodes["112" + TVASD.SelectedNode.Text];
                Application.UserAppDataRegistry.SetValue("KXASDRowHeight", txtASDRowHeight.Text);
                Application.UserAppDataRegistry.SetValue("KXASDColumnWidth", txtASDColWidth.Text);
                xDrawCS(false);
            }
            catch (Exception ex)
            {

            }
        }

        private void btnBlockSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BlockValidation())
                    return;
                // Every row of the block uses the trimmed block name as its owner V1, and V3 holds
                // the value. The tree child for the block is keyed "116" plus that name.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", lstBlocks.Text.Trim(), "BlockName", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", CmbBlockBorderConnection.Text, "Border Corner", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockdX.Text, "dX", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockdY.Text, "dY", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockXScale.Text, "XScale", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockYScale.Text, "YScale", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockRotationAngle.Text, "RotationAngle", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), false);
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), true);
                // The Condition row stores the condition chosen in txtBlockCondt.
                DwgDetails1.AddSingle(new KXDwgDetails1("-", "-", "-", txtBlockCondt.Text, "Condition", lstBlocks.Text.Trim(), "DwgBlocks", (int)mTypeNo), true);
                PopNodeDwgBlock();
                TV.Nodes["116"].Expand();
                TV.SelectedNode = TV.Nodes["116"].Nodes["116" + lstBlocks.Text.Trim()];
                // The last offsets, scales and angle are remembered, and LoadSettings offers them
                // the next time the form opens.
                Application.UserAppDataRegistry.SetValue("KXBlocksdX", txtBlockdX.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksdY", txtBlockdY.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksXScale", txtBlockXScale.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksYScale", txtBlockYScale.Text);
                Application.UserAppDataRegistry.SetValue("KXBlocksRotationAngle", txtBlockRotationAngle.Text);
                xDrawCS(false);
            }
            catch (Exception ex)
            {
            }
        }

    private void btnDataBlockFonts_Click(object sender, EventArgs e)
    {
        xPickFont(lblFontDataBlock);
    }

        void btnHatchSave_Click(object sender, EventArgs e)
        {
            try {
                if(!xHatchValidation())
                {
                    return;
                }
                // xHatchSave writes the hatch first. The tree is refilled and the Seq or LR mode
                // is remembered before the preview is redrawn.
                xHatchSave();
                PopNodeHatch();
                Application.UserAppDataRegistry.SetValue("PLineSeqOrLR","PLine-"+mHatchSeqOrLR);
                xDrawCS(false);
            } catch (Exception) {
            }
        }

        private void btnRLChartFonts_Click(object sender, EventArgs e)
        {
            xPickFont(lblFontRLChart);
        }

    private void btnRLChartSave_Click(object sender, EventArgs e)
    {
        try
        {
            if (!RLChartValidation())
            {
                return;
            }

            string text = lstRLCharts.Text;
            // The chart's old rows are deleted first, so saving again replaces its settings. Only
            // the last row passes SaveAll4 as true.
            DwgDetails1.DelByTypeItemV1(mTypeNo, "RLChart", text);
            KXDwgDetails1 dwgCls = new KXDwgDetails1("-", "-", "-", Convert.ToString(mCurFontName), "FontID", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", CmbRLCBlockConnection.Text, "Block Corner", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", CmbRLCBorderConnection.Text, "Border Corner", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCWidthOfCol1.Text, "Width1", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCWidth.Text, "Width", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCHeight.Text, "Height", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCdXCorner.Text, "dX", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            dwgCls = new KXDwgDetails1("-", "-", "-", txtRLCdYCorner.Text, "dY", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            // An RL chart stores its grid flag as "1" or "0".
            string v = "0";
            if (chkRLCShowGrid.Checked)
            {
                v = "1";
            }

            dwgCls = new KXDwgDetails1("-", "-", "-", v, "ShowGrid", text, "RLChart", (int)mTypeNo);
            DwgDetails1.AddSingle(dwgCls, SaveAll4: true);
            PopNodeRLChart();
            TV.SelectedNode.Expand();
            // Reselects the saved chart by the "113" plus name key that PopNodeRLChart gives its
            // children.
            TV.SelectedNode = TV.Nodes["113"].Nodes["113" + text];
            xDrawCS(false);
        }
        catch (Exception)
        {
        }
    }

    private void txtVPNAddText_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        try
        {
            // With the parameter option, the value picker fills the box with the chosen name.
            // Otherwise a double click only puts the cursor in the box.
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
        /// Locks the row settings after a save. xEnabled undoes this, and DeleteBTR calls it.
        /// </summary>
        internal void xBTRDisabled()
        {
            CmbBTRStyle.Enabled = false;
            txtBTRMargin.Enabled = false;
            txtBTRRowTitle.Enabled = false;
            txtBTRRoundOff.Enabled = false;
            chkBTRNoDataNoRow.Enabled = false;
        }

    /// <summary>
    /// Writes one cell of the block in the list. Any old Data row at row xV3 and column xV4 is
    /// removed before the new one is added. That new row holds the content xV5 in V5 and the cell
    /// kind xV6 in V6.
    /// </summary>
    private void xDBSave(string xV3, string xV4, string xV5, string xV6)
    {
        string text = lstDataBlockNo.Text;
        DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", text, "Data", xV3, xV4);
        KXDwgDetails1 dwgCls = new KXDwgDetails1(xV6, xV5, xV4, xV3, "Data", text, "DataBlock", (int)mTypeNo);
        DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
    }

        internal void xEnabled()
        {
            CmbBTRStyle.Enabled = true;
            txtBTRMargin.Enabled = true;
            txtBTRRowTitle.Enabled = true;
            txtBTRRoundOff.Enabled = true;
            chkBTRNoDataNoRow.Enabled = true;
        }

    private void xInsertCols()
    {
        try
        {
            _ = lstDataBlockNo.Text;
        }
        catch (Exception)
        {
        }
    }

    internal void xInsertRC()
    {
        try
        {
            bool flag = false;
            if (lstDataBlockNo.Text == "")
            {
                return;
            }

            // Any row of this block, of any kind, counts as already set up.
            List<KXDwgDetails1> list = DwgDetails1.GetListType(mTypeNo).FindAll((KXDwgDetails1 p) => p.V1 == lstDataBlockNo.Text && p.xItem == "DataBlock");
            foreach (KXDwgDetails1 item in list)
            {
                flag = true;
            }

            // A block with no rows yet is given a starting size of 3 rows and 3 columns.
            if (!flag)
            {
                KXDwgDetails1 dwgCls = new KXDwgDetails1("-", "-", "-", "3", "Rows", lstDataBlockNo.Text, "DataBlock", (int)mTypeNo);
                DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
                dwgCls = new KXDwgDetails1("-", "-", "-", "3", "Cols", lstDataBlockNo.Text, "DataBlock", (int)mTypeNo);
                DwgDetails1.AddSingle(dwgCls, SaveAll4: false);
            }
        }
        catch (Exception)
        {
        }
    }

    private void xInsertRows()
    {
        try
        {
            _ = lstDataBlockNo.Text;
        }
        catch (Exception)
        {
        }
    }

        internal void xSaveBTR()
        {
            try {
                string mCode = "11";
                // The code is the selected row group: the node's own key at level 0, or its
                // parent's key at level 1. Deeper nodes show "Error" and then continue with the
                // fallback "11".
                if(TVBTR.SelectedNode.Level==0)
                {
                    mCode = TVBTR.SelectedNode.Name;
                }
                else if(TVBTR.SelectedNode.Level==1)
                {
                    mCode =TVBTR.SelectedNode.Parent.Name;
                }
                else
                {
                    MessageBox.Show("Error");
                }

                string mV1 = "-";
                string mV2 = "-";


                // Level-based styles store the level key with "Line" in front, so level "1001"
                // becomes "Line1001". Point-based styles store the point's name as shown.
                if(CmbBTRStyle.Text=="Level-RLs"||CmbBTRStyle.Text=="Level-OffSets"||CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Ht-Cut-Fill"||CmbBTRStyle.Text=="Ht-Cut-Fill-1"||CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    mV1 = "Line"+TVBTRParam1.SelectedNode.Name;
                }
                else if(CmbBTRStyle.Text=="Point-RLs"||CmbBTRStyle.Text=="Point-OffSets"||CmbBTRStyle.Text=="Text"||CmbBTRStyle.Text=="Point-Height")
                {
                    mV1 = TVBTRParam1.SelectedNode.Text;
                }


                // The second parameter is a level for the two-level styles, a point for
                // "Point-Height", and the round-off text for "Text". Other styles keep "-".
                if(CmbBTRStyle.Text=="Level-Height"||CmbBTRStyle.Text=="Ht-Cut-Fill"||CmbBTRStyle.Text=="Ht-Cut-Fill-1"||CmbBTRStyle.Text.Contains("Area-SD"))
                {
                    mV2 = "Line"+TVBTRParam2.SelectedNode.Name;
                }
                else if(CmbBTRStyle.Text=="Point-Height")
                {
                    mV2 = TVBTRParam2.SelectedNode.Text;
                }

                if(CmbBTRStyle.Text=="Text")
                {
                    mV2 = txtBTRRoundOff.Text;
                }


                string mNoData = "0";
                if(chkBTRNoDataNoRow.Checked)
                {
                    mNoData = "1";
                }

                // Each saved row gets a new key from GetChildEntKey(1101). The margin, the title,
                // the no-data flag, both parameters, the style and the group code go into the row
                // with the current font.
                int mKey = GetChildEntKey(1101);
                DwgDetails.AddSingle(new KXDwgDetails("--", "--", "-", "-", "--", "-", txtBTRMargin.Text, "-", txtBTRRowTitle.Text, mNoData, mV2, mV1, CmbBTRStyle.Text, mCode, "BotTextRow", mCurFontName,mKey,mTypeNo));

                // The row tree is refilled and the group is selected again. The controls are then
                // locked until the next new entry.
                PopTVBTR(mCode);
                TVBTR.SelectedNode = TVBTR.Nodes[mCode];

                xBTRDisabled();
            } catch (Exception) {
            }
        }

    private void xSetDataBlockGrid()
    {
        try
        {
            // Only the columns are cleared, not the rows. In a DataGridView, clearing all columns
            // also removes the rows. The loops then add 21 columns and 21 rows, because the
            // post-increment test runs for num from 0 to 20. The current cell is let go first:
            // under Mono, clearing the columns under a current cell throws and leaves the grid empty.
            DGVDataBlock.CurrentCell = null;
            DGVDataBlock.Columns.Clear();
            int num = 0;
            while (num++ <= 20)
            {
                DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
                DGVDataBlock.Columns.Add(dataGridViewTextBoxColumn);
            }

            int num2 = 0;
            while (num2++ <= 20)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                DGVDataBlock.Rows.Add(dataGridViewRow);
            }
        }
        catch (Exception)
        {
        }
    }


        #region General

        /// <summary>
        /// Drawing scales: "SetUpScale" V1 holds the vertical and V2 the horizontal units per
        /// drawing unit; the drawing code takes their inverse as its scales.
        /// </summary>
        private void PopScale()
        {
            try
            {
                KXDwgDetails xScale = DwgDetails.GetNonTypeItem("SetUpScale");
                // With no "SetUpScale" row yet, both scales show 1.
                txtGeneralVDwg.Text = xScale == null ? "1" : xScale.V1;
                txtGeneralHDwg.Text = xScale == null ? "1" : xScale.V2;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the grid and frame options from "SetUpGraph" and "BTR", in the fields the drawing
        /// code reads: grid spacings V2 / V1 (vertical lines, normal / heavy) and V10 / V11
        /// (horizontal lines) with colours V5, V6, V12, V13, the RL step V3, centre line V8 and
        /// datum V9; "BTR" V1 border, V2 BTR box, V3 side margin, V4 offsets and V5 offset step.
        /// A spacing of 0 turns its lines off.
        /// </summary>
        private void PopGraphDetails()
        {
            try
            {
                KXDwgDetails xGraph = DwgDetails.GetNonTypeItem("SetUpGraph");
                // Without a "SetUpGraph" row the grid controls keep what they already show.
                if (xGraph != null)
                {
                    xPopGridLine(xGraph.V2, xGraph.V5, CHKGeneralVerNormal, txtGeneralVerNormal, txtGeneralVerNormalColor, ref mVerNormalColorInd);
                    xPopGridLine(xGraph.V1, xGraph.V6, CHKGeneralVerHeavy, txtGeneralVHeavy, txtGeneralVHeavyColor, ref mVerHeavyColorInd);
                    xPopGridLine(xGraph.V10, xGraph.V12, ChkGeneralHorNormal, txtGeneralHorNormal, txtGeneralHorNormalColor, ref mHorNormalColorInd);
                    xPopGridLine(xGraph.V11, xGraph.V13, ChkGeneralHorHeavy, txtGeneralHorHeavy, txtGeneralHorHeavyColor, ref mHorHeavyColorInd);
                    txtGeneralInc.Text = xGraph.V3;
                    CHKGeneralShowCL.Checked = xGraph.V8 == "1";
                    CHKGeneralShowDatum.Checked = xGraph.V9 == "1";
                    // The general font is stored in the row's xID, not in a V field.
                    mCurFontName = xGraph.xID;
                    lblFontGeneral.Text = mCurFontName;
                }
                KXDwgDetails xBTR = DwgDetails.GetNonTypeItem("BTR");
                if (xBTR != null)
                {
                    CHKGeneralShowBorder.Checked = xBTR.V1 == "1";
                    CHKGeneralShowBtrBox.Checked = xBTR.V2 == "1";
                    txtGeneralSideMargin.Text = xBTR.V3;
                    CHKGeneralShowOS.Checked = xBTR.V4 == "1";
                    txtGeneralOSDist.Text = xBTR.V5;
                }
            }
            catch (Exception)
            {
            }
        }

        private static void xPopGridLine(string xDist, string xColor, CheckBox xChk, TextBox xTxtDist, TextBox xTxtColor, ref int xColorInd)
        {
            // An unreadable distance parses as 0, which unticks the box and shows "0". For
            // example, "2.5" shows ticked with 2.5, and "abc" shows unticked with 0.
            double.TryParse(xDist, out double xValue);
            xChk.Checked = xValue > 0;
            xTxtDist.Text = xValue > 0 ? xDist : "0";
            // The colour is kept as a signed ARGB integer. An unreadable colour leaves both the
            // stored index and the box colour unchanged.
            if (int.TryParse(xColor, out int xArgb))
            {
                xColorInd = xArgb;
                xTxtColor.BackColor = Color.FromArgb(xArgb);
            }
        }

        /// <summary>
        /// An unticked or unreadable spacing is saved as 0, which leaves its lines out.
        /// </summary>
        private static string xGridDist(CheckBox xChk, TextBox xTxtDist)
        {
            // A negative value also saves as "0". A ticked box with text such as " 3 " saves "3".
            if (!xChk.Checked || !double.TryParse(xTxtDist.Text, out double xValue) || xValue < 0)
            {
                return "0";
            }
            return xTxtDist.Text.Trim();
        }

        private static string xFlag(CheckBox xChk)
        {
            // Every flag is stored as "1" or "0", and the Pop methods read a flag back as on only
            // when it equals "1".
            return xChk.Checked ? "1" : "0";
        }

        /// <summary>
        /// Saves the scales, the grid and the frame; the three rows belong to no type, so each is
        /// replaced as a whole.
        /// </summary>
        private void btnGeneralSaveAll_Click(object sender, EventArgs e)
        {
            try
            {
                double xValue;
                // Both scales must be positive numbers before anything is written. Each of the
                // three rows is deleted and added again under type 0.
                if (!double.TryParse(txtGeneralVDwg.Text, out xValue) || xValue <= 0 || !double.TryParse(txtGeneralHDwg.Text, out xValue) || xValue <= 0)
                {
                    MessageBox.Show("Invalid Scale", "PelbeLia");
                    return;
                }
                // Unreadable values for the step, the offset distance and the side margin are
                // replaced with 1 in their boxes and saved as 1.
                if (!double.TryParse(txtGeneralInc.Text, out xValue)) txtGeneralInc.Text = "1";
                if (!double.TryParse(txtGeneralOSDist.Text, out xValue)) txtGeneralOSDist.Text = "1";
                if (!double.TryParse(txtGeneralSideMargin.Text, out xValue)) txtGeneralSideMargin.Text = "1";

                DwgDetails.DelByTypeAndItem(0, "SetUpScale");
                DwgDetails.AddSingle(new KXDwgDetails(0, 0, "-", "SetUpScale", txtGeneralVDwg.Text.Trim(), txtGeneralHDwg.Text.Trim(),
                    "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"));
                DwgDetails.DelByTypeAndItem(0, "SetUpGraph");
                // The heavy vertical spacing goes into V1 and the normal one into V2, matching
                // what PopGraphDetails reads back, with the colours in V5 and V6.
                DwgDetails.AddSingle(new KXDwgDetails(0, 0, mCurFontName, "SetUpGraph",
                    xGridDist(CHKGeneralVerHeavy, txtGeneralVHeavy), xGridDist(CHKGeneralVerNormal, txtGeneralVerNormal), txtGeneralInc.Text.Trim(), "-",
                    Convert.ToString(mVerNormalColorInd), Convert.ToString(mVerHeavyColorInd), "-", xFlag(CHKGeneralShowCL), xFlag(CHKGeneralShowDatum),
                    xGridDist(ChkGeneralHorNormal, txtGeneralHorNormal), xGridDist(ChkGeneralHorHeavy, txtGeneralHorHeavy),
                    Convert.ToString(mHorNormalColorInd), Convert.ToString(mHorHeavyColorInd), "-"));
                DwgDetails.DelByTypeAndItem(0, "BTR");
                DwgDetails.AddSingle(new KXDwgDetails(0, 0, "-", "BTR", xFlag(CHKGeneralShowBorder), xFlag(CHKGeneralShowBtrBox),
                    txtGeneralSideMargin.Text.Trim(), xFlag(CHKGeneralShowOS), txtGeneralOSDist.Text.Trim(), "-", "-", "-", "-", "-", "-", "-", "-", "-"));
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Puts back the values the tab starts with; nothing is saved until Save is pressed.
        /// </summary>
        private void btnGeneralSetDefault_Click(object sender, EventArgs e)
        {
            txtGeneralVDwg.Text = "1";
            txtGeneralHDwg.Text = "1";
            txtGeneralInc.Text = "1";
            txtGeneralOSDist.Text = "1";
            txtGeneralSideMargin.Text = "1";
            // Each default passes "0" as the spacing, so every grid shows unticked at 0 and takes
            // the colour xBlack.
            int xBlack = -16777216;
            xPopGridLine("0", Convert.ToString(xBlack), CHKGeneralVerNormal, txtGeneralVerNormal, txtGeneralVerNormalColor, ref mVerNormalColorInd);
            xPopGridLine("0", Convert.ToString(xBlack), CHKGeneralVerHeavy, txtGeneralVHeavy, txtGeneralVHeavyColor, ref mVerHeavyColorInd);
            xPopGridLine("0", Convert.ToString(xBlack), ChkGeneralHorNormal, txtGeneralHorNormal, txtGeneralHorNormalColor, ref mHorNormalColorInd);
            xPopGridLine("0", Convert.ToString(xBlack), ChkGeneralHorHeavy, txtGeneralHorHeavy, txtGeneralHorHeavyColor, ref mHorHeavyColorInd);
            CHKGeneralShowCL.Checked = false;
            CHKGeneralShowDatum.Checked = false;
            CHKGeneralShowOS.Checked = false;
            CHKGeneralShowBorder.Checked = false;
            CHKGeneralShowBtrBox.Checked = false;
            mCurFontName = "KX-General";
            lblFontGeneral.Text = mCurFontName;
        }

        private void btnGeneralGraphFont_Click(object sender, EventArgs e)
        {
            xPickFont(lblFontGeneral, false);
        }

        /// <summary>
        /// The side margin sets the width of the BTR box, so it is edited only while the box is on.
        /// </summary>
        private void CHKGeneralShowBtrBox_CheckedChanged(object sender, EventArgs e)
        {
            txtGeneralSideMargin.Enabled = CHKGeneralShowBtrBox.Checked;
            lblSideMargin.Enabled = CHKGeneralShowBtrBox.Checked;
        }

        /// <summary>
        /// Picks a grid colour for the box double-clicked and keeps it as ARGB.
        /// </summary>
        private static void xPickColor(object sender, ref int xColorInd)
        {
            ColorDialog xCD = new ColorDialog();
            // The dialog opens on the current colour. Cancel leaves both the stored index and the
            // box colour unchanged.
            xCD.Color = Color.FromArgb(xColorInd);
            if (xCD.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            xColorInd = xCD.Color.ToArgb();
            ((TextBox)sender).BackColor = xCD.Color;
        }

        private void txtNormalColor_MouseDoubleClick(object sender, MouseEventArgs e) { xPickColor(sender, ref mVerNormalColorInd); }
        private void txtHeavyColor_MouseDoubleClick(object sender, MouseEventArgs e) { xPickColor(sender, ref mVerHeavyColorInd); }
        private void txtVerNormalColor_MouseDoubleClick(object sender, MouseEventArgs e) { xPickColor(sender, ref mHorNormalColorInd); }
        private void txtVerHeavyColor_MouseDoubleClick(object sender, MouseEventArgs e) { xPickColor(sender, ref mHorHeavyColorInd); }

        #endregion

        #region Margins

        /// <summary>
        /// Each side is grown by a value (Min-X, Max-X, Max-Y, Min-Y), set to a fixed value, or
        /// taken from a point; "Margins" keeps the kind and the value in V1/V2 (left), V4/V5
        /// (right), V7/V8 (top) and V10/V11 (bottom).
        /// </summary>
        private void AddMarginType()
        {
            // Each side offers its own growth kind first, then "Fixed" and "Ref Point".
            xAddMarginType(CmbMarginLeft, "Min-X");
            xAddMarginType(CmbMarginRight, "Max-X");
            xAddMarginType(CmbMarginTop, "Max-Y");
            xAddMarginType(CmbMarginBottom, "Min-Y");
        }

        private static void xAddMarginType(ComboBox xCmb, string xGrow)
        {
            xCmb.Items.Clear();
            xCmb.Items.AddRange(new object[] { xGrow, "Fixed", "Ref Point" });
        }

        private void PopMarginsDetails()
        {
            try
            {
                KXDwgDetails xMargins = DwgDetails.GetNonTypeItem("Margins");
                // With no row the drawing grows each side by one unit, which these defaults show.
                CmbMarginLeft.Text = xMargins == null ? "Min-X" : xMargins.V1;
                // With no "Margins" row, each side shows its growth kind and an amount of 1.
                txtMarginLeft1.Text = xMargins == null ? "1" : xMargins.V2;
                CmbMarginRight.Text = xMargins == null ? "Max-X" : xMargins.V4;
                txtMarginRight1.Text = xMargins == null ? "1" : xMargins.V5;
                CmbMarginTop.Text = xMargins == null ? "Max-Y" : xMargins.V7;
                txtMarginTop1.Text = xMargins == null ? "1" : xMargins.V8;
                CmbMarginBottom.Text = xMargins == null ? "Min-Y" : xMargins.V10;
                txtMarginBottom1.Text = xMargins == null ? "1" : xMargins.V11;
            }
            catch (Exception)
            {
            }
        }

        private static void xMarginCaption(ComboBox xCmb, Label xLbl)
        {
            // The caption names what the box holds. For example, "Ref Point" gives "Point",
            // "Fixed" gives "Value", and any growth kind gives "Add".
            xLbl.Text = xCmb.Text == "Ref Point" ? "Point" : xCmb.Text == "Fixed" ? "Value" : "Add";
        }

        private void CmbMarginLeft_SelectedIndexChanged(object sender, EventArgs e) { xMarginCaption(CmbMarginLeft, lblLeft1); }
        private void CmbMarginRight_SelectedIndexChanged(object sender, EventArgs e) { xMarginCaption(CmbMarginRight, lblRight1); }
        private void CmbMarginTop_SelectedIndexChanged(object sender, EventArgs e) { xMarginCaption(CmbMarginTop, lblTop1); }
        private void CmbMarginBottom_SelectedIndexChanged(object sender, EventArgs e) { xMarginCaption(CmbMarginBottom, lblBottom1); }

        /// <summary>
        /// A point side opens the point picker; the other kinds open the value picker for X or Y.
        /// </summary>
        private static void xPickMargin(ComboBox xCmb, TextBox xTxt, string xFlag)
        {
            // A point side fills the box with the picked point's name, unless the picker reports
            // Cancel.
            if (xCmb.Text == "Ref Point")
            {
                frmKXExistingPoints xFrm = new frmKXExistingPoints(true);
                xFrm.ShowDialog();
                xFrm.Dispose();
                if (!CQBVar.Misc.Cancel) xTxt.Text = CQBVar.KX.Point;
                return;
            }
            // The flag is set before the picker opens and tells it whether the value belongs to X
            // or Y. The right and left sides pass "X", and the top and bottom sides pass "Y".
            CQBVar.KX.ParameterFlag = xFlag;
            KXFunctions.ShowFrmCV();
            if (!CQBVar.Misc.Cancel) xTxt.Text = CQBVar.KX.ConVarName;
        }

        private void txtLeft1_MouseDoubleClick(object sender, MouseEventArgs e) { xPickMargin(CmbMarginLeft, txtMarginLeft1, "X"); }
        private void txtRight1_MouseDoubleClick(object sender, MouseEventArgs e) { xPickMargin(CmbMarginRight, txtMarginRight1, "X"); }
        private void txtTop1_MouseDoubleClick(object sender, MouseEventArgs e) { xPickMargin(CmbMarginTop, txtMarginTop1, "Y"); }
        private void txtBottom1_MouseDoubleClick(object sender, MouseEventArgs e) { xPickMargin(CmbMarginBottom, txtMarginBottom1, "Y"); }

        private void btnMarginSave_Click(object sender, EventArgs e)
        {
            try
            {
                ComboBox[] xCmbs = { CmbMarginLeft, CmbMarginRight, CmbMarginTop, CmbMarginBottom };
                TextBox[] xTxts = { txtMarginLeft1, txtMarginRight1, txtMarginTop1, txtMarginBottom1 };
                for (int i = 0; i < 4; i++)
                {
                    // A point side must name a point that exists, and any other side needs a
                    // parameter or a number. The sides are checked in order, and the first bad one
                    // is focused and stops the save.
                    bool xValid = xCmbs[i].Text == "Ref Point" ? KXBuildDefs.PointExists(xTxts[i].Text, true) : KXParameters.IsParameterOrValue(xTxts[i].Text.Trim());
                    if (xCmbs[i].SelectedIndex == -1 || !xValid)
                    {
                        MessageBox.Show("Invalid Margin", "PelbeLia");
                        xTxts[i].Focus();
                        return;
                    }
                }
                // Margins belong to no type, so the single row under type 0 is replaced as a
                // whole.
                DwgDetails.DelByTypeAndItem(0, "Margins");
                DwgDetails.AddSingle(new KXDwgDetails(0, 0, "-", "Margins",
                    CmbMarginLeft.Text, txtMarginLeft1.Text.Trim(), "-", CmbMarginRight.Text, txtMarginRight1.Text.Trim(), "-",
                    CmbMarginTop.Text, txtMarginTop1.Text.Trim(), "-", CmbMarginBottom.Text, txtMarginBottom1.Text.Trim(), "-", "-", "-"));
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Linear and Leader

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
                // The measuring mode is "1" for horizontal and "2" for vertical. It stays "0" when
                // neither option is checked.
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
                // The condition is saved only while its box is ticked. Otherwise the condition
                // field is empty.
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
                // The new row takes a fresh key from GetChildEntKey(1011). After the refill, the
                // tree finds its child by that key.
                int EntKey = GetChildEntKey(1011);

                // Add To List
                KXDwgDetails NewDwgDetail = new KXDwgDetails(xFilter, xFull, xItem, V11, V10,V9, V8, V7, V6, V5, V4, V3, P2, P1, mLinItem, mCurFontName, EntKey, mTypeNo);
                DwgDetails.AddSingle(NewDwgDetail);

                PopNodeLinear();
                xDrawCS(false);

                TV.Nodes["101"].Expand();
                TV.SelectedNode = TV.Nodes["101"].Nodes[NewDwgDetail.EntKey.ToString()];
            }
            catch (Exception) { };
        }

        private void btnLinearFonts_Click(object sender, EventArgs e)
        {
            xPickFont(lblFontLinear);
        }

        private void txtLeaderValue_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                frmKXData FormKD = new frmKXData();
                FormKD.ShowDialog();
                FormKD.Dispose();
                // After the picker closes, the leader value is built from the shared DataBlockData
                // and DataBlockType fields as "data : type".
                txtLeaderValue.Text = CQBVar.KX.DataBlockData + " : " + CQBVar.KX.DataBlockType;
            }
            catch (Exception )
            {
            }
        }

        private void btnLeaderFonts_Click(object sender, EventArgs e)
        {
            xPickFont(lblFontLeader);
        }

        /// <summary>
        /// The free value box only counts for "Data" leaders.
        /// </summary>
        private void lstLeaderText_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtLeaderValue.Enabled = lstLeaderText.Text == "Data";
        }

        #endregion

        #region Data Block

        private void MSClearCell_Click(object sender, EventArgs e){
            try{
                // An empty or null cell is skipped. Otherwise the Data row is removed by row and
                // column as two-digit strings, so row 3 and column 12 give "03" and "12". The cell
                // is then blanked.
                if (Convert.ToString(DGVDataBlock.CurrentCell.Value) != ""){
                    string r = DGVDataBlock.CurrentCell.RowIndex.ToString("00");
                    string c = DGVDataBlock.CurrentCell.ColumnIndex.ToString("00");
                    DwgDetails1.DelByTypeItemV1V2V3V4(mTypeNo, "DataBlock", lstDataBlockNo.Text, "Data", r, c);
                    DGVDataBlock.CurrentCell.Value = "";
                }
            }
            catch (Exception ex){
            }
        }

        private void MSClearCol_Click(object sender, EventArgs e){
            try{
                // The index is padded by hand to the same two digits as the stored rows. For
                // example, 7 becomes "07".
                string idx = DGVDataBlock.CurrentCell.ColumnIndex.ToString();
                if (idx.Length == 1) idx = "0" + idx;
                // Every Data cell in that column of the block is deleted, and the grid is read
                // again.
                DwgDetails1.DelByTypeItemV1V2_V4(mTypeNo, "DataBlock", lstDataBlockNo.Text, "Data", idx);
                PopDataBlockGrid();
            }
            catch (Exception ex){
            }
        }

        private void MSClearRow_Click(object sender, EventArgs e){
            try{
                string idx = DGVDataBlock.CurrentCell.RowIndex.ToString();
                if (idx.Length == 1) idx = "0" + idx;
                DwgDetails1.DelByTypeItemV1V2V3(mTypeNo, "DataBlock", lstDataBlockNo.Text, "Data", idx);
                PopDataBlockGrid();
            }
            catch (Exception ex){
            }
        }

        private void MSDeleteAllBlocksFromSelType_Click(object sender, EventArgs e){
            try{
                DwgDetails1.DelByTypeItem(mTypeNo, "DataBlock");
                // Clearing the columns also empties the rows of the grid before the tree is
                // refilled.
                DGVDataBlock.Columns.Clear();
                PopNodeDataBlock();
            }
            catch (Exception ex){
            }
        }

        private void MSDeleteCol_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.CurrentCell.ColumnIndex == -1) return;
                string xIndex = DGVDataBlock.CurrentCell.ColumnIndex.ToString();
                if (xIndex.Length == 1) xIndex = "0" + xIndex;
                // After the column's cells are deleted, each cell to its right moves one column
                // left, and the padding is kept. If column "03" is deleted, a cell in "07" becomes
                // "06".
                DwgDetails1.DelByTypeItemV1V2_V4(mTypeNo, "DataBlock", lstDataBlockNo.Text, "Data", xIndex);
                foreach (KXDwgDetails1 item in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "DataBlock" && p.V1 == lstDataBlockNo.Text && p.V2 == "Data" && Convert.ToInt32(p.V4) > Convert.ToInt32(xIndex))){
                    string tmpIndex = (Convert.ToInt32(item.V4) - 1).ToString();
                    if (tmpIndex.Length == 1) tmpIndex = "0" + tmpIndex;
                    item.V4 = tmpIndex;
                }
                DGVDataBlock.Rows[0].Cells[0].Selected = false;
                DGVDataBlock.Rows[Convert.ToInt32(xIndex)].Cells[0].Selected = true;
                PopDataBlockGrid();
            }
            catch (Exception ex){
            }
        }

        private void MSDeleteRow_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.CurrentCell.RowIndex == -1) return;
                string xIndex = DGVDataBlock.CurrentCell.RowIndex.ToString();
                if (xIndex.Length == 1) xIndex = "0" + xIndex;
                // Rows work like columns. The row's cells are removed and each later row moves up
                // by one, so "05" becomes "04".
                DwgDetails1.DelByTypeItemV1V2V3(mTypeNo, "DataBlock", lstDataBlockNo.Text, "Data", xIndex);
                foreach (KXDwgDetails1 item in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "DataBlock" && p.V1 == lstDataBlockNo.Text && p.V2 == "Data" && Convert.ToInt32(p.V3) > Convert.ToInt32(xIndex))){
                    string tmpIndex = (Convert.ToInt32(item.V3) - 1).ToString();
                    if (tmpIndex.Length == 1) tmpIndex = "0" + tmpIndex;
                    item.V3 = tmpIndex;
                }
                DGVDataBlock.Rows[0].Cells[0].Selected = false;
                DGVDataBlock.Rows[Convert.ToInt32(xIndex)].Cells[0].Selected = true;
                PopDataBlockGrid();
            }
            catch (Exception ex){
            }
        }

        private void MSDeleteSelBlockFromSelType_Click(object sender, EventArgs e){
            try{
                DelSelBlockFromSelType();
            }
            catch{
                // Ignore
                }
        }

        private void MSDeleteSelectedCells_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.SelectedCells.Count != 0)
                    for (int i = 0; i < DGVDataBlock.SelectedCells.Count; i++){
                        // Every selected cell is deleted by its padded row and column. The grid is
                        // read again once, after the loop.
                        string r = DGVDataBlock.SelectedCells[i].RowIndex.ToString("00");
                        string c = DGVDataBlock.SelectedCells[i].ColumnIndex.ToString("00");
                        DwgDetails1.DelByTypeItemV1_V3V4(mTypeNo, "DataBlock", lstDataBlockNo.Text, r, c);
                    }
                PopDataBlockGrid();
            }
            catch (Exception ex){
            }
        }

        private void MSInsertCol_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.CurrentCell.ColumnIndex == -1) return;
                // Inserting works only from a single selected cell.
                if (DGVDataBlock.SelectedCells.Count > 1) return;
                string xIndex = DGVDataBlock.CurrentCell.ColumnIndex.ToString();
                // Every cell from the current column onward moves one place right, which leaves
                // the current column empty. For example, column 2 with cells in "02" and "05"
                // gives "03" and "06".
                foreach (KXDwgDetails1 item in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "DataBlock" && p.V1 == lstDataBlockNo.Text && p.V2 == "Data" && Convert.ToInt32(p.V4) >= Convert.ToInt32(xIndex))){
                    string tmpIndex = (Convert.ToInt32(item.V4) + 1).ToString();
                    if (tmpIndex.Length == 1) tmpIndex = "0" + tmpIndex;
                    item.V4 = tmpIndex;
                }
                PopDataBlockGrid();
            }
            catch (Exception ex){
            }
        }

        private void MSInsertRow_Click(object sender, EventArgs e){
            try{
                if (DGVDataBlock.CurrentCell.RowIndex == -1) return;
                if (DGVDataBlock.SelectedCells.Count > 1) return;
                string xIndex = DGVDataBlock.CurrentCell.RowIndex.ToString();
                // Rows work the same way. Each cell at or below the current row moves down by one,
                // which leaves an empty row.
                foreach (KXDwgDetails1 item in DwgDetails1.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == "DataBlock" && p.V1 == lstDataBlockNo.Text && p.V2 == "Data" && Convert.ToInt32(p.V3) >= Convert.ToInt32(xIndex))){
                    string tmpIndex = ((Convert.ToInt32(item.V3) + 1).ToString());
                    if (tmpIndex.Length == 1) tmpIndex = "0" + tmpIndex;
                    item.V3 = tmpIndex;
                }
                PopDataBlockGrid();
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Writes one row per name into the data block chosen in the list: the name as text in
        /// column 0 and its value (family xFamily) in column 1.
        /// </summary>
        private void xFillDataBlock(List<string> xNames, string xFamily)
        {
            try
            {
                if (lstDataBlockNo.SelectedIndex == -1)
                {
                    MessageBox.Show("Select Data Block", "PelbeLia");
                    return;
                }
                for (int i = 0; i < xNames.Count; i++)
                {
                    // Name i goes into row i. Column "00" holds the name as plain text, and column
                    // "01" holds the same name with the family as its kind. For example, two names
                    // fill rows "00" and "01".
                    xDBSave(i.ToString("00"), "00", xNames[i], "TextDirect");
                    xDBSave(i.ToString("00"), "01", xNames[i], xFamily);
                }
                // The grid, the tree and the preview are all refreshed once, after every row has
                // been written.
                PopDataBlockGrid();
                PopNodeDataBlock();
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        private void mnuCompDBArea_Click(object sender, EventArgs e)
        {
            xFillDataBlock(KXAreaDefns.GetListNames(), "Area");
        }

        /// <summary>
        /// Thicknesses are the parameters of the "dy" group.
        /// </summary>
        private void mnuCompDBTk_Click(object sender, EventArgs e)
        {
            KXParameter xGroup = KXParameters.GetByName("dy");
            // The group number of the "dy" parameter selects the parameters whose names fill the
            // block.
            xFillDataBlock(KXParameters.GetList6(Convert.ToString(xGroup.GroupNo)).Select(p => p.ParaName).ToList(), "Parameters");
        }

        /// <summary>
        /// Adds a leader, styled as set on the Leader tab, to the outer top point of every layer of
        /// the embankment fill-layer components of the type (points "level-Layer-N-O-T").
        /// </summary>
        private void MSCompLeadersFillEmb_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty choice falls back to "PtName,OS,RL". "Data" takes the text of the free
                // value box instead.
                string xText = lstLeaderText.Text == "" ? "PtName,OS,RL" : lstLeaderText.Text;
                if (xText == "Data") xText = txtLeaderValue.Text;
                // Only the components whose V1 is "103103" and whose V14 is "1" are used. V4 holds
                // their level number and V8 holds their layer count.
                List<KXBuildDef> xLayers = KXBuildDefs.GetListByType(mTypeNo).FindAll(p => p.V1 == "103103" && p.V14 == "1");
                foreach (KXBuildDef xBD in xLayers)
                {
                    string xEmb = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                    // An unreadable count parses as 0, so that component gets no leaders.
                    int.TryParse(xBD.V8, out int xCount);
                    for (int i = 1; i <= xCount; i++)
                    {
                        // One leader is added per layer. For example, a level named "EMB" with two
                        // layers gives "EMB-Layer-1-O-T" and "EMB-Layer-2-O-T", and each leader
                        // gets its own key.
                        string xPt = xEmb + "-Layer-" + i + "-O-T";
                        DwgDetails.AddSingle(new KXDwgDetails("", txtLPNdy2.Text, txtLPNdx2.Text, lstLeaderHeadBlock.Text, "-", "-", txtLPNdY.Text, txtLPNdX.Text,
                            txtLPNdy1.Text, txtLPNdx1.Text, "-", xText, xPt, xPt, mLPNItem, mCurFontName, GetChildEntKey(1051), (int)mTypeNo));
                    }
                }
                PopNodeLeader();
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Offers again the margin the last bottom text row was saved with.
        /// </summary>
        private void xPopBTR()
        {
            txtBTRMargin.Text = Application.UserAppDataRegistry.GetValue("KXBTRMargin", "5").ToString();
        }

        #region Tools

        /// <summary>
        /// Copies the whole set-up of the current type to the type picked, replacing its own.
        /// </summary>
        private void MSCopyTo_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelTypes xFrm = new frmSelTypes();
                xFrm.ShowDialog();
                xFrm.Dispose();
                // Nothing happens if the pick is cancelled, if the name is not a type, or if the
                // chosen type is the current one.
                if (CQBVar.Misc.Cancel || !KXTypes.GetIdFromName(CQBVar.KX.TypeName, out short xTo) || xTo == mTypeNo)
                {
                    return;
                }
                if (MessageBox.Show("Drawing SetUp Of " + CQBVar.KX.TypeName + " Will Be Replaced, Do You Wish To Continue ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // Both source lists are read first, and then every row of the target type is
                // removed from both stores before the copies are added.
                List<KXDwgDetails> xLst = DwgDetails.GetListType(mTypeNo);
                List<KXDwgDetails1> xLst1 = DwgDetails1.GetListType(mTypeNo);
                DwgDetails.GetList().RemoveAll(p => p.xType == xTo);
                DwgDetails1.GetList().RemoveAll(p => p.xType == xTo);
                foreach (KXDwgDetails p in xLst)
                {
                    // Each copy keeps its EntKey, its font and all its values, and only its type
                    // changes to the target.
                    DwgDetails.AddSingle(new KXDwgDetails(xTo, p.EntKey, p.xID, p.xItem, p.V1, p.V2, p.V3, p.V4, p.V5, p.V6, p.V7, p.V8, p.V9, p.V10, p.V11, p.V12, p.V13, p.V14));
                }
                foreach (KXDwgDetails1 p in xLst1)
                {
                    DwgDetails1.AddSingle(new KXDwgDetails1(xTo, p.xItem, p.V1, p.V2, p.V3, p.V4, p.V5, p.V6));
                }
            }
            catch (Exception)
            {
            }
        }

        private void MSDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete The Whole Drawing SetUp Of " + CmbType.Text + " ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // Only the rows of the current type are removed. The General and Margins rows are
                // stored under type 0 and stay. The tree is then rebuilt and the preview redrawn.
                DwgDetails.GetList().RemoveAll(p => p.xType == mTypeNo);
                DwgDetails1.GetList().RemoveAll(p => p.xType == mTypeNo);
                PopTVMainAll();
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        private void mnuToolsShowPtsSel_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXPointsMultiSelect xFrm = new frmKXPointsMultiSelect();
                xFrm.ShowDialog();
                xFrm.Dispose();
                // ToList copies the shared pick into this form's own list, so later changes to
                // CQBVar.KX.lstPoints do not alter the points shown.
                mLstShowPtNames = CQBVar.KX.lstPoints.ToList();
                xDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        private void mnuToolsShowPtsClear_Click(object sender, EventArgs e)
        {
            // Clearing the list and redrawing removes the shown point names from the preview.
            mLstShowPtNames.Clear();
            xDrawCS(false);
        }

        #endregion

        #region Videos

        /// <summary>
        /// Each menu passes a fixed video code. General and Margins open the same code.
        /// </summary>
        private void mnuVideoGeneral_Click(object sender, EventArgs e) { xShowVideo("I-001"); }
        private void mnuVideoMargin_Click(object sender, EventArgs e) { xShowVideo("I-001"); }
        private void mnuVideoLinear_Click(object sender, EventArgs e) { xShowVideo("I-002"); }
        private void mnuVideoHorWidth_Click(object sender, EventArgs e) { xShowVideo("I-003"); }
        private void mnuVideoSlope_Click(object sender, EventArgs e) { xShowVideo("I-004"); }
        private void mnuVideoLeader_Click(object sender, EventArgs e) { xShowVideo("I-005"); }
        private void mnuVideoVerticals_Click(object sender, EventArgs e) { xShowVideo("I-006"); }
        private void mnuVideoParameters_Click(object sender, EventArgs e) { xShowVideo("I-007"); }
        private void mnuVideoBTR_Click(object sender, EventArgs e) { xShowVideo("I-008"); }
        private void mnuVideoDataBlock_Click(object sender, EventArgs e) { xShowVideo("I-009"); }
        private void mnuVideoRLChart_Click(object sender, EventArgs e) { xShowVideo("I-010"); }
        private void mnuVideoTrim_Click(object sender, EventArgs e) { xShowVideo("I-012"); }
        private void mnuVideoHatch_Click(object sender, EventArgs e) { xShowVideo("I-013"); }
        private void mnuVideoDwgBlock_Click(object sender, EventArgs e) { xShowVideo("I-014"); }
        private void mnuVideoTTR_Click(object sender, EventArgs e) { xShowVideo("I-016"); }
        private void mnuVideoMisc_Click(object sender, EventArgs e) { xShowVideo("I-000"); }

        private static void xShowVideo(string xCode)
        {
            try
            {
                // The video is opened through HelpVideos.xShowKX, and any error from it is
                // ignored.
                HelpVideos.xShowKX(xCode, true);
            }
            catch
            {
            }
        }

        #endregion
    }
}
