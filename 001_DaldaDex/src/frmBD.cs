/*
 * Hosts an editor for command groups of the type chosen in a combo box, alongside a drawing
 * control that shows one cross-section built from those groups. The group tree uses node names
 * that are numeric keys of 3, 6, 7 or 10 digits, each longer key starting with its parent's key.
 * Selecting a node splits its key into prefix keys and records the group's command type in static
 * fields. The move and delete handlers rely on those fields, so a selection must happen before
 * they run. Most handlers that change the tree repopulate it, reselect a node and rebuild the
 * drawing through xBuildAndDrawCS, keeping the user's view except on the first load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MiviTro.Geometry;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdCollections;
using vdControls;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using DrareRel;

namespace DaldaDex
{
    partial class frmBD : Form
    {
        /// <summary>
        /// Path read on load from the "Condition" setting; being internal static, it is shared by
        /// every instance of the form.
        /// </summary>
        internal static string mDefCondFileName;
        /// <summary>
        /// Text of the root tree node whose name equals the 3-digit prefix of the current
        /// selection.
        /// </summary>
        static string mCurGroupName;

        //--------------------------
        int mLineMiscColoIndex;
        /// <summary>
        /// Colour indexes used by the line-misc and circle editors; load sets both this field and
        /// mLineMiscColoIndex to 6.
        /// </summary>
        int mCircleColorIndex;
        /// <summary>
        /// Name of the selected group node. Its length (3, 6, 7 or 10) sets the depth the move and
        /// delete handlers act on.
        /// </summary>
        static string mSelKey;
        /// <summary>
        /// The mMainKey fields hold the prefixes of mSelKey at each depth. Depths below the
        /// selection are filled with zero strings of matching length, so 123 gives 000000, 0000000
        /// and 0000000000.
        /// </summary>
        static string mMainKey3;
        static string mMainKey6;
        static string mMainKey7;
        static string mMainKey10;
        /// <summary>
        /// Length of mSelKey, captured in AfterSelect before the key is split into prefixes.
        /// </summary>
        static int mMainKeyLength;
        /// <summary>
        /// Command types of the 3-digit and 7-digit groups of the selection, reset to "-" on each
        /// selection; the delete handler dispatches on both.
        /// </summary>
        static string mCMDType3;
        static string mCMDType7;

        /// <summary>
        /// Active document of the VD control, captured once on load and shared statically; every
        /// draw and redraw goes through it.
        /// </summary>
        static vdDocument mDocument;

        private System.ComponentModel.IContainer components;
        private CheckBox CHKCircleCondition;
        private TreeView TVCircleCenPoints;
        private Button btnCircleSave;
        private TreeView TVPointStyle;
        private TextBox txtCircleCondition;
        private Label lblCenterPoint;
        private Label lblCircleName;
        private TabPage tabCircle;
        private Button btnCircleExit;
        private TextBox txtCircleName;
        private TextBox txtCircleRadius;
        private Label lblCircleStart;
        private Label lblCircleRadius;
        private Label lblCircleLayers;
        private TextBox txtCircleColor;
        private TextBox txtCircleStart;
        private TextBox txtCircleEnd;
        private TextBox txtCircleLayers;
        private Label lblCircleColor;
        private Label lblCircleEnd;
        private TabPage tabPLinesSeq;
        private Button btnPLineExit;
        private CheckBox ChkPLineCondition;
        private TreeView TVPLine;
        private TextBox txtPLineCondition;
        private Label lblLine;
        private Button btnPLineDown;
        private Label lblAllPoints;
        private Button btnPLineUp;
        private Button btnPLineAdd;
        private Button btnPLineDelete;
        private Button btnPLineSave;
        private TreeView TVPLinePoints;
        private TextBox txtDEPoint9;
        private Label lblMLColor;
        private TreeView TVMLPoints1;
        private Label lblMLPoint1;
        private TextBox txtMLCondition;
        private Label lblMLPoint2;
        private Button btnMLSave;
        private CheckBox CHKMLCondition;
        private Label lblDEPoint9;
        private TreeView TVMLPoints2;
        private TextBox txtDEPoint8;
        private TextBox txtDEPoint7;
        private TextBox txtDEPoint6;
        private TextBox txtDEPoint5;
        private TextBox txtDEPoint4;
        private TextBox txtDEPoint3;
        private TextBox txtDEPoint1;
        private TextBox txtDEPoint2;
        private Label lblDEPoint1;
        private Label lblDEPoint8;
        private Label lblDEPoint2;
        private Label lblDEPoint7;
        private Label lblDEPoint3;
        private Label lblDEPoint6;
        private Label lblDEPoint4;
        private TextBox txtPoint10;
        private Label lblPoint10;
        private TextBox txtPoint9;
        private Label lblPoint9;
        private TabControl TC;
        private TabPage tabPoints;
        private Button btnPointExit;
        private CheckBox CHKPointsCondition;
        private TextBox txtCondition;
        private Label lblPointAddpoints;
        private Button btnPointSave;
        private Button btnPointUpdate;
        private TextBox txtPoint8;
        private TextBox txtPoint7;
        private TextBox txtPoint6;
        private TextBox txtPoint5;
        private TextBox txtPoint4;
        private TextBox txtPoint3;
        private TextBox txtPoint1;
        private Label lblPoint1;
        private Label lblPoint8;
        private Label lblPoint7;
        private Label lblPoint3;
        private Label lblPoint6;
        private Label lblPoint4;
        private Label lblPoint5;
        private TabPage tabLinesMisc;
        private Button btnMLExit;
        private TextBox txtMLName;
        private Label lblMLLayer;
        private Label lblMLName;
        private TextBox txtMLLayer;
        private TextBox txtMLColor;
        private TabPage tabDataEdit;
        private Button btnDEExit;
        private CheckBox CHKDECondition;
        private TextBox txtDECondition;
        private Button btnDESave;
        private Button btnDEUpdate;
        private Label lblDEPoint5;
        private Label lblCDAddPointStyle;
        private TabPage tabLevelEdit;
        private Button btnLEExit;
        private TextBox txtLE5;
        private TextBox txtLE4;
        private TextBox txtLE3;
        private TextBox txtLE2;
        private TextBox txtLE1;
        private Label lblLE1;
        private TextBox txtLE6;
        private Label lblLE8;
        private Label lblLE2;
        private TextBox txtLE8;
        private Label lblLE3;
        private TextBox txtLE7;
        private Label lblLE4;
        private Label lblLE5;
        private Label lblLE6;
        private Label lblLE7;
        private Label lblLvEdit;
        private Button btnLESave;
        private Button btnLEUpdate;
        private TextBox txtLECondition;
        private CheckBox CHKLECondition;
        private TabPage tabComponents;
        private Button btnCompExit;
        private TreeView TVComponents;
        private CheckBox CHKCompCondition;
        private Button btnCompUpdate;
        private TextBox txtCompCondition;
        private TextBox txtCompDef10;
        private Label lblCompDef10;
        private Label lblCompDef9;
        private TextBox txtCompDef1;
        private TextBox txtCompDef9;
        private Label lblCompDef1;
        private Label lblCompDef8;
        private Label lblCompDef2;
        private TextBox txtCompDef8;
        private Label lblCompDef7;
        private Label lblCompDef3;
        private TextBox txtCompDef7;
        private Label lblCompDef6;
        private Label lblCompDef4;
        private TextBox txtCompDef6;
        private Label lblCompDef5;
        private TextBox txtCompDef2;
        private TextBox txtCompDef5;
        private TextBox txtCompDef3;
        private TextBox txtCompDef4;
        private Button btnCompSave;
        private Label lblCompGrName;
        private ToolStripMenuItem MSVDZoomAll;
        private ToolStripMenuItem MSVDZoomIn;
        private ToolStripMenuItem MSVDZoomOut;
        private ToolStripMenuItem MSCH;
        private ToolStripMenuItem MSVDZoomW;
        private ToolStripMenuItem MSVDPan;
        private Label lblCommands;
        private ContextMenuStrip MSPopUpVD;
        private TextBox txtMainCondition;
        private Button btnMainAdd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuToolsLevelNames;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuToolsAddToShowPtList;
        private ToolStripMenuItem mnuToolsDelUnUsedGrps;
        private ToolStripMenuItem mnuToolsdeleteAll;
        private ToolStripSeparator toolStripSeparator1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuTools;
        private ToolStripMenuItem mnuToolsCopyMirror;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuToolsExit;
        private ComboBox CmbTypes;
        private Button btnMainDown;
        private Label lblGroupName;
        private Button btnMainDelete;
        private ToolTip BuildDefToolTep;
        private Button btnMainUP;
        private Label lblType;
        private TreeView TVGroupNames;
        private vdFramedControl VD;
        private Label lblLE10;
        private TextBox txtLE10;
        private Label lblLE9;
        private TextBox txtLE9;
        private TabPage tabMiscPLines;
        private Label lblMPLPoint;
        private TreeView TVMPLines;
        private Button btnMPLinesExit;
        private CheckBox chkMPLinesCondition;
        private Button btnMPLinesMoveDown;
        private Label lblMPLAllPoint;
        private Button btnMPLinesMoveUp;
        private Label lblMPLSelPoint;
        private Button btnMPLinesAdd;
        private Button btnMPLinesRemove;
        private TreeView TVMPLinePoints;
        private Label lblMPLinesRadius;
        private TextBox txtMPLinesRadius;
        private TextBox txtMPLinesCondition;
        private TreeView TVMPLineSelPoints;
        private ToolStripMenuItem mnuVideos;
        private ToolStripMenuItem mnuVideoTwoLaneByComp;
        private ToolStripMenuItem mnuVideoProgressLevel;
        private ToolStripMenuItem mnuVideoSHWidening;
        private ToolStripMenuItem mnuVideoDwgBlocks;
        private ToolStripMenuItem mnuVideosaboutPointLine;
        private ToolStripMenuItem mnuVideosByComp;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer6;
        private Label lblPoint11;
        private TextBox txtPoint11;
        private SplitContainer splitContainer10;
        private SplitContainer splitContainer11;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer9;
        private SplitContainer splitContainer12;
        private SplitContainer splitContainer13;
        private SplitContainer splitContainer14;
        private SplitContainer splitContainer15;
        private SplitContainer splitContainer16;
        private SplitContainer splitContainer17;
        private SplitContainer splitContainer18;
        private SplitContainer splitContainer19;
        private SplitContainer splitContainer20;
        private SplitContainer splitContainer21;
        private SplitContainer splitContainer22;
        private SplitContainer splitContainer23;
        private Label lblSelectedPoints;
        private ToolStripMenuItem mnuToolsClearShowPtList;
        private ToolStripMenuItem mnuToolsSelExPts;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuToolssave;
        private TreeView TVDataEdit;
        private TreeView TVLevelEdit;
        private TreeView TVPLineSelPoints;

        private string mCaller = "";

        /// <summary>
        /// Builds the designer controls and stores the caller string passed by whoever opens the
        /// form.
        /// </summary>
        internal frmBD(string xCaller)
        {
            InitializeComponent();
            mCaller = xCaller;
        }

        /// <summary>
        /// The document is captured first because xBuildAndDrawCS at the end depends on it. Any
        /// exception here is swallowed, so a failure partway through leaves the form only partly
        /// filled, with no message.
        /// </summary>
        private void frmBD_Load(object sender, EventArgs e)
        {
            try
            {
                mDocument = VD.BaseControl.ActiveDocument;
                KXBuildDefs.PopTVPointCommandName(TVPointStyle);
                KXBuildDefs.xPopLevelEditTypes(TVLevelEdit);
                KXBuildDefs.xPopDataEditCommandName(TVDataEdit);
                KXComponents.LoadComponent(); KXComponents.xPopTV(TVComponents);
                mLineMiscColoIndex = 6;
                mCircleColorIndex = 6;
                mDefCondFileName = BCFunctions.GetFileName.Setting("Condition");
                KXLevels.PopTV(TVPLine, false, false);
                KXLevels.PopTV(TVMPLines, false, false );
                KXTypes.xPopCmb(CmbTypes);
                // Restores the type name saved by SetCurTypeNo; "1" is used when nothing has been
                // saved yet.
                string xTypeName = Application.UserAppDataRegistry.GetValue("KXTypeName", "1").ToString();
                CQBVar.KX.TypeNo = KXTypes.GetIdFromName(xTypeName);
                // Setting the text selects a matching item, if there is one, which raises
                // SelectedIndexChanged and fills the group tree.
                CmbTypes.Text = xTypeName;
                // Falls back to the first type when the saved name matches no item; this also
                // raises SelectedIndexChanged.
                if (CmbTypes.SelectedIndex == -1) { CmbTypes.SelectedIndex = 0 ; }
                // Hides the navigator, data and publish panes so that only the drawing area
                // remains.
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.NavigatorVisible, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.dataVisible, false);
                VD.SetLayoutStyle(vdFramedControl.LayoutStyle.publishVisible, false);
                mDocument.Palette.Background = Color.White;
                // Right-click handling is attached to the inner base control, not to the framed
                // control.
                VD.BaseControl.vdMouseUp += new MiviTro.Professional.Control.MouseUpEventHandler(BaseCont_MouseUp);
                // Passing true makes the first draw zoom to the extents instead of restoring a
                // saved view.
                xBuildAndDrawCS(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the single cross-section, reloads the resulting drawing, and keeps the current
        /// pan and zoom unless xFormLoad is true. Errors are shown to the user rather than
        /// swallowed.
        /// </summary>
        private void xBuildAndDrawCS( bool xFormLoad)
        {
            try
            {
                // These defaults matter only on form load, where ZoomExtents replaces them;
                // otherwise they are overwritten by the view read just below.
                double xSv_ViewSize = 1;
                gPoint xSv_ViewCenter = new gPoint(0, 0, 0);
                try
                {
                    if (!xFormLoad)
                    {
                        // The view is read before the drawing is reopened so that the same center
                        // and size can be reapplied to the reloaded drawing.
                        xSv_ViewCenter = mDocument.ViewCenter;
                        xSv_ViewSize = mDocument.ViewSize;
                    }
                }
                catch (Exception) { }

                VD.CommandLine.History.Clear();
                KXEngine.xBuildSingle(true);
                string xPtName = "-";
                if (mShowSelPt && KXBuildDefs.PointExists(xPtName, false))
                {
                    xPtName = mSelPtName;
                }
                // The drawing is reloaded only when DrawCSSingle reports success; otherwise the
                // document keeps its current content.
                if (KXDwg.DrawCSSingle( mDocument, false, false))
                {
                    // The file opened is named from the current KM value, so it is the drawing for
                    // the chainage being edited.
                    string xDwgName = BCFunctions.GetDwgName(KXChainages.CurKM);
                    mDocument.Open(xDwgName);
                    // The background is set again after Open, since load had set it only on the
                    // earlier content.
                    mDocument.Palette.Background = Color.White;
                    if (xFormLoad) { mDocument.ZoomExtents(); }
                    else
                    {
                        mDocument.ViewCenter = xSv_ViewCenter;
                        mDocument.ViewSize = xSv_ViewSize;
                    }

                    // Every entity in the active layout gets pen colour index 6, so the reloaded
                    // section is drawn in one uniform colour.
                    foreach (vdFigure xFig in mDocument.ActiveLayOut.Entities)
                    {
                        xFig.PenColor.ColorIndex = 6;
                    }

                    mDocument.Redraw(true);
                }
                // Point-name labels are drawn over the section only when the list has names; with
                // an empty list this step and its extra redraw are skipped.
                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument);
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves settings when the form closes. Errors are ignored so that a failed save never
        /// blocks closing.
        /// </summary>
        private void frmBD_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch
            { }
        }

        /// <summary>
        /// Switches the current type, makes sure its default groups exist, and refills the tree.
        /// Polyline-point selections from the previous type are cleared.
        /// </summary>
        private void CmbTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stops when no item is selected or the name has no id, leaving the tree showing
                // the previous type.
                if (!SetCurTypeNo()) return;

                // Maps the side suffix of the type name, compared without case, to "-L" or "-R".
                // For example, "Road-LHS" ends with "-lhs" and gives "-L". A name with no such
                // suffix gives an empty string.
                string xPlus = "";
                if (CmbTypes.Text.ToLower().EndsWith("-l")) { xPlus = "-L"; }
                if (CmbTypes.Text.ToLower().EndsWith("-r")) { xPlus = "-R"; }
                if (CmbTypes.Text.ToLower().EndsWith("-lhs")) { xPlus = "-L"; }
                if (CmbTypes.Text.ToLower().EndsWith("-rhs")) { xPlus = "-R"; }

                KXBuildDefs.AddDefault3(xPlus);
                KXBuildDefs.PopTV(TVGroupNames);
                TVPLineSelPoints.Nodes.Clear();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false when nothing is selected, the name has no id, or anything throws. On
        /// success it stores the id and saves the name to the registry value that load reads back.
        /// </summary>
        private bool SetCurTypeNo()
        {
            try
            {
                if (CmbTypes.SelectedIndex == -1) return false;
                short xId = 1;
                if (!KXTypes.GetIdFromName(CmbTypes.Text, out xId)) return false;
                CQBVar.KX.TypeNo = xId;
                Application.UserAppDataRegistry.SetValue("KXTypeName", CmbTypes.Text);
                return true;
            }
            catch (Exception)
            {
                return false; ;
            }
        }

        /// <summary>
        /// Splits the selected key into prefix keys, loads the 3-digit group's record, shows the
        /// editor for its command type, and highlights the entity of the full key. For example, key
        /// 1230045 (length 7) gives mMainKey3 123, mMainKey6 123004, mMainKey7 1230045 and
        /// mMainKey10 0000000000. A key of any other length keeps the prefixes from the previous
        /// selection.
        /// </summary>
        private void TVGroupNames_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                mSelPtName = TVGroupNames.SelectedNode.Text;
                mSelKey = TVGroupNames.SelectedNode.Name;
                mMainKeyLength = mSelKey.Length;

                mCMDType3 = "-";
                mCMDType7 = "-";
                if (mMainKeyLength == 3)
                {
                    mMainKey3 = mSelKey; mMainKey6 = "000000"; mMainKey7 = "0000000"; mMainKey10 = "0000000000";
                }

                else if (mMainKeyLength == 6)
                {
                    mMainKey3 = mSelKey.Substring(0, 3); mMainKey6 = mSelKey; mMainKey7 = "0000000"; mMainKey10 = "0000000000";
                }
                else if (mMainKeyLength == 7)
                {
                    mMainKey3 = mSelKey.Substring(0, 3); mMainKey6 = mSelKey.Substring(0, 6); mMainKey7 = mSelKey; mMainKey10 = "0000000000";
                }
                else if (mMainKeyLength == 10)
                {
                    mMainKey3 = mSelKey.Substring(0, 3); mMainKey6 = mSelKey.Substring(0, 6); mMainKey7 = mSelKey.Substring(0, 7); mMainKey10 = mSelKey;
                }

                mCurGroupName = TVGroupNames.Nodes[mMainKey3].Text;
                // Looks up the record by the integer value of the 3-digit prefix. When no record
                // is found, the handler returns with mCMDType3 left at "-" and nothing
                // highlighted.
                KXBuildDef xResult = KXBuildDefs.GetById(Convert.ToInt32(mMainKey3));
                if (xResult == null) return;
                mCMDType3 = xResult.xCMDType;
                if (xResult.xCondition == "-")
                {
                    (txtMainCondition).Text = "-";
                }
                else
                {
                    (txtMainCondition).Text = xResult.xCondition;
                }

                // Each command type shows its own panel through ShowGBox, refills the point trees
                // that the panel uses, and fills its fields for the selection. Level-edit, point
                // and data-edit groups are keyed by the 6-digit prefix.
                if (mCMDType3 == "ProcessLevelGroup")
                {
                    ShowGBox("LevelEdit");
                    PopInRevLevelEdit(mMainKey6);
                }
                else if (mCMDType3 == "PointGroup")
                {
                    ShowGBox("Points");
                    PopInRevPoint(mMainKey6);
                }
                else if (mCMDType3 == "LinesSeqGroup")
                {
                    ShowGBox("PLinesSeq");
                    KXBuildDefs.PopPointsTV(TVPLinePoints);
                    PopInRevPLineSeq();
                }
                else if (mCMDType3 == "LineMiscGroup")
                {
                    ShowGBox("LinesMisc");
                    KXBuildDefs.PopPointsTV(TVMLPoints1); KXBuildDefs.PopPointsTV(TVMLPoints2);
                    PopInRevLineMisc();
                }
                else if (mCMDType3  == "PLineMiscGroup")
                {
                    ShowGBox("PLinesMisc" );
                    KXBuildDefs.PopPointsTV(TVMPLinePoints );
                    PopInRevMiscPLine();
                }
                else if (mCMDType3 == "CircleGroup")
                {
                    ShowGBox("Circles");
                    KXBuildDefs.PopPointsTV(TVCircleCenPoints);
                    PopInRevCircles();
                }
                else if (mCMDType3 == "CalculateDataGroup")
                {
                    ShowGBox("DataEdit");
                    PopInRevDataEdit(mMainKey6);
                }
                else if (mCMDType3 == "ComponentDefGroup")
                {
                    // Component groups show no panel here. When the key is deeper than 6 digits,
                    // the 7-digit record's type is stored in mCMDType7 so that delete and
                    // move-down can tell nested polyline-sequence groups apart.
                    if(mSelKey .Length> 6)
                    {
                        KXBuildDef xRes7 = KXBuildDefs.GetById(Convert.ToInt32(mMainKey7));
                        if (xRes7 != null) { mCMDType7 = xRes7.xCMDType; }
                    }
                    PopInRevComponent();
                }
                // Highlights the record of the exact selected key, at whatever depth was clicked.
                KXBuildDef xResDrw = KXBuildDefs.GetById(Convert.ToInt32(mSelKey));
                xHighLiteEntity(xResDrw);
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is shown instead of only the
                // message.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Passes the shown type name to the add dialog, then refills the tree and selects its last
        /// root node, which raises AfterSelect for that node. An empty tree gives index -1; the
        /// exception is swallowed.
        /// </summary>
        private void btnMainAdd_Click(object sender, EventArgs e)
        {
            try
            {
                CQBVar.KX.TypeName1 = CmbTypes.Text;
                frmKXBDCompGrAdd xfrm = new frmKXBDCompGrAdd(); xfrm.ShowDialog(); xfrm.Dispose();
                KXBuildDefs.PopTV(TVGroupNames);
                TVGroupNames.SelectedNode = TVGroupNames.Nodes[TVGroupNames.Nodes.Count - 1];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the selected group after confirmation. When either the 3-digit or the 7-digit
        /// command type is "LinesSeqGroup", the string-key delete is used; otherwise the
        /// integer-key delete is used. The types come from the last AfterSelect, not from a fresh
        /// lookup.
        /// </summary>
        private void btnMainDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (CmbTypes.SelectedIndex == -1) return;
                if (TVGroupNames.SelectedNode == null) return;
                string xKey = TVGroupNames.SelectedNode.Name;
                if (xKey.Length == 0) { MessageBox.Show("Error !"); return; }
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;
                switch (mCMDType3)
                {
                    case "LinesSeqGroup":
                        KXBuildDefs.DeleteByBDKeyForPL(xKey);
                        break;
                    default:
                        switch(mCMDType7)
                        {
                            case "LinesSeqGroup":
                                KXBuildDefs.DeleteByBDKeyForPL(xKey);
                                break;
                            default:
                                KXBuildDefs.DeleteGrMembers(Convert.ToInt32(xKey));
                                break;
                        }
                        break;
                }
                KXBuildDefs.PopTV(TVGroupNames);
                // Reselects the parent of the deleted key. For example, 1230045 selects 123004 and
                // 1234567890 selects 1234567. Deleting a 3-digit root selects nothing.
                if (xKey.Length == 6) { KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xKey.Substring(0, 3)), true); }
                else if (xKey.Length == 7) { KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xKey.Substring(0, 6)), true); }
                else if (xKey.Length == 10) { KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xKey.Substring(0, 7)), true); }
                // Passing false keeps the user's view while the section is rebuilt without the
                // deleted group.
                xBuildAndDrawCS( false);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Moves the selected group up one place, using the mover for its key depth; false means
        /// up, and the down handler passes true. The key is copied first because PopTV rebuilds the
        /// nodes, and the same key is reselected afterwards.
        /// </summary>
        private void btnMainUP_Click(object sender, EventArgs e)
        {
            try
            {
                string xSel = mSelKey;
                if (TVGroupNames.SelectedNode == null) return;
                if (mSelKey.Length == 3) { KXBuildDefs.xMoveUpDown3(false, mMainKey3); }
                else if (mSelKey.Length == 6) { KXBuildDefs.xMoveUpDown6(false, mCMDType3, mMainKey6); }
                else if (mSelKey.Length == 7) { KXBuildDefs.xMoveUpDown7(false); }
                else if (mSelKey.Length == 10) { KXBuildDefs.xMoveUpDown10(false, mCMDType7, mMainKey10); }
                KXBuildDefs.PopTV(TVGroupNames);
                KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xSel), false);
                xBuildAndDrawCS( false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of btnMainUP_Click with true passed to each mover, so the group moves down one
        /// place.
        /// </summary>
        private void btnMainDown_Click(object sender, EventArgs e)
        {
            try
            {
                string xSel = mSelKey;
                if (TVGroupNames.SelectedNode == null) return;
                if (mSelKey.Length == 3) {KXBuildDefs .xMoveUpDown3(true , mMainKey3 );}
                else if (mSelKey.Length == 6) { KXBuildDefs.xMoveUpDown6(true, mCMDType3, mMainKey6); }
                else if (mSelKey.Length == 7) { KXBuildDefs.xMoveUpDown7(true ); }
                else if (mSelKey.Length == 10) { KXBuildDefs.xMoveUpDown10(true, mCMDType7, mMainKey10); }
                KXBuildDefs.PopTV(TVGroupNames);
                KXBuildDefs.xSelectTreeNode(TVGroupNames, Convert.ToInt32(xSel), false);
                xBuildAndDrawCS( false );
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Right-clicking the drawing opens the popup menu at the mouse position. Setting cancel to
        /// false lets the control's own mouse-up handling continue.
        /// </summary>
        private void BaseCont_MouseUp(MouseEventArgs e, ref bool cancel)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                MSPopUpVD.Show(VD.BaseControl, new System.Drawing.Point(e.X, e.Y));
            }
            cancel = false;
        }

        /// <summary>
        /// Opens the copy dialog and, unless it set the cancel flag, switches the combo to the type
        /// name the dialog left behind. Clearing the index first ensures that a change event fires
        /// even if that type was already selected.
        /// </summary>
        private void mnuToolsCopyMirror_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXBDCopyType xfrm = new frmKXBDCopyType(); xfrm.ShowDialog(); xfrm.Dispose();
            if (!CQBVar.Misc.Cancel)
            {
                CmbTypes.SelectedIndex = -1;
                CmbTypes.Text = CQBVar.KX.TypeName;
                    xBuildAndDrawCS( false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resolves the type id again from the shown combo text before deleting, so every group of
        /// the type on screen is removed. Then the tree is refilled and the section redrawn.
        /// </summary>
        private void mnuToolsDeleAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (CmbTypes.SelectedIndex == -1) return;
                short xId = CQBVar.KX.TypeNo;
                if (!KXTypes.GetIdFromName(CmbTypes.Text, out xId)) return;
                CQBVar.KX.TypeNo = xId;
                if (MessageBox.Show("Do You Want To Delete All Command Group ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;
                KXBuildDefs.DeleteByType(CQBVar.KX.TypeNo);
                KXBuildDefs.PopTV(TVGroupNames);
                xBuildAndDrawCS(false );
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works on the stored TypeNo without checking the combo selection. The tree is refilled,
        /// but the drawing is not rebuilt.
        /// </summary>
        private void mnuToolsDelUnUsedGrps_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete All UnUsed Command Groups ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) return;
                KXBuildDefs.DeleteUnUsedGrMembers( CQBVar.KX.TypeNo);
                KXBuildDefs.PopTV(TVGroupNames);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The flag is set before Close, so it is already in place when FormClosing saves the
        /// settings.
        /// </summary>
        private void mnuToolsLevelNames_Click(object sender, EventArgs e)
        {
            try
            {
                CQBVar.KX.LevelsData = true;
                Close();
            }
            catch
            {

            }
        }

    }
}
