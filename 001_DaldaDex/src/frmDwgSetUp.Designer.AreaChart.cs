/*
 * Sets sizes, nesting and handlers for frmDwgSetUp's ASD, RL Chart and data-block controls.
 */
namespace DaldaDex
{
    public partial class frmDwgSetUp : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // txtASDColWidth
            // 
            this.txtASDColWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDColWidth.Name = "txtASDColWidth";
            this.txtASDColWidth.Size = new System.Drawing.Size(116, 23);
            this.txtASDColWidth.TabIndex = 23;
            this.txtASDColWidth.Text = "4";
            this.txtASDColWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFontASD
            // 
            this.lblFontASD.AutoSize = true;
            this.lblFontASD.Location = new System.Drawing.Point(28, 135);
            this.lblFontASD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontASD.Name = "lblFontASD";
            this.lblFontASD.Size = new System.Drawing.Size(31, 15);
            this.lblFontASD.TabIndex = 106;
            this.lblFontASD.Text = "Font";
            // 
            // ChkASDShowGrid
            // 
            this.ChkASDShowGrid.AutoSize = true;
            this.ChkASDShowGrid.Checked = true;
            this.ChkASDShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkASDShowGrid.Location = new System.Drawing.Point(169, 36);
            this.ChkASDShowGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkASDShowGrid.Name = "ChkASDShowGrid";
            this.ChkASDShowGrid.Size = new System.Drawing.Size(80, 19);
            this.ChkASDShowGrid.TabIndex = 62;
            this.ChkASDShowGrid.Text = "Show Grid";
            this.ChkASDShowGrid.UseVisualStyleBackColor = true;
            // 
            // lblASDNo
            // 
            this.lblASDNo.BackColor = System.Drawing.Color.White;
            this.lblASDNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblASDNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblASDNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDNo.Location = new System.Drawing.Point(0, 0);
            this.lblASDNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDNo.Name = "lblASDNo";
            this.lblASDNo.Size = new System.Drawing.Size(103, 29);
            this.lblASDNo.TabIndex = 98;
            this.lblASDNo.Text = "No";
            this.lblASDNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnASDDelete
            // 
            this.btnASDDelete.Location = new System.Drawing.Point(546, 490);
            this.btnASDDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnASDDelete.Name = "btnASDDelete";
            this.btnASDDelete.Size = new System.Drawing.Size(117, 35);
            this.btnASDDelete.TabIndex = 103;
            this.btnASDDelete.Text = "Delete";
            this.btnASDDelete.UseVisualStyleBackColor = true;
            // 
            // TV
            // 
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(0, 32);
            this.TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(298, 466);
            this.TV.TabIndex = 61;
            this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // lblASDStyle
            // 
            this.lblASDStyle.BackColor = System.Drawing.Color.White;
            this.lblASDStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblASDStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblASDStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDStyle.Location = new System.Drawing.Point(0, 0);
            this.lblASDStyle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDStyle.Name = "lblASDStyle";
            this.lblASDStyle.Size = new System.Drawing.Size(103, 29);
            this.lblASDStyle.TabIndex = 77;
            this.lblASDStyle.Text = "Style";
            this.lblASDStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmbASDStyle
            // 
            this.CmbASDStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmbASDStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbASDStyle.FormattingEnabled = true;
            this.CmbASDStyle.Location = new System.Drawing.Point(0, 29);
            this.CmbASDStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbASDStyle.Name = "CmbASDStyle";
            this.CmbASDStyle.Size = new System.Drawing.Size(103, 23);
            this.CmbASDStyle.TabIndex = 94;
            this.CmbASDStyle.SelectedIndexChanged += new System.EventHandler(this.CmbASDStyle_SelectedIndexChanged);
            // 
            // CmbDataBlockConnectToBlock
            // 
            this.CmbDataBlockConnectToBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDataBlockConnectToBlock.FormattingEnabled = true;
            this.CmbDataBlockConnectToBlock.Location = new System.Drawing.Point(15, 114);
            this.CmbDataBlockConnectToBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbDataBlockConnectToBlock.Name = "CmbDataBlockConnectToBlock";
            this.CmbDataBlockConnectToBlock.Size = new System.Drawing.Size(101, 23);
            this.CmbDataBlockConnectToBlock.TabIndex = 60;
            // 
            // lblConnectToBlock
            // 
            this.lblConnectToBlock.AutoSize = true;
            this.lblConnectToBlock.BackColor = System.Drawing.Color.White;
            this.lblConnectToBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectToBlock.Location = new System.Drawing.Point(19, 96);
            this.lblConnectToBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectToBlock.Name = "lblConnectToBlock";
            this.lblConnectToBlock.Size = new System.Drawing.Size(34, 13);
            this.lblConnectToBlock.TabIndex = 59;
            this.lblConnectToBlock.Text = "Block";
            this.lblConnectToBlock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabAreaSecDetails
            // 
            this.tabAreaSecDetails.BackColor = System.Drawing.Color.Transparent;
            this.tabAreaSecDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabAreaSecDetails.Controls.Add(this.splitContainer54);
            this.tabAreaSecDetails.Controls.Add(this.btnASDDelete);
            this.tabAreaSecDetails.Location = new System.Drawing.Point(4, 44);
            this.tabAreaSecDetails.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAreaSecDetails.Name = "tabAreaSecDetails";
            this.tabAreaSecDetails.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAreaSecDetails.Size = new System.Drawing.Size(1043, 350);
            this.tabAreaSecDetails.TabIndex = 11;
            this.tabAreaSecDetails.Text = "ASD";
            this.tabAreaSecDetails.UseVisualStyleBackColor = true;
            // 
            // splitContainer54
            // 
            this.splitContainer54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer54.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer54.IsSplitterFixed = true;
            this.splitContainer54.Location = new System.Drawing.Point(4, 3);
            this.splitContainer54.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer54.Name = "splitContainer54";
            // 
            // splitContainer54.Panel1
            // 
            this.splitContainer54.Panel1.Controls.Add(this.splitContainer53);
            // 
            // splitContainer54.Panel2
            // 
            this.splitContainer54.Panel2.Controls.Add(this.splitContainer55);
            this.splitContainer54.Size = new System.Drawing.Size(1033, 342);
            this.splitContainer54.SplitterDistance = 703;
            this.splitContainer54.SplitterWidth = 5;
            this.splitContainer54.TabIndex = 114;
            // 
            // splitContainer53
            // 
            this.splitContainer53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer53.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer53.IsSplitterFixed = true;
            this.splitContainer53.Location = new System.Drawing.Point(0, 0);
            this.splitContainer53.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer53.Name = "splitContainer53";
            this.splitContainer53.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer53.Panel1
            // 
            this.splitContainer53.Panel1.Controls.Add(this.splitContainer50);
            // 
            // splitContainer53.Panel2
            // 
            this.splitContainer53.Panel2.Controls.Add(this.txtASDHeaders);
            this.splitContainer53.Panel2.Controls.Add(this.lblASDHeaders);
            this.splitContainer53.Size = new System.Drawing.Size(703, 342);
            this.splitContainer53.SplitterDistance = 280;
            this.splitContainer53.SplitterWidth = 5;
            this.splitContainer53.TabIndex = 113;
            // 
            // splitContainer50
            // 
            this.splitContainer50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer50.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer50.IsSplitterFixed = true;
            this.splitContainer50.Location = new System.Drawing.Point(0, 0);
            this.splitContainer50.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer50.Name = "splitContainer50";
            // 
            // splitContainer50.Panel1
            // 
            this.splitContainer50.Panel1.Controls.Add(this.splitContainer51);
            // 
            // splitContainer50.Panel2
            // 
            this.splitContainer50.Panel2.Controls.Add(this.splitContainer52);
            this.splitContainer50.Size = new System.Drawing.Size(701, 278);
            this.splitContainer50.SplitterDistance = 105;
            this.splitContainer50.SplitterWidth = 5;
            this.splitContainer50.TabIndex = 112;
            // 
            // splitContainer51
            // 
            this.splitContainer51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer51.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer51.IsSplitterFixed = true;
            this.splitContainer51.Location = new System.Drawing.Point(0, 0);
            this.splitContainer51.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer51.Name = "splitContainer51";
            this.splitContainer51.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer51.Panel1
            // 
            this.splitContainer51.Panel1.Controls.Add(this.CmbASDStyle);
            this.splitContainer51.Panel1.Controls.Add(this.lblASDStyle);
            // 
            // splitContainer51.Panel2
            // 
            this.splitContainer51.Panel2.Controls.Add(this.TVASD);
            this.splitContainer51.Panel2.Controls.Add(this.lblASDNo);
            this.splitContainer51.Size = new System.Drawing.Size(105, 278);
            this.splitContainer51.SplitterDistance = 52;
            this.splitContainer51.SplitterWidth = 5;
            this.splitContainer51.TabIndex = 0;
            // 
            // TVASD
            // 
            this.TVASD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVASD.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVASD.HideSelection = false;
            this.TVASD.Location = new System.Drawing.Point(0, 29);
            this.TVASD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVASD.Name = "TVASD";
            this.TVASD.Size = new System.Drawing.Size(103, 190);
            this.TVASD.TabIndex = 110;
            this.TVASD.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVASD.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVASD_AfterSelect);
            // 
            // splitContainer52
            // 
            this.splitContainer52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer52.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer52.IsSplitterFixed = true;
            this.splitContainer52.Location = new System.Drawing.Point(0, 0);
            this.splitContainer52.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer52.Name = "splitContainer52";
            // 
            // splitContainer52.Panel1
            // 
            this.splitContainer52.Panel1.Controls.Add(this.TVASDLevel1);
            this.splitContainer52.Panel1.Controls.Add(this.lblLevel1);
            // 
            // splitContainer52.Panel2
            // 
            this.splitContainer52.Panel2.Controls.Add(this.TVASDLevel2);
            this.splitContainer52.Panel2.Controls.Add(this.lblLevel2);
            this.splitContainer52.Size = new System.Drawing.Size(591, 278);
            this.splitContainer52.SplitterDistance = 280;
            this.splitContainer52.SplitterWidth = 5;
            this.splitContainer52.TabIndex = 0;
            // 
            // TVASDLevel1
            // 
            this.TVASDLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVASDLevel1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVASDLevel1.HideSelection = false;
            this.TVASDLevel1.Location = new System.Drawing.Point(0, 29);
            this.TVASDLevel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVASDLevel1.Name = "TVASDLevel1";
            this.TVASDLevel1.Size = new System.Drawing.Size(278, 247);
            this.TVASDLevel1.TabIndex = 90;
            this.TVASDLevel1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblLevel1
            // 
            this.lblLevel1.BackColor = System.Drawing.Color.White;
            this.lblLevel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLevel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLevel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevel1.Location = new System.Drawing.Point(0, 0);
            this.lblLevel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLevel1.Name = "lblLevel1";
            this.lblLevel1.Size = new System.Drawing.Size(278, 29);
            this.lblLevel1.TabIndex = 75;
            this.lblLevel1.Text = "Level1";
            this.lblLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVASDLevel2
            // 
            this.TVASDLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVASDLevel2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVASDLevel2.HideSelection = false;
            this.TVASDLevel2.Location = new System.Drawing.Point(0, 29);
            this.TVASDLevel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVASDLevel2.Name = "TVASDLevel2";
            this.TVASDLevel2.Size = new System.Drawing.Size(304, 247);
            this.TVASDLevel2.TabIndex = 91;
            this.TVASDLevel2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // lblLevel2
            // 
            this.lblLevel2.BackColor = System.Drawing.Color.Transparent;
            this.lblLevel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLevel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLevel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevel2.Location = new System.Drawing.Point(0, 0);
            this.lblLevel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLevel2.Name = "lblLevel2";
            this.lblLevel2.Size = new System.Drawing.Size(304, 29);
            this.lblLevel2.TabIndex = 76;
            this.lblLevel2.Text = "Level2";
            this.lblLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer55
            // 
            this.splitContainer55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer55.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer55.IsSplitterFixed = true;
            this.splitContainer55.Location = new System.Drawing.Point(0, 0);
            this.splitContainer55.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer55.Name = "splitContainer55";
            this.splitContainer55.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer55.Panel1
            // 
            this.splitContainer55.Panel1.Controls.Add(this.label17);
            this.splitContainer55.Panel1.Controls.Add(this.txtASDDX);
            this.splitContainer55.Panel1.Controls.Add(this.txtASDDY);
            this.splitContainer55.Panel1.Controls.Add(this.lblASDDX);
            this.splitContainer55.Panel1.Controls.Add(this.CmbASDConnectToCorner);
            this.splitContainer55.Panel1.Controls.Add(this.lblASDDY);
            this.splitContainer55.Panel1.Controls.Add(this.lblASDBorder);
            this.splitContainer55.Panel1.Controls.Add(this.CmbASDConnectToBorder);
            this.splitContainer55.Panel1.Controls.Add(this.lblASDBlock);
            // 
            // splitContainer55.Panel2
            // 
            this.splitContainer55.Panel2.Controls.Add(this.ChkASDShowGrid);
            this.splitContainer55.Panel2.Controls.Add(this.btnASDFont);
            this.splitContainer55.Panel2.Controls.Add(this.lblASDRowHt);
            this.splitContainer55.Panel2.Controls.Add(this.lblFontASD);
            this.splitContainer55.Panel2.Controls.Add(this.txtASDColWidth);
            this.splitContainer55.Panel2.Controls.Add(this.btnASDSave);
            this.splitContainer55.Panel2.Controls.Add(this.txtASDRowHeight);
            this.splitContainer55.Panel2.Controls.Add(this.lblASDColW);
            this.splitContainer55.Size = new System.Drawing.Size(325, 342);
            this.splitContainer55.SplitterDistance = 136;
            this.splitContainer55.SplitterWidth = 5;
            this.splitContainer55.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(323, 29);
            this.label17.TabIndex = 77;
            this.label17.Text = "Connection";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtASDDX
            // 
            this.txtASDDX.Location = new System.Drawing.Point(180, 53);
            this.txtASDDX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDDX.Name = "txtASDDX";
            this.txtASDDX.Size = new System.Drawing.Size(116, 23);
            this.txtASDDX.TabIndex = 17;
            this.txtASDDX.Text = "0";
            this.txtASDDX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtASDDY
            // 
            this.txtASDDY.Location = new System.Drawing.Point(180, 102);
            this.txtASDDY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtASDDY.Name = "txtASDDY";
            this.txtASDDY.Size = new System.Drawing.Size(116, 23);
            this.txtASDDY.TabIndex = 19;
            this.txtASDDY.Text = "0";
            this.txtASDDY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblASDDX
            // 
            this.lblASDDX.AutoSize = true;
            this.lblASDDX.BackColor = System.Drawing.Color.White;
            this.lblASDDX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDDX.Location = new System.Drawing.Point(183, 36);
            this.lblASDDX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDDX.Name = "lblASDDX";
            this.lblASDDX.Size = new System.Drawing.Size(20, 13);
            this.lblASDDX.TabIndex = 16;
            this.lblASDDX.Text = "dX";
            this.lblASDDX.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CmbASDConnectToCorner
            // 
            this.CmbASDConnectToCorner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbASDConnectToCorner.FormattingEnabled = true;
            this.CmbASDConnectToCorner.Location = new System.Drawing.Point(26, 102);
            this.CmbASDConnectToCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbASDConnectToCorner.Name = "CmbASDConnectToCorner";
            this.CmbASDConnectToCorner.Size = new System.Drawing.Size(119, 23);
            this.CmbASDConnectToCorner.TabIndex = 60;
            // 
            // lblASDDY
            // 
            this.lblASDDY.AutoSize = true;
            this.lblASDDY.BackColor = System.Drawing.Color.White;
            this.lblASDDY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDDY.Location = new System.Drawing.Point(183, 83);
            this.lblASDDY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDDY.Name = "lblASDDY";
            this.lblASDDY.Size = new System.Drawing.Size(20, 13);
            this.lblASDDY.TabIndex = 18;
            this.lblASDDY.Text = "dY";
            this.lblASDDY.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblASDBorder
            // 
            this.lblASDBorder.AutoSize = true;
            this.lblASDBorder.BackColor = System.Drawing.Color.White;
            this.lblASDBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDBorder.Location = new System.Drawing.Point(28, 36);
            this.lblASDBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDBorder.Name = "lblASDBorder";
            this.lblASDBorder.Size = new System.Drawing.Size(38, 13);
            this.lblASDBorder.TabIndex = 14;
            this.lblASDBorder.Text = "Border";
            this.lblASDBorder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CmbASDConnectToBorder
            // 
            this.CmbASDConnectToBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbASDConnectToBorder.FormattingEnabled = true;
            this.CmbASDConnectToBorder.Location = new System.Drawing.Point(26, 54);
            this.CmbASDConnectToBorder.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbASDConnectToBorder.Name = "CmbASDConnectToBorder";
            this.CmbASDConnectToBorder.Size = new System.Drawing.Size(119, 23);
            this.CmbASDConnectToBorder.TabIndex = 57;
            // 
            // lblASDBlock
            // 
            this.lblASDBlock.AutoSize = true;
            this.lblASDBlock.BackColor = System.Drawing.Color.White;
            this.lblASDBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblASDBlock.Location = new System.Drawing.Point(28, 83);
            this.lblASDBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblASDBlock.Name = "lblASDBlock";
            this.lblASDBlock.Size = new System.Drawing.Size(34, 13);
            this.lblASDBlock.TabIndex = 59;
            this.lblASDBlock.Text = "Block";
            this.lblASDBlock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnASDFont
            // 
            this.btnASDFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnASDFont.Location = new System.Drawing.Point(26, 152);
            this.btnASDFont.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnASDFont.Name = "btnASDFont";
            this.btnASDFont.Size = new System.Drawing.Size(92, 29);
            this.btnASDFont.TabIndex = 105;
            this.btnASDFont.Text = "Font";
            this.btnASDFont.UseVisualStyleBackColor = true;
            this.btnASDFont.Click += new System.EventHandler(this.btnASDFont_Click);
            // 
            // btnASDSave
            // 
            this.btnASDSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnASDSave.Location = new System.Drawing.Point(125, 152);
            this.btnASDSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnASDSave.Name = "btnASDSave";
            this.btnASDSave.Size = new System.Drawing.Size(92, 29);
            this.btnASDSave.TabIndex = 26;
            this.btnASDSave.Text = "Save";
            this.btnASDSave.UseVisualStyleBackColor = true;
            this.btnASDSave.Click += new System.EventHandler(this.btnASDSave_Click);
            // 
            // CmbDataBlockConnectToCorner
            // 
            this.CmbDataBlockConnectToCorner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDataBlockConnectToCorner.FormattingEnabled = true;
            this.CmbDataBlockConnectToCorner.Location = new System.Drawing.Point(15, 58);
            this.CmbDataBlockConnectToCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbDataBlockConnectToCorner.Name = "CmbDataBlockConnectToCorner";
            this.CmbDataBlockConnectToCorner.Size = new System.Drawing.Size(101, 23);
            this.CmbDataBlockConnectToCorner.TabIndex = 57;
            // 
            // lblColWidth
            // 
            this.lblColWidth.AutoSize = true;
            this.lblColWidth.BackColor = System.Drawing.Color.White;
            this.lblColWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColWidth.Location = new System.Drawing.Point(19, 62);
            this.lblColWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblColWidth.Name = "lblColWidth";
            this.lblColWidth.Size = new System.Drawing.Size(36, 13);
            this.lblColWidth.TabIndex = 22;
            this.lblColWidth.Text = "Col W";
            this.lblColWidth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DGVDataBlock
            // 
            this.DGVDataBlock.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGVDataBlock.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVDataBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVDataBlock.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGVDataBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVDataBlock.Location = new System.Drawing.Point(0, 0);
            this.DGVDataBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGVDataBlock.Name = "DGVDataBlock";
            this.DGVDataBlock.Size = new System.Drawing.Size(660, 340);
            this.DGVDataBlock.TabIndex = 44;
            this.DGVDataBlock.ReadOnly = true;
            this.DGVDataBlock.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVDataBlock_CellDoubleClick);
            // 
            // lblRowHeight
            // 
            this.lblRowHeight.AutoSize = true;
            this.lblRowHeight.BackColor = System.Drawing.Color.White;
            this.lblRowHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRowHeight.Location = new System.Drawing.Point(20, 14);
            this.lblRowHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRowHeight.Name = "lblRowHeight";
            this.lblRowHeight.Size = new System.Drawing.Size(43, 13);
            this.lblRowHeight.TabIndex = 20;
            this.lblRowHeight.Text = "Row Ht";
            this.lblRowHeight.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtRLCHeight
            // 
            this.txtRLCHeight.Location = new System.Drawing.Point(20, 148);
            this.txtRLCHeight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRLCHeight.Name = "txtRLCHeight";
            this.txtRLCHeight.Size = new System.Drawing.Size(116, 23);
            this.txtRLCHeight.TabIndex = 77;
            this.txtRLCHeight.Text = "0.5";
            // 
            // txtRLCWidth
            // 
            this.txtRLCWidth.Location = new System.Drawing.Point(20, 95);
            this.txtRLCWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRLCWidth.Name = "txtRLCWidth";
            this.txtRLCWidth.Size = new System.Drawing.Size(116, 23);
            this.txtRLCWidth.TabIndex = 74;
            this.txtRLCWidth.Text = "1.5";
            // 
            // lblWidthOfCol1
            // 
            this.lblWidthOfCol1.AutoSize = true;
            this.lblWidthOfCol1.BackColor = System.Drawing.Color.White;
            this.lblWidthOfCol1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidthOfCol1.Location = new System.Drawing.Point(22, 22);
            this.lblWidthOfCol1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWidthOfCol1.Name = "lblWidthOfCol1";
            this.lblWidthOfCol1.Size = new System.Drawing.Size(62, 13);
            this.lblWidthOfCol1.TabIndex = 66;
            this.lblWidthOfCol1.Text = "Col 1 Width";
            this.lblWidthOfCol1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chkRLCShowGrid
            // 
            this.chkRLCShowGrid.AutoSize = true;
            this.chkRLCShowGrid.Location = new System.Drawing.Point(208, 148);
            this.chkRLCShowGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkRLCShowGrid.Name = "chkRLCShowGrid";
            this.chkRLCShowGrid.Size = new System.Drawing.Size(80, 19);
            this.chkRLCShowGrid.TabIndex = 78;
            this.chkRLCShowGrid.Text = "Show Grid";
            this.chkRLCShowGrid.UseVisualStyleBackColor = true;
            // 
            // lblRLCHeight
            // 
            this.lblRLCHeight.AutoSize = true;
            this.lblRLCHeight.BackColor = System.Drawing.Color.White;
            this.lblRLCHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCHeight.Location = new System.Drawing.Point(22, 129);
            this.lblRLCHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLCHeight.Name = "lblRLCHeight";
            this.lblRLCHeight.Size = new System.Drawing.Size(63, 13);
            this.lblRLCHeight.TabIndex = 76;
            this.lblRLCHeight.Text = "Row Height";
            this.lblRLCHeight.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtRLCWidthOfCol1
            // 
            this.txtRLCWidthOfCol1.Location = new System.Drawing.Point(20, 40);
            this.txtRLCWidthOfCol1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRLCWidthOfCol1.Name = "txtRLCWidthOfCol1";
            this.txtRLCWidthOfCol1.Size = new System.Drawing.Size(116, 23);
            this.txtRLCWidthOfCol1.TabIndex = 67;
            this.txtRLCWidthOfCol1.Text = "1.5";
            // 
            // lblRLCWidth
            // 
            this.lblRLCWidth.AutoSize = true;
            this.lblRLCWidth.BackColor = System.Drawing.Color.White;
            this.lblRLCWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCWidth.Location = new System.Drawing.Point(22, 77);
            this.lblRLCWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLCWidth.Name = "lblRLCWidth";
            this.lblRLCWidth.Size = new System.Drawing.Size(53, 13);
            this.lblRLCWidth.TabIndex = 75;
            this.lblRLCWidth.Text = "Col Width";
            this.lblRLCWidth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblFontRLChart
            // 
            this.lblFontRLChart.AutoSize = true;
            this.lblFontRLChart.Location = new System.Drawing.Point(21, 277);
            this.lblFontRLChart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFontRLChart.Name = "lblFontRLChart";
            this.lblFontRLChart.Size = new System.Drawing.Size(31, 15);
            this.lblFontRLChart.TabIndex = 80;
            this.lblFontRLChart.Text = "Font";
            // 
            // tabRLChart
            // 
            this.tabRLChart.BackColor = System.Drawing.Color.Transparent;
            this.tabRLChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRLChart.Controls.Add(this.splitContainer42);
            this.tabRLChart.Location = new System.Drawing.Point(4, 44);
            this.tabRLChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRLChart.Name = "tabRLChart";
            this.tabRLChart.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRLChart.Size = new System.Drawing.Size(1043, 350);
            this.tabRLChart.TabIndex = 12;
            this.tabRLChart.Text = "RL Chart";
            this.tabRLChart.UseVisualStyleBackColor = true;
            // 
            // splitContainer42
            // 
            this.splitContainer42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer42.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer42.IsSplitterFixed = true;
            this.splitContainer42.Location = new System.Drawing.Point(4, 3);
            this.splitContainer42.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer42.Name = "splitContainer42";
            // 
            // splitContainer42.Panel1
            // 
            this.splitContainer42.Panel1.Controls.Add(this.lstRLCharts);
            this.splitContainer42.Panel1.Controls.Add(this.lblRLCharts);
            // 
            // splitContainer42.Panel2
            // 
            this.splitContainer42.Panel2.Controls.Add(this.splitContainer43);
            this.splitContainer42.Size = new System.Drawing.Size(1033, 342);
            this.splitContainer42.SplitterDistance = 350;
            this.splitContainer42.SplitterWidth = 5;
            this.splitContainer42.TabIndex = 81;
            // 
            // lstRLCharts
            // 
            this.lstRLCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRLCharts.FormattingEnabled = true;
            this.lstRLCharts.ItemHeight = 15;
            this.lstRLCharts.Location = new System.Drawing.Point(0, 32);
            this.lstRLCharts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lstRLCharts.Name = "lstRLCharts";
            this.lstRLCharts.Size = new System.Drawing.Size(348, 308);
            this.lstRLCharts.TabIndex = 59;
            // 
            // lblRLCharts
            // 
            this.lblRLCharts.BackColor = System.Drawing.Color.White;
            this.lblRLCharts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRLCharts.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRLCharts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCharts.Location = new System.Drawing.Point(0, 0);
            this.lblRLCharts.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLCharts.Name = "lblRLCharts";
            this.lblRLCharts.Size = new System.Drawing.Size(348, 32);
            this.lblRLCharts.TabIndex = 57;
            this.lblRLCharts.Text = "RL Charts";
            this.lblRLCharts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer43
            // 
            this.splitContainer43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer43.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer43.IsSplitterFixed = true;
            this.splitContainer43.Location = new System.Drawing.Point(0, 0);
            this.splitContainer43.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer43.Name = "splitContainer43";
            // 
            // splitContainer43.Panel1
            // 
            this.splitContainer43.Panel1.Controls.Add(this.splitContainer44);
            // 
            // splitContainer43.Panel2
            // 
            this.splitContainer43.Panel2.Controls.Add(this.btnRLChartFonts);
            this.splitContainer43.Panel2.Controls.Add(this.lblFontRLChart);
            this.splitContainer43.Panel2.Controls.Add(this.btnRLChartSave);
            this.splitContainer43.Size = new System.Drawing.Size(678, 342);
            this.splitContainer43.SplitterDistance = 350;
            this.splitContainer43.SplitterWidth = 5;
            this.splitContainer43.TabIndex = 82;
            // 
            // splitContainer44
            // 
            this.splitContainer44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer44.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer44.IsSplitterFixed = true;
            this.splitContainer44.Location = new System.Drawing.Point(0, 0);
            this.splitContainer44.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer44.Name = "splitContainer44";
            this.splitContainer44.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer44.Panel1
            // 
            this.splitContainer44.Panel1.Controls.Add(this.label15);
            this.splitContainer44.Panel1.Controls.Add(this.lblRLCdYCorner);
            this.splitContainer44.Panel1.Controls.Add(this.txtRLCdYCorner);
            this.splitContainer44.Panel1.Controls.Add(this.txtRLCdXCorner);
            this.splitContainer44.Panel1.Controls.Add(this.CmbRLCBlockConnection);
            this.splitContainer44.Panel1.Controls.Add(this.lblRLCdXCorner);
            this.splitContainer44.Panel1.Controls.Add(this.lblRLCConnectToCorner);
            this.splitContainer44.Panel1.Controls.Add(this.lblRLBlock);
            this.splitContainer44.Panel1.Controls.Add(this.CmbRLCBorderConnection);
            // 
            // splitContainer44.Panel2
            // 
            this.splitContainer44.Panel2.Controls.Add(this.chkRLCShowGrid);
            this.splitContainer44.Panel2.Controls.Add(this.txtRLCHeight);
            this.splitContainer44.Panel2.Controls.Add(this.lblWidthOfCol1);
            this.splitContainer44.Panel2.Controls.Add(this.txtRLCWidth);
            this.splitContainer44.Panel2.Controls.Add(this.lblRLCHeight);
            this.splitContainer44.Panel2.Controls.Add(this.txtRLCWidthOfCol1);
            this.splitContainer44.Panel2.Controls.Add(this.lblRLCWidth);
            this.splitContainer44.Size = new System.Drawing.Size(350, 342);
            this.splitContainer44.SplitterDistance = 150;
            this.splitContainer44.SplitterWidth = 5;
            this.splitContainer44.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(348, 32);
            this.label15.TabIndex = 77;
            this.label15.Text = "Connection";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRLCdYCorner
            // 
            this.lblRLCdYCorner.AutoSize = true;
            this.lblRLCdYCorner.BackColor = System.Drawing.Color.White;
            this.lblRLCdYCorner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCdYCorner.Location = new System.Drawing.Point(188, 96);
            this.lblRLCdYCorner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLCdYCorner.Name = "lblRLCdYCorner";
            this.lblRLCdYCorner.Size = new System.Drawing.Size(20, 13);
            this.lblRLCdYCorner.TabIndex = 62;
            this.lblRLCdYCorner.Text = "dY";
            this.lblRLCdYCorner.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtRLCdYCorner
            // 
            this.txtRLCdYCorner.Location = new System.Drawing.Point(186, 113);
            this.txtRLCdYCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRLCdYCorner.Name = "txtRLCdYCorner";
            this.txtRLCdYCorner.Size = new System.Drawing.Size(116, 23);
            this.txtRLCdYCorner.TabIndex = 63;
            this.txtRLCdYCorner.Text = "0";
            // 
            // txtRLCdXCorner
            // 
            this.txtRLCdXCorner.Location = new System.Drawing.Point(20, 114);
            this.txtRLCdXCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRLCdXCorner.Name = "txtRLCdXCorner";
            this.txtRLCdXCorner.Size = new System.Drawing.Size(116, 23);
            this.txtRLCdXCorner.TabIndex = 61;
            this.txtRLCdXCorner.Text = "0";
            // 
            // CmbRLCBlockConnection
            // 
            this.CmbRLCBlockConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRLCBlockConnection.FormattingEnabled = true;
            this.CmbRLCBlockConnection.Items.AddRange(new object[] {
                "LeftBottom",
                "LeftTop",
                "RightBottom",
                "RightTop"});
            this.CmbRLCBlockConnection.Location = new System.Drawing.Point(186, 58);
            this.CmbRLCBlockConnection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbRLCBlockConnection.Name = "CmbRLCBlockConnection";
            this.CmbRLCBlockConnection.Size = new System.Drawing.Size(116, 23);
            this.CmbRLCBlockConnection.TabIndex = 76;
            // 
            // lblRLCdXCorner
            // 
            this.lblRLCdXCorner.AutoSize = true;
            this.lblRLCdXCorner.BackColor = System.Drawing.Color.White;
            this.lblRLCdXCorner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCdXCorner.Location = new System.Drawing.Point(22, 96);
            this.lblRLCdXCorner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLCdXCorner.Name = "lblRLCdXCorner";
            this.lblRLCdXCorner.Size = new System.Drawing.Size(20, 13);
            this.lblRLCdXCorner.TabIndex = 60;
            this.lblRLCdXCorner.Text = "dX";
            this.lblRLCdXCorner.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRLCConnectToCorner
            // 
            this.lblRLCConnectToCorner.AutoSize = true;
            this.lblRLCConnectToCorner.BackColor = System.Drawing.Color.White;
            this.lblRLCConnectToCorner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCConnectToCorner.Location = new System.Drawing.Point(22, 40);
            this.lblRLCConnectToCorner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLCConnectToCorner.Name = "lblRLCConnectToCorner";
            this.lblRLCConnectToCorner.Size = new System.Drawing.Size(38, 13);
            this.lblRLCConnectToCorner.TabIndex = 58;
            this.lblRLCConnectToCorner.Text = "Border";
            this.lblRLCConnectToCorner.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRLBlock
            // 
            this.lblRLBlock.AutoSize = true;
            this.lblRLBlock.BackColor = System.Drawing.Color.White;
            this.lblRLBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLBlock.Location = new System.Drawing.Point(188, 40);
            this.lblRLBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRLBlock.Name = "lblRLBlock";
            this.lblRLBlock.Size = new System.Drawing.Size(34, 13);
            this.lblRLBlock.TabIndex = 75;
            this.lblRLBlock.Text = "Block";
            this.lblRLBlock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CmbRLCBorderConnection
            // 
            this.CmbRLCBorderConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRLCBorderConnection.FormattingEnabled = true;
            this.CmbRLCBorderConnection.Items.AddRange(new object[] {
                "LeftBottom",
                "LeftTop",
                "RightBottom",
                "RightTop"});
            this.CmbRLCBorderConnection.Location = new System.Drawing.Point(20, 59);
            this.CmbRLCBorderConnection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbRLCBorderConnection.Name = "CmbRLCBorderConnection";
            this.CmbRLCBorderConnection.Size = new System.Drawing.Size(116, 23);
            this.CmbRLCBorderConnection.TabIndex = 72;
            // 
            // btnRLChartFonts
            // 
            this.btnRLChartFonts.Location = new System.Drawing.Point(16, 294);
            this.btnRLChartFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRLChartFonts.Name = "btnRLChartFonts";
            this.btnRLChartFonts.Size = new System.Drawing.Size(92, 29);
            this.btnRLChartFonts.TabIndex = 73;
            this.btnRLChartFonts.Text = "Font";
            this.btnRLChartFonts.UseVisualStyleBackColor = true;
            this.btnRLChartFonts.Click += new System.EventHandler(this.btnRLChartFonts_Click);
            // 
            // btnRLChartSave
            // 
            this.btnRLChartSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRLChartSave.Location = new System.Drawing.Point(115, 294);
            this.btnRLChartSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRLChartSave.Name = "btnRLChartSave";
            this.btnRLChartSave.Size = new System.Drawing.Size(92, 29);
            this.btnRLChartSave.TabIndex = 68;
            this.btnRLChartSave.Text = "Save";
            this.btnRLChartSave.UseVisualStyleBackColor = true;
            this.btnRLChartSave.Click += new System.EventHandler(this.btnRLChartSave_Click);
        }
    }
}
