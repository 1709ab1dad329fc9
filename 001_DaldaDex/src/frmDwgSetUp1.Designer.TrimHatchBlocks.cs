/*
 * Sets layout, text and event wiring for the Trim, Hatch and Blocks tab controls and nests them in
 * split containers; every control field must already be constructed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using MiviTro.Serialize;
using MiviTro.Geometry;
using MiviTro.Actions;
using MiviTro.Professional.Actions;
using MiviTro.Render;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Generics;
using System.Xml.Serialization;

using System.Net.NetworkInformation;


namespace DaldaDex
{
    public partial class frmDwgSetUp1 : Form
    {
        #region #Initialize2

        /// <summary>
        /// Every tree view set up here draws its node text through the shared TV_DrawNode handler.
        /// </summary>
        private void InitializeComponentPart4()
        {
            //
            // btnASDLoopFont
            // 
            btnASDLoopFont.Name = "btnASDLoopFont";
            btnASDLoopFont.Size = new Size(92, 29);
            btnASDLoopFont.TabIndex = 117;
            btnASDLoopFont.Text = "Font";
            btnASDLoopFont.UseVisualStyleBackColor = true;
            btnASDLoopFont.Click += new EventHandler(btnASDLoops_Click);
            //
            // btnASDLoopSave
            // 
            btnASDLoopSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnASDLoopSave.Location = new Point(117, 88);
            btnASDLoopSave.Margin = new Padding(4, 3, 4, 3);
            btnASDLoopSave.Name = "btnASDLoopSave";
            btnASDLoopSave.Size = new Size(92, 29);
            btnASDLoopSave.TabIndex = 109;
            btnASDLoopSave.Text = "Save";
            btnASDLoopSave.UseVisualStyleBackColor = true;
            btnASDLoopSave.Click += new EventHandler(btnASDLoopSave_Click);
            //
            // lblBlockXScale
            //
            lblBlockXScale.AutoSize = true;
            lblBlockXScale.BackColor = Color.White;
            lblBlockXScale.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblBlockXScale.Location = new Point(28, 23);
            lblBlockXScale.Margin = new Padding(4, 0, 4, 0);
            lblBlockXScale.Name = "lblBlockXScale";
            lblBlockXScale.Size = new Size(44, 13);
            lblBlockXScale.TabIndex = 20;
            lblBlockXScale.Text = "X-Scale";
            lblBlockXScale.TextAlign = ContentAlignment.BottomLeft;
            //
            // lblBlocks
            // 
            lblBlocks.BackColor = Color.White;
            lblBlocks.BorderStyle = BorderStyle.FixedSingle;
            lblBlocks.Dock = DockStyle.Top;
            lblBlocks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblBlocks.Location = new Point(0, 0);
            lblBlocks.Margin = new Padding(4, 0, 4, 0);
            lblBlocks.Name = "lblBlocks";
            lblBlocks.Size = new Size(348, 32);
            lblBlocks.TabIndex = 65;
            lblBlocks.Text = "Blocks ( dxf, bmp, jpg )";
            lblBlocks.TextAlign = ContentAlignment.MiddleCenter;
            //
            // MSPopUpVD
            // 
            MSPopUpVD.ImageScalingSize = new Size(20, 20);
            MSPopUpVD.Items.AddRange(new ToolStripItem[] { MSVDPan, MSVDZoomW, MSVDZoomAll, MSVDZoomIn, MSVDZoomOut });
            MSPopUpVD.Name = "MSPopUpVD";
            MSPopUpVD.Size = new Size(130, 114);
            MSPopUpVD.Text = "VD";
            //
            // MSVDPan
            // 
            MSVDPan.Name = "MSVDPan";
            MSVDPan.Size = new Size(129, 22);
            MSVDPan.Text = "Pan";
            MSVDPan.Click += new EventHandler(MSVDPan_Click);
            //
            // MSVDZoomW
            // 
            MSVDZoomW.Name = "MSVDZoomW";
            MSVDZoomW.Size = new Size(129, 22);
            MSVDZoomW.Text = "Zoom W";
            MSVDZoomW.Click += new EventHandler(MSVDZoomW_Click);
            //
            // MSVDZoomAll
            // 
            MSVDZoomAll.Name = "MSVDZoomAll";
            MSVDZoomAll.Size = new Size(129, 22);
            MSVDZoomAll.Text = "Zoom All";
            MSVDZoomAll.Click += new EventHandler(MSVDZoomAll_Click);
            //
            // MSVDZoomIn
            // 
            MSVDZoomIn.Name = "MSVDZoomIn";
            MSVDZoomIn.Size = new Size(129, 22);
            MSVDZoomIn.Text = "Zoom In";
            MSVDZoomIn.Click += new EventHandler(MSVDZoomIn_Click);
            //
            // MSVDZoomOut
            // 
            MSVDZoomOut.Name = "MSVDZoomOut";
            MSVDZoomOut.Size = new Size(129, 22);
            MSVDZoomOut.Text = "Zoom Out";
            MSVDZoomOut.Click += new EventHandler(MSVDZoomOut_Click);
            //
            // btnDelete
            // 
            btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnDelete.Location = new Point(13, 9);
            btnDelete.Margin = new Padding(4, 3, 4, 3);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(114, 35);
            btnDelete.TabIndex = 64;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            //
            // btnExit
            // 
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnExit.Location = new Point(134, 9);
            btnExit.Margin = new Padding(4, 3, 4, 3);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(114, 35);
            btnExit.TabIndex = 63;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new EventHandler(btnExit_Click);
            //
            // txtBlockRotationAngle
            // 
            txtBlockRotationAngle.Location = new Point(24, 157);
            txtBlockRotationAngle.Margin = new Padding(4, 3, 4, 3);
            txtBlockRotationAngle.Name = "txtBlockRotationAngle";
            txtBlockRotationAngle.Size = new Size(116, 23);
            txtBlockRotationAngle.TabIndex = 59;
            txtBlockRotationAngle.Text = "0";
            txtBlockRotationAngle.TextAlign = HorizontalAlignment.Center;
            //
            // lblBlockRotationAngle
            // 
            lblBlockRotationAngle.AutoSize = true;
            lblBlockRotationAngle.BackColor = Color.White;
            lblBlockRotationAngle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblBlockRotationAngle.Location = new Point(28, 138);
            lblBlockRotationAngle.Margin = new Padding(4, 0, 4, 0);
            lblBlockRotationAngle.Name = "lblBlockRotationAngle";
            lblBlockRotationAngle.Size = new Size(77, 13);
            lblBlockRotationAngle.TabIndex = 58;
            lblBlockRotationAngle.Text = "Rotation Angle";
            lblBlockRotationAngle.TextAlign = ContentAlignment.BottomLeft;
            //
            // txtBlockXScale
            // 
            txtBlockXScale.Location = new Point(24, 42);
            txtBlockXScale.Margin = new Padding(4, 3, 4, 3);
            txtBlockXScale.Name = "txtBlockXScale";
            txtBlockXScale.Size = new Size(116, 23);
            txtBlockXScale.TabIndex = 21;
            txtBlockXScale.Text = "2";
            txtBlockXScale.TextAlign = HorizontalAlignment.Center;
            //
            // txtBlockYScale
            // 
            txtBlockYScale.Location = new Point(24, 99);
            txtBlockYScale.Margin = new Padding(4, 3, 4, 3);
            txtBlockYScale.Name = "txtBlockYScale";
            txtBlockYScale.Size = new Size(116, 23);
            txtBlockYScale.TabIndex = 23;
            txtBlockYScale.Text = "4";
            txtBlockYScale.TextAlign = HorizontalAlignment.Center;
            //
            // lblBlockYScale
            // 
            lblBlockYScale.AutoSize = true;
            lblBlockYScale.BackColor = Color.White;
            lblBlockYScale.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblBlockYScale.Location = new Point(29, 81);
            lblBlockYScale.Margin = new Padding(4, 0, 4, 0);
            lblBlockYScale.Name = "lblBlockYScale";
            lblBlockYScale.Size = new Size(44, 13);
            lblBlockYScale.TabIndex = 22;
            lblBlockYScale.Text = "Y-Scale";
            lblBlockYScale.TextAlign = ContentAlignment.BottomLeft;
            //
            // ChkTrimRetainExt
            // 
            ChkTrimRetainExt.AutoSize = true;
            ChkTrimRetainExt.Location = new Point(21, 110);
            ChkTrimRetainExt.Margin = new Padding(4, 3, 4, 3);
            ChkTrimRetainExt.Name = "ChkTrimRetainExt";
            ChkTrimRetainExt.Size = new Size(78, 19);
            ChkTrimRetainExt.TabIndex = 64;
            ChkTrimRetainExt.Text = "Retain Ext";
            ChkTrimRetainExt.UseVisualStyleBackColor = true;
            //
            // CHKTrimCondition
            // 
            CHKTrimCondition.AutoSize = true;
            CHKTrimCondition.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            CHKTrimCondition.Location = new Point(22, 144);
            CHKTrimCondition.Margin = new Padding(4, 3, 4, 3);
            CHKTrimCondition.Name = "CHKTrimCondition";
            CHKTrimCondition.Size = new Size(70, 17);
            CHKTrimCondition.TabIndex = 53;
            CHKTrimCondition.Text = "Condition";
            CHKTrimCondition.UseVisualStyleBackColor = true;
            CHKTrimCondition.CheckedChanged += new EventHandler(CHKTrimCondition_CheckedChanged);
            //
            // RBTrimHigh
            // 
            RBTrimHigh.AutoSize = true;
            RBTrimHigh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RBTrimHigh.Location = new Point(19, 29);
            RBTrimHigh.Margin = new Padding(4, 3, 4, 3);
            RBTrimHigh.Name = "RBTrimHigh";
            RBTrimHigh.Size = new Size(47, 17);
            RBTrimHigh.TabIndex = 60;
            RBTrimHigh.Text = "High";
            RBTrimHigh.UseVisualStyleBackColor = true;
            //
            // tabTrim
            // 
            tabTrim.BackColor = Color.Transparent;
            tabTrim.BorderStyle = BorderStyle.FixedSingle;
            tabTrim.Controls.Add(splitContainer11);
            tabTrim.Location = new Point(4, 24);
            tabTrim.Margin = new Padding(4, 3, 4, 3);
            tabTrim.Name = "tabTrim";
            tabTrim.Padding = new Padding(4, 3, 4, 3);
            tabTrim.Size = new Size(1043, 370);
            tabTrim.TabIndex = 13;
            tabTrim.Text = "Trim";
            tabTrim.UseVisualStyleBackColor = true;
            //
            // splitContainer11
            // 
            splitContainer11.BorderStyle = BorderStyle.FixedSingle;
            splitContainer11.Dock = DockStyle.Fill;
            splitContainer11.FixedPanel = FixedPanel.Panel1;
            splitContainer11.IsSplitterFixed = true;
            splitContainer11.Location = new Point(4, 3);
            splitContainer11.Margin = new Padding(4, 3, 4, 3);
            splitContainer11.Name = "splitContainer11";
            //
            // splitContainer11.Panel1
            // 
            splitContainer11.Panel1.Controls.Add(TVTrimLevelToTrim);
            splitContainer11.Panel1.Controls.Add(lblLevelToTrim);
            //
            // splitContainer11.Panel2
            // 
            splitContainer11.Panel2.Controls.Add(splitContainer12);
            splitContainer11.Size = new Size(1033, 362);
            splitContainer11.SplitterDistance = 350;
            splitContainer11.SplitterWidth = 5;
            splitContainer11.TabIndex = 67;
            //
            // TVTrimLevelToTrim
            // 
            TVTrimLevelToTrim.Dock = DockStyle.Fill;
            TVTrimLevelToTrim.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVTrimLevelToTrim.HideSelection = false;
            TVTrimLevelToTrim.Location = new Point(0, 32);
            TVTrimLevelToTrim.Margin = new Padding(4, 3, 4, 3);
            TVTrimLevelToTrim.Name = "TVTrimLevelToTrim";
            TVTrimLevelToTrim.Size = new Size(348, 328);
            TVTrimLevelToTrim.TabIndex = 62;
            TVTrimLevelToTrim.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            TVTrimLevelToTrim.AfterSelect += new TreeViewEventHandler(TVTrimLevelToTrim_AfterSelect);
            //
            // lblLevelToTrim
            // 
            lblLevelToTrim.BackColor = Color.White;
            lblLevelToTrim.BorderStyle = BorderStyle.FixedSingle;
            lblLevelToTrim.Dock = DockStyle.Top;
            lblLevelToTrim.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLevelToTrim.Location = new Point(0, 0);
            lblLevelToTrim.Margin = new Padding(4, 0, 4, 0);
            lblLevelToTrim.Name = "lblLevelToTrim";
            lblLevelToTrim.Size = new Size(348, 32);
            lblLevelToTrim.TabIndex = 51;
            lblLevelToTrim.Text = "Level To Trim";
            lblLevelToTrim.TextAlign = ContentAlignment.MiddleCenter;
            //
            // splitContainer12
            // 
            splitContainer12.BorderStyle = BorderStyle.FixedSingle;
            splitContainer12.Dock = DockStyle.Fill;
            splitContainer12.FixedPanel = FixedPanel.Panel1;
            splitContainer12.IsSplitterFixed = true;
            splitContainer12.Location = new Point(0, 0);
            splitContainer12.Margin = new Padding(4, 3, 4, 3);
            splitContainer12.Name = "splitContainer12";
            //
            // splitContainer12.Panel1
            // 
            splitContainer12.Panel1.Controls.Add(TVTrimCuttingEdge);
            splitContainer12.Panel1.Controls.Add(label4);
            //
            // splitContainer12.Panel2
            // 
            splitContainer12.Panel2.Controls.Add(ChkTrimRetainExt);
            splitContainer12.Panel2.Controls.Add(btnTrimSave);
            splitContainer12.Panel2.Controls.Add(CHKTrimCondition);
            splitContainer12.Panel2.Controls.Add(RBTrimHigh);
            splitContainer12.Panel2.Controls.Add(txtTrimCondition);
            splitContainer12.Panel2.Controls.Add(RBTrimLow);
            splitContainer12.Size = new Size(678, 362);
            splitContainer12.SplitterDistance = 350;
            splitContainer12.SplitterWidth = 5;
            splitContainer12.TabIndex = 0;
            //
            // TVTrimCuttingEdge
            // 
            TVTrimCuttingEdge.Dock = DockStyle.Fill;
            TVTrimCuttingEdge.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVTrimCuttingEdge.HideSelection = false;
            TVTrimCuttingEdge.Location = new Point(0, 32);
            TVTrimCuttingEdge.Margin = new Padding(4, 3, 4, 3);
            TVTrimCuttingEdge.Name = "TVTrimCuttingEdge";
            TVTrimCuttingEdge.Size = new Size(348, 328);
            TVTrimCuttingEdge.TabIndex = 63;
            TVTrimCuttingEdge.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            //
            // label4
            // 
            label4.BackColor = Color.White;
            label4.BorderStyle = BorderStyle.FixedSingle;
            label4.Dock = DockStyle.Top;
            label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new Point(0, 0);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(348, 32);
            label4.TabIndex = 52;
            label4.Text = "Cutting Edge";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            //
            // btnTrimSave
            // 
            btnTrimSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnTrimSave.Location = new Point(19, 279);
            btnTrimSave.Margin = new Padding(4, 3, 4, 3);
            btnTrimSave.Name = "btnTrimSave";
            btnTrimSave.Size = new Size(92, 29);
            btnTrimSave.TabIndex = 56;
            btnTrimSave.Text = "Save";
            btnTrimSave.UseVisualStyleBackColor = true;
            btnTrimSave.Click += new EventHandler(btnTrimSave_Click);
            //
            // txtTrimCondition
            // 
            txtTrimCondition.Enabled = false;
            txtTrimCondition.Location = new Point(19, 167);
            txtTrimCondition.Margin = new Padding(4, 3, 4, 3);
            txtTrimCondition.Name = "txtTrimCondition";
            txtTrimCondition.Size = new Size(112, 23);
            txtTrimCondition.TabIndex = 54;
            txtTrimCondition.MouseDoubleClick += new MouseEventHandler(txtTrimCondition_MouseDoubleClick);
            //
            // RBTrimLow
            // 
            RBTrimLow.AutoSize = true;
            RBTrimLow.Checked = true;
            RBTrimLow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RBTrimLow.Location = new Point(19, 63);
            RBTrimLow.Margin = new Padding(4, 3, 4, 3);
            RBTrimLow.Name = "RBTrimLow";
            RBTrimLow.Size = new Size(45, 17);
            RBTrimLow.TabIndex = 61;
            RBTrimLow.TabStop = true;
            RBTrimLow.Text = "Low";
            RBTrimLow.UseVisualStyleBackColor = true;
            //
            // tabHatch
            // 
            tabHatch.BackColor = Color.Transparent;
            tabHatch.BorderStyle = BorderStyle.FixedSingle;
            tabHatch.Controls.Add(splitContainer24);
            tabHatch.Location = new Point(4, 24);
            tabHatch.Margin = new Padding(4, 3, 4, 3);
            tabHatch.Name = "tabHatch";
            tabHatch.Padding = new Padding(4, 3, 4, 3);
            tabHatch.Size = new Size(1043, 370);
            tabHatch.TabIndex = 14;
            tabHatch.Text = "Hatch";
            tabHatch.UseVisualStyleBackColor = true;
            //
            // splitContainer24
            // 
            splitContainer24.BorderStyle = BorderStyle.FixedSingle;
            splitContainer24.Dock = DockStyle.Fill;
            splitContainer24.FixedPanel = FixedPanel.Panel2;
            splitContainer24.IsSplitterFixed = true;
            splitContainer24.Location = new Point(4, 3);
            splitContainer24.Margin = new Padding(4, 3, 4, 3);
            splitContainer24.Name = "splitContainer24";
            splitContainer24.Orientation = Orientation.Horizontal;
            //
            // splitContainer24.Panel1
            // 
            splitContainer24.Panel1.Controls.Add(splitContainer27);
            //
            // splitContainer24.Panel2
            // 
            splitContainer24.Panel2.Controls.Add(splitContainer25);
            splitContainer24.Size = new Size(1033, 362);
            splitContainer24.SplitterDistance = 251;
            splitContainer24.SplitterWidth = 5;
            splitContainer24.TabIndex = 114;
            //
            // splitContainer27
            // 
            splitContainer27.BorderStyle = BorderStyle.FixedSingle;
            splitContainer27.Dock = DockStyle.Fill;
            splitContainer27.Location = new Point(0, 0);
            splitContainer27.Margin = new Padding(4, 3, 4, 3);
            splitContainer27.Name = "splitContainer27";
            //
            // splitContainer27.Panel1
            // 
            splitContainer27.Panel1.Controls.Add(TVHatchLevel1);
            splitContainer27.Panel1.Controls.Add(label11);
            //
            // splitContainer27.Panel2
            // 
            splitContainer27.Panel2.Controls.Add(splitContainer28);
            splitContainer27.Size = new Size(1033, 251);
            splitContainer27.SplitterDistance = 353;
            splitContainer27.SplitterWidth = 5;
            splitContainer27.TabIndex = 0;
            //
            // TVHatchLevel1
            // 
            TVHatchLevel1.Dock = DockStyle.Fill;
            TVHatchLevel1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVHatchLevel1.HideSelection = false;
            TVHatchLevel1.Location = new Point(0, 32);
            TVHatchLevel1.Margin = new Padding(4, 3, 4, 3);
            TVHatchLevel1.Name = "TVHatchLevel1";
            TVHatchLevel1.Size = new Size(351, 217);
            TVHatchLevel1.TabIndex = 92;
            TVHatchLevel1.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            //
            // label11
            // 
            label11.BackColor = Color.White;
            label11.BorderStyle = BorderStyle.FixedSingle;
            label11.Dock = DockStyle.Top;
            label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new Point(0, 0);
            label11.Margin = new Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new Size(351, 32);
            label11.TabIndex = 93;
            label11.Text = "Level1";
            label11.TextAlign = ContentAlignment.MiddleCenter;
            //
            // splitContainer28
            // 
            splitContainer28.BorderStyle = BorderStyle.FixedSingle;
            splitContainer28.Dock = DockStyle.Fill;
            splitContainer28.Location = new Point(0, 0);
            splitContainer28.Margin = new Padding(4, 3, 4, 3);
            splitContainer28.Name = "splitContainer28";
            //
            // splitContainer28.Panel1
            // 
            splitContainer28.Panel1.Controls.Add(TVHatchLevel2);
            splitContainer28.Panel1.Controls.Add(label12);
            //
            // splitContainer28.Panel2
            // 
            splitContainer28.Panel2.Controls.Add(splitContainer29);
            splitContainer28.Size = new Size(675, 251);
            splitContainer28.SplitterDistance = 356;
            splitContainer28.SplitterWidth = 5;
            splitContainer28.TabIndex = 0;
            //
            // TVHatchLevel2
            // 
            TVHatchLevel2.Dock = DockStyle.Fill;
            TVHatchLevel2.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVHatchLevel2.HideSelection = false;
            TVHatchLevel2.Location = new Point(0, 32);
            TVHatchLevel2.Margin = new Padding(4, 3, 4, 3);
            TVHatchLevel2.Name = "TVHatchLevel2";
            TVHatchLevel2.Size = new Size(354, 217);
            TVHatchLevel2.TabIndex = 103;
            TVHatchLevel2.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            //
            // label12
            // 
            label12.BackColor = Color.White;
            label12.BorderStyle = BorderStyle.FixedSingle;
            label12.Dock = DockStyle.Top;
            label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label12.Location = new Point(0, 0);
            label12.Margin = new Padding(4, 0, 4, 0);
            label12.Name = "label12";
            label12.Size = new Size(354, 32);
            label12.TabIndex = 104;
            label12.Text = "Level2";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            //
            // splitContainer29
            // 
            splitContainer29.BorderStyle = BorderStyle.FixedSingle;
            splitContainer29.Dock = DockStyle.Fill;
            splitContainer29.Location = new Point(0, 0);
            splitContainer29.Margin = new Padding(4, 3, 4, 3);
            splitContainer29.Name = "splitContainer29";
            splitContainer29.Orientation = Orientation.Horizontal;
            //
            // splitContainer29.Panel1
            // 
            splitContainer29.Panel1.Controls.Add(txtHatchPatternName);
            splitContainer29.Panel1.Controls.Add(lstHatchPatterns);
            splitContainer29.Panel1.Controls.Add(label13);
            //
            // splitContainer29.Panel2
            // 
            splitContainer29.Panel2.Controls.Add(VDFCHatch);
            splitContainer29.Size = new Size(314, 251);
            splitContainer29.SplitterDistance = 134;
            splitContainer29.SplitterWidth = 5;
            splitContainer29.TabIndex = 0;
            //
            // txtHatchPatternName
            // 
            txtHatchPatternName.Location = new Point(82, 5);
            txtHatchPatternName.Margin = new Padding(4, 3, 4, 3);
            txtHatchPatternName.Name = "txtHatchPatternName";
            txtHatchPatternName.Size = new Size(219, 23);
            txtHatchPatternName.TabIndex = 106;
            txtHatchPatternName.Text = "SOLID";
            //
            // lstHatchPatterns
            // 
            lstHatchPatterns.Dock = DockStyle.Fill;
            lstHatchPatterns.FormattingEnabled = true;
            lstHatchPatterns.ItemHeight = 15;
            lstHatchPatterns.Location = new Point(0, 32);
            lstHatchPatterns.Margin = new Padding(4, 3, 4, 3);
            lstHatchPatterns.Name = "lstHatchPatterns";
            lstHatchPatterns.Size = new Size(312, 100);
            lstHatchPatterns.TabIndex = 94;
            lstHatchPatterns.SelectedIndexChanged += new EventHandler(lstHatchPatterns_SelectedIndexChanged);
            //
            // label13
            // 
            label13.BackColor = Color.White;
            label13.BorderStyle = BorderStyle.FixedSingle;
            label13.Dock = DockStyle.Top;
            label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label13.Location = new Point(0, 0);
            label13.Margin = new Padding(4, 0, 4, 0);
            label13.Name = "label13";
            label13.Size = new Size(312, 32);
            label13.TabIndex = 105;
            label13.Text = "Patterns";
            label13.TextAlign = ContentAlignment.MiddleLeft;
            //
            // VDFCHatch
            // 
            VDFCHatch.AccessibleRole = AccessibleRole.Pane;
            VDFCHatch.BorderStyle = BorderStyle.FixedSingle;
            VDFCHatch.DisplayPolarCoord = false;
            VDFCHatch.Dock = DockStyle.Fill;
            VDFCHatch.HistoryLines = ((uint)(0u));
            VDFCHatch.LoadCommandstxt = true;
            VDFCHatch.LoadMenutxt = true;
            VDFCHatch.Location = new Point(0, 0);
            VDFCHatch.Margin = new Padding(5);
            VDFCHatch.Name = "VDFCHatch";
            VDFCHatch.PropertyGridWidth = ((uint)(300u));
            VDFCHatch.Size = new Size(312, 110);
            VDFCHatch.TabIndex = 112;
            //
            // splitContainer25
            // 
            splitContainer25.BorderStyle = BorderStyle.FixedSingle;
            splitContainer25.Dock = DockStyle.Fill;
            splitContainer25.FixedPanel = FixedPanel.Panel1;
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
            splitContainer25.Size = new Size(1033, 106);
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
            splitContainer26.Size = new Size(760, 106);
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
            RBHatchLR.Size = new Size(96, 19);
            RBHatchLR.TabIndex = 108;
            RBHatchLR.Text = "Bet Two Lines";
            RBHatchLR.UseVisualStyleBackColor = true;
            RBHatchLR.CheckedChanged += new EventHandler(RBHatchLR_CheckedChanged);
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
            RBHatchSeq.CheckedChanged += new EventHandler(RBHatchSeq_CheckedChanged);
            //
            // chkHatchCondt
            // 
            chkHatchCondt.AutoSize = true;
            chkHatchCondt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chkHatchCondt.Location = new Point(27, 9);
            chkHatchCondt.Margin = new Padding(4, 3, 4, 3);
            chkHatchCondt.Name = "chkHatchCondt";
            chkHatchCondt.Size = new Size(70, 17);
            chkHatchCondt.TabIndex = 110;
            chkHatchCondt.Text = "Condition";
            chkHatchCondt.UseVisualStyleBackColor = true;
            chkHatchCondt.CheckedChanged += new EventHandler(chkHatchCondt_CheckedChanged);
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
            btnHatchSave.Click += new EventHandler(btnHatchSave_Click);
            //
            // txtHatchCondt
            // 
            txtHatchCondt.Enabled = false;
            txtHatchCondt.Location = new Point(125, 6);
            txtHatchCondt.Margin = new Padding(4, 3, 4, 3);
            txtHatchCondt.Name = "txtHatchCondt";
            txtHatchCondt.Size = new Size(188, 23);
            txtHatchCondt.TabIndex = 111;
            txtHatchCondt.MouseDoubleClick += new MouseEventHandler(txtHatchCondt_MouseDoubleClick);
            //
            // txtHatchColor
            // 
            txtHatchColor.Location = new Point(223, 50);
            txtHatchColor.Margin = new Padding(4, 3, 4, 3);
            txtHatchColor.Name = "txtHatchColor";
            txtHatchColor.Size = new Size(90, 23);
            txtHatchColor.TabIndex = 113;
            txtHatchColor.Visible = false;
            txtHatchColor.MouseDoubleClick += new MouseEventHandler(txtHatchColor_MouseDoubleClick);
            //
            // lblLevelColor
            // 
            lblLevelColor.AutoSize = true;
            lblLevelColor.BackColor = Color.White;
            lblLevelColor.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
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
            txtHatchAngle.TextChanged += new EventHandler(txtHatchAngle_TextChanged);
            //
            // lblScale
            // 
            lblScale.AutoSize = true;
            lblScale.BackColor = Color.White;
            lblScale.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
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
            txtHatchScale.TextChanged += new EventHandler(txtHatchScale_TextChanged);
            //
            // lblAngle
            // 
            lblAngle.AutoSize = true;
            lblAngle.BackColor = Color.White;
            lblAngle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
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
            tabBlocks.Location = new Point(4, 24);
            tabBlocks.Margin = new Padding(4, 3, 4, 3);
            tabBlocks.Name = "tabBlocks";
            tabBlocks.Padding = new Padding(4, 3, 4, 3);
            tabBlocks.Size = new Size(1043, 370);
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
            splitContainer38.Size = new Size(1033, 362);
            splitContainer38.SplitterDistance = 350;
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
            splitContainer39.Size = new Size(678, 362);
            splitContainer39.SplitterDistance = 350;
            splitContainer39.SplitterWidth = 5;
            splitContainer39.TabIndex = 0;
            //
            // splitContainer59
            // 
            splitContainer59.BorderStyle = BorderStyle.FixedSingle;
            splitContainer59.Dock = DockStyle.Fill;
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
            splitContainer59.Size = new Size(350, 330);
            splitContainer59.SplitterDistance = 85;
            splitContainer59.SplitterWidth = 5;
            splitContainer59.TabIndex = 67;
            //
            // label14
            // 
            label14.BackColor = Color.White;
            label14.BorderStyle = BorderStyle.FixedSingle;
            label14.Dock = DockStyle.Top;
            label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new Point(0, 0);
            label14.Margin = new Padding(4, 0, 4, 0);
            label14.Name = "label14";
            label14.Size = new Size(350, 32);
            label14.TabIndex = 66;
            label14.Text = "Connection";
            label14.TextAlign = ContentAlignment.MiddleCenter;
            //
            // chkBlockCondt
            // 
            chkBlockCondt.AutoSize = true;
            chkBlockCondt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chkBlockCondt.Location = new Point(16, 232);
            chkBlockCondt.Margin = new Padding(4, 3, 4, 3);
            chkBlockCondt.Name = "chkBlockCondt";
            chkBlockCondt.Size = new Size(70, 17);
            chkBlockCondt.TabIndex = 81;
            chkBlockCondt.Text = "Condition";
            chkBlockCondt.UseVisualStyleBackColor = true;
            chkBlockCondt.CheckedChanged += new EventHandler(chkBlockCondt_CheckedChanged);
            //
            // txtBlockCondt
            // 
            txtBlockCondt.Enabled = false;
            txtBlockCondt.Location = new Point(13, 255);
            txtBlockCondt.Margin = new Padding(4, 3, 4, 3);
            txtBlockCondt.Name = "txtBlockCondt";
            txtBlockCondt.Size = new Size(112, 23);
            txtBlockCondt.TabIndex = 82;
            txtBlockCondt.MouseDoubleClick += new MouseEventHandler(txtBlockCondt_MouseDoubleClick);
            //
            // txtParamMF
            // 
            txtParamMF.Location = new Point(38, 91);
            txtParamMF.Margin = new Padding(4, 3, 4, 3);
        }

        #endregion
    }
}
