namespace DaldaDex
{
    partial class frmKXNetMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKXNetMain));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabServer = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnKXMain = new System.Windows.Forms.Button();
            this.btnRegExit = new System.Windows.Forms.Button();
            this.cmbRegIPAdress = new System.Windows.Forms.ComboBox();
            this.btnRegRegNo = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRegRegNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.tabProjects = new System.Windows.Forms.TabPage();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.btnTmpDelAll = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.btnTmpLoadList = new System.Windows.Forms.Button();
            this.CmbDrives = new System.Windows.Forms.ComboBox();
            this.btnDLFiles = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TVTmpAll = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.TVProjects = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.tabSurveyData = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.btnLoadDemoData = new System.Windows.Forms.Button();
            this.btnSurveyDataSaveFile = new System.Windows.Forms.Button();
            this.btnSurveyDataLoadFile = new System.Windows.Forms.Button();
            this.SpShSurveyData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabDesignData = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.btnDesCalData = new System.Windows.Forms.Button();
            this.btnDesDataSaveFile = new System.Windows.Forms.Button();
            this.btnDesDataLoadFile = new System.Windows.Forms.Button();
            this.SpShDesData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabTypeAssign = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.btnTypeAssignSaveFile = new System.Windows.Forms.Button();
            this.btnTypeAssignClear = new System.Windows.Forms.Button();
            this.SpShTypeAssign = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabDrawings = new System.Windows.Forms.TabPage();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.btnFirstCH = new System.Windows.Forms.Button();
            this.btnLastCH = new System.Windows.Forms.Button();
            this.btnPreviousCH = new System.Windows.Forms.Button();
            this.btnNextCH = new System.Windows.Forms.Button();
            this.lblChainages = new System.Windows.Forms.Label();
            this.btnDwgProcessAll = new System.Windows.Forms.Button();
            this.btnProcesssSstop = new System.Windows.Forms.Button();
            this.lblProcess = new System.Windows.Forms.Label();
            this.btnDwgClear = new System.Windows.Forms.Button();
            this.btnDwgEdit = new System.Windows.Forms.Button();
            this.btnDwgSave = new System.Windows.Forms.Button();
            this.VD = new vdScrollableControl.vdScrollableControl();
            this.tabReports = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.btnReportGenerate = new System.Windows.Forms.Button();
            this.lblRepOS = new System.Windows.Forms.Label();
            this.cmbReport3 = new System.Windows.Forms.ComboBox();
            this.txtOS = new System.Windows.Forms.TextBox();
            this.lblRep2 = new System.Windows.Forms.Label();
            this.lblRep1 = new System.Windows.Forms.Label();
            this.cmbReport4 = new System.Windows.Forms.ComboBox();
            this.btnReportEdit = new System.Windows.Forms.Button();
            this.btnReportClear = new System.Windows.Forms.Button();
            this.btnReportSave = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TVReports = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.SpShReports = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.TC.SuspendLayout();
            this.tabServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).BeginInit();
            this.tabProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabSurveyData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabDesignData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabTypeAssign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.tabDrawings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).BeginInit();
            this.splitContainer14.Panel1.SuspendLayout();
            this.splitContainer14.Panel2.SuspendLayout();
            this.splitContainer14.SuspendLayout();
            this.tabReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabServer);
            this.TC.Controls.Add(this.tabProjects);
            this.TC.Controls.Add(this.tabSurveyData);
            this.TC.Controls.Add(this.tabDesignData);
            this.TC.Controls.Add(this.tabTypeAssign);
            this.TC.Controls.Add(this.tabDrawings);
            this.TC.Controls.Add(this.tabReports);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1365, 648);
            this.TC.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TC.TabIndex = 0;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            this.TC.Deselected += new System.Windows.Forms.TabControlEventHandler(this.TC_Deselected);
            // 
            // tabServer
            // 
            this.tabServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabServer.Controls.Add(this.splitContainer1);
            this.tabServer.Location = new System.Drawing.Point(4, 24);
            this.tabServer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabServer.Name = "tabServer";
            this.tabServer.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabServer.Size = new System.Drawing.Size(1357, 620);
            this.tabServer.TabIndex = 8;
            this.tabServer.Text = "Server";
            this.tabServer.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.btnKXMain);
            this.splitContainer1.Panel1.Controls.Add(this.btnRegExit);
            this.splitContainer1.Panel1.Controls.Add(this.cmbRegIPAdress);
            this.splitContainer1.Panel1.Controls.Add(this.btnRegRegNo);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.txtRegRegNo);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.webView21);
            this.splitContainer1.Size = new System.Drawing.Size(1347, 612);
            this.splitContainer1.SplitterDistance = 69;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 43;
            // 
            // btnKXMain
            // 
            this.btnKXMain.Location = new System.Drawing.Point(942, 23);
            this.btnKXMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnKXMain.Name = "btnKXMain";
            this.btnKXMain.Size = new System.Drawing.Size(117, 27);
            this.btnKXMain.TabIndex = 42;
            this.btnKXMain.Text = "KX-Main";
            this.btnKXMain.UseVisualStyleBackColor = true;
            this.btnKXMain.Click += new System.EventHandler(this.btnKXMain_Click);
            // 
            // btnRegExit
            // 
            this.btnRegExit.Location = new System.Drawing.Point(1092, 23);
            this.btnRegExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRegExit.Name = "btnRegExit";
            this.btnRegExit.Size = new System.Drawing.Size(117, 27);
            this.btnRegExit.TabIndex = 36;
            this.btnRegExit.Text = "Exit";
            this.btnRegExit.UseVisualStyleBackColor = true;
            this.btnRegExit.Click += new System.EventHandler(this.btnRegExit_Click);
            // 
            // cmbRegIPAdress
            // 
            this.cmbRegIPAdress.FormattingEnabled = true;
            this.cmbRegIPAdress.Location = new System.Drawing.Point(12, 28);
            this.cmbRegIPAdress.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbRegIPAdress.Name = "cmbRegIPAdress";
            this.cmbRegIPAdress.Size = new System.Drawing.Size(317, 23);
            this.cmbRegIPAdress.TabIndex = 40;
            this.cmbRegIPAdress.SelectedIndexChanged += new System.EventHandler(this.cmbRegIPAdress_SelectedIndexChanged_1);
            // 
            // btnRegRegNo
            // 
            this.btnRegRegNo.Location = new System.Drawing.Point(740, 23);
            this.btnRegRegNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRegRegNo.Name = "btnRegRegNo";
            this.btnRegRegNo.Size = new System.Drawing.Size(194, 28);
            this.btnRegRegNo.TabIndex = 35;
            this.btnRegRegNo.Text = "Register";
            this.btnRegRegNo.UseVisualStyleBackColor = true;
            this.btnRegRegNo.Click += new System.EventHandler(this.btnRegRegNo_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 15);
            this.label3.TabIndex = 41;
            this.label3.Text = "Server";
            // 
            // txtRegRegNo
            // 
            this.txtRegRegNo.Location = new System.Drawing.Point(341, 28);
            this.txtRegRegNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRegRegNo.Name = "txtRegRegNo";
            this.txtRegRegNo.Size = new System.Drawing.Size(317, 23);
            this.txtRegRegNo.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(344, 10);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 15);
            this.label5.TabIndex = 34;
            this.label5.Text = "Registration No.";
            // 
            // webView21
            // 
            this.webView21.AllowExternalDrop = true;
            this.webView21.CreationProperties = null;
            this.webView21.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView21.Location = new System.Drawing.Point(0, 0);
            this.webView21.Name = "webView21";
            this.webView21.Size = new System.Drawing.Size(1345, 536);
            this.webView21.TabIndex = 0;
            this.webView21.Visible = false;
            this.webView21.ZoomFactor = 1D;
            // 
            // tabProjects
            // 
            this.tabProjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProjects.Controls.Add(this.splitContainer12);
            this.tabProjects.Location = new System.Drawing.Point(4, 24);
            this.tabProjects.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProjects.Name = "tabProjects";
            this.tabProjects.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProjects.Size = new System.Drawing.Size(1357, 620);
            this.tabProjects.TabIndex = 9;
            this.tabProjects.Text = "Project";
            this.tabProjects.UseVisualStyleBackColor = true;
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.IsSplitterFixed = true;
            this.splitContainer12.Location = new System.Drawing.Point(4, 3);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer12.Panel1.Controls.Add(this.btnTmpDelAll);
            this.splitContainer12.Panel1.Controls.Add(this.label10);
            this.splitContainer12.Panel1.Controls.Add(this.btnTmpLoadList);
            this.splitContainer12.Panel1.Controls.Add(this.CmbDrives);
            this.splitContainer12.Panel1.Controls.Add(this.btnDLFiles);
            this.splitContainer12.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer12.Size = new System.Drawing.Size(1347, 612);
            this.splitContainer12.SplitterDistance = 69;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 64;
            // 
            // btnTmpDelAll
            // 
            this.btnTmpDelAll.Location = new System.Drawing.Point(808, 30);
            this.btnTmpDelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTmpDelAll.Name = "btnTmpDelAll";
            this.btnTmpDelAll.Size = new System.Drawing.Size(150, 27);
            this.btnTmpDelAll.TabIndex = 4;
            this.btnTmpDelAll.Text = "Delete";
            this.btnTmpDelAll.UseVisualStyleBackColor = true;
            this.btnTmpDelAll.Click += new System.EventHandler(this.btnTmpDelAll_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(475, 15);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 15);
            this.label10.TabIndex = 39;
            this.label10.Text = "Working Folder";
            // 
            // btnTmpLoadList
            // 
            this.btnTmpLoadList.Location = new System.Drawing.Point(12, 28);
            this.btnTmpLoadList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTmpLoadList.Name = "btnTmpLoadList";
            this.btnTmpLoadList.Size = new System.Drawing.Size(150, 27);
            this.btnTmpLoadList.TabIndex = 3;
            this.btnTmpLoadList.Text = "Get Server Projects";
            this.btnTmpLoadList.UseVisualStyleBackColor = true;
            this.btnTmpLoadList.Click += new System.EventHandler(this.btnTmpLoadList_Click);
            // 
            // CmbDrives
            // 
            this.CmbDrives.FormattingEnabled = true;
            this.CmbDrives.Location = new System.Drawing.Point(471, 32);
            this.CmbDrives.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbDrives.Name = "CmbDrives";
            this.CmbDrives.Size = new System.Drawing.Size(330, 23);
            this.CmbDrives.TabIndex = 0;
            this.CmbDrives.SelectedIndexChanged += new System.EventHandler(this.CmbDrives_SelectedIndexChanged);
            // 
            // btnDLFiles
            // 
            this.btnDLFiles.Location = new System.Drawing.Point(169, 28);
            this.btnDLFiles.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDLFiles.Name = "btnDLFiles";
            this.btnDLFiles.Size = new System.Drawing.Size(150, 27);
            this.btnDLFiles.TabIndex = 1;
            this.btnDLFiles.Text = "DownLoad Files";
            this.btnDLFiles.UseVisualStyleBackColor = true;
            this.btnDLFiles.Click += new System.EventHandler(this.btnDLFiles_Click);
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
            this.splitContainer2.Panel1.Controls.Add(this.TVTmpAll);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel2.Controls.Add(this.TVProjects);
            this.splitContainer2.Panel2.Controls.Add(this.label6);
            this.splitContainer2.Size = new System.Drawing.Size(1347, 538);
            this.splitContainer2.SplitterDistance = 467;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 3;
            // 
            // TVTmpAll
            // 
            this.TVTmpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVTmpAll.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVTmpAll.HideSelection = false;
            this.TVTmpAll.Location = new System.Drawing.Point(0, 32);
            this.TVTmpAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVTmpAll.Name = "TVTmpAll";
            this.TVTmpAll.Size = new System.Drawing.Size(465, 504);
            this.TVTmpAll.TabIndex = 57;
            this.TVTmpAll.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVTmpAll.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVTmpAll_AfterSelect);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(6);
            this.label4.Size = new System.Drawing.Size(465, 32);
            this.label4.TabIndex = 66;
            this.label4.Text = "Server Templates";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVProjects
            // 
            this.TVProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProjects.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProjects.HideSelection = false;
            this.TVProjects.Location = new System.Drawing.Point(0, 32);
            this.TVProjects.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVProjects.Name = "TVProjects";
            this.TVProjects.Size = new System.Drawing.Size(873, 504);
            this.TVProjects.TabIndex = 69;
            this.TVProjects.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVProjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProjects_AfterSelect);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(6);
            this.label6.Size = new System.Drawing.Size(873, 32);
            this.label6.TabIndex = 68;
            this.label6.Text = "Projects";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabSurveyData
            // 
            this.tabSurveyData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSurveyData.Controls.Add(this.splitContainer5);
            this.tabSurveyData.Location = new System.Drawing.Point(4, 24);
            this.tabSurveyData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSurveyData.Name = "tabSurveyData";
            this.tabSurveyData.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSurveyData.Size = new System.Drawing.Size(1357, 620);
            this.tabSurveyData.TabIndex = 1;
            this.tabSurveyData.Text = "Survey Data";
            this.tabSurveyData.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(4, 3);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.btnLoadDemoData);
            this.splitContainer5.Panel1.Controls.Add(this.btnSurveyDataSaveFile);
            this.splitContainer5.Panel1.Controls.Add(this.btnSurveyDataLoadFile);
            this.splitContainer5.Panel2.Controls.Add(this.SpShSurveyData);
            this.splitContainer5.Size = new System.Drawing.Size(1347, 612);
            this.splitContainer5.SplitterDistance = 69;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 1;
            // 
            // btnLoadDemoData
            // 
            this.btnLoadDemoData.Location = new System.Drawing.Point(259, 28);
            this.btnLoadDemoData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLoadDemoData.Name = "btnLoadDemoData";
            this.btnLoadDemoData.Size = new System.Drawing.Size(117, 27);
            this.btnLoadDemoData.TabIndex = 7;
            this.btnLoadDemoData.Text = "Load Demo Data";
            this.btnLoadDemoData.UseVisualStyleBackColor = true;
            this.btnLoadDemoData.Click += new System.EventHandler(this.btnLoadDemoData_Click);
            // 
            // btnSurveyDataSaveFile
            // 
            this.btnSurveyDataSaveFile.Location = new System.Drawing.Point(135, 28);
            this.btnSurveyDataSaveFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSurveyDataSaveFile.Name = "btnSurveyDataSaveFile";
            this.btnSurveyDataSaveFile.Size = new System.Drawing.Size(117, 27);
            this.btnSurveyDataSaveFile.TabIndex = 6;
            this.btnSurveyDataSaveFile.Text = "Save";
            this.btnSurveyDataSaveFile.UseVisualStyleBackColor = true;
            this.btnSurveyDataSaveFile.Click += new System.EventHandler(this.btnSurveyDataSaveFile_Click);
            // 
            // btnSurveyDataLoadFile
            // 
            this.btnSurveyDataLoadFile.Location = new System.Drawing.Point(12, 28);
            this.btnSurveyDataLoadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSurveyDataLoadFile.Name = "btnSurveyDataLoadFile";
            this.btnSurveyDataLoadFile.Size = new System.Drawing.Size(117, 27);
            this.btnSurveyDataLoadFile.TabIndex = 5;
            this.btnSurveyDataLoadFile.Text = "Clear";
            this.btnSurveyDataLoadFile.UseVisualStyleBackColor = true;
            this.btnSurveyDataLoadFile.Click += new System.EventHandler(this.btnSurveyClear_Click);
            // 
            // SpShSurveyData
            // 
            this.SpShSurveyData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShSurveyData.Location = new System.Drawing.Point(0, 0);
            this.SpShSurveyData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShSurveyData.Name = "SpShSurveyData";
            this.SpShSurveyData.Size = new System.Drawing.Size(1345, 536);
            this.SpShSurveyData.TabIndex = 0;
            this.SpShSurveyData.Text = "spreadsheetControl1";
            this.SpShSurveyData.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShSurveyData_PopupMenuShowing);
            // 
            // tabDesignData
            // 
            this.tabDesignData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDesignData.Controls.Add(this.splitContainer6);
            this.tabDesignData.Location = new System.Drawing.Point(4, 24);
            this.tabDesignData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDesignData.Name = "tabDesignData";
            this.tabDesignData.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDesignData.Size = new System.Drawing.Size(1357, 620);
            this.tabDesignData.TabIndex = 4;
            this.tabDesignData.Text = "Design Data";
            this.tabDesignData.UseVisualStyleBackColor = true;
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
            this.splitContainer6.Panel1.Controls.Add(this.btnDesCalData);
            this.splitContainer6.Panel1.Controls.Add(this.btnDesDataSaveFile);
            this.splitContainer6.Panel1.Controls.Add(this.btnDesDataLoadFile);
            this.splitContainer6.Panel2.Controls.Add(this.SpShDesData);
            this.splitContainer6.Size = new System.Drawing.Size(1347, 612);
            this.splitContainer6.SplitterDistance = 69;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 2;
            // 
            // btnDesCalData
            // 
            this.btnDesCalData.Location = new System.Drawing.Point(259, 28);
            this.btnDesCalData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDesCalData.Name = "btnDesCalData";
            this.btnDesCalData.Size = new System.Drawing.Size(117, 27);
            this.btnDesCalData.TabIndex = 9;
            this.btnDesCalData.Text = "Calc Data";
            this.btnDesCalData.UseVisualStyleBackColor = true;
            this.btnDesCalData.Click += new System.EventHandler(this.btnDesCalData_Click);
            // 
            // btnDesDataSaveFile
            // 
            this.btnDesDataSaveFile.Location = new System.Drawing.Point(135, 28);
            this.btnDesDataSaveFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDesDataSaveFile.Name = "btnDesDataSaveFile";
            this.btnDesDataSaveFile.Size = new System.Drawing.Size(117, 27);
            this.btnDesDataSaveFile.TabIndex = 8;
            this.btnDesDataSaveFile.Text = "Save";
            this.btnDesDataSaveFile.UseVisualStyleBackColor = true;
            this.btnDesDataSaveFile.Click += new System.EventHandler(this.btnDesDataSaveFile_Click);
            // 
            // btnDesDataLoadFile
            // 
            this.btnDesDataLoadFile.Location = new System.Drawing.Point(12, 28);
            this.btnDesDataLoadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDesDataLoadFile.Name = "btnDesDataLoadFile";
            this.btnDesDataLoadFile.Size = new System.Drawing.Size(117, 27);
            this.btnDesDataLoadFile.TabIndex = 7;
            this.btnDesDataLoadFile.Text = "Clear";
            this.btnDesDataLoadFile.UseVisualStyleBackColor = true;
            this.btnDesDataLoadFile.Click += new System.EventHandler(this.btnDesDataClear_Click);
            // 
            // SpShDesData
            // 
            this.SpShDesData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDesData.Location = new System.Drawing.Point(0, 0);
            this.SpShDesData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShDesData.Name = "SpShDesData";
            this.SpShDesData.Size = new System.Drawing.Size(1345, 536);
            this.SpShDesData.TabIndex = 1;
            this.SpShDesData.Text = "SpScDesignData";
            this.SpShDesData.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDesData_PopupMenuShowing);
            // 
            // tabTypeAssign
            // 
            this.tabTypeAssign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabTypeAssign.Controls.Add(this.splitContainer7);
            this.tabTypeAssign.Location = new System.Drawing.Point(4, 24);
            this.tabTypeAssign.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabTypeAssign.Name = "tabTypeAssign";
            this.tabTypeAssign.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabTypeAssign.Size = new System.Drawing.Size(1357, 620);
            this.tabTypeAssign.TabIndex = 5;
            this.tabTypeAssign.Text = "Type Assign";
            this.tabTypeAssign.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(4, 3);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer7.Panel1.Controls.Add(this.btnTypeAssignSaveFile);
            this.splitContainer7.Panel1.Controls.Add(this.btnTypeAssignClear);
            this.splitContainer7.Panel2.Controls.Add(this.SpShTypeAssign);
            this.splitContainer7.Size = new System.Drawing.Size(1347, 612);
            this.splitContainer7.SplitterDistance = 69;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 2;
            // 
            // btnTypeAssignSaveFile
            // 
            this.btnTypeAssignSaveFile.Location = new System.Drawing.Point(135, 28);
            this.btnTypeAssignSaveFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeAssignSaveFile.Name = "btnTypeAssignSaveFile";
            this.btnTypeAssignSaveFile.Size = new System.Drawing.Size(117, 27);
            this.btnTypeAssignSaveFile.TabIndex = 8;
            this.btnTypeAssignSaveFile.Text = "Save";
            this.btnTypeAssignSaveFile.UseVisualStyleBackColor = true;
            this.btnTypeAssignSaveFile.Click += new System.EventHandler(this.btnTypeAssignSaveFile_Click);
            // 
            // btnTypeAssignClear
            // 
            this.btnTypeAssignClear.Location = new System.Drawing.Point(12, 28);
            this.btnTypeAssignClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTypeAssignClear.Name = "btnTypeAssignClear";
            this.btnTypeAssignClear.Size = new System.Drawing.Size(117, 27);
            this.btnTypeAssignClear.TabIndex = 7;
            this.btnTypeAssignClear.Text = "Clear";
            this.btnTypeAssignClear.UseVisualStyleBackColor = true;
            this.btnTypeAssignClear.Click += new System.EventHandler(this.btnTypeAssignLoadFile_Click);
            // 
            // SpShTypeAssign
            // 
            this.SpShTypeAssign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShTypeAssign.Location = new System.Drawing.Point(0, 0);
            this.SpShTypeAssign.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShTypeAssign.Name = "SpShTypeAssign";
            this.SpShTypeAssign.Size = new System.Drawing.Size(1345, 536);
            this.SpShTypeAssign.TabIndex = 1;
            this.SpShTypeAssign.Text = "spreadsheetControl1";
            this.SpShTypeAssign.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShTypeAssign_PopupMenuShowing);
            this.SpShTypeAssign.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShTypes_MouseClick);
            // 
            // tabDrawings
            // 
            this.tabDrawings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDrawings.Controls.Add(this.splitContainer13);
            this.tabDrawings.Location = new System.Drawing.Point(4, 24);
            this.tabDrawings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDrawings.Name = "tabDrawings";
            this.tabDrawings.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDrawings.Size = new System.Drawing.Size(1357, 620);
            this.tabDrawings.TabIndex = 2;
            this.tabDrawings.Text = "Drawings";
            this.tabDrawings.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer13.IsSplitterFixed = true;
            this.splitContainer13.Location = new System.Drawing.Point(4, 3);
            this.splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer13.Name = "splitContainer13";
            this.splitContainer13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer13.Panel1.Controls.Add(this.splitContainer10);
            this.splitContainer13.Panel2.Controls.Add(this.VD);
            this.splitContainer13.Size = new System.Drawing.Size(1347, 612);
            this.splitContainer13.SplitterDistance = 69;
            this.splitContainer13.SplitterWidth = 5;
            this.splitContainer13.TabIndex = 2;
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.IsSplitterFixed = true;
            this.splitContainer10.Location = new System.Drawing.Point(0, 0);
            this.splitContainer10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Panel1.Controls.Add(this.splitContainer14);
            this.splitContainer10.Panel2.Controls.Add(this.btnDwgClear);
            this.splitContainer10.Panel2.Controls.Add(this.btnDwgEdit);
            this.splitContainer10.Panel2.Controls.Add(this.btnDwgSave);
            this.splitContainer10.Size = new System.Drawing.Size(1347, 69);
            this.splitContainer10.SplitterDistance = 875;
            this.splitContainer10.SplitterWidth = 5;
            this.splitContainer10.TabIndex = 108;
            // 
            // splitContainer14
            // 
            this.splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer14.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer14.IsSplitterFixed = true;
            this.splitContainer14.Location = new System.Drawing.Point(0, 0);
            this.splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer14.Name = "splitContainer14";
            this.splitContainer14.Panel1.Controls.Add(this.btnFirstCH);
            this.splitContainer14.Panel1.Controls.Add(this.btnLastCH);
            this.splitContainer14.Panel1.Controls.Add(this.btnPreviousCH);
            this.splitContainer14.Panel1.Controls.Add(this.btnNextCH);
            this.splitContainer14.Panel1.Controls.Add(this.lblChainages);
            this.splitContainer14.Panel2.Controls.Add(this.btnDwgProcessAll);
            this.splitContainer14.Panel2.Controls.Add(this.btnProcesssSstop);
            this.splitContainer14.Panel2.Controls.Add(this.lblProcess);
            this.splitContainer14.Size = new System.Drawing.Size(875, 69);
            this.splitContainer14.SplitterDistance = 257;
            this.splitContainer14.SplitterWidth = 5;
            this.splitContainer14.TabIndex = 108;
            // 
            // btnFirstCH
            // 
            this.btnFirstCH.Location = new System.Drawing.Point(18, 18);
            this.btnFirstCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFirstCH.Name = "btnFirstCH";
            this.btnFirstCH.Size = new System.Drawing.Size(26, 28);
            this.btnFirstCH.TabIndex = 100;
            this.btnFirstCH.UseVisualStyleBackColor = true;
            this.btnFirstCH.Click += new System.EventHandler(this.btnFirstCH_Click);
            // 
            // btnLastCH
            // 
            this.btnLastCH.Location = new System.Drawing.Point(211, 18);
            this.btnLastCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLastCH.Name = "btnLastCH";
            this.btnLastCH.Size = new System.Drawing.Size(26, 28);
            this.btnLastCH.TabIndex = 101;
            this.btnLastCH.UseVisualStyleBackColor = true;
            this.btnLastCH.Click += new System.EventHandler(this.btnLastCH_Click);
            // 
            // btnPreviousCH
            // 
            this.btnPreviousCH.Location = new System.Drawing.Point(50, 18);
            this.btnPreviousCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPreviousCH.Name = "btnPreviousCH";
            this.btnPreviousCH.Size = new System.Drawing.Size(26, 28);
            this.btnPreviousCH.TabIndex = 97;
            this.btnPreviousCH.UseVisualStyleBackColor = true;
            this.btnPreviousCH.Click += new System.EventHandler(this.btnPreviousCH_Click);
            // 
            // btnNextCH
            // 
            this.btnNextCH.Location = new System.Drawing.Point(178, 18);
            this.btnNextCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnNextCH.Name = "btnNextCH";
            this.btnNextCH.Size = new System.Drawing.Size(26, 28);
            this.btnNextCH.TabIndex = 98;
            this.btnNextCH.UseVisualStyleBackColor = true;
            this.btnNextCH.Click += new System.EventHandler(this.btnNextCH_Click);
            // 
            // lblChainages
            // 
            this.lblChainages.BackColor = System.Drawing.SystemColors.Window;
            this.lblChainages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChainages.Location = new System.Drawing.Point(83, 21);
            this.lblChainages.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChainages.Name = "lblChainages";
            this.lblChainages.Size = new System.Drawing.Size(88, 25);
            this.lblChainages.TabIndex = 99;
            this.lblChainages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChainages.TextChanged += new System.EventHandler(this.lblChainages_TextChanged);
            // 
            // btnDwgProcessAll
            // 
            this.btnDwgProcessAll.Location = new System.Drawing.Point(19, 18);
            this.btnDwgProcessAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDwgProcessAll.Name = "btnDwgProcessAll";
            this.btnDwgProcessAll.Size = new System.Drawing.Size(91, 28);
            this.btnDwgProcessAll.TabIndex = 105;
            this.btnDwgProcessAll.Text = "Process All";
            this.btnDwgProcessAll.UseVisualStyleBackColor = true;
            this.btnDwgProcessAll.Click += new System.EventHandler(this.btnDwgProcessAll_Click);
            // 
            // btnProcesssSstop
            // 
            this.btnProcesssSstop.Location = new System.Drawing.Point(212, 18);
            this.btnProcesssSstop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnProcesssSstop.Name = "btnProcesssSstop";
            this.btnProcesssSstop.Size = new System.Drawing.Size(91, 28);
            this.btnProcesssSstop.TabIndex = 107;
            this.btnProcesssSstop.Text = "Stop";
            this.btnProcesssSstop.UseVisualStyleBackColor = true;
            this.btnProcesssSstop.Click += new System.EventHandler(this.btnProcesssSstop_Click);
            // 
            // lblProcess
            // 
            this.lblProcess.BackColor = System.Drawing.SystemColors.Window;
            this.lblProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProcess.Location = new System.Drawing.Point(117, 20);
            this.lblProcess.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(88, 25);
            this.lblProcess.TabIndex = 106;
            this.lblProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDwgClear
            // 
            this.btnDwgClear.Location = new System.Drawing.Point(267, 20);
            this.btnDwgClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDwgClear.Name = "btnDwgClear";
            this.btnDwgClear.Size = new System.Drawing.Size(117, 27);
            this.btnDwgClear.TabIndex = 104;
            this.btnDwgClear.Text = "Clear";
            this.btnDwgClear.UseVisualStyleBackColor = true;
            this.btnDwgClear.Click += new System.EventHandler(this.btnDwgClear_Click);
            // 
            // btnDwgEdit
            // 
            this.btnDwgEdit.Location = new System.Drawing.Point(20, 20);
            this.btnDwgEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDwgEdit.Name = "btnDwgEdit";
            this.btnDwgEdit.Size = new System.Drawing.Size(117, 27);
            this.btnDwgEdit.TabIndex = 102;
            this.btnDwgEdit.Text = "Edit";
            this.btnDwgEdit.UseVisualStyleBackColor = true;
            this.btnDwgEdit.Click += new System.EventHandler(this.btnDwgEdit_Click);
            // 
            // btnDwgSave
            // 
            this.btnDwgSave.Location = new System.Drawing.Point(144, 20);
            this.btnDwgSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDwgSave.Name = "btnDwgSave";
            this.btnDwgSave.Size = new System.Drawing.Size(117, 27);
            this.btnDwgSave.TabIndex = 103;
            this.btnDwgSave.Text = "Save";
            this.btnDwgSave.UseVisualStyleBackColor = true;
            this.btnDwgSave.Click += new System.EventHandler(this.btnDwgSave_Click);
            // 
            // VD
            // 
            this.VD.BackColor = System.Drawing.SystemColors.Control;
            this.VD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VD.Location = new System.Drawing.Point(0, 0);
            this.VD.Margin = new System.Windows.Forms.Padding(1);
            this.VD.Name = "VD";
            this.VD.ShowLayoutPopupMenu = true;
            this.VD.Size = new System.Drawing.Size(1345, 536);
            this.VD.TabIndex = 0;
            // 
            // tabReports
            // 
            this.tabReports.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabReports.Controls.Add(this.splitContainer9);
            this.tabReports.Location = new System.Drawing.Point(4, 24);
            this.tabReports.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabReports.Name = "tabReports";
            this.tabReports.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabReports.Size = new System.Drawing.Size(1357, 620);
            this.tabReports.TabIndex = 3;
            this.tabReports.Text = "Reports";
            this.tabReports.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(4, 3);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer9.Panel1.Controls.Add(this.splitContainer11);
            this.splitContainer9.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer9.Size = new System.Drawing.Size(1347, 612);
            this.splitContainer9.SplitterDistance = 69;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 3;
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
            this.splitContainer11.Panel1.Controls.Add(this.splitContainer8);
            this.splitContainer11.Panel2.Controls.Add(this.btnReportEdit);
            this.splitContainer11.Panel2.Controls.Add(this.btnReportClear);
            this.splitContainer11.Panel2.Controls.Add(this.btnReportSave);
            this.splitContainer11.Size = new System.Drawing.Size(1347, 69);
            this.splitContainer11.SplitterDistance = 945;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 115;
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Panel1.Controls.Add(this.btnReportGenerate);
            this.splitContainer8.Panel2.Controls.Add(this.lblRepOS);
            this.splitContainer8.Panel2.Controls.Add(this.cmbReport3);
            this.splitContainer8.Panel2.Controls.Add(this.txtOS);
            this.splitContainer8.Panel2.Controls.Add(this.lblRep2);
            this.splitContainer8.Panel2.Controls.Add(this.lblRep1);
            this.splitContainer8.Panel2.Controls.Add(this.cmbReport4);
            this.splitContainer8.Size = new System.Drawing.Size(945, 69);
            this.splitContainer8.SplitterDistance = 175;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 70;
            // 
            // btnReportGenerate
            // 
            this.btnReportGenerate.Location = new System.Drawing.Point(29, 20);
            this.btnReportGenerate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReportGenerate.Name = "btnReportGenerate";
            this.btnReportGenerate.Size = new System.Drawing.Size(117, 27);
            this.btnReportGenerate.TabIndex = 108;
            this.btnReportGenerate.Text = "Generate";
            this.btnReportGenerate.UseVisualStyleBackColor = true;
            this.btnReportGenerate.Click += new System.EventHandler(this.btnReportGenerate_Click);
            // 
            // lblRepOS
            // 
            this.lblRepOS.AutoSize = true;
            this.lblRepOS.Location = new System.Drawing.Point(659, 11);
            this.lblRepOS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRepOS.Name = "lblRepOS";
            this.lblRepOS.Size = new System.Drawing.Size(22, 15);
            this.lblRepOS.TabIndex = 114;
            this.lblRepOS.Text = "OS";
            // 
            // cmbReport3
            // 
            this.cmbReport3.FormattingEnabled = true;
            this.cmbReport3.Location = new System.Drawing.Point(19, 28);
            this.cmbReport3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbReport3.Name = "cmbReport3";
            this.cmbReport3.Size = new System.Drawing.Size(311, 23);
            this.cmbReport3.TabIndex = 2;
            // 
            // txtOS
            // 
            this.txtOS.Location = new System.Drawing.Point(656, 28);
            this.txtOS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOS.Name = "txtOS";
            this.txtOS.Size = new System.Drawing.Size(53, 23);
            this.txtOS.TabIndex = 109;
            this.txtOS.Text = "0";
            // 
            // lblRep2
            // 
            this.lblRep2.AutoSize = true;
            this.lblRep2.Location = new System.Drawing.Point(340, 11);
            this.lblRep2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRep2.Name = "lblRep2";
            this.lblRep2.Size = new System.Drawing.Size(22, 15);
            this.lblRep2.TabIndex = 113;
            this.lblRep2.Text = "---";
            // 
            // lblRep1
            // 
            this.lblRep1.AutoSize = true;
            this.lblRep1.Location = new System.Drawing.Point(22, 11);
            this.lblRep1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRep1.Name = "lblRep1";
            this.lblRep1.Size = new System.Drawing.Size(22, 15);
            this.lblRep1.TabIndex = 112;
            this.lblRep1.Text = "---";
            // 
            // cmbReport4
            // 
            this.cmbReport4.FormattingEnabled = true;
            this.cmbReport4.Location = new System.Drawing.Point(337, 28);
            this.cmbReport4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbReport4.Name = "cmbReport4";
            this.cmbReport4.Size = new System.Drawing.Size(311, 23);
            this.cmbReport4.TabIndex = 3;
            // 
            // btnReportEdit
            // 
            this.btnReportEdit.Location = new System.Drawing.Point(13, 20);
            this.btnReportEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReportEdit.Name = "btnReportEdit";
            this.btnReportEdit.Size = new System.Drawing.Size(117, 27);
            this.btnReportEdit.TabIndex = 105;
            this.btnReportEdit.Text = "Edit";
            this.btnReportEdit.UseVisualStyleBackColor = true;
            this.btnReportEdit.Click += new System.EventHandler(this.btnReportEdit_Click);
            // 
            // btnReportClear
            // 
            this.btnReportClear.Location = new System.Drawing.Point(271, 20);
            this.btnReportClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReportClear.Name = "btnReportClear";
            this.btnReportClear.Size = new System.Drawing.Size(117, 27);
            this.btnReportClear.TabIndex = 107;
            this.btnReportClear.Text = "Clear";
            this.btnReportClear.UseVisualStyleBackColor = true;
            this.btnReportClear.Click += new System.EventHandler(this.btnReportClear_Click);
            // 
            // btnReportSave
            // 
            this.btnReportSave.Location = new System.Drawing.Point(142, 20);
            this.btnReportSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReportSave.Name = "btnReportSave";
            this.btnReportSave.Size = new System.Drawing.Size(117, 27);
            this.btnReportSave.TabIndex = 106;
            this.btnReportSave.Text = "Save";
            this.btnReportSave.UseVisualStyleBackColor = true;
            this.btnReportSave.Click += new System.EventHandler(this.btnReportSave_Click);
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
            this.splitContainer3.Panel1.Controls.Add(this.TVReports);
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            this.splitContainer3.Panel2.Controls.Add(this.SpShReports);
            this.splitContainer3.Size = new System.Drawing.Size(1347, 538);
            this.splitContainer3.SplitterDistance = 350;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 2;
            // 
            // TVReports
            // 
            this.TVReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVReports.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReports.HideSelection = false;
            this.TVReports.Location = new System.Drawing.Point(0, 32);
            this.TVReports.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVReports.Name = "TVReports";
            this.TVReports.Size = new System.Drawing.Size(348, 504);
            this.TVReports.TabIndex = 68;
            this.TVReports.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVReports.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVReports_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6);
            this.label1.Size = new System.Drawing.Size(348, 32);
            this.label1.TabIndex = 71;
            this.label1.Text = "Reports";
            // 
            // SpShReports
            // 
            this.SpShReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShReports.Location = new System.Drawing.Point(0, 0);
            this.SpShReports.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShReports.Name = "SpShReports";
            this.SpShReports.Size = new System.Drawing.Size(990, 536);
            this.SpShReports.TabIndex = 1;
            this.SpShReports.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShReports_PopupMenuShowing);
            // 
            // frmKXNetMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1365, 648);
            this.Controls.Add(this.TC);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmKXNetMain";
            this.Text = "PelbeLia Kross X Lite";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.TC.ResumeLayout(false);
            this.tabServer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).EndInit();
            this.tabProjects.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel1.PerformLayout();
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabSurveyData.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabDesignData.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tabTypeAssign.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.tabDrawings.ResumeLayout(false);
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).EndInit();
            this.splitContainer13.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer14.Panel1.ResumeLayout(false);
            this.splitContainer14.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).EndInit();
            this.splitContainer14.ResumeLayout(false);
            this.tabReports.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            this.splitContainer8.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabSurveyData;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShSurveyData;
        private System.Windows.Forms.TabPage tabDrawings;
        private System.Windows.Forms.TabPage tabReports;
        private vdScrollableControl.vdScrollableControl VD;
        private System.Windows.Forms.ComboBox CmbDrives;
        private System.Windows.Forms.TabPage tabDesignData;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDesData;
        private System.Windows.Forms.Button btnFirstCH;
        private System.Windows.Forms.Button btnNextCH;
        private System.Windows.Forms.Label lblChainages;
        private System.Windows.Forms.Button btnPreviousCH;
        private System.Windows.Forms.Button btnLastCH;
        private System.Windows.Forms.TabPage tabTypeAssign;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShTypeAssign;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Button btnSurveyDataSaveFile;
        private System.Windows.Forms.Button btnSurveyDataLoadFile;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Button btnDesDataSaveFile;
        private System.Windows.Forms.Button btnDesDataLoadFile;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.Button btnTypeAssignSaveFile;
        private System.Windows.Forms.Button btnTypeAssignClear;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShReports;
        private System.Windows.Forms.Button btnDwgEdit;
        private System.Windows.Forms.Button btnDwgSave;
        private System.Windows.Forms.Button btnLoadDemoData;
        private System.Windows.Forms.Button btnDwgClear;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.Button btnReportGenerate;
        private System.Windows.Forms.Button btnReportClear;
        private System.Windows.Forms.Button btnReportSave;
        private System.Windows.Forms.Button btnReportEdit;
        private System.Windows.Forms.Button btnDLFiles;
        private System.Windows.Forms.TreeView TVTmpAll;
        private System.Windows.Forms.Button btnTmpLoadList;
        private System.Windows.Forms.ComboBox cmbReport3;
        private System.Windows.Forms.ComboBox cmbReport4;
        private System.Windows.Forms.TabPage tabServer;
        private System.Windows.Forms.TextBox txtRegRegNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnRegExit;
        private System.Windows.Forms.Button btnRegRegNo;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.Button btnTmpDelAll;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private System.Windows.Forms.TextBox txtOS;
        private System.Windows.Forms.Label lblRepOS;
        private System.Windows.Forms.Label lblRep2;
        private System.Windows.Forms.Label lblRep1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnDwgProcessAll;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.Button btnProcesssSstop;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbRegIPAdress;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView TVReports;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TreeView TVProjects;
        private System.Windows.Forms.TabPage tabProjects;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer10;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.SplitContainer splitContainer14;
        private System.Windows.Forms.Button btnDesCalData;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        private System.Windows.Forms.Button btnKXMain;
    }
}
