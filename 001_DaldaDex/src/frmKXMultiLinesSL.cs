using System;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Builds an ordered, comma-separated list of levels for a sequence of layers (the MTempSeq
    /// fields of the components). A double-click on a level appends it. The list goes back through
    /// CQBVar.KX.MultiSeqLines, and CQBVar.Misc.Cancel stays true unless it was accepted.
    /// frmKXSelMulPLineLR and frmSelMulParameters are this form with another list or result.
    /// </summary>
    public class frmKXMultiLinesSL : frmKXPick
    {
        public frmKXMultiLinesSL() : base("frmKXMultiLinesSL", "Select Layers (Sequence)", 320, 480, "")
        {
            CQBVar.Misc.Cancel = true;
            this.Load += new EventHandler(this.frmKXMultiLinesSL_Load);
        }

        private void frmKXMultiLinesSL_Load(object sender, EventArgs e)
        {
            try
            {
                xPopTV();
            }
            catch
            {
            }
        }

        protected virtual void xPopTV()
        {
            KXLevels.PopTV(TV, false, true);
        }

        /// <summary>
        /// Null when xName is a declared level, else the message that refuses it.
        /// </summary>
        protected virtual string xInvalid(string xName)
        {
            return KXLevels.NameExists(xName) ? null : "Invalid Level : " + xName;
        }

        protected virtual void xKeep(string xList)
        {
            CQBVar.KX.MultiSeqLines = xList;
        }

        protected override void TV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level != 1)
            {
                return;
            }
            txtValue.Text = txtValue.Text.Trim() == "" ? e.Node.Text : txtValue.Text.Trim() + "," + e.Node.Text;
        }

        /// <summary>
        /// Every entry must pass xInvalid; blanks between commas are dropped.
        /// </summary>
        protected override bool xSelect()
        {
            string[] xItems = txtValue.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string xList = "";
            foreach (string xItem in xItems)
            {
                string xName = xItem.Trim();
                if (xName == "")
                {
                    continue;
                }
                string xMsg = xInvalid(xName);
                if (xMsg != null)
                {
                    MessageBox.Show(xMsg, "CalQuan");
                    return false;
                }
                xList = xList == "" ? xName : xList + "," + xName;
            }
            xKeep(xList);
            CQBVar.Misc.Cancel = false;
            return true;
        }
    }
}
