using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one type by name. The name goes back through CQBVar.KX.TypeName; Cancel leaves it as
    /// it was and sets CQBVar.Misc.Cancel.
    /// </summary>
    public class frmSelTypes : Form
    {
        private ListBox lstTypes;
        private Panel pnlButtons;
        private Button btnSelectExit;
        private Button btnCancel;

        public frmSelTypes()
        {
            InitializeComponent();
            CQBVar.Misc.Cancel = true;
        }

        private void frmSelTypes_Load(object sender, EventArgs e)
        {
            try
            {
                KXTypes.xPopLst(lstTypes);
                KXTypes.SelFromLst(lstTypes);
            }
            catch
            {
            }
        }

        private void btnSelectExit_Click(object sender, EventArgs e)
        {
            if (lstTypes.SelectedIndex == -1)
            {
                return;
            }
            CQBVar.KX.TypeName = lstTypes.Text;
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
            this.lstTypes = new ListBox();
            this.pnlButtons = new Panel();
            this.btnSelectExit = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.lstTypes.Dock = DockStyle.Fill;
            this.lstTypes.IntegralHeight = false;
            this.lstTypes.Name = "lstTypes";
            this.lstTypes.MouseDoubleClick += new MouseEventHandler(this.btnSelectExit_Click);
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
            this.ClientSize = new Size(260, 360);
            this.Controls.Add(this.lstTypes);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelTypes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Type";
            this.Load += new EventHandler(this.frmSelTypes_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
