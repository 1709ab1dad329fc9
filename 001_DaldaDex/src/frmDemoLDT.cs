/*
 * A small dialog that maps the selected exercise node to a file writer and runs that writer
 * against the project folder. The constructor fills and expands the tree. Create looks up the
 * selected node's Name in mCreate and reports the outcome in lblInfo, while Exit only closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// The LDT exercises in the tree that DemoLDT.PopTVLDT fills. Create writes the selected
    /// exercise's input files (CSV, and DXF for the drawing ones) into the current project's
    /// folder through its DemoLDT.xCreate* method; exercises with no files of their own write none.
    /// </summary>
    public class frmDemoLDT : Form
    {
        /// <summary>
        /// Exercise tree; node Names, not their Texts, are the keys looked up in mCreate.
        /// </summary>
        private TreeView TV;
        private Button btnCreate;
        private Button btnExit;
        private Label lblInfo;

        // Exercise key to its writer, by the exercise names and numbers that the writers carry.
        private readonly Dictionary<string, Action<string>> mCreate = new Dictionary<string, Action<string>>
        {
            { "101101", DemoLDT.xCreateReadFile },
            { "101102", DemoLDT.xCreateDrawPts },
            { "101103", DemoLDT.xCreateEditPts },
            { "101104", DemoLDT.xCreatePtsFrmString },
            { "102101", DemoLDT.xCreateContours },
            { "102102", DemoLDT.xCreateContoursDwgDtls },
            { "102103", DemoLDT.xCreateTIN },
            { "103101", DemoLDT.xCreateVolByGrid },
            { "103102", DemoLDT.xCreateVolByCS },
            { "103103", DemoLDT.xCreateVolByTIN },
            { "104102", DemoLDT.xCreateAppGridXY },
            { "104103", DemoLDT.xCreateAppGridAln },
            { "105101", DemoLDT.xCreateReadFrmDwgPts },
            { "105102", DemoLDT.xCreateReadFrmDwgTxt },
            { "105103", DemoLDT.xCreateReadFrmDwgStr },
            { "105104", DemoLDT.xCreateReadFrmDwgAln },
            { "106103", DemoLDT.xCreateReadFrmDwgBlk },
            { "201101", DemoLDT.xCreateReadFrmDwgAlnHIP },
            { "201102", DemoLDT.xCreateReadFrmFileAlnHIP },
            { "201103", DemoLDT.xCreateEditHIPOnDwg },
            { "201104", DemoLDT.xCreatHIPCurvRTL },
            { "202102", DemoLDT.xCreateReadFrmFileAlnVIP },
        };

        public frmDemoLDT()
        {
            InitializeComponent();
            DemoLDT.PopTVLDT(TV);
            TV.ExpandAll();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                Action<string> xCreate;
                // No selection and an unknown key take the same path, so an exercise without a
                // writer shows the no-files message instead of failing.
                if (TV.SelectedNode == null || !mCreate.TryGetValue(TV.SelectedNode.Name, out xCreate))
                {
                    lblInfo.Text = "No Files For This Exercise";
                    return;
                }
                // The writer gets CQBVar.Path.xProj as its target folder. If it throws, the
                // message is shown in a box and lblInfo keeps its previous text.
                xCreate(CQBVar.Path.xProj);
                lblInfo.Text = "Files Written To " + CQBVar.Path.xProj;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnExit_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// Builds the controls in code: the tree stretches with the form, while the label and both
        /// buttons stay anchored to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            TV = new TreeView();
            btnCreate = new Button();
            btnExit = new Button();
            lblInfo = new Label();
            SuspendLayout();
            //
            // TV
            //
            TV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TV.HideSelection = false;
            TV.Location = new Point(12, 12);
            TV.Name = "TV";
            TV.Size = new Size(400, 400);
            TV.TabIndex = 0;
            //
            // lblInfo
            //
            lblInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblInfo.Location = new Point(12, 420);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(400, 30);
            lblInfo.TabIndex = 1;
            //
            // btnCreate
            //
            btnCreate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCreate.Location = new Point(226, 455);
            btnCreate.Name = "btnCreate";
            btnCreate.Size = new Size(90, 26);
            btnCreate.TabIndex = 2;
            btnCreate.Text = "Create Files";
            btnCreate.Click += btnCreate_Click;
            //
            // btnExit
            //
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.Location = new Point(322, 455);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(90, 26);
            btnExit.TabIndex = 3;
            btnExit.Text = "Exit";
            btnExit.Click += btnExit_Click;
            //
            // frmDemoLDT
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 490);
            Controls.Add(TV);
            Controls.Add(lblInfo);
            Controls.Add(btnCreate);
            Controls.Add(btnExit);
            Name = "frmDemoLDT";
            StartPosition = FormStartPosition.CenterParent;
            Text = "LDT Exercise Files";
            ResumeLayout(false);
        }
    }
}
