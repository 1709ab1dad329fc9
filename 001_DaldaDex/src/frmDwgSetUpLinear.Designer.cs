namespace DaldaDex
{
    partial class frmDwgSetUpLinear
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpLinear));
            this.TV = new System.Windows.Forms.TreeView();
            this.MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.TVLinPointNo1 = new System.Windows.Forms.TreeView();
            this.lblLinPointNo1 = new System.Windows.Forms.Label();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.TVLinPointNo2 = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.txtLinSideDist = new System.Windows.Forms.TextBox();
            this.lblLinSideDist = new System.Windows.Forms.Label();
            this.RBLinVerDistance = new System.Windows.Forms.RadioButton();
            this.RBLinHorDistance = new System.Windows.Forms.RadioButton();
            this.RBLinAlignDistance = new System.Windows.Forms.RadioButton();
            this.chkLinCondt = new System.Windows.Forms.CheckBox();
            this.txtLinCondt = new System.Windows.Forms.TextBox();
            this.btnLinearFonts = new System.Windows.Forms.Button();
            this.lblFontLinear = new System.Windows.Forms.Label();
            this.btnLinSave = new System.Windows.Forms.Button();
            this.btnLinearUpdate = new System.Windows.Forms.Button();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.VD = new vdControls.vdFramedControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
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
            this.btnDelete.Location = new System.Drawing.Point(16, 182);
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
            this.btnExit.Location = new System.Drawing.Point(116, 182);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 29);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // splitContainer8
            // 
            this.splitContainer8.BackColor = System.Drawing.Color.White;
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer8.Panel1.Controls.Add(this.TVLinPointNo1);
            this.splitContainer8.Panel1.Controls.Add(this.lblLinPointNo1);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer8.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer8.Size = new System.Drawing.Size(873, 300);
            this.splitContainer8.SplitterDistance = 300;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 79;
            // 
            // TVLinPointNo1
            // 
            this.TVLinPointNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLinPointNo1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLinPointNo1.HideSelection = false;
            this.TVLinPointNo1.Location = new System.Drawing.Point(0, 32);
            this.TVLinPointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLinPointNo1.Name = "TVLinPointNo1";
            this.TVLinPointNo1.Size = new System.Drawing.Size(298, 266);
            this.TVLinPointNo1.TabIndex = 45;
            this.TVLinPointNo1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblLinPointNo1
            // 
            this.lblLinPointNo1.BackColor = System.Drawing.Color.White;
            this.lblLinPointNo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLinPointNo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLinPointNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinPointNo1.Location = new System.Drawing.Point(0, 0);
            this.lblLinPointNo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLinPointNo1.Name = "lblLinPointNo1";
            this.lblLinPointNo1.Size = new System.Drawing.Size(298, 32);
            this.lblLinPointNo1.TabIndex = 43;
            this.lblLinPointNo1.Text = "Point No 1";
            this.lblLinPointNo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.splitContainer9.Panel1.Controls.Add(this.TVLinPointNo2);
            this.splitContainer9.Panel1.Controls.Add(this.label3);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.splitContainer10);
            this.splitContainer9.Size = new System.Drawing.Size(568, 300);
            this.splitContainer9.SplitterDistance = 300;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 0;
            // 
            // TVLinPointNo2
            // 
            this.TVLinPointNo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLinPointNo2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLinPointNo2.HideSelection = false;
            this.TVLinPointNo2.Location = new System.Drawing.Point(0, 32);
            this.TVLinPointNo2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLinPointNo2.Name = "TVLinPointNo2";
            this.TVLinPointNo2.Size = new System.Drawing.Size(298, 266);
            this.TVLinPointNo2.TabIndex = 46;
            this.TVLinPointNo2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(298, 32);
            this.label3.TabIndex = 47;
            this.label3.Text = "Point No 2";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.txtLinSideDist);
            this.splitContainer10.Panel1.Controls.Add(this.lblLinSideDist);
            this.splitContainer10.Panel1.Controls.Add(this.RBLinVerDistance);
            this.splitContainer10.Panel1.Controls.Add(this.RBLinHorDistance);
            this.splitContainer10.Panel1.Controls.Add(this.RBLinAlignDistance);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.btnExit);
            this.splitContainer10.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer10.Panel2.Controls.Add(this.chkLinCondt);
            this.splitContainer10.Panel2.Controls.Add(this.txtLinCondt);
            this.splitContainer10.Panel2.Controls.Add(this.btnLinearFonts);
            this.splitContainer10.Panel2.Controls.Add(this.lblFontLinear);
            this.splitContainer10.Panel2.Controls.Add(this.btnLinSave);
            this.splitContainer10.Panel2.Controls.Add(this.btnLinearUpdate);
            this.splitContainer10.Size = new System.Drawing.Size(263, 300);
            this.splitContainer10.SplitterDistance = 103;
            this.splitContainer10.SplitterWidth = 5;
            this.splitContainer10.TabIndex = 0;
            // 
            // txtLinSideDist
            // 
            this.txtLinSideDist.Location = new System.Drawing.Point(16, 32);
            this.txtLinSideDist.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLinSideDist.Name = "txtLinSideDist";
            this.txtLinSideDist.Size = new System.Drawing.Size(116, 23);
            this.txtLinSideDist.TabIndex = 62;
            this.txtLinSideDist.Text = "0";
            // 
            // lblLinSideDist
            // 
            this.lblLinSideDist.AutoSize = true;
            this.lblLinSideDist.BackColor = System.Drawing.Color.White;
            this.lblLinSideDist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinSideDist.Location = new System.Drawing.Point(19, 16);
            this.lblLinSideDist.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLinSideDist.Name = "lblLinSideDist";
            this.lblLinSideDist.Size = new System.Drawing.Size(39, 13);
            this.lblLinSideDist.TabIndex = 61;
            this.lblLinSideDist.Text = "Margin";
            this.lblLinSideDist.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // RBLinVerDistance
            // 
            this.RBLinVerDistance.AutoSize = true;
            this.RBLinVerDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBLinVerDistance.Location = new System.Drawing.Point(161, 71);
            this.RBLinVerDistance.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBLinVerDistance.Name = "RBLinVerDistance";
            this.RBLinVerDistance.Size = new System.Drawing.Size(60, 17);
            this.RBLinVerDistance.TabIndex = 2;
            this.RBLinVerDistance.Text = "Vertical";
            this.RBLinVerDistance.UseVisualStyleBackColor = true;
            // 
            // RBLinHorDistance
            // 
            this.RBLinHorDistance.AutoSize = true;
            this.RBLinHorDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBLinHorDistance.Location = new System.Drawing.Point(72, 71);
            this.RBLinHorDistance.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBLinHorDistance.Name = "RBLinHorDistance";
            this.RBLinHorDistance.Size = new System.Drawing.Size(72, 17);
            this.RBLinHorDistance.TabIndex = 1;
            this.RBLinHorDistance.Text = "Horizontal";
            this.RBLinHorDistance.UseVisualStyleBackColor = true;
            // 
            // RBLinAlignDistance
            // 
            this.RBLinAlignDistance.AutoSize = true;
            this.RBLinAlignDistance.Checked = true;
            this.RBLinAlignDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBLinAlignDistance.Location = new System.Drawing.Point(16, 71);
            this.RBLinAlignDistance.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBLinAlignDistance.Name = "RBLinAlignDistance";
            this.RBLinAlignDistance.Size = new System.Drawing.Size(48, 17);
            this.RBLinAlignDistance.TabIndex = 0;
            this.RBLinAlignDistance.TabStop = true;
            this.RBLinAlignDistance.Text = "Align";
            this.RBLinAlignDistance.UseVisualStyleBackColor = true;
            // 
            // chkLinCondt
            // 
            this.chkLinCondt.AutoSize = true;
            this.chkLinCondt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLinCondt.Location = new System.Drawing.Point(16, 20);
            this.chkLinCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkLinCondt.Name = "chkLinCondt";
            this.chkLinCondt.Size = new System.Drawing.Size(70, 17);
            this.chkLinCondt.TabIndex = 79;
            this.chkLinCondt.Text = "Condition";
            this.chkLinCondt.UseVisualStyleBackColor = true;
            this.chkLinCondt.CheckedChanged += new System.EventHandler(this.chkLinCondt_CheckedChanged);
            // 
            // txtLinCondt
            // 
            this.txtLinCondt.Enabled = false;
            this.txtLinCondt.Location = new System.Drawing.Point(16, 43);
            this.txtLinCondt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLinCondt.Name = "txtLinCondt";
            this.txtLinCondt.Size = new System.Drawing.Size(112, 23);
            this.txtLinCondt.TabIndex = 80;
            this.txtLinCondt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtLinCondt_MouseDoubleClick);
            // 
            // btnLinearFonts
            // 
            this.btnLinearFonts.Location = new System.Drawing.Point(16, 112);
            this.btnLinearFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLinearFonts.Name = "btnLinearFonts";
            this.btnLinearFonts.Size = new System.Drawing.Size(92, 29);
            this.btnLinearFonts.TabIndex = 69;
            this.btnLinearFonts.Text = "Font";
            this.btnLinearFonts.UseVisualStyleBackColor = true;
            this.btnLinearFonts.Click += new System.EventHandler(this.btnLinearFonts_Click);
            // 
            // lblFontLinear
            // 
            this.lblFontLinear.AutoSize = true;
            this.lblFontLinear.BackColor = System.Drawing.Color.White;
            this.lblFontLinear.Location = new System.Drawing.Point(20, 96);
            this.lblFontLinear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontLinear.Name = "lblFontLinear";
            this.lblFontLinear.Size = new System.Drawing.Size(31, 15);
            this.lblFontLinear.TabIndex = 78;
            this.lblFontLinear.Text = "Font";
            // 
            // btnLinSave
            // 
            this.btnLinSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLinSave.Location = new System.Drawing.Point(16, 147);
            this.btnLinSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLinSave.Name = "btnLinSave";
            this.btnLinSave.Size = new System.Drawing.Size(92, 29);
            this.btnLinSave.TabIndex = 65;
            this.btnLinSave.Text = "Save";
            this.btnLinSave.UseVisualStyleBackColor = true;
            this.btnLinSave.Click += new System.EventHandler(this.btnLinSave_Click);
            // 
            // btnLinearUpdate
            // 
            this.btnLinearUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLinearUpdate.Location = new System.Drawing.Point(116, 147);
            this.btnLinearUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLinearUpdate.Name = "btnLinearUpdate";
            this.btnLinearUpdate.Size = new System.Drawing.Size(92, 29);
            this.btnLinearUpdate.TabIndex = 70;
            this.btnLinearUpdate.Text = "Update";
            this.btnLinearUpdate.UseVisualStyleBackColor = true;
            this.btnLinearUpdate.Click += new System.EventHandler(this.btnLinearUpdate_Click);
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
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer8);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.VD);
            this.splitContainer3.Size = new System.Drawing.Size(873, 655);
            this.splitContainer3.SplitterDistance = 335;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpLinear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmDwgSetUpLinear";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing SetUp - Linear";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDwgSetUp_FormClosing);
            this.Load += new System.EventHandler(this.frmDwgSetUp_Load);
            this.MSPopUpVD.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel1.PerformLayout();
            this.splitContainer10.Panel2.ResumeLayout(false);
            this.splitContainer10.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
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
        private System.Windows.Forms.Label lblFontLinear;
        private System.Windows.Forms.Button btnLinearUpdate;
        private System.Windows.Forms.Button btnLinearFonts;
        private System.Windows.Forms.Button btnLinSave;
        private System.Windows.Forms.TextBox txtLinSideDist;
        private System.Windows.Forms.Label lblLinSideDist;
        private System.Windows.Forms.RadioButton RBLinVerDistance;
        private System.Windows.Forms.RadioButton RBLinHorDistance;
        private System.Windows.Forms.RadioButton RBLinAlignDistance;
        private System.Windows.Forms.TreeView TVLinPointNo2;
        private System.Windows.Forms.Label lblLinPointNo1;
        private System.Windows.Forms.TreeView TVLinPointNo1;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer10;
        private System.Windows.Forms.CheckBox chkLinCondt;
        private System.Windows.Forms.TextBox txtLinCondt;
    }
}
