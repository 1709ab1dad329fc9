/*
 * Asks for one name and returns it trimmed through CQBVar.Misc.InputName, with the title and the
 * label both taken from CQBVar.Misc.ParentFormName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Asks for one name. The caption comes from CQBVar.Misc.ParentFormName, set by the caller, and
    /// the name goes back through CQBVar.Misc.InputName; an empty name, or Misc.Cancel set, means the
    /// dialog was dismissed.
    /// </summary>
    public class frmKXInputBox : Form
    {
        private Label lblName;
        private TextBox txtName;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// Starts with an empty box.
        /// </summary>
        public frmKXInputBox() : this("")
        {
        }

        public frmKXInputBox(string xDefaultValue)
        {
            InitializeComponent();
            // Reset before the form is shown, so closing it by the window's close box returns no
            // name and a cancel.
            CQBVar.Misc.InputName = "";
            CQBVar.Misc.Cancel = true;
            Text = CQBVar.Misc.ParentFormName;
            lblName.Text = CQBVar.Misc.ParentFormName;
            txtName.Text = xDefaultValue;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            CQBVar.Misc.InputName = txtName.Text.Trim();
            // A name of only spaces is trimmed to "" and reported as a cancel, the same as
            // pressing Cancel.
            CQBVar.Misc.Cancel = CQBVar.Misc.InputName == "";
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CQBVar.Misc.InputName = "";
            CQBVar.Misc.Cancel = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblName.Location = new Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(320, 20);
            this.txtName.Location = new Point(12, 36);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(320, 23);
            this.btnOk.Location = new Point(110, 70);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(100, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(232, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(344, 112);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXInputBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
