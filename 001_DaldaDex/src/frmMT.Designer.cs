namespace DaldaDex
{
    partial class frmMT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMT));
            this.DGV = new System.Windows.Forms.DataGridView();
            this.DGVRailWaysParam = new System.Windows.Forms.DataGridView();
            this.tabPMGSY = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.rdoPMGSYMultiLayer = new System.Windows.Forms.RadioButton();
            this.rdoPMGSYSingleLayer = new System.Windows.Forms.RadioButton();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.GBPMGSYLayers = new System.Windows.Forms.GroupBox();
            this.lblPMGSYFixedWidth = new System.Windows.Forms.Label();
            this.txtPMGSYFixedWidthLayers = new System.Windows.Forms.TextBox();
            this.lblPMGSYFullWidth = new System.Windows.Forms.Label();
            this.txtPMGSYFullWidth = new System.Windows.Forms.TextBox();
            this.lblPMGSYPCC = new System.Windows.Forms.Label();
            this.txtPMGSYPCC = new System.Windows.Forms.TextBox();
            this.GBPMGSYDrainIL = new System.Windows.Forms.GroupBox();
            this.rdoPMGSYConstDepth = new System.Windows.Forms.RadioButton();
            this.rdoPMGSYDILFromFile = new System.Windows.Forms.RadioButton();
            this.GBPMGSYFRL = new System.Windows.Forms.GroupBox();
            this.rdoPMGSYConstTK = new System.Windows.Forms.RadioButton();
            this.rdoPMGSYFromFile = new System.Windows.Forms.RadioButton();
            this.GBPMGSYDrain = new System.Windows.Forms.GroupBox();
            this.rdoPMGSYNone = new System.Windows.Forms.RadioButton();
            this.rdoPMGSYOSToe = new System.Windows.Forms.RadioButton();
            this.rdoPMGSYOSCL = new System.Windows.Forms.RadioButton();
            this.btnPMGSYSave = new System.Windows.Forms.Button();
            this.btnPMGSYParams = new System.Windows.Forms.Button();
            this.btnPMGSYExit = new System.Windows.Forms.Button();
            this.DGVPMGSY = new System.Windows.Forms.DataGridView();
            this.rdoRailwaysDT = new System.Windows.Forms.RadioButton();
            this.GBRailWay = new System.Windows.Forms.GroupBox();
            this.btnRailWaysExit = new System.Windows.Forms.Button();
            this.rdoRailWaysST = new System.Windows.Forms.RadioButton();
            this.btnRailWaysSave = new System.Windows.Forms.Button();
            this.btnDamSave = new System.Windows.Forms.Button();
            this.tabRailway = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.DGVDamParam = new System.Windows.Forms.DataGridView();
            this.rdDamRHS = new System.Windows.Forms.RadioButton();
            this.GBDam2 = new System.Windows.Forms.GroupBox();
            this.CHKDamRaiseBerm = new System.Windows.Forms.CheckBox();
            this.GBDam3 = new System.Windows.Forms.GroupBox();
            this.btnDamExit = new System.Windows.Forms.Button();
            this.DGVDamBerms = new System.Windows.Forms.DataGridView();
            this.lblRoadsNote = new System.Windows.Forms.Label();
            this.CHKRoadsAlignment = new System.Windows.Forms.CheckBox();
            this.CHKRoadsInnerSh = new System.Windows.Forms.CheckBox();
            this.CHKRoadsMedian = new System.Windows.Forms.CheckBox();
            this.lblRoadsFixedWidthOuter = new System.Windows.Forms.Label();
            this.txtRoadsFixedInner = new System.Windows.Forms.TextBox();
            this.rdDamLHS = new System.Windows.Forms.RadioButton();
            this.btnRoadsParams = new System.Windows.Forms.Button();
            this.CHKRoadsAutoDetect = new System.Windows.Forms.CheckBox();
            this.CHKRoadsPCC = new System.Windows.Forms.CheckBox();
            this.txtRoadsPCCLayers = new System.Windows.Forms.TextBox();
            this.SStripRoads = new System.Windows.Forms.StatusStrip();
            this.TSLblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabRoads = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.GBRoadsLayers = new System.Windows.Forms.GroupBox();
            this.txtRoadsFixedOuter = new System.Windows.Forms.TextBox();
            this.lblRoadsFixedWidthInner = new System.Windows.Forms.Label();
            this.txtRoadsFullWidth = new System.Windows.Forms.TextBox();
            this.lblRoadsFullWidth = new System.Windows.Forms.Label();
            this.lblRoadsPCCLayers = new System.Windows.Forms.Label();
            this.btnRoadExit = new System.Windows.Forms.Button();
            this.btnRoadsSave = new System.Windows.Forms.Button();
            this.tabCanal = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.DGVCanal = new System.Windows.Forms.DataGridView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.DGVCanalHRT = new System.Windows.Forms.DataGridView();
            this.DGVCanalStrata = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCanalSave = new System.Windows.Forms.Button();
            this.btnCanalExit = new System.Windows.Forms.Button();
            this.tabDam = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.GBDam1 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MSHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTReodsWithoutMedian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTReodsWithMedian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTCanal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTDam = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTRailWays = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTPMGSY = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTVideoPccBasic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTVideoPccCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTVideoPccAutoDetect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTVideoCanalCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTVideoCanalHighEmb = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTVideoCanalBerms = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTVideoRailwaysSingleTrack = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMTVideoRailwayDoubleTrack = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVRailWaysParam)).BeginInit();
            this.tabPMGSY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.GBPMGSYLayers.SuspendLayout();
            this.GBPMGSYDrainIL.SuspendLayout();
            this.GBPMGSYFRL.SuspendLayout();
            this.GBPMGSYDrain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVPMGSY)).BeginInit();
            this.GBRailWay.SuspendLayout();
            this.tabRailway.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVDamParam)).BeginInit();
            this.GBDam2.SuspendLayout();
            this.GBDam3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVDamBerms)).BeginInit();
            this.SStripRoads.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabRoads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            this.GBRoadsLayers.SuspendLayout();
            this.tabCanal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVCanal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVCanalHRT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVCanalStrata)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabDam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.GBDam1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGV
            // 
            this.DGV.BackgroundColor = System.Drawing.Color.White;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.Location = new System.Drawing.Point(0, 0);
            this.DGV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGV.Name = "DGV";
            this.DGV.Size = new System.Drawing.Size(553, 571);
            this.DGV.TabIndex = 36;
            this.DGV.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGV_CellBeginEdit);
            // 
            // DGVRailWaysParam
            // 
            this.DGVRailWaysParam.BackgroundColor = System.Drawing.Color.White;
            this.DGVRailWaysParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVRailWaysParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVRailWaysParam.Location = new System.Drawing.Point(0, 0);
            this.DGVRailWaysParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVRailWaysParam.Name = "DGVRailWaysParam";
            this.DGVRailWaysParam.RowHeadersWidth = 4;
            this.DGVRailWaysParam.Size = new System.Drawing.Size(597, 571);
            this.DGVRailWaysParam.TabIndex = 39;
            // 
            // tabPMGSY
            // 
            this.tabPMGSY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPMGSY.Controls.Add(this.splitContainer7);
            this.tabPMGSY.Location = new System.Drawing.Point(4, 24);
            this.tabPMGSY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPMGSY.Name = "tabPMGSY";
            this.tabPMGSY.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPMGSY.Size = new System.Drawing.Size(1168, 581);
            this.tabPMGSY.TabIndex = 5;
            this.tabPMGSY.Text = "PMGSY";
            this.tabPMGSY.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Location = new System.Drawing.Point(4, 3);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Panel1.Controls.Add(this.splitContainer8);
            this.splitContainer7.Panel2.Controls.Add(this.DGVPMGSY);
            this.splitContainer7.Size = new System.Drawing.Size(1158, 573);
            this.splitContainer7.SplitterDistance = 594;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 69;
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer8.Panel1.Controls.Add(this.rdoPMGSYMultiLayer);
            this.splitContainer8.Panel1.Controls.Add(this.rdoPMGSYSingleLayer);
            this.splitContainer8.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer8.Size = new System.Drawing.Size(594, 573);
            this.splitContainer8.SplitterDistance = 47;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 0;
            // 
            // rdoPMGSYMultiLayer
            // 
            this.rdoPMGSYMultiLayer.AutoSize = true;
            this.rdoPMGSYMultiLayer.Checked = true;
            this.rdoPMGSYMultiLayer.Location = new System.Drawing.Point(186, 12);
            this.rdoPMGSYMultiLayer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYMultiLayer.Name = "rdoPMGSYMultiLayer";
            this.rdoPMGSYMultiLayer.Size = new System.Drawing.Size(105, 19);
            this.rdoPMGSYMultiLayer.TabIndex = 68;
            this.rdoPMGSYMultiLayer.TabStop = true;
            this.rdoPMGSYMultiLayer.Text = "Multiple Layers";
            this.rdoPMGSYMultiLayer.UseVisualStyleBackColor = true;
            // 
            // rdoPMGSYSingleLayer
            // 
            this.rdoPMGSYSingleLayer.AutoSize = true;
            this.rdoPMGSYSingleLayer.Location = new System.Drawing.Point(31, 13);
            this.rdoPMGSYSingleLayer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYSingleLayer.Name = "rdoPMGSYSingleLayer";
            this.rdoPMGSYSingleLayer.Size = new System.Drawing.Size(88, 19);
            this.rdoPMGSYSingleLayer.TabIndex = 67;
            this.rdoPMGSYSingleLayer.Text = "Single Layer";
            this.rdoPMGSYSingleLayer.UseVisualStyleBackColor = true;
            this.rdoPMGSYSingleLayer.CheckedChanged += new System.EventHandler(this.rdoPMGSYSingleLayer_CheckedChanged);
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer9.Panel1.Controls.Add(this.GBPMGSYLayers);
            this.splitContainer9.Panel1.Controls.Add(this.GBPMGSYDrainIL);
            this.splitContainer9.Panel1.Controls.Add(this.GBPMGSYFRL);
            this.splitContainer9.Panel1.Controls.Add(this.GBPMGSYDrain);
            this.splitContainer9.Panel2.Controls.Add(this.btnPMGSYSave);
            this.splitContainer9.Panel2.Controls.Add(this.btnPMGSYParams);
            this.splitContainer9.Panel2.Controls.Add(this.btnPMGSYExit);
            this.splitContainer9.Size = new System.Drawing.Size(594, 521);
            this.splitContainer9.SplitterDistance = 442;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 0;
            // 
            // GBPMGSYLayers
            // 
            this.GBPMGSYLayers.Controls.Add(this.lblPMGSYFixedWidth);
            this.GBPMGSYLayers.Controls.Add(this.txtPMGSYFixedWidthLayers);
            this.GBPMGSYLayers.Controls.Add(this.lblPMGSYFullWidth);
            this.GBPMGSYLayers.Controls.Add(this.txtPMGSYFullWidth);
            this.GBPMGSYLayers.Controls.Add(this.lblPMGSYPCC);
            this.GBPMGSYLayers.Controls.Add(this.txtPMGSYPCC);
            this.GBPMGSYLayers.Location = new System.Drawing.Point(13, 15);
            this.GBPMGSYLayers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBPMGSYLayers.Name = "GBPMGSYLayers";
            this.GBPMGSYLayers.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBPMGSYLayers.Size = new System.Drawing.Size(455, 208);
            this.GBPMGSYLayers.TabIndex = 66;
            this.GBPMGSYLayers.TabStop = false;
            this.GBPMGSYLayers.Text = "Layers";
            // 
            // lblPMGSYFixedWidth
            // 
            this.lblPMGSYFixedWidth.AutoSize = true;
            this.lblPMGSYFixedWidth.Location = new System.Drawing.Point(13, 25);
            this.lblPMGSYFixedWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPMGSYFixedWidth.Name = "lblPMGSYFixedWidth";
            this.lblPMGSYFixedWidth.Size = new System.Drawing.Size(105, 15);
            this.lblPMGSYFixedWidth.TabIndex = 44;
            this.lblPMGSYFixedWidth.Text = "Fixed Width Layers";
            this.lblPMGSYFixedWidth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPMGSYFixedWidthLayers
            // 
            this.txtPMGSYFixedWidthLayers.Location = new System.Drawing.Point(9, 43);
            this.txtPMGSYFixedWidthLayers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPMGSYFixedWidthLayers.Name = "txtPMGSYFixedWidthLayers";
            this.txtPMGSYFixedWidthLayers.Size = new System.Drawing.Size(438, 23);
            this.txtPMGSYFixedWidthLayers.TabIndex = 46;
            this.txtPMGSYFixedWidthLayers.Text = "BC,DBM,WMM";
            this.txtPMGSYFixedWidthLayers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtPMGSYFixedWidthLayers_MouseDoubleClick);
            // 
            // lblPMGSYFullWidth
            // 
            this.lblPMGSYFullWidth.AutoSize = true;
            this.lblPMGSYFullWidth.Location = new System.Drawing.Point(13, 74);
            this.lblPMGSYFullWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPMGSYFullWidth.Name = "lblPMGSYFullWidth";
            this.lblPMGSYFullWidth.Size = new System.Drawing.Size(94, 15);
            this.lblPMGSYFullWidth.TabIndex = 51;
            this.lblPMGSYFullWidth.Text = "Full Width Outer";
            this.lblPMGSYFullWidth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPMGSYFullWidth
            // 
            this.txtPMGSYFullWidth.Location = new System.Drawing.Point(9, 91);
            this.txtPMGSYFullWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPMGSYFullWidth.Name = "txtPMGSYFullWidth";
            this.txtPMGSYFullWidth.Size = new System.Drawing.Size(438, 23);
            this.txtPMGSYFullWidth.TabIndex = 52;
            this.txtPMGSYFullWidth.Text = "GSB";
            this.txtPMGSYFullWidth.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtPMGSYFullWidthOutterLayers_MouseDoubleClick);
            // 
            // lblPMGSYPCC
            // 
            this.lblPMGSYPCC.AutoSize = true;
            this.lblPMGSYPCC.Location = new System.Drawing.Point(13, 122);
            this.lblPMGSYPCC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPMGSYPCC.Name = "lblPMGSYPCC";
            this.lblPMGSYPCC.Size = new System.Drawing.Size(66, 15);
            this.lblPMGSYPCC.TabIndex = 57;
            this.lblPMGSYPCC.Text = "PCC Layers";
            this.lblPMGSYPCC.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtPMGSYPCC
            // 
            this.txtPMGSYPCC.Location = new System.Drawing.Point(9, 140);
            this.txtPMGSYPCC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPMGSYPCC.Name = "txtPMGSYPCC";
            this.txtPMGSYPCC.Size = new System.Drawing.Size(438, 23);
            this.txtPMGSYPCC.TabIndex = 58;
            this.txtPMGSYPCC.Text = "DBM,WMM";
            this.txtPMGSYPCC.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtPMGSYPCCLayers_MouseDoubleClick);
            // 
            // GBPMGSYDrainIL
            // 
            this.GBPMGSYDrainIL.Controls.Add(this.rdoPMGSYConstDepth);
            this.GBPMGSYDrainIL.Controls.Add(this.rdoPMGSYDILFromFile);
            this.GBPMGSYDrainIL.Location = new System.Drawing.Point(14, 339);
            this.GBPMGSYDrainIL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBPMGSYDrainIL.Name = "GBPMGSYDrainIL";
            this.GBPMGSYDrainIL.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBPMGSYDrainIL.Size = new System.Drawing.Size(455, 44);
            this.GBPMGSYDrainIL.TabIndex = 66;
            this.GBPMGSYDrainIL.TabStop = false;
            this.GBPMGSYDrainIL.Text = "Drain IL";
            // 
            // rdoPMGSYConstDepth
            // 
            this.rdoPMGSYConstDepth.AutoSize = true;
            this.rdoPMGSYConstDepth.Checked = true;
            this.rdoPMGSYConstDepth.Location = new System.Drawing.Point(66, 15);
            this.rdoPMGSYConstDepth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYConstDepth.Name = "rdoPMGSYConstDepth";
            this.rdoPMGSYConstDepth.Size = new System.Drawing.Size(91, 19);
            this.rdoPMGSYConstDepth.TabIndex = 59;
            this.rdoPMGSYConstDepth.TabStop = true;
            this.rdoPMGSYConstDepth.Text = "Const Depth";
            this.rdoPMGSYConstDepth.UseVisualStyleBackColor = true;
            // 
            // rdoPMGSYDILFromFile
            // 
            this.rdoPMGSYDILFromFile.AutoSize = true;
            this.rdoPMGSYDILFromFile.Location = new System.Drawing.Point(180, 15);
            this.rdoPMGSYDILFromFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYDILFromFile.Name = "rdoPMGSYDILFromFile";
            this.rdoPMGSYDILFromFile.Size = new System.Drawing.Size(74, 19);
            this.rdoPMGSYDILFromFile.TabIndex = 60;
            this.rdoPMGSYDILFromFile.Text = "From File";
            this.rdoPMGSYDILFromFile.UseVisualStyleBackColor = true;
            // 
            // GBPMGSYFRL
            // 
            this.GBPMGSYFRL.Controls.Add(this.rdoPMGSYConstTK);
            this.GBPMGSYFRL.Controls.Add(this.rdoPMGSYFromFile);
            this.GBPMGSYFRL.Location = new System.Drawing.Point(14, 231);
            this.GBPMGSYFRL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBPMGSYFRL.Name = "GBPMGSYFRL";
            this.GBPMGSYFRL.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBPMGSYFRL.Size = new System.Drawing.Size(455, 44);
            this.GBPMGSYFRL.TabIndex = 65;
            this.GBPMGSYFRL.TabStop = false;
            this.GBPMGSYFRL.Text = "FRL";
            // 
            // rdoPMGSYConstTK
            // 
            this.rdoPMGSYConstTK.AutoSize = true;
            this.rdoPMGSYConstTK.Checked = true;
            this.rdoPMGSYConstTK.Location = new System.Drawing.Point(65, 15);
            this.rdoPMGSYConstTK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYConstTK.Name = "rdoPMGSYConstTK";
            this.rdoPMGSYConstTK.Size = new System.Drawing.Size(72, 19);
            this.rdoPMGSYConstTK.TabIndex = 59;
            this.rdoPMGSYConstTK.TabStop = true;
            this.rdoPMGSYConstTK.Text = "Const Tk";
            this.rdoPMGSYConstTK.UseVisualStyleBackColor = true;
            // 
            // rdoPMGSYFromFile
            // 
            this.rdoPMGSYFromFile.AutoSize = true;
            this.rdoPMGSYFromFile.Location = new System.Drawing.Point(178, 15);
            this.rdoPMGSYFromFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYFromFile.Name = "rdoPMGSYFromFile";
            this.rdoPMGSYFromFile.Size = new System.Drawing.Size(74, 19);
            this.rdoPMGSYFromFile.TabIndex = 60;
            this.rdoPMGSYFromFile.Text = "From File";
            this.rdoPMGSYFromFile.UseVisualStyleBackColor = true;
            // 
            // GBPMGSYDrain
            // 
            this.GBPMGSYDrain.Controls.Add(this.rdoPMGSYNone);
            this.GBPMGSYDrain.Controls.Add(this.rdoPMGSYOSToe);
            this.GBPMGSYDrain.Controls.Add(this.rdoPMGSYOSCL);
            this.GBPMGSYDrain.Location = new System.Drawing.Point(14, 285);
            this.GBPMGSYDrain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBPMGSYDrain.Name = "GBPMGSYDrain";
            this.GBPMGSYDrain.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBPMGSYDrain.Size = new System.Drawing.Size(455, 44);
            this.GBPMGSYDrain.TabIndex = 64;
            this.GBPMGSYDrain.TabStop = false;
            this.GBPMGSYDrain.Text = "Drain";
            // 
            // rdoPMGSYNone
            // 
            this.rdoPMGSYNone.AutoSize = true;
            this.rdoPMGSYNone.Checked = true;
            this.rdoPMGSYNone.Location = new System.Drawing.Point(66, 15);
            this.rdoPMGSYNone.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYNone.Name = "rdoPMGSYNone";
            this.rdoPMGSYNone.Size = new System.Drawing.Size(54, 19);
            this.rdoPMGSYNone.TabIndex = 59;
            this.rdoPMGSYNone.TabStop = true;
            this.rdoPMGSYNone.Text = "None";
            this.rdoPMGSYNone.UseVisualStyleBackColor = true;
            this.rdoPMGSYNone.CheckedChanged += new System.EventHandler(this.rdoPMGSYNone_CheckedChanged);
            // 
            // rdoPMGSYOSToe
            // 
            this.rdoPMGSYOSToe.AutoSize = true;
            this.rdoPMGSYOSToe.Location = new System.Drawing.Point(180, 15);
            this.rdoPMGSYOSToe.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYOSToe.Name = "rdoPMGSYOSToe";
            this.rdoPMGSYOSToe.Size = new System.Drawing.Size(64, 19);
            this.rdoPMGSYOSToe.TabIndex = 60;
            this.rdoPMGSYOSToe.Text = "OS-Toe";
            this.rdoPMGSYOSToe.UseVisualStyleBackColor = true;
            this.rdoPMGSYOSToe.CheckedChanged += new System.EventHandler(this.rdoPMGSYOSToe_CheckedChanged);
            // 
            // rdoPMGSYOSCL
            // 
            this.rdoPMGSYOSCL.AutoSize = true;
            this.rdoPMGSYOSCL.Location = new System.Drawing.Point(296, 15);
            this.rdoPMGSYOSCL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoPMGSYOSCL.Name = "rdoPMGSYOSCL";
            this.rdoPMGSYOSCL.Size = new System.Drawing.Size(59, 19);
            this.rdoPMGSYOSCL.TabIndex = 61;
            this.rdoPMGSYOSCL.Text = "OS-CL";
            this.rdoPMGSYOSCL.UseVisualStyleBackColor = true;
            // 
            // btnPMGSYSave
            // 
            this.btnPMGSYSave.Location = new System.Drawing.Point(133, 17);
            this.btnPMGSYSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPMGSYSave.Name = "btnPMGSYSave";
            this.btnPMGSYSave.Size = new System.Drawing.Size(114, 35);
            this.btnPMGSYSave.TabIndex = 49;
            this.btnPMGSYSave.Text = "Save";
            this.btnPMGSYSave.UseVisualStyleBackColor = true;
            this.btnPMGSYSave.Click += new System.EventHandler(this.btnPMGSYSave_Click);
            // 
            // btnPMGSYParams
            // 
            this.btnPMGSYParams.Location = new System.Drawing.Point(12, 17);
            this.btnPMGSYParams.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPMGSYParams.Name = "btnPMGSYParams";
            this.btnPMGSYParams.Size = new System.Drawing.Size(114, 35);
            this.btnPMGSYParams.TabIndex = 54;
            this.btnPMGSYParams.Text = "Parameters";
            this.btnPMGSYParams.UseVisualStyleBackColor = true;
            this.btnPMGSYParams.Click += new System.EventHandler(this.btnPMGSYParams_Click);
            // 
            // btnPMGSYExit
            // 
            this.btnPMGSYExit.Location = new System.Drawing.Point(254, 17);
            this.btnPMGSYExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPMGSYExit.Name = "btnPMGSYExit";
            this.btnPMGSYExit.Size = new System.Drawing.Size(114, 35);
            this.btnPMGSYExit.TabIndex = 50;
            this.btnPMGSYExit.Text = "Exit";
            this.btnPMGSYExit.UseVisualStyleBackColor = true;
            this.btnPMGSYExit.Click += new System.EventHandler(this.btnPMGSYExit_Click);
            // 
            // DGVPMGSY
            // 
            this.DGVPMGSY.BackgroundColor = System.Drawing.Color.White;
            this.DGVPMGSY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVPMGSY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVPMGSY.Location = new System.Drawing.Point(0, 0);
            this.DGVPMGSY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVPMGSY.Name = "DGVPMGSY";
            this.DGVPMGSY.Size = new System.Drawing.Size(557, 571);
            this.DGVPMGSY.TabIndex = 53;
            // 
            // rdoRailwaysDT
            // 
            this.rdoRailwaysDT.AutoSize = true;
            this.rdoRailwaysDT.Location = new System.Drawing.Point(138, 23);
            this.rdoRailwaysDT.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoRailwaysDT.Name = "rdoRailwaysDT";
            this.rdoRailwaysDT.Size = new System.Drawing.Size(94, 19);
            this.rdoRailwaysDT.TabIndex = 52;
            this.rdoRailwaysDT.Text = "Double Track";
            this.rdoRailwaysDT.UseVisualStyleBackColor = true;
            // 
            // GBRailWay
            // 
            this.GBRailWay.Controls.Add(this.rdoRailwaysDT);
            this.GBRailWay.Controls.Add(this.btnRailWaysExit);
            this.GBRailWay.Controls.Add(this.rdoRailWaysST);
            this.GBRailWay.Controls.Add(this.btnRailWaysSave);
            this.GBRailWay.Location = new System.Drawing.Point(15, 16);
            this.GBRailWay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBRailWay.Name = "GBRailWay";
            this.GBRailWay.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBRailWay.Size = new System.Drawing.Size(278, 103);
            this.GBRailWay.TabIndex = 50;
            this.GBRailWay.TabStop = false;
            // 
            // btnRailWaysExit
            // 
            this.btnRailWaysExit.Location = new System.Drawing.Point(138, 55);
            this.btnRailWaysExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRailWaysExit.Name = "btnRailWaysExit";
            this.btnRailWaysExit.Size = new System.Drawing.Size(117, 35);
            this.btnRailWaysExit.TabIndex = 46;
            this.btnRailWaysExit.Text = "Exit";
            this.btnRailWaysExit.UseVisualStyleBackColor = true;
            this.btnRailWaysExit.Click += new System.EventHandler(this.btnRailWaysExit_Click);
            // 
            // rdoRailWaysST
            // 
            this.rdoRailWaysST.AutoSize = true;
            this.rdoRailWaysST.Checked = true;
            this.rdoRailWaysST.Location = new System.Drawing.Point(22, 23);
            this.rdoRailWaysST.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdoRailWaysST.Name = "rdoRailWaysST";
            this.rdoRailWaysST.Size = new System.Drawing.Size(88, 19);
            this.rdoRailWaysST.TabIndex = 51;
            this.rdoRailWaysST.TabStop = true;
            this.rdoRailWaysST.Text = "Single Track";
            this.rdoRailWaysST.UseVisualStyleBackColor = true;
            // 
            // btnRailWaysSave
            // 
            this.btnRailWaysSave.Location = new System.Drawing.Point(22, 55);
            this.btnRailWaysSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRailWaysSave.Name = "btnRailWaysSave";
            this.btnRailWaysSave.Size = new System.Drawing.Size(117, 35);
            this.btnRailWaysSave.TabIndex = 45;
            this.btnRailWaysSave.Text = "Save";
            this.btnRailWaysSave.UseVisualStyleBackColor = true;
            this.btnRailWaysSave.Click += new System.EventHandler(this.btnRailWaysSave_Click);
            // 
            // btnDamSave
            // 
            this.btnDamSave.Location = new System.Drawing.Point(13, 14);
            this.btnDamSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDamSave.Name = "btnDamSave";
            this.btnDamSave.Size = new System.Drawing.Size(117, 35);
            this.btnDamSave.TabIndex = 43;
            this.btnDamSave.Text = "Save";
            this.btnDamSave.UseVisualStyleBackColor = true;
            this.btnDamSave.Click += new System.EventHandler(this.btnDamSave_Click);
            // 
            // tabRailway
            // 
            this.tabRailway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRailway.Controls.Add(this.splitContainer6);
            this.tabRailway.Location = new System.Drawing.Point(4, 24);
            this.tabRailway.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRailway.Name = "tabRailway";
            this.tabRailway.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRailway.Size = new System.Drawing.Size(1168, 581);
            this.tabRailway.TabIndex = 4;
            this.tabRailway.Text = "RailWays";
            this.tabRailway.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(4, 3);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.DGVRailWaysParam);
            this.splitContainer6.Panel2.Controls.Add(this.GBRailWay);
            this.splitContainer6.Size = new System.Drawing.Size(1158, 573);
            this.splitContainer6.SplitterDistance = 599;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 51;
            // 
            // DGVDamParam
            // 
            this.DGVDamParam.BackgroundColor = System.Drawing.Color.White;
            this.DGVDamParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVDamParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVDamParam.Location = new System.Drawing.Point(0, 0);
            this.DGVDamParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVDamParam.Name = "DGVDamParam";
            this.DGVDamParam.RowHeadersWidth = 4;
            this.DGVDamParam.Size = new System.Drawing.Size(592, 453);
            this.DGVDamParam.TabIndex = 38;
            // 
            // rdDamRHS
            // 
            this.rdDamRHS.AutoSize = true;
            this.rdDamRHS.Location = new System.Drawing.Point(124, 23);
            this.rdDamRHS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdDamRHS.Name = "rdDamRHS";
            this.rdDamRHS.Size = new System.Drawing.Size(53, 19);
            this.rdDamRHS.TabIndex = 1;
            this.rdDamRHS.TabStop = true;
            this.rdDamRHS.Text = "Right";
            this.rdDamRHS.UseVisualStyleBackColor = true;
            // 
            // GBDam2
            // 
            this.GBDam2.Controls.Add(this.CHKDamRaiseBerm);
            this.GBDam2.Location = new System.Drawing.Point(217, 28);
            this.GBDam2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBDam2.Name = "GBDam2";
            this.GBDam2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBDam2.Size = new System.Drawing.Size(175, 57);
            this.GBDam2.TabIndex = 48;
            this.GBDam2.TabStop = false;
            this.GBDam2.Text = "Rock Toe";
            // 
            // CHKDamRaiseBerm
            // 
            this.CHKDamRaiseBerm.AutoSize = true;
            this.CHKDamRaiseBerm.Location = new System.Drawing.Point(18, 23);
            this.CHKDamRaiseBerm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHKDamRaiseBerm.Name = "CHKDamRaiseBerm";
            this.CHKDamRaiseBerm.Size = new System.Drawing.Size(144, 19);
            this.CHKDamRaiseBerm.TabIndex = 47;
            this.CHKDamRaiseBerm.Text = "Raise Berm If Required";
            this.CHKDamRaiseBerm.UseVisualStyleBackColor = true;
            // 
            // GBDam3
            // 
            this.GBDam3.Controls.Add(this.btnDamExit);
            this.GBDam3.Controls.Add(this.btnDamSave);
            this.GBDam3.Location = new System.Drawing.Point(402, 27);
            this.GBDam3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBDam3.Name = "GBDam3";
            this.GBDam3.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBDam3.Size = new System.Drawing.Size(262, 57);
            this.GBDam3.TabIndex = 49;
            this.GBDam3.TabStop = false;
            // 
            // btnDamExit
            // 
            this.btnDamExit.Location = new System.Drawing.Point(130, 14);
            this.btnDamExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDamExit.Name = "btnDamExit";
            this.btnDamExit.Size = new System.Drawing.Size(117, 35);
            this.btnDamExit.TabIndex = 44;
            this.btnDamExit.Text = "Exit";
            this.btnDamExit.UseVisualStyleBackColor = true;
            this.btnDamExit.Click += new System.EventHandler(this.btnDamExit_Click);
            // 
            // DGVDamBerms
            // 
            this.DGVDamBerms.BackgroundColor = System.Drawing.Color.White;
            this.DGVDamBerms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVDamBerms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVDamBerms.Location = new System.Drawing.Point(0, 0);
            this.DGVDamBerms.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVDamBerms.Name = "DGVDamBerms";
            this.DGVDamBerms.RowHeadersWidth = 4;
            this.DGVDamBerms.Size = new System.Drawing.Size(557, 453);
            this.DGVDamBerms.TabIndex = 45;
            // 
            // lblRoadsNote
            // 
            this.lblRoadsNote.AutoSize = true;
            this.lblRoadsNote.Location = new System.Drawing.Point(12, 267);
            this.lblRoadsNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRoadsNote.Name = "lblRoadsNote";
            this.lblRoadsNote.Size = new System.Drawing.Size(324, 15);
            this.lblRoadsNote.TabIndex = 49;
            this.lblRoadsNote.Text = "Embankment and Subgrade Layers Will Be Added By Default";
            this.lblRoadsNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CHKRoadsAlignment
            // 
            this.CHKRoadsAlignment.AutoSize = true;
            this.CHKRoadsAlignment.Location = new System.Drawing.Point(163, 26);
            this.CHKRoadsAlignment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHKRoadsAlignment.Name = "CHKRoadsAlignment";
            this.CHKRoadsAlignment.Size = new System.Drawing.Size(121, 19);
            this.CHKRoadsAlignment.TabIndex = 46;
            this.CHKRoadsAlignment.Text = "Design Alignment";
            this.CHKRoadsAlignment.UseVisualStyleBackColor = true;
            // 
            // CHKRoadsInnerSh
            // 
            this.CHKRoadsInnerSh.AutoSize = true;
            this.CHKRoadsInnerSh.Checked = true;
            this.CHKRoadsInnerSh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHKRoadsInnerSh.Location = new System.Drawing.Point(9, 100);
            this.CHKRoadsInnerSh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHKRoadsInnerSh.Name = "CHKRoadsInnerSh";
            this.CHKRoadsInnerSh.Size = new System.Drawing.Size(137, 19);
            this.CHKRoadsInnerSh.TabIndex = 45;
            this.CHKRoadsInnerSh.Text = "Inner Shoulder (PCC)";
            this.CHKRoadsInnerSh.UseVisualStyleBackColor = true;
            // 
            // CHKRoadsMedian
            // 
            this.CHKRoadsMedian.AutoSize = true;
            this.CHKRoadsMedian.Location = new System.Drawing.Point(9, 26);
            this.CHKRoadsMedian.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHKRoadsMedian.Name = "CHKRoadsMedian";
            this.CHKRoadsMedian.Size = new System.Drawing.Size(66, 19);
            this.CHKRoadsMedian.TabIndex = 44;
            this.CHKRoadsMedian.Text = "Median";
            this.CHKRoadsMedian.UseVisualStyleBackColor = true;
            this.CHKRoadsMedian.CheckedChanged += new System.EventHandler(this.ChkRoadsMedian_CheckedChanged);
            // 
            // lblRoadsFixedWidthOuter
            // 
            this.lblRoadsFixedWidthOuter.AutoSize = true;
            this.lblRoadsFixedWidthOuter.Location = new System.Drawing.Point(13, 74);
            this.lblRoadsFixedWidthOuter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRoadsFixedWidthOuter.Name = "lblRoadsFixedWidthOuter";
            this.lblRoadsFixedWidthOuter.Size = new System.Drawing.Size(200, 15);
            this.lblRoadsFixedWidthOuter.TabIndex = 42;
            this.lblRoadsFixedWidthOuter.Text = "Full Width Outer (Fixed Width Inner )";
            this.lblRoadsFixedWidthOuter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtRoadsFixedInner
            // 
            this.txtRoadsFixedInner.Location = new System.Drawing.Point(9, 91);
            this.txtRoadsFixedInner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRoadsFixedInner.Name = "txtRoadsFixedInner";
            this.txtRoadsFixedInner.Size = new System.Drawing.Size(438, 23);
            this.txtRoadsFixedInner.TabIndex = 43;
            this.txtRoadsFixedInner.Text = "GSB3,GSB2";
            // 
            // rdDamLHS
            // 
            this.rdDamLHS.AutoSize = true;
            this.rdDamLHS.Location = new System.Drawing.Point(18, 23);
            this.rdDamLHS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdDamLHS.Name = "rdDamLHS";
            this.rdDamLHS.Size = new System.Drawing.Size(45, 19);
            this.rdDamLHS.TabIndex = 0;
            this.rdDamLHS.TabStop = true;
            this.rdDamLHS.Text = "Left";
            this.rdDamLHS.UseVisualStyleBackColor = true;
            // 
            // btnRoadsParams
            // 
            this.btnRoadsParams.Location = new System.Drawing.Point(12, 17);
            this.btnRoadsParams.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRoadsParams.Name = "btnRoadsParams";
            this.btnRoadsParams.Size = new System.Drawing.Size(114, 35);
            this.btnRoadsParams.TabIndex = 39;
            this.btnRoadsParams.Text = "Parameters";
            this.btnRoadsParams.UseVisualStyleBackColor = true;
            this.btnRoadsParams.Click += new System.EventHandler(this.btnRoadsParams_Click);
            // 
            // CHKRoadsAutoDetect
            // 
            this.CHKRoadsAutoDetect.AutoSize = true;
            this.CHKRoadsAutoDetect.Enabled = false;
            this.CHKRoadsAutoDetect.Location = new System.Drawing.Point(9, 74);
            this.CHKRoadsAutoDetect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHKRoadsAutoDetect.Name = "CHKRoadsAutoDetect";
            this.CHKRoadsAutoDetect.Size = new System.Drawing.Size(123, 19);
            this.CHKRoadsAutoDetect.TabIndex = 38;
            this.CHKRoadsAutoDetect.Text = "Auto Detect (PCC)";
            this.CHKRoadsAutoDetect.UseVisualStyleBackColor = true;
            // 
            // CHKRoadsPCC
            // 
            this.CHKRoadsPCC.AutoSize = true;
            this.CHKRoadsPCC.Checked = true;
            this.CHKRoadsPCC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHKRoadsPCC.Location = new System.Drawing.Point(9, 50);
            this.CHKRoadsPCC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHKRoadsPCC.Name = "CHKRoadsPCC";
            this.CHKRoadsPCC.Size = new System.Drawing.Size(49, 19);
            this.CHKRoadsPCC.TabIndex = 37;
            this.CHKRoadsPCC.Text = "PCC";
            this.CHKRoadsPCC.UseVisualStyleBackColor = true;
            this.CHKRoadsPCC.CheckedChanged += new System.EventHandler(this.CHKRoadsPCC_CheckedChanged);
            // 
            // txtRoadsPCCLayers
            // 
            this.txtRoadsPCCLayers.Enabled = false;
            this.txtRoadsPCCLayers.Location = new System.Drawing.Point(9, 188);
            this.txtRoadsPCCLayers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRoadsPCCLayers.Name = "txtRoadsPCCLayers";
            this.txtRoadsPCCLayers.Size = new System.Drawing.Size(438, 23);
            this.txtRoadsPCCLayers.TabIndex = 35;
            this.txtRoadsPCCLayers.Text = "DBM,WMM";
            // 
            // SStripRoads
            // 
            this.SStripRoads.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.SStripRoads.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSLblMessage,
            this.toolStripStatusLabel});
            this.SStripRoads.Location = new System.Drawing.Point(4, 636);
            this.SStripRoads.Name = "SStripRoads";
            this.SStripRoads.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.SStripRoads.Size = new System.Drawing.Size(1176, 22);
            this.SStripRoads.TabIndex = 16;
            this.SStripRoads.Text = "statusStrip1";
            // 
            // TSLblMessage
            // 
            this.TSLblMessage.Name = "TSLblMessage";
            this.TSLblMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabRoads);
            this.TC.Controls.Add(this.tabPMGSY);
            this.TC.Controls.Add(this.tabCanal);
            this.TC.Controls.Add(this.tabDam);
            this.TC.Controls.Add(this.tabRailway);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(4, 27);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1176, 609);
            this.TC.TabIndex = 17;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabRoads
            // 
            this.tabRoads.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRoads.Controls.Add(this.splitContainer10);
            this.tabRoads.Location = new System.Drawing.Point(4, 24);
            this.tabRoads.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRoads.Name = "tabRoads";
            this.tabRoads.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRoads.Size = new System.Drawing.Size(1168, 581);
            this.tabRoads.TabIndex = 1;
            this.tabRoads.Text = "Roads";
            this.tabRoads.UseVisualStyleBackColor = true;
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.Location = new System.Drawing.Point(4, 3);
            this.splitContainer10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Panel1.Controls.Add(this.splitContainer11);
            this.splitContainer10.Panel2.Controls.Add(this.DGV);
            this.splitContainer10.Size = new System.Drawing.Size(1158, 573);
            this.splitContainer10.SplitterDistance = 598;
            this.splitContainer10.SplitterWidth = 5;
            this.splitContainer10.TabIndex = 68;
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer11.Panel1.Controls.Add(this.CHKRoadsMedian);
            this.splitContainer11.Panel1.Controls.Add(this.CHKRoadsPCC);
            this.splitContainer11.Panel1.Controls.Add(this.CHKRoadsAutoDetect);
            this.splitContainer11.Panel1.Controls.Add(this.CHKRoadsAlignment);
            this.splitContainer11.Panel1.Controls.Add(this.CHKRoadsInnerSh);
            this.splitContainer11.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer11.Size = new System.Drawing.Size(598, 573);
            this.splitContainer11.SplitterDistance = 157;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 0;
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer12.Panel1.Controls.Add(this.GBRoadsLayers);
            this.splitContainer12.Panel1.Controls.Add(this.lblRoadsNote);
            this.splitContainer12.Panel2.Controls.Add(this.btnRoadExit);
            this.splitContainer12.Panel2.Controls.Add(this.btnRoadsParams);
            this.splitContainer12.Panel2.Controls.Add(this.btnRoadsSave);
            this.splitContainer12.Size = new System.Drawing.Size(598, 411);
            this.splitContainer12.SplitterDistance = 332;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 0;
            // 
            // GBRoadsLayers
            // 
            this.GBRoadsLayers.Controls.Add(this.txtRoadsFixedOuter);
            this.GBRoadsLayers.Controls.Add(this.lblRoadsFixedWidthInner);
            this.GBRoadsLayers.Controls.Add(this.txtRoadsFixedInner);
            this.GBRoadsLayers.Controls.Add(this.lblRoadsFixedWidthOuter);
            this.GBRoadsLayers.Controls.Add(this.txtRoadsFullWidth);
            this.GBRoadsLayers.Controls.Add(this.lblRoadsFullWidth);
            this.GBRoadsLayers.Controls.Add(this.txtRoadsPCCLayers);
            this.GBRoadsLayers.Controls.Add(this.lblRoadsPCCLayers);
            this.GBRoadsLayers.Location = new System.Drawing.Point(10, 19);
            this.GBRoadsLayers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBRoadsLayers.Name = "GBRoadsLayers";
            this.GBRoadsLayers.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBRoadsLayers.Size = new System.Drawing.Size(455, 230);
            this.GBRoadsLayers.TabIndex = 67;
            this.GBRoadsLayers.TabStop = false;
            this.GBRoadsLayers.Text = "Layers";
            // 
            // txtRoadsFixedOuter
            // 
            this.txtRoadsFixedOuter.Location = new System.Drawing.Point(9, 43);
            this.txtRoadsFixedOuter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRoadsFixedOuter.Name = "txtRoadsFixedOuter";
            this.txtRoadsFixedOuter.Size = new System.Drawing.Size(438, 23);
            this.txtRoadsFixedOuter.TabIndex = 33;
            this.txtRoadsFixedOuter.Text = "BC,DBM,WMM";
            // 
            // lblRoadsFixedWidthInner
            // 
            this.lblRoadsFixedWidthInner.AutoSize = true;
            this.lblRoadsFixedWidthInner.Location = new System.Drawing.Point(13, 25);
            this.lblRoadsFixedWidthInner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRoadsFixedWidthInner.Name = "lblRoadsFixedWidthInner";
            this.lblRoadsFixedWidthInner.Size = new System.Drawing.Size(189, 15);
            this.lblRoadsFixedWidthInner.TabIndex = 30;
            this.lblRoadsFixedWidthInner.Text = "Fixed Width (Inner && Outer) Layers";
            this.lblRoadsFixedWidthInner.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtRoadsFullWidth
            // 
            this.txtRoadsFullWidth.Location = new System.Drawing.Point(9, 140);
            this.txtRoadsFullWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRoadsFullWidth.Name = "txtRoadsFullWidth";
            this.txtRoadsFullWidth.Size = new System.Drawing.Size(438, 23);
            this.txtRoadsFullWidth.TabIndex = 34;
            this.txtRoadsFullWidth.Text = "GSB1";
            // 
            // lblRoadsFullWidth
            // 
            this.lblRoadsFullWidth.AutoSize = true;
            this.lblRoadsFullWidth.Location = new System.Drawing.Point(13, 122);
            this.lblRoadsFullWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRoadsFullWidth.Name = "lblRoadsFullWidth";
            this.lblRoadsFullWidth.Size = new System.Drawing.Size(181, 15);
            this.lblRoadsFullWidth.TabIndex = 31;
            this.lblRoadsFullWidth.Text = "Full Width (Inner && Outer) Layers";
            this.lblRoadsFullWidth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRoadsPCCLayers
            // 
            this.lblRoadsPCCLayers.AutoSize = true;
            this.lblRoadsPCCLayers.Location = new System.Drawing.Point(13, 171);
            this.lblRoadsPCCLayers.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRoadsPCCLayers.Name = "lblRoadsPCCLayers";
            this.lblRoadsPCCLayers.Size = new System.Drawing.Size(66, 15);
            this.lblRoadsPCCLayers.TabIndex = 32;
            this.lblRoadsPCCLayers.Text = "PCC Layers";
            this.lblRoadsPCCLayers.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnRoadExit
            // 
            this.btnRoadExit.Location = new System.Drawing.Point(254, 17);
            this.btnRoadExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRoadExit.Name = "btnRoadExit";
            this.btnRoadExit.Size = new System.Drawing.Size(114, 35);
            this.btnRoadExit.TabIndex = 48;
            this.btnRoadExit.Text = "Exit";
            this.btnRoadExit.UseVisualStyleBackColor = true;
            this.btnRoadExit.Click += new System.EventHandler(this.btnRoadExit_Click);
            // 
            // btnRoadsSave
            // 
            this.btnRoadsSave.Location = new System.Drawing.Point(133, 17);
            this.btnRoadsSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRoadsSave.Name = "btnRoadsSave";
            this.btnRoadsSave.Size = new System.Drawing.Size(114, 35);
            this.btnRoadsSave.TabIndex = 47;
            this.btnRoadsSave.Text = "Save";
            this.btnRoadsSave.UseVisualStyleBackColor = true;
            this.btnRoadsSave.Click += new System.EventHandler(this.btnRoadsSave_Click);
            // 
            // tabCanal
            // 
            this.tabCanal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCanal.Controls.Add(this.splitContainer1);
            this.tabCanal.Location = new System.Drawing.Point(4, 24);
            this.tabCanal.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabCanal.Name = "tabCanal";
            this.tabCanal.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabCanal.Size = new System.Drawing.Size(1168, 581);
            this.tabCanal.TabIndex = 2;
            this.tabCanal.Text = "Canal";
            this.tabCanal.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(4, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(1158, 573);
            this.splitContainer1.SplitterDistance = 479;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 51;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.DGVCanal);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1158, 479);
            this.splitContainer2.SplitterDistance = 362;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // DGVCanal
            // 
            this.DGVCanal.BackgroundColor = System.Drawing.Color.White;
            this.DGVCanal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVCanal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVCanal.Location = new System.Drawing.Point(0, 0);
            this.DGVCanal.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVCanal.Name = "DGVCanal";
            this.DGVCanal.RowHeadersWidth = 4;
            this.DGVCanal.Size = new System.Drawing.Size(360, 477);
            this.DGVCanal.TabIndex = 37;
            this.DGVCanal.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVCanal_CellContentClick);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.DGVCanalHRT);
            this.splitContainer3.Panel2.Controls.Add(this.DGVCanalStrata);
            this.splitContainer3.Size = new System.Drawing.Size(791, 479);
            this.splitContainer3.SplitterDistance = 360;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // DGVCanalHRT
            // 
            this.DGVCanalHRT.BackgroundColor = System.Drawing.Color.White;
            this.DGVCanalHRT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVCanalHRT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVCanalHRT.Location = new System.Drawing.Point(0, 0);
            this.DGVCanalHRT.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVCanalHRT.Name = "DGVCanalHRT";
            this.DGVCanalHRT.RowHeadersWidth = 4;
            this.DGVCanalHRT.Size = new System.Drawing.Size(358, 477);
            this.DGVCanalHRT.TabIndex = 44;
            // 
            // DGVCanalStrata
            // 
            this.DGVCanalStrata.BackgroundColor = System.Drawing.Color.White;
            this.DGVCanalStrata.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVCanalStrata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVCanalStrata.Location = new System.Drawing.Point(0, 0);
            this.DGVCanalStrata.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVCanalStrata.Name = "DGVCanalStrata";
            this.DGVCanalStrata.RowHeadersWidth = 4;
            this.DGVCanalStrata.Size = new System.Drawing.Size(424, 477);
            this.DGVCanalStrata.TabIndex = 45;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCanalSave);
            this.groupBox1.Controls.Add(this.btnCanalExit);
            this.groupBox1.Location = new System.Drawing.Point(16, 17);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Size = new System.Drawing.Size(258, 57);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            // 
            // btnCanalSave
            // 
            this.btnCanalSave.Location = new System.Drawing.Point(13, 14);
            this.btnCanalSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCanalSave.Name = "btnCanalSave";
            this.btnCanalSave.Size = new System.Drawing.Size(114, 35);
            this.btnCanalSave.TabIndex = 42;
            this.btnCanalSave.Text = "Save";
            this.btnCanalSave.UseVisualStyleBackColor = true;
            this.btnCanalSave.Click += new System.EventHandler(this.btnCanalSave_Click);
            // 
            // btnCanalExit
            // 
            this.btnCanalExit.Location = new System.Drawing.Point(136, 14);
            this.btnCanalExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCanalExit.Name = "btnCanalExit";
            this.btnCanalExit.Size = new System.Drawing.Size(114, 35);
            this.btnCanalExit.TabIndex = 43;
            this.btnCanalExit.Text = "Exit";
            this.btnCanalExit.UseVisualStyleBackColor = true;
            this.btnCanalExit.Click += new System.EventHandler(this.btnCanalExit_Click);
            // 
            // tabDam
            // 
            this.tabDam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDam.Controls.Add(this.splitContainer4);
            this.tabDam.Location = new System.Drawing.Point(4, 24);
            this.tabDam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDam.Name = "tabDam";
            this.tabDam.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDam.Size = new System.Drawing.Size(1168, 581);
            this.tabDam.TabIndex = 3;
            this.tabDam.Text = "Dam";
            this.tabDam.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(4, 3);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer4.Panel2.Controls.Add(this.GBDam1);
            this.splitContainer4.Panel2.Controls.Add(this.GBDam3);
            this.splitContainer4.Panel2.Controls.Add(this.GBDam2);
            this.splitContainer4.Size = new System.Drawing.Size(1158, 573);
            this.splitContainer4.SplitterDistance = 455;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 50;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.DGVDamParam);
            this.splitContainer5.Panel2.Controls.Add(this.DGVDamBerms);
            this.splitContainer5.Size = new System.Drawing.Size(1158, 455);
            this.splitContainer5.SplitterDistance = 594;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 0;
            // 
            // GBDam1
            // 
            this.GBDam1.Controls.Add(this.rdDamRHS);
            this.GBDam1.Controls.Add(this.rdDamLHS);
            this.GBDam1.Location = new System.Drawing.Point(16, 28);
            this.GBDam1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBDam1.Name = "GBDam1";
            this.GBDam1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.GBDam1.Size = new System.Drawing.Size(194, 57);
            this.GBDam1.TabIndex = 46;
            this.GBDam1.TabStop = false;
            this.GBDam1.Text = "UpStream Side";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSHelp});
            this.menuStrip1.Location = new System.Drawing.Point(4, 3);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1176, 24);
            this.menuStrip1.TabIndex = 41;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MSHelp
            // 
            this.MSHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MSHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMTReodsWithoutMedian,
            this.mnuMTReodsWithMedian,
            this.mnuMTCanal,
            this.mnuMTDam,
            this.mnuMTRailWays,
            this.mnuMTPMGSY,
            this.mnuMTVideoPccBasic,
            this.mnuMTVideoPccCondition,
            this.mnuMTVideoPccAutoDetect,
            this.mnuMTVideoCanalCut,
            this.mnuMTVideoCanalHighEmb,
            this.mnuMTVideoCanalBerms,
            this.mnuMTVideoRailwaysSingleTrack,
            this.mnuMTVideoRailwayDoubleTrack});
            this.MSHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSHelp.Name = "MSHelp";
            this.MSHelp.Size = new System.Drawing.Size(116, 20);
            this.MSHelp.Text = "Self Learning Videos";
            // 
            // mnuMTReodsWithoutMedian
            // 
            this.mnuMTReodsWithoutMedian.Name = "mnuMTReodsWithoutMedian";
            this.mnuMTReodsWithoutMedian.Size = new System.Drawing.Size(191, 22);
            this.mnuMTReodsWithoutMedian.Text = "Roads Without Median";
            this.mnuMTReodsWithoutMedian.Click += new System.EventHandler(this.mnuMTReodsWithoutMedian_Click_1);
            // 
            // mnuMTReodsWithMedian
            // 
            this.mnuMTReodsWithMedian.Name = "mnuMTReodsWithMedian";
            this.mnuMTReodsWithMedian.Size = new System.Drawing.Size(191, 22);
            this.mnuMTReodsWithMedian.Text = "Roads With Median";
            this.mnuMTReodsWithMedian.Click += new System.EventHandler(this.mnuMTReodsWithMedian_Click_1);
            // 
            // mnuMTCanal
            // 
            this.mnuMTCanal.Name = "mnuMTCanal";
            this.mnuMTCanal.Size = new System.Drawing.Size(191, 22);
            this.mnuMTCanal.Text = "Canal *";
            this.mnuMTCanal.Click += new System.EventHandler(this.mnuMTCanal_Click);
            // 
            // mnuMTDam
            // 
            this.mnuMTDam.Name = "mnuMTDam";
            this.mnuMTDam.Size = new System.Drawing.Size(191, 22);
            this.mnuMTDam.Text = "Dam*";
            this.mnuMTDam.Click += new System.EventHandler(this.mnuMTDam_Click);
            // 
            // mnuMTRailWays
            // 
            this.mnuMTRailWays.Name = "mnuMTRailWays";
            this.mnuMTRailWays.Size = new System.Drawing.Size(191, 22);
            this.mnuMTRailWays.Text = "RailWays*";
            this.mnuMTRailWays.Click += new System.EventHandler(this.mnuMTRailWays_Click);
            // 
            // mnuMTPMGSY
            // 
            this.mnuMTPMGSY.Name = "mnuMTPMGSY";
            this.mnuMTPMGSY.Size = new System.Drawing.Size(191, 22);
            this.mnuMTPMGSY.Text = "PMGSY*";
            this.mnuMTPMGSY.Click += new System.EventHandler(this.mnuMTPMGSY_Click);
            // 
            // mnuMTVideoPccBasic
            // 
            this.mnuMTVideoPccBasic.Name = "mnuMTVideoPccBasic";
            this.mnuMTVideoPccBasic.Size = new System.Drawing.Size(191, 22);
            this.mnuMTVideoPccBasic.Text = "PCC - Basic*";
            this.mnuMTVideoPccBasic.Click += new System.EventHandler(this.mnuMTVideoPccBasic_Click);
            // 
            // mnuMTVideoPccCondition
            // 
            this.mnuMTVideoPccCondition.Name = "mnuMTVideoPccCondition";
            this.mnuMTVideoPccCondition.Size = new System.Drawing.Size(191, 22);
            this.mnuMTVideoPccCondition.Text = "PCC - Condition*";
            this.mnuMTVideoPccCondition.Click += new System.EventHandler(this.mnuMTVideoPccCondition_Click);
            // 
            // mnuMTVideoPccAutoDetect
            // 
            this.mnuMTVideoPccAutoDetect.Name = "mnuMTVideoPccAutoDetect";
            this.mnuMTVideoPccAutoDetect.Size = new System.Drawing.Size(191, 22);
            this.mnuMTVideoPccAutoDetect.Text = "PCC - Auto Detect*";
            this.mnuMTVideoPccAutoDetect.Click += new System.EventHandler(this.mnuMTVideoPccAutoDetect_Click);
            // 
            // mnuMTVideoCanalCut
            // 
            this.mnuMTVideoCanalCut.Name = "mnuMTVideoCanalCut";
            this.mnuMTVideoCanalCut.Size = new System.Drawing.Size(191, 22);
            this.mnuMTVideoCanalCut.Text = "Canal Cut*";
            this.mnuMTVideoCanalCut.Click += new System.EventHandler(this.mnuMTVideoCanalCut_Click);
            // 
            // mnuMTVideoCanalHighEmb
            // 
            this.mnuMTVideoCanalHighEmb.Name = "mnuMTVideoCanalHighEmb";
            this.mnuMTVideoCanalHighEmb.Size = new System.Drawing.Size(191, 22);
            this.mnuMTVideoCanalHighEmb.Text = "Canal High Emb*";
            this.mnuMTVideoCanalHighEmb.Click += new System.EventHandler(this.mnuMTVideoCanalHighEmb_Click);
            // 
            // mnuMTVideoCanalBerms
            // 
            this.mnuMTVideoCanalBerms.Name = "mnuMTVideoCanalBerms";
            this.mnuMTVideoCanalBerms.Size = new System.Drawing.Size(191, 22);
            this.mnuMTVideoCanalBerms.Text = "Canal Berms*";
            this.mnuMTVideoCanalBerms.Click += new System.EventHandler(this.mnuMTVideoCanalBerms_Click);
            // 
            // mnuMTVideoRailwaysSingleTrack
            // 
            this.mnuMTVideoRailwaysSingleTrack.Name = "mnuMTVideoRailwaysSingleTrack";
            this.mnuMTVideoRailwaysSingleTrack.Size = new System.Drawing.Size(191, 22);
            this.mnuMTVideoRailwaysSingleTrack.Text = "RailWays Single Track*";
            this.mnuMTVideoRailwaysSingleTrack.Click += new System.EventHandler(this.mnuMTVideoRailwaysSingleTrack_Click);
            // 
            // mnuMTVideoRailwayDoubleTrack
            // 
            this.mnuMTVideoRailwayDoubleTrack.Name = "mnuMTVideoRailwayDoubleTrack";
            this.mnuMTVideoRailwayDoubleTrack.Size = new System.Drawing.Size(191, 22);
            this.mnuMTVideoRailwayDoubleTrack.Text = "RailWays Double Track*";
            this.mnuMTVideoRailwayDoubleTrack.Click += new System.EventHandler(this.mnuMTVideoRailwayDoubleTrack_Click);
            // 
            // frmMT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.SStripRoads);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmMT";
            this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Master Template";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMT_FormClosing);
            this.Load += new System.EventHandler(this.frmMT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVRailWaysParam)).EndInit();
            this.tabPMGSY.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel1.PerformLayout();
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.GBPMGSYLayers.ResumeLayout(false);
            this.GBPMGSYLayers.PerformLayout();
            this.GBPMGSYDrainIL.ResumeLayout(false);
            this.GBPMGSYDrainIL.PerformLayout();
            this.GBPMGSYFRL.ResumeLayout(false);
            this.GBPMGSYFRL.PerformLayout();
            this.GBPMGSYDrain.ResumeLayout(false);
            this.GBPMGSYDrain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVPMGSY)).EndInit();
            this.GBRailWay.ResumeLayout(false);
            this.GBRailWay.PerformLayout();
            this.tabRailway.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVDamParam)).EndInit();
            this.GBDam2.ResumeLayout(false);
            this.GBDam2.PerformLayout();
            this.GBDam3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVDamBerms)).EndInit();
            this.SStripRoads.ResumeLayout(false);
            this.SStripRoads.PerformLayout();
            this.TC.ResumeLayout(false);
            this.tabRoads.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel1.PerformLayout();
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel1.PerformLayout();
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.GBRoadsLayers.ResumeLayout(false);
            this.GBRoadsLayers.PerformLayout();
            this.tabCanal.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVCanal)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVCanalHRT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVCanalStrata)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabDam.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.GBDam1.ResumeLayout(false);
            this.GBDam1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.DataGridView DGVRailWaysParam;
        private System.Windows.Forms.TabPage tabPMGSY;
        private System.Windows.Forms.GroupBox GBPMGSYLayers;
        private System.Windows.Forms.Label lblPMGSYFixedWidth;
        private System.Windows.Forms.TextBox txtPMGSYFixedWidthLayers;
        private System.Windows.Forms.Label lblPMGSYFullWidth;
        private System.Windows.Forms.TextBox txtPMGSYFullWidth;
        private System.Windows.Forms.Label lblPMGSYPCC;
        private System.Windows.Forms.TextBox txtPMGSYPCC;
        private System.Windows.Forms.RadioButton rdoPMGSYMultiLayer;
        private System.Windows.Forms.RadioButton rdoPMGSYSingleLayer;
        private System.Windows.Forms.GroupBox GBPMGSYDrainIL;
        private System.Windows.Forms.RadioButton rdoPMGSYConstDepth;
        private System.Windows.Forms.RadioButton rdoPMGSYDILFromFile;
        private System.Windows.Forms.GroupBox GBPMGSYFRL;
        private System.Windows.Forms.RadioButton rdoPMGSYConstTK;
        private System.Windows.Forms.RadioButton rdoPMGSYFromFile;
        private System.Windows.Forms.GroupBox GBPMGSYDrain;
        private System.Windows.Forms.RadioButton rdoPMGSYNone;
        private System.Windows.Forms.RadioButton rdoPMGSYOSToe;
        private System.Windows.Forms.RadioButton rdoPMGSYOSCL;
        private System.Windows.Forms.Button btnPMGSYParams;
        private System.Windows.Forms.DataGridView DGVPMGSY;
        private System.Windows.Forms.Button btnPMGSYExit;
        private System.Windows.Forms.Button btnPMGSYSave;
        private System.Windows.Forms.RadioButton rdoRailwaysDT;
        private System.Windows.Forms.GroupBox GBRailWay;
        private System.Windows.Forms.Button btnRailWaysExit;
        private System.Windows.Forms.RadioButton rdoRailWaysST;
        private System.Windows.Forms.Button btnRailWaysSave;
        private System.Windows.Forms.Button btnDamSave;
        private System.Windows.Forms.TabPage tabRailway;
        private System.Windows.Forms.DataGridView DGVDamParam;
        private System.Windows.Forms.RadioButton rdDamRHS;
        private System.Windows.Forms.GroupBox GBDam2;
        private System.Windows.Forms.GroupBox GBDam3;
        private System.Windows.Forms.Button btnDamExit;
        private System.Windows.Forms.DataGridView DGVDamBerms;
        private System.Windows.Forms.Label lblRoadsNote;
        private System.Windows.Forms.CheckBox CHKRoadsAlignment;
        private System.Windows.Forms.CheckBox CHKRoadsInnerSh;
        private System.Windows.Forms.CheckBox CHKRoadsMedian;
        private System.Windows.Forms.Label lblRoadsFixedWidthOuter;
        private System.Windows.Forms.TextBox txtRoadsFixedInner;
        private System.Windows.Forms.RadioButton rdDamLHS;
        private System.Windows.Forms.Button btnRoadsParams;
        private System.Windows.Forms.CheckBox CHKRoadsAutoDetect;
        private System.Windows.Forms.CheckBox CHKRoadsPCC;
        private System.Windows.Forms.TextBox txtRoadsPCCLayers;
        private System.Windows.Forms.StatusStrip SStripRoads;
        private System.Windows.Forms.ToolStripStatusLabel TSLblMessage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabRoads;
        private System.Windows.Forms.TextBox txtRoadsFullWidth;
        private System.Windows.Forms.TextBox txtRoadsFixedOuter;
        private System.Windows.Forms.Label lblRoadsPCCLayers;
        private System.Windows.Forms.Label lblRoadsFullWidth;
        private System.Windows.Forms.Label lblRoadsFixedWidthInner;
        private System.Windows.Forms.Button btnRoadsSave;
        private System.Windows.Forms.TabPage tabCanal;
        private System.Windows.Forms.DataGridView DGVCanalStrata;
        private System.Windows.Forms.DataGridView DGVCanalHRT;
        private System.Windows.Forms.Button btnCanalExit;
        private System.Windows.Forms.Button btnCanalSave;
        private System.Windows.Forms.DataGridView DGVCanal;
        private System.Windows.Forms.TabPage tabDam;
        private System.Windows.Forms.CheckBox CHKDamRaiseBerm;
        private System.Windows.Forms.GroupBox GBDam1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MSHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuMTReodsWithoutMedian;
        private System.Windows.Forms.ToolStripMenuItem mnuMTCanal;
        private System.Windows.Forms.ToolStripMenuItem mnuMTDam;
        private System.Windows.Forms.ToolStripMenuItem mnuMTRailWays;
        private System.Windows.Forms.ToolStripMenuItem mnuMTPMGSY;
        private System.Windows.Forms.ToolStripMenuItem mnuMTReodsWithMedian;
        private System.Windows.Forms.ToolStripMenuItem mnuMTVideoPccBasic;
        private System.Windows.Forms.ToolStripMenuItem mnuMTVideoPccCondition;
        private System.Windows.Forms.ToolStripMenuItem mnuMTVideoPccAutoDetect;
        private System.Windows.Forms.ToolStripMenuItem mnuMTVideoCanalCut;
        private System.Windows.Forms.ToolStripMenuItem mnuMTVideoCanalHighEmb;
        private System.Windows.Forms.ToolStripMenuItem mnuMTVideoCanalBerms;
        private System.Windows.Forms.ToolStripMenuItem mnuMTVideoRailwaysSingleTrack;
        private System.Windows.Forms.ToolStripMenuItem mnuMTVideoRailwayDoubleTrack;
        private System.Windows.Forms.GroupBox GBRoadsLayers;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer10;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.Button btnRoadExit;
    }
}
