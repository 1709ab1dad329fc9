/*
 * Validates the length-definition inputs and fills the report form's lists and trees with fixed
 * choices or with data from the KX helper classes. Three tree selection handlers drive the form:
 * the report type, misc report and custom style trees each clear and refill a dependent tree. The
 * report type handler also sets mSingleSel. Nearly every method catches exceptions and returns
 * false or does nothing, so a failure shows up only as a control left unchanged.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmReports : Form
    {
        /// <summary>
        /// Returns true only when the inputs needed for the chosen length style are present; at the
        /// first missing item it shows a message and returns false. Any exception thrown inside is
        /// caught and also gives false, with no message.
        /// </summary>
        private bool DefLenghtValidation()
        {
            try
            {

                if (TVLenDefination.SelectedNode == null)
                {
                    MessageBox.Show("Select Defined Length", "CalQuan");
                    return false;
                }
                if (lstLenStyle.SelectedIndex == -1)
                {
                    MessageBox.Show("Select Style", "CalQuan");
                    lstLenStyle.Focus();
                    return false;
                }
                // For the three point-based styles, the selected node text in both point trees
                // must pass KXBuildDefs.PointExists with its second argument set to true.
                if (lstLenStyle.Text == "Horizontal" || lstLenStyle.Text == "Vertical" || lstLenStyle.Text == "Aligned")
                {
                    if (!KXBuildDefs.PointExists(TVDLP1.SelectedNode.Text, true) ||
                    !KXBuildDefs.PointExists(TVDLP2.SelectedNode.Text, true))
                    {
                        MessageBox.Show("Points Not Selected");
                        return false;
                    }
                }
                else if (lstLenStyle.Text == "Along Level" || lstLenStyle.Text == "Level-Width")
                {
                    if (TVDLP1.SelectedNode == null)
                    {
                        MessageBox.Show("Level Not Selected");
                        return false;
                    }
                    // The selected node's Name is parsed as an integer and must be 999 or more to
                    // count as a level, so a Name of "1005" passes while "12" shows the message. A
                    // Name that is not an integer throws, and the catch returns false.
                    if (Convert.ToInt32(TVDLP1.SelectedNode.Name) < 999)
                    {
                        MessageBox.Show("Level Not Selected");
                        return false;
                    }
                }
                else if (lstLenStyle.Text == "Value")
                {
                    // A Value entry passes if it names an existing parameter or parses as a
                    // double, such as "12.5"; text that is neither is rejected. Style texts not
                    // named in these branches get no further checks and reach the true result.
                    if (!KXParameters.Exists(txtDLValue.Text))
                    {
                        if (!double.TryParse(txtDLValue.Text, out _))
                        {
                            MessageBox.Show("Value Should Be Numeric Or Parameter");
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Refills the area style list with three fixed entries; the list is cleared first so
        /// repeated calls do not add duplicates.
        /// </summary>
        private void PopAreaStyle()
        {
            try
            {

                lstAreaStyle.Items.Clear();
                lstAreaStyle.Items.Add("Area");
                lstAreaStyle.Items.Add("Loop Area");
                lstAreaStyle.Items.Add("Value");

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sets the Enabled state of five report menus from the flags, while Settings and Range are
        /// set to enabled on every call. It returns false only if setting a property throws.
        /// </summary>
        private bool SetMnu(bool xArea, bool xLength, bool xGrArea, bool xRLChart, bool xCustom, bool xMisc)
        {
            try
            {

                mnuArea.Enabled = xArea;
                mnuLength.Enabled = xLength;
                mnuGroupAreas.Enabled = xGrArea;
                mnuRLChart.Enabled = xRLChart;
                mnuCustom.Enabled = xCustom;
                mnuSettings.Enabled = true;
                mnuRange.Enabled = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the report type tree. TVRepType_AfterSelect compares against these exact texts,
        /// so an entry renamed here must also be renamed there.
        /// </summary>
        private void PopTV()
        {
            try
            {

                TVRepType.Nodes.Clear();
                TVRepType.Nodes.Add("Area");
                TVRepType.Nodes.Add("Length");
                TVRepType.Nodes.Add("Group Area");
                TVRepType.Nodes.Add("Volume");
                TVRepType.Nodes.Add("Area Details");
                TVRepType.Nodes.Add("Area Details A");
                TVRepType.Nodes.Add("Area Details B");

            }
            catch
            { }
        }


        private void xMergeReportAdd()
        {

        }

        /// <summary>
        /// Collects the texts of checked top-level nodes in TVMiscR1; if none are checked it
        /// returns every top-level text, so no selection means all. With nodes A, B and C and only
        /// B checked, the result is [B]; with none checked it is [A, B, C]. An empty tree or an
        /// exception gives an empty list.
        /// </summary>
        private List<string> xGetSelList1()
        {
            try
            {

                List<string> strList = new List<string>();
                if (TVMiscR1.Nodes.Count == 0) return strList;

                int Selected = 0;
                for (int i = 0; i < TVMiscR1.Nodes.Count; i++)
                {
                    if (TVMiscR1.Nodes[i].Checked == true) { strList.Add(TVMiscR1.Nodes[i].Text); Selected++; }
                }
                if (Selected == 0)
                {
                    for (int i = 0; i < TVMiscR1.Nodes.Count; i++)
                    {
                        strList.Add(TVMiscR1.Nodes[i].Text);
                    }
                }
                return strList;
            }
            catch
            { return new List<string>(); }
        }


        /// <summary>
        /// After the range dialog returns, the caption is rebuilt from CQBVar.KX.MinKmNo and
        /// MaxKmNo, so it shows whatever range the dialog left.
        /// </summary>
        private void minRange_Click(object sender, EventArgs e)
        {
            try


            {
                KXFunctions.ShowSetRange();
                this.Text = "Reports  ( Range : " + CQBVar.KX.MinKmNo.ToString() + " : " + CQBVar.KX.MaxKmNo.ToString() + ")";
            }
            catch (Exception)
            { }
        }

        private void lstRLChartName_SelectedIndexChanged(object sender, EventArgs e)
        { }

        private void TVAreaLowLevel_AfterSelect(object sender, TreeViewEventArgs e)
        { }



        /// <summary>
        /// The wait cursor is shown during the save, and the finally block restores the default
        /// cursor even when the save throws; the exception itself is discarded.
        /// </summary>
        private void mnuSettingsSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                KXFunctions.xSaveSettings();

            }
            catch { }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void tabCustom_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Matches the selected node's Name, not its Text. For each report group it passes five
        /// flags to SetControlsForMiscReports, fills TVMiscR1 and, where two inputs are needed,
        /// TVMiscR2, and relabels the from and to captions. A Name not listed here leaves the
        /// controls as they were.
        /// </summary>
        private void TVMisc_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVMisc.SelectedNode == null) return;
                string xStr = TVMisc.SelectedNode.Name;
                if (xStr == "Level Data - V" || xStr == "Level Data - H")
                {
                    SetControlsForMiscReports(true, false, false, false, false);
                    KXLevels.PopTV(TVMiscR1, false, false);
                    lblMiscFrom.Text = "Level (LR)";
                    lblMiscTo.Text = "";
                }
                else if (xStr == "L - Section" || xStr == "Average Level")
                {
                    SetControlsForMiscReports(true, false, false, false, true);
                    KXLevels.PopTV(TVMiscR1, false, false);
                    lblMiscFrom.Text = "Level (LR)";
                    lblMiscTo.Text = "";
                }
                else if (xStr == "Sectional Areas" || xStr == "Sectional Details" || xStr == "Sectional Details-A" || xStr == "Sectional Details-B")
                {
                    SetControlsForMiscReports(true, true, false, false, false);
                    KXLevels.PopTV(TVMiscR1, false, false);
                    KXLevels.PopTV(TVMiscR2, false, false);
                    lblMiscFrom.Text = "Level 1 (LR)";
                    lblMiscTo.Text = "Level 2 (LR)";
                }
                else if (xStr == "Height" || xStr == "Cut Fill Widths")
                {
                    SetControlsForMiscReports(true, true, false, false, true);
                    KXLevels.PopTV(TVMiscR1, false, false);
                    KXLevels.PopTV(TVMiscR2, false, false);
                    lblMiscFrom.Text = "Level 1 (LR)";
                    lblMiscTo.Text = "Level 2 (LR)";
                }
                else if (xStr == "Points")
                {
                    SetControlsForMiscReports(true, false, false, false, false);
                    KXBuildDefs.PopPointsTVAllTypes(TVMiscR1);
                    lblMiscFrom.Text = "Points";
                    lblMiscTo.Text = "";
                }
                else if (xStr == "Area Loop" || xStr == "Area Loop Details" || xStr == "Sectional Details Loop")
                {
                    SetControlsForMiscReports(true, false, false, false, false);
                    KXLevels.PopTV(TVMiscR1, false, false);
                    lblMiscFrom.Text = "Loop (Seq)";
                    lblMiscTo.Text = "";
                }
                else if (xStr == "Conditions")
                {
                    SetControlsForMiscReports(true, false, true, false, false);
                    KXCondition1s.PopTV(TVMiscR1);
                    lblMiscFrom.Text = "Conditions";
                    lblMiscTo.Text = "";
                }
                else if (xStr == "Emb-Fill-Layers" || xStr == "Areas Fill Layers-V" || xStr == "Areas Fill Layers-H")
                {
                    SetControlsForMiscReports(true, true, false, false, false);
                    // The fill-layer reports take the layers from the first tree and the ground
                    // level from the second, which is filled with the normal level list.
                    KXLevels.PopFillLayers(TVMiscR1);
                    KXLevels.PopTV(TVMiscR2, false, false);
                    lblMiscFrom.Text = "Fill Layers";
                    lblMiscTo.Text = "Ground Level";
                }
                else if (xStr == "Emb-Fill-Layers-Points")
                {
                    SetControlsForMiscReports(true, true, false, false, false);
                    KXLevels.PopFillLayers(TVMiscR1);
                    // Only the second tree is emptied here and only the from label is set, so
                    // lblMiscTo keeps the text from the previous selection.
                    TVMiscR2.Nodes.Clear();
                    lblMiscFrom.Text = "Fill Layers";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks the data for TVCustomData by the position of the selected style node, not its
        /// text, so reordering that tree changes which data loads. Indexes 2 and 3 both load all
        /// point types, and an index above 5 leaves the tree unchanged. A null selection throws and
        /// is swallowed.
        /// </summary>
        private void TVCustomRepStyle_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                switch (TVCustomRepStyle.SelectedNode.Index)
                {
                    case 0: KXAreaDefns.xPopTVNames(TVCustomData); break;
                    case 1: KXParameters.xPopTV(TVCustomData, 0, false); break;
                    case 2: KXBuildDefs.PopPointsTVAllTypes(TVCustomData); break;
                    case 3: KXBuildDefs.PopPointsTVAllTypes(TVCustomData); break;
                    case 4: KXLengthDefs.xPopTVNames(TVCustomData); break;
                    case 5: KXGrpAreas.xPopTVNames(TVCustomData); break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears TVGenGenerarte and refills it based on the report type text. mSingleSel becomes
        /// false for Area, Volume, Length and Group Area and true for the three Area Details types.
        /// Any other text leaves mSingleSel unchanged and the tree empty.
        /// </summary>
        private void TVRepType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVRepType.SelectedNode == null) return;
                string xStr = TVRepType.SelectedNode.Text;
                TVGenGenerarte.Nodes.Clear();
                if (xStr == "Area" || xStr == "Volume")
                {
                    KXAreaDefns.xPopTV(TVGenGenerarte);
                    mSingleSel = false;
                }
                else if (xStr == "Length")
                {
                    KXLengthDefs.xPopTVNames(TVGenGenerarte);
                    mSingleSel = false;
                }
                else if (xStr == "Group Area")
                {
                    KXGrpAreas.xPopTV(TVGenGenerarte);
                    mSingleSel = false;
                }
                
                // This check is a separate if rather than part of the chain above. Its texts never
                // match the earlier branches, so the result is the same.
                if (xStr == "Area Details" || xStr == "Area Details A" || xStr == "Area Details B")
                {
                    KXAreaDefns.xPopTV(TVGenGenerarte);
                    mSingleSel = true;
                }
                // Child nodes added by the fill calls are removed, so the generate tree keeps only
                // its top-level nodes.
                foreach (TreeNode xNode in TVGenGenerarte.Nodes)
                {
                    xNode.Nodes.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose call,
            // when disposing is true; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
