using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one drawing data item: its family (the names the drawing code resolves in
    /// GetDataBlockCellValue) and its name. The name goes back through CQBVar.KX.DataBlockData and
    /// the family through CQBVar.KX.DataBlockType. Both are emptied and CQBVar.Misc.Cancel is set
    /// when nothing is chosen.
    /// </summary>
    public class frmKXData : Form
    {
        private ListBox lstFamily;
        private TreeView TV;
        private Panel pnlButtons;
        private Label lblText;
        private TextBox txtText;
        private Button btnSelectExit;
        private Button btnCancel;

        public frmKXData()
        {
            InitializeComponent();
            CQBVar.KX.DataBlockData = "";
            CQBVar.KX.DataBlockType = "";
            CQBVar.Misc.Cancel = true;
            lstFamily.Items.AddRange(new object[] { "TextDirect", "Parameters", "Area", "Group Area", "Length", "TextMisc", "PointX", "PointY", "ANVariable", "TotalRow", "TotalCol" });
        }

        private void lstFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TV.Nodes.Clear();
                string xFamily = lstFamily.Text;
                if (xFamily == "Parameters") KXParameters.xPopTV(TV, 0, true);
                else if (xFamily == "Area") KXAreaDefns.xPopTVNames(TV);
                else if (xFamily == "Group Area") KXGrpAreas.xPopTVNames(TV);
                else if (xFamily == "Length") KXLengthDefs.xPopTVNames(TV);
                else if (xFamily == "TextMisc")
                {
                    TV.Nodes.Add("Chainage", "Chainage");
                    TV.Nodes.Add("Type", "Type");
                }
                else if (xFamily == "PointX" || xFamily == "PointY") KXBuildDefs.PopPointsTVAllTypes(TV);
                else if (xFamily == "ANVariable") KXANParams.PopTV(TV);
                txtText.Enabled = xFamily == "TextDirect";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Direct text is taken from the box and the row or column totals need no name; every other
        /// family needs a node without children, and a point must exist in some type.
        /// </summary>
        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            string xFamily = lstFamily.Text;
            if (lstFamily.SelectedIndex == -1)
            {
                return;
            }
            string xData;
            if (xFamily == "TextDirect")
            {
                xData = txtText.Text.Trim();
            }
            else if (xFamily == "TotalRow" || xFamily == "TotalCol")
            {
                xData = "Total";
            }
            else
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Nodes.Count > 0)
                {
                    return;
                }
                xData = TV.SelectedNode.Text;
                if ((xFamily == "PointX" || xFamily == "PointY") && !KXBuildDefs.PointExists(xData, true))
                {
                    return;
                }
            }
            if (xData == "")
            {
                return;
            }
            CQBVar.KX.DataBlockData = xData;
            CQBVar.KX.DataBlockType = xFamily;
            CQBVar.Misc.Cancel = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CQBVar.KX.DataBlockData = "";
            CQBVar.KX.DataBlockType = "";
            CQBVar.Misc.Cancel = true;
            Close();
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BCFunctions.TVDrawNode(sender, e);
        }

        private void InitializeComponent()
        {
            this.lstFamily = new ListBox();
            this.TV = new TreeView();
            this.pnlButtons = new Panel();
            this.lblText = new Label();
            this.txtText = new TextBox();
            this.btnSelectExit = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.lstFamily.Dock = DockStyle.Left;
            this.lstFamily.IntegralHeight = false;
            this.lstFamily.Name = "lstFamily";
            this.lstFamily.Size = new Size(140, 400);
            this.lstFamily.SelectedIndexChanged += new EventHandler(this.lstFamily_SelectedIndexChanged);
            this.TV.Dock = DockStyle.Fill;
            this.TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Name = "TV";
            this.TV.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.btnSelectExit_Click);
            this.pnlButtons.Controls.Add(this.lblText);
            this.pnlButtons.Controls.Add(this.txtText);
            this.pnlButtons.Controls.Add(this.btnSelectExit);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(420, 84);
            this.lblText.Location = new Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(60, 20);
            this.lblText.Text = "Text";
            this.txtText.Enabled = false;
            this.txtText.Location = new Point(76, 9);
            this.txtText.Name = "txtText";
            this.txtText.Size = new Size(330, 23);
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
            this.ClientSize = new Size(420, 480);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.lstFamily);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXData";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Data";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
