/*
 * Sets layout and defaults for form controls, including the Data Block and ASDLoops tabs, and
 * wires some event handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmDwgSetUp1 : Form
    {
      private void InitializeComponentPart3()
        {
            // 
            // splitContainer36
            // 
            splitContainer36.Panel2.Controls.Add(lblText);
            splitContainer36.Size = new Size(676, 360);
            splitContainer36.SplitterDistance = 350;
            splitContainer36.SplitterWidth = 5;
            splitContainer36.TabIndex = 0;
            // 
            // splitContainer37
            // 
            splitContainer37.BorderStyle = BorderStyle.FixedSingle;
            splitContainer37.Dock = DockStyle.Fill;
            splitContainer37.FixedPanel = FixedPanel.Panel1;
            splitContainer37.IsSplitterFixed = true;
            splitContainer37.Location = new Point(0, 0);
            splitContainer37.Margin = new Padding(4, 3, 4, 3);
            splitContainer37.Name = "splitContainer37";
            splitContainer37.Orientation = Orientation.Horizontal;
            // 
            // splitContainer37.Panel1
            // 
            splitContainer37.Panel1.Controls.Add(TVBTRParam1);
            splitContainer37.Panel1.Controls.Add(lblParam1);
            // 
            // splitContainer37.Panel2
            // 
            splitContainer37.Panel2.Controls.Add(TVBTRParam2);
            splitContainer37.Panel2.Controls.Add(lblParam2);
            splitContainer37.Size = new Size(350, 360);
            splitContainer37.SplitterDistance = 150;
            splitContainer37.SplitterWidth = 5;
            splitContainer37.TabIndex = 0;
            // 
            // lblParam1
            // 
            lblParam1.BackColor = Color.White;
            lblParam1.Dock = DockStyle.Top;
            lblParam1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblParam1.Location = new Point(0, 0);
            lblParam1.Margin = new Padding(4, 0, 4, 0);
            lblParam1.Name = "lblParam1";
            lblParam1.Size = new Size(348, 32);
            lblParam1.TabIndex = 82;
            lblParam1.Text = "Parameter 1";
            lblParam1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnBTRDeletePoint
            // 
            btnBTRDeletePoint.Enabled = false;
            btnBTRDeletePoint.Location = new Point(214, 294);
            btnBTRDeletePoint.Margin = new Padding(4, 3, 4, 3);
            btnBTRDeletePoint.Name = "btnBTRDeletePoint";
            btnBTRDeletePoint.Size = new Size(92, 29);
            btnBTRDeletePoint.TabIndex = 112;
            btnBTRDeletePoint.Text = "Delete Point";
            btnBTRDeletePoint.UseVisualStyleBackColor = true;
            btnBTRDeletePoint.Click += btnBTRDeletePoint_Click;
            // 
            // txtBTRMargin
            // 
            txtBTRMargin.Location = new Point(14, 30);
            txtBTRMargin.Margin = new Padding(4, 3, 4, 3);
            txtBTRMargin.Name = "txtBTRMargin";
            txtBTRMargin.Size = new Size(241, 23);
            txtBTRMargin.TabIndex = 86;
            // 
            // lblFontBTR
            // 
            lblFontBTR.AutoSize = true;
            lblFontBTR.Location = new Point(18, 224);
            lblFontBTR.Margin = new Padding(4, 0, 4, 0);
            lblFontBTR.Name = "lblFontBTR";
            lblFontBTR.Size = new Size(31, 15);
            lblFontBTR.TabIndex = 110;
            lblFontBTR.Text = "Font";
            // 
            // chkBTRNoDataNoRow
            // 
            chkBTRNoDataNoRow.AutoSize = true;
            chkBTRNoDataNoRow.Location = new Point(14, 188);
            chkBTRNoDataNoRow.Margin = new Padding(4, 3, 4, 3);
            chkBTRNoDataNoRow.Name = "chkBTRNoDataNoRow";
            chkBTRNoDataNoRow.Size = new Size(114, 19);
            chkBTRNoDataNoRow.TabIndex = 111;
            chkBTRNoDataNoRow.Text = "No Data No Row";
            chkBTRNoDataNoRow.UseVisualStyleBackColor = true;
            // 
            // lblMargin
            // 
            lblMargin.AutoSize = true;
            lblMargin.BackColor = Color.White;
            lblMargin.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMargin.Location = new Point(18, 12);
            lblMargin.Margin = new Padding(4, 0, 4, 0);
            lblMargin.Name = "lblMargin";
            lblMargin.Size = new Size(39, 13);
            lblMargin.TabIndex = 85;
            lblMargin.Text = "Margin";
            lblMargin.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblRowTitle
            // 
            lblRowTitle.AutoSize = true;
            lblRowTitle.BackColor = Color.White;
            lblRowTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRowTitle.Location = new Point(18, 108);
            lblRowTitle.Margin = new Padding(4, 0, 4, 0);
            lblRowTitle.Name = "lblRowTitle";
            lblRowTitle.Size = new Size(52, 13);
            lblRowTitle.TabIndex = 87;
            lblRowTitle.Text = "Row Title";
            lblRowTitle.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtVerFixHt
            // 
            txtVerFixHt.Location = new Point(21, 114);
            txtVerFixHt.Margin = new Padding(4, 3, 4, 3);
            txtVerFixHt.Name = "txtVerFixHt";
            txtVerFixHt.Size = new Size(307, 23);
            txtVerFixHt.TabIndex = 93;
            // 
            // rbtVerFixHt
            // 
            rbtVerFixHt.AutoSize = true;
            rbtVerFixHt.Location = new Point(197, 72);
            rbtVerFixHt.Margin = new Padding(4, 3, 4, 3);
            rbtVerFixHt.Name = "rbtVerFixHt";
            rbtVerFixHt.Size = new Size(79, 19);
            rbtVerFixHt.TabIndex = 92;
            rbtVerFixHt.Text = "Fix Height";
            rbtVerFixHt.UseVisualStyleBackColor = true;
            rbtVerFixHt.CheckedChanged += rbtVerFixHt_CheckedChanged;
            // 
            // RBVerFull
            // 
            RBVerFull.AutoSize = true;
            RBVerFull.Location = new Point(36, 72);
            RBVerFull.Margin = new Padding(4, 3, 4, 3);
            RBVerFull.Name = "RBVerFull";
            RBVerFull.Size = new Size(83, 19);
            RBVerFull.TabIndex = 89;
            RBVerFull.Text = "Full Height";
            RBVerFull.UseVisualStyleBackColor = true;
            // 
            // RbtVerTopOnly
            // 
            RbtVerTopOnly.AutoSize = true;
            RbtVerTopOnly.Location = new Point(202, 29);
            RbtVerTopOnly.Margin = new Padding(4, 3, 4, 3);
            RbtVerTopOnly.Name = "RbtVerTopOnly";
            RbtVerTopOnly.Size = new Size(72, 19);
            RbtVerTopOnly.TabIndex = 91;
            RbtVerTopOnly.Text = "Top Only";
            RbtVerTopOnly.UseVisualStyleBackColor = true;
            // 
            // RBVerBotOnly
            // 
            RBVerBotOnly.AutoSize = true;
            RBVerBotOnly.Checked = true;
            RBVerBotOnly.Location = new Point(36, 29);
            RBVerBotOnly.Margin = new Padding(4, 3, 4, 3);
            RBVerBotOnly.Name = "RBVerBotOnly";
            RBVerBotOnly.Size = new Size(93, 19);
            RBVerBotOnly.TabIndex = 90;
            RBVerBotOnly.TabStop = true;
            RBVerBotOnly.Text = "Bottom Only";
            RBVerBotOnly.UseVisualStyleBackColor = true;
            // 
            // txtVPNAddText
            // 
            txtVPNAddText.Location = new Point(21, 59);
            txtVPNAddText.Margin = new Padding(4, 3, 4, 3);
            txtVPNAddText.Name = "txtVPNAddText";
            txtVPNAddText.Size = new Size(307, 23);
            txtVPNAddText.TabIndex = 51;
            txtVPNAddText.MouseDoubleClick += txtVPNAddText_MouseDoubleClick;
            // 
            // RBVerticalAddText
            // 
            RBVerticalAddText.AutoSize = true;
            RBVerticalAddText.Location = new Point(156, 20);
            RBVerticalAddText.Margin = new Padding(4, 3, 4, 3);
            RBVerticalAddText.Name = "RBVerticalAddText";
            RBVerticalAddText.Size = new Size(71, 19);
            RBVerticalAddText.TabIndex = 94;
            RBVerticalAddText.Text = "Add Text";
            RBVerticalAddText.UseVisualStyleBackColor = true;
            // 
            // RBVerticalAddParameter
            // 
            RBVerticalAddParameter.AutoSize = true;
            RBVerticalAddParameter.Checked = true;
            RBVerticalAddParameter.Location = new Point(21, 20);
            RBVerticalAddParameter.Margin = new Padding(4, 3, 4, 3);
            RBVerticalAddParameter.Name = "RBVerticalAddParameter";
            RBVerticalAddParameter.Size = new Size(104, 19);
            RBVerticalAddParameter.TabIndex = 93;
            RBVerticalAddParameter.TabStop = true;
            RBVerticalAddParameter.Text = "Add Parameter";
            RBVerticalAddParameter.UseVisualStyleBackColor = true;
            // 
            // lstDataBlockNo
            // 
            lstDataBlockNo.Dock = DockStyle.Fill;
            lstDataBlockNo.FormattingEnabled = true;
            lstDataBlockNo.ItemHeight = 15;
            lstDataBlockNo.Location = new Point(0, 29);
            lstDataBlockNo.Margin = new Padding(4, 3, 4, 3);
            lstDataBlockNo.Name = "lstDataBlockNo";
            lstDataBlockNo.Size = new Size(56, 331);
            lstDataBlockNo.TabIndex = 38;
            lstDataBlockNo.SelectedIndexChanged += lstDataBlockNo_SelectedIndexChanged;
            // 
            // btnDataBlockFonts
            // 
            btnDataBlockFonts.Location = new Point(15, 130);
            btnDataBlockFonts.Margin = new Padding(4, 3, 4, 3);
            btnDataBlockFonts.Name = "btnDataBlockFonts";
            btnDataBlockFonts.Size = new Size(92, 29);
            btnDataBlockFonts.TabIndex = 61;
            btnDataBlockFonts.Text = "Font";
            btnDataBlockFonts.UseVisualStyleBackColor = true;
            btnDataBlockFonts.Click += btnDataBlockFonts_Click;
            // 
            // txtDataBlockdY
            // 
            txtDataBlockdY.Location = new Point(140, 115);
            txtDataBlockdY.Margin = new Padding(4, 3, 4, 3);
            txtDataBlockdY.Name = "txtDataBlockdY";
            txtDataBlockdY.Size = new Size(110, 23);
            txtDataBlockdY.TabIndex = 19;
            txtDataBlockdY.Text = "0";
            txtDataBlockdY.TextAlign = HorizontalAlignment.Center;
            // 
            // lbldY
            // 
            lbldY.AutoSize = true;
            lbldY.BackColor = Color.White;
            lbldY.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbldY.Location = new Point(145, 98);
            lbldY.Margin = new Padding(4, 0, 4, 0);
            lbldY.Name = "lbldY";
            lbldY.Size = new Size(20, 13);
            lbldY.TabIndex = 18;
            lbldY.Text = "dY";
            lbldY.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtDataBlockdX
            // 
            txtDataBlockdX.Location = new Point(138, 61);
            txtDataBlockdX.Margin = new Padding(4, 3, 4, 3);
            txtDataBlockdX.Name = "txtDataBlockdX";
            txtDataBlockdX.Size = new Size(112, 23);
            txtDataBlockdX.TabIndex = 17;
            txtDataBlockdX.Text = "0";
            txtDataBlockdX.TextAlign = HorizontalAlignment.Center;
            // 
            // lblConnectToBorder
            // 
            lblConnectToBorder.AutoSize = true;
            lblConnectToBorder.BackColor = Color.White;
            lblConnectToBorder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblConnectToBorder.Location = new Point(18, 39);
            lblConnectToBorder.Margin = new Padding(4, 0, 4, 0);
            lblConnectToBorder.Name = "lblConnectToBorder";
            lblConnectToBorder.Size = new Size(38, 13);
            lblConnectToBorder.TabIndex = 14;
            lblConnectToBorder.Text = "Border";
            lblConnectToBorder.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblNo
            // 
            lblNo.BackColor = Color.White;
            lblNo.BorderStyle = BorderStyle.FixedSingle;
            lblNo.Dock = DockStyle.Top;
            lblNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNo.Location = new Point(0, 0);
            lblNo.Margin = new Padding(4, 0, 4, 0);
            lblNo.Name = "lblNo";
            lblNo.Size = new Size(56, 29);
            lblNo.TabIndex = 37;
            lblNo.Text = "No";
            lblNo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabDataBlock
            // 
            tabDataBlock.BackColor = Color.Transparent;
            tabDataBlock.BorderStyle = BorderStyle.FixedSingle;
            tabDataBlock.Controls.Add(splitContainer56);
            tabDataBlock.Location = new Point(4, 24);
            tabDataBlock.Margin = new Padding(4, 3, 4, 3);
            tabDataBlock.Name = "tabDataBlock";
            tabDataBlock.Padding = new Padding(4, 3, 4, 3);
            tabDataBlock.Size = new Size(1043, 370);
            tabDataBlock.TabIndex = 10;
            tabDataBlock.Text = "Data Block";
            tabDataBlock.UseVisualStyleBackColor = true;
            // 
            // splitContainer56
            // 
            splitContainer56.BorderStyle = BorderStyle.FixedSingle;
            splitContainer56.Dock = DockStyle.Fill;
            splitContainer56.FixedPanel = FixedPanel.Panel1;
            splitContainer56.IsSplitterFixed = true;
            splitContainer56.Location = new Point(4, 3);
            splitContainer56.Margin = new Padding(4, 3, 4, 3);
            splitContainer56.Name = "splitContainer56";
            // 
            // splitContainer56.Panel1
            // 
            splitContainer56.Panel1.Controls.Add(lstDataBlockNo);
            splitContainer56.Panel1.Controls.Add(lblNo);
            // 
            // splitContainer56.Panel2
            // 
            splitContainer56.Panel2.Controls.Add(splitContainer57);
            splitContainer56.Size = new Size(1033, 362);
            splitContainer56.SplitterDistance = 58;
            splitContainer56.SplitterWidth = 5;
            splitContainer56.TabIndex = 79;
            // 
            // splitContainer57
            // 
            splitContainer57.Dock = DockStyle.Fill;
            splitContainer57.Location = new Point(0, 0);
            splitContainer57.Margin = new Padding(4, 3, 4, 3);
            splitContainer57.Name = "splitContainer57";
            // 
            // splitContainer57.Panel1
            // 
            splitContainer57.Panel1.Controls.Add(DGVDataBlock);
            // 
            // splitContainer57.Panel2
            // 
            splitContainer57.Panel2.Controls.Add(splitContainer58);
            splitContainer57.Size = new Size(968, 360);
            splitContainer57.SplitterDistance = 660;
            splitContainer57.SplitterWidth = 5;
            splitContainer57.TabIndex = 0;
            // 
            // splitContainer58
            // 
            splitContainer58.BorderStyle = BorderStyle.FixedSingle;
            splitContainer58.Dock = DockStyle.Fill;
            splitContainer58.Location = new Point(0, 0);
            splitContainer58.Margin = new Padding(4, 3, 4, 3);
            splitContainer58.Name = "splitContainer58";
            splitContainer58.Orientation = Orientation.Horizontal;
            // 
            // splitContainer58.Panel1
            // 
            splitContainer58.Panel1.Controls.Add(label18);
            splitContainer58.Panel1.Controls.Add(CmbDataBlockConnectToCorner);
            splitContainer58.Panel1.Controls.Add(lblConnectToBorder);
            splitContainer58.Panel1.Controls.Add(lblConnectToBlock);
            splitContainer58.Panel1.Controls.Add(CmbDataBlockConnectToBlock);
            splitContainer58.Panel1.Controls.Add(txtDataBlockdY);
            splitContainer58.Panel1.Controls.Add(lbldX);
            splitContainer58.Panel1.Controls.Add(txtDataBlockdX);
            splitContainer58.Panel1.Controls.Add(lbldY);
            // 
            // splitContainer58.Panel2
            // 
            splitContainer58.Panel2.Controls.Add(txtDataBlockRowHeight);
            splitContainer58.Panel2.Controls.Add(lblFontDataBlock);
            splitContainer58.Panel2.Controls.Add(txtDataBlockColWidth);
            splitContainer58.Panel2.Controls.Add(btnSaveDataBlock);
            splitContainer58.Panel2.Controls.Add(ChkDataBlockShowGrid);
            splitContainer58.Panel2.Controls.Add(btnDataBlockFonts);
            splitContainer58.Panel2.Controls.Add(lblRowHeight);
            splitContainer58.Panel2.Controls.Add(lblColWidth);
            splitContainer58.Size = new Size(303, 360);
            splitContainer58.SplitterDistance = 162;
            splitContainer58.SplitterWidth = 5;
            splitContainer58.TabIndex = 78;
            // 
            // label18
            // 
            label18.BackColor = Color.White;
            label18.BorderStyle = BorderStyle.FixedSingle;
            label18.Dock = DockStyle.Top;
            label18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.Location = new Point(0, 0);
            label18.Margin = new Padding(4, 0, 4, 0);
            label18.Name = "label18";
            label18.Size = new Size(301, 29);
            label18.TabIndex = 61;
            label18.Text = "Connection";
            label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtDataBlockRowHeight
            // 
            txtDataBlockRowHeight.Location = new Point(15, 32);
            txtDataBlockRowHeight.Margin = new Padding(4, 3, 4, 3);
            txtDataBlockRowHeight.Name = "txtDataBlockRowHeight";
            txtDataBlockRowHeight.Size = new Size(103, 23);
            txtDataBlockRowHeight.TabIndex = 63;
            txtDataBlockRowHeight.Text = "2";
            txtDataBlockRowHeight.TextAlign = HorizontalAlignment.Center;
            // 
            // lblFontDataBlock
            // 
            lblFontDataBlock.AutoSize = true;
            lblFontDataBlock.Location = new Point(20, 113);
            lblFontDataBlock.Margin = new Padding(4, 0, 4, 0);
            lblFontDataBlock.Name = "lblFontDataBlock";
            lblFontDataBlock.Size = new Size(31, 15);
            lblFontDataBlock.TabIndex = 77;
            lblFontDataBlock.Text = "Font";
            // 
            // txtDataBlockColWidth
            // 
            txtDataBlockColWidth.Location = new Point(15, 81);
            txtDataBlockColWidth.Margin = new Padding(4, 3, 4, 3);
            txtDataBlockColWidth.Name = "txtDataBlockColWidth";
            txtDataBlockColWidth.Size = new Size(103, 23);
            txtDataBlockColWidth.TabIndex = 64;
            txtDataBlockColWidth.Text = "4";
            txtDataBlockColWidth.TextAlign = HorizontalAlignment.Center;
            // 
            // ChkDataBlockShowGrid
            // 
            ChkDataBlockShowGrid.AutoSize = true;
            ChkDataBlockShowGrid.Checked = true;
            ChkDataBlockShowGrid.CheckState = CheckState.Checked;
            ChkDataBlockShowGrid.Location = new Point(146, 31);
            ChkDataBlockShowGrid.Margin = new Padding(4, 3, 4, 3);
            ChkDataBlockShowGrid.Name = "ChkDataBlockShowGrid";
            ChkDataBlockShowGrid.Size = new Size(80, 19);
            ChkDataBlockShowGrid.TabIndex = 65;
            ChkDataBlockShowGrid.Text = "Show Grid";
            ChkDataBlockShowGrid.UseVisualStyleBackColor = true;
            // 
            // lblFontASDLoop
            // 
            lblFontASDLoop.AutoSize = true;
            lblFontASDLoop.Location = new Point(22, 70);
            lblFontASDLoop.Margin = new Padding(4, 0, 4, 0);
            lblFontASDLoop.Name = "lblFontASDLoop";
            lblFontASDLoop.Size = new Size(31, 15);
            lblFontASDLoop.TabIndex = 120;
            lblFontASDLoop.Text = "Font";
            // 
            // txtASDLoopsHeaders
            // 
            txtASDLoopsHeaders.Dock = DockStyle.Fill;
            txtASDLoopsHeaders.Location = new Point(0, 32);
            txtASDLoopsHeaders.Margin = new Padding(4, 3, 4, 3);
            txtASDLoopsHeaders.Name = "txtASDLoopsHeaders";
            txtASDLoopsHeaders.Size = new Size(1033, 23);
            txtASDLoopsHeaders.TabIndex = 118;
            // 
            // chkASDLoopShowGrid
            // 
            chkASDLoopShowGrid.AutoSize = true;
            chkASDLoopShowGrid.Location = new Point(204, 35);
            chkASDLoopShowGrid.Margin = new Padding(4, 3, 4, 3);
            chkASDLoopShowGrid.Name = "chkASDLoopShowGrid";
            chkASDLoopShowGrid.Size = new Size(80, 19);
            chkASDLoopShowGrid.TabIndex = 110;
            chkASDLoopShowGrid.Text = "Show Grid";
            chkASDLoopShowGrid.UseVisualStyleBackColor = true;
            // 
            // lstBlocks
            // 
            lstBlocks.Dock = DockStyle.Fill;
            lstBlocks.FormattingEnabled = true;
            lstBlocks.ItemHeight = 15;
            lstBlocks.Location = new Point(0, 32);
            lstBlocks.Margin = new Padding(4, 3, 4, 3);
            lstBlocks.Name = "lstBlocks";
            lstBlocks.Size = new Size(348, 328);
            lstBlocks.TabIndex = 66;
            // 
            // lblASDLoopHeader
            // 
            lblASDLoopHeader.BackColor = Color.Transparent;
            lblASDLoopHeader.BorderStyle = BorderStyle.FixedSingle;
            lblASDLoopHeader.Dock = DockStyle.Top;
            lblASDLoopHeader.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoopHeader.Location = new Point(0, 0);
            lblASDLoopHeader.Margin = new Padding(4, 0, 4, 0);
            lblASDLoopHeader.Name = "lblASDLoopHeader";
            lblASDLoopHeader.Size = new Size(1033, 32);
            lblASDLoopHeader.TabIndex = 119;
            lblASDLoopHeader.Text = "Headers - 3 Names Seperated by Comma";
            lblASDLoopHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblASDLoop
            // 
            lblASDLoop.BackColor = Color.Transparent;
            lblASDLoop.BorderStyle = BorderStyle.FixedSingle;
            lblASDLoop.Dock = DockStyle.Top;
            lblASDLoop.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoop.Location = new Point(0, 0);
            lblASDLoop.Margin = new Padding(4, 0, 4, 0);
            lblASDLoop.Name = "lblASDLoop";
            lblASDLoop.Size = new Size(348, 32);
            lblASDLoop.TabIndex = 113;
            lblASDLoop.Text = "No";
            lblASDLoop.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtASDLoopRowH
            // 
            txtASDLoopRowH.Location = new Point(19, 35);
            txtASDLoopRowH.Margin = new Padding(4, 3, 4, 3);
            txtASDLoopRowH.Name = "txtASDLoopRowH";
            txtASDLoopRowH.Size = new Size(83, 23);
            txtASDLoopRowH.TabIndex = 21;
            txtASDLoopRowH.Text = "2";
            txtASDLoopRowH.TextAlign = HorizontalAlignment.Center;
            // 
            // btnBlockSave
            // 
            btnBlockSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBlockSave.Location = new Point(13, 294);
            btnBlockSave.Margin = new Padding(4, 3, 4, 3);
            btnBlockSave.Name = "btnBlockSave";
            btnBlockSave.Size = new Size(92, 29);
            btnBlockSave.TabIndex = 68;
            btnBlockSave.Text = "Save";
            btnBlockSave.UseVisualStyleBackColor = true;
            btnBlockSave.Click += btnBlockSave_Click;
            // 
            // CmbBlockBorderConnection
            // 
            CmbBlockBorderConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbBlockBorderConnection.FormattingEnabled = true;
            CmbBlockBorderConnection.Location = new Point(21, 30);
            CmbBlockBorderConnection.Margin = new Padding(4, 3, 4, 3);
            CmbBlockBorderConnection.Name = "CmbBlockBorderConnection";
            CmbBlockBorderConnection.Size = new Size(98, 23);
            CmbBlockBorderConnection.TabIndex = 57;
            // 
            // lblBlockBorder
            // 
            lblBlockBorder.AutoSize = true;
            lblBlockBorder.BackColor = Color.White;
            lblBlockBorder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblBlockBorder.Location = new Point(24, 12);
            lblBlockBorder.Margin = new Padding(4, 0, 4, 0);
            lblBlockBorder.Name = "lblBlockBorder";
            lblBlockBorder.Size = new Size(38, 13);
            lblBlockBorder.TabIndex = 14;
            lblBlockBorder.Text = "Border";
            lblBlockBorder.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtBlockdY
            // 
            txtBlockdY.Location = new Point(231, 32);
            txtBlockdY.Margin = new Padding(4, 3, 4, 3);
            txtBlockdY.Name = "txtBlockdY";
            txtBlockdY.Size = new Size(88, 23);
            txtBlockdY.TabIndex = 19;
            txtBlockdY.Text = "0";
            txtBlockdY.TextAlign = HorizontalAlignment.Center;
            // 
            // lblBlockdY
            // 
            lblBlockdY.AutoSize = true;
            lblBlockdY.BackColor = Color.White;
            lblBlockdY.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblBlockdY.Location = new Point(233, 14);
            lblBlockdY.Margin = new Padding(4, 0, 4, 0);
            lblBlockdY.Name = "lblBlockdY";
            lblBlockdY.Size = new Size(20, 13);
            lblBlockdY.TabIndex = 18;
            lblBlockdY.Text = "dY";
            lblBlockdY.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtBlockdX
            // 
            txtBlockdX.Location = new Point(132, 31);
            txtBlockdX.Margin = new Padding(4, 3, 4, 3);
            txtBlockdX.Name = "txtBlockdX";
            txtBlockdX.Size = new Size(88, 23);
            txtBlockdX.TabIndex = 17;
            txtBlockdX.Text = "0";
            txtBlockdX.TextAlign = HorizontalAlignment.Center;
            // 
            // lblBlockdX
            // 
            lblBlockdX.AutoSize = true;
            lblBlockdX.BackColor = Color.White;
            lblBlockdX.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblBlockdX.Location = new Point(135, 13);
            lblBlockdX.Margin = new Padding(4, 0, 4, 0);
            lblBlockdX.Name = "lblBlockdX";
            lblBlockdX.Size = new Size(20, 13);
            lblBlockdX.TabIndex = 16;
            lblBlockdX.Text = "dX";
            lblBlockdX.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblASDLoopRowHt
            // 
            lblASDLoopRowHt.AutoSize = true;
            lblASDLoopRowHt.BackColor = Color.Transparent;
            lblASDLoopRowHt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoopRowHt.Location = new Point(22, 16);
            lblASDLoopRowHt.Margin = new Padding(4, 0, 4, 0);
            lblASDLoopRowHt.Name = "lblASDLoopRowHt";
            lblASDLoopRowHt.Size = new Size(63, 13);
            lblASDLoopRowHt.TabIndex = 20;
            lblASDLoopRowHt.Text = "Row Height";
            lblASDLoopRowHt.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblASDLoopColW
            // 
            lblASDLoopColW.AutoSize = true;
            lblASDLoopColW.BackColor = Color.Transparent;
            lblASDLoopColW.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoopColW.Location = new Point(113, 16);
            lblASDLoopColW.Margin = new Padding(4, 0, 4, 0);
            lblASDLoopColW.Name = "lblASDLoopColW";
            lblASDLoopColW.Size = new Size(50, 13);
            lblASDLoopColW.TabIndex = 22;
            lblASDLoopColW.Text = "ColWidth";
            lblASDLoopColW.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtASDLoopColW
            // 
            txtASDLoopColW.Location = new Point(110, 35);
            txtASDLoopColW.Margin = new Padding(4, 3, 4, 3);
            txtASDLoopColW.Name = "txtASDLoopColW";
            txtASDLoopColW.Size = new Size(83, 23);
            txtASDLoopColW.TabIndex = 23;
            txtASDLoopColW.Text = "4";
            txtASDLoopColW.TextAlign = HorizontalAlignment.Center;
            // 
            // tabASDLoops
            // 
            tabASDLoops.BorderStyle = BorderStyle.FixedSingle;
            tabASDLoops.Controls.Add(splitContainer46);
            tabASDLoops.Location = new Point(4, 24);
            tabASDLoops.Margin = new Padding(4, 3, 4, 3);
            tabASDLoops.Name = "tabASDLoops";
            tabASDLoops.Padding = new Padding(4, 3, 4, 3);
            tabASDLoops.Size = new Size(1043, 370);
            tabASDLoops.TabIndex = 17;
            tabASDLoops.Text = "ASDLoops";
            tabASDLoops.UseVisualStyleBackColor = true;
            // 
            // splitContainer46
            // 
            splitContainer46.Dock = DockStyle.Fill;
            splitContainer46.FixedPanel = FixedPanel.Panel1;
            splitContainer46.IsSplitterFixed = true;
            splitContainer46.Location = new Point(4, 3);
            splitContainer46.Margin = new Padding(4, 3, 4, 3);
            splitContainer46.Name = "splitContainer46";
            splitContainer46.Orientation = Orientation.Horizontal;
            // 
            // splitContainer46.Panel1
            // 
            splitContainer46.Panel1.Controls.Add(splitContainer47);
            // 
            // splitContainer46.Panel2
            // 
            splitContainer46.Panel2.Controls.Add(txtASDLoopsHeaders);
            splitContainer46.Panel2.Controls.Add(lblASDLoopHeader);
            splitContainer46.Size = new Size(1033, 362);
            splitContainer46.SplitterDistance = 277;
            splitContainer46.SplitterWidth = 5;
            splitContainer46.TabIndex = 123;
            // 
            // splitContainer47
            // 
            splitContainer47.BorderStyle = BorderStyle.FixedSingle;
            splitContainer47.Dock = DockStyle.Fill;
            splitContainer47.FixedPanel = FixedPanel.Panel1;
            splitContainer47.IsSplitterFixed = true;
            splitContainer47.Location = new Point(0, 0);
            splitContainer47.Margin = new Padding(4, 3, 4, 3);
            splitContainer47.Name = "splitContainer47";
            // 
            // splitContainer47.Panel1
            // 
            splitContainer47.Panel1.Controls.Add(TVASDLoopNo);
            splitContainer47.Panel1.Controls.Add(lblASDLoop);
            // 
            // splitContainer47.Panel2
            // 
            splitContainer47.Panel2.Controls.Add(splitContainer48);
            splitContainer47.Size = new Size(1033, 277);
            splitContainer47.SplitterDistance = 350;
            splitContainer47.SplitterWidth = 5;
            splitContainer47.TabIndex = 0;
            // 
            // TVASDLoopNo
            // 
            TVASDLoopNo.Dock = DockStyle.Fill;
            TVASDLoopNo.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVASDLoopNo.HideSelection = false;
            TVASDLoopNo.Location = new Point(0, 32);
            TVASDLoopNo.Margin = new Padding(4, 3, 4, 3);
            TVASDLoopNo.Name = "TVASDLoopNo";
            TVASDLoopNo.Size = new Size(348, 243);
            TVASDLoopNo.TabIndex = 121;
            TVASDLoopNo.DrawNode += TV_DrawNode;
            // 
            // splitContainer48
            // 
            splitContainer48.BorderStyle = BorderStyle.FixedSingle;
            splitContainer48.Dock = DockStyle.Fill;
            splitContainer48.FixedPanel = FixedPanel.Panel1;
            splitContainer48.IsSplitterFixed = true;
            splitContainer48.Location = new Point(0, 0);
            splitContainer48.Margin = new Padding(4, 3, 4, 3);
            splitContainer48.Name = "splitContainer48";
            // 
            // splitContainer48.Panel1
            // 
            splitContainer48.Panel1.Controls.Add(TVASDLoops);
            splitContainer48.Panel1.Controls.Add(lblASDLoopLevel);
            // 
            // splitContainer48.Panel2
            // 
            splitContainer48.Panel2.Controls.Add(splitContainer49);
            splitContainer48.Size = new Size(678, 277);
            splitContainer48.SplitterDistance = 350;
            splitContainer48.SplitterWidth = 5;
            splitContainer48.TabIndex = 0;
            // 
            // TVASDLoops
            // 
            TVASDLoops.CheckBoxes = true;
            TVASDLoops.Dock = DockStyle.Fill;
            TVASDLoops.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVASDLoops.HideSelection = false;
            TVASDLoops.Location = new Point(0, 32);
            TVASDLoops.Margin = new Padding(4, 3, 4, 3);
            TVASDLoops.Name = "TVASDLoops";
            TVASDLoops.Size = new Size(348, 243);
            TVASDLoops.TabIndex = 112;
            TVASDLoops.DrawNode += TV_DrawNode;
            TVASDLoops.AfterSelect += TVASDLoops_AfterSelect;
            // 
            // lblASDLoopLevel
            // 
            lblASDLoopLevel.BackColor = Color.Transparent;
            lblASDLoopLevel.BorderStyle = BorderStyle.FixedSingle;
            lblASDLoopLevel.Dock = DockStyle.Top;
            lblASDLoopLevel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoopLevel.Location = new Point(0, 0);
            lblASDLoopLevel.Margin = new Padding(4, 0, 4, 0);
            lblASDLoopLevel.Name = "lblASDLoopLevel";
            lblASDLoopLevel.Size = new Size(348, 32);
            lblASDLoopLevel.TabIndex = 111;
            lblASDLoopLevel.Text = "Level1";
            lblASDLoopLevel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer49
            // 
            splitContainer49.Dock = DockStyle.Fill;
            splitContainer49.Location = new Point(0, 0);
            splitContainer49.Margin = new Padding(4, 3, 4, 3);
            splitContainer49.Name = "splitContainer49";
            splitContainer49.Orientation = Orientation.Horizontal;
            // 
            // splitContainer49.Panel1
            // 
            splitContainer49.Panel1.Controls.Add(label16);
            splitContainer49.Panel1.Controls.Add(cmbASDLoopBlockCon);
            splitContainer49.Panel1.Controls.Add(lblASDLoopBlock);
            splitContainer49.Panel1.Controls.Add(txtASDLoopdY);
            splitContainer49.Panel1.Controls.Add(lblASDLoopdY);
            splitContainer49.Panel1.Controls.Add(txtASDLooddX);
            splitContainer49.Panel1.Controls.Add(lblASDLoopBorder);
            splitContainer49.Panel1.Controls.Add(lblASDLoopdX);
            splitContainer49.Panel1.Controls.Add(cmbASDLoopBorderCon);
            // 
            // splitContainer49.Panel2
            // 
            splitContainer49.Panel2.Controls.Add(txtASDLoopColW);
            splitContainer49.Panel2.Controls.Add(chkASDLoopShowGrid);
            splitContainer49.Panel2.Controls.Add(lblFontASDLoop);
            splitContainer49.Panel2.Controls.Add(lblASDLoopColW);
            splitContainer49.Panel2.Controls.Add(txtASDLoopRowH);
            splitContainer49.Panel2.Controls.Add(btnASDLoopFont);
            splitContainer49.Panel2.Controls.Add(lblASDLoopRowHt);
            splitContainer49.Panel2.Controls.Add(btnASDLoopSave);
            splitContainer49.Size = new Size(321, 275);
            splitContainer49.SplitterDistance = 138;
            splitContainer49.SplitterWidth = 5;
            splitContainer49.TabIndex = 0;
            // 
            // label16
            // 
            label16.BackColor = Color.Transparent;
            label16.BorderStyle = BorderStyle.FixedSingle;
            label16.Dock = DockStyle.Top;
            label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label16.Location = new Point(0, 0);
            label16.Margin = new Padding(4, 0, 4, 0);
            label16.Name = "label16";
            label16.Size = new Size(321, 32);
            label16.TabIndex = 112;
            label16.Text = "Connection";
            label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmbASDLoopBlockCon
            // 
            cmbASDLoopBlockCon.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbASDLoopBlockCon.FormattingEnabled = true;
            cmbASDLoopBlockCon.Location = new Point(19, 106);
            cmbASDLoopBlockCon.Margin = new Padding(4, 3, 4, 3);
            cmbASDLoopBlockCon.Name = "cmbASDLoopBlockCon";
            cmbASDLoopBlockCon.Size = new Size(116, 23);
            cmbASDLoopBlockCon.TabIndex = 60;
            // 
            // lblASDLoopBlock
            // 
            lblASDLoopBlock.AutoSize = true;
            lblASDLoopBlock.BackColor = Color.Transparent;
            lblASDLoopBlock.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoopBlock.Location = new Point(22, 88);
            lblASDLoopBlock.Margin = new Padding(4, 0, 4, 0);
            lblASDLoopBlock.Name = "lblASDLoopBlock";
            lblASDLoopBlock.Size = new Size(34, 13);
            lblASDLoopBlock.TabIndex = 59;
            lblASDLoopBlock.Text = "Block";
            lblASDLoopBlock.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtASDLoopdY
            // 
            txtASDLoopdY.Location = new Point(191, 107);
            txtASDLoopdY.Margin = new Padding(4, 3, 4, 3);
            txtASDLoopdY.Name = "txtASDLoopdY";
            txtASDLoopdY.Size = new Size(100, 23);
            txtASDLoopdY.TabIndex = 19;
            txtASDLoopdY.Text = "0";
            txtASDLoopdY.TextAlign = HorizontalAlignment.Center;
            // 
            // lblASDLoopdY
            // 
            lblASDLoopdY.AutoSize = true;
            lblASDLoopdY.BackColor = Color.Transparent;
            lblASDLoopdY.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoopdY.Location = new Point(195, 89);
            lblASDLoopdY.Margin = new Padding(4, 0, 4, 0);
            lblASDLoopdY.Name = "lblASDLoopdY";
            lblASDLoopdY.Size = new Size(20, 13);
            lblASDLoopdY.TabIndex = 18;
            lblASDLoopdY.Text = "dY";
            lblASDLoopdY.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtASDLooddX
            // 
            txtASDLooddX.Location = new Point(191, 59);
            txtASDLooddX.Margin = new Padding(4, 3, 4, 3);
            txtASDLooddX.Name = "txtASDLooddX";
            txtASDLooddX.Size = new Size(100, 23);
            txtASDLooddX.TabIndex = 17;
            txtASDLooddX.Text = "0";
            txtASDLooddX.TextAlign = HorizontalAlignment.Center;
            // 
            // lblASDLoopBorder
            // 
            lblASDLoopBorder.AutoSize = true;
            lblASDLoopBorder.BackColor = Color.Transparent;
            lblASDLoopBorder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoopBorder.Location = new Point(22, 38);
            lblASDLoopBorder.Margin = new Padding(4, 0, 4, 0);
            lblASDLoopBorder.Name = "lblASDLoopBorder";
            lblASDLoopBorder.Size = new Size(38, 13);
            lblASDLoopBorder.TabIndex = 14;
            lblASDLoopBorder.Text = "Border";
            lblASDLoopBorder.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblASDLoopdX
            // 
            lblASDLoopdX.AutoSize = true;
            lblASDLoopdX.BackColor = Color.Transparent;
            lblASDLoopdX.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblASDLoopdX.Location = new Point(195, 40);
            lblASDLoopdX.Margin = new Padding(4, 0, 4, 0);
            lblASDLoopdX.Name = "lblASDLoopdX";
            lblASDLoopdX.Size = new Size(20, 13);
            lblASDLoopdX.TabIndex = 16;
            lblASDLoopdX.Text = "dX";
            lblASDLoopdX.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbASDLoopBorderCon
            // 
            cmbASDLoopBorderCon.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbASDLoopBorderCon.FormattingEnabled = true;
            cmbASDLoopBorderCon.Location = new Point(19, 57);
            cmbASDLoopBorderCon.Margin = new Padding(4, 3, 4, 3);
            cmbASDLoopBorderCon.Name = "cmbASDLoopBorderCon";
            cmbASDLoopBorderCon.Size = new Size(116, 23);
            cmbASDLoopBorderCon.TabIndex = 57;
            // 
            // btnASDLoopFont
            // 
            btnASDLoopFont.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnASDLoopFont.Location = new Point(19, 88);
            btnASDLoopFont.Margin = new Padding(4, 3, 4, 3);
        }
    }
}
