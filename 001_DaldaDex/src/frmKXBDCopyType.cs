/*
 * Copies a type's build definitions onto another type. The user chooses a source and a target type
 * from two lists filled by KXTypes, with the source preset to the current type CQBVar.KX.TypeNo.
 * After a confirmation, every definition of the target is deleted, and a copy of each source
 * definition is added under the target's id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Copies every build definition of one type to another, replacing what the target type had.
    /// The target's name goes back through CQBVar.KX.TypeName so the caller can switch to it, and
    /// CQBVar.Misc.Cancel stays true unless the copy was made.
    /// </summary>
    public class frmKXBDCopyType : Form
    {
        private Label lblFrom;
        private ComboBox CmbFrom;
        private Label lblTo;
        private ComboBox CmbTo;
        private Button btnCopy;
        private Button btnCancel;

        public frmKXBDCopyType()
        {
            InitializeComponent();
            // Set before the form is shown, so closing it by the window's close box also reports a
            // cancel.
            CQBVar.Misc.Cancel = true;
            KXTypes.PopComboBox(CmbFrom);
            KXTypes.PopComboBox(CmbTo);
            CmbFrom.Text = KXTypes.GetNameFromId(CQBVar.KX.TypeNo);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Unknown names are refused, and so is the same type in both boxes.
                if (!KXTypes.GetIdFromName(CmbFrom.Text, out short xFrom) || !KXTypes.GetIdFromName(CmbTo.Text, out short xTo) || xFrom == xTo)
                {
                    MessageBox.Show("Select Two Different Types", "CalQuan");
                    return;
                }
                // Answering No leaves both types as they were, with Cancel still true.
                if (MessageBox.Show("Build Definitions Of " + CmbTo.Text + " Will Be Replaced, Do You Wish To Continue ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // The source list is taken before the target is cleared, so the copy is not affected.
                List<KXBuildDef> xSource = KXBuildDefs.GetListByType(xFrom).FindAll(p => true);
                KXBuildDefs.DeleteByType(xTo);
                for (int i = 0; i < xSource.Count; i++)
                {
                    // Each definition is rebuilt with the target id, in the order of the source
                    // list.
                    KXBuildDefs.Add(new KXBuildDef(xTo, xSource[i]));
                }
                // These are set only after every copy is added, so an exception part-way leaves
                // TypeName and Cancel unchanged.
                CQBVar.KX.TypeName = CmbTo.Text;
                CQBVar.Misc.Cancel = false;
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open after an error, so the user can try again or cancel.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CQBVar.Misc.Cancel = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblFrom = new Label();
            this.CmbFrom = new ComboBox();
            this.lblTo = new Label();
            this.CmbTo = new ComboBox();
            this.btnCopy = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblFrom.Location = new Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(70, 20);
            this.lblFrom.Text = "From Type";
            this.CmbFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbFrom.Location = new Point(90, 12);
            this.CmbFrom.Name = "CmbFrom";
            this.CmbFrom.Size = new Size(200, 23);
            this.lblTo.Location = new Point(12, 47);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(70, 20);
            this.lblTo.Text = "To Type";
            this.CmbTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbTo.Location = new Point(90, 44);
            this.CmbTo.Name = "CmbTo";
            this.CmbTo.Size = new Size(200, 23);
            this.btnCopy.Location = new Point(60, 84);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(100, 30);
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            this.btnCancel.Location = new Point(170, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnCopy;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(304, 126);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.CmbFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.CmbTo);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXBDCopyType";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Copy Type";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
