using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Picks one drawing data item: its family (the names the drawing code resolves in
    /// GetDataBlockCellValue) and its name. The name goes back through CQBVar.KX.DataBlockData and
    /// the family through CQBVar.KX.DataBlockType. Both are emptied and CQBVar.Misc.Cancel is set
    /// when nothing is chosen.
    /// </summary>
    public class frmKXData : frmKXPick
    {
        private ListBox lstFamily;

        public frmKXData() : base("frmKXData", "Select Data", 420, 480, "Text")
        {
            xCancel();
            this.lstFamily = new ListBox();
            this.lstFamily.Dock = DockStyle.Left;
            this.lstFamily.IntegralHeight = false;
            this.lstFamily.Name = "lstFamily";
            this.lstFamily.Size = new Size(140, 400);
            this.lstFamily.SelectedIndexChanged += new EventHandler(this.lstFamily_SelectedIndexChanged);
            this.txtValue.Enabled = false;
            this.Controls.Add(this.lstFamily);
            this.Controls.SetChildIndex(this.lstFamily, 1);
            lstFamily.Items.AddRange(new object[] { "TextDirect", "Parameters", "Area", "Group Area", "Length", "TextMisc", "PointX", "PointY", "ANVariable", "TotalRow", "TotalCol" });
        }

        private void lstFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TV.Nodes.Clear();
                string xFamily = lstFamily.Text;
                if (xFamily == "Parameters") KXParameters.xPopTV(TV, 0, true);
                else if (xFamily == "Area") KXAreaDefns.xPopTVNames(TV);
                else if (xFamily == "Group Area") KXGrpAreas.xPopTVNames(TV);
                else if (xFamily == "Length") KXLengthDefs.xPopTVNames(TV);
                else if (xFamily == "TextMisc")
                {
                    TV.Nodes.Add("Chainage", "Chainage");
                    TV.Nodes.Add("Type", "Type");
                }
                else if (xFamily == "PointX" || xFamily == "PointY") KXBuildDefs.PopPointsTVAllTypes(TV);
                else if (xFamily == "ANVariable") KXANParams.PopTV(TV);
                txtValue.Enabled = xFamily == "TextDirect";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Direct text is taken from the box and the row or column totals need no name; every other
        /// family needs a node without children, and a point must exist in some type.
        /// </summary>
        protected override bool xSelect()
        {
            string xFamily = lstFamily.Text;
            if (lstFamily.SelectedIndex == -1)
            {
                return false;
            }
            string xData;
            if (xFamily == "TextDirect")
            {
                xData = txtValue.Text.Trim();
            }
            else if (xFamily == "TotalRow" || xFamily == "TotalCol")
            {
                xData = "Total";
            }
            else
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Nodes.Count > 0)
                {
                    return false;
                }
                xData = TV.SelectedNode.Text;
                if ((xFamily == "PointX" || xFamily == "PointY") && !KXBuildDefs.PointExists(xData, true))
                {
                    return false;
                }
            }
            if (xData == "")
            {
                return false;
            }
            CQBVar.KX.DataBlockData = xData;
            CQBVar.KX.DataBlockType = xFamily;
            CQBVar.Misc.Cancel = false;
            return true;
        }

        protected override void xCancel()
        {
            CQBVar.KX.DataBlockData = "";
            CQBVar.KX.DataBlockType = "";
            CQBVar.Misc.Cancel = true;
        }
    }
}
