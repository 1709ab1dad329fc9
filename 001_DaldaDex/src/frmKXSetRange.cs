/*
 * Dialog that edits the shared chainage range in CQBVar.KX. The constructor loads the current
 * bounds into two text boxes, and All can replace them from KXChainages. Only Ok writes the bounds
 * back, and only after both boxes parse as numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Sets the chainage range kept in CQBVar.KX.MinKmNo and MaxKmNo. Both bounds are inclusive.
    /// "All" fills the boxes with the first and last chainage; Cancel leaves the range as it was.
    /// </summary>
    public class frmKXSetRange : Form
    {
        private Label lblFrom;
        private Label lblTo;
        private TextBox txtFrom;
        private TextBox txtTo;
        private Button btnAll;
        private Button btnOk;
        private Button btnCancel;

        public frmKXSetRange()
        {
            InitializeComponent();
            // The boxes start with the stored range, so pressing Ok without edits writes the same
            // values back.
            txtFrom.Text = Convert.ToString(CQBVar.KX.MinKmNo);
            txtTo.Text = Convert.ToString(CQBVar.KX.MaxKmNo);
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            List<double> xLst = KXChainages.GetList(false);
            // With no chainages, the boxes keep whatever text they already had.
            if (xLst.Count == 0)
            {
                return;
            }
            txtFrom.Text = Convert.ToString(xLst[0]);
            txtTo.Text = Convert.ToString(xLst[xLst.Count - 1]);
        }

        /// <summary>
        /// Bounds given the wrong way round are swapped, so 500 to 100 keeps 100..500.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // If either box fails to parse, neither bound changes and the dialog stays open.
            if (!double.TryParse(txtFrom.Text, out double xFrom) || !double.TryParse(txtTo.Text, out double xTo))
            {
                MessageBox.Show("Invalid Range", "CalQuan");
                return;
            }
            CQBVar.KX.MinKmNo = Math.Min(xFrom, xTo);
            CQBVar.KX.MaxKmNo = Math.Max(xFrom, xTo);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter to Ok and Esc to Cancel, so Enter still goes
        /// through the parse check.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFrom = new Label();
            this.lblTo = new Label();
            this.txtFrom = new TextBox();
            this.txtTo = new TextBox();
            this.btnAll = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblFrom.Location = new Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(70, 20);
            this.lblFrom.Text = "From CH";
            this.txtFrom.Location = new Point(90, 12);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new Size(120, 23);
            this.lblTo.Location = new Point(12, 47);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(70, 20);
            this.lblTo.Text = "To CH";
            this.txtTo.Location = new Point(90, 44);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new Size(120, 23);
            this.btnAll.Location = new Point(220, 27);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new Size(70, 28);
            this.btnAll.Text = "All";
            this.btnAll.Click += new EventHandler(this.btnAll_Click);
            this.btnOk.Location = new Point(60, 84);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(100, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(170, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(304, 126);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXSetRange";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set CH Range";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
