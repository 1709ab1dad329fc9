namespace DaldaDex
{
    partial class frmDwgSetUpParameter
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwgSetUpParameter));
            TV = new System.Windows.Forms.TreeView();
            lblFontVariable = new System.Windows.Forms.Label();
            btnParamFonts = new System.Windows.Forms.Button();
            TVParamPointNo1 = new System.Windows.Forms.TreeView();
            MSPopUpVD = new System.Windows.Forms.ContextMenuStrip(components);
            MSVDPan = new System.Windows.Forms.ToolStripMenuItem();
            MSVDZoomW = new System.Windows.Forms.ToolStripMenuItem();
            MSVDZoomAll = new System.Windows.Forms.ToolStripMenuItem();
            MSVDZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            MSVDZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            btnDelete = new System.Windows.Forms.Button();
            btnExit = new System.Windows.Forms.Button();
            txtParamMF = new System.Windows.Forms.TextBox();
            txtParameter = new System.Windows.Forms.TextBox();
            lblVARMulFactor = new System.Windows.Forms.Label();
            lblVarType = new System.Windows.Forms.Label();
            txtParamdy = new System.Windows.Forms.TextBox();
            txtParamdx = new System.Windows.Forms.TextBox();
            lblvardy = new System.Windows.Forms.Label();
            lblvardx = new System.Windows.Forms.Label();
            lblVARConnectToPoint = new System.Windows.Forms.Label();
            btnParamSave = new System.Windows.Forms.Button();
            splitContainer13 = new System.Windows.Forms.SplitContainer();
            splitContainer14 = new System.Windows.Forms.SplitContainer();
            label5 = new System.Windows.Forms.Label();
            btnParamUpdate = new System.Windows.Forms.Button();
            CmbType = new System.Windows.Forms.ComboBox();
            lblType = new System.Windows.Forms.Label();
            VD = new vdControls.vdFramedControl();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            MSPopUpVD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer13).BeginInit();
            splitContainer13.Panel1.SuspendLayout();
            splitContainer13.Panel2.SuspendLayout();
            splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer14).BeginInit();
            splitContainer14.Panel1.SuspendLayout();
            splitContainer14.Panel2.SuspendLayout();
            splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            SuspendLayout();
            // 
            // TV
            // 
            TV.Dock = System.Windows.Forms.DockStyle.Fill;
            TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TV.HideSelection = false;
            TV.Location = new System.Drawing.Point(0, 0);
            TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TV.Name = "TV";
            TV.Size = new System.Drawing.Size(298, 583);
            TV.TabIndex = 61;
            TV.DrawNode += TV_DrawNode;
            TV.AfterSelect += TV_AfterSelect;
            // 
            // lblFontVariable
            // 
            lblFontVariable.AutoSize = true;
            lblFontVariable.BackColor = System.Drawing.Color.White;
            lblFontVariable.Location = new System.Drawing.Point(20, 161);
            lblFontVariable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFontVariable.Name = "lblFontVariable";
            lblFontVariable.Size = new System.Drawing.Size(31, 15);
            lblFontVariable.TabIndex = 94;
            lblFontVariable.Text = "Font";
            // 
            // btnParamFonts
            // 
            btnParamFonts.Location = new System.Drawing.Point(16, 177);
            btnParamFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnParamFonts.Name = "btnParamFonts";
            btnParamFonts.Size = new System.Drawing.Size(92, 29);
            btnParamFonts.TabIndex = 92;
            btnParamFonts.Text = "Font";
            btnParamFonts.UseVisualStyleBackColor = true;
            btnParamFonts.Click += btnParamFonts_Click;
            // 
            // TVParamPointNo1
            // 
            TVParamPointNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            TVParamPointNo1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVParamPointNo1.HideSelection = false;
            TVParamPointNo1.Location = new System.Drawing.Point(0, 30);
            TVParamPointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVParamPointNo1.Name = "TVParamPointNo1";
            TVParamPointNo1.Size = new System.Drawing.Size(298, 268);
            TVParamPointNo1.TabIndex = 64;
            TVParamPointNo1.DrawNode += TV_DrawNode;
            // 
            // MSPopUpVD
            // 
            MSPopUpVD.ImageScalingSize = new System.Drawing.Size(20, 20);
            MSPopUpVD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { MSVDPan, MSVDZoomW, MSVDZoomAll, MSVDZoomIn, MSVDZoomOut });
            MSPopUpVD.Name = "MSPopUpVD";
            MSPopUpVD.Size = new System.Drawing.Size(130, 114);
            MSPopUpVD.Text = "VD";
            // 
            // MSVDPan
            // 
            MSVDPan.Name = "MSVDPan";
            MSVDPan.Size = new System.Drawing.Size(129, 22);
            MSVDPan.Text = "Pan";
            MSVDPan.Click += MSVDPan_Click;
            // 
            // MSVDZoomW
            // 
            MSVDZoomW.Name = "MSVDZoomW";
            MSVDZoomW.Size = new System.Drawing.Size(129, 22);
            MSVDZoomW.Text = "Zoom W";
            MSVDZoomW.Click += MSVDZoomW_Click;
            // 
            // MSVDZoomAll
            // 
            MSVDZoomAll.Name = "MSVDZoomAll";
            MSVDZoomAll.Size = new System.Drawing.Size(129, 22);
            MSVDZoomAll.Text = "Zoom All";
            MSVDZoomAll.Click += MSVDZoomAll_Click;
            // 
            // MSVDZoomIn
            // 
            MSVDZoomIn.Name = "MSVDZoomIn";
            MSVDZoomIn.Size = new System.Drawing.Size(129, 22);
            MSVDZoomIn.Text = "Zoom In";
            MSVDZoomIn.Click += MSVDZoomIn_Click;
            // 
            // MSVDZoomOut
            // 
            MSVDZoomOut.Name = "MSVDZoomOut";
            MSVDZoomOut.Size = new System.Drawing.Size(129, 22);
            MSVDZoomOut.Text = "Zoom Out";
            MSVDZoomOut.Click += MSVDZoomOut_Click;
            // 
            // btnDelete
            // 
            btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDelete.Location = new System.Drawing.Point(16, 247);
            btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(92, 29);
            btnDelete.TabIndex = 64;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnExit
            // 
            btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnExit.Location = new System.Drawing.Point(116, 247);
            btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(92, 29);
            btnExit.TabIndex = 63;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // txtParamMF
            // 
            txtParamMF.Location = new System.Drawing.Point(38, 91);
            txtParamMF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtParamMF.Name = "txtParamMF";
            txtParamMF.Size = new System.Drawing.Size(116, 23);
            txtParamMF.TabIndex = 70;
            txtParamMF.Text = "1";
            // 
            // txtParameter
            // 
            txtParameter.Location = new System.Drawing.Point(38, 36);
            txtParameter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtParameter.Name = "txtParameter";
            txtParameter.Size = new System.Drawing.Size(116, 23);
            txtParameter.TabIndex = 68;
            txtParameter.MouseDoubleClick += txtParameter_MouseDoubleClick;
            // 
            // lblVARMulFactor
            // 
            lblVARMulFactor.AutoSize = true;
            lblVARMulFactor.BackColor = System.Drawing.Color.White;
            lblVARMulFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblVARMulFactor.Location = new System.Drawing.Point(41, 76);
            lblVARMulFactor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblVARMulFactor.Name = "lblVARMulFactor";
            lblVARMulFactor.Size = new System.Drawing.Size(57, 13);
            lblVARMulFactor.TabIndex = 69;
            lblVARMulFactor.Text = "Mul Factor";
            lblVARMulFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVarType
            // 
            lblVarType.AutoSize = true;
            lblVarType.BackColor = System.Drawing.Color.White;
            lblVarType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblVarType.Location = new System.Drawing.Point(41, 21);
            lblVarType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblVarType.Name = "lblVarType";
            lblVarType.Size = new System.Drawing.Size(55, 13);
            lblVarType.TabIndex = 64;
            lblVarType.Text = "Parameter";
            lblVarType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtParamdy
            // 
            txtParamdy.Location = new System.Drawing.Point(38, 262);
            txtParamdy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtParamdy.Name = "txtParamdy";
            txtParamdy.Size = new System.Drawing.Size(116, 23);
            txtParamdy.TabIndex = 3;
            txtParamdy.Text = "0";
            txtParamdy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtParamdx
            // 
            txtParamdx.Location = new System.Drawing.Point(38, 208);
            txtParamdx.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtParamdx.Name = "txtParamdx";
            txtParamdx.Size = new System.Drawing.Size(116, 23);
            txtParamdx.TabIndex = 2;
            txtParamdx.Text = "0";
            txtParamdx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblvardy
            // 
            lblvardy.AutoSize = true;
            lblvardy.BackColor = System.Drawing.Color.White;
            lblvardy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblvardy.Location = new System.Drawing.Point(41, 247);
            lblvardy.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblvardy.Name = "lblvardy";
            lblvardy.Size = new System.Drawing.Size(20, 13);
            lblvardy.TabIndex = 1;
            lblvardy.Text = "dY";
            lblvardy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblvardx
            // 
            lblvardx.AutoSize = true;
            lblvardx.BackColor = System.Drawing.Color.White;
            lblvardx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblvardx.Location = new System.Drawing.Point(41, 193);
            lblvardx.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblvardx.Name = "lblvardx";
            lblvardx.Size = new System.Drawing.Size(20, 13);
            lblvardx.TabIndex = 0;
            lblvardx.Text = "dX";
            lblvardx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVARConnectToPoint
            // 
            lblVARConnectToPoint.BackColor = System.Drawing.Color.White;
            lblVARConnectToPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblVARConnectToPoint.Dock = System.Windows.Forms.DockStyle.Top;
            lblVARConnectToPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblVARConnectToPoint.Location = new System.Drawing.Point(0, 0);
            lblVARConnectToPoint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblVARConnectToPoint.Name = "lblVARConnectToPoint";
            lblVARConnectToPoint.Size = new System.Drawing.Size(298, 30);
            lblVARConnectToPoint.TabIndex = 63;
            lblVARConnectToPoint.Text = "Connect To Point";
            lblVARConnectToPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnParamSave
            // 
            btnParamSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnParamSave.Location = new System.Drawing.Point(16, 212);
            btnParamSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnParamSave.Name = "btnParamSave";
            btnParamSave.Size = new System.Drawing.Size(92, 29);
            btnParamSave.TabIndex = 88;
            btnParamSave.Text = "Save";
            btnParamSave.UseVisualStyleBackColor = true;
            btnParamSave.Click += btnParamSave_Click;
            // 
            // splitContainer13
            // 
            splitContainer13.BackColor = System.Drawing.Color.White;
            splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer13.IsSplitterFixed = true;
            splitContainer13.Location = new System.Drawing.Point(0, 0);
            splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer13.Name = "splitContainer13";
            // 
            // splitContainer13.Panel1
            // 
            splitContainer13.Panel1.Controls.Add(TVParamPointNo1);
            splitContainer13.Panel1.Controls.Add(lblVARConnectToPoint);
            // 
            // splitContainer13.Panel2
            // 
            splitContainer13.Panel2.Controls.Add(splitContainer14);
            splitContainer13.Size = new System.Drawing.Size(873, 300);
            splitContainer13.SplitterDistance = 300;
            splitContainer13.SplitterWidth = 5;
            splitContainer13.TabIndex = 100;
            // 
            // splitContainer14
            // 
            splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer14.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer14.IsSplitterFixed = true;
            splitContainer14.Location = new System.Drawing.Point(0, 0);
            splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer14.Name = "splitContainer14";
            // 
            // splitContainer14.Panel1
            // 
            splitContainer14.Panel1.Controls.Add(txtParamdy);
            splitContainer14.Panel1.Controls.Add(lblvardy);
            splitContainer14.Panel1.Controls.Add(lblvardx);
            splitContainer14.Panel1.Controls.Add(txtParameter);
            splitContainer14.Panel1.Controls.Add(label5);
            splitContainer14.Panel1.Controls.Add(txtParamdx);
            splitContainer14.Panel1.Controls.Add(lblVARMulFactor);
            splitContainer14.Panel1.Controls.Add(txtParamMF);
            splitContainer14.Panel1.Controls.Add(lblVarType);
            // 
            // splitContainer14.Panel2
            // 
            splitContainer14.Panel2.Controls.Add(btnExit);
            splitContainer14.Panel2.Controls.Add(btnDelete);
            splitContainer14.Panel2.Controls.Add(btnParamSave);
            splitContainer14.Panel2.Controls.Add(lblFontVariable);
            splitContainer14.Panel2.Controls.Add(btnParamUpdate);
            splitContainer14.Panel2.Controls.Add(btnParamFonts);
            splitContainer14.Size = new System.Drawing.Size(568, 300);
            splitContainer14.SplitterDistance = 300;
            splitContainer14.SplitterWidth = 5;
            splitContainer14.TabIndex = 0;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.White;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(40, 160);
            label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(48, 13);
            label5.TabIndex = 4;
            label5.Text = "Location";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnParamUpdate
            // 
            btnParamUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnParamUpdate.Location = new System.Drawing.Point(116, 212);
            btnParamUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnParamUpdate.Name = "btnParamUpdate";
            btnParamUpdate.Size = new System.Drawing.Size(92, 29);
            btnParamUpdate.TabIndex = 99;
            btnParamUpdate.Text = "Update";
            btnParamUpdate.UseVisualStyleBackColor = true;
            btnParamUpdate.Click += btnParamUpdate_Click;
            // 
            // CmbType
            // 
            CmbType.Dock = System.Windows.Forms.DockStyle.Bottom;
            CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbType.FormattingEnabled = true;
            CmbType.Location = new System.Drawing.Point(0, 40);
            CmbType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CmbType.Name = "CmbType";
            CmbType.Size = new System.Drawing.Size(298, 23);
            CmbType.TabIndex = 60;
            CmbType.SelectedIndexChanged += CmbType_SelectedIndexChanged;
            // 
            // lblType
            // 
            lblType.BackColor = System.Drawing.Color.White;
            lblType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblType.Dock = System.Windows.Forms.DockStyle.Top;
            lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblType.Location = new System.Drawing.Point(0, 0);
            lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblType.Name = "lblType";
            lblType.Padding = new System.Windows.Forms.Padding(6);
            lblType.Size = new System.Drawing.Size(298, 32);
            lblType.TabIndex = 59;
            lblType.Text = "Types";
            lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VD
            // 
            VD.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            VD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            VD.DisplayPolarCoord = false;
            VD.Dock = System.Windows.Forms.DockStyle.Fill;
            VD.HistoryLines = 1U;
            VD.LoadCommandstxt = true;
            VD.LoadMenutxt = true;
            VD.Location = new System.Drawing.Point(0, 0);
            VD.Margin = new System.Windows.Forms.Padding(5);
            VD.Name = "VD";
            VD.PropertyGridWidth = 300U;
            VD.Size = new System.Drawing.Size(871, 348);
            VD.TabIndex = 65;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(3, 3);
            splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer3);
            splitContainer1.Size = new System.Drawing.Size(1178, 655);
            splitContainer1.SplitterDistance = 300;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 66;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(lblType);
            splitContainer2.Panel1.Controls.Add(CmbType);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(TV);
            splitContainer2.Size = new System.Drawing.Size(300, 655);
            splitContainer2.SplitterDistance = 65;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new System.Drawing.Point(0, 0);
            splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(splitContainer13);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(VD);
            splitContainer3.Size = new System.Drawing.Size(873, 655);
            splitContainer3.SplitterDistance = 300;
            splitContainer3.SplitterWidth = 5;
            splitContainer3.TabIndex = 0;
            // 
            // frmDwgSetUpParameter
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoSize = true;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1184, 661);
            Controls.Add(splitContainer1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "frmDwgSetUpParameter";
            Padding = new System.Windows.Forms.Padding(3);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Drawing SetUp - Parameter";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDwgSetUp_FormClosing);
            Load += new System.EventHandler(frmDwgSetUp_Load);
            MSPopUpVD.ResumeLayout(false);
            splitContainer13.Panel1.ResumeLayout(false);
            splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer13).EndInit();
            splitContainer13.ResumeLayout(false);
            splitContainer14.Panel1.ResumeLayout(false);
            splitContainer14.Panel1.PerformLayout();
            splitContainer14.Panel2.ResumeLayout(false);
            splitContainer14.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer14).EndInit();
            splitContainer14.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Label lblFontVariable;
        private System.Windows.Forms.Button btnParamFonts;
        private System.Windows.Forms.TreeView TVParamPointNo1;
        private System.Windows.Forms.ContextMenuStrip MSPopUpVD;
        private System.Windows.Forms.ToolStripMenuItem MSVDPan;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomW;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomAll;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MSVDZoomOut;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.Label lblVarType;
        private System.Windows.Forms.TextBox txtParamMF;
        private System.Windows.Forms.Label lblVARMulFactor;
        private System.Windows.Forms.Label lblVARConnectToPoint;
        private System.Windows.Forms.Button btnParamSave;
        private System.Windows.Forms.ComboBox CmbType;
        private System.Windows.Forms.Label lblType;
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.TextBox txtParamdy;
        private System.Windows.Forms.TextBox txtParamdx;
        private System.Windows.Forms.Label lblvardy;
        private System.Windows.Forms.Label lblvardx;
        private System.Windows.Forms.Button btnParamUpdate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private System.Windows.Forms.SplitContainer splitContainer14;
        private System.Windows.Forms.Label label5;
    }
}
