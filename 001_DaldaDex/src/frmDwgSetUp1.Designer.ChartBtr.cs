/*
 * Lays out the chart and bottom-text-row tab controls, setting their positions, fonts and event
 * handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{

    public partial class frmDwgSetUp1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Only sets properties and never creates controls, so every field used here must already
        /// be constructed.
        /// </summary>
        private void InitializeComponentPart2()
        {
            splitContainer55.Panel1.Controls.Add(lblASDBlock);
            splitContainer55.Panel2.Controls.Add(ChkASDShowGrid);
            splitContainer55.Panel2.Controls.Add(btnASDFont);
            splitContainer55.Panel2.Controls.Add(lblASDRowHt);
            splitContainer55.Panel2.Controls.Add(lblFontASD);
            splitContainer55.Panel2.Controls.Add(txtASDColWidth);
            splitContainer55.Panel2.Controls.Add(btnASDSave);
            splitContainer55.Panel2.Controls.Add(txtASDRowHeight);
            splitContainer55.Panel2.Controls.Add(lblASDColW);
            splitContainer55.Size = new System.Drawing.Size(325, 362);
            splitContainer55.SplitterDistance = 143;
            splitContainer55.SplitterWidth = 5;
            splitContainer55.TabIndex = 0;
            // 
            // label17
            // 
            label17.BackColor = Color.Transparent;
            label17.BorderStyle = BorderStyle.FixedSingle;  
            label17.Dock = DockStyle.Top;
            label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label17.Location = new System.Drawing.Point(0, 0);
            label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(323, 29);
            label17.TabIndex = 77;
            label17.Text = "Connection";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtASDDX
            // 
            txtASDDX.Location = new System.Drawing.Point(180, 53);
            txtASDDX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtASDDX.Name = "txtASDDX";
            txtASDDX.Size = new System.Drawing.Size(116, 23);
            txtASDDX.TabIndex = 17;
            txtASDDX.Text = "0";
            txtASDDX.TextAlign = HorizontalAlignment.Center;
            // 
            // txtASDDY
            // 
            txtASDDY.Location = new System.Drawing.Point(180, 102);
            txtASDDY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtASDDY.Name = "txtASDDY";
            txtASDDY.Size = new System.Drawing.Size(116, 23);
            txtASDDY.TabIndex = 19;
            txtASDDY.Text = "0";
            txtASDDY.TextAlign = HorizontalAlignment.Center;
            // 
            // lblASDDX
            // 
            lblASDDX.AutoSize = true;
            lblASDDX.BackColor = Color.White;
            lblASDDX.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblASDDX.Location = new System.Drawing.Point(183, 36);
            lblASDDX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblASDDX.Name = "lblASDDX";
            lblASDDX.Size = new System.Drawing.Size(20, 13);
            lblASDDX.TabIndex = 16;
            lblASDDX.Text = "dX";
            lblASDDX.TextAlign = ContentAlignment.BottomLeft;
            // 
            // CmbASDConnectToCorner
            // 
            CmbASDConnectToCorner.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbASDConnectToCorner.FormattingEnabled = true;
            CmbASDConnectToCorner.Location = new System.Drawing.Point(26, 102);
            CmbASDConnectToCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CmbASDConnectToCorner.Name = "CmbASDConnectToCorner";
            CmbASDConnectToCorner.Size = new System.Drawing.Size(119, 23);
            CmbASDConnectToCorner.TabIndex = 60;
            // 
            // lblASDDY
            // 
            lblASDDY.AutoSize = true;
            lblASDDY.BackColor = Color.White;
            lblASDDY.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblASDDY.Location = new System.Drawing.Point(183, 83);
            lblASDDY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblASDDY.Name = "lblASDDY";
            lblASDDY.Size = new System.Drawing.Size(20, 13);
            lblASDDY.TabIndex = 18;
            lblASDDY.Text = "dY";
            lblASDDY.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblASDBorder
            // 
            lblASDBorder.AutoSize = true;
            lblASDBorder.BackColor = Color.White;
            lblASDBorder.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblASDBorder.Location = new System.Drawing.Point(28, 36);
            lblASDBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblASDBorder.Name = "lblASDBorder";
            lblASDBorder.Size = new System.Drawing.Size(38, 13);
            lblASDBorder.TabIndex = 14;
            lblASDBorder.Text = "Border";
            lblASDBorder.TextAlign = ContentAlignment.BottomLeft;
            // 
            // CmbASDConnectToBorder
            // 
            CmbASDConnectToBorder.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbASDConnectToBorder.FormattingEnabled = true;
            CmbASDConnectToBorder.Location = new System.Drawing.Point(26, 54);
            CmbASDConnectToBorder.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CmbASDConnectToBorder.Name = "CmbASDConnectToBorder";
            CmbASDConnectToBorder.Size = new System.Drawing.Size(119, 23);
            CmbASDConnectToBorder.TabIndex = 57;
            // 
            // lblASDBlock
            // 
            lblASDBlock.AutoSize = true;
            lblASDBlock.BackColor = Color.White;
            lblASDBlock.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblASDBlock.Location = new System.Drawing.Point(28, 83);
            lblASDBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblASDBlock.Name = "lblASDBlock";
            lblASDBlock.Size = new System.Drawing.Size(34, 13);
            lblASDBlock.TabIndex = 59;
            lblASDBlock.Text = "Block";
            lblASDBlock.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnASDFont
            // 
            btnASDFont.Location = new System.Drawing.Point(26, 152);
            btnASDFont.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnASDFont.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnASDFont.Name = "btnASDFont";
            btnASDFont.Size = new System.Drawing.Size(92, 29);
            btnASDFont.TabIndex = 105;
            btnASDFont.Text = "Font";
            btnASDFont.UseVisualStyleBackColor = true;
            btnASDFont.Click += new System.EventHandler(btnASDFont_Click);
            // 
            // btnASDSave
            // 
            btnASDSave.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnASDSave.Location = new System.Drawing.Point(125, 152);
            btnASDSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnASDSave.Name = "btnASDSave";
            btnASDSave.Size = new System.Drawing.Size(92, 29);
            btnASDSave.TabIndex = 26;
            btnASDSave.Text = "Save";
            btnASDSave.UseVisualStyleBackColor = true;
            btnASDSave.Click += new System.EventHandler(btnASDSave_Click);
            // 
            // CmbDataBlockConnectToCorner
            // 
            CmbDataBlockConnectToCorner.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbDataBlockConnectToCorner.FormattingEnabled = true;
            CmbDataBlockConnectToCorner.Location = new System.Drawing.Point(15, 58);
            CmbDataBlockConnectToCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CmbDataBlockConnectToCorner.Name = "CmbDataBlockConnectToCorner";
            CmbDataBlockConnectToCorner.Size = new System.Drawing.Size(101, 23);
            CmbDataBlockConnectToCorner.TabIndex = 57;
            // 
            // lblColWidth
            // 
            lblColWidth.AutoSize = true;
            lblColWidth.BackColor = Color.White;
            lblColWidth.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblColWidth.Location = new System.Drawing.Point(19, 62);
            lblColWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblColWidth.Name = "lblColWidth";
            lblColWidth.Size = new System.Drawing.Size(36, 13);
            lblColWidth.TabIndex = 22;
            lblColWidth.Text = "Col W";
            lblColWidth.TextAlign = ContentAlignment.BottomLeft;
            // 
            // DGVDataBlock
            // 
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DGVDataBlock.BackgroundColor = Color.White;
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = SystemColors.Control;
            dataGridViewCellStyle21.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle21.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = DataGridViewTriState.True;
            DGVDataBlock.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            DGVDataBlock.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = SystemColors.Window;
            dataGridViewCellStyle22.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle22.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle22.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.False;
            DGVDataBlock.DefaultCellStyle = dataGridViewCellStyle22;
            DGVDataBlock.Dock = DockStyle.Fill;
            DGVDataBlock.Location = new System.Drawing.Point(0, 0);
            DGVDataBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            DGVDataBlock.Name = "DGVDataBlock";
            DGVDataBlock.Size = new System.Drawing.Size(660, 360);
            DGVDataBlock.TabIndex = 44;
            DGVDataBlock.ReadOnly = true;
            DGVDataBlock.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DGVDataBlock_CellDoubleClick);
            // 
            // lblRowHeight
            // 
            lblRowHeight.AutoSize = true;
            lblRowHeight.BackColor = Color.White;
            lblRowHeight.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRowHeight.Location = new System.Drawing.Point(20, 14);
            lblRowHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRowHeight.Name = "lblRowHeight";
            lblRowHeight.Size = new System.Drawing.Size(43, 13);
            lblRowHeight.TabIndex = 20;
            lblRowHeight.Text = "Row Ht";
            lblRowHeight.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtRLCHeight
            // 
            txtRLCHeight.Location = new System.Drawing.Point(20, 148);
            txtRLCHeight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtRLCHeight.Name = "txtRLCHeight";
            txtRLCHeight.Size = new System.Drawing.Size(116, 23);
            txtRLCHeight.TabIndex = 77;
            txtRLCHeight.Text = "0.5";
            // 
            // txtRLCWidth
            // 
            txtRLCWidth.Location = new System.Drawing.Point(20, 95);
            txtRLCWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtRLCWidth.Name = "txtRLCWidth";
            txtRLCWidth.Size = new System.Drawing.Size(116, 23);
            txtRLCWidth.TabIndex = 74;
            txtRLCWidth.Text = "1.5";
            // 
            // lblWidthOfCol1
            // 
            lblWidthOfCol1.AutoSize = true;
            lblWidthOfCol1.BackColor = Color.White;
            lblWidthOfCol1.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblWidthOfCol1.Location = new System.Drawing.Point(22, 22);
            lblWidthOfCol1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblWidthOfCol1.Name = "lblWidthOfCol1";
            lblWidthOfCol1.Size = new System.Drawing.Size(62, 13);
            lblWidthOfCol1.TabIndex = 66;
            lblWidthOfCol1.Text = "Col 1 Width";
            lblWidthOfCol1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // chkRLCShowGrid
            // 
            chkRLCShowGrid.AutoSize = true;
            chkRLCShowGrid.Location = new System.Drawing.Point(208, 148);
            chkRLCShowGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chkRLCShowGrid.Name = "chkRLCShowGrid";
            chkRLCShowGrid.Size = new System.Drawing.Size(80, 19);
            chkRLCShowGrid.TabIndex = 78;
            chkRLCShowGrid.Text = "Show Grid";
            chkRLCShowGrid.UseVisualStyleBackColor = true;
            // 
            // lblRLCHeight
            // 
            lblRLCHeight.AutoSize = true;
            lblRLCHeight.BackColor = Color.White;
            lblRLCHeight.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRLCHeight.Location = new System.Drawing.Point(22, 129);
            lblRLCHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRLCHeight.Name = "lblRLCHeight";
            lblRLCHeight.Size = new System.Drawing.Size(63, 13);
            lblRLCHeight.TabIndex = 76;
            lblRLCHeight.Text = "Row Height";
            lblRLCHeight.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtRLCWidthOfCol1
            // 
            txtRLCWidthOfCol1.Location = new System.Drawing.Point(20, 40);
            txtRLCWidthOfCol1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtRLCWidthOfCol1.Name = "txtRLCWidthOfCol1";
            txtRLCWidthOfCol1.Size = new System.Drawing.Size(116, 23);
            txtRLCWidthOfCol1.TabIndex = 67;
            txtRLCWidthOfCol1.Text = "1.5";
            // 
            // lblRLCWidth
            // 
            lblRLCWidth.AutoSize = true;
            lblRLCWidth.BackColor = Color.White;
            lblRLCWidth.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRLCWidth.Location = new System.Drawing.Point(22, 77);
            lblRLCWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRLCWidth.Name = "lblRLCWidth";
            lblRLCWidth.Size = new System.Drawing.Size(53, 13);
            lblRLCWidth.TabIndex = 75;
            lblRLCWidth.Text = "Col Width";
            lblRLCWidth.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblFontRLChart
            // 
            lblFontRLChart.AutoSize = true;
            lblFontRLChart.Location = new System.Drawing.Point(21, 277);
            lblFontRLChart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFontRLChart.Name = "lblFontRLChart";
            lblFontRLChart.Size = new System.Drawing.Size(31, 15);
            lblFontRLChart.TabIndex = 80;
            lblFontRLChart.Text = "Font";
            // 
            // tabRLChart
            // 
            tabRLChart.BackColor = Color.Transparent;
            tabRLChart.BorderStyle = BorderStyle.FixedSingle;
            tabRLChart.Controls.Add(splitContainer42);
            tabRLChart.Location = new System.Drawing.Point(4, 24);
            tabRLChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabRLChart.Name = "tabRLChart";
            tabRLChart.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabRLChart.Size = new System.Drawing.Size(1043, 370);
            tabRLChart.TabIndex = 12;
            tabRLChart.Text = "RL Chart";
            tabRLChart.UseVisualStyleBackColor = true;
            // 
            // splitContainer42
            // 
            splitContainer42.BorderStyle = BorderStyle.FixedSingle;
            splitContainer42.Dock = DockStyle.Fill;
            splitContainer42.FixedPanel = FixedPanel.Panel1;
            splitContainer42.IsSplitterFixed = true;
            splitContainer42.Location = new System.Drawing.Point(4, 3);
            splitContainer42.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer42.Name = "splitContainer42";
            // 
            // splitContainer42.Panel1
            // 
            splitContainer42.Panel1.Controls.Add(lstRLCharts);
            splitContainer42.Panel1.Controls.Add(lblRLCharts);
            // 
            // splitContainer42.Panel2
            // 
            splitContainer42.Panel2.Controls.Add(splitContainer43);
            splitContainer42.Size = new System.Drawing.Size(1033, 362);
            splitContainer42.SplitterDistance = 350;
            splitContainer42.SplitterWidth = 5;
            splitContainer42.TabIndex = 81;
            // 
            // lstRLCharts
            // 
            lstRLCharts.Dock = DockStyle.Fill;
            lstRLCharts.FormattingEnabled = true;
            lstRLCharts.ItemHeight = 15;
            lstRLCharts.Location = new System.Drawing.Point(0, 32);
            lstRLCharts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            lstRLCharts.Name = "lstRLCharts";
            lstRLCharts.Size = new System.Drawing.Size(348, 328);
            lstRLCharts.TabIndex = 59;
            // 
            // lblRLCharts
            // 
            lblRLCharts.BackColor = Color.White;
            lblRLCharts.BorderStyle = BorderStyle.FixedSingle;
            lblRLCharts.Dock = DockStyle.Top;
            lblRLCharts.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRLCharts.Location = new System.Drawing.Point(0, 0);
            lblRLCharts.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRLCharts.Name = "lblRLCharts";
            lblRLCharts.Size = new System.Drawing.Size(348, 32);
            lblRLCharts.TabIndex = 57;
            lblRLCharts.Text = "RL Charts";
            lblRLCharts.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer43
            // 
            splitContainer43.BorderStyle = BorderStyle.FixedSingle;
            splitContainer43.Dock = DockStyle.Fill;
            splitContainer43.FixedPanel = FixedPanel.Panel1;
            splitContainer43.Location = new System.Drawing.Point(0, 0);
            splitContainer43.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer43.Name = "splitContainer43";
            // 
            // splitContainer43.Panel1
            // 
            splitContainer43.Panel1.Controls.Add(splitContainer44);
            // 
            // splitContainer43.Panel2
            // 
            splitContainer43.Panel2.Controls.Add(btnRLChartFonts);
            splitContainer43.Panel2.Controls.Add(lblFontRLChart);
            splitContainer43.Panel2.Controls.Add(btnRLChartSave);
            splitContainer43.Size = new System.Drawing.Size(678, 362);
            splitContainer43.SplitterDistance = 350;
            splitContainer43.SplitterWidth = 5;
            splitContainer43.TabIndex = 82;
            // 
            // splitContainer44
            // 
            splitContainer44.BorderStyle = BorderStyle.FixedSingle;
            splitContainer44.Dock = DockStyle.Fill;
            splitContainer44.FixedPanel = FixedPanel.Panel1;
            splitContainer44.IsSplitterFixed = true;
            splitContainer44.Location = new System.Drawing.Point(0, 0);
            splitContainer44.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer44.Name = "splitContainer44";
            splitContainer44.Orientation = Orientation.Horizontal;
            // 
            // splitContainer44.Panel1
            // 
            splitContainer44.Panel1.Controls.Add(label15);
            splitContainer44.Panel1.Controls.Add(lblRLCdYCorner);
            splitContainer44.Panel1.Controls.Add(txtRLCdYCorner);
            splitContainer44.Panel1.Controls.Add(txtRLCdXCorner);
            splitContainer44.Panel1.Controls.Add(CmbRLCBlockConnection);
            splitContainer44.Panel1.Controls.Add(lblRLCdXCorner);
            splitContainer44.Panel1.Controls.Add(lblRLCConnectToCorner);
            splitContainer44.Panel1.Controls.Add(lblRLBlock);
            splitContainer44.Panel1.Controls.Add(CmbRLCBorderConnection);
            // 
            // splitContainer44.Panel2
            // 
            splitContainer44.Panel2.Controls.Add(chkRLCShowGrid);
            splitContainer44.Panel2.Controls.Add(txtRLCHeight);
            splitContainer44.Panel2.Controls.Add(lblWidthOfCol1);
            splitContainer44.Panel2.Controls.Add(txtRLCWidth);
            splitContainer44.Panel2.Controls.Add(lblRLCHeight);
            splitContainer44.Panel2.Controls.Add(txtRLCWidthOfCol1);
            splitContainer44.Panel2.Controls.Add(lblRLCWidth);
            splitContainer44.Size = new System.Drawing.Size(350, 362);
            splitContainer44.SplitterDistance = 150;
            splitContainer44.SplitterWidth = 5;
            splitContainer44.TabIndex = 0;
            // 
            // label15
            // 
            label15.BackColor = Color.White;
            label15.BorderStyle = BorderStyle.FixedSingle;
            label15.Dock = DockStyle.Top;
            label15.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label15.Location = new System.Drawing.Point(0, 0); 
            label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(348, 32);
            label15.TabIndex = 77;
            label15.Text = "Connection";
            label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRLCdYCorner
            // 
            lblRLCdYCorner.AutoSize = true;
            lblRLCdYCorner.BackColor = Color.White;
            lblRLCdYCorner.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRLCdYCorner.Location = new System.Drawing.Point(188, 96);
            lblRLCdYCorner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRLCdYCorner.Name = "lblRLCdYCorner";
            lblRLCdYCorner.Size = new System.Drawing.Size(20, 13);
            lblRLCdYCorner.TabIndex = 62;
            lblRLCdYCorner.Text = "dY";
            lblRLCdYCorner.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtRLCdYCorner
            // 
            txtRLCdYCorner.Location = new System.Drawing.Point(186, 113);
            txtRLCdYCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtRLCdYCorner.Name = "txtRLCdYCorner";
            txtRLCdYCorner.Size = new System.Drawing.Size(116, 23);
            txtRLCdYCorner.TabIndex = 63;
            txtRLCdYCorner.Text = "0";
            // 
            // txtRLCdXCorner
            // 
            txtRLCdXCorner.Location = new System.Drawing.Point(20, 114);
            txtRLCdXCorner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtRLCdXCorner.Name = "txtRLCdXCorner";
            txtRLCdXCorner.Size = new System.Drawing.Size(116, 23);
            txtRLCdXCorner.TabIndex = 61;
            txtRLCdXCorner.Text = "0";
            // 
            // CmbRLCBlockConnection
            // 
            CmbRLCBlockConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbRLCBlockConnection.FormattingEnabled = true;
            CmbRLCBlockConnection.Items.AddRange(new object[] { "LeftBottom", "LeftTop", "RightBottom", "RightTop" });
            CmbRLCBlockConnection.Location = new System.Drawing.Point(186, 58);
            CmbRLCBlockConnection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CmbRLCBlockConnection.Name = "CmbRLCBlockConnection";
            CmbRLCBlockConnection.Size = new System.Drawing.Size(116, 23);
            CmbRLCBlockConnection.TabIndex = 76;
            // 
            // lblRLCdXCorner
            // 
            lblRLCdXCorner.AutoSize = true;
            lblRLCdXCorner.BackColor = Color.White;
            lblRLCdXCorner.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRLCdXCorner.Location = new System.Drawing.Point(22, 96);
            lblRLCdXCorner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRLCdXCorner.Name = "lblRLCdXCorner";
            lblRLCdXCorner.Size = new System.Drawing.Size(20, 13);
            lblRLCdXCorner.TabIndex = 60;
            lblRLCdXCorner.Text = "dX";
            lblRLCdXCorner.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblRLCConnectToCorner
            // 
            lblRLCConnectToCorner.AutoSize = true;
            lblRLCConnectToCorner.BackColor = Color.White;
            lblRLCConnectToCorner.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRLCConnectToCorner.Location = new System.Drawing.Point(22, 40);
            lblRLCConnectToCorner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRLCConnectToCorner.Name = "lblRLCConnectToCorner";
            lblRLCConnectToCorner.Size = new System.Drawing.Size(38, 13);
            lblRLCConnectToCorner.TabIndex = 58;
            lblRLCConnectToCorner.Text = "Border";
            lblRLCConnectToCorner.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblRLBlock
            // 
            lblRLBlock.AutoSize = true;
            lblRLBlock.BackColor = Color.White;
            lblRLBlock.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRLBlock.Location = new System.Drawing.Point(188, 40);
            lblRLBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRLBlock.Name = "lblRLBlock";
            lblRLBlock.Size = new System.Drawing.Size(34, 13);
            lblRLBlock.TabIndex = 75;
            lblRLBlock.Text = "Block";
            lblRLBlock.TextAlign = ContentAlignment.BottomLeft;
            // 
            // CmbRLCBorderConnection
            // 
            CmbRLCBorderConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbRLCBorderConnection.FormattingEnabled = true;
            CmbRLCBorderConnection.Items.AddRange(new object[] { "LeftBottom", "LeftTop", "RightBottom", "RightTop" });
            CmbRLCBorderConnection.Location = new System.Drawing.Point(20, 59);
            CmbRLCBorderConnection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CmbRLCBorderConnection.Name = "CmbRLCBorderConnection";
            CmbRLCBorderConnection.Size = new System.Drawing.Size(116, 23);
            CmbRLCBorderConnection.TabIndex = 72;
            // 
            // btnRLChartFonts
            // 
            btnRLChartFonts.Location = new System.Drawing.Point(16, 294);
            btnRLChartFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnRLChartFonts.Name = "btnRLChartFonts";
            btnRLChartFonts.Size = new System.Drawing.Size(92, 29);
            btnRLChartFonts.TabIndex = 73;
            btnRLChartFonts.Text = "Font";
            btnRLChartFonts.UseVisualStyleBackColor = true;
            btnRLChartFonts.Click += new System.EventHandler(btnRLChartFonts_Click);
            // 
            // btnRLChartSave
            // 
            btnRLChartSave.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRLChartSave.Location = new System.Drawing.Point(115, 294);
            btnRLChartSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnRLChartSave.Name = "btnRLChartSave";
            btnRLChartSave.Size = new System.Drawing.Size(92, 29);
            btnRLChartSave.TabIndex = 68;
            btnRLChartSave.Text = "Save";
            btnRLChartSave.UseVisualStyleBackColor = true;
            btnRLChartSave.Click += new System.EventHandler(btnRLChartSave_Click);
            // 
            // btnSaveDataBlock
            // 
            btnSaveDataBlock.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSaveDataBlock.Location = new System.Drawing.Point(114, 130);
            btnSaveDataBlock.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnSaveDataBlock.Name = "btnSaveDataBlock";
            btnSaveDataBlock.Size = new System.Drawing.Size(92, 29);
            btnSaveDataBlock.TabIndex = 26;
            btnSaveDataBlock.Text = "Save";
            btnSaveDataBlock.UseVisualStyleBackColor = true;
            btnSaveDataBlock.Click += new System.EventHandler(btnSaveDataBlock_Click);
            // 
            // btnBTRUpdate
            // 
            btnBTRUpdate.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBTRUpdate.Location = new System.Drawing.Point(114, 294);
            btnBTRUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnBTRUpdate.Name = "btnBTRUpdate";
            btnBTRUpdate.Size = new System.Drawing.Size(92, 29);
            btnBTRUpdate.TabIndex = 108;
            btnBTRUpdate.Text = "Update";
            btnBTRUpdate.UseVisualStyleBackColor = true;
            btnBTRUpdate.Click += new System.EventHandler(btnBTRUpdate_Click);
            // 
            // btnBTRFonts
            // 
            btnBTRFonts.Location = new System.Drawing.Point(14, 242);
            btnBTRFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnBTRFonts.Name = "btnBTRFonts";
            btnBTRFonts.Size = new System.Drawing.Size(92, 29);
            btnBTRFonts.TabIndex = 107;
            btnBTRFonts.Text = "Font";
            btnBTRFonts.UseVisualStyleBackColor = true;
            btnBTRFonts.Click += new System.EventHandler(btnBTRFonts_Click);
            // 
            // lblText
            // 
            lblText.AutoSize = true;
            lblText.BackColor = Color.White;
            lblText.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblText.Location = new System.Drawing.Point(19, 60);
            lblText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(28, 13);
            lblText.TabIndex = 105;
            lblText.Text = "Text";
            lblText.TextAlign = ContentAlignment.BottomLeft;
            lblText.Visible = false;
            // 
            // lbldX
            // 
            lbldX.AutoSize = true;
            lbldX.BackColor = Color.White;
            lbldX.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbldX.Location = new System.Drawing.Point(140, 43);
            lbldX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbldX.Name = "lbldX";
            lbldX.Size = new System.Drawing.Size(20, 13);
            lbldX.TabIndex = 16;
            lbldX.Text = "dX";
            lbldX.TextAlign = ContentAlignment.BottomLeft;
            // 
            // TVBTRParam2
            // 
            TVBTRParam2.Dock = DockStyle.Fill;
            TVBTRParam2.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVBTRParam2.HideSelection = false;
            TVBTRParam2.Location = new System.Drawing.Point(0, 32);
            TVBTRParam2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVBTRParam2.Name = "TVBTRParam2"; 
            TVBTRParam2.Size = new System.Drawing.Size(348, 171);
            TVBTRParam2.TabIndex = 104;
            TVBTRParam2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            TVBTRParam2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(TVParameter2_MouseDoubleClick);
            // 
            // TVBTRParam1
            // 
            TVBTRParam1.Dock = DockStyle.Fill;
            TVBTRParam1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVBTRParam1.HideSelection = false;
            TVBTRParam1.Location = new System.Drawing.Point(0, 32);
            TVBTRParam1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVBTRParam1.Name = "TVBTRParam1";
            TVBTRParam1.Size = new System.Drawing.Size(348, 116);
            TVBTRParam1.TabIndex = 103;
            TVBTRParam1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            TVBTRParam1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(TVParameter1_MouseDoubleClick);
            // 
            // CmbBTRStyle
            // 
            CmbBTRStyle.Dock = DockStyle.Fill;
            CmbBTRStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbBTRStyle.Enabled = false;
            CmbBTRStyle.FormattingEnabled = true;
            CmbBTRStyle.Location = new System.Drawing.Point(0, 32);
            CmbBTRStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CmbBTRStyle.Name = "CmbBTRStyle";
            CmbBTRStyle.Size = new System.Drawing.Size(348, 23);
            CmbBTRStyle.TabIndex = 102;
            CmbBTRStyle.SelectedIndexChanged += new System.EventHandler(CmbBTRStyle_SelectedIndexChanged);
            // 
            // txtBTRRoundOff
            // 
            txtBTRRoundOff.Location = new System.Drawing.Point(14, 78);
            txtBTRRoundOff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtBTRRoundOff.Name = "txtBTRRoundOff";
            txtBTRRoundOff.Size = new System.Drawing.Size(241, 23);
            txtBTRRoundOff.TabIndex = 100;
            // 
            // btnBTRSave
            // 
            btnBTRSave.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBTRSave.Location = new System.Drawing.Point(14, 294);
            btnBTRSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnBTRSave.Name = "btnBTRSave";
            btnBTRSave.Size = new System.Drawing.Size(92, 29);
            btnBTRSave.TabIndex = 95;
            btnBTRSave.Text = "Save";
            btnBTRSave.UseVisualStyleBackColor = true;
            btnBTRSave.Click += new System.EventHandler(btnAdd_Click);
            // 
            // lblParam2
            // 
            lblParam2.BackColor = Color.White;
            lblParam2.Dock = DockStyle.Top;
            lblParam2.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblParam2.Location = new System.Drawing.Point(0, 0);
            lblParam2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblParam2.Name = "lblParam2";
            lblParam2.Size = new System.Drawing.Size(348, 32);
            lblParam2.TabIndex = 92;
            lblParam2.Text = "Parameter 2";
            lblParam2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFontVerticals
            // 
            lblFontVerticals.AutoSize = true;
            lblFontVerticals.BackColor = Color.White;
            lblFontVerticals.Location = new System.Drawing.Point(24, 250);
            lblFontVerticals.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFontVerticals.Name = "lblFontVerticals";
            lblFontVerticals.Size = new System.Drawing.Size(31, 15);
            lblFontVerticals.TabIndex = 97;
            lblFontVerticals.Text = "Font";
            // 
            // btnVerticalsFonts
            // 
            btnVerticalsFonts.Location = new System.Drawing.Point(15, 277);
            btnVerticalsFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnVerticalsFonts.Name = "btnVerticalsFonts";
            btnVerticalsFonts.Size = new System.Drawing.Size(92, 29);
            btnVerticalsFonts.TabIndex = 92;
            btnVerticalsFonts.Text = "Font";
            btnVerticalsFonts.UseVisualStyleBackColor = true;
            btnVerticalsFonts.Click += new System.EventHandler(btnVerticalsFonts_Click);
            // 
            // lblFontVariable
            // 
            lblFontVariable.AutoSize = true;
            lblFontVariable.BackColor = Color.White;
            lblFontVariable.Location = new System.Drawing.Point(23, 262);
            lblFontVariable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFontVariable.Name = "lblFontVariable";
            lblFontVariable.Size = new System.Drawing.Size(31, 15);
            lblFontVariable.TabIndex = 94;
            lblFontVariable.Text = "Font";
            // 
            // btnParamFonts
            // 
            btnParamFonts.Location = new System.Drawing.Point(15, 280);
            btnParamFonts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnParamFonts.Name = "btnParamFonts";
            btnParamFonts.Size = new System.Drawing.Size(92, 29);
            btnParamFonts.TabIndex = 92;
            btnParamFonts.Text = "Font";
            btnParamFonts.UseVisualStyleBackColor = true;
            btnParamFonts.Click += new System.EventHandler(btnParamFonts_Click);
            // 
            // TVParamPointNo1
            // 
            TVParamPointNo1.Dock = DockStyle.Fill;
            TVParamPointNo1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVParamPointNo1.HideSelection = false;
            TVParamPointNo1.Location = new System.Drawing.Point(0, 29);
            TVParamPointNo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVParamPointNo1.Name = "TVParamPointNo1";
            TVParamPointNo1.Size = new System.Drawing.Size(348, 331);
            TVParamPointNo1.TabIndex = 64;
            TVParamPointNo1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // tabBottomTextRow
            // 
            tabBottomTextRow.BackColor = Color.Transparent;
            tabBottomTextRow.BorderStyle = BorderStyle.FixedSingle;
            tabBottomTextRow.Controls.Add(splitContainer34);
            tabBottomTextRow.Location = new System.Drawing.Point(4, 24);
            tabBottomTextRow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabBottomTextRow.Name = "tabBottomTextRow";
            tabBottomTextRow.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabBottomTextRow.Size = new System.Drawing.Size(1043, 370);
            tabBottomTextRow.TabIndex = 9;
            tabBottomTextRow.Text = "BTR";
            tabBottomTextRow.ToolTipText = "Bottom Text Rows";
            tabBottomTextRow.UseVisualStyleBackColor = true;
            // 
            // splitContainer34
            // 
            splitContainer34.BorderStyle = BorderStyle.FixedSingle;
            splitContainer34.Dock = DockStyle.Fill;
            splitContainer34.FixedPanel = FixedPanel.Panel1;
            splitContainer34.IsSplitterFixed = true;
            splitContainer34.Location = new System.Drawing.Point(4, 3);
            splitContainer34.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer34.Name = "splitContainer34";
            // 
            // splitContainer34.Panel1
            // 
            splitContainer34.Panel1.Controls.Add(splitContainer35);
            // 
            // splitContainer34.Panel2
            // 
            splitContainer34.Panel2.Controls.Add(splitContainer36);
            splitContainer34.Size = new System.Drawing.Size(1033, 362);
            splitContainer34.SplitterDistance = 350;
            splitContainer34.SplitterWidth = 5;
            splitContainer34.TabIndex = 112;
            // 
            // splitContainer35
            // 
            splitContainer35.BorderStyle = BorderStyle.FixedSingle;
            splitContainer35.Dock = DockStyle.Fill;
            splitContainer35.FixedPanel = FixedPanel.Panel1;
            splitContainer35.IsSplitterFixed = true;
            splitContainer35.Location = new System.Drawing.Point(0, 0);
            splitContainer35.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer35.Name = "splitContainer35";
            splitContainer35.Orientation = Orientation.Horizontal;
            // 
            // splitContainer35.Panel1
            // 
            splitContainer35.Panel1.Controls.Add(CmbBTRStyle);
            splitContainer35.Panel1.Controls.Add(lblStyle);
            // 
            // splitContainer35.Panel2
            // 
            splitContainer35.Panel2.Controls.Add(TVBTR);
            splitContainer35.Panel2.Controls.Add(lblBotTextRows);
            splitContainer35.Size = new System.Drawing.Size(350, 362);
            splitContainer35.SplitterDistance = 69;
            splitContainer35.SplitterWidth = 5;
            splitContainer35.TabIndex = 0;
            // 
            // lblStyle
            // 
            lblStyle.BackColor = Color.White;
            lblStyle.BorderStyle = BorderStyle.FixedSingle;
            lblStyle.Dock = DockStyle.Top;
            lblStyle.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblStyle.Location = new System.Drawing.Point(0, 0);
            lblStyle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblStyle.Name = "lblStyle";
            lblStyle.Size = new System.Drawing.Size(348, 32);
            lblStyle.TabIndex = 89;
            lblStyle.Text = "Style";
            lblStyle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TVBTR
            // 
            TVBTR.Dock = DockStyle.Fill;
            TVBTR.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVBTR.HideSelection = false;
            TVBTR.Location = new System.Drawing.Point(0, 32);
            TVBTR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVBTR.Name = "TVBTR";
            TVBTR.Size = new System.Drawing.Size(348, 254);
            TVBTR.TabIndex = 109;
            TVBTR.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(TV_DrawNode);
            TVBTR.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVBTR_AfterSelect);
            // 
            // lblBotTextRows
            // 
            lblBotTextRows.BackColor = Color.White;
            lblBotTextRows.BorderStyle = BorderStyle.FixedSingle;
            lblBotTextRows.Dock = DockStyle.Top;
            lblBotTextRows.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBotTextRows.Location = new System.Drawing.Point(0, 0);
            lblBotTextRows.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBotTextRows.Name = "lblBotTextRows";
            lblBotTextRows.Size = new System.Drawing.Size(348, 32);
            lblBotTextRows.TabIndex = 80;
            lblBotTextRows.Text = "Bottom Text Rows";
            lblBotTextRows.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainer36
            // 
            splitContainer36.Dock = DockStyle.Fill;
            splitContainer36.FixedPanel = FixedPanel.Panel1;
            splitContainer36.IsSplitterFixed = true;
            splitContainer36.Location = new System.Drawing.Point(0, 0);
            splitContainer36.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer36.Name = "splitContainer36";
            // 
            // splitContainer36.Panel1
            // 
            splitContainer36.Panel1.Controls.Add(splitContainer37);
            // 
            // splitContainer36.Panel2
            // 
            splitContainer36.Panel2.Controls.Add(btnBTRDeletePoint);
            splitContainer36.Panel2.Controls.Add(txtBTRMargin);
            splitContainer36.Panel2.Controls.Add(lblFontBTR);
            splitContainer36.Panel2.Controls.Add(chkBTRNoDataNoRow);
            splitContainer36.Panel2.Controls.Add(btnBTRSave);
            splitContainer36.Panel2.Controls.Add(btnBTRUpdate);
            splitContainer36.Panel2.Controls.Add(lblMargin);
            splitContainer36.Panel2.Controls.Add(btnBTRFonts);
            splitContainer36.Panel2.Controls.Add(lblRowTitle);
            splitContainer36.Panel2.Controls.Add(txtBTRRowTitle);
            splitContainer36.Panel2.Controls.Add(txtBTRRoundOff);
        }
    }
}
