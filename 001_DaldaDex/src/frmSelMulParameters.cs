using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Builds an ordered, comma-separated list of parameters or numbers, starting from xStr (the
    /// caller's current text), as frmKXMultiLinesSL does for levels. A double-click on a parameter
    /// appends it. The list goes back through CQBVar.KX.MulConVarName, and CQBVar.Misc.Cancel
    /// stays true unless it was accepted.
    /// </summary>
    public class frmSelMulParameters : frmKXMultiLinesSL
    {
        public frmSelMulParameters(string xStr)
        {
            Name = "frmSelMulParameters";
            Text = "Select Parameters";
            txtValue.Text = xStr == null ? "" : xStr.Trim();
        }

        protected override void xPopTV()
        {
            KXParameters.xPopTV(TV, 0, true);
        }

        /// <summary>
        /// Every entry must be a number or a declared parameter.
        /// </summary>
        protected override string xInvalid(string xName)
        {
            return KXParameters.IsParameterOrValue(xName) ? null : "Invalid Parameter : " + xName;
        }

        protected override void xKeep(string xList)
        {
            CQBVar.KX.MulConVarName = xList;
        }
    }
}
