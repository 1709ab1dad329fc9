using System.Collections.Generic;
using MiviTro.Professional.vdObjects;
using System.Windows.Forms;
using System.Drawing;
using DrareRel;
using MiviTro.Render;
using MiviTro.Professional.Control;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdCollections;
using MiviTro.Geometry;
using MiviTro.Professional.vdPrimaries;

namespace DaldaDex
{
    partial class frmDwgSetUpRLChart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                MSPopUpVD.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpRLChart));
            TV = new TreeView();
            txtRLCHeight = new TextBox();
            txtRLCWidth = new TextBox();
            lblWidthOfCol1 = new Label();
            chkRLCShowGrid = new CheckBox();
            lblRLCHeight = new Label();
            txtRLCWidthOfCol1 = new TextBox();
            lblRLCWidth = new Label();
            lblFontRLChart = new Label();
            splitContainer42 = new SplitContainer();
            lstRLCharts = new ListBox();
            lblRLCharts = new Label();
            splitContainer43 = new SplitContainer();
            splitContainer44 = new SplitContainer();
            label15 = new Label();
            lblRLCdYCorner = new Label();
            txtRLCdYCorner = new TextBox();
            txtRLCdXCorner = new TextBox();
            CmbRLCBlockConnection = new ComboBox();
            lblRLCdXCorner = new Label();
            lblRLCConnectToCorner = new Label();
            lblRLBlock = new Label();
            CmbRLCBorderConnection = new ComboBox();
            btnDelete = new Button();
            btnExit = new Button();
            btnRLChartFonts = new Button();
            btnRLChartSave = new Button();
            MSPopUpVD = new ContextMenuStrip(components);
            MSVDPan = new ToolStripMenuItem();
            MSVDZoomW = new ToolStripMenuItem();
            MSVDZoomAll = new ToolStripMenuItem();
            MSVDZoomIn = new ToolStripMenuItem();
            MSVDZoomOut = new ToolStripMenuItem();
            CmbType = new ComboBox();
            lblType = new Label();
            VD = new vdControls.vdFramedControl();
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            splitContainer3 = new SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(splitContainer42)).BeginInit();
            splitContainer42.Panel1.SuspendLayout();
            splitContainer42.Panel2.SuspendLayout();
            splitContainer42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer43)).BeginInit();
            splitContainer43.Panel1.SuspendLayout();
            splitContainer43.Panel2.SuspendLayout();
            splitContainer43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer44)).BeginInit();
            splitContainer44.Panel1.SuspendLayout();
            splitContainer44.Panel2.SuspendLayout();
            splitContainer44.SuspendLayout();
            MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer2)).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer3)).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            SuspendLayout();
            // 
            // TV
            // 
            TV.Dock = DockStyle.Fill;
            TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TV.HideSelection = false;
            TV.Location = new Point(0, 0);
            TV.Margin = new Padding(4, 3, 4, 3);
            TV.Name = "TV";
            TV.Size = new Size(298, 583);
            TV.TabIndex = 61;
            TV.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TV.AfterSelect += new TreeViewEventHandler(TV_AfterSelect);
            // 
            // txtRLCHeight
            // 
            txtRLCHeight.Location = new Point(163, 95);
            txtRLCHeight.Margin = new Padding(4, 3, 4, 3);
            txtRLCHeight.Name = "txtRLCHeight";
            txtRLCHeight.Size = new Size(116, 23);
            txtRLCHeight.TabIndex = 77;
            txtRLCHeight.Text = "0.5";
            // 
            // txtRLCWidth
            // 
            txtRLCWidth.Location = new Point(20, 95);
            txtRLCWidth.Margin = new Padding(4, 3, 4, 3);
            txtRLCWidth.Name = "txtRLCWidth";
            txtRLCWidth.Size = new Size(116, 23);
            txtRLCWidth.TabIndex = 74;
            txtRLCWidth.Text = "1.5";
            // 
            // lblWidthOfCol1
            // 
            lblWidthOfCol1.AutoSize = true;
            lblWidthOfCol1.BackColor = Color.White;
            lblWidthOfCol1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblWidthOfCol1.Location = new Point(22, 22);
            lblWidthOfCol1.Margin = new Padding(4, 0, 4, 0);
            lblWidthOfCol1.Name = "lblWidthOfCol1";
            lblWidthOfCol1.Size = new Size(62, 13);
            lblWidthOfCol1.TabIndex = 66;
            lblWidthOfCol1.Text = "Col 1 Width";
            lblWidthOfCol1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // chkRLCShowGrid
            // 
            chkRLCShowGrid.AutoSize = true;
            chkRLCShowGrid.Location = new Point(163, 40);
            chkRLCShowGrid.Margin = new Padding(4, 3, 4, 3);
            chkRLCShowGrid.Name = "chkRLCShowGrid";
            chkRLCShowGrid.Size = new Size(80, 19);
            chkRLCShowGrid.TabIndex = 78;
            chkRLCShowGrid.Text = "Show Grid";
            chkRLCShowGrid.UseVisualStyleBackColor = true;
            // 
            // lblRLCHeight
            // 
            lblRLCHeight.AutoSize = true;
            lblRLCHeight.BackColor = Color.White;
            lblRLCHeight.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRLCHeight.Location = new Point(165, 76);
            lblRLCHeight.Margin = new Padding(4, 0, 4, 0);
            lblRLCHeight.Name = "lblRLCHeight";
            lblRLCHeight.Size = new Size(63, 13);
            lblRLCHeight.TabIndex = 76;
            lblRLCHeight.Text = "Row Height";
            lblRLCHeight.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtRLCWidthOfCol1
            // 
            txtRLCWidthOfCol1.Location = new Point(20, 40);
            txtRLCWidthOfCol1.Margin = new Padding(4, 3, 4, 3);
            txtRLCWidthOfCol1.Name = "txtRLCWidthOfCol1";
            txtRLCWidthOfCol1.Size = new Size(116, 23);
            txtRLCWidthOfCol1.TabIndex = 67;
            txtRLCWidthOfCol1.Text = "1.5";
            // 
            // lblRLCWidth
            // 
            lblRLCWidth.AutoSize = true;
            lblRLCWidth.BackColor = Color.White;
            lblRLCWidth.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRLCWidth.Location = new Point(22, 77);
            lblRLCWidth.Margin = new Padding(4, 0, 4, 0);
            lblRLCWidth.Name = "lblRLCWidth";
            lblRLCWidth.Size = new Size(53, 13);
            lblRLCWidth.TabIndex = 75;
            lblRLCWidth.Text = "Col Width";
            lblRLCWidth.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblFontRLChart
            // 
            lblFontRLChart.AutoSize = true;
            lblFontRLChart.Location = new Point(28, 193);
            lblFontRLChart.Margin = new Padding(4, 0, 4, 0);
            lblFontRLChart.Name = "lblFontRLChart";
            lblFontRLChart.Size = new Size(31, 15);
            lblFontRLChart.TabIndex = 80;
            lblFontRLChart.Text = "Font";
            // 
            // splitContainer42
            // 
            splitContainer42.BorderStyle = BorderStyle.FixedSingle;
            splitContainer42.Dock = DockStyle.Fill;
            splitContainer42.FixedPanel = FixedPanel.Panel1;
            splitContainer42.IsSplitterFixed = true;
            splitContainer42.Location = new Point(0, 0);
            splitContainer42.Margin = new Padding(4, 3, 4, 3);
            splitContainer42.Name = "splitContainer42";
            // 
            // splitContainer42.Panel1
            // 
            splitContainer42.Panel1.Controls.Add(lstRLCharts);
            splitContainer42.Panel1.Controls.Add(lblRLCharts);
            // 
            // splitContainer42.Panel2
            // 
            splitContainer42.Panel2.Controls.Add(splitContainer43);
            splitContainer42.Size = new Size(873, 310);
            splitContainer42.SplitterDistance = 300;
            splitContainer42.SplitterWidth = 5;
            splitContainer42.TabIndex = 81;
            // 
            // lstRLCharts
            // 
            lstRLCharts.Dock = DockStyle.Fill;
            lstRLCharts.FormattingEnabled = true;
            lstRLCharts.ItemHeight = 15;
            lstRLCharts.Location = new Point(0, 32);
            lstRLCharts.Margin = new Padding(4, 3, 4, 3);
            lstRLCharts.Name = "lstRLCharts";
            lstRLCharts.Size = new Size(298, 276);
            lstRLCharts.TabIndex = 59;
            // 
            // lblRLCharts
            // 
            lblRLCharts.BackColor = Color.White;
            lblRLCharts.BorderStyle = BorderStyle.FixedSingle;
            lblRLCharts.Dock = DockStyle.Top;
            lblRLCharts.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRLCharts.Location = new Point(0, 0);
            lblRLCharts.Margin = new Padding(4, 0, 4, 0);
            lblRLCharts.Name = "lblRLCharts";
            lblRLCharts.Size = new Size(298, 32);
            lblRLCharts.TabIndex = 57;
            lblRLCharts.Text = "RL Charts";
            lblRLCharts.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer43
            // 
            splitContainer43.BorderStyle = BorderStyle.FixedSingle;
            splitContainer43.Dock = DockStyle.Fill;
            splitContainer43.FixedPanel = FixedPanel.Panel1;
            splitContainer43.IsSplitterFixed = true;
            splitContainer43.Location = new Point(0, 0);
            splitContainer43.Margin = new Padding(4, 3, 4, 3);
            splitContainer43.Name = "splitContainer43";
            // 
            // splitContainer43.Panel1
            // 
            splitContainer43.Panel1.Controls.Add(splitContainer44);
            // 
            // splitContainer43.Panel2
            // 
            splitContainer43.Panel2.Controls.Add(btnDelete);
            splitContainer43.Panel2.Controls.Add(btnExit);
            splitContainer43.Panel2.Controls.Add(btnRLChartFonts);
            splitContainer43.Panel2.Controls.Add(lblFontRLChart);
            splitContainer43.Panel2.Controls.Add(btnRLChartSave);
            splitContainer43.Size = new Size(568, 310);
            splitContainer43.SplitterDistance = 300;
            splitContainer43.SplitterWidth = 5;
            splitContainer43.TabIndex = 82;
            // 
            // splitContainer44
            // 
            splitContainer44.BorderStyle = BorderStyle.FixedSingle;
            splitContainer44.Dock = DockStyle.Fill;
            splitContainer44.FixedPanel = FixedPanel.Panel1;
            splitContainer44.IsSplitterFixed = true;
            splitContainer44.Location = new Point(0, 0);
            splitContainer44.Margin = new Padding(4, 3, 4, 3);
            splitContainer44.Name = "splitContainer44";
            splitContainer44.Orientation = Orientation.Horizontal;
            // 
            // splitContainer44.Panel1
            // 
            splitContainer44.Panel1.Controls.Add(label15);
            splitContainer44.Panel1.Controls.Add(lblRLCdYCorner);
            splitContainer44.Panel1.Controls.Add(txtRLCdYCorner);
            splitContainer44.Panel1.Controls.Add(txtRLCdXCorner);
            splitContainer44.Panel1.Controls.Add(CmbRLCBlockConnection);
            splitContainer44.Panel1.Controls.Add(lblRLCdXCorner);
            splitContainer44.Panel1.Controls.Add(lblRLCConnectToCorner);
            splitContainer44.Panel1.Controls.Add(lblRLBlock);
            splitContainer44.Panel1.Controls.Add(CmbRLCBorderConnection);
            // 
            // splitContainer44.Panel2
            // 
            splitContainer44.Panel2.Controls.Add(chkRLCShowGrid);
            splitContainer44.Panel2.Controls.Add(txtRLCHeight);
            splitContainer44.Panel2.Controls.Add(lblWidthOfCol1);
            splitContainer44.Panel2.Controls.Add(txtRLCWidth);
            splitContainer44.Panel2.Controls.Add(lblRLCHeight);
            splitContainer44.Panel2.Controls.Add(txtRLCWidthOfCol1);
            splitContainer44.Panel2.Controls.Add(lblRLCWidth);
            splitContainer44.Size = new Size(300, 310);
            splitContainer44.SplitterDistance = 161;
            splitContainer44.SplitterWidth = 5;
            splitContainer44.TabIndex = 0;
            // 
            // label15
            // 
            label15.BackColor = Color.White;
            label15.BorderStyle = BorderStyle.FixedSingle;
            label15.Dock = DockStyle.Top;
            label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.Location = new Point(0, 0);
            label15.Margin = new Padding(4, 0, 4, 0);
            label15.Name = "label15";
            label15.Size = new Size(298, 32);
            label15.TabIndex = 77;
            label15.Text = "Connection";
            label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRLCdYCorner
            // 
            lblRLCdYCorner.AutoSize = true;
            lblRLCdYCorner.BackColor = Color.White;
            lblRLCdYCorner.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRLCdYCorner.Location = new Point(166, 98);
            lblRLCdYCorner.Margin = new Padding(4, 0, 4, 0);
            lblRLCdYCorner.Name = "lblRLCdYCorner";
            lblRLCdYCorner.Size = new Size(20, 13);
            lblRLCdYCorner.TabIndex = 62;
            lblRLCdYCorner.Text = "dY";
            lblRLCdYCorner.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtRLCdYCorner
            // 
            txtRLCdYCorner.Location = new Point(163, 113);
            txtRLCdYCorner.Margin = new Padding(4, 3, 4, 3);
            txtRLCdYCorner.Name = "txtRLCdYCorner";
            txtRLCdYCorner.Size = new Size(116, 23);
            txtRLCdYCorner.TabIndex = 63;
            txtRLCdYCorner.Text = "0";
            // 
            // txtRLCdXCorner
            // 
            txtRLCdXCorner.Location = new Point(21, 114);
            txtRLCdXCorner.Margin = new Padding(4, 3, 4, 3);
            txtRLCdXCorner.Name = "txtRLCdXCorner";
            txtRLCdXCorner.Size = new Size(116, 23);
            txtRLCdXCorner.TabIndex = 61;
            txtRLCdXCorner.Text = "0";
            // 
            // CmbRLCBlockConnection
            // 
            CmbRLCBlockConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbRLCBlockConnection.FormattingEnabled = true;
            CmbRLCBlockConnection.Items.AddRange(new object[] { "LeftBottom", "LeftTop", "RightBottom", "RightTop" });
            CmbRLCBlockConnection.Location = new Point(163, 58);
            CmbRLCBlockConnection.Margin = new Padding(4, 3, 4, 3);
            CmbRLCBlockConnection.Name = "CmbRLCBlockConnection";
            CmbRLCBlockConnection.Size = new Size(116, 23);
            CmbRLCBlockConnection.TabIndex = 76;
            // 
            // lblRLCdXCorner
            // 
            lblRLCdXCorner.AutoSize = true;
            lblRLCdXCorner.BackColor = Color.White;
            lblRLCdXCorner.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRLCdXCorner.Location = new Point(24, 99);
            lblRLCdXCorner.Margin = new Padding(4, 0, 4, 0);
            lblRLCdXCorner.Name = "lblRLCdXCorner";
            lblRLCdXCorner.Size = new Size(20, 13);
            lblRLCdXCorner.TabIndex = 60;
            lblRLCdXCorner.Text = "dX";
            lblRLCdXCorner.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblRLCConnectToCorner
            // 
            lblRLCConnectToCorner.AutoSize = true;
            lblRLCConnectToCorner.BackColor = Color.White;
            lblRLCConnectToCorner.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRLCConnectToCorner.Location = new Point(26, 43);
            lblRLCConnectToCorner.Margin = new Padding(4, 0, 4, 0);
            lblRLCConnectToCorner.Name = "lblRLCConnectToCorner";
            lblRLCConnectToCorner.Size = new Size(38, 13);
            lblRLCConnectToCorner.TabIndex = 58;
            lblRLCConnectToCorner.Text = "Border";
            lblRLCConnectToCorner.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblRLBlock
            // 
            lblRLBlock.AutoSize = true;
            lblRLBlock.BackColor = Color.White;
            lblRLBlock.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRLBlock.Location = new Point(166, 43);
            lblRLBlock.Margin = new Padding(4, 0, 4, 0);
            lblRLBlock.Name = "lblRLBlock";
            lblRLBlock.Size = new Size(34, 13);
            lblRLBlock.TabIndex = 75;
            lblRLBlock.Text = "Block";
            lblRLBlock.TextAlign = ContentAlignment.BottomLeft;
            // 
            // CmbRLCBorderConnection
            // 
            CmbRLCBorderConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbRLCBorderConnection.FormattingEnabled = true;
            CmbRLCBorderConnection.Items.AddRange(new object[] { "LeftBottom", "LeftTop", "RightBottom", "RightTop" });
            CmbRLCBorderConnection.Location = new Point(23, 58);
            CmbRLCBorderConnection.Margin = new Padding(4, 3, 4, 3);
            CmbRLCBorderConnection.Name = "CmbRLCBorderConnection";
            CmbRLCBorderConnection.Size = new Size(116, 23);
            CmbRLCBorderConnection.TabIndex = 72;
            // 
            // btnDelete
            // 
            btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDelete.Location = new Point(28, 257);
            btnDelete.Margin = new Padding(4, 3, 4, 3);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(92, 29);
            btnDelete.TabIndex = 64;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnExit
            // 
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExit.Location = new Point(127, 257);
            btnExit.Margin = new Padding(4, 3, 4, 3);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(92, 29);
            btnExit.TabIndex = 63;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // btnRLChartFonts
            // 
            btnRLChartFonts.Location = new Point(28, 213);
            btnRLChartFonts.Margin = new Padding(4, 3, 4, 3);
            btnRLChartFonts.Name = "btnRLChartFonts";
            btnRLChartFonts.Size = new Size(92, 29);
            btnRLChartFonts.TabIndex = 73;
            btnRLChartFonts.Text = "Font";
            btnRLChartFonts.UseVisualStyleBackColor = true;
            btnRLChartFonts.Click += btnRLChartFonts_Click;
            // 
            // btnRLChartSave
            // 
            btnRLChartSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRLChartSave.Location = new Point(127, 213);
            btnRLChartSave.Margin = new Padding(4, 3, 4, 3);
            btnRLChartSave.Name = "btnRLChartSave";
            btnRLChartSave.Size = new Size(92, 29);
            btnRLChartSave.TabIndex = 68;
            btnRLChartSave.Text = "Save";
            btnRLChartSave.UseVisualStyleBackColor = true;
            btnRLChartSave.Click += btnRLChartSave_Click;
            // 
            // MSPopUpVD
            // 
            MSPopUpVD.ImageScalingSize = new Size(20, 20);
            MSPopUpVD.Items.AddRange(new ToolStripItem[] { MSVDPan, MSVDZoomW, MSVDZoomAll, MSVDZoomIn, MSVDZoomOut });
            MSPopUpVD.Name = "MSPopUpVD";
            MSPopUpVD.Size = new Size(130, 114);
            MSPopUpVD.Text = "VD";
            // 
            // MSVDPan
            // 
            MSVDPan.Name = "MSVDPan";
            MSVDPan.Size = new Size(129, 22);
            MSVDPan.Text = "Pan";
            MSVDPan.Click += MSVDPan_Click;
            // 
            // MSVDZoomW
            // 
            MSVDZoomW.Name = "MSVDZoomW";
            MSVDZoomW.Size = new Size(129, 22);
            MSVDZoomW.Text = "Zoom W";
            MSVDZoomW.Click += MSVDZoomW_Click;
            // 
            // MSVDZoomAll
            // 
            MSVDZoomAll.Name = "MSVDZoomAll";
            MSVDZoomAll.Size = new Size(129, 22);
            MSVDZoomAll.Text = "Zoom All";
            MSVDZoomAll.Click += MSVDZoomAll_Click;
            // 
            // MSVDZoomIn
            // 
            MSVDZoomIn.Name = "MSVDZoomIn";
            MSVDZoomIn.Size = new Size(129, 22);
            MSVDZoomIn.Text = "Zoom In";
            MSVDZoomIn.Click += MSVDZoomIn_Click;
            // 
            // MSVDZoomOut
            // 
            MSVDZoomOut.Name = "MSVDZoomOut";
            MSVDZoomOut.Size = new Size(129, 22);
            MSVDZoomOut.Text = "Zoom Out";
            MSVDZoomOut.Click += MSVDZoomOut_Click;
            // 
            // CmbType
            // 
            CmbType.Dock = DockStyle.Bottom;
            CmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbType.FormattingEnabled = true;
            CmbType.Location = new Point(0, 40);
            CmbType.Margin = new Padding(4, 3, 4, 3);
            CmbType.Name = "CmbType";
            CmbType.Size = new Size(298, 23);
            CmbType.TabIndex = 60;
            CmbType.SelectedIndexChanged += CmbType_SelectedIndexChanged;
            // 
            // lblType
            // 
            lblType.BackColor = Color.White;
            lblType.BorderStyle = BorderStyle.FixedSingle;
            lblType.Dock = DockStyle.Top;
            lblType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblType.Location = new Point(0, 0);
            lblType.Margin = new Padding(4, 0, 4, 0);
            lblType.Name = "lblType";
            lblType.Padding = new Padding(6);
            lblType.Size = new Size(298, 32);
            lblType.TabIndex = 59;
            lblType.Text = "Types";
            lblType.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // VD
            // 
            VD.AccessibleRole = AccessibleRole.Pane;
            VD.BorderStyle = BorderStyle.FixedSingle;
            VD.DisplayPolarCoord = false;
            VD.Dock = DockStyle.Fill;
            VD.HistoryLines = 1U;
            VD.LoadCommandstxt = true;
            VD.LoadMenutxt = true;
            VD.Location = new Point(0, 0);
            VD.Margin = new Padding(5);
            VD.Name = "VD";
            VD.PropertyGridWidth = 300U;
            VD.Size = new Size(871, 338);
            VD.TabIndex = 65;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(3, 3);
            splitContainer1.Margin = new Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer3);
            splitContainer1.Size = new Size(1178, 655);
            splitContainer1.SplitterDistance = 300;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 66;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new Padding(4, 3, 4, 3);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(lblType);
            splitContainer2.Panel1.Controls.Add(CmbType);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(TV);
            splitContainer2.Size = new Size(300, 655);
            splitContainer2.SplitterDistance = 65;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new Point(0, 0);
            splitContainer3.Margin = new Padding(4, 3, 4, 3);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(splitContainer42);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(VD);
            splitContainer3.Size = new Size(873, 655);
            splitContainer3.SplitterDistance = 310;
            splitContainer3.SplitterWidth = 5;
            splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpRLChart
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            BackColor = Color.White;
            ClientSize = new Size(1184, 661);
            Controls.Add(splitContainer1);
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmDwgSetUpRLChart";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Drawing SetUp - RL Chart";
            FormClosing += frmDwgSetUp_FormClosing;
            Load += frmDwgSetUp_Load;
            splitContainer42.Panel1.ResumeLayout(false);
            splitContainer42.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer42)).EndInit();
            splitContainer42.ResumeLayout(false);
            splitContainer43.Panel1.ResumeLayout(false);
            splitContainer43.Panel2.ResumeLayout(false);
            splitContainer43.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer43)).EndInit();
            splitContainer43.ResumeLayout(false);
            splitContainer44.Panel1.ResumeLayout(false);
            splitContainer44.Panel1.PerformLayout();
            splitContainer44.Panel2.ResumeLayout(false);
            splitContainer44.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer44)).EndInit();
            splitContainer44.ResumeLayout(false);
            MSPopUpVD.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer2)).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer3)).EndInit();
            splitContainer3.ResumeLayout(false);
            ResumeLayout(false);
        }

        static string mCurFontName = "KX-RL Chart";

        #endregion

        private TreeView TV;
        private TextBox txtRLCHeight;
        private TextBox txtRLCWidth;
        private Label lblWidthOfCol1;
        private CheckBox chkRLCShowGrid;
        private Label lblRLCHeight;
        private TextBox txtRLCWidthOfCol1;
        private Label lblRLCWidth;
        private Label lblFontRLChart;
        private ComboBox CmbRLCBlockConnection;
        private Label lblRLBlock;
        private ComboBox CmbRLCBorderConnection;
        private TextBox txtRLCdXCorner;
        private Label lblRLCConnectToCorner;
        private Label lblRLCdXCorner;
        private Label lblRLCdYCorner;
        private TextBox txtRLCdYCorner;
        private Button btnRLChartFonts;
        private Button btnRLChartSave;
        private ListBox lstRLCharts;
        private Label lblRLCharts;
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
        private vdControls.vdFramedControl VD;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer42;
        private SplitContainer splitContainer43;
        private SplitContainer splitContainer44;
        private Label label15;
    }
}
