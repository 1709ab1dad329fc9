using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one point already defined in the build definitions. xAllTypes lists the points of
    /// every type, otherwise only those of the current type. The name goes back through
    /// CQBVar.KX.Point, and CQBVar.Misc.Cancel stays true unless a point was chosen.
    /// </summary>
    public class frmKXExistingPoints : Form
    {
        private bool mAllTypes;
        private TreeView TV;
        private Panel pnlButtons;
        private Button btnSelectExit;
        private Button btnCancel;

        public frmKXExistingPoints(bool xAllTypes)
        {
            InitializeComponent();
            mAllTypes = xAllTypes;
            CQBVar.Misc.Cancel = true;
        }

        private void frmKXExistingPoints_Load(object sender, EventArgs e)
        {
            try
            {
                if (mAllTypes)
                {
                    KXBuildDefs.PopPointsTVAllTypes(TV);
                }
                else
                {
                    KXBuildDefs.PopPointsTV(TV);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Group nodes are not points, so only a text that names an existing point closes the form.
        /// </summary>
        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            if (TV.SelectedNode == null || !KXBuildDefs.PointExists(TV.SelectedNode.Text, mAllTypes))
            {
                return;
            }
            CQBVar.KX.Point = TV.SelectedNode.Text;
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
            this.Name = "frmKXExistingPoints";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Existing Points";
            this.Load += new EventHandler(this.frmKXExistingPoints_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
