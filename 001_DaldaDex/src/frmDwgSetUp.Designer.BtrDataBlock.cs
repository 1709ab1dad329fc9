/*
 * Lays out, labels and wires events for the bottom-text-row and data-block tab controls.
 */
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmDwgSetUp : Form
    {
        /// <summary>
        /// Only sets properties, so each control must already be constructed.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.btnSaveDataBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveDataBlock.Location = new System.Drawing.Point(114, 130);
            this.btnSaveDataBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSaveDataBlock.Name = "btnSaveDataBlock";
            this.btnSaveDataBlock.Size = new System.Drawing.Size(92, 29);
            this.btnSaveDataBlock.TabIndex = 26;
            this.btnSaveDataBlock.Text = "Save";
            this.btnSaveDataBlock.UseVisualStyleBackColor = true;
            this.btnSaveDataBlock.Click += new System.EventHandler(this.btnSaveDataBlock_Click);
            // 
            // btnBTRUpdate
            // 
            this.btnBTRUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBTRUpdate.Location = new System.Drawing.Point(114, 294);
            this.btnBTRUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTRUpdate.Name = "btnBTRUpdate";
            this.btnBTRUpdate.Size = new System.Drawing.Size(92, 29);
            this.btnBTRUpdate.TabIndex = 108;
            this.btnBTRUpdate.Text = "Update";
            this.btnBTRUpdate.UseVisualStyleBackColor = true;
            this.btnBTRUpdate.Click += new System.EventHandler(this.btnBTRUpdate_Click);
            // 
            // btnBTRFonts
            // 
            this.btnBTRFonts.Location = new System.Drawing.Point(14, 242);
            this.btnBTRFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTRFonts.Name = "btnBTRFonts";
            this.btnBTRFonts.Size = new System.Drawing.Size(92, 29);
            this.btnBTRFonts.TabIndex = 107;
            this.btnBTRFonts.Text = "Font";
            this.btnBTRFonts.UseVisualStyleBackColor = true;
            this.btnBTRFonts.Click += new System.EventHandler(this.btnBTRFonts_Click);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.BackColor = System.Drawing.Color.White;
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(19, 60);
            this.lblText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(28, 13);
            this.lblText.TabIndex = 105;
            this.lblText.Text = "Text";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblText.Visible = false;
            // 
            // lbldX
            // 
            this.lbldX.AutoSize = true;
            this.lbldX.BackColor = System.Drawing.Color.White;
            this.lbldX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldX.Location = new System.Drawing.Point(140, 43);
            this.lbldX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldX.Name = "lbldX";
            this.lbldX.Size = new System.Drawing.Size(20, 13);
            this.lbldX.TabIndex = 16;
            this.lbldX.Text = "dX";
            this.lbldX.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TVBTRParam2
            // 
            this.TVBTRParam2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBTRParam2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBTRParam2.HideSelection = false;
            this.TVBTRParam2.Location = new System.Drawing.Point(0, 32);
            this.TVBTRParam2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBTRParam2.Name = "TVBTRParam2";
            this.TVBTRParam2.Size = new System.Drawing.Size(348, 153);
            this.TVBTRParam2.TabIndex = 104;
            this.TVBTRParam2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBTRParam2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVParameter2_MouseDoubleClick);
            // 
            // TVBTRParam1
            // 
            this.TVBTRParam1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBTRParam1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBTRParam1.HideSelection = false;
            this.TVBTRParam1.Location = new System.Drawing.Point(0, 32);
            this.TVBTRParam1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBTRParam1.Name = "TVBTRParam1";
            this.TVBTRParam1.Size = new System.Drawing.Size(348, 116);
            this.TVBTRParam1.TabIndex = 103;
            this.TVBTRParam1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBTRParam1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVParameter1_MouseDoubleClick);
            // 
            // CmbBTRStyle
            // 
            this.CmbBTRStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmbBTRStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBTRStyle.Enabled = false;
            this.CmbBTRStyle.FormattingEnabled = true;
            this.CmbBTRStyle.Location = new System.Drawing.Point(0, 32);
            this.CmbBTRStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbBTRStyle.Name = "CmbBTRStyle";
            this.CmbBTRStyle.Size = new System.Drawing.Size(348, 23);
            this.CmbBTRStyle.TabIndex = 102;
            this.CmbBTRStyle.SelectedIndexChanged += new System.EventHandler(this.CmbBTRStyle_SelectedIndexChanged);
            // 
            // txtBTRRoundOff
            // 
            this.txtBTRRoundOff.Location = new System.Drawing.Point(14, 78);
            this.txtBTRRoundOff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBTRRoundOff.Name = "txtBTRRoundOff";
            this.txtBTRRoundOff.Size = new System.Drawing.Size(241, 23);
            this.txtBTRRoundOff.TabIndex = 100;
            // 
            // btnBTRSave
            // 
            this.btnBTRSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBTRSave.Location = new System.Drawing.Point(14, 294);
            this.btnBTRSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTRSave.Name = "btnBTRSave";
            this.btnBTRSave.Size = new System.Drawing.Size(92, 29);
            this.btnBTRSave.TabIndex = 95;
            this.btnBTRSave.Text = "Save";
            this.btnBTRSave.UseVisualStyleBackColor = true;
            this.btnBTRSave.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblParam2
            // 
            this.lblParam2.BackColor = System.Drawing.Color.White;
            this.lblParam2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblParam2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParam2.Location = new System.Drawing.Point(0, 0);
            this.lblParam2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblParam2.Name = "lblParam2";
            this.lblParam2.Size = new System.Drawing.Size(348, 32);
            this.lblParam2.TabIndex = 92;
            this.lblParam2.Text = "Parameter 2";
            this.lblParam2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFontVerticals
            // 
            this.lblFontVerticals.AutoSize = true;
            this.lblFontVerticals.BackColor = System.Drawing.Color.White;
            this.lblFontVerticals.Location = new System.Drawing.Point(24, 250);
            this.lblFontVerticals.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontVerticals.Name = "lblFontVerticals";
            this.lblFontVerticals.Size = new System.Drawing.Size(31, 15);
            this.lblFontVerticals.TabIndex = 97;
            this.lblFontVerticals.Text = "Font";
            // 
            // btnVerticalsFonts
            // 
            this.btnVerticalsFonts.Location = new System.Drawing.Point(15, 277);
            this.btnVerticalsFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnVerticalsFonts.Name = "btnVerticalsFonts";
            this.btnVerticalsFonts.Size = new System.Drawing.Size(92, 29);
            this.btnVerticalsFonts.TabIndex = 92;
            this.btnVerticalsFonts.Text = "Font";
            this.btnVerticalsFonts.UseVisualStyleBackColor = true;
            this.btnVerticalsFonts.Click += new System.EventHandler(this.btnVerticalsFonts_Click);
            // 
            // lblFontVariable
            // 
            this.lblFontVariable.AutoSize = true;
            this.lblFontVariable.BackColor = System.Drawing.Color.White;
            this.lblFontVariable.Location = new System.Drawing.Point(23, 262);
            this.lblFontVariable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontVariable.Name = "lblFontVariable";
            this.lblFontVariable.Size = new System.Drawing.Size(31, 15);
            this.lblFontVariable.TabIndex = 94;
            this.lblFontVariable.Text = "Font";
            // 
            // btnParamFonts
            // 
            this.btnParamFonts.Location = new System.Drawing.Point(15, 280);
            this.btnParamFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnParamFonts.Name = "btnParamFonts";
            this.btnParamFonts.Size = new System.Drawing.Size(92, 29);
            this.btnParamFonts.TabIndex = 92;
            this.btnParamFonts.Text = "Font";
            this.btnParamFonts.UseVisualStyleBackColor = true;
            this.btnParamFonts.Click += new System.EventHandler(this.btnParamFonts_Click);
            // 
            // TVParamPointNo1
            // 
            this.TVParamPointNo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVParamPointNo1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVParamPointNo1.HideSelection = false;
            this.TVParamPointNo1.Location = new System.Drawing.Point(0, 29);
            this.TVParamPointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVParamPointNo1.Name = "TVParamPointNo1";
            this.TVParamPointNo1.Size = new System.Drawing.Size(348, 311);
            this.TVParamPointNo1.TabIndex = 64;
            this.TVParamPointNo1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // tabBottomTextRow
            // 
            this.tabBottomTextRow.BackColor = System.Drawing.Color.Transparent;
            this.tabBottomTextRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabBottomTextRow.Controls.Add(this.splitContainer34);
            this.tabBottomTextRow.Location = new System.Drawing.Point(4, 44);
            this.tabBottomTextRow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabBottomTextRow.Name = "tabBottomTextRow";
            this.tabBottomTextRow.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabBottomTextRow.Size = new System.Drawing.Size(1043, 350);
            this.tabBottomTextRow.TabIndex = 9;
            this.tabBottomTextRow.Text = "BTR";
            this.tabBottomTextRow.ToolTipText = "Bottom Text Rows";
            this.tabBottomTextRow.UseVisualStyleBackColor = true;
            // 
            // splitContainer34
            // 
            this.splitContainer34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer34.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer34.IsSplitterFixed = true;
            this.splitContainer34.Location = new System.Drawing.Point(4, 3);
            this.splitContainer34.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer34.Name = "splitContainer34";
            // 
            // splitContainer34.Panel1
            // 
            this.splitContainer34.Panel1.Controls.Add(this.splitContainer35);
            // 
            // splitContainer34.Panel2
            // 
            this.splitContainer34.Panel2.Controls.Add(this.splitContainer36);
            this.splitContainer34.Size = new System.Drawing.Size(1033, 342);
            this.splitContainer34.SplitterDistance = 350;
            this.splitContainer34.SplitterWidth = 5;
            this.splitContainer34.TabIndex = 112;
            // 
            // splitContainer35
            // 
            this.splitContainer35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer35.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer35.IsSplitterFixed = true;
            this.splitContainer35.Location = new System.Drawing.Point(0, 0);
            this.splitContainer35.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer35.Name = "splitContainer35";
            this.splitContainer35.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer35.Panel1
            // 
            this.splitContainer35.Panel1.Controls.Add(this.CmbBTRStyle);
            this.splitContainer35.Panel1.Controls.Add(this.lblStyle);
            // 
            // splitContainer35.Panel2
            // 
            this.splitContainer35.Panel2.Controls.Add(this.TVBTR);
            this.splitContainer35.Panel2.Controls.Add(this.lblBotTextRows);
            this.splitContainer35.Size = new System.Drawing.Size(350, 342);
            this.splitContainer35.SplitterDistance = 69;
            this.splitContainer35.SplitterWidth = 5;
            this.splitContainer35.TabIndex = 0;
            // 
            // lblStyle
            // 
            this.lblStyle.BackColor = System.Drawing.Color.White;
            this.lblStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStyle.Location = new System.Drawing.Point(0, 0);
            this.lblStyle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(348, 32);
            this.lblStyle.TabIndex = 89;
            this.lblStyle.Text = "Style";
            this.lblStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVBTR
            // 
            this.TVBTR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBTR.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBTR.HideSelection = false;
            this.TVBTR.Location = new System.Drawing.Point(0, 32);
            this.TVBTR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBTR.Name = "TVBTR";
            this.TVBTR.Size = new System.Drawing.Size(348, 234);
            this.TVBTR.TabIndex = 109;
            this.TVBTR.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBTR.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVBTR_AfterSelect);
            // 
            // lblBotTextRows
            // 
            this.lblBotTextRows.BackColor = System.Drawing.Color.White;
            this.lblBotTextRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBotTextRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBotTextRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBotTextRows.Location = new System.Drawing.Point(0, 0);
            this.lblBotTextRows.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBotTextRows.Name = "lblBotTextRows";
            this.lblBotTextRows.Size = new System.Drawing.Size(348, 32);
            this.lblBotTextRows.TabIndex = 80;
            this.lblBotTextRows.Text = "Bottom Text Rows";
            this.lblBotTextRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer36
            // 
            this.splitContainer36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer36.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer36.IsSplitterFixed = true;
            this.splitContainer36.Location = new System.Drawing.Point(0, 0);
            this.splitContainer36.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer36.Name = "splitContainer36";
            // 
            // splitContainer36.Panel1
            // 
            this.splitContainer36.Panel1.Controls.Add(this.splitContainer37);
            // 
            // splitContainer36.Panel2
            // 
            this.splitContainer36.Panel2.Controls.Add(this.btnBTRDeletePoint);
            this.splitContainer36.Panel2.Controls.Add(this.txtBTRMargin);
            this.splitContainer36.Panel2.Controls.Add(this.lblFontBTR);
            this.splitContainer36.Panel2.Controls.Add(this.chkBTRNoDataNoRow);
            this.splitContainer36.Panel2.Controls.Add(this.btnBTRSave);
            this.splitContainer36.Panel2.Controls.Add(this.btnBTRUpdate);
            this.splitContainer36.Panel2.Controls.Add(this.lblMargin);
            this.splitContainer36.Panel2.Controls.Add(this.btnBTRFonts);
            this.splitContainer36.Panel2.Controls.Add(this.lblRowTitle);
            this.splitContainer36.Panel2.Controls.Add(this.txtBTRRowTitle);
            this.splitContainer36.Panel2.Controls.Add(this.txtBTRRoundOff);
            this.splitContainer36.Panel2.Controls.Add(this.lblText);
            this.splitContainer36.Size = new System.Drawing.Size(678, 342);
            this.splitContainer36.SplitterDistance = 350;
            this.splitContainer36.SplitterWidth = 5;
            this.splitContainer36.TabIndex = 0;
            // 
            // splitContainer37
            // 
            this.splitContainer37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer37.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer37.IsSplitterFixed = true;
            this.splitContainer37.Location = new System.Drawing.Point(0, 0);
            this.splitContainer37.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer37.Name = "splitContainer37";
            this.splitContainer37.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer37.Panel1
            // 
            this.splitContainer37.Panel1.Controls.Add(this.TVBTRParam1);
            this.splitContainer37.Panel1.Controls.Add(this.lblParam1);
            // 
            // splitContainer37.Panel2
            // 
            this.splitContainer37.Panel2.Controls.Add(this.TVBTRParam2);
            this.splitContainer37.Panel2.Controls.Add(this.lblParam2);
            this.splitContainer37.Size = new System.Drawing.Size(350, 342);
            this.splitContainer37.SplitterDistance = 150;
            this.splitContainer37.SplitterWidth = 5;
            this.splitContainer37.TabIndex = 0;
            // 
            // lblParam1
            // 
            this.lblParam1.BackColor = System.Drawing.Color.White;
            this.lblParam1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblParam1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParam1.Location = new System.Drawing.Point(0, 0);
            this.lblParam1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblParam1.Name = "lblParam1";
            this.lblParam1.Size = new System.Drawing.Size(348, 32);
            this.lblParam1.TabIndex = 82;
            this.lblParam1.Text = "Parameter 1";
            this.lblParam1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBTRDeletePoint
            // 
            this.btnBTRDeletePoint.Enabled = false;
            this.btnBTRDeletePoint.Location = new System.Drawing.Point(214, 294);
            this.btnBTRDeletePoint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTRDeletePoint.Name = "btnBTRDeletePoint";
            this.btnBTRDeletePoint.Size = new System.Drawing.Size(92, 29);
            this.btnBTRDeletePoint.TabIndex = 112;
            this.btnBTRDeletePoint.Text = "Delete Point";
            this.btnBTRDeletePoint.UseVisualStyleBackColor = true;
            this.btnBTRDeletePoint.Click += new System.EventHandler(this.btnBTRDeletePoint_Click);
            // 
            // txtBTRMargin
            // 
            this.txtBTRMargin.Location = new System.Drawing.Point(14, 30);
            this.txtBTRMargin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBTRMargin.Name = "txtBTRMargin";
            this.txtBTRMargin.Size = new System.Drawing.Size(241, 23);
            this.txtBTRMargin.TabIndex = 86;
            // 
            // lblFontBTR
            // 
            this.lblFontBTR.AutoSize = true;
            this.lblFontBTR.Location = new System.Drawing.Point(18, 224);
            this.lblFontBTR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontBTR.Name = "lblFontBTR";
            this.lblFontBTR.Size = new System.Drawing.Size(31, 15);
            this.lblFontBTR.TabIndex = 110;
            this.lblFontBTR.Text = "Font";
            // 
            // chkBTRNoDataNoRow
            // 
            this.chkBTRNoDataNoRow.AutoSize = true;
            this.chkBTRNoDataNoRow.Location = new System.Drawing.Point(14, 188);
            this.chkBTRNoDataNoRow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBTRNoDataNoRow.Name = "chkBTRNoDataNoRow";
            this.chkBTRNoDataNoRow.Size = new System.Drawing.Size(114, 19);
            this.chkBTRNoDataNoRow.TabIndex = 111;
            this.chkBTRNoDataNoRow.Text = "No Data No Row";
            this.chkBTRNoDataNoRow.UseVisualStyleBackColor = true;
            // 
            // lblMargin
            // 
            this.lblMargin.AutoSize = true;
            this.lblMargin.BackColor = System.Drawing.Color.White;
            this.lblMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMargin.Location = new System.Drawing.Point(18, 12);
            this.lblMargin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(39, 13);
            this.lblMargin.TabIndex = 85;
            this.lblMargin.Text = "Margin";
            this.lblMargin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRowTitle
            // 
            this.lblRowTitle.AutoSize = true;
            this.lblRowTitle.BackColor = System.Drawing.Color.White;
            this.lblRowTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRowTitle.Location = new System.Drawing.Point(18, 108);
            this.lblRowTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRowTitle.Name = "lblRowTitle";
            this.lblRowTitle.Size = new System.Drawing.Size(52, 13);
            this.lblRowTitle.TabIndex = 87;
            this.lblRowTitle.Text = "Row Title";
            this.lblRowTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtVerFixHt
            // 
            this.txtVerFixHt.Location = new System.Drawing.Point(21, 114);
            this.txtVerFixHt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVerFixHt.Name = "txtVerFixHt";
            this.txtVerFixHt.Size = new System.Drawing.Size(307, 23);
            this.txtVerFixHt.TabIndex = 93;
            // 
            // rbtVerFixHt
            // 
            this.rbtVerFixHt.AutoSize = true;
            this.rbtVerFixHt.Location = new System.Drawing.Point(197, 72);
            this.rbtVerFixHt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtVerFixHt.Name = "rbtVerFixHt";
            this.rbtVerFixHt.Size = new System.Drawing.Size(78, 19);
            this.rbtVerFixHt.TabIndex = 92;
            this.rbtVerFixHt.Text = "Fix Height";
            this.rbtVerFixHt.UseVisualStyleBackColor = true;
            this.rbtVerFixHt.CheckedChanged += new System.EventHandler(this.rbtVerFixHt_CheckedChanged);
            // 
            // RBVerFull
            // 
            this.RBVerFull.AutoSize = true;
            this.RBVerFull.Location = new System.Drawing.Point(36, 72);
            this.RBVerFull.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBVerFull.Name = "RBVerFull";
            this.RBVerFull.Size = new System.Drawing.Size(83, 19);
            this.RBVerFull.TabIndex = 89;
            this.RBVerFull.Text = "Full Height";
            this.RBVerFull.UseVisualStyleBackColor = true;
            // 
            // RbtVerTopOnly
            // 
            this.RbtVerTopOnly.AutoSize = true;
            this.RbtVerTopOnly.Location = new System.Drawing.Point(202, 29);
            this.RbtVerTopOnly.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RbtVerTopOnly.Name = "RbtVerTopOnly";
            this.RbtVerTopOnly.Size = new System.Drawing.Size(73, 19);
            this.RbtVerTopOnly.TabIndex = 91;
            this.RbtVerTopOnly.Text = "Top Only";
            this.RbtVerTopOnly.UseVisualStyleBackColor = true;
            // 
            // RBVerBotOnly
            // 
            this.RBVerBotOnly.AutoSize = true;
            this.RBVerBotOnly.Checked = true;
            this.RBVerBotOnly.Location = new System.Drawing.Point(36, 29);
            this.RBVerBotOnly.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBVerBotOnly.Name = "RBVerBotOnly";
            this.RBVerBotOnly.Size = new System.Drawing.Size(93, 19);
            this.RBVerBotOnly.TabIndex = 90;
            this.RBVerBotOnly.TabStop = true;
            this.RBVerBotOnly.Text = "Bottom Only";
            this.RBVerBotOnly.UseVisualStyleBackColor = true;
            // 
            // txtVPNAddText
            // 
            this.txtVPNAddText.Location = new System.Drawing.Point(21, 59);
            this.txtVPNAddText.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVPNAddText.Name = "txtVPNAddText";
            this.txtVPNAddText.Size = new System.Drawing.Size(307, 23);
            this.txtVPNAddText.TabIndex = 51;
            this.txtVPNAddText.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtVPNAddText_MouseDoubleClick);
            // 
            // RBVerticalAddText
            // 
            this.RBVerticalAddText.AutoSize = true;
            this.RBVerticalAddText.Location = new System.Drawing.Point(156, 20);
            this.RBVerticalAddText.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBVerticalAddText.Name = "RBVerticalAddText";
            this.RBVerticalAddText.Size = new System.Drawing.Size(71, 19);
            this.RBVerticalAddText.TabIndex = 94;
            this.RBVerticalAddText.Text = "Add Text";
            this.RBVerticalAddText.UseVisualStyleBackColor = true;
            // 
            // RBVerticalAddParameter
            // 
            this.RBVerticalAddParameter.AutoSize = true;
            this.RBVerticalAddParameter.Checked = true;
            this.RBVerticalAddParameter.Location = new System.Drawing.Point(21, 20);
            this.RBVerticalAddParameter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.RBVerticalAddParameter.Name = "RBVerticalAddParameter";
            this.RBVerticalAddParameter.Size = new System.Drawing.Size(104, 19);
            this.RBVerticalAddParameter.TabIndex = 93;
            this.RBVerticalAddParameter.TabStop = true;
            this.RBVerticalAddParameter.Text = "Add Parameter";
            this.RBVerticalAddParameter.UseVisualStyleBackColor = true;
            // 
            // lstDataBlockNo
            // 
            this.lstDataBlockNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDataBlockNo.FormattingEnabled = true;
            this.lstDataBlockNo.ItemHeight = 15;
            this.lstDataBlockNo.Location = new System.Drawing.Point(0, 29);
            this.lstDataBlockNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstDataBlockNo.Name = "lstDataBlockNo";
            this.lstDataBlockNo.Size = new System.Drawing.Size(56, 311);
            this.lstDataBlockNo.TabIndex = 38;
            this.lstDataBlockNo.SelectedIndexChanged += new System.EventHandler(this.lstDataBlockNo_SelectedIndexChanged);
            // 
            // btnDataBlockFonts
            // 
            this.btnDataBlockFonts.Location = new System.Drawing.Point(15, 130);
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
            this.txtDataBlockdY.Location = new System.Drawing.Point(140, 115);
            this.txtDataBlockdY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataBlockdY.Name = "txtDataBlockdY";
            this.txtDataBlockdY.Size = new System.Drawing.Size(110, 23);
            this.txtDataBlockdY.TabIndex = 19;
            this.txtDataBlockdY.Text = "0";
            this.txtDataBlockdY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbldY
            // 
            this.lbldY.AutoSize = true;
            this.lbldY.BackColor = System.Drawing.Color.White;
            this.lbldY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldY.Location = new System.Drawing.Point(145, 98);
            this.lbldY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldY.Name = "lbldY";
            this.lbldY.Size = new System.Drawing.Size(20, 13);
            this.lbldY.TabIndex = 18;
            this.lbldY.Text = "dY";
            this.lbldY.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDataBlockdX
            // 
            this.txtDataBlockdX.Location = new System.Drawing.Point(138, 61);
            this.txtDataBlockdX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataBlockdX.Name = "txtDataBlockdX";
            this.txtDataBlockdX.Size = new System.Drawing.Size(112, 23);
            this.txtDataBlockdX.TabIndex = 17;
            this.txtDataBlockdX.Text = "0";
            this.txtDataBlockdX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblConnectToBorder
            // 
            this.lblConnectToBorder.AutoSize = true;
            this.lblConnectToBorder.BackColor = System.Drawing.Color.White;
            this.lblConnectToBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectToBorder.Location = new System.Drawing.Point(18, 39);
            this.lblConnectToBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectToBorder.Name = "lblConnectToBorder";
            this.lblConnectToBorder.Size = new System.Drawing.Size(38, 13);
            this.lblConnectToBorder.TabIndex = 14;
            this.lblConnectToBorder.Text = "Border";
            this.lblConnectToBorder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.Color.White;
            this.lblNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo.Location = new System.Drawing.Point(0, 0);
            this.lblNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(56, 29);
            this.lblNo.TabIndex = 37;
            this.lblNo.Text = "No";
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabDataBlock
            // 
            this.tabDataBlock.BackColor = System.Drawing.Color.Transparent;
            this.tabDataBlock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDataBlock.Controls.Add(this.splitContainer56);
            this.tabDataBlock.Location = new System.Drawing.Point(4, 44);
            this.tabDataBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDataBlock.Name = "tabDataBlock";
            this.tabDataBlock.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDataBlock.Size = new System.Drawing.Size(1043, 350);
            this.tabDataBlock.TabIndex = 10;
            this.tabDataBlock.Text = "Data Block";
            this.tabDataBlock.UseVisualStyleBackColor = true;
            // 
            // splitContainer56
            // 
            this.splitContainer56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer56.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer56.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer56.IsSplitterFixed = true;
            this.splitContainer56.Location = new System.Drawing.Point(4, 3);
            this.splitContainer56.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer56.Name = "splitContainer56";
            // 
            // splitContainer56.Panel1
            // 
            this.splitContainer56.Panel1.Controls.Add(this.lstDataBlockNo);
            this.splitContainer56.Panel1.Controls.Add(this.lblNo);
            // 
            // splitContainer56.Panel2
            // 
            this.splitContainer56.Panel2.Controls.Add(this.splitContainer57);
            this.splitContainer56.Size = new System.Drawing.Size(1033, 342);
            this.splitContainer56.SplitterDistance = 58;
            this.splitContainer56.SplitterWidth = 5;
            this.splitContainer56.TabIndex = 79;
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
            this.splitContainer57.Size = new System.Drawing.Size(968, 340);
            this.splitContainer57.SplitterDistance = 660;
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
            this.splitContainer58.Panel2.Controls.Add(this.txtDataBlockRowHeight);
            this.splitContainer58.Panel2.Controls.Add(this.lblFontDataBlock);
            this.splitContainer58.Panel2.Controls.Add(this.txtDataBlockColWidth);
            this.splitContainer58.Panel2.Controls.Add(this.btnSaveDataBlock);
            this.splitContainer58.Panel2.Controls.Add(this.ChkDataBlockShowGrid);
            this.splitContainer58.Panel2.Controls.Add(this.btnDataBlockFonts);
            this.splitContainer58.Panel2.Controls.Add(this.lblRowHeight);
            this.splitContainer58.Panel2.Controls.Add(this.lblColWidth);
            this.splitContainer58.Size = new System.Drawing.Size(303, 340);
            this.splitContainer58.SplitterDistance = 153;
            this.splitContainer58.SplitterWidth = 5;
            this.splitContainer58.TabIndex = 78;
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
            this.label18.Size = new System.Drawing.Size(301, 29);
            this.label18.TabIndex = 61;
            this.label18.Text = "Connection";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDataBlockRowHeight
            // 
            this.txtDataBlockRowHeight.Location = new System.Drawing.Point(15, 32);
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
            this.lblFontDataBlock.Location = new System.Drawing.Point(20, 113);
            this.lblFontDataBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontDataBlock.Name = "lblFontDataBlock";
            this.lblFontDataBlock.Size = new System.Drawing.Size(31, 15);
            this.lblFontDataBlock.TabIndex = 77;
            this.lblFontDataBlock.Text = "Font";
            // 
            // txtDataBlockColWidth
            // 
            this.txtDataBlockColWidth.Location = new System.Drawing.Point(15, 81);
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
            this.ChkDataBlockShowGrid.Location = new System.Drawing.Point(146, 31);
            this.ChkDataBlockShowGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkDataBlockShowGrid.Name = "ChkDataBlockShowGrid";
            this.ChkDataBlockShowGrid.Size = new System.Drawing.Size(80, 19);
            this.ChkDataBlockShowGrid.TabIndex = 65;
            this.ChkDataBlockShowGrid.Text = "Show Grid";
            this.ChkDataBlockShowGrid.UseVisualStyleBackColor = true;
            // 
            // lblFontASDLoop
            // 
            this.lblFontASDLoop.AutoSize = true;
            this.lblFontASDLoop.Location = new System.Drawing.Point(22, 70);
            this.lblFontASDLoop.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontASDLoop.Name = "lblFontASDLoop";
            this.lblFontASDLoop.Size = new System.Drawing.Size(31, 15);
            this.lblFontASDLoop.TabIndex = 120;
            this.lblFontASDLoop.Text = "Font";
            // 
            // txtASDLoopsHeaders
            // 
            this.txtASDLoopsHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtASDLoopsHeaders.Location = new System.Drawing.Point(0, 32);
            this.txtASDLoopsHeaders.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDLoopsHeaders.Name = "txtASDLoopsHeaders";
            this.txtASDLoopsHeaders.Size = new System.Drawing.Size(1033, 23);
            this.txtASDLoopsHeaders.TabIndex = 118;
            // 
            // chkASDLoopShowGrid
            // 
            this.chkASDLoopShowGrid.AutoSize = true;
            this.chkASDLoopShowGrid.Location = new System.Drawing.Point(204, 35);
            this.chkASDLoopShowGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkASDLoopShowGrid.Name = "chkASDLoopShowGrid";
            this.chkASDLoopShowGrid.Size = new System.Drawing.Size(80, 19);
            this.chkASDLoopShowGrid.TabIndex = 110;
            this.chkASDLoopShowGrid.Text = "Show Grid";
            this.chkASDLoopShowGrid.UseVisualStyleBackColor = true;
            // 
            // lstBlocks
            // 
            this.lstBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBlocks.FormattingEnabled = true;
            this.lstBlocks.ItemHeight = 15;
            this.lstBlocks.Location = new System.Drawing.Point(0, 32);
            this.lstBlocks.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstBlocks.Name = "lstBlocks";
            this.lstBlocks.Size = new System.Drawing.Size(298, 308);
            this.lstBlocks.TabIndex = 66;
            // 
            // lblASDLoopHeader
            // 
            this.lblASDLoopHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoopHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblASDLoopHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblASDLoopHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoopHeader.Location = new System.Drawing.Point(0, 0);
            this.lblASDLoopHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoopHeader.Name = "lblASDLoopHeader";
            this.lblASDLoopHeader.Size = new System.Drawing.Size(1033, 32);
            this.lblASDLoopHeader.TabIndex = 119;
            this.lblASDLoopHeader.Text = "Headers - 3 Names Seperated by Comma";
            this.lblASDLoopHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblASDLoop
            // 
            this.lblASDLoop.BackColor = System.Drawing.Color.Transparent;
            this.lblASDLoop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblASDLoop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblASDLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDLoop.Location = new System.Drawing.Point(0, 0);
            this.lblASDLoop.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDLoop.Name = "lblASDLoop";
            this.lblASDLoop.Size = new System.Drawing.Size(348, 32);
            this.lblASDLoop.TabIndex = 113;
            this.lblASDLoop.Text = "No";
            this.lblASDLoop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtASDLoopRowH
            // 
            this.txtASDLoopRowH.Location = new System.Drawing.Point(19, 35);
            this.txtASDLoopRowH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDLoopRowH.Name = "txtASDLoopRowH";
            this.txtASDLoopRowH.Size = new System.Drawing.Size(83, 23);
            this.txtASDLoopRowH.TabIndex = 21;
            this.txtASDLoopRowH.Text = "2";
            this.txtASDLoopRowH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnBlockSave
            // 
            this.btnBlockSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlockSave.Location = new System.Drawing.Point(14, 294);
            this.btnBlockSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBlockSave.Name = "btnBlockSave";
            this.btnBlockSave.Size = new System.Drawing.Size(92, 29);
            this.btnBlockSave.TabIndex = 68;
            this.btnBlockSave.Text = "Save";
            this.btnBlockSave.UseVisualStyleBackColor = true;
            this.btnBlockSave.Click += new System.EventHandler(this.btnBlockSave_Click);
            // 
            // CmbBlockBorderConnection
            // 
            this.CmbBlockBorderConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBlockBorderConnection.FormattingEnabled = true;
            this.CmbBlockBorderConnection.Location = new System.Drawing.Point(8, 34);
            this.CmbBlockBorderConnection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbBlockBorderConnection.Name = "CmbBlockBorderConnection";
            this.CmbBlockBorderConnection.Size = new System.Drawing.Size(79, 23);
            this.CmbBlockBorderConnection.TabIndex = 57;
            // 
            // lblBlockBorder
            // 
            this.lblBlockBorder.AutoSize = true;
            this.lblBlockBorder.BackColor = System.Drawing.Color.White;
            this.lblBlockBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlockBorder.Location = new System.Drawing.Point(8, 16);
            this.lblBlockBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlockBorder.Name = "lblBlockBorder";
            this.lblBlockBorder.Size = new System.Drawing.Size(38, 13);
            this.lblBlockBorder.TabIndex = 14;
            this.lblBlockBorder.Text = "Border";
            this.lblBlockBorder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtBlockdY
            // 
            this.txtBlockdY.Location = new System.Drawing.Point(204, 34);
            this.txtBlockdY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBlockdY.Name = "txtBlockdY";
            this.txtBlockdY.Size = new System.Drawing.Size(79, 23);
            this.txtBlockdY.TabIndex = 19;
            this.txtBlockdY.Text = "0";
            this.txtBlockdY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBlockdY
            // 
            this.lblBlockdY.AutoSize = true;
            this.lblBlockdY.BackColor = System.Drawing.Color.White;
            this.lblBlockdY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlockdY.Location = new System.Drawing.Point(217, 18);
            this.lblBlockdY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlockdY.Name = "lblBlockdY";
            this.lblBlockdY.Size = new System.Drawing.Size(20, 13);
        }
    }
}
