/*
 * Runs a batch over a range of chainages: for each chainage in the KXChainages list that falls
 * inside the From/To bounds, it sets KXChainages.CurKM and then builds it through
 * KXEngine.xBuildSingle, draws a cross-section through KXDwg.DrawCSSingle, or both. Load fills the
 * bounds from the first and last chainage. RUN parses the text boxes, sizes the progress bar, then
 * runs the build pass and afterwards the cross-section pass, each only when its box is checked.
 * Stopping works through the static StopFlag: RUN clears it, Stop sets it, and each loop checks it
 * before every chainage, while Application.DoEvents lets the Stop click be handled mid-loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public class frmKXBuildAll : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form; it starts true, so xStop reports
        /// a stop until btnBuild_Click clears it.
        /// </summary>
        public static bool StopFlag = true;

        /// <summary>
        /// The From/To bounds are inclusive; these defaults stand only until Load or a successful
        /// parse on RUN replaces them.
        /// </summary>
        public double mFromCH = 10;

        private double mToCH = 100;

        private string mCurAlnName;

        /// <summary>
        /// Static document, set on Load and passed to KXDwg.DrawCSSingle for every cross-section
        /// drawn.
        /// </summary>
        private static MiviTro.Professional.vdObjects.vdDocument mDocument;

        private System.ComponentModel.IContainer components;

        private CheckBox ChkSingleDrawingMultipleCS;

        private CheckBox ChkGenerateCS;

        private Button btnExit;

        private Button btnStop;

        private Button btnBuild;

        private TextBox txtCHTo;

        private TextBox txtCHFrom;

        private Label lblCHTo;

        private Label lblCHFrom;

        private ProgressBar PB1;

        private TextBox textBox1;

        private vdControls.vdFramedControl VDFC;

        private CheckBox ChkBuild;

        private SplitContainer splitContainer1;

        private SplitContainer splitContainer2;

        private CheckBox chkSeperateLayers;

        public frmKXBuildAll(string xCurAlnName)
        {
            if (!gAuthentication.mValidRegistration && !gAuthentication.DemoOGL())
            {
                Close();
            }

            InitializeComponent();

            mCurAlnName = xCurAlnName;
        }

        private void frmKXBuildAll_Load(object sender, EventArgs e)
        {
            try
            {
                VDFC.BaseControl.ActiveDocument.Palette.Background = Color.White;

                mDocument = VDFC.BaseControl.ActiveDocument;

                // If either call throws, the empty catch leaves the text boxes blank and the
                // defaults of 10 and 100 in place.
                this.mToCH = KXChainages.Last();
                this.mFromCH = KXChainages.First();

                this.txtCHFrom.Text = Convert.ToString(this.mFromCH);
                this.txtCHTo.Text = Convert.ToString(this.mToCH);
            }
            catch (Exception)
            {
            }
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            try
            {
                // When no option is checked, Build is forced on so that RUN always does some work.
                if (!this.ChkBuild.Checked & !this.ChkGenerateCS.Checked & !this.ChkSingleDrawingMultipleCS.Checked)
                {
                    this.ChkBuild.Checked = true;
                }

                Cursor = Cursors.WaitCursor;
                StopFlag = false;

                double xFromCH;

                // Text that fails to parse keeps the previous bound instead of raising an error.
                if (double.TryParse(this.txtCHFrom.Text, out xFromCH)) this.mFromCH = xFromCH;

                double xToCH;

                if (double.TryParse(this.txtCHTo.Text, out xToCH)) this.mToCH = xToCH;

                bool schecked = this.ChkSingleDrawingMultipleCS.Checked;

                bool schecked2 = this.chkSeperateLayers.Checked;

                this.PB1.Minimum = 0;

                // The bar counts rounded chainage units from From. For example, 10.4 to 100.6
                // rounds to 10 and 101, which gives a maximum of 91. If To is below From the
                // maximum goes negative, ProgressBar throws, and the catch shows the message.
                this.PB1.Maximum = Convert.ToInt32(this.mToCH) - Convert.ToInt32(this.mFromCH);

                this.PB1.Step = 1;

                if (this.ChkBuild.Checked)
                {
                    List<double> datas = KXChainages.GetList(true);

                    // The full list is passed in, because xBuildAll applies the range filter
                    // itself.
                    this.xBuildAll(datas);

                    // Runs even when xBuildAll returned early on Stop or caught an error, so the
                    // values built so far are still serialized.
                    KXParamChValues.xSerialize();
                }

                if (this.ChkGenerateCS.Checked)
                {
                    // Always evaluates to zero, which resets the bar before the cross-section
                    // pass.
                    this.PB1.Value = Convert.ToInt32(this.mFromCH) - Convert.ToInt32(this.mFromCH);

                    List<double> list = KXChainages.GetList(true);

                    // Keeps only chainages inside the inclusive bounds.
                    list.RemoveAll((double p) => p < this.mFromCH || p > this.mToCH);

                    for (int i = 0; i < list.Count; i++)
                    {
                        DateTime now = DateTime.Now;

                        KXChainages.CurKM = list[i];

                        this.PB1.Value = Convert.ToInt32(KXChainages.CurKM) - Convert.ToInt32(this.mFromCH);

                        bool flag = xStop();
                        if (flag)
                        {
                            Cursor = Cursors.Default;
                            // Returning here still runs the finally block, but it skips the DXF
                            // save below.
                            return;
                        }

                        this.VDFC.BaseControl.ActiveDocument.Palette.Background = Color.White;

                        KXDwg.DrawCSSingle(mDocument, schecked, schecked2);

                        DateTime now2 = DateTime.Now;

                        // The "ssfff" format shows two-digit seconds followed by milliseconds, so
                        // 1.234 s displays as 01234.
                        this.textBox1.Text = "( CH - " + KXChainages.CurKM.ToString() + ") (" + now2.Subtract(now).ToString("ssfff") + " ms )";

                        Application.DoEvents();
                    }

                    if (schecked == true)
                    {
                        // Saves one DXF named from the bounds padded to seven digits. For example,
                        // From 10 and To 100 give CS-0000010-0000100.dxf.
                        KXDwg.SaveDwgForSingleDwgMultiLayer(DrareRel.CQBVar.Path.Drive + DrareRel.CQBVar.PrjName + "\\DWGCS\\CS-" + string.Format("{0:0000000}", this.mFromCH) + "-" + string.Format("{0:0000000}", this.mToCH) + ".dxf");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                Cursor = Cursors.Default;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Walks the whole list and builds only the chainages inside the bounds, but it updates the
        /// status text for every entry, skipped ones included. Exceptions are caught here, so the
        /// caller still goes on to serialize and to the cross-section pass.
        /// </summary>
        private void xBuildAll(List<double> xChainages)
        {
            try
            {
                for (int i = 0; i < xChainages.Count; i++)
                {
                    DateTime now = DateTime.Now;

                    bool flag = this.xStop();
                    if (flag)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    KXChainages.CurKM = xChainages[i];

                    if (KXChainages.CurKM >= this.mFromCH)
                    {
                        if (KXChainages.CurKM <= this.mToCH)
                        {
                            KXEngine.xBuildSingle(false);

                            this.PB1.Value = Convert.ToInt32(KXChainages.CurKM) - Convert.ToInt32(this.mFromCH);

                            Application.DoEvents();
                        }
                    }

                    DateTime now2 = DateTime.Now;

                    this.textBox1.Text = "( CH - " + xChainages[i].ToString() + " ) (" + now2.Subtract(now).ToString("ssfff") + " ms )";

                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // This only sets the flag; each loop sees it at its next xStop check, so the
                // chainage currently being processed still finishes.
                frmKXBuildAll.StopFlag = true;

                Application.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true when StopFlag is set. Otherwise it pumps pending messages so that a queued
        /// Stop click can set the flag before the next check.
        /// </summary>
        private bool xStop()
        {
            bool Stop;

            Stop = false;

            try
            {
                if (true == frmKXBuildAll.StopFlag)
                {
                    Stop = true;
                    return Stop;
                }
                else
                {
                    Application.DoEvents();

                    Stop = false;

                    return Stop;
                }
            }
            catch (Exception)
            {
                Stop = false;

                return Stop;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // btnExit is also the form's CancelButton, so Esc closes the form the same way.
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// btnBuild starts disabled, and checking Build is the only thing that enables it;
        /// unchecking Build does not disable it again.
        /// </summary>
        private void ChkBuild_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ChkBuild.Checked)
                {
                    this.btnBuild.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is btnBuild, so Enter starts RUN once the button has been enabled. VDFC is
        /// the drawing control whose ActiveDocument Load stores for drawing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmKXBuildAll));
            this.ChkSingleDrawingMultipleCS = new System.Windows.Forms.CheckBox();
            this.ChkGenerateCS = new System.Windows.Forms.CheckBox();
            this.ChkBuild = new System.Windows.Forms.CheckBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnBuild = new System.Windows.Forms.Button();
            this.txtCHTo = new System.Windows.Forms.TextBox();
            this.txtCHFrom = new System.Windows.Forms.TextBox();
            this.lblCHTo = new System.Windows.Forms.Label();
            this.lblCHFrom = new System.Windows.Forms.Label();
            this.PB1 = new System.Windows.Forms.ProgressBar();
            this.VDFC = new vdControls.vdFramedControl();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkSeperateLayers = new System.Windows.Forms.CheckBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChkSingleDrawingMultipleCS
            // 
            this.ChkSingleDrawingMultipleCS.AutoSize = true;
            this.ChkSingleDrawingMultipleCS.Location = new System.Drawing.Point(262, 20);
            this.ChkSingleDrawingMultipleCS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkSingleDrawingMultipleCS.Name = "ChkSingleDrawingMultipleCS";
            this.ChkSingleDrawingMultipleCS.Size = new System.Drawing.Size(169, 19);
            this.ChkSingleDrawingMultipleCS.TabIndex = 26;
            this.ChkSingleDrawingMultipleCS.Text = "Single Drawing Multiple CS";
            this.ChkSingleDrawingMultipleCS.UseVisualStyleBackColor = true;
            // 
            // ChkGenerateCS
            // 
            this.ChkGenerateCS.AutoSize = true;
            this.ChkGenerateCS.Location = new System.Drawing.Point(140, 20);
            this.ChkGenerateCS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkGenerateCS.Name = "ChkGenerateCS";
            this.ChkGenerateCS.Size = new System.Drawing.Size(90, 19);
            this.ChkGenerateCS.TabIndex = 23;
            this.ChkGenerateCS.Text = "Generate CS";
            this.ChkGenerateCS.UseVisualStyleBackColor = true;
            // 
            // ChkBuild
            // 
            this.ChkBuild.AutoSize = true;
            this.ChkBuild.Location = new System.Drawing.Point(18, 20);
            this.ChkBuild.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkBuild.Name = "ChkBuild";
            this.ChkBuild.Size = new System.Drawing.Size(53, 19);
            this.ChkBuild.TabIndex = 22;
            this.ChkBuild.Text = "Build";
            this.ChkBuild.UseVisualStyleBackColor = true;
            this.ChkBuild.CheckedChanged += new System.EventHandler(this.ChkBuild_CheckedChanged);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(496, 66);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(114, 35);
            this.btnExit.TabIndex = 21;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(379, 66);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(114, 35);
            this.btnStop.TabIndex = 20;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnBuild
            // 
            this.btnBuild.Enabled = false;
            this.btnBuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuild.Location = new System.Drawing.Point(262, 66);
            this.btnBuild.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(114, 35);
            this.btnBuild.TabIndex = 19;
            this.btnBuild.Text = "RUN";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // txtCHTo
            // 
            this.txtCHTo.Location = new System.Drawing.Point(140, 66);
            this.txtCHTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtCHTo.Name = "txtCHTo";
            this.txtCHTo.Size = new System.Drawing.Size(114, 23);
            this.txtCHTo.TabIndex = 18;
            this.txtCHTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCHFrom
            // 
            this.txtCHFrom.Location = new System.Drawing.Point(18, 66);
            this.txtCHFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtCHFrom.Name = "txtCHFrom";
            this.txtCHFrom.Size = new System.Drawing.Size(114, 23);
            this.txtCHFrom.TabIndex = 17;
            this.txtCHFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCHTo
            // 
            this.lblCHTo.AutoSize = true;
            this.lblCHTo.BackColor = System.Drawing.Color.White;
            this.lblCHTo.Location = new System.Drawing.Point(143, 49);
            this.lblCHTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCHTo.Name = "lblCHTo";
            this.lblCHTo.Size = new System.Drawing.Size(39, 15);
            this.lblCHTo.TabIndex = 16;
            this.lblCHTo.Text = "To CH";
            this.lblCHTo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCHFrom
            // 
            this.lblCHFrom.AutoSize = true;
            this.lblCHFrom.BackColor = System.Drawing.Color.White;
            this.lblCHFrom.Location = new System.Drawing.Point(21, 49);
            this.lblCHFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCHFrom.Name = "lblCHFrom";
            this.lblCHFrom.Size = new System.Drawing.Size(55, 15);
            this.lblCHFrom.TabIndex = 15;
            this.lblCHFrom.Text = "From CH";
            this.lblCHFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PB1
            // 
            this.PB1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PB1.Location = new System.Drawing.Point(0, 0);
            this.PB1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.PB1.Name = "PB1";
            this.PB1.Size = new System.Drawing.Size(651, 30);
            this.PB1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PB1.TabIndex = 14;
            // 
            // VDFC
            // 
            this.VDFC.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.VDFC.DisplayPolarCoord = false;
            this.VDFC.HistoryLines = ((uint)(0u));
            this.VDFC.LoadCommandstxt = true;
            this.VDFC.LoadMenutxt = true;
            this.VDFC.Location = new System.Drawing.Point(131, 98);
            this.VDFC.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.VDFC.Name = "VDFC";
            this.VDFC.PropertyGridWidth = ((uint)(300u));
            this.VDFC.Size = new System.Drawing.Size(62, 22);
            this.VDFC.TabIndex = 98;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(651, 27);
            this.textBox1.TabIndex = 28;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 2);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.chkSeperateLayers);
            this.splitContainer1.Panel1.Controls.Add(this.btnExit);
            this.splitContainer1.Panel1.Controls.Add(this.btnBuild);
            this.splitContainer1.Panel1.Controls.Add(this.lblCHTo);
            this.splitContainer1.Panel1.Controls.Add(this.btnStop);
            this.splitContainer1.Panel1.Controls.Add(this.txtCHTo);
            this.splitContainer1.Panel1.Controls.Add(this.ChkSingleDrawingMultipleCS);
            this.splitContainer1.Panel1.Controls.Add(this.ChkBuild);
            this.splitContainer1.Panel1.Controls.Add(this.ChkGenerateCS);
            this.splitContainer1.Panel1.Controls.Add(this.txtCHFrom);
            this.splitContainer1.Panel1.Controls.Add(this.lblCHFrom);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(653, 190);
            this.splitContainer1.SplitterDistance = 119;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 99;
            // 
            // chkSeperateLayers
            // 
            this.chkSeperateLayers.AutoSize = true;
            this.chkSeperateLayers.Location = new System.Drawing.Point(468, 20);
            this.chkSeperateLayers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSeperateLayers.Name = "chkSeperateLayers";
            this.chkSeperateLayers.Size = new System.Drawing.Size(107, 19);
            this.chkSeperateLayers.TabIndex = 27;
            this.chkSeperateLayers.Text = "Seperate Layers";
            this.chkSeperateLayers.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.PB1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.textBox1);
            this.splitContainer2.Size = new System.Drawing.Size(653, 66);
            this.splitContainer2.SplitterDistance = 32;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // frmKXBuildAll
            // 
            this.AcceptButton = this.btnBuild;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(657, 194);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.VDFC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXBuildAll";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Build All";
            this.Load += new System.EventHandler(this.frmKXBuildAll_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
