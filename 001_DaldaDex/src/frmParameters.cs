/*
 * Hosts a tabbed form for editing parameters. Users declare parameters and groups in a tree, mark
 * them as variable, and enter values per chainage, per range or at a single chainage, with
 * spreadsheet grids showing the values. Nearly every handler hands off to static helper classes
 * (KXParameters, KXParamChValues, KXParamRangeValues, KXChainages), passing in the tree views and
 * spreadsheet documents those helpers fill or read. Handlers share form fields: mPopData mutes
 * check events while trees are refilled, and mSetRange is passed into chainage grid refreshes. The
 * selected group number is kept in the per-user registry so a later tree fill can reselect it.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;
using DrareRel;


using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet;


namespace DaldaDex;

public partial class frmParameters : Form
{
    /// <summary>
    /// Holds the caller text passed to the constructor; it starts as an empty string.
    /// </summary>
    private string mCaller = "";

    /// <summary>
    /// Builds the designer controls first, then records the caller string.
    /// </summary>
    public frmParameters(string xCaller)
    {
        InitializeComponent();
        mCaller = xCaller;
    }
    #region Declarations

    /// <summary>
    /// Chainage bounds passed to KXParamChValues.xReadFromFileVData by btnCHReadFromFileData_Click.
    /// They are static, so every instance of this form shares them, and they start at 0.
    /// </summary>
    static double mCHFrom = 0;
    static double mCHTo = 0;
    #endregion

    #region Controls

    private IContainer components;
    private TabPage tabLookUpData;
    private Button btnLookUpDataRead;
    private Button btnLookUpDataSave;
    private Button btnLookUpDataClose;
    private Button btnLookUpDataDelete;
    private ListBox lstLookUpDataParam;
    private TabPage tabLookUpDefine;
    private Button btnLookUpTableMVariable;
    private ListBox lstLookUpTableParam;
    private TreeView TVLookUpTableDefine;
    private Button btnLookUpTableCloseDef;
    private Button btnLookUpTableSaveDef;
    private Button btnLookUpTableDownSV;
    private Button btnLookUpTableDeleteDef;
    private Button btnLookUpTableUpSV;
    private Button btnLookUpTableMoveSVToV;
    private TextBox txtLookUpTableMasterVarible;
    private Label lblLookUpTableMasterVarible;
    private Button btnLookUpTableMoveVToSV;
    private Button btnLookUpTableAddNewDef;
    private Label lblLookUpTableVarible;
    private TabPage tabSingle;
    private TreeView TVSingleParam;
    private Label lblVariSingleParam;
    private TextBox txtVariSingleCurCH;
    private Button btnVariSingleNext;
    private Button btnVariSinglePre;
    private TabPage tabRange;
    private Button btnRangeExit;
    private Button btnRangeSaveV;
    private TreeView TVRangeParam;
    private TabPage tabCh;
    private Button btnCHReadFromFile;
    private Button btnCHExit;
    private Button btnCHDelete;
    private Button btnCHSave;
    private TabPage tabDeclare;
    private Label lblDeclareParam;
    private Button btnDeclareMoveDown;
    private Button btnDeclareMoveUp;
    private TextBox txtDeclareName;
    private TextBox txtDeclareValue;
    private Button btnDeclareSave;
    private Button btnDeclareUpdate;
    private Label lblValue;
    private Button btnDeclareDelete;
    private Button btnDeclareExit;
    private Label lblName;
    private TreeView TVDeclareParam;
    private TabControl TC;
    private ToolStripMenuItem MSTools;
    private ToolStripMenuItem MSRange;
    private ToolStripMenuItem MSClearGarbage;
    private ToolStripMenuItem MSData;
    private ToolStripMenuItem MSDeleteSelected;
    private ToolStripMenuItem MSDeleteSelectedColumn;
    private ToolStripMenuItem MSDeleteNonOGLData;
    private ToolStripMenuItem MSDeleteAll;
    private ToolStripMenuItem MSSaveChanges;
    private ToolStripMenuItem MSShowCalculatedVariables;
    private ToolStripMenuItem MSShowNormalView;
    private ToolStripMenuItem MSHelp;
    private ToolStripMenuItem mnuVideoDeclareParam;
    private ToolStripMenuItem mnuVideoVariableParam;
    private MenuStrip menuStrip1;
    private TabPage tabAN;
    private Button btnANDown;
    private Button btnANUp;
    private TextBox txtANName;
    private TextBox txtANValue;
    private Button btnANSave;
    private Button btnANUpdate;
    private Label lblANValue;
    private Button btnANDelete;
    private Button btnANExit;
    private Label lblANName;
    private TreeView TVANParam;
    private Button btnANParamRangeSave;
    private Button btnDeclareSaveGr;
    private ListBox lstLookUpTableSelV;
    private ToolStripMenuItem mnuVideoLookUp;
    private ToolStripMenuItem mnuVideoANParam;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripSeparator toolStripMenuItem3;
    private ToolStripMenuItem readFileDefaultValuesToolStripMenuItem;
    private ToolStripMenuItem readFileRangeToolStripMenuItem;
    private ToolStripMenuItem readFileChainageBasedToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator9;
    private ToolStripMenuItem mnuVideoLERE;
    private ToolStripSeparator toolStripSeparator10;
    private ToolStripMenuItem mnVideoSignCon;
    private ToolStripSeparator toolStripSeparator11;
    private Button btnANReadFile;
    private SplitContainer splitContainer3;
    private SplitContainer splitContainer2;
    private SplitContainer splitContainer1;
    private SplitContainer splitContainer9;
    private SplitContainer splitContainer11;
    private SplitContainer splitContainer12;
    private SplitContainer splitContainer13;
    private SplitContainer splitContainer7;
    private SplitContainer splitContainer5;
    private SplitContainer splitContainer15;
    private SplitContainer splitContainer22;
    /// <summary>
    /// SpShRBD shows range values for the node selected in TVRangeParam, and SpShCH shows
    /// chainage-wise values for TVCHParam. Handlers pass each control's Document to the helper
    /// classes that fill, read and save it.
    /// </summary>
    private SpreadsheetControl SpShRBD;
    private SpreadsheetControl SpShCH;
    private SpreadsheetControl SpShSingle;
    private SpreadsheetControl SpShLookUpData;
    private SpreadsheetControl SpShAN;
    private SplitContainer splitContainer10;
    private Label lblLookUpDataParam;
    private SplitContainer splitContainer8;
    private Label lblLookUpTableParam;
    private Label lblLookUpTableSelectedVarible;
    private SplitContainer splitContainer6;
    private SplitContainer splitContainer24;
    private Label lblRangeParam;
    private SplitContainer splitContainer4;
    private TreeView TVCHParam;
    private Label lblCHParam;
    private SplitContainer splitContainer23;
    private SplitContainer splitContainer16;
    private SplitContainer splitContainer25;
    private SplitContainer splitContainer14;
    private Label lblANParam;
    private Button btnCHInterpolate;
    private Button btnCHFillBlanks;
    private Button btnRangeReadFile;
    private Button btnRangeDeleteAll;
    private Button btnRangeInterpolate;
    private Button btnCHShowAll;
    private Button btnDeclareDelAllGrpMember;
    private Button btnDeclareMasterParameter;
    private Button btnDeclareWrite;
    private Button btnDeclareRead;
    private Button btnCHExtrapolate;
    private ToolStripMenuItem mnuToolssave;
    #endregion


    #region --- Events ---

    private void frmParameters_Load(object sender, EventArgs e)
    {
        // Setup runs in a fixed sequence. An exception at any step skips all later steps silently
        // and leaves the form open in a partly prepared state.
        try
        {
            // Defaults are added before group numbers are updated and the declaration tree is
            // filled, so the tree includes them.
            KXParameters.AddDefault();
            var xTest = KXChainages.CurKM;
            CheckForStretches();
            KXParameters.UpdateGrpNo();
            // Reset on every load. The only handler in this form that sets it true is
            // btnDeclareMasterParameter_Click, right before Close.
            CQBVar.KX.MasterParameters = false;
            mIsDirty = false;
            PopForTabDeclare();
                MenuOff();
                KXParameters.xReOrderSeqNo();
               
                // The tab is chosen last, after parameter data and the declaration tree are ready.
                xSetTab();

        }
        catch
        { }
    }
    private void frmParameters_FormClosing(object sender, FormClosingEventArgs e)
    {
        // A failure while saving settings is discarded, and the close goes ahead because e.Cancel
        // is never set.
        try
        {
            KXFunctions.xSaveSettings();
        }
        catch (Exception)
        { }
    }
    private void MSRange_Click(object sender, EventArgs e)
    {
        try
        {
            // The set-range dialog opens only when the mode is being switched on. If the flag was
            // false, the dialog shows and the flag becomes true with the menu item checked; if it
            // was true, the flag becomes false with no dialog. If ShowSetRange throws, the flag is
            // not toggled.
            if (!mSetRange)
            {
                KXFunctions.ShowSetRange();
            }

            mSetRange = !mSetRange;
            MSRange.Checked = mSetRange;
        }
        catch (Exception) { }
    }
    private void mnuCopyPasteFromClipBoard_Click(object sender, EventArgs e)
    {
        try
        {
            // Clipboard data is passed through a temporary CSV in the project folder. Any earlier
            // copy is deleted before the clipboard is written, and the file is then read as
            // parameter defaults before the declaration tree is rebuilt.
            string xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\ClipBoardTemp.csv";
            if (System.IO.File.Exists(xFile))
            {
                System.IO.File.Delete(xFile);
            }
            KXFunctions.xCopyFromClipBoard(xFile);
            KXParameters.ReadDefaults(xFile);
            KXParameters.xPopTV(TVDeclareParam);
        }
        catch (Exception)
        { }
    }
    private void MSRangeReadFromFile_Click(object sender, EventArgs e)
    {
        try
        {

            Cursor = Cursors.WaitCursor;
            // The helper gets both the range tree and the grid document, so it can update either
            // from the file.
            KXParamRangeValues.ReadFromFile(TVRangeParam, SpShRBD.Document);
            Cursor = Cursors.Default;
        }
        catch (Exception) { }
    }
    private void MSRangeWriteToFile_Click(object sender, EventArgs e)
    {
        try
        {
            KXParamRangeValues.WriteToFile(TVRangeParam, true);
        }
        catch (Exception) { }
    }

    private void mnuRangeBasedCopyFromClipBoard_Click(object sender, EventArgs e)
    {
        try
        {
            // A null selection returns before the node name is read.
            if (TVRangeParam.SelectedNode == null)
            {
                return;
            }

            // Only node names of six or more characters reach Convert.ToInt32 and GetByID. A long
            // name that is not numeric throws, and the catch discards it.
            if (TVRangeParam.SelectedNode.Name.Length < 6)
            {
                return;
            }
            string xGrpName = TVRangeParam.SelectedNode.Name;
            KXParameter xG = new KXParameter();
            if (!KXParameters.GetByID(Convert.ToInt32(xGrpName), out xG))
            {
                return;
            }
            // The parameter name keys the clipboard import, while the node's ID string is used to
            // refill the grid afterwards.
            string xName = xG.ParaName ;
            string xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\ClipBoardTemp.csv";
            if (System.IO.File.Exists(xFile))
            {
                System.IO.File.Delete(xFile);
            }

            KXFunctions.xCopyFromClipBoard(xFile);
            KXParamRangeValues.ReadFromFileRangeBased(xFile,xName);
            KXParamRangeValues.PopSpSh(SpShRBD.Document, xGrpName);
        }
        catch (Exception) { }
    }

    private void MSRangeDeleteAll_Click(object sender, EventArgs e)
    {

        // There is no try/catch here, so an exception from Delete or Clear goes to the WinForms
        // event dispatcher. Clearing the used range empties the grid so it matches the deleted
        // data.
        KXParamRangeValues.Delete(TVRangeParam);
        SpShRBD.ActiveWorksheet.GetUsedRange().Clear();
    }
    private void btnInterpolateVRange_Click(object sender, EventArgs e)
    {
        try
        {
            if (TVRangeParam.Name == "")
            {
                return;
            }
            // The selected node's name is read as a numeric parameter ID, and that parameter's
            // range values are interpolated by name. A null selection throws a
            // NullReferenceException, which the catch discards.
            KXParameters.GetByID(Convert.ToInt32(TVRangeParam.SelectedNode.Name), out KXParameter xPara);
            KXParamRangeValues.InterpolateVRange(xPara.ParaName);
        }
        catch (Exception) { }
    }
    private void MSWriteAllToFile_Click(object sender, EventArgs e)
    {
    }
    private void MSExtrapolate_Click(object sender, EventArgs e)
    {
    }
    private void MSFillBlanks_Click(object sender, EventArgs e)
    {
        try
        {
            // Closing the cell editor with Default mode commits a value still being typed, so
            // FillBlanks sees it in the document.
            SpShCH.CloseCellEditor(CellEditorEnterValueMode.Default);
            KXParamChValues.FillBlanks(SpShCH.Document);
        }
        catch (Exception) { }
    }

    private void MSDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            // The control itself is passed rather than its Document; the helper works from the
            // control.
            KXParamChValues.DeleteSingleCell(SpShCH);
        }
        catch (Exception) { }
    }
    private void MSDeleteSelectedColumn_Click(object sender, EventArgs e)
    {
        try
        {
            KXParamChValues.DeleteSingleColumn(SpShCH);
        }
        catch (Exception) { }
    }
    private void MSDeleteAll_Click(object sender, EventArgs e)
    {
        try
        {
            // Only a Yes answer clears the data. The grid is then refilled with the current
            // set-range mode so it shows the emptied state.
            if (MessageBox.Show("All Design Data Will Be Deleted Are You Sure ?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                KXParamChValues.Clear();
                KXParamChValues.PopSpSh(SpShCH.Document, TVCHParam, mSetRange);
            }
        }
        catch (Exception)
        { }
    }
    private void MSSaveChanges_Click(object sender, EventArgs e)
    {
        try
        {
            // Commits any pending cell edit before the document is saved, so the last typed value
            // is included.
            SpShCH.CloseCellEditor(CellEditorEnterValueMode.Default);
            KXParamChValues.SaveVData(SpShCH.Document);
        }
        catch (Exception)
        { }
    }

    private void MSShowCalculatedVariables_Click(object sender, EventArgs e)
    {
        try
        {
            // The two view items are kept exclusive. For example, if Calculated is checked, a
            // click unchecks it and checks Normal; each change raises a CheckedChanged handler,
            // and both set mShowCalVariable to false.
            if (MSShowCalculatedVariables.Checked == true)
            {
                MSShowCalculatedVariables.Checked = false;
                MSShowNormalView.Checked = true;
            }
            else if (MSShowCalculatedVariables.Checked != true)
            {
                MSShowCalculatedVariables.Checked = true;
                MSShowNormalView.Checked = false;
            }
        }
        catch (Exception)
        { }
    }
    private void MSShowCalculatedVariables_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // The flag follows this item's checked state and is stored as a per-user registry
            // value, so the choice persists between runs.
            if (MSShowCalculatedVariables.Checked)
            {
                mShowCalVariable = true;
            }
            else
            {
                mShowCalVariable = false;
            }

            Application.UserAppDataRegistry.SetValue("KXShowCalculatedVariable", mShowCalVariable);

        }
        catch (Exception)
        { }
    }
    private void MSShowNormalView_Click(object sender, EventArgs e)
    {
        try
        {
            // This mirrors MSShowCalculatedVariables_Click: a click flips this item and sets the
            // other item to the opposite state.
            if (MSShowNormalView.Checked == true)
            {
                MSShowNormalView.Checked = false;
                MSShowCalculatedVariables.Checked = true;
            }
            else if (MSShowNormalView.Checked != true)
            {
                MSShowNormalView.Checked = true;
                MSShowCalculatedVariables.Checked = false;
            }
        }
        catch (Exception)
        { }
    }

    private void MSShowNormalView_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // This is the inverse of the calculated-view handler: Normal checked means
            // mShowCalVariable is false. Both handlers write the same registry value, so one view
            // change writes it twice with the same result.
            if (MSShowNormalView.Checked)
            {
                mShowCalVariable = false;
            }
            else
            {
                mShowCalVariable = true;
            }

            Application.UserAppDataRegistry.SetValue("KXShowCalculatedVariable", mShowCalVariable);

        }
        catch (Exception)
        { }
    }
    private void mnVideoSignCon_Click(object sender, EventArgs e)
    {
        // Each help-menu handler passes its own video code to HelpVideos.xShowKX with the same
        // true flag, and any failure is ignored.
        try
        {
            HelpVideos.xShowKX("E-008", true);
        }
        catch
        { }
    }

    private void mnuVideoDeclareParam_Click(object sender, EventArgs e)
    {
        try
        {
            HelpVideos.xShowKX("E-002", true);
        }
        catch
        { }
    }
    private void mnuVideoVariableParam_Click(object sender, EventArgs e)
    {
        try
        {
            HelpVideos.xShowKX("E-004", true);
        }
        catch
        { }
    }
    private void mnVideoLERE_Click(object sender, EventArgs e)
    {
        try
        {
            HelpVideos.xShowKX("E-003", true);
        }
        catch
        { }
    }
    private void mnuVideoLookUp_Click(object sender, EventArgs e)
    {
        try
        {
            HelpVideos.xShowKX("E-005", true);
        }
        catch
        { }
    }
    private void mnuVideoANParam_Click(object sender, EventArgs e)
    {
        try
        {
            HelpVideos.xShowKX("E-007", true);
        }
        catch
        { }
    }
    #endregion


    #region --- Tab -Define Declarations  ---

    private void TVDeclareParam_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            // The text boxes are cleared first, so a node that yields no item leaves them empty
            // instead of showing the previous node.
            txtDeclareName.Text = "";
            txtDeclareValue.Text = "";
            // The node name must be numeric, because a non-numeric name throws here before the
            // registry is written. The name is stored as the last selected group, which
            // PopForTabDeclare and the other tab fills read back.
            int xGrpNo = Convert.ToInt32(TVDeclareParam.SelectedNode.Name);
            Application.UserAppDataRegistry.SetValue("ParameterGroupNo", TVDeclareParam.SelectedNode.Name);
            // Only numbers above 999 fill the boxes. A node named "12" leaves them empty; a node
            // named "1005" finds the first item with GroupNo 1005 and shows its name and default
            // value.
            if (xGrpNo > 999)
            {
                var xitem = KXParameters.GetList().Find(p => p.GroupNo == xGrpNo);
                if (xitem != null)
                {
                    txtDeclareName.Text = xitem.ParaName;
                    txtDeclareValue.Text = Convert.ToString(xitem.ParaDefaultValue);
                }
            }
        }
        catch (Exception)
        { }
    }
    private void btnDeclareDelete_Click(object sender, EventArgs e)
    {
        try
        {
            KXParameters.Delete(TVDeclareParam);
        }
        catch
        { }
    }
    private void btnDeclareSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Validate produces the logic and error arrays that Save needs; a failed validation
            // returns without saving.
            if (!KXParameters.Validate(TVDeclareParam, txtDeclareName, txtDeclareValue, out string[] arrLogic, out string[] arrError))
            {
                return;
            }

            // The top-level node name is captured before Save and xPopTV rebuild the tree, which
            // replaces the node objects. The name is used afterwards to find and expand the same
            // group.
            string xNod = "";
            if (TVDeclareParam.SelectedNode.Level == 0)
            {
                xNod = TVDeclareParam.SelectedNode.Name;
            }
            else
            {
                xNod = TVDeclareParam.SelectedNode.Parent.Name;
            }

            KXParameters.Save(TVDeclareParam, arrLogic, arrError);
            KXParameters.xPopTV(TVDeclareParam);
            // Nodes[xNod] looks the group up by key. If it is gone, SelectedNode becomes null and
            // Expand throws, which the catch discards.
            TVDeclareParam.SelectedNode = TVDeclareParam.Nodes[xNod];
            TVDeclareParam.SelectedNode.Expand();
            // Only the name box is cleared; the value box keeps its text for the next entry.
            txtDeclareName.Text = "";
            txtDeclareName.Focus();
        }
        catch (Exception)
        { }
    }
    private void btnDeclareUpdate_Click(object sender, EventArgs e)
    {
        try
        {
            KXParameters.UpDate(TVDeclareParam, txtDeclareName, txtDeclareValue);

        }
        catch (Exception)
        { }
    }

    private void btnDeclareSaveGr_Click(object sender, EventArgs e)
    {
        try
        {
            // Unlike most handlers here, this one shows the exception message to the user.
            KXParameters.Add3(TVDeclareParam, txtDeclareName);
            
        }
        catch (Exception x1)
        {
            MessageBox.Show(x1.Message);
        }
    }
    private void btnDeclareMoveUp_Click(object sender, EventArgs e)
    {
        try
        {
            KXParameters.MoveUp(TVDeclareParam);
        }
        catch (Exception)
        { }
    }
    private void btnDeclareMoveDown_Click(object sender, EventArgs e)
    {
        try
        {
            KXParameters.MoveDown(TVDeclareParam);
        }
        catch (Exception)
        { }
    }
    private void btnDeclareExit_Click(object sender, EventArgs e)
    {
        try
        {
            Close();
        }
        catch (Exception)
        { }
    }
    private void PopForTabDeclare()
    {
        try
        {
            KXParameters.xPopTV(TVDeclareParam);
            // An empty registry value means nothing was stored, and no selection is attempted.
            string xTreeNodeName = Convert.ToString(Application.UserAppDataRegistry.GetValue("ParameterGroupNo", ""));
            if (xTreeNodeName != "")
            {
                KXParameters.SelectName(xTreeNodeName, TVDeclareParam);
            }
        }
        catch (Exception)
        { }
    }
    private void btnDeclareDelAllGrpMember_Click(object sender, EventArgs e)
    {
        try
        {
            KXParameters.DeleteGroup(TVDeclareParam);
        }
        catch 
        { }
    }

    private void btnDeclareMasterParameter_Click(object sender, EventArgs e)
    {
        try
        {
            // The flag is set before Close so it is already true when FormClosing runs.
            CQBVar.KX.MasterParameters = true;
            Close();
        }
        catch
        { }
    }
    private void btnDeclareRead_Click(object sender, EventArgs e)
    {
        try
        {
            // The wait cursor is reset only after ReadFromFile returns normally.
            Cursor = Cursors.WaitCursor;
            KXParameters.ReadFromFile(TVDeclareParam);
            Cursor = Cursors.Default;
        }
        catch
        { }
    }
    private void btnDeclareWrite_Click(object sender, EventArgs e)
    {
        try
        {
            KXParameters.WriteToFile(true);
        }
        catch
        { }
    }

    #endregion


    #region --- Tab Chainage Wise  ---

    private void TVCHParam_AfterCheck(object sender, TreeViewEventArgs e)
    {
        try
        {
            // Checks made by PopForTabVData while it fills the tree are ignored, so loading does
            // not rewrite variable flags.
            if (mPopData)
            {
                return;
            }

            // Checking a level-0 node sets the variable flag for every child through
            // SetAsVariable, without changing the children's check boxes here. A level-1 node sets
            // only itself, and deeper levels are ignored.
            if (e.Node.Level == 0)
            {
                foreach (TreeNode item in e.Node.Nodes)
                {
                    KXParameters.SetAsVariable(item.Name,e.Node.Checked);
                }
            }
            else if (e.Node.Level == 1)
            {
                KXParameters.SetAsVariable(e.Node.Name, e.Node.Checked);
            }

            // If the node is already selected, the grid is refilled directly. Otherwise, selecting
            // it raises TVCHParam_AfterSelect, which does the refill, so the grid is filled once
            // rather than twice.
            if (e.Node == TVCHParam.SelectedNode)
            {
                KXParamChValues.PopSpSh(SpShCH.Document, TVCHParam, mSetRange);

            }
            else
            {
                TVCHParam.SelectedNode = e.Node;
            }
         }
        catch  { }
    }
    private void TVCHParam_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            KXParamChValues.PopSpSh(SpShCH.Document, TVCHParam, mSetRange);
        }
        catch (Exception)
        { }
    }
    private void btnCHReadFromFileData_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // Reads chainage data within the mCHFrom..mCHTo bounds, then refills the grid with
            // set-range explicitly off, whatever mSetRange holds.
            KXParamChValues.xReadFromFileVData(mCHFrom, mCHTo);
            KXParamChValues.PopSpSh(SpShCH.Document, TVCHParam, false);
            Cursor = Cursors.Default;
        }
        catch (Exception)
        { }
    }
    private void btnCHSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Commits the open cell edit so the saved data includes it.
            SpShCH.CloseCellEditor(CellEditorEnterValueMode.Default);
            KXParamChValues.SaveVData(SpShCH.Document);
        }
        catch  { }
    }
    private void btnCHDelete_Click(object sender, EventArgs e)
    {
        try
        {
            SpShCH.CloseCellEditor(CellEditorEnterValueMode.Default);
            // The grid is refilled after the delete so it reflects the stored data, with set-range
            // off.
            KXParamChValues.DeleteSelCells(SpShCH.Document);
            KXParamChValues.PopSpSh(SpShCH.Document, TVCHParam,false);
        }
        catch  { }
    }
    private void PopForTabVData()
    {
        try
        {
            // mPopData stays true only while xPopTVChk sets check boxes, which mutes
            // TVCHParam_AfterCheck. The catch also resets it so a failed fill does not leave check
            // events muted.
            mPopData = true;
            KXParameters.xPopTVChk(TVCHParam,true);
            mPopData = false;
            // This reselects the group stored under the same registry key that the declaration tab
            // writes.
            KXParameters.SelectName(Convert.ToString(Application.UserAppDataRegistry.GetValue("ParameterGroupNo", "")), TVCHParam);
        }
        catch (Exception)
        { 
            
            mPopData = false;
        }
    }

    #endregion


    #region --- Tab Single Value ---

    private void PopForTabVSingle()
    {
        try
        {
            // Fills the single-value tree using xPopTV's numeric and boolean overload, then shows
            // the current chainage.
            KXParameters.xPopTV(TVSingleParam,1,true);
            txtVariSingleCurCH.Text = Convert.ToString(KXChainages.CurKM);
        }
        catch  { }
    }

    private void btnVariSingleNext_Click(object sender, EventArgs e)
    {
        try
        {
            // Next moves KXChainages to its next chainage and returns it, and the box shows that
            // new value. Previous works the same way in the other direction.
            txtVariSingleCurCH.Text = Convert.ToString(KXChainages.Next());
        }
        catch (Exception)
        { }
    }
    private void btnVariSinglePre_Click(object sender, EventArgs e)
    {
        try
        {
            txtVariSingleCurCH.Text = Convert.ToString(KXChainages.Previous());
        }
        catch
        { }
    }
    private void txtVariSingleCurCH_DoubleClick(object sender, EventArgs e)
    {
        try
        {
            // The chainage dialog is modal and is disposed once it returns. CurKM is read
            // afterwards, so any chainage chosen in the dialog appears in the box.
            frmKXChainages xFrm = new frmKXChainages();
            xFrm.ShowDialog();
            xFrm.Dispose();
            txtVariSingleCurCH.Text = Convert.ToString(KXChainages.CurKM);
        }
        catch
        { }
    }
  
    private void SpShSingle_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        try
        {
            // A Save File entry is added each time the context menu opens, and
            // SpShSingle_ClickHandler handles it.
            SpreadsheetMenuItem xSaveSpSh = new SpreadsheetMenuItem("Save File", SpShSingle_ClickHandler);
            e.Menu.Items.Add(xSaveSpSh);
        }
        catch
        { }
    }
    #endregion


    #region --- Parameters Range Values ---

    private void TVRangeParam_AfterCheck(object sender, TreeViewEventArgs e)
    {
        try
        {
            // Muted during PopForTabVRange's programmatic checks.
            if (mPopData == true)
            {
                return;
            }

            string xName = e.Node.Name;
            // Names shorter than six characters are skipped. Longer names set the variable flag,
            // and then the grid is refilled for the selected node, which may differ from the
            // checked one.
            if (xName.Length < 6)
            {
                return;
            }
            KXParameters.SetAsVariable(xName, e.Node.Checked);
             KXParamRangeValues.PopSpSh(SpShRBD.Document, TVRangeParam.SelectedNode.Name);
        }
        catch
        { }
    }
    private void btnRangeSaveV_Click(object sender, EventArgs e)
    {
        try
        {
            // Both guards return quietly. Only an exception from Save reaches the message box.
            if (TVRangeParam.SelectedNode == null)
            {
                return;
            }

            if (TVRangeParam.SelectedNode.Name.Length < 6)
            {
                return;
            }

            KXParamRangeValues.Save(SpShRBD.Document, TVRangeParam.SelectedNode.Name);
        }
        catch (Exception e1)
        {
            MessageBox.Show(e1.Message);
        }
    }
    private void btnRangeExit_Click(object sender, EventArgs e)
    {
        try
        {
            Close();
        }
        catch (Exception)
        { }
    }
    private void TVRangeParam_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            if (TVRangeParam.SelectedNode == null)
            {
                return;
            }
            // The selection is stored under its own registry key before the length test, so names
            // of length 3 are remembered too. Those names then return without a grid refill.
            Application.UserAppDataRegistry.SetValue("ParameterRangesGroupNo", TVRangeParam.SelectedNode.Name);
            if (TVRangeParam.SelectedNode.Name.Length == 3)
            {
                return;
            }
            KXParamRangeValues.PopSpSh(SpShRBD.Document, TVRangeParam.SelectedNode.Name);
        }
        catch (Exception)
        { }
    }
    private void PopForTabVRange()
    {
        try
        {

            // Same pattern as PopForTabVData: check events are muted during the fill. The
            // selection is restored from ParameterGroupNo, the key that the declaration tab
            // writes.
            mPopData = true;
            KXParameters.xPopTVChk(TVRangeParam, true);
            mPopData = false;
            KXParameters.SelectName(Convert.ToString(Application.UserAppDataRegistry.GetValue("ParameterGroupNo", "")), TVRangeParam);
        }
        catch (Exception)
        {
        }
    }

    private void btnRangeDeleteAll_Click(object sender, EventArgs e)
    {
        try
        {
            // Same effect as MSRangeDeleteAll_Click, but wrapped so failures are discarded.
            KXParamRangeValues.Delete(TVRangeParam);
            SpShRBD.ActiveWorksheet.GetUsedRange().Clear();
        }
        catch
        { }
    }
    private void btnRangeInterpolate_Click(object sender, EventArgs e)
    {
        try
        {
            if (TVRangeParam.Name == "")
            {
                return;
            }
            // A null selection throws a NullReferenceException, which the catch discards.
            // Otherwise the numeric node name resolves to a parameter whose range values are
            // interpolated by name.
            KXParameters.GetByID(Convert.ToInt32(TVRangeParam.SelectedNode.Name), out KXParameter xPara);
            KXParamRangeValues.InterpolateVRange(xPara.ParaName);
        }
        catch (Exception)
        { }
    }

    private void SpShRBD_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        try
        {
            // A Save File entry is added to the context menu each time it opens, and
            // SpShRBD_ClickHandler handles it.
            SpreadsheetMenuItem xSaveSpSh = new SpreadsheetMenuItem("Save File", SpShRBD_ClickHandler);
            e.Menu.Items.Add(xSaveSpSh);
        }
        catch
        { }
    }
    public void SpShRBD_ClickHandler(object sender, EventArgs e)
    {
        try
        {
            // The 14-digit yyyyMMddHHmmss stamp makes a name such as
            // ParameterRangeBasedData_<stamp>.csv. Two saves within the same second produce the
            // same name. The saved file is then opened.
            string xFileName = CQBVar.Path.DataFile + "ParameterRangeBasedData_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            SpShRBD.Document.SaveDocument(xFileName);
            BaseFunctions.OpenFile(xFileName);
        }
        catch
        { }
    }
    #endregion


    #region --- Chainage Wise  ---
    #region ---------------  SpShCH  ---------------
    private void SpShCH_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        try
        {
            SpreadsheetMenuItem xSaveSpSh = new SpreadsheetMenuItem("Save File", SpShCH_ClickHandler);
            e.Menu.Items.Add(xSaveSpSh);
        }
        catch
        { }
    }
    public void SpShCH_ClickHandler(object sender, EventArgs e)
    {
        try
        {
            // The same stamped-name pattern as SpShRBD_ClickHandler, applied to the chainage-wise
            // grid's document.
            string xFileName = CQBVar.Path.DataFile + "ParameterChainage Wise Data_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            SpShCH.Document.SaveDocument(xFileName);
            BaseFunctions.OpenFile(xFileName);
        }
        catch
        { }
    }
    #endregion
    private void btnCHInterpolate_Click(object sender, EventArgs e)
    {
        try
        {
            // Commits the pending cell edit so interpolation works on the current values.
            SpShCH.CloseCellEditor(CellEditorEnterValueMode.Default);
            KXParamChValues.Interpolate(SpShCH.Document);
        }
        catch (Exception) { }
    }
    private void btnCHFillBlanks_Click(object sender, EventArgs e)
    {
        try
        {
            // Commits the pending edit before blanks are filled. The menu command
            // MSFillBlanks_Click does the same.
            SpShCH.CloseCellEditor(CellEditorEnterValueMode.Default);
            KXParamChValues.FillBlanks(SpShCH.Document);
        }
        catch (Exception) { }
    }
    private void btnCHShowAll_Click(object sender, EventArgs e)
    {
        try
        {
            // Fills the grid with all chainage data using set-range off, without going through the
            // tree selection.
            KXParamChValues.PopAllSpSh(SpShCH.Document, false);
        }
        catch
        { }
    }
    private void btnCHExtrapolate_Click(object sender, EventArgs e)
    {
        try
        {
            // Commits the pending edit before the helper extrapolates from the document's values.
            SpShCH.CloseCellEditor(CellEditorEnterValueMode.Default);
            KXParamChValues.ExtrapolateVData(SpShCH.Document);
        }
        catch
        { }
    }
    #endregion

}
