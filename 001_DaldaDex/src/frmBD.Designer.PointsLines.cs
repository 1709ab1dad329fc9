/*
 * Lays out the point and line editing controls and wires their event handlers.
 */
namespace DaldaDex
{
    partial class frmBD
    {
        private void InitializeComponentPart2()
        {
            splitContainer23.Panel2.Controls.Add(txtPLineCondition);
            splitContainer23.Panel2.Controls.Add(ChkPLineCondition);
            splitContainer23.Panel2.Controls.Add(btnPLineExit);
            splitContainer23.Panel2.Controls.Add(btnPLineSave);
            splitContainer23.Size = new System.Drawing.Size(229, 339);
            splitContainer23.SplitterDistance = 220;
            splitContainer23.SplitterWidth = 5;
            splitContainer23.TabIndex = 75;
            // 
            // TVPLineSelPoints
            // 
            TVPLineSelPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            TVPLineSelPoints.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVPLineSelPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVPLineSelPoints.HideSelection = false;
            TVPLineSelPoints.Location = new System.Drawing.Point(0, 30);
            TVPLineSelPoints.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVPLineSelPoints.Name = "TVPLineSelPoints";
            TVPLineSelPoints.Size = new System.Drawing.Size(227, 188);
            TVPLineSelPoints.TabIndex = 68;
            TVPLineSelPoints.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // lblSelectedPoints
            // 
            lblSelectedPoints.BackColor = System.Drawing.Color.Transparent;
            lblSelectedPoints.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblSelectedPoints.Dock = System.Windows.Forms.DockStyle.Top;
            lblSelectedPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSelectedPoints.Location = new System.Drawing.Point(0, 0);
            lblSelectedPoints.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblSelectedPoints.Name = "lblSelectedPoints";
            lblSelectedPoints.Size = new System.Drawing.Size(227, 30);
            lblSelectedPoints.TabIndex = 61;
            lblSelectedPoints.Text = "Selected Points";
            lblSelectedPoints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPLineCondition
            // 
            txtPLineCondition.Enabled = false;
            txtPLineCondition.Location = new System.Drawing.Point(10, 29);
            txtPLineCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPLineCondition.Name = "txtPLineCondition";
            txtPLineCondition.Size = new System.Drawing.Size(209, 23);
            txtPLineCondition.TabIndex = 57;
            txtPLineCondition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPLineSeqCondition_MouseDoubleClick);
            // 
            // ChkPLineCondition
            // 
            ChkPLineCondition.AutoSize = true;
            ChkPLineCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ChkPLineCondition.Location = new System.Drawing.Point(14, 10);
            ChkPLineCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ChkPLineCondition.Name = "ChkPLineCondition";
            ChkPLineCondition.Size = new System.Drawing.Size(70, 17);
            ChkPLineCondition.TabIndex = 56;
            ChkPLineCondition.Text = "Condition";
            ChkPLineCondition.UseVisualStyleBackColor = true;
            ChkPLineCondition.CheckedChanged += new System.EventHandler(ChkPLineCondition_CheckedChanged);
            // 
            // btnPLineExit
            // 
            btnPLineExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPLineExit.Location = new System.Drawing.Point(118, 58);
            btnPLineExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnPLineExit.Name = "btnPLineExit";
            btnPLineExit.Size = new System.Drawing.Size(104, 35);
            btnPLineExit.TabIndex = 73;
            btnPLineExit.Text = "Exit";
            btnPLineExit.UseVisualStyleBackColor = true;
            btnPLineExit.Click += new System.EventHandler(btnPLineExit_Click);
            // 
            // btnPLineSave
            // 
            btnPLineSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPLineSave.Location = new System.Drawing.Point(10, 58);
            btnPLineSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnPLineSave.Name = "btnPLineSave";
            btnPLineSave.Size = new System.Drawing.Size(104, 35);
            btnPLineSave.TabIndex = 64;
            btnPLineSave.Text = "Save";
            btnPLineSave.UseVisualStyleBackColor = true;
            btnPLineSave.Click += new System.EventHandler(btnPLineSave_Click);
            // 
            // txtDEPoint9
            // 
            txtDEPoint9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint9.Location = new System.Drawing.Point(220, 256);
            txtDEPoint9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint9.Name = "txtDEPoint9";
            txtDEPoint9.Size = new System.Drawing.Size(174, 19);
            txtDEPoint9.TabIndex = 32;
            txtDEPoint9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint9.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint9_MouseDoubleClick);
            // 
            // lblMLColor
            // 
            lblMLColor.AutoSize = true;
            lblMLColor.BackColor = System.Drawing.Color.Transparent;
            lblMLColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMLColor.Location = new System.Drawing.Point(19, 58);
            lblMLColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMLColor.Name = "lblMLColor";
            lblMLColor.Size = new System.Drawing.Size(31, 13);
            lblMLColor.TabIndex = 57;
            lblMLColor.Text = "Color";
            lblMLColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TVMLPoints1
            // 
            TVMLPoints1.Dock = System.Windows.Forms.DockStyle.Fill;
            TVMLPoints1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVMLPoints1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVMLPoints1.HideSelection = false;
            TVMLPoints1.Location = new System.Drawing.Point(0, 30);
            TVMLPoints1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVMLPoints1.Name = "TVMLPoints1";
            TVMLPoints1.Size = new System.Drawing.Size(273, 307);
            TVMLPoints1.TabIndex = 68;
            TVMLPoints1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // lblMLPoint1
            // 
            lblMLPoint1.BackColor = System.Drawing.Color.Transparent;
            lblMLPoint1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblMLPoint1.Dock = System.Windows.Forms.DockStyle.Top;
            lblMLPoint1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMLPoint1.Location = new System.Drawing.Point(0, 0);
            lblMLPoint1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMLPoint1.Name = "lblMLPoint1";
            lblMLPoint1.Size = new System.Drawing.Size(273, 30);
            lblMLPoint1.TabIndex = 54;
            lblMLPoint1.Text = "Point1";
            lblMLPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMLCondition
            // 
            txtMLCondition.Enabled = false;
            txtMLCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtMLCondition.Location = new System.Drawing.Point(15, 216);
            txtMLCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtMLCondition.Name = "txtMLCondition";
            txtMLCondition.Size = new System.Drawing.Size(114, 19);
            txtMLCondition.TabIndex = 61;
            txtMLCondition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtMLCondition_MouseDoubleClick);
            // 
            // lblMLPoint2
            // 
            lblMLPoint2.BackColor = System.Drawing.Color.Transparent;
            lblMLPoint2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblMLPoint2.Dock = System.Windows.Forms.DockStyle.Top;
            lblMLPoint2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMLPoint2.Location = new System.Drawing.Point(0, 0);
            lblMLPoint2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMLPoint2.Name = "lblMLPoint2";
            lblMLPoint2.Size = new System.Drawing.Size(273, 30);
            lblMLPoint2.TabIndex = 55;
            lblMLPoint2.Text = "Point2";
            lblMLPoint2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMLSave
            // 
            btnMLSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnMLSave.Location = new System.Drawing.Point(15, 245);
            btnMLSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnMLSave.Name = "btnMLSave";
            btnMLSave.Size = new System.Drawing.Size(114, 35);
            btnMLSave.TabIndex = 62;
            btnMLSave.Text = "Save";
            btnMLSave.UseVisualStyleBackColor = true;
            btnMLSave.Click += new System.EventHandler(btnMLSave_Click);
            // 
            // CHKMLCondition
            // 
            CHKMLCondition.AutoSize = true;
            CHKMLCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CHKMLCondition.Location = new System.Drawing.Point(19, 194);
            CHKMLCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CHKMLCondition.Name = "CHKMLCondition";
            CHKMLCondition.Size = new System.Drawing.Size(70, 17);
            CHKMLCondition.TabIndex = 60;
            CHKMLCondition.Text = "Condition";
            CHKMLCondition.UseVisualStyleBackColor = true;
            CHKMLCondition.CheckedChanged += new System.EventHandler(CHKMLCondition_CheckedChanged);
            // 
            // lblDEPoint9
            // 
            lblDEPoint9.BackColor = System.Drawing.Color.Transparent;
            lblDEPoint9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDEPoint9.Location = new System.Drawing.Point(14, 258);
            lblDEPoint9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEPoint9.Name = "lblDEPoint9";
            lblDEPoint9.Size = new System.Drawing.Size(182, 23);
            lblDEPoint9.TabIndex = 31;
            lblDEPoint9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TVMLPoints2
            // 
            TVMLPoints2.Dock = System.Windows.Forms.DockStyle.Fill;
            TVMLPoints2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVMLPoints2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVMLPoints2.HideSelection = false;
            TVMLPoints2.Location = new System.Drawing.Point(0, 30);
            TVMLPoints2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVMLPoints2.Name = "TVMLPoints2";
            TVMLPoints2.Size = new System.Drawing.Size(273, 307);
            TVMLPoints2.TabIndex = 69;
            TVMLPoints2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // txtDEPoint8
            // 
            txtDEPoint8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint8.Location = new System.Drawing.Point(220, 226);
            txtDEPoint8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint8.Name = "txtDEPoint8";
            txtDEPoint8.Size = new System.Drawing.Size(174, 19);
            txtDEPoint8.TabIndex = 27;
            txtDEPoint8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint8.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint8_MouseDoubleClick);
            // 
            // txtDEPoint7
            // 
            txtDEPoint7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint7.Location = new System.Drawing.Point(220, 196);
            txtDEPoint7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint7.Name = "txtDEPoint7";
            txtDEPoint7.Size = new System.Drawing.Size(174, 19);
            txtDEPoint7.TabIndex = 26;
            txtDEPoint7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint7.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint7_MouseDoubleClick);
            // 
            // txtDEPoint6
            // 
            txtDEPoint6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint6.Location = new System.Drawing.Point(220, 166);
            txtDEPoint6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint6.Name = "txtDEPoint6";
            txtDEPoint6.Size = new System.Drawing.Size(174, 19);
            txtDEPoint6.TabIndex = 25;
            txtDEPoint6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint6_MouseDoubleClick);
            // 
            // txtDEPoint5
            // 
            txtDEPoint5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint5.Location = new System.Drawing.Point(220, 136);
            txtDEPoint5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint5.Name = "txtDEPoint5";
            txtDEPoint5.Size = new System.Drawing.Size(174, 19);
            txtDEPoint5.TabIndex = 24;
            txtDEPoint5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint5_MouseDoubleClick);
            // 
            // txtDEPoint4
            // 
            txtDEPoint4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint4.Location = new System.Drawing.Point(220, 106);
            txtDEPoint4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint4.Name = "txtDEPoint4";
            txtDEPoint4.Size = new System.Drawing.Size(174, 19);
            txtDEPoint4.TabIndex = 23;
            txtDEPoint4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint4_MouseDoubleClick);
            // 
            // txtDEPoint3
            // 
            txtDEPoint3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint3.Location = new System.Drawing.Point(220, 76);
            txtDEPoint3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint3.Name = "txtDEPoint3";
            txtDEPoint3.Size = new System.Drawing.Size(174, 19);
            txtDEPoint3.TabIndex = 22;
            txtDEPoint3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint3_MouseDoubleClick);
            // 
            // txtDEPoint1
            // 
            txtDEPoint1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint1.Location = new System.Drawing.Point(220, 18);
            txtDEPoint1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint1.Name = "txtDEPoint1";
            txtDEPoint1.Size = new System.Drawing.Size(174, 19);
            txtDEPoint1.TabIndex = 20;
            txtDEPoint1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint1_MouseDoubleClick);
            // 
            // txtDEPoint2
            // 
            txtDEPoint2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDEPoint2.Location = new System.Drawing.Point(220, 46);
            txtDEPoint2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEPoint2.Name = "txtDEPoint2";
            txtDEPoint2.Size = new System.Drawing.Size(174, 19);
            txtDEPoint2.TabIndex = 21;
            txtDEPoint2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtDEPoint2.Visible = false;
            txtDEPoint2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtDEPoint2_MouseDoubleClick);
            // 
            // lblDEPoint1
            // 
            lblDEPoint1.BackColor = System.Drawing.Color.Transparent;
            lblDEPoint1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDEPoint1.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDEPoint1.Location = new System.Drawing.Point(20, 18);
            lblDEPoint1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEPoint1.Name = "lblDEPoint1";
            lblDEPoint1.Size = new System.Drawing.Size(182, 23);
            lblDEPoint1.TabIndex = 11;
            lblDEPoint1.Text = "Name";
            lblDEPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDEPoint8
            // 
            lblDEPoint8.BackColor = System.Drawing.Color.Transparent;
            lblDEPoint8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDEPoint8.Location = new System.Drawing.Point(14, 228);
            lblDEPoint8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEPoint8.Name = "lblDEPoint8";
            lblDEPoint8.Size = new System.Drawing.Size(182, 23);
            lblDEPoint8.TabIndex = 18;
            lblDEPoint8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDEPoint2
            // 
            lblDEPoint2.BackColor = System.Drawing.Color.Transparent;
            lblDEPoint2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDEPoint2.Location = new System.Drawing.Point(21, 48);
            lblDEPoint2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEPoint2.Name = "lblDEPoint2";
            lblDEPoint2.Size = new System.Drawing.Size(182, 23);
            lblDEPoint2.TabIndex = 12;
            lblDEPoint2.Text = "Seq No";
            lblDEPoint2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblDEPoint2.Visible = false;
            // 
            // lblDEPoint7
            // 
            lblDEPoint7.BackColor = System.Drawing.Color.Transparent;
            lblDEPoint7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDEPoint7.Location = new System.Drawing.Point(14, 198);
            lblDEPoint7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEPoint7.Name = "lblDEPoint7";
            lblDEPoint7.Size = new System.Drawing.Size(182, 23);
            lblDEPoint7.TabIndex = 17;
            lblDEPoint7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDEPoint3
            // 
            lblDEPoint3.BackColor = System.Drawing.Color.Transparent;
            lblDEPoint3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDEPoint3.Location = new System.Drawing.Point(14, 78);
            lblDEPoint3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEPoint3.Name = "lblDEPoint3";
            lblDEPoint3.Size = new System.Drawing.Size(182, 23);
            lblDEPoint3.TabIndex = 13;
            lblDEPoint3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDEPoint6
            // 
            lblDEPoint6.BackColor = System.Drawing.Color.Transparent;
            lblDEPoint6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDEPoint6.Location = new System.Drawing.Point(14, 168);
            lblDEPoint6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEPoint6.Name = "lblDEPoint6";
            lblDEPoint6.Size = new System.Drawing.Size(182, 23);
            lblDEPoint6.TabIndex = 16;
            lblDEPoint6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDEPoint4
            // 
            lblDEPoint4.BackColor = System.Drawing.Color.Transparent;
            lblDEPoint4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDEPoint4.Location = new System.Drawing.Point(14, 108);
            lblDEPoint4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEPoint4.Name = "lblDEPoint4";
            lblDEPoint4.Size = new System.Drawing.Size(182, 23);
            lblDEPoint4.TabIndex = 14;
            lblDEPoint4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPoint10
            // 
            txtPoint10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint10.Location = new System.Drawing.Point(218, 260);
            txtPoint10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint10.Name = "txtPoint10";
            txtPoint10.Size = new System.Drawing.Size(176, 19);
            txtPoint10.TabIndex = 34;
            txtPoint10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint10.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint10_MouseDoubleClick);
            // 
            // lblPoint10
            // 
            lblPoint10.BackColor = System.Drawing.Color.Transparent;
            lblPoint10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint10.Location = new System.Drawing.Point(26, 256);
            lblPoint10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint10.Name = "lblPoint10";
            lblPoint10.Size = new System.Drawing.Size(184, 23);
            lblPoint10.TabIndex = 33;
            lblPoint10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPoint9
            // 
            txtPoint9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint9.Location = new System.Drawing.Point(218, 230);
            txtPoint9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint9.Name = "txtPoint9";
            txtPoint9.Size = new System.Drawing.Size(176, 19);
            txtPoint9.TabIndex = 32;
            txtPoint9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint9.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint9_MouseDoubleClick);
            // 
            // lblPoint9
            // 
            lblPoint9.BackColor = System.Drawing.Color.Transparent;
            lblPoint9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint9.Location = new System.Drawing.Point(26, 226);
            lblPoint9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint9.Name = "lblPoint9";
            lblPoint9.Size = new System.Drawing.Size(184, 23);
            lblPoint9.TabIndex = 31;
            lblPoint9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TC
            // 
            TC.Controls.Add(tabPoints);
            TC.Controls.Add(tabPLinesSeq);
            TC.Controls.Add(tabCircle);
            TC.Controls.Add(tabLinesMisc);
            TC.Controls.Add(tabMiscPLines);
            TC.Controls.Add(tabDataEdit);
            TC.Controls.Add(tabLevelEdit);
            TC.Controls.Add(tabComponents);
            TC.Dock = System.Windows.Forms.DockStyle.Fill;
            TC.Location = new System.Drawing.Point(0, 0);
            TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new System.Drawing.Size(871, 381);
            TC.TabIndex = 100;
            // 
            // tabPoints
            // 
            tabPoints.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabPoints.Controls.Add(splitContainer5);
            tabPoints.Location = new System.Drawing.Point(4, 24);
            tabPoints.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabPoints.Name = "tabPoints";
            tabPoints.Padding = new System.Windows.Forms.Padding(6);
            tabPoints.Size = new System.Drawing.Size(863, 353);
            tabPoints.TabIndex = 0;
            tabPoints.Text = "Points";
            tabPoints.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer5.IsSplitterFixed = true;
            splitContainer5.Location = new System.Drawing.Point(6, 6);
            splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.Controls.Add(TVPointStyle);
            splitContainer5.Panel1.Controls.Add(lblPointAddpoints);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.Controls.Add(splitContainer6);
            splitContainer5.Size = new System.Drawing.Size(849, 339);
            splitContainer5.SplitterDistance = 275;
            splitContainer5.SplitterWidth = 5;
            splitContainer5.TabIndex = 56;
            // 
            // lblPointAddpoints
            // 
            lblPointAddpoints.BackColor = System.Drawing.Color.Transparent;
            lblPointAddpoints.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblPointAddpoints.Dock = System.Windows.Forms.DockStyle.Top;
            lblPointAddpoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPointAddpoints.Location = new System.Drawing.Point(0, 0);
            lblPointAddpoints.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPointAddpoints.Name = "lblPointAddpoints";
            lblPointAddpoints.Size = new System.Drawing.Size(273, 30);
            lblPointAddpoints.TabIndex = 42;
            lblPointAddpoints.Text = "Add Point Style";
            lblPointAddpoints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer6.IsSplitterFixed = true;
            splitContainer6.Location = new System.Drawing.Point(0, 0);
            splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(lblPoint11);
            splitContainer6.Panel1.Controls.Add(txtPoint11);
            splitContainer6.Panel1.Controls.Add(txtPoint1);
            splitContainer6.Panel1.Controls.Add(lblPoint5);
            splitContainer6.Panel1.Controls.Add(txtPoint10);
            splitContainer6.Panel1.Controls.Add(lblPoint4);
            splitContainer6.Panel1.Controls.Add(lblPoint10);
            splitContainer6.Panel1.Controls.Add(lblPoint6);
            splitContainer6.Panel1.Controls.Add(txtPoint9);
            splitContainer6.Panel1.Controls.Add(lblPoint3);
            splitContainer6.Panel1.Controls.Add(lblPoint9);
            splitContainer6.Panel1.Controls.Add(lblPoint7);
            splitContainer6.Panel1.Controls.Add(txtPoint8);
            splitContainer6.Panel1.Controls.Add(lblPoint8);
            splitContainer6.Panel1.Controls.Add(txtPoint7);
            splitContainer6.Panel1.Controls.Add(lblPoint1);
            splitContainer6.Panel1.Controls.Add(txtPoint6);
            splitContainer6.Panel1.Controls.Add(txtPoint3);
            splitContainer6.Panel1.Controls.Add(txtPoint5);
            splitContainer6.Panel1.Controls.Add(txtPoint4);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(CHKPointsCondition);
            splitContainer6.Panel2.Controls.Add(btnPointUpdate);
            splitContainer6.Panel2.Controls.Add(btnPointExit);
            splitContainer6.Panel2.Controls.Add(btnPointSave);
            splitContainer6.Panel2.Controls.Add(txtCondition);
            splitContainer6.Size = new System.Drawing.Size(569, 339);
            splitContainer6.SplitterDistance = 400;
            splitContainer6.SplitterWidth = 5;
            splitContainer6.TabIndex = 0;
            // 
            // lblPoint11
            // 
            lblPoint11.BackColor = System.Drawing.Color.Transparent;
            lblPoint11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint11.Location = new System.Drawing.Point(26, 285);
            lblPoint11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint11.Name = "lblPoint11";
            lblPoint11.Size = new System.Drawing.Size(184, 23);
            lblPoint11.TabIndex = 36;
            lblPoint11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPoint11
            // 
            txtPoint11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint11.Location = new System.Drawing.Point(218, 289);
            txtPoint11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint11.Name = "txtPoint11";
            txtPoint11.Size = new System.Drawing.Size(176, 19);
            txtPoint11.TabIndex = 35;
            txtPoint11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint11.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint11_MouseDoubleClick_1);
            // 
            // txtPoint1
            // 
            txtPoint1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint1.Location = new System.Drawing.Point(218, 20);
            txtPoint1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint1.Name = "txtPoint1";
            txtPoint1.Size = new System.Drawing.Size(176, 19);
            txtPoint1.TabIndex = 20;
            txtPoint1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint1_MouseDoubleClick);
            // 
            // lblPoint5
            // 
            lblPoint5.BackColor = System.Drawing.Color.Transparent;
            lblPoint5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint5.Location = new System.Drawing.Point(26, 106);
            lblPoint5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint5.Name = "lblPoint5";
            lblPoint5.Size = new System.Drawing.Size(184, 23);
            lblPoint5.TabIndex = 15;
            lblPoint5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoint4
            // 
            lblPoint4.BackColor = System.Drawing.Color.Transparent;
            lblPoint4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint4.Location = new System.Drawing.Point(26, 76);
            lblPoint4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint4.Name = "lblPoint4";
            lblPoint4.Size = new System.Drawing.Size(184, 23);
            lblPoint4.TabIndex = 14;
            lblPoint4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoint6
            // 
            lblPoint6.BackColor = System.Drawing.Color.Transparent;
            lblPoint6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint6.Location = new System.Drawing.Point(26, 136);
            lblPoint6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint6.Name = "lblPoint6";
            lblPoint6.Size = new System.Drawing.Size(184, 23);
            lblPoint6.TabIndex = 16;
            lblPoint6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoint3
            // 
            lblPoint3.BackColor = System.Drawing.Color.Transparent;
            lblPoint3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint3.Location = new System.Drawing.Point(26, 46);
            lblPoint3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint3.Name = "lblPoint3";
            lblPoint3.Size = new System.Drawing.Size(184, 23);
            lblPoint3.TabIndex = 13;
            lblPoint3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoint7
            // 
            lblPoint7.BackColor = System.Drawing.Color.Transparent;
            lblPoint7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint7.Location = new System.Drawing.Point(26, 166);
            lblPoint7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint7.Name = "lblPoint7";
            lblPoint7.Size = new System.Drawing.Size(184, 23);
            lblPoint7.TabIndex = 17;
            lblPoint7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPoint8
            // 
            txtPoint8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint8.Location = new System.Drawing.Point(218, 200);
            txtPoint8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint8.Name = "txtPoint8";
            txtPoint8.Size = new System.Drawing.Size(176, 19);
            txtPoint8.TabIndex = 27;
            txtPoint8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint8.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint8_MouseDoubleClick);
            // 
            // lblPoint8
            // 
            lblPoint8.BackColor = System.Drawing.Color.Transparent;
            lblPoint8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint8.Location = new System.Drawing.Point(26, 196);
            lblPoint8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint8.Name = "lblPoint8";
            lblPoint8.Size = new System.Drawing.Size(184, 23);
            lblPoint8.TabIndex = 18;
            lblPoint8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPoint7
            // 
            txtPoint7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint7.Location = new System.Drawing.Point(218, 170);
            txtPoint7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint7.Name = "txtPoint7";
            txtPoint7.Size = new System.Drawing.Size(176, 19);
            txtPoint7.TabIndex = 26;
            txtPoint7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint7.TextChanged += new System.EventHandler(txtPointP7_TextChanged);
            txtPoint7.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint7_MouseDoubleClick);
            // 
            // lblPoint1
            // 
            lblPoint1.BackColor = System.Drawing.Color.Transparent;
            lblPoint1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPoint1.Location = new System.Drawing.Point(26, 20);
            lblPoint1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPoint1.Name = "lblPoint1";
            lblPoint1.Size = new System.Drawing.Size(184, 23);
            lblPoint1.TabIndex = 11;
            lblPoint1.Text = "New Pt Name";
            lblPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPoint6
            // 
            txtPoint6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint6.Location = new System.Drawing.Point(218, 140);
            txtPoint6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint6.Name = "txtPoint6";
            txtPoint6.Size = new System.Drawing.Size(176, 19);
            txtPoint6.TabIndex = 25;
            txtPoint6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint6_MouseDoubleClick);
            // 
            // txtPoint3
            // 
            txtPoint3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint3.Location = new System.Drawing.Point(218, 50);
            txtPoint3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint3.Name = "txtPoint3";
            txtPoint3.Size = new System.Drawing.Size(176, 19);
            txtPoint3.TabIndex = 22;
            txtPoint3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint3.TextChanged += new System.EventHandler(txtPoint3_TextChanged);
            txtPoint3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint3_MouseDoubleClick);
            // 
            // txtPoint5
            // 
            txtPoint5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint5.Location = new System.Drawing.Point(218, 110);
            txtPoint5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint5.Name = "txtPoint5";
            txtPoint5.Size = new System.Drawing.Size(176, 19);
            txtPoint5.TabIndex = 24;
            txtPoint5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint5_MouseDoubleClick);
            // 
            // txtPoint4
            // 
            txtPoint4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPoint4.Location = new System.Drawing.Point(218, 80);
            txtPoint4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtPoint4.Name = "txtPoint4";
            txtPoint4.Size = new System.Drawing.Size(176, 19);
            txtPoint4.TabIndex = 23;
            txtPoint4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtPoint4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtPoint4_MouseDoubleClick);
            // 
            // CHKPointsCondition
            // 
            CHKPointsCondition.AutoSize = true;
            CHKPointsCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CHKPointsCondition.Location = new System.Drawing.Point(18, 162);
            CHKPointsCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CHKPointsCondition.Name = "CHKPointsCondition";
            CHKPointsCondition.Size = new System.Drawing.Size(70, 17);
            CHKPointsCondition.TabIndex = 28;
            CHKPointsCondition.Text = "Condition";
            CHKPointsCondition.UseVisualStyleBackColor = true;
            CHKPointsCondition.CheckedChanged += new System.EventHandler(CHKPointsCondition_CheckedChanged);
            // 
            // btnPointUpdate
            // 
            btnPointUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPointUpdate.Location = new System.Drawing.Point(15, 249);
            btnPointUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnPointUpdate.Name = "btnPointUpdate";
            btnPointUpdate.Size = new System.Drawing.Size(114, 35);
            btnPointUpdate.TabIndex = 53;
            btnPointUpdate.Text = "Update";
            btnPointUpdate.UseVisualStyleBackColor = true;
            btnPointUpdate.Click += new System.EventHandler(btnPointUpdate_Click);
            // 
            // btnPointExit
            // 
            btnPointExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPointExit.Location = new System.Drawing.Point(15, 287);
            btnPointExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnPointExit.Name = "btnPointExit";
            btnPointExit.Size = new System.Drawing.Size(114, 35);
            btnPointExit.TabIndex = 54;
            btnPointExit.Text = "Exit";
            btnPointExit.UseVisualStyleBackColor = true;
            btnPointExit.Click += new System.EventHandler(btnPointExit_Click);
            // 
            // btnPointSave
            // 
            btnPointSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPointSave.Location = new System.Drawing.Point(15, 212);
            btnPointSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnPointSave.Name = "btnPointSave";
            btnPointSave.Size = new System.Drawing.Size(114, 35);
            btnPointSave.TabIndex = 46;
            btnPointSave.Text = "Save";
            btnPointSave.UseVisualStyleBackColor = true;
            btnPointSave.Click += new System.EventHandler(btnPointSave_Click);
            // 
            // txtCondition
            // 
            txtCondition.Enabled = false;
            txtCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtCondition.Location = new System.Drawing.Point(15, 181);
            txtCondition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtCondition.Name = "txtCondition";
            txtCondition.Size = new System.Drawing.Size(114, 19);
            txtCondition.TabIndex = 37;
            txtCondition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtCondition_MouseDoubleClick);
            // 
            // tabLinesMisc
            // 
            tabLinesMisc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabLinesMisc.Controls.Add(splitContainer12);
            tabLinesMisc.Location = new System.Drawing.Point(4, 24);
            tabLinesMisc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabLinesMisc.Name = "tabLinesMisc";
            tabLinesMisc.Padding = new System.Windows.Forms.Padding(6);
            tabLinesMisc.Size = new System.Drawing.Size(863, 353);
            tabLinesMisc.TabIndex = 4;
            tabLinesMisc.Text = "Misc Lines";
        }
    }
}
