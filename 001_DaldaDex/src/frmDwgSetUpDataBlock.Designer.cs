namespace DaldaDex{
    partial class frmDwgSetUpDataBlock{
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing){
            if (disposing && components != null){
                components.Dispose();
                // Mono's ContextMenuStrip(components) does not join components, so its window is closed here.
                MSPopUpVD.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpDataBlock));
            this.TV = new System.Windows.Forms.TreeView();
            this.CmbDataBlockConnectToBlock = new System.Windows.Forms.ComboBox();
            this.lblConnectToBlock = new System.Windows.Forms.Label();
            this.CmbDataBlockConnectToCorner = new System.Windows.Forms.ComboBox();
            this.lblColWidth = new System.Windows.Forms.Label();
            this.DGVDataBlock = new System.Windows.Forms.DataGridView();
            this.lblRowHeight = new System.Windows.Forms.Label();
            this.btnSaveDataBlock = new System.Windows.Forms.Button();
            this.lbldX = new System.Windows.Forms.Label();
            this.btnDataBlockFonts = new System.Windows.Forms.Button();
            this.txtDataBlockdY = new System.Windows.Forms.TextBox();
            this.lbldY = new System.Windows.Forms.Label();
            this.txtDataBlockdX = new System.Windows.Forms.TextBox();
            this.lblConnectToBorder = new System.Windows.Forms.Label();
            this.splitContainer57 = new System.Windows.Forms.SplitContainer();
            this.splitContainer58 = new System.Windows.Forms.SplitContainer();
            this.txtBlockName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtDataBlockRowHeight = new System.Windows.Forms.TextBox();
            this.lblFontDataBlock = new System.Windows.Forms.Label();
            this.txtDataBlockColWidth = new System.Windows.Forms.TextBox();
            this.ChkDataBlockShowGrid = new System.Windows.Forms.CheckBox();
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MSDataBlockTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MSClearCell = new System.Windows.Forms.ToolStripMenuItem();
            this.MSClearRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MSClearCol = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteCol = new System.Windows.Forms.ToolStripMenuItem();
            this.MSInsertRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MSInsertCol = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteAllBlocksFromSelType = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteSelBlockFromSelType = new System.Windows.Forms.ToolStripMenuItem();
            this.MSDeleteSelectedCells = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.DGVDataBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer57)).BeginInit();
            this.splitContainer57.Panel1.SuspendLayout();
            this.splitContainer57.Panel2.SuspendLayout();
            this.splitContainer57.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer58)).BeginInit();
            this.splitContainer58.Panel1.SuspendLayout();
            this.splitContainer58.Panel2.SuspendLayout();
            this.splitContainer58.SuspendLayout();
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
            this.menuStrip1.SuspendLayout();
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
            this.TV.Size = new System.Drawing.Size(298, 559);
            this.TV.TabIndex = 61;
            this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // CmbDataBlockConnectToBlock
            // 
            this.CmbDataBlockConnectToBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDataBlockConnectToBlock.FormattingEnabled = true;
            this.CmbDataBlockConnectToBlock.Location = new System.Drawing.Point(136, 111);
            this.CmbDataBlockConnectToBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbDataBlockConnectToBlock.Name = "CmbDataBlockConnectToBlock";
            this.CmbDataBlockConnectToBlock.Size = new System.Drawing.Size(101, 23);
            this.CmbDataBlockConnectToBlock.TabIndex = 60;
            // 
            // lblConnectToBlock
            // 
            this.lblConnectToBlock.AutoSize = true;
            this.lblConnectToBlock.BackColor = System.Drawing.Color.White;
            this.lblConnectToBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectToBlock.Location = new System.Drawing.Point(141, 95);
            this.lblConnectToBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectToBlock.Name = "lblConnectToBlock";
            this.lblConnectToBlock.Size = new System.Drawing.Size(34, 13);
            this.lblConnectToBlock.TabIndex = 59;
            this.lblConnectToBlock.Text = "Block";
            this.lblConnectToBlock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CmbDataBlockConnectToCorner
            // 
            this.CmbDataBlockConnectToCorner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDataBlockConnectToCorner.FormattingEnabled = true;
            this.CmbDataBlockConnectToCorner.Location = new System.Drawing.Point(27, 111);
            this.CmbDataBlockConnectToCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbDataBlockConnectToCorner.Name = "CmbDataBlockConnectToCorner";
            this.CmbDataBlockConnectToCorner.Size = new System.Drawing.Size(101, 23);
            this.CmbDataBlockConnectToCorner.TabIndex = 57;
            // 
            // lblColWidth
            // 
            this.lblColWidth.AutoSize = true;
            this.lblColWidth.BackColor = System.Drawing.Color.White;
            this.lblColWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColWidth.Location = new System.Drawing.Point(153, 13);
            this.lblColWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblColWidth.Name = "lblColWidth";
            this.lblColWidth.Size = new System.Drawing.Size(36, 13);
            this.lblColWidth.TabIndex = 22;
            this.lblColWidth.Text = "Col W";
            this.lblColWidth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DGVDataBlock
            // 
            this.DGVDataBlock.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGVDataBlock.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVDataBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVDataBlock.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGVDataBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVDataBlock.Location = new System.Drawing.Point(0, 0);
            this.DGVDataBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVDataBlock.Name = "DGVDataBlock";
            this.DGVDataBlock.Size = new System.Drawing.Size(600, 318);
            this.DGVDataBlock.TabIndex = 44;
            this.DGVDataBlock.ReadOnly = true;
            this.DGVDataBlock.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVDataBlock_CellDoubleClick);
            // 
            // lblRowHeight
            // 
            this.lblRowHeight.AutoSize = true;
            this.lblRowHeight.BackColor = System.Drawing.Color.White;
            this.lblRowHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRowHeight.Location = new System.Drawing.Point(43, 14);
            this.lblRowHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRowHeight.Name = "lblRowHeight";
            this.lblRowHeight.Size = new System.Drawing.Size(43, 13);
            this.lblRowHeight.TabIndex = 20;
            this.lblRowHeight.Text = "Row Ht";
            this.lblRowHeight.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnSaveDataBlock
            // 
            this.btnSaveDataBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveDataBlock.Location = new System.Drawing.Point(126, 82);
            this.btnSaveDataBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSaveDataBlock.Name = "btnSaveDataBlock";
            this.btnSaveDataBlock.Size = new System.Drawing.Size(92, 29);
            this.btnSaveDataBlock.TabIndex = 26;
            this.btnSaveDataBlock.Text = "Save";
            this.btnSaveDataBlock.UseVisualStyleBackColor = true;
            this.btnSaveDataBlock.Click += new System.EventHandler(this.btnSaveDataBlock_Click);
            // 
            // lbldX
            // 
            this.lbldX.AutoSize = true;
            this.lbldX.BackColor = System.Drawing.Color.White;
            this.lbldX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldX.Location = new System.Drawing.Point(248, 96);
            this.lbldX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldX.Name = "lbldX";
            this.lbldX.Size = new System.Drawing.Size(20, 13);
            this.lbldX.TabIndex = 16;
            this.lbldX.Text = "dX";
            this.lbldX.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnDataBlockFonts
            // 
            this.btnDataBlockFonts.Location = new System.Drawing.Point(27, 82);
            this.btnDataBlockFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDataBlockFonts.Name = "btnDataBlockFonts";
            this.btnDataBlockFonts.Size = new System.Drawing.Size(92, 29);
            this.btnDataBlockFonts.TabIndex = 61;
            this.btnDataBlockFonts.Text = "Font";
            this.btnDataBlockFonts.UseVisualStyleBackColor = true;
            this.btnDataBlockFonts.Click += new System.EventHandler(this.btnDataBlockFonts_Click);
            // 
            // txtDataBlockdY
            // 
            this.txtDataBlockdY.Location = new System.Drawing.Point(304, 111);
            this.txtDataBlockdY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataBlockdY.Name = "txtDataBlockdY";
            this.txtDataBlockdY.Size = new System.Drawing.Size(51, 23);
            this.txtDataBlockdY.TabIndex = 19;
            this.txtDataBlockdY.Text = "0";
            this.txtDataBlockdY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbldY
            // 
            this.lbldY.AutoSize = true;
            this.lbldY.BackColor = System.Drawing.Color.White;
            this.lbldY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldY.Location = new System.Drawing.Point(308, 95);
            this.lbldY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldY.Name = "lbldY";
            this.lbldY.Size = new System.Drawing.Size(20, 13);
            this.lbldY.TabIndex = 18;
            this.lbldY.Text = "dY";
            this.lbldY.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDataBlockdX
            // 
            this.txtDataBlockdX.Location = new System.Drawing.Point(245, 111);
            this.txtDataBlockdX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataBlockdX.Name = "txtDataBlockdX";
            this.txtDataBlockdX.Size = new System.Drawing.Size(51, 23);
            this.txtDataBlockdX.TabIndex = 17;
            this.txtDataBlockdX.Text = "0";
            this.txtDataBlockdX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblConnectToBorder
            // 
            this.lblConnectToBorder.AutoSize = true;
            this.lblConnectToBorder.BackColor = System.Drawing.Color.White;
            this.lblConnectToBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectToBorder.Location = new System.Drawing.Point(30, 95);
            this.lblConnectToBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectToBorder.Name = "lblConnectToBorder";
            this.lblConnectToBorder.Size = new System.Drawing.Size(38, 13);
            this.lblConnectToBorder.TabIndex = 14;
            this.lblConnectToBorder.Text = "Border";
            this.lblConnectToBorder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // splitContainer57
            // 
            this.splitContainer57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer57.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer57.IsSplitterFixed = true;
            this.splitContainer57.Location = new System.Drawing.Point(0, 0);
            this.splitContainer57.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer57.Name = "splitContainer57";
            // 
            // splitContainer57.Panel1
            // 
            this.splitContainer57.Panel1.Controls.Add(this.DGVDataBlock);
            // 
            // splitContainer57.Panel2
            // 
            this.splitContainer57.Panel2.Controls.Add(this.splitContainer58);
            this.splitContainer57.Size = new System.Drawing.Size(971, 318);
            this.splitContainer57.SplitterDistance = 600;
            this.splitContainer57.SplitterWidth = 5;
            this.splitContainer57.TabIndex = 0;
            // 
            // splitContainer58
            // 
            this.splitContainer58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer58.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer58.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer58.IsSplitterFixed = true;
            this.splitContainer58.Location = new System.Drawing.Point(0, 0);
            this.splitContainer58.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer58.Name = "splitContainer58";
            this.splitContainer58.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer58.Panel1
            // 
            this.splitContainer58.Panel1.Controls.Add(this.txtBlockName);
            this.splitContainer58.Panel1.Controls.Add(this.label1);
            this.splitContainer58.Panel1.Controls.Add(this.label18);
            this.splitContainer58.Panel1.Controls.Add(this.CmbDataBlockConnectToCorner);
            this.splitContainer58.Panel1.Controls.Add(this.lblConnectToBorder);
            this.splitContainer58.Panel1.Controls.Add(this.lblConnectToBlock);
            this.splitContainer58.Panel1.Controls.Add(this.CmbDataBlockConnectToBlock);
            this.splitContainer58.Panel1.Controls.Add(this.txtDataBlockdY);
            this.splitContainer58.Panel1.Controls.Add(this.lbldX);
            this.splitContainer58.Panel1.Controls.Add(this.txtDataBlockdX);
            this.splitContainer58.Panel1.Controls.Add(this.lbldY);
            // 
            // splitContainer58.Panel2
            // 
            this.splitContainer58.Panel2.Controls.Add(this.btnExit);
            this.splitContainer58.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer58.Panel2.Controls.Add(this.txtDataBlockRowHeight);
            this.splitContainer58.Panel2.Controls.Add(this.lblFontDataBlock);
            this.splitContainer58.Panel2.Controls.Add(this.txtDataBlockColWidth);
            this.splitContainer58.Panel2.Controls.Add(this.btnSaveDataBlock);
            this.splitContainer58.Panel2.Controls.Add(this.ChkDataBlockShowGrid);
            this.splitContainer58.Panel2.Controls.Add(this.btnDataBlockFonts);
            this.splitContainer58.Panel2.Controls.Add(this.lblRowHeight);
            this.splitContainer58.Panel2.Controls.Add(this.lblColWidth);
            this.splitContainer58.Size = new System.Drawing.Size(366, 318);
            this.splitContainer58.SplitterDistance = 150;
            this.splitContainer58.SplitterWidth = 5;
            this.splitContainer58.TabIndex = 78;
            // 
            // txtBlockName
            // 
            this.txtBlockName.Location = new System.Drawing.Point(27, 56);
            this.txtBlockName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBlockName.Name = "txtBlockName";
            this.txtBlockName.Size = new System.Drawing.Size(328, 23);
            this.txtBlockName.TabIndex = 63;
            this.txtBlockName.Text = "0";
            this.txtBlockName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBlockName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBlockName_KeyDown);
            this.txtBlockName.Leave += new System.EventHandler(this.txtBlockName_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 41);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 62;
            this.label1.Text = "Block Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(364, 30);
            this.label18.TabIndex = 61;
            this.label18.Text = "Connection";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(127, 117);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(27, 117);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 29);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtDataBlockRowHeight
            // 
            this.txtDataBlockRowHeight.Location = new System.Drawing.Point(27, 32);
            this.txtDataBlockRowHeight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataBlockRowHeight.Name = "txtDataBlockRowHeight";
            this.txtDataBlockRowHeight.Size = new System.Drawing.Size(103, 23);
            this.txtDataBlockRowHeight.TabIndex = 63;
            this.txtDataBlockRowHeight.Text = "2";
            this.txtDataBlockRowHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFontDataBlock
            // 
            this.lblFontDataBlock.AutoSize = true;
            this.lblFontDataBlock.Location = new System.Drawing.Point(31, 66);
            this.lblFontDataBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontDataBlock.Name = "lblFontDataBlock";
            this.lblFontDataBlock.Size = new System.Drawing.Size(31, 15);
            this.lblFontDataBlock.TabIndex = 77;
            this.lblFontDataBlock.Text = "Font";
            // 
            // txtDataBlockColWidth
            // 
            this.txtDataBlockColWidth.Location = new System.Drawing.Point(136, 32);
            this.txtDataBlockColWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataBlockColWidth.Name = "txtDataBlockColWidth";
            this.txtDataBlockColWidth.Size = new System.Drawing.Size(103, 23);
            this.txtDataBlockColWidth.TabIndex = 64;
            this.txtDataBlockColWidth.Text = "4";
            this.txtDataBlockColWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ChkDataBlockShowGrid
            // 
            this.ChkDataBlockShowGrid.AutoSize = true;
            this.ChkDataBlockShowGrid.Checked = true;
            this.ChkDataBlockShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkDataBlockShowGrid.Location = new System.Drawing.Point(247, 34);
            this.ChkDataBlockShowGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkDataBlockShowGrid.Name = "ChkDataBlockShowGrid";
            this.ChkDataBlockShowGrid.Size = new System.Drawing.Size(80, 19);
            this.ChkDataBlockShowGrid.TabIndex = 65;
            this.ChkDataBlockShowGrid.Text = "Show Grid";
            this.ChkDataBlockShowGrid.UseVisualStyleBackColor = true;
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
            this.VD.Size = new System.Drawing.Size(971, 304);
            this.VD.TabIndex = 65;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 27);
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
            this.splitContainer1.Size = new System.Drawing.Size(1278, 631);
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
            this.splitContainer2.Size = new System.Drawing.Size(300, 631);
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
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer57);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(973, 631);
            this.splitContainer3.SplitterDistance = 320;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSDataBlockTools});
            this.menuStrip1.Location = new System.Drawing.Point(3, 3);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1278, 24);
            this.menuStrip1.TabIndex = 67;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MSDataBlockTools
            // 
            this.MSDataBlockTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSClearCell,
            this.MSClearRow,
            this.MSClearCol,
            this.MSDeleteRow,
            this.MSDeleteCol,
            this.MSInsertRow,
            this.MSInsertCol,
            this.MSDeleteAllBlocksFromSelType,
            this.MSDeleteSelBlockFromSelType,
            this.MSDeleteSelectedCells});
            this.MSDataBlockTools.Name = "MSDataBlockTools";
            this.MSDataBlockTools.Size = new System.Drawing.Size(106, 20);
            this.MSDataBlockTools.Text = "Data Block Tools";
            // 
            // MSClearCell
            // 
            this.MSClearCell.Name = "MSClearCell";
            this.MSClearCell.Size = new System.Drawing.Size(238, 22);
            this.MSClearCell.Text = "Clear Cell";
            this.MSClearCell.Click += new System.EventHandler(this.MSClearCell_Click);
            // 
            // MSClearRow
            // 
            this.MSClearRow.Name = "MSClearRow";
            this.MSClearRow.Size = new System.Drawing.Size(238, 22);
            this.MSClearRow.Text = "Clear Row";
            this.MSClearRow.Click += new System.EventHandler(this.MSClearRow_Click);
            // 
            // MSClearCol
            // 
            this.MSClearCol.Name = "MSClearCol";
            this.MSClearCol.Size = new System.Drawing.Size(238, 22);
            this.MSClearCol.Text = "Clear Col";
            this.MSClearCol.Click += new System.EventHandler(this.MSClearCol_Click);
            // 
            // MSDeleteRow
            // 
            this.MSDeleteRow.Name = "MSDeleteRow";
            this.MSDeleteRow.Size = new System.Drawing.Size(238, 22);
            this.MSDeleteRow.Text = "Delete Row";
            this.MSDeleteRow.Click += new System.EventHandler(this.MSDeleteRow_Click);
            // 
            // MSDeleteCol
            // 
            this.MSDeleteCol.Name = "MSDeleteCol";
            this.MSDeleteCol.Size = new System.Drawing.Size(238, 22);
            this.MSDeleteCol.Text = "Delete Col";
            this.MSDeleteCol.Click += new System.EventHandler(this.MSDeleteCol_Click);
            // 
            // MSInsertRow
            // 
            this.MSInsertRow.Name = "MSInsertRow";
            this.MSInsertRow.Size = new System.Drawing.Size(238, 22);
            this.MSInsertRow.Text = "Insert Row";
            this.MSInsertRow.Click += new System.EventHandler(this.MSInsertRow_Click);
            // 
            // MSInsertCol
            // 
            this.MSInsertCol.Name = "MSInsertCol";
            this.MSInsertCol.Size = new System.Drawing.Size(238, 22);
            this.MSInsertCol.Text = "Insert Col";
            this.MSInsertCol.Click += new System.EventHandler(this.MSInsertCol_Click);
            // 
            // MSDeleteAllBlocksFromSelType
            // 
            this.MSDeleteAllBlocksFromSelType.Name = "MSDeleteAllBlocksFromSelType";
            this.MSDeleteAllBlocksFromSelType.Size = new System.Drawing.Size(238, 22);
            this.MSDeleteAllBlocksFromSelType.Text = "Delete All Blocks From Sel Type";
            this.MSDeleteAllBlocksFromSelType.Click += new System.EventHandler(this.MSDeleteAllBlocksFromSelType_Click);
            // 
            // MSDeleteSelBlockFromSelType
            // 
            this.MSDeleteSelBlockFromSelType.Name = "MSDeleteSelBlockFromSelType";
            this.MSDeleteSelBlockFromSelType.Size = new System.Drawing.Size(238, 22);
            this.MSDeleteSelBlockFromSelType.Text = "Delete Sel Block From Sel Type";
            this.MSDeleteSelBlockFromSelType.Click += new System.EventHandler(this.MSDeleteSelBlockFromSelType_Click);
            // 
            // MSDeleteSelectedCells
            // 
            this.MSDeleteSelectedCells.Name = "MSDeleteSelectedCells";
            this.MSDeleteSelectedCells.Size = new System.Drawing.Size(238, 22);
            this.MSDeleteSelectedCells.Text = "Delete Selected Cells";
            this.MSDeleteSelectedCells.Click += new System.EventHandler(this.MSDeleteSelectedCells_Click);
            // 
            // frmDwgSetUpDataBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1284, 661);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpDataBlock";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - Data Block";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGVDataBlock)).EndInit();
            this.splitContainer57.Panel1.ResumeLayout(false);
            this.splitContainer57.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer57)).EndInit();
            this.splitContainer57.ResumeLayout(false);
            this.splitContainer58.Panel1.ResumeLayout(false);
            this.splitContainer58.Panel1.PerformLayout();
            this.splitContainer58.Panel2.ResumeLayout(false);
            this.splitContainer58.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer58)).EndInit();
            this.splitContainer58.ResumeLayout(false);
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
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.ComboBox CmbDataBlockConnectToBlock;
        private System.Windows.Forms.Label lblConnectToBlock;
        private System.Windows.Forms.ComboBox CmbDataBlockConnectToCorner;
        private System.Windows.Forms.Label lblColWidth;
        private System.Windows.Forms.DataGridView DGVDataBlock;
        private System.Windows.Forms.Label lblRowHeight;
        private System.Windows.Forms.Button btnSaveDataBlock;
        private System.Windows.Forms.Label lbldX;
        private System.Windows.Forms.Button btnDataBlockFonts;
        private System.Windows.Forms.TextBox txtDataBlockdY;
        private System.Windows.Forms.Label lbldY;
        private System.Windows.Forms.TextBox txtDataBlockdX;
        private System.Windows.Forms.Label lblConnectToBorder;
        private System.Windows.Forms.Label lblFontDataBlock;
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
        private System.Windows.Forms.TextBox txtDataBlockColWidth;
        private System.Windows.Forms.CheckBox ChkDataBlockShowGrid;
        private System.Windows.Forms.TextBox txtDataBlockRowHeight;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer57;
        private System.Windows.Forms.SplitContainer splitContainer58;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MSDataBlockTools;
        private System.Windows.Forms.ToolStripMenuItem MSClearCell;
        private System.Windows.Forms.ToolStripMenuItem MSClearRow;
        private System.Windows.Forms.ToolStripMenuItem MSClearCol;
        private System.Windows.Forms.ToolStripMenuItem MSDeleteRow;
        private System.Windows.Forms.ToolStripMenuItem MSDeleteCol;
        private System.Windows.Forms.ToolStripMenuItem MSInsertRow;
        private System.Windows.Forms.ToolStripMenuItem MSInsertCol;
        private System.Windows.Forms.ToolStripMenuItem MSDeleteAllBlocksFromSelType;
        private System.Windows.Forms.ToolStripMenuItem MSDeleteSelBlockFromSelType;
        private System.Windows.Forms.ToolStripMenuItem MSDeleteSelectedCells;
        private System.Windows.Forms.TextBox txtBlockName;
        private System.Windows.Forms.Label label1;
    }
}
