using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using MiviTro.Geometry;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ProgressBar;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace DaldaDex
{
    public partial class frmParameters : Form
    {
        /// <summary>
        /// Builds the seven tabs, menus and split panels; layout stays suspended until every
        /// control is added, and the Exit buttons on the lookup and chainage tabs share
        /// btnClose_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
            this.tabLookUpData = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.btnLookUpDataClose = new System.Windows.Forms.Button();
            this.btnLookUpDataRead = new System.Windows.Forms.Button();
            this.btnLookUpDataDelete = new System.Windows.Forms.Button();
            this.btnLookUpDataSave = new System.Windows.Forms.Button();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.lstLookUpDataParam = new System.Windows.Forms.ListBox();
            this.lblLookUpDataParam = new System.Windows.Forms.Label();
            this.SpShLookUpData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabLookUpDefine = new System.Windows.Forms.TabPage();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.btnLookUpTableAddNewDef = new System.Windows.Forms.Button();
            this.btnLookUpTableCloseDef = new System.Windows.Forms.Button();
            this.btnLookUpTableDeleteDef = new System.Windows.Forms.Button();
            this.btnLookUpTableSaveDef = new System.Windows.Forms.Button();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.lstLookUpTableParam = new System.Windows.Forms.ListBox();
            this.lblLookUpTableParam = new System.Windows.Forms.Label();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.TVLookUpTableDefine = new System.Windows.Forms.TreeView();
            this.lblLookUpTableVarible = new System.Windows.Forms.Label();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.btnLookUpTableUpSV = new System.Windows.Forms.Button();
            this.btnLookUpTableDownSV = new System.Windows.Forms.Button();
            this.btnLookUpTableMoveSVToV = new System.Windows.Forms.Button();
            this.btnLookUpTableMoveVToSV = new System.Windows.Forms.Button();
            this.btnLookUpTableMVariable = new System.Windows.Forms.Button();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.lblLookUpTableMasterVarible = new System.Windows.Forms.Label();
            this.txtLookUpTableMasterVarible = new System.Windows.Forms.TextBox();
            this.lstLookUpTableSelV = new System.Windows.Forms.ListBox();
            this.lblLookUpTableSelectedVarible = new System.Windows.Forms.Label();
            this.tabSingle = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.txtVariSingleCurCH = new System.Windows.Forms.TextBox();
            this.btnVariSinglePre = new System.Windows.Forms.Button();
            this.btnVariSingleNext = new System.Windows.Forms.Button();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.TVSingleParam = new System.Windows.Forms.TreeView();
            this.lblVariSingleParam = new System.Windows.Forms.Label();
            this.SpShSingle = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabRange = new System.Windows.Forms.TabPage();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.btnRangeReadFile = new System.Windows.Forms.Button();
            this.btnRangeDeleteAll = new System.Windows.Forms.Button();
            this.btnRangeInterpolate = new System.Windows.Forms.Button();
            this.btnRangeExit = new System.Windows.Forms.Button();
            this.btnRangeSaveV = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TVRangeParam = new System.Windows.Forms.TreeView();
            this.lblRangeParam = new System.Windows.Forms.Label();
            this.SpShRBD = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabCh = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnCHExtrapolate = new System.Windows.Forms.Button();
            this.btnCHShowAll = new System.Windows.Forms.Button();
            this.btnCHInterpolate = new System.Windows.Forms.Button();
            this.btnCHFillBlanks = new System.Windows.Forms.Button();
            this.btnCHExit = new System.Windows.Forms.Button();
            this.btnCHReadFromFile = new System.Windows.Forms.Button();
            this.btnCHDelete = new System.Windows.Forms.Button();
            this.btnCHSave = new System.Windows.Forms.Button();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.TVCHParam = new System.Windows.Forms.TreeView();
            this.lblCHParam = new System.Windows.Forms.Label();
            this.SpShCH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabDeclare = new System.Windows.Forms.TabPage();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.btnDeclareDelAllGrpMember = new System.Windows.Forms.Button();
            this.btnDeclareWrite = new System.Windows.Forms.Button();
            this.btnDeclareRead = new System.Windows.Forms.Button();
            this.btnDeclareSaveGr = new System.Windows.Forms.Button();
            this.btnDeclareExit = new System.Windows.Forms.Button();
            this.btnDeclareMoveDown = new System.Windows.Forms.Button();
            this.btnDeclareMasterParameter = new System.Windows.Forms.Button();
            this.btnDeclareSave = new System.Windows.Forms.Button();
            this.btnDeclareUpdate = new System.Windows.Forms.Button();
            this.btnDeclareDelete = new System.Windows.Forms.Button();
            this.btnDeclareMoveUp = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TVDeclareParam = new System.Windows.Forms.TreeView();
            this.lblDeclareParam = new System.Windows.Forms.Label();
            this.txtDeclareName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtDeclareValue = new System.Windows.Forms.TextBox();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabAN = new System.Windows.Forms.TabPage();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.btnANDelete = new System.Windows.Forms.Button();
            this.btnANUp = new System.Windows.Forms.Button();
            this.btnANDown = new System.Windows.Forms.Button();
            this.btnANSave = new System.Windows.Forms.Button();
            this.btnANUpdate = new System.Windows.Forms.Button();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.txtANValue = new System.Windows.Forms.TextBox();
            this.lblANName = new System.Windows.Forms.Label();
            this.lblANValue = new System.Windows.Forms.Label();
            this.txtANName = new System.Windows.Forms.TextBox();
            this.TVANParam = new System.Windows.Forms.TreeView();
            this.lblANParam = new System.Windows.Forms.Label();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.btnANParamRangeSave = new System.Windows.Forms.Button();
            this.btnANExit = new System.Windows.Forms.Button();
            this.btnANReadFile = new System.Windows.Forms.Button();
            this.SpShAN = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.MSTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MSRange = new System.Windows.Forms.ToolStripMenuItem();
            this.MSClearGarbage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolssave = new System.Windows.Forms.ToolStripMenuItem();
            this.MSData = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteSelectedColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteNonOGLData = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MSSaveChanges = new System.Windows.Forms.ToolStripMenuItem();
            this.MSShowCalculatedVariables = new System.Windows.Forms.ToolStripMenuItem();
            this.MSShowNormalView = new System.Windows.Forms.ToolStripMenuItem();
            this.MSHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnVideoSignCon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoDeclareParam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoVariableParam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoLERE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoLookUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuVideoANParam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.readFileDefaultValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readFileRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readFileChainageBasedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabLookUpData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).BeginInit();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            this.tabLookUpDefine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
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
            this.tabSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.tabRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).BeginInit();
            this.splitContainer24.Panel1.SuspendLayout();
            this.splitContainer24.Panel2.SuspendLayout();
            this.splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabCh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabDeclare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).BeginInit();
            this.splitContainer23.Panel1.SuspendLayout();
            this.splitContainer23.Panel2.SuspendLayout();
            this.splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabAN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).BeginInit();
            this.splitContainer16.Panel1.SuspendLayout();
            this.splitContainer16.Panel2.SuspendLayout();
            this.splitContainer16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).BeginInit();
            this.splitContainer25.Panel1.SuspendLayout();
            this.splitContainer25.Panel2.SuspendLayout();
            this.splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).BeginInit();
            this.splitContainer14.Panel1.SuspendLayout();
            this.splitContainer14.Panel2.SuspendLayout();
            this.splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).BeginInit();
            this.splitContainer22.Panel1.SuspendLayout();
            this.splitContainer22.Panel2.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabLookUpData
            // 
            this.tabLookUpData.BackColor = System.Drawing.Color.White;
            this.tabLookUpData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabLookUpData.Controls.Add(this.splitContainer10);
            this.tabLookUpData.Location = new System.Drawing.Point(4, 24);
            this.tabLookUpData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLookUpData.Name = "tabLookUpData";
            this.tabLookUpData.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLookUpData.Size = new System.Drawing.Size(1166, 592);
            this.tabLookUpData.TabIndex = 5;
            this.tabLookUpData.Text = "Look UpTable Data";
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
            this.splitContainer10.Panel1.Controls.Add(this.btnLookUpDataClose);
            this.splitContainer10.Panel1.Controls.Add(this.btnLookUpDataRead);
            this.splitContainer10.Panel1.Controls.Add(this.btnLookUpDataDelete);
            this.splitContainer10.Panel1.Controls.Add(this.btnLookUpDataSave);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.splitContainer15);
            this.splitContainer10.Size = new System.Drawing.Size(1156, 584);
            this.splitContainer10.SplitterDistance = 70;
            this.splitContainer10.SplitterWidth = 5;
            this.splitContainer10.TabIndex = 64;
            // 
            // btnLookUpDataClose
            // 
            this.btnLookUpDataClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpDataClose.Location = new System.Drawing.Point(994, 16);
            this.btnLookUpDataClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpDataClose.Name = "btnLookUpDataClose";
            this.btnLookUpDataClose.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpDataClose.TabIndex = 49;
            this.btnLookUpDataClose.Text = "Exit";
            this.btnLookUpDataClose.UseVisualStyleBackColor = true;
            this.btnLookUpDataClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLookUpDataRead
            // 
            this.btnLookUpDataRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpDataRead.Location = new System.Drawing.Point(14, 16);
            this.btnLookUpDataRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpDataRead.Name = "btnLookUpDataRead";
            this.btnLookUpDataRead.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpDataRead.TabIndex = 50;
            this.btnLookUpDataRead.Text = "Read File";
            this.btnLookUpDataRead.UseVisualStyleBackColor = true;
            this.btnLookUpDataRead.Click += new System.EventHandler(this.btnLookUpDataRead_Click);
            // 
            // btnLookUpDataDelete
            // 
            this.btnLookUpDataDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpDataDelete.Location = new System.Drawing.Point(257, 16);
            this.btnLookUpDataDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpDataDelete.Name = "btnLookUpDataDelete";
            this.btnLookUpDataDelete.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpDataDelete.TabIndex = 48;
            this.btnLookUpDataDelete.Text = "Delete";
            this.btnLookUpDataDelete.UseVisualStyleBackColor = true;
            this.btnLookUpDataDelete.Click += new System.EventHandler(this.btnLookUpDataDelete_Click);
            // 
            // btnLookUpDataSave
            // 
            this.btnLookUpDataSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpDataSave.Location = new System.Drawing.Point(135, 16);
            this.btnLookUpDataSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpDataSave.Name = "btnLookUpDataSave";
            this.btnLookUpDataSave.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpDataSave.TabIndex = 47;
            this.btnLookUpDataSave.Text = "Save";
            this.btnLookUpDataSave.UseVisualStyleBackColor = true;
            this.btnLookUpDataSave.Click += new System.EventHandler(this.btnLookUpDataSave_Click);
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
            this.splitContainer15.Panel1.Controls.Add(this.lstLookUpDataParam);
            this.splitContainer15.Panel1.Controls.Add(this.lblLookUpDataParam);
            // 
            // splitContainer15.Panel2
            // 
            this.splitContainer15.Panel2.Controls.Add(this.SpShLookUpData);
            this.splitContainer15.Size = new System.Drawing.Size(1156, 509);
            this.splitContainer15.SplitterDistance = 323;
            this.splitContainer15.SplitterWidth = 5;
            this.splitContainer15.TabIndex = 63;
            // 
            // lstLookUpDataParam
            // 
            this.lstLookUpDataParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLookUpDataParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstLookUpDataParam.FormattingEnabled = true;
            this.lstLookUpDataParam.ItemHeight = 13;
            this.lstLookUpDataParam.Location = new System.Drawing.Point(0, 32);
            this.lstLookUpDataParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstLookUpDataParam.Name = "lstLookUpDataParam";
            this.lstLookUpDataParam.Size = new System.Drawing.Size(321, 475);
            this.lstLookUpDataParam.TabIndex = 46;
            this.lstLookUpDataParam.SelectedIndexChanged += new System.EventHandler(this.lstLookUpDataParam_SelectedIndexChanged);
            // 
            // lblLookUpDataParam
            // 
            this.lblLookUpDataParam.BackColor = System.Drawing.Color.White;
            this.lblLookUpDataParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLookUpDataParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLookUpDataParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLookUpDataParam.Location = new System.Drawing.Point(0, 0);
            this.lblLookUpDataParam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLookUpDataParam.Name = "lblLookUpDataParam";
            this.lblLookUpDataParam.Padding = new System.Windows.Forms.Padding(6);
            this.lblLookUpDataParam.Size = new System.Drawing.Size(321, 32);
            this.lblLookUpDataParam.TabIndex = 62;
            this.lblLookUpDataParam.Text = "Look Up Tables";
            this.lblLookUpDataParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShLookUpData
            // 
            this.SpShLookUpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShLookUpData.Location = new System.Drawing.Point(0, 0);
            this.SpShLookUpData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShLookUpData.Name = "SpShLookUpData";
            this.SpShLookUpData.Size = new System.Drawing.Size(826, 507);
            this.SpShLookUpData.TabIndex = 3;
            this.SpShLookUpData.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShLookUpData_PopupMenuShowing);
            // 
            // tabLookUpDefine
            // 
            this.tabLookUpDefine.BackColor = System.Drawing.Color.White;
            this.tabLookUpDefine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabLookUpDefine.Controls.Add(this.splitContainer8);
            this.tabLookUpDefine.Location = new System.Drawing.Point(4, 24);
            this.tabLookUpDefine.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLookUpDefine.Name = "tabLookUpDefine";
            this.tabLookUpDefine.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLookUpDefine.Size = new System.Drawing.Size(1166, 592);
            this.tabLookUpDefine.TabIndex = 4;
            this.tabLookUpDefine.Text = "Define LookUp Table";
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
            this.splitContainer8.Panel1.Controls.Add(this.btnLookUpTableAddNewDef);
            this.splitContainer8.Panel1.Controls.Add(this.btnLookUpTableCloseDef);
            this.splitContainer8.Panel1.Controls.Add(this.btnLookUpTableDeleteDef);
            this.splitContainer8.Panel1.Controls.Add(this.btnLookUpTableSaveDef);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer8.Size = new System.Drawing.Size(1156, 584);
            this.splitContainer8.SplitterDistance = 70;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 84;
            // 
            // btnLookUpTableAddNewDef
            // 
            this.btnLookUpTableAddNewDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableAddNewDef.Location = new System.Drawing.Point(14, 16);
            this.btnLookUpTableAddNewDef.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableAddNewDef.Name = "btnLookUpTableAddNewDef";
            this.btnLookUpTableAddNewDef.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableAddNewDef.TabIndex = 69;
            this.btnLookUpTableAddNewDef.Text = "New";
            this.btnLookUpTableAddNewDef.UseVisualStyleBackColor = true;
            this.btnLookUpTableAddNewDef.Click += new System.EventHandler(this.btnLookUpTableAddNewDef_Click);
            // 
            // btnLookUpTableCloseDef
            // 
            this.btnLookUpTableCloseDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableCloseDef.Location = new System.Drawing.Point(994, 16);
            this.btnLookUpTableCloseDef.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableCloseDef.Name = "btnLookUpTableCloseDef";
            this.btnLookUpTableCloseDef.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableCloseDef.TabIndex = 72;
            this.btnLookUpTableCloseDef.Text = "Exit";
            this.btnLookUpTableCloseDef.UseVisualStyleBackColor = true;
            this.btnLookUpTableCloseDef.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLookUpTableDeleteDef
            // 
            this.btnLookUpTableDeleteDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableDeleteDef.Location = new System.Drawing.Point(135, 16);
            this.btnLookUpTableDeleteDef.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableDeleteDef.Name = "btnLookUpTableDeleteDef";
            this.btnLookUpTableDeleteDef.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableDeleteDef.TabIndex = 70;
            this.btnLookUpTableDeleteDef.Text = "Delete";
            this.btnLookUpTableDeleteDef.UseVisualStyleBackColor = true;
            this.btnLookUpTableDeleteDef.Click += new System.EventHandler(this.btnLookUpTableDeleteDef_Click);
            // 
            // btnLookUpTableSaveDef
            // 
            this.btnLookUpTableSaveDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableSaveDef.Location = new System.Drawing.Point(872, 16);
            this.btnLookUpTableSaveDef.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableSaveDef.Name = "btnLookUpTableSaveDef";
            this.btnLookUpTableSaveDef.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableSaveDef.TabIndex = 71;
            this.btnLookUpTableSaveDef.Text = "Save";
            this.btnLookUpTableSaveDef.UseVisualStyleBackColor = true;
            this.btnLookUpTableSaveDef.Click += new System.EventHandler(this.btnLookUpTableSaveDef_Click);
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
            this.splitContainer9.Panel1.Controls.Add(this.lstLookUpTableParam);
            this.splitContainer9.Panel1.Controls.Add(this.lblLookUpTableParam);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.splitContainer11);
            this.splitContainer9.Size = new System.Drawing.Size(1156, 509);
            this.splitContainer9.SplitterDistance = 323;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 83;
            // 
            // lstLookUpTableParam
            // 
            this.lstLookUpTableParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLookUpTableParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstLookUpTableParam.FormattingEnabled = true;
            this.lstLookUpTableParam.ItemHeight = 13;
            this.lstLookUpTableParam.Location = new System.Drawing.Point(0, 32);
            this.lstLookUpTableParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstLookUpTableParam.Name = "lstLookUpTableParam";
            this.lstLookUpTableParam.Size = new System.Drawing.Size(321, 475);
            this.lstLookUpTableParam.TabIndex = 62;
            this.lstLookUpTableParam.SelectedIndexChanged += new System.EventHandler(this.lstLookUpTableParam_SelectedIndexChanged);
            // 
            // lblLookUpTableParam
            // 
            this.lblLookUpTableParam.BackColor = System.Drawing.Color.White;
            this.lblLookUpTableParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLookUpTableParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLookUpTableParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLookUpTableParam.Location = new System.Drawing.Point(0, 0);
            this.lblLookUpTableParam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLookUpTableParam.Name = "lblLookUpTableParam";
            this.lblLookUpTableParam.Padding = new System.Windows.Forms.Padding(6);
            this.lblLookUpTableParam.Size = new System.Drawing.Size(321, 32);
            this.lblLookUpTableParam.TabIndex = 61;
            this.lblLookUpTableParam.Text = "Look Up Tables";
            this.lblLookUpTableParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.splitContainer11.Panel1.Controls.Add(this.TVLookUpTableDefine);
            this.splitContainer11.Panel1.Controls.Add(this.lblLookUpTableVarible);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer11.Size = new System.Drawing.Size(828, 509);
            this.splitContainer11.SplitterDistance = 325;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 0;
            // 
            // TVLookUpTableDefine
            // 
            this.TVLookUpTableDefine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLookUpTableDefine.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLookUpTableDefine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVLookUpTableDefine.HideSelection = false;
            this.TVLookUpTableDefine.Location = new System.Drawing.Point(0, 32);
            this.TVLookUpTableDefine.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLookUpTableDefine.Name = "TVLookUpTableDefine";
            this.TVLookUpTableDefine.Size = new System.Drawing.Size(323, 475);
            this.TVLookUpTableDefine.TabIndex = 77;
            this.TVLookUpTableDefine.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLookUpTableDefine.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVLookUpTableDefine_AfterSelect);
            this.TVLookUpTableDefine.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVLookUpTableDefine_NodeMouseDoubleClick);
            // 
            // lblLookUpTableVarible
            // 
            this.lblLookUpTableVarible.BackColor = System.Drawing.Color.White;
            this.lblLookUpTableVarible.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLookUpTableVarible.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLookUpTableVarible.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLookUpTableVarible.Location = new System.Drawing.Point(0, 0);
            this.lblLookUpTableVarible.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLookUpTableVarible.Name = "lblLookUpTableVarible";
            this.lblLookUpTableVarible.Padding = new System.Windows.Forms.Padding(6);
            this.lblLookUpTableVarible.Size = new System.Drawing.Size(323, 32);
            this.lblLookUpTableVarible.TabIndex = 61;
            this.lblLookUpTableVarible.Text = "Variables";
            this.lblLookUpTableVarible.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.btnLookUpTableUpSV);
            this.splitContainer12.Panel1.Controls.Add(this.btnLookUpTableDownSV);
            this.splitContainer12.Panel1.Controls.Add(this.btnLookUpTableMoveSVToV);
            this.splitContainer12.Panel1.Controls.Add(this.btnLookUpTableMoveVToSV);
            this.splitContainer12.Panel1.Controls.Add(this.btnLookUpTableMVariable);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.splitContainer13);
            this.splitContainer12.Size = new System.Drawing.Size(498, 509);
            this.splitContainer12.SplitterDistance = 178;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 0;
            // 
            // btnLookUpTableUpSV
            // 
            this.btnLookUpTableUpSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableUpSV.Location = new System.Drawing.Point(33, 215);
            this.btnLookUpTableUpSV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableUpSV.Name = "btnLookUpTableUpSV";
            this.btnLookUpTableUpSV.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableUpSV.TabIndex = 75;
            this.btnLookUpTableUpSV.Text = "Move Up";
            this.btnLookUpTableUpSV.UseVisualStyleBackColor = true;
            this.btnLookUpTableUpSV.Click += new System.EventHandler(this.btnLookUpTableUpSV_Click);
            // 
            // btnLookUpTableDownSV
            // 
            this.btnLookUpTableDownSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableDownSV.Location = new System.Drawing.Point(33, 256);
            this.btnLookUpTableDownSV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableDownSV.Name = "btnLookUpTableDownSV";
            this.btnLookUpTableDownSV.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableDownSV.TabIndex = 76;
            this.btnLookUpTableDownSV.Text = "Move Down";
            this.btnLookUpTableDownSV.UseVisualStyleBackColor = true;
            this.btnLookUpTableDownSV.Click += new System.EventHandler(this.btnLookUpTableDownSV_Click);
            // 
            // btnLookUpTableMoveSVToV
            // 
            this.btnLookUpTableMoveSVToV.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableMoveSVToV.Location = new System.Drawing.Point(33, 140);
            this.btnLookUpTableMoveSVToV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableMoveSVToV.Name = "btnLookUpTableMoveSVToV";
            this.btnLookUpTableMoveSVToV.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableMoveSVToV.TabIndex = 74;
            this.btnLookUpTableMoveSVToV.Text = "Remove";
            this.btnLookUpTableMoveSVToV.UseVisualStyleBackColor = true;
            this.btnLookUpTableMoveSVToV.Click += new System.EventHandler(this.btnLookUpTableMoveSVToV_Click);
            // 
            // btnLookUpTableMoveVToSV
            // 
            this.btnLookUpTableMoveVToSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableMoveVToSV.Location = new System.Drawing.Point(33, 98);
            this.btnLookUpTableMoveVToSV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableMoveVToSV.Name = "btnLookUpTableMoveVToSV";
            this.btnLookUpTableMoveVToSV.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableMoveVToSV.TabIndex = 73;
            this.btnLookUpTableMoveVToSV.Text = "Add";
            this.btnLookUpTableMoveVToSV.UseVisualStyleBackColor = true;
            this.btnLookUpTableMoveVToSV.Click += new System.EventHandler(this.btnLookUpTableMoveVToSV_Click);
            // 
            // btnLookUpTableMVariable
            // 
            this.btnLookUpTableMVariable.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookUpTableMVariable.Location = new System.Drawing.Point(33, 14);
            this.btnLookUpTableMVariable.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLookUpTableMVariable.Name = "btnLookUpTableMVariable";
            this.btnLookUpTableMVariable.Size = new System.Drawing.Size(114, 35);
            this.btnLookUpTableMVariable.TabIndex = 78;
            this.btnLookUpTableMVariable.Text = "Add";
            this.btnLookUpTableMVariable.UseVisualStyleBackColor = true;
            this.btnLookUpTableMVariable.Click += new System.EventHandler(this.btnLookUpTableMVariable_Click);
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
            this.splitContainer13.Panel1.Controls.Add(this.lblLookUpTableMasterVarible);
            this.splitContainer13.Panel1.Controls.Add(this.txtLookUpTableMasterVarible);
            this.splitContainer13.Panel1.Padding = new System.Windows.Forms.Padding(6);
            // 
            // splitContainer13.Panel2
            // 
            this.splitContainer13.Panel2.Controls.Add(this.lstLookUpTableSelV);
            this.splitContainer13.Panel2.Controls.Add(this.lblLookUpTableSelectedVarible);
            this.splitContainer13.Size = new System.Drawing.Size(315, 509);
            this.splitContainer13.SplitterDistance = 69;
            this.splitContainer13.SplitterWidth = 5;
            this.splitContainer13.TabIndex = 0;
            // 
            // lblLookUpTableMasterVarible
            // 
            this.lblLookUpTableMasterVarible.AutoSize = true;
            this.lblLookUpTableMasterVarible.BackColor = System.Drawing.Color.White;
            this.lblLookUpTableMasterVarible.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLookUpTableMasterVarible.Location = new System.Drawing.Point(9, 21);
            this.lblLookUpTableMasterVarible.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLookUpTableMasterVarible.Name = "lblLookUpTableMasterVarible";
            this.lblLookUpTableMasterVarible.Size = new System.Drawing.Size(80, 13);
            this.lblLookUpTableMasterVarible.TabIndex = 63;
            this.lblLookUpTableMasterVarible.Text = "Master Variable";
            this.lblLookUpTableMasterVarible.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLookUpTableMasterVarible
            // 
            this.txtLookUpTableMasterVarible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtLookUpTableMasterVarible.Location = new System.Drawing.Point(6, 38);
            this.txtLookUpTableMasterVarible.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLookUpTableMasterVarible.Name = "txtLookUpTableMasterVarible";
            this.txtLookUpTableMasterVarible.Size = new System.Drawing.Size(301, 23);
            this.txtLookUpTableMasterVarible.TabIndex = 64;
            // 
            // lstLookUpTableSelV
            // 
            this.lstLookUpTableSelV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLookUpTableSelV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstLookUpTableSelV.FormattingEnabled = true;
            this.lstLookUpTableSelV.ItemHeight = 13;
            this.lstLookUpTableSelV.Location = new System.Drawing.Point(0, 32);
            this.lstLookUpTableSelV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstLookUpTableSelV.Name = "lstLookUpTableSelV";
            this.lstLookUpTableSelV.Size = new System.Drawing.Size(313, 401);
            this.lstLookUpTableSelV.TabIndex = 79;
            // 
            // lblLookUpTableSelectedVarible
            // 
            this.lblLookUpTableSelectedVarible.BackColor = System.Drawing.Color.White;
            this.lblLookUpTableSelectedVarible.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLookUpTableSelectedVarible.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLookUpTableSelectedVarible.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLookUpTableSelectedVarible.Location = new System.Drawing.Point(0, 0);
            this.lblLookUpTableSelectedVarible.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLookUpTableSelectedVarible.Name = "lblLookUpTableSelectedVarible";
            this.lblLookUpTableSelectedVarible.Padding = new System.Windows.Forms.Padding(6);
            this.lblLookUpTableSelectedVarible.Size = new System.Drawing.Size(313, 32);
            this.lblLookUpTableSelectedVarible.TabIndex = 66;
            this.lblLookUpTableSelectedVarible.Text = "Child Variables";
            this.lblLookUpTableSelectedVarible.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabSingle
            // 
            this.tabSingle.BackColor = System.Drawing.Color.White;
            this.tabSingle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSingle.Controls.Add(this.splitContainer6);
            this.tabSingle.Location = new System.Drawing.Point(4, 24);
            this.tabSingle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSingle.Name = "tabSingle";
            this.tabSingle.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSingle.Size = new System.Drawing.Size(1166, 592);
            this.tabSingle.TabIndex = 2;
            this.tabSingle.Text = "Variable Data Single CH";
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
            this.splitContainer6.Panel1.Controls.Add(this.txtVariSingleCurCH);
            this.splitContainer6.Panel1.Controls.Add(this.btnVariSinglePre);
            this.splitContainer6.Panel1.Controls.Add(this.btnVariSingleNext);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer6.Size = new System.Drawing.Size(1156, 584);
            this.splitContainer6.SplitterDistance = 70;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 53;
            // 
            // txtVariSingleCurCH
            // 
            this.txtVariSingleCurCH.BackColor = System.Drawing.Color.White;
            this.txtVariSingleCurCH.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVariSingleCurCH.ForeColor = System.Drawing.Color.Black;
            this.txtVariSingleCurCH.Location = new System.Drawing.Point(382, 24);
            this.txtVariSingleCurCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVariSingleCurCH.Name = "txtVariSingleCurCH";
            this.txtVariSingleCurCH.Size = new System.Drawing.Size(145, 19);
            this.txtVariSingleCurCH.TabIndex = 47;
            this.txtVariSingleCurCH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVariSingleCurCH.TextChanged += new System.EventHandler(this.txtKmNoVSingle_TextChanged);
            this.txtVariSingleCurCH.DoubleClick += new System.EventHandler(this.txtVariSingleCurCH_DoubleClick);
            // 
            // btnVariSinglePre
            // 
            this.btnVariSinglePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVariSinglePre.Location = new System.Drawing.Point(328, 22);
            this.btnVariSinglePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnVariSinglePre.Name = "btnVariSinglePre";
            this.btnVariSinglePre.Size = new System.Drawing.Size(46, 23);
            this.btnVariSinglePre.TabIndex = 45;
            this.btnVariSinglePre.Text = "<";
            this.btnVariSinglePre.UseVisualStyleBackColor = true;
            this.btnVariSinglePre.Click += new System.EventHandler(this.btnVariSinglePre_Click);
            // 
            // btnVariSingleNext
            // 
            this.btnVariSingleNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVariSingleNext.Location = new System.Drawing.Point(536, 22);
            this.btnVariSingleNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnVariSingleNext.Name = "btnVariSingleNext";
            this.btnVariSingleNext.Size = new System.Drawing.Size(46, 23);
            this.btnVariSingleNext.TabIndex = 46;
            this.btnVariSingleNext.Text = ">";
            this.btnVariSingleNext.UseVisualStyleBackColor = true;
            this.btnVariSingleNext.Click += new System.EventHandler(this.btnVariSingleNext_Click);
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
            this.splitContainer7.Panel1.Controls.Add(this.TVSingleParam);
            this.splitContainer7.Panel1.Controls.Add(this.lblVariSingleParam);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.SpShSingle);
            this.splitContainer7.Size = new System.Drawing.Size(1156, 509);
            this.splitContainer7.SplitterDistance = 323;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 52;
            // 
            // TVSingleParam
            // 
            this.TVSingleParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSingleParam.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSingleParam.HideSelection = false;
            this.TVSingleParam.Location = new System.Drawing.Point(0, 32);
            this.TVSingleParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVSingleParam.Name = "TVSingleParam";
            this.TVSingleParam.Size = new System.Drawing.Size(321, 475);
            this.TVSingleParam.TabIndex = 51;
            this.TVSingleParam.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblVariSingleParam
            // 
            this.lblVariSingleParam.BackColor = System.Drawing.Color.White;
            this.lblVariSingleParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVariSingleParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVariSingleParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVariSingleParam.Location = new System.Drawing.Point(0, 0);
            this.lblVariSingleParam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVariSingleParam.Name = "lblVariSingleParam";
            this.lblVariSingleParam.Padding = new System.Windows.Forms.Padding(6);
            this.lblVariSingleParam.Size = new System.Drawing.Size(321, 32);
            this.lblVariSingleParam.TabIndex = 50;
            this.lblVariSingleParam.Text = "Parameters";
            this.lblVariSingleParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShSingle
            // 
            this.SpShSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShSingle.Location = new System.Drawing.Point(0, 0);
            this.SpShSingle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShSingle.Name = "SpShSingle";
            this.SpShSingle.Size = new System.Drawing.Size(826, 507);
            this.SpShSingle.TabIndex = 2;
            this.SpShSingle.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShSingle_PopupMenuShowing);
            // 
            // tabRange
            // 
            this.tabRange.BackColor = System.Drawing.Color.White;
            this.tabRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRange.Controls.Add(this.splitContainer24);
            this.tabRange.Location = new System.Drawing.Point(4, 24);
            this.tabRange.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRange.Name = "tabRange";
            this.tabRange.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRange.Size = new System.Drawing.Size(1166, 592);
            this.tabRange.TabIndex = 1;
            this.tabRange.Text = "Range Based Data";
            // 
            // splitContainer24
            // 
            this.splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer24.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer24.IsSplitterFixed = true;
            this.splitContainer24.Location = new System.Drawing.Point(4, 3);
            this.splitContainer24.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer24.Name = "splitContainer24";
            this.splitContainer24.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer24.Panel1
            // 
            this.splitContainer24.Panel1.Controls.Add(this.btnRangeReadFile);
            this.splitContainer24.Panel1.Controls.Add(this.btnRangeDeleteAll);
            this.splitContainer24.Panel1.Controls.Add(this.btnRangeInterpolate);
            this.splitContainer24.Panel1.Controls.Add(this.btnRangeExit);
            this.splitContainer24.Panel1.Controls.Add(this.btnRangeSaveV);
            // 
            // splitContainer24.Panel2
            // 
            this.splitContainer24.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer24.Size = new System.Drawing.Size(1156, 584);
            this.splitContainer24.SplitterDistance = 70;
            this.splitContainer24.SplitterWidth = 5;
            this.splitContainer24.TabIndex = 65;
            // 
            // btnRangeReadFile
            // 
            this.btnRangeReadFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRangeReadFile.Location = new System.Drawing.Point(378, 16);
            this.btnRangeReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRangeReadFile.Name = "btnRangeReadFile";
            this.btnRangeReadFile.Size = new System.Drawing.Size(114, 35);
            this.btnRangeReadFile.TabIndex = 64;
            this.btnRangeReadFile.Text = "Read File";
            this.btnRangeReadFile.UseVisualStyleBackColor = true;
            this.btnRangeReadFile.Click += new System.EventHandler(this.MSRangeReadFromFile_Click);
            // 
            // btnRangeDeleteAll
            // 
            this.btnRangeDeleteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRangeDeleteAll.Location = new System.Drawing.Point(257, 16);
            this.btnRangeDeleteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRangeDeleteAll.Name = "btnRangeDeleteAll";
            this.btnRangeDeleteAll.Size = new System.Drawing.Size(114, 35);
            this.btnRangeDeleteAll.TabIndex = 63;
            this.btnRangeDeleteAll.Text = "Delete All";
            this.btnRangeDeleteAll.UseVisualStyleBackColor = true;
            this.btnRangeDeleteAll.Click += new System.EventHandler(this.btnRangeDeleteAll_Click);
            // 
            // btnRangeInterpolate
            // 
            this.btnRangeInterpolate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRangeInterpolate.Location = new System.Drawing.Point(135, 16);
            this.btnRangeInterpolate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRangeInterpolate.Name = "btnRangeInterpolate";
            this.btnRangeInterpolate.Size = new System.Drawing.Size(114, 35);
            this.btnRangeInterpolate.TabIndex = 62;
            this.btnRangeInterpolate.Text = "Interpolate";
            this.btnRangeInterpolate.UseVisualStyleBackColor = true;
            this.btnRangeInterpolate.Click += new System.EventHandler(this.btnRangeInterpolate_Click);
            // 
            // btnRangeExit
            // 
            this.btnRangeExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRangeExit.Location = new System.Drawing.Point(994, 16);
            this.btnRangeExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRangeExit.Name = "btnRangeExit";
            this.btnRangeExit.Size = new System.Drawing.Size(114, 35);
            this.btnRangeExit.TabIndex = 61;
            this.btnRangeExit.Text = "Exit";
            this.btnRangeExit.UseVisualStyleBackColor = true;
            this.btnRangeExit.Click += new System.EventHandler(this.btnRangeExit_Click);
            // 
            // btnRangeSaveV
            // 
            this.btnRangeSaveV.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRangeSaveV.Location = new System.Drawing.Point(14, 16);
            this.btnRangeSaveV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRangeSaveV.Name = "btnRangeSaveV";
            this.btnRangeSaveV.Size = new System.Drawing.Size(114, 35);
            this.btnRangeSaveV.TabIndex = 60;
            this.btnRangeSaveV.Text = "Save";
            this.btnRangeSaveV.UseVisualStyleBackColor = true;
            this.btnRangeSaveV.Click += new System.EventHandler(this.btnRangeSaveV_Click);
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
            this.splitContainer3.Panel1.Controls.Add(this.TVRangeParam);
            this.splitContainer3.Panel1.Controls.Add(this.lblRangeParam);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.SpShRBD);
            this.splitContainer3.Size = new System.Drawing.Size(1156, 509);
            this.splitContainer3.SplitterDistance = 323;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 64;
            // 
            // TVRangeParam
            // 
            this.TVRangeParam.CheckBoxes = true;
            this.TVRangeParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVRangeParam.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRangeParam.HideSelection = false;
            this.TVRangeParam.Location = new System.Drawing.Point(0, 32);
            this.TVRangeParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVRangeParam.Name = "TVRangeParam";
            this.TVRangeParam.Size = new System.Drawing.Size(321, 475);
            this.TVRangeParam.TabIndex = 62;
            this.TVRangeParam.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TVRangeParam_AfterCheck);
            this.TVRangeParam.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRangeParam.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRangeParam_AfterSelect);
            // 
            // lblRangeParam
            // 
            this.lblRangeParam.BackColor = System.Drawing.Color.White;
            this.lblRangeParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRangeParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRangeParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRangeParam.Location = new System.Drawing.Point(0, 0);
            this.lblRangeParam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRangeParam.Name = "lblRangeParam";
            this.lblRangeParam.Padding = new System.Windows.Forms.Padding(6);
            this.lblRangeParam.Size = new System.Drawing.Size(321, 32);
            this.lblRangeParam.TabIndex = 55;
            this.lblRangeParam.Text = "Parameters";
            this.lblRangeParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShRBD
            // 
            this.SpShRBD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShRBD.Location = new System.Drawing.Point(0, 0);
            this.SpShRBD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShRBD.Name = "SpShRBD";
            this.SpShRBD.Size = new System.Drawing.Size(826, 507);
            this.SpShRBD.TabIndex = 0;
            this.SpShRBD.Text = "spreadsheetControl1";
            this.SpShRBD.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShRBD_PopupMenuShowing);
            // 
            // tabCh
            // 
            this.tabCh.BackColor = System.Drawing.Color.White;
            this.tabCh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCh.Controls.Add(this.splitContainer4);
            this.tabCh.Location = new System.Drawing.Point(4, 24);
            this.tabCh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabCh.Name = "tabCh";
            this.tabCh.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabCh.Size = new System.Drawing.Size(1166, 592);
            this.tabCh.TabIndex = 0;
            this.tabCh.Text = "Chainage Wise Data";
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(4, 3);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.btnCHExtrapolate);
            this.splitContainer4.Panel1.Controls.Add(this.btnCHShowAll);
            this.splitContainer4.Panel1.Controls.Add(this.btnCHInterpolate);
            this.splitContainer4.Panel1.Controls.Add(this.btnCHFillBlanks);
            this.splitContainer4.Panel1.Controls.Add(this.btnCHExit);
            this.splitContainer4.Panel1.Controls.Add(this.btnCHReadFromFile);
            this.splitContainer4.Panel1.Controls.Add(this.btnCHDelete);
            this.splitContainer4.Panel1.Controls.Add(this.btnCHSave);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Size = new System.Drawing.Size(1156, 584);
            this.splitContainer4.SplitterDistance = 70;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 66;
            // 
            // btnCHExtrapolate
            // 
            this.btnCHExtrapolate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHExtrapolate.Location = new System.Drawing.Point(499, 16);
            this.btnCHExtrapolate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHExtrapolate.Name = "btnCHExtrapolate";
            this.btnCHExtrapolate.Size = new System.Drawing.Size(114, 35);
            this.btnCHExtrapolate.TabIndex = 62;
            this.btnCHExtrapolate.Text = "Extrapolate";
            this.btnCHExtrapolate.UseVisualStyleBackColor = true;
            this.btnCHExtrapolate.Click += new System.EventHandler(this.btnCHExtrapolate_Click);
            // 
            // btnCHShowAll
            // 
            this.btnCHShowAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHShowAll.Location = new System.Drawing.Point(742, 16);
            this.btnCHShowAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHShowAll.Name = "btnCHShowAll";
            this.btnCHShowAll.Size = new System.Drawing.Size(114, 35);
            this.btnCHShowAll.TabIndex = 61;
            this.btnCHShowAll.Text = "Show All";
            this.btnCHShowAll.UseVisualStyleBackColor = true;
            this.btnCHShowAll.Click += new System.EventHandler(this.btnCHShowAll_Click);
            // 
            // btnCHInterpolate
            // 
            this.btnCHInterpolate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHInterpolate.Location = new System.Drawing.Point(378, 16);
            this.btnCHInterpolate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHInterpolate.Name = "btnCHInterpolate";
            this.btnCHInterpolate.Size = new System.Drawing.Size(114, 35);
            this.btnCHInterpolate.TabIndex = 59;
            this.btnCHInterpolate.Text = "Interpolate";
            this.btnCHInterpolate.UseVisualStyleBackColor = true;
            this.btnCHInterpolate.Click += new System.EventHandler(this.btnCHInterpolate_Click);
            // 
            // btnCHFillBlanks
            // 
            this.btnCHFillBlanks.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHFillBlanks.Location = new System.Drawing.Point(621, 16);
            this.btnCHFillBlanks.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHFillBlanks.Name = "btnCHFillBlanks";
            this.btnCHFillBlanks.Size = new System.Drawing.Size(114, 35);
            this.btnCHFillBlanks.TabIndex = 60;
            this.btnCHFillBlanks.Text = "Fill Blank";
            this.btnCHFillBlanks.UseVisualStyleBackColor = true;
            this.btnCHFillBlanks.Click += new System.EventHandler(this.btnCHFillBlanks_Click);
            // 
            // btnCHExit
            // 
            this.btnCHExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHExit.Location = new System.Drawing.Point(994, 16);
            this.btnCHExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHExit.Name = "btnCHExit";
            this.btnCHExit.Size = new System.Drawing.Size(114, 35);
            this.btnCHExit.TabIndex = 39;
            this.btnCHExit.Text = "Exit";
            this.btnCHExit.UseVisualStyleBackColor = true;
            this.btnCHExit.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCHReadFromFile
            // 
            this.btnCHReadFromFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHReadFromFile.Location = new System.Drawing.Point(14, 16);
            this.btnCHReadFromFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHReadFromFile.Name = "btnCHReadFromFile";
            this.btnCHReadFromFile.Size = new System.Drawing.Size(114, 35);
            this.btnCHReadFromFile.TabIndex = 40;
            this.btnCHReadFromFile.Text = "Read File";
            this.btnCHReadFromFile.UseVisualStyleBackColor = true;
            this.btnCHReadFromFile.Click += new System.EventHandler(this.btnCHReadFromFileData_Click);
            // 
            // btnCHDelete
            // 
            this.btnCHDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHDelete.Location = new System.Drawing.Point(257, 16);
            this.btnCHDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHDelete.Name = "btnCHDelete";
            this.btnCHDelete.Size = new System.Drawing.Size(114, 35);
            this.btnCHDelete.TabIndex = 35;
            this.btnCHDelete.Text = "Delete Selected";
            this.btnCHDelete.UseVisualStyleBackColor = true;
            this.btnCHDelete.Click += new System.EventHandler(this.btnCHDelete_Click);
            // 
            // btnCHSave
            // 
            this.btnCHSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHSave.Location = new System.Drawing.Point(135, 16);
            this.btnCHSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHSave.Name = "btnCHSave";
            this.btnCHSave.Size = new System.Drawing.Size(114, 35);
            this.btnCHSave.TabIndex = 33;
            this.btnCHSave.Text = "Save";
            this.btnCHSave.UseVisualStyleBackColor = true;
            this.btnCHSave.Click += new System.EventHandler(this.btnCHSave_Click);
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
            this.splitContainer5.Panel1.Controls.Add(this.TVCHParam);
            this.splitContainer5.Panel1.Controls.Add(this.lblCHParam);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.SpShCH);
            this.splitContainer5.Size = new System.Drawing.Size(1156, 509);
            this.splitContainer5.SplitterDistance = 323;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 65;
            // 
            // TVCHParam
            // 
            this.TVCHParam.CheckBoxes = true;
            this.TVCHParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVCHParam.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVCHParam.HideSelection = false;
            this.TVCHParam.Location = new System.Drawing.Point(0, 32);
            this.TVCHParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVCHParam.Name = "TVCHParam";
            this.TVCHParam.Size = new System.Drawing.Size(321, 475);
            this.TVCHParam.TabIndex = 42;
            this.TVCHParam.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TVCHParam_AfterCheck);
            this.TVCHParam.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVCHParam.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVCHParam_AfterSelect);
            // 
            // lblCHParam
            // 
            this.lblCHParam.BackColor = System.Drawing.Color.White;
            this.lblCHParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCHParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCHParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCHParam.Location = new System.Drawing.Point(0, 0);
            this.lblCHParam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCHParam.Name = "lblCHParam";
            this.lblCHParam.Padding = new System.Windows.Forms.Padding(6);
            this.lblCHParam.Size = new System.Drawing.Size(321, 32);
            this.lblCHParam.TabIndex = 42;
            this.lblCHParam.Text = "Parameters";
            this.lblCHParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShCH
            // 
            this.SpShCH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShCH.Location = new System.Drawing.Point(0, 0);
            this.SpShCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShCH.Name = "SpShCH";
            this.SpShCH.Size = new System.Drawing.Size(826, 507);
            this.SpShCH.TabIndex = 1;
            this.SpShCH.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShCH_PopupMenuShowing);
            // 
            // tabDeclare
            // 
            this.tabDeclare.BackColor = System.Drawing.Color.White;
            this.tabDeclare.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDeclare.Controls.Add(this.splitContainer23);
            this.tabDeclare.Location = new System.Drawing.Point(4, 24);
            this.tabDeclare.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDeclare.Name = "tabDeclare";
            this.tabDeclare.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDeclare.Size = new System.Drawing.Size(1166, 592);
            this.tabDeclare.TabIndex = 3;
            this.tabDeclare.Text = "Declare";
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
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareDelAllGrpMember);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareWrite);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareRead);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareSaveGr);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareExit);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareMoveDown);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareMasterParameter);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareSave);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareUpdate);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareDelete);
            this.splitContainer23.Panel1.Controls.Add(this.btnDeclareMoveUp);
            // 
            // splitContainer23.Panel2
            // 
            this.splitContainer23.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer23.Size = new System.Drawing.Size(1156, 584);
            this.splitContainer23.SplitterDistance = 70;
            this.splitContainer23.SplitterWidth = 5;
            this.splitContainer23.TabIndex = 57;
            // 
            // btnDeclareDelAllGrpMember
            // 
            this.btnDeclareDelAllGrpMember.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareDelAllGrpMember.Location = new System.Drawing.Point(966, 16);
            this.btnDeclareDelAllGrpMember.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareDelAllGrpMember.Name = "btnDeclareDelAllGrpMember";
            this.btnDeclareDelAllGrpMember.Size = new System.Drawing.Size(114, 35);
            this.btnDeclareDelAllGrpMember.TabIndex = 58;
            this.btnDeclareDelAllGrpMember.Text = "Del All Grp Members";
            this.btnDeclareDelAllGrpMember.UseVisualStyleBackColor = true;
            this.btnDeclareDelAllGrpMember.Click += new System.EventHandler(this.btnDeclareDelAllGrpMember_Click);
            // 
            // btnDeclareWrite
            // 
            this.btnDeclareWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareWrite.Location = new System.Drawing.Point(621, 16);
            this.btnDeclareWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareWrite.Name = "btnDeclareWrite";
            this.btnDeclareWrite.Size = new System.Drawing.Size(114, 35);
            this.btnDeclareWrite.TabIndex = 60;
            this.btnDeclareWrite.Text = "Write File";
            this.btnDeclareWrite.UseVisualStyleBackColor = true;
            this.btnDeclareWrite.Click += new System.EventHandler(this.btnDeclareWrite_Click);
            // 
            // btnDeclareRead
            // 
            this.btnDeclareRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareRead.Location = new System.Drawing.Point(499, 16);
            this.btnDeclareRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareRead.Name = "btnDeclareRead";
            this.btnDeclareRead.Size = new System.Drawing.Size(114, 35);
            this.btnDeclareRead.TabIndex = 59;
            this.btnDeclareRead.Text = "Read File";
            this.btnDeclareRead.UseVisualStyleBackColor = true;
            this.btnDeclareRead.Click += new System.EventHandler(this.btnDeclareRead_Click);
            // 
            // btnDeclareSaveGr
            // 
            this.btnDeclareSaveGr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareSaveGr.Location = new System.Drawing.Point(135, 16);
            this.btnDeclareSaveGr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareSaveGr.Name = "btnDeclareSaveGr";
            this.btnDeclareSaveGr.Size = new System.Drawing.Size(114, 35);
            this.btnDeclareSaveGr.TabIndex = 56;
            this.btnDeclareSaveGr.Text = "Save Grp";
            this.btnDeclareSaveGr.UseVisualStyleBackColor = true;
            this.btnDeclareSaveGr.Click += new System.EventHandler(this.btnDeclareSaveGr_Click);
            // 
            // btnDeclareExit
            // 
            this.btnDeclareExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDeclareExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareExit.Location = new System.Drawing.Point(1088, 16);
            this.btnDeclareExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareExit.Name = "btnDeclareExit";
            this.btnDeclareExit.Size = new System.Drawing.Size(43, 35);
            this.btnDeclareExit.TabIndex = 22;
            this.btnDeclareExit.Text = "X";
            this.btnDeclareExit.UseVisualStyleBackColor = true;
            this.btnDeclareExit.Click += new System.EventHandler(this.btnDeclareExit_Click);
            // 
            // btnDeclareMoveDown
            // 
            this.btnDeclareMoveDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareMoveDown.Location = new System.Drawing.Point(793, 16);
            this.btnDeclareMoveDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareMoveDown.Name = "btnDeclareMoveDown";
            this.btnDeclareMoveDown.Size = new System.Drawing.Size(43, 35);
            this.btnDeclareMoveDown.TabIndex = 31;
            this.btnDeclareMoveDown.Text = "\\/";
            this.btnDeclareMoveDown.UseVisualStyleBackColor = true;
            this.btnDeclareMoveDown.Click += new System.EventHandler(this.btnDeclareMoveDown_Click);
            // 
            // btnDeclareMasterParameter
            // 
            this.btnDeclareMasterParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareMasterParameter.Location = new System.Drawing.Point(844, 16);
            this.btnDeclareMasterParameter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareMasterParameter.Name = "btnDeclareMasterParameter";
            this.btnDeclareMasterParameter.Size = new System.Drawing.Size(114, 35);
            this.btnDeclareMasterParameter.TabIndex = 57;
            this.btnDeclareMasterParameter.Text = "Master Parameters";
            this.btnDeclareMasterParameter.UseVisualStyleBackColor = true;
            this.btnDeclareMasterParameter.Click += new System.EventHandler(this.btnDeclareMasterParameter_Click);
            // 
            // btnDeclareSave
            // 
            this.btnDeclareSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareSave.Location = new System.Drawing.Point(14, 16);
            this.btnDeclareSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareSave.Name = "btnDeclareSave";
            this.btnDeclareSave.Size = new System.Drawing.Size(114, 35);
            this.btnDeclareSave.TabIndex = 19;
            this.btnDeclareSave.Text = "Save";
            this.btnDeclareSave.UseVisualStyleBackColor = true;
            this.btnDeclareSave.Click += new System.EventHandler(this.btnDeclareSave_Click);
            // 
            // btnDeclareUpdate
            // 
            this.btnDeclareUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareUpdate.Location = new System.Drawing.Point(257, 16);
            this.btnDeclareUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareUpdate.Name = "btnDeclareUpdate";
            this.btnDeclareUpdate.Size = new System.Drawing.Size(114, 35);
            this.btnDeclareUpdate.TabIndex = 20;
            this.btnDeclareUpdate.Text = "Update";
            this.btnDeclareUpdate.UseVisualStyleBackColor = true;
            this.btnDeclareUpdate.Click += new System.EventHandler(this.btnDeclareUpdate_Click);
            // 
            // btnDeclareDelete
            // 
            this.btnDeclareDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareDelete.Location = new System.Drawing.Point(378, 16);
            this.btnDeclareDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareDelete.Name = "btnDeclareDelete";
            this.btnDeclareDelete.Size = new System.Drawing.Size(114, 35);
            this.btnDeclareDelete.TabIndex = 21;
            this.btnDeclareDelete.Text = "Delete";
            this.btnDeclareDelete.UseVisualStyleBackColor = true;
            this.btnDeclareDelete.Click += new System.EventHandler(this.btnDeclareDelete_Click);
            // 
            // btnDeclareMoveUp
            // 
            this.btnDeclareMoveUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclareMoveUp.Location = new System.Drawing.Point(743, 16);
            this.btnDeclareMoveUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDeclareMoveUp.Name = "btnDeclareMoveUp";
            this.btnDeclareMoveUp.Size = new System.Drawing.Size(43, 35);
            this.btnDeclareMoveUp.TabIndex = 30;
            this.btnDeclareMoveUp.Text = "/\\";
            this.btnDeclareMoveUp.UseVisualStyleBackColor = true;
            this.btnDeclareMoveUp.Click += new System.EventHandler(this.btnDeclareMoveUp_Click);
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
            this.splitContainer2.Panel1.Controls.Add(this.TVDeclareParam);
            this.splitContainer2.Panel1.Controls.Add(this.lblDeclareParam);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.txtDeclareName);
            this.splitContainer2.Panel2.Controls.Add(this.lblName);
            this.splitContainer2.Panel2.Controls.Add(this.lblValue);
            this.splitContainer2.Panel2.Controls.Add(this.txtDeclareValue);
            this.splitContainer2.Size = new System.Drawing.Size(1156, 509);
            this.splitContainer2.SplitterDistance = 323;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 56;
            // 
            // TVDeclareParam
            // 
            this.TVDeclareParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDeclareParam.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDeclareParam.HideSelection = false;
            this.TVDeclareParam.Location = new System.Drawing.Point(0, 32);
            this.TVDeclareParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVDeclareParam.Name = "TVDeclareParam";
            this.TVDeclareParam.Size = new System.Drawing.Size(321, 475);
            this.TVDeclareParam.TabIndex = 18;
            this.TVDeclareParam.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDeclareParam.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDeclareParam_AfterSelect);
            // 
            // lblDeclareParam
            // 
            this.lblDeclareParam.BackColor = System.Drawing.Color.White;
            this.lblDeclareParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeclareParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDeclareParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeclareParam.Location = new System.Drawing.Point(0, 0);
            this.lblDeclareParam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeclareParam.Name = "lblDeclareParam";
            this.lblDeclareParam.Padding = new System.Windows.Forms.Padding(6);
            this.lblDeclareParam.Size = new System.Drawing.Size(321, 32);
            this.lblDeclareParam.TabIndex = 55;
            this.lblDeclareParam.Text = "Parameters";
            this.lblDeclareParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDeclareName
            // 
            this.txtDeclareName.Location = new System.Drawing.Point(22, 32);
            this.txtDeclareName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDeclareName.Name = "txtDeclareName";
            this.txtDeclareName.Size = new System.Drawing.Size(392, 23);
            this.txtDeclareName.TabIndex = 26;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.White;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(26, 15);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 25;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.BackColor = System.Drawing.Color.White;
            this.lblValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.Location = new System.Drawing.Point(26, 73);
            this.lblValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(71, 13);
            this.lblValue.TabIndex = 28;
            this.lblValue.Text = "Default Value";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeclareValue
            // 
            this.txtDeclareValue.Location = new System.Drawing.Point(22, 91);
            this.txtDeclareValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDeclareValue.Name = "txtDeclareValue";
            this.txtDeclareValue.Size = new System.Drawing.Size(392, 23);
            this.txtDeclareValue.TabIndex = 29;
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabDeclare);
            this.TC.Controls.Add(this.tabRange);
            this.TC.Controls.Add(this.tabCh);
            this.TC.Controls.Add(this.tabSingle);
            this.TC.Controls.Add(this.tabLookUpDefine);
            this.TC.Controls.Add(this.tabLookUpData);
            this.TC.Controls.Add(this.tabAN);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1174, 620);
            this.TC.TabIndex = 46;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabAN
            // 
            this.tabAN.BackColor = System.Drawing.Color.White;
            this.tabAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabAN.Controls.Add(this.splitContainer16);
            this.tabAN.Location = new System.Drawing.Point(4, 24);
            this.tabAN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAN.Name = "tabAN";
            this.tabAN.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAN.Size = new System.Drawing.Size(1166, 592);
            this.tabAN.TabIndex = 7;
            this.tabAN.Text = "Alpha-Numeric";
            // 
            // splitContainer16
            // 
            this.splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer16.IsSplitterFixed = true;
            this.splitContainer16.Location = new System.Drawing.Point(4, 3);
            this.splitContainer16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer16.Name = "splitContainer16";
            // 
            // splitContainer16.Panel1
            // 
            this.splitContainer16.Panel1.Controls.Add(this.splitContainer25);
            // 
            // splitContainer16.Panel2
            // 
            this.splitContainer16.Panel2.Controls.Add(this.splitContainer22);
            this.splitContainer16.Size = new System.Drawing.Size(1156, 584);
            this.splitContainer16.SplitterDistance = 583;
            this.splitContainer16.SplitterWidth = 5;
            this.splitContainer16.TabIndex = 62;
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
            this.splitContainer25.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer25.Panel1
            // 
            this.splitContainer25.Panel1.Controls.Add(this.btnANDelete);
            this.splitContainer25.Panel1.Controls.Add(this.btnANUp);
            this.splitContainer25.Panel1.Controls.Add(this.btnANDown);
            this.splitContainer25.Panel1.Controls.Add(this.btnANSave);
            this.splitContainer25.Panel1.Controls.Add(this.btnANUpdate);
            // 
            // splitContainer25.Panel2
            // 
            this.splitContainer25.Panel2.Controls.Add(this.splitContainer14);
            this.splitContainer25.Size = new System.Drawing.Size(583, 584);
            this.splitContainer25.SplitterDistance = 70;
            this.splitContainer25.SplitterWidth = 5;
            this.splitContainer25.TabIndex = 0;
            // 
            // btnANDelete
            // 
            this.btnANDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANDelete.Location = new System.Drawing.Point(257, 16);
            this.btnANDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnANDelete.Name = "btnANDelete";
            this.btnANDelete.Size = new System.Drawing.Size(114, 35);
            this.btnANDelete.TabIndex = 21;
            this.btnANDelete.Text = "Delete";
            this.btnANDelete.UseVisualStyleBackColor = true;
            this.btnANDelete.Click += new System.EventHandler(this.btnANDelete_Click);
            // 
            // btnANUp
            // 
            this.btnANUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANUp.Location = new System.Drawing.Point(385, 16);
            this.btnANUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnANUp.Name = "btnANUp";
            this.btnANUp.Size = new System.Drawing.Size(46, 35);
            this.btnANUp.TabIndex = 30;
            this.btnANUp.Text = "/\\";
            this.btnANUp.UseVisualStyleBackColor = true;
            this.btnANUp.Click += new System.EventHandler(this.btnANUp_Click);
            // 
            // btnANDown
            // 
            this.btnANDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANDown.Location = new System.Drawing.Point(438, 16);
            this.btnANDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnANDown.Name = "btnANDown";
            this.btnANDown.Size = new System.Drawing.Size(40, 35);
            this.btnANDown.TabIndex = 31;
            this.btnANDown.Text = "\\/";
            this.btnANDown.UseVisualStyleBackColor = true;
            this.btnANDown.Click += new System.EventHandler(this.btnANDown_Click);
            // 
            // btnANSave
            // 
            this.btnANSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANSave.Location = new System.Drawing.Point(14, 16);
            this.btnANSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnANSave.Name = "btnANSave";
            this.btnANSave.Size = new System.Drawing.Size(114, 35);
            this.btnANSave.TabIndex = 19;
            this.btnANSave.Text = "Save Param";
            this.btnANSave.UseVisualStyleBackColor = true;
            this.btnANSave.Click += new System.EventHandler(this.btnANSave_Click);
            // 
            // btnANUpdate
            // 
            this.btnANUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANUpdate.Location = new System.Drawing.Point(135, 16);
            this.btnANUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnANUpdate.Name = "btnANUpdate";
            this.btnANUpdate.Size = new System.Drawing.Size(114, 35);
            this.btnANUpdate.TabIndex = 20;
            this.btnANUpdate.Text = "Update";
            this.btnANUpdate.UseVisualStyleBackColor = true;
            this.btnANUpdate.Click += new System.EventHandler(this.btnANUpdate_Click);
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
            this.splitContainer14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer14.Panel1
            // 
            this.splitContainer14.Panel1.Controls.Add(this.txtANValue);
            this.splitContainer14.Panel1.Controls.Add(this.lblANName);
            this.splitContainer14.Panel1.Controls.Add(this.lblANValue);
            this.splitContainer14.Panel1.Controls.Add(this.txtANName);
            // 
            // splitContainer14.Panel2
            // 
            this.splitContainer14.Panel2.Controls.Add(this.TVANParam);
            this.splitContainer14.Panel2.Controls.Add(this.lblANParam);
            this.splitContainer14.Size = new System.Drawing.Size(583, 509);
            this.splitContainer14.SplitterDistance = 128;
            this.splitContainer14.SplitterWidth = 5;
            this.splitContainer14.TabIndex = 62;
            // 
            // txtANValue
            // 
            this.txtANValue.Location = new System.Drawing.Point(14, 72);
            this.txtANValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtANValue.Multiline = true;
            this.txtANValue.Name = "txtANValue";
            this.txtANValue.Size = new System.Drawing.Size(556, 44);
            this.txtANValue.TabIndex = 29;
            // 
            // lblANName
            // 
            this.lblANName.AutoSize = true;
            this.lblANName.BackColor = System.Drawing.Color.White;
            this.lblANName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblANName.Location = new System.Drawing.Point(17, 10);
            this.lblANName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblANName.Name = "lblANName";
            this.lblANName.Size = new System.Drawing.Size(35, 13);
            this.lblANName.TabIndex = 25;
            this.lblANName.Text = "Name";
            this.lblANName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblANValue
            // 
            this.lblANValue.AutoSize = true;
            this.lblANValue.BackColor = System.Drawing.Color.White;
            this.lblANValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblANValue.Location = new System.Drawing.Point(17, 57);
            this.lblANValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblANValue.Name = "lblANValue";
            this.lblANValue.Size = new System.Drawing.Size(71, 13);
            this.lblANValue.TabIndex = 28;
            this.lblANValue.Text = "Default Value";
            this.lblANValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtANName
            // 
            this.txtANName.Location = new System.Drawing.Point(14, 25);
            this.txtANName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtANName.Name = "txtANName";
            this.txtANName.Size = new System.Drawing.Size(374, 23);
            this.txtANName.TabIndex = 26;
            // 
            // TVANParam
            // 
            this.TVANParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVANParam.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVANParam.HideSelection = false;
            this.TVANParam.Location = new System.Drawing.Point(0, 32);
            this.TVANParam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVANParam.Name = "TVANParam";
            this.TVANParam.Size = new System.Drawing.Size(581, 342);
            this.TVANParam.TabIndex = 56;
            this.TVANParam.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVANParam.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVANParam_AfterSelect);
            // 
            // lblANParam
            // 
            this.lblANParam.BackColor = System.Drawing.Color.White;
            this.lblANParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblANParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblANParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblANParam.Location = new System.Drawing.Point(0, 0);
            this.lblANParam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblANParam.Name = "lblANParam";
            this.lblANParam.Padding = new System.Windows.Forms.Padding(6);
            this.lblANParam.Size = new System.Drawing.Size(581, 32);
            this.lblANParam.TabIndex = 59;
            this.lblANParam.Text = "Parameters - AlphaNumeric";
            this.lblANParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.splitContainer22.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer22.Panel1
            // 
            this.splitContainer22.Panel1.Controls.Add(this.btnANParamRangeSave);
            this.splitContainer22.Panel1.Controls.Add(this.btnANExit);
            this.splitContainer22.Panel1.Controls.Add(this.btnANReadFile);
            // 
            // splitContainer22.Panel2
            // 
            this.splitContainer22.Panel2.Controls.Add(this.SpShAN);
            this.splitContainer22.Size = new System.Drawing.Size(568, 584);
            this.splitContainer22.SplitterDistance = 70;
            this.splitContainer22.SplitterWidth = 5;
            this.splitContainer22.TabIndex = 0;
            // 
            // btnANParamRangeSave
            // 
            this.btnANParamRangeSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANParamRangeSave.Location = new System.Drawing.Point(14, 16);
            this.btnANParamRangeSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnANParamRangeSave.Name = "btnANParamRangeSave";
            this.btnANParamRangeSave.Size = new System.Drawing.Size(114, 35);
            this.btnANParamRangeSave.TabIndex = 19;
            this.btnANParamRangeSave.Text = "Save Values";
            this.btnANParamRangeSave.UseVisualStyleBackColor = true;
            this.btnANParamRangeSave.Click += new System.EventHandler(this.btnANParamRangeSave_Click);
            // 
            // btnANExit
            // 
            this.btnANExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnANExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANExit.Location = new System.Drawing.Point(406, 16);
            this.btnANExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnANExit.Name = "btnANExit";
            this.btnANExit.Size = new System.Drawing.Size(114, 35);
            this.btnANExit.TabIndex = 22;
            this.btnANExit.Text = "Exit";
            this.btnANExit.UseVisualStyleBackColor = true;
            // 
            // btnANReadFile
            // 
            this.btnANReadFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnANReadFile.Location = new System.Drawing.Point(135, 16);
            this.btnANReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnANReadFile.Name = "btnANReadFile";
            this.btnANReadFile.Size = new System.Drawing.Size(114, 35);
            this.btnANReadFile.TabIndex = 23;
            this.btnANReadFile.Text = "Read File";
            this.btnANReadFile.UseVisualStyleBackColor = true;
            this.btnANReadFile.Click += new System.EventHandler(this.btnANReadFile_Click);
            // 
            // SpShAN
            // 
            this.SpShAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShAN.Location = new System.Drawing.Point(0, 0);
            this.SpShAN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShAN.Name = "SpShAN";
            this.SpShAN.Size = new System.Drawing.Size(566, 507);
            this.SpShAN.TabIndex = 1;
            this.SpShAN.Text = "spreadsheetControl1";
            this.SpShAN.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShAN_PopupMenuShowing);
            // 
            // MSTools
            // 
            this.MSTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSRange,
            this.MSClearGarbage,
            this.mnuToolssave});
            this.MSTools.Name = "MSTools";
            this.MSTools.Size = new System.Drawing.Size(45, 22);
            this.MSTools.Text = "Tools";
            // 
            // MSRange
            // 
            this.MSRange.Name = "MSRange";
            this.MSRange.Size = new System.Drawing.Size(142, 22);
            this.MSRange.Text = "Range";
            this.MSRange.Click += new System.EventHandler(this.MSRange_Click);
            // 
            // MSClearGarbage
            // 
            this.MSClearGarbage.Name = "MSClearGarbage";
            this.MSClearGarbage.Size = new System.Drawing.Size(142, 22);
            this.MSClearGarbage.Text = "Clear Garbage";
            // 
            // mnuToolssave
            // 
            this.mnuToolssave.Name = "mnuToolssave";
            this.mnuToolssave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuToolssave.Size = new System.Drawing.Size(142, 22);
            this.mnuToolssave.Text = "Save";
            this.mnuToolssave.Click += new System.EventHandler(this.mnuToolssave_Click);
            // 
            // MSData
            // 
            this.MSData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSDeleteSelected,
            this.MSDeleteSelectedColumn,
            this.MSDeleteNonOGLData,
            this.MSDeleteAll,
            this.toolStripSeparator9,
            this.MSSaveChanges,
            this.MSShowCalculatedVariables,
            this.MSShowNormalView});
            this.MSData.Name = "MSData";
            this.MSData.Size = new System.Drawing.Size(97, 22);
            this.MSData.Text = "Chainage Based";
            // 
            // MSDeleteSelected
            // 
            this.MSDeleteSelected.Name = "MSDeleteSelected";
            this.MSDeleteSelected.Size = new System.Drawing.Size(200, 22);
            this.MSDeleteSelected.Text = "Delete Selected Cell";
            this.MSDeleteSelected.Click += new System.EventHandler(this.MSDeleteSelected_Click);
            // 
            // MSDeleteSelectedColumn
            // 
            this.MSDeleteSelectedColumn.Name = "MSDeleteSelectedColumn";
            this.MSDeleteSelectedColumn.Size = new System.Drawing.Size(200, 22);
            this.MSDeleteSelectedColumn.Text = "Delete Selected Column";
            this.MSDeleteSelectedColumn.Click += new System.EventHandler(this.MSDeleteSelectedColumn_Click);
            // 
            // MSDeleteNonOGLData
            // 
            this.MSDeleteNonOGLData.Name = "MSDeleteNonOGLData";
            this.MSDeleteNonOGLData.Size = new System.Drawing.Size(200, 22);
            this.MSDeleteNonOGLData.Text = "Delete Non OGL Data";
            // 
            // MSDeleteAll
            // 
            this.MSDeleteAll.Name = "MSDeleteAll";
            this.MSDeleteAll.Size = new System.Drawing.Size(200, 22);
            this.MSDeleteAll.Text = "Delete All";
            this.MSDeleteAll.Click += new System.EventHandler(this.MSDeleteAll_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(197, 6);
            // 
            // MSSaveChanges
            // 
            this.MSSaveChanges.Name = "MSSaveChanges";
            this.MSSaveChanges.Size = new System.Drawing.Size(200, 22);
            this.MSSaveChanges.Text = "Save Changes";
            this.MSSaveChanges.Click += new System.EventHandler(this.MSSaveChanges_Click);
            // 
            // MSShowCalculatedVariables
            // 
            this.MSShowCalculatedVariables.Name = "MSShowCalculatedVariables";
            this.MSShowCalculatedVariables.Size = new System.Drawing.Size(200, 22);
            this.MSShowCalculatedVariables.Text = "Show Calculated Variables";
            this.MSShowCalculatedVariables.CheckedChanged += new System.EventHandler(this.MSShowCalculatedVariables_CheckedChanged);
            this.MSShowCalculatedVariables.Click += new System.EventHandler(this.MSShowCalculatedVariables_Click);
            // 
            // MSShowNormalView
            // 
            this.MSShowNormalView.Name = "MSShowNormalView";
            this.MSShowNormalView.Size = new System.Drawing.Size(200, 22);
            this.MSShowNormalView.Text = "Show Normal View";
            this.MSShowNormalView.CheckedChanged += new System.EventHandler(this.MSShowNormalView_CheckedChanged);
            this.MSShowNormalView.Click += new System.EventHandler(this.MSShowNormalView_Click);
            // 
            // MSHelp
            // 
            this.MSHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnVideoSignCon,
            this.toolStripSeparator11,
            this.mnuVideoDeclareParam,
            this.toolStripSeparator4,
            this.mnuVideoVariableParam,
            this.toolStripSeparator3,
            this.mnuVideoLERE,
            this.toolStripSeparator10,
            this.mnuVideoLookUp,
            this.toolStripSeparator5,
            this.mnuVideoANParam,
            this.toolStripMenuItem3,
            this.readFileDefaultValuesToolStripMenuItem,
            this.readFileRangeToolStripMenuItem,
            this.readFileChainageBasedToolStripMenuItem});
            this.MSHelp.Name = "MSHelp";
            this.MSHelp.Size = new System.Drawing.Size(116, 22);
            this.MSHelp.Text = "Self Learning Videos";
            // 
            // mnVideoSignCon
            // 
            this.mnVideoSignCon.Name = "mnVideoSignCon";
            this.mnVideoSignCon.Size = new System.Drawing.Size(230, 22);
            this.mnVideoSignCon.Text = "Sign Conventions";
            this.mnVideoSignCon.Click += new System.EventHandler(this.mnVideoSignCon_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(227, 6);
            // 
            // mnuVideoDeclareParam
            // 
            this.mnuVideoDeclareParam.Name = "mnuVideoDeclareParam";
            this.mnuVideoDeclareParam.Size = new System.Drawing.Size(230, 22);
            this.mnuVideoDeclareParam.Text = "Declare";
            this.mnuVideoDeclareParam.Click += new System.EventHandler(this.mnuVideoDeclareParam_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(227, 6);
            // 
            // mnuVideoVariableParam
            // 
            this.mnuVideoVariableParam.Name = "mnuVideoVariableParam";
            this.mnuVideoVariableParam.Size = new System.Drawing.Size(230, 22);
            this.mnuVideoVariableParam.Text = "Variable Data";
            this.mnuVideoVariableParam.Click += new System.EventHandler(this.mnuVideoVariableParam_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(227, 6);
            // 
            // mnuVideoLERE
            // 
            this.mnuVideoLERE.Name = "mnuVideoLERE";
            this.mnuVideoLERE.Size = new System.Drawing.Size(230, 22);
            this.mnuVideoLERE.Text = "Import LE, RE Data From OGL";
            this.mnuVideoLERE.Click += new System.EventHandler(this.mnVideoLERE_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(227, 6);
            // 
            // mnuVideoLookUp
            // 
            this.mnuVideoLookUp.Name = "mnuVideoLookUp";
            this.mnuVideoLookUp.Size = new System.Drawing.Size(230, 22);
            this.mnuVideoLookUp.Text = "LookUp Table";
            this.mnuVideoLookUp.Click += new System.EventHandler(this.mnuVideoLookUp_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(227, 6);
            // 
            // mnuVideoANParam
            // 
            this.mnuVideoANParam.Name = "mnuVideoANParam";
            this.mnuVideoANParam.Size = new System.Drawing.Size(230, 22);
            this.mnuVideoANParam.Text = "Define AlphaNumeric Parameters";
            this.mnuVideoANParam.Click += new System.EventHandler(this.mnuVideoANParam_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(227, 6);
            // 
            // readFileDefaultValuesToolStripMenuItem
            // 
            this.readFileDefaultValuesToolStripMenuItem.Name = "readFileDefaultValuesToolStripMenuItem";
            this.readFileDefaultValuesToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.readFileDefaultValuesToolStripMenuItem.Text = "Read File - Default Values";
            // 
            // readFileRangeToolStripMenuItem
            // 
            this.readFileRangeToolStripMenuItem.Name = "readFileRangeToolStripMenuItem";
            this.readFileRangeToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.readFileRangeToolStripMenuItem.Text = "Read File - Range";
            // 
            // readFileChainageBasedToolStripMenuItem
            // 
            this.readFileChainageBasedToolStripMenuItem.Name = "readFileChainageBasedToolStripMenuItem";
            this.readFileChainageBasedToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.readFileChainageBasedToolStripMenuItem.Text = "Read File - Chainage Based";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSTools,
            this.MSData,
            this.MSHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1174, 26);
            this.menuStrip1.TabIndex = 44;
            this.menuStrip1.Text = "menuStrip1";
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
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TC);
            this.splitContainer1.Size = new System.Drawing.Size(1176, 655);
            this.splitContainer1.SplitterDistance = 28;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 47;
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmParameters";
            this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parameters";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmParameters_FormClosing);
            this.Load += new System.EventHandler(this.frmParameters_Load);
            this.tabLookUpData.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer15.Panel1.ResumeLayout(false);
            this.splitContainer15.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).EndInit();
            this.splitContainer15.ResumeLayout(false);
            this.tabLookUpDefine.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel1.PerformLayout();
            this.splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).EndInit();
            this.splitContainer13.ResumeLayout(false);
            this.tabSingle.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.tabRange.ResumeLayout(false);
            this.splitContainer24.Panel1.ResumeLayout(false);
            this.splitContainer24.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).EndInit();
            this.splitContainer24.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabCh.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabDeclare.ResumeLayout(false);
            this.splitContainer23.Panel1.ResumeLayout(false);
            this.splitContainer23.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).EndInit();
            this.splitContainer23.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabAN.ResumeLayout(false);
            this.splitContainer16.Panel1.ResumeLayout(false);
            this.splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).EndInit();
            this.splitContainer16.ResumeLayout(false);
            this.splitContainer25.Panel1.ResumeLayout(false);
            this.splitContainer25.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).EndInit();
            this.splitContainer25.ResumeLayout(false);
            this.splitContainer14.Panel1.ResumeLayout(false);
            this.splitContainer14.Panel1.PerformLayout();
            this.splitContainer14.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).EndInit();
            this.splitContainer14.ResumeLayout(false);
            this.splitContainer22.Panel1.ResumeLayout(false);
            this.splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).EndInit();
            this.splitContainer22.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
