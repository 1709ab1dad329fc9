/*
 * Backs the drawing setup form by enabling the BTR input controls, checking the tree selection and
 * looking up drawing details and point definitions for the current type number mTypeNo. Selecting
 * a point in a tree view searches by definition key under the point's type node, or by node text
 * when the name has no definition. The cross-section view is rebuilt by drawing it for the current
 * chainage and opening the DXF file named from that chainage. Then it either fits the view or
 * restores the previous centre and size. Most helpers catch every exception and return false or do
 * nothing.
 */
using DrareRel;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.ComponentModel;
using MiviTro.Professional.Constants;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Serialize;

namespace DaldaDex
{
    public partial class frmDwgSetUp1 : Form
    {
        /// <summary>
        /// Turns the BTR style, margin, row title, round-off and no-data-no-row controls on;
        /// nothing here turns them off.
        /// </summary>
        internal void xEnabled()
        {
            CmbBTRStyle.Enabled = true;
            txtBTRMargin.Enabled = true;
            txtBTRRowTitle.Enabled = true;
            txtBTRRoundOff.Enabled = true;
            chkBTRNoDataNoRow.Enabled = true;
        }

        /// <summary>
        /// Returns true only when the tree has a selected node. Otherwise it shows a message box
        /// and returns false. An exception also gives false, with no message.
        /// </summary>
        private bool CheckNodeSelection()
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("No Item Is Selected");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
      

        /// <summary>
        /// Returns the first detail in the mTypeNo list whose EntKey matches. When none matches,
        /// the result is false and xDwgDetail is null. If the lookup throws, xDwgDetail keeps the
        /// empty object made on entry.
        /// </summary>
        private bool GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail)
        {
            xDwgDetail = new KXDwgDetails();
            try
            {
                xDwgDetail = (from p in DwgDetails.GetListType(mTypeNo) where p.EntKey == EntKey select p).FirstOrDefault();
                if (xDwgDetail == null)
                {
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
        /// True when KXBuildDefs.GetPoint finds a definition for the name under mTypeNo. A null
        /// result or any exception gives false.
        /// </summary>
        private bool IsPoint(string xPointName)
        {
            try
            {
                var xBDef = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (xBDef == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void xSelectPointFromTreeView(TreeView TV, string xPointName)
        {
            try
            {
                // Paired with EndUpdate in the finally block, so the tree is released on every
                // early return and on exceptions.
                TV.BeginUpdate();
                var xBDef = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);
                if (xBDef != null)
                {
                    //Find Type Node
                    int xIndex = TV.Nodes.IndexOfKey(System.Convert.ToString(xBDef.xType.ToString("00")));
                    if (xIndex == -1)
                    {
                        return;
                    }
                    // Under the type node, each group's children and grandchildren are compared by
                    // name with xBDKey as text. The first match has its group expanded and becomes
                    // the selected node.
                    for (int xIndexA = 0; xIndexA < TV.Nodes[xIndex].Nodes.Count; xIndexA++)
                    {
                        foreach (TreeNode xChld in TV.Nodes[xIndex].Nodes[xIndexA].Nodes)
                        {
                            if (System.Convert.ToString(xBDef.xBDKey) == xChld.Name)
                            {
                                TV.Nodes[xIndex].Nodes[xIndexA].Expand();
                                TV.SelectedNode = xChld;
                                return;
                            }
                            else
                            {
                                foreach (TreeNode xChld2 in xChld.Nodes)
                                {
                                    if (System.Convert.ToString(xBDef.xBDKey) == xChld2.Name)
                                    {
                                        TV.Nodes[xIndex].Nodes[xIndexA].Expand();
                                        xChld2.Expand();
                                        TV.SelectedNode = xChld2;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a definition, the search compares visible text instead. It walks
                    // every top-level node at the third and fourth levels and selects the first
                    // node whose text equals the name.
                    foreach (TreeNode xGG in TV.Nodes)
                    {
                        foreach (TreeNode xC in xGG.Nodes)
                        {
                            foreach (TreeNode xChild in xC.Nodes)
                            {
                                if (xChild.Text == xPointName)
                                {
                                    xC.Expand();
                                    TV.SelectedNode = xChild;
                                    return;
                                }
                                else
                                {
                                    foreach (TreeNode xGrandChild in xChild.Nodes)
                                    {
                                        if (xGrandChild.Text == xPointName)
                                        {
                                            xChild.Expand();
                                            TV.SelectedNode = xGrandChild;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                TV.EndUpdate();
            }

        }
        
        /// <summary>
        /// xFirst true fits the new drawing to its extents. False restores the view centre and size
        /// read before the document is replaced. If reading them fails, the size stays 1 and the
        /// centre is a new point.
        /// </summary>
        private void xDrawCS(bool xFirst)
        {
            try
            {
                double Vs = 1;
                gPoint vC = new gPoint();
                try
                {
                    if (!xFirst)
                    {
                        vC = VD.BaseControl.ActiveDocument.ViewCenter;
                        Vs = VD.BaseControl.ActiveDocument.ViewSize;
                    }
                }
                catch (Exception ex)
                {

                }
                // The chainage is formatted to seven digits for the file name, so 1250 gives
                // CS-0001250.dxf under the project's DWGCS folder.
                double xCtgg = KXChainages.CurKM;
                VD.CommandLine.History.Clear();

                // Drops every name containing "-CP-" from the list GetPointNames returns before
                // the section is drawn.
                KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

                bool xRet = KXDwg.DrawCSSingle(mDocument, false, false);

                // The file is opened and shown only when DrawCSSingle reports success. Otherwise
                // the previous drawing stays in view.
                if (xRet)
                {
                    string xDwgFilePath = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\" + "CS-" + string.Format("{0:0000000}", xCtgg) + ".dxf";
                    VD.BaseControl.ActiveDocument.Open(xDwgFilePath);
                    VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                    if (xFirst)
                    {
                        VD.BaseControl.ActiveDocument.ZoomExtents();
                    }
                    else
                    {
                        VD.BaseControl.ActiveDocument.ViewCenter = vC;
                        VD.BaseControl.ActiveDocument.ViewSize = Vs;

                    }
                    VD.BaseControl.ActiveDocument.Redraw(true);
                }
                // Point-name labels are drawn whenever mLstShowPtNames has entries, even if the
                // section draw failed.
                if (mLstShowPtNames.Count > 0)
                {
                    KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);
                    gvdDocumentClearNDraw(mDocument); 
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                MSPopUpVD.Dispose();
            }
            // Runs in every case, including when disposing is false and only the base cleanup
            // applies.
            base.Dispose(disposing);
        }
    }
}
