using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Builds an ordered, comma-separated list of levels for a set of side layers (the MTemp and
    /// MTempLR fields of the components), as frmKXMultiLinesSL does. The list goes back through
    /// CQBVar.KX.MultiLRLines, and CQBVar.Misc.Cancel stays true unless it was accepted.
    /// </summary>
    public class frmKXSelMulPLineLR : frmKXMultiLinesSL
    {
        public frmKXSelMulPLineLR()
        {
            Name = "frmKXSelMulPLineLR";
            Text = "Select Layers (Left - Right)";
        }

        protected override void xKeep(string xList)
        {
            CQBVar.KX.MultiLRLines = xList;
        }
    }
}
