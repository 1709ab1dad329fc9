using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Master template of an earth dam, one type per side ("Dam-US" upstream, "Dam-DS"
    /// downstream; xLHS puts the upstream side on the left): top at TopRL, HalfTopW each side,
    /// then down its slope (USSlope or DSSlope) through each berm of the berm grid (a level and a
    /// width) to the ground; a cut-off trench CutOffDepth deep and 2 x HalfCutOffW wide under the
    /// centre line; and on the downstream side the rock toe that the section builder makes
    /// (component 301104), raising its berm when asked.
    /// </summary>
    public static class KXMTDams
    {
        public static void ParamRefreshGrid(DataGridView DGV)
        {
            KXMTRoadNoMed.xGrid(DGV, new List<string[]> {
                new[] { "TopRL", "102", "110" }, new[] { "HalfTopW", "103", "3" }, new[] { "USSlope", "105", "0.333" }, new[] { "DSSlope", "105", "0.4" },
                new[] { "CutOffDepth", "104", "2" }, new[] { "HalfCutOffW", "103", "2" }, new[] { "RTTBL", "102", "101" }, new[] { "RTHPct", "104", "0.3" },
                new[] { "RTHMin", "104", "1" }, new[] { "RTHMax", "104", "4" }, new[] { "RTHNRq", "104", "0.5" }, new[] { "RTSlope", "105", "0.5" } });
        }

        /// <summary>
        /// One row per berm, top down: its level and width (parameters BermRL-n and BermW-n).
        /// </summary>
        public static void BermsRefreshGrid(DataGridView DGV)
        {
            KXMTRoadNoMed.xGrid(DGV, new List<string[]> { new[] { "BermRL-1", "102", "105" }, new[] { "BermW-1", "103", "3" } });
            DGV.AllowUserToAddRows = true;
        }

        public static void GetParamDefaultValues(DataGridView DGVParam, DataGridView DGVBerms)
        {
            KXMTRoadNoMed.xGetDefaults(DGVParam);
            KXMTRoadNoMed.xGetDefaults(DGVBerms);
        }

        public static void Define(DataGridView DGVParam, DataGridView DGVBerms, bool xLHS, bool xRaiseBerm)
        {
            try
            {
                foreach (DataGridViewRow xR in DGVBerms.Rows)
                {
                    if (!xR.IsNewRow && xR.Tag == null && xR.Cells[0].Value != null) { xR.Tag = xR.Cells[0].Value.ToString().StartsWith("BermRL") ? "102" : "103"; }
                }
                if (!KXMTRoadNoMed.xSaveParams(DGVParam) || !KXMTRoadNoMed.xSaveParams(DGVBerms)) { return; }
                var xV = KXMTRoadNoMed.xValues(DGVBerms);
                List<short> xTypes = new List<short>();
                foreach (bool xUS in new[] { true, false })
                {
                    string xSide = (xUS == xLHS) ? "L" : "R";
                    string xSlope = xUS ? "USSlope" : "DSSlope";
                    short xNo = KXMTRoadNoMed.xType(xUS ? "Dam-US" : "Dam-DS");
                    KXBuildDefs.DeleteByType(xNo);
                    List<string[]> xPoints = new List<string[]> {
                        new[] { "Top-CL-{s}", "X-Y", "", "0", "TopRL", "1", "1" },
                        new[] { "T1-{s}", "dx-dy", "Top-CL-{s}", "HalfTopW", "0", "{m}", "1" } };
                    List<string> xDam = new List<string> { "Top-CL-{s}", "T1-{s}" };
                    string xPrev = "T1-{s}";
                    for (int n = 1; xV.ContainsKey("BermRL-" + n) && xV.ContainsKey("BermW-" + n); n++)
                    {
                        xPoints.Add(new[] { "B" + n + "a-{s}", "Y-Sl", xPrev, "BermRL-" + n, xSlope, "1", "1", "{d}" });
                        xPoints.Add(new[] { "B" + n + "b-{s}", "dx-dy", "B" + n + "a-{s}", "BermW-" + n, "0", "{m}", "1" });
                        xDam.Add("B" + n + "a-{s}"); xDam.Add("B" + n + "b-{s}");
                        xPrev = "B" + n + "b-{s}";
                    }
                    xPoints.Add(new[] { "Toe-{s}", "Toe", xPrev, "102101", "{dd}", xSlope, "0", "RefPoint", "0", "0", "1" });
                    xDam.Add("Toe-{s}");
                    xPoints.Add(new[] { "G-CL-{s}", "X-On-Level", "", "102101", "0", "0", "1" });
                    xPoints.Add(new[] { "C0-{s}", "dx-dy", "G-CL-{s}", "0", "CutOffDepth", "1", "-1" });
                    xPoints.Add(new[] { "C2-{s}", "dx-dy", "C0-{s}", "HalfCutOffW", "0", "{m}", "1" });
                    xPoints.Add(new[] { "C1-{s}", "dx-dy", "G-CL-{s}", "HalfCutOffW", "0", "{m}", "1" });
                    List<string[]> xLines = new List<string[]> { new[] { "Dam-{s}" }.Concat(xDam).ToArray(), new[] { "CutOff-{s}", "C0-{s}", "C2-{s}", "C1-{s}" } };
                    KXMTRoadNoMed.xBuild(xNo, xSide, xPoints, xLines);
                    if (!xUS) { xRockToe(xNo, xSide, xRaiseBerm); }
                    xTypes.Add(xNo);
                }
                KXMTRoadNoMed.xAssign(xTypes.ToArray());
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// A component group with the rock toe of the downstream side, in the fields the rock toe
        /// builder reads (level, side, dam level, ground, TBL, heights, berm mode, inner slope).
        /// </summary>
        private static void xRockToe(short xTypeNo, string xSide, bool xRaiseBerm)
        {
            short xOld = CQBVar.KX.TypeNo;
            try
            {
                CQBVar.KX.TypeNo = xTypeNo;
                int xGroup = xSide == "L" ? 103 : 104;
                string xRT = KXMTRoadNoMed.xLevel("RockToe-" + xSide, xGroup).ToString();
                string xDam = KXMTRoadNoMed.xLevel("Dam-" + xSide, xGroup).ToString();
                int xGr = KXBuildDefs.GetNewID3();
                KXBuildDefs.Add(new KXBuildDef(xTypeNo, "Rock Toe", xGr, "ComponentDefGroup", KXBuildDefs.GetNewSeqNo(), "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"));
                KXBuildDefs.Add(new KXBuildDef(xTypeNo, "RockToe-" + xSide, KXBuildDefs.GetNewID6(xGr), "Component", KXBuildDefs.GetNewSeqNo(), "301104", xRT, xSide == "L" ? "Left" : "Right",
                    xDam, "102101", "RTTBL", "RTHPct,RTHMin,RTHMax,RTHNRq", xRaiseBerm ? "Raise Berm" : "As Is Berm", "RTSlope", "0", "0", "0", "0", "1", "-"));
            }
            finally { CQBVar.KX.TypeNo = xOld; }
        }
    }
}
