namespace DaldaDex
{
    partial class frmDwgSetUpSlope
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpSlope));
            this.TV = new System.Windows.Forms.TreeView();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.TVPerSlopePointNo2 = new System.Windows.Forms.TreeView();
            this.lblPerSlopePointNo2 = new System.Windows.Forms.Label();
            this.splitContainer30 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.RBPerSlope = new System.Windows.Forms.RadioButton();
            this.rbtDegrees = new System.Windows.Forms.RadioButton();
            this.RBSideSlope = new System.Windows.Forms.RadioButton();
            this.RBSlope1inHor = new System.Windows.Forms.RadioButton();
            this.RBSlope = new System.Windows.Forms.RadioButton();
            this.chkSlopeCondt = new System.Windows.Forms.CheckBox();
            this.txtSlopeCondt = new System.Windows.Forms.TextBox();
            this.RBSlopeAny = new System.Windows.Forms.RadioButton();
            this.btnPSNSave = new System.Windows.Forms.Button();
            this.btnSlopeUpdate = new System.Windows.Forms.Button();
            this.lblFontSlope = new System.Windows.Forms.Label();
            this.chkShowArrow = new System.Windows.Forms.CheckBox();
            this.RBSlopeRight = new System.Windows.Forms.RadioButton();
            this.btnPerSlopeFonts = new System.Windows.Forms.Button();
            this.RBSlopeLeft = new System.Windows.Forms.RadioButton();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.TVPerSlopePointNo1 = new System.Windows.Forms.TreeView();
            this.lblPerSlopePointNo1 = new System.Windows.Forms.Label();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).BeginInit();
            this.splitContainer18.Panel1.SuspendLayout();
            this.splitContainer18.Panel2.SuspendLayout();
            this.splitContainer18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer30)).BeginInit();
            this.splitContainer30.Panel1.SuspendLayout();
            this.splitContainer30.Panel2.SuspendLayout();
            this.splitContainer30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).BeginInit();
            this.splitContainer17.Panel1.SuspendLayout();
            this.splitContainer17.Panel2.SuspendLayout();
            this.splitContainer17.SuspendLayout();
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
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(90, 156);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 29);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(173, 156);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // splitContainer18
            // 
            this.splitContainer18.BackColor = System.Drawing.Color.White;
            this.splitContainer18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer18.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer18.IsSplitterFixed = true;
            this.splitContainer18.Location = new System.Drawing.Point(0, 0);
            this.splitContainer18.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer18.Name = "splitContainer18";
            // 
            // splitContainer18.Panel1
            // 
            this.splitContainer18.Panel1.Controls.Add(this.TVPerSlopePointNo2);
            this.splitContainer18.Panel1.Controls.Add(this.lblPerSlopePointNo2);
            // 
            // splitContainer18.Panel2
            // 
            this.splitContainer18.Panel2.Controls.Add(this.splitContainer30);
            this.splitContainer18.Size = new System.Drawing.Size(568, 330);
            this.splitContainer18.SplitterDistance = 300;
            this.splitContainer18.SplitterWidth = 5;
            this.splitContainer18.TabIndex = 94;
            // 
            // TVPerSlopePointNo2
            // 
            this.TVPerSlopePointNo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPerSlopePointNo2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVPerSlopePointNo2.HideSelection = false;
            this.TVPerSlopePointNo2.Location = new System.Drawing.Point(0, 32);
            this.TVPerSlopePointNo2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVPerSlopePointNo2.Name = "TVPerSlopePointNo2";
            this.TVPerSlopePointNo2.Size = new System.Drawing.Size(298, 296);
            this.TVPerSlopePointNo2.TabIndex = 61;
            this.TVPerSlopePointNo2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblPerSlopePointNo2
            // 
            this.lblPerSlopePointNo2.BackColor = System.Drawing.Color.White;
            this.lblPerSlopePointNo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPerSlopePointNo2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPerSlopePointNo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerSlopePointNo2.Location = new System.Drawing.Point(0, 0);
            this.lblPerSlopePointNo2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPerSlopePointNo2.Name = "lblPerSlopePointNo2";
            this.lblPerSlopePointNo2.Size = new System.Drawing.Size(298, 32);
            this.lblPerSlopePointNo2.TabIndex = 94;
            this.lblPerSlopePointNo2.Text = "Point No 2";
            this.lblPerSlopePointNo2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.splitContainer30.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer30.Panel1
            // 
            this.splitContainer30.Panel1.Controls.Add(this.label1);
            this.splitContainer30.Panel1.Controls.Add(this.RBPerSlope);
            this.splitContainer30.Panel1.Controls.Add(this.rbtDegrees);
            this.splitContainer30.Panel1.Controls.Add(this.RBSideSlope);
            this.splitContainer30.Panel1.Controls.Add(this.RBSlope1inHor);
            this.splitContainer30.Panel1.Controls.Add(this.RBSlope);
            // 
            // splitContainer30.Panel2
            // 
            this.splitContainer30.Panel2.Controls.Add(this.btnExit);
            this.splitContainer30.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer30.Panel2.Controls.Add(this.chkSlopeCondt);
            this.splitContainer30.Panel2.Controls.Add(this.txtSlopeCondt);
            this.splitContainer30.Panel2.Controls.Add(this.RBSlopeAny);
            this.splitContainer30.Panel2.Controls.Add(this.btnPSNSave);
            this.splitContainer30.Panel2.Controls.Add(this.btnSlopeUpdate);
            this.splitContainer30.Panel2.Controls.Add(this.lblFontSlope);
            this.splitContainer30.Panel2.Controls.Add(this.chkShowArrow);
            this.splitContainer30.Panel2.Controls.Add(this.RBSlopeRight);
            this.splitContainer30.Panel2.Controls.Add(this.btnPerSlopeFonts);
            this.splitContainer30.Panel2.Controls.Add(this.RBSlopeLeft);
            this.splitContainer30.Size = new System.Drawing.Size(263, 330);
            this.splitContainer30.SplitterDistance = 130;
            this.splitContainer30.SplitterWidth = 5;
            this.splitContainer30.TabIndex = 95;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(261, 32);
            this.label1.TabIndex = 96;
            this.label1.Text = "Slope Type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RBPerSlope
            // 
            this.RBPerSlope.AutoSize = true;
            this.RBPerSlope.Checked = true;
            this.RBPerSlope.Location = new System.Drawing.Point(14, 43);
            this.RBPerSlope.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBPerSlope.Name = "RBPerSlope";
            this.RBPerSlope.Size = new System.Drawing.Size(83, 19);
            this.RBPerSlope.TabIndex = 0;
            this.RBPerSlope.TabStop = true;
            this.RBPerSlope.Text = "Percent(%)";
            this.RBPerSlope.UseVisualStyleBackColor = true;
            this.RBPerSlope.CheckedChanged += new System.EventHandler(this.RBPerSlope_CheckedChanged);
            // 
            // rbtDegrees
            // 
            this.rbtDegrees.AutoSize = true;
            this.rbtDegrees.Location = new System.Drawing.Point(150, 43);
            this.rbtDegrees.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtDegrees.Name = "rbtDegrees";
            this.rbtDegrees.Size = new System.Drawing.Size(67, 19);
            this.rbtDegrees.TabIndex = 94;
            this.rbtDegrees.Text = "Degrees";
            this.rbtDegrees.UseVisualStyleBackColor = true;
            this.rbtDegrees.CheckedChanged += new System.EventHandler(this.rbtDegrees_CheckedChanged);
            // 
            // RBSideSlope
            // 
            this.RBSideSlope.AutoSize = true;
            this.RBSideSlope.Location = new System.Drawing.Point(150, 68);
            this.RBSideSlope.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBSideSlope.Name = "RBSideSlope";
            this.RBSideSlope.Size = new System.Drawing.Size(47, 19);
            this.RBSideSlope.TabIndex = 2;
            this.RBSideSlope.Text = "Side";
            this.RBSideSlope.UseVisualStyleBackColor = true;
            this.RBSideSlope.CheckedChanged += new System.EventHandler(this.RBSideSlope_CheckedChanged);
            // 
            // RBSlope1inHor
            // 
            this.RBSlope1inHor.AutoSize = true;
            this.RBSlope1inHor.Location = new System.Drawing.Point(14, 68);
            this.RBSlope1inHor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBSlope1inHor.Name = "RBSlope1inHor";
            this.RBSlope1inHor.Size = new System.Drawing.Size(75, 19);
            this.RBSlope1inHor.TabIndex = 93;
            this.RBSlope1inHor.Text = "1 in [Hor]";
            this.RBSlope1inHor.UseVisualStyleBackColor = true;
            this.RBSlope1inHor.CheckedChanged += new System.EventHandler(this.RBSlope1inHor_CheckedChanged);
            // 
            // RBSlope
            // 
            this.RBSlope.AutoSize = true;
            this.RBSlope.Location = new System.Drawing.Point(14, 94);
            this.RBSlope.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBSlope.Name = "RBSlope";
            this.RBSlope.Size = new System.Drawing.Size(115, 19);
            this.RBSlope.TabIndex = 1;
            this.RBSlope.Text = "Normal (1V : ? H)";
            this.RBSlope.UseVisualStyleBackColor = true;
            this.RBSlope.CheckedChanged += new System.EventHandler(this.RBSlope_CheckedChanged);
            // 
            // chkSlopeCondt
            // 
            this.chkSlopeCondt.AutoSize = true;
            this.chkSlopeCondt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSlopeCondt.Location = new System.Drawing.Point(14, 45);
            this.chkSlopeCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSlopeCondt.Name = "chkSlopeCondt";
            this.chkSlopeCondt.Size = new System.Drawing.Size(70, 17);
            this.chkSlopeCondt.TabIndex = 93;
            this.chkSlopeCondt.Text = "Condition";
            this.chkSlopeCondt.UseVisualStyleBackColor = true;
            this.chkSlopeCondt.CheckedChanged += new System.EventHandler(this.chkSlopeCondt_CheckedChanged);
            // 
            // txtSlopeCondt
            // 
            this.txtSlopeCondt.Enabled = false;
            this.txtSlopeCondt.Location = new System.Drawing.Point(92, 42);
            this.txtSlopeCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtSlopeCondt.Name = "txtSlopeCondt";
            this.txtSlopeCondt.Size = new System.Drawing.Size(156, 23);
            this.txtSlopeCondt.TabIndex = 94;
            this.txtSlopeCondt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSlopeCondt_MouseDoubleClick);
            // 
            // RBSlopeAny
            // 
            this.RBSlopeAny.AutoSize = true;
            this.RBSlopeAny.Location = new System.Drawing.Point(14, 14);
            this.RBSlopeAny.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBSlopeAny.Name = "RBSlopeAny";
            this.RBSlopeAny.Size = new System.Drawing.Size(46, 19);
            this.RBSlopeAny.TabIndex = 2;
            this.RBSlopeAny.Text = "Any";
            this.RBSlopeAny.UseVisualStyleBackColor = true;
            // 
            // btnPSNSave
            // 
            this.btnPSNSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPSNSave.Location = new System.Drawing.Point(90, 121);
            this.btnPSNSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPSNSave.Name = "btnPSNSave";
            this.btnPSNSave.Size = new System.Drawing.Size(75, 29);
            this.btnPSNSave.TabIndex = 70;
            this.btnPSNSave.Text = "Save";
            this.btnPSNSave.UseVisualStyleBackColor = true;
            this.btnPSNSave.Click += new System.EventHandler(this.btnPSNSave_Click);
            // 
            // btnSlopeUpdate
            // 
            this.btnSlopeUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSlopeUpdate.Location = new System.Drawing.Point(173, 121);
            this.btnSlopeUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSlopeUpdate.Name = "btnSlopeUpdate";
            this.btnSlopeUpdate.Size = new System.Drawing.Size(75, 29);
            this.btnSlopeUpdate.TabIndex = 91;
            this.btnSlopeUpdate.Text = "Update";
            this.btnSlopeUpdate.UseVisualStyleBackColor = true;
            this.btnSlopeUpdate.Click += new System.EventHandler(this.btnSlopeUpdate_Click);
            // 
            // lblFontSlope
            // 
            this.lblFontSlope.AutoSize = true;
            this.lblFontSlope.BackColor = System.Drawing.Color.White;
            this.lblFontSlope.Location = new System.Drawing.Point(11, 105);
            this.lblFontSlope.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontSlope.Name = "lblFontSlope";
            this.lblFontSlope.Size = new System.Drawing.Size(31, 15);
            this.lblFontSlope.TabIndex = 92;
            this.lblFontSlope.Text = "Font";
            // 
            // chkShowArrow
            // 
            this.chkShowArrow.AutoSize = true;
            this.chkShowArrow.Checked = true;
            this.chkShowArrow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowArrow.Location = new System.Drawing.Point(14, 71);
            this.chkShowArrow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkShowArrow.Name = "chkShowArrow";
            this.chkShowArrow.Size = new System.Drawing.Size(90, 19);
            this.chkShowArrow.TabIndex = 92;
            this.chkShowArrow.Text = "Show Arrow";
            this.chkShowArrow.UseVisualStyleBackColor = true;
            // 
            // RBSlopeRight
            // 
            this.RBSlopeRight.AutoSize = true;
            this.RBSlopeRight.Location = new System.Drawing.Point(150, 14);
            this.RBSlopeRight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBSlopeRight.Name = "RBSlopeRight";
            this.RBSlopeRight.Size = new System.Drawing.Size(53, 19);
            this.RBSlopeRight.TabIndex = 1;
            this.RBSlopeRight.Text = "Right";
            this.RBSlopeRight.UseVisualStyleBackColor = true;
            // 
            // btnPerSlopeFonts
            // 
            this.btnPerSlopeFonts.Location = new System.Drawing.Point(7, 121);
            this.btnPerSlopeFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPerSlopeFonts.Name = "btnPerSlopeFonts";
            this.btnPerSlopeFonts.Size = new System.Drawing.Size(75, 29);
            this.btnPerSlopeFonts.TabIndex = 90;
            this.btnPerSlopeFonts.Text = "Font";
            this.btnPerSlopeFonts.UseVisualStyleBackColor = true;
            this.btnPerSlopeFonts.Click += new System.EventHandler(this.btnPerSlopeFonts_Click);
            // 
            // RBSlopeLeft
            // 
            this.RBSlopeLeft.AutoSize = true;
            this.RBSlopeLeft.Checked = true;
            this.RBSlopeLeft.Location = new System.Drawing.Point(84, 14);
            this.RBSlopeLeft.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBSlopeLeft.Name = "RBSlopeLeft";
            this.RBSlopeLeft.Size = new System.Drawing.Size(45, 19);
            this.RBSlopeLeft.TabIndex = 0;
            this.RBSlopeLeft.TabStop = true;
            this.RBSlopeLeft.Text = "Left";
            this.RBSlopeLeft.UseVisualStyleBackColor = true;
            // 
            // splitContainer17
            // 
            this.splitContainer17.BackColor = System.Drawing.Color.White;
            this.splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer17.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer17.IsSplitterFixed = true;
            this.splitContainer17.Location = new System.Drawing.Point(0, 0);
            this.splitContainer17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer17.Name = "splitContainer17";
            // 
            // splitContainer17.Panel1
            // 
            this.splitContainer17.Panel1.Controls.Add(this.TVPerSlopePointNo1);
            this.splitContainer17.Panel1.Controls.Add(this.lblPerSlopePointNo1);
            // 
            // splitContainer17.Panel2
            // 
            this.splitContainer17.Panel2.Controls.Add(this.splitContainer18);
            this.splitContainer17.Size = new System.Drawing.Size(873, 330);
            this.splitContainer17.SplitterDistance = 300;
            this.splitContainer17.SplitterWidth = 5;
            this.splitContainer17.TabIndex = 93;
            // 
            // TVPerSlopePointNo1
            // 
            this.TVPerSlopePointNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPerSlopePointNo1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVPerSlopePointNo1.HideSelection = false;
            this.TVPerSlopePointNo1.Location = new System.Drawing.Point(0, 32);
            this.TVPerSlopePointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVPerSlopePointNo1.Name = "TVPerSlopePointNo1";
            this.TVPerSlopePointNo1.Size = new System.Drawing.Size(298, 296);
            this.TVPerSlopePointNo1.TabIndex = 60;
            this.TVPerSlopePointNo1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblPerSlopePointNo1
            // 
            this.lblPerSlopePointNo1.BackColor = System.Drawing.Color.White;
            this.lblPerSlopePointNo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPerSlopePointNo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPerSlopePointNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerSlopePointNo1.Location = new System.Drawing.Point(0, 0);
            this.lblPerSlopePointNo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPerSlopePointNo1.Name = "lblPerSlopePointNo1";
            this.lblPerSlopePointNo1.Size = new System.Drawing.Size(298, 32);
            this.lblPerSlopePointNo1.TabIndex = 58;
            this.lblPerSlopePointNo1.Text = "Point No 1";
            this.lblPerSlopePointNo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.VD.Size = new System.Drawing.Size(871, 318);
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
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer17);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 330;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpSlope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpSlope";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - Slope";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.MSPopUpVD.ResumeLayout(false);
            this.splitContainer18.Panel1.ResumeLayout(false);
            this.splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).EndInit();
            this.splitContainer18.ResumeLayout(false);
            this.splitContainer30.Panel1.ResumeLayout(false);
            this.splitContainer30.Panel1.PerformLayout();
            this.splitContainer30.Panel2.ResumeLayout(false);
            this.splitContainer30.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer30)).EndInit();
            this.splitContainer30.ResumeLayout(false);
            this.splitContainer17.Panel1.ResumeLayout(false);
            this.splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).EndInit();
            this.splitContainer17.ResumeLayout(false);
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

        #endregion

        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.ContextMenuStrip MSPopUpVD;
        private System.Windows.Forms.ToolStripMenuItem MSVDPan;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomW;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomAll;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomOut;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblFontSlope;
        private System.Windows.Forms.Button btnSlopeUpdate;
        private System.Windows.Forms.Button btnPerSlopeFonts;
        private System.Windows.Forms.Button btnPSNSave;
        private System.Windows.Forms.RadioButton RBSlope1inHor;
        private System.Windows.Forms.CheckBox chkShowArrow;
        private System.Windows.Forms.RadioButton RBSideSlope;
        private System.Windows.Forms.RadioButton RBSlopeAny;
        private System.Windows.Forms.RadioButton RBSlopeRight;
        private System.Windows.Forms.RadioButton RBSlopeLeft;
        private System.Windows.Forms.RadioButton RBSlope;
        private System.Windows.Forms.RadioButton RBPerSlope;
        private System.Windows.Forms.TreeView TVPerSlopePointNo2;
        private System.Windows.Forms.TreeView TVPerSlopePointNo1;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.RadioButton rbtDegrees;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer18;
        private System.Windows.Forms.SplitContainer splitContainer17;
        private System.Windows.Forms.Label lblPerSlopePointNo1;
        private System.Windows.Forms.SplitContainer splitContainer30;
        private System.Windows.Forms.CheckBox chkSlopeCondt;
        private System.Windows.Forms.TextBox txtSlopeCondt;
        private System.Windows.Forms.Label lblPerSlopePointNo2;
        private System.Windows.Forms.Label label1;
    }
}
