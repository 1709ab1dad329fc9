/*
 * Sets up a form where the user picks a type, browses a tree of item codes, edits the matching
 * settings tab, deletes entries and sees a preview in a framed drawing control. On load the form
 * takes the control's active document, restores the last type from the user registry, builds the
 * tree, loads settings, hides the control's scroll bars and tabs, and draws. Selecting a tree node
 * maps its three-character code to a tab and refills that tab. Changing the type resets indexes
 * and refills the form. Deleting asks for confirmation, removes entries by code, rebuilds that
 * branch, redraws and reselects the code's root node. Closing saves settings.
 */
using System;
using System.Collections.Generic;
using DrareRel;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using System.Windows.Forms;
using System.Drawing;
using MiviTro.Serialize;
using MiviTro.Professional.vdCommandLine;
using System.Media;

namespace DaldaDex
{
    public partial class frmDwgSetUp1 : Form
    {
        /// <summary>
        /// The colour and the document are static, so their values are shared by every open
        /// instance of this form and kept between openings.
        /// </summary>
        short mTypeNo;
        /// <summary>
        /// Static, so a value set by one instance of the form is seen by every other instance.
        /// </summary>
        static int mColorIndex;
        string mCaller;
        /// <summary>
        /// Assigned from the framed control's active document on each load, so the most recently
        /// loaded form's document replaces any earlier one for all instances.
        /// </summary>
        static vdDocument mDocument;
        /// <summary>
        /// Item names the rows are saved under, as the drawing code reads them.
        /// </summary>
        string mLinItem = "Dist";
        string mVPNItem = "Vertical";
        string mVARItem = "Variable";
        string mTTRItem = "TTR";
        /// <summary>
        /// A list of point names held per instance; it starts empty with each new form.
        /// </summary>
        private List<string> mLstShowPtNames = new List<string>();

