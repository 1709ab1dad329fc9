using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Master template of a rural road with several pavement layers, as KXMTRoadNoMed without
    /// median, with its three switches: FRL (0 a constant height "FRLTk" above the ground at the
    /// centre line, 1 the parameter FRL, read from file), drain (0 none, 1 at "DrOS" beyond the
    /// toe, 2 at "DrOS" from the centre line) and drain bottom (0 a constant depth "DrDepth", 1
    /// the parameter DrIL, read from file). The drain is a trapezium of bottom width "DrBW" and
    /// side slope "DrSlope" cut into the ground.
    /// </summary>
    public static class KXMTPMGSY
    {
        /// <summary>
        /// Lets the user edit a layer list (0 fixed width, 1 full width, 2 PCC) in the input box;
        /// the box starts from the list as it is.
        /// </summary>
        public static void ReadLayers(TextBox txtLayers, int xListNo)
        {
            try
            {
                string[] xTitle = { "Fixed Width Layers", "Full Width Layers", "PCC Layers" };
                CQBVar.Misc.ParentFormName = xTitle[Math.Max(0, Math.Min(2, xListNo))];
                CQBVar.Misc.InputName = txtLayers.Text;
                KXFunctions.ShowFrmInPutBox();
                if (!CQBVar.Misc.Cancel && CQBVar.Misc.InputName.Trim() != "")
                {
                    txtLayers.Text = string.Join(",", CQBVar.Misc.InputName.Split(',').Select(p => p.Trim()).Where(p => p != ""));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Parameter rows of the switches: the FRL or its height, and the drain.
        /// </summary>
        internal static List<string[]> xSwitchRows(List<string[]> xRows, int xOutSwitch, int xFRLSwitch, int xDrainILSwitch)
        {
            if (xFRLSwitch == 0) { xRows[0] = new[] { "FRLTk", "104", "0.75" }; }
            if (xOutSwitch > 0)
            {
                xRows.Add(new[] { "DrOS", "103", xOutSwitch == 1 ? "1" : "8" });
                xRows.Add(new[] { "DrBW", "103", "0.3" });
                xRows.Add(new[] { "DrSlope", "105", "1" });
                xRows.Add(xDrainILSwitch == 0 ? new[] { "DrDepth", "104", "0.5" } : new[] { "DrIL", "102", "99" });
            }
            return xRows;
        }

        /// <summary>
        /// Writes the template with the layers given (fixed and full width).
        /// </summary>
        internal static void xSave(DataGridView DGV, List<string> xFixed, List<string> xFull, int xOutSwitch, int xFRLSwitch, int xDrainILSwitch)
        {
            if (!KXMTRoadNoMed.xSaveParams(DGV)) { return; }
            string[] xCL = xFRLSwitch == 0 ? new[] { "CL-{s}", "X-On-Level", "", "102101", "FRLTk", "0", "1" } : new[] { "CL-{s}", "X-Y", "", "0", "FRL", "1", "1" };
            List<short> xFillTypes = new List<short>();
            foreach (bool xFill in new[] { true, false })
            {
                foreach (string xSide in new[] { "R", "L" })
                {
                    short xNo = KXMTRoadNoMed.xType("New" + (xFill ? "-Fill-" : "-Cut-") + xSide);
                    KXBuildDefs.DeleteByType(xNo);
                    List<string[]> xPoints, xLines;
                    KXMTRoadNoMed.xRoadSpecs(xCL, xFixed, xFull, xFill, out xPoints, out xLines);
                    if (xOutSwitch > 0)
                    {
                        xPoints.Add(xOutSwitch == 1 ? new[] { "D1-{s}", "dx-On-Level", "Toe-{s}", "102101", "0", "DrOS", "{m}" } : new[] { "D1-{s}", "X-On-Level", "", "102101", "0", "DrOS", "{m}" });
                        xPoints.Add(xDrainILSwitch == 0 ? new[] { "D2-{s}", "dy-Sl", "D1-{s}", "DrDepth", "DrSlope", "-1", "1", "{d}" } : new[] { "D2-{s}", "Y-Sl", "D1-{s}", "DrIL", "DrSlope", "1", "1", "{d}" });
                        xPoints.Add(new[] { "D3-{s}", "dx-dy", "D2-{s}", "DrBW", "0", "{m}", "1" });
                        xPoints.Add(new[] { "D4-{s}", "Toe", "D3-{s}", "102101", "{du}", "DrSlope", "0", "RefPoint", "0", "0", "1" });
                        xLines.Add(new[] { "Drain-{s}", "D1-{s}", "D2-{s}", "D3-{s}", "D4-{s}" });
                    }
                    KXMTRoadNoMed.xBuild(xNo, xSide, xPoints, xLines);
                    if (xFill) { xFillTypes.Add(xNo); }
                }
            }
            KXMTRoadNoMed.xAssign(xFillTypes.ToArray());
        }

        public static void RefreshGrid(DataGridView DGV, TextBox txtFixedWidth, TextBox txtFullWidth, TextBox txtPCC, int xOutSwitch, int xFRLSwitch, int xDrainILSwitch)
        {
            try
            {
                List<string> xL = KXMTRoadNoMed.xNames(txtFixedWidth).Concat(KXMTRoadNoMed.xNames(txtFullWidth)).ToList();
                KXMTRoadNoMed.xGrid(DGV, xSwitchRows(KXMTRoadNoMed.xRoadRows(false, xL), xOutSwitch, xFRLSwitch, xDrainILSwitch));
            }
            catch (Exception) { }
        }

        public static void Save(DataGridView DGV, TextBox txtFixedWidth, TextBox txtFullWidth, TextBox txtPCC, int xOutSwitch, int xFRLSwitch, int xDrainILSwitch)
        {
            try
            {
                if (DGV.Rows.Count == 0) { RefreshGrid(DGV, txtFixedWidth, txtFullWidth, txtPCC, xOutSwitch, xFRLSwitch, xDrainILSwitch); }
                xSave(DGV, KXMTRoadNoMed.xNames(txtFixedWidth), KXMTRoadNoMed.xNames(txtFullWidth), xOutSwitch, xFRLSwitch, xDrainILSwitch);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
