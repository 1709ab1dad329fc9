namespace DaldaDex
{
    partial class frmDwgSetUpASDLoop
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpASDLoop));
            this.TV = new System.Windows.Forms.TreeView();
            this.lblFontASDLoop = new System.Windows.Forms.Label();
            this.txtASDLoopsHeaders = new System.Windows.Forms.TextBox();
            this.chkASDLoopShowGrid = new System.Windows.Forms.CheckBox();
            this.lblASDLoopHeader = new System.Windows.Forms.Label();
            this.txtASDLoopRowH = new System.Windows.Forms.TextBox();
            this.lblASDLoopRowHt = new System.Windows.Forms.Label();
            this.lblASDLoopColW = new System.Windows.Forms.Label();
            this.txtASDLoopColW = new System.Windows.Forms.TextBox();
            this.splitContainer46 = new System.Windows.Forms.SplitContainer();
            this.splitContainer48 = new System.Windows.Forms.SplitContainer();
            this.TVASDLoops = new System.Windows.Forms.TreeView();
            this.lblASDLoopLevel = new System.Windows.Forms.Label();
            this.splitContainer49 = new System.Windows.Forms.SplitContainer();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbASDLoopBlockCon = new System.Windows.Forms.ComboBox();
            this.lblASDLoopBlock = new System.Windows.Forms.Label();
            this.txtASDLoopdY = new System.Windows.Forms.TextBox();
            this.lblASDLoopdY = new System.Windows.Forms.Label();
            this.txtASDLooddX = new System.Windows.Forms.TextBox();
            this.lblASDLoopBorder = new System.Windows.Forms.Label();
            this.lblASDLoopdX = new System.Windows.Forms.Label();
            this.cmbASDLoopBorderCon = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnASDLoopFont = new System.Windows.Forms.Button();
            this.btnASDLoopSave = new System.Windows.Forms.Button();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer46)).BeginInit();
            this.splitContainer46.Panel1.SuspendLayout();
            this.splitContainer46.Panel2.SuspendLayout();
            this.splitContainer46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer48)).BeginInit();
            this.splitContainer48.Panel1.SuspendLayout();
            this.splitContainer48.Panel2.SuspendLayout();
            this.splitContainer48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer49)).BeginInit();
            this.splitContainer49.Panel1.SuspendLayout();
            this.splitContainer49.Panel2.SuspendLayout();
            this.splitContainer49.SuspendLayout();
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
            // lblFontASDLoop
            // 
            this.lblFontASDLoop.AutoSize = true;
            this.lblFontASDLoop.Location = new System.Drawing.Point(9, 14);
            this.lblFontASDLoop.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontASDLoop.Name = "lblFontASDLoop";
            this.lblFontASDLoop.Size = new System.Drawing.Size(31, 15);
            this.lblFontASDLoop.TabIndex = 120;
            this.lblFontASDLoop.Text = "Font";
            // 
            // txtASDLoopsHeaders
            // 
            this.txtASDLoopsHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtASDLoopsHeaders.Location = new System.Drawing.Point(0, 32);
            this.txtASDLoopsHeaders.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDLoopsHeaders.Name = "txtASDLoopsHeaders";
            this.txtASDLoopsHeaders.Size = new System.Drawing.Size(871, 23);
            this.txtASDLoopsHeaders.TabIndex = 118;
            this.txtASDLoopsHeaders.Text = "00";
            // 
            // chkASDLoopShowGrid
            // 
            this.chkASDLoopShowGrid.AutoSize = true;
            this.chkASDLoopShowGrid.Location = new System.Drawing.Point(410, 59);
            this.chkASDLoopShowGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkASDLoopShowGrid.Name = "chkASDLoopShowGrid";
            this.chkASDLoopShowGrid.Size = new System.Drawing.Size(80, 19);
            this.chkASDLoopShowGrid.TabIndex = 110;
            this.chkASDLoopShowGrid.Text = "Show Grid";
            this.chkASDLoopShowGrid.UseVisualStyleBackColor = true;
            // 
            // lblASDLoopHeader
            // 
            this.lblASDLoopHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblASDLoopHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblASDLoopHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopHeader.Location = new System.Drawing.Point(0, 0);
            this.lblASDLoopHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopHeader.Name = "lblASDLoopHeader";
            this.lblASDLoopHeader.Size = new System.Drawing.Size(871, 32);
            this.lblASDLoopHeader.TabIndex = 119;
            this.lblASDLoopHeader.Text = "Headers - 3 Names Seperated by Comma";
            this.lblASDLoopHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtASDLoopRowH
            // 
            this.txtASDLoopRowH.Location = new System.Drawing.Point(376, 106);
            this.txtASDLoopRowH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDLoopRowH.Name = "txtASDLoopRowH";
            this.txtASDLoopRowH.Size = new System.Drawing.Size(53, 23);
            this.txtASDLoopRowH.TabIndex = 21;
            this.txtASDLoopRowH.Text = "2";
            this.txtASDLoopRowH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblASDLoopRowHt
            // 
            this.lblASDLoopRowHt.AutoSize = true;
            this.lblASDLoopRowHt.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopRowHt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopRowHt.Location = new System.Drawing.Point(379, 91);
            this.lblASDLoopRowHt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopRowHt.Name = "lblASDLoopRowHt";
            this.lblASDLoopRowHt.Size = new System.Drawing.Size(40, 13);
            this.lblASDLoopRowHt.TabIndex = 20;
            this.lblASDLoopRowHt.Text = "Row H";
            this.lblASDLoopRowHt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblASDLoopColW
            // 
            this.lblASDLoopColW.AutoSize = true;
            this.lblASDLoopColW.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopColW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopColW.Location = new System.Drawing.Point(441, 91);
            this.lblASDLoopColW.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopColW.Name = "lblASDLoopColW";
            this.lblASDLoopColW.Size = new System.Drawing.Size(36, 13);
            this.lblASDLoopColW.TabIndex = 22;
            this.lblASDLoopColW.Text = "Col W";
            this.lblASDLoopColW.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtASDLoopColW
            // 
            this.txtASDLoopColW.Location = new System.Drawing.Point(437, 106);
            this.txtASDLoopColW.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDLoopColW.Name = "txtASDLoopColW";
            this.txtASDLoopColW.Size = new System.Drawing.Size(53, 23);
            this.txtASDLoopColW.TabIndex = 23;
            this.txtASDLoopColW.Text = "4";
            this.txtASDLoopColW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // splitContainer46
            // 
            this.splitContainer46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer46.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer46.IsSplitterFixed = true;
            this.splitContainer46.Location = new System.Drawing.Point(0, 0);
            this.splitContainer46.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer46.Name = "splitContainer46";
            this.splitContainer46.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer46.Panel1
            // 
            this.splitContainer46.Panel1.Controls.Add(this.splitContainer48);
            // 
            // splitContainer46.Panel2
            // 
            this.splitContainer46.Panel2.Controls.Add(this.txtASDLoopsHeaders);
            this.splitContainer46.Panel2.Controls.Add(this.lblASDLoopHeader);
            this.splitContainer46.Size = new System.Drawing.Size(873, 280);
            this.splitContainer46.SplitterDistance = 220;
            this.splitContainer46.SplitterWidth = 5;
            this.splitContainer46.TabIndex = 123;
            // 
            // splitContainer48
            // 
            this.splitContainer48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer48.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer48.IsSplitterFixed = true;
            this.splitContainer48.Location = new System.Drawing.Point(0, 0);
            this.splitContainer48.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer48.Name = "splitContainer48";
            // 
            // splitContainer48.Panel1
            // 
            this.splitContainer48.Panel1.Controls.Add(this.TVASDLoops);
            this.splitContainer48.Panel1.Controls.Add(this.lblASDLoopLevel);
            // 
            // splitContainer48.Panel2
            // 
            this.splitContainer48.Panel2.Controls.Add(this.splitContainer49);
            this.splitContainer48.Size = new System.Drawing.Size(873, 220);
            this.splitContainer48.SplitterDistance = 300;
            this.splitContainer48.SplitterWidth = 5;
            this.splitContainer48.TabIndex = 0;
            // 
            // TVASDLoops
            // 
            this.TVASDLoops.CheckBoxes = true;
            this.TVASDLoops.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVASDLoops.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVASDLoops.HideSelection = false;
            this.TVASDLoops.Location = new System.Drawing.Point(0, 32);
            this.TVASDLoops.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVASDLoops.Name = "TVASDLoops";
            this.TVASDLoops.Size = new System.Drawing.Size(298, 186);
            this.TVASDLoops.TabIndex = 112;
            this.TVASDLoops.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblASDLoopLevel
            // 
            this.lblASDLoopLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblASDLoopLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblASDLoopLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopLevel.Location = new System.Drawing.Point(0, 0);
            this.lblASDLoopLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopLevel.Name = "lblASDLoopLevel";
            this.lblASDLoopLevel.Size = new System.Drawing.Size(298, 32);
            this.lblASDLoopLevel.TabIndex = 111;
            this.lblASDLoopLevel.Text = "Levels";
            this.lblASDLoopLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer49
            // 
            this.splitContainer49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer49.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer49.IsSplitterFixed = true;
            this.splitContainer49.Location = new System.Drawing.Point(0, 0);
            this.splitContainer49.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer49.Name = "splitContainer49";
            this.splitContainer49.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer49.Panel1
            // 
            this.splitContainer49.Panel1.Controls.Add(this.txtName);
            this.splitContainer49.Panel1.Controls.Add(this.label1);
            this.splitContainer49.Panel1.Controls.Add(this.chkASDLoopShowGrid);
            this.splitContainer49.Panel1.Controls.Add(this.txtASDLoopColW);
            this.splitContainer49.Panel1.Controls.Add(this.label16);
            this.splitContainer49.Panel1.Controls.Add(this.lblASDLoopColW);
            this.splitContainer49.Panel1.Controls.Add(this.cmbASDLoopBlockCon);
            this.splitContainer49.Panel1.Controls.Add(this.lblASDLoopBlock);
            this.splitContainer49.Panel1.Controls.Add(this.lblASDLoopRowHt);
            this.splitContainer49.Panel1.Controls.Add(this.txtASDLoopdY);
            this.splitContainer49.Panel1.Controls.Add(this.txtASDLoopRowH);
            this.splitContainer49.Panel1.Controls.Add(this.lblASDLoopdY);
            this.splitContainer49.Panel1.Controls.Add(this.txtASDLooddX);
            this.splitContainer49.Panel1.Controls.Add(this.lblASDLoopBorder);
            this.splitContainer49.Panel1.Controls.Add(this.lblASDLoopdX);
            this.splitContainer49.Panel1.Controls.Add(this.cmbASDLoopBorderCon);
            // 
            // splitContainer49.Panel2
            // 
            this.splitContainer49.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer49.Panel2.Controls.Add(this.btnExit);
            this.splitContainer49.Panel2.Controls.Add(this.lblFontASDLoop);
            this.splitContainer49.Panel2.Controls.Add(this.btnASDLoopFont);
            this.splitContainer49.Panel2.Controls.Add(this.btnASDLoopSave);
            this.splitContainer49.Size = new System.Drawing.Size(568, 220);
            this.splitContainer49.SplitterDistance = 141;
            this.splitContainer49.SplitterWidth = 5;
            this.splitContainer49.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(6, 55);
            this.txtName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(396, 23);
            this.txtName.TabIndex = 114;
            this.txtName.Text = "0";
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 40);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 113;
            this.label1.Text = "Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(566, 32);
            this.label16.TabIndex = 112;
            this.label16.Text = "Block";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbASDLoopBlockCon
            // 
            this.cmbASDLoopBlockCon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbASDLoopBlockCon.FormattingEnabled = true;
            this.cmbASDLoopBlockCon.Location = new System.Drawing.Point(133, 106);
            this.cmbASDLoopBlockCon.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbASDLoopBlockCon.Name = "cmbASDLoopBlockCon";
            this.cmbASDLoopBlockCon.Size = new System.Drawing.Size(116, 23);
            this.cmbASDLoopBlockCon.TabIndex = 60;
            // 
            // lblASDLoopBlock
            // 
            this.lblASDLoopBlock.AutoSize = true;
            this.lblASDLoopBlock.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopBlock.Location = new System.Drawing.Point(136, 91);
            this.lblASDLoopBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopBlock.Name = "lblASDLoopBlock";
            this.lblASDLoopBlock.Size = new System.Drawing.Size(34, 13);
            this.lblASDLoopBlock.TabIndex = 59;
            this.lblASDLoopBlock.Text = "Block";
            this.lblASDLoopBlock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtASDLoopdY
            // 
            this.txtASDLoopdY.Location = new System.Drawing.Point(254, 106);
            this.txtASDLoopdY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDLoopdY.Name = "txtASDLoopdY";
            this.txtASDLoopdY.Size = new System.Drawing.Size(53, 23);
            this.txtASDLoopdY.TabIndex = 19;
            this.txtASDLoopdY.Text = "0";
            this.txtASDLoopdY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblASDLoopdY
            // 
            this.lblASDLoopdY.AutoSize = true;
            this.lblASDLoopdY.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopdY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopdY.Location = new System.Drawing.Point(257, 91);
            this.lblASDLoopdY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopdY.Name = "lblASDLoopdY";
            this.lblASDLoopdY.Size = new System.Drawing.Size(20, 13);
            this.lblASDLoopdY.TabIndex = 18;
            this.lblASDLoopdY.Text = "dY";
            this.lblASDLoopdY.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtASDLooddX
            // 
            this.txtASDLooddX.Location = new System.Drawing.Point(315, 106);
            this.txtASDLooddX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDLooddX.Name = "txtASDLooddX";
            this.txtASDLooddX.Size = new System.Drawing.Size(53, 23);
            this.txtASDLooddX.TabIndex = 17;
            this.txtASDLooddX.Text = "0";
            this.txtASDLooddX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblASDLoopBorder
            // 
            this.lblASDLoopBorder.AutoSize = true;
            this.lblASDLoopBorder.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopBorder.Location = new System.Drawing.Point(12, 91);
            this.lblASDLoopBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopBorder.Name = "lblASDLoopBorder";
            this.lblASDLoopBorder.Size = new System.Drawing.Size(38, 13);
            this.lblASDLoopBorder.TabIndex = 14;
            this.lblASDLoopBorder.Text = "Border";
            this.lblASDLoopBorder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblASDLoopdX
            // 
            this.lblASDLoopdX.AutoSize = true;
            this.lblASDLoopdX.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopdX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopdX.Location = new System.Drawing.Point(319, 91);
            this.lblASDLoopdX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopdX.Name = "lblASDLoopdX";
            this.lblASDLoopdX.Size = new System.Drawing.Size(20, 13);
            this.lblASDLoopdX.TabIndex = 16;
            this.lblASDLoopdX.Text = "dX";
            this.lblASDLoopdX.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbASDLoopBorderCon
            // 
            this.cmbASDLoopBorderCon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbASDLoopBorderCon.FormattingEnabled = true;
            this.cmbASDLoopBorderCon.Location = new System.Drawing.Point(9, 106);
            this.cmbASDLoopBorderCon.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbASDLoopBorderCon.Name = "cmbASDLoopBorderCon";
            this.cmbASDLoopBorderCon.Size = new System.Drawing.Size(116, 23);
            this.cmbASDLoopBorderCon.TabIndex = 57;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(204, 32);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 29);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(304, 32);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnASDLoopFont
            // 
            this.btnASDLoopFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnASDLoopFont.Location = new System.Drawing.Point(6, 32);
            this.btnASDLoopFont.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnASDLoopFont.Name = "btnASDLoopFont";
            this.btnASDLoopFont.Size = new System.Drawing.Size(92, 29);
            this.btnASDLoopFont.TabIndex = 117;
            this.btnASDLoopFont.Text = "Font";
            this.btnASDLoopFont.UseVisualStyleBackColor = true;
            this.btnASDLoopFont.Click += new System.EventHandler(this.btnASDLoops_Click);
            // 
            // btnASDLoopSave
            // 
            this.btnASDLoopSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnASDLoopSave.Location = new System.Drawing.Point(104, 32);
            this.btnASDLoopSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnASDLoopSave.Name = "btnASDLoopSave";
            this.btnASDLoopSave.Size = new System.Drawing.Size(92, 29);
            this.btnASDLoopSave.TabIndex = 109;
            this.btnASDLoopSave.Text = "Save";
            this.btnASDLoopSave.UseVisualStyleBackColor = true;
            this.btnASDLoopSave.Click += new System.EventHandler(this.btnASDLoopSave_Click);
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
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(0, 0);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Padding = new System.Windows.Forms.Padding(6);
            this.lblType.Size = new System.Drawing.Size(298, 32);
            this.lblType.TabIndex = 59;
            this.lblType.Text = "Types";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.VD.Size = new System.Drawing.Size(871, 368);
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
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer46);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 280;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpASDLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpASDLoop";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - ASD Loops";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.splitContainer46.Panel1.ResumeLayout(false);
            this.splitContainer46.Panel2.ResumeLayout(false);
            this.splitContainer46.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer46)).EndInit();
            this.splitContainer46.ResumeLayout(false);
            this.splitContainer48.Panel1.ResumeLayout(false);
            this.splitContainer48.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer48)).EndInit();
            this.splitContainer48.ResumeLayout(false);
            this.splitContainer49.Panel1.ResumeLayout(false);
            this.splitContainer49.Panel1.PerformLayout();
            this.splitContainer49.Panel2.ResumeLayout(false);
            this.splitContainer49.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer49)).EndInit();
            this.splitContainer49.ResumeLayout(false);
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

        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Label lblFontASDLoop;
        private System.Windows.Forms.TextBox txtASDLoopsHeaders;
        private System.Windows.Forms.CheckBox chkASDLoopShowGrid;
        private System.Windows.Forms.Label lblASDLoopHeader;
        private System.Windows.Forms.TextBox txtASDLoopRowH;
        private System.Windows.Forms.Label lblASDLoopRowHt;
        private System.Windows.Forms.Label lblASDLoopColW;
        private System.Windows.Forms.TextBox txtASDLoopColW;
        private System.Windows.Forms.Button btnASDLoopSave;
        private System.Windows.Forms.TreeView TVASDLoops;
        private System.Windows.Forms.Label lblASDLoopLevel;
        private System.Windows.Forms.ComboBox cmbASDLoopBlockCon;
        private System.Windows.Forms.TextBox txtASDLoopdY;
        private System.Windows.Forms.Label lblASDLoopBorder;
        private System.Windows.Forms.Label lblASDLoopdY;
        private System.Windows.Forms.TextBox txtASDLooddX;
        private System.Windows.Forms.Label lblASDLoopBlock;
        private System.Windows.Forms.Label lblASDLoopdX;
        private System.Windows.Forms.ComboBox cmbASDLoopBorderCon;
        private System.Windows.Forms.Button btnASDLoopFont;
        private System.Windows.Forms.ContextMenuStrip MSPopUpVD;
        private System.Windows.Forms.ToolStripMenuItem MSVDPan;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomW;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomAll;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomOut;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer46;
        private System.Windows.Forms.SplitContainer splitContainer48;
        private System.Windows.Forms.SplitContainer splitContainer49;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
    }
}
