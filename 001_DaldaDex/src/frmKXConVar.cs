using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks a constant or variable: a declared parameter from the tree, or a number or parameter
    /// name typed in the box. The group named by CQBVar.KX.ParameterFlag (X, dx, Sl, ...) is opened
    /// first. The choice goes back through CQBVar.KX.ConVarName, and CQBVar.Misc.Cancel stays true
    /// unless something was chosen.
    /// </summary>
    public class frmKXConVar : Form
    {
        private TreeView TV;
        private Panel pnlButtons;
        private Label lblValue;
        private TextBox txtValue;
        private Button btnSelectExit;
        private Button btnCancel;

        public frmKXConVar()
        {
            InitializeComponent();
            CQBVar.Misc.Cancel = true;
        }

        private void frmKXConVar_Load(object sender, EventArgs e)
        {
            try
            {
                KXParameters.xPopTV(TV, 0, false);
                KXParameter xGroup = KXParameters.GetByName(CQBVar.KX.ParameterFlag);
                if (xGroup != null && xGroup.GroupNo > 0)
                {
                    KXParameters.SelectName(Convert.ToString(xGroup.GroupNo), TV);
                }
            }
            catch
            {
            }
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (TV.SelectedNode != null && TV.SelectedNode.Level == 1)
            {
                txtValue.Text = TV.SelectedNode.Text;
            }
        }

        /// <summary>
        /// The box decides: it holds the tree choice or what was typed, and must be a number or a
        /// declared parameter.
        /// </summary>
        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            string xValue = txtValue.Text.Trim();
            if (xValue == "" || !KXParameters.IsParameterOrValue(xValue))
            {
                MessageBox.Show("Select A Parameter Or Enter A Value", "CalQuan");
                return;
            }
            CQBVar.KX.ConVarName = xValue;
            CQBVar.Misc.Cancel = false;
            Close();
        }

        private void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level == 1)
            {
                txtValue.Text = e.Node.Text;
                btnSelectExit_Click(sender, e);
            }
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
            this.lblValue = new Label();
            this.txtValue = new TextBox();
            this.btnSelectExit = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.TV.Dock = DockStyle.Fill;
            this.TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Name = "TV";
            this.TV.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new TreeViewEventHandler(this.TV_AfterSelect);
            this.TV.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TV_NodeMouseDoubleClick);
            this.pnlButtons.Controls.Add(this.lblValue);
            this.pnlButtons.Controls.Add(this.txtValue);
            this.pnlButtons.Controls.Add(this.btnSelectExit);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(300, 84);
            this.lblValue.Location = new Point(12, 12);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new Size(60, 20);
            this.lblValue.Text = "Value";
            this.txtValue.Location = new Point(76, 9);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(172, 23);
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
            this.ClientSize = new Size(300, 480);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXConVar";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Constant / Variable";
            this.Load += new EventHandler(this.frmKXConVar_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
