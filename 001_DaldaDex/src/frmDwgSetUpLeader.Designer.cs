namespace DaldaDex
{
    partial class frmDwgSetUpLeader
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpLeader));
            this.TV = new System.Windows.Forms.TreeView();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.TVLeaderPointNo1 = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.splitContainer19 = new System.Windows.Forms.SplitContainer();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.TVLeaderHeadBlock = new System.Windows.Forms.TreeView();
            this.label9 = new System.Windows.Forms.Label();
            this.TVLeaderText = new System.Windows.Forms.TreeView();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLPNdY = new System.Windows.Forms.TextBox();
            this.txtLPNdX = new System.Windows.Forms.TextBox();
            this.lblLPNdX = new System.Windows.Forms.Label();
            this.lblLPNdY = new System.Windows.Forms.Label();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLPNdy2 = new System.Windows.Forms.TextBox();
            this.txtLPNdx1 = new System.Windows.Forms.TextBox();
            this.txtLPNdx2 = new System.Windows.Forms.TextBox();
            this.lblLPNdx1 = new System.Windows.Forms.Label();
            this.lblLPNdy1 = new System.Windows.Forms.Label();
            this.lblLPNdy2 = new System.Windows.Forms.Label();
            this.txtLPNdy1 = new System.Windows.Forms.TextBox();
            this.lblLPNdx2 = new System.Windows.Forms.Label();
            this.chkLeaderCondt = new System.Windows.Forms.CheckBox();
            this.txtLeaderCondt = new System.Windows.Forms.TextBox();
            this.txtLeaderValue = new System.Windows.Forms.TextBox();
            this.lblFontLeader = new System.Windows.Forms.Label();
            this.lblLeaderValue = new System.Windows.Forms.Label();
            this.btnLPNSave = new System.Windows.Forms.Button();
            this.btnLeaderFonts = new System.Windows.Forms.Button();
            this.btnLeaderUpdate = new System.Windows.Forms.Button();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer19)).BeginInit();
            this.splitContainer19.Panel1.SuspendLayout();
            this.splitContainer19.Panel2.SuspendLayout();
            this.splitContainer19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).BeginInit();
            this.splitContainer21.Panel1.SuspendLayout();
            this.splitContainer21.Panel2.SuspendLayout();
            this.splitContainer21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).BeginInit();
            this.splitContainer22.Panel1.SuspendLayout();
            this.splitContainer22.Panel2.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).BeginInit();
            this.splitContainer23.Panel1.SuspendLayout();
            this.splitContainer23.Panel2.SuspendLayout();
            this.splitContainer23.SuspendLayout();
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
            this.btnDelete.Location = new System.Drawing.Point(98, 120);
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
            this.btnExit.Location = new System.Drawing.Point(180, 119);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // splitContainer20
            // 
            this.splitContainer20.BackColor = System.Drawing.Color.White;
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
            this.splitContainer20.Panel1.Controls.Add(this.TVLeaderPointNo1);
            this.splitContainer20.Panel1.Controls.Add(this.label8);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.splitContainer19);
            this.splitContainer20.Size = new System.Drawing.Size(873, 360);
            this.splitContainer20.SplitterDistance = 300;
            this.splitContainer20.SplitterWidth = 5;
            this.splitContainer20.TabIndex = 79;
            // 
            // TVLeaderPointNo1
            // 
            this.TVLeaderPointNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLeaderPointNo1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLeaderPointNo1.HideSelection = false;
            this.TVLeaderPointNo1.Location = new System.Drawing.Point(0, 32);
            this.TVLeaderPointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLeaderPointNo1.Name = "TVLeaderPointNo1";
            this.TVLeaderPointNo1.Size = new System.Drawing.Size(298, 326);
            this.TVLeaderPointNo1.TabIndex = 36;
            this.TVLeaderPointNo1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(298, 32);
            this.label8.TabIndex = 37;
            this.label8.Text = "Point";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer19
            // 
            this.splitContainer19.BackColor = System.Drawing.Color.White;
            this.splitContainer19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer19.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer19.IsSplitterFixed = true;
            this.splitContainer19.Location = new System.Drawing.Point(0, 0);
            this.splitContainer19.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer19.Name = "splitContainer19";
            // 
            // splitContainer19.Panel1
            // 
            this.splitContainer19.Panel1.Controls.Add(this.splitContainer21);
            // 
            // splitContainer19.Panel2
            // 
            this.splitContainer19.Panel2.Controls.Add(this.splitContainer22);
            this.splitContainer19.Size = new System.Drawing.Size(568, 360);
            this.splitContainer19.SplitterDistance = 300;
            this.splitContainer19.SplitterWidth = 5;
            this.splitContainer19.TabIndex = 0;
            // 
            // splitContainer21
            // 
            this.splitContainer21.BackColor = System.Drawing.Color.White;
            this.splitContainer21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer21.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer21.IsSplitterFixed = true;
            this.splitContainer21.Location = new System.Drawing.Point(0, 0);
            this.splitContainer21.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer21.Name = "splitContainer21";
            this.splitContainer21.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer21.Panel1
            // 
            this.splitContainer21.Panel1.Controls.Add(this.TVLeaderHeadBlock);
            this.splitContainer21.Panel1.Controls.Add(this.label9);
            // 
            // splitContainer21.Panel2
            // 
            this.splitContainer21.Panel2.Controls.Add(this.TVLeaderText);
            this.splitContainer21.Panel2.Controls.Add(this.label10);
            this.splitContainer21.Size = new System.Drawing.Size(300, 360);
            this.splitContainer21.SplitterDistance = 173;
            this.splitContainer21.SplitterWidth = 5;
            this.splitContainer21.TabIndex = 80;
            // 
            // TVLeaderHeadBlock
            // 
            this.TVLeaderHeadBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLeaderHeadBlock.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLeaderHeadBlock.HideSelection = false;
            this.TVLeaderHeadBlock.Location = new System.Drawing.Point(0, 32);
            this.TVLeaderHeadBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLeaderHeadBlock.Name = "TVLeaderHeadBlock";
            this.TVLeaderHeadBlock.Size = new System.Drawing.Size(298, 139);
            this.TVLeaderHeadBlock.TabIndex = 57;
            this.TVLeaderHeadBlock.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(298, 32);
            this.label9.TabIndex = 56;
            this.label9.Text = "Leader Head Block";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVLeaderText
            // 
            this.TVLeaderText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLeaderText.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLeaderText.HideSelection = false;
            this.TVLeaderText.Location = new System.Drawing.Point(0, 32);
            this.TVLeaderText.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLeaderText.Name = "TVLeaderText";
            this.TVLeaderText.Size = new System.Drawing.Size(298, 148);
            this.TVLeaderText.TabIndex = 58;
            this.TVLeaderText.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLeaderText.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVLeaderText_AfterSelect);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(298, 32);
            this.label10.TabIndex = 57;
            this.label10.Text = "Leader Text";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.splitContainer22.Panel1.Controls.Add(this.label6);
            this.splitContainer22.Panel1.Controls.Add(this.txtLPNdY);
            this.splitContainer22.Panel1.Controls.Add(this.txtLPNdX);
            this.splitContainer22.Panel1.Controls.Add(this.lblLPNdX);
            this.splitContainer22.Panel1.Controls.Add(this.lblLPNdY);
            // 
            // splitContainer22.Panel2
            // 
            this.splitContainer22.Panel2.Controls.Add(this.splitContainer23);
            this.splitContainer22.Size = new System.Drawing.Size(263, 360);
            this.splitContainer22.SplitterDistance = 81;
            this.splitContainer22.SplitterWidth = 5;
            this.splitContainer22.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(261, 26);
            this.label6.TabIndex = 36;
            this.label6.Text = "Leader Start OS";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLPNdY
            // 
            this.txtLPNdY.Location = new System.Drawing.Point(142, 46);
            this.txtLPNdY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLPNdY.Name = "txtLPNdY";
            this.txtLPNdY.Size = new System.Drawing.Size(51, 23);
            this.txtLPNdY.TabIndex = 3;
            this.txtLPNdY.Text = "0";
            this.txtLPNdY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLPNdX
            // 
            this.txtLPNdX.Location = new System.Drawing.Point(44, 46);
            this.txtLPNdX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLPNdX.Name = "txtLPNdX";
            this.txtLPNdX.Size = new System.Drawing.Size(51, 23);
            this.txtLPNdX.TabIndex = 2;
            this.txtLPNdX.Text = "0";
            this.txtLPNdX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLPNdX
            // 
            this.lblLPNdX.AutoSize = true;
            this.lblLPNdX.BackColor = System.Drawing.Color.White;
            this.lblLPNdX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLPNdX.Location = new System.Drawing.Point(21, 51);
            this.lblLPNdX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLPNdX.Name = "lblLPNdX";
            this.lblLPNdX.Size = new System.Drawing.Size(20, 13);
            this.lblLPNdX.TabIndex = 0;
            this.lblLPNdX.Text = "dX";
            this.lblLPNdX.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLPNdY
            // 
            this.lblLPNdY.AutoSize = true;
            this.lblLPNdY.BackColor = System.Drawing.Color.White;
            this.lblLPNdY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLPNdY.Location = new System.Drawing.Point(120, 50);
            this.lblLPNdY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLPNdY.Name = "lblLPNdY";
            this.lblLPNdY.Size = new System.Drawing.Size(20, 13);
            this.lblLPNdY.TabIndex = 1;
            this.lblLPNdY.Text = "dY";
            this.lblLPNdY.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // splitContainer23
            // 
            this.splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer23.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer23.IsSplitterFixed = true;
            this.splitContainer23.Location = new System.Drawing.Point(0, 0);
            this.splitContainer23.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer23.Name = "splitContainer23";
            this.splitContainer23.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer23.Panel1
            // 
            this.splitContainer23.Panel1.Controls.Add(this.label7);
            this.splitContainer23.Panel1.Controls.Add(this.txtLPNdy2);
            this.splitContainer23.Panel1.Controls.Add(this.txtLPNdx1);
            this.splitContainer23.Panel1.Controls.Add(this.txtLPNdx2);
            this.splitContainer23.Panel1.Controls.Add(this.lblLPNdx1);
            this.splitContainer23.Panel1.Controls.Add(this.lblLPNdy1);
            this.splitContainer23.Panel1.Controls.Add(this.lblLPNdy2);
            this.splitContainer23.Panel1.Controls.Add(this.txtLPNdy1);
            this.splitContainer23.Panel1.Controls.Add(this.lblLPNdx2);
            // 
            // splitContainer23.Panel2
            // 
            this.splitContainer23.Panel2.Controls.Add(this.btnExit);
            this.splitContainer23.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer23.Panel2.Controls.Add(this.chkLeaderCondt);
            this.splitContainer23.Panel2.Controls.Add(this.txtLeaderCondt);
            this.splitContainer23.Panel2.Controls.Add(this.txtLeaderValue);
            this.splitContainer23.Panel2.Controls.Add(this.lblFontLeader);
            this.splitContainer23.Panel2.Controls.Add(this.lblLeaderValue);
            this.splitContainer23.Panel2.Controls.Add(this.btnLPNSave);
            this.splitContainer23.Panel2.Controls.Add(this.btnLeaderFonts);
            this.splitContainer23.Panel2.Controls.Add(this.btnLeaderUpdate);
            this.splitContainer23.Size = new System.Drawing.Size(263, 274);
            this.splitContainer23.SplitterDistance = 115;
            this.splitContainer23.SplitterWidth = 5;
            this.splitContainer23.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(261, 26);
            this.label7.TabIndex = 37;
            this.label7.Text = "Leader Length";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLPNdy2
            // 
            this.txtLPNdy2.Location = new System.Drawing.Point(142, 71);
            this.txtLPNdy2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLPNdy2.Name = "txtLPNdy2";
            this.txtLPNdy2.Size = new System.Drawing.Size(51, 23);
            this.txtLPNdy2.TabIndex = 7;
            this.txtLPNdy2.Text = "1";
            this.txtLPNdy2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLPNdx1
            // 
            this.txtLPNdx1.Location = new System.Drawing.Point(46, 40);
            this.txtLPNdx1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLPNdx1.Name = "txtLPNdx1";
            this.txtLPNdx1.Size = new System.Drawing.Size(51, 23);
            this.txtLPNdx1.TabIndex = 2;
            this.txtLPNdx1.Text = "1";
            this.txtLPNdx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLPNdx2
            // 
            this.txtLPNdx2.Location = new System.Drawing.Point(46, 71);
            this.txtLPNdx2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLPNdx2.Name = "txtLPNdx2";
            this.txtLPNdx2.Size = new System.Drawing.Size(51, 23);
            this.txtLPNdx2.TabIndex = 6;
            this.txtLPNdx2.Text = "1";
            this.txtLPNdx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLPNdx1
            // 
            this.lblLPNdx1.AutoSize = true;
            this.lblLPNdx1.BackColor = System.Drawing.Color.White;
            this.lblLPNdx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLPNdx1.Location = new System.Drawing.Point(19, 45);
            this.lblLPNdx1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLPNdx1.Name = "lblLPNdx1";
            this.lblLPNdx1.Size = new System.Drawing.Size(24, 13);
            this.lblLPNdx1.TabIndex = 0;
            this.lblLPNdx1.Text = "dx1";
            this.lblLPNdx1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLPNdy1
            // 
            this.lblLPNdy1.AutoSize = true;
            this.lblLPNdy1.BackColor = System.Drawing.Color.White;
            this.lblLPNdy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLPNdy1.Location = new System.Drawing.Point(116, 44);
            this.lblLPNdy1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLPNdy1.Name = "lblLPNdy1";
            this.lblLPNdy1.Size = new System.Drawing.Size(24, 13);
            this.lblLPNdy1.TabIndex = 1;
            this.lblLPNdy1.Text = "dy1";
            this.lblLPNdy1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLPNdy2
            // 
            this.lblLPNdy2.AutoSize = true;
            this.lblLPNdy2.BackColor = System.Drawing.Color.White;
            this.lblLPNdy2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLPNdy2.Location = new System.Drawing.Point(116, 76);
            this.lblLPNdy2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLPNdy2.Name = "lblLPNdy2";
            this.lblLPNdy2.Size = new System.Drawing.Size(24, 13);
            this.lblLPNdy2.TabIndex = 5;
            this.lblLPNdy2.Text = "dy2";
            this.lblLPNdy2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtLPNdy1
            // 
            this.txtLPNdy1.Location = new System.Drawing.Point(142, 40);
            this.txtLPNdy1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLPNdy1.Name = "txtLPNdy1";
            this.txtLPNdy1.Size = new System.Drawing.Size(51, 23);
            this.txtLPNdy1.TabIndex = 3;
            this.txtLPNdy1.Text = "1";
            this.txtLPNdy1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLPNdx2
            // 
            this.lblLPNdx2.AutoSize = true;
            this.lblLPNdx2.BackColor = System.Drawing.Color.White;
            this.lblLPNdx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLPNdx2.Location = new System.Drawing.Point(20, 76);
            this.lblLPNdx2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLPNdx2.Name = "lblLPNdx2";
            this.lblLPNdx2.Size = new System.Drawing.Size(24, 13);
            this.lblLPNdx2.TabIndex = 4;
            this.lblLPNdx2.Text = "dx2";
            this.lblLPNdx2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chkLeaderCondt
            // 
            this.chkLeaderCondt.AutoSize = true;
            this.chkLeaderCondt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLeaderCondt.Location = new System.Drawing.Point(21, 12);
            this.chkLeaderCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkLeaderCondt.Name = "chkLeaderCondt";
            this.chkLeaderCondt.Size = new System.Drawing.Size(70, 17);
            this.chkLeaderCondt.TabIndex = 79;
            this.chkLeaderCondt.Text = "Condition";
            this.chkLeaderCondt.UseVisualStyleBackColor = true;
            this.chkLeaderCondt.CheckedChanged += new System.EventHandler(this.chkLeaderCondt_CheckedChanged);
            // 
            // txtLeaderCondt
            // 
            this.txtLeaderCondt.Enabled = false;
            this.txtLeaderCondt.Location = new System.Drawing.Point(18, 31);
            this.txtLeaderCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLeaderCondt.Name = "txtLeaderCondt";
            this.txtLeaderCondt.Size = new System.Drawing.Size(112, 23);
            this.txtLeaderCondt.TabIndex = 80;
            this.txtLeaderCondt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtLeaderCondt_MouseDoubleClick);
            // 
            // txtLeaderValue
            // 
            this.txtLeaderValue.Location = new System.Drawing.Point(138, 31);
            this.txtLeaderValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLeaderValue.Name = "txtLeaderValue";
            this.txtLeaderValue.Size = new System.Drawing.Size(112, 23);
            this.txtLeaderValue.TabIndex = 54;
            this.txtLeaderValue.Text = "1";
            this.txtLeaderValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLeaderValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtLeaderValue_MouseDoubleClick);
            // 
            // lblFontLeader
            // 
            this.lblFontLeader.AutoSize = true;
            this.lblFontLeader.BackColor = System.Drawing.Color.White;
            this.lblFontLeader.Location = new System.Drawing.Point(19, 68);
            this.lblFontLeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontLeader.Name = "lblFontLeader";
            this.lblFontLeader.Size = new System.Drawing.Size(31, 15);
            this.lblFontLeader.TabIndex = 77;
            this.lblFontLeader.Text = "Font";
            // 
            // lblLeaderValue
            // 
            this.lblLeaderValue.AutoSize = true;
            this.lblLeaderValue.BackColor = System.Drawing.Color.White;
            this.lblLeaderValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeaderValue.Location = new System.Drawing.Point(141, 16);
            this.lblLeaderValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeaderValue.Name = "lblLeaderValue";
            this.lblLeaderValue.Size = new System.Drawing.Size(34, 13);
            this.lblLeaderValue.TabIndex = 78;
            this.lblLeaderValue.Text = "Value";
            this.lblLeaderValue.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnLPNSave
            // 
            this.btnLPNSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLPNSave.Location = new System.Drawing.Point(180, 84);
            this.btnLPNSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLPNSave.Name = "btnLPNSave";
            this.btnLPNSave.Size = new System.Drawing.Size(75, 29);
            this.btnLPNSave.TabIndex = 46;
            this.btnLPNSave.Text = "Save";
            this.btnLPNSave.UseVisualStyleBackColor = true;
            this.btnLPNSave.Click += new System.EventHandler(this.btnLPNSave_Click);
            // 
            // btnLeaderFonts
            // 
            this.btnLeaderFonts.Location = new System.Drawing.Point(15, 84);
            this.btnLeaderFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLeaderFonts.Name = "btnLeaderFonts";
            this.btnLeaderFonts.Size = new System.Drawing.Size(75, 29);
            this.btnLeaderFonts.TabIndex = 50;
            this.btnLeaderFonts.Text = "Font";
            this.btnLeaderFonts.UseVisualStyleBackColor = true;
            this.btnLeaderFonts.Click += new System.EventHandler(this.btnLeaderFonts_Click);
            // 
            // btnLeaderUpdate
            // 
            this.btnLeaderUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeaderUpdate.Location = new System.Drawing.Point(98, 84);
            this.btnLeaderUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLeaderUpdate.Name = "btnLeaderUpdate";
            this.btnLeaderUpdate.Size = new System.Drawing.Size(75, 29);
            this.btnLeaderUpdate.TabIndex = 51;
            this.btnLeaderUpdate.Text = "Update";
            this.btnLeaderUpdate.UseVisualStyleBackColor = true;
            this.btnLeaderUpdate.Click += new System.EventHandler(this.btnLeaderUpdate_Click);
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
            this.VD.Size = new System.Drawing.Size(871, 288);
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
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer20);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 360;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpLeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpLeader";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - Leader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.MSPopUpVD.ResumeLayout(false);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.splitContainer19.Panel1.ResumeLayout(false);
            this.splitContainer19.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer19)).EndInit();
            this.splitContainer19.ResumeLayout(false);
            this.splitContainer21.Panel1.ResumeLayout(false);
            this.splitContainer21.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).EndInit();
            this.splitContainer21.ResumeLayout(false);
            this.splitContainer22.Panel1.ResumeLayout(false);
            this.splitContainer22.Panel1.PerformLayout();
            this.splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).EndInit();
            this.splitContainer22.ResumeLayout(false);
            this.splitContainer23.Panel1.ResumeLayout(false);
            this.splitContainer23.Panel1.PerformLayout();
            this.splitContainer23.Panel2.ResumeLayout(false);
            this.splitContainer23.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).EndInit();
            this.splitContainer23.ResumeLayout(false);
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
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.Label lblFontLeader;
        private System.Windows.Forms.TextBox txtLPNdy2;
        private System.Windows.Forms.TextBox txtLPNdx2;
        private System.Windows.Forms.TextBox txtLPNdx1;
        private System.Windows.Forms.Label lblLPNdy2;
        private System.Windows.Forms.Label lblLPNdx2;
        private System.Windows.Forms.TextBox txtLPNdy1;
        private System.Windows.Forms.Label lblLPNdy1;
        private System.Windows.Forms.Label lblLPNdx1;
        private System.Windows.Forms.TextBox txtLPNdY;
        private System.Windows.Forms.TextBox txtLPNdX;
        private System.Windows.Forms.Label lblLPNdY;
        private System.Windows.Forms.Label lblLPNdX;
        private System.Windows.Forms.TextBox txtLeaderValue;
        private System.Windows.Forms.Button btnLPNSave;
        private System.Windows.Forms.Button btnLeaderUpdate;
        private System.Windows.Forms.Button btnLeaderFonts;
        private System.Windows.Forms.TreeView TVLeaderPointNo1;
        private System.Windows.Forms.Label lblLeaderValue;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer20;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.SplitContainer splitContainer19;
        private System.Windows.Forms.SplitContainer splitContainer21;
        private System.Windows.Forms.SplitContainer splitContainer22;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.SplitContainer splitContainer23;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkLeaderCondt;
        private System.Windows.Forms.TextBox txtLeaderCondt;
        private System.Windows.Forms.TreeView TVLeaderHeadBlock;
        private System.Windows.Forms.TreeView TVLeaderText;
    }
}
