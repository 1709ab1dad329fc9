using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MiviTro.Serialize;

namespace MiviTro.Professional.Dialogs
{
	public partial class frmSearchText : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.Label lblFindString;
		protected System.Windows.Forms.Label lblReplace;
		protected System.Windows.Forms.TextBox txtSearch;
		protected System.Windows.Forms.TextBox txtReplace;
		protected System.Windows.Forms.Label lblFindWhere;
		protected System.Windows.Forms.ComboBox cmbSearchIn;
		protected System.Windows.Forms.Button btnSelect;
		protected System.Windows.Forms.GroupBox grpObjectsProps;
		protected System.Windows.Forms.GroupBox grpOptions;
		protected System.Windows.Forms.CheckBox chkvdMtexts;
		protected System.Windows.Forms.CheckBox chkvdTexts;
		protected System.Windows.Forms.CheckBox chkvdDims;
		protected System.Windows.Forms.CheckBox chkLabels;
		protected System.Windows.Forms.CheckBox chkTooltips;
		protected System.Windows.Forms.CheckBox chkURLs;
		protected System.Windows.Forms.Button btnNoObjects;
		protected System.Windows.Forms.Button btnALLobjects;
		protected System.Windows.Forms.Button btnDone;
		protected System.Windows.Forms.Button btnReplaceAll;
		protected System.Windows.Forms.Button btnReplace;
		protected System.Windows.Forms.Button btnSearch;
		protected System.Windows.Forms.GroupBox groupRslts;
		protected MiviTro.Professional.Dialogs.vdInternalListView lstResults;
		protected System.Windows.Forms.CheckBox chkvdAttribs;
		protected System.Windows.Forms.Button btnDefault;
		protected System.Windows.Forms.Button btnOpDefault;
		protected System.Windows.Forms.Button btnOpClear;
		protected System.Windows.Forms.Button btnOpAll;
		protected System.Windows.Forms.CheckBox chkInsideXRefs;
		protected System.Windows.Forms.CheckBox chkInserts;
		protected System.Windows.Forms.CheckBox chkIgnoreFrozen;
		protected System.Windows.Forms.CheckBox chkWholeText;
		protected System.Windows.Forms.CheckBox chkIgnoreCase;
		protected System.Windows.Forms.Label lblSelectedObjects;
		protected System.Windows.Forms.Label lblSelectedCount;

