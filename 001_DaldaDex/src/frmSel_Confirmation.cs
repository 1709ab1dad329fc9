using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Yes / No question before a delete. The caller keeps the mode handed out by the constructor
    /// and compares it with CQBVar.PTM.Sel.Confirmation once the dialog has closed; only Yes makes
    /// the two equal, so No, Esc or closing the window all cancel.
    /// </summary>
    public class frmSel_Confirmation : Form
    {
        private string mMode = "Yes";
        private Label lblMsg;
        private Button btnYes;
        private Button btnNo;

        public frmSel_Confirmation(string xMsg, out string xMode)
        {
            InitializeComponent();
            // Cleared first, so a Yes given to an earlier dialog cannot confirm this one.
            CQBVar.PTM.Sel.Confirmation = "";
            xMode = mMode;
            lblMsg.Text = xMsg;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            CQBVar.PTM.Sel.Confirmation = mMode;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            CQBVar.PTM.Sel.Confirmation = "";
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMsg = new Label();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.SuspendLayout();
            this.lblMsg.Location = new Point(12, 12);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(360, 60);
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.btnYes.Location = new Point(80, 82);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(100, 30);
            this.btnYes.Text = "Yes";
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            this.btnNo.Location = new Point(200, 82);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(100, 30);
            this.btnNo.Text = "No";
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            this.AcceptButton = this.btnNo;
            this.CancelButton = this.btnNo;
            this.BackColor = Color.White;
            this.ClientSize = new Size(384, 124);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSel_Confirmation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Confirmation";
            this.ResumeLayout(false);
        }
    }
}
