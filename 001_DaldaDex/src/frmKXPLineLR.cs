using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one level (line) by name. The name goes back through CQBVar.KX.LineName, and
    /// CQBVar.Misc.Cancel stays true unless a level was chosen. xSide "Left" or "Right" keeps only
    /// the levels whose names end in "-L" or "-R"; "Both" keeps all. xShowEmptyGroups also lists
    /// groups that have no member left.
    /// </summary>
    public class frmKXPLineLR : Form
    {
        private string mSide = "Both";
        private bool mShowEmptyGroups;
        private TreeView TV;
        private Panel pnlButtons;
        private Button btnSelectExit;
        private Button btnCancel;

        public frmKXPLineLR() : this("Both", false)
        {
        }

        public frmKXPLineLR(string xSide, bool xShowEmptyGroups)
        {
            InitializeComponent();
            mSide = xSide;
            mShowEmptyGroups = xShowEmptyGroups;
            CQBVar.Misc.Cancel = true;
        }

        private void frmKXPLineLR_Load(object sender, EventArgs e)
        {
            try
            {
                KXLevels.PopTV(TV, false, !mShowEmptyGroups);
                if (mSide != "Left" && mSide != "Right")
                {
                    return;
                }
                string xEnd = mSide == "Left" ? "-L" : "-R";
                for (int i = TV.Nodes.Count - 1; i >= 0; i--)
                {
                    for (int j = TV.Nodes[i].Nodes.Count - 1; j >= 0; j--)
                    {
                        if (!TV.Nodes[i].Nodes[j].Text.EndsWith(xEnd))
                        {
                            TV.Nodes[i].Nodes.RemoveAt(j);
                        }
                    }
                    if (TV.Nodes[i].Nodes.Count == 0 && !mShowEmptyGroups)
                    {
                        TV.Nodes.RemoveAt(i);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only member levels (tree level 1) can be chosen; a group node leaves the form open.
        /// </summary>
        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            if (TV.SelectedNode == null || TV.SelectedNode.Level != 1)
            {
                return;
            }
            CQBVar.KX.LineName = TV.SelectedNode.Text;
            CQBVar.Misc.Cancel = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CQBVar.Misc.Cancel = true;
            Close();
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        private void InitializeComponent()
        {
            this.TV = new TreeView();
            this.pnlButtons = new Panel();
            this.btnSelectExit = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.TV.Dock = DockStyle.Fill;
            this.TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Name = "TV";
            this.TV.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.btnSelectExit_Click);
            this.pnlButtons.Controls.Add(this.btnSelectExit);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(300, 48);
            this.btnSelectExit.Location = new Point(12, 8);
            this.btnSelectExit.Name = "btnSelectExit";
            this.btnSelectExit.Size = new Size(114, 32);
            this.btnSelectExit.Text = "Select - Exit";
            this.btnSelectExit.Click += new EventHandler(this.btnSelectExit_Click);
            this.btnCancel.Location = new Point(134, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(114, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSelectExit;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 460);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXPLineLR";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Level";
            this.Load += new EventHandler(this.frmKXPLineLR_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
