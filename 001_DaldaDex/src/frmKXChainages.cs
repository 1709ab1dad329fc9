using System;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks the current chainage. The choice is made current in KXChainages.CurKM, which the
    /// callers read after the dialog closes; Cancel leaves CurKM as it was.
    /// </summary>
    public class frmKXChainages : frmKXPick
    {
        public frmKXChainages() : base("frmKXChainages", "Chainages", 260, 460, null)
        {
            this.Load += new EventHandler(this.frmKXChainages_Load);
        }

        private void frmKXChainages_Load(object sender, EventArgs e)
        {
            try
            {
                KXChainages.xPopTV(TV);
                KXChainages.xSelTVNode(TV, KXChainages.CurKM);
            }
            catch
            {
            }
        }

        /// <summary>
        /// KM group nodes (level 0) are not chainages and leave the form open.
        /// </summary>
        protected override bool xSelect()
        {
            if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
            {
                return false;
            }
            if (double.TryParse(TV.SelectedNode.Text, out double xCH))
            {
                KXChainages.CurKM = xCH;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This picker reports nothing through CQBVar.Misc.Cancel.
        /// </summary>
        protected override void xCancel()
        {
        }
    }
}
