using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks the current chainage. The choice is made current in KXChainages.CurKM, which the
    /// callers read after the dialog closes; Cancel leaves CurKM as it was.
    /// </summary>
    public class frmKXChainages : Form
    {
        private TreeView TV;
        private Panel pnlButtons;
        private Button btnSelectExit;
        private Button btnCancel;

        public frmKXChainages()
        {
            InitializeComponent();
        }

        private void frmKXChainages_Load(object sender, EventArgs e)
        {
            try
            {
                KXChainages.xPopTV(TV);
                KXChainages.xSelTVNode(TV, KXChainages.CurKM);
            }
            catch
            {
            }
        }

        /// <summary>
        /// KM group nodes (level 0) are not chainages and leave the form open.
        /// </summary>
        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
            {
                return;
            }
            if (double.TryParse(TV.SelectedNode.Text, out double xCH))
            {
                KXChainages.CurKM = xCH;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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
            this.pnlButtons.Size = new Size(260, 48);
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
            this.ClientSize = new Size(260, 460);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXChainages";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Chainages";
            this.Load += new EventHandler(this.frmKXChainages_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
