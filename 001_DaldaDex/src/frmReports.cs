/*
 * Runs the report screen. On load it fills tree views with the stored area, length, RL chart and
 * custom report definitions, widens the chainage range, and disables the report buttons when
 * neither registration check passes. Area and length definitions are edited through the
 * KXAreaDefns and KXLengthDefs helpers; after each change the tree is repopulated and the affected
 * node is reselected. Reports are produced by opening a modal ReportData dialog with a report name
 * and the chosen definition ids, and most menu items forward to the matching button handler.
 * Values pass between this form and its helper dialogs through the shared CQBVar statics: a dialog
 * is shown, then the handler reads the name, condition or variable left there. Closing the form
 * saves settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DrareRel;
using System.Windows.Forms;


namespace DaldaDex
{
    public partial class frmReports : Form
    {
        /// <summary>
        /// These fields are static, so their values are shared by every frmReports instance and
        /// outlive any one form.
        /// </summary>
        private static int mTabIndex = 0;
        private static string mReportName;
        private static string mTVR1Val;
        private static string mTVR2Val;
        private static string mTVR1Txt;
        private static string mTVR2Txt;
        private static string mOffset;
        /// <summary>
        /// Id handed to the area report dialogs; the handlers read it only after Validation_Areas
        /// returns true.
        /// </summary>
        private static string mSelAreaId;
        private static bool mSingleSel;
        private System.ComponentModel.IContainer components;
        private TreeView TVRLChart;
        private Button btnRLChartGen;
        private TreeView TVRLCLevels;
        private CheckBox chkOsOfFirstSelectedLevel;
        private TabPage tabRLChart;
        private Button btnRLCRemove;
        private Button btnRLCAdd;
        private Label lblRLCLevels;
        private Button btnRLCDelete;
        private TextBox txtOffSets;
        private Label lblOffSets;
        private Button btnRLCNew;
        private Label lblGAreas;
        private RadioButton RbLenSub;
        private RadioButton RbLenAdd;
        private TabPage tabCustom;
        private Button btnCustomDelete;
        private Button btnCustomGenrate;
        private TreeView TVCustomData;
        private Button btnCustomRemove;
        private Button btnCustomAdd;
        private TextBox txtCustomColName;
        private Label lblCustomColName;
        private Label lblCustomCommand;
        private Button btnCustomNew;
        private Button btnLenRemove;
        private Button btnGAreaDelete;
        private Button btnGAreaNew;
        private Button btnLenNew;
        private Button btnGAreaRemove;
        private Button btnGAreaAdd;
        private ListBox lstLenStyle;
        private Button btnLenAdd;
        private Button btnLenGenerate;
        private TextBox txtDLValue;
        private Label lblLenInitialLevel;
        private Button btnLenDelete;
        private TextBox txtLenCondition;
        private CheckBox chkLenCondition;
        private TreeView TVDLP1;
        private Label lblMiscNames;
        private Label lblMiscFrom;
        private Button btnMiscUnSelectAll;
        private Button btnMiscSelectAll;
        private TreeView TVMiscR1;
        private TextBox txtMiscOffset;
        private Label lblMiscOffset;
        private TreeView TVMiscR2;
        private TabPage tabMisc;
        private Button btnMiscGenerate;
        private Button btnGAreaGenerate;
        private ToolStripMenuItem mnuCustom;
        private ToolStripMenuItem mnuGrAreaGenerateGrMembers;
        private ToolStripMenuItem mnuRLChart;
        private ToolStripMenuItem mnuGrAreaDelete;
        private ToolStripStatusLabel TSMessage;
        private ToolStripStatusLabel SStripLable;
        private TabControl TC;
        private TabPage tabAreas;
        private TreeView TVAreaDefination;
        private RadioButton RBAreaAdd;
        private RadioButton RBAreaSub;
        private Button btnAreaRemove;
        private Button btnAreaAdd;
        private ListBox lstAreaStyle;
        private Button btnAreaNew;
        private Button btnAreaGenearte;
        private TextBox txtAreaValue;
        private Label lblInitialLevel;
        private TextBox txtAreaCondition;
        private CheckBox chkAreaCondition;
        private TreeView TVAreaUpLevelLevel;
        private Button btnAreaDelete;
        private TreeView TVAreaLowLevel;
        private TabPage tabLength;
        private TreeView TVDLP2;
        private TreeView TVLenDefination;
        private TabPage tabGroupAreas;
        private TreeView TVGAreaGr;
        private Button btnGAreaMember;
        private Button btnGAreaAll;
        private StatusStrip SS;
        private ToolStripMenuItem mnuGrAreaGenerateAll;
        private ToolStripMenuItem mnuareaGenerate;
        private ToolStripMenuItem mnuGrAreaGenerate;
        private ToolStripMenuItem mnuArea;
        private ToolStripMenuItem mnuAreaGenerateAllSF;
        private ToolStripMenuItem mnuAreaSecDetails;
        private ToolStripMenuItem mnuAreaSecDetailsA;
        private ToolStripMenuItem mnuAreaSecDetailsB;
        private ToolStripMenuItem mnuAreaDelete;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuSettings;
        private ToolStripMenuItem mnuRange;
        private ToolStripMenuItem mnuLength;
        private ToolStripMenuItem mnuLengthGenerate;
        private ToolStripMenuItem mnuLengthGenerateAll;
        private ToolStripMenuItem mnuLengthDelete;
        private ToolStripMenuItem mnuGroupAreas;
        private ToolStripMenuItem mnuGenVolAll;
        private ToolStripMenuItem mnuAreaGenerateAllMF;
        private TabPage tabGenerate;
        private Button btnGenSelectAll;
        private Button btnGenUnSelectAll;
        private Button btnGenGenerate;
        private TreeView TVGenGenerarte;
        private Button btnAreaDown;
        private Button btnAreaUp;
        private Button btnLenDown;
        private Button btnLenUp;
        private Button btnGAreaDown;
        private Button btnGAreaUp;
        private Button btnCustomDown;
        private Button btnCustomUp;
        private TreeView TVCustomReports;
        private ToolStripMenuItem videoBasicToolStripMenuItem;
        private ToolStripMenuItem mnuVideoArea;
        private ToolStripMenuItem mnuVideoLength;
        private ToolStripMenuItem mnuVideoGrouparea;
        private ToolStripMenuItem mnuVideorlChart;
        private ToolStripMenuItem mnuVideoCustom;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuVideoMiscDataHor;
        private ToolStripMenuItem mnuVideoMiscLevelVer;
        private ToolStripMenuItem mnuVideoMiscSecArea;
        private ToolStripMenuItem mnuVideoMiscSecDetails;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuVideoDeduction;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mergeReportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mnuVideoMisc;
        private TreeView TVGenTypes;
        private TabPage tabDeduction;
        private Button btnDeductionSave;
        private Button btnDeductionDelete;
        private Button btnDeductionRead;
        private Button btnDeductionWrite;
        private DataGridView DGVDeduction;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Label lblFinalLevel;
        private Label lblLenFinalLevel;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer6;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer9;
        private SplitContainer splitContainer10;
        private SplitContainer splitContainer11;
        private SplitContainer splitContainer12;
        private SplitContainer splitContainer13;
        private SplitContainer splitContainer14;
        private SplitContainer splitContainer15;
        private SplitContainer splitContainer16;
        private SplitContainer splitContainer17;
        private SplitContainer splitContainer18;
        private SplitContainer splitContainer21;
        private SplitContainer splitContainer22;
        private SplitContainer splitContainer23;
        private ToolStripMenuItem mnuSettingsSave;
        private TreeView TVGAreas;
        private SplitContainer splitContainer19;
        private SplitContainer splitContainer20;
        private SplitContainer splitContainer24;
        private Label label2;
        private Label lblRLCSelectedLevels;
        private Label lblCustomDReport;
        private Label lblLengthDefination;
        private Label lblSelectedAreas;
        private Label lblMiscTo;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer25;
        private SplitContainer splitContainer27;
        private SplitContainer splitContainer26;
        private SplitContainer splitContainer29;
        private SplitContainer splitContainer30;
        private SplitContainer splitContainer31;
        private SplitContainer splitContainer28;
        private TreeView TVMisc;
        private TreeView TVCustomRepStyle;
        private Label label1;
        private TreeView TVRepType;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Starts as an empty string and is replaced by the constructor argument.
        /// </summary>
        private string mCaller = "";
        

        public frmReports(string xCaller)
        {
            InitializeComponent();
            mCaller = xCaller;
        }

        /// <summary>
        /// Widens the report range to the whole chainage list as the form does on opening; script
        /// report steps call it too.
        /// </summary>
        internal static void xSetFullRange()
        {
            // The first and last entries of the chainage list are taken as the lower and upper
            // ends of the full range; an empty list leaves the range untouched.
            List<double> xKMs = KXChainages.GetList(true);
            if (xKMs.Count > 0)
            {
                // A range of 0 to 0 counts as unset and becomes the full list range.
                if (CQBVar.KX.MinKmNo == 0 && CQBVar.KX.MaxKmNo == 0)
                {
                    CQBVar.KX.MinKmNo = xKMs[0];
                    CQBVar.KX.MaxKmNo = xKMs[xKMs.Count - 1];
                }
                // A range that starts above the first entry or ends below the last is reset to the
                // whole list. For a list 0, 1.5, 3.0, a range of 0.5 to 3.0 fails the first test
                // (0.5 > 0) and becomes 0 to 3.0. A range of -1 to 5 passes both tests and is
                // kept.
                if (CQBVar.KX.MinKmNo > xKMs[0] ||
                   CQBVar.KX.MaxKmNo < xKMs[xKMs.Count - 1])
                {
                    CQBVar.KX.MinKmNo = xKMs[0];
                    CQBVar.KX.MaxKmNo = xKMs[xKMs.Count - 1];
                }

            }
        }

        /// <summary>
        /// Load order matters: the definition trees and the area style list are filled before the
        /// style selection is set, and settings are read by GetSettings before PopSettings shows
        /// them. Any exception raised during loading is shown in a message box.
        /// </summary>
        private void frmReports_Load(object sender, EventArgs e)
        {
            try
            {
                if (!gAuthentication.mValidRegistration && !gAuthentication.DemoOGL())
                {
                    this.Close();                
                }
                ReportNames();
                KXAreaDefns.xPopTV(TVAreaDefination);
                KXLengthDefs.xPopTV(TVLenDefination);
                KXRLCharts.xPopTV(TVRLChart);
                KXCustomReps.xPopTV(TVCustomReports);
                PopAreaStyle();
                GetSettings();
                PopSettings();
                PopTV();
                // Selecting the first style raises lstAreaStyle_SelectedIndexChanged, so
                // PopAreaStyle must already have filled the list; with an empty list this
                // assignment throws into the catch below.
                lstAreaStyle.SelectedIndex = 0;


                // The range is widened before the caption is built, so the title shows the
                // adjusted ends, e.g. "Reports  ( Range : 0 : 3)" for a list running from 0 to 3.
                xSetFullRange();
                this.Text = "Reports  ( Range : " + CQBVar.KX.MinKmNo.ToString() + " : " + CQBVar.KX.MaxKmNo.ToString() + ")";
                KXTypes.xPopTV(TVGenTypes);
                xSetTab();

                // Same registration check as above; when it fails, these nine report buttons are
                // disabled and the editing controls are left as they are.
                if (!gAuthentication.mValidRegistration && !gAuthentication.DemoOGL())
                {
                    btnAreaGenearte.Enabled = false;
                    btnLenGenerate.Enabled = false;
                    btnGAreaGenerate.Enabled = false;
                    btnGAreaMember.Enabled = false;
                    btnGAreaAll.Enabled = false;
                    btnRLChartGen.Enabled = false;
                    btnCustomGenrate.Enabled = false;
                    btnMiscGenerate.Enabled = false;
                    btnGenGenerate.Enabled = false;
                }

                // The custom report style tree gets six fixed root nodes, each keyed and captioned
                // with the same text.
                TVCustomRepStyle.Nodes.Add("Area", "Area");
                TVCustomRepStyle.Nodes.Add("Parameter", "Parameter");
                TVCustomRepStyle.Nodes.Add("PointX", "PointX");
                TVCustomRepStyle.Nodes.Add("PointY", "PointY");
                TVCustomRepStyle.Nodes.Add("Length", "Length");
                TVCustomRepStyle.Nodes.Add("Gr Area", "Gr Area");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Settings are saved on every close; a failure while saving is ignored and does not cancel
        /// the close.
        /// </summary>
        private void frmReports_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                KXFunctions.xSaveSettings();
            }
            catch { }
        }

        private void mnuRange_Click(object sender, EventArgs e)
        {
            try
            {
                // After the range dialog returns, the caption is rebuilt from CQBVar.KX.MinKmNo
                // and MaxKmNo in the same format used on load.
                KXFunctions.ShowSetRange();
                this.Text = "Reports  ( Range : " + CQBVar.KX.MinKmNo.ToString() + " : " + CQBVar.KX.MaxKmNo.ToString() + ")";
            }
            catch { }
        }

        #region Areas

        /// <summary>
        /// Menu entries in this region mostly forward to the matching button handler with the same
        /// sender and arguments, so both paths run the same validation and generation.
        /// </summary>
        private void mnuareaGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                btnAreaGenerate_Click(sender, e);
            }
            catch { }
        }
        private void mnuAreaGenerateAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Report over all areas: only the report name is meaningful here, with empty
                // strings and an empty list for the other arguments.
                ReportData rd = new ReportData("Areas All", "","","",new List<int>());
                rd.ShowDialog();
            }
            catch (Exception)
            {
            }
            this.Cursor = Cursors.Default;
        }
        private void mnuAreaGenerateAllMF_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Collects the xID of every entry from KXAreaDefns.GetList3 and passes the whole
                // list to the list-taking ReportData overload, under the same "Areas" name that
                // the single-area button uses with one id.
                List<string> xIDs = KXAreaDefns.GetList3().Select(p => p.xID).ToList();
                this.Cursor = Cursors.WaitCursor;
                ReportData rd = new ReportData("Areas", xIDs,new List<int>());
                rd.ShowDialog();
            }
            catch { }
            this.Cursor = Cursors.Default;
        }

        private void mnuGenVolAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Built the same way as "Areas All", with the "Volume All" report name.
                ReportData rd = new ReportData("Volume All", "","","",new List<int>());
                rd.ShowDialog();
            }
            catch { }
            this.Cursor = Cursors.Default;
        }
        private void mnuAreaSecDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation_Areas runs before the wait cursor is set, so a failed check returns
                // with the cursor unchanged; mSelAreaId is read only after it passes.
                if (!Validation_Areas()) { return; }
                this.Cursor = Cursors.WaitCursor;
                ReportData rd = new ReportData("Area Details", mSelAreaId,"","",new List<int>());
                rd.ShowDialog();
            }
            catch { }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same flow as mnuAreaSecDetails_Click; this handler and the B variant below differ from
        /// it only in the report name given to ReportData.
        /// </summary>
        private void mnuAreaSecDetailsA_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validation_Areas()) { return; }
                this.Cursor = Cursors.WaitCursor;
                ReportData rd = new ReportData("Area Details A", mSelAreaId,"","",new List<int>());
                rd.ShowDialog();
            }
            catch { }
            this.Cursor = Cursors.Default;
        }

        private void mnuAreaSecDetailsB_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validation_Areas()) { return; }
                this.Cursor = Cursors.WaitCursor;
                ReportData rd = new ReportData("Area Details B", mSelAreaId,"","",new List<int>());
                rd.ShowDialog();
            }
            catch { }
            this.Cursor = Cursors.Default;
        }
        private void mnuAreaDelete_Click(object sender, EventArgs e)
        {
            try
            {
                btnAreaDelete_Click(sender, e);
            }
            catch { }
        }

        private void mnuLengthGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Wraps btnLenGenerate_Click in a wait cursor; the group area menus below follow
                // the same pattern with their own buttons.
                btnLenGenerate_Click(sender, e);
                this.Cursor = Cursors.Default;
            }
            catch { }
        }
        private void mnuLengthGenerateAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Length report over all definitions, built the same way as "Areas All".
                ReportData rd = new ReportData("Length All", "", "", "", new List<int>());
                rd.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch { }
        }
        private void mnuLengthDelete_Click(object sender, EventArgs e)
        {
            try
            {
                btnLenDelete_Click(sender, e);
            }
            catch { }
        }
        private void mnuGrAreaGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                btnGAreaGenerate_Click(sender, e);
                this.Cursor = Cursors.Default;
            }
            catch { }
        }
        private void mnuGrAreaGenerateGrMembers_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                btnGAreaMember_Click(sender, e);
                this.Cursor = Cursors.Default;
            }
            catch { }
        }
        private void mnuGrAreaGenerateAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                btnGAreaAll_Click(sender, e);
                this.Cursor = Cursors.Default;
            }
            catch { }
        }
        private void mnuGrAreaDelete_Click(object sender, EventArgs e)
        {
            try
            {
                btnGAreaDelete_Click(sender, e);
            }
            catch { }
        }
        /// <summary>
        /// Each help menu shows one video through HelpVideos.xShowKX, chosen by a fixed key string;
        /// errors from the viewer are ignored.
        /// </summary>
        private void mnuVideoLength_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-002", true);
            }
            catch { }
        }
        private void mnuVideoCustom_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-005", true);
            }
            catch { }
        }
        private void mnuVideoMisc_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-000", true);
            }
            catch { }
        }
        private void mnuVideoArea_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-001", true);
            }
            catch { }
        }
        private void mnuVideorlChart_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-004", true);
            }
            catch { }
        }
        private void mnuVideoDeduction_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-011", true);
            }
            catch { }
        }
        private void mnuVideoMiscDataHor_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-006-A", true);
            }
            catch { }
        }
        private void mnuVideoMiscLevelVer_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-006-B", true);
            }
            catch { }
        }
        private void mnuVideoMiscSecArea_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-007", true);
            }
            catch { }
        }
        private void mnuVideoMiscSecDetails_Click(object sender, EventArgs e)
        {
            try
            {
                HelpVideos.xShowKX("K-008", true);
            }
            catch { }
        }

        /// <summary>
        /// The condition controls are cleared first, so a definition without a condition does not
        /// keep the previous one's text. A stored condition name of "-" counts as none. Setting
        /// Checked also raises chkAreaCondition_CheckedChanged, which enables or clears the text
        /// box.
        /// </summary>
        private void TVAreaDefination_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                chkAreaCondition.Checked = false;
                txtAreaCondition.Text = "";
                KXAreaDefn aDef = KXAreaDefns.GetById(TVAreaDefination.SelectedNode.Name);
                if (aDef.xCondName != "-")
                {
                    chkAreaCondition.Checked = true;
                    txtAreaCondition.Text = aDef.xCondName;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// ParentFormName is set before the input dialog opens, and the entered name is read back
        /// from CQBVar.Misc.InputName; an empty name ends the handler without adding anything.
        /// </summary>
        private void btnAreaNew_Click(object sender, EventArgs e)
        {
            try
            {
                CQBVar.Misc.ParentFormName = "Area Name";
                KXFunctions.ShowFrmInPutBox();
                if (CQBVar.Misc.InputName == "") { return; }
                // The condition text box is passed as it stands, so with the box unchecked it is
                // an empty string here, unlike btnLenNew_Click, which passes "-".
                KXAreaDefns.Add3(CQBVar.Misc.InputName, txtAreaCondition.Text);
                KXAreaDefns.xPopTV(TVAreaDefination);
                // After repopulating, the new name is reselected so that following Add clicks
                // target it.
                KXAreaDefns.xSelectTVNode(TVAreaDefination, CQBVar.Misc.InputName);
            }
            catch (Exception)
            {
            }
        }

        private void btnAreaDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation is asked before the selection is checked.
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan",
                       MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                if (TVAreaDefination.SelectedNode == null)
                {
                    MessageBox.Show("Please Select AreaName");
                    return;
                }
                string xAreaName = "";
                // A level 0 node names the area itself and a level 1 node names an item under it,
                // so deleting from an item removes its whole parent area.
                if (TVAreaDefination.SelectedNode.Level == 0)
                {
                    xAreaName = TVAreaDefination.SelectedNode.Name;
                }
                if (TVAreaDefination.SelectedNode.Level == 1)
                {
                    xAreaName = TVAreaDefination.SelectedNode.Parent.Name;
                }
                KXAreaDefns.Delete3(xAreaName);
                KXAreaDefns.xPopTV(TVAreaDefination);
                // Reselects the node with the deleted area's key and expands it; any exception
                // here or above is swallowed by the empty catch.
                TVAreaDefination.SelectedNode = TVAreaDefination.Nodes[xAreaName];
                TVAreaDefination.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }
        private void btnAreaRBAdd_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Every change of area style, including the one made on load, calls DefAreaxShow.
        /// </summary>
        private void lstAreaStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DefAreaxShow();
            }
            catch { }
        }
        /// <summary>
        /// Unchecking clears the condition text as well as disabling it, so btnAreaAdd_Click then
        /// stores "-".
        /// </summary>
        private void chkAreaCondition_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAreaCondition.Checked == true)
                {
                    txtAreaCondition.Enabled = true;
                }
                else
                {
                    txtAreaCondition.Enabled = false;
                    txtAreaCondition.Text = "";
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the condition picker and copies CQBVar.KX.CondName into the box.
        /// </summary>
        private void txtCondition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                KXFunctions.ShowFrmKXSelCondition();
                txtAreaCondition.Text = CQBVar.KX.CondName;
            }
            catch { }
        }

        private void btnAreaAdd_Click(object sender, EventArgs e)
        {
            try
            {

                // DefAreaValidation must pass before the selected nodes are read. A level 0 or
                // level 1 selection resolves to the area name, as in btnAreaDelete_Click.
                if (!DefAreaValidation()) { return; }
                string xAreaName = "";
                if (TVAreaDefination.SelectedNode.Level == 0)
                {
                    xAreaName = TVAreaDefination.SelectedNode.Name;
                }
                if (TVAreaDefination.SelectedNode.Level == 1)
                {
                    xAreaName = TVAreaDefination.SelectedNode.Parent.Name;
                }
                // Style codes: "Area" keeps 1 and stores the low and upper level node names; "Loop
                // Area" stores 2 with the low level and the fixed "000000" second value; "Value"
                // stores 0 with the value text. Any other text keeps style 1 with both values
                // empty. The sign is -1 when subtraction is checked, else 1. Example: "Value",
                // subtract checked, value "V1", no condition gives Add6(area, 0, -1, "V1",
                // "000000", "-").
                int xStyle = 1; string xVal1 = ""; string xVal2 = "";
                double xSign = 1;
                if (RBAreaSub.Checked) { xSign = -1; }
                if (lstAreaStyle.Text == "Area")
                {
                    xVal1 = TVAreaLowLevel.SelectedNode.Name;
                    xVal2 = TVAreaUpLevelLevel.SelectedNode.Name;
                }
                if (lstAreaStyle.Text == "Loop Area")
                {
                    xStyle = 2;
                    xVal1 = TVAreaLowLevel.SelectedNode.Name;
                    xVal2 = "000000";
                }
                if (lstAreaStyle.Text == "Value")
                {
                    xStyle = 0;
                    xVal1 = txtAreaValue.Text;
                    xVal2 = "000000";
                }
                // A condition is stored only when the box is checked and holds text, and then it
                // is trimmed; otherwise "-" is stored.
                string xCondName = "-";
                if (chkAreaCondition.Checked == true && txtAreaCondition.Text != "")
                {
                    xCondName = txtAreaCondition.Text.Trim();
                }
                KXAreaDefns.Add6(xAreaName, xStyle, xSign, xVal1, xVal2, xCondName);
                KXAreaDefns.xPopTV(TVAreaDefination);
                TVAreaDefination.SelectedNode = TVAreaDefination.Nodes[xAreaName];
                TVAreaDefination.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only level 1 items can be removed; a missing selection or a level 0 node gets the
        /// prompt, which appears after the delete confirmation.
        /// </summary>
        private void btnAreaRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do You Want To Delete ?", "CalQuan",
                      MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                if (TVAreaDefination.SelectedNode == null ||
                    TVAreaDefination.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Please Select AreaName");
                    return;
                }
                string xTag = "";
                if (TVAreaDefination.SelectedNode.Level == 1)
                {
                    xTag = TVAreaDefination.SelectedNode.Name;
                }
                KXAreaDefns.Delete6(xTag);
                KXAreaDefns.xPopTV(TVAreaDefination);
                // The parent node is found by the first three characters of the removed item's
                // key; e.g. a key "ABC007" reselects "ABC". A key shorter than three characters
                // makes Substring throw, and the catch ends the handler silently.
                TVAreaDefination.SelectedNode = TVAreaDefination.Nodes[xTag.Substring(0, 3)];
                TVAreaDefination.SelectedNode.Expand();
            }
            catch (Exception)
            {
            }
        }

        private void btnAreaUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes true for the Up button and false for the Down button to
                // KXAreaDefns.UpOrDown, which works on the tree's current selection.
                KXAreaDefns.UpOrDown(TVAreaDefination, true);
            }
            catch { }
        }

        private void btnAreaDown_Click(object sender, EventArgs e)
        {
            try
            {
                KXAreaDefns.UpOrDown(TVAreaDefination, false);
            }
            catch { }
        }

        /// <summary>
        /// The finally block restores the cursor on every path, including the early return when
        /// Validation_Areas fails.
        /// </summary>
        private void btnAreaGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validation_Areas()) { return; }
                this.Cursor = Cursors.WaitCursor;
                ReportData rd=new ReportData("Areas", mSelAreaId,"","",new List<int>());
                rd.ShowDialog();
            }
            catch (Exception)
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnAreaExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing goes through frmReports_FormClosing, so settings are saved on this path
                // too.
                this.Close();

            }
            catch { }
        }

        private void txtAreaValue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The chosen variable name is copied only when CQBVar.Misc.Cancel is false, so
                // cancelling keeps the current value.
                KXFunctions.ShowFrmCV();
                if (!CQBVar.Misc.Cancel)
                {
                    txtAreaValue.Text = CQBVar.KX.ConVarName;
                }
            }
            catch { }
        }


        #endregion
        #region Length


        private void TVDLP2_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Same input box flow as btnAreaNew_Click. The condition is resolved before adding: "-"
        /// unless the box is checked and its trimmed text is not empty, so an unchecked box gives
        /// Add3(name, "-").
        /// </summary>
        private void btnLenNew_Click(object sender, EventArgs e)
        {
            try
            {
                CQBVar.Misc.ParentFormName = "Length Name";
                KXFunctions.ShowFrmInPutBox();
                if (CQBVar.Misc.InputName == "") { return; }
                string xCondName = "-";
                if (chkLenCondition.Checked == true && txtLenCondition.Text.Trim() != "") { xCondName = txtLenCondition.Text.Trim(); }
                KXLengthDefs.Add3(CQBVar.Misc.InputName, xCondName);
                KXLengthDefs.xPopTV(TVLenDefination);
                KXLengthDefs.xSelectTVNode(TVLenDefination, CQBVar.Misc.InputName);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
