/*
 * Manages the project's levels, their data by chainage and the base chainage list, one tab per
 * task, with a drawing of the current section beside the preview grid. The static xFormLoading
 * flag is true while Load fills the controls, so the handlers that rebuild trees or write user
 * settings return early until Load ends. mColorIndex holds the colour that declare actions pass
 * on, and mIsDirty marks unsaved grid edits so the user is asked to save before the grid is
 * refilled or the form closes. Bulk actions visit each chainage from KXChainages.GetList, calling
 * KXCS.Deserialise for it first and restoring the current chainage at the end. Most handlers catch
 * and ignore their own exceptions, so a failing step ends that action without a message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrareRel;
using MiviTro.Professional.vdObjects;

namespace DaldaDex
{
    public partial class frmLevels : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every frmLevels instance shares this one flag; starts true.
        /// </summary>
        static bool xFormLoading = true;

        /// <summary>
        /// ARGB colour for new or updated levels, picked with the colour label; opaque black at
        /// first, like the default levels.
        /// </summary>
        private int mColorIndex = -16777216;
        /// <summary>
        /// The active document of the VD drawing control, taken in Load; xDrawCS draws the current
        /// section into it and resets its background to white after each draw.
        /// </summary>
        private vdDocument mDocument;
        /// <summary>
        /// Set when a cell of the preview grid is edited and cleared when it is saved, so a change
        /// of chainage or level can offer to save first.
        /// </summary>
        private bool mIsDirty = false;

        #region Controls

        /// <summary>
        /// Fields for the form's controls, created and wired by InitializeComponent, which the
        /// constructor calls.
        /// </summary>
        private Button btnIntChExit;
        private RadioButton RBIntChOsToOsOnly;
        private RadioButton RBIntChFixedInterval;
        private TabPage tabDeclare;
        private SplitContainer splitContainer24;
        private Button btnDeclareMoveDown;
        private Button btnDeclareExit;
        private Button btnDeclareMoveUp;
        private Button btnDeclareSave;
        private Button btnDeclareSaveGr;
        private Label lblDeclareLevelName;
        private TextBox txtDeclareLevelName;
        private Button btnDeclareDeleteGr;
        private Button btnDeclareDelete;
        private Button btnDeclareUpDate;
        private SplitContainer splitContainer3;
        /// <summary>
        /// Declare tree: group nodes at tree level 0 and member levels at tree level 1, with each
        /// member node's Name holding its level number as text.
        /// </summary>
        private TreeView TVDeclare;
        private Label lblDeclareName;
        private SplitContainer splitContainer22;
        private CheckBox ChkDeclareInnerOuttr;
        private CheckBox ChkDeclareLR;
        private CheckBox ChkDeclareSR;
        private CheckBox ChkDeclarePCC;
        private CheckBox chkDeclareHide;
        private CheckBox chkDeclareSurvey;
        private Label lblDeclareLineType;
        private ComboBox cmbDeclareLineWeight;
        private ComboBox cmbDeclareLineType;
        private Label lblDeclareLineWt;
        private Label txtDeclareColor;
        private Label lblDeclareColor;
        private RadioButton RBIntChFIInCaseOfUnEqOS;
        private TreeView TVIntChLvToInterpolate;
        private CheckBox ChkAddOsAllRange;
        private TextBox txtAddOsFrom;
        private Label lblAddOsEnd;
        private TextBox txtAddOsEnd;
        private Label lblAddOsFrom;
        private Button btnIntChInterpolate;
        private Label lblIntChLevelToInt;
        private TextBox txtAddOsCondition;
        private TabPage tabAddOS;
        private SplitContainer splitContainer14;
        private Button btnAddOsAdd;
        private Button btnAddOsDelete;
        private Button btnAddOsExit;
        private CheckBox ChkAddOsCondition;
        private SplitContainer splitContainer15;
        private TreeView TVAddOsLevel;
        private Label lblAddOsLevel;
        private SplitContainer splitContainer18;
        private SplitContainer splitContainer19;
        private Label lblAddOsCrossCh2;
        private Label lblAddOsCrossCh1;
        private RadioButton RBAddOsHorizantal;
        private TextBox txtAddOsCrossCh;
        private RadioButton RBAddOsLastSlope;
        private TabPage tabInterpolate;
        private SplitContainer splitContainer12;
        private SplitContainer splitContainer13;
        private SplitContainer splitContainer17;
        private TextBox txtIntChIntervals;
        private ToolStripMenuItem MSDeclareUpDateColourOfGroup;
        private ToolStripMenuItem MSMasterLevels;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem upDateColourOfGroupToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuSetCHRange;
        private ToolStripMenuItem updateOldToolStripMenuItem;
        private ToolStripMenuItem roundTo0005ToolStripMenuItem;
        private ToolStripMenuItem mnuToolssave;
        private MenuStrip menuStripLevelData;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem mnuImportOGL;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuVideoDeclareLevel;
        private ToolStripSeparator mnuVideoReadFile;
        private ToolStripMenuItem mnuVideoReadFileVer;
        private ToolStripMenuItem mnuVideoReadFileHor;
        private ToolStripMenuItem mnVideoReadFileLERE;
        private ToolStripMenuItem mnuVideoReadFileFromLDT;
        private ToolStripMenuItem mnuVideoReadFileVerMulLevel;
        private ToolStripMenuItem mnuVerMulfilesMulLevels;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuVideoPreview;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuVideoBaseCh;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuVideoInterpolate;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuVideoAddOS;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel SStripLable;
        private ToolStripStatusLabel TSlblMessage;
        private ToolStripStatusLabel StatusLabel;
        private TabControl TC;
        private TabPage tabDataReadFile;
        private SplitContainer splitContainer4;
        private Button btnDataReadCopyPaste;
        private CheckBox ChkDataApplyChRange;
        private Button btnDataReadExit;
        private Button btnDataReadFile;
        private CheckBox chkDataReadLR;
        private Label lblDataReadAfterRead;
        private CheckBox chkDataReadOverWrite;
        private SplitContainer splitContainer5;
        /// <summary>
        /// Read formats, keyed "Ver", "Hor", "MulLv" and "MulFiles"; xReadData and the file dialog
        /// test these keys, not the shown text.
        /// </summary>
        private TreeView TVDataReadFileFormat;
        private Label lblDataReadReadFormat;
        private SplitContainer splitContainer6;
        private TreeView TVDataReadLevel;
        private Label lblDataReadSrLevel;
        private SplitContainer splitContainer7;
        private ListBox lstLDTPointGroups;
        private TabPage tabPreview;
        private SplitContainer splitContainer21;
        private Button btnPreviewExit;
        private Button btnPreviewSort;
        private Button btnPreviewSetRange;
        private Button btnPreviewDeleteLevel;
        private Button btnPreviewSave;
        private Button btnPreviewDeletePoint;
        private Button btnPreviewDeleteSection;
        private Button btnPreviewDeleteLevelAllCh;
        private SplitContainer splitContainer8;
        private TreeView TVPreviewChainages;
        private TreeView TVPreviewChainages1;
        private Label lblPreviewChainages;
        private SplitContainer splitContainer9;
        private TreeView TVPreviewLevels;
        private Label lblPreviewLevel;
        private SplitContainer splitContainer10;
        /// <summary>
        /// Preview grid for one level at the current chainage; column 0 holds OS and column 1 holds
        /// RL, as DGV_CellClick reads them.
        /// </summary>
        private DataGridView DGVPreview;
        private Label lblPreviewData;
        private TabPage tabBaseChainages;
        private SplitContainer splitContainer23;
        private Button btnBChAdd;
        private Button btnBChCopyPaste;
        private Button btnBChDeleteOddCH;
        private Button btnBChReadFromFile;
        private Button btnBChWriteToFile;
        private Button btnBChExit;
        private Button btnBChDelete;
        private SplitContainer splitContainer11;
        private TreeView TVBCH;
        private Label lblBCh;
        private SplitContainer splitContainer20;
        private RadioButton RBBChRange;
        private Label lblBCHEndCh;
        private TextBox txtBChStartCh;
        private Label lblBCHInterval;
        private RadioButton RBBChSingle;
        private Label lblBCHStartCh;
        private TextBox txtBChInterval;
        private TextBox txtBChEndCh;
        /// <summary>
        /// Drawing control whose active document shows the section drawn by xDrawCS.
        /// </summary>
        private vdControls.vdFramedControl VD;
        private ColorDialog colorDialog1;
        private SplitContainer splitContainer2;

        #endregion

        public frmLevels()
        {
            // Only the controls are built here; documents, trees and saved settings are set up in
            // frmLevels_Load.
            InitializeComponent();
        }

        #region --- Events ---

        private void frmLevels_Load(object sender, EventArgs e)
        {
            try
            {
                // Set again here because the flag is static: an earlier Load of any instance has
                // already cleared it in its finally block.
                xFormLoading = true;
                mDocument = VD.BaseControl.ActiveDocument;
                // The drawing control is used as a plain preview, so its scroll bars and layout
                // tabs are hidden.
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowHorzScrollBar, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowVertScrollBar, false);
                VD.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.ShowTabs, false);
                mDocument.Palette.Background = Color.White;
                // Cleared on open; only MSMasterLevels sets it, right before closing.
                CQBVar.KX.MasterLevels = false;
                // The declared levels are prepared before PopTabs, further down, fills every tree
                // from them.
                KXLevels.AddDefaults();
                KXLevels.UpDateColor();
                // The line type list comes from the drawing document, so mDocument must be set
                // before this call.
                BCFunctions.Pop.LineTypes(mDocument, cmbDeclareLineType);
                BCFunctions.Pop.LineWeights(cmbDeclareLineWeight);
                // Restores the weight last chosen by the user, which
                // cmbDeclareLineWeight_SelectedIndexChanged stores; "LW_BYLAYER" is used when
                // nothing has been stored yet.
                cmbDeclareLineWeight.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("LevelLineWeight", "LW_BYLAYER"));
                // The swatch starts on mColorIndex, which is opaque black until a colour is picked
                // or a member level is selected.
                txtDeclareColor.BackColor = Color.FromArgb(mColorIndex);

                TVDataReadFileFormat.Nodes.Clear();
                // Only the key in the first argument matters to the code; the text is the label
                // shown to the user.
                TVDataReadFileFormat.Nodes.Add("Ver", "Vertical ( CH, OS, RL )");
                TVDataReadFileFormat.Nodes.Add("Hor", "Horizontal ( OS Row, CH + RLs )");
                TVDataReadFileFormat.Nodes.Add("MulLv", "Vertical - Single File - Multiple Levels");
                TVDataReadFileFormat.Nodes.Add("MulFiles", "Vertical - Multiple Files - Multiple Levels");
                // Selecting the first node raises TVDataReadFileFormat_AfterSelect, which enables
                // the level tree because "Ver" needs a level.
                TVDataReadFileFormat.SelectedNode = TVDataReadFileFormat.Nodes[0];

                // KXFunctions.Interpolate stores the last interval and style; they are shown again.
                txtIntChIntervals.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("LevelIntInc", "1"));
                // Only the stored value "2" checks the unequal-offsets style; any other value,
                // including the default "3", checks OS to OS only.
                string xIntRB = Convert.ToString(Application.UserAppDataRegistry.GetValue("LevelIntRB", "3"));
                if (xIntRB == "2") RBIntChFIInCaseOfUnEqOS.Checked = true;
                else RBIntChOsToOsOnly.Checked = true;

                // The handlers are called directly so the enabled state of the range boxes matches
                // the initial check states, as CheckedChanged fires only on a change.
                ChkAddOsAllRange_CheckedChanged(sender, e);
                RBBChRange_CheckedChanged(sender, e);
                // Called here because the tab change below is ignored while xFormLoading is set,
                // so it would not fill the trees itself.
                PopTabs();
                // Reopens on the tab last shown, which TC_SelectedIndexChanged stores under
                // "LevelTab".
                TC.SelectedIndex = Convert.ToInt32(Application.UserAppDataRegistry.GetValue("LevelTab", "0"));
            }
            catch (Exception)
            {
            }
            finally
            {
                // Cleared in finally so the change handlers work again even when a setup step
                // above has thrown.
                xFormLoading = false;
            }
        }

        private void frmLevels_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Answering No drops the grid edits; the form still closes, because this handler
                // never sets e.Cancel.
                if (mIsDirty && MessageBox.Show("Save Changes To Preview Data ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    xPreviewSave();
                }
                // Settings are saved on every close, whichever button or path closed the form.
                KXFunctions.xSaveSettings();
            }
            catch (Exception)
            {
            }
        }

        private void frmLevels_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes through the normal Close path, so FormClosing still offers to save
            // grid edits.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Levels are declared and removed on the first tab, so each tab's trees are refilled when
        /// it is shown.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Load sets the tab while the flag is set; PopTabs has already run there and the
                // stored tab must not be overwritten.
                if (xFormLoading)
                {
                    return;
                }
                PopTabs();
                // Read back in Load, so the form reopens on this tab.
                Application.UserAppDataRegistry.SetValue("LevelTab", TC.SelectedIndex);
            }
            catch (Exception)
            {
            }
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Owner drawing of tree nodes is left to the shared BCFunctions.TVDrawNode.
            BCFunctions.TVDrawNode(sender, e);
        }

        private void PopTabs()
        {
            // The third argument is the one frmKXPLineLR passes as the negation of its
            // show-empty-groups option, so false keeps empty groups in the declare and read trees,
            // where a new group must be visible, while the three trees below drop them.
            KXLevels.PopTV(TVDeclare, false, false);
            KXLevels.PopTV(TVDataReadLevel, false, false);
            KXLevels.PopTV(TVPreviewLevels, false, true);
            KXLevels.PopTV(TVIntChLvToInterpolate, false, true);
            KXLevels.PopTV(TVAddOsLevel, false, true);
            // Both chainage trees are rebuilt, but only the preview list is moved onto the current
            // chainage.
            KXChainages.xPopTV(TVPreviewChainages);
            KXChainages.xPopTV(TVBCH);
            KXChainages.xSelTVNode(TVPreviewChainages, KXChainages.CurKM);
        }

        /// <summary>
        /// The level number of the selected member node of the tree, or 0 for a group node or none.
        /// </summary>
        private static int xSelLevelNo(TreeView TV)
        {
            // Tree level 0 is a group node, which has no level number, so callers treat 0 as
            // nothing chosen.
            if (TV.SelectedNode == null || TV.SelectedNode.Level != 1)
            {
                return 0;
            }
            // A member node's Name is its level number as text; a non-numeric Name throws, which
            // every caller's try block catches.
            return Convert.ToInt32(TV.SelectedNode.Name);
        }

        private void mnuToolssave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The same save that FormClosing runs, available without closing the form.
                KXFunctions.xSaveSettings();
                StatusLabel.Text = "Saved";
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void MSMasterLevels_Click(object sender, EventArgs e)
        {
            // Set before Close so the flag is already in place when the caller resumes.
            CQBVar.KX.MasterLevels = true;
            // Closing runs FormClosing, so unsaved grid edits are still offered for saving.
            Close();
        }

        private void upDateColourOfGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any selected node passes this check; KXLevels.Update3Colour takes the tree and
                // decides what the selection covers.
                if (TVDeclare.SelectedNode == null)
                {
                    MessageBox.Show("Select Group", "CalQuan");
                    return;
                }
                // mColorIndex is the colour last picked in the dialog or taken from the last
                // member level selected, whichever came later.
                KXLevels.Update3Colour(TVDeclare, mColorIndex);
            }
            catch (Exception)
            {
            }
        }

        private void mnuSetCHRange_Click(object sender, EventArgs e)
        {
            // The range set here is the one the read tab's apply-range option passes on and
            // btnPreviewSetRange filters the preview list with.
            KXFunctions.ShowSetRange();
            StatusLabel.Text = "CH Range : " + CQBVar.KX.MinKmNo + " : " + CQBVar.KX.MaxKmNo;
        }

        /// <summary>
        /// Rewrites every saved section in the current file format.
        /// </summary>
        private void updateOldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Kept so the section of the chainage the user was on is loaded again after the
                // loop.
                double xCurCH = KXChainages.CurKM;
                List<double> xLst = KXChainages.GetList(false);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Runs once for each chainage GetList returns, in list order.
                    KXCS.UpDateOldEd(xLst[i]);
                }
                // Reloads the current chainage's section after the loop has gone through the
                // others.
                KXCS.Deserialise(xCurCH);
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Snaps the RLs of the level selected in the preview to 0.005 at every chainage.
        /// </summary>
        private void roundTo0005ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The level comes from the preview tree, so the user picks it on the Preview tab
                // before using this menu.
                int xLevelNo = xSelLevelNo(TVPreviewLevels);
                if (xLevelNo == 0)
                {
                    MessageBox.Show("Select Level In Preview", "CalQuan");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                double xCurCH = KXChainages.CurKM;
                List<double> xLst = KXChainages.GetList(false);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Each chainage's section is loaded before its RLs for this level are rounded.
                    KXCS.Deserialise(xLst[i]);
                    KXCS.RoundTo05(xLevelNo);
                }
                // Loads the section of the chainage that was current before the loop, so the
                // preview refilled next shows the same chainage.
                KXCS.Deserialise(xCurCH);
                xPopPreview();
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each help menu item maps to one video code; this item and the vertical read-file item
        /// share the same code.
        /// </summary>
        private void mnuImportOGL_Click(object sender, EventArgs e) { xShowVideo("C-002"); }
        private void mnuVideoDeclareLevel_Click(object sender, EventArgs e) { xShowVideo("C-001"); }
        private void mnuVideoReadFileVer_Click(object sender, EventArgs e) { xShowVideo("C-002"); }
        private void mnuVideoReadFileHorFormat_Click(object sender, EventArgs e) { xShowVideo("C-003"); }
        private void mnuVideoReadfileLDT_Click(object sender, EventArgs e) { xShowVideo("C-004"); }
        private void mnuVideoPreview_Click(object sender, EventArgs e) { xShowVideo("C-005"); }
        private void mnuVideoBaseCh_Click(object sender, EventArgs e) { xShowVideo("C-006"); }
        private void mnuVideoInterpolate_Click(object sender, EventArgs e) { xShowVideo("C-007"); }
        private void mnuVerMulfilesMulLevels_Click(object sender, EventArgs e) { xShowVideo("C-008"); }
        private void mnuVideoReadFileVerticalMultipleLevels_Click(object sender, EventArgs e) { xShowVideo("C-009"); }
        private void mnuVideoAddOS_Click(object sender, EventArgs e) { xShowVideo("C-010"); }
        private void mnVideoReadFileLERE_Click(object sender, EventArgs e) { xShowVideo("E-003"); }

        private static void xShowVideo(string xCode)
        {
            try
            {
                // Errors from showing a video are ignored, so a help video that fails to open
                // never affects the form.
                HelpVideos.xShowKX(xCode, true);
            }
            catch
            {
            }
        }

        #endregion

        #region --- Tab Declare ---

        private void TVDeclare_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Group and member nodes both copy their text into the name box, so an update
                // renames either kind with the edited text.
                txtDeclareLevelName.Text = TVDeclare.SelectedNode.Text;
                // Group nodes carry no line style, so the style controls keep their current values
                // for them.
                if (TVDeclare.SelectedNode.Level == 0)
                {
                    return;
                }
                // Looked up by the node Name, which holds the member's level number as text; an
                // unknown number leaves the controls unchanged.
                KXLevel xLvl = KXLevels.GetByNo(TVDeclare.SelectedNode.Name);
                if (xLvl == null)
                {
                    return;
                }
                cmbDeclareLineType.Text = xLvl.xLineType;
                cmbDeclareLineWeight.Text = xLvl.xLineWeight;
                chkDeclareSurvey.Checked = xLvl.xLock;
                chkDeclareHide.Checked = !xLvl.xShow;
                // Selecting a member adopts its colour, so a following save, update or group
                // colour change uses it unless another colour is picked.
                mColorIndex = xLvl.xColor;
                txtDeclareColor.BackColor = Color.FromArgb(mColorIndex);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the tree and selects the group the work was done in again.
        /// </summary>
        private void xRePopDeclare(string xGroup)
        {
            // The declare tree keeps empty groups, so a group just created is listed before it has
            // members.
            KXLevels.PopTV(TVDeclare, false, false);
            // After a delete the group key may no longer exist; the key indexer then returns null
            // and no node is selected.
            if (xGroup != "" && TVDeclare.Nodes[xGroup] != null)
            {
                TVDeclare.SelectedNode = TVDeclare.Nodes[xGroup];
                TVDeclare.SelectedNode.Expand();
            }
        }

        private string xSelGroup()
        {
            // The first three characters of the node Name are the group key for both group nodes
            // and member nodes; a Name shorter than three characters throws, which the callers
            // catch.
            return TVDeclare.SelectedNode == null ? "" : TVDeclare.SelectedNode.Name.Substring(0, 3);
        }

        private void btnDeclareSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Taken before the add, while the selection still exists, because the tree is
                // rebuilt afterwards.
                string xGroup = xSelGroup();
                // KXLevels.Add reads the name, tree selection, style boxes, option boxes and
                // colour itself; on false the inputs stay as typed so they can be corrected.
                if (!KXLevels.Add(txtDeclareLevelName, TVDeclare, cmbDeclareLineType, cmbDeclareLineWeight, chkDeclareSurvey, chkDeclareHide, ChkDeclareLR, ChkDeclarePCC, ChkDeclareSR, ChkDeclareInnerOuttr, mColorIndex))
                {
                    return;
                }
                // The group is selected again and the name box cleared and focused, so several
                // members can be entered one after another.
                xRePopDeclare(xGroup);
                txtDeclareLevelName.Text = "";
                txtDeclareLevelName.Focus();
            }
            catch (Exception)
            {
            }
        }

        private void btnDeclareSaveGr_Click(object sender, EventArgs e)
        {
            try
            {
                // A new group takes the name, line type, weight and colour; there is no old group
                // to select again, so the tree is rebuilt with nothing selected.
                if (!KXLevels.Add3(txtDeclareLevelName, cmbDeclareLineType, cmbDeclareLineWeight, mColorIndex))
                {
                    return;
                }
                xRePopDeclare("");
                txtDeclareLevelName.Text = "";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A group node renames the group; a member node updates the member's name and style.
        /// </summary>
        private void btnDeclareUpDate_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVDeclare.SelectedNode == null)
                {
                    return;
                }
                // Captured before the update so the same group can be selected again once the tree
                // is rebuilt.
                string xGroup = xSelGroup();
                if (TVDeclare.SelectedNode.Level == 0)
                {
                    KXLevels.Update3(TVDeclare, txtDeclareLevelName);
                }
                else
                {
                    KXLevels.Update(txtDeclareLevelName, TVDeclare, cmbDeclareLineType, cmbDeclareLineWeight, chkDeclareSurvey, chkDeclareHide, mColorIndex);
                }
                xRePopDeclare(xGroup);
            }
            catch (Exception)
            {
            }
        }

        private void btnDeclareDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string xGroup = xSelGroup();
                // Acts on the node selected in the tree; the group captured above is selected
                // again afterwards if it still exists.
                KXLevels.Delete(TVDeclare);
                xRePopDeclare(xGroup);
            }
            catch (Exception)
            {
            }
        }

        private void btnDeclareDeleteGr_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the group of the selected node, so nothing is selected again after the
                // rebuild.
                KXLevels.DeleteBy3(TVDeclare);
                xRePopDeclare("");
            }
            catch (Exception)
            {
            }
        }

        private void btnDeclareMoveUp_Click(object sender, EventArgs e)
        {
            // The tree is not rebuilt here; KXLevels.xMoveUpDown gets the tree and the direction,
            // with true meaning up.
            KXLevels.xMoveUpDown(TVDeclare, true);
        }

        private void btnDeclareMoveDown_Click(object sender, EventArgs e)
        {
            KXLevels.xMoveUpDown(TVDeclare, false);
        }

        private void btnDeclareExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The chosen weight is kept per user and offered again when the form next opens.
        /// </summary>
        private void cmbDeclareLineWeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during Load, when the stored value is being put back, and when the text
            // matches no list entry.
            if (xFormLoading || cmbDeclareLineWeight.SelectedIndex == -1)
            {
                return;
            }
            Application.UserAppDataRegistry.SetValue("LevelLineWeight", cmbDeclareLineWeight.Text);
        }

        private void txtDeclareColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens on the current colour, so Cancel leaves both mColorIndex and
                // the swatch unchanged.
                colorDialog1.Color = Color.FromArgb(mColorIndex);
                if (colorDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // ToArgb keeps the alpha byte, so the stored value has the same form as the
                // starting -16777216, opaque black.
                mColorIndex = colorDialog1.Color.ToArgb();
                txtDeclareColor.BackColor = colorDialog1.Color;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The first click of a double-click has already opened the colour dialog.
        /// </summary>
        private void txtDeclareColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        #endregion

        #region --- Tab Data Read File ---

        /// <summary>
        /// The multi-level formats take their levels from the header row, so the level tree is
        /// only used by the single-level formats.
        /// </summary>
        private void TVDataReadFileFormat_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Also raised in Load when the first format is selected, which sets the level tree's
            // enabled state from the start.
            string xFormat = TVDataReadFileFormat.SelectedNode.Name;
            TVDataReadLevel.Enabled = xFormat == "Ver" || xFormat == "Hor";
        }

        private void btnDataReadFileAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a format the dialog is not shown, since the format decides whether
                // several files may be picked.
                if (TVDataReadFileFormat.SelectedNode == null)
                {
                    MessageBox.Show("Select Format", "CalQuan");
                    return;
                }
                OpenFileDialog xOFD = new OpenFileDialog();
                // Opens in the project folder under the program's drive path.
                xOFD.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName;
                xOFD.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
                // Only "MulFiles" allows several files; for the other formats FileNames holds the
                // single chosen file.
                xOFD.Multiselect = TVDataReadFileFormat.SelectedNode.Name == "MulFiles";
                if (xOFD.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                xReadData(xOFD.FileNames);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The clipboard is written to a fixed temporary file, tabs turned to commas, and read in
        /// the selected format.
        /// </summary>
        private void btnDataReadCopyPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // The same temporary file the base chainage paste uses; an existing copy is
                // deleted first so a paste that fails can never read an earlier paste's data.
                string xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\ClipBoardTemp.csv";
                if (File.Exists(xFile))
                {
                    File.Delete(xFile);
                }
                // A false result is reported as an empty clipboard and nothing is read.
                if (!KXFunctions.xCopyFromClipBoard(xFile))
                {
                    MessageBox.Show("Clipboard Is Empty", "CalQuan");
                    return;
                }
                xReadData(new string[] { xFile });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void xReadData(string[] xFiles)
        {
            try
            {
                // Checked again here because the paste path reaches this method without the file
                // dialog's check.
                if (TVDataReadFileFormat.SelectedNode == null)
                {
                    MessageBox.Show("Select Format", "CalQuan");
                    return;
                }
                string xFormat = TVDataReadFileFormat.SelectedNode.Name;
                int xLevelNo = xSelLevelNo(TVDataReadLevel);
                // Only the single-level formats need a level; "MulLv" and "MulFiles" take theirs
                // from the file, and xLevelNo is then ignored.
                if ((xFormat == "Ver" || xFormat == "Hor") && xLevelNo == 0)
                {
                    MessageBox.Show("Select Level", "CalQuan");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                // The three options are read once and applied to every file in the batch.
                bool xSortLR = chkDataReadLR.Checked;
                bool xOverWrite = chkDataReadOverWrite.Checked;
                bool xApplyRange = ChkDataApplyChRange.Checked;
                // Combined with a non-short-circuit AND, so every file is read even after one
                // fails; with three files and a failing second, all three are read and the status
                // shows "Data Not Read".
                bool xRet = true;
                foreach (string xFile in xFiles)
                {
                    // "Ver" and "Hor" read into the selected level; every other format key goes to
                    // the multi-level vertical reader.
                    if (xFormat == "Ver") xRet &= KXLevels.ReadFile_V(xFile, xLevelNo, xSortLR, xOverWrite, xApplyRange);
                    else if (xFormat == "Hor") xRet &= KXLevels.ReadFile_H(xFile, xLevelNo, xSortLR, xOverWrite, xApplyRange);
                    else xRet &= KXLevels.ReadFile_MulLevV(xFile, xSortLR, xOverWrite, xApplyRange);
                }
                // The chainage list is sorted once after all files rather than after each one.
                KXChainages.xSort();
                // The trees are not rebuilt here; PopTabs refreshes them when another tab is
                // shown.
                StatusLabel.Text = xRet ? "Data Read" : "Data Not Read";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnDataReadExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region --- Tab Preview ---

        /// <summary>
        /// Offers to save grid edits before the grid shows another chainage or level.
        /// </summary>
        private void xAskSave()
        {
            // Called before the grid is refilled, so edits are saved while the grid still shows
            // the old data.
            if (mIsDirty && MessageBox.Show("Save Changes ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                xPreviewSave();
            }
            // Cleared either way; after No the edits are dropped, since the grid is about to be
            // refilled.
            mIsDirty = false;
        }

        private void TVPreviewChainages_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Uses the sender, so the handler works for any chainage tree wired to it.
                TreeView TV = (TreeView)sender;
                // Group nodes and nodes whose text is not a number are ignored, leaving the
                // current chainage and grid unchanged.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0 || !double.TryParse(TV.SelectedNode.Text, out double xCH))
                {
                    return;
                }
                // Asked before CurKM moves, while the grid still holds the data of the old
                // chainage.
                xAskSave();
                KXChainages.CurKM = xCH;
                xPopPreview();
            }
            catch (Exception)
            {
            }
        }

        private void TVPreviewLevels_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                xAskSave();
                xPopPreview();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the selected level at the current chainage in the grid and draws the section.
        /// </summary>
        private void xPopPreview()
        {
            try
            {
                // The label shows the chainage even when no level is selected and the grid is
                // empty.
                lblPreviewData.Text = "Data  ( CH : " + KXChainages.CurKM + " )";
                int xLevelNo = xSelLevelNo(TVPreviewLevels);
                if (xLevelNo != 0)
                {
                    // KXLevels.PopDGV fills the grid with the selected level's points at the
                    // current chainage.
                    KXLevels.PopDGV(DGVPreview, xLevelNo);
                }
                else
                {
                    // With no level selected the grid is emptied, and the current chainage's
                    // section is loaded so the drawing below still shows it.
                    DGVPreview.Columns.Clear();
                    KXCS.Deserialise(KXChainages.CurKM);
                }
                // A freshly filled grid has nothing to save.
                mIsDirty = false;
                xDrawCS();
            }
            catch (Exception)
            {
            }
        }

        private void xDrawCS()
        {
            try
            {
                // When nothing is drawn, every entity is removed so the previous section is not
                // left on screen.
                if (!KXDwg.DrawCSSingle(mDocument, false, false))
                {
                    mDocument.ActiveLayOut.Entities.RemoveAll();
                }
                mDocument.Palette.Background = Color.White;
                // Zooms to fit the new section, then redraws.
                mDocument.ZoomExtents();
                mDocument.Redraw(true);
            }
            catch (Exception)
            {
            }
        }

        private void DGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks come with row index -1 and carry no point.
                if (e.RowIndex < 0)
                {
                    return;
                }
                DataGridViewRow xRow = DGVPreview.Rows[e.RowIndex];
                StatusLabel.Text = "OS : " + Convert.ToString(xRow.Cells[0].Value) + "   RL : " + Convert.ToString(xRow.Cells[1].Value);
            }
            catch (Exception)
            {
            }
        }

        private void DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any finished cell edit marks the grid as unsaved, even if the value did not change.
            mIsDirty = true;
            StatusLabel.Text = "Modified - Not Saved";
        }

        private void xPreviewSave()
        {
            int xLevelNo = xSelLevelNo(TVPreviewLevels);
            // With no level selected nothing is saved and mIsDirty stays set.
            if (xLevelNo == 0)
            {
                return;
            }
            // KXFunctions.xSaveMain takes the whole grid and the level number.
            KXFunctions.xSaveMain(DGVPreview, xLevelNo);
            mIsDirty = false;
            StatusLabel.Text = "Saved";
        }

        private void btnPreviewSave_Click(object sender, EventArgs e)
        {
            try
            {
                xPreviewSave();
                // The grid is refilled after saving, so it shows the stored values and the section
                // is drawn again.
                xPopPreview();
            }
            catch (Exception)
            {
            }
        }

        private void btnPreviewSort_Click(object sender, EventArgs e)
        {
            try
            {
                int xLevelNo = xSelLevelNo(TVPreviewLevels);
                if (xLevelNo == 0)
                {
                    return;
                }
                // The current chainage's section is loaded, the level sorted from left to right,
                // then written back with Searilize before the grid is refilled.
                KXCS.Deserialise(KXChainages.CurKM);
                KXCS.SortLR(xLevelNo, true, false);
                KXCS.Searilize();
                xPopPreview();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps only the chainages inside the range in the preview list.
        /// </summary>
        private void btnPreviewSetRange_Click(object sender, EventArgs e)
        {
            try
            {
                // The range dialog runs first, so the list is filtered with the newly set minimum
                // and maximum.
                KXFunctions.ShowSetRange();
                // Rebuilt in full, so chainages dropped by an earlier, narrower range come back
                // before this filter.
                KXChainages.xPopTV(TVPreviewChainages);
                // Walks both levels backwards so RemoveAt never shifts an index still to be
                // visited; with a range of 100 to 200, a child 250 is removed and a group left
                // with no children goes too.
                for (int i = TVPreviewChainages.Nodes.Count - 1; i >= 0; i--)
                {
                    TreeNode xNode = TVPreviewChainages.Nodes[i];
                    for (int j = xNode.Nodes.Count - 1; j >= 0; j--)
                    {
                        // A child whose text is not a number throws here and stops the filtering,
                        // leaving the tree partly filtered.
                        double xCH = Convert.ToDouble(xNode.Nodes[j].Text);
                        if (xCH < CQBVar.KX.MinKmNo || xCH > CQBVar.KX.MaxKmNo)
                        {
                            xNode.Nodes.RemoveAt(j);
                        }
                    }
                    if (xNode.Nodes.Count == 0)
                    {
                        TVPreviewChainages.Nodes.RemoveAt(i);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnDeletePoint_Click(object sender, EventArgs e)
        {
            try
            {
                int xLevelNo = xSelLevelNo(TVPreviewLevels);
                // A point can be deleted only with a level selected and a grid cell chosen.
                if (xLevelNo == 0 || DGVPreview.CurrentCell == null)
                {
                    return;
                }
                KXFunctions.DeletePointMain(DGVPreview, KXChainages.CurKM, xLevelNo);
                // Cleared so no save prompt follows the deletion.
                mIsDirty = false;
                xDrawCS();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the selected level at the current chainage only.
        /// </summary>
        private void btnPreviewDeleteLevel_Click(object sender, EventArgs e)
        {
            try
            {
                int xLevelNo = xSelLevelNo(TVPreviewLevels);
                if (xLevelNo == 0)
                {
                    return;
                }
                if (MessageBox.Show("Do You Want To Delete Level At CH " + KXChainages.CurKM + " ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // KXFunctions.DeleteSectionMain gets the grid and the level number.
                KXFunctions.DeleteSectionMain(DGVPreview, xLevelNo);
                mIsDirty = false;
                xDrawCS();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the current chainage with its whole section.
        /// </summary>
        private void btnPreviewDeleteSection_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete Section At CH " + KXChainages.CurKM + " ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // Deletes the current chainage; First then makes the first chainage current, and
                // the tree is rebuilt and selects it.
                KXChainages.DeleteCur(true);
                KXChainages.First();
                mIsDirty = false;
                KXChainages.xPopTV(TVPreviewChainages);
                KXChainages.xSelTVNode(TVPreviewChainages, KXChainages.CurKM);
                // Refills the grid and drawing for the chainage that is now current.
                xPopPreview();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the selected level's points from every chainage; the level stays declared.
        /// </summary>
        private void btnPreviewDeleteLevelAllCh_Click(object sender, EventArgs e)
        {
            try
            {
                int xLevelNo = xSelLevelNo(TVPreviewLevels);
                if (xLevelNo == 0)
                {
                    return;
                }
                if (MessageBox.Show("Do You Want To Delete Level " + TVPreviewLevels.SelectedNode.Text + " At All Chainages ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                // Kept so the chainage the user was viewing is current again after the loop.
                double xCurCH = KXChainages.CurKM;
                List<double> xLst = KXChainages.GetList(false);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Each chainage's section is loaded, the level's points removed, then written
                    // back with Searilize before the next chainage.
                    KXCS.Deserialise(xLst[i]);
                    KXCS.DeleteLine(xLevelNo);
                    KXCS.Searilize();
                }
                // The loop only loads sections; xPopPreview below shows the restored chainage
                // again.
                KXChainages.CurKM = xCurCH;
                mIsDirty = false;
                xPopPreview();
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnPreviewExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region --- Tab Base Chainages ---

        private void RBBChRange_CheckedChanged(object sender, EventArgs e)
        {
            // Range uses Start, End and Interval; Single uses only Start, so the other two boxes
            // are disabled.
            txtBChEndCh.Enabled = RBBChRange.Checked;
            txtBChInterval.Enabled = RBBChRange.Checked;
        }

        private void RBBChSingle_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one radio button unchecks the other, so both handlers set the same state.
            RBBChRange_CheckedChanged(sender, e);
        }

        private void TVBCH_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only chainage nodes, at tree level 1, fill Start; group nodes are ignored.
            if (TVBCH.SelectedNode != null && TVBCH.SelectedNode.Level == 1)
            {
                // Filling Start lets a Single add or delete act on the selected chainage.
                txtBChStartCh.Text = TVBCH.SelectedNode.Text;
            }
        }

        private void txtBChStartCh_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            List<double> xLst = KXChainages.GetList(false);
            // Fills Start with the first entry of the chainage list; an empty list leaves the box
            // as it is.
            if (xLst.Count > 0) txtBChStartCh.Text = Convert.ToString(xLst[0]);
        }

        private void txtBChEndCh_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            List<double> xLst = KXChainages.GetList(false);
            // Fills End with the last entry of the chainage list; an empty list leaves the box as
            // it is.
            if (xLst.Count > 0) txtBChEndCh.Text = Convert.ToString(xLst[xLst.Count - 1]);
        }

        private void xRePopBCH()
        {
            KXChainages.xPopTV(TVBCH);
            // The base chainage tree is rebuilt after every change and the current chainage
            // selected in it.
            KXChainages.xSelTVNode(TVBCH, KXChainages.CurKM);
        }

        private void btnBChAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (RBBChRange.Checked)
                {
                    // KXChainages.AddRange parses the three boxes itself and returns false when it
                    // rejects them.
                    if (!KXChainages.AddRange(txtBChStartCh, txtBChEndCh, txtBChInterval))
                    {
                        MessageBox.Show("Invalid Range", "CalQuan");
                        return;
                    }
                }
                else
                {
                    // Parsed with the current culture's number format; text that does not parse
                    // adds nothing.
                    if (!double.TryParse(txtBChStartCh.Text, out double xCH))
                    {
                        MessageBox.Show("Invalid Chainage", "CalQuan");
                        return;
                    }
                    KXChainages.AddSingle(xCH);
                }
                xRePopBCH();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Range deletes the chainages strictly between Start and End; Single deletes the chainage
        /// in Start. The sections of deleted chainages are removed too.
        /// </summary>
        private void btnBChDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete Base Chainages And Their Sections ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // Range takes its bounds from the Start and End boxes; the Interval box is not
                // used by this delete.
                if (RBBChRange.Checked)
                {
                    KXChainages.DeleteRange(txtBChStartCh, txtBChEndCh);
                }
                else if (double.TryParse(txtBChStartCh.Text, out double xCH) && KXChainages.Exists(xCH))
                {
                    // DeleteCur works on the current chainage, so CurKM is set to the one to
                    // delete first; First then makes the first remaining chainage current.
                    KXChainages.CurKM = xCH;
                    KXChainages.DeleteCur(true);
                    KXChainages.First();
                }
                xRePopBCH();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps only the chainages on the interval grid from Start; a blank End runs to the last.
        /// </summary>
        private void btnBChDeleteOddCH_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing or non-positive interval is refused. With Start 0 and Interval 20 the
                // grid is 0, 20, 40, and so on.
                if (!double.TryParse(txtBChStartCh.Text, out double xStart) || !double.TryParse(txtBChInterval.Text, out double xInt) || xInt <= 0)
                {
                    MessageBox.Show("Provide Start CH And Interval", "CalQuan");
                    return;
                }
                // A blank or unreadable End leaves xEnd at 0, which is the blank End case
                // described above.
                double.TryParse(txtBChEndCh.Text, out double xEnd);
                if (MessageBox.Show("Do You Want To Delete Odd Chainages And Their Sections ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                KXChainages.DelOddBaseCH(xStart, xEnd, xInt);
                xRePopBCH();
            }
            catch (Exception)
            {
            }
        }

        private void btnBChReadFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog xOFD = new OpenFileDialog();
                xOFD.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName;
                xOFD.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
                if (xOFD.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The chainages are read from the chosen file and the tree rebuilt from the
                // result.
                KXChainages.ReadFromFile(xOFD.FileName);
                xRePopBCH();
            }
            catch (Exception)
            {
            }
        }

        private void btnBChWriteToFile_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog xSFD = new SaveFileDialog();
                xSFD.InitialDirectory = CQBVar.Path.Drive + CQBVar.PrjName;
                xSFD.Filter = "CSV Files (*.csv)|*.csv";
                if (xSFD.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Writes the current chainage list to the chosen file.
                KXChainages.WriteToFile(xSFD.FileName);
            }
            catch (Exception)
            {
            }
        }

        private void btnBChCopyPaste_Click(object sender, EventArgs e)
        {
            try
            {
                string xFile = CQBVar.Path.Drive + CQBVar.PrjName + "\\ClipBoardTemp.csv";
                if (File.Exists(xFile))
                {
                    File.Delete(xFile);
                }
                if (!KXFunctions.xCopyFromClipBoard(xFile))
                {
                    // Unlike the read-data paste, an empty clipboard here returns without a
                    // message.
                    return;
                }
                KXChainages.ReadFromFile(xFile);
                xRePopBCH();
            }
            catch (Exception)
            {
            }
        }

        private void btnBChExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region --- Tab Interpolate ---

        /// <summary>
        /// The interval box matters only for the two fixed-interval styles.
        /// </summary>
        private void RBIntChFixedInterval_CheckedChanged(object sender, EventArgs e)
        {
            // The interval box is shown only when one of the two fixed-interval styles is checked.
            txtIntChIntervals.Visible = RBIntChFixedInterval.Checked || RBIntChFIInCaseOfUnEqOS.Checked;
        }

        private void RBIntChFIInCaseOfUnEqOS_CheckedChanged(object sender, EventArgs e)
        {
            RBIntChFixedInterval_CheckedChanged(sender, e);
        }

        private void btnIntChInterpolate_Click(object sender, EventArgs e)
        {
            try
            {
                // A member level must be selected; KXFunctions.Interpolate reads it from the tree
                // itself.
                if (xSelLevelNo(TVIntChLvToInterpolate) == 0)
                {
                    MessageBox.Show("Please Select Level To Interpolate", "CalQuan");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                // The tree, the three style buttons and the interval box are passed as controls
                // and read by KXFunctions.Interpolate.
                KXFunctions.Interpolate(TVIntChLvToInterpolate, RBIntChOsToOsOnly, RBIntChFixedInterval, RBIntChFIInCaseOfUnEqOS, txtIntChIntervals);
                StatusLabel.Text = "Interpolated : " + TVIntChLvToInterpolate.SelectedNode.Text;
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnIntChExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region --- Tab Add OS ---

        private void ChkAddOsAllRange_CheckedChanged(object sender, EventArgs e)
        {
            // With all range checked, the From and End boxes and their labels are disabled.
            bool xRange = !ChkAddOsAllRange.Checked;
            txtAddOsFrom.Enabled = xRange;
            txtAddOsEnd.Enabled = xRange;
            lblAddOsFrom.Enabled = xRange;
            lblAddOsEnd.Enabled = xRange;
        }

        /// <summary>
        /// Without a condition, "-" is passed on, which the engine always takes as true.
        /// </summary>
        private void ChkAddOsCondition_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also resets the text to "-", so a condition typed earlier is not passed
            // on.
            txtAddOsCondition.Enabled = ChkAddOsCondition.Checked;
            if (!ChkAddOsCondition.Checked)
            {
                txtAddOsCondition.Text = "-";
            }
        }

        private void txtAddOsCondition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Cleared first, so a name that is still empty after the dialog means nothing was
            // chosen and the box keeps its text.
            CQBVar.KX.CondName = "";
            KXFunctions.ShowFrmKXSelCondition();
            if (CQBVar.KX.CondName != "")
            {
                txtAddOsCondition.Text = CQBVar.KX.CondName;
            }
        }

        /// <summary>
        /// Appends the chosen offset parameter or value to the comma-separated list.
        /// </summary>
        private void txtAddOsCrossCh_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The flag is set before the dialog opens; ShowFrmCV's result comes back through
            // CQBVar.KX.ConVarName.
            CQBVar.KX.ParameterFlag = "X";
            KXFunctions.ShowFrmCV();
            // CQBVar.Misc.Cancel set means the dialog was not accepted, and the box is left
            // unchanged.
            if (CQBVar.Misc.Cancel)
            {
                return;
            }
            // A box holding "A" becomes "A,B" after picking "B"; an empty box gets just "B".
            txtAddOsCrossCh.Text = txtAddOsCrossCh.Text.Trim() == "" ? CQBVar.KX.ConVarName : txtAddOsCrossCh.Text.Trim() + "," + CQBVar.KX.ConVarName;
        }

        private void btnAddOsAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (xSelLevelNo(TVAddOsLevel) == 0)
                {
                    MessageBox.Show("Select Level", "CalQuan");
                    return;
                }
                // A blank condition, or one left in the box while the option is off, is replaced
                // by "-".
                if (!ChkAddOsCondition.Checked || txtAddOsCondition.Text.Trim() == "")
                {
                    txtAddOsCondition.Text = "-";
                }
                Cursor = Cursors.WaitCursor;
                // This overload of KXLevels.Add reads the level, slope style, range, condition and
                // offsets from the controls passed.
                KXLevels.Add(TVAddOsLevel, RBAddOsLastSlope, ChkAddOsAllRange, txtAddOsCondition, txtAddOsFrom, txtAddOsEnd, txtAddOsCrossCh);
                StatusLabel.Text = "OS Added : " + TVAddOsLevel.SelectedNode.Text;
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnAddOsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (xSelLevelNo(TVAddOsLevel) == 0)
                {
                    MessageBox.Show("Select Level", "CalQuan");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                // KXFunctions.DeleteAddOS gets the level tree and the offset box.
                KXFunctions.DeleteAddOS(TVAddOsLevel, txtAddOsCrossCh);
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnAddOsExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
