using System;
using System.Drawing;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// The circle tab of frmBD. A circle is a "Circle" row of a CircleGroup named xBDName: V1 the
    /// centre point, V2 the radius, V3 and V4 the start and end angles (numbers or parameters),
    /// V5 the colour as ARGB (as the section builder reads it) and V6 the layer.
    /// </summary>
    class KXBDCircle
    {
        /// <summary>
        /// Picks a colour for the box; xColorIndex returns it as ARGB, or the box's colour when
        /// the dialog is cancelled.
        /// </summary>
        internal static void txtCircleColor_MouseDoubleClickHandler(TextBox txtColor, out int xColorIndex)
        {
            xColorIndex = txtColor.BackColor.ToArgb();
            try
            {
                ColorDialog CD = new ColorDialog();
                if (CD.ShowDialog() != DialogResult.OK) { return; }
                txtColor.BackColor = CD.Color;
                xColorIndex = CD.Color.ToArgb();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the circle into the circle group selected in the build tree; a circle of the
        /// same name in that group is replaced and keeps its key. xOutKey returns the key.
        /// </summary>
        internal static bool SaveCircle(ComboBox CmbTypes, TextBox txtName, TreeView TVCenPoints, TextBox txtColor, TextBox txtLayers, TextBox txtRadius,
            TextBox txtStart, TextBox txtEnd, TreeView TVGroupNames, CheckBox CHKCondition, TextBox txtCondition, int xTypeNo, int xColorIndex, out int xOutKey)
        {
            xOutKey = 0;
            try
            {
                if (CmbTypes.SelectedIndex == -1 || TVGroupNames.SelectedNode == null) { MessageBox.Show("Select Circle Group", "CalQuan"); return false; }
                KXBuildDef xGr = KXBuildDefs.GetById(TVGroupNames.SelectedNode.Name.Substring(0, 3));
                if (xGr == null || xGr.xCMDType != "CircleGroup") { MessageBox.Show("Select Circle Group", "CalQuan"); return false; }
                string xName = txtName.Text.Trim();
                if (xName == "") { MessageBox.Show("Enter Name", "CalQuan"); return false; }
                if (TVCenPoints.SelectedNode == null || !KXBuildDefs.PointExists(TVCenPoints.SelectedNode.Text, false)) { MessageBox.Show("Select Centre Point", "CalQuan"); return false; }
                if (txtStart.Text.Trim() == "") { txtStart.Text = "0"; }
                if (txtEnd.Text.Trim() == "") { txtEnd.Text = "360"; }
                if (!KXParameters.IsParameterOrValue(txtRadius.Text.Trim())) { MessageBox.Show("InValid Radius", "CalQuan"); return false; }
                if (!KXParameters.IsParameterOrValue(txtStart.Text.Trim()) || !KXParameters.IsParameterOrValue(txtEnd.Text.Trim())) { MessageBox.Show("InValid Angle", "CalQuan"); return false; }
                string xGrKey = xGr.xBDKey.ToString();
                KXBuildDef xOld = KXBuildDefs.GetListByCurType().Find(p => p.xBDKey.ToString().Length == 6 && p.xBDKey.ToString().StartsWith(xGrKey) && p.xBDName == xName);
                int xKey = xOld != null ? xOld.xBDKey : KXBuildDefs.GetNewID6(xGr.xBDKey);
                int xSeqNo = xOld != null ? xOld.xSeqNo : KXBuildDefs.GetNewSeqNo();
                if (xOld != null) { KXBuildDefs.DeleteByBDKey(xKey); }
                string xCond = (CHKCondition.Checked && txtCondition.Text.Trim() != "") ? txtCondition.Text.Trim() : "-";
                string xLayer = txtLayers.Text.Trim() == "" ? "0" : txtLayers.Text.Trim();
                KXBuildDefs.Add(new KXBuildDef(xTypeNo, xName, xKey, "Circle", xSeqNo, TVCenPoints.SelectedNode.Text, txtRadius.Text.Trim(), txtStart.Text.Trim(), txtEnd.Text.Trim(),
                    xColorIndex.ToString(), xLayer, "0", "0", "0", "0", "0", "0", "0", "0", xCond));
                xOutKey = xKey;
                return true;
            }
            catch (Exception) { return false; }
        }

        internal static void PopInReverse(KXBuildDef xBD, TextBox txtName, TextBox txtLayers, TextBox txtColor, TextBox txtRadius, TextBox txtStart, TextBox txtEnd,
            CheckBox CHKCondition, TextBox txtCondition, TreeView TVCenPoints)
        {
            try
            {
                if (xBD == null) { return; }
                txtName.Text = xBD.xBDName;
                txtRadius.Text = xBD.V2; txtStart.Text = xBD.V3; txtEnd.Text = xBD.V4;
                int xColor;
                if (int.TryParse(xBD.V5, out xColor)) { txtColor.BackColor = Color.FromArgb(xColor); }
                txtLayers.Text = xBD.V6;
                CHKCondition.Checked = xBD.xCondition != "-";
                txtCondition.Text = xBD.xCondition == "-" ? "" : xBD.xCondition;
                KXBDPLines.xSelectByText(TVCenPoints, xBD.V1);
            }
            catch (Exception) { }
        }
    }
}
