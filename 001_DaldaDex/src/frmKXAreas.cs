using System;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one area definition, or one length definition when xCaller is "Length". The name goes
    /// back through CQBVar.KX.AreaName, and CQBVar.Misc.Cancel stays true unless a name was chosen.
    /// </summary>
    public class frmKXAreas : frmKXPick
    {
        private string mCaller = "Area";

        public frmKXAreas(string xCaller) : base("frmKXAreas", xCaller, 260, 400, null)
        {
            TV.DrawMode = TreeViewDrawMode.Normal;
            mCaller = xCaller;
            CQBVar.Misc.Cancel = true;
            this.Load += new EventHandler(this.frmKXAreas_Load);
        }

        private void frmKXAreas_Load(object sender, EventArgs e)
        {
            try
            {
                if (mCaller == "Length")
                {
                    KXLengthDefs.xPopTVNames(TV);
                }
                else
                {
                    KXAreaDefns.xPopTVNames(TV);
                }
            }
            catch
            {
            }
        }

        protected override bool xSelect()
        {
            if (TV.SelectedNode == null)
            {
                return false;
            }
            CQBVar.KX.AreaName = TV.SelectedNode.Text;
            CQBVar.Misc.Cancel = false;
            return true;
        }
    }
}
