using System;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one level (line) by name. The name goes back through CQBVar.KX.LineName, and
    /// CQBVar.Misc.Cancel stays true unless a level was chosen. xSide "Left" or "Right" keeps only
    /// the levels whose names end in "-L" or "-R"; "Both" keeps all. xShowEmptyGroups also lists
    /// groups that have no member left.
    /// </summary>
    public class frmKXPLineLR : frmKXPick
    {
        private string mSide = "Both";
        private bool mShowEmptyGroups;

        public frmKXPLineLR() : this("Both", false)
        {
        }

        public frmKXPLineLR(string xSide, bool xShowEmptyGroups) : base("frmKXPLineLR", "Select Level", 300, 460, null)
        {
            mSide = xSide;
            mShowEmptyGroups = xShowEmptyGroups;
            CQBVar.Misc.Cancel = true;
            this.Load += new EventHandler(this.frmKXPLineLR_Load);
        }

        private void frmKXPLineLR_Load(object sender, EventArgs e)
        {
            try
            {
                KXLevels.PopTV(TV, false, !mShowEmptyGroups);
                if (mSide != "Left" && mSide != "Right")
                {
                    return;
                }
                string xEnd = mSide == "Left" ? "-L" : "-R";
                for (int i = TV.Nodes.Count - 1; i >= 0; i--)
                {
                    for (int j = TV.Nodes[i].Nodes.Count - 1; j >= 0; j--)
                    {
                        if (!TV.Nodes[i].Nodes[j].Text.EndsWith(xEnd))
                        {
                            TV.Nodes[i].Nodes.RemoveAt(j);
                        }
                    }
                    if (TV.Nodes[i].Nodes.Count == 0 && !mShowEmptyGroups)
                    {
                        TV.Nodes.RemoveAt(i);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only member levels (tree level 1) can be chosen; a group node leaves the form open.
        /// </summary>
        protected override bool xSelect()
        {
            if (TV.SelectedNode == null || TV.SelectedNode.Level != 1)
            {
                return false;
            }
            CQBVar.KX.LineName = TV.SelectedNode.Text;
            CQBVar.Misc.Cancel = false;
            return true;
        }
    }
}
