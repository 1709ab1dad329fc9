using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one area definition, or one length definition when xCaller is "Length". The name goes
    /// back through CQBVar.KX.AreaName, and CQBVar.Misc.Cancel stays true unless a name was chosen.
    /// </summary>
    public class frmKXAreas : Form
    {
        private string mCaller = "Area";
        private TreeView TV;
        private Panel pnlButtons;
        private Button btnSelectExit;
        private Button btnCancel;

        public frmKXAreas(string xCaller)
        {
            InitializeComponent();
            mCaller = xCaller;
            Text = xCaller;
            CQBVar.Misc.Cancel = true;
        }

        private void frmKXAreas_Load(object sender, EventArgs e)
        {
            try
            {
                if (mCaller == "Length")
                {
                    KXLengthDefs.xPopTVNames(TV);
                }
                else
                {
                    KXAreaDefns.xPopTVNames(TV);
                }
            }
            catch
            {
            }
        }

        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            if (TV.SelectedNode == null)
            {
                return;
            }
            CQBVar.KX.AreaName = TV.SelectedNode.Text;
            CQBVar.Misc.Cancel = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CQBVar.Misc.Cancel = true;
            Close();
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
            this.TV.HideSelection = false;
            this.TV.Name = "TV";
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
            this.ClientSize = new Size(260, 400);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXAreas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmKXAreas_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