        public System.Windows.Forms.ToolTip formToolTip;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchText));
			this.lblFindString = new System.Windows.Forms.Label();
			this.lblReplace = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.txtReplace = new System.Windows.Forms.TextBox();
			this.lblFindWhere = new System.Windows.Forms.Label();
			this.cmbSearchIn = new System.Windows.Forms.ComboBox();
			this.grpObjectsProps = new System.Windows.Forms.GroupBox();
			this.btnDefault = new System.Windows.Forms.Button();
			this.chkvdAttribs = new System.Windows.Forms.CheckBox();
			this.btnNoObjects = new System.Windows.Forms.Button();
			this.btnALLobjects = new System.Windows.Forms.Button();
			this.chkLabels = new System.Windows.Forms.CheckBox();
			this.chkTooltips = new System.Windows.Forms.CheckBox();
			this.chkURLs = new System.Windows.Forms.CheckBox();
			this.chkvdDims = new System.Windows.Forms.CheckBox();
			this.chkvdMtexts = new System.Windows.Forms.CheckBox();
			this.chkvdTexts = new System.Windows.Forms.CheckBox();
			this.grpOptions = new System.Windows.Forms.GroupBox();
			this.btnOpDefault = new System.Windows.Forms.Button();
			this.btnOpClear = new System.Windows.Forms.Button();
			this.btnOpAll = new System.Windows.Forms.Button();
			this.chkInsideXRefs = new System.Windows.Forms.CheckBox();
			this.chkInserts = new System.Windows.Forms.CheckBox();
			this.chkIgnoreFrozen = new System.Windows.Forms.CheckBox();
			this.chkWholeText = new System.Windows.Forms.CheckBox();
			this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
			this.groupRslts = new System.Windows.Forms.GroupBox();
			this.lstResults = new vdInternalListView();
			this.lblSelectedObjects = new System.Windows.Forms.Label();
			this.lblSelectedCount = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			this.btnReplaceAll = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.grpObjectsProps.SuspendLayout();
			this.grpOptions.SuspendLayout();
			this.groupRslts.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFindString
			// 
			this.lblFindString.AutoSize = true;
			this.lblFindString.Location = new System.Drawing.Point(15, 10);
			this.lblFindString.Name = "lblFindString";
			this.lblFindString.Size = new System.Drawing.Size(59, 13);
			this.lblFindString.TabIndex = 0;
			this.lblFindString.Text = "Search For";
            this.formToolTip.SetToolTip(this.lblFindString, "Text to search for");
			// 
			// lblReplace
			// 
			this.lblReplace.AutoSize = true;
			this.lblReplace.Location = new System.Drawing.Point(15, 51);
			this.lblReplace.Name = "lblReplace";
			this.lblReplace.Size = new System.Drawing.Size(72, 13);
			this.lblReplace.TabIndex = 1;
			this.lblReplace.Text = "Replace With";
			this.formToolTip.SetToolTip(this.lblReplace, "Text to replace find results");
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.Location = new System.Drawing.Point(18, 26);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(258, 20);
			this.txtSearch.TabIndex = 10;
			this.formToolTip.SetToolTip(this.txtSearch, "Text to search for");
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// txtReplace
			// 
			this.txtReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtReplace.Location = new System.Drawing.Point(18, 67);
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.Size = new System.Drawing.Size(258, 20);
			this.txtReplace.TabIndex = 20;
			this.formToolTip.SetToolTip(this.txtReplace, "Text to replace find results");
			this.txtReplace.TextChanged += new System.EventHandler(this.txtReplace_TextChanged);
			// 
			// lblFindWhere
			// 
			this.lblFindWhere.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFindWhere.AutoSize = true;
			this.lblFindWhere.Location = new System.Drawing.Point(297, 9);
			this.lblFindWhere.Name = "lblFindWhere";
			this.lblFindWhere.Size = new System.Drawing.Size(55, 13);
			this.lblFindWhere.TabIndex = 4;
			this.lblFindWhere.Text = "Search in:";
			this.formToolTip.SetToolTip(this.lblFindWhere, "Specify where the search should be performed");
			// 
			// cmbSearchIn
			// 
			this.cmbSearchIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSearchIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSearchIn.FormattingEnabled = true;
			this.cmbSearchIn.Items.AddRange(new object[] {
            "Whole Drawing",
            "Active Layout",
            "Selection Set"});
			this.cmbSearchIn.Location = new System.Drawing.Point(294, 25);
			this.cmbSearchIn.Name = "cmbSearchIn";
			this.cmbSearchIn.Size = new System.Drawing.Size(152, 21);
			this.cmbSearchIn.TabIndex = 30;
			this.formToolTip.SetToolTip(this.cmbSearchIn, "Specify where the search should be performed");
			this.cmbSearchIn.SelectedIndexChanged += new System.EventHandler(this.cmbSearchIn_SelectedIndexChanged);
			// 
			// grpObjectsProps
			// 
			this.grpObjectsProps.Controls.Add(this.btnDefault);
			this.grpObjectsProps.Controls.Add(this.chkvdAttribs);
			this.grpObjectsProps.Controls.Add(this.btnNoObjects);
			this.grpObjectsProps.Controls.Add(this.btnALLobjects);
			this.grpObjectsProps.Controls.Add(this.chkLabels);
			this.grpObjectsProps.Controls.Add(this.chkTooltips);
			this.grpObjectsProps.Controls.Add(this.chkURLs);
			this.grpObjectsProps.Controls.Add(this.chkvdDims);
			this.grpObjectsProps.Controls.Add(this.chkvdMtexts);
			this.grpObjectsProps.Controls.Add(this.chkvdTexts);
			this.grpObjectsProps.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.grpObjectsProps.Location = new System.Drawing.Point(12, 132);
			this.grpObjectsProps.Name = "grpObjectsProps";
			this.grpObjectsProps.Size = new System.Drawing.Size(270, 147);
			this.grpObjectsProps.TabIndex = 49;
			this.grpObjectsProps.TabStop = false;
			this.grpObjectsProps.Text = "Object/Properties to search";
			// 
			// btnDefault
			// 
			this.btnDefault.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDefault.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnDefault.Location = new System.Drawing.Point(199, 77);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(65, 23);
			this.btnDefault.TabIndex = 120;
			this.btnDefault.Text = "Default";
			this.btnDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnDefault, "Reset to the default options");
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// chkvdAttribs
			// 
			this.chkvdAttribs.AutoSize = true;
			this.chkvdAttribs.Checked = true;
			this.chkvdAttribs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkvdAttribs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkvdAttribs.Location = new System.Drawing.Point(6, 88);
			this.chkvdAttribs.Name = "chkvdAttribs";
			this.chkvdAttribs.Size = new System.Drawing.Size(99, 17);
			this.chkvdAttribs.TabIndex = 80;
			this.chkvdAttribs.Text = "Attribute values";
			this.formToolTip.SetToolTip(this.chkvdAttribs, "Search in vdAttrib objects");
			this.chkvdAttribs.UseVisualStyleBackColor = true;
			this.chkvdAttribs.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// btnNoObjects
			// 
			this.btnNoObjects.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnNoObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNoObjects.Location = new System.Drawing.Point(199, 48);
			this.btnNoObjects.Name = "btnNoObjects";
			this.btnNoObjects.Size = new System.Drawing.Size(65, 23);
			this.btnNoObjects.TabIndex = 140;
			this.btnNoObjects.Text = "Clear";
			this.btnNoObjects.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnNoObjects, "Select non");
			this.btnNoObjects.UseVisualStyleBackColor = true;
			this.btnNoObjects.Click += new System.EventHandler(this.btnNoObjects_Click);
			// 
			// btnALLobjects
			// 
			this.btnALLobjects.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnALLobjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnALLobjects.Location = new System.Drawing.Point(199, 19);
			this.btnALLobjects.Name = "btnALLobjects";
			this.btnALLobjects.Size = new System.Drawing.Size(65, 23);
			this.btnALLobjects.TabIndex = 130;
			this.btnALLobjects.Text = "All";
			this.btnALLobjects.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnALLobjects, "Select all");
			this.btnALLobjects.UseVisualStyleBackColor = true;
			this.btnALLobjects.Click += new System.EventHandler(this.btnALLobjects_Click);
			// 
			// chkLabels
			// 
			this.chkLabels.AutoSize = true;
			this.chkLabels.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkLabels.Location = new System.Drawing.Point(116, 42);
			this.chkLabels.Name = "chkLabels";
			this.chkLabels.Size = new System.Drawing.Size(57, 17);
			this.chkLabels.TabIndex = 110;
			this.chkLabels.Text = "Labels";
			this.formToolTip.SetToolTip(this.chkLabels, "Search in labels of entities");
			this.chkLabels.UseVisualStyleBackColor = true;
			this.chkLabels.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkTooltips
			// 
			this.chkTooltips.AutoSize = true;
			this.chkTooltips.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkTooltips.Location = new System.Drawing.Point(116, 19);
			this.chkTooltips.Name = "chkTooltips";
			this.chkTooltips.Size = new System.Drawing.Size(63, 17);
			this.chkTooltips.TabIndex = 100;
			this.chkTooltips.Text = "Tooltips";
			this.formToolTip.SetToolTip(this.chkTooltips, "Search in tooltips of entities");
			this.chkTooltips.UseVisualStyleBackColor = true;
			this.chkTooltips.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkURLs
			// 
			this.chkURLs.AutoSize = true;
			this.chkURLs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkURLs.Location = new System.Drawing.Point(6, 111);
			this.chkURLs.Name = "chkURLs";
			this.chkURLs.Size = new System.Drawing.Size(53, 17);
			this.chkURLs.TabIndex = 90;
			this.chkURLs.Text = "URLs";
			this.chkURLs.UseVisualStyleBackColor = true;
			this.chkURLs.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkvdDims
			// 
			this.chkvdDims.AutoSize = true;
			this.chkvdDims.Checked = true;
			this.chkvdDims.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkvdDims.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkvdDims.Location = new System.Drawing.Point(6, 65);
			this.chkvdDims.Name = "chkvdDims";
			this.chkvdDims.Size = new System.Drawing.Size(80, 17);
			this.chkvdDims.TabIndex = 70;
			this.chkvdDims.Text = "Dimensions";
			this.formToolTip.SetToolTip(this.chkvdDims, "Search in vdDimension objects");
			this.chkvdDims.UseVisualStyleBackColor = true;
			this.chkvdDims.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkvdMtexts
			// 
			this.chkvdMtexts.AutoSize = true;
			this.chkvdMtexts.Checked = true;
			this.chkvdMtexts.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkvdMtexts.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkvdMtexts.Location = new System.Drawing.Point(6, 42);
			this.chkvdMtexts.Name = "chkvdMtexts";
			this.chkvdMtexts.Size = new System.Drawing.Size(93, 17);
			this.chkvdMtexts.TabIndex = 60;
			this.chkvdMtexts.Text = "Multiline Texts";
			this.formToolTip.SetToolTip(this.chkvdMtexts, "Search in description of multilines");
			this.chkvdMtexts.UseVisualStyleBackColor = true;
			this.chkvdMtexts.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkvdTexts
			// 
			this.chkvdTexts.AutoSize = true;
			this.chkvdTexts.Checked = true;
			this.chkvdTexts.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkvdTexts.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkvdTexts.Location = new System.Drawing.Point(6, 19);
			this.chkvdTexts.Name = "chkvdTexts";
			this.chkvdTexts.Size = new System.Drawing.Size(52, 17);
			this.chkvdTexts.TabIndex = 50;
			this.chkvdTexts.Text = "Texts";
			this.formToolTip.SetToolTip(this.chkvdTexts, "Search in vdText objects");
			this.chkvdTexts.UseVisualStyleBackColor = true;
			this.chkvdTexts.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// grpOptions
			// 
			this.grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.grpOptions.Controls.Add(this.btnOpDefault);
			this.grpOptions.Controls.Add(this.btnOpClear);
			this.grpOptions.Controls.Add(this.btnOpAll);
			this.grpOptions.Controls.Add(this.chkInsideXRefs);
			this.grpOptions.Controls.Add(this.chkInserts);
			this.grpOptions.Controls.Add(this.chkIgnoreFrozen);
			this.grpOptions.Controls.Add(this.chkWholeText);
			this.grpOptions.Controls.Add(this.chkIgnoreCase);
			this.grpOptions.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.grpOptions.Location = new System.Drawing.Point(288, 132);
			this.grpOptions.Name = "grpOptions";
			this.grpOptions.Size = new System.Drawing.Size(270, 147);
			this.grpOptions.TabIndex = 149;
			this.grpOptions.TabStop = false;
			this.grpOptions.Text = " Options ";
			// 
			// btnOpDefault
			// 
			this.btnOpDefault.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOpDefault.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnOpDefault.Location = new System.Drawing.Point(199, 77);
			this.btnOpDefault.Name = "btnOpDefault";
			this.btnOpDefault.Size = new System.Drawing.Size(65, 23);
			this.btnOpDefault.TabIndex = 200;
			this.btnOpDefault.Text = "Default";
			this.btnOpDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnOpDefault, "Reset to the default options");
			this.btnOpDefault.UseVisualStyleBackColor = true;
			this.btnOpDefault.Click += new System.EventHandler(this.btnOpDefault_Click);
			// 
			// btnOpClear
			// 
			this.btnOpClear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOpClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOpClear.Location = new System.Drawing.Point(199, 48);
			this.btnOpClear.Name = "btnOpClear";
			this.btnOpClear.Size = new System.Drawing.Size(65, 23);
			this.btnOpClear.TabIndex = 220;
			this.btnOpClear.Text = "Clear";
			this.btnOpClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnOpClear, "Select non");
			this.btnOpClear.UseVisualStyleBackColor = true;
			this.btnOpClear.Click += new System.EventHandler(this.btnOpClear_Click);
			// 
			// btnOpAll
			// 
			this.btnOpAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOpAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOpAll.Location = new System.Drawing.Point(199, 19);
			this.btnOpAll.Name = "btnOpAll";
			this.btnOpAll.Size = new System.Drawing.Size(65, 23);
			this.btnOpAll.TabIndex = 210;
			this.btnOpAll.Text = "All";
			this.btnOpAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnOpAll, "Select all");
			this.btnOpAll.UseVisualStyleBackColor = true;
			this.btnOpAll.Click += new System.EventHandler(this.btnOpAll_Click);
			// 
			// chkInsideXRefs
			// 
			this.chkInsideXRefs.AutoSize = true;
			this.chkInsideXRefs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkInsideXRefs.Location = new System.Drawing.Point(6, 111);
			this.chkInsideXRefs.Name = "chkInsideXRefs";
			this.chkInsideXRefs.Size = new System.Drawing.Size(115, 17);
			this.chkInsideXRefs.TabIndex = 190;
			this.chkInsideXRefs.Text = "Inside External Ref";
			this.formToolTip.SetToolTip(this.chkInsideXRefs, "Search in external references");
			this.chkInsideXRefs.UseVisualStyleBackColor = true;
			this.chkInsideXRefs.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkInserts
			// 
			this.chkInserts.AutoSize = true;
			this.chkInserts.Checked = true;
			this.chkInserts.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkInserts.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkInserts.Location = new System.Drawing.Point(6, 42);
			this.chkInserts.Name = "chkInserts";
			this.chkInserts.Size = new System.Drawing.Size(88, 17);
			this.chkInserts.TabIndex = 160;
			this.chkInserts.Text = "Inside Inserts";
			this.formToolTip.SetToolTip(this.chkInserts, "Search in vdInserts");
			this.chkInserts.UseVisualStyleBackColor = true;
			this.chkInserts.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkIgnoreFrozen
			// 
			this.chkIgnoreFrozen.AutoSize = true;
			this.chkIgnoreFrozen.Checked = true;
			this.chkIgnoreFrozen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnoreFrozen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkIgnoreFrozen.Location = new System.Drawing.Point(6, 65);
			this.chkIgnoreFrozen.Name = "chkIgnoreFrozen";
			this.chkIgnoreFrozen.Size = new System.Drawing.Size(175, 17);
			this.chkIgnoreFrozen.TabIndex = 170;
			this.chkIgnoreFrozen.Text = "Ignore Frozen Layers && Invisible";
			this.formToolTip.SetToolTip(this.chkIgnoreFrozen, "Do not search objects at frozen layers or invisible objects");
			this.chkIgnoreFrozen.UseVisualStyleBackColor = true;
			this.chkIgnoreFrozen.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkWholeText
			// 
			this.chkWholeText.AutoSize = true;
			this.chkWholeText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkWholeText.Location = new System.Drawing.Point(6, 88);
			this.chkWholeText.Name = "chkWholeText";
			this.chkWholeText.Size = new System.Drawing.Size(81, 17);
			this.chkWholeText.TabIndex = 180;
			this.chkWholeText.Text = "Whole Text";
			this.formToolTip.SetToolTip(this.chkWholeText, "Match whole word");
			this.chkWholeText.UseVisualStyleBackColor = true;
			this.chkWholeText.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// chkIgnoreCase
			// 
			this.chkIgnoreCase.AutoSize = true;
			this.chkIgnoreCase.Checked = true;
			this.chkIgnoreCase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnoreCase.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkIgnoreCase.Location = new System.Drawing.Point(6, 19);
			this.chkIgnoreCase.Name = "chkIgnoreCase";
			this.chkIgnoreCase.Size = new System.Drawing.Size(83, 17);
			this.chkIgnoreCase.TabIndex = 150;
			this.chkIgnoreCase.Text = "Ignore Case";
			this.formToolTip.SetToolTip(this.chkIgnoreCase, "Not case sensitive");
			this.chkIgnoreCase.UseVisualStyleBackColor = true;
			this.chkIgnoreCase.CheckedChanged += new System.EventHandler(this.chkBoxes_CheckedChanged);
			// 
			// groupRslts
			// 
			this.groupRslts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupRslts.Controls.Add(this.lstResults);
			this.groupRslts.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupRslts.Location = new System.Drawing.Point(12, 298);
			this.groupRslts.Name = "groupRslts";
			this.groupRslts.Size = new System.Drawing.Size(546, 239);
			this.groupRslts.TabIndex = 259;
			this.groupRslts.TabStop = false;
			this.groupRslts.Text = "  Results  ";
			// 
			// lstResults
			// 
			this.lstResults.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.lstResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstResults.FullRowSelect = true;
			this.lstResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstResults.HideSelection = false;
			this.lstResults.Location = new System.Drawing.Point(9, 19);
			this.lstResults.Name = "lstResults";
			this.lstResults.Size = new System.Drawing.Size(527, 214);
			this.lstResults.TabIndex = 260;
			this.lstResults.TileSize = new System.Drawing.Size(430, 16);
			this.lstResults.UseCompatibleStateImageBehavior = false;
			this.lstResults.View = System.Windows.Forms.View.Details;
			this.lstResults.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstResults_DrawColumnHeader);
			this.lstResults.Resize += new System.EventHandler(this.lstResults_Resize);
			this.lstResults.SelectedIndexChanged += new System.EventHandler(this.lstResults_SelectedIndexChanged);
			this.lstResults.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstResults_DrawSubItem);
			// 
			// lblSelectedObjects
			// 
			this.lblSelectedObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSelectedObjects.AutoSize = true;
			this.lblSelectedObjects.Location = new System.Drawing.Point(297, 70);
			this.lblSelectedObjects.Name = "lblSelectedObjects";
			this.lblSelectedObjects.Size = new System.Drawing.Size(103, 13);
			this.lblSelectedObjects.TabIndex = 14;
			this.lblSelectedObjects.Text = "Selected Objects:    ";
			// 
			// lblSelectedCount
			// 
			this.lblSelectedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSelectedCount.AutoSize = true;
			this.lblSelectedCount.Location = new System.Drawing.Point(387, 70);
			this.lblSelectedCount.Name = "lblSelectedCount";
			this.lblSelectedCount.Size = new System.Drawing.Size(13, 13);
			this.lblSelectedCount.TabIndex = 15;
			this.lblSelectedCount.Text = "_";
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDone.Location = new System.Drawing.Point(478, 543);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(70, 25);
			this.btnDone.TabIndex = 270;
			this.btnDone.Text = "Close";
			this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnDone, "Exit the dialog");
			this.btnDone.UseVisualStyleBackColor = true;
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// btnReplaceAll
			// 
			this.btnReplaceAll.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnReplaceAll.Location = new System.Drawing.Point(191, 93);
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.Size = new System.Drawing.Size(85, 23);
			this.btnReplaceAll.TabIndex = 43;
			this.btnReplaceAll.Text = "Replace All";
			this.btnReplaceAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnReplaceAll, "Replace all results with given text");
			this.btnReplaceAll.UseVisualStyleBackColor = true;
			this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnReplace.Location = new System.Drawing.Point(102, 93);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(75, 23);
			this.btnReplace.TabIndex = 42;
			this.btnReplace.Text = "Replace";
			this.btnReplace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnReplace, "Replace given text at the selected result");
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearch.Location = new System.Drawing.Point(18, 93);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(70, 23);
			this.btnSearch.TabIndex = 41;
			this.btnSearch.Text = "Search";
			this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnSearch, "Search given text");
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.Enabled = false;
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelect.Location = new System.Drawing.Point(452, 24);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(100, 23);
			this.btnSelect.TabIndex = 40;
			this.btnSelect.Text = "Select Objects";
			this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.formToolTip.SetToolTip(this.btnSelect, "Select specific entities to perform the search");
			this.btnSelect.UseVisualStyleBackColor = true;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// frmSearchText
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(568, 574);
			this.Controls.Add(this.btnReplaceAll);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.lblSelectedCount);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.lblSelectedObjects);
			this.Controls.Add(this.groupRslts);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.grpOptions);
			this.Controls.Add(this.grpObjectsProps);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.cmbSearchIn);
			this.Controls.Add(this.lblFindWhere);
			this.Controls.Add(this.txtReplace);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.lblReplace);
			this.Controls.Add(this.lblFindString);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(584, 608);
			this.Name = "frmSearchText";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search and Replace";
			this.Load += new System.EventHandler(this.frmSearchText_Load);
			this.grpObjectsProps.ResumeLayout(false);
			this.grpObjectsProps.PerformLayout();
			this.grpOptions.ResumeLayout(false);
			this.grpOptions.PerformLayout();
			this.groupRslts.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private static System.Drawing.Font mFont = new Font ("Microsoft Sans Serif", 8.25F);
		#region Properties

		private static System.Drawing.Size mvdFormSize = new Size(-1,-1) ;

		#endregion


	}
}
