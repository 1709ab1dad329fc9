/*
 * Drives the drawing preview and editor refill for build definitions. The xHighLitePLine overloads
 * scan the active layout for polylines whose "xName" extended property matches a level name and
 * overlay them through xDrawPolyLine; xHighLiteEntityLevelEdit picks which stored field holds that
 * level number. The PopInRev methods look up a KXBuildDef by a numeric key from mSelKey,
 * mMainKey6, mMainKey7 or mMainKey10 and hand it to the helper that fills the matching editor
 * controls. Grip-set helpers clear the per-viewport selection, and menu handlers zoom, save
 * settings or rebuild the drawing. Nearly every method swallows exceptions, so a failure silently
 * ends that step.
 */
using System.Windows.Forms;
using DrareRel;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Professional.Actions;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    partial class frmBD : Form
    {

        /// <summary>
        /// Turns a level number into its name with KXLevels.GetNameByNo, then highlights exactly as
        /// the string overload does. Every matching polyline is drawn, not just the first, and the
        /// document is redrawn once after the scan. Any exception ends the scan silently and also
        /// skips the redraw.
        /// </summary>
        private void xHighLitePLine(int xNo)
        {
            try
            {
                string xName = KXLevels.GetNameByNo(xNo);
                foreach (vdFigure iFig in mDocument.ActiveLayOut.Entities)
                {
                    // Figures with no extended properties are skipped before the "xName" lookup is
                    // tried.
                    if (((vdPrimary)iFig).XProperties.Count > 0)
                    {
                        object x1 = ((vdPrimary)iFig).XProperties["xName"];
                        if (x1 != null)
                        {
                            if (x1.ToString().Trim() == xName)
                            {
                                // Only the x and y of each vertex are passed on, with 0 as the
                                // first KXPoint argument.
                                List<KXPoint> xPnts = new List<KXPoint>();
                                vdPolyline xPLine = (vdPolyline)iFig; 
                                for(int i=0;i<xPLine.VertexList.Count;i++)
                                {
                                    xPnts.Add(new KXPoint(0, xPLine.VertexList[i].x, xPLine.VertexList[i].y));
                                }
                                // Every match is drawn with this same fixed colour value, which
                                // the string overload also uses.
                                xDrawPolyLine(xPnts, -16711936);
                            }
                        }
                    }
                }
                // A single full redraw after the loop shows all overlays together instead of one
                // redraw per match.
                mDocument.Redraw(true);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same scan as the numbered overload, but matched against the given name directly. The
        /// stored property is trimmed and the argument is not, so the comparison is exact and
        /// case-sensitive: an argument with leading or trailing spaces never matches.
        /// </summary>
        private void xHighLitePLine(string xName)
        {
            try
            {
                foreach (vdFigure iFig in mDocument.ActiveLayOut.Entities)
                {
                    if (((vdPrimary)iFig).XProperties.Count > 0)
                    {
                        object x1 = ((vdPrimary)iFig).XProperties["xName"];
                        if (x1 != null)
                        {
                            if (x1.ToString().Trim() == xName)
                            {
                                List<KXPoint> xPnts = new List<KXPoint>();
                                vdPolyline xPLine = (vdPolyline)iFig;
                                for (int i = 0; i < xPLine.VertexList.Count; i++)
                                {
                                    xPnts.Add(new KXPoint(0, xPLine.VertexList[i].x, xPLine.VertexList[i].y));
                                }
                                xDrawPolyLine(xPnts, -16711936);
                            }
                        }
                    }
                }
                mDocument.Redraw(true);
            }
            catch (Exception)
            {
            }
        }
        private void xHighLiteEntityPLineMisc(KXBuildDef xBuildDef)
        {
        }
        private void xHighLiteEntityCircle(KXBuildDef xBuildDef)
        {
        }

        /// <summary>
        /// The stored field that carries the level number depends on the command type: V3 for "Copy
        /// Level", V5 for "Extend Level", V4 for "Mix Level" and "Mix Loop", and V2 for the other
        /// listed types. For example, a "Trim By Edge" definition with V2 = "7" highlights level 7.
        /// Unlisted types highlight nothing, and a value Convert.ToInt32 cannot parse is swallowed.
        /// </summary>
        private void xHighLiteEntityLevelEdit(KXBuildDef xBD)
        {
            try
            {
                switch (xBD.xCMDType)
                {
                    case "Copy Level":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V3));
                        break;
                    case "Extend Level":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V5));
                        break;
                    case "Add Point":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V2));
                        break;
                    case "Add Ex Point":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V2));
                        break;

                    case "Trim By Toe":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V2));
                        break;
                    case "Trim By Edge":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V2));
                        break;
                    case "Trim By Int":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V2));
                        break;
                    case "Mix Level":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V4));
                        break;
                    case "Mix Loop":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V4));
                        break;

                    case "Trim By Entity":
                        xHighLitePLine(System.Convert.ToInt32(xBD.V2));
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        #region "Click Events"
        private void MSVDPan_Click(object sender, EventArgs e)
        {
            mDocument.CommandAction.Pan();
        }
        private void MSVDZoomW_Click(object sender, EventArgs e)
        {
            // Window zoom is posted as a command-line command, so it runs through the command
            // line's own processing instead of a direct document call.
            string xCmd = "ZoomW";
            VD.CommandLine.PostExecuteCommand(xCmd.Trim ());
        }
        private void MSVDZoomAll_Click(object sender, EventArgs e)
        {
            // Fits the view to the drawing's extents, then redraws.
            mDocument.ZoomExtents();
            mDocument.Redraw(true);
        }
        private void MSVDZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom in and zoom out use reciprocal factors, 0.5 here and 2 below, and each is
            // followed by a full redraw.
            mDocument.ZoomScale(0.5);
            mDocument.Redraw(true);
        }
        private void MSVDZoomOut_Click(object sender, EventArgs e)
        {
            mDocument.ZoomScale(2);
            mDocument.Redraw(true);
        }

        #endregion
        /// <summary>
        /// xKey is parsed as an integer build-definition id. A non-numeric key throws inside the
        /// try, and an id with no definition is skipped; both leave the editor unchanged. Otherwise
        /// KXBDPointsDef.PopInReverse fills the point-style tree, the point text boxes and the
        /// condition controls.
        /// </summary>
        private void PopInRevPoint(string xKey)
        {
            try
            {
                KXBuildDef x = KXBuildDefs.GetById(System.Convert.ToInt32(xKey));
                if (!((x == null)))
                {
                    KXBDPointsDef.PopInReverse(x, TVPointStyle, txtPoint1, txtPoint3, txtPoint4, txtPoint5, txtPoint6, txtPoint7, txtPoint8, txtPoint9, txtPoint10, txtPoint11, CHKPointsCondition, txtCondition);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collapses TVPLine and selects the child node whose text equals the selected group name.
        /// It runs only for keys of at least six characters and only when the selected group node
        /// has a parent, so a top-level group leaves TVPLine untouched.
        /// </summary>
        private void PopInRevPLineSeq()
        {
            try
            {
                if (mSelKey.Length < 6)
                    return;

                if (TVGroupNames.SelectedNode.Parent == null)
                    return;

                string xName = TVGroupNames.SelectedNode.Text;
                TVPLine.CollapseAll();
                for (int i = 0; i < TVPLine.Nodes.Count; i++)
                {
                    foreach (TreeNode xN in TVPLine.Nodes[i].Nodes)
                    {
                        if (xN.Text == xName)
                        {
                            TVPLine.SelectedNode = xN;
                            break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same search as PopInRevPLineSeq, but run against TVMPLines.
        /// </summary>
        private void PopInRevMiscPLine()
        {
            try
            {
                if (mSelKey.Length < 6)
                    return;

                if (TVGroupNames.SelectedNode.Parent == null)
                    return;

                string xName = TVGroupNames.SelectedNode.Text;
                TVMPLines.CollapseAll();
                for (int i = 0; i < TVMPLines.Nodes.Count; i++)
                {
                    foreach (TreeNode xN in TVMPLines.Nodes[i].Nodes)
                    {
                        if (xN.Text == xName)
                        {
                            TVMPLines.SelectedNode = xN;
                            break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Like PopInRevPoint, but fills the level-edit tree, its ten text boxes and its condition
        /// controls.
        /// </summary>
        private void PopInRevLevelEdit(string xKey)
        {
            try
            {
                KXBuildDef x = KXBuildDefs.GetById(System.Convert.ToInt32(xKey));
                if (!((x == null)))
                {
                    KXBDLevelEdit.PopInReverse(x, TVLevelEdit, txtLE1, txtLE2, txtLE3, txtLE4, txtLE5, txtLE6, txtLE7, txtLE8, txtLE9, txtLE10, CHKLECondition, txtLECondition);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Like PopInRevPoint, but fills the data-edit tree, its nine point boxes and its condition
        /// controls.
        /// </summary>
        private void PopInRevDataEdit(string xKey)
        {
            try
            {
                KXBuildDef x = KXBuildDefs.GetById(System.Convert.ToInt32(xKey));
                if (!((x == null)))
                {
                    gcKXBDDataEdit.PopInReverse(x, TVDataEdit, txtDEPoint1, txtDEPoint2, txtDEPoint3, txtDEPoint4, txtDEPoint5, txtDEPoint6, txtDEPoint7, txtDEPoint8, txtDEPoint9, CHKDECondition, txtDECondition);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes its id from mMainKey6 rather than from a parameter. It then fills the name, layer,
        /// colour and condition fields and both point trees.
        /// </summary>
        private void PopInRevLineMisc()
        {
            try
            {
                KXBuildDef x = KXBuildDefs.GetById(System.Convert.ToInt32(mMainKey6));
                if (!((x == null)))
                {
                    gcKXBDLinesMisc.PopInReverse(x, txtMLName, txtMLLayer, txtMLColor, CHKMLCondition, txtMLCondition, TVMLPoints1, TVMLPoints2);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Also keyed on mMainKey6; fills the circle's name, layers, colour, radius, start, end and
        /// condition fields and its centre-point tree.
        /// </summary>
        private void PopInRevCircles()
        {
            try
            {
                KXBuildDef x = KXBuildDefs.GetById(System.Convert.ToInt32(mMainKey6));
                if (!((x == null)))
                {
                    KXBDCircle.PopInReverse(x, txtCircleName, txtCircleLayers, txtCircleColor, txtCircleRadius, txtCircleStart, txtCircleEnd, CHKCircleCondition, txtCircleCondition, TVCircleCenPoints);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Routes the refill by the length of mSelKey. A key shorter than six only shows the
        /// Components box. Exactly six refills a component. Seven or ten looks up the group through
        /// mMainKey7 and shows the box for its command type; a ten-character key also refills the
        /// single entry from mMainKey10. Any other length does nothing.
        /// </summary>
        private void PopInRevComponent()
        {
            try
            {
                if (mSelKey.Length < 6)
                {
                    ShowGBox("Components");
                    return;
                }

                if (mSelKey.Length == 6)
                {
                    ShowGBox("Components");
                    // Matches a definition with a six-character key equal to mMainKey6 after an
                    // int round trip, so "101101" is compared against "101101". Leading zeros or
                    // spaces in mMainKey6 are dropped by the conversion before the comparison.
                    KXBuildDef x = KXBuildDefs.GetListByCurType().Find(p=>p.xBDKey.ToString().Length == 6 && p.xBDKey.ToString().Substring(0,6) == System.Convert.ToInt32(mMainKey6).ToString());
                    if (x == null)
                        return;
                    // V1 holds either "Dwg Block" or a node key whose first three characters name
                    // its parent node.
                    string xData = x.V1;
                    TVComponents.CollapseAll();
                    if (xData == "Dwg Block")
                    {
                        // The block parent is selected first, so it stays selected when no child
                        // text equals V2. If several children match, the last one wins.
                        TVComponents.SelectedNode = TVComponents.Nodes["901"];
                        foreach (TreeNode xN in TVComponents.Nodes["901"].Nodes)
                        {
                            if (xN.Text == x.V2)
                            {
                                TVComponents.SelectedNode = xN;
                            }
                        }
                    }
                    else
                    {
                        // For example, V1 = "102105" selects Nodes["102"].Nodes["102105"]. A V1
                        // shorter than three characters, or a missing parent key, throws and ends
                        // the refill before the component fields are filled.
                        TVComponents.SelectedNode = TVComponents.Nodes[xData.Substring(0, 3)].Nodes[xData];
                    }
                    // Fills the condition controls and the ten definition text boxes from the
                    // component that was found.
                    KXComponents.xPopInRevComponent(x, CHKCompCondition, txtCompCondition, txtCompDef1, txtCompDef2, txtCompDef3, txtCompDef4, txtCompDef5, txtCompDef6, txtCompDef7, txtCompDef8, txtCompDef9, txtCompDef10);
                }
                else if (mSelKey.Length == 10 || mSelKey.Length == 7)
                {
                    // Group records carry exactly seven-character keys, compared as strings
                    // against mMainKey7.
                    KXBuildDef x = KXBuildDefs.GetListByCurType().Find(p => p.xBDKey.ToString().Length == 7 && p.xBDKey.ToString() == mMainKey7);
                    if (x == null)
                        return;
                    if (x.xCMDType == "ProcessLevelGroup")
                    {
                        ShowGBox("LevelEdit");
                        if (mSelKey.Length == 10)
                            PopInRevLevelEdit(mMainKey10);
                    }
                    else if (x.xCMDType == "PointGroup")
                    {
                        ShowGBox("Points");
                        if (mSelKey.Length == 10)
                            PopInRevPoint(mMainKey10);
                    }
                    else if (x.xCMDType == "LinesSeqGroup")
                    {
                        ShowGBox("PLinesSeq");
                        // The points tree is refilled whenever this group is shown, even when no
                        // single entry is selected.
                        KXBuildDefs.PopPointsTV(TVPLinePoints);
                        if (mSelKey.Length == 10)
                            PopInRevPLineSeq();
                    }
                    else if (x.xCMDType == "CalculateDataGroup")
                    {
                        ShowGBox("DataEdit");
                        if (mSelKey.Length == 10)
                            PopInRevDataEdit(mMainKey10);
                    }
                    else if (x.xCMDType == "PLineMiscGroup")
                    {
                        ShowGBox("PLinesMisc");
                        KXBuildDefs.PopPointsTV(TVMPLinePoints);
                        if (mSelKey.Length == 10)
                            PopInRevMiscPLine();
                    }

                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// get the active selected list
        /// </summary>
        /// <param name="Create"></param>
        /// <returns></returns>
        private vdSelection GetGripSelection(bool Create)
        {
            try
            {
                vdSelection xSelList = null;
                // The set name joins "VDGRIPSET_" with the active layout's handle and, when there
                // is an active viewport, that viewport's handle too. As a result, each layout and
                // viewport keeps its own grip set.
                string selName = "VDGRIPSET_" + VD.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue() + (VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ? VD.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");
                xSelList = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(selName);
                // With Create false, a missing set returns null; with Create true, a new set is
                // added to the document's selections under that name.
                if (Create && (xSelList == null))
                    xSelList = VD.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(selName);
                return xSelList;

            }
            catch (Exception)
            {
                // On any exception, an empty vdSelection is returned that is not added to the
                // document's selections.
                return new vdSelection();
            }
        }
        private void ClearSelection()
        {
            try
            {
                // Looks for an existing set without creating one, so clearing never adds an empty
                // set.
                if (GetGripSelection(false) == null)
                    return;
                vdSelection xSelList = GetGripSelection(false);
                if ((xSelList != null))
                {
                    foreach (vdFigure xEnt in xSelList)
                    {
                        // Each figure is invalidated both before and after its grips are hidden.
                        // The set is then emptied, while the figures themselves stay in the
                        // drawing.
                        xEnt.Invalidate();
                        xEnt.ShowGrips = false;
                        xEnt.Invalidate();
                    }
                    xSelList.RemoveAll();
                }
            }
            catch (Exception)
            {
            }
        }
        public void gvdDocumentClearNDraw(vdDocument xVDDoc)
        {
            try
            {
                // Grips are cleared first, then every action entity is removed through
                // ActionRemoveAll(true), and finally the document is redrawn.
                ClearSelection();
                xVDDoc.ActionRemoveAll(true);
                xVDDoc.Redraw(true);
            }
            catch (Exception)
            {
            }
        }

        private void mnuToolsClearShowPtList_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the list of point names to show, then rebuilds the drawing with
                // xBuildAndDrawCS(false).
                mLstShowPtNames.Clear();
                xBuildAndDrawCS(false);
            }
            catch (Exception)
            {
            }
        }

        private void mnuToolsSelExPts_Click(object sender, EventArgs e)
        {
            try
            {
                frmKXPointsMultiSelect f = new frmKXPointsMultiSelect();
                f.ShowDialog();
                f.Dispose();
                // Read after the dialog closes and is disposed. ToList copies the shared point
                // list, so later changes to CQBVar.KX.lstPoints do not alter mLstShowPtNames. The
                // drawing is rebuilt whatever the dialog result was.
                mLstShowPtNames = CQBVar.KX.lstPoints.ToList();
                xBuildAndDrawCS(false);
            }
            catch (Exception)
            {
            }

        }

        private void mnuToolssave_Click(object sender, EventArgs e)
        {
            try
            {

                // Unlike most handlers here, a save failure is shown to the user. The finally
                // block restores the cursor whether or not saving throws.
                Cursor = Cursors.WaitCursor;
                KXFunctions.xSaveSettings();
                          
            }
            catch (Exception gex)
            {
                MessageBox.Show(gex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void TVLevelEdit_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The first level-edit box is disabled before PopLabels sets the labels and boxes
                // for the chosen command node.
                txtLE1.Enabled = false;
                KXBDLevelEdit.PopLabels(TVLevelEdit, lblLE2, lblLE3, lblLE4, lblLE5, lblLE6, lblLE7, lblLE8, lblLE9, lblLE10, txtLE1, txtLE2, txtLE3, txtLE4, txtLE5, txtLE6, txtLE7, txtLE8, txtLE9, txtLE10, CHKDECondition, txtDECondition);
            }
            catch (Exception gex)
            {
                MessageBox.Show(gex.Message);
            }
        }

        private void TVDataEdit_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Relabels the data-edit fields for the selected command, starting from the third
                // label; errors are swallowed silently.
                gcKXBDDataEdit.PopLabels(TVDataEdit, lblDEPoint3, lblDEPoint4, lblDEPoint5, lblDEPoint6, lblDEPoint7, lblDEPoint8, lblDEPoint9, txtDEPoint1, txtDEPoint2, txtDEPoint3, txtDEPoint4, txtDEPoint5, txtDEPoint6, txtDEPoint7, txtDEPoint8, txtDEPoint9, CHKDECondition, txtDECondition);
            }
            catch (Exception)
            {
            }
        }

        private void txtPoint11_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-click handling is delegated, with the point-style tree passed along with
                // the box.
                KXBDPointsDef.txtPoint11_MouseDoubleClickHandler(TVPointStyle, txtPoint11);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The container and the popup menu are disposed only when disposing is true, that is, when
        /// called through Dispose() rather than from a finalizer. base.Dispose always runs
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                MSPopUpVD.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
