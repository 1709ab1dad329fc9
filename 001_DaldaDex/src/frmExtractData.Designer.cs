using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex;

public partial class frmExtractData : Form
{
	private IContainer components = null;

	private OpenFileDialog mOpenFile;

	private SplitContainer splitContainer4;

	private SplitContainer splitContainer5;

	private Button btnDelete;

	private SplitContainer splitContainer6;

	private TreeView TV;

	private TextBox textBox1;

	private DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh;

	private SplitContainer splitContainer7;

	private TreeView TVDefStyle;

	private TextBox txtDef;

	private Label lblDefStyle;

	private Button btnAddCol;

	private Button btnAddGrp;

	private Button btnDelGrp;

	private Button btnOpenFile;

	private Button btnExtractData;

	private Button btnDemoData;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaldaDex.frmExtractData));
		this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
		this.splitContainer4 = new System.Windows.Forms.SplitContainer();
		this.btnDemoData = new System.Windows.Forms.Button();
		this.btnAddGrp = new System.Windows.Forms.Button();
		this.btnDelGrp = new System.Windows.Forms.Button();
		this.btnOpenFile = new System.Windows.Forms.Button();
		this.btnExtractData = new System.Windows.Forms.Button();
		this.btnAddCol = new System.Windows.Forms.Button();
		this.btnDelete = new System.Windows.Forms.Button();
		this.splitContainer5 = new System.Windows.Forms.SplitContainer();
		this.splitContainer6 = new System.Windows.Forms.SplitContainer();
		this.TV = new System.Windows.Forms.TreeView();
		this.splitContainer7 = new System.Windows.Forms.SplitContainer();
		this.TVDefStyle = new System.Windows.Forms.TreeView();
		this.txtDef = new System.Windows.Forms.TextBox();
		this.lblDefStyle = new System.Windows.Forms.Label();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
		((System.ComponentModel.ISupportInitialize)this.splitContainer4).BeginInit();
		this.splitContainer4.Panel1.SuspendLayout();
		this.splitContainer4.Panel2.SuspendLayout();
		this.splitContainer4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer5).BeginInit();
		this.splitContainer5.Panel1.SuspendLayout();
		this.splitContainer5.Panel2.SuspendLayout();
		this.splitContainer5.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer6).BeginInit();
		this.splitContainer6.Panel1.SuspendLayout();
		this.splitContainer6.Panel2.SuspendLayout();
		this.splitContainer6.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer7).BeginInit();
		this.splitContainer7.Panel1.SuspendLayout();
		this.splitContainer7.Panel2.SuspendLayout();
		this.splitContainer7.SuspendLayout();
		base.SuspendLayout();
		this.mOpenFile.FileName = "openFileDialog1";
		this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer4.IsSplitterFixed = true;
		this.splitContainer4.Location = new System.Drawing.Point(3, 3);
		this.splitContainer4.Name = "splitContainer4";
		this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.splitContainer4.Panel1.Controls.Add(this.btnDemoData);
		this.splitContainer4.Panel1.Controls.Add(this.btnAddGrp);
		this.splitContainer4.Panel1.Controls.Add(this.btnDelGrp);
		this.splitContainer4.Panel1.Controls.Add(this.btnOpenFile);
		this.splitContainer4.Panel1.Controls.Add(this.btnExtractData);
		this.splitContainer4.Panel1.Controls.Add(this.btnAddCol);
		this.splitContainer4.Panel1.Controls.Add(this.btnDelete);
		this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
		this.splitContainer4.Size = new System.Drawing.Size(1191, 652);
		this.splitContainer4.SplitterDistance = 60;
		this.splitContainer4.TabIndex = 4;
		this.btnDemoData.Location = new System.Drawing.Point(774, 12);
		this.btnDemoData.Name = "btnDemoData";
		this.btnDemoData.Size = new System.Drawing.Size(79, 30);
		this.btnDemoData.TabIndex = 234;
		this.btnDemoData.Text = "Demo Data";
		this.btnDemoData.UseVisualStyleBackColor = true;
		this.btnDemoData.Click += new System.EventHandler(btnDemoData_Click);
		this.btnAddGrp.Location = new System.Drawing.Point(16, 12);
		this.btnAddGrp.Name = "btnAddGrp";
		this.btnAddGrp.Size = new System.Drawing.Size(79, 30);
		this.btnAddGrp.TabIndex = 6;
		this.btnAddGrp.Text = "Add Group";
		this.btnAddGrp.UseVisualStyleBackColor = true;
		this.btnAddGrp.Click += new System.EventHandler(btnAddGrp_Click);
		this.btnDelGrp.Location = new System.Drawing.Point(101, 12);
		this.btnDelGrp.Name = "btnDelGrp";
		this.btnDelGrp.Size = new System.Drawing.Size(79, 30);
		this.btnDelGrp.TabIndex = 5;
		this.btnDelGrp.Text = "Del Group";
		this.btnDelGrp.UseVisualStyleBackColor = true;
		this.btnDelGrp.Click += new System.EventHandler(btnDelGrp_Click);
		this.btnOpenFile.Location = new System.Drawing.Point(304, 12);
		this.btnOpenFile.Name = "btnOpenFile";
		this.btnOpenFile.Size = new System.Drawing.Size(79, 30);
		this.btnOpenFile.TabIndex = 4;
		this.btnOpenFile.Text = "Open File";
		this.btnOpenFile.UseVisualStyleBackColor = true;
		this.btnOpenFile.Click += new System.EventHandler(btnOpenFile_Click);
		this.btnExtractData.Location = new System.Drawing.Point(389, 12);
		this.btnExtractData.Name = "btnExtractData";
		this.btnExtractData.Size = new System.Drawing.Size(79, 30);
		this.btnExtractData.TabIndex = 3;
		this.btnExtractData.Text = "Extract Data";
		this.btnExtractData.UseVisualStyleBackColor = true;
		this.btnExtractData.Click += new System.EventHandler(btnExtractData_Click);
		this.btnAddCol.Location = new System.Drawing.Point(516, 12);
		this.btnAddCol.Name = "btnAddCol";
		this.btnAddCol.Size = new System.Drawing.Size(79, 30);
		this.btnAddCol.TabIndex = 2;
		this.btnAddCol.Text = "Add";
		this.btnAddCol.UseVisualStyleBackColor = true;
		this.btnAddCol.Click += new System.EventHandler(btnAddCol_Click);
		this.btnDelete.Location = new System.Drawing.Point(604, 12);
		this.btnDelete.Name = "btnDelete";
		this.btnDelete.Size = new System.Drawing.Size(79, 30);
		this.btnDelete.TabIndex = 1;
		this.btnDelete.Text = "Delete";
		this.btnDelete.UseVisualStyleBackColor = true;
		this.btnDelete.Click += new System.EventHandler(btnDelete_Click);
		this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer5.IsSplitterFixed = true;
		this.splitContainer5.Location = new System.Drawing.Point(0, 0);
		this.splitContainer5.Name = "splitContainer5";
		this.splitContainer5.Panel1.Controls.Add(this.splitContainer6);
		this.splitContainer5.Panel2.Controls.Add(this.SpSh);
		this.splitContainer5.Size = new System.Drawing.Size(1191, 588);
		this.splitContainer5.SplitterDistance = 300;
		this.splitContainer5.TabIndex = 1;
		this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer6.IsSplitterFixed = true;
		this.splitContainer6.Location = new System.Drawing.Point(0, 0);
		this.splitContainer6.Name = "splitContainer6";
		this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.splitContainer6.Panel1.Controls.Add(this.TV);
		this.splitContainer6.Panel2.Controls.Add(this.splitContainer7);
		this.splitContainer6.Panel2.Controls.Add(this.textBox1);
		this.splitContainer6.Size = new System.Drawing.Size(300, 588);
		this.splitContainer6.SplitterDistance = 350;
		this.splitContainer6.TabIndex = 2;
		this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
		this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
		this.TV.HideSelection = false;
		this.TV.Location = new System.Drawing.Point(0, 0);
		this.TV.Name = "TV";
		this.TV.Size = new System.Drawing.Size(298, 348);
		this.TV.TabIndex = 85;
		this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
		this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TV2_AfterSelect);
		this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer7.IsSplitterFixed = true;
		this.splitContainer7.Location = new System.Drawing.Point(0, 0);
		this.splitContainer7.Name = "splitContainer7";
		this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.splitContainer7.Panel1.Controls.Add(this.TVDefStyle);
		this.splitContainer7.Panel2.Controls.Add(this.txtDef);
		this.splitContainer7.Panel2.Controls.Add(this.lblDefStyle);
		this.splitContainer7.Size = new System.Drawing.Size(300, 234);
		this.splitContainer7.SplitterDistance = 100;
		this.splitContainer7.TabIndex = 3;
		this.TVDefStyle.Dock = System.Windows.Forms.DockStyle.Fill;
		this.TVDefStyle.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
		this.TVDefStyle.HideSelection = false;
		this.TVDefStyle.Location = new System.Drawing.Point(0, 0);
		this.TVDefStyle.Name = "TVDefStyle";
		this.TVDefStyle.Size = new System.Drawing.Size(298, 98);
		this.TVDefStyle.TabIndex = 85;
		this.TVDefStyle.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
		this.TVDefStyle.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVDefStyle_AfterSelect);
		this.txtDef.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtDef.Location = new System.Drawing.Point(0, 28);
		this.txtDef.Multiline = true;
		this.txtDef.Name = "txtDef";
		this.txtDef.Size = new System.Drawing.Size(298, 100);
		this.txtDef.TabIndex = 87;
		this.lblDefStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblDefStyle.Dock = System.Windows.Forms.DockStyle.Top;
		this.lblDefStyle.Location = new System.Drawing.Point(0, 0);
		this.lblDefStyle.Name = "lblDefStyle";
		this.lblDefStyle.Padding = new System.Windows.Forms.Padding(2);
		this.lblDefStyle.Size = new System.Drawing.Size(298, 28);
		this.lblDefStyle.TabIndex = 87;
		this.lblDefStyle.Text = "-";
		this.lblDefStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.textBox1.Location = new System.Drawing.Point(0, 0);
		this.textBox1.Multiline = true;
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(300, 234);
		this.textBox1.TabIndex = 0;
		this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
		this.SpSh.Location = new System.Drawing.Point(0, 0);
		this.SpSh.Name = "SpSh";
		this.SpSh.Size = new System.Drawing.Size(885, 586);
		this.SpSh.TabIndex = 2;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(1197, 658);
		base.Controls.Add(this.splitContainer4);
		base.Name = "frmExtractData";
		base.Padding = new System.Windows.Forms.Padding(3);
		this.Text = "Extract Data";
		base.Load += new System.EventHandler(frmExtractData_Load);
		this.splitContainer4.Panel1.ResumeLayout(false);
		this.splitContainer4.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer4).EndInit();
		this.splitContainer4.ResumeLayout(false);
		this.splitContainer5.Panel1.ResumeLayout(false);
		this.splitContainer5.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer5).EndInit();
		this.splitContainer5.ResumeLayout(false);
		this.splitContainer6.Panel1.ResumeLayout(false);
		this.splitContainer6.Panel2.ResumeLayout(false);
		this.splitContainer6.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer6).EndInit();
		this.splitContainer6.ResumeLayout(false);
		this.splitContainer7.Panel1.ResumeLayout(false);
		this.splitContainer7.Panel2.ResumeLayout(false);
		this.splitContainer7.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer7).EndInit();
		this.splitContainer7.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
