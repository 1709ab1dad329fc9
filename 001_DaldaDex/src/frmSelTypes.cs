using System;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one type by name. The name goes back through CQBVar.KX.TypeName; Cancel leaves it as
    /// it was and sets CQBVar.Misc.Cancel.
    /// </summary>
    public class frmSelTypes : frmKXPick
    {
        private ListBox lstTypes;

        public frmSelTypes() : base("frmSelTypes", "Select Type", 260, 360, null, new ListBox { IntegralHeight = false, Name = "lstTypes" })
        {
            lstTypes = (ListBox)mList;
            CQBVar.Misc.Cancel = true;
            this.Load += new EventHandler(this.frmSelTypes_Load);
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

        protected override bool xSelect()
        {
            if (lstTypes.SelectedIndex == -1)
            {
                return false;
            }
            CQBVar.KX.TypeName = lstTypes.Text;
            CQBVar.Misc.Cancel = false;
            return true;
        }
    }
}
