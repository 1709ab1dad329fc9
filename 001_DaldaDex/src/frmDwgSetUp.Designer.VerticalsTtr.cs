/*
 * Lays out the leader-note controls, the Verticals, TTR and Cut-Widths tabs, the type selector and
 * the grid and component menu items, and wires their events. Each tab nests fixed-splitter
 * containers with an owner-drawn tree on the left.
 */
using System;
using DrareRel;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Generics;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Professional.Dialogs;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using Button = System.Windows.Forms.Button;
using Point = System.Drawing.Point;
using TextBox = System.Windows.Forms.TextBox;
using MiviTro.Professional.Exceptions;
using System.Data.SqlClient;


namespace DaldaDex
{
    public partial class frmDwgSetUp : Form
    {
        /// <summary>
        /// The controls must already exist before this runs, because it only sets properties on
        /// existing fields and attaches handlers.
        /// </summary>
        private void InitializeComponentPart8()
        {
            lblLPNdy1.Text = "dy1";
            lblLPNdy1.TextAlign = ContentAlignment.BottomLeft;
            lblLPNdy2.AutoSize = true;
            lblLPNdy2.BackColor = Color.White;
            lblLPNdy2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            lblLPNdy2.Location = new Point(160, 80);
            lblLPNdy2.Margin = new Padding(4, 0, 4, 0);
            lblLPNdy2.Name = "lblLPNdy2";
            lblLPNdy2.Size = new Size(24, 13);
            lblLPNdy2.TabIndex = 5;
            lblLPNdy2.Text = "dy2";
            lblLPNdy2.TextAlign = ContentAlignment.BottomLeft;
            txtLPNdy1.Location = new Point(190, 39);
            txtLPNdy1.Margin = new Padding(4, 3, 4, 3);
            txtLPNdy1.Name = "txtLPNdy1";
            txtLPNdy1.Size = new Size(83, 23);
            txtLPNdy1.TabIndex = 3;
            txtLPNdy1.Text = "1";
            txtLPNdy1.TextAlign = HorizontalAlignment.Center;
            lblLPNdx2.AutoSize = true;
            lblLPNdx2.BackColor = Color.White;
            lblLPNdx2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            lblLPNdx2.Location = new Point(14, 78);
            lblLPNdx2.Margin = new Padding(4, 0, 4, 0);
            lblLPNdx2.Name = "lblLPNdx2";
            lblLPNdx2.Size = new Size(24, 13);
            lblLPNdx2.TabIndex = 4;
            lblLPNdx2.Text = "dx2";
            lblLPNdx2.TextAlign = ContentAlignment.BottomLeft;
            chkLeaderCondt.AutoSize = true;
            chkLeaderCondt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            chkLeaderCondt.Location = new Point(21, 8);
            chkLeaderCondt.Margin = new Padding(4, 3, 4, 3);
            chkLeaderCondt.Name = "chkLeaderCondt";
            chkLeaderCondt.Size = new Size(70, 17);
            chkLeaderCondt.TabIndex = 79;
            chkLeaderCondt.Text = "Condition";
            chkLeaderCondt.UseVisualStyleBackColor = true;
            chkLeaderCondt.CheckedChanged += new EventHandler(chkLeaderCondt_CheckedChanged);
            txtLeaderCondt.Enabled = false;
            txtLeaderCondt.Location = new Point(18, 31);
            txtLeaderCondt.Margin = new Padding(4, 3, 4, 3);
            txtLeaderCondt.Name = "txtLeaderCondt";
            txtLeaderCondt.Size = new Size(112, 23);
            txtLeaderCondt.TabIndex = 80;
            txtLeaderCondt.MouseDoubleClick += new MouseEventHandler(txtLeaderCondt_MouseDoubleClick);
            txtLeaderValue.Location = new Point(215, 31);
            txtLeaderValue.Margin = new Padding(4, 3, 4, 3);
            txtLeaderValue.Name = "txtLeaderValue";
            txtLeaderValue.Size = new Size(92, 23);
            txtLeaderValue.TabIndex = 54;
            txtLeaderValue.Text = "1";
            txtLeaderValue.TextAlign = HorizontalAlignment.Center;
            txtLeaderValue.MouseDoubleClick += new MouseEventHandler(txtLeaderValue_MouseDoubleClick);
            lblFontLeader.AutoSize = true;
            lblFontLeader.BackColor = Color.White;
            lblFontLeader.Location = new Point(16, 66);
            lblFontLeader.Margin = new Padding(4, 0, 4, 0);
            lblFontLeader.Name = "lblFontLeader";
            lblFontLeader.Size = new Size(31, 15);
            lblFontLeader.TabIndex = 77;
            lblFontLeader.Text = "Font";
            lblLeaderValue.AutoSize = true;
            lblLeaderValue.BackColor = Color.White;
            lblLeaderValue.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            lblLeaderValue.Location = new Point(163, 31);
            lblLeaderValue.Margin = new Padding(4, 0, 4, 0);
            lblLeaderValue.Name = "lblLeaderValue";
            lblLeaderValue.Size = new Size(34, 13);
            lblLeaderValue.TabIndex = 78;
            lblLeaderValue.Text = "Value";
            lblLeaderValue.TextAlign = ContentAlignment.BottomLeft;
            btnLPNSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            btnLPNSave.Location = new Point(215, 84);
            btnLPNSave.Margin = new Padding(4, 3, 4, 3);
            btnLPNSave.Name = "btnLPNSave";
            btnLPNSave.Size = new Size(92, 29);
            btnLPNSave.TabIndex = 46;
            btnLPNSave.Text = "Save";
            btnLPNSave.UseVisualStyleBackColor = true;
            btnLPNSave.Click += new EventHandler(btnLPNSave_Click);
            btnLeaderFonts.Location = new Point(15, 84);
            btnLeaderFonts.Margin = new Padding(4, 3, 4, 3);
            btnLeaderFonts.Name = "btnLeaderFonts";
            btnLeaderFonts.Size = new Size(92, 29);
            btnLeaderFonts.TabIndex = 50;
            btnLeaderFonts.Text = "Font";
            btnLeaderFonts.UseVisualStyleBackColor = true;
            btnLeaderFonts.Click += new EventHandler(btnLeaderFonts_Click);
            btnLeaderUpdate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            btnLeaderUpdate.Location = new Point(115, 84);
            btnLeaderUpdate.Margin = new Padding(4, 3, 4, 3);
            btnLeaderUpdate.Name = "btnLeaderUpdate";
            btnLeaderUpdate.Size = new Size(92, 29);
            btnLeaderUpdate.TabIndex = 51;
            btnLeaderUpdate.Text = "Update";
            btnLeaderUpdate.UseVisualStyleBackColor = true;
            btnLeaderUpdate.Click += new EventHandler(btnLeaderUpdate_Click);
            tabVerticals.BackColor = Color.FromArgb(224, 224, 224);
            tabVerticals.BorderStyle = BorderStyle.FixedSingle;
            tabVerticals.Controls.Add(splitContainer31);
            tabVerticals.Location = new Point(4, 44);
            tabVerticals.Margin = new Padding(4, 3, 4, 3);
            tabVerticals.Name = "tabVerticals";
            tabVerticals.Padding = new Padding(4, 3, 4, 3);
            tabVerticals.Size = new Size(1043, 350);
            tabVerticals.TabIndex = 6;
            tabVerticals.Text = "Verticals";
            tabVerticals.UseVisualStyleBackColor = true;
            splitContainer31.BackColor = Color.White;
            splitContainer31.BorderStyle = BorderStyle.FixedSingle;
            splitContainer31.Dock = DockStyle.Fill;
            splitContainer31.FixedPanel = FixedPanel.Panel1;
            splitContainer31.IsSplitterFixed = true;
            splitContainer31.Location = new Point(4, 3);
            splitContainer31.Margin = new Padding(4, 3, 4, 3);
            splitContainer31.Name = "splitContainer31";
            // 
            // splitContainer31.Panel1
            // 
            splitContainer31.Panel1.Controls.Add(TVVerticalsPointNo1);
            splitContainer31.Panel1.Controls.Add(lblVPNPointNo1);
            // 
            // splitContainer31.Panel2
            // 
            splitContainer31.Panel2.Controls.Add(splitContainer32);
            splitContainer31.Size = new Size(1033, 342);
            splitContainer31.SplitterDistance = 350;
            splitContainer31.SplitterWidth = 5;
            splitContainer31.TabIndex = 105;
            TVVerticalsPointNo1.Dock = DockStyle.Fill;
            TVVerticalsPointNo1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVVerticalsPointNo1.HideSelection = false;
            TVVerticalsPointNo1.Location = new Point(0, 32);
            TVVerticalsPointNo1.Margin = new Padding(4, 3, 4, 3);
            TVVerticalsPointNo1.Name = "TVVerticalsPointNo1";
            TVVerticalsPointNo1.Size = new Size(348, 308);
            TVVerticalsPointNo1.TabIndex = 49;
            TVVerticalsPointNo1.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            lblVPNPointNo1.BackColor = Color.White;
            lblVPNPointNo1.BorderStyle = BorderStyle.FixedSingle;
            lblVPNPointNo1.Dock = DockStyle.Top;
            lblVPNPointNo1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            lblVPNPointNo1.Location = new Point(0, 0);
            lblVPNPointNo1.Margin = new Padding(4, 0, 4, 0);
            lblVPNPointNo1.Name = "lblVPNPointNo1";
            lblVPNPointNo1.Size = new Size(348, 32);
            lblVPNPointNo1.TabIndex = 48;
            lblVPNPointNo1.Text = "PointNo1";
            lblVPNPointNo1.TextAlign = ContentAlignment.MiddleCenter;
            splitContainer32.BorderStyle = BorderStyle.FixedSingle;
            splitContainer32.Dock = DockStyle.Fill;
            splitContainer32.FixedPanel = FixedPanel.Panel1;
            splitContainer32.IsSplitterFixed = true;
            splitContainer32.Location = new Point(0, 0);
            splitContainer32.Margin = new Padding(4, 3, 4, 3);
            splitContainer32.Name = "splitContainer32";
            // 
            // splitContainer32.Panel1
            // 
            splitContainer32.Panel1.Controls.Add(splitContainer33);
            // 
            // splitContainer32.Panel2
            // 
            splitContainer32.Panel2.Controls.Add(cmbLineType);
            splitContainer32.Panel2.Controls.Add(btnVerticalNSave);
            splitContainer32.Panel2.Controls.Add(txtVerColor);
            splitContainer32.Panel2.Controls.Add(btnVerticalUpdate);
            splitContainer32.Panel2.Controls.Add(lblLineType);
            splitContainer32.Panel2.Controls.Add(lblFontVerticals);
            splitContainer32.Panel2.Controls.Add(cmbLineWeight);
            splitContainer32.Panel2.Controls.Add(btnVerticalsFonts);
            splitContainer32.Panel2.Controls.Add(lblVerColor);
            splitContainer32.Panel2.Controls.Add(lblVerLineWt);
            splitContainer32.Size = new Size(678, 342);
            splitContainer32.SplitterDistance = 350;
            splitContainer32.SplitterWidth = 5;
            splitContainer32.TabIndex = 0;
            splitContainer33.BorderStyle = BorderStyle.FixedSingle;
            splitContainer33.Dock = DockStyle.Fill;
            splitContainer33.FixedPanel = FixedPanel.Panel1;
            splitContainer33.IsSplitterFixed = true;
            splitContainer33.Location = new Point(0, 0);
            splitContainer33.Margin = new Padding(4, 3, 4, 3);
            splitContainer33.Name = "splitContainer33";
            splitContainer33.Orientation = Orientation.Horizontal;
            // 
            // splitContainer33.Panel1
            // 
            splitContainer33.Panel1.Controls.Add(txtVPNAddText);
            splitContainer33.Panel1.Controls.Add(RBVerticalAddParameter);
            splitContainer33.Panel1.Controls.Add(RBVerticalAddText);
            // 
            // splitContainer33.Panel2
            // 
            splitContainer33.Panel2.Controls.Add(txtVerFixHt);
            splitContainer33.Panel2.Controls.Add(RBVerBotOnly);
            splitContainer33.Panel2.Controls.Add(rbtVerFixHt);
            splitContainer33.Panel2.Controls.Add(RbtVerTopOnly);
            splitContainer33.Panel2.Controls.Add(RBVerFull);
            splitContainer33.Size = new Size(350, 342);
            splitContainer33.SplitterDistance = 153;
            splitContainer33.SplitterWidth = 5;
            splitContainer33.TabIndex = 0;
            cmbLineType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLineType.FormattingEnabled = true;
            cmbLineType.Location = new Point(24, 32);
            cmbLineType.Margin = new Padding(4, 3, 4, 3);
            cmbLineType.Name = "cmbLineType";
            cmbLineType.Size = new Size(198, 23);
            cmbLineType.TabIndex = 98;
            btnVerticalNSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            btnVerticalNSave.Location = new Point(115, 277);
            btnVerticalNSave.Margin = new Padding(4, 3, 4, 3);
            btnVerticalNSave.Name = "btnVerticalNSave";
            btnVerticalNSave.Size = new Size(92, 29);
            btnVerticalNSave.TabIndex = 64;
            btnVerticalNSave.Text = "Save";
            btnVerticalNSave.UseVisualStyleBackColor = true;
            btnVerticalNSave.Click += new EventHandler(btnVerticalNSave_Click);
            txtVerColor.Location = new Point(24, 167);
            txtVerColor.Margin = new Padding(4, 3, 4, 3);
            txtVerColor.Name = "txtVerColor";
            txtVerColor.Size = new Size(198, 23);
            txtVerColor.TabIndex = 104;
            txtVerColor.MouseDoubleClick += new MouseEventHandler(txtVerColor_MouseDoubleClick);
            btnVerticalUpdate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            btnVerticalUpdate.Location = new Point(215, 277);
            btnVerticalUpdate.Margin = new Padding(4, 3, 4, 3);
            btnVerticalUpdate.Name = "btnVerticalUpdate";
            btnVerticalUpdate.Size = new Size(92, 29);
            btnVerticalUpdate.TabIndex = 93;
            btnVerticalUpdate.Text = "Update";
            btnVerticalUpdate.UseVisualStyleBackColor = true;
            btnVerticalUpdate.Click += new EventHandler(btnVerticalUpdate_Click);
            lblLineType.AutoSize = true;
            lblLineType.BackColor = Color.White;
            lblLineType.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            lblLineType.Location = new Point(28, 10);
            lblLineType.Margin = new Padding(4, 0, 4, 0);
            lblLineType.Name = "lblLineType";
            lblLineType.Size = new Size(62, 16);
            lblLineType.TabIndex = 99;
            lblLineType.Text = "Line Type";
            lblLineType.TextAlign = ContentAlignment.BottomLeft;
            cmbLineWeight.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLineWeight.FormattingEnabled = true;
            cmbLineWeight.Location = new Point(24, 99);
            cmbLineWeight.Margin = new Padding(4, 3, 4, 3);
            cmbLineWeight.Name = "cmbLineWeight";
            cmbLineWeight.Size = new Size(198, 23);
            cmbLineWeight.TabIndex = 102;
            lblVerColor.AutoSize = true;
            lblVerColor.BackColor = Color.White;
            lblVerColor.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            lblVerColor.Location = new Point(28, 145);
            lblVerColor.Margin = new Padding(4, 0, 4, 0);
            lblVerColor.Name = "lblVerColor";
            lblVerColor.Size = new Size(37, 16);
            lblVerColor.TabIndex = 100;
            lblVerColor.Text = "Color";
            lblVerColor.TextAlign = ContentAlignment.MiddleLeft;
            lblVerLineWt.AutoSize = true;
            lblVerLineWt.BackColor = Color.White;
            lblVerLineWt.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            lblVerLineWt.Location = new Point(27, 77);
            lblVerLineWt.Margin = new Padding(4, 0, 4, 0);
            lblVerLineWt.Name = "lblVerLineWt";
            lblVerLineWt.Size = new Size(76, 16);
            lblVerLineWt.TabIndex = 103;
            lblVerLineWt.Text = "Line Weight";
            lblVerLineWt.TextAlign = ContentAlignment.BottomLeft;
            tabTTR.BorderStyle = BorderStyle.FixedSingle;
            tabTTR.Controls.Add(splitContainer40);
            tabTTR.Location = new Point(4, 44);
            tabTTR.Margin = new Padding(4, 3, 4, 3);
            tabTTR.Name = "tabTTR";
            tabTTR.Padding = new Padding(4, 3, 4, 3);
            tabTTR.Size = new Size(1043, 350);
            tabTTR.TabIndex = 18;
            tabTTR.Text = "TTR";
            tabTTR.UseVisualStyleBackColor = true;
            splitContainer40.BorderStyle = BorderStyle.FixedSingle;
            splitContainer40.Dock = DockStyle.Fill;
            splitContainer40.FixedPanel = FixedPanel.Panel1;
            splitContainer40.IsSplitterFixed = true;
            splitContainer40.Location = new Point(4, 3);
            splitContainer40.Margin = new Padding(4, 3, 4, 3);
            splitContainer40.Name = "splitContainer40";
            // 
            // splitContainer40.Panel1
            // 
            splitContainer40.Panel1.Controls.Add(TVTTRpointNo1);
            splitContainer40.Panel1.Controls.Add(lblTTR);
            // 
            // splitContainer40.Panel2
            // 
            splitContainer40.Panel2.Controls.Add(splitContainer41);
            splitContainer40.Size = new Size(1033, 342);
            splitContainer40.SplitterDistance = 350;
            splitContainer40.SplitterWidth = 5;
            splitContainer40.TabIndex = 95;
            TVTTRpointNo1.BorderStyle = BorderStyle.FixedSingle;
            TVTTRpointNo1.CheckBoxes = true;
            TVTTRpointNo1.Dock = DockStyle.Fill;
            TVTTRpointNo1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVTTRpointNo1.HideSelection = false;
            TVTTRpointNo1.Location = new Point(0, 32);
            TVTTRpointNo1.Margin = new Padding(4, 3, 4, 3);
            TVTTRpointNo1.Name = "TVTTRpointNo1";
            TVTTRpointNo1.Size = new Size(348, 308);
            TVTTRpointNo1.TabIndex = 84;
            TVTTRpointNo1.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            lblTTR.BackColor = Color.White;
            lblTTR.BorderStyle = BorderStyle.FixedSingle;
            lblTTR.Dock = DockStyle.Top;
            lblTTR.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            lblTTR.Location = new Point(0, 0);
            lblTTR.Margin = new Padding(4, 0, 4, 0);
            lblTTR.Name = "lblTTR";
            lblTTR.Size = new Size(348, 32);
            lblTTR.TabIndex = 83;
            lblTTR.Text = "Point No 1";
            lblTTR.TextAlign = ContentAlignment.MiddleCenter;
            splitContainer41.Dock = DockStyle.Fill;
            splitContainer41.FixedPanel = FixedPanel.Panel1;
            splitContainer41.IsSplitterFixed = true;
            splitContainer41.Location = new Point(0, 0);
            splitContainer41.Margin = new Padding(4, 3, 4, 3);
            splitContainer41.Name = "splitContainer41";
            splitContainer41.Orientation = Orientation.Horizontal;
            // 
            // splitContainer41.Panel1
            // 
            splitContainer41.Panel1.Controls.Add(txtTTRText);
            splitContainer41.Panel1.Controls.Add(lblTTRTextSep);
            // 
            // splitContainer41.Panel2
            // 
            splitContainer41.Panel2.Controls.Add(splitContainer45);
            splitContainer41.Size = new Size(676, 340);
            splitContainer41.SplitterDistance = 105;
            splitContainer41.SplitterWidth = 5;
            splitContainer41.TabIndex = 0;
            txtTTRText.Dock = DockStyle.Fill;
            txtTTRText.Location = new Point(0, 32);
            txtTTRText.Margin = new Padding(4, 3, 4, 3);
            txtTTRText.Multiline = true;
            txtTTRText.Name = "txtTTRText";
            txtTTRText.Size = new Size(676, 73);
            txtTTRText.TabIndex = 94;
            txtTTRText.Text = "--";
            lblTTRTextSep.BackColor = Color.White;
            lblTTRTextSep.BorderStyle = BorderStyle.FixedSingle;
            lblTTRTextSep.Dock = DockStyle.Top;
            lblTTRTextSep.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            lblTTRTextSep.Location = new Point(0, 0);
            lblTTRTextSep.Margin = new Padding(4, 0, 4, 0);
            lblTTRTextSep.Name = "lblTTRTextSep";
            lblTTRTextSep.Size = new Size(676, 32);
            lblTTRTextSep.TabIndex = 93;
            lblTTRTextSep.Text = "Text Seperated by Comma ( , )       Text count should be one less than the number of selected points.";
            lblTTRTextSep.TextAlign = ContentAlignment.MiddleCenter;
            splitContainer45.BorderStyle = BorderStyle.FixedSingle;
            splitContainer45.Dock = DockStyle.Fill;
            splitContainer45.FixedPanel = FixedPanel.Panel1;
            splitContainer45.IsSplitterFixed = true;
            splitContainer45.Location = new Point(0, 0);
            splitContainer45.Margin = new Padding(4, 3, 4, 3);
            splitContainer45.Name = "splitContainer45";
            // 
            // splitContainer45.Panel1
            // 
            splitContainer45.Panel1.Controls.Add(lblTTRLineNo);
            splitContainer45.Panel1.Controls.Add(txtTTRMargin);
            splitContainer45.Panel1.Controls.Add(txtTTRLineNo);
            splitContainer45.Panel1.Controls.Add(lblTTRMargin);
            splitContainer45.Panel1.RightToLeft = RightToLeft.No;
            // 
            // splitContainer45.Panel2
            // 
            splitContainer45.Panel2.Controls.Add(chkTTRCondt);
            splitContainer45.Panel2.Controls.Add(txtTTRCondt);
            splitContainer45.Panel2.Controls.Add(lblFontTTR);
            splitContainer45.Panel2.Controls.Add(btnTTRFont);
            splitContainer45.Panel2.Controls.Add(btnTTRSave);
            splitContainer45.Panel2.Controls.Add(btnTTRUpDate);
            splitContainer45.Panel2.RightToLeft = RightToLeft.No;
            splitContainer45.Size = new Size(676, 230);
            splitContainer45.SplitterDistance = 350;
            splitContainer45.SplitterWidth = 5;
            splitContainer45.TabIndex = 93;
            lblTTRLineNo.AutoSize = true;
            lblTTRLineNo.BackColor = Color.White;
            lblTTRLineNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            lblTTRLineNo.Location = new Point(21, 15);
            lblTTRLineNo.Margin = new Padding(4, 0, 4, 0);
            lblTTRLineNo.Name = "lblTTRLineNo";
            lblTTRLineNo.Size = new Size(44, 13);
            lblTTRLineNo.TabIndex = 85;
            lblTTRLineNo.Text = "Line No";
            lblTTRLineNo.TextAlign = ContentAlignment.BottomLeft;
            txtTTRMargin.Location = new Point(18, 90);
            txtTTRMargin.Margin = new Padding(4, 3, 4, 3);
            txtTTRMargin.Name = "txtTTRMargin";
            txtTTRMargin.Size = new Size(186, 23);
            txtTTRMargin.TabIndex = 88;
            txtTTRMargin.Text = "1.5";
            txtTTRLineNo.Location = new Point(19, 33);
            txtTTRLineNo.Margin = new Padding(4, 3, 4, 3);
            txtTTRLineNo.Name = "txtTTRLineNo";
            txtTTRLineNo.Size = new Size(185, 23);
            txtTTRLineNo.TabIndex = 86;
            txtTTRLineNo.Text = "1";
            lblTTRMargin.AutoSize = true;
            lblTTRMargin.BackColor = Color.White;
            lblTTRMargin.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            lblTTRMargin.Location = new Point(20, 72);
            lblTTRMargin.Margin = new Padding(4, 0, 4, 0);
            lblTTRMargin.Name = "lblTTRMargin";
            lblTTRMargin.Size = new Size(39, 13);
            lblTTRMargin.TabIndex = 87;
            lblTTRMargin.Text = "Margin";
            lblTTRMargin.TextAlign = ContentAlignment.BottomLeft;
            chkTTRCondt.AutoSize = true;
            chkTTRCondt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            chkTTRCondt.Location = new Point(11, 107);
            chkTTRCondt.Margin = new Padding(4, 3, 4, 3);
            chkTTRCondt.Name = "chkTTRCondt";
            chkTTRCondt.Size = new Size(70, 17);
            chkTTRCondt.TabIndex = 94;
            chkTTRCondt.Text = "Condition";
            chkTTRCondt.UseVisualStyleBackColor = true;
            chkTTRCondt.CheckedChanged += new EventHandler(chkTTRCondt_CheckedChanged);
            txtTTRCondt.Enabled = false;
            txtTTRCondt.Location = new Point(8, 130);
            txtTTRCondt.Margin = new Padding(4, 3, 4, 3);
            txtTTRCondt.Name = "txtTTRCondt";
            txtTTRCondt.Size = new Size(112, 23);
            txtTTRCondt.TabIndex = 95;
            txtTTRCondt.MouseDoubleClick += new MouseEventHandler(txtTTRCondt_MouseDoubleClick);
            lblFontTTR.AutoSize = true;
            lblFontTTR.Location = new Point(14, 166);
            lblFontTTR.Margin = new Padding(4, 0, 4, 0);
            lblFontTTR.Name = "lblFontTTR";
            lblFontTTR.Size = new Size(31, 15);
            lblFontTTR.TabIndex = 93;
            lblFontTTR.Text = "Font";
            btnTTRFont.Location = new Point(8, 182);
            btnTTRFont.Margin = new Padding(4, 3, 4, 3);
            btnTTRFont.Name = "btnTTRFont";
            btnTTRFont.Size = new Size(92, 29);
            btnTTRFont.TabIndex = 90;
            btnTTRFont.Text = "Font";
            btnTTRFont.UseVisualStyleBackColor = true;
            btnTTRFont.Click += new EventHandler(btnTTRFont_Click);
            btnTTRSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            btnTTRSave.Location = new Point(106, 181);
            btnTTRSave.Margin = new Padding(4, 3, 4, 3);
            btnTTRSave.Name = "btnTTRSave";
            btnTTRSave.Size = new Size(92, 29);
            btnTTRSave.TabIndex = 89;
            btnTTRSave.Text = "Save";
            btnTTRSave.UseVisualStyleBackColor = true;
            btnTTRSave.Click += new EventHandler(btnTTRSave_Click);
            btnTTRUpDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                0);
            btnTTRUpDate.Location = new Point(205, 181);
            btnTTRUpDate.Margin = new Padding(4, 3, 4, 3);
            btnTTRUpDate.Name = "btnTTRUpDate";
            btnTTRUpDate.Size = new Size(92, 29);
            btnTTRUpDate.TabIndex = 91;
            btnTTRUpDate.Text = "Update";
            btnTTRUpDate.UseVisualStyleBackColor = true;
            btnTTRUpDate.Click += new EventHandler(btnTTRUpDate_Click);
            tabCutWidth.BorderStyle = BorderStyle.FixedSingle;
            tabCutWidth.Controls.Add(splitContainer61);
            tabCutWidth.Location = new Point(4, 44);
            tabCutWidth.Margin = new Padding(4, 3, 4, 3);
            tabCutWidth.Name = "tabCutWidth";
            tabCutWidth.Padding = new Padding(4, 3, 4, 3);
            tabCutWidth.Size = new Size(1043, 350);
            tabCutWidth.TabIndex = 19;
            tabCutWidth.Text = "Cut-Widths";
            tabCutWidth.UseVisualStyleBackColor = true;
            splitContainer61.BorderStyle = BorderStyle.FixedSingle;
            splitContainer61.Dock = DockStyle.Fill;
            splitContainer61.FixedPanel = FixedPanel.Panel1;
            splitContainer61.IsSplitterFixed = true;
            splitContainer61.Location = new Point(4, 3);
            splitContainer61.Margin = new Padding(4, 3, 4, 3);
            splitContainer61.Name = "splitContainer61";
            // 
            // splitContainer61.Panel1
            // 
            splitContainer61.Panel1.Controls.Add(TVCutWidthLv1);
            splitContainer61.Panel1.Controls.Add(label20);
            // 
            // splitContainer61.Panel2
            // 
            splitContainer61.Panel2.Controls.Add(splitContainer62);
            splitContainer61.Size = new Size(1033, 342);
            splitContainer61.SplitterDistance = 352;
            splitContainer61.SplitterWidth = 5;
            splitContainer61.TabIndex = 1;
            TVCutWidthLv1.Dock = DockStyle.Fill;
            TVCutWidthLv1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVCutWidthLv1.HideSelection = false;
            TVCutWidthLv1.Location = new Point(0, 32);
            TVCutWidthLv1.Margin = new Padding(4, 3, 4, 3);
            TVCutWidthLv1.Name = "TVCutWidthLv1";
            TVCutWidthLv1.Size = new Size(350, 308);
            TVCutWidthLv1.TabIndex = 92;
            TVCutWidthLv1.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            label20.BackColor = Color.White;
            label20.BorderStyle = BorderStyle.FixedSingle;
            label20.Dock = DockStyle.Top;
            label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            label20.Location = new Point(0, 0);
            label20.Margin = new Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new Size(350, 32);
            label20.TabIndex = 93;
            label20.Text = "Level1";
            label20.TextAlign = ContentAlignment.MiddleCenter;
            splitContainer62.BorderStyle = BorderStyle.FixedSingle;
            splitContainer62.Dock = DockStyle.Fill;
            splitContainer62.FixedPanel = FixedPanel.Panel1;
            splitContainer62.IsSplitterFixed = true;
            splitContainer62.Location = new Point(0, 0);
            splitContainer62.Margin = new Padding(4, 3, 4, 3);
            splitContainer62.Name = "splitContainer62";
            // 
            // splitContainer62.Panel1
            // 
            splitContainer62.Panel1.Controls.Add(TVCutWidthLv2);
            splitContainer62.Panel1.Controls.Add(label21);
            // 
            // splitContainer62.Panel2
            // 
            splitContainer62.Panel2.Controls.Add(btnCutWidthSave);
            splitContainer62.Panel2.Controls.Add(btnCutWidthFont);
            splitContainer62.Panel2.Controls.Add(lblCutWidthFont);
            splitContainer62.Panel2.Controls.Add(txtCutWidthMargin);
            splitContainer62.Panel2.Controls.Add(label22);
            splitContainer62.Size = new Size(676, 342);
            splitContainer62.SplitterDistance = 355;
            splitContainer62.SplitterWidth = 5;
            splitContainer62.TabIndex = 0;
            TVCutWidthLv2.Dock = DockStyle.Fill;
            TVCutWidthLv2.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVCutWidthLv2.HideSelection = false;
            TVCutWidthLv2.Location = new Point(0, 32);
            TVCutWidthLv2.Margin = new Padding(4, 3, 4, 3);
            TVCutWidthLv2.Name = "TVCutWidthLv2";
            TVCutWidthLv2.Size = new Size(353, 308);
            TVCutWidthLv2.TabIndex = 103;
            TVCutWidthLv2.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            label21.BackColor = Color.White;
            label21.BorderStyle = BorderStyle.FixedSingle;
            label21.Dock = DockStyle.Top;
            label21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            label21.Location = new Point(0, 0);
            label21.Margin = new Padding(4, 0, 4, 0);
            label21.Name = "label21";
            label21.Size = new Size(353, 32);
            label21.TabIndex = 104;
            label21.Text = "Level2";
            label21.TextAlign = ContentAlignment.MiddleCenter;
            btnCutWidthSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            btnCutWidthSave.Location = new Point(120, 295);
            btnCutWidthSave.Margin = new Padding(4, 3, 4, 3);
            btnCutWidthSave.Name = "btnCutWidthSave";
            btnCutWidthSave.Size = new Size(92, 29);
            btnCutWidthSave.TabIndex = 109;
            btnCutWidthSave.Text = "Save";
            btnCutWidthSave.UseVisualStyleBackColor = true;
            btnCutWidthSave.Click += new EventHandler(btnCutWidthSave_Click);
            btnCutWidthFont.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            btnCutWidthFont.Location = new Point(20, 295);
            btnCutWidthFont.Margin = new Padding(4, 3, 4, 3);
            btnCutWidthFont.Name = "btnCutWidthFont";
            btnCutWidthFont.Size = new Size(92, 29);
            btnCutWidthFont.TabIndex = 107;
            btnCutWidthFont.Text = "Font";
            btnCutWidthFont.UseVisualStyleBackColor = true;
            btnCutWidthFont.Click += new EventHandler(btnCutWidthFont_Click);
            lblCutWidthFont.AutoSize = true;
            lblCutWidthFont.Location = new Point(36, 69);
            lblCutWidthFont.Margin = new Padding(4, 0, 4, 0);
            lblCutWidthFont.Name = "lblCutWidthFont";
            lblCutWidthFont.Size = new Size(12, 15);
            lblCutWidthFont.TabIndex = 108;
            lblCutWidthFont.Text = "-";
            txtCutWidthMargin.Location = new Point(34, 32);
            txtCutWidthMargin.Margin = new Padding(4, 3, 4, 3);
            txtCutWidthMargin.Name = "txtCutWidthMargin";
            txtCutWidthMargin.Size = new Size(116, 23);
            txtCutWidthMargin.TabIndex = 64;
            txtCutWidthMargin.Text = "0";
            label22.AutoSize = true;
            label22.BackColor = Color.White;
            label22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            label22.Location = new Point(36, 15);
            label22.Margin = new Padding(4, 0, 4, 0);
            label22.Name = "label22";
            label22.Size = new Size(99, 13);
            label22.TabIndex = 63;
            label22.Text = "Margin ( From Top )";
            label22.TextAlign = ContentAlignment.BottomLeft;
            CmbType.Dock = DockStyle.Bottom;
            CmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbType.FormattingEnabled = true;
            CmbType.Location = new Point(0, 40);
            CmbType.Margin = new Padding(4, 3, 4, 3);
            CmbType.Name = "CmbType";
            CmbType.Size = new Size(298, 23);
            CmbType.TabIndex = 60;
            CmbType.SelectedIndexChanged += new EventHandler(CmbType_SelectedIndexChanged);
            lblType.BackColor = Color.White;
            lblType.BorderStyle = BorderStyle.FixedSingle;
            lblType.Dock = DockStyle.Top;
            lblType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            lblType.Location = new Point(0, 0);
            lblType.Margin = new Padding(4, 0, 4, 0);
            lblType.Name = "lblType";
            lblType.Padding = new Padding(6);
            lblType.Size = new Size(298, 32);
            lblType.TabIndex = 59;
            lblType.Text = "Types";
            lblType.TextAlign = ContentAlignment.MiddleCenter;
            MSCompDBTk.Name = "MSCompDBTk";
            MSCompDBTk.Size = new Size(195, 22);
            MSCompDBTk.Text = "Data Block Thickness";
            MSCompDBTk.Click += new EventHandler(mnuCompDBTk_Click);
            MSCompDBArea.Name = "MSCompDBArea";
            MSCompDBArea.Size = new Size(195, 22);
            MSCompDBArea.Text = "Data Block Area ";
            MSCompDBArea.Click += new EventHandler(mnuCompDBArea_Click);
            MSInsertRow.Name = "MSInsertRow";
            MSInsertRow.Size = new Size(238, 22);
            MSInsertRow.Text = "Insert Row";
            MSInsertRow.Click += new EventHandler(MSInsertRow_Click);
            MSDeleteCol.Name = "MSDeleteCol";
            MSDeleteCol.Size = new Size(238, 22);
            MSDeleteCol.Text = "Delete Col";
            MSDeleteCol.Click += new EventHandler(MSDeleteCol_Click);
            MSInsertCol.Name = "MSInsertCol";
            MSInsertCol.Size = new Size(238, 22);
            MSInsertCol.Text = "Insert Col";
            MSInsertCol.Click += new EventHandler(MSInsertCol_Click);
            MSDeleteRow.Name = "MSDeleteRow";
            MSDeleteRow.Size = new Size(238, 22);
            MSDeleteRow.Text = "Delete Row";
            MSDeleteRow.Click += new EventHandler(MSDeleteRow_Click);
            toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { MSCompDBArea, MSCompDBTk, MSCompLeadersFillEmb });
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(88, 20);
            toolStripMenuItem1.Text = "Components";
            MSCompLeadersFillEmb.Name = "MSCompLeadersFillEmb";
            MSCompLeadersFillEmb.Size = new Size(195, 22);
            MSCompLeadersFillEmb.Text = "Leaders Emb Fill Layers";
            MSCompLeadersFillEmb.Click += new EventHandler(MSCompLeadersFillEmb_Click);
            MSDeleteAllBlocksFromSelType.Name = "MSDeleteAllBlocksFromSelType";
            MSDeleteAllBlocksFromSelType.Size = new Size(238, 22);
            MSDeleteAllBlocksFromSelType.Text = "Delete All Blocks From Sel Type";
            MSDeleteAllBlocksFromSelType.Click += new EventHandler(MSDeleteAllBlocksFromSelType_Click);
            MSDeleteSelectedCells.Name = "MSDeleteSelectedCells";
            MSDeleteSelectedCells.Size = new Size(238, 22);
            MSDeleteSelectedCells.Text = "Delete Selected Cells";
            MSDeleteSelectedCells.Click += new EventHandler(MSDeleteSelectedCells_Click);
            MSClearCol.Name = "MSClearCol";
            MSClearCol.Size = new Size(238, 22);
            MSClearCol.Text = "Clear Col";
            MSClearCol.Click += new EventHandler(MSClearCol_Click);
            MSDeleteSelBlockFromSelType.Name = "MSDeleteSelBlockFromSelType";
            MSDeleteSelBlockFromSelType.Size = new Size(238, 22);
            MSDeleteSelBlockFromSelType.Text = "Delete Sel Block From Sel Type";
            MSDeleteSelBlockFromSelType.Click += new EventHandler(MSDeleteSelBlockFromSelType_Click);
            MSClearRow.Name = "MSClearRow";
            MSClearRow.Size = new Size(238, 22);
            MSClearRow.Text = "Clear Row";
            MSClearRow.Click += new EventHandler(MSClearRow_Click);
        }
    }
}
