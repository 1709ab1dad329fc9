using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using vdControls;

namespace DaldaDex
{
    public partial class frmDwgSetUpBTR : Form
    {
        private IContainer components;
        private TreeView TV;
        private Button btnBTRUpdate;
        private Button btnBTRFonts;
        private Label lblText;
        private TreeView TVBTRParam2;
        private TreeView TVBTRParam1;
        private ComboBox CmbBTRStyle;
        private TextBox txtBTRRoundOff;
        private Button btnBTRSave;
        private Label lblParam2;
        private Label lblFontBTR;
        private TreeView TVBTR;
        private Label lblStyle;
        private TextBox txtBTRRowTitle;
        private Label lblRowTitle;
        private TextBox txtBTRMargin;
        private Label lblMargin;
        private Label lblParam1;
        private Label lblBotTextRows;
        private ContextMenuStrip MSPopUpVD;
        private ToolStripMenuItem MSVDPan;
        private ToolStripMenuItem MSVDZoomW;
        private ToolStripMenuItem MSVDZoomAll;
        private ToolStripMenuItem MSVDZoomIn;
        private ToolStripMenuItem MSVDZoomOut;
        private Button btnDelete;
        private Button btnExit;
        private ComboBox CmbType;
        private Label lblType;
        private vdFramedControl VD;
        private CheckBox chkBTRNoDataNoRow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                this.MSPopUpVD.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpBTR));
            this.txtBTRRowTitle = new System.Windows.Forms.TextBox();
            this.TV = new System.Windows.Forms.TreeView();
            this.btnBTRUpdate = new System.Windows.Forms.Button();
            this.btnBTRFonts = new System.Windows.Forms.Button();
            this.lblText = new System.Windows.Forms.Label();
            this.TVBTRParam2 = new System.Windows.Forms.TreeView();
            this.TVBTRParam1 = new System.Windows.Forms.TreeView();
            this.CmbBTRStyle = new System.Windows.Forms.ComboBox();
            this.txtBTRRoundOff = new System.Windows.Forms.TextBox();
            this.btnBTRSave = new System.Windows.Forms.Button();
            this.lblParam2 = new System.Windows.Forms.Label();
            this.splitContainer34 = new System.Windows.Forms.SplitContainer();
            this.splitContainer35 = new System.Windows.Forms.SplitContainer();
            this.lblStyle = new System.Windows.Forms.Label();
            this.TVBTR = new System.Windows.Forms.TreeView();
            this.lblBotTextRows = new System.Windows.Forms.Label();
            this.splitContainer36 = new System.Windows.Forms.SplitContainer();
            this.splitContainer37 = new System.Windows.Forms.SplitContainer();
            this.lblParam1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnBTRDeletePoint = new System.Windows.Forms.Button();
            this.txtBTRMargin = new System.Windows.Forms.TextBox();
            this.lblFontBTR = new System.Windows.Forms.Label();
            this.chkBTRNoDataNoRow = new System.Windows.Forms.CheckBox();
            this.lblMargin = new System.Windows.Forms.Label();
            this.lblRowTitle = new System.Windows.Forms.Label();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer34)).BeginInit();
            this.splitContainer34.Panel1.SuspendLayout();
            this.splitContainer34.Panel2.SuspendLayout();
            this.splitContainer34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer35)).BeginInit();
            this.splitContainer35.Panel1.SuspendLayout();
            this.splitContainer35.Panel2.SuspendLayout();
            this.splitContainer35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer36)).BeginInit();
            this.splitContainer36.Panel1.SuspendLayout();
            this.splitContainer36.Panel2.SuspendLayout();
            this.splitContainer36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer37)).BeginInit();
            this.splitContainer37.Panel1.SuspendLayout();
            this.splitContainer37.Panel2.SuspendLayout();
            this.splitContainer37.SuspendLayout();
            this.MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBTRRowTitle
            // 
            this.txtBTRRowTitle.Location = new System.Drawing.Point(14, 127);
            this.txtBTRRowTitle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBTRRowTitle.Name = "txtBTRRowTitle";
            this.txtBTRRowTitle.Size = new System.Drawing.Size(241, 23);
            this.txtBTRRowTitle.TabIndex = 88;
            this.txtBTRRowTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBTRRowTitle_MouseDoubleClick);
            // 
            // TV
            // 
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(0, 0);
            this.TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(298, 583);
            this.TV.TabIndex = 61;
            this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // btnBTRUpdate
            // 
            this.btnBTRUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnBTRUpdate.Location = new System.Drawing.Point(180, 210);
            this.btnBTRUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTRUpdate.Name = "btnBTRUpdate";
            this.btnBTRUpdate.Size = new System.Drawing.Size(75, 29);
            this.btnBTRUpdate.TabIndex = 108;
            this.btnBTRUpdate.Text = "Update";
            this.btnBTRUpdate.UseVisualStyleBackColor = true;
            this.btnBTRUpdate.Click += new System.EventHandler(this.btnBTRUpdate_Click);
            // 
            // btnBTRFonts
            // 
            this.btnBTRFonts.Location = new System.Drawing.Point(14, 210);
            this.btnBTRFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTRFonts.Name = "btnBTRFonts";
            this.btnBTRFonts.Size = new System.Drawing.Size(75, 29);
            this.btnBTRFonts.TabIndex = 107;
            this.btnBTRFonts.Text = "Font";
            this.btnBTRFonts.UseVisualStyleBackColor = true;
            this.btnBTRFonts.Click += new System.EventHandler(this.btnBTRFonts_Click);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.BackColor = System.Drawing.Color.White;
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblText.Location = new System.Drawing.Point(18, 63);
            this.lblText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(28, 13);
            this.lblText.TabIndex = 105;
            this.lblText.Text = "Text";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblText.Visible = false;
            // 
            // TVBTRParam2
            // 
            this.TVBTRParam2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBTRParam2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBTRParam2.HideSelection = false;
            this.TVBTRParam2.Location = new System.Drawing.Point(0, 32);
            this.TVBTRParam2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBTRParam2.Name = "TVBTRParam2";
            this.TVBTRParam2.Size = new System.Drawing.Size(298, 111);
            this.TVBTRParam2.TabIndex = 104;
            this.TVBTRParam2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBTRParam2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVBTRParam2_MouseDoubleClick);
            // 
            // TVBTRParam1
            // 
            this.TVBTRParam1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBTRParam1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBTRParam1.HideSelection = false;
            this.TVBTRParam1.Location = new System.Drawing.Point(0, 32);
            this.TVBTRParam1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBTRParam1.Name = "TVBTRParam1";
            this.TVBTRParam1.Size = new System.Drawing.Size(298, 116);
            this.TVBTRParam1.TabIndex = 103;
            this.TVBTRParam1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBTRParam1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVBTRParam1_MouseDoubleClick);
            // 
            // CmbBTRStyle
            // 
            this.CmbBTRStyle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CmbBTRStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBTRStyle.Enabled = false;
            this.CmbBTRStyle.FormattingEnabled = true;
            this.CmbBTRStyle.Location = new System.Drawing.Point(0, 40);
            this.CmbBTRStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbBTRStyle.Name = "CmbBTRStyle";
            this.CmbBTRStyle.Size = new System.Drawing.Size(298, 23);
            this.CmbBTRStyle.TabIndex = 102;
            this.CmbBTRStyle.SelectedIndexChanged += new System.EventHandler(this.CmbBTRStyle_SelectedIndexChanged);
            // 
            // txtBTRRoundOff
            // 
            this.txtBTRRoundOff.Location = new System.Drawing.Point(14, 78);
            this.txtBTRRoundOff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBTRRoundOff.Name = "txtBTRRoundOff";
            this.txtBTRRoundOff.Size = new System.Drawing.Size(241, 23);
            this.txtBTRRoundOff.TabIndex = 100;
            // 
            // btnBTRSave
            // 
            this.btnBTRSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnBTRSave.Location = new System.Drawing.Point(97, 210);
            this.btnBTRSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTRSave.Name = "btnBTRSave";
            this.btnBTRSave.Size = new System.Drawing.Size(75, 29);
            this.btnBTRSave.TabIndex = 95;
            this.btnBTRSave.Text = "Save";
            this.btnBTRSave.UseVisualStyleBackColor = true;
            this.btnBTRSave.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblParam2
            // 
            this.lblParam2.BackColor = System.Drawing.Color.White;
            this.lblParam2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblParam2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblParam2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblParam2.Location = new System.Drawing.Point(0, 0);
            this.lblParam2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblParam2.Name = "lblParam2";
            this.lblParam2.Size = new System.Drawing.Size(298, 32);
            this.lblParam2.TabIndex = 92;
            this.lblParam2.Text = "Levels / Points / Parameters";
            this.lblParam2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer34
            // 
            this.splitContainer34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer34.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer34.IsSplitterFixed = true;
            this.splitContainer34.Location = new System.Drawing.Point(0, 0);
            this.splitContainer34.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer34.Name = "splitContainer34";
            // 
            // splitContainer34.Panel1
            // 
            this.splitContainer34.Panel1.Controls.Add(this.splitContainer35);
            // 
            // splitContainer34.Panel2
            // 
            this.splitContainer34.Panel2.Controls.Add(this.splitContainer36);
            this.splitContainer34.Size = new System.Drawing.Size(873, 300);
            this.splitContainer34.SplitterDistance = 300;
            this.splitContainer34.SplitterWidth = 5;
            this.splitContainer34.TabIndex = 112;
            // 
            // splitContainer35
            // 
            this.splitContainer35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer35.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer35.IsSplitterFixed = true;
            this.splitContainer35.Location = new System.Drawing.Point(0, 0);
            this.splitContainer35.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer35.Name = "splitContainer35";
            this.splitContainer35.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer35.Panel1
            // 
            this.splitContainer35.Panel1.Controls.Add(this.lblStyle);
            this.splitContainer35.Panel1.Controls.Add(this.CmbBTRStyle);
            // 
            // splitContainer35.Panel2
            // 
            this.splitContainer35.Panel2.Controls.Add(this.TVBTR);
            this.splitContainer35.Panel2.Controls.Add(this.lblBotTextRows);
            this.splitContainer35.Size = new System.Drawing.Size(300, 300);
            this.splitContainer35.SplitterDistance = 65;
            this.splitContainer35.SplitterWidth = 5;
            this.splitContainer35.TabIndex = 0;
            // 
            // lblStyle
            // 
            this.lblStyle.BackColor = System.Drawing.Color.White;
            this.lblStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStyle.Location = new System.Drawing.Point(0, 0);
            this.lblStyle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(298, 32);
            this.lblStyle.TabIndex = 89;
            this.lblStyle.Text = "Style";
            this.lblStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVBTR
            // 
            this.TVBTR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBTR.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBTR.HideSelection = false;
            this.TVBTR.Location = new System.Drawing.Point(0, 32);
            this.TVBTR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBTR.Name = "TVBTR";
            this.TVBTR.Size = new System.Drawing.Size(298, 196);
            this.TVBTR.TabIndex = 109;
            this.TVBTR.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBTR.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVBTR_AfterSelect);
            // 
            // lblBotTextRows
            // 
            this.lblBotTextRows.BackColor = System.Drawing.Color.White;
            this.lblBotTextRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBotTextRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBotTextRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBotTextRows.Location = new System.Drawing.Point(0, 0);
            this.lblBotTextRows.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBotTextRows.Name = "lblBotTextRows";
            this.lblBotTextRows.Size = new System.Drawing.Size(298, 32);
            this.lblBotTextRows.TabIndex = 80;
            this.lblBotTextRows.Text = "Bottom Text Rows";
            this.lblBotTextRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer36
            // 
            this.splitContainer36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer36.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer36.IsSplitterFixed = true;
            this.splitContainer36.Location = new System.Drawing.Point(0, 0);
            this.splitContainer36.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer36.Name = "splitContainer36";
            // 
            // splitContainer36.Panel1
            // 
            this.splitContainer36.Panel1.Controls.Add(this.splitContainer37);
            // 
            // splitContainer36.Panel2
            // 
            this.splitContainer36.Panel2.Controls.Add(this.btnExit);
            this.splitContainer36.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer36.Panel2.Controls.Add(this.btnBTRDeletePoint);
            this.splitContainer36.Panel2.Controls.Add(this.txtBTRMargin);
            this.splitContainer36.Panel2.Controls.Add(this.lblFontBTR);
            this.splitContainer36.Panel2.Controls.Add(this.chkBTRNoDataNoRow);
            this.splitContainer36.Panel2.Controls.Add(this.btnBTRSave);
            this.splitContainer36.Panel2.Controls.Add(this.btnBTRUpdate);
            this.splitContainer36.Panel2.Controls.Add(this.lblMargin);
            this.splitContainer36.Panel2.Controls.Add(this.btnBTRFonts);
            this.splitContainer36.Panel2.Controls.Add(this.lblRowTitle);
            this.splitContainer36.Panel2.Controls.Add(this.txtBTRRowTitle);
            this.splitContainer36.Panel2.Controls.Add(this.txtBTRRoundOff);
            this.splitContainer36.Panel2.Controls.Add(this.lblText);
            this.splitContainer36.Size = new System.Drawing.Size(568, 300);
            this.splitContainer36.SplitterDistance = 300;
            this.splitContainer36.SplitterWidth = 5;
            this.splitContainer36.TabIndex = 0;
            // 
            // splitContainer37
            // 
            this.splitContainer37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer37.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer37.IsSplitterFixed = true;
            this.splitContainer37.Location = new System.Drawing.Point(0, 0);
            this.splitContainer37.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer37.Name = "splitContainer37";
            this.splitContainer37.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer37.Panel1
            // 
            this.splitContainer37.Panel1.Controls.Add(this.TVBTRParam1);
            this.splitContainer37.Panel1.Controls.Add(this.lblParam1);
            // 
            // splitContainer37.Panel2
            // 
            this.splitContainer37.Panel2.Controls.Add(this.TVBTRParam2);
            this.splitContainer37.Panel2.Controls.Add(this.lblParam2);
            this.splitContainer37.Size = new System.Drawing.Size(300, 300);
            this.splitContainer37.SplitterDistance = 150;
            this.splitContainer37.SplitterWidth = 5;
            this.splitContainer37.TabIndex = 0;
            // 
            // lblParam1
            // 
            this.lblParam1.BackColor = System.Drawing.Color.White;
            this.lblParam1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblParam1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblParam1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblParam1.Location = new System.Drawing.Point(0, 0);
            this.lblParam1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblParam1.Name = "lblParam1";
            this.lblParam1.Size = new System.Drawing.Size(298, 32);
            this.lblParam1.TabIndex = 82;
            this.lblParam1.Text = "Levels / Points / Parameters";
            this.lblParam1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnExit.Location = new System.Drawing.Point(180, 245);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDelete.Location = new System.Drawing.Point(97, 245);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 29);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnBTRDeletePoint
            // 
            this.btnBTRDeletePoint.Enabled = false;
            this.btnBTRDeletePoint.Location = new System.Drawing.Point(14, 245);
            this.btnBTRDeletePoint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTRDeletePoint.Name = "btnBTRDeletePoint";
            this.btnBTRDeletePoint.Size = new System.Drawing.Size(75, 29);
            this.btnBTRDeletePoint.TabIndex = 112;
            this.btnBTRDeletePoint.Text = "Del Pt";
            this.btnBTRDeletePoint.UseVisualStyleBackColor = true;
            this.btnBTRDeletePoint.Click += new System.EventHandler(this.btnBTRDeletePoint_Click);
            // 
            // txtBTRMargin
            // 
            this.txtBTRMargin.Location = new System.Drawing.Point(14, 30);
            this.txtBTRMargin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBTRMargin.Name = "txtBTRMargin";
            this.txtBTRMargin.Size = new System.Drawing.Size(241, 23);
            this.txtBTRMargin.TabIndex = 86;
            // 
            // lblFontBTR
            // 
            this.lblFontBTR.AutoSize = true;
            this.lblFontBTR.Location = new System.Drawing.Point(18, 194);
            this.lblFontBTR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontBTR.Name = "lblFontBTR";
            this.lblFontBTR.Size = new System.Drawing.Size(31, 15);
            this.lblFontBTR.TabIndex = 110;
            this.lblFontBTR.Text = "Font";
            // 
            // chkBTRNoDataNoRow
            // 
            this.chkBTRNoDataNoRow.AutoSize = true;
            this.chkBTRNoDataNoRow.Location = new System.Drawing.Point(14, 168);
            this.chkBTRNoDataNoRow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBTRNoDataNoRow.Name = "chkBTRNoDataNoRow";
            this.chkBTRNoDataNoRow.Size = new System.Drawing.Size(114, 19);
            this.chkBTRNoDataNoRow.TabIndex = 111;
            this.chkBTRNoDataNoRow.Text = "No Data No Row";
            this.chkBTRNoDataNoRow.UseVisualStyleBackColor = true;
            // 
            // lblMargin
            // 
            this.lblMargin.AutoSize = true;
            this.lblMargin.BackColor = System.Drawing.Color.White;
            this.lblMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMargin.Location = new System.Drawing.Point(17, 15);
            this.lblMargin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(39, 13);
            this.lblMargin.TabIndex = 85;
            this.lblMargin.Text = "Margin";
            this.lblMargin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRowTitle
            // 
            this.lblRowTitle.AutoSize = true;
            this.lblRowTitle.BackColor = System.Drawing.Color.White;
            this.lblRowTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRowTitle.Location = new System.Drawing.Point(17, 112);
            this.lblRowTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRowTitle.Name = "lblRowTitle";
            this.lblRowTitle.Size = new System.Drawing.Size(52, 13);
            this.lblRowTitle.TabIndex = 87;
            this.lblRowTitle.Text = "Row Title";
            this.lblRowTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // MSPopUpVD
            // 
            this.MSPopUpVD.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MSPopUpVD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSVDPan,
            this.MSVDZoomW,
            this.MSVDZoomAll,
            this.MSVDZoomIn,
            this.MSVDZoomOut});
            this.MSPopUpVD.Name = "MSPopUpVD";
            this.MSPopUpVD.Size = new System.Drawing.Size(130, 114);
            this.MSPopUpVD.Text = "VD";
            // 
            // MSVDPan
            // 
            this.MSVDPan.Name = "MSVDPan";
            this.MSVDPan.Size = new System.Drawing.Size(129, 22);
            this.MSVDPan.Text = "Pan";
            this.MSVDPan.Click += new System.EventHandler(this.MSVDPan_Click);
            // 
            // MSVDZoomW
            // 
            this.MSVDZoomW.Name = "MSVDZoomW";
            this.MSVDZoomW.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomW.Text = "Zoom W";
            this.MSVDZoomW.Click += new System.EventHandler(this.MSVDZoomW_Click);
            // 
            // MSVDZoomAll
            // 
            this.MSVDZoomAll.Name = "MSVDZoomAll";
            this.MSVDZoomAll.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomAll.Text = "Zoom All";
            this.MSVDZoomAll.Click += new System.EventHandler(this.MSVDZoomAll_Click);
            // 
            // MSVDZoomIn
            // 
            this.MSVDZoomIn.Name = "MSVDZoomIn";
            this.MSVDZoomIn.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomIn.Text = "Zoom In";
            this.MSVDZoomIn.Click += new System.EventHandler(this.MSVDZoomIn_Click);
            // 
            // MSVDZoomOut
            // 
            this.MSVDZoomOut.Name = "MSVDZoomOut";
            this.MSVDZoomOut.Size = new System.Drawing.Size(129, 22);
            this.MSVDZoomOut.Text = "Zoom Out";
            this.MSVDZoomOut.Click += new System.EventHandler(this.MSVDZoomOut_Click);
            // 
            // CmbType
            // 
            this.CmbType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbType.FormattingEnabled = true;
            this.CmbType.Location = new System.Drawing.Point(0, 40);
            this.CmbType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbType.Name = "CmbType";
            this.CmbType.Size = new System.Drawing.Size(298, 23);
            this.CmbType.TabIndex = 60;
            this.CmbType.SelectedIndexChanged += new System.EventHandler(this.CmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.White;
            this.lblType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblType.Location = new System.Drawing.Point(0, 0);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Padding = new System.Windows.Forms.Padding(6);
            this.lblType.Size = new System.Drawing.Size(298, 32);
            this.lblType.TabIndex = 59;
            this.lblType.Text = "Types";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VD
            // 
            this.VD.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.VD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VD.DisplayPolarCoord = false;
            this.VD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VD.HistoryLines = ((uint)(1u));
            this.VD.LoadCommandstxt = true;
            this.VD.LoadMenutxt = true;
            this.VD.Location = new System.Drawing.Point(0, 0);
            this.VD.Margin = new System.Windows.Forms.Padding(5);
            this.VD.Name = "VD";
            this.VD.PropertyGridWidth = ((uint)(300u));
            this.VD.Size = new System.Drawing.Size(871, 348);
            this.VD.TabIndex = 65;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(1178, 655);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 66;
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
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lblType);
            this.splitContainer2.Panel1.Controls.Add(this.CmbType);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.TV);
            this.splitContainer2.Size = new System.Drawing.Size(300, 655);
            this.splitContainer2.SplitterDistance = 65;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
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
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer34);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 300;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpBTR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpBTR";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - BTR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.splitContainer34.Panel1.ResumeLayout(false);
            this.splitContainer34.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer34)).EndInit();
            this.splitContainer34.ResumeLayout(false);
            this.splitContainer35.Panel1.ResumeLayout(false);
            this.splitContainer35.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer35)).EndInit();
            this.splitContainer35.ResumeLayout(false);
            this.splitContainer36.Panel1.ResumeLayout(false);
            this.splitContainer36.Panel2.ResumeLayout(false);
            this.splitContainer36.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer36)).EndInit();
            this.splitContainer36.ResumeLayout(false);
            this.splitContainer37.Panel1.ResumeLayout(false);
            this.splitContainer37.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer37)).EndInit();
            this.splitContainer37.ResumeLayout(false);
            this.MSPopUpVD.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer34;
        private SplitContainer splitContainer35;
        private SplitContainer splitContainer36;
        private SplitContainer splitContainer37;
        private Button btnBTRDeletePoint;
    }
}
