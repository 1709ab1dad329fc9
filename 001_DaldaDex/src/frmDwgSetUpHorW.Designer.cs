namespace DaldaDex
{
    partial class frmDwgSetUpHorW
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpHorW));
            this.TV = new System.Windows.Forms.TreeView();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.TVHorWidthPointNo1 = new System.Windows.Forms.TreeView();
            this.lblHWNPointNo1 = new System.Windows.Forms.Label();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.splitContainer60 = new System.Windows.Forms.SplitContainer();
            this.txtHWNLineNo = new System.Windows.Forms.TextBox();
            this.lblHWNMargins = new System.Windows.Forms.Label();
            this.lblHWNLineNo = new System.Windows.Forms.Label();
            this.txtHWNMargins = new System.Windows.Forms.TextBox();
            this.TVHWBlock = new System.Windows.Forms.TreeView();
            this.label19 = new System.Windows.Forms.Label();
            this.chkHorWidthCondt = new System.Windows.Forms.CheckBox();
            this.txtHorWidthCondt = new System.Windows.Forms.TextBox();
            this.lblFontHorWidth = new System.Windows.Forms.Label();
            this.btnHorWidthUpdate = new System.Windows.Forms.Button();
            this.btnHorWidthNSave = new System.Windows.Forms.Button();
            this.btnHorWidthFonts = new System.Windows.Forms.Button();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).BeginInit();
            this.splitContainer16.Panel1.SuspendLayout();
            this.splitContainer16.Panel2.SuspendLayout();
            this.splitContainer16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).BeginInit();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer60)).BeginInit();
            this.splitContainer60.Panel1.SuspendLayout();
            this.splitContainer60.Panel2.SuspendLayout();
            this.splitContainer60.SuspendLayout();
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
            this.MSPopUpVD.SuspendLayout();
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
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(35, 218);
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
            this.btnExit.Location = new System.Drawing.Point(135, 218);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // splitContainer16
            // 
            this.splitContainer16.BackColor = System.Drawing.Color.White;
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
            this.splitContainer16.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer16.Panel1.Controls.Add(this.TVHorWidthPointNo1);
            this.splitContainer16.Panel1.Controls.Add(this.lblHWNPointNo1);
            // 
            // splitContainer16.Panel2
            // 
            this.splitContainer16.Panel2.Controls.Add(this.splitContainer15);
            this.splitContainer16.Size = new System.Drawing.Size(873, 300);
            this.splitContainer16.SplitterDistance = 300;
            this.splitContainer16.SplitterWidth = 5;
            this.splitContainer16.TabIndex = 85;
            // 
            // TVHorWidthPointNo1
            // 
            this.TVHorWidthPointNo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TVHorWidthPointNo1.CheckBoxes = true;
            this.TVHorWidthPointNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVHorWidthPointNo1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVHorWidthPointNo1.HideSelection = false;
            this.TVHorWidthPointNo1.Location = new System.Drawing.Point(0, 32);
            this.TVHorWidthPointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVHorWidthPointNo1.Name = "TVHorWidthPointNo1";
            this.TVHorWidthPointNo1.Size = new System.Drawing.Size(298, 266);
            this.TVHorWidthPointNo1.TabIndex = 57;
            this.TVHorWidthPointNo1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblHWNPointNo1
            // 
            this.lblHWNPointNo1.BackColor = System.Drawing.Color.White;
            this.lblHWNPointNo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHWNPointNo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHWNPointNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblHWNPointNo1.Location = new System.Drawing.Point(0, 0);
            this.lblHWNPointNo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHWNPointNo1.Name = "lblHWNPointNo1";
            this.lblHWNPointNo1.Size = new System.Drawing.Size(298, 32);
            this.lblHWNPointNo1.TabIndex = 57;
            this.lblHWNPointNo1.Text = "Points";
            this.lblHWNPointNo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer15
            // 
            this.splitContainer15.BackColor = System.Drawing.Color.White;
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
            this.splitContainer15.Panel1.Controls.Add(this.splitContainer60);
            // 
            // splitContainer15.Panel2
            // 
            this.splitContainer15.Panel2.Controls.Add(this.btnExit);
            this.splitContainer15.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer15.Panel2.Controls.Add(this.chkHorWidthCondt);
            this.splitContainer15.Panel2.Controls.Add(this.txtHorWidthCondt);
            this.splitContainer15.Panel2.Controls.Add(this.lblFontHorWidth);
            this.splitContainer15.Panel2.Controls.Add(this.btnHorWidthUpdate);
            this.splitContainer15.Panel2.Controls.Add(this.btnHorWidthNSave);
            this.splitContainer15.Panel2.Controls.Add(this.btnHorWidthFonts);
            this.splitContainer15.Size = new System.Drawing.Size(568, 300);
            this.splitContainer15.SplitterDistance = 300;
            this.splitContainer15.SplitterWidth = 5;
            this.splitContainer15.TabIndex = 84;
            // 
            // splitContainer60
            // 
            this.splitContainer60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer60.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer60.IsSplitterFixed = true;
            this.splitContainer60.Location = new System.Drawing.Point(0, 0);
            this.splitContainer60.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer60.Name = "splitContainer60";
            this.splitContainer60.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer60.Panel1
            // 
            this.splitContainer60.Panel1.Controls.Add(this.txtHWNLineNo);
            this.splitContainer60.Panel1.Controls.Add(this.lblHWNMargins);
            this.splitContainer60.Panel1.Controls.Add(this.lblHWNLineNo);
            this.splitContainer60.Panel1.Controls.Add(this.txtHWNMargins);
            // 
            // splitContainer60.Panel2
            // 
            this.splitContainer60.Panel2.Controls.Add(this.TVHWBlock);
            this.splitContainer60.Panel2.Controls.Add(this.label19);
            this.splitContainer60.Size = new System.Drawing.Size(300, 300);
            this.splitContainer60.SplitterDistance = 80;
            this.splitContainer60.SplitterWidth = 5;
            this.splitContainer60.TabIndex = 73;
            // 
            // txtHWNLineNo
            // 
            this.txtHWNLineNo.Location = new System.Drawing.Point(18, 30);
            this.txtHWNLineNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtHWNLineNo.Name = "txtHWNLineNo";
            this.txtHWNLineNo.Size = new System.Drawing.Size(116, 23);
            this.txtHWNLineNo.TabIndex = 67;
            this.txtHWNLineNo.Text = "1";
            // 
            // lblHWNMargins
            // 
            this.lblHWNMargins.AutoSize = true;
            this.lblHWNMargins.BackColor = System.Drawing.Color.White;
            this.lblHWNMargins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHWNMargins.Location = new System.Drawing.Point(144, 12);
            this.lblHWNMargins.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHWNMargins.Name = "lblHWNMargins";
            this.lblHWNMargins.Size = new System.Drawing.Size(39, 13);
            this.lblHWNMargins.TabIndex = 68;
            this.lblHWNMargins.Text = "Margin";
            this.lblHWNMargins.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblHWNLineNo
            // 
            this.lblHWNLineNo.AutoSize = true;
            this.lblHWNLineNo.BackColor = System.Drawing.Color.White;
            this.lblHWNLineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHWNLineNo.Location = new System.Drawing.Point(20, 13);
            this.lblHWNLineNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHWNLineNo.Name = "lblHWNLineNo";
            this.lblHWNLineNo.Size = new System.Drawing.Size(44, 13);
            this.lblHWNLineNo.TabIndex = 66;
            this.lblHWNLineNo.Text = "Line No";
            this.lblHWNLineNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtHWNMargins
            // 
            this.txtHWNMargins.Location = new System.Drawing.Point(142, 30);
            this.txtHWNMargins.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtHWNMargins.Name = "txtHWNMargins";
            this.txtHWNMargins.Size = new System.Drawing.Size(116, 23);
            this.txtHWNMargins.TabIndex = 69;
            this.txtHWNMargins.Text = "1.5";
            // 
            // TVHWBlock
            // 
            this.TVHWBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVHWBlock.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVHWBlock.HideSelection = false;
            this.TVHWBlock.Location = new System.Drawing.Point(0, 32);
            this.TVHWBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVHWBlock.Name = "TVHWBlock";
            this.TVHWBlock.Size = new System.Drawing.Size(298, 181);
            this.TVHWBlock.TabIndex = 73;
            this.TVHWBlock.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(298, 32);
            this.label19.TabIndex = 72;
            this.label19.Text = "Arrow Head Block";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkHorWidthCondt
            // 
            this.chkHorWidthCondt.AutoSize = true;
            this.chkHorWidthCondt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHorWidthCondt.Location = new System.Drawing.Point(38, 41);
            this.chkHorWidthCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkHorWidthCondt.Name = "chkHorWidthCondt";
            this.chkHorWidthCondt.Size = new System.Drawing.Size(70, 17);
            this.chkHorWidthCondt.TabIndex = 83;
            this.chkHorWidthCondt.Text = "Condition";
            this.chkHorWidthCondt.UseVisualStyleBackColor = true;
            this.chkHorWidthCondt.CheckedChanged += new System.EventHandler(this.chkHorWidthCondt_CheckedChanged);
            // 
            // txtHorWidthCondt
            // 
            this.txtHorWidthCondt.Enabled = false;
            this.txtHorWidthCondt.Location = new System.Drawing.Point(35, 60);
            this.txtHorWidthCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtHorWidthCondt.Name = "txtHorWidthCondt";
            this.txtHorWidthCondt.Size = new System.Drawing.Size(112, 23);
            this.txtHorWidthCondt.TabIndex = 84;
            this.txtHorWidthCondt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtHorWidthCondt_MouseDoubleClick);
            // 
            // lblFontHorWidth
            // 
            this.lblFontHorWidth.AutoSize = true;
            this.lblFontHorWidth.BackColor = System.Drawing.Color.White;
            this.lblFontHorWidth.Location = new System.Drawing.Point(35, 113);
            this.lblFontHorWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontHorWidth.Name = "lblFontHorWidth";
            this.lblFontHorWidth.Size = new System.Drawing.Size(31, 15);
            this.lblFontHorWidth.TabIndex = 82;
            this.lblFontHorWidth.Text = "Font";
            // 
            // btnHorWidthUpdate
            // 
            this.btnHorWidthUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHorWidthUpdate.Location = new System.Drawing.Point(135, 174);
            this.btnHorWidthUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnHorWidthUpdate.Name = "btnHorWidthUpdate";
            this.btnHorWidthUpdate.Size = new System.Drawing.Size(92, 29);
            this.btnHorWidthUpdate.TabIndex = 81;
            this.btnHorWidthUpdate.Text = "Update";
            this.btnHorWidthUpdate.UseVisualStyleBackColor = true;
            this.btnHorWidthUpdate.Click += new System.EventHandler(this.btnHorWidthUpdate_Click);
            // 
            // btnHorWidthNSave
            // 
            this.btnHorWidthNSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHorWidthNSave.Location = new System.Drawing.Point(35, 174);
            this.btnHorWidthNSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnHorWidthNSave.Name = "btnHorWidthNSave";
            this.btnHorWidthNSave.Size = new System.Drawing.Size(92, 29);
            this.btnHorWidthNSave.TabIndex = 76;
            this.btnHorWidthNSave.Text = "Save";
            this.btnHorWidthNSave.UseVisualStyleBackColor = true;
            this.btnHorWidthNSave.Click += new System.EventHandler(this.btnHorWidthNSave_Click);
            // 
            // btnHorWidthFonts
            // 
            this.btnHorWidthFonts.Location = new System.Drawing.Point(35, 130);
            this.btnHorWidthFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnHorWidthFonts.Name = "btnHorWidthFonts";
            this.btnHorWidthFonts.Size = new System.Drawing.Size(92, 29);
            this.btnHorWidthFonts.TabIndex = 80;
            this.btnHorWidthFonts.Text = "Font";
            this.btnHorWidthFonts.UseVisualStyleBackColor = true;
            this.btnHorWidthFonts.Click += new System.EventHandler(this.btnHorWidthFonts_Click);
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
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer16);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 300;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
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
            // frmDwgSetUpHorW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpHorW";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - Horizontal Widths";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.splitContainer16.Panel1.ResumeLayout(false);
            this.splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).EndInit();
            this.splitContainer16.ResumeLayout(false);
            this.splitContainer15.Panel1.ResumeLayout(false);
            this.splitContainer15.Panel2.ResumeLayout(false);
            this.splitContainer15.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).EndInit();
            this.splitContainer15.ResumeLayout(false);
            this.splitContainer60.Panel1.ResumeLayout(false);
            this.splitContainer60.Panel1.PerformLayout();
            this.splitContainer60.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer60)).EndInit();
            this.splitContainer60.ResumeLayout(false);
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
            this.MSPopUpVD.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblFontHorWidth;
        private System.Windows.Forms.Button btnHorWidthUpdate;
        private System.Windows.Forms.Button btnHorWidthFonts;
        private System.Windows.Forms.Button btnHorWidthNSave;
        private System.Windows.Forms.TextBox txtHWNMargins;
        private System.Windows.Forms.Label lblHWNMargins;
        private System.Windows.Forms.TextBox txtHWNLineNo;
        private System.Windows.Forms.Label lblHWNLineNo;
        private System.Windows.Forms.TreeView TVHorWidthPointNo1;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer16;
        private System.Windows.Forms.SplitContainer splitContainer15;
        private System.Windows.Forms.Label lblHWNPointNo1;
        private System.Windows.Forms.SplitContainer splitContainer60;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkHorWidthCondt;
        private System.Windows.Forms.TextBox txtHorWidthCondt;
        private System.Windows.Forms.ToolStripMenuItem MSVDPan;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomW;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomAll;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomOut;
        private System.Windows.Forms.ContextMenuStrip MSPopUpVD;
        private System.Windows.Forms.TreeView TVHWBlock;
    }
}
