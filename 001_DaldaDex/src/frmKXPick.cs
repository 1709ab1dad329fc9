/*
 * Lays out a list and a bottom panel of buttons for derived picking forms. Those forms override
 * xSelect and xCancel to keep or drop the user's choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// The frame the picking dialogs share: a list (a tree unless the form hands in xList) over a
    /// bottom panel with Select - Exit and Cancel. When xBox is given, a box stands above the
    /// buttons with xBox as its caption ("" for a box alone). Select - Exit and a double-click on
    /// the list run xSelect, which closes the form when it has kept a choice; Cancel and Esc run
    /// xCancel, which sets CQBVar.Misc.Cancel unless the form says otherwise.
    /// </summary>
    public class frmKXPick : Form
    {
        /// <summary>
        /// The control docked to fill the form: the tree itself, or the control a derived form
        /// handed in, in which case TV stays null.
        /// </summary>
        protected Control mList;
        protected TreeView TV;
        protected Panel pnlButtons;
        protected Label lblValue;
        protected TextBox txtValue;
        protected Button btnSelectExit;
        protected Button btnCancel;

        /// <summary>
        /// xName names the form, xText is its title, and xWidth and xHeight set the client size.
        /// </summary>
        protected frmKXPick(string xName, string xText, int xWidth, int xHeight, string xBox, Control xList = null)
        {
            InitializeComponent(xName, xText, xWidth, xHeight, xBox, xList);
        }

        /// <summary>
        /// Keeps the choice and returns true, or returns false to leave the form open.
        /// </summary>
        protected virtual bool xSelect()
        {
            // The base keeps nothing, so a form that does not override this never closes through
            // Select - Exit.
            return false;
        }

        protected virtual void xCancel()
        {
            CQBVar.Misc.Cancel = true;
        }

        protected void btnSelectExit_Click(object sender, EventArgs e)
        {
            if (xSelect())
            {
                Close();
            }
        }

        /// <summary>
        /// With a handed-in list there is no tree, and the list's own double-click goes straight to
        /// btnSelectExit_Click instead.
        /// </summary>
        protected virtual void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            btnSelectExit_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            xCancel();
            Close();
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Needed because the tree uses OwnerDrawText, so node text is drawn only by this
            // handler.
            BCFunctions.TVDrawNode(sender, e);
        }

        /// <summary>
        /// With a box, the buttons move from 8 to 42 and the panel grows from 48 to 84. For
        /// example, at xWidth 300 a captioned box runs from 76 with width 212, and an uncaptioned
        /// one from 12 with width 276.
        /// </summary>
        private void InitializeComponent(string xName, string xText, int xWidth, int xHeight, string xBox, Control xList)
        {
            int xTop = xBox == null ? 8 : 42;
            this.mList = xList ?? (this.TV = new TreeView());
            this.pnlButtons = new Panel();
            this.btnSelectExit = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.mList.Dock = DockStyle.Fill;
            if (this.TV != null)
            {
                this.TV.DrawMode = TreeViewDrawMode.OwnerDrawText;
                this.TV.HideSelection = false;
                this.TV.Name = "TV";
                this.TV.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
                this.TV.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TV_NodeMouseDoubleClick);
            }
            else
            {
                this.mList.MouseDoubleClick += new MouseEventHandler(this.btnSelectExit_Click);
            }
            if (xBox != null)
            {
                int xLeft = 12;
                if (xBox != "")
                {
                    this.lblValue = new Label();
                    this.lblValue.Location = new Point(12, 12);
                    this.lblValue.Name = "lblValue";
                    this.lblValue.Size = new Size(60, 20);
                    this.lblValue.Text = xBox;
                    this.pnlButtons.Controls.Add(this.lblValue);
                    xLeft = 76;
                }
                this.txtValue = new TextBox();
                this.txtValue.Location = new Point(xLeft, 9);
                this.txtValue.Name = "txtValue";
                this.txtValue.Size = new Size(xWidth - xLeft - 12, 23);
                this.pnlButtons.Controls.Add(this.txtValue);
            }
            this.pnlButtons.Controls.Add(this.btnSelectExit);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(xWidth, xBox == null ? 48 : 84);
            this.btnSelectExit.Location = new Point(12, xTop);
            this.btnSelectExit.Name = "btnSelectExit";
            this.btnSelectExit.Size = new Size(114, 32);
            this.btnSelectExit.Text = "Select - Exit";
            this.btnSelectExit.Click += new EventHandler(this.btnSelectExit_Click);
            this.btnCancel.Location = new Point(134, xTop);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(114, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSelectExit;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(xWidth, xHeight);
            this.Controls.Add(this.mList);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = xName;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = xText;
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
