/*
 * Validates the drawing set-up form's inputs, deletes stored drawing-detail records for the
 * current type number and rebuilds the matching tree branches, and redraws the cross-section
 * preview. Most validators follow one pattern. A missing selection returns false, often after a
 * message box. An unparsable numeric text box is rewritten to a default, so later parsing of that
 * field succeeds. Any exception also yields false. Delete helpers pass mTypeNo and an item name to
 * DwgDetails or DwgDetails1, then repopulate a tree branch. Several save and delete handlers then
 * call xDrawCS, which keeps the current zoom unless told it is the first draw.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DrareRel;


using Microsoft.Win32;

using Newtonsoft.Json;

using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdCommandLine;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

using Timer = System.Windows.Forms.Timer;

namespace DaldaDex;

public partial class frmDwgSetUp : Form
{
    /// <summary>
    /// Returns false only when no type or no RL chart is selected, or when an exception occurs;
    /// every other gap is filled with a default so the caller can parse the fields afterwards.
    /// </summary>
    private bool RLChartValidation()
    {
        try
        {
            if (CmbType.SelectedIndex == -1)
            {
                return false;
            }

            if (lstRLCharts.SelectedIndex == -1)
            {
                return false;
            }

            // An unselected connection combo falls back to its first entry; if the combo has no
            // items, setting index 0 throws and the catch makes the method return false.
            if (CmbRLCBlockConnection.SelectedIndex == -1)
            {
                CmbRLCBlockConnection.SelectedIndex = 0;
            }

            if (CmbRLCBorderConnection.SelectedIndex == -1)
            {
                CmbRLCBorderConnection.SelectedIndex = 0;
            }

            // Defaults are "0" for the corner offsets, "4" for the first-column width and "1" for
            // width and height; a box holding "abc" is overwritten, while "2.5" is left as typed.
            if (!double.TryParse(txtRLCdXCorner.Text, out _))
            {
                txtRLCdXCorner.Text = "0";
            }

            if (!double.TryParse(txtRLCdYCorner.Text, out _))
            {
                txtRLCdYCorner.Text = "0";
            }

            if (!double.TryParse(txtRLCWidthOfCol1.Text, out _))
            {
                txtRLCWidthOfCol1.Text = "4";
            }

            if (!double.TryParse(txtRLCWidth.Text, out _))
            {
                txtRLCWidth.Text = "1";
            }

            if (!double.TryParse(txtRLCHeight.Text, out _))
            {
                txtRLCHeight.Text = "1";
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// A root node (level 0) deletes every RLChart entry of the type through DelByTypeItem; any
    /// deeper node deletes only the entry matched by its text. With no selection nothing happens,
    /// and exceptions are swallowed.
    /// </summary>
    private void DeleteRLChart(TreeView TV)
    {
        try
        {
            if (TV.SelectedNode == null)
            {
                return;
            }

            if (TV.SelectedNode.Level == 0)
            {
                DwgDetails1.DelByTypeItem(mTypeNo, "RLChart");
            }
            else
            {
                string xV = TV.SelectedNode.Text;
                DwgDetails1.DelByTypeItemV1(mTypeNo, "RLChart", xV);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Requires a type, a level to trim and a cutting edge, and rejects the pair when both nodes
    /// show the same text; each missing tree selection is reported in a message box before
    /// returning false.
    /// </summary>
    private bool TrimValidation()
    {
        try
        {
            if (CmbType.SelectedIndex == -1)
            {
                return false;
            }

            if (TVTrimLevelToTrim.SelectedNode == null)
            {
                MessageBox.Show("Select Level To Trim");
                return false;
            }

            if (TVTrimCuttingEdge.SelectedNode == null)
            {
                MessageBox.Show("Select CuttingEdge");
                return false;
            }

            if (TVTrimLevelToTrim.SelectedNode.Text == TVTrimCuttingEdge.SelectedNode.Text)
            {
                MessageBox.Show("Select Different Levels");
                return false;
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// A three-character key is passed as a string to DelByTypeEntKey3; any other key is parsed as
    /// an integer entity key, so a non-numeric key throws, is swallowed and skips the tree refresh.
    /// </summary>
    private void DeleteTrim(string xV1)
    {
        try
        {
            if (xV1.Length == 3)
            {
                DwgDetails.DelByTypeEntKey3(mTypeNo, xV1);
            }
            else
            {
                DwgDetails.DelByTypeEntKey(mTypeNo, Convert.ToInt32(xV1));
            }

            PopNodeTrim();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Rebuilds the children of root node "114" from the Trim records of the current type, keying
    /// each child by EntKey and labelling it with the level name returned by KXLevels.GetNameByNo.
    /// </summary>
    internal void PopNodeTrim()
    {
        try
        {
            // If node "114" is absent this throws, and the catch leaves the tree unchanged.
            TV.Nodes["114"].Nodes.Clear();


            const string xItem = "Trim";
            List<KXDwgDetails> xLstDD = DwgDetails.GetListType(mTypeNo).FindAll(p => p.xType == mTypeNo && p.xItem == xItem);
            for (int i = 0; i < xLstDD.Count; i++)
            {
                // The first four characters of V1 are dropped and the rest must be an integer,
                // e.g. "abcd12" gives level 12. A malformed value throws and ends the whole
                // rebuild, keeping only the children added so far.
                int xLLevelNo = Convert.ToInt32(xLstDD[i].V1.Remove(0, 4));
                // The V2 conversion result is discarded, but it still throws on a malformed value,
                // so it acts as a format check on each record.
                Convert.ToInt32(xLstDD[i].V2.Remove(0, 4));
                _ = xLstDD[i].V3;
                _ = xLstDD[i].V4;
                // The checkbox is set on every pass, so after the loop it reflects V5 of the last
                // Trim record only; with no records it keeps its previous state.
                if (xLstDD[i].V5 == "1")
                {
                    ChkTrimRetainExt.Checked = true;
                }
                else
                {
                    ChkTrimRetainExt.Checked = false;
                }

                string xName = KXLevels.GetNameByNo(xLLevelNo);
                TV.Nodes["114"].Nodes.Add(Convert.ToString(xLstDD[i].EntKey), xName);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Clears the list selection first, then reads TV's selected node. A Name of three characters
    /// deletes every DataBlock entry of the type; any other deletes only the entry whose V1 equals
    /// the node's text. With no selected node the read throws and nothing is deleted.
    /// </summary>
    private void DelSelBlockFromSelType()
    {
        try
        {
            lstDataBlockNo.SelectedIndex = -1;
            string xBlockName = TV.SelectedNode.Text;
            if (TV.SelectedNode.Name.Length == 3)
            {
                DwgDetails1.DelByTypeItem(mTypeNo, "DataBlock");
            }
            else
            {
                DwgDetails1.DelByTypeItemV1(mTypeNo, "DataBlock", xBlockName);
            }

            DGVDataBlock.Columns.Clear();
            PopNodeDataBlock();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Shows a message and returns false when TV has no selected node.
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

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Looks up the current type's record with the given EntKey. On a miss Find returns null, so
    /// the out value is null rather than the empty instance set at entry. It stays that empty
    /// instance only if an exception occurs before Find assigns it.
    /// </summary>
    private bool GetDwgDetailForUpdate(int EntKey, out KXDwgDetails xDwgDetail)
    {
        xDwgDetail = new KXDwgDetails();
        try
        {
            xDwgDetail = DwgDetails.GetListType(mTypeNo).Find(p => p.EntKey == EntKey);
            if (xDwgDetail == null)
            {
                return false;
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Requires a type, an ASD node and two level nodes whose Name parses to an integer of at least
    /// 1000. A name like "999" is rejected with a message, while a non-numeric name throws and
    /// returns false silently.
    /// </summary>
    private bool ASDValidation()
    {
        try
        {
            if (CmbType.SelectedIndex == -1)
            {
                return false;
            }

            if (TVASD.SelectedNode == null)
            {
                return false;
            }

            if (TVASDLevel1.SelectedNode == null)
            {
                MessageBox.Show("Please Select Level-1");
                return false;
            }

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

            // Offsets default to "0", row height to "0.3" and column width to "3" when they cannot
            // be parsed.
            if (!double.TryParse(txtASDDX.Text, out _))
            {
                txtASDDX.Text = "0";
            }

            if (!double.TryParse(txtASDDY.Text, out _))
            {
                txtASDDY.Text = "0";
            }

            if (!double.TryParse(txtASDRowHeight.Text, out _))
            {
                txtASDRowHeight.Text = "0.3";
            }

            if (!double.TryParse(txtASDColWidth.Text, out _))
            {
                txtASDColWidth.Text = "3";
            }

            // Each style index needs a fixed number of comma-separated headers: 12 for style 0, 8
            // for style 1, 10 for style 2. A wrong count replaces the whole text with that style's
            // default list. For example, "A,B" under style 1 splits into 2 parts and is
            // overwritten. An empty box splits into one part and is also replaced. Other style
            // indexes leave the text alone.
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
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Requires a selected loop node and a chosen font. The numeric boxes are defaulted before the
    /// font check, so they are rewritten even when the method then returns false.
    /// </summary>
    private bool ASDLoopValidation()
    {
        try
        {
            if (TVASDLoopNo.SelectedNode == null)
            {
                return false;
            }

            if (!double.TryParse(txtASDLooddX.Text, out _))
            {
                txtASDLooddX.Text = "0";
            }

            if (!double.TryParse(txtASDLoopdY.Text, out _))
            {
                txtASDLoopdY.Text = "0";
            }

            if (!double.TryParse(txtASDLoopRowH.Text, out _))
            {
                txtASDLoopRowH.Text = "0.3";
            }

            if (!double.TryParse(txtASDLoopColW.Text, out _))
            {
                txtASDLoopColW.Text = "3";
            }

            // An empty font name or "-" counts as no font selected.
            if (mCurFontName == "" || mCurFontName == "-")
            {
                MessageBox.Show("Select Font.");
                return false;
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// A three-character xNo deletes every ASDBlock entry for the type. Otherwise the name comes
    /// from TV's selected node text, not from xNo, so TV must have a selection or the catch skips
    /// the refresh.
    /// </summary>
    private void DeleteASD(string xNo)
    {
        try
        {
            if (xNo.Length == 3)
            {
                DwgDetails1.DelByTypeItem(mTypeNo, "ASDBlock");
            }
            else
            {
                string xName = TV.SelectedNode.Text;
                DwgDetails1.DelByTypeItemV1(mTypeNo, "ASDBlock", xName);
            }

            PopNodeASD();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Same split as DeleteASD, but the single-entry case uses the xName passed in; PopNodeASDLoop
    /// runs only if the delete did not throw.
    /// </summary>
    private void DeleteASDLoop(string xNo, string xName)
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
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// True when KXBuildDefs.GetPoint returns a definition for that name in the current type; a
    /// null result or any exception gives false.
    /// </summary>
    private bool IsPoint(string xPointName)
    {
        try
        {
            if (KXBuildDefs.GetPoint(mTypeNo, xPointName, true) == null)
            {
                return false;
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    #region HatchSection

    /// <summary>
    /// Level 1 must be a non-root node. When RBHatchLR is checked, level 2 must also be a non-root
    /// node whose text differs from level 1's.
    /// </summary>
    private bool xHatchValidation()
    {
        try
        {
            if (TVHatchLevel1.SelectedNode == null || TVHatchLevel1.SelectedNode.Parent == null)
            {
                MessageBox.Show("Select Level1 To Hatch.");
                return false;
            }

            if (RBHatchLR.Checked)
            {
                if (TVHatchLevel2.SelectedNode == null || TVHatchLevel2.SelectedNode.Parent == null)
                {
                    MessageBox.Show("Select Level2 To Hatch.");
                    return false;
                }

                if (TVHatchLevel1.SelectedNode.Text == TVHatchLevel2.SelectedNode.Text)
                {
                    MessageBox.Show("Select Different Levels For Hatch.");
                    return false;
                }
            }

            // Only level 1's Name is checked against 1000 here; a non-numeric Name throws and
            // returns false without a message.
            if (Convert.ToDouble(TVHatchLevel1.SelectedNode.Name) < 1000)
            {
                MessageBox.Show("Select Level To Hatch.");
                return false;
            }

            // A pattern is accepted from either a list selection or a non-blank typed name.
            if (lstHatchPatterns.SelectedIndex == -1 && txtHatchPatternName.Text.Trim() == "")
            {
                MessageBox.Show("Select Hatch Pattern.");
                return false;
            }

            double xValue = 0;
            if (!double.TryParse(txtHatchAngle.Text, out xValue))
            {
                txtHatchAngle.Text = "0";
            }

            if (!double.TryParse(txtHatchScale.Text, out xValue))
            {
                txtHatchScale.Text = "1";
            }

            // Runs after the TryParse default, so the conversion cannot fail here. Zero and
            // negative scales such as "-2", and tiny ones like "0.00001", are also reset to "1".
            if (Convert.ToDouble(txtHatchScale.Text) < 0.0001)
            {
                txtHatchScale.Text = "1";
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Builds one Hatch record from the form and adds it through DwgDetails.AddSingle. It reads the
    /// selected nodes without null checks, so it relies on xHatchValidation having passed, and it
    /// returns false if anything throws.
    /// </summary>
    private bool xHatchSave()
    {
        try
        {
            string xV1 = TVHatchLevel1.SelectedNode.Name;
            string xV3 = txtHatchPatternName.Text;
            string xV4 = txtHatchScale.Text;
            string xV5 = txtHatchAngle.Text;
            string xV6 = "-";
            // Mode is "LR" unless RBHatchSeq is checked; the level-2 node name is stored only in
            // "LR" mode, while "Seq" keeps "-".
            string xV0 = "LR";
            if (RBHatchSeq.Checked)
            {
                xV0 = "Seq";
            }

            if (xV0 == "LR")
            {
                xV6 = TVHatchLevel2.SelectedNode.Name;
            }

            // Side defaults to "High"; RBHatchBoth is tested last, so it wins over RBHatchLow if
            // both were checked.
            string xV7 = "High";
            if (RBHatchLow.Checked)
            {
                xV7 = "Low";
            }

            if (RBHatchBoth.Checked)
            {
                xV7 = "Both";
            }

            // The condition text is saved only while its checkbox is ticked, otherwise as an empty
            // string.
            string xCond = "";
            if (chkHatchCondt.Checked)
            {
                xCond = txtHatchCondt.Text;
            }

            int xChildEK = GetChildEntKey(1151);

            // Unused slots are filled with "-", and the colour index is stored as text.
            KXDwgDetails xV2 = new("-", "-", "-", "-", "-", xCond, Convert.ToString(mColorIndex), xV7, xV0, xV6, xV5, xV4, xV3, xV1, "Hatch", mCurFontName, xChildEK, mTypeNo);
            DwgDetails.AddSingle(xV2);

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Resets the hatch controls to defaults, then fills them from the first Hatch record of the
    /// type whose V1 equals xLineNo; with no match the defaults remain.
    /// </summary>
    private void xHatchPopInReverse(string xLineNo)
    {
        try
        {
            lstHatchPatterns.SelectedIndex = -1;
            txtHatchPatternName.Text = "";
            txtHatchAngle.Text = "0";
            txtHatchScale.Text = "1";
            TVParamPointNo1.CollapseAll();

            List<KXDwgDetails> xLstDwgDetail = DwgDetails.GetListType(mTypeNo).FindAll(p => p.xItem == "Hatch");
            for (int i = 0; i < xLstDwgDetail.Count; i++)
            {
                if (xLstDwgDetail[i].V1 == xLineNo)
                {
                    txtHatchPatternName.Text = xLstDwgDetail[i].V2;
                    // Setting the list's Text selects the matching pattern entry when the list
                    // contains one.
                    lstHatchPatterns.Text = xLstDwgDetail[i].V2;
                    txtHatchAngle.Text = xLstDwgDetail[i].V4;
                    txtHatchScale.Text = xLstDwgDetail[i].V3;

                    return;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    #endregion

    #region Block Details

    /// <summary>
    /// Unparsable offsets and angle are reset to "0"; unparsable scales are reset to "1".
    /// </summary>
    private bool BlockValidation()
    {
        // A block must be selected in lstBlocks; this is the only check that shows a message and
        // returns false.
        try
        {
            if (lstBlocks.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Block");
                return false;
            }

            if (!double.TryParse(txtBlockdX.Text, out _))
            {
                txtBlockdX.Text = "0";
            }

            if (!double.TryParse(txtBlockdY.Text, out _))
            {
                txtBlockdY.Text = "0";
            }

            if (!double.TryParse(txtBlockXScale.Text, out _))
            {
                txtBlockXScale.Text = "1";
            }

            if (!double.TryParse(txtBlockYScale.Text, out _))
            {
                txtBlockYScale.Text = "1";
            }

            if (!double.TryParse(txtBlockRotationAngle.Text, out _))
            {
                txtBlockRotationAngle.Text = "0";
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    #endregion BlockDetails

    #region SelectPoint

    /// <summary>
    /// Selects and reveals the tree node for a point name. A point known to KXBuildDefs is matched
    /// by xBDKey under the root keyed by its two-digit type (type 3 gives "03"), two and three
    /// levels down. Otherwise every root is scanned by node text at the same depths.
    /// </summary>
    private void xSelectPointFromTreeView(TreeView TV, string xPointName)
    {
        try
        {
            // BeginUpdate is paired with EndUpdate in finally, so the tree resumes painting even
            // on the early returns.
            TV.BeginUpdate();
            KXBuildDef xBuildDef = KXBuildDefs.GetPoint(mTypeNo, xPointName, true);

            if (xBuildDef != null)
            {
                //Select from type
                int xKey = TV.Nodes.IndexOfKey(Convert.ToString(xBuildDef.xType.ToString("00")));
                // With no root for the type nothing is selected; the search does not fall back to
                // text matching.
                if (xKey == -1)
                {
                    return;
                }

                for (int i = 0; i < TV.Nodes[xKey].Nodes.Count; i++)
                {
                    foreach (TreeNode xNode in TV.Nodes[xKey].Nodes[i].Nodes)
                    {
                        if (Convert.ToString(xBuildDef.xBDKey) == xNode.Name)
                        {
                            TV.Nodes[xKey].Nodes[i].Expand();
                            TV.SelectedNode = xNode;
                            return;
                        }

                        foreach (TreeNode xNN in xNode.Nodes)
                        {
                            if (Convert.ToString(xBuildDef.xBDKey) == xNN.Name)
                            {
                                TV.Nodes[xKey].Nodes[i].Expand();
                                xNN.Expand();
                                TV.SelectedNode = xNN;
                                return;
                            }
                        }
                    }
                }
            }
            else //Select from Others
            {
                foreach (TreeNode xLv0 in TV.Nodes)
                {
                    foreach (TreeNode xLv1 in xLv0.Nodes)
                    {
                        foreach (TreeNode xLv2 in xLv1.Nodes)
                        {
                            if (xLv2.Text == xPointName)
                            {
                                xLv1.Expand();
                                TV.SelectedNode = xLv2;
                                return;
                            }

                            foreach (TreeNode xLv3 in xLv2.Nodes)
                            {
                                if (xLv3.Text == xPointName)
                                {
                                    xLv2.Expand();
                                    TV.SelectedNode = xLv3;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            TV.EndUpdate();
        }
    }

    #endregion SelectPoint

    #region CSDwg

    /// <summary>
    /// Redraws the cross-section and reloads it into the view. On later draws (xFirst false) the
    /// view centre and size are captured first and restored after reloading, so the user's zoom
    /// survives; the first draw zooms to extents instead.
    /// </summary>
    private void xDrawCS(bool xFirst = false)

    {
        try
        {
            double xVS = 1;
            gPoint xVC = new();
            // A failure reading the view keeps the defaults set above.
            try
            {
                //To store the view details
                if (!xFirst)
                {
                    xVC = VD.BaseControl.ActiveDocument.ViewCenter;
                    xVS = VD.BaseControl.ActiveDocument.ViewSize;
                }
            }
            catch (Exception)
            {
            }

            double xCurKm = KXChainages.CurKM;
            VD.CommandLine.History.Clear();

            //Clear
            _ = KXCS.GetPointNames().RemoveAll(p => p.Contains("-CP-"));

            // The file is reopened only when DrawCSSingle reports success. Its name joins the
            // project drive and name with the chainage padded to seven digits, e.g. chainage 250
            // opens DWGCS\CS-0000250.dxf; a fractional chainage is rounded in the name.
            if (KXDwg.DrawCSSingle(mDocument, false, false))
            {
                string xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", xCurKm) + ".dxf";
                _ = VD.BaseControl.ActiveDocument.Open(xFile);
                VD.BaseControl.ActiveDocument.Palette.Background = Color.White;
                //Zoom

                if (xFirst)
                {
                    VD.BaseControl.ActiveDocument.ZoomExtents();
                }
                else
                {
                    VD.BaseControl.ActiveDocument.ViewCenter = xVC;
                    VD.BaseControl.ActiveDocument.ViewSize = xVS;
                }

                VD.BaseControl.ActiveDocument.Redraw(true);
            }

            //Show Custom PtNames
            if (mLstShowPtNames.Count > 0)
            {
                // Point names are drawn only when the list is non-empty, then
                // gvdDocumentClearNDraw is called on the same document; this runs even if
                // DrawCSSingle failed.
                KXDwg.DrawPtNames(mDocument, KXChainages.CurKM, mLstShowPtNames);

                gvdDocumentClearNDraw(mDocument);
            }
        }
        catch (Exception)
        {
        }
    }
    #endregion

    #region ToolsMenus

    /// <summary>
    /// Saves settings under a wait cursor; finally restores the default cursor even if saving
    /// throws.
    /// </summary>
    private void mnuToolsSave_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            KXFunctions.xSaveSettings();
        }
        catch
        {
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    #endregion

    #region CutWidth

    /// <summary>
    /// Opens the font dialog modally and disposes it, then reads the result from shared CQBVar.Misc
    /// state. On an update the name and label are set and the section is redrawn. The flag is then
    /// cleared so a later click does not reapply a stale update.
    /// </summary>
    private void btnCutWidthFont_Click(object sender, EventArgs e)
    {
        try
        {
            frmKXFont xFrm = new(mCurFontName);
            _ = xFrm.ShowDialog();
            xFrm.Dispose();
            if (CQBVar.Misc.FontUpdateStatus)
            {
                mCurFontName = CQBVar.Misc.FontName;
                lblCutWidthFont.Text = mCurFontName;
                xDrawCS(false);
                CQBVar.Misc.FontUpdateStatus = false;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Stores a cut-width record with both level names and the margin, filling every other
    /// parameter with "-", then refreshes the tree and drawing and selects the new entry.
    /// </summary>
    private void btnCutWidthSave_Click(object sender, EventArgs e)
    {
        try
        {
            if (!CutWidthValidation())
            {
                return;
            }

            string xLv1 = TVCutWidthLv1.SelectedNode.Name;
            string xLv2 = TVCutWidthLv2.SelectedNode.Name;
            string xParam2 = txtCutWidthMargin.Text;
            string xParam3 = "-";
            string xParam4 = "-";
            string xParam5 = "-";
            string xParam6 = "-";
            string xParam7 = "-";
            string xParam8 = "-";
            string xParam9 = "-";
            string xParam10 = "-";
            string xParam11 = "-";
            string xParam12 = "-";
            string xParam13 = "-";
            int xChildEK = GetChildEntKey(1221);

            KXDwgDetails xNewDetail = new(xParam13, xParam12, xParam11, xParam10, xParam9, xParam8, xParam7, xParam6, xParam5,
                xParam4, xParam3, xParam2, xLv2, xLv1, mLinItem, mCurFontName, xChildEK, mTypeNo);
            DwgDetails.AddSingle(xNewDetail);
            PopNodeCutWidth();
            xDrawCS(false);

            TV.Nodes["122"].Expand();
            // Selects the child of root "122" keyed by the new record's EntKey; if no such child
            // exists the indexer yields null and the selection is cleared.
            TV.SelectedNode = TV.Nodes["122"].Nodes[xNewDetail.EntKey.ToString()];
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Both level trees need a non-root selection; an unparsable margin becomes "0".
    /// </summary>
    private bool CutWidthValidation()
    {
        try
        {
            if (TVCutWidthLv1.SelectedNode == null || TVCutWidthLv2.SelectedNode == null
                                                   || TVCutWidthLv1.SelectedNode.Level == 0 || TVCutWidthLv2.SelectedNode.Level == 0)
            {
                MessageBox.Show("Invalid Level");
                return false;
            }

            if (!double.TryParse(txtCutWidthMargin.Text, out _))
            {
                txtCutWidthMargin.Text = "0";
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    #endregion

    #region BTR

    /// <summary>
    /// Acts only on a level-1 node. The parent's Name is read before the delete and passed to
    /// PopTVBTR after the drawing is refreshed. A non-numeric node Name throws and deletes nothing.
    /// </summary>
    private void btnBTRDeletePoint_Click(object sender, EventArgs e)
    {
        try
        {
            if (TVBTR.SelectedNode == null || TVBTR.SelectedNode.Level != 1)
            {
                return;
            }

            string xParent = TVBTR.SelectedNode.Parent.Name;
            DwgDetails.DelSingle(mTypeNo, Convert.ToInt32(TVBTR.SelectedNode.Name));

            xDrawCS(false);
            PopTVBTR(xParent);
            TV.Nodes["110"].Expand();
            // The margin text is written to the per-user application registry key after each
            // successful delete.
            Application.UserAppDataRegistry.SetValue("KXBTRMargin", txtBTRMargin.Text);
        }
        catch (Exception)
        {
        }
    }

    #endregion BTR

    #region LinCondition

    /// <summary>
    /// Each condition checkbox enables its text box. Each double-click opens the shared condition
    /// selector and copies CQBVar.KX.CondName into its box, whatever that holds once the selector
    /// returns.
    /// </summary>
    private void chkLinCondt_CheckedChanged(object sender, EventArgs e)
    {
        txtLinCondt.Enabled = chkLinCondt.Checked;
    }

    private void txtLinCondt_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtLinCondt.Text = CQBVar.KX.CondName;
    }

    private void chkHorWidthCondt_CheckedChanged(object sender, EventArgs e)
    {
        txtHorWidthCondt.Enabled = chkHorWidthCondt.Checked;
    }

    private void txtHorWidthCondt_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtHorWidthCondt.Text = CQBVar.KX.CondName;
    }

    private void chkSlopeCondt_CheckedChanged(object sender, EventArgs e)
    {
        txtSlopeCondt.Enabled = chkSlopeCondt.Checked;
    }

    private void txtSlopeCondt_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtSlopeCondt.Text = CQBVar.KX.CondName;
    }

    private void chkLeaderCondt_CheckedChanged(object sender, EventArgs e)
    {
        txtLeaderCondt.Enabled = chkLeaderCondt.Checked;
    }

    private void txtLeaderCondt_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtLeaderCondt.Text = CQBVar.KX.CondName;
    }

    private void chkTTRCondt_CheckedChanged(object sender, EventArgs e)
    {
        txtTTRCondt.Enabled = chkTTRCondt.Checked;
    }

    private void txtTTRCondt_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtTTRCondt.Text = CQBVar.KX.CondName;
    }

    private void chkHatchCondt_CheckedChanged(object sender, EventArgs e)
    {
        txtHatchCondt.Enabled = chkHatchCondt.Checked;
    }

    private void txtHatchCondt_TextChanged(object sender, EventArgs e)
    {
    }

    private void txtHatchCondt_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtHatchCondt.Text = CQBVar.KX.CondName;
    }

    private void chkBlockCondt_CheckedChanged(object sender, EventArgs e)
    {
        txtBlockCondt.Enabled = chkBlockCondt.Checked;
    }

    private void txtBlockCondt_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        KXFunctions.ShowFrmKXSelCondition();
        txtBlockCondt.Text = CQBVar.KX.CondName;
    }

    #endregion

    #region RLChart

    private void RBPerSlope_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void RBSideSlope_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void rbtDegrees_CheckedChanged(object sender, EventArgs e)
    {
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
            // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
            MSPopUpVD.Dispose();
        }

        // Base disposal runs whether or not disposing is true or components exist.
        base.Dispose(disposing);
    }
}
