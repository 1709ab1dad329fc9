/*
 * Adds a new group build definition to the type named in CQBVar.KX.TypeName1, after the user picks
 * one of a fixed set of command kinds and a name. The constructor fills the drop-down from the
 * captions in mGroups and selects the first one. On Add, the type name is resolved to its id. The
 * existing groups of that type then decide the new key and sequence number, and the record is
 * added before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Adds one command group (a build definition with a three-digit key) to the type named by
    /// CQBVar.KX.TypeName1, which the caller sets. The group is placed after the existing ones, so
    /// it is the last node when the caller refills its tree.
    /// </summary>
    public class frmKXBDCompGrAdd : Form
    {
        /// <summary>
        /// Command types the build engine runs for a group, with the caption shown for each.
        /// </summary>
        private static readonly string[,] mGroups = new string[,] {
            { "Points", "PointGroup" }, { "Process Levels", "ProcessLevelGroup" }, { "Lines Sequence", "LinesSeqGroup" },
            { "Lines Misc", "LineMiscGroup" }, { "Point Lines Misc", "PLineMiscGroup" }, { "Circles", "CircleGroup" },
            { "Calculate Data", "CalculateDataGroup" }, { "Components", "ComponentDefGroup" } };

        private Label lblGroup;
        private ComboBox CmbGroup;
        private Label lblName;
        private TextBox txtName;
        private Button btnAdd;
        private Button btnCancel;

        public frmKXBDCompGrAdd()
        {
            InitializeComponent();
            for (int i = 0; i < mGroups.GetLength(0); i++)
            {
                CmbGroup.Items.Add(mGroups[i, 0]);
            }
            // Changing the index from -1 to 0 raises CmbGroup_SelectedIndexChanged, so the name
            // box starts as "Points".
            CmbGroup.SelectedIndex = 0;
            Text = "Add Command Group : " + CQBVar.KX.TypeName1;
        }

        private void CmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of kind overwrites any typed name with the kind's caption.
            txtName.Text = CmbGroup.Text;
        }

        /// <summary>
        /// The key is one above the highest group key of the type, starting at 101, and the
        /// sequence number one above the highest group sequence number.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (CmbGroup.SelectedIndex == -1 || txtName.Text.Trim() == "")
                {
                    MessageBox.Show("Invalid Name", "CalQuan");
                    return;
                }
                if (!KXTypes.GetIdFromName(CQBVar.KX.TypeName1, out short xTypeNo))
                {
                    MessageBox.Show("Select Type", "CalQuan");
                    return;
                }
                // Groups are told apart from other definitions by a key that prints as three
                // characters, so keys such as 12 or 1001 are not counted.
                List<KXBuildDef> xGroups = KXBuildDefs.GetListByType(xTypeNo).FindAll(p => p.xBDKey.ToString().Length == 3);
                // For example, groups 101, 102 and 105 give 106, and no groups give 101; Math.Max
                // keeps the key at 101 or above.
                int xKey = xGroups.Count == 0 ? 101 : Math.Max(101, xGroups.Max(p => p.xBDKey) + 1);
                // A key past 999 would print as four characters and would no longer be found as a
                // group by the filter above.
                if (xKey > 999)
                {
                    MessageBox.Show("No More Groups Can Be Added", "CalQuan");
                    return;
                }
                // For example, existing groups with sequence numbers 3 and 7 give 8, so the new
                // group sorts last.
                int xSeqNo = xGroups.Count == 0 ? 1 : xGroups.Max(p => p.xSeqNo) + 1;
                // The second column of mGroups, at the same index as the chosen caption, is the
                // command type stored with the group.
                KXBuildDefs.Add(new KXBuildDef(xTypeNo, txtName.Text.Trim(), xKey, mGroups[CmbGroup.SelectedIndex, 1], xSeqNo,
                    "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"));
                Close();
            }
            catch (Exception ex)
            {
                // On any failure the form stays open and only the message is shown.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblGroup = new Label();
            this.CmbGroup = new ComboBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnAdd = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblGroup.Location = new Point(12, 15);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new Size(70, 20);
            this.lblGroup.Text = "Group";
            this.CmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbGroup.Location = new Point(90, 12);
            this.CmbGroup.Name = "CmbGroup";
            this.CmbGroup.Size = new Size(200, 23);
            this.CmbGroup.SelectedIndexChanged += new EventHandler(this.CmbGroup_SelectedIndexChanged);
            this.lblName.Location = new Point(12, 47);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(70, 20);
            this.lblName.Text = "Name";
            this.txtName.Location = new Point(90, 44);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 23);
            this.btnAdd.Location = new Point(60, 84);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(100, 30);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnCancel.Location = new Point(170, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnAdd;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(304, 126);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.CmbGroup);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKXBDCompGrAdd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