        /// <summary>
        /// Designer container that holds the form's non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblASDHeaders;
        private System.Windows.Forms.TextBox txtASDHeaders;
        private System.Windows.Forms.TextBox txtASDRowHeight;
        private System.Windows.Forms.Label lblASDRowHt;
        private System.Windows.Forms.Label lblASDColW;
        private System.Windows.Forms.TextBox txtASDColWidth;
        private System.Windows.Forms.Label lblFontASD;
        private System.Windows.Forms.CheckBox ChkASDShowGrid;
        private System.Windows.Forms.Label lblASDNo;
        private System.Windows.Forms.Button btnASDDelete;
        /// <summary>
        /// Main tree: a root node's Name is a numeric item code such as "107" or "112", and its
        /// children are the entries stored under that item.
        /// </summary>
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Label lblASDStyle;
        private System.Windows.Forms.ComboBox CmbASDStyle;
        private System.Windows.Forms.ComboBox CmbDataBlockConnectToBlock;
        private System.Windows.Forms.Label lblConnectToBlock;
        private System.Windows.Forms.TabPage tabAreaSecDetails;
        private System.Windows.Forms.Button btnASDSave;
        private System.Windows.Forms.TreeView TVASDLevel2;
        private System.Windows.Forms.TreeView TVASDLevel1;
        private System.Windows.Forms.Label lblLevel2;
        private System.Windows.Forms.Label lblLevel1;
        private System.Windows.Forms.ComboBox CmbASDConnectToCorner;
        private System.Windows.Forms.TextBox txtASDDY;
        private System.Windows.Forms.Label lblASDBorder;
        private System.Windows.Forms.Label lblASDDY;
        private System.Windows.Forms.TextBox txtASDDX;
        private System.Windows.Forms.Label lblASDBlock;
        private System.Windows.Forms.Label lblASDDX;
        private System.Windows.Forms.ComboBox CmbASDConnectToBorder;
        private System.Windows.Forms.Button btnASDFont;
        private System.Windows.Forms.ComboBox CmbDataBlockConnectToCorner;
        private System.Windows.Forms.Label lblColWidth;
        private System.Windows.Forms.DataGridView DGVDataBlock;
        private System.Windows.Forms.Label lblRowHeight;
        private System.Windows.Forms.TextBox txtRLCHeight;
        private System.Windows.Forms.TextBox txtRLCWidth;
        private System.Windows.Forms.Label lblWidthOfCol1;
        private System.Windows.Forms.CheckBox chkRLCShowGrid;
        private System.Windows.Forms.Label lblRLCHeight;
        private System.Windows.Forms.TextBox txtRLCWidthOfCol1;
        private System.Windows.Forms.Label lblRLCWidth;
        private System.Windows.Forms.Label lblFontRLChart;
        private System.Windows.Forms.TabPage tabRLChart;
        private System.Windows.Forms.ComboBox CmbRLCBlockConnection;
        private System.Windows.Forms.Label lblRLBlock;
        private System.Windows.Forms.ComboBox CmbRLCBorderConnection;
        private System.Windows.Forms.TextBox txtRLCdXCorner;
        private System.Windows.Forms.Label lblRLCConnectToCorner;
        private System.Windows.Forms.Label lblRLCdXCorner;
        private System.Windows.Forms.Label lblRLCdYCorner;
        private System.Windows.Forms.TextBox txtRLCdYCorner;
        private System.Windows.Forms.Button btnRLChartFonts;
        private System.Windows.Forms.Button btnRLChartSave;
        private System.Windows.Forms.ListBox lstRLCharts;
        private System.Windows.Forms.Label lblRLCharts;
        private System.Windows.Forms.Button btnSaveDataBlock;
        private System.Windows.Forms.Button btnBTRUpdate;
        private System.Windows.Forms.Button btnBTRFonts;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lbldX;
        private System.Windows.Forms.TreeView TVBTRParam2;
        private System.Windows.Forms.TreeView TVBTRParam1;
        private System.Windows.Forms.ComboBox CmbBTRStyle;
        private System.Windows.Forms.TextBox txtBTRRoundOff;
        private System.Windows.Forms.Button btnBTRSave;
        private System.Windows.Forms.Label lblParam2;
        private System.Windows.Forms.Label lblFontVerticals;
        private System.Windows.Forms.Button btnVerticalsFonts;
        private System.Windows.Forms.Label lblFontVariable;
        private System.Windows.Forms.Button btnParamFonts;
        private System.Windows.Forms.TreeView TVParamPointNo1;
        private System.Windows.Forms.TabPage tabBottomTextRow;
        private System.Windows.Forms.Label lblFontBTR;
        private System.Windows.Forms.TreeView TVBTR;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.Label lblRowTitle;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.Label lblParam1;
        private System.Windows.Forms.Label lblBotTextRows;
        private System.Windows.Forms.RadioButton RBVerFull;
        private System.Windows.Forms.RadioButton RbtVerTopOnly;
        private System.Windows.Forms.RadioButton RBVerBotOnly;
        private System.Windows.Forms.TextBox txtVPNAddText;
        private System.Windows.Forms.RadioButton RBVerticalAddText;
        private System.Windows.Forms.RadioButton RBVerticalAddParameter;
        private System.Windows.Forms.ListBox lstDataBlockNo;
        private System.Windows.Forms.Button btnDataBlockFonts;
        private System.Windows.Forms.TextBox txtDataBlockdY;
        private System.Windows.Forms.Label lbldY;
        private System.Windows.Forms.TextBox txtDataBlockdX;
        private System.Windows.Forms.Label lblConnectToBorder;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.TabPage tabDataBlock;
        private System.Windows.Forms.Label lblFontDataBlock;
        private System.Windows.Forms.Label lblFontASDLoop;
        private System.Windows.Forms.TextBox txtASDLoopsHeaders;
        private System.Windows.Forms.CheckBox chkASDLoopShowGrid;
        private System.Windows.Forms.ListBox lstBlocks;
        private System.Windows.Forms.Label lblASDLoopHeader;
        private System.Windows.Forms.Label lblASDLoop;
        private System.Windows.Forms.TextBox txtASDLoopRowH;
        private System.Windows.Forms.Button btnBlockSave;
        private System.Windows.Forms.ComboBox CmbBlockBorderConnection;
        private System.Windows.Forms.Label lblBlockBorder;
        private System.Windows.Forms.TextBox txtBlockdY;
        private System.Windows.Forms.Label lblBlockdY;
        private System.Windows.Forms.TextBox txtBlockdX;
        private System.Windows.Forms.Label lblBlockdX;
        private System.Windows.Forms.Label lblASDLoopRowHt;
        private System.Windows.Forms.Label lblASDLoopColW;
        private System.Windows.Forms.TextBox txtASDLoopColW;
        private System.Windows.Forms.TabPage tabASDLoops;
        private System.Windows.Forms.Button btnASDLoopSave;
        private System.Windows.Forms.TreeView TVASDLoops;
        private System.Windows.Forms.Label lblASDLoopLevel;
        private System.Windows.Forms.ComboBox cmbASDLoopBlockCon;
        private System.Windows.Forms.TextBox txtASDLoopdY;
        private System.Windows.Forms.Label lblASDLoopBorder;
        private System.Windows.Forms.Label lblASDLoopdY;
        private System.Windows.Forms.TextBox txtASDLooddX;
        private System.Windows.Forms.Label lblASDLoopBlock;
        private System.Windows.Forms.Label lblASDLoopdX;
        private System.Windows.Forms.ComboBox cmbASDLoopBorderCon;
        private System.Windows.Forms.Button btnASDLoopFont;
        private System.Windows.Forms.Label lblBlockXScale;
        private System.Windows.Forms.Label lblBlocks;
        private System.Windows.Forms.ContextMenuStrip MSPopUpVD;
        private System.Windows.Forms.ToolStripMenuItem MSVDPan;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomW;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomAll;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomOut;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtBlockRotationAngle;
        private System.Windows.Forms.Label lblBlockRotationAngle;
        private System.Windows.Forms.TextBox txtBlockXScale;
        private System.Windows.Forms.TextBox txtBlockYScale;
        private System.Windows.Forms.Label lblBlockYScale;
        private System.Windows.Forms.CheckBox ChkTrimRetainExt;
        private System.Windows.Forms.CheckBox CHKTrimCondition;
        private System.Windows.Forms.RadioButton RBTrimHigh;
        private System.Windows.Forms.TabPage tabTrim;
        private System.Windows.Forms.RadioButton RBTrimLow;
        private System.Windows.Forms.TextBox txtTrimCondition;
        private System.Windows.Forms.TreeView TVTrimCuttingEdge;
        private System.Windows.Forms.TreeView TVTrimLevelToTrim;
        private System.Windows.Forms.Button btnTrimSave;
        private System.Windows.Forms.Label lblLevelToTrim;
        private System.Windows.Forms.TabPage tabHatch;
        private System.Windows.Forms.RadioButton RBHatchBoth;
        private System.Windows.Forms.RadioButton RBHatchLow;
        private System.Windows.Forms.RadioButton RBHatchHigh;
        private System.Windows.Forms.RadioButton RBHatchSeq;
        private System.Windows.Forms.RadioButton RBHatchLR;
        private System.Windows.Forms.Label lblLevelColor;
        private System.Windows.Forms.TreeView TVHatchLevel2;
        private System.Windows.Forms.Button btnHatchSave;
        private System.Windows.Forms.TextBox txtHatchAngle;
        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.TextBox txtHatchScale;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.ListBox lstHatchPatterns;
        private System.Windows.Forms.TreeView TVHatchLevel1;
        private System.Windows.Forms.TabPage tabBlocks;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.Label lblVarType;
        private System.Windows.Forms.TextBox txtParamMF;
        private System.Windows.Forms.Label lblVARMulFactor;
        private System.Windows.Forms.Label lblVARConnectToPoint;
        private System.Windows.Forms.Button btnParamSave;
        private System.Windows.Forms.TabPage tabParameter;
        /// <summary>
        /// Tab control whose selected page is switched to match the code of the chosen tree node.
        /// </summary>
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabVerticals;
        private System.Windows.Forms.Button btnVerticalUpdate;
        private System.Windows.Forms.TreeView TVVerticalsPointNo1;
        private System.Windows.Forms.Label lblVPNPointNo1;
        private System.Windows.Forms.Button btnVerticalNSave;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// Framed drawing control; its active document holds the preview and the grip selection
        /// that is cleared before a redraw.
        /// </summary>
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.TabPage tabTTR;
        private System.Windows.Forms.Button btnTTRUpDate;
        private System.Windows.Forms.Button btnTTRFont;
        private System.Windows.Forms.Button btnTTRSave;
        private System.Windows.Forms.TextBox txtTTRMargin;
        private System.Windows.Forms.Label lblTTRMargin;
        private System.Windows.Forms.TextBox txtTTRLineNo;
        private System.Windows.Forms.Label lblTTRLineNo;
        private System.Windows.Forms.TreeView TVTTRpointNo1;
        private System.Windows.Forms.Label lblTTR;
        private System.Windows.Forms.TextBox txtTTRText;
        private System.Windows.Forms.Label lblTTRTextSep;
        private System.Windows.Forms.TreeView TVASD;
        private System.Windows.Forms.TreeView TVASDLoopNo;
        private System.Windows.Forms.TextBox txtParamdy;
        private System.Windows.Forms.TextBox txtParamdx;
        private System.Windows.Forms.Label lblvardy;
        private System.Windows.Forms.Label lblvardx;
        private System.Windows.Forms.ComboBox cmbLineType;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.Label lblVerColor;
        private System.Windows.Forms.ComboBox cmbLineWeight;
        private System.Windows.Forms.Label lblVerLineWt;
        private vdControls.vdFramedControl VDFCHatch;
        private System.Windows.Forms.TextBox txtVerColor;
        private System.Windows.Forms.TextBox txtHatchColor;
        private System.Windows.Forms.TextBox txtBTRRowTitle;
        private System.Windows.Forms.TextBox txtBTRMargin;
        private System.Windows.Forms.TextBox txtDataBlockColWidth;
        private System.Windows.Forms.CheckBox ChkDataBlockShowGrid;
        private System.Windows.Forms.TextBox txtDataBlockRowHeight;
        private System.Windows.Forms.CheckBox chkBTRNoDataNoRow;
        private System.Windows.Forms.TextBox txtVerFixHt;
        private System.Windows.Forms.RadioButton rbtVerFixHt;
        private System.Windows.Forms.Button btnParamUpdate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private System.Windows.Forms.SplitContainer splitContainer14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainer24;
        private System.Windows.Forms.SplitContainer splitContainer27;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.SplitContainer splitContainer28;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.SplitContainer splitContainer29;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.SplitContainer splitContainer25;
        private System.Windows.Forms.SplitContainer splitContainer26;
        private System.Windows.Forms.SplitContainer splitContainer34;
        private System.Windows.Forms.SplitContainer splitContainer35;
        private System.Windows.Forms.SplitContainer splitContainer36;
        private System.Windows.Forms.SplitContainer splitContainer37;
        private System.Windows.Forms.SplitContainer splitContainer31;
        private System.Windows.Forms.SplitContainer splitContainer32;
        private System.Windows.Forms.SplitContainer splitContainer33;
        private System.Windows.Forms.SplitContainer splitContainer38;
        private System.Windows.Forms.SplitContainer splitContainer39;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.SplitContainer splitContainer40;
        private System.Windows.Forms.SplitContainer splitContainer41;
        private System.Windows.Forms.SplitContainer splitContainer42;
        private System.Windows.Forms.SplitContainer splitContainer43;
        private System.Windows.Forms.SplitContainer splitContainer44;
        private System.Windows.Forms.SplitContainer splitContainer54;
        private System.Windows.Forms.SplitContainer splitContainer53;
        private System.Windows.Forms.SplitContainer splitContainer50;
        private System.Windows.Forms.SplitContainer splitContainer51;
        private System.Windows.Forms.SplitContainer splitContainer52;
        private System.Windows.Forms.SplitContainer splitContainer55;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.SplitContainer splitContainer56;
        private System.Windows.Forms.SplitContainer splitContainer57;
        private System.Windows.Forms.SplitContainer splitContainer58;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.SplitContainer splitContainer46;
        private System.Windows.Forms.SplitContainer splitContainer47;
        private System.Windows.Forms.SplitContainer splitContainer48;
        private System.Windows.Forms.SplitContainer splitContainer49;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.SplitContainer splitContainer45;
        private System.Windows.Forms.SplitContainer splitContainer59;
        private System.Windows.Forms.Label lblFontTTR;
        private System.Windows.Forms.TabPage tabCutWidth;
        private System.Windows.Forms.SplitContainer splitContainer61;
        private System.Windows.Forms.TreeView TVCutWidthLv1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.SplitContainer splitContainer62;
        private System.Windows.Forms.TreeView TVCutWidthLv2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtCutWidthMargin;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnCutWidthFont;
        private System.Windows.Forms.Label lblCutWidthFont;
        private System.Windows.Forms.Button btnCutWidthSave;
        private System.Windows.Forms.TextBox txtHatchPatternName;
        private System.Windows.Forms.Button btnBTRDeletePoint;
        private System.Windows.Forms.CheckBox chkTTRCondt;
        private System.Windows.Forms.TextBox txtTTRCondt;
        private System.Windows.Forms.CheckBox chkHatchCondt;
        private System.Windows.Forms.TextBox txtHatchCondt;
        private System.Windows.Forms.CheckBox chkBlockCondt;
        private System.Windows.Forms.TextBox txtBlockCondt;

