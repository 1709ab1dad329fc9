/*
 * Edits master template settings for five kinds of work (roads, PMGSY, canal, dam and railways),
 * one tab each. On Load, each tab's grids and controls are filled from per-user registry values
 * and from the KXMT* helper classes. The caller string given to the constructor then picks the
 * starting tab. Each full save first calls DeleteExistingSettings, which asks for confirmation and
 * removes project files under CQBVar.Path.Drive + CQBVar.PrjName. It then passes the tab's grids
 * and controls to that tab's helper Save or Define and writes the chosen options back to the
 * registry, so the next Load restores them. Most handlers swallow exceptions, while the full save
 * paths show the exception message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using MiviTro.Generics;
using DrareRel;
using Microsoft.Win32;
using System.ComponentModel.Design;

namespace DaldaDex
{
    public partial class frmMT : Form
    {
        /// <summary>
        /// The parameterless constructor leaves the static mCaller untouched, so xSetTab sees
        /// whatever the last frmMT(string) call stored, or "" if there was none.
        /// </summary>
        public frmMT()
        {
            InitializeComponent();
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the tab index as a string under "CQKXMTTabSelected". A registry failure
                // is ignored so that switching tabs never raises. This also fires when xSetTab
                // changes the tab during Load.
                Application.UserAppDataRegistry.SetValue("CQKXMTTabSelected", Convert.ToString(TC.SelectedIndex));
            }
            catch(Exception eX)
            {

            }
        }

        /// <summary>
        /// Static, so it is shared by every frmMT instance. The string constructor sets it and
        /// xSetTab reads it during Load.
        /// </summary>
        static string mCaller = "";

        public frmMT(string xCaller)
        {
            InitializeComponent();

            // xSetTab matches only the exact strings "Roads", "Canal", "Dams", "Railways" and
            // "PMGSY". Any other value leaves the tab control at index 0, which is the Roads tab.
            mCaller = xCaller;
        }

        private void frmMT_Load(object sender, EventArgs e)
        {
            try
            {

                // Each loader has its own try/catch, so a failure while filling one tab does not
                // stop the later tabs from loading.
                xRoadsGetSettings();
                xCanalGetSettings();
                xDamsGetSettings();
                xRailWaysGetSettings();
                xPMGSYGetSettings();

                // MasterParameters is tested first. If both flags are set, the title becomes
                // "Master Parameters" and the Parameters button stays visible. Only levels mode
                // hides it.
                if (CQBVar.KX.MasterParameters)
                {
                    this.Text = "Master Parameters";
                }
                else if (CQBVar.KX.MasterLevels)
                {
                    this.Text = "Master Levels";
                    btnRoadsParams.Visible = false;
                }


                // Runs after every tab is filled, so the tab shown first already holds its loaded
                // values.
                xSetTab();
            }
            catch (Exception eX)
            {
            }
        }

        private void frmMT_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Persists settings through KXFunctions when the form closes. An exception is
                // swallowed and e.Cancel is never set, so closing always goes ahead.
                KXFunctions.xSaveSettings();
            }
            catch (Exception eX)
            {
            }
        }

        private void ChkRoadsMedian_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The inner shoulder box becomes enabled only when both Median and PCC are
                // checked. In every other case it is disabled and unchecked, the same rule
                // CHKRoadsPCC_CheckedChanged applies from the other side.
                if (CHKRoadsMedian.Checked == true)
                {
                    txtRoadsFixedInner.Enabled = true;

                    // Unchecking Median clears this box, so re-checking it reloads the text from
                    // "frmPTtxtFixedInner", falling back to "GSB2". Any value shown before the
                    // uncheck is not restored.
                    txtRoadsFixedInner.Text = Application.UserAppDataRegistry.GetValue("frmPTtxtFixedInner", "GSB2").ToString();

                    if (CHKRoadsPCC.Checked == true)
                    {
                        CHKRoadsInnerSh.Enabled = true;
                    }
                    else
                    {
                        CHKRoadsInnerSh.Enabled = false;
                        CHKRoadsInnerSh.Checked = false;
                    }
                }
                else
                {
                    txtRoadsFixedInner.Text = "";
                    txtRoadsFixedInner.Enabled = false;

                    CHKRoadsInnerSh.Enabled = false;
                    CHKRoadsInnerSh.Checked = false;
                }
            }
            catch (Exception eX)
            {
            }
        }

        private void CHKRoadsPCC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (CHKRoadsPCC.Checked == true)
                {
                    CHKRoadsAutoDetect.Enabled = true;
                    txtRoadsPCCLayers.Enabled = true;
                    // Re-checking PCC reloads the layer list from the "frmPTMedtxtPCC" key,
                    // falling back to "DBM,WMM". The Load path reads "frmPTtxtPCC" instead.
                    txtRoadsPCCLayers.Text = Application.UserAppDataRegistry.GetValue("frmPTMedtxtPCC", "DBM,WMM").ToString();

                    if (CHKRoadsMedian.Checked == true)
                    {
                        CHKRoadsInnerSh.Enabled = true;
                    }
                    else
                    {
                        CHKRoadsInnerSh.Checked = false;
                        CHKRoadsInnerSh.Enabled = false;
                    }
                }
                else
                {
                    // Turning PCC off also forces Auto Detect and Inner Shoulder off and disabled.
                    // This keeps either option from staying checked without PCC.
                    CHKRoadsAutoDetect.Checked = false;
                    CHKRoadsAutoDetect.Enabled = false;

                    txtRoadsPCCLayers.Enabled = false;
                    txtRoadsPCCLayers.Text = "";

                    CHKRoadsInnerSh.Enabled = false;
                    CHKRoadsInnerSh.Checked = false;
                }
            }
            catch (Exception eX)
            {
            }
        }

        private void btnRoadsParams_Click(object sender, EventArgs e)
        {
            try
            {
                // Median picks which helper rebuilds DGV. Both helpers receive the same four
                // checkboxes and four text boxes, so the grid reflects the current on-screen
                // options rather than saved ones.
                if (CHKRoadsMedian.Checked == true)
                {
                    KXMTRoadMed.RefreshGrid(DGV, CHKRoadsPCC, CHKRoadsAutoDetect, CHKRoadsInnerSh, CHKRoadsAlignment, txtRoadsFixedOuter, txtRoadsFixedInner, txtRoadsFullWidth, txtRoadsPCCLayers);
                }
                else
                {
                    KXMTRoadNoMed.RefreshGrid(DGV, CHKRoadsPCC, CHKRoadsAutoDetect, CHKRoadsInnerSh, CHKRoadsAlignment, txtRoadsFixedOuter, txtRoadsFixedInner, txtRoadsFullWidth, txtRoadsPCCLayers);
                }
            }
            catch (Exception eX)
            {
            }
        }

        private void btnRoadExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception eX)
            {
            }
        }

        private void DGV_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Cancelling at begin-edit keeps the first column read-only while the other
                // columns stay editable.
                e.Cancel = true;
            }
        }

        private void btnRoadsSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Parameters mode and levels mode save only their part through the helper and skip
                // both the confirmation and xClearAll. Only the normal mode runs the destructive
                // full save.
                if (CQBVar.KX.MasterParameters)
                {
                    SaveParam();
                }
                else if (CQBVar.KX.MasterLevels)
                {
                    SaveLevels();
                }
                else
                {
                    SaveRoadMT();
                }
            }
            catch (Exception eX)
            {
            }
        }

        private void SaveRoadMT()
        {
            try
            {
                // A No answer or an exception inside DeleteExistingSettings returns false. The
                // method then exits before anything in memory is cleared.
                if (DeleteExistingSettings() == false)
                {
                    return;
                }

                // Empties every in-memory definition collection before the helper's Save writes
                // the new template. A full save therefore replaces the definitions rather than
                // merging with them.
                xClearAll();

                string xFlag = "";

                if (CHKRoadsMedian.Checked == true)
                {
                    KXMTRoadMed.Save(DGV, CHKRoadsPCC, CHKRoadsAutoDetect, CHKRoadsInnerSh, CHKRoadsAlignment, txtRoadsFixedOuter, txtRoadsFixedInner, txtRoadsFullWidth, txtRoadsPCCLayers);
                    xFlag = "1";
                }
                else
                {
                    KXMTRoadNoMed.Save(DGV, CHKRoadsPCC, CHKRoadsAutoDetect, CHKRoadsInnerSh, CHKRoadsAlignment, txtRoadsFixedOuter, txtRoadsFixedInner, txtRoadsFullWidth, txtRoadsPCCLayers);
                    xFlag = "0";
                }

                // Stored as "1" or "0". xRoadsGetSettings compares against "1" to restore the
                // Median checkbox on the next Load.
                Application.UserAppDataRegistry.SetValue("frmPTMedian", xFlag);

                toolStripStatusLabel.Text = "Settings Saved!...";
            }
            catch (Exception ex)
            {
                // Only this roads save mode reports failures. SaveParam and SaveLevels swallow
                // them, so on failure the status text simply does not change.
                MessageBox.Show(ex.Message);
            }
        }

        private void SaveParam()
        {
            try
            {
                string xFlag = "";

                if (CHKRoadsMedian.Checked == true)
                {
                    KXMTRoadMed.SaveParameters(DGV, CHKRoadsPCC, CHKRoadsAutoDetect, CHKRoadsInnerSh, CHKRoadsAlignment, txtRoadsFixedOuter, txtRoadsFixedInner, txtRoadsFullWidth, txtRoadsPCCLayers);
                    xFlag = "1";
                }
                else
                {
                    KXMTRoadNoMed.SaveParameters(DGV, CHKRoadsPCC, CHKRoadsAutoDetect, CHKRoadsInnerSh, CHKRoadsAlignment, txtRoadsFixedOuter, txtRoadsFixedInner, txtRoadsFullWidth, txtRoadsPCCLayers);
                    xFlag = "0";
                }

                Application.UserAppDataRegistry.SetValue("frmPTMedian", xFlag);

                // This differs from SaveRoadMT only in the helper method called and the status
                // text.
                toolStripStatusLabel.Text = "Parameters Saved!...";
            }
            catch (Exception ex)
            {
            }
        }

        private void SaveLevels()
        {
            try
            {
                string xFlag = "";

                if (CHKRoadsMedian.Checked == true)
                {
                    KXMTRoadMed.SaveLevelNames(DGV, CHKRoadsPCC, CHKRoadsAutoDetect, CHKRoadsInnerSh, CHKRoadsAlignment, txtRoadsFixedOuter, txtRoadsFixedInner, txtRoadsFullWidth, txtRoadsPCCLayers);
                    xFlag = "1";
                }
                else
                {
                    KXMTRoadNoMed.SaveLevelNames(DGV, CHKRoadsPCC, CHKRoadsAutoDetect, CHKRoadsInnerSh, CHKRoadsAlignment, txtRoadsFixedOuter, txtRoadsFixedInner, txtRoadsFullWidth, txtRoadsPCCLayers);
                    xFlag = "0";
                }

                Application.UserAppDataRegistry.SetValue("frmPTMedian", xFlag);

                // Both this and SaveParam write "frmPTMedian", so a partial save also changes
                // which roads layout Load restores.
                toolStripStatusLabel.Text = "Levels Saved !...";
            }
            catch (Exception ex)
            {
            }
        }

        private void rdoPMGSYSingleLayer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoPMGSYSingleLayer.Checked == true)
                {
                    // Single Layer and Multiple Layers share one panel, so unchecking Single means
                    // Multiple is checked. The layer group is disabled here because the
                    // single-layer helpers take no layer text boxes.
                    GBPMGSYLayers.Enabled = false;
                }
                else
                {
                    GBPMGSYLayers.Enabled = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void txtPMGSYFixedWidthLayers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // ReadLayers fills the box it is given. The three double-click handlers pass 0 for the
            // fixed-width box, 1 for the full-width box and 2 for the PCC box.
            KXMTPMGSY.ReadLayers(txtPMGSYFixedWidthLayers, 0);
        }

        private void txtPMGSYFullWidthOutterLayers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            KXMTPMGSY.ReadLayers(txtPMGSYFullWidth, 1);
        }

        private void txtPMGSYPCCLayers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            KXMTPMGSY.ReadLayers(txtPMGSYPCC, 2);
        }

        private void rdoPMGSYNone_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only when None's check state changes. Choosing OS-Toe or OS-CL unchecks None
            // and so re-enables the Drain IL group.
            if (rdoPMGSYNone.Checked == true)
            {
                GBPMGSYDrainIL.Enabled = false;
            }
            else
            {
                GBPMGSYDrainIL.Enabled = true;
            }
        }

        private void rdoPMGSYOSToe_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnPMGSYSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (DeleteExistingSettings() == false)
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;

                // The codes are: layer 0 single, 1 multiple; drain 0 None, 1 OS-Toe, 2 OS-CL; FRL
                // 0 Const Tk, 1 From File; drain IL 0 Const Depth, 1 From File. For example,
                // Multiple + OS-CL + FRL From File + Const Depth gives xLayer 1, xOutSwitch 2,
                // xFRLSwitch 1 and xDrainILSwitch 0.
                int xOutSwitch = 0, xFRLSwitch = 0, xDrainILSwitch = 0, xLayer = 0;

                if (rdoPMGSYSingleLayer.Checked == false)
                {
                    xLayer = 1;
                }

                if (rdoPMGSYNone.Checked == true)
                {
                    xOutSwitch = 0;
                }
                else if (rdoPMGSYOSToe.Checked == true)
                {
                    xOutSwitch = 1;
                }
                else if (rdoPMGSYOSCL.Checked == true)
                {
                    xOutSwitch = 2;
                }

                if (rdoPMGSYConstTK.Checked == true)
                {
                    xFRLSwitch = 0;
                }
                else if (rdoPMGSYFromFile.Checked == true)
                {
                    xFRLSwitch = 1;
                }

                if (rdoPMGSYConstDepth.Checked == true)
                {
                    xDrainILSwitch = 0;
                }
                else if (rdoPMGSYDILFromFile.Checked == true)
                {
                    xDrainILSwitch = 1;
                }

                // Only the multi-layer helper receives the three layer text boxes. The
                // single-layer helper works from the grid and the three switches alone.
                if (xLayer == 1)
                    KXMTPMGSY.Save(DGVPMGSY, txtPMGSYFixedWidthLayers, txtPMGSYFullWidth, txtPMGSYPCC, xOutSwitch, xFRLSwitch, xDrainILSwitch);
                else
                    KXMTPMGSYSingle.Save(DGVPMGSY, xOutSwitch, xFRLSwitch, xDrainILSwitch);

                // The layer lists are saved only in multi-layer mode. A single-layer save keeps
                // whatever lists were stored before, and Load shows those.
                if (xLayer == 1)
                {
                    Application.UserAppDataRegistry.SetValue("PMGSY_FixWidLayers", txtPMGSYFixedWidthLayers.Text);
                    Application.UserAppDataRegistry.SetValue("PMGSY_FulWidLayers", txtPMGSYFullWidth.Text);
                    Application.UserAppDataRegistry.SetValue("PMGSY_PCCLayers", txtPMGSYPCC.Text);
                }

                // These are written as integers. xPMGSYGetSettings reads them back with ToString,
                // giving "0", "1" or "2", which match its string comparisons.
                Application.UserAppDataRegistry.SetValue("PMGSY-Drain", xOutSwitch);
                Application.UserAppDataRegistry.SetValue("PMGSY-FRL", xFRLSwitch);
                Application.UserAppDataRegistry.SetValue("PMGSY-DrnIL", xDrainILSwitch);
                Application.UserAppDataRegistry.SetValue("PMGSY-Layer", xLayer);

                toolStripStatusLabel.Text = "Settings Save Complete!...";
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }

            Cursor = Cursors.Default;
        }

        private void btnPMGSYParams_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same switch mapping as btnPMGSYSave_Click, but with a bool for the
                // layer mode. It only rebuilds DGVPMGSY as a preview: there is no confirmation, no
                // file deletion and no registry write.
                int xOutSwitch = 0, xFRLSwitch = 0, xDrainILSwitch = 0;
                bool xLayer = false;

                if (rdoPMGSYSingleLayer.Checked == false)
                {
                    xLayer = true;
                }

                if (rdoPMGSYNone.Checked == true)
                {
                    xOutSwitch = 0;
                }
                else if (rdoPMGSYOSToe.Checked == true)
                {
                    xOutSwitch = 1;
                }
                else if (rdoPMGSYOSCL.Checked == true)
                {
                    xOutSwitch = 2;
                }

                if (rdoPMGSYConstTK.Checked == true)
                {
                    xFRLSwitch = 0;
                }
                else if (rdoPMGSYFromFile.Checked == true)
                {
                    xFRLSwitch = 1;
                }

                if (rdoPMGSYConstDepth.Checked == true)
                {
                    xDrainILSwitch = 0;
                }
                else if (rdoPMGSYDILFromFile.Checked == true)
                {
                    xDrainILSwitch = 1;
                }

                if (xLayer == true)
                    KXMTPMGSY.RefreshGrid(DGVPMGSY, txtPMGSYFixedWidthLayers, txtPMGSYFullWidth, txtPMGSYPCC, xOutSwitch, xFRLSwitch, xDrainILSwitch);
                else
                    KXMTPMGSYSingle.RefreshGrid(DGVPMGSY, xOutSwitch, xFRLSwitch, xDrainILSwitch);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnPMGSYExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DGVCanal_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnCanalSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the roads save, this does not call xClearAll. It hands the three canal
                // grids to KXMTCanal.Define and writes no registry values. xCanalGetSettings
                // reloads the canal state through KXMTCanal.
                if (DeleteExistingSettings() == false)
                {
                    return;
                }

                KXMTCanal.Define(DGVCanal, DGVCanalHRT, DGVCanalStrata);

                toolStripStatusLabel.Text = "Settings Save Complete!...";
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }

        private void btnCanalExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception eX)
            {
            }
        }

        private void btnDamSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (DeleteExistingSettings() == false)
                {
                    return;
                }

                bool xLHS = false;
                bool xRaiseBerm = false;

                // The side is taken from the Left radio alone, so any state other than Left
                // checked is saved as right-hand side.
                if (rdDamLHS.Checked == true)
                {
                    xLHS = true;
                }

                if (CHKDamRaiseBerm.Checked == true)
                {
                    xRaiseBerm = true;
                }

                KXMTDams.Define(DGVDamParam, DGVDamBerms, xLHS, xRaiseBerm);

                // Convert.ToString gives "True" or "False". Convert.ToBoolean in xDamsGetSettings
                // accepts these regardless of case.
                Application.UserAppDataRegistry.SetValue("LHS", Convert.ToString(xLHS));
                Application.UserAppDataRegistry.SetValue("RaiseBerm", Convert.ToString(xRaiseBerm));

                toolStripStatusLabel.Text = "Settings Save Complete!...";
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }

        private void btnDamExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception eX)
            {
            }
        }

        private void btnRailWaysSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (DeleteExistingSettings() == false)
                {
                    return;
                }

                // Only the Single Track radio is passed; Double Track is implied when it is
                // unchecked. The track choice is not written to the registry, so on reopen Single
                // Track starts checked as set in the designer.
                KXMTRailWays.Define(DGVRailWaysParam, rdoRailWaysST);

                toolStripStatusLabel.Text = "Settings Save Complete!...";
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }

        private void btnRailWaysExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception eX)
            {
            }
        }

        private void mnuMTVideoPccBasic_Click(object sender, EventArgs e)
        {
            try
            {
                // This item and the other video items, except the two roads items, show only this
                // message box.
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTVideoPccCondition_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTVideoPccAutoDetect_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTVideoCanalCut_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTVideoCanalHighEmb_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTVideoCanalBerms_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTVideoRailwaysSingleTrack_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTVideoRailwayDoubleTrack_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTReodsWithoutMedian_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Passes a fixed code to HelpVideos.xShowKX. The roads-with-median item passes
                // "B-002" instead. Any failure is ignored.
                HelpVideos.xShowKX("B-001", true);
            }
            catch { }
        }

        private void mnuMTReodsWithMedian_Click_1(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("B-002", true);
            }
            catch { }
        }

        private void mnuMTCanal_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTDam_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTRailWays_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void mnuMTPMGSY_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Video Wll Be Shortly Released..");
            }
            catch { }
        }

        private void xSetTab()
        {
            // The comparison is exact and case-sensitive. Changing the tab here raises
            // TC_SelectedIndexChanged, which records the new index in the registry.
            if (mCaller == "Roads")
            {
                TC.SelectedTab = tabRoads;
            }
            else if (mCaller == "Canal")
            {
                TC.SelectedTab = tabCanal;
            }
            else if (mCaller == "Dams")
            {
                TC.SelectedTab = tabDam;
            }
            else if (mCaller == "Railways")
            {
                TC.SelectedTab = tabRailway;
            }
            else if (mCaller == "PMGSY")
            {
                TC.SelectedTab = tabPMGSY;
            }
        }

        private void xPMGSYGetSettings()
        {
            try
            {
                // Every read has a non-empty default of "0". The != "" guards below therefore skip
                // a group only when an empty string was actually stored. An unknown code such as
                // "3" leaves the designer default in place.
                string xOut = Application.UserAppDataRegistry.GetValue("PMGSY-Drain", "0").ToString();
                string xFRL = Application.UserAppDataRegistry.GetValue("PMGSY-FRL", "0").ToString();
                string xDrnIL = Application.UserAppDataRegistry.GetValue("PMGSY-DrnIL", "0").ToString();
                string xLayer = Application.UserAppDataRegistry.GetValue("PMGSY-Layer", "0").ToString();

                if (xOut != "")
                {
                    if (xOut == "0")
                    {
                        rdoPMGSYNone.Checked = true;
                    }
                    else if (xOut == "1")
                    {
                        rdoPMGSYOSToe.Checked = true;
                    }
                    else if (xOut == "2")
                    {
                        rdoPMGSYOSCL.Checked = true;
                    }
                }

                if (xFRL != "")
                {
                    if (xFRL == "0")
                    {
                        rdoPMGSYConstTK.Checked = true;
                    }
                    else if (xFRL == "1")
                    {
                        rdoPMGSYFromFile.Checked = true;
                    }
                }

                if (xDrnIL != "")
                {
                    if (xDrnIL == "0")
                    {
                        rdoPMGSYConstDepth.Checked = true;
                    }
                    else if (xDrnIL == "1")
                    {
                        rdoPMGSYDILFromFile.Checked = true;
                    }
                }

                if (xLayer != "")
                {
                    // Any stored value other than "0" selects Multiple Layers. Selecting Single
                    // Layer raises its CheckedChanged handler, which disables the layer group.
                    if (xLayer == "0")
                    {
                        rdoPMGSYSingleLayer.Checked = true;
                    }
                    else
                    {
                        rdoPMGSYMultiLayer.Checked = true;
                    }
                }

                // These defaults match the designer's initial text, so a first run with no stored
                // values shows the same lists.
                string xLayers = Application.UserAppDataRegistry.GetValue("PMGSY_FixWidLayers", "BC,DBM,WMM").ToString();
                txtPMGSYFixedWidthLayers.Text = xLayers;

                xLayers = "";
                xLayers = Application.UserAppDataRegistry.GetValue("PMGSY_FulWidLayers", "GSB").ToString();
                txtPMGSYFullWidth.Text = xLayers;

                xLayers = "";
                xLayers = Application.UserAppDataRegistry.GetValue("PMGSY_PCCLayers", "DBM,WMM").ToString();
                txtPMGSYPCC.Text = xLayers;
            }
            catch (Exception ex)
            {
            }
        }

        private void xCanalGetSettings()
        {
            try
            {
                // The grids must be built before Columns[0] is touched. If a refresh leaves a grid
                // with no columns, the index throws and the catch skips the default and strata
                // loading that follows.
                KXMTCanal.RefreshGrid(DGVCanal);
                KXMTCanal.HRTRefreshGrid(DGVCanalHRT);
                KXMTCanal.CanalStrataRefreshGrid(DGVCanalStrata);

                // Only the main canal grid and the HRT grid get their first column locked. The
                // strata grid stays fully editable.
                DGVCanal.Columns[0].ReadOnly = true;
                DGVCanalHRT.Columns[0].ReadOnly = true;

                KXMTCanal.GetParamDefaultValues(DGVCanal, DGVCanalHRT);
                KXMTCanal.GetStrataSettings(DGVCanalStrata);
            }
            catch (Exception eX)
            {
            }
        }

        private void xDamsGetSettings()
        {
            try
            {
                KXMTDams.ParamRefreshGrid(DGVDamParam);
                KXMTDams.BermsRefreshGrid(DGVDamBerms);

                DGVDamParam.Columns[0].ReadOnly = true;
                DGVDamBerms.Columns[0].ReadOnly = true;

                KXMTDams.GetParamDefaultValues(DGVDamParam, DGVDamBerms);

                // Checking Right first guarantees that one side is selected. If the stored LHS is
                // "True", checking Left then unchecks Right, because both share GBDam1. If it is
                // "False", setting Left to false leaves Right checked.
                rdDamRHS.Checked = true;
                rdDamLHS.Checked = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue("LHS", "false").ToString());
                CHKDamRaiseBerm.Checked = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue("RaiseBerm", "false").ToString());
            }
            catch (Exception eX)
            {
            }
        }

        private void xRailWaysGetSettings()
        {
            try
            {
                // Builds the railway parameter grid, locks its first column, then fills default
                // values through the helper. The order matters because Columns[0] exists only
                // after the refresh.
                KXMTRailWays.ParamRefreshGrid(DGVRailWaysParam);

                DGVRailWaysParam.Columns[0].ReadOnly = true;
                DGVRailWaysParam.Columns[0].ReadOnly = true;

                KXMTRailWays.GetParamDefaultValues(DGVRailWaysParam);
            }
            catch (Exception eX)
            {
            }
        }

        private void xRoadsGetSettings()
        {
            try
            {
                // The three layer boxes are filled first. The checkbox logic below may then clear
                // or disable them depending on the stored Median and PCC flags.
                txtRoadsFixedOuter.Text = Application.UserAppDataRegistry.GetValue("frmPTtxtFixedWidth", "BC,DBM,WMM").ToString();
                txtRoadsFullWidth.Text = Application.UserAppDataRegistry.GetValue("frmPTtxtFullWidth", "GSB").ToString();
                txtRoadsPCCLayers.Text = Application.UserAppDataRegistry.GetValue("frmPTtxtPCC", "DBM,WMM").ToString();

                // The default is CheckState.Unchecked, whose ToString is "Unchecked", not "1". A
                // missing key therefore takes the no-median branch.
                string xMedian = Application.UserAppDataRegistry.GetValue("frmPTMedian", CheckState.Unchecked).ToString();

                if (xMedian == "1")
                {
                    // Setting CheckState raises ChkRoadsMedian_CheckedChanged when the state
                    // actually changes. That handler reloads the inner text from the same key and
                    // sets the inner shoulder enablement.
                    CHKRoadsMedian.CheckState = CheckState.Checked;
                    txtRoadsFixedInner.Enabled = true;

                    txtRoadsFixedInner.Text = Application.UserAppDataRegistry.GetValue("frmPTtxtFixedInner", "GSB2").ToString();
                }
                else
                {
                    CHKRoadsMedian.CheckState = CheckState.Unchecked;
                    txtRoadsFixedInner.Enabled = false;
                    txtRoadsFixedInner.Text = "";
                    CHKRoadsInnerSh.Enabled = false;
                }

                // PCC starts checked in the designer, so only the Unchecked branch actually
                // changes the state. That change raises CHKRoadsPCC_CheckedChanged, which also
                // clears and disables the dependent controls.
                if (Application.UserAppDataRegistry.GetValue("frmPTChkPCC", CheckState.Unchecked).ToString() == "1")
                {
                    CHKRoadsPCC.CheckState = CheckState.Checked;
                    txtRoadsPCCLayers.Enabled = true;

                    if (xMedian == "1")
                    {
                        CHKRoadsInnerSh.Enabled = true;
                    }

                    CHKRoadsAutoDetect.Enabled = true;
                }
                else
                {
                    CHKRoadsPCC.CheckState = CheckState.Unchecked;
                    txtRoadsPCCLayers.Text = "";
                    txtRoadsPCCLayers.Enabled = false;

                    CHKRoadsInnerSh.Enabled = false;
                    CHKRoadsAutoDetect.Enabled = false;
                }

                // The stored Inner Shoulder and Auto Detect states are applied after the
                // enablement above. This ordering makes them the final check states shown.
                if (Application.UserAppDataRegistry.GetValue("frmPTInnerSh", CheckState.Unchecked).ToString() == "1")
                {
                    CHKRoadsInnerSh.CheckState = CheckState.Checked;
                }
                else
                {
                    CHKRoadsInnerSh.CheckState = CheckState.Unchecked;
                }

                if (Application.UserAppDataRegistry.GetValue("frmPTPCCAutoDetect", CheckState.Unchecked).ToString() == "1")
                {
                    CHKRoadsAutoDetect.CheckState = CheckState.Checked;
                }
                else
                {
                    CHKRoadsAutoDetect.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception eX)
            {
            }
        }

        private bool DeleteExistingSettings()
        {
            try
            {
                // Any answer other than No continues. The prompt offers only Yes and No.
                DialogResult xRet = MessageBox.Show("All Existing Build Definition Will Be Deleted, Do You Want To Continue ?", "CalQuan", MessageBoxButtons.YesNo);

                if (xRet == DialogResult.No)
                {
                    return false;
                }

                // The paths are built by plain concatenation with no separator between Drive and
                // PrjName. CQBVar.Path.Drive therefore has to end with a path separator for these
                // folders to land inside the project.
                string xAutoPath = CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "Settings";

                bool xExist = Directory.Exists(xAutoPath);

                if (Directory.Exists(CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "CS"))
                {
                    // Deleting recursively removes the CS folder and everything in it before it is
                    // recreated empty below.
                    Directory.Delete(CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "CS", true);
                }

                string xSetpath = CQBVar.Path.Drive + CQBVar.PrjName;
                // File.Delete does nothing when a file is absent, but it throws if the project
                // folder itself is missing. That makes the method return false and the caller skip
                // its save.
                File.Delete(xSetpath + "\\" + "CurrentEntities.CQD");
                File.Delete(xSetpath + "\\" + "EntityList.CQD");
                File.Delete(xSetpath + "\\" + "LS-Des.CQD");

                // Each folder creation has its own try, so a failure here does not stop the font
                // reset or turn the result into false.
                try
                {
                    Directory.CreateDirectory(xAutoPath);
                }
                catch (Exception ex)
                {
                }

                try
                {
                    Directory.CreateDirectory(CQBVar.Path.Drive + CQBVar.PrjName + "\\" + "CS");
                }
                catch (Exception ex)
                {
                }
                // Reloads default fonts after the files are removed, so the fresh project starts
                // with the default font set.
                gFonts.LoadDefaults();

                return true;
            }
            catch (Exception eX)
            {
                return false;
            }
        }

        private void xClearAll()
        {
            // Clears every definition collection held by these helpers. gFonts is cleared and then
            // reloaded with defaults, so fonts are reset rather than left empty.
            KXLevels.DeleteAll();
            KXTypes.Clear();
            KXTypeAssigns.Clear();
            KXTypeAssignRangess.Clear();
            KXTypeConditions.Clear();
            KXParameters.Clear();
            KXParamChValues.Clear();
            KXParamRangeValues.Clear();
            KXBuildDefs.DeleteAll();
            DwgDetails.Clear();
            DwgDetails1.Clear();
            KXAreaDefns.Clear();
            KXLengthDefs.Clear();
            KXGrpAreas.Clear();
            KXRLCharts.Clear();
            KXCustomReps.Clear();
            KXCondition1s.Clear();

            gFonts.Clear();
            gFonts.LoadDefaults();
            KXLookUpDefs.Clear();
            KXLookUpDatas.Clear();
        }

        private void DeleteFilesInFolder(string xFolderName)
        {
            // GetFiles runs outside the try, so a missing folder throws to the caller. A failure
            // on one file stops the loop and shows the message, and files already deleted stay
            // deleted.
            string[] files = Directory.GetFiles(xFolderName);

            try
            {
                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i]);
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DGVMed_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Like DGV_CellBeginEdit, this cancels editing in the first column of whatever grid
            // raises the event.
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
            }
        }
    }
}
