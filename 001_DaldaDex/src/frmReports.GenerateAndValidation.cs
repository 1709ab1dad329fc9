/*
 * Handles the report form's buttons and tabs, and checks the user's selections before a report is
 * built. The deduction buttons pass work to KXRepDeductions. The generate button turns tree
 * selections into an id string and opens a ReportData dialog. A tab change saves the tab index to
 * the per-user registry and refills that tab's controls. The Validation family copies the selected
 * tree nodes and the offset text into the shared fields mReportName, mTVR1Val/Txt, mTVR2Val/Txt
 * and mOffset. SaveSettings writes those fields to the registry, GetSettings reads them back, and
 * PopSettings reapplies them, so GetSettings has to run before PopSettings. Most members catch any
 * exception and carry on without a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    public partial class frmReports : Form
    {
        private void btnDeductionDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog has only Yes and No buttons, so answering No is the only way to stop
                // here; Yes goes on to delete using the grid's current state.
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                // KXRepDeductions works out which entries to remove from the grid it is given, so
                // the grid must still show the rows the user picked.
                KXRepDeductions.xDelete(DGVDeduction);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnDeductionRead_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset after the try block rather than inside it, so it goes
                // back to default even when reading or filling the grid throws.
                Cursor = Cursors.WaitCursor;

                // Reloading from file has to come before PopDGV, because PopDGV fills the grid
                // from whatever KXRepDeductions holds in memory at that point.
                KXRepDeductions.ReadFromFile(); 
                
                KXRepDeductions.PopDGV(DGVDeduction);
            }
            catch (Exception ex)
            {
            }
            Cursor = Cursors.Default;
        }

        private void btnDeductionWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Only KXRepDeductions' in-memory data is written out; no grid argument is passed,
                // so the data must already be up to date before Write is pressed.
                KXRepDeductions.WriteToFile();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnDeductionExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
            }
        }

        private void lstGenGenerate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void TVGenGenerarte_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // A report type must be chosen in TVRepType; with no selection the handler leaves
                // without changing the cursor or showing a message.
                if (TVRepType.SelectedNode == null)
                    return;

                string Typ = TVRepType.SelectedNode.Text;
                // Chs collects the integer Names of the checked top-level nodes in TVGenTypes.
                // Child nodes are not examined. A Name that is not an integer makes
                // Convert.ToInt32 throw, and the whole handler then ends in the catch.
                List<int> Chs = new List<int>();
                for (int i = 0; i < TVGenTypes.Nodes.Count; i++)
                {
                    if (TVGenTypes.Nodes[i].Checked)
                        Chs.Add(Convert.ToInt32(TVGenTypes.Nodes[i].Name));
                }

                string xStleID = "";
                // In single-selection mode the id is the Name of the one selected TVGenGenerarte
                // node. Otherwise each checked top-level node adds ",Name". For example, checked
                // nodes "3" and "7" build ",3,7".
                if (mSingleSel)
                {
                    if (TVGenGenerarte.SelectedNode == null)
                        return;

                    xStleID = TVGenGenerarte.SelectedNode.Name;
                }
                else
                {
                    foreach (TreeNode aTV in TVGenGenerarte.Nodes)
                    {
                        if (aTV.Checked)
                            xStleID = xStleID + "," + aTV.Name;
                    }
                }

                // An empty id means nothing usable was selected in multi-select mode (or the
                // selected node's Name was empty), so no report window opens.
                if (xStleID == "")
                {
                    MessageBox.Show("InValid Selection.");
                    return;
                }

                Cursor = Cursors.WaitCursor;

                string SAdd = "";
                string Ckb = "";
                // For the "Area", "Length", "Group Area" and "Volume" types, Substring(1) drops
                // the first character of the id. For the multi-select string ",3,7" that gives
                // "3,7". A Typ that matches no branch leaves both strings empty, and ReportData is
                // still opened with them.
                if (Typ == "Area")
                {
                    SAdd = "Areas Sel";
                    Ckb = xStleID.Substring(1);
                }
                if (Typ == "Length")
                {
                    SAdd = "Length Sel";
                    Ckb = xStleID.Substring(1);
                }
                if (Typ == "Group Area")
                {
                    SAdd = "Area Groups Sel";
                    Ckb = xStleID.Substring(1);
                }
                if (Typ == "Volume")
                {
                    SAdd = "Volume Sel";
                    Ckb = xStleID.Substring(1); ;
                }
                // The three "Area Details" variants pass the id unchanged, leading comma included.
                // For example, ",3,7" stays ",3,7".
                if (Typ == "Area Details")
                {
                    SAdd = "Area Details";
                    Ckb = xStleID;
                }
                if (Typ == "Area Details A")
                {
                    SAdd = "Area Details A";
                    Ckb = xStleID;
                }
                if (Typ == "Area Details B")
                {
                    SAdd = "Area Details B";
                    Ckb = xStleID;
                }


                // The report window gets the section label, the id list, two empty strings and the
                // checked type ids. It is shown modally and disposed as soon as it closes.
                ReportData frm = new ReportData(SAdd, Ckb, "", "", Chs);

                frm.ShowDialog();
                frm.Dispose();
            }
            catch
            {
            }
            Cursor = Cursors.Default;
        }

        private void btnGenerateExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        private void btnGenSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Only top-level nodes are checked here, the same level that btnGenerate_Click
                // reads in multi-select mode.
                foreach (TreeNode aTV in TVGenGenerarte.Nodes)
                    aTV.Checked = true;
            }
            catch
            {
            }
        }

        private void btnGenUnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode aTV in TVGenGenerarte.Nodes)
                    aTV.Checked = false;
            }
            catch
            {
            }
        }

        private void tabReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The new tab index and the current area-style text are written to the registry
                // before anything is repopulated, because case 0 clears the style list and then
                // reads the saved text back.
                mTabIndex = TC.SelectedIndex;
                Application.UserAppDataRegistry.SetValue("KXReporttab", mTabIndex);
                Application.UserAppDataRegistry.SetValue("ReportsAreaStyle", lstAreaStyle.Text);

                switch (mTabIndex)
                {
                    case 0: // Areas
                        PopAreaStyle();
                        lstAreaStyle.SelectedIndex = 1;
                        KXLevels.PopTV(TVAreaLowLevel, false, false);
                        KXLevels.PopTV(TVAreaUpLevelLevel, false, false);
                        lstAreaStyle.Text = Application.UserAppDataRegistry.GetValue("ReportsAreaStyle", "-").ToString();


                        // Each tab from 0 to 5 passes true only in the SetMnu position that
                        // matches its own index; the Deductions tab and any other index pass all
                        // false.
                        SetMnu(true, false, false, false, false, false);
                        break;
                    case 1: // length
                        // PopLenStyle adds six fixed items, so index 1 ("Vertical") always exists
                        // as the fallback before the saved "ReportsLengthStyle" text is applied.
                        PopLenStyle();
                        lstLenStyle.SelectedIndex = 1;
                        KXBuildDefs.PopPointsTVAllTypes(TVDLP1);
                        KXBuildDefs.PopPointsTVAllTypes(TVDLP2);
                        lstLenStyle.Text = Application.UserAppDataRegistry.GetValue("ReportsLengthStyle", "-").ToString();

                        SetMnu(false, true, false, false, false, false);
                        break;
                    case 2: // Group Areas
                        // Area names are sorted after loading, while the group tree keeps the
                        // order in which KXGrpAreas adds its nodes.
                        KXAreaDefns.xPopTVNames(TVGAreas);
                        TVGAreas.Sort();
                        KXGrpAreas.xPopTV(TVGAreaGr);

                        SetMnu(false, false, true, false, false, false);
                        break;
                    case 3: // RL Chart
                        KXLevels.PopTV(TVRLCLevels, false, false);
                        SetMnu(false, false, false, true, false, false);
                        KXRLCharts.xPopTV(TVRLChart);
                        break;
                    case 4: // Custom Data
                        SetMnu(false, false, false, false, true, false);
                        KXCustomReps.xPopTV(TVCustomReports);
                        break;
                    case 5: // Misc
                        // The Misc tab fills only TVMiscR1 and leaves TVMiscR2 empty. Validation
                        // methods treat an empty TVMiscR2 as "no second selection" and store empty
                        // strings for it.
                        KXLevels.PopFillLayers(TVMiscR1);
                        TVMiscR2.Nodes.Clear();
                        SetMnu(false, false, false, false, false, true);
                        break;
                    case 6: // Deductions
                        KXRepDeductions.PopDGV(DGVDeduction);
                        SetMnu(false, false, false, false, false, false);
                        break;
                    default:
                        SetMnu(false, false, false, false, false, false);
                        break;
                }
            }
            catch
            {
            }
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // All owner-drawn tree views share this handler, and the drawing itself is done by
                // BCFunctions.TVDrawNode.
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        #region "Functions"

        private void xSetTab()
        {
            try
            {
                // Maps the caller's label to the tab that should open first. A label matching none
                // of these leaves the tab control on its current tab.
                if (mCaller == "Areas")
                    TC.SelectedTab = tabAreas;
                else if (mCaller == "Length")
                    TC.SelectedTab = tabLength;
                else if (mCaller == "Group Areas")
                    TC.SelectedTab = tabGroupAreas;
                else if (mCaller == "RL Chart")
                    TC.SelectedTab = tabRLChart;
                else if (mCaller == "Custom")
                    TC.SelectedTab = tabCustom;
                else if (mCaller == "Misc.")
                    TC.SelectedTab = tabMisc;
                else if (mCaller == "Deductions")
                    TC.SelectedTab = tabDeduction;
                else if (mCaller == "Reports By Type")
                    TC.SelectedTab = tabGenerate;
            }
            catch
            {
            }
        }

        private void SaveSettings()
        {
            try
            {
                // These registry keys are the same ones GetSettings reads back, so renaming a key
                // on one side alone loses the saved value.
                Application.UserAppDataRegistry.SetValue("KXReportName", mReportName);
                Application.UserAppDataRegistry.SetValue("KXTVR1Value", mTVR1Val);
                Application.UserAppDataRegistry.SetValue("KXTVR2Value", mTVR2Val);
                Application.UserAppDataRegistry.SetValue("KXReportOffset", mOffset);
                Application.UserAppDataRegistry.SetValue("KXReporttab", mTabIndex);

            }
            catch (Exception ex)
            {
            }
        }

        private void GetSettings()
        {
            try
            {
                // Each read has a default for a first run: report "Level Data - V", tree values
                // "-", offset "0" and tab 0.
                mReportName = Application.UserAppDataRegistry.GetValue("KXReportName", "Level Data - V").ToString();
                mTVR1Val = Application.UserAppDataRegistry.GetValue("KXTVR1Value", "-").ToString();
                mTVR2Val = Application.UserAppDataRegistry.GetValue("KXTVR2Value", "-").ToString();
                mOffset = Application.UserAppDataRegistry.GetValue("KXReportOffset", "0").ToString();
                // The tab index is read last, so if the stored value is not an integer and the
                // conversion throws, the fields above have already been loaded.
                mTabIndex = Convert.ToInt32(Application.UserAppDataRegistry.GetValue("KXReporttab", "0").ToString());
            }
            catch (Exception ex)
            {
            }

        }

        private void PopSettings()
        {
            try
            {
                // Choosing the current index again does not raise a change in a TabControl. Moving
                // to tab 1 and back to 0 makes sure tab 0 is handled as a real selection change
                // too.
                if (mTabIndex == 0)
                {
                    TC.SelectedIndex = 1;
                    TC.SelectedIndex = 0;
                }
                else
                {
                    TC.SelectedIndex = mTabIndex;
                }
                // Report nodes are keyed by their own names (see ReportNames), so the saved report
                // name can be looked up directly as a key.
                TVMisc.SelectedNode = TVMisc.Nodes[mReportName];
                txtMiscOffset.Text = mOffset;
                if (TVMiscR1.Nodes.Count != 0)
                {
                    // The saved child key's first three characters are used as the key of its
                    // top-level node. A saved value shorter than three characters, such as the
                    // default "-", makes Substring throw. A key that is not found gives -1, and
                    // indexing with -1 throws. Either way the remaining restore steps are skipped.
                    int rno = TVMiscR1.Nodes.IndexOfKey(mTVR1Val.Substring(0,3));
                    TVMiscR1.Nodes[rno].ExpandAll();
                    int ino = TVMiscR1.Nodes[rno].Nodes.IndexOfKey(mTVR1Val);
                    TVMiscR1.SelectedNode = TVMiscR1.Nodes[rno].Nodes[ino];
                }
                // TVMiscR2 is restored in the same way, but only when it has nodes; the Misc tab
                // leaves it empty, and then this block is skipped.
                if (TVMiscR2.Nodes.Count != 0)
                {
                    int rno = TVMiscR2.Nodes.IndexOfKey(mTVR2Val.Substring(0, 3));
                    TVMiscR2.Nodes[rno].ExpandAll();
                    int ino = TVMiscR2.Nodes[rno].Nodes.IndexOfKey(mTVR2Val);
                    TVMiscR2.SelectedNode = TVMiscR2.Nodes[rno].Nodes[ino];
                }
            }
            catch (Exception ex)
            {
            }

        }

        private void ReportNames()
        {
            try
            {
                TVMisc.Nodes.Clear();
                // Each name is added with the same key and text, so the Name comparisons in
                // Validation match the labels shown in TVMisc.
                string[] xNames = new string[]{ "Level Data - H","Level Data - V",
                                                    "Sectional Areas",
                                                    "Sectional Details",
                                                    "Sectional Details-A",
                                                    "Sectional Details-B",
                                                    "L - Section",
                                                    "Average Level",
                                                    "Height" ,
                                                    "Points",
                                                    "Conditions",
                                                    "Emb-Fill-Layers",
                                                    "Emb-Fill-Layers-Points",
                                                    "Cut Fill Widths",
                                                    "Area Loop",
                                                    "Area Loop Details",
                                                    "Sectional Details Loop"};

                foreach (string xName in xNames)
                    TVMisc.Nodes.Add(xName,xName);

            }
            catch (Exception ex)
            {
            }
        }

        private bool Validation()
        {
            try
            {
                if (TVMisc.SelectedNode == null)
                {
                    MessageBox.Show("Select Report Name", "CalQuan");
                    return false;
                }

                // The selected report name is stored before the type checks run, so it is updated
                // even when a later check fails.
                mReportName = TVMisc.SelectedNode.Name;

                // 1) level data vertical , horizontal

                if (mReportName == "Level Data - H" || mReportName == "Level Data - V")
                {
                    if (Validation_LevelData() == false)
                        return false;
                }
                else if (mReportName == "Sectional Areas" || mReportName == "Sectional Details" || mReportName == "Sectional Details-A" || mReportName == "Sectional Details-B")
                {
                    if (Validation_SecArea_SecDetails() == false) return false;
                }
                else if (mReportName == "L - Section" || mReportName == "Average Level")
                {
                    if (Validation_LSec_AvgLevel() == false) return false;
                }
                else if (mReportName == "Height")
                {
                    if (Validation_Height() == false) return false;
                }
                else if (mReportName == "Points")
                {
                    if (Validation_Points() == false) return false;
                }
                else if (mReportName == "Conditions")
                {
                    if (Validation_Conditions() == false) return false;
                }
                else if (mReportName == "Emb-Fill-Layers")
                {
                    if (Validation_EmbLayers() == false) return false;
                }
                else if (mReportName == "Emb-Fill-Layers-Points")
                {
                    if (Validation_EmbLayers() == false) return false;
                }
                else if (mReportName == "Cut Fill Widths")
                {
                    if (Validation_CutFillW() == false)
                        return false;
                }
                else if (mReportName == "Area Loop" || mReportName == "Area Loop Details" || mReportName == "Sectional Details Loop")
                {
                    if (Validation_LoopAreas() == false) return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception thrown during the checks counts as failed validation, so callers
                // see false without a message.
                return false;
            }
        }

        private bool Validation_LevelData()
        {
            try
            {
                // A top-level node in TVMiscR1 is rejected; only a node that has a parent is
                // accepted as a level. Its key and display text are then kept in mTVR1Val and
                // mTVR1Txt.
                if (TVMiscR1.SelectedNode != null)
                {
                    if (TVMiscR1.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("Select Level Name", "CalQuan");
                        return false;
                    }
                    else
                    {
                        mTVR1Val = TVMiscR1.SelectedNode.Name;
                        mTVR1Txt = TVMiscR1.SelectedNode.Text;
                    }
                }
                else
                {
                    MessageBox.Show("Select Tree Node", "CalQuan");
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_SecArea_SecDetails()
        {
            try
            {
                if (TVMiscR1.SelectedNode != null)
                {
                    if (TVMiscR1.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("Select Level Name", "CalQuan");
                        return false;
                    }
                    else
                    {
                        mTVR1Val = TVMiscR1.SelectedNode.Name;
                        mTVR1Txt = TVMiscR1.SelectedNode.Text;
                    }
                }
                else
                {
                    MessageBox.Show("Select Tree Node", "CalQuan");
                    return false;
                }

                // The second tree is needed only when it has been filled. If it has nodes, a child
                // node must be selected. If it is empty, both R2 fields are set to empty strings
                // so values from an earlier report do not carry over.
                if (TVMiscR2.Nodes.Count != 0)
                {
                    if (TVMiscR2.SelectedNode != null)
                    {
                        if (TVMiscR2.SelectedNode.Parent == null)
                        {
                            MessageBox.Show("Select Level Name", "CalQuan");
                            return false;
                        }
                        else
                        {
                            mTVR2Val = TVMiscR2.SelectedNode.Name;
                            mTVR2Txt = TVMiscR2.SelectedNode.Text;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select Tree Node", "CalQuan");
                        return false;
                    }
                }
                else
                {
                    mTVR2Val = mTVR2Txt = "";
                }




                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        private bool Validation_LSec_AvgLevel()
        {
            try
            {
                if (TVMiscR1.SelectedNode != null)
                {
                    if (TVMiscR1.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("Select Level Name", "CalQuan");
                        return false;
                    }
                    else
                    {
                        mTVR1Val = TVMiscR1.SelectedNode.Name;
                        mTVR1Txt = TVMiscR1.SelectedNode.Text;
                    }
                }
                else
                {
                    MessageBox.Show("Select Tree Node", "CalQuan");
                    return false;
                }


                // An empty offset becomes "0" both in the box and in mOffset.
                if (txtMiscOffset.Text == "")
                {
                    txtMiscOffset.Text = "0";
                    mOffset = "0";
                }
                else
                {
                    // Otherwise the trimmed text is kept as long as it is a number in the current
                    // culture or a known parameter name. "2.5" is stored as "2.5", while text that
                    // is neither is stored as "0". The box itself keeps what the user typed.
                    string xVal = txtMiscOffset.Text.Trim();
                    double xd = 0;
                    if (double.TryParse(xVal, out xd) || KXParameters.Exists(xVal))
                    {
                        mOffset = xVal;
                    }
                    else
                        mOffset = "0";
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_Height()
        {
            try
            {
                // Both trees need a selected node below the top level (Level 0 is a root), and a
                // single message covers all four failing cases.
                if (TVMiscR1.SelectedNode == null || TVMiscR2.SelectedNode == null || TVMiscR1.SelectedNode.Level == 0 || TVMiscR2.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Level Name", "CalQuan");
                    return false;
                }
                else
                {
                    mTVR1Val = TVMiscR1.SelectedNode.Name;
                    mTVR1Txt = TVMiscR1.SelectedNode.Text;
                    mTVR2Val = TVMiscR2.SelectedNode.Name;
                    mTVR2Txt = TVMiscR2.SelectedNode.Text;
                    // Unlike the L-Section check, an empty offset box is not turned into "0" here.
                    // The trimmed text goes straight through the number or parameter test and
                    // falls back to "0" when neither matches.
                    string xVal = txtMiscOffset.Text.Trim();
                    double xd = 0;
                    if (double.TryParse(xVal, out xd) || KXParameters.Exists(xVal))
                    {
                        mOffset = xVal;
                    }
                    else
                        mOffset = "0";
                }



                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_Points()
        {
            try
            {
                if (TVMiscR1.SelectedNode != null)
                {
                    // The rule here is the reverse of the level checks: the selected node must be
                    // a leaf (no child nodes) at any depth, and a node with children is rejected
                    // as "Select Point".
                    if (TVMiscR1.SelectedNode.Nodes.Count != 0)
                    {
                        MessageBox.Show("Select Point", "CalQuan");
                        return false;
                    }
                    else
                    {
                        mTVR1Val = TVMiscR1.SelectedNode.Name;
                        mTVR1Txt = TVMiscR1.SelectedNode.Text;
                    }
                }
                else
                {
                    MessageBox.Show("Select Tree Node", "CalQuan");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_Conditions()
        {
            try
            {
                // The Conditions report needs no selection, so this check always passes.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_EmbLayers()
        {
            try
            {
                // Any TVMiscR1 node is accepted, top-level nodes included. Only TVMiscR2 requires
                // a child node, and only when that tree has been filled.
                if (TVMiscR1.SelectedNode != null)
                {
                    mTVR1Val = TVMiscR1.SelectedNode.Name;
                    mTVR1Txt = TVMiscR1.SelectedNode.Text;
                }
                else
                {
                    MessageBox.Show("Select Fill Layer Name And Ground Level.", "CalQuan");
                    return false;
                }
                if (TVMiscR2.Nodes.Count != 0)
                {
                    if (TVMiscR2.SelectedNode != null)
                    {
                        if (TVMiscR2.SelectedNode.Parent == null)
                        {
                            MessageBox.Show("Select Level Name", "CalQuan");
                            return false;
                        }
                        else
                        {
                            mTVR2Val = TVMiscR2.SelectedNode.Name;
                            mTVR2Txt = TVMiscR2.SelectedNode.Text;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select Tree Node", "CalQuan");
                        return false;
                    }
                }
                else
                {
                    mTVR2Val = mTVR2Txt = "";
                }




                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_EmbLayers_Points()
        {
            try
            {
                // Only TVMiscR1 is required here, at any depth. The Validation dispatcher does not
                // call this method.
                if (TVMiscR1.SelectedNode != null)
                {
                    mTVR1Val = TVMiscR1.SelectedNode.Name;
                    mTVR1Txt = TVMiscR1.SelectedNode.Text;
                }
                else
                {
                    MessageBox.Show("Select Fill Layer Name.", "CalQuan");
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_CutFillW()
        {
            try
            {
                // The tree rules are the same as in Validation_SecArea_SecDetails: TVMiscR1 needs
                // a child node, and TVMiscR2 needs one only when it has nodes.
                if (TVMiscR1.SelectedNode != null)
                {
                    if (TVMiscR1.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("Select Level Name", "CalQuan");
                        return false;
                    }
                    else
                    {
                        mTVR1Val = TVMiscR1.SelectedNode.Name;
                        mTVR1Txt = TVMiscR1.SelectedNode.Text;
                    }
                }
                else
                {
                    MessageBox.Show("Select Tree Node", "CalQuan");
                    return false;
                }


                if (TVMiscR2.Nodes.Count != 0)
                {
                    if (TVMiscR2.SelectedNode != null)
                    {
                        if (TVMiscR2.SelectedNode.Parent == null)
                        {
                            MessageBox.Show("Select Level Name", "CalQuan");
                            return false;
                        }
                        else
                        {
                            mTVR2Val = TVMiscR2.SelectedNode.Name;
                            mTVR2Txt = TVMiscR2.SelectedNode.Text;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select Tree Node", "CalQuan");
                        return false;
                    }
                }
                else
                {
                    mTVR2Val = mTVR2Txt = "";
                }
                if (txtMiscOffset.Text == "")
                {
                    txtMiscOffset.Text = "0";
                    mOffset = "0";
                }
                else
                {
                    // Only a plain number is accepted here, not a parameter name, and mOffset
                    // holds the number written back out by Convert.ToString. For example, "2.50"
                    // is stored as "2.5", and text that does not parse is stored as "0".
                    double i = 0.0;
                    if (double.TryParse(txtMiscOffset.Text.Trim(), out i))
                        mOffset = Convert.ToString(i);
                    else
                        mOffset = "0";
                }




                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_LoopAreas()
        {
            try
            {
                // Loop reports need only a child node in TVMiscR1; TVMiscR2 and the offset are not
                // checked and keep their earlier values.
                if (TVMiscR1.SelectedNode != null)
                {
                    if (TVMiscR1.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("Select Level Name", "CalQuan");
                        return false;
                    }
                    else
                    {
                        mTVR1Val = TVMiscR1.SelectedNode.Name;
                        mTVR1Txt = TVMiscR1.SelectedNode.Text;
                    }
                }
                else
                {
                    MessageBox.Show("Select Tree Node", "CalQuan");
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool Validation_Areas()
        {
            try
            {
                if (TVAreaDefination.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Defined Area", "CalQuan");
                    return false;
                }

                // The area id is the first three characters of the selected node's Name. A shorter
                // Name makes Substring throw, and the method then returns false through the catch.
                mSelAreaId = TVAreaDefination.SelectedNode.Name.Substring(0,3);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool DefAreaValidation()
        {
            try
            {
                if (TVAreaDefination.SelectedNode == null)
                {
                    MessageBox.Show("Select Defined Area", "CalQuan");
                    return false;
                }
                // A style must be chosen before any style-specific check is done.
                if (lstAreaStyle.SelectedIndex == -1)
                {
                    MessageBox.Show("Select Style", "CalQuan");
                    lstAreaStyle.Focus();
                    return false;
                }
                if (lstAreaStyle.Text == "Area")
                {
                    if (TVAreaLowLevel.SelectedNode == null || TVAreaUpLevelLevel.SelectedNode == null)
                    {
                        MessageBox.Show("Levels Not Selected");
                        return false;
                    }
                    // For the "Area" style both selected level nodes need an integer Name of at
                    // least 999. For example, "1000" passes and "12" is refused. A Name that is
                    // not an integer makes Convert.ToInt32 throw, and the method returns false
                    // with no message.
                    if (Convert.ToInt32(TVAreaLowLevel.SelectedNode.Name) < 999 || Convert.ToInt32(TVAreaUpLevelLevel.SelectedNode.Name) < 999)
                    {
                        MessageBox.Show("Levels Not Selected");
                        return false;
                    }
                }
                // "Loop Area" uses only the lower level tree, with the same 999 threshold.
                if (lstAreaStyle.Text == "Loop Area")
                {
                    if (TVAreaLowLevel.SelectedNode == null)
                    {
                        MessageBox.Show("Level Not Selected");
                        return false;
                    }
                    if (Convert.ToInt32(TVAreaLowLevel.SelectedNode.Name) < 999)
                    {
                        MessageBox.Show("Level Not Selected");
                        return false;
                    }
                }
                double xV;
                // For the "Value" style the text must be an existing parameter name or a number.
                // Any other style skips this test.
                if (lstAreaStyle.Text == "Value" && KXParameters.Exists(txtAreaValue.Text) == false && double.TryParse(txtAreaValue.Text,out xV) == false)
                {
                    MessageBox.Show("Value Should Be Numeri Or Parameter");
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
            
        private void DefAreaxShow()
        {
            try
            {
                // The value box is cleared on every style change, even for a style that matches
                // none of the branches below.
                txtAreaValue.Text = "";
                    // "Area" shows both level trees and reloads their contents from KXLevels. The
                    // labels are renamed to lower and upper layer, and the value box is hidden.
                    if (lstAreaStyle.Text == "Area")
                    {
                        lblFinalLevel.Visible =  true;
                        lblFinalLevel.Text = "Upper Layer";
                        lblInitialLevel.Text = "Lower Layer";
                        lblFinalLevel.Visible = true;
                        KXLevels.PopTV(TVAreaLowLevel,false,false);
                        KXLevels.PopTV(TVAreaUpLevelLevel,false,false);
                        TVAreaLowLevel.Visible = true;
                        TVAreaUpLevelLevel.Visible = true;
                        txtAreaValue.Visible = false;
                    }
                    else if (lstAreaStyle.Text == "Loop Area")
                    {
                        lblInitialLevel.Text = "Layer";
                        lblFinalLevel.Visible = false;
                        KXLevels.PopTV(TVAreaLowLevel,false,false);
                        TVAreaLowLevel.Visible = true;
                        TVAreaUpLevelLevel.Visible = false;
                        txtAreaValue.Visible = false;

                    }
                    else if (lstAreaStyle.Text == "Value")
                    {
                        lblInitialLevel.Text = "Value";
                        lblFinalLevel.Visible = false;
                        TVAreaLowLevel.Visible = false;
                        TVAreaUpLevelLevel.Visible = false;
                        txtAreaValue.Visible = true; 
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void SetControlsForMiscReports(bool TVR1Visible, bool TVR2Visible,  bool TVR1Chbx, bool TVR2Chbx, bool txtOSEnabled)
        {
            try
            {
                // Both trees are cleared every time, so the caller has to refill them after
                // choosing the layout. The first two flags set Enabled, not Visible.
                TVMiscR1.Nodes.Clear();
                TVMiscR2.Nodes.Clear();
                TVMiscR1.Enabled = TVR1Visible;
                TVMiscR2.Enabled = TVR2Visible;
                TVMiscR1.CheckBoxes = TVR1Chbx;
                TVMiscR2.CheckBoxes = TVR2Chbx;

                // The offset box is only enabled or disabled here; its text is left as it is.
                txtMiscOffset.Enabled = txtOSEnabled;
            }
            catch (Exception ex)
            {
            }
        }

        private void RLCDelete()
        {
        }

        private void SaveRLChart(string xName)
        {
            try
            {
                // Apart from the offset list, the display name and the checkbox state, every field
                // of the new chart is saved as a fixed "0" or "-" value.
                string stData = "-";
                RLCDelete();
                string sHCP = "0";
                string sGS = "0";
                string sSOS = "0";

                // The checkbox state is stored as the text "True" or "False".
                string sLC1 = chkOsOfFirstSelectedLevel.Checked.ToString();
                // "-" stands for an empty offset list; it is replaced only when the box has text.
                string LevelList1 = "-";

                if (txtOffSets.Text != "")
                {
                    LevelList1 = "";

                    // Each comma-separated entry is kept if it parses as a number or names an
                    // existing parameter, and dropped otherwise. For example, "1.5,foo,P1,2",
                    // where only P1 is a parameter, becomes "1.5,P1,2".
                    string[] RLData = txtOffSets.Text.Split(',');
                    for (int i = 0; i < RLData.Length; i++)
                    {
                        double d = 0;
                        if (double.TryParse(RLData[i], out d))
                        {
                            // Checking for an empty list as well as i == 0 stops a leading comma
                            // when the first entries were dropped. For example, "foo,2" gives "2",
                            // not ",2".
                            if (i == 0 || LevelList1 == "")
                                LevelList1 = RLData[i];
                            else
                                LevelList1 = LevelList1 + "," + RLData[i];

                        }
                        else
                        {
                            if (KXParameters.Exists(RLData[i]) == true)
                            {
                                if (i == 0 || LevelList1 == "")
                                    LevelList1 = RLData[i];
                                else
                                    LevelList1 = LevelList1 + "," + RLData[i];
                            }
                        }
                    }
                    // The cleaned list is written back to the box, so the user sees exactly what
                    // was saved. If every entry was dropped, the box is left empty.
                    txtOffSets.Text = LevelList1;
                }

                string sSrcRef = "0";
                string sMaxLevel1 = "0";
                string sMinLevel1 = "0";
                // The chart is added under the given name. KXRLCharts decides what happens when
                // that name already exists.
                KXRLCharts.Add(new KXRLChart("0", sMinLevel1, sMaxLevel1, sSrcRef, LevelList1,
                                                       sLC1, sSOS, sGS, sHCP, stData, xName));
                
                // The checkbox is disabled once a chart has been saved, so its stored value cannot
                // be changed from this control afterwards.
                chkOsOfFirstSelectedLevel.Enabled = false;
            }
            catch (Exception ex)
            {
            }
        }

        private bool GroupAreaValidation()
        {
            try
            {
                // A group must be selected first and then an area; the two messages tell the user
                // which one is missing.
                if (TVGAreaGr.SelectedNode == null)
                {
                    MessageBox.Show("Select Group Name");
                    return false;
                }
                string xName = TVGAreaGr.SelectedNode.Name;
                if (TVGAreas.SelectedNode == null)
                {
                    MessageBox.Show("Select Area");
                    return false;
                }



                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private bool DefRepxValidation()
        {
            try
            {
                // The column name, the report and the data type are checked in that order, and the
                // first one missing stops the check with its own message.
                if (txtCustomColName.Text == "")
                {
                    MessageBox.Show("Invalid Coloumn Name");
                    return false;
                }
                if (TVCustomReports.SelectedNode == null)
                {
                    MessageBox.Show("Select Report");
                    return false;
                }                
                if (TVCustomRepStyle.SelectedNode == null)
                {
                    MessageBox.Show("Invalid Type");
                    return false;
                }
                string xType = TVCustomRepStyle.SelectedNode.Text;
                // What counts as valid data depends on the type. "Area" and "Length" need any
                // selected data node. "Parameter" needs a child node. "PointX" and "PointY" need a
                // node whose text KXBuildDefs recognises as a point. Any other type passes with no
                // data check.
                if (xType == "Area")
                {
                    if (TVCustomData.SelectedNode == null)
                    {
                        MessageBox.Show("Invalid Area Name");
                        return false;
                    }

                }
                else if (xType == "Parameter")
                {
                    if (TVCustomData.SelectedNode == null || TVCustomData.SelectedNode.Parent == null)
                    {
                        MessageBox.Show("Invalid Parameter Name");
                        return false;
                    }
                }
                else if (xType == "PointX")
                {
                    if (TVCustomData.SelectedNode == null || KXBuildDefs.PointExists(TVCustomData.SelectedNode.Text, true) == false)
                    {
                        MessageBox.Show("Invalid Point");
                        return false;
                    }
                }
                else if (xType == "PointY")
                {
                    if (TVCustomData.SelectedNode == null || KXBuildDefs.PointExists(TVCustomData.SelectedNode.Text, true) == false)
                    {
                        MessageBox.Show("Invalid Point");
                        return false;
                    }
                }
                else if (xType == "Length")
                {
                    if (TVCustomData.SelectedNode == null)
                    {
                        MessageBox.Show("Invalid Length");
                        return false;
                    }
                }



                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }




        private void PopLenStyle()
        {
            try
            {
                // The list is cleared before the items are added, so calling this again does not
                // duplicate them. The fixed order puts "Vertical" at index 1, which the tab
                // handler selects as its fallback.
                lstLenStyle.Items.Clear();  
                lstLenStyle.Items.Add("Horizontal");
                lstLenStyle.Items.Add("Vertical");
                lstLenStyle.Items.Add("Aligned");
                lstLenStyle.Items.Add("Along Level");
                lstLenStyle.Items.Add("Value");
                lstLenStyle.Items.Add("Level-Width");
            }
            catch (Exception ex)
            {
            }
        }

        #endregion 
    }
}
