using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmReports : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer-generated layout; the Load and Click events both call frmReports_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReports));
            this.TVRLChart = new System.Windows.Forms.TreeView();
            this.btnRLChartGen = new System.Windows.Forms.Button();
            this.TVRLCLevels = new System.Windows.Forms.TreeView();
            this.chkOsOfFirstSelectedLevel = new System.Windows.Forms.CheckBox();
            this.tabRLChart = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.btnRLCNew = new System.Windows.Forms.Button();
            this.btnRLCDelete = new System.Windows.Forms.Button();
            this.splitContainer29 = new System.Windows.Forms.SplitContainer();
            this.btnRLCAdd = new System.Windows.Forms.Button();
            this.txtOffSets = new System.Windows.Forms.TextBox();
            this.btnRLCRemove = new System.Windows.Forms.Button();
            this.lblOffSets = new System.Windows.Forms.Label();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.lblRLCLevels = new System.Windows.Forms.Label();
            this.lblRLCSelectedLevels = new System.Windows.Forms.Label();
            this.lblGAreas = new System.Windows.Forms.Label();
            this.RbLenSub = new System.Windows.Forms.RadioButton();
            this.RbLenAdd = new System.Windows.Forms.RadioButton();
            this.tabCustom = new System.Windows.Forms.TabPage();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.splitContainer30 = new System.Windows.Forms.SplitContainer();
            this.btnCustomNew = new System.Windows.Forms.Button();
            this.btnCustomDelete = new System.Windows.Forms.Button();
            this.splitContainer31 = new System.Windows.Forms.SplitContainer();
            this.btnCustomAdd = new System.Windows.Forms.Button();
            this.btnCustomDown = new System.Windows.Forms.Button();
            this.btnCustomRemove = new System.Windows.Forms.Button();
            this.btnCustomUp = new System.Windows.Forms.Button();
            this.btnCustomGenrate = new System.Windows.Forms.Button();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.lblCustomColName = new System.Windows.Forms.Label();
            this.txtCustomColName = new System.Windows.Forms.TextBox();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.TVCustomRepStyle = new System.Windows.Forms.TreeView();
            this.lblCustomCommand = new System.Windows.Forms.Label();
            this.TVCustomData = new System.Windows.Forms.TreeView();
            this.TVCustomReports = new System.Windows.Forms.TreeView();
            this.lblCustomDReport = new System.Windows.Forms.Label();
            this.btnLenRemove = new System.Windows.Forms.Button();
            this.btnGAreaDelete = new System.Windows.Forms.Button();
            this.btnGAreaNew = new System.Windows.Forms.Button();
            this.btnLenNew = new System.Windows.Forms.Button();
            this.btnGAreaRemove = new System.Windows.Forms.Button();
            this.btnGAreaAdd = new System.Windows.Forms.Button();
            this.lstLenStyle = new System.Windows.Forms.ListBox();
            this.btnLenAdd = new System.Windows.Forms.Button();
            this.btnLenGenerate = new System.Windows.Forms.Button();
            this.txtDLValue = new System.Windows.Forms.TextBox();
            this.lblLenInitialLevel = new System.Windows.Forms.Label();
            this.btnLenDelete = new System.Windows.Forms.Button();
            this.lblLenFinalLevel = new System.Windows.Forms.Label();
            this.txtLenCondition = new System.Windows.Forms.TextBox();
            this.chkLenCondition = new System.Windows.Forms.CheckBox();
            this.TVDLP1 = new System.Windows.Forms.TreeView();
            this.lblMiscNames = new System.Windows.Forms.Label();
            this.lblMiscFrom = new System.Windows.Forms.Label();
            this.btnMiscUnSelectAll = new System.Windows.Forms.Button();
            this.btnMiscSelectAll = new System.Windows.Forms.Button();
            this.TVMiscR1 = new System.Windows.Forms.TreeView();
            this.txtMiscOffset = new System.Windows.Forms.TextBox();
            this.lblMiscOffset = new System.Windows.Forms.Label();
            this.TVMiscR2 = new System.Windows.Forms.TreeView();
            this.tabMisc = new System.Windows.Forms.TabPage();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.btnMiscGenerate = new System.Windows.Forms.Button();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.TVMisc = new System.Windows.Forms.TreeView();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.lblMiscTo = new System.Windows.Forms.Label();
            this.btnGAreaGenerate = new System.Windows.Forms.Button();
            this.mnuCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGrAreaGenerateGrMembers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRLChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGrAreaDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.SStripLable = new System.Windows.Forms.ToolStripStatusLabel();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabAreas = new System.Windows.Forms.TabPage();
            this.splitContainer19 = new System.Windows.Forms.SplitContainer();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.btnAreaNew = new System.Windows.Forms.Button();
            this.btnAreaDelete = new System.Windows.Forms.Button();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.lstAreaStyle = new System.Windows.Forms.ListBox();
            this.chkAreaCondition = new System.Windows.Forms.CheckBox();
            this.RBAreaAdd = new System.Windows.Forms.RadioButton();
            this.RBAreaSub = new System.Windows.Forms.RadioButton();
            this.txtAreaCondition = new System.Windows.Forms.TextBox();
            this.btnAreaDown = new System.Windows.Forms.Button();
            this.btnAreaGenearte = new System.Windows.Forms.Button();
            this.btnAreaAdd = new System.Windows.Forms.Button();
            this.btnAreaUp = new System.Windows.Forms.Button();
            this.btnAreaRemove = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TVAreaLowLevel = new System.Windows.Forms.TreeView();
            this.txtAreaValue = new System.Windows.Forms.TextBox();
            this.lblInitialLevel = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TVAreaUpLevelLevel = new System.Windows.Forms.TreeView();
            this.lblFinalLevel = new System.Windows.Forms.Label();
            this.TVAreaDefination = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.tabLength = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.btnLenDown = new System.Windows.Forms.Button();
            this.btnLenUp = new System.Windows.Forms.Button();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.TVDLP2 = new System.Windows.Forms.TreeView();
            this.TVLenDefination = new System.Windows.Forms.TreeView();
            this.lblLengthDefination = new System.Windows.Forms.Label();
            this.tabGroupAreas = new System.Windows.Forms.TabPage();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.splitContainer28 = new System.Windows.Forms.SplitContainer();
            this.btnGAreaUp = new System.Windows.Forms.Button();
            this.btnGAreaDown = new System.Windows.Forms.Button();
            this.btnGAreaAll = new System.Windows.Forms.Button();
            this.btnGAreaMember = new System.Windows.Forms.Button();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.TVGAreas = new System.Windows.Forms.TreeView();
            this.TVGAreaGr = new System.Windows.Forms.TreeView();
            this.lblSelectedAreas = new System.Windows.Forms.Label();
            this.tabDeduction = new System.Windows.Forms.TabPage();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.btnDeductionSave = new System.Windows.Forms.Button();
            this.btnDeductionDelete = new System.Windows.Forms.Button();
            this.btnDeductionWrite = new System.Windows.Forms.Button();
            this.btnDeductionRead = new System.Windows.Forms.Button();
            this.DGVDeduction = new System.Windows.Forms.DataGridView();
            this.tabGenerate = new System.Windows.Forms.TabPage();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.btnGenSelectAll = new System.Windows.Forms.Button();
            this.btnGenGenerate = new System.Windows.Forms.Button();
            this.btnGenUnSelectAll = new System.Windows.Forms.Button();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.TVGenTypes = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.TVRepType = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.TVGenGenerarte = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.SS = new System.Windows.Forms.StatusStrip();
            this.mnuGrAreaGenerateAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuareaGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGrAreaGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArea = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaGenerateAllSF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaGenerateAllMF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGenVolAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaSecDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaSecDetailsA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaSecDetailsB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLength = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLengthGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLengthGenerateAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLengthDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupAreas = new System.Windows.Forms.ToolStripMenuItem();
            this.videoBasicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVideoArea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoLength = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoGrouparea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideorlChart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoMiscDataHor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVideoMiscLevelVer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVideoMiscSecArea = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVideoMiscSecDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoDeduction = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mergeReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoMisc = new System.Windows.Forms.ToolStripMenuItem();
            this.tabRLChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer27)).BeginInit();
            this.splitContainer27.Panel1.SuspendLayout();
            this.splitContainer27.Panel2.SuspendLayout();
            this.splitContainer27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer29)).BeginInit();
            this.splitContainer29.Panel1.SuspendLayout();
            this.splitContainer29.Panel2.SuspendLayout();
            this.splitContainer29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.tabCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).BeginInit();
            this.splitContainer14.Panel1.SuspendLayout();
            this.splitContainer14.Panel2.SuspendLayout();
            this.splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer30)).BeginInit();
            this.splitContainer30.Panel1.SuspendLayout();
            this.splitContainer30.Panel2.SuspendLayout();
            this.splitContainer30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer31)).BeginInit();
            this.splitContainer31.Panel1.SuspendLayout();
            this.splitContainer31.Panel2.SuspendLayout();
            this.splitContainer31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            this.tabMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).BeginInit();
            this.splitContainer17.Panel1.SuspendLayout();
            this.splitContainer17.Panel2.SuspendLayout();
            this.splitContainer17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).BeginInit();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).BeginInit();
            this.splitContainer16.Panel1.SuspendLayout();
            this.splitContainer16.Panel2.SuspendLayout();
            this.splitContainer16.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabAreas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer19)).BeginInit();
            this.splitContainer19.Panel1.SuspendLayout();
            this.splitContainer19.Panel2.SuspendLayout();
            this.splitContainer19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).BeginInit();
            this.splitContainer24.Panel1.SuspendLayout();
            this.splitContainer24.Panel2.SuspendLayout();
            this.splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).BeginInit();
            this.splitContainer25.Panel1.SuspendLayout();
            this.splitContainer25.Panel2.SuspendLayout();
            this.splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabGroupAreas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).BeginInit();
            this.splitContainer26.Panel1.SuspendLayout();
            this.splitContainer26.Panel2.SuspendLayout();
            this.splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer28)).BeginInit();
            this.splitContainer28.Panel1.SuspendLayout();
            this.splitContainer28.Panel2.SuspendLayout();
            this.splitContainer28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.tabDeduction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).BeginInit();
            this.splitContainer18.Panel1.SuspendLayout();
            this.splitContainer18.Panel2.SuspendLayout();
            this.splitContainer18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVDeduction)).BeginInit();
            this.tabGenerate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).BeginInit();
            this.splitContainer23.Panel1.SuspendLayout();
            this.splitContainer23.Panel2.SuspendLayout();
            this.splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).BeginInit();
            this.splitContainer21.Panel1.SuspendLayout();
            this.splitContainer21.Panel2.SuspendLayout();
            this.splitContainer21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).BeginInit();
            this.splitContainer22.Panel1.SuspendLayout();
            this.splitContainer22.Panel2.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            this.SS.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TVRLChart
            // 
            this.TVRLChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVRLChart.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRLChart.HideSelection = false;
            this.TVRLChart.Location = new System.Drawing.Point(0, 32);
            this.TVRLChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVRLChart.Name = "TVRLChart";
            this.TVRLChart.Size = new System.Drawing.Size(738, 470);
            this.TVRLChart.TabIndex = 124;
            this.TVRLChart.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRLChart.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRLChart_AfterSelect);
            // 
            // btnRLChartGen
            // 
            this.btnRLChartGen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRLChartGen.Location = new System.Drawing.Point(13, 23);
            this.btnRLChartGen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRLChartGen.Name = "btnRLChartGen";
            this.btnRLChartGen.Size = new System.Drawing.Size(90, 25);
            this.btnRLChartGen.TabIndex = 93;
            this.btnRLChartGen.Text = "Generate";
            this.btnRLChartGen.UseVisualStyleBackColor = true;
            this.btnRLChartGen.Click += new System.EventHandler(this.btnRLChartGen_Click);
            // 
            // TVRLCLevels
            // 
            this.TVRLCLevels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVRLCLevels.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRLCLevels.Location = new System.Drawing.Point(0, 32);
            this.TVRLCLevels.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVRLCLevels.Name = "TVRLCLevels";
            this.TVRLCLevels.Size = new System.Drawing.Size(419, 470);
            this.TVRLCLevels.TabIndex = 91;
            this.TVRLCLevels.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRLCLevels.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRLCLevels_AfterSelect);
            this.TVRLCLevels.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVRLCLevels_MouseDoubleClick_1);
            // 
            // chkOsOfFirstSelectedLevel
            // 
            this.chkOsOfFirstSelectedLevel.AutoSize = true;
            this.chkOsOfFirstSelectedLevel.BackColor = System.Drawing.Color.Transparent;
            this.chkOsOfFirstSelectedLevel.Location = new System.Drawing.Point(432, 9);
            this.chkOsOfFirstSelectedLevel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkOsOfFirstSelectedLevel.Name = "chkOsOfFirstSelectedLevel";
            this.chkOsOfFirstSelectedLevel.Size = new System.Drawing.Size(182, 19);
            this.chkOsOfFirstSelectedLevel.TabIndex = 92;
            this.chkOsOfFirstSelectedLevel.Text = "OffSets Of First Selected Level";
            this.chkOsOfFirstSelectedLevel.UseVisualStyleBackColor = false;
            this.chkOsOfFirstSelectedLevel.Click += new System.EventHandler(this.chkOsOfFirstSelectedLevel_CheckedChanged);
            // 
            // tabRLChart
            // 
            this.tabRLChart.BackColor = System.Drawing.Color.White;
            this.tabRLChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRLChart.Controls.Add(this.splitContainer10);
            this.tabRLChart.Location = new System.Drawing.Point(4, 24);
            this.tabRLChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRLChart.Name = "tabRLChart";
            this.tabRLChart.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRLChart.Size = new System.Drawing.Size(1176, 587);
            this.tabRLChart.TabIndex = 4;
            this.tabRLChart.Text = "RL Chart";
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.IsSplitterFixed = true;
            this.splitContainer10.Location = new System.Drawing.Point(4, 3);
            this.splitContainer10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.splitContainer27);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer10.Size = new System.Drawing.Size(1166, 579);
            this.splitContainer10.SplitterDistance = 70;
            this.splitContainer10.SplitterWidth = 5;
            this.splitContainer10.TabIndex = 0;
            // 
            // splitContainer27
            // 
            this.splitContainer27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer27.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer27.IsSplitterFixed = true;
            this.splitContainer27.Location = new System.Drawing.Point(0, 0);
            this.splitContainer27.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer27.Name = "splitContainer27";
            // 
            // splitContainer27.Panel1
            // 
            this.splitContainer27.Panel1.Controls.Add(this.btnRLCNew);
            this.splitContainer27.Panel1.Controls.Add(this.btnRLCDelete);
            // 
            // splitContainer27.Panel2
            // 
            this.splitContainer27.Panel2.Controls.Add(this.splitContainer29);
            this.splitContainer27.Size = new System.Drawing.Size(1166, 70);
            this.splitContainer27.SplitterDistance = 200;
            this.splitContainer27.SplitterWidth = 5;
            this.splitContainer27.TabIndex = 94;
            // 
            // btnRLCNew
            // 
            this.btnRLCNew.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRLCNew.Location = new System.Drawing.Point(4, 23);
            this.btnRLCNew.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRLCNew.Name = "btnRLCNew";
            this.btnRLCNew.Size = new System.Drawing.Size(90, 25);
            this.btnRLCNew.TabIndex = 77;
            this.btnRLCNew.Text = "New";
            this.btnRLCNew.UseVisualStyleBackColor = true;
            this.btnRLCNew.Click += new System.EventHandler(this.btnRLCNew_Click);
            // 
            // btnRLCDelete
            // 
            this.btnRLCDelete.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRLCDelete.Location = new System.Drawing.Point(102, 23);
            this.btnRLCDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRLCDelete.Name = "btnRLCDelete";
            this.btnRLCDelete.Size = new System.Drawing.Size(90, 25);
            this.btnRLCDelete.TabIndex = 81;
            this.btnRLCDelete.Text = "Delete";
            this.btnRLCDelete.UseVisualStyleBackColor = true;
            this.btnRLCDelete.Click += new System.EventHandler(this.btnRLCDelete_Click);
            // 
            // splitContainer29
            // 
            this.splitContainer29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer29.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer29.IsSplitterFixed = true;
            this.splitContainer29.Location = new System.Drawing.Point(0, 0);
            this.splitContainer29.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer29.Name = "splitContainer29";
            // 
            // splitContainer29.Panel1
            // 
            this.splitContainer29.Panel1.Controls.Add(this.btnRLCAdd);
            this.splitContainer29.Panel1.Controls.Add(this.txtOffSets);
            this.splitContainer29.Panel1.Controls.Add(this.chkOsOfFirstSelectedLevel);
            this.splitContainer29.Panel1.Controls.Add(this.btnRLCRemove);
            this.splitContainer29.Panel1.Controls.Add(this.lblOffSets);
            // 
            // splitContainer29.Panel2
            // 
            this.splitContainer29.Panel2.Controls.Add(this.btnRLChartGen);
            this.splitContainer29.Size = new System.Drawing.Size(961, 70);
            this.splitContainer29.SplitterDistance = 700;
            this.splitContainer29.SplitterWidth = 5;
            this.splitContainer29.TabIndex = 94;
            // 
            // btnRLCAdd
            // 
            this.btnRLCAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRLCAdd.Location = new System.Drawing.Point(6, 23);
            this.btnRLCAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRLCAdd.Name = "btnRLCAdd";
            this.btnRLCAdd.Size = new System.Drawing.Size(90, 25);
            this.btnRLCAdd.TabIndex = 87;
            this.btnRLCAdd.Text = "Add";
            this.btnRLCAdd.UseVisualStyleBackColor = true;
            this.btnRLCAdd.Click += new System.EventHandler(this.btnRLCAdd_Click);
            // 
            // txtOffSets
            // 
            this.txtOffSets.Location = new System.Drawing.Point(224, 30);
            this.txtOffSets.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOffSets.Name = "txtOffSets";
            this.txtOffSets.Size = new System.Drawing.Size(408, 23);
            this.txtOffSets.TabIndex = 79;
            // 
            // btnRLCRemove
            // 
            this.btnRLCRemove.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRLCRemove.Location = new System.Drawing.Point(103, 23);
            this.btnRLCRemove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRLCRemove.Name = "btnRLCRemove";
            this.btnRLCRemove.Size = new System.Drawing.Size(90, 25);
            this.btnRLCRemove.TabIndex = 88;
            this.btnRLCRemove.Text = "Remove";
            this.btnRLCRemove.UseVisualStyleBackColor = true;
            this.btnRLCRemove.Click += new System.EventHandler(this.btnRLCRemove_Click);
            // 
            // lblOffSets
            // 
            this.lblOffSets.AutoSize = true;
            this.lblOffSets.BackColor = System.Drawing.Color.White;
            this.lblOffSets.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblOffSets.Location = new System.Drawing.Point(227, 12);
            this.lblOffSets.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOffSets.Name = "lblOffSets";
            this.lblOffSets.Size = new System.Drawing.Size(157, 15);
            this.lblOffSets.TabIndex = 78;
            this.lblOffSets.Text = "OffSets  (Comma Seperated)";
            this.lblOffSets.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.TVRLCLevels);
            this.splitContainer9.Panel1.Controls.Add(this.lblRLCLevels);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.TVRLChart);
            this.splitContainer9.Panel2.Controls.Add(this.lblRLCSelectedLevels);
            this.splitContainer9.Size = new System.Drawing.Size(1166, 504);
            this.splitContainer9.SplitterDistance = 421;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 125;
            // 
            // lblRLCLevels
            // 
            this.lblRLCLevels.BackColor = System.Drawing.Color.White;
            this.lblRLCLevels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRLCLevels.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRLCLevels.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCLevels.Location = new System.Drawing.Point(0, 0);
            this.lblRLCLevels.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLCLevels.Name = "lblRLCLevels";
            this.lblRLCLevels.Padding = new System.Windows.Forms.Padding(6);
            this.lblRLCLevels.Size = new System.Drawing.Size(419, 32);
            this.lblRLCLevels.TabIndex = 83;
            this.lblRLCLevels.Text = "Levels";
            this.lblRLCLevels.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRLCSelectedLevels
            // 
            this.lblRLCSelectedLevels.BackColor = System.Drawing.Color.White;
            this.lblRLCSelectedLevels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRLCSelectedLevels.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRLCSelectedLevels.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCSelectedLevels.Location = new System.Drawing.Point(0, 0);
            this.lblRLCSelectedLevels.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLCSelectedLevels.Name = "lblRLCSelectedLevels";
            this.lblRLCSelectedLevels.Padding = new System.Windows.Forms.Padding(6);
            this.lblRLCSelectedLevels.Size = new System.Drawing.Size(738, 32);
            this.lblRLCSelectedLevels.TabIndex = 125;
            this.lblRLCSelectedLevels.Text = "RL Chart";
            this.lblRLCSelectedLevels.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGAreas
            // 
            this.lblGAreas.AutoEllipsis = true;
            this.lblGAreas.BackColor = System.Drawing.Color.White;
            this.lblGAreas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGAreas.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGAreas.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGAreas.Location = new System.Drawing.Point(0, 0);
            this.lblGAreas.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGAreas.Name = "lblGAreas";
            this.lblGAreas.Padding = new System.Windows.Forms.Padding(6);
            this.lblGAreas.Size = new System.Drawing.Size(419, 32);
            this.lblGAreas.TabIndex = 72;
            this.lblGAreas.Text = "Areas";
            this.lblGAreas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RbLenSub
            // 
            this.RbLenSub.AutoSize = true;
            this.RbLenSub.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.RbLenSub.Location = new System.Drawing.Point(80, 23);
            this.RbLenSub.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RbLenSub.Name = "RbLenSub";
            this.RbLenSub.Size = new System.Drawing.Size(45, 19);
            this.RbLenSub.TabIndex = 1;
            this.RbLenSub.Text = "Sub";
            this.RbLenSub.UseVisualStyleBackColor = true;
            // 
            // RbLenAdd
            // 
            this.RbLenAdd.AutoSize = true;
            this.RbLenAdd.Checked = true;
            this.RbLenAdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RbLenAdd.Location = new System.Drawing.Point(23, 23);
            this.RbLenAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RbLenAdd.Name = "RbLenAdd";
            this.RbLenAdd.Size = new System.Drawing.Size(47, 19);
            this.RbLenAdd.TabIndex = 0;
            this.RbLenAdd.TabStop = true;
            this.RbLenAdd.Text = "Add";
            this.RbLenAdd.UseVisualStyleBackColor = true;
            // 
            // tabCustom
            // 
            this.tabCustom.BackColor = System.Drawing.Color.White;
            this.tabCustom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCustom.Controls.Add(this.splitContainer14);
            this.tabCustom.Location = new System.Drawing.Point(4, 24);
            this.tabCustom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabCustom.Name = "tabCustom";
            this.tabCustom.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabCustom.Size = new System.Drawing.Size(1176, 587);
            this.tabCustom.TabIndex = 5;
            this.tabCustom.Text = "Custom";
            this.tabCustom.Click += new System.EventHandler(this.tabCustom_Click);
            // 
            // splitContainer14
            // 
            this.splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer14.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer14.IsSplitterFixed = true;
            this.splitContainer14.Location = new System.Drawing.Point(4, 3);
            this.splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer14.Name = "splitContainer14";
            this.splitContainer14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer14.Panel1
            // 
            this.splitContainer14.Panel1.Controls.Add(this.splitContainer30);
            // 
            // splitContainer14.Panel2
            // 
            this.splitContainer14.Panel2.Controls.Add(this.splitContainer11);
            this.splitContainer14.Size = new System.Drawing.Size(1166, 579);
            this.splitContainer14.SplitterDistance = 70;
            this.splitContainer14.SplitterWidth = 5;
            this.splitContainer14.TabIndex = 0;
            // 
            // splitContainer30
            // 
            this.splitContainer30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer30.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer30.IsSplitterFixed = true;
            this.splitContainer30.Location = new System.Drawing.Point(0, 0);
            this.splitContainer30.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer30.Name = "splitContainer30";
            // 
            // splitContainer30.Panel1
            // 
            this.splitContainer30.Panel1.Controls.Add(this.btnCustomNew);
            this.splitContainer30.Panel1.Controls.Add(this.btnCustomDelete);
            // 
            // splitContainer30.Panel2
            // 
            this.splitContainer30.Panel2.Controls.Add(this.splitContainer31);
            this.splitContainer30.Size = new System.Drawing.Size(1166, 70);
            this.splitContainer30.SplitterDistance = 200;
            this.splitContainer30.SplitterWidth = 5;
            this.splitContainer30.TabIndex = 129;
            // 
            // btnCustomNew
            // 
            this.btnCustomNew.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCustomNew.Location = new System.Drawing.Point(4, 23);
            this.btnCustomNew.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCustomNew.Name = "btnCustomNew";
            this.btnCustomNew.Size = new System.Drawing.Size(90, 25);
            this.btnCustomNew.TabIndex = 78;
            this.btnCustomNew.Text = "New";
            this.btnCustomNew.UseVisualStyleBackColor = true;
            this.btnCustomNew.Click += new System.EventHandler(this.btnCustomNewReport_Click);
            // 
            // btnCustomDelete
            // 
            this.btnCustomDelete.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCustomDelete.Location = new System.Drawing.Point(102, 23);
            this.btnCustomDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCustomDelete.Name = "btnCustomDelete";
            this.btnCustomDelete.Size = new System.Drawing.Size(90, 25);
            this.btnCustomDelete.TabIndex = 93;
            this.btnCustomDelete.Text = "Delete";
            this.btnCustomDelete.UseVisualStyleBackColor = true;
            this.btnCustomDelete.Click += new System.EventHandler(this.btnCustomDelete_Click);
            // 
            // splitContainer31
            // 
            this.splitContainer31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer31.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer31.IsSplitterFixed = true;
            this.splitContainer31.Location = new System.Drawing.Point(0, 0);
            this.splitContainer31.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer31.Name = "splitContainer31";
            // 
            // splitContainer31.Panel1
            // 
            this.splitContainer31.Panel1.Controls.Add(this.btnCustomAdd);
            this.splitContainer31.Panel1.Controls.Add(this.btnCustomDown);
            this.splitContainer31.Panel1.Controls.Add(this.btnCustomRemove);
            this.splitContainer31.Panel1.Controls.Add(this.btnCustomUp);
            // 
            // splitContainer31.Panel2
            // 
            this.splitContainer31.Panel2.Controls.Add(this.btnCustomGenrate);
            this.splitContainer31.Size = new System.Drawing.Size(961, 70);
            this.splitContainer31.SplitterDistance = 385;
            this.splitContainer31.SplitterWidth = 5;
            this.splitContainer31.TabIndex = 0;
            // 
            // btnCustomAdd
            // 
            this.btnCustomAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCustomAdd.Location = new System.Drawing.Point(6, 23);
            this.btnCustomAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCustomAdd.Name = "btnCustomAdd";
            this.btnCustomAdd.Size = new System.Drawing.Size(90, 25);
            this.btnCustomAdd.TabIndex = 84;
            this.btnCustomAdd.Text = "Add";
            this.btnCustomAdd.UseVisualStyleBackColor = true;
            this.btnCustomAdd.Click += new System.EventHandler(this.btnCustomAdd_Click);
            // 
            // btnCustomDown
            // 
            this.btnCustomDown.Location = new System.Drawing.Point(252, 23);
            this.btnCustomDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCustomDown.Name = "btnCustomDown";
            this.btnCustomDown.Size = new System.Drawing.Size(35, 25);
            this.btnCustomDown.TabIndex = 128;
            this.btnCustomDown.Text = "\\/";
            this.btnCustomDown.UseVisualStyleBackColor = true;
            this.btnCustomDown.Click += new System.EventHandler(this.btnCustomDown_Click);
            // 
            // btnCustomRemove
            // 
            this.btnCustomRemove.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCustomRemove.Location = new System.Drawing.Point(103, 23);
            this.btnCustomRemove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCustomRemove.Name = "btnCustomRemove";
            this.btnCustomRemove.Size = new System.Drawing.Size(90, 25);
            this.btnCustomRemove.TabIndex = 85;
            this.btnCustomRemove.Text = "Remove";
            this.btnCustomRemove.UseVisualStyleBackColor = true;
            this.btnCustomRemove.Click += new System.EventHandler(this.btnCustomRemove_Click);
            // 
            // btnCustomUp
            // 
            this.btnCustomUp.Location = new System.Drawing.Point(211, 23);
            this.btnCustomUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCustomUp.Name = "btnCustomUp";
            this.btnCustomUp.Size = new System.Drawing.Size(35, 25);
            this.btnCustomUp.TabIndex = 127;
            this.btnCustomUp.Text = "/\\";
            this.btnCustomUp.UseVisualStyleBackColor = true;
            this.btnCustomUp.Click += new System.EventHandler(this.btnCustomUp_Click);
            // 
            // btnCustomGenrate
            // 
            this.btnCustomGenrate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCustomGenrate.Location = new System.Drawing.Point(14, 23);
            this.btnCustomGenrate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCustomGenrate.Name = "btnCustomGenrate";
            this.btnCustomGenrate.Size = new System.Drawing.Size(90, 25);
            this.btnCustomGenrate.TabIndex = 92;
            this.btnCustomGenrate.Text = "Generate";
            this.btnCustomGenrate.UseVisualStyleBackColor = true;
            this.btnCustomGenrate.Click += new System.EventHandler(this.btnCustomGenrate_Click);
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer11.Name = "splitContainer11";
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.splitContainer12);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.TVCustomReports);
            this.splitContainer11.Panel2.Controls.Add(this.lblCustomDReport);
            this.splitContainer11.Size = new System.Drawing.Size(1166, 504);
            this.splitContainer11.SplitterDistance = 421;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 129;
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.IsSplitterFixed = true;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.lblCustomColName);
            this.splitContainer12.Panel1.Controls.Add(this.txtCustomColName);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.splitContainer13);
            this.splitContainer12.Size = new System.Drawing.Size(421, 504);
            this.splitContainer12.SplitterDistance = 70;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 0;
            // 
            // lblCustomColName
            // 
            this.lblCustomColName.BackColor = System.Drawing.Color.White;
            this.lblCustomColName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCustomColName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomColName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomColName.Location = new System.Drawing.Point(0, 0);
            this.lblCustomColName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCustomColName.Name = "lblCustomColName";
            this.lblCustomColName.Padding = new System.Windows.Forms.Padding(6);
            this.lblCustomColName.Size = new System.Drawing.Size(419, 32);
            this.lblCustomColName.TabIndex = 82;
            this.lblCustomColName.Text = "Column Name";
            this.lblCustomColName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustomColName
            // 
            this.txtCustomColName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCustomColName.Location = new System.Drawing.Point(0, 40);
            this.txtCustomColName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtCustomColName.Multiline = true;
            this.txtCustomColName.Name = "txtCustomColName";
            this.txtCustomColName.Size = new System.Drawing.Size(419, 28);
            this.txtCustomColName.TabIndex = 83;
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer13.IsSplitterFixed = true;
            this.splitContainer13.Location = new System.Drawing.Point(0, 0);
            this.splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer13.Name = "splitContainer13";
            this.splitContainer13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer13.Panel1
            // 
            this.splitContainer13.Panel1.Controls.Add(this.TVCustomRepStyle);
            this.splitContainer13.Panel1.Controls.Add(this.lblCustomCommand);
            // 
            // splitContainer13.Panel2
            // 
            this.splitContainer13.Panel2.Controls.Add(this.TVCustomData);
            this.splitContainer13.Size = new System.Drawing.Size(421, 429);
            this.splitContainer13.SplitterDistance = 176;
            this.splitContainer13.SplitterWidth = 5;
            this.splitContainer13.TabIndex = 0;
            // 
            // TVCustomRepStyle
            // 
            this.TVCustomRepStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVCustomRepStyle.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVCustomRepStyle.HideSelection = false;
            this.TVCustomRepStyle.Location = new System.Drawing.Point(0, 32);
            this.TVCustomRepStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVCustomRepStyle.Name = "TVCustomRepStyle";
            this.TVCustomRepStyle.Size = new System.Drawing.Size(419, 142);
            this.TVCustomRepStyle.TabIndex = 92;
            this.TVCustomRepStyle.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVCustomRepStyle.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVCustomRepStyle_AfterSelect);
            // 
            // lblCustomCommand
            // 
            this.lblCustomCommand.BackColor = System.Drawing.Color.White;
            this.lblCustomCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCustomCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomCommand.Location = new System.Drawing.Point(0, 0);
            this.lblCustomCommand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCustomCommand.Name = "lblCustomCommand";
            this.lblCustomCommand.Padding = new System.Windows.Forms.Padding(6);
            this.lblCustomCommand.Size = new System.Drawing.Size(419, 32);
            this.lblCustomCommand.TabIndex = 79;
            this.lblCustomCommand.Text = "Column Style && Parameter";
            this.lblCustomCommand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVCustomData
            // 
            this.TVCustomData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVCustomData.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVCustomData.HideSelection = false;
            this.TVCustomData.Location = new System.Drawing.Point(0, 0);
            this.TVCustomData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVCustomData.Name = "TVCustomData";
            this.TVCustomData.Size = new System.Drawing.Size(419, 246);
            this.TVCustomData.TabIndex = 91;
            this.TVCustomData.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVCustomData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVCustomData_AfterSelect);
            // 
            // TVCustomReports
            // 
            this.TVCustomReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVCustomReports.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVCustomReports.HideSelection = false;
            this.TVCustomReports.Location = new System.Drawing.Point(0, 32);
            this.TVCustomReports.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVCustomReports.Name = "TVCustomReports";
            this.TVCustomReports.Size = new System.Drawing.Size(738, 470);
            this.TVCustomReports.TabIndex = 125;
            this.TVCustomReports.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblCustomDReport
            // 
            this.lblCustomDReport.BackColor = System.Drawing.Color.White;
            this.lblCustomDReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCustomDReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomDReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomDReport.Location = new System.Drawing.Point(0, 0);
            this.lblCustomDReport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCustomDReport.Name = "lblCustomDReport";
            this.lblCustomDReport.Padding = new System.Windows.Forms.Padding(6);
            this.lblCustomDReport.Size = new System.Drawing.Size(738, 32);
            this.lblCustomDReport.TabIndex = 89;
            this.lblCustomDReport.Text = "Custom Reports";
            this.lblCustomDReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLenRemove
            // 
            this.btnLenRemove.Location = new System.Drawing.Point(235, 19);
            this.btnLenRemove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLenRemove.Name = "btnLenRemove";
            this.btnLenRemove.Size = new System.Drawing.Size(90, 25);
            this.btnLenRemove.TabIndex = 115;
            this.btnLenRemove.Text = "Remove";
            this.btnLenRemove.UseVisualStyleBackColor = true;
            this.btnLenRemove.Click += new System.EventHandler(this.btnLenRemove_Click);
            // 
            // btnGAreaDelete
            // 
            this.btnGAreaDelete.Location = new System.Drawing.Point(102, 23);
            this.btnGAreaDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaDelete.Name = "btnGAreaDelete";
            this.btnGAreaDelete.Size = new System.Drawing.Size(90, 25);
            this.btnGAreaDelete.TabIndex = 84;
            this.btnGAreaDelete.Text = "Delete";
            this.btnGAreaDelete.UseVisualStyleBackColor = true;
            this.btnGAreaDelete.Click += new System.EventHandler(this.btnGAreaDelete_Click);
            // 
            // btnGAreaNew
            // 
            this.btnGAreaNew.Location = new System.Drawing.Point(4, 23);
            this.btnGAreaNew.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaNew.Name = "btnGAreaNew";
            this.btnGAreaNew.Size = new System.Drawing.Size(90, 25);
            this.btnGAreaNew.TabIndex = 82;
            this.btnGAreaNew.Text = "New";
            this.btnGAreaNew.UseVisualStyleBackColor = true;
            this.btnGAreaNew.Click += new System.EventHandler(this.btnGAreaNew_Click);
            // 
            // btnLenNew
            // 
            this.btnLenNew.Location = new System.Drawing.Point(4, 23);
            this.btnLenNew.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLenNew.Name = "btnLenNew";
            this.btnLenNew.Size = new System.Drawing.Size(90, 25);
            this.btnLenNew.TabIndex = 114;
            this.btnLenNew.Text = "New";
            this.btnLenNew.UseVisualStyleBackColor = true;
            this.btnLenNew.Click += new System.EventHandler(this.btnLenNew_Click);
            // 
            // btnGAreaRemove
            // 
            this.btnGAreaRemove.Location = new System.Drawing.Point(103, 23);
            this.btnGAreaRemove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaRemove.Name = "btnGAreaRemove";
            this.btnGAreaRemove.Size = new System.Drawing.Size(90, 25);
            this.btnGAreaRemove.TabIndex = 75;
            this.btnGAreaRemove.Text = "Remove";
            this.btnGAreaRemove.UseVisualStyleBackColor = true;
            this.btnGAreaRemove.Click += new System.EventHandler(this.btnGAreaRemove_Click);
            // 
            // btnGAreaAdd
            // 
            this.btnGAreaAdd.Location = new System.Drawing.Point(6, 23);
            this.btnGAreaAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaAdd.Name = "btnGAreaAdd";
            this.btnGAreaAdd.Size = new System.Drawing.Size(90, 25);
            this.btnGAreaAdd.TabIndex = 74;
            this.btnGAreaAdd.Text = "Add";
            this.btnGAreaAdd.UseVisualStyleBackColor = true;
            this.btnGAreaAdd.Click += new System.EventHandler(this.btnGAreaAdd_Click);
            // 
            // lstLenStyle
            // 
            this.lstLenStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLenStyle.FormattingEnabled = true;
            this.lstLenStyle.ItemHeight = 15;
            this.lstLenStyle.Location = new System.Drawing.Point(0, 0);
            this.lstLenStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstLenStyle.Name = "lstLenStyle";
            this.lstLenStyle.Size = new System.Drawing.Size(173, 68);
            this.lstLenStyle.TabIndex = 113;
            this.lstLenStyle.Click += new System.EventHandler(this.lstLenStyle_SelectedIndexChanged);
            // 
            // btnLenAdd
            // 
            this.btnLenAdd.Location = new System.Drawing.Point(135, 19);
            this.btnLenAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLenAdd.Name = "btnLenAdd";
            this.btnLenAdd.Size = new System.Drawing.Size(90, 25);
            this.btnLenAdd.TabIndex = 111;
            this.btnLenAdd.Text = "Add";
            this.btnLenAdd.UseVisualStyleBackColor = true;
            this.btnLenAdd.Click += new System.EventHandler(this.btnLenAdd_Click);
            // 
            // btnLenGenerate
            // 
            this.btnLenGenerate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnLenGenerate.Location = new System.Drawing.Point(637, 23);
            this.btnLenGenerate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLenGenerate.Name = "btnLenGenerate";
            this.btnLenGenerate.Size = new System.Drawing.Size(90, 25);
            this.btnLenGenerate.TabIndex = 109;
            this.btnLenGenerate.Text = "Generate";
            this.btnLenGenerate.UseVisualStyleBackColor = true;
            this.btnLenGenerate.Click += new System.EventHandler(this.btnLenGenerate_Click);
            // 
            // txtDLValue
            // 
            this.txtDLValue.Location = new System.Drawing.Point(4, 36);
            this.txtDLValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDLValue.Name = "txtDLValue";
            this.txtDLValue.Size = new System.Drawing.Size(340, 23);
            this.txtDLValue.TabIndex = 100;
            this.txtDLValue.Visible = false;
            // 
            // lblLenInitialLevel
            // 
            this.lblLenInitialLevel.BackColor = System.Drawing.Color.White;
            this.lblLenInitialLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLenInitialLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLenInitialLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLenInitialLevel.Location = new System.Drawing.Point(0, 0);
            this.lblLenInitialLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLenInitialLevel.Name = "lblLenInitialLevel";
            this.lblLenInitialLevel.Padding = new System.Windows.Forms.Padding(6);
            this.lblLenInitialLevel.Size = new System.Drawing.Size(348, 32);
            this.lblLenInitialLevel.TabIndex = 87;
            this.lblLenInitialLevel.Text = "Point 1";
            this.lblLenInitialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLenDelete
            // 
            this.btnLenDelete.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnLenDelete.Location = new System.Drawing.Point(102, 23);
            this.btnLenDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLenDelete.Name = "btnLenDelete";
            this.btnLenDelete.Size = new System.Drawing.Size(90, 25);
            this.btnLenDelete.TabIndex = 105;
            this.btnLenDelete.Text = "Delete";
            this.btnLenDelete.UseVisualStyleBackColor = true;
            this.btnLenDelete.Click += new System.EventHandler(this.btnLenDelete_Click);
            // 
            // lblLenFinalLevel
            // 
            this.lblLenFinalLevel.BackColor = System.Drawing.Color.White;
            this.lblLenFinalLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLenFinalLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLenFinalLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLenFinalLevel.Location = new System.Drawing.Point(0, 0);
            this.lblLenFinalLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLenFinalLevel.Name = "lblLenFinalLevel";
            this.lblLenFinalLevel.Padding = new System.Windows.Forms.Padding(6);
            this.lblLenFinalLevel.Size = new System.Drawing.Size(348, 32);
            this.lblLenFinalLevel.TabIndex = 88;
            this.lblLenFinalLevel.Text = "Point 2";
            this.lblLenFinalLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLenCondition
            // 
            this.txtLenCondition.Enabled = false;
            this.txtLenCondition.Location = new System.Drawing.Point(424, 26);
            this.txtLenCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLenCondition.Name = "txtLenCondition";
            this.txtLenCondition.Size = new System.Drawing.Size(205, 23);
            this.txtLenCondition.TabIndex = 98;
            this.txtLenCondition.DoubleClick += new System.EventHandler(this.txtDLCondition_DoubleClick);
            this.txtLenCondition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtDLCondition_MouseDoubleClick);
            // 
            // chkLenCondition
            // 
            this.chkLenCondition.AutoSize = true;
            this.chkLenCondition.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkLenCondition.Location = new System.Drawing.Point(427, 5);
            this.chkLenCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkLenCondition.Name = "chkLenCondition";
            this.chkLenCondition.Size = new System.Drawing.Size(79, 19);
            this.chkLenCondition.TabIndex = 97;
            this.chkLenCondition.Text = "Condition";
            this.chkLenCondition.UseVisualStyleBackColor = true;
            this.chkLenCondition.CheckedChanged += new System.EventHandler(this.chkLenCondition_CheckedChanged);
            // 
            // TVDLP1
            // 
            this.TVDLP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDLP1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDLP1.HideSelection = false;
            this.TVDLP1.Location = new System.Drawing.Point(0, 32);
            this.TVDLP1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDLP1.Name = "TVDLP1";
            this.TVDLP1.Size = new System.Drawing.Size(348, 470);
            this.TVDLP1.TabIndex = 89;
            this.TVDLP1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblMiscNames
            // 
            this.lblMiscNames.BackColor = System.Drawing.Color.White;
            this.lblMiscNames.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMiscNames.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMiscNames.Location = new System.Drawing.Point(0, 0);
            this.lblMiscNames.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMiscNames.Name = "lblMiscNames";
            this.lblMiscNames.Padding = new System.Windows.Forms.Padding(6);
            this.lblMiscNames.Size = new System.Drawing.Size(421, 32);
            this.lblMiscNames.TabIndex = 80;
            this.lblMiscNames.Text = "Style";
            this.lblMiscNames.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMiscFrom
            // 
            this.lblMiscFrom.BackColor = System.Drawing.Color.White;
            this.lblMiscFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMiscFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMiscFrom.Location = new System.Drawing.Point(0, 0);
            this.lblMiscFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMiscFrom.Name = "lblMiscFrom";
            this.lblMiscFrom.Padding = new System.Windows.Forms.Padding(6);
            this.lblMiscFrom.Size = new System.Drawing.Size(433, 32);
            this.lblMiscFrom.TabIndex = 78;
            this.lblMiscFrom.Text = "From";
            this.lblMiscFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMiscUnSelectAll
            // 
            this.btnMiscUnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMiscUnSelectAll.Location = new System.Drawing.Point(102, 23);
            this.btnMiscUnSelectAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMiscUnSelectAll.Name = "btnMiscUnSelectAll";
            this.btnMiscUnSelectAll.Size = new System.Drawing.Size(90, 25);
            this.btnMiscUnSelectAll.TabIndex = 77;
            this.btnMiscUnSelectAll.Text = "Un Select All";
            this.btnMiscUnSelectAll.UseVisualStyleBackColor = true;
            this.btnMiscUnSelectAll.Visible = false;
            this.btnMiscUnSelectAll.Click += new System.EventHandler(this.btnMiscUnSelectAll_Click);
            // 
            // btnMiscSelectAll
            // 
            this.btnMiscSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMiscSelectAll.Location = new System.Drawing.Point(4, 23);
            this.btnMiscSelectAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMiscSelectAll.Name = "btnMiscSelectAll";
            this.btnMiscSelectAll.Size = new System.Drawing.Size(90, 25);
            this.btnMiscSelectAll.TabIndex = 76;
            this.btnMiscSelectAll.Text = "Select All";
            this.btnMiscSelectAll.UseVisualStyleBackColor = true;
            this.btnMiscSelectAll.Visible = false;
            this.btnMiscSelectAll.Click += new System.EventHandler(this.btnMiscSelectAll_Click);
            // 
            // TVMiscR1
            // 
            this.TVMiscR1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMiscR1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMiscR1.HideSelection = false;
            this.TVMiscR1.Location = new System.Drawing.Point(0, 32);
            this.TVMiscR1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVMiscR1.Name = "TVMiscR1";
            this.TVMiscR1.Size = new System.Drawing.Size(433, 470);
            this.TVMiscR1.TabIndex = 24;
            this.TVMiscR1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMiscR1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMiscR1_AfterSelect);
            // 
            // txtMiscOffset
            // 
            this.txtMiscOffset.Enabled = false;
            this.txtMiscOffset.Location = new System.Drawing.Point(429, 30);
            this.txtMiscOffset.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtMiscOffset.Name = "txtMiscOffset";
            this.txtMiscOffset.Size = new System.Drawing.Size(88, 23);
            this.txtMiscOffset.TabIndex = 75;
            this.txtMiscOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMiscOffset.DoubleClick += new System.EventHandler(this.txtMiscOffset_DoubleClick);
            // 
            // lblMiscOffset
            // 
            this.lblMiscOffset.AutoSize = true;
            this.lblMiscOffset.BackColor = System.Drawing.Color.White;
            this.lblMiscOffset.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblMiscOffset.Location = new System.Drawing.Point(432, 13);
            this.lblMiscOffset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMiscOffset.Name = "lblMiscOffset";
            this.lblMiscOffset.Size = new System.Drawing.Size(39, 15);
            this.lblMiscOffset.TabIndex = 74;
            this.lblMiscOffset.Text = "Offset";
            this.lblMiscOffset.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TVMiscR2
            // 
            this.TVMiscR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMiscR2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMiscR2.HideSelection = false;
            this.TVMiscR2.Location = new System.Drawing.Point(0, 32);
            this.TVMiscR2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVMiscR2.Name = "TVMiscR2";
            this.TVMiscR2.Size = new System.Drawing.Size(296, 470);
            this.TVMiscR2.TabIndex = 25;
            this.TVMiscR2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMiscR2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMiscR2_AfterSelect);
            // 
            // tabMisc
            // 
            this.tabMisc.BackColor = System.Drawing.Color.White;
            this.tabMisc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMisc.Controls.Add(this.splitContainer17);
            this.tabMisc.Location = new System.Drawing.Point(4, 24);
            this.tabMisc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabMisc.Name = "tabMisc";
            this.tabMisc.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabMisc.Size = new System.Drawing.Size(1176, 587);
            this.tabMisc.TabIndex = 0;
            this.tabMisc.Text = "Miscellaneous";
            // 
            // splitContainer17
            // 
            this.splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer17.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer17.IsSplitterFixed = true;
            this.splitContainer17.Location = new System.Drawing.Point(4, 3);
            this.splitContainer17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer17.Name = "splitContainer17";
            this.splitContainer17.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer17.Panel1
            // 
            this.splitContainer17.Panel1.Controls.Add(this.lblMiscOffset);
            this.splitContainer17.Panel1.Controls.Add(this.btnMiscGenerate);
            this.splitContainer17.Panel1.Controls.Add(this.txtMiscOffset);
            this.splitContainer17.Panel1.Controls.Add(this.btnMiscSelectAll);
            this.splitContainer17.Panel1.Controls.Add(this.btnMiscUnSelectAll);
            // 
            // splitContainer17.Panel2
            // 
            this.splitContainer17.Panel2.Controls.Add(this.splitContainer15);
            this.splitContainer17.Size = new System.Drawing.Size(1166, 579);
            this.splitContainer17.SplitterDistance = 70;
            this.splitContainer17.SplitterWidth = 5;
            this.splitContainer17.TabIndex = 0;
            // 
            // btnMiscGenerate
            // 
            this.btnMiscGenerate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMiscGenerate.Location = new System.Drawing.Point(200, 23);
            this.btnMiscGenerate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMiscGenerate.Name = "btnMiscGenerate";
            this.btnMiscGenerate.Size = new System.Drawing.Size(90, 25);
            this.btnMiscGenerate.TabIndex = 22;
            this.btnMiscGenerate.Text = "Generate";
            this.btnMiscGenerate.UseVisualStyleBackColor = true;
            this.btnMiscGenerate.Click += new System.EventHandler(this.btnMiscGenerate_Click);
            // 
            // splitContainer15
            // 
            this.splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer15.IsSplitterFixed = true;
            this.splitContainer15.Location = new System.Drawing.Point(0, 0);
            this.splitContainer15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer15.Name = "splitContainer15";
            // 
            // splitContainer15.Panel1
            // 
            this.splitContainer15.Panel1.Controls.Add(this.TVMisc);
            this.splitContainer15.Panel1.Controls.Add(this.lblMiscNames);
            // 
            // splitContainer15.Panel2
            // 
            this.splitContainer15.Panel2.Controls.Add(this.splitContainer16);
            this.splitContainer15.Size = new System.Drawing.Size(1166, 504);
            this.splitContainer15.SplitterDistance = 423;
            this.splitContainer15.SplitterWidth = 5;
            this.splitContainer15.TabIndex = 81;
            // 
            // TVMisc
            // 
            this.TVMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMisc.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMisc.HideSelection = false;
            this.TVMisc.Location = new System.Drawing.Point(0, 32);
            this.TVMisc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVMisc.Name = "TVMisc";
            this.TVMisc.Size = new System.Drawing.Size(421, 470);
            this.TVMisc.TabIndex = 81;
            this.TVMisc.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMisc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMisc_AfterSelect);
            // 
            // splitContainer16
            // 
            this.splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer16.IsSplitterFixed = true;
            this.splitContainer16.Location = new System.Drawing.Point(0, 0);
            this.splitContainer16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer16.Name = "splitContainer16";
            // 
            // splitContainer16.Panel1
            // 
            this.splitContainer16.Panel1.Controls.Add(this.TVMiscR1);
            this.splitContainer16.Panel1.Controls.Add(this.lblMiscFrom);
            // 
            // splitContainer16.Panel2
            // 
            this.splitContainer16.Panel2.Controls.Add(this.TVMiscR2);
            this.splitContainer16.Panel2.Controls.Add(this.lblMiscTo);
            this.splitContainer16.Size = new System.Drawing.Size(738, 504);
            this.splitContainer16.SplitterDistance = 435;
            this.splitContainer16.SplitterWidth = 5;
            this.splitContainer16.TabIndex = 0;
            // 
            // lblMiscTo
            // 
            this.lblMiscTo.BackColor = System.Drawing.Color.White;
            this.lblMiscTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMiscTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMiscTo.Location = new System.Drawing.Point(0, 0);
            this.lblMiscTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMiscTo.Name = "lblMiscTo";
            this.lblMiscTo.Padding = new System.Windows.Forms.Padding(6);
            this.lblMiscTo.Size = new System.Drawing.Size(296, 32);
            this.lblMiscTo.TabIndex = 80;
            this.lblMiscTo.Text = "To";
            this.lblMiscTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnGAreaGenerate
            // 
            this.btnGAreaGenerate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnGAreaGenerate.Location = new System.Drawing.Point(8, 23);
            this.btnGAreaGenerate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaGenerate.Name = "btnGAreaGenerate";
            this.btnGAreaGenerate.Size = new System.Drawing.Size(90, 25);
            this.btnGAreaGenerate.TabIndex = 111;
            this.btnGAreaGenerate.Text = "Generate";
            this.btnGAreaGenerate.UseVisualStyleBackColor = true;
            this.btnGAreaGenerate.Click += new System.EventHandler(this.btnGAreaGenerate_Click);
            // 
            // mnuCustom
            // 
            this.mnuCustom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuCustom.Name = "mnuCustom";
            this.mnuCustom.Size = new System.Drawing.Size(55, 20);
            this.mnuCustom.Text = "Custom";
            this.mnuCustom.Visible = false;
            // 
            // mnuGrAreaGenerateGrMembers
            // 
            this.mnuGrAreaGenerateGrMembers.Name = "mnuGrAreaGenerateGrMembers";
            this.mnuGrAreaGenerateGrMembers.Size = new System.Drawing.Size(158, 22);
            this.mnuGrAreaGenerateGrMembers.Text = "Generate Gr Mem";
            this.mnuGrAreaGenerateGrMembers.Click += new System.EventHandler(this.mnuGrAreaGenerateGrMembers_Click);
            // 
            // mnuRLChart
            // 
            this.mnuRLChart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuRLChart.Name = "mnuRLChart";
            this.mnuRLChart.Size = new System.Drawing.Size(61, 20);
            this.mnuRLChart.Text = "RL Chart";
            this.mnuRLChart.Visible = false;
            // 
            // mnuGrAreaDelete
            // 
            this.mnuGrAreaDelete.Name = "mnuGrAreaDelete";
            this.mnuGrAreaDelete.Size = new System.Drawing.Size(158, 22);
            this.mnuGrAreaDelete.Text = "Delete";
            this.mnuGrAreaDelete.Click += new System.EventHandler(this.mnuGrAreaDelete_Click);
            // 
            // TSMessage
            // 
            this.TSMessage.Name = "TSMessage";
            this.TSMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // SStripLable
            // 
            this.SStripLable.Name = "SStripLable";
            this.SStripLable.Size = new System.Drawing.Size(0, 17);
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabAreas);
            this.TC.Controls.Add(this.tabLength);
            this.TC.Controls.Add(this.tabGroupAreas);
            this.TC.Controls.Add(this.tabRLChart);
            this.TC.Controls.Add(this.tabCustom);
            this.TC.Controls.Add(this.tabMisc);
            this.TC.Controls.Add(this.tabDeduction);
            this.TC.Controls.Add(this.tabGenerate);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 24);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1184, 615);
            this.TC.TabIndex = 29;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.tabReport_SelectedIndexChanged);
            // 
            // tabAreas
            // 
            this.tabAreas.BackColor = System.Drawing.Color.White;
            this.tabAreas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabAreas.Controls.Add(this.splitContainer19);
            this.tabAreas.Location = new System.Drawing.Point(4, 24);
            this.tabAreas.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAreas.Name = "tabAreas";
            this.tabAreas.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAreas.Size = new System.Drawing.Size(1176, 587);
            this.tabAreas.TabIndex = 1;
            this.tabAreas.Text = "Areas";
            // 
            // splitContainer19
            // 
            this.splitContainer19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer19.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer19.IsSplitterFixed = true;
            this.splitContainer19.Location = new System.Drawing.Point(4, 3);
            this.splitContainer19.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer19.Name = "splitContainer19";
            this.splitContainer19.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer19.Panel1
            // 
            this.splitContainer19.Panel1.Controls.Add(this.splitContainer20);
            // 
            // splitContainer19.Panel2
            // 
            this.splitContainer19.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer19.Size = new System.Drawing.Size(1166, 579);
            this.splitContainer19.SplitterDistance = 70;
            this.splitContainer19.SplitterWidth = 5;
            this.splitContainer19.TabIndex = 128;
            // 
            // splitContainer20
            // 
            this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer20.IsSplitterFixed = true;
            this.splitContainer20.Location = new System.Drawing.Point(0, 0);
            this.splitContainer20.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer20.Name = "splitContainer20";
            // 
            // splitContainer20.Panel1
            // 
            this.splitContainer20.Panel1.Controls.Add(this.btnAreaNew);
            this.splitContainer20.Panel1.Controls.Add(this.btnAreaDelete);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.splitContainer24);
            this.splitContainer20.Size = new System.Drawing.Size(1166, 70);
            this.splitContainer20.SplitterDistance = 200;
            this.splitContainer20.SplitterWidth = 5;
            this.splitContainer20.TabIndex = 117;
            // 
            // btnAreaNew
            // 
            this.btnAreaNew.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAreaNew.Location = new System.Drawing.Point(4, 23);
            this.btnAreaNew.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAreaNew.Name = "btnAreaNew";
            this.btnAreaNew.Size = new System.Drawing.Size(90, 25);
            this.btnAreaNew.TabIndex = 116;
            this.btnAreaNew.Text = "New";
            this.btnAreaNew.UseVisualStyleBackColor = true;
            this.btnAreaNew.Click += new System.EventHandler(this.btnAreaNew_Click);
            // 
            // btnAreaDelete
            // 
            this.btnAreaDelete.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAreaDelete.Location = new System.Drawing.Point(102, 23);
            this.btnAreaDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAreaDelete.Name = "btnAreaDelete";
            this.btnAreaDelete.Size = new System.Drawing.Size(90, 25);
            this.btnAreaDelete.TabIndex = 84;
            this.btnAreaDelete.Text = "Delete";
            this.btnAreaDelete.UseVisualStyleBackColor = true;
            this.btnAreaDelete.Click += new System.EventHandler(this.btnAreaDelete_Click);
            // 
            // splitContainer24
            // 
            this.splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer24.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer24.IsSplitterFixed = true;
            this.splitContainer24.Location = new System.Drawing.Point(0, 0);
            this.splitContainer24.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer24.Name = "splitContainer24";
            // 
            // splitContainer24.Panel1
            // 
            this.splitContainer24.Panel1.Controls.Add(this.lstAreaStyle);
            // 
            // splitContainer24.Panel2
            // 
            this.splitContainer24.Panel2.Controls.Add(this.chkAreaCondition);
            this.splitContainer24.Panel2.Controls.Add(this.RBAreaAdd);
            this.splitContainer24.Panel2.Controls.Add(this.RBAreaSub);
            this.splitContainer24.Panel2.Controls.Add(this.txtAreaCondition);
            this.splitContainer24.Panel2.Controls.Add(this.btnAreaDown);
            this.splitContainer24.Panel2.Controls.Add(this.btnAreaGenearte);
            this.splitContainer24.Panel2.Controls.Add(this.btnAreaAdd);
            this.splitContainer24.Panel2.Controls.Add(this.btnAreaUp);
            this.splitContainer24.Panel2.Controls.Add(this.btnAreaRemove);
            this.splitContainer24.Size = new System.Drawing.Size(961, 70);
            this.splitContainer24.SplitterDistance = 175;
            this.splitContainer24.SplitterWidth = 5;
            this.splitContainer24.TabIndex = 118;
            // 
            // lstAreaStyle
            // 
            this.lstAreaStyle.FormattingEnabled = true;
            this.lstAreaStyle.ItemHeight = 15;
            this.lstAreaStyle.Location = new System.Drawing.Point(0, 0);
            this.lstAreaStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstAreaStyle.Name = "lstAreaStyle";
            this.lstAreaStyle.Size = new System.Drawing.Size(173, 64);
            this.lstAreaStyle.TabIndex = 117;
            this.lstAreaStyle.SelectedIndexChanged += new System.EventHandler(this.lstAreaStyle_SelectedIndexChanged);
            // 
            // chkAreaCondition
            // 
            this.chkAreaCondition.AutoSize = true;
            this.chkAreaCondition.BackColor = System.Drawing.Color.Transparent;
            this.chkAreaCondition.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkAreaCondition.Location = new System.Drawing.Point(424, 4);
            this.chkAreaCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAreaCondition.Name = "chkAreaCondition";
            this.chkAreaCondition.Size = new System.Drawing.Size(79, 19);
            this.chkAreaCondition.TabIndex = 76;
            this.chkAreaCondition.Text = "Condition";
            this.chkAreaCondition.UseVisualStyleBackColor = false;
            this.chkAreaCondition.CheckedChanged += new System.EventHandler(this.chkAreaCondition_CheckedChanged);
            // 
            // RBAreaAdd
            // 
            this.RBAreaAdd.AutoSize = true;
            this.RBAreaAdd.Checked = true;
            this.RBAreaAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.RBAreaAdd.Location = new System.Drawing.Point(23, 23);
            this.RBAreaAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBAreaAdd.Name = "RBAreaAdd";
            this.RBAreaAdd.Size = new System.Drawing.Size(47, 19);
            this.RBAreaAdd.TabIndex = 0;
            this.RBAreaAdd.TabStop = true;
            this.RBAreaAdd.Text = "Add";
            this.RBAreaAdd.UseVisualStyleBackColor = true;
            this.RBAreaAdd.Click += new System.EventHandler(this.btnAreaRBAdd_Click);
            // 
            // RBAreaSub
            // 
            this.RBAreaSub.AutoSize = true;
            this.RBAreaSub.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.RBAreaSub.Location = new System.Drawing.Point(75, 23);
            this.RBAreaSub.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBAreaSub.Name = "RBAreaSub";
            this.RBAreaSub.Size = new System.Drawing.Size(45, 19);
            this.RBAreaSub.TabIndex = 1;
            this.RBAreaSub.Text = "Sub";
            this.RBAreaSub.UseVisualStyleBackColor = true;
            // 
            // txtAreaCondition
            // 
            this.txtAreaCondition.Enabled = false;
            this.txtAreaCondition.Location = new System.Drawing.Point(421, 25);
            this.txtAreaCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAreaCondition.Name = "txtAreaCondition";
            this.txtAreaCondition.Size = new System.Drawing.Size(200, 23);
            this.txtAreaCondition.TabIndex = 77;
            this.txtAreaCondition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCondition_MouseDoubleClick);
            // 
            // btnAreaDown
            // 
            this.btnAreaDown.Location = new System.Drawing.Point(378, 23);
            this.btnAreaDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAreaDown.Name = "btnAreaDown";
            this.btnAreaDown.Size = new System.Drawing.Size(35, 25);
            this.btnAreaDown.TabIndex = 126;
            this.btnAreaDown.Text = "\\/";
            this.btnAreaDown.UseVisualStyleBackColor = true;
            this.btnAreaDown.Click += new System.EventHandler(this.btnAreaDown_Click);
            // 
            // btnAreaGenearte
            // 
            this.btnAreaGenearte.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAreaGenearte.Location = new System.Drawing.Point(629, 23);
            this.btnAreaGenearte.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAreaGenearte.Name = "btnAreaGenearte";
            this.btnAreaGenearte.Size = new System.Drawing.Size(90, 25);
            this.btnAreaGenearte.TabIndex = 87;
            this.btnAreaGenearte.Text = "Generate";
            this.btnAreaGenearte.UseVisualStyleBackColor = true;
            this.btnAreaGenearte.Click += new System.EventHandler(this.btnAreaGenerate_Click);
            // 
            // btnAreaAdd
            // 
            this.btnAreaAdd.Location = new System.Drawing.Point(139, 23);
            this.btnAreaAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAreaAdd.Name = "btnAreaAdd";
            this.btnAreaAdd.Size = new System.Drawing.Size(90, 25);
            this.btnAreaAdd.TabIndex = 118;
            this.btnAreaAdd.Text = "Add";
            this.btnAreaAdd.UseVisualStyleBackColor = true;
            this.btnAreaAdd.Click += new System.EventHandler(this.btnAreaAdd_Click);
            // 
            // btnAreaUp
            // 
            this.btnAreaUp.Location = new System.Drawing.Point(335, 23);
            this.btnAreaUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAreaUp.Name = "btnAreaUp";
            this.btnAreaUp.Size = new System.Drawing.Size(35, 25);
            this.btnAreaUp.TabIndex = 125;
            this.btnAreaUp.Text = "/\\";
            this.btnAreaUp.UseVisualStyleBackColor = true;
            this.btnAreaUp.Click += new System.EventHandler(this.btnAreaUp_Click);
            // 
            // btnAreaRemove
            // 
            this.btnAreaRemove.Location = new System.Drawing.Point(237, 23);
            this.btnAreaRemove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAreaRemove.Name = "btnAreaRemove";
            this.btnAreaRemove.Size = new System.Drawing.Size(90, 25);
            this.btnAreaRemove.TabIndex = 119;
            this.btnAreaRemove.Text = "Remove";
            this.btnAreaRemove.UseVisualStyleBackColor = true;
            this.btnAreaRemove.Click += new System.EventHandler(this.btnAreaRemove_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TVAreaLowLevel);
            this.splitContainer1.Panel1.Controls.Add(this.txtAreaValue);
            this.splitContainer1.Panel1.Controls.Add(this.lblInitialLevel);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1166, 504);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 127;
            // 
            // TVAreaLowLevel
            // 
            this.TVAreaLowLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVAreaLowLevel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVAreaLowLevel.HideSelection = false;
            this.TVAreaLowLevel.Location = new System.Drawing.Point(0, 32);
            this.TVAreaLowLevel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVAreaLowLevel.Name = "TVAreaLowLevel";
            this.TVAreaLowLevel.Size = new System.Drawing.Size(348, 470);
            this.TVAreaLowLevel.TabIndex = 67;
            this.TVAreaLowLevel.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVAreaLowLevel.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVAreaLowLevel_AfterSelect);
            // 
            // txtAreaValue
            // 
            this.txtAreaValue.Location = new System.Drawing.Point(4, 36);
            this.txtAreaValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAreaValue.Name = "txtAreaValue";
            this.txtAreaValue.Size = new System.Drawing.Size(340, 23);
            this.txtAreaValue.TabIndex = 79;
            this.txtAreaValue.Visible = false;
            this.txtAreaValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAreaValue_MouseDoubleClick);
            // 
            // lblInitialLevel
            // 
            this.lblInitialLevel.BackColor = System.Drawing.Color.White;
            this.lblInitialLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInitialLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInitialLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialLevel.Location = new System.Drawing.Point(0, 0);
            this.lblInitialLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInitialLevel.Name = "lblInitialLevel";
            this.lblInitialLevel.Padding = new System.Windows.Forms.Padding(6);
            this.lblInitialLevel.Size = new System.Drawing.Size(348, 32);
            this.lblInitialLevel.TabIndex = 65;
            this.lblInitialLevel.Text = "Lower Level";
            this.lblInitialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TVAreaUpLevelLevel);
            this.splitContainer2.Panel1.Controls.Add(this.lblFinalLevel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.TVAreaDefination);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Size = new System.Drawing.Size(811, 504);
            this.splitContainer2.SplitterDistance = 350;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // TVAreaUpLevelLevel
            // 
            this.TVAreaUpLevelLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVAreaUpLevelLevel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVAreaUpLevelLevel.HideSelection = false;
            this.TVAreaUpLevelLevel.Location = new System.Drawing.Point(0, 32);
            this.TVAreaUpLevelLevel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVAreaUpLevelLevel.Name = "TVAreaUpLevelLevel";
            this.TVAreaUpLevelLevel.Size = new System.Drawing.Size(348, 470);
            this.TVAreaUpLevelLevel.TabIndex = 68;
            this.TVAreaUpLevelLevel.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblFinalLevel
            // 
            this.lblFinalLevel.BackColor = System.Drawing.Color.White;
            this.lblFinalLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinalLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFinalLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinalLevel.Location = new System.Drawing.Point(0, 0);
            this.lblFinalLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFinalLevel.Name = "lblFinalLevel";
            this.lblFinalLevel.Padding = new System.Windows.Forms.Padding(6);
            this.lblFinalLevel.Size = new System.Drawing.Size(348, 32);
            this.lblFinalLevel.TabIndex = 66;
            this.lblFinalLevel.Text = "Upper Level";
            this.lblFinalLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVAreaDefination
            // 
            this.TVAreaDefination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVAreaDefination.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVAreaDefination.HideSelection = false;
            this.TVAreaDefination.Location = new System.Drawing.Point(0, 32);
            this.TVAreaDefination.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVAreaDefination.Name = "TVAreaDefination";
            this.TVAreaDefination.Size = new System.Drawing.Size(454, 470);
            this.TVAreaDefination.TabIndex = 123;
            this.TVAreaDefination.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVAreaDefination.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVAreaDefination_AfterSelect);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(6);
            this.label2.Size = new System.Drawing.Size(454, 32);
            this.label2.TabIndex = 68;
            this.label2.Text = "Area Definition";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabLength
            // 
            this.tabLength.BackColor = System.Drawing.Color.White;
            this.tabLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabLength.Controls.Add(this.splitContainer6);
            this.tabLength.Location = new System.Drawing.Point(4, 24);
            this.tabLength.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLength.Name = "tabLength";
            this.tabLength.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLength.Size = new System.Drawing.Size(1176, 587);
            this.tabLength.TabIndex = 2;
            this.tabLength.Text = "Length";
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(4, 3);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer6.Size = new System.Drawing.Size(1166, 579);
            this.splitContainer6.SplitterDistance = 70;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnLenNew);
            this.splitContainer3.Panel1.Controls.Add(this.btnLenDelete);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer25);
            this.splitContainer3.Size = new System.Drawing.Size(1166, 70);
            this.splitContainer3.SplitterDistance = 200;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 120;
            // 
            // splitContainer25
            // 
            this.splitContainer25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer25.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer25.IsSplitterFixed = true;
            this.splitContainer25.Location = new System.Drawing.Point(0, 0);
            this.splitContainer25.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer25.Name = "splitContainer25";
            // 
            // splitContainer25.Panel1
            // 
            this.splitContainer25.Panel1.Controls.Add(this.lstLenStyle);
            // 
            // splitContainer25.Panel2
            // 
            this.splitContainer25.Panel2.Controls.Add(this.RbLenAdd);
            this.splitContainer25.Panel2.Controls.Add(this.btnLenGenerate);
            this.splitContainer25.Panel2.Controls.Add(this.btnLenDown);
            this.splitContainer25.Panel2.Controls.Add(this.chkLenCondition);
            this.splitContainer25.Panel2.Controls.Add(this.RbLenSub);
            this.splitContainer25.Panel2.Controls.Add(this.txtLenCondition);
            this.splitContainer25.Panel2.Controls.Add(this.btnLenUp);
            this.splitContainer25.Panel2.Controls.Add(this.btnLenAdd);
            this.splitContainer25.Panel2.Controls.Add(this.btnLenRemove);
            this.splitContainer25.Size = new System.Drawing.Size(961, 70);
            this.splitContainer25.SplitterDistance = 175;
            this.splitContainer25.SplitterWidth = 5;
            this.splitContainer25.TabIndex = 0;
            // 
            // btnLenDown
            // 
            this.btnLenDown.Location = new System.Drawing.Point(380, 14);
            this.btnLenDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLenDown.Name = "btnLenDown";
            this.btnLenDown.Size = new System.Drawing.Size(36, 35);
            this.btnLenDown.TabIndex = 119;
            this.btnLenDown.Text = "\\/";
            this.btnLenDown.UseVisualStyleBackColor = true;
            this.btnLenDown.Click += new System.EventHandler(this.btnLenDown_Click);
            // 
            // btnLenUp
            // 
            this.btnLenUp.Location = new System.Drawing.Point(335, 14);
            this.btnLenUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLenUp.Name = "btnLenUp";
            this.btnLenUp.Size = new System.Drawing.Size(35, 35);
            this.btnLenUp.TabIndex = 118;
            this.btnLenUp.Text = "/\\";
            this.btnLenUp.UseVisualStyleBackColor = true;
            this.btnLenUp.Click += new System.EventHandler(this.btnLenUp_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TVDLP1);
            this.splitContainer4.Panel1.Controls.Add(this.txtDLValue);
            this.splitContainer4.Panel1.Controls.Add(this.lblLenInitialLevel);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Size = new System.Drawing.Size(1166, 504);
            this.splitContainer4.SplitterDistance = 350;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 120;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.TVDLP2);
            this.splitContainer5.Panel1.Controls.Add(this.lblLenFinalLevel);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.TVLenDefination);
            this.splitContainer5.Panel2.Controls.Add(this.lblLengthDefination);
            this.splitContainer5.Size = new System.Drawing.Size(811, 504);
            this.splitContainer5.SplitterDistance = 350;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 0;
            // 
            // TVDLP2
            // 
            this.TVDLP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDLP2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDLP2.HideSelection = false;
            this.TVDLP2.Location = new System.Drawing.Point(0, 32);
            this.TVDLP2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDLP2.Name = "TVDLP2";
            this.TVDLP2.Size = new System.Drawing.Size(348, 470);
            this.TVDLP2.TabIndex = 90;
            this.TVDLP2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDLP2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDLP2_AfterSelect);
            // 
            // TVLenDefination
            // 
            this.TVLenDefination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLenDefination.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLenDefination.HideSelection = false;
            this.TVLenDefination.Location = new System.Drawing.Point(0, 32);
            this.TVLenDefination.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLenDefination.Name = "TVLenDefination";
            this.TVLenDefination.Size = new System.Drawing.Size(454, 470);
            this.TVLenDefination.TabIndex = 117;
            this.TVLenDefination.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLenDefination.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVLengthDefination_AfterSelect);
            // 
            // lblLengthDefination
            // 
            this.lblLengthDefination.BackColor = System.Drawing.Color.White;
            this.lblLengthDefination.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLengthDefination.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLengthDefination.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLengthDefination.Location = new System.Drawing.Point(0, 0);
            this.lblLengthDefination.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLengthDefination.Name = "lblLengthDefination";
            this.lblLengthDefination.Padding = new System.Windows.Forms.Padding(6);
            this.lblLengthDefination.Size = new System.Drawing.Size(454, 32);
            this.lblLengthDefination.TabIndex = 118;
            this.lblLengthDefination.Text = "Length Definition";
            this.lblLengthDefination.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabGroupAreas
            // 
            this.tabGroupAreas.BackColor = System.Drawing.Color.White;
            this.tabGroupAreas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabGroupAreas.Controls.Add(this.splitContainer8);
            this.tabGroupAreas.Location = new System.Drawing.Point(4, 24);
            this.tabGroupAreas.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabGroupAreas.Name = "tabGroupAreas";
            this.tabGroupAreas.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabGroupAreas.Size = new System.Drawing.Size(1176, 587);
            this.tabGroupAreas.TabIndex = 3;
            this.tabGroupAreas.Text = "Group Areas";
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(4, 3);
            this.splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.splitContainer26);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer8.Size = new System.Drawing.Size(1166, 579);
            this.splitContainer8.SplitterDistance = 70;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 0;
            // 
            // splitContainer26
            // 
            this.splitContainer26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer26.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer26.IsSplitterFixed = true;
            this.splitContainer26.Location = new System.Drawing.Point(0, 0);
            this.splitContainer26.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer26.Name = "splitContainer26";
            // 
            // splitContainer26.Panel1
            // 
            this.splitContainer26.Panel1.Controls.Add(this.btnGAreaNew);
            this.splitContainer26.Panel1.Controls.Add(this.btnGAreaDelete);
            // 
            // splitContainer26.Panel2
            // 
            this.splitContainer26.Panel2.Controls.Add(this.splitContainer28);
            this.splitContainer26.Size = new System.Drawing.Size(1166, 70);
            this.splitContainer26.SplitterDistance = 200;
            this.splitContainer26.SplitterWidth = 5;
            this.splitContainer26.TabIndex = 127;
            // 
            // splitContainer28
            // 
            this.splitContainer28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer28.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer28.IsSplitterFixed = true;
            this.splitContainer28.Location = new System.Drawing.Point(0, 0);
            this.splitContainer28.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer28.Name = "splitContainer28";
            // 
            // splitContainer28.Panel1
            // 
            this.splitContainer28.Panel1.Controls.Add(this.btnGAreaAdd);
            this.splitContainer28.Panel1.Controls.Add(this.btnGAreaUp);
            this.splitContainer28.Panel1.Controls.Add(this.btnGAreaDown);
            this.splitContainer28.Panel1.Controls.Add(this.btnGAreaRemove);
            // 
            // splitContainer28.Panel2
            // 
            this.splitContainer28.Panel2.Controls.Add(this.btnGAreaGenerate);
            this.splitContainer28.Panel2.Controls.Add(this.btnGAreaAll);
            this.splitContainer28.Panel2.Controls.Add(this.btnGAreaMember);
            this.splitContainer28.Size = new System.Drawing.Size(961, 70);
            this.splitContainer28.SplitterDistance = 300;
            this.splitContainer28.SplitterWidth = 5;
            this.splitContainer28.TabIndex = 127;
            // 
            // btnGAreaUp
            // 
            this.btnGAreaUp.Location = new System.Drawing.Point(201, 23);
            this.btnGAreaUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaUp.Name = "btnGAreaUp";
            this.btnGAreaUp.Size = new System.Drawing.Size(35, 25);
            this.btnGAreaUp.TabIndex = 125;
            this.btnGAreaUp.Text = "/\\";
            this.btnGAreaUp.UseVisualStyleBackColor = true;
            this.btnGAreaUp.Click += new System.EventHandler(this.btnGAreaUp_Click);
            // 
            // btnGAreaDown
            // 
            this.btnGAreaDown.Location = new System.Drawing.Point(244, 23);
            this.btnGAreaDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaDown.Name = "btnGAreaDown";
            this.btnGAreaDown.Size = new System.Drawing.Size(35, 25);
            this.btnGAreaDown.TabIndex = 126;
            this.btnGAreaDown.Text = "\\/";
            this.btnGAreaDown.UseVisualStyleBackColor = true;
            this.btnGAreaDown.Click += new System.EventHandler(this.btnGAreaDown_Click);
            // 
            // btnGAreaAll
            // 
            this.btnGAreaAll.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnGAreaAll.Location = new System.Drawing.Point(220, 23);
            this.btnGAreaAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaAll.Name = "btnGAreaAll";
            this.btnGAreaAll.Size = new System.Drawing.Size(90, 25);
            this.btnGAreaAll.TabIndex = 112;
            this.btnGAreaAll.Text = "Groups All";
            this.btnGAreaAll.UseVisualStyleBackColor = true;
            this.btnGAreaAll.Click += new System.EventHandler(this.btnGAreaAll_Click);
            // 
            // btnGAreaMember
            // 
            this.btnGAreaMember.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnGAreaMember.Location = new System.Drawing.Point(114, 23);
            this.btnGAreaMember.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGAreaMember.Name = "btnGAreaMember";
            this.btnGAreaMember.Size = new System.Drawing.Size(90, 25);
            this.btnGAreaMember.TabIndex = 115;
            this.btnGAreaMember.Text = "Grp Members";
            this.btnGAreaMember.UseVisualStyleBackColor = true;
            this.btnGAreaMember.Click += new System.EventHandler(this.btnGAreaMember_Click);
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.TVGAreas);
            this.splitContainer7.Panel1.Controls.Add(this.lblGAreas);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.TVGAreaGr);
            this.splitContainer7.Panel2.Controls.Add(this.lblSelectedAreas);
            this.splitContainer7.Size = new System.Drawing.Size(1166, 504);
            this.splitContainer7.SplitterDistance = 421;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 127;
            // 
            // TVGAreas
            // 
            this.TVGAreas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGAreas.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGAreas.HideSelection = false;
            this.TVGAreas.Location = new System.Drawing.Point(0, 32);
            this.TVGAreas.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGAreas.Name = "TVGAreas";
            this.TVGAreas.Size = new System.Drawing.Size(419, 470);
            this.TVGAreas.TabIndex = 125;
            this.TVGAreas.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGAreas.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVGAreas_NodeMouseDoubleClick);
            // 
            // TVGAreaGr
            // 
            this.TVGAreaGr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGAreaGr.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGAreaGr.HideSelection = false;
            this.TVGAreaGr.Location = new System.Drawing.Point(0, 32);
            this.TVGAreaGr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGAreaGr.Name = "TVGAreaGr";
            this.TVGAreaGr.Size = new System.Drawing.Size(738, 470);
            this.TVGAreaGr.TabIndex = 124;
            this.TVGAreaGr.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblSelectedAreas
            // 
            this.lblSelectedAreas.AutoEllipsis = true;
            this.lblSelectedAreas.BackColor = System.Drawing.Color.White;
            this.lblSelectedAreas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelectedAreas.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelectedAreas.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedAreas.Location = new System.Drawing.Point(0, 0);
            this.lblSelectedAreas.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectedAreas.Name = "lblSelectedAreas";
            this.lblSelectedAreas.Padding = new System.Windows.Forms.Padding(6);
            this.lblSelectedAreas.Size = new System.Drawing.Size(738, 32);
            this.lblSelectedAreas.TabIndex = 125;
            this.lblSelectedAreas.Text = "Group Areas";
            this.lblSelectedAreas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabDeduction
            // 
            this.tabDeduction.BackColor = System.Drawing.Color.White;
            this.tabDeduction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDeduction.Controls.Add(this.splitContainer18);
            this.tabDeduction.Location = new System.Drawing.Point(4, 24);
            this.tabDeduction.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDeduction.Name = "tabDeduction";
            this.tabDeduction.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDeduction.Size = new System.Drawing.Size(1176, 587);
            this.tabDeduction.TabIndex = 9;
            this.tabDeduction.Text = "Deduction";
            // 
            // splitContainer18
            // 
            this.splitContainer18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer18.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer18.IsSplitterFixed = true;
            this.splitContainer18.Location = new System.Drawing.Point(4, 3);
            this.splitContainer18.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer18.Name = "splitContainer18";
            this.splitContainer18.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer18.Panel1
            // 
            this.splitContainer18.Panel1.Controls.Add(this.btnDeductionSave);
            this.splitContainer18.Panel1.Controls.Add(this.btnDeductionDelete);
            this.splitContainer18.Panel1.Controls.Add(this.btnDeductionWrite);
            this.splitContainer18.Panel1.Controls.Add(this.btnDeductionRead);
            // 
            // splitContainer18.Panel2
            // 
            this.splitContainer18.Panel2.Controls.Add(this.DGVDeduction);
            this.splitContainer18.Size = new System.Drawing.Size(1166, 579);
            this.splitContainer18.SplitterDistance = 70;
            this.splitContainer18.SplitterWidth = 5;
            this.splitContainer18.TabIndex = 82;
            // 
            // btnDeductionSave
            // 
            this.btnDeductionSave.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDeductionSave.Location = new System.Drawing.Point(4, 23);
            this.btnDeductionSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeductionSave.Name = "btnDeductionSave";
            this.btnDeductionSave.Size = new System.Drawing.Size(90, 25);
            this.btnDeductionSave.TabIndex = 80;
            this.btnDeductionSave.Text = "Save";
            this.btnDeductionSave.UseVisualStyleBackColor = true;
            this.btnDeductionSave.Click += new System.EventHandler(this.btnDeductionSave_Click);
            // 
            // btnDeductionDelete
            // 
            this.btnDeductionDelete.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDeductionDelete.Location = new System.Drawing.Point(102, 23);
            this.btnDeductionDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeductionDelete.Name = "btnDeductionDelete";
            this.btnDeductionDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDeductionDelete.TabIndex = 79;
            this.btnDeductionDelete.Text = "Delete";
            this.btnDeductionDelete.UseVisualStyleBackColor = true;
            this.btnDeductionDelete.Click += new System.EventHandler(this.btnDeductionDelete_Click);
            // 
            // btnDeductionWrite
            // 
            this.btnDeductionWrite.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDeductionWrite.Location = new System.Drawing.Point(298, 23);
            this.btnDeductionWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeductionWrite.Name = "btnDeductionWrite";
            this.btnDeductionWrite.Size = new System.Drawing.Size(90, 25);
            this.btnDeductionWrite.TabIndex = 77;
            this.btnDeductionWrite.Text = "Write";
            this.btnDeductionWrite.UseVisualStyleBackColor = true;
            this.btnDeductionWrite.Click += new System.EventHandler(this.btnDeductionWrite_Click);
            // 
            // btnDeductionRead
            // 
            this.btnDeductionRead.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDeductionRead.Location = new System.Drawing.Point(200, 23);
            this.btnDeductionRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeductionRead.Name = "btnDeductionRead";
            this.btnDeductionRead.Size = new System.Drawing.Size(90, 25);
            this.btnDeductionRead.TabIndex = 78;
            this.btnDeductionRead.Text = "Read";
            this.btnDeductionRead.UseVisualStyleBackColor = true;
            this.btnDeductionRead.Click += new System.EventHandler(this.btnDeductionRead_Click);
            // 
            // DGVDeduction
            // 
            this.DGVDeduction.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGVDeduction.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVDeduction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVDeduction.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGVDeduction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVDeduction.Location = new System.Drawing.Point(0, 0);
            this.DGVDeduction.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVDeduction.Name = "DGVDeduction";
            this.DGVDeduction.Size = new System.Drawing.Size(1164, 502);
            this.DGVDeduction.TabIndex = 6;
            // 
            // tabGenerate
            // 
            this.tabGenerate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabGenerate.Controls.Add(this.splitContainer23);
            this.tabGenerate.Location = new System.Drawing.Point(4, 24);
            this.tabGenerate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabGenerate.Name = "tabGenerate";
            this.tabGenerate.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabGenerate.Size = new System.Drawing.Size(1176, 587);
            this.tabGenerate.TabIndex = 8;
            this.tabGenerate.Text = "Report By Type";
            this.tabGenerate.UseVisualStyleBackColor = true;
            // 
            // splitContainer23
            // 
            this.splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer23.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer23.IsSplitterFixed = true;
            this.splitContainer23.Location = new System.Drawing.Point(4, 3);
            this.splitContainer23.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer23.Name = "splitContainer23";
            this.splitContainer23.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer23.Panel1
            // 
            this.splitContainer23.Panel1.Controls.Add(this.btnGenSelectAll);
            this.splitContainer23.Panel1.Controls.Add(this.btnGenGenerate);
            this.splitContainer23.Panel1.Controls.Add(this.btnGenUnSelectAll);
            // 
            // splitContainer23.Panel2
            // 
            this.splitContainer23.Panel2.Controls.Add(this.splitContainer21);
            this.splitContainer23.Size = new System.Drawing.Size(1166, 579);
            this.splitContainer23.SplitterDistance = 70;
            this.splitContainer23.SplitterWidth = 5;
            this.splitContainer23.TabIndex = 0;
            // 
            // btnGenSelectAll
            // 
            this.btnGenSelectAll.Location = new System.Drawing.Point(4, 23);
            this.btnGenSelectAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenSelectAll.Name = "btnGenSelectAll";
            this.btnGenSelectAll.Size = new System.Drawing.Size(90, 25);
            this.btnGenSelectAll.TabIndex = 79;
            this.btnGenSelectAll.Text = "Select All";
            this.btnGenSelectAll.UseVisualStyleBackColor = true;
            this.btnGenSelectAll.Click += new System.EventHandler(this.btnGenSelectAll_Click);
            // 
            // btnGenGenerate
            // 
            this.btnGenGenerate.Location = new System.Drawing.Point(200, 23);
            this.btnGenGenerate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenGenerate.Name = "btnGenGenerate";
            this.btnGenGenerate.Size = new System.Drawing.Size(90, 25);
            this.btnGenGenerate.TabIndex = 77;
            this.btnGenGenerate.Text = "Generate";
            this.btnGenGenerate.UseVisualStyleBackColor = true;
            this.btnGenGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnGenUnSelectAll
            // 
            this.btnGenUnSelectAll.Location = new System.Drawing.Point(102, 23);
            this.btnGenUnSelectAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenUnSelectAll.Name = "btnGenUnSelectAll";
            this.btnGenUnSelectAll.Size = new System.Drawing.Size(90, 25);
            this.btnGenUnSelectAll.TabIndex = 78;
            this.btnGenUnSelectAll.Text = "UnSelect All";
            this.btnGenUnSelectAll.UseVisualStyleBackColor = true;
            this.btnGenUnSelectAll.Click += new System.EventHandler(this.btnGenUnSelectAll_Click);
            // 
            // splitContainer21
            // 
            this.splitContainer21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer21.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer21.IsSplitterFixed = true;
            this.splitContainer21.Location = new System.Drawing.Point(0, 0);
            this.splitContainer21.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer21.Name = "splitContainer21";
            // 
            // splitContainer21.Panel1
            // 
            this.splitContainer21.Panel1.Controls.Add(this.TVGenTypes);
            this.splitContainer21.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer21.Panel2
            // 
            this.splitContainer21.Panel2.Controls.Add(this.splitContainer22);
            this.splitContainer21.Size = new System.Drawing.Size(1166, 504);
            this.splitContainer21.SplitterDistance = 422;
            this.splitContainer21.SplitterWidth = 5;
            this.splitContainer21.TabIndex = 82;
            // 
            // TVGenTypes
            // 
            this.TVGenTypes.CheckBoxes = true;
            this.TVGenTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenTypes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenTypes.HideSelection = false;
            this.TVGenTypes.Location = new System.Drawing.Point(0, 32);
            this.TVGenTypes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenTypes.Name = "TVGenTypes";
            this.TVGenTypes.Size = new System.Drawing.Size(420, 470);
            this.TVGenTypes.TabIndex = 81;
            this.TVGenTypes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6);
            this.label1.Size = new System.Drawing.Size(420, 32);
            this.label1.TabIndex = 82;
            this.label1.Text = "Type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer22
            // 
            this.splitContainer22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer22.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer22.IsSplitterFixed = true;
            this.splitContainer22.Location = new System.Drawing.Point(0, 0);
            this.splitContainer22.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            this.splitContainer22.Panel1.Controls.Add(this.TVRepType);
            this.splitContainer22.Panel1.Controls.Add(this.label3);
            // 
            // splitContainer22.Panel2
            // 
            this.splitContainer22.Panel2.Controls.Add(this.TVGenGenerarte);
            this.splitContainer22.Panel2.Controls.Add(this.label4);
            this.splitContainer22.Size = new System.Drawing.Size(739, 504);
            this.splitContainer22.SplitterDistance = 421;
            this.splitContainer22.SplitterWidth = 5;
            this.splitContainer22.TabIndex = 0;
            // 
            // TVRepType
            // 
            this.TVRepType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVRepType.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRepType.HideSelection = false;
            this.TVRepType.Location = new System.Drawing.Point(0, 32);
            this.TVRepType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVRepType.Name = "TVRepType";
            this.TVRepType.Size = new System.Drawing.Size(419, 470);
            this.TVRepType.TabIndex = 82;
            this.TVRepType.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRepType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRepType_AfterSelect);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(6);
            this.label3.Size = new System.Drawing.Size(419, 32);
            this.label3.TabIndex = 83;
            this.label3.Text = "Style";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVGenGenerarte
            // 
            this.TVGenGenerarte.CheckBoxes = true;
            this.TVGenGenerarte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenGenerarte.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenGenerarte.HideSelection = false;
            this.TVGenGenerarte.Location = new System.Drawing.Point(0, 32);
            this.TVGenGenerarte.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVGenGenerarte.Name = "TVGenGenerarte";
            this.TVGenGenerarte.Size = new System.Drawing.Size(311, 470);
            this.TVGenGenerarte.TabIndex = 76;
            this.TVGenGenerarte.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenGenerarte.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVGenGenerarte_AfterSelect);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(6);
            this.label4.Size = new System.Drawing.Size(311, 32);
            this.label4.TabIndex = 81;
            this.label4.Text = "Style";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SS
            // 
            this.SS.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.SS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SStripLable,
            this.TSMessage});
            this.SS.Location = new System.Drawing.Point(0, 639);
            this.SS.Name = "SS";
            this.SS.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.SS.Size = new System.Drawing.Size(1184, 22);
            this.SS.TabIndex = 28;
            this.SS.Text = "statusStrip1";
            // 
            // mnuGrAreaGenerateAll
            // 
            this.mnuGrAreaGenerateAll.Name = "mnuGrAreaGenerateAll";
            this.mnuGrAreaGenerateAll.Size = new System.Drawing.Size(158, 22);
            this.mnuGrAreaGenerateAll.Text = "Generate All";
            this.mnuGrAreaGenerateAll.Click += new System.EventHandler(this.mnuGrAreaGenerateAll_Click);
            // 
            // mnuareaGenerate
            // 
            this.mnuareaGenerate.Name = "mnuareaGenerate";
            this.mnuareaGenerate.Size = new System.Drawing.Size(222, 22);
            this.mnuareaGenerate.Text = "Generate";
            this.mnuareaGenerate.Click += new System.EventHandler(this.mnuareaGenerate_Click);
            // 
            // mnuGrAreaGenerate
            // 
            this.mnuGrAreaGenerate.Name = "mnuGrAreaGenerate";
            this.mnuGrAreaGenerate.Size = new System.Drawing.Size(158, 22);
            this.mnuGrAreaGenerate.Text = "Generate";
            this.mnuGrAreaGenerate.Click += new System.EventHandler(this.mnuGrAreaGenerate_Click);
            // 
            // mnuArea
            // 
            this.mnuArea.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuareaGenerate,
            this.mnuAreaGenerateAllSF,
            this.mnuAreaGenerateAllMF,
            this.mnuGenVolAll,
            this.mnuAreaSecDetails,
            this.mnuAreaSecDetailsA,
            this.mnuAreaSecDetailsB,
            this.mnuAreaDelete});
            this.mnuArea.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuArea.Name = "mnuArea";
            this.mnuArea.Size = new System.Drawing.Size(42, 20);
            this.mnuArea.Text = "Area";
            // 
            // mnuAreaGenerateAllSF
            // 
            this.mnuAreaGenerateAllSF.Name = "mnuAreaGenerateAllSF";
            this.mnuAreaGenerateAllSF.Size = new System.Drawing.Size(222, 22);
            this.mnuAreaGenerateAllSF.Text = "Generate Area All Single File";
            this.mnuAreaGenerateAllSF.Click += new System.EventHandler(this.mnuAreaGenerateAll_Click);
            // 
            // mnuAreaGenerateAllMF
            // 
            this.mnuAreaGenerateAllMF.Name = "mnuAreaGenerateAllMF";
            this.mnuAreaGenerateAllMF.Size = new System.Drawing.Size(222, 22);
            this.mnuAreaGenerateAllMF.Text = "Generate Area All Multiple Files";
            this.mnuAreaGenerateAllMF.Click += new System.EventHandler(this.mnuAreaGenerateAllMF_Click);
            // 
            // mnuGenVolAll
            // 
            this.mnuGenVolAll.Name = "mnuGenVolAll";
            this.mnuGenVolAll.Size = new System.Drawing.Size(222, 22);
            this.mnuGenVolAll.Text = "Generate Volume All";
            this.mnuGenVolAll.Click += new System.EventHandler(this.mnuGenVolAll_Click);
            // 
            // mnuAreaSecDetails
            // 
            this.mnuAreaSecDetails.Name = "mnuAreaSecDetails";
            this.mnuAreaSecDetails.Size = new System.Drawing.Size(222, 22);
            this.mnuAreaSecDetails.Text = "Sectional Details";
            this.mnuAreaSecDetails.Click += new System.EventHandler(this.mnuAreaSecDetails_Click);
            // 
            // mnuAreaSecDetailsA
            // 
            this.mnuAreaSecDetailsA.Name = "mnuAreaSecDetailsA";
            this.mnuAreaSecDetailsA.Size = new System.Drawing.Size(222, 22);
            this.mnuAreaSecDetailsA.Text = "Sectional Details A";
            this.mnuAreaSecDetailsA.Click += new System.EventHandler(this.mnuAreaSecDetailsA_Click);
            // 
            // mnuAreaSecDetailsB
            // 
            this.mnuAreaSecDetailsB.Name = "mnuAreaSecDetailsB";
            this.mnuAreaSecDetailsB.Size = new System.Drawing.Size(222, 22);
            this.mnuAreaSecDetailsB.Text = "Sectional Details B";
            this.mnuAreaSecDetailsB.Click += new System.EventHandler(this.mnuAreaSecDetailsB_Click);
            // 
            // mnuAreaDelete
            // 
            this.mnuAreaDelete.Name = "mnuAreaDelete";
            this.mnuAreaDelete.Size = new System.Drawing.Size(222, 22);
            this.mnuAreaDelete.Text = "Delete";
            this.mnuAreaDelete.Click += new System.EventHandler(this.mnuAreaDelete_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSettings,
            this.mnuArea,
            this.mnuLength,
            this.mnuGroupAreas,
            this.mnuRLChart,
            this.mnuCustom,
            this.videoBasicToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.menuStrip1.TabIndex = 26;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuSettings
            // 
            this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRange,
            this.mnuSettingsSave});
            this.mnuSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(58, 20);
            this.mnuSettings.Text = "Settings";
            // 
            // mnuRange
            // 
            this.mnuRange.Name = "mnuRange";
            this.mnuRange.Size = new System.Drawing.Size(162, 22);
            this.mnuRange.Text = "Min - Max (Range)";
            this.mnuRange.Click += new System.EventHandler(this.mnuRange_Click);
            // 
            // mnuSettingsSave
            // 
            this.mnuSettingsSave.Name = "mnuSettingsSave";
            this.mnuSettingsSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSettingsSave.Size = new System.Drawing.Size(162, 22);
            this.mnuSettingsSave.Text = "Save";
            this.mnuSettingsSave.Click += new System.EventHandler(this.mnuSettingsSave_Click);
            // 
            // mnuLength
            // 
            this.mnuLength.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLengthGenerate,
            this.mnuLengthGenerateAll,
            this.mnuLengthDelete});
            this.mnuLength.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuLength.Name = "mnuLength";
            this.mnuLength.Size = new System.Drawing.Size(52, 20);
            this.mnuLength.Text = "Length";
            // 
            // mnuLengthGenerate
            // 
            this.mnuLengthGenerate.Name = "mnuLengthGenerate";
            this.mnuLengthGenerate.Size = new System.Drawing.Size(133, 22);
            this.mnuLengthGenerate.Text = "Generate";
            this.mnuLengthGenerate.Click += new System.EventHandler(this.mnuLengthGenerate_Click);
            // 
            // mnuLengthGenerateAll
            // 
            this.mnuLengthGenerateAll.Name = "mnuLengthGenerateAll";
            this.mnuLengthGenerateAll.Size = new System.Drawing.Size(133, 22);
            this.mnuLengthGenerateAll.Text = "Generate All";
            this.mnuLengthGenerateAll.Click += new System.EventHandler(this.mnuLengthGenerateAll_Click);
            // 
            // mnuLengthDelete
            // 
            this.mnuLengthDelete.Name = "mnuLengthDelete";
            this.mnuLengthDelete.Size = new System.Drawing.Size(133, 22);
            this.mnuLengthDelete.Text = "Delete";
            this.mnuLengthDelete.Click += new System.EventHandler(this.mnuLengthDelete_Click);
            // 
            // mnuGroupAreas
            // 
            this.mnuGroupAreas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGrAreaGenerate,
            this.mnuGrAreaGenerateAll,
            this.mnuGrAreaGenerateGrMembers,
            this.mnuGrAreaDelete});
            this.mnuGroupAreas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuGroupAreas.Name = "mnuGroupAreas";
            this.mnuGroupAreas.Size = new System.Drawing.Size(79, 20);
            this.mnuGroupAreas.Text = "Group Areas";
            // 
            // videoBasicToolStripMenuItem
            // 
            this.videoBasicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVideoArea,
            this.toolStripSeparator1,
            this.mnuVideoLength,
            this.toolStripSeparator2,
            this.mnuVideoGrouparea,
            this.toolStripSeparator3,
            this.mnuVideorlChart,
            this.toolStripSeparator4,
            this.mnuVideoCustom,
            this.toolStripSeparator5,
            this.mnuVideoMiscDataHor,
            this.mnuVideoMiscLevelVer,
            this.mnuVideoMiscSecArea,
            this.mnuVideoMiscSecDetails,
            this.toolStripSeparator6,
            this.mnuVideoDeduction,
            this.toolStripSeparator7,
            this.mergeReportToolStripMenuItem,
            this.toolStripSeparator8,
            this.mnuVideoMisc});
            this.videoBasicToolStripMenuItem.Name = "videoBasicToolStripMenuItem";
            this.videoBasicToolStripMenuItem.Size = new System.Drawing.Size(116, 20);
            this.videoBasicToolStripMenuItem.Text = "Self Learning Videos";
            // 
            // mnuVideoArea
            // 
            this.mnuVideoArea.Name = "mnuVideoArea";
            this.mnuVideoArea.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoArea.Text = "Area";
            this.mnuVideoArea.Click += new System.EventHandler(this.mnuVideoArea_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(330, 6);
            // 
            // mnuVideoLength
            // 
            this.mnuVideoLength.Name = "mnuVideoLength";
            this.mnuVideoLength.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoLength.Text = "Length";
            this.mnuVideoLength.Click += new System.EventHandler(this.mnuVideoLength_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(330, 6);
            // 
            // mnuVideoGrouparea
            // 
            this.mnuVideoGrouparea.Name = "mnuVideoGrouparea";
            this.mnuVideoGrouparea.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoGrouparea.Text = "Group Areas (To Be Released)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(330, 6);
            // 
            // mnuVideorlChart
            // 
            this.mnuVideorlChart.Name = "mnuVideorlChart";
            this.mnuVideorlChart.Size = new System.Drawing.Size(333, 22);
            this.mnuVideorlChart.Text = "RL Chart";
            this.mnuVideorlChart.Click += new System.EventHandler(this.mnuVideorlChart_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(330, 6);
            // 
            // mnuVideoCustom
            // 
            this.mnuVideoCustom.Name = "mnuVideoCustom";
            this.mnuVideoCustom.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoCustom.Text = "Custom Report";
            this.mnuVideoCustom.Click += new System.EventHandler(this.mnuVideoCustom_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(330, 6);
            // 
            // mnuVideoMiscDataHor
            // 
            this.mnuVideoMiscDataHor.Name = "mnuVideoMiscDataHor";
            this.mnuVideoMiscDataHor.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoMiscDataHor.Text = "Level Data Horizontal";
            this.mnuVideoMiscDataHor.Click += new System.EventHandler(this.mnuVideoMiscDataHor_Click);
            // 
            // mnuVideoMiscLevelVer
            // 
            this.mnuVideoMiscLevelVer.Name = "mnuVideoMiscLevelVer";
            this.mnuVideoMiscLevelVer.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoMiscLevelVer.Text = "Level Vertical";
            this.mnuVideoMiscLevelVer.Click += new System.EventHandler(this.mnuVideoMiscLevelVer_Click);
            // 
            // mnuVideoMiscSecArea
            // 
            this.mnuVideoMiscSecArea.Name = "mnuVideoMiscSecArea";
            this.mnuVideoMiscSecArea.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoMiscSecArea.Text = "Sectional Areas, L-Section, Average Level, Points, etc.";
            this.mnuVideoMiscSecArea.Click += new System.EventHandler(this.mnuVideoMiscSecArea_Click);
            // 
            // mnuVideoMiscSecDetails
            // 
            this.mnuVideoMiscSecDetails.Name = "mnuVideoMiscSecDetails";
            this.mnuVideoMiscSecDetails.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoMiscSecDetails.Text = "Sectional Details";
            this.mnuVideoMiscSecDetails.Click += new System.EventHandler(this.mnuVideoMiscSecDetails_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(330, 6);
            // 
            // mnuVideoDeduction
            // 
            this.mnuVideoDeduction.Name = "mnuVideoDeduction";
            this.mnuVideoDeduction.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoDeduction.Text = "Deduction";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(330, 6);
            // 
            // mergeReportToolStripMenuItem
            // 
            this.mergeReportToolStripMenuItem.Name = "mergeReportToolStripMenuItem";
            this.mergeReportToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            this.mergeReportToolStripMenuItem.Text = "Merge Report (To Be Released)";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(330, 6);
            // 
            // mnuVideoMisc
            // 
            this.mnuVideoMisc.Name = "mnuVideoMisc";
            this.mnuVideoMisc.Size = new System.Drawing.Size(333, 22);
            this.mnuVideoMisc.Text = "Overview";
            this.mnuVideoMisc.Click += new System.EventHandler(this.mnuVideoMisc_Click);
            // 
            // frmReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.SS);
            this.Controls.Add(this.menuStrip1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reports";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReports_FormClosing);
            this.Load += new System.EventHandler(this.frmReports_Load);
            this.Click += new System.EventHandler(this.frmReports_Load);
            this.tabRLChart.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer27.Panel1.ResumeLayout(false);
            this.splitContainer27.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer27)).EndInit();
            this.splitContainer27.ResumeLayout(false);
            this.splitContainer29.Panel1.ResumeLayout(false);
            this.splitContainer29.Panel1.PerformLayout();
            this.splitContainer29.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer29)).EndInit();
            this.splitContainer29.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.tabCustom.ResumeLayout(false);
            this.splitContainer14.Panel1.ResumeLayout(false);
            this.splitContainer14.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).EndInit();
            this.splitContainer14.ResumeLayout(false);
            this.splitContainer30.Panel1.ResumeLayout(false);
            this.splitContainer30.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer30)).EndInit();
            this.splitContainer30.ResumeLayout(false);
            this.splitContainer31.Panel1.ResumeLayout(false);
            this.splitContainer31.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer31)).EndInit();
            this.splitContainer31.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel1.PerformLayout();
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).EndInit();
            this.splitContainer13.ResumeLayout(false);
            this.tabMisc.ResumeLayout(false);
            this.splitContainer17.Panel1.ResumeLayout(false);
            this.splitContainer17.Panel1.PerformLayout();
            this.splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).EndInit();
            this.splitContainer17.ResumeLayout(false);
            this.splitContainer15.Panel1.ResumeLayout(false);
            this.splitContainer15.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).EndInit();
            this.splitContainer15.ResumeLayout(false);
            this.splitContainer16.Panel1.ResumeLayout(false);
            this.splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).EndInit();
            this.splitContainer16.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabAreas.ResumeLayout(false);
            this.splitContainer19.Panel1.ResumeLayout(false);
            this.splitContainer19.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer19)).EndInit();
            this.splitContainer19.ResumeLayout(false);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.splitContainer24.Panel1.ResumeLayout(false);
            this.splitContainer24.Panel2.ResumeLayout(false);
            this.splitContainer24.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).EndInit();
            this.splitContainer24.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabLength.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer25.Panel1.ResumeLayout(false);
            this.splitContainer25.Panel2.ResumeLayout(false);
            this.splitContainer25.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).EndInit();
            this.splitContainer25.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabGroupAreas.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer26.Panel1.ResumeLayout(false);
            this.splitContainer26.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).EndInit();
            this.splitContainer26.ResumeLayout(false);
            this.splitContainer28.Panel1.ResumeLayout(false);
            this.splitContainer28.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer28)).EndInit();
            this.splitContainer28.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.tabDeduction.ResumeLayout(false);
            this.splitContainer18.Panel1.ResumeLayout(false);
            this.splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).EndInit();
            this.splitContainer18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVDeduction)).EndInit();
            this.tabGenerate.ResumeLayout(false);
            this.splitContainer23.Panel1.ResumeLayout(false);
            this.splitContainer23.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).EndInit();
            this.splitContainer23.ResumeLayout(false);
            this.splitContainer21.Panel1.ResumeLayout(false);
            this.splitContainer21.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).EndInit();
            this.splitContainer21.ResumeLayout(false);
            this.splitContainer22.Panel1.ResumeLayout(false);
            this.splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).EndInit();
            this.splitContainer22.ResumeLayout(false);
            this.SS.ResumeLayout(false);
            this.SS.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
