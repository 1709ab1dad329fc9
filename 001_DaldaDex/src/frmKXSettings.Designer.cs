namespace DaldaDex
{
    partial class frmKXSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKXSettings));
            this.ChkSaveTime = new System.Windows.Forms.CheckBox();
            this.ChkSaveSuffix = new System.Windows.Forms.CheckBox();
            this.txtSaveSuffix = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLoadSettings = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.SLblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabLoadMulSettings = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnMulSettingsLoad = new System.Windows.Forms.Button();
            this.MulSettingsExit = new System.Windows.Forms.Button();
            this.TVMulSettings = new System.Windows.Forms.TreeView();
            this.tabProject = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnPrjLoad = new System.Windows.Forms.Button();
            this.btnPrjExit = new System.Windows.Forms.Button();
            this.CmbPrjDrives = new System.Windows.Forms.ComboBox();
            this.lblProjectDrive = new System.Windows.Forms.Label();
            this.TVProjects = new System.Windows.Forms.TreeView();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabPublicSettings = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnPublicSettingsLoad = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.TVPublicSettings = new System.Windows.Forms.TreeView();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.statusStrip1.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabLoadMulSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabPublicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChkSaveTime
            // 
            this.ChkSaveTime.AutoSize = true;
            this.ChkSaveTime.Checked = true;
            this.ChkSaveTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkSaveTime.Location = new System.Drawing.Point(266, 23);
            this.ChkSaveTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkSaveTime.Name = "ChkSaveTime";
            this.ChkSaveTime.Size = new System.Drawing.Size(52, 19);
            this.ChkSaveTime.TabIndex = 40;
            this.ChkSaveTime.Text = "Time";
            this.ChkSaveTime.UseVisualStyleBackColor = true;
            // 
            // ChkSaveSuffix
            // 
            this.ChkSaveSuffix.AutoSize = true;
            this.ChkSaveSuffix.Location = new System.Drawing.Point(18, 23);
            this.ChkSaveSuffix.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkSaveSuffix.Name = "ChkSaveSuffix";
            this.ChkSaveSuffix.Size = new System.Drawing.Size(56, 19);
            this.ChkSaveSuffix.TabIndex = 39;
            this.ChkSaveSuffix.Text = "Suffix";
            this.ChkSaveSuffix.UseVisualStyleBackColor = true;
            // 
            // txtSaveSuffix
            // 
            this.txtSaveSuffix.Location = new System.Drawing.Point(83, 23);
            this.txtSaveSuffix.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtSaveSuffix.Name = "txtSaveSuffix";
            this.txtSaveSuffix.Size = new System.Drawing.Size(176, 23);
            this.txtSaveSuffix.TabIndex = 41;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(762, 16);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(114, 35);
            this.btnDelete.TabIndex = 38;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnLoadSettings
            // 
            this.btnLoadSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadSettings.Location = new System.Drawing.Point(573, 16);
            this.btnLoadSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLoadSettings.Name = "btnLoadSettings";
            this.btnLoadSettings.Size = new System.Drawing.Size(114, 35);
            this.btnLoadSettings.TabIndex = 42;
            this.btnLoadSettings.Text = "Load (1)";
            this.btnLoadSettings.UseVisualStyleBackColor = true;
            this.btnLoadSettings.Visible = false;
            this.btnLoadSettings.Click += new System.EventHandler(this.btnLoadSettings_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(330, 16);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(114, 35);
            this.btnExport.TabIndex = 9;
            this.btnExport.Text = "Save";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // SLblMessage
            // 
            this.SLblMessage.Name = "SLblMessage";
            this.SLblMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SLblMessage,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(6, 655);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1045, 22);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabLoadMulSettings);
            this.TC.Controls.Add(this.tabProject);
            this.TC.Controls.Add(this.tabPublicSettings);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(6, 6);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1045, 649);
            this.TC.TabIndex = 43;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabLoadMulSettings
            // 
            this.tabLoadMulSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabLoadMulSettings.Controls.Add(this.splitContainer2);
            this.tabLoadMulSettings.Location = new System.Drawing.Point(4, 24);
            this.tabLoadMulSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabLoadMulSettings.Name = "tabLoadMulSettings";
            this.tabLoadMulSettings.Padding = new System.Windows.Forms.Padding(6);
            this.tabLoadMulSettings.Size = new System.Drawing.Size(1037, 621);
            this.tabLoadMulSettings.TabIndex = 1;
            this.tabLoadMulSettings.Text = "Local Settings";
            this.tabLoadMulSettings.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(6, 6);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txtSaveSuffix);
            this.splitContainer2.Panel1.Controls.Add(this.btnLoadSettings);
            this.splitContainer2.Panel1.Controls.Add(this.ChkSaveSuffix);
            this.splitContainer2.Panel1.Controls.Add(this.btnMulSettingsLoad);
            this.splitContainer2.Panel1.Controls.Add(this.MulSettingsExit);
            this.splitContainer2.Panel1.Controls.Add(this.btnDelete);
            this.splitContainer2.Panel1.Controls.Add(this.ChkSaveTime);
            this.splitContainer2.Panel1.Controls.Add(this.btnExport);
            this.splitContainer2.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel1_Paint);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.TVMulSettings);
            this.splitContainer2.Size = new System.Drawing.Size(1023, 607);
            this.splitContainer2.SplitterDistance = 65;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 43;
            // 
            // btnMulSettingsLoad
            // 
            this.btnMulSettingsLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMulSettingsLoad.Location = new System.Drawing.Point(451, 16);
            this.btnMulSettingsLoad.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnMulSettingsLoad.Name = "btnMulSettingsLoad";
            this.btnMulSettingsLoad.Size = new System.Drawing.Size(114, 35);
            this.btnMulSettingsLoad.TabIndex = 42;
            this.btnMulSettingsLoad.Text = "Load";
            this.btnMulSettingsLoad.UseVisualStyleBackColor = true;
            this.btnMulSettingsLoad.Click += new System.EventHandler(this.btnMulSettingsLoad_Click);
            // 
            // MulSettingsExit
            // 
            this.MulSettingsExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MulSettingsExit.Location = new System.Drawing.Point(883, 16);
            this.MulSettingsExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MulSettingsExit.Name = "MulSettingsExit";
            this.MulSettingsExit.Size = new System.Drawing.Size(114, 35);
            this.MulSettingsExit.TabIndex = 12;
            this.MulSettingsExit.Text = "Exit";
            this.MulSettingsExit.UseVisualStyleBackColor = true;
            this.MulSettingsExit.Click += new System.EventHandler(this.MulSettingsExit_Click);
            // 
            // TVMulSettings
            // 
            this.TVMulSettings.CheckBoxes = true;
            this.TVMulSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMulSettings.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMulSettings.HideSelection = false;
            this.TVMulSettings.Location = new System.Drawing.Point(0, 0);
            this.TVMulSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVMulSettings.Name = "TVMulSettings";
            this.TVMulSettings.Size = new System.Drawing.Size(1021, 535);
            this.TVMulSettings.TabIndex = 0;
            this.TVMulSettings.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // tabProject
            // 
            this.tabProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProject.Controls.Add(this.splitContainer3);
            this.tabProject.Location = new System.Drawing.Point(4, 24);
            this.tabProject.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabProject.Name = "tabProject";
            this.tabProject.Padding = new System.Windows.Forms.Padding(6);
            this.tabProject.Size = new System.Drawing.Size(1037, 621);
            this.tabProject.TabIndex = 2;
            this.tabProject.Text = "Project Settings";
            this.tabProject.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(6, 6);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnPrjLoad);
            this.splitContainer3.Panel1.Controls.Add(this.btnPrjExit);
            this.splitContainer3.Panel1.Controls.Add(this.CmbPrjDrives);
            this.splitContainer3.Panel1.Controls.Add(this.lblProjectDrive);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.TVProjects);
            this.splitContainer3.Panel2.Controls.Add(this.treeView1);
            this.splitContainer3.Size = new System.Drawing.Size(1023, 607);
            this.splitContainer3.SplitterDistance = 64;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 43;
            // 
            // btnPrjLoad
            // 
            this.btnPrjLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjLoad.Location = new System.Drawing.Point(392, 14);
            this.btnPrjLoad.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjLoad.Name = "btnPrjLoad";
            this.btnPrjLoad.Size = new System.Drawing.Size(114, 35);
            this.btnPrjLoad.TabIndex = 44;
            this.btnPrjLoad.Text = "Load";
            this.btnPrjLoad.UseVisualStyleBackColor = true;
            this.btnPrjLoad.Click += new System.EventHandler(this.btnPrjLoad_Click);
            // 
            // btnPrjExit
            // 
            this.btnPrjExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrjExit.Location = new System.Drawing.Point(513, 14);
            this.btnPrjExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPrjExit.Name = "btnPrjExit";
            this.btnPrjExit.Size = new System.Drawing.Size(114, 35);
            this.btnPrjExit.TabIndex = 43;
            this.btnPrjExit.Text = "Exit";
            this.btnPrjExit.UseVisualStyleBackColor = true;
            this.btnPrjExit.Click += new System.EventHandler(this.btnPrjExit_Click);
            // 
            // CmbPrjDrives
            // 
            this.CmbPrjDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPrjDrives.FormattingEnabled = true;
            this.CmbPrjDrives.Location = new System.Drawing.Point(100, 15);
            this.CmbPrjDrives.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbPrjDrives.Name = "CmbPrjDrives";
            this.CmbPrjDrives.Size = new System.Drawing.Size(263, 23);
            this.CmbPrjDrives.TabIndex = 39;
            this.CmbPrjDrives.SelectedIndexChanged += new System.EventHandler(this.CmbPrjDrives_SelectedIndexChanged);
            // 
            // lblProjectDrive
            // 
            this.lblProjectDrive.AutoSize = true;
            this.lblProjectDrive.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectDrive.Location = new System.Drawing.Point(12, 18);
            this.lblProjectDrive.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProjectDrive.Name = "lblProjectDrive";
            this.lblProjectDrive.Size = new System.Drawing.Size(74, 13);
            this.lblProjectDrive.TabIndex = 40;
            this.lblProjectDrive.Text = "Project Drive :";
            this.lblProjectDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TVProjects
            // 
            this.TVProjects.CheckBoxes = true;
            this.TVProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVProjects.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVProjects.HideSelection = false;
            this.TVProjects.Location = new System.Drawing.Point(0, 0);
            this.TVProjects.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVProjects.Name = "TVProjects";
            this.TVProjects.Size = new System.Drawing.Size(1021, 536);
            this.TVProjects.TabIndex = 57;
            this.TVProjects.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(1021, 536);
            this.treeView1.TabIndex = 0;
            // 
            // tabPublicSettings
            // 
            this.tabPublicSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPublicSettings.Controls.Add(this.splitContainer4);
            this.tabPublicSettings.Location = new System.Drawing.Point(4, 24);
            this.tabPublicSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPublicSettings.Name = "tabPublicSettings";
            this.tabPublicSettings.Padding = new System.Windows.Forms.Padding(6);
            this.tabPublicSettings.Size = new System.Drawing.Size(1037, 621);
            this.tabPublicSettings.TabIndex = 3;
            this.tabPublicSettings.Text = "PublicSettings";
            this.tabPublicSettings.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(6, 6);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.btnPublicSettingsLoad);
            this.splitContainer4.Panel1.Controls.Add(this.button3);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.TVPublicSettings);
            this.splitContainer4.Panel2.Controls.Add(this.treeView2);
            this.splitContainer4.Size = new System.Drawing.Size(1023, 607);
            this.splitContainer4.SplitterDistance = 64;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 44;
            // 
            // btnPublicSettingsLoad
            // 
            this.btnPublicSettingsLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPublicSettingsLoad.Location = new System.Drawing.Point(392, 14);
            this.btnPublicSettingsLoad.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPublicSettingsLoad.Name = "btnPublicSettingsLoad";
            this.btnPublicSettingsLoad.Size = new System.Drawing.Size(114, 35);
            this.btnPublicSettingsLoad.TabIndex = 46;
            this.btnPublicSettingsLoad.Text = "Load";
            this.btnPublicSettingsLoad.UseVisualStyleBackColor = true;
            this.btnPublicSettingsLoad.Click += new System.EventHandler(this.btnPublicSettingsLoad_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(513, 14);
            this.button3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(114, 35);
            this.button3.TabIndex = 45;
            this.button3.Text = "Exit";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // TVPublicSettings
            // 
            this.TVPublicSettings.CheckBoxes = true;
            this.TVPublicSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPublicSettings.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVPublicSettings.HideSelection = false;
            this.TVPublicSettings.Location = new System.Drawing.Point(0, 0);
            this.TVPublicSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVPublicSettings.Name = "TVPublicSettings";
            this.TVPublicSettings.Size = new System.Drawing.Size(1021, 536);
            this.TVPublicSettings.TabIndex = 55;
            this.TVPublicSettings.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // treeView2
            // 
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView2.HideSelection = false;
            this.treeView2.Location = new System.Drawing.Point(0, 0);
            this.treeView2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(1021, 536);
            this.treeView2.TabIndex = 0;
            // 
            // frmKXSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1057, 683);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.statusStrip1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmKXSettings";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BackUp Settings";
            this.Load += new System.EventHandler(this.frmKXExportImport_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.TC.ResumeLayout(false);
            this.tabLoadMulSettings.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabProject.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabPublicSettings.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox ChkSaveTime;
        private System.Windows.Forms.CheckBox ChkSaveSuffix;
        private System.Windows.Forms.TextBox txtSaveSuffix;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ToolStripStatusLabel SLblMessage;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button btnLoadSettings;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabLoadMulSettings;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnMulSettingsLoad;
        private System.Windows.Forms.Button MulSettingsExit;
        private System.Windows.Forms.TreeView TVMulSettings;
        private System.Windows.Forms.TabPage tabProject;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabPage tabPublicSettings;
        private System.Windows.Forms.ComboBox CmbPrjDrives;
        private System.Windows.Forms.Label lblProjectDrive;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.TreeView TVProjects;
        private System.Windows.Forms.TreeView TVPublicSettings;
        private System.Windows.Forms.Button btnPrjLoad;
        private System.Windows.Forms.Button btnPrjExit;
        private System.Windows.Forms.Button btnPublicSettingsLoad;
        private System.Windows.Forms.Button button3;
    }
}
