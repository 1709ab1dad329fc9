using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
public partial class frmDwgSetUp : Form
{
    private void InitializeComponentPart5() {
        VDFCHatch.Size = new Size(312, 90);
        VDFCHatch.TabIndex = 112;
        // 
        // splitContainer25
        // 
        splitContainer25.BorderStyle = BorderStyle.FixedSingle;
        splitContainer25.Dock = DockStyle.Fill;
        splitContainer25.FixedPanel = FixedPanel.Panel1;
        splitContainer25.IsSplitterFixed = true;
        splitContainer25.Location = new Point(0, 0);
        splitContainer25.Margin = new Padding(4, 3, 4, 3);
        splitContainer25.Name = "splitContainer25";
        // 
        // splitContainer25.Panel1
        // 
        splitContainer25.Panel1.Controls.Add(RBHatchBoth);
        splitContainer25.Panel1.Controls.Add(RBHatchHigh);
        splitContainer25.Panel1.Controls.Add(RBHatchLow);
        // 
        // splitContainer25.Panel2
        // 
        splitContainer25.Panel2.Controls.Add(splitContainer26);
        splitContainer25.Size = new Size(1033, 118);
        splitContainer25.SplitterDistance = 268;
        splitContainer25.SplitterWidth = 5;
        splitContainer25.TabIndex = 0;
        // 
        // RBHatchBoth
        // 
        RBHatchBoth.AutoSize = true;
        RBHatchBoth.Checked = true;
        RBHatchBoth.Location = new Point(177, 23);
        RBHatchBoth.Margin = new Padding(4, 3, 4, 3);
        RBHatchBoth.Name = "RBHatchBoth";
        RBHatchBoth.Size = new Size(50, 19);
        RBHatchBoth.TabIndex = 109;
        RBHatchBoth.TabStop = true;
        RBHatchBoth.Text = "Both";
        RBHatchBoth.UseVisualStyleBackColor = true;
        // 
        // RBHatchHigh
        // 
        RBHatchHigh.AutoSize = true;
        RBHatchHigh.Location = new Point(14, 23);
        RBHatchHigh.Margin = new Padding(4, 3, 4, 3);
        RBHatchHigh.Name = "RBHatchHigh";
        RBHatchHigh.Size = new Size(51, 19);
        RBHatchHigh.TabIndex = 108;
        RBHatchHigh.Text = "High";
        RBHatchHigh.UseVisualStyleBackColor = true;
        // 
        // RBHatchLow
        // 
        RBHatchLow.AutoSize = true;
        RBHatchLow.Location = new Point(96, 23);
        RBHatchLow.Margin = new Padding(4, 3, 4, 3);
        RBHatchLow.Name = "RBHatchLow";
        RBHatchLow.Size = new Size(47, 19);
        RBHatchLow.TabIndex = 109;
        RBHatchLow.Text = "Low";
        RBHatchLow.UseVisualStyleBackColor = true;
        // 
        // splitContainer26
        // 
        splitContainer26.BorderStyle = BorderStyle.FixedSingle;
        splitContainer26.Dock = DockStyle.Fill;
        splitContainer26.FixedPanel = FixedPanel.Panel1;
        splitContainer26.IsSplitterFixed = true;
        splitContainer26.Location = new Point(0, 0);
        splitContainer26.Margin = new Padding(4, 3, 4, 3);
        splitContainer26.Name = "splitContainer26";
        // 
        // splitContainer26.Panel1
        // 
        splitContainer26.Panel1.Controls.Add(RBHatchLR);
        splitContainer26.Panel1.Controls.Add(RBHatchSeq);
        // 
        // splitContainer26.Panel2
        // 
        splitContainer26.Panel2.Controls.Add(chkHatchCondt);
        splitContainer26.Panel2.Controls.Add(btnHatchSave);
        splitContainer26.Panel2.Controls.Add(txtHatchCondt);
        splitContainer26.Panel2.Controls.Add(txtHatchColor);
        splitContainer26.Panel2.Controls.Add(lblLevelColor);
        splitContainer26.Panel2.Controls.Add(txtHatchAngle);
        splitContainer26.Panel2.Controls.Add(lblScale);
        splitContainer26.Panel2.Controls.Add(txtHatchScale);
        splitContainer26.Panel2.Controls.Add(lblAngle);
        splitContainer26.Size = new Size(760, 118);
        splitContainer26.SplitterDistance = 296;
        splitContainer26.SplitterWidth = 5;
        splitContainer26.TabIndex = 0;
        // 
        // RBHatchLR
        // 
        RBHatchLR.AutoSize = true;
        RBHatchLR.Location = new Point(141, 23);
        RBHatchLR.Margin = new Padding(4, 3, 4, 3);
        RBHatchLR.Name = "RBHatchLR";
        RBHatchLR.Size = new Size(97, 19);
        RBHatchLR.TabIndex = 108;
        RBHatchLR.Text = "Bet Two Lines";
        RBHatchLR.UseVisualStyleBackColor = true;
        RBHatchLR.CheckedChanged += RBHatchLR_CheckedChanged;
        // 
        // RBHatchSeq
        // 
        RBHatchSeq.AutoSize = true;
        RBHatchSeq.Checked = true;
        RBHatchSeq.Location = new Point(18, 23);
        RBHatchSeq.Margin = new Padding(4, 3, 4, 3);
        RBHatchSeq.Name = "RBHatchSeq";
        RBHatchSeq.Size = new Size(96, 19);
        RBHatchSeq.TabIndex = 109;
        RBHatchSeq.TabStop = true;
        RBHatchSeq.Text = "Closed Loops";
        RBHatchSeq.UseVisualStyleBackColor = true;
        RBHatchSeq.CheckedChanged += RBHatchSeq_CheckedChanged;
        // 
        // chkHatchCondt
        // 
        chkHatchCondt.AutoSize = true;
        chkHatchCondt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        chkHatchCondt.Location = new Point(27, 9);
        chkHatchCondt.Margin = new Padding(4, 3, 4, 3);
        chkHatchCondt.Name = "chkHatchCondt";
        chkHatchCondt.Size = new Size(70, 17);
        chkHatchCondt.TabIndex = 110;
        chkHatchCondt.Text = "Condition";
        chkHatchCondt.UseVisualStyleBackColor = true;
        chkHatchCondt.CheckedChanged += chkHatchCondt_CheckedChanged;
        // 
        // btnHatchSave
        // 
        btnHatchSave.Location = new Point(339, 46);
        btnHatchSave.Margin = new Padding(4, 3, 4, 3);
        btnHatchSave.Name = "btnHatchSave";
        btnHatchSave.Size = new Size(91, 28);
        btnHatchSave.TabIndex = 99;
        btnHatchSave.Text = "Save";
        btnHatchSave.UseVisualStyleBackColor = true;
        btnHatchSave.Click += btnHatchSave_Click;
        // 
        // txtHatchCondt
        // 
        txtHatchCondt.Enabled = false;
        txtHatchCondt.Location = new Point(125, 6);
        txtHatchCondt.Margin = new Padding(4, 3, 4, 3);
        txtHatchCondt.Name = "txtHatchCondt";
        txtHatchCondt.Size = new Size(188, 23);
        txtHatchCondt.TabIndex = 111;
        txtHatchCondt.MouseDoubleClick += txtHatchCondt_MouseDoubleClick;
        // 
        // txtHatchColor
        // 
        txtHatchColor.Location = new Point(223, 50);
        txtHatchColor.Margin = new Padding(4, 3, 4, 3);
        txtHatchColor.Name = "txtHatchColor";
        txtHatchColor.Size = new Size(90, 23);
        txtHatchColor.TabIndex = 113;
        txtHatchColor.Visible = false;
        txtHatchColor.MouseDoubleClick += txtHatchColor_MouseDoubleClick;
        // 
        // lblLevelColor
        // 
        lblLevelColor.AutoSize = true;
        lblLevelColor.BackColor = Color.White;
        lblLevelColor.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblLevelColor.Location = new Point(227, 32);
        lblLevelColor.Margin = new Padding(4, 0, 4, 0);
        lblLevelColor.Name = "lblLevelColor";
        lblLevelColor.Size = new Size(31, 13);
        lblLevelColor.TabIndex = 109;
        lblLevelColor.Text = "Color";
        lblLevelColor.TextAlign = ContentAlignment.BottomLeft;
        lblLevelColor.Visible = false;
        // 
        // txtHatchAngle
        // 
        txtHatchAngle.Location = new Point(125, 51);
        txtHatchAngle.Margin = new Padding(4, 3, 4, 3);
        txtHatchAngle.Name = "txtHatchAngle";
        txtHatchAngle.Size = new Size(90, 23);
        txtHatchAngle.TabIndex = 98;
        txtHatchAngle.Text = "0";
        txtHatchAngle.TextChanged += txtHatchAngle_TextChanged;
        // 
        // lblScale
        // 
        lblScale.AutoSize = true;
        lblScale.BackColor = Color.White;
        lblScale.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblScale.Location = new Point(30, 33);
        lblScale.Margin = new Padding(4, 0, 4, 0);
        lblScale.Name = "lblScale";
        lblScale.Size = new Size(34, 13);
        lblScale.TabIndex = 95;
        lblScale.Text = "Scale";
        lblScale.TextAlign = ContentAlignment.BottomLeft;
        // 
        // txtHatchScale
        // 
        txtHatchScale.Location = new Point(27, 51);
        txtHatchScale.Margin = new Padding(4, 3, 4, 3);
        txtHatchScale.Name = "txtHatchScale";
        txtHatchScale.Size = new Size(90, 23);
        txtHatchScale.TabIndex = 96;
        txtHatchScale.Text = "1";
        txtHatchScale.TextChanged += txtHatchScale_TextChanged;
        // 
        // lblAngle
        // 
        lblAngle.AutoSize = true;
        lblAngle.BackColor = Color.White;
        lblAngle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblAngle.Location = new Point(129, 33);
        lblAngle.Margin = new Padding(4, 0, 4, 0);
        lblAngle.Name = "lblAngle";
        lblAngle.Size = new Size(34, 13);
        lblAngle.TabIndex = 97;
        lblAngle.Text = "Angle";
        lblAngle.TextAlign = ContentAlignment.BottomLeft;
        // 
        // tabBlocks
        // 
        tabBlocks.BackColor = Color.Transparent;
        tabBlocks.BorderStyle = BorderStyle.FixedSingle;
        tabBlocks.Controls.Add(splitContainer38);
        tabBlocks.Location = new Point(4, 44);
        tabBlocks.Margin = new Padding(4, 3, 4, 3);
        tabBlocks.Name = "tabBlocks";
        tabBlocks.Padding = new Padding(4, 3, 4, 3);
        tabBlocks.Size = new Size(1043, 350);
        tabBlocks.TabIndex = 15;
        tabBlocks.Text = "Blocks";
        tabBlocks.UseVisualStyleBackColor = true;
        // 
        // splitContainer38
        // 
        splitContainer38.BorderStyle = BorderStyle.FixedSingle;
        splitContainer38.Dock = DockStyle.Fill;
        splitContainer38.FixedPanel = FixedPanel.Panel1;
        splitContainer38.IsSplitterFixed = true;
        splitContainer38.Location = new Point(4, 3);
        splitContainer38.Margin = new Padding(4, 3, 4, 3);
        splitContainer38.Name = "splitContainer38";
        // 
        // splitContainer38.Panel1
        // 
        splitContainer38.Panel1.Controls.Add(lstBlocks);
        splitContainer38.Panel1.Controls.Add(lblBlocks);
        // 
        // splitContainer38.Panel2
        // 
        splitContainer38.Panel2.Controls.Add(splitContainer39);
        splitContainer38.Size = new Size(1033, 342);
        splitContainer38.SplitterDistance = 300;
        splitContainer38.SplitterWidth = 5;
        splitContainer38.TabIndex = 72;
        // 
        // splitContainer39
        // 
        splitContainer39.BorderStyle = BorderStyle.FixedSingle;
        splitContainer39.Dock = DockStyle.Fill;
        splitContainer39.FixedPanel = FixedPanel.Panel1;
        splitContainer39.IsSplitterFixed = true;
        splitContainer39.Location = new Point(0, 0);
        splitContainer39.Margin = new Padding(4, 3, 4, 3);
        splitContainer39.Name = "splitContainer39";
        // 
        // splitContainer39.Panel1
        // 
        splitContainer39.Panel1.Controls.Add(splitContainer59);
        splitContainer39.Panel1.Controls.Add(label14);
        // 
        // splitContainer39.Panel2
        // 
        splitContainer39.Panel2.Controls.Add(chkBlockCondt);
        splitContainer39.Panel2.Controls.Add(txtBlockCondt);
        splitContainer39.Panel2.Controls.Add(btnBlockSave);
        splitContainer39.Size = new Size(728, 342);
        splitContainer39.SplitterDistance = 300;
        splitContainer39.SplitterWidth = 5;
        splitContainer39.TabIndex = 0;
        // 
        // splitContainer59
        // 
        splitContainer59.BorderStyle = BorderStyle.FixedSingle;
        splitContainer59.Dock = DockStyle.Fill;
        splitContainer59.FixedPanel = FixedPanel.Panel1;
        splitContainer59.IsSplitterFixed = true;
        splitContainer59.Location = new Point(0, 32);
        splitContainer59.Margin = new Padding(4, 3, 4, 3);
        splitContainer59.Name = "splitContainer59";
        splitContainer59.Orientation = Orientation.Horizontal;
        // 
        // splitContainer59.Panel1
        // 
        splitContainer59.Panel1.Controls.Add(lblBlockBorder);
        splitContainer59.Panel1.Controls.Add(txtBlockdY);
        splitContainer59.Panel1.Controls.Add(lblBlockdX);
        splitContainer59.Panel1.Controls.Add(lblBlockdY);
        splitContainer59.Panel1.Controls.Add(CmbBlockBorderConnection);
        splitContainer59.Panel1.Controls.Add(txtBlockdX);
        // 
        // splitContainer59.Panel2
        // 
        splitContainer59.Panel2.Controls.Add(txtBlockRotationAngle);
        splitContainer59.Panel2.Controls.Add(lblBlockXScale);
        splitContainer59.Panel2.Controls.Add(txtBlockXScale);
        splitContainer59.Panel2.Controls.Add(txtBlockYScale);
        splitContainer59.Panel2.Controls.Add(lblBlockYScale);
        splitContainer59.Panel2.Controls.Add(lblBlockRotationAngle);
        splitContainer59.Size = new Size(300, 310);
        splitContainer59.SplitterDistance = 80;
        splitContainer59.SplitterWidth = 5;
        splitContainer59.TabIndex = 67;
        // 
        // label14
        // 
        label14.BackColor = Color.White;
        label14.BorderStyle = BorderStyle.FixedSingle;
        label14.Dock = DockStyle.Top;
        label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label14.Location = new Point(0, 0);
        label14.Margin = new Padding(4, 0, 4, 0);
        label14.Name = "label14";
        label14.Size = new Size(300, 32);
        label14.TabIndex = 66;
        label14.Text = "Connection";
        label14.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // chkBlockCondt
        // 
        chkBlockCondt.AutoSize = true;
        chkBlockCondt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        chkBlockCondt.Location = new Point(17, 232);
        chkBlockCondt.Margin = new Padding(4, 3, 4, 3);
        chkBlockCondt.Name = "chkBlockCondt";
        chkBlockCondt.Size = new Size(70, 17);
        chkBlockCondt.TabIndex = 81;
        chkBlockCondt.Text = "Condition";
        chkBlockCondt.UseVisualStyleBackColor = true;
        chkBlockCondt.CheckedChanged += chkBlockCondt_CheckedChanged;
        // 
        // txtBlockCondt
        // 
        txtBlockCondt.Enabled = false;
        txtBlockCondt.Location = new Point(14, 255);
        txtBlockCondt.Margin = new Padding(4, 3, 4, 3);
        txtBlockCondt.Name = "txtBlockCondt";
        txtBlockCondt.Size = new Size(112, 23);
        txtBlockCondt.TabIndex = 82;
        txtBlockCondt.MouseDoubleClick += txtBlockCondt_MouseDoubleClick;
        // 
        // txtParamMF
        // 
        this.txtParamMF.Location = new Point(38, 91);
        this.txtParamMF.Margin = new Padding(4, 3, 4, 3);
        this.txtParamMF.Name = "txtParamMF";
        this.txtParamMF.Size = new Size(116, 23);
        this.txtParamMF.TabIndex = 70;
        this.txtParamMF.Text = "1";
        // 
        // txtParameter
        // 
        txtParameter.Location = new Point(38, 36);
        txtParameter.Margin = new Padding(4, 3, 4, 3);
        txtParameter.Name = "txtParameter";
        txtParameter.Size = new Size(116, 23);
        txtParameter.TabIndex = 68;
        txtParameter.MouseDoubleClick += txtParameter_MouseDoubleClick;
        // 
        // lblVARMulFactor
        // 
        lblVARMulFactor.AutoSize = true;
        lblVARMulFactor.BackColor = Color.White;
        lblVARMulFactor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblVARMulFactor.Location = new Point(42, 74);
        lblVARMulFactor.Margin = new Padding(4, 0, 4, 0);
        lblVARMulFactor.Name = "lblVARMulFactor";
        lblVARMulFactor.Size = new Size(57, 13);
        lblVARMulFactor.TabIndex = 69;
        lblVARMulFactor.Text = "Mul Factor";
        lblVARMulFactor.TextAlign = ContentAlignment.BottomLeft;
        // 
        // lblVarType
        // 
        lblVarType.AutoSize = true;
        lblVarType.BackColor = Color.White;
        lblVarType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblVarType.Location = new Point(42, 18);
        lblVarType.Margin = new Padding(4, 0, 4, 0);
        lblVarType.Name = "lblVarType";
        lblVarType.Size = new Size(55, 13);
        lblVarType.TabIndex = 64;
        lblVarType.Text = "Parameter";
        lblVarType.TextAlign = ContentAlignment.BottomLeft;
        // 
        // txtParamdy
        // 
        this.txtParamdy.Location = new Point(38, 262);
        this.txtParamdy.Margin = new Padding(4, 3, 4, 3);
        this.txtParamdy.Name = "txtParamdy";
        this.txtParamdy.Size = new Size(116, 23);
        this.txtParamdy.TabIndex = 3;
        this.txtParamdy.Text = "0";
        this.txtParamdy.TextAlign = HorizontalAlignment.Center;
        // 
        // txtParamdx
        // 
        this.txtParamdx.Location = new Point(38, 208);
        this.txtParamdx.Margin = new Padding(4, 3, 4, 3);
        this.txtParamdx.Name = "txtParamdx";
        this.txtParamdx.Size = new Size(116, 23);
        this.txtParamdx.TabIndex = 2;
        this.txtParamdx.Text = "0";
        this.txtParamdx.TextAlign = HorizontalAlignment.Center;
        // 
        // lblvardy
        // 
        this.lblvardy.AutoSize = true;
        this.lblvardy.BackColor = Color.White;
        this.lblvardy.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblvardy.Location = new Point(42, 245);
        this.lblvardy.Margin = new Padding(4, 0, 4, 0);
        this.lblvardy.Name = "lblvardy";
        this.lblvardy.Size = new Size(20, 13);
        this.lblvardy.TabIndex = 1;
        this.lblvardy.Text = "dY";
        this.lblvardy.TextAlign = ContentAlignment.BottomLeft;
        // 
        // lblvardx
        // 
        this.lblvardx.AutoSize = true;
        this.lblvardx.BackColor = Color.White;
        this.lblvardx.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblvardx.Location = new Point(43, 190);
        this.lblvardx.Margin = new Padding(4, 0, 4, 0);
        this.lblvardx.Name = "lblvardx";
        this.lblvardx.Size = new Size(20, 13);
        this.lblvardx.TabIndex = 0;
        this.lblvardx.Text = "dX";
        this.lblvardx.TextAlign = ContentAlignment.BottomLeft;
        // 
        // lblVARConnectToPoint
        // 
        lblVARConnectToPoint.BackColor = Color.White;
        lblVARConnectToPoint.BorderStyle = BorderStyle.FixedSingle;
        lblVARConnectToPoint.Dock = DockStyle.Top;
        lblVARConnectToPoint.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblVARConnectToPoint.Location = new Point(0, 0);
        lblVARConnectToPoint.Margin = new Padding(4, 0, 4, 0);
        lblVARConnectToPoint.Name = "lblVARConnectToPoint";
        lblVARConnectToPoint.Size = new Size(348, 29);
        lblVARConnectToPoint.TabIndex = 63;
        lblVARConnectToPoint.Text = "Connect To Point";
        lblVARConnectToPoint.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // btnParamSave
        // 
        btnParamSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnParamSave.Location = new Point(115, 280);
        btnParamSave.Margin = new Padding(4, 3, 4, 3);
        btnParamSave.Name = "btnParamSave";
        btnParamSave.Size = new Size(92, 29);
        btnParamSave.TabIndex = 88;
        btnParamSave.Text = "Save";
        btnParamSave.UseVisualStyleBackColor = true;
        btnParamSave.Click += btnParamSave_Click;
        // 
        // lblGeneralVerNormalColor
        // 
        lblGeneralVerNormalColor.AutoSize = true;
        lblGeneralVerNormalColor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblGeneralVerNormalColor.Location = new Point(141, 20);
        lblGeneralVerNormalColor.Margin = new Padding(4, 0, 4, 0);
        lblGeneralVerNormalColor.Name = "lblGeneralVerNormalColor";
        lblGeneralVerNormalColor.Size = new Size(37, 13);
        lblGeneralVerNormalColor.TabIndex = 8;
        lblGeneralVerNormalColor.Text = "Colour";
        lblGeneralVerNormalColor.TextAlign = ContentAlignment.BottomLeft;
        // 
        // ChkGeneralHorHeavy
        // 
        ChkGeneralHorHeavy.AutoSize = true;
        ChkGeneralHorHeavy.Location = new Point(363, 77);
        ChkGeneralHorHeavy.Margin = new Padding(4, 3, 4, 3);
        ChkGeneralHorHeavy.Name = "ChkGeneralHorHeavy";
        ChkGeneralHorHeavy.Size = new Size(15, 14);
        ChkGeneralHorHeavy.TabIndex = 7;
        ChkGeneralHorHeavy.UseVisualStyleBackColor = true;
        // 
        // lblFontGeneral
        // 
        lblFontGeneral.AutoSize = true;
        lblFontGeneral.Location = new Point(14, 264);
        lblFontGeneral.Margin = new Padding(4, 0, 4, 0);
        lblFontGeneral.Name = "lblFontGeneral";
        lblFontGeneral.Size = new Size(31, 15);
        lblFontGeneral.TabIndex = 76;
        lblFontGeneral.Text = "Font";
        // 
        // CHKGeneralVerHeavy
        // 
        CHKGeneralVerHeavy.AutoSize = true;
        CHKGeneralVerHeavy.Location = new Point(105, 77);
        CHKGeneralVerHeavy.Margin = new Padding(4, 3, 4, 3);
        CHKGeneralVerHeavy.Name = "CHKGeneralVerHeavy";
        CHKGeneralVerHeavy.Size = new Size(15, 14);
        CHKGeneralVerHeavy.TabIndex = 7;
        CHKGeneralVerHeavy.UseVisualStyleBackColor = true;
        // 
        // tabParameter
        // 
        tabParameter.BackColor = Color.FromArgb(224, 224, 224);
        tabParameter.BorderStyle = BorderStyle.FixedSingle;
        tabParameter.Controls.Add(splitContainer13);
        tabParameter.Location = new Point(4, 44);
        tabParameter.Margin = new Padding(4, 3, 4, 3);
        tabParameter.Name = "tabParameter";
        tabParameter.Padding = new Padding(4, 3, 4, 3);
        tabParameter.Size = new Size(1043, 350);
        tabParameter.TabIndex = 7;
        tabParameter.Text = "Parameter";
        tabParameter.UseVisualStyleBackColor = true;
        // 
        // splitContainer13
        // 
        splitContainer13.BackColor = Color.White;
        splitContainer13.BorderStyle = BorderStyle.FixedSingle;
        splitContainer13.Dock = DockStyle.Fill;
        splitContainer13.FixedPanel = FixedPanel.Panel1;
        splitContainer13.IsSplitterFixed = true;
        splitContainer13.Location = new Point(4, 3);
        splitContainer13.Margin = new Padding(4, 3, 4, 3);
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
        splitContainer13.Size = new Size(1033, 342);
        splitContainer13.SplitterDistance = 350;
        splitContainer13.SplitterWidth = 5;
        splitContainer13.TabIndex = 100;
        // 
        // splitContainer14
        // 
        splitContainer14.BorderStyle = BorderStyle.FixedSingle;
        splitContainer14.Dock = DockStyle.Fill;
        splitContainer14.FixedPanel = FixedPanel.Panel1;
        splitContainer14.IsSplitterFixed = true;
        splitContainer14.Location = new Point(0, 0);
        splitContainer14.Margin = new Padding(4, 3, 4, 3);
        splitContainer14.Name = "splitContainer14";
        // 
        // splitContainer14.Panel1
        // 
        splitContainer14.Panel1.Controls.Add(this.txtParamdy);
        splitContainer14.Panel1.Controls.Add(this.lblvardy);
        splitContainer14.Panel1.Controls.Add(this.lblvardx);
        splitContainer14.Panel1.Controls.Add(txtParameter);
        splitContainer14.Panel1.Controls.Add(label5);
        splitContainer14.Panel1.Controls.Add(this.txtParamdx);
        splitContainer14.Panel1.Controls.Add(lblVARMulFactor);
        splitContainer14.Panel1.Controls.Add(this.txtParamMF);
        splitContainer14.Panel1.Controls.Add(lblVarType);
        // 
        // splitContainer14.Panel2
        // 
        splitContainer14.Panel2.Controls.Add(btnParamSave);
        splitContainer14.Panel2.Controls.Add(lblFontVariable);
        splitContainer14.Panel2.Controls.Add(btnParamUpdate);
        splitContainer14.Panel2.Controls.Add(btnParamFonts);
        splitContainer14.Size = new Size(678, 342);
        splitContainer14.SplitterDistance = 350;
        splitContainer14.SplitterWidth = 5;
        splitContainer14.TabIndex = 0;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.BackColor = Color.White;
        label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label5.Location = new Point(40, 160);
        label5.Margin = new Padding(4, 0, 4, 0);
        label5.Name = "label5";
        label5.Size = new Size(48, 13);
        label5.TabIndex = 4;
        label5.Text = "Location";
        label5.TextAlign = ContentAlignment.BottomLeft;
        // 
        // btnParamUpdate
        // 
        btnParamUpdate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnParamUpdate.Location = new Point(215, 280);
        btnParamUpdate.Margin = new Padding(4, 3, 4, 3);
        btnParamUpdate.Name = "btnParamUpdate";
        btnParamUpdate.Size = new Size(92, 29);
        btnParamUpdate.TabIndex = 99;
        btnParamUpdate.Text = "Update";
        btnParamUpdate.UseVisualStyleBackColor = true;
        btnParamUpdate.Click += btnParamUpdate_Click;
        // 
        // ChkGeneralHorNormal
        // 
        ChkGeneralHorNormal.AutoSize = true;
        ChkGeneralHorNormal.Location = new Point(362, 20);
        ChkGeneralHorNormal.Margin = new Padding(4, 3, 4, 3);
        ChkGeneralHorNormal.Name = "ChkGeneralHorNormal";
        ChkGeneralHorNormal.Size = new Size(15, 14);
        ChkGeneralHorNormal.TabIndex = 6;
        ChkGeneralHorNormal.UseVisualStyleBackColor = true;
        // 
        // CHKGeneralVerNormal
        // 
        CHKGeneralVerNormal.AutoSize = true;
        CHKGeneralVerNormal.Location = new Point(105, 20);
        CHKGeneralVerNormal.Margin = new Padding(4, 3, 4, 3);
        CHKGeneralVerNormal.Name = "CHKGeneralVerNormal";
        CHKGeneralVerNormal.Size = new Size(15, 14);
        CHKGeneralVerNormal.TabIndex = 6;
        CHKGeneralVerNormal.UseVisualStyleBackColor = true;
        // 
        // txtGeneralHorHeavyColor
        // 
        txtGeneralHorHeavyColor.Location = new Point(396, 96);
        txtGeneralHorHeavyColor.Margin = new Padding(4, 3, 4, 3);
        txtGeneralHorHeavyColor.Name = "txtGeneralHorHeavyColor";
        txtGeneralHorHeavyColor.Size = new Size(116, 23);
        txtGeneralHorHeavyColor.TabIndex = 5;
        txtGeneralHorHeavyColor.MouseDoubleClick += txtVerHeavyColor_MouseDoubleClick;
        // 
        // txtGeneralVHeavyColor
        // 
        txtGeneralVHeavyColor.Location = new Point(139, 96);
        txtGeneralVHeavyColor.Margin = new Padding(4, 3, 4, 3);
        txtGeneralVHeavyColor.Name = "txtGeneralVHeavyColor";
        txtGeneralVHeavyColor.Size = new Size(116, 23);
        txtGeneralVHeavyColor.TabIndex = 5;
        txtGeneralVHeavyColor.MouseDoubleClick += txtHeavyColor_MouseDoubleClick;
        // 
        // txtGeneralHorNormalColor
        // 
        txtGeneralHorNormalColor.Location = new Point(396, 38);
        txtGeneralHorNormalColor.Margin = new Padding(4, 3, 4, 3);
        txtGeneralHorNormalColor.Name = "txtGeneralHorNormalColor";
        txtGeneralHorNormalColor.Size = new Size(116, 23);
        txtGeneralHorNormalColor.TabIndex = 4;
        txtGeneralHorNormalColor.MouseDoubleClick += txtVerNormalColor_MouseDoubleClick;
        // 
        // txtGeneralVerNormalColor
        // 
        txtGeneralVerNormalColor.Location = new Point(139, 38);
        txtGeneralVerNormalColor.Margin = new Padding(4, 3, 4, 3);
        txtGeneralVerNormalColor.Name = "txtGeneralVerNormalColor";
        txtGeneralVerNormalColor.Size = new Size(116, 23);
        txtGeneralVerNormalColor.TabIndex = 4;
        txtGeneralVerNormalColor.MouseDoubleClick += txtNormalColor_MouseDoubleClick;
        // 
        // txtGeneralHorHeavy
        // 
        txtGeneralHorHeavy.Location = new Point(267, 96);
        txtGeneralHorHeavy.Margin = new Padding(4, 3, 4, 3);
        txtGeneralHorHeavy.Name = "txtGeneralHorHeavy";
        txtGeneralHorHeavy.Size = new Size(116, 23);
        txtGeneralHorHeavy.TabIndex = 3;
        txtGeneralHorHeavy.Text = "0";
        // 
        // lblHorHeavyColor
        // 
        lblHorHeavyColor.AutoSize = true;
        lblHorHeavyColor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblHorHeavyColor.Location = new Point(398, 78);
        lblHorHeavyColor.Margin = new Padding(4, 0, 4, 0);
        lblHorHeavyColor.Name = "lblHorHeavyColor";
        lblHorHeavyColor.Size = new Size(37, 13);
        lblHorHeavyColor.TabIndex = 11;
        lblHorHeavyColor.Text = "Colour";
        lblHorHeavyColor.TextAlign = ContentAlignment.BottomLeft;
        // 
        // lblGeneralHorNormalColor
        // 
        lblGeneralHorNormalColor.AutoSize = true;
        lblGeneralHorNormalColor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblGeneralHorNormalColor.Location = new Point(398, 20);
        lblGeneralHorNormalColor.Margin = new Padding(4, 0, 4, 0);
        lblGeneralHorNormalColor.Name = "lblGeneralHorNormalColor";
        lblGeneralHorNormalColor.Size = new Size(37, 13);
        lblGeneralHorNormalColor.TabIndex = 10;
        lblGeneralHorNormalColor.Text = "Colour";
        lblGeneralHorNormalColor.TextAlign = ContentAlignment.BottomLeft;
        // 
        // lblGeneralVerHeavyColor
        // 
        lblGeneralVerHeavyColor.AutoSize = true;
        lblGeneralVerHeavyColor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblGeneralVerHeavyColor.Location = new Point(141, 78);
        lblGeneralVerHeavyColor.Margin = new Padding(4, 0, 4, 0);
        lblGeneralVerHeavyColor.Name = "lblGeneralVerHeavyColor";
        lblGeneralVerHeavyColor.Size = new Size(37, 13);
        lblGeneralVerHeavyColor.TabIndex = 9;
        lblGeneralVerHeavyColor.Text = "Colour";
        lblGeneralVerHeavyColor.TextAlign = ContentAlignment.BottomLeft;
        // 
        // txtGeneralHorNormal
        // 
        txtGeneralHorNormal.Location = new Point(267, 38);
        txtGeneralHorNormal.Margin = new Padding(4, 3, 4, 3);
        txtGeneralHorNormal.Name = "txtGeneralHorNormal";
        txtGeneralHorNormal.Size = new Size(116, 23);
        txtGeneralHorNormal.TabIndex = 2;
        txtGeneralHorNormal.Text = "0";
        // 
        // txtGeneralVHeavy
        // 
        txtGeneralVHeavy.Location = new Point(10, 96);
        txtGeneralVHeavy.Margin = new Padding(4, 3, 4, 3);
        txtGeneralVHeavy.Name = "txtGeneralVHeavy";
        txtGeneralVHeavy.Size = new Size(116, 23);
        txtGeneralVHeavy.TabIndex = 3;
        txtGeneralVHeavy.Text = "0";
        // 
        // lblGeneralVerHeavy
        // 
        lblGeneralVerHeavy.AutoSize = true;
        lblGeneralVerHeavy.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblGeneralVerHeavy.Location = new Point(13, 78);
        lblGeneralVerHeavy.Margin = new Padding(4, 0, 4, 0);
        lblGeneralVerHeavy.Name = "lblGeneralVerHeavy";
        lblGeneralVerHeavy.Size = new Size(57, 13);
        lblGeneralVerHeavy.TabIndex = 1;
        lblGeneralVerHeavy.Text = "Ver Heavy";
        lblGeneralVerHeavy.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // txtGeneralVerNormal
        // 
        txtGeneralVerNormal.Location = new Point(10, 38);
        txtGeneralVerNormal.Margin = new Padding(4, 3, 4, 3);
        txtGeneralVerNormal.Name = "txtGeneralVerNormal";
        txtGeneralVerNormal.Size = new Size(116, 23);
        txtGeneralVerNormal.TabIndex = 2;
        txtGeneralVerNormal.Text = "0";
        // 
        // lblGeneralVerNormal
        // 
        lblGeneralVerNormal.AutoSize = true;
        lblGeneralVerNormal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblGeneralVerNormal.Location = new Point(13, 20);
        lblGeneralVerNormal.Margin = new Padding(4, 0, 4, 0);
        lblGeneralVerNormal.Name = "lblGeneralVerNormal";
        lblGeneralVerNormal.Size = new Size(59, 13);
        lblGeneralVerNormal.TabIndex = 0;
        lblGeneralVerNormal.Text = "Ver Normal";
        lblGeneralVerNormal.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblGeneralHorHeavy
        // 
        lblGeneralHorHeavy.AutoSize = true;
        lblGeneralHorHeavy.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblGeneralHorHeavy.Location = new Point(270, 78);
        lblGeneralHorHeavy.Margin = new Padding(4, 0, 4, 0);
        lblGeneralHorHeavy.Name = "lblGeneralHorHeavy";
        lblGeneralHorHeavy.Size = new Size(58, 13);
        lblGeneralHorHeavy.TabIndex = 1;
        lblGeneralHorHeavy.Text = "Hor Heavy";
        lblGeneralHorHeavy.TextAlign = ContentAlignment.BottomLeft;
        // 
        // lblGeneralHorNormal
        // 
        lblGeneralHorNormal.AutoSize = true;
        lblGeneralHorNormal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblGeneralHorNormal.Location = new Point(270, 20);
        lblGeneralHorNormal.Margin = new Padding(4, 0, 4, 0);
        lblGeneralHorNormal.Name = "lblGeneralHorNormal";
        lblGeneralHorNormal.Size = new Size(60, 13);
        lblGeneralHorNormal.TabIndex = 0;
        lblGeneralHorNormal.Text = "Hor Normal";
        lblGeneralHorNormal.TextAlign = ContentAlignment.BottomLeft;
        // 
        // TC
        // 
        TC.Controls.Add(tabGeneral);
        TC.Controls.Add(tabMargins);
        TC.Controls.Add(tabLinear);
        TC.Controls.Add(tabHorWidth);
        TC.Controls.Add(tabPercentSlope);
        TC.Controls.Add(tabLeader);
        TC.Controls.Add(tabVerticals);
        TC.Controls.Add(tabParameter);
        TC.Controls.Add(tabBottomTextRow);
        TC.Controls.Add(tabDataBlock);
        TC.Controls.Add(tabTrim);
        TC.Controls.Add(tabHatch);
        TC.Controls.Add(tabBlocks);
        TC.Controls.Add(tabAreaSecDetails);
        TC.Controls.Add(tabASDLoops);
        TC.Controls.Add(tabRLChart);
        TC.Controls.Add(tabTTR);
        TC.Controls.Add(tabCutWidth);
        TC.Location = new Point(0, 0);
        TC.Margin = new Padding(4, 3, 4, 3);
        TC.Multiline = true;
        TC.Name = "TC";
        TC.Padding = new Point(20, 3);
        TC.SelectedIndex = 0;
        TC.Size = new Size(1051, 398);
        TC.TabIndex = 62;
        TC.SelectedIndexChanged += TC_SelectedIndexChanged;
        // 
        // tabGeneral
        // 
        tabGeneral.BackColor = Color.Transparent;
        tabGeneral.BorderStyle = BorderStyle.FixedSingle;
        tabGeneral.Controls.Add(splitContainer5);
        tabGeneral.Location = new Point(4, 44);
        tabGeneral.Margin = new Padding(4, 3, 4, 3);
        tabGeneral.Name = "tabGeneral";
        tabGeneral.Padding = new Padding(4, 3, 4, 3);
        tabGeneral.Size = new Size(1043, 350);
        tabGeneral.TabIndex = 8;
        tabGeneral.Text = "General";
        tabGeneral.UseVisualStyleBackColor = true;
        // 
        // splitContainer5
        // 
        splitContainer5.BorderStyle = BorderStyle.FixedSingle;
        splitContainer5.Dock = DockStyle.Fill;
        splitContainer5.FixedPanel = FixedPanel.Panel1;
        splitContainer5.IsSplitterFixed = true;
        splitContainer5.Location = new Point(4, 3);
        splitContainer5.Margin = new Padding(4, 3, 4, 3);
        splitContainer5.Name = "splitContainer5";
        // 
        // splitContainer5.Panel1
        // 
        splitContainer5.Panel1.Controls.Add(splitContainer6);
        // 
        // splitContainer5.Panel2
        // 
        splitContainer5.Panel2.Controls.Add(txtGeneralSideMargin);
        splitContainer5.Panel2.Controls.Add(CHKGeneralShowCL);
        splitContainer5.Panel2.Controls.Add(lblFontGeneral);
        splitContainer5.Panel2.Controls.Add(lblSideMargin);
        splitContainer5.Panel2.Controls.Add(btnGeneralSaveAll);
        splitContainer5.Panel2.Controls.Add(CHKGeneralShowBtrBox);
        splitContainer5.Panel2.Controls.Add(btnGeneralGraphFont);
        splitContainer5.Panel2.Controls.Add(CHKGeneralShowBorder);
        splitContainer5.Panel2.Controls.Add(btnGeneralSetDefault);
        splitContainer5.Size = new Size(1033, 342);
        splitContainer5.SplitterDistance = 700;
        splitContainer5.SplitterWidth = 5;
        splitContainer5.TabIndex = 77;
        // 
        // splitContainer6
        // 
        splitContainer6.BorderStyle = BorderStyle.FixedSingle;
        splitContainer6.Dock = DockStyle.Fill;
        splitContainer6.FixedPanel = FixedPanel.Panel1;
        splitContainer6.IsSplitterFixed = true;
        splitContainer6.Location = new Point(0, 0);
    }
}
}
