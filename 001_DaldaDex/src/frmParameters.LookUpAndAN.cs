/*
 * Event handlers and helpers for a tabbed parameter editor. Most work is passed to static KX
 * helper classes, which receive the form's controls directly; the handlers here check the
 * selection and order the calls. Switching tabs in TC_SelectedIndexChanged repopulates the newly
 * shown tab, and list and tree selections are written to the user's registry so they can be
 * restored later. Three spreadsheets can each be exported to a timestamped CSV that is then
 * opened. CheckForStretches sets the mCHFrom/mCHTo chainage window used for clipboard import. Most
 * failures are swallowed by empty catch blocks, and only the save handlers show the exception
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DrareRel;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Array = System.Array;
using Cursors = System.Windows.Forms.Cursors;
using DevExpress.XtraSpreadsheet.Menu;

namespace DaldaDex
{
    public partial class frmParameters : Form
    {
        #region Single

        /// <summary>
        /// Writes the Single sheet to a new CSV and opens it. Any failure, including a save or open
        /// error, is ignored without notice.
        /// </summary>
        public void SpShSingle_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // CQBVar.Path.DataFile is joined to the file name without a separator, so it must
                // already end in one for the file to land inside that folder. The yyyyMMddHHmmss
                // stamp adds 14 digits, so exports made in different seconds get different names.
                var xFullPath = CQBVar.Path.DataFile + "ParameterVariableDataSingle_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                ((ISpreadsheetComponent)SpShSingle.Document).SaveDocument(xFullPath);
                BaseFunctions.OpenFile(xFullPath);
            }
            catch
            {

            }
        }

        #endregion

        private void lstLookUpTableParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Pop fills the master-variable box and the selected-variable list for the chosen
                // table before the index is stored.
                KXLookUpDefs.Pop(lstLookUpTableParam, txtLookUpTableMasterVarible, lstLookUpTableSelV);
                // The index is stored as text and is -1 when nothing is selected. It is read back
                // with Convert.ToInt32 when the Define Look Up tab is shown.
                var lrStrSelectedTab = Convert.ToString(lstLookUpTableParam.SelectedIndex);
                Application.UserAppDataRegistry.SetValue("LookUpTabe", lrStrSelectedTab);

            }
            catch
            {
            }

        }

        #region Def

        /// <summary>
        /// Adds a new table name to the list only; nothing is written to a store here.
        /// </summary>
        private void btnLookUpTableAddNewDef_Click(object sender, EventArgs e)
        {
            try
            {
                // The input box exchanges data through the shared CQBVar.Misc fields, so Cancel
                // and InputName are read only after ShowFrmInPutBox returns.
                CQBVar.Misc.ParentFormName = " Look Up Table Name";
                KXFunctions.ShowFrmInPutBox();
                if (CQBVar.Misc.Cancel)
                {
                    return;
                }
                if (CQBVar.Misc.InputName == "")
                {
                    return;
                }
                // Duplicate names are dropped silently, as are cancelled and empty entries.
                if (lstLookUpTableParam.Items.Contains(CQBVar.Misc.InputName))
                {
                    return;
                }

                lstLookUpTableParam.Items.Add(CQBVar.Misc.InputName);
                // Setting Text to the new name makes it the current entry of the list.
                lstLookUpTableParam.Text = CQBVar.Misc.InputName;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes the selected table definition, found by its displayed name, after a Yes/No
        /// confirmation.
        /// </summary>
        private void btnLookUpTableDeleteDef_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstLookUpTableParam.SelectedIndex == -1)
                {
                    return;
                }

                if (MessageBox.Show("Are You Sure You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                // GetIDFromLookUpName converts the list text to the stored ID that DelByID3
                // expects.
                KXLookUpDefs.DelByID3(KXLookUpDefs.GetIDFromLookUpName(lstLookUpTableParam.Text));

                // The editors are cleared before the list is rebuilt from the store, so no stale
                // master variable or selected variables remain for a table that no longer exists.
                txtLookUpTableMasterVarible.Clear();
                lstLookUpTableSelV.Items.Clear();
                KXLookUpDefs.PopLst(lstLookUpTableParam);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Stores the chosen node and enables the two move buttons only for nodes whose Name parses
        /// to an integer above 999.
        /// </summary>
        private void TVLookUpTableDefine_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("DefLookUpGroupNo", TVLookUpTableDefine.SelectedNode.Name);

                // For example, Name "1005" enables both buttons and "12" disables them. A
                // non-numeric Name throws here after the registry write, leaving the buttons as
                // they were.
                if (Convert.ToInt32(TVLookUpTableDefine.SelectedNode.Name) > 999)
                {
                    btnLookUpTableMoveVToSV.Enabled = true;
                    btnLookUpTableMVariable.Enabled = true;
                }
                else
                {
                    btnLookUpTableMoveVToSV.Enabled = false;
                    btnLookUpTableMVariable.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void TVLookUpTableDefine_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // A double-click goes straight to the move handler, which does not depend on the
                // button's Enabled state, so only that handler's own checks apply.
                btnLookUpTableMoveVToSV_Click(sender, e);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the tree node's Text, not its Name, into the master-variable box. A table must be
        /// selected first.
        /// </summary>
        private void btnLookUpTableMVariable_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstLookUpTableParam.SelectedIndex == -1)
                {
                    MessageBox.Show("Select Look Up Table Name");
                    return;
                }
                if (TVLookUpTableDefine.SelectedNode == null)
                {
                    return;
                }
                txtLookUpTableMasterVarible.Text = TVLookUpTableDefine.SelectedNode.Text;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Adds the selected tree node's text to the selected-variable list.
        /// </summary>
        private void btnLookUpTableMoveVToSV_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVLookUpTableDefine.SelectedNode == null)
                {
                    return;
                }

                // Level 0 nodes are top-level groups and are never added. Only child nodes reach
                // the list.
                if (TVLookUpTableDefine.SelectedNode.Level == 0)
                { return; }

                var lrStrSelVar = TVLookUpTableDefine.SelectedNode.Text;

                // The list is compared by text, so the same variable cannot be added twice.
                if (lstLookUpTableSelV.Items.Contains(lrStrSelVar))
                { return; }

                lstLookUpTableSelV.Items.Add(lrStrSelVar);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Removes the selected variable from the list. The -1 check keeps RemoveAt from getting an
        /// invalid index.
        /// </summary>
        private void btnLookUpTableMoveSVToV_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstLookUpTableSelV.SelectedIndex == -1)
                {
                    return;
                }

                lstLookUpTableSelV.Items.RemoveAt(lstLookUpTableSelV.SelectedIndex);
            }
            catch
            {

            }

        }

        private void btnLookUpTableUpSV_Click(object sender, EventArgs e)
        {
            try
            {
                // MoveUp receives all three controls, so it can reorder the selected variable
                // within the current table's definition.
                KXLookUpDefs.MoveUp(lstLookUpTableParam, txtLookUpTableMasterVarible, lstLookUpTableSelV);
            }
            catch
            {
            }

        }

        private void btnLookUpTableDownSV_Click(object sender, EventArgs e)
        {
            try
            {
                // Same call shape as the Up button, moving the selected variable one place down.
                KXLookUpDefs.MoveDown(lstLookUpTableParam, txtLookUpTableMasterVarible, lstLookUpTableSelV);
                
            }
            catch
            {

            }

        }

        /// <summary>
        /// Saves the table name, master variable and selected variables together. Unlike most
        /// handlers here, a failure is shown to the user.
        /// </summary>
        private void btnLookUpTableSaveDef_Click(object sender, EventArgs e)
        {
            try
            {
                KXLookUpDefs.Save(lstLookUpTableParam, txtLookUpTableMasterVarible, lstLookUpTableSelV);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the variable tree and the table-name list when the Define Look Up tab is shown.
        /// </summary>
        private void PopForTabLookUpDef()
        {
            try
            {
                KXParameters.xPopTV(TVLookUpTableDefine, 1, true);
                KXLookUpDefs.PopLst(lstLookUpTableParam);

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region data
        /// <summary>
        /// Stores the index under the same "LookUpTabe" key used by the definition list, so
        /// whichever list changed last sets the value restored on the Define Look Up tab.
        /// </summary>
        private void lstLookUpDataParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The index is saved before the -1 check, so clearing the selection also stores
                // -1.
                var lrStrSelectedTab = Convert.ToString(lstLookUpDataParam.SelectedIndex);
                Application.UserAppDataRegistry.SetValue("LookUpTabe", lrStrSelectedTab);

                if (lstLookUpDataParam.SelectedIndex == -1)
                {
                    return;
                }
                // The sheet is filled for the table named by the list text.
                KXLookUpDatas.xPopSpSh(SpShLookUpData.Document, lstLookUpDataParam.Text);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Imports the selected table's data from file and then redraws the sheet from the stored
        /// data.
        /// </summary>
        private void btnLookUpDataRead_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstLookUpDataParam.SelectedIndex < 0)
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;
                KXLookUpDatas.ReadFromFileLookUpData(lstLookUpDataParam.Text);

                // The sheet is reloaded only after ReadFromFileLookUpData returns, so it shows
                // what was just read.
                KXLookUpDatas.xPopSpSh(SpShLookUpData.Document, lstLookUpDataParam.Text);

                Cursor = Cursors.Default;
            }
            catch
            {
            }


        }

        private void btnLookUpDataSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstLookUpDataParam.SelectedIndex < 0)
                {
                    return;
                }
                // Saves the sheet's current contents under the selected table name and shows any
                // exception message.
                KXLookUpDatas.xSaveLookUpData(lstLookUpDataParam.Text, SpShLookUpData.Document);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnLookUpDataDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstLookUpDataParam.SelectedIndex == -1)
                {
                    return;
                }

                // The sheet is refreshed for the same name right after deletion, so it shows what
                // remains stored for that table.
                KXLookUpDatas.DeleteByName(lstLookUpDataParam.Text);
                KXLookUpDatas.xPopSpSh(SpShLookUpData.Document, lstLookUpDataParam.Text);
            }
            catch (Exception)
            {
            }
        }

        private void PopForTabLookUpData()
        {
            try
            {
                // The data list is filled from the definitions, so data can be entered only for
                // tables that have been defined.
                KXLookUpDefs.PopLst(lstLookUpDataParam);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds a Save File entry to the sheet's context menu each time the menu is about to open.
        /// </summary>
        private void SpShLookUpData_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                var lrMnuItem = new SpreadsheetMenuItem("Save File", SpShLookUpData_ClickHandler);
                e.Menu.Items.Add(lrMnuItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the look-up data sheet in the same way as the Single sheet, under a
        /// ParameterLookUpData_ prefix.
        /// </summary>
        public void SpShLookUpData_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                var xFullPath = CQBVar.Path.DataFile + "ParameterLookUpData_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                ((ISpreadsheetComponent)SpShLookUpData.Document).SaveDocument(xFullPath);
                BaseFunctions.OpenFile(xFullPath);
            }
            catch
            {

            }
        }

        #endregion

        #region AN

        /// <summary>
        /// Fills the name and value boxes from the selected node, then loads that parameter's range
        /// values keyed by the node's Name.
        /// </summary>
        private void TVANParam_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                KXANParams.PopInRev(TVANParam, txtANName, txtANValue);
                // With no node selected, SelectedNode.Name throws into the empty catch and the
                // sheet keeps its previous contents.
                KXANParamsRangeValues.PopSpSh(SpShAN.Document, TVANParam.SelectedNode.Name);
            }
            catch
            {
            }
        }

        private void btnANSave_Click(object sender, EventArgs e)
        {
            try
            {
                // xAdd receives the tree and both boxes, so it can both store the new parameter
                // and show it in the tree.
                KXANParams.xAdd(TVANParam, txtANName, txtANValue);

            }
            catch
            {
            }
        }

        private void btnANUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVANParam.SelectedNode == null)
                {
                    return;
                }

                // Both names are kept before xUpDate: it renames the node, and rebuilding the tree
                // can select another node, which refills the boxes. The range values are then
                // re-keyed from the old name to the new one, trimmed as xUpDate stores it.
                var lrStrNameTemp = TVANParam.SelectedNode.Name;
                var xNewName = txtANName.Text.Trim();


                if (KXANParams.xUpDate(TVANParam, txtANName, txtANValue))
                {
                    // Range values are re-keyed only when xUpDate reports success, so a failed
                    // rename leaves them under the old name.
                    KXANParamsRangeValues.xUpDateByParam(lrStrNameTemp, xNewName);

                    // Nodes[key] looks up by node Name, which PopTV sets to the parameter name.
                    TVANParam.SelectedNode = TVANParam.Nodes[xNewName];
                }
            }
            catch
            {
            }

        }

        private void btnANUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The boolean picks the direction: true moves the selected parameter up, false
                // moves it down.
                KXANParams.UpOrDown(TVANParam, true);

            }
            catch
            {
            }
        }

        private void btnANDown_Click(object sender, EventArgs e)
        {
            try
            {
                KXANParams.UpOrDown(TVANParam, false);

            }
            catch
            {
            }

        }

        private void btnANDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVANParam.SelectedNode == null)
                {
                    return;
                }

                // The Name is captured first because xDelete removes the node, after which its
                // range values can only be deleted by the saved name.
                var lrStrNameTemp = TVANParam.SelectedNode.Name;
                KXANParams.xDelete(TVANParam);
                KXANParamsRangeValues.xDeleteByParam(lrStrNameTemp);

            }
            catch
            {
            }

        }

        private void btnANParamRangeSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVANParam.SelectedNode == null)
                {
                    MessageBox.Show("Please select the Param Name.");
                    return;
                }

                // Saves the sheet's range values under the selected node's Name. A missing
                // selection is reported rather than saved.
                KXANParamsRangeValues.xSave(SpShAN.Document, TVANParam.SelectedNode.Name);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void btnANReadFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVANParam.SelectedNode == null)
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;
                // ReadFile is given the node's trimmed Text, while PopSpSh below is given its
                // Name, so the two keys match when the displayed text equals the stored name.
                KXANParamsRangeValues.ReadFile(TVANParam.SelectedNode.Text.Trim());

                KXANParamsRangeValues.PopSpSh(SpShAN.Document, TVANParam.SelectedNode.Name);

                Cursor = Cursors.Default;

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Adds a Save File entry to the alpha-numeric sheet's context menu each time it opens.
        /// </summary>
        private void SpShAN_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                var lrMnuItem = new SpreadsheetMenuItem("Save File", SpShAN_ClickHandler);
                e.Menu.Items.Add(lrMnuItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the alpha-numeric sheet to a ParameterAlphaNumeric_ CSV and opens it.
        /// </summary>
        public void SpShAN_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                var xFullPath = CQBVar.Path.DataFile + "ParameterAlphaNumeric_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                ((ISpreadsheetComponent)SpShAN.Document).SaveDocument(xFullPath);
                BaseFunctions.OpenFile(xFullPath);
            }
            catch
            {

            }
        }

        #endregion


        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var lrChainage = KXChainages.CurKM;
                // The data menu is turned off for every tab, and only the By Chainage branch turns
                // it back on.
                MenuOff();

                var lrSelectedTab = TC.SelectedIndex;
                // The tab index is stored before anything is populated, so it is saved even when
                // filling the tab fails.
                Application.UserAppDataRegistry.SetValue("VariableDataSelectedTab", lrSelectedTab);
                // Switching tabs resets the dirty flag, so unsaved edits on the tab being left are
                // no longer flagged.
                mIsDirty = false;
                if (TC.SelectedTab == tabDeclare)
                {
                    PopForTabDeclare();
                }
                else if (TC.SelectedTab == tabCh)
                {
                    MSData.Enabled=true;
                    PopForTabVData();

                }
                else if (TC.SelectedTab == tabRange)
                {
                    PopForTabVRange();
                }
                else if (TC.SelectedTab == tabSingle)
                {
                    PopForTabVSingle();
                   
                }
                else if (TC.SelectedTab == tabLookUpDefine)
                {
                    PopForTabLookUpDef();
                    // With no stored value, the default "-" makes Convert.ToInt32 throw into the
                    // empty catch, leaving no table selected. A stored index past the end of the
                    // list fails the same way.
                    lstLookUpTableParam.SelectedIndex = Convert.ToInt32(Application.UserAppDataRegistry.GetValue("LookUpTabe", "-"));
                }
                else if (TC.SelectedTab == tabLookUpData)
                {
                    PopForTabLookUpData();
                }
                else if (TC.SelectedTab == tabAN)
                {
                    KXANParams.PopTV(TVANParam);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Owner drawing for the trees is delegated to the shared BCFunctions.TVDrawNode.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {

            }
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }

        }

        #region

        /// <summary>
        /// Maps the caller text to a starting tab. Text that matches no branch leaves the current
        /// tab unchanged.
        /// </summary>
        private void xSetTab()
        {
            try
            {
                if (mCaller == "Declare")
                {
                    TC.SelectedTab = tabDeclare;
                }
                else if (mCaller == "Range")
                {
                    TC.SelectedTab = tabRange;
                }
                else if (mCaller == "By Chainage")
                {
                    TC.SelectedTab = tabCh;
                }
                else if (mCaller == "Variable Data Single CH")
                {
                    TC.SelectedTab = tabSingle;
                }
                else if (mCaller == "Define Look Up")
                {
                    TC.SelectedTab = tabLookUpDefine;
                }
                else if (mCaller == "Look Up Data")
                {
                    TC.SelectedTab = tabLookUpData;
                }
                else if (mCaller == "Alpha Numeric")
                {
                    TC.SelectedTab = tabAN;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region

        /// <summary>
        /// Sets the chainage window used when importing from the clipboard, based on two
        /// fixed-position fields in the project name.
        /// </summary>
        private void CheckForStretches()
        {
            try
            {
                double lrDblFrom = 0;
                double lrDblTo = 0;

                var lrProjectName = CQBVar.PrjName;

                // The wide defaults are set first so they stay in effect whenever parsing fails or
                // throws.
                mCHFrom = -9999999;
                mCHTo = 9999999;

                // Characters 4 to 9 and 11 to 16 are read. For example, "ABC_000100_000500" gives
                // From 100 and To 500. A name shorter than 17 characters makes Substring throw,
                // which keeps the defaults.
                if (double.TryParse(lrProjectName.Substring(4, 6), out lrDblFrom)
                        && double.TryParse(lrProjectName.Substring(11, 6), out lrDblTo))
                {
                    // Both values must be non-negative, or the defaults are kept.
                    if (lrDblFrom >= 0 && lrDblTo >= 0)
                    {
                        mCHFrom = lrDblFrom;
                        mCHTo = lrDblTo;
                    }
                }

            }
            catch (Exception)
            { }
        }
        #endregion

        private void MenuOff()
        {
            try
            {
                // Disables the data menu. Tab switching calls this before choosing which tab gets
                // it back.
                MSData.Enabled = false;

            }
            catch
            {
            }
        }


        #region

        /// <summary>
        /// Recomputes OS and Z around CH for the two marker points of each interior HIP point. The
        /// first point is left unchanged and the last point gets CLCh for all four values.
        /// </summary>
        private void AlnSEReviseChAndE(List<LDTHIPPoint> xHIPPointsTemp, double xDefaultE)
        {
            try
            {
                int i;
                for (i = 1; i < xHIPPointsTemp.Count - 1; i++)
                {
                    //Reset E
                    double lrDblChangeInCH = 0;

                    if (xHIPPointsTemp[i].LS1 > 0)
                    {
                        // Example: LS1 = 60, xDefaultE = 0.07 and E = 0.05 give a shift of -84, so
                        // TanToSp gets OS = CH + 84 and Z = CH - 84, and SpToTan gets the reverse.
                        // When LS1 is 0 or less, both OS and Z equal CH.
                        lrDblChangeInCH = -1 * xHIPPointsTemp[i].LS1 * xDefaultE / xHIPPointsTemp[i].E;

                    }
                    xHIPPointsTemp[i].mPtTanToSp.OS = xHIPPointsTemp[i].mPtTanToSp.CH - lrDblChangeInCH;
                    xHIPPointsTemp[i].mPtTanToSp.Z = xHIPPointsTemp[i].mPtTanToSp.CH + lrDblChangeInCH;

                    xHIPPointsTemp[i].mPtSpToTan.OS = xHIPPointsTemp[i].mPtSpToTan.CH + lrDblChangeInCH;
                    xHIPPointsTemp[i].mPtSpToTan.Z = xHIPPointsTemp[i].mPtSpToTan.CH - lrDblChangeInCH;
                }
                // With an empty list, i becomes -1 and the indexer throws into the empty catch.
                i = xHIPPointsTemp.Count - 1;
                xHIPPointsTemp[i].mPtTanToSp.OS = xHIPPointsTemp[i].CLCh;
                xHIPPointsTemp[i].mPtTanToSp.Z = xHIPPointsTemp[i].CLCh;
                xHIPPointsTemp[i].mPtSpToTan.OS = xHIPPointsTemp[i].CLCh;
                xHIPPointsTemp[i].mPtSpToTan.Z = xHIPPointsTemp[i].CLCh;

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Linearly interpolates Z at chainage xCH over points ordered by ascending chainage. It
        /// returns false below the first point, past the last point, or when the list is empty.
        /// </summary>
        private bool GetValueByInterpolation(int xStartIndexIn, out int xStartIndexOut, double xCH, List<gStringPoint> xStringPtLst, out double xRetVal)
        {
            xStartIndexOut = 0;
            xRetVal = 0d;
            try
            {
                int i = 0;
                if (xCH < xStringPtLst[0].Chainage)
                {
                    return false;
                }

                // The scan starts at xStartIndexIn, so a caller stepping through rising chainages
                // can pass back the previous xStartIndexOut and skip segments already passed.
                for (i = xStartIndexIn; i < xStringPtLst.Count - 1; i++)
                {
                    // Both comparisons are inclusive, so a chainage equal to a point's own chainage
                    // returns that point's Z. Example: points (100, 10) and
                    // (200, 20) with xCH = 150 give 10 + 50 * 10 / 100 = 15.
                    if (xStringPtLst[i].Chainage <= xCH
                        && xStringPtLst[i + 1].Chainage >= xCH)
                    {
                        xStartIndexOut = i;
                        xRetVal = xStringPtLst[i].Z +
                                  (xCH - xStringPtLst[i].Chainage) *
                                  (xStringPtLst[i + 1].Z - xStringPtLst[i].Z) /
                                  (xStringPtLst[i + 1].Chainage -
                                   xStringPtLst[i].Chainage);
                        return true;
                    }
                }

                // Reached only when xCH lies beyond the last segment searched.
                xStartIndexOut = 0;
                xRetVal = 0;
                return false;
            }
            catch
            {
                return false;

            }
        }
        #endregion

        /// <summary>
        /// Pastes clipboard data through a temporary CSV in the project folder and imports it
        /// limited to the mCHFrom..mCHTo window.
        /// </summary>
        private void mnuChBasedCopyFromClipBoard_Click(object sender, EventArgs e)
        {
            try
            {
                string lrFullPath = CQBVar.Path.Drive + CQBVar.PrjName + @"\ClipBoardTemp.csv";
                // Any earlier temp file is removed first, so the import reads only what this paste
                // writes.
                if (File.Exists(lrFullPath))
                {
                    File.Delete(lrFullPath);
                }
                KXFunctions.xCopyFromClipBoard(lrFullPath);

                KXParamChValues.xReadFromFileVData1(lrFullPath, mCHFrom, mCHTo);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads txtVariSingleCurCH whichever control raised the event. Text that is not a number
        /// leaves the sheet unchanged.
        /// </summary>
        private void txtKmNoVSingle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double lrCH = 0;
                if (!double.TryParse(txtVariSingleCurCH.Text, out lrCH))
                {
                    return;
                }


                // The Single sheet is refilled with the values at the parsed chainage.
                KXParamChValues.PopSingle(SpShSingle.Document, lrCH);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Saves the settings with a wait cursor. The finally block restores the default cursor
        /// even if saving throws.
        /// </summary>
        private void mnuToolssave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                KXFunctions.xSaveSettings();

            }

            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return;
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
