using System;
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
    public class frmKXConVar : frmKXPick
    {
        public frmKXConVar() : base("frmKXConVar", "Constant / Variable", 300, 480, "Value")
        {
            CQBVar.Misc.Cancel = true;
            this.TV.AfterSelect += new TreeViewEventHandler(this.TV_AfterSelect);
            this.Load += new EventHandler(this.frmKXConVar_Load);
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
        protected override bool xSelect()
        {
            string xValue = txtValue.Text.Trim();
            if (xValue == "" || !KXParameters.IsParameterOrValue(xValue))
            {
                MessageBox.Show("Select A Parameter Or Enter A Value", "CalQuan");
                return false;
            }
            CQBVar.KX.ConVarName = xValue;
            CQBVar.Misc.Cancel = false;
            return true;
        }

        protected override void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level == 1)
            {
                txtValue.Text = e.Node.Text;
                btnSelectExit_Click(sender, e);
            }
        }
    }
}
