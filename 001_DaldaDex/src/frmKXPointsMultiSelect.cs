/*
 * Shows the points of the current type in a check-box tree filled by KXBuildDefs.PopPointsTV, with
 * each node ticked whose text is in CQBVar.KX.lstPoints. Clicking a node spreads its tick to every
 * node below it, and Clear unticks everything. Select collects the ticked point names into a new
 * list and assigns it to lstPoints, so only that button changes the shared list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Ticks the points of the current type to show on the preview. The ticks start from
    /// CQBVar.KX.lstPoints and are written back there on Select; Cancel leaves the list as it was.
    /// Ticking a group ticks all its points.
    /// </summary>
    public class frmKXPointsMultiSelect : Form
    {
        private TreeView TV;
        private Panel pnlButtons;
        private Button btnSelectExit;
        private Button btnClear;
        private Button btnCancel;

        public frmKXPointsMultiSelect()
        {
            InitializeComponent();
        }

        private void frmKXPointsMultiSelect_Load(object sender, EventArgs e)
        {
            try
            {
                KXBuildDefs.PopPointsTV(TV);
                foreach (TreeNode xNode in xAllNodes(TV.Nodes))
                {
                    // Ticks set from code raise AfterCheck with Action Unknown, so the loaded
                    // ticks do not spread to child nodes.
                    xNode.Checked = CQBVar.KX.lstPoints.Contains(xNode.Text);
                }
                TV.ExpandAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks the tree depth-first, parent before children. For example, group G holding P1 and
        /// P2, followed by group H, gives G, P1, P2, H.
        /// </summary>
        private static List<TreeNode> xAllNodes(TreeNodeCollection xNodes)
        {
            List<TreeNode> xLst = new List<TreeNode>();
            foreach (TreeNode xNode in xNodes)
            {
                xLst.Add(xNode);
                xLst.AddRange(xAllNodes(xNode.Nodes));
            }
            return xLst;
        }

        private void TV_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only a click changes the children, so setting them here does not run again for each.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            // Takes every node below the clicked one, grandchildren included, not only the direct
            // children.
            foreach (TreeNode xNode in xAllNodes(e.Node.Nodes))
            {
                xNode.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// Only ticked nodes naming an existing point are kept, each once, in tree order.
        /// </summary>
        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            List<string> xLst = new List<string>();
            foreach (TreeNode xNode in xAllNodes(TV.Nodes))
            {
                // Ticked nodes whose text PointExists rejects are dropped, and a name ticked under
                // two nodes is kept once.
                if (xNode.Checked && !xLst.Contains(xNode.Text) && KXBuildDefs.PointExists(xNode.Text, false))
                {
                    xLst.Add(xNode.Text);
                }
            }
            // A new list replaces the old one, so the caller's previous list object is left as it
            // was.
            CQBVar.KX.lstPoints = xLst;
            Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            foreach (TreeNode xNode in xAllNodes(TV.Nodes))
            {
                // Each tick is cleared by this loop itself, because AfterCheck ignores changes
                // made from code.
                xNode.Checked = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.TV = new TreeView();
            this.pnlButtons = new Panel();
            this.btnSelectExit = new Button();
            this.btnClear = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.TV.CheckBoxes = true;
            this.TV.Dock = DockStyle.Fill;
            this.TV.HideSelection = false;
            this.TV.Name = "TV";
            this.TV.AfterCheck += new TreeViewEventHandler(this.TV_AfterCheck);
            this.pnlButtons.Controls.Add(this.btnSelectExit);
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(340, 48);
            this.btnSelectExit.Location = new Point(8, 8);
            this.btnSelectExit.Name = "btnSelectExit";
            this.btnSelectExit.Size = new Size(104, 32);
            this.btnSelectExit.Text = "Select - Exit";
            this.btnSelectExit.Click += new EventHandler(this.btnSelectExit_Click);
            this.btnClear.Location = new Point(118, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(104, 32);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnCancel.Location = new Point(228, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(104, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSelectExit;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(340, 480);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXPointsMultiSelect";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Show Points";
            this.Load += new EventHandler(this.frmKXPointsMultiSelect_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
