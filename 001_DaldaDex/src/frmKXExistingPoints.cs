using System;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one point already defined in the build definitions. xAllTypes lists the points of
    /// every type, otherwise only those of the current type. The name goes back through
    /// CQBVar.KX.Point, and CQBVar.Misc.Cancel stays true unless a point was chosen.
    /// </summary>
    public class frmKXExistingPoints : frmKXPick
    {
        private bool mAllTypes;

        public frmKXExistingPoints(bool xAllTypes) : base("frmKXExistingPoints", "Existing Points", 300, 460, null)
        {
            mAllTypes = xAllTypes;
            CQBVar.Misc.Cancel = true;
            this.Load += new EventHandler(this.frmKXExistingPoints_Load);
        }

        private void frmKXExistingPoints_Load(object sender, EventArgs e)
        {
            try
            {
                if (mAllTypes)
                {
                    KXBuildDefs.PopPointsTVAllTypes(TV);
                }
                else
                {
                    KXBuildDefs.PopPointsTV(TV);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Group nodes are not points, so only a text that names an existing point closes the form.
        /// </summary>
        protected override bool xSelect()
        {
            if (TV.SelectedNode == null || !KXBuildDefs.PointExists(TV.SelectedNode.Text, mAllTypes))
            {
                return false;
            }
            CQBVar.KX.Point = TV.SelectedNode.Text;
            CQBVar.Misc.Cancel = false;
            return true;
        }
    }
}
