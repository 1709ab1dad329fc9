namespace DaldaDex
{
    partial class frmDwgSetUpTTR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpTTR));
            this.TV = new System.Windows.Forms.TreeView();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer40 = new System.Windows.Forms.SplitContainer();
            this.TVTTRpointNo1 = new System.Windows.Forms.TreeView();
            this.lblTTR = new System.Windows.Forms.Label();
            this.splitContainer41 = new System.Windows.Forms.SplitContainer();
            this.txtTTRText = new System.Windows.Forms.TextBox();
            this.lblTTRTextSep = new System.Windows.Forms.Label();
            this.splitContainer45 = new System.Windows.Forms.SplitContainer();
            this.lblTTRLineNo = new System.Windows.Forms.Label();
            this.txtTTRMargin = new System.Windows.Forms.TextBox();
            this.txtTTRLineNo = new System.Windows.Forms.TextBox();
            this.lblTTRMargin = new System.Windows.Forms.Label();
            this.chkTTRCondt = new System.Windows.Forms.CheckBox();
            this.txtTTRCondt = new System.Windows.Forms.TextBox();
            this.lblFontTTR = new System.Windows.Forms.Label();
            this.btnTTRFont = new System.Windows.Forms.Button();
            this.btnTTRSave = new System.Windows.Forms.Button();
            this.btnTTRUpDate = new System.Windows.Forms.Button();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer40)).BeginInit();
            this.splitContainer40.Panel1.SuspendLayout();
            this.splitContainer40.Panel2.SuspendLayout();
            this.splitContainer40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer41)).BeginInit();
            this.splitContainer41.Panel1.SuspendLayout();
            this.splitContainer41.Panel2.SuspendLayout();
            this.splitContainer41.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer45)).BeginInit();
            this.splitContainer45.Panel1.SuspendLayout();
            this.splitContainer45.Panel2.SuspendLayout();
            this.splitContainer45.SuspendLayout();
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
            this.btnDelete.Location = new System.Drawing.Point(32, 212);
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
            this.btnExit.Location = new System.Drawing.Point(132, 212);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // splitContainer40
            // 
            this.splitContainer40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer40.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer40.IsSplitterFixed = true;
            this.splitContainer40.Location = new System.Drawing.Point(0, 0);
            this.splitContainer40.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer40.Name = "splitContainer40";
            // 
            // splitContainer40.Panel1
            // 
            this.splitContainer40.Panel1.Controls.Add(this.TVTTRpointNo1);
            this.splitContainer40.Panel1.Controls.Add(this.lblTTR);
            // 
            // splitContainer40.Panel2
            // 
            this.splitContainer40.Panel2.Controls.Add(this.splitContainer41);
            this.splitContainer40.Size = new System.Drawing.Size(873, 400);
            this.splitContainer40.SplitterDistance = 300;
            this.splitContainer40.SplitterWidth = 5;
            this.splitContainer40.TabIndex = 95;
            // 
            // TVTTRpointNo1
            // 
            this.TVTTRpointNo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TVTTRpointNo1.CheckBoxes = true;
            this.TVTTRpointNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVTTRpointNo1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVTTRpointNo1.HideSelection = false;
            this.TVTTRpointNo1.Location = new System.Drawing.Point(0, 32);
            this.TVTTRpointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVTTRpointNo1.Name = "TVTTRpointNo1";
            this.TVTTRpointNo1.Size = new System.Drawing.Size(298, 366);
            this.TVTTRpointNo1.TabIndex = 84;
            this.TVTTRpointNo1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblTTR
            // 
            this.lblTTR.BackColor = System.Drawing.Color.White;
            this.lblTTR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTTR.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTTR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTR.Location = new System.Drawing.Point(0, 0);
            this.lblTTR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTTR.Name = "lblTTR";
            this.lblTTR.Size = new System.Drawing.Size(298, 32);
            this.lblTTR.TabIndex = 83;
            this.lblTTR.Text = "Point No 1";
            this.lblTTR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer41
            // 
            this.splitContainer41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer41.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer41.IsSplitterFixed = true;
            this.splitContainer41.Location = new System.Drawing.Point(0, 0);
            this.splitContainer41.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer41.Name = "splitContainer41";
            this.splitContainer41.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer41.Panel1
            // 
            this.splitContainer41.Panel1.Controls.Add(this.txtTTRText);
            this.splitContainer41.Panel1.Controls.Add(this.lblTTRTextSep);
            // 
            // splitContainer41.Panel2
            // 
            this.splitContainer41.Panel2.Controls.Add(this.splitContainer45);
            this.splitContainer41.Size = new System.Drawing.Size(568, 400);
            this.splitContainer41.SplitterDistance = 123;
            this.splitContainer41.SplitterWidth = 5;
            this.splitContainer41.TabIndex = 0;
            // 
            // txtTTRText
            // 
            this.txtTTRText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTTRText.Location = new System.Drawing.Point(0, 32);
            this.txtTTRText.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTTRText.Multiline = true;
            this.txtTTRText.Name = "txtTTRText";
            this.txtTTRText.Size = new System.Drawing.Size(566, 89);
            this.txtTTRText.TabIndex = 94;
            this.txtTTRText.Text = "--";
            // 
            // lblTTRTextSep
            // 
            this.lblTTRTextSep.BackColor = System.Drawing.Color.White;
            this.lblTTRTextSep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTTRTextSep.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTTRTextSep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTRTextSep.Location = new System.Drawing.Point(0, 0);
            this.lblTTRTextSep.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTTRTextSep.Name = "lblTTRTextSep";
            this.lblTTRTextSep.Size = new System.Drawing.Size(566, 32);
            this.lblTTRTextSep.TabIndex = 93;
            this.lblTTRTextSep.Text = "Text Seperated by Comma ( , )       Text count should be one less than the number of selected points.";
            this.lblTTRTextSep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer45
            // 
            this.splitContainer45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer45.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer45.IsSplitterFixed = true;
            this.splitContainer45.Location = new System.Drawing.Point(0, 0);
            this.splitContainer45.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer45.Name = "splitContainer45";
            // 
            // splitContainer45.Panel1
            // 
            this.splitContainer45.Panel1.Controls.Add(this.lblTTRLineNo);
            this.splitContainer45.Panel1.Controls.Add(this.txtTTRMargin);
            this.splitContainer45.Panel1.Controls.Add(this.txtTTRLineNo);
            this.splitContainer45.Panel1.Controls.Add(this.lblTTRMargin);
            this.splitContainer45.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer45.Panel2
            // 
            this.splitContainer45.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer45.Panel2.Controls.Add(this.btnExit);
            this.splitContainer45.Panel2.Controls.Add(this.chkTTRCondt);
            this.splitContainer45.Panel2.Controls.Add(this.txtTTRCondt);
            this.splitContainer45.Panel2.Controls.Add(this.lblFontTTR);
            this.splitContainer45.Panel2.Controls.Add(this.btnTTRFont);
            this.splitContainer45.Panel2.Controls.Add(this.btnTTRSave);
            this.splitContainer45.Panel2.Controls.Add(this.btnTTRUpDate);
            this.splitContainer45.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer45.Size = new System.Drawing.Size(568, 272);
            this.splitContainer45.SplitterDistance = 300;
            this.splitContainer45.SplitterWidth = 5;
            this.splitContainer45.TabIndex = 93;
            // 
            // lblTTRLineNo
            // 
            this.lblTTRLineNo.AutoSize = true;
            this.lblTTRLineNo.BackColor = System.Drawing.Color.White;
            this.lblTTRLineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTRLineNo.Location = new System.Drawing.Point(22, 51);
            this.lblTTRLineNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTTRLineNo.Name = "lblTTRLineNo";
            this.lblTTRLineNo.Size = new System.Drawing.Size(44, 13);
            this.lblTTRLineNo.TabIndex = 85;
            this.lblTTRLineNo.Text = "Line No";
            this.lblTTRLineNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtTTRMargin
            // 
            this.txtTTRMargin.Location = new System.Drawing.Point(18, 123);
            this.txtTTRMargin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTTRMargin.Name = "txtTTRMargin";
            this.txtTTRMargin.Size = new System.Drawing.Size(186, 23);
            this.txtTTRMargin.TabIndex = 88;
            this.txtTTRMargin.Text = "1.5";
            // 
            // txtTTRLineNo
            // 
            this.txtTTRLineNo.Location = new System.Drawing.Point(19, 66);
            this.txtTTRLineNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTTRLineNo.Name = "txtTTRLineNo";
            this.txtTTRLineNo.Size = new System.Drawing.Size(185, 23);
            this.txtTTRLineNo.TabIndex = 86;
            this.txtTTRLineNo.Text = "1";
            // 
            // lblTTRMargin
            // 
            this.lblTTRMargin.AutoSize = true;
            this.lblTTRMargin.BackColor = System.Drawing.Color.White;
            this.lblTTRMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTRMargin.Location = new System.Drawing.Point(21, 108);
            this.lblTTRMargin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTTRMargin.Name = "lblTTRMargin";
            this.lblTTRMargin.Size = new System.Drawing.Size(39, 13);
            this.lblTTRMargin.TabIndex = 87;
            this.lblTTRMargin.Text = "Margin";
            this.lblTTRMargin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chkTTRCondt
            // 
            this.chkTTRCondt.AutoSize = true;
            this.chkTTRCondt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTTRCondt.Location = new System.Drawing.Point(35, 53);
            this.chkTTRCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkTTRCondt.Name = "chkTTRCondt";
            this.chkTTRCondt.Size = new System.Drawing.Size(70, 17);
            this.chkTTRCondt.TabIndex = 94;
            this.chkTTRCondt.Text = "Condition";
            this.chkTTRCondt.UseVisualStyleBackColor = true;
            this.chkTTRCondt.CheckedChanged += new System.EventHandler(this.chkTTRCondt_CheckedChanged);
            // 
            // txtTTRCondt
            // 
            this.txtTTRCondt.Enabled = false;
            this.txtTTRCondt.Location = new System.Drawing.Point(32, 72);
            this.txtTTRCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTTRCondt.Name = "txtTTRCondt";
            this.txtTTRCondt.Size = new System.Drawing.Size(112, 23);
            this.txtTTRCondt.TabIndex = 95;
            this.txtTTRCondt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtTTRCondt_MouseDoubleClick);
            // 
            // lblFontTTR
            // 
            this.lblFontTTR.AutoSize = true;
            this.lblFontTTR.Location = new System.Drawing.Point(36, 126);
            this.lblFontTTR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontTTR.Name = "lblFontTTR";
            this.lblFontTTR.Size = new System.Drawing.Size(31, 15);
            this.lblFontTTR.TabIndex = 93;
            this.lblFontTTR.Text = "Font";
            // 
            // btnTTRFont
            // 
            this.btnTTRFont.Location = new System.Drawing.Point(32, 142);
            this.btnTTRFont.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTTRFont.Name = "btnTTRFont";
            this.btnTTRFont.Size = new System.Drawing.Size(92, 29);
            this.btnTTRFont.TabIndex = 90;
            this.btnTTRFont.Text = "Font";
            this.btnTTRFont.UseVisualStyleBackColor = true;
            this.btnTTRFont.Click += new System.EventHandler(this.btnTTRFont_Click);
            // 
            // btnTTRSave
            // 
            this.btnTTRSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTTRSave.Location = new System.Drawing.Point(32, 177);
            this.btnTTRSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTTRSave.Name = "btnTTRSave";
            this.btnTTRSave.Size = new System.Drawing.Size(92, 29);
            this.btnTTRSave.TabIndex = 89;
            this.btnTTRSave.Text = "Save";
            this.btnTTRSave.UseVisualStyleBackColor = true;
            this.btnTTRSave.Click += new System.EventHandler(this.btnTTRSave_Click);
            // 
            // btnTTRUpDate
            // 
            this.btnTTRUpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTTRUpDate.Location = new System.Drawing.Point(132, 177);
            this.btnTTRUpDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTTRUpDate.Name = "btnTTRUpDate";
            this.btnTTRUpDate.Size = new System.Drawing.Size(92, 29);
            this.btnTTRUpDate.TabIndex = 91;
            this.btnTTRUpDate.Text = "Update";
            this.btnTTRUpDate.UseVisualStyleBackColor = true;
            this.btnTTRUpDate.Click += new System.EventHandler(this.btnTTRUpDate_Click);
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
            this.VD.Size = new System.Drawing.Size(871, 248);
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
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer40);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 400;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpTTR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpTTR";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - TTR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.MSPopUpVD.ResumeLayout(false);
            this.splitContainer40.Panel1.ResumeLayout(false);
            this.splitContainer40.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer40)).EndInit();
            this.splitContainer40.ResumeLayout(false);
            this.splitContainer41.Panel1.ResumeLayout(false);
            this.splitContainer41.Panel1.PerformLayout();
            this.splitContainer41.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer41)).EndInit();
            this.splitContainer41.ResumeLayout(false);
            this.splitContainer45.Panel1.ResumeLayout(false);
            this.splitContainer45.Panel1.PerformLayout();
            this.splitContainer45.Panel2.ResumeLayout(false);
            this.splitContainer45.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer45)).EndInit();
            this.splitContainer45.ResumeLayout(false);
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
        private System.Windows.Forms.Button btnTTRUpDate;
        private System.Windows.Forms.Button btnTTRFont;
        private System.Windows.Forms.Button btnTTRSave;
        private System.Windows.Forms.TextBox txtTTRMargin;
        private System.Windows.Forms.Label lblTTRMargin;
        private System.Windows.Forms.TextBox txtTTRLineNo;
        private System.Windows.Forms.Label lblTTRLineNo;
        private System.Windows.Forms.TreeView TVTTRpointNo1;
        private System.Windows.Forms.Label lblTTR;
        private System.Windows.Forms.TextBox txtTTRText;
        private System.Windows.Forms.Label lblTTRTextSep;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer40;
        private System.Windows.Forms.SplitContainer splitContainer41;
        private System.Windows.Forms.SplitContainer splitContainer45;
        private System.Windows.Forms.Label lblFontTTR;
        private System.Windows.Forms.CheckBox chkTTRCondt;
        private System.Windows.Forms.TextBox txtTTRCondt;
    }
}