        /// <summary>
        /// The caller string names the item whose tab opens first.
        /// </summary>
        public frmDwgSetUp1(string xCaller)
        {
            // Must run before any other line, because every control field above is null until the
            // designer code creates it.
            InitializeComponent();

            // Kept for later use by the form; the constructor itself does nothing else with it.
            mCaller = xCaller;
        }
        /// <summary>
        /// Owner-drawn tree nodes are painted by a shared helper; WinForms raises DrawNode only
        /// when the tree's DrawMode is an owner-draw mode.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }
        /// <summary>
        /// Settings are saved as the form closes; any exception from the save is swallowed, so a
        /// failed save never stops the form from closing.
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
        /// <summary>
        /// Finds the grip selection set of the active layout and, when Create is true, adds it if
        /// it is absent.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection lSelSet = null;
                // The set's name joins a fixed prefix, the layout handle and, only when there is
                // an active viewport, the viewport handle. With no viewport the name is the prefix
                // followed by the layout handle alone, so layout space and each viewport keep
                // separate grip sets.
                string gripname = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + ((VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null) ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                lSelSet = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(gripname);
                // Without Create, a missing set comes back as null and nothing is added to the
                // document.
                if (Create && lSelSet == null)
                {
                    lSelSet = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(gripname);
                }
                return lSelSet;
            }
            catch
            (System.Exception)
            {
                // On any exception an empty new selection is returned instead of null, so callers
                // that iterate it find no items.
                return new vdSelection();
            }
        }
        /// <summary>
        /// Hides the grips of every figure in the active layout's grip set and then empties that
        /// set.
        /// </summary>
        private void ClearSelection()
        {
            try
            {
                // Does nothing when no grip set exists yet; the lookup passes false, so clearing
                // never creates a set.
                if (GetGripSelection(false) == null)
                {
                    return;
                }

                vdSelection sel = GetGripSelection(false);
                if (sel != null)
                {
                    // Each figure is invalidated both before and after its grips are turned off,
                    // so its display is marked for redraw in both states.
                    foreach (vdFigure ent in sel)
                    {
                        ent.Invalidate();
                        ent.ShowGrips = false;
                        ent.Invalidate();
                    }
                    // The set is emptied only after the loop, because removing items from a
                    // collection while a foreach enumerates it would throw.
                    sel.RemoveAll();
                }
            }
            catch
            (System.Exception)
            {
            }
        }
        /// <summary>
        /// Clears the grip selection, removes all entities from the given document and redraws it.
        /// ClearSelection works on the framed control's active document, not on xVDDoc, so the
        /// grips cleared come from the control even when another document is passed.
        /// </summary>
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                ClearSelection();
                // Removal and redraw come after the grips are cleared, so no grip set still refers
                // to the removed entities. Any exception is swallowed, so the caller gets no sign
                // that a step failed.
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
                return;
            }
            catch
            (System.Exception)
            {
            }
        }
        /// <summary>
        /// Maps the selected tree node to an item code, switches to that code's tab and refills it,
        /// then applies tab settings and stores the code in the user registry.
        /// </summary>
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Stays "0" for nodes deeper than level 1; "0" matches no case, so the tab is left
                // as it was, but SetTabs still runs and "0" is still stored.
                string mOp = "0";
                if (TV.SelectedNode == null)
                { return; }

                if (TV.SelectedNode.Level == 0)
                {
                    // A root node's whole Name is the code, so a root counts only when its name
                    // equals a code exactly.
                    mOp = TV.SelectedNode.Name;
                }
                if (TV.SelectedNode.Level == 1)
                {
                    // A child takes the first three characters of its parent's name, for example a
                    // parent named "1125" gives "112". A parent name shorter than three characters
                    // throws, and the catch below ends the handler silently.
                    mOp = TV.SelectedNode.Parent.Name.Substring(0, 3);
                }
                switch (mOp)
                {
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
                        mCurFontName = "KX-Data Block Area";
                        // Selection is cleared first, so a root click leaves no data block
                        // selected. A child click then sets the list's Text, which selects the
                        // list item with that text.
                        lstDataBlockNo.SelectedIndex = -1;
                        if (TV.SelectedNode.Level == 0)
                        {
                            // Only a root click writes the font name to the label; a child click
                            // leaves the label as it was.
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
                            // Looks up an ASD node whose key equals the child's display text; if
                            // none has that key, the indexer gives null and the ASD tree is left
                            // with no selection.
                            TVASD.SelectedNode = TVASD.Nodes[TV.SelectedNode.Text];
                        }
                        break;
                    case "113"://RL Chart
                        TC.SelectedTab = tabRLChart;
                        if (TV.SelectedNode.Level == 1)
                        {
                            lstRLCharts.Text = TV.SelectedNode.Text;
                        }
                        // On a root click the list keeps its previous text, so the chart refilled
                        // is the one last selected in the list.
                        RePopRLChart(lstRLCharts.Text);
                        break;
                    case "114"://Trim
                        TC.SelectedTab = tabTrim;
                        RePopTrim();
                        break;
                    case "115"://Hatch
                        TC.SelectedTab = tabHatch;
                        // Visibility is set before RePopHatch runs. In sequence mode the high, low
                        // and both options and the second level tree are hidden, and the first
                        // level tree is filled through KXLevels.PopTV.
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
                        // The blocks tab reuses the data block font name and writes it to the data
                        // block tab's label.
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
                            // Same keyed lookup as for ASD: the loop number node whose key equals
                            // the child's text is selected, or the selection is cleared when there
                            // is none.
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

                // Runs for every code, matched or not, with whichever tab is now selected.
                SetTabs(TC.SelectedTab);
                // The stored code is the mapped value, never the child's own name, so a child of
                // "112" is stored as "112".
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("CSDetailsSelTVNode", mOp);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// On a type change, stores the type name, sets the shared type number, resets indexes and
        /// refills the form, in that order, so the refill sees the new type.
        /// </summary>
        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An index of -1 means no item is chosen, for example while the list is emptied,
                // so nothing is stored or refilled.
                if (CmbType.SelectedIndex == -1)
                {
                    return;
                }
                short mId = 1;
                // The starting value of 1 is always overwritten by the out parameter. When the
                // name is not found, the method returns before the registry or the shared type
                // number change.
                if (!KXTypes.GetIdFromName(CmbType.Text, out mId))
                {
                    return;
                }
                // The type's name, not its id, goes into the registry; the load handler reads it
                // back and sets it as the combo box text.
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("DwgSetUpType", CmbType.Text);
                CQBVar.KX.TypeNo = mId;
                xResetIndexes();
                xPop();
            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// Deletes the entries under the selected tree node's code after a yes/no confirmation,
        /// rebuilds that branch, redraws and reselects the code's root.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Nodes deeper than level 1 keep "-", which matches no case below.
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
                    // Unlike the selection handler, a child uses its parent's full Name here, not
                    // its first three characters, so the root names must be exactly the codes for
                    // the cases to match.
                    mTag = TV.SelectedNode.Parent.Name;
                }
                // Answering No returns before any data or tree changes.
                if (MessageBox.Show("Do You Want To Delete ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // In each case the matching entries are deleted first, then that branch of the
                // tree is rebuilt from what remains.
                switch (mTag)
                {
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
                        // A root click deletes every block entry of the item for mTypeNo; a child
                        // click deletes only the entry matching the child's text. mTypeNo is a
                        // field of this form and is separate from CQBVar.KX.TypeNo, which the type
                        // combo sets.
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

                // The preview is redrawn after every delete, including when the tag matched no
                // case.
                xDrawCS(false);

                // The root is looked up only after its branch was rebuilt, so the reselected node
                // belongs to the refreshed tree.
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
        /// Restores the type, builds the tree, loads settings, sets up the drawing control and
        /// draws the preview, in that order.
        /// </summary>
        private void frmDwgSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                // Written to the static field, so every open instance of this form now shares this
                // form's document.
                mDocument = VD.BaseControl.ActiveDocument;

                KXTypes.PopComboBox(CmbType);
                // The stored value is a type name; "1" is used as the name when no value has been
                // stored yet.
                string mValue = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("DwgSetUpType", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(mValue);
                CmbType.Text = mValue;
                // When the stored name matches no list item the combo box stays at -1, so the
                // first type is chosen instead.
                if (CmbType.SelectedIndex == -1)
                {
                    CmbType.SelectedIndex = 0;
                }
                SelectTypeName();


                // The tree is built after the type is settled, so its branches are filled for that
                // type.
                PopTVMainAll();


                LoadSettings();

                // Horizontal and vertical scroll bars and layout tabs are hidden on the framed
                // control before the first draw.
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowHorzScrollBar, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowVertScrollBar, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowTabs, false);
                // The preview palette background is set to white before the first draw.
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                // A mouse-up handler is added to the control each time the form loads, so mouse-up
                // events on the preview reach BaseCont_MouseUp.
                VD.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(BaseCont_MouseUp);
                // The first draw runs only after the document, type, tree and settings are in
                // place; xSetTab runs last.
                xDrawCS(true);

                xSetTab();
            }
            catch (Exception)
            {
            }
        }

    }
}
