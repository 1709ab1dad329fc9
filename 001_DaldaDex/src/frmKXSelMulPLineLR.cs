using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Builds an ordered, comma-separated list of levels for a set of side layers (the MTemp and
    /// MTempLR fields of the components). A double-click on a level appends it. The list goes back
    /// through CQBVar.KX.MultiLRLines, and CQBVar.Misc.Cancel stays true unless it was accepted.
    /// </summary>
    public class frmKXSelMulPLineLR : Form
    {
        private TreeView TV;
        private Panel pnlButtons;
        private TextBox txtList;
        private Button btnSelectExit;
        private Button btnCancel;

        public frmKXSelMulPLineLR()
        {
            InitializeComponent();
            CQBVar.Misc.Cancel = true;
        }

        private void frmKXSelMulPLineLR_Load(object sender, EventArgs e)
        {
            try
            {
                KXLevels.PopTV(TV, false, true);
            }
            catch
            {
            }
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level != 1)
            {
                return;
            }
            txtList.Text = txtList.Text.Trim() == "" ? e.Node.Text : txtList.Text.Trim() + "," + e.Node.Text;
        }

        /// <summary>
        /// Every entry must be a declared level; blanks between commas are dropped.
        /// </summary>
        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            string[] xItems = txtList.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string xList = "";
            foreach (string xItem in xItems)
            {
                string xName = xItem.Trim();
                if (xName == "")
                {
                    continue;
                }
                if (!KXLevels.NameExists(xName))
                {
                    MessageBox.Show("Invalid Level : " + xName, "CalQuan");
                    return;
                }
                xList = xList == "" ? xName : xList + "," + xName;
            }
            CQBVar.KX.MultiLRLines = xList;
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
            this.txtList = new TextBox();
            this.btnSelectExit = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.TV.Dock = DockStyle.Fill;
            this.TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Name = "TV";
            this.TV.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TV_NodeMouseDoubleClick);
            this.pnlButtons.Controls.Add(this.txtList);
            this.pnlButtons.Controls.Add(this.btnSelectExit);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(320, 84);
            this.txtList.Location = new Point(12, 9);
            this.txtList.Name = "txtList";
            this.txtList.Size = new Size(296, 23);
            this.btnSelectExit.Location = new Point(12, 42);
            this.btnSelectExit.Name = "btnSelectExit";
            this.btnSelectExit.Size = new Size(114, 32);
            this.btnSelectExit.Text = "Select - Exit";
            this.btnSelectExit.Click += new EventHandler(this.btnSelectExit_Click);
            this.btnCancel.Location = new Point(134, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(114, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSelectExit;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(320, 480);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXSelMulPLineLR";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Layers (Left - Right)";
            this.Load += new EventHandler(this.frmKXSelMulPLineLR_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
