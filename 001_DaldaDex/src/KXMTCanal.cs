using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Master template of a canal, one type per side ("Canal-R", "Canal-L"): bed at BedLevel with
    /// half width HalfBedW, inner slope up to the bank top (BankHeight above the bed), bank top
    /// width BankTopW, outer slope OutSlope down to the ground; the water line FSD above the bed;
    /// the hearting HrtCover below the bank top, HrtTopW wide, sloping HrtSlope to the ground.
    /// Each stratum of the strata grid becomes a level the given depth below the ground (OGL).
    /// </summary>
    public static class KXMTCanal
    {
        public static void RefreshGrid(DataGridView DGV)
        {
            KXMTRoadNoMed.xGrid(DGV, new List<string[]> {
                new[] { "BedLevel", "102", "100" }, new[] { "HalfBedW", "103", "1.5" }, new[] { "BankHeight", "104", "2.5" },
                new[] { "InSlope", "105", "0.667" }, new[] { "BankTopW", "103", "4" }, new[] { "OutSlope", "105", "0.5" }, new[] { "FSD", "104", "1.8" } });
        }

        public static void HRTRefreshGrid(DataGridView DGV)
        {
            KXMTRoadNoMed.xGrid(DGV, new List<string[]> { new[] { "HrtCover", "104", "0.6" }, new[] { "HrtTopW", "103", "2" }, new[] { "HrtSlope", "105", "1" } });
        }

        /// <summary>
        /// Two columns, stratum name and depth below the ground; rows are added by the user.
        /// </summary>
        public static void CanalStrataRefreshGrid(DataGridView DGV)
        {
            DGV.Columns.Clear();
            DGV.Columns.Add("Strata", "Strata");
            DGV.Columns.Add("Depth", "Depth Below OGL");
            DGV.AllowUserToAddRows = true;
        }

        public static void GetParamDefaultValues(DataGridView DGVCanal, DataGridView DGVHRT)
        {
            KXMTRoadNoMed.xGetDefaults(DGVCanal);
            KXMTRoadNoMed.xGetDefaults(DGVHRT);
        }

        /// <summary>
        /// The strata saved last ("name,depth;..." under the value CanalStrata), or three defaults.
        /// </summary>
        public static void GetStrataSettings(DataGridView DGV)
        {
            try
            {
                string xS = Application.UserAppDataRegistry.GetValue("CanalStrata", "Soil,1;Soft Rock,3;Hard Rock,6").ToString();
                DGV.Rows.Clear();
                foreach (string xRow in xS.Split(';').Where(p => p.Contains(','))) { DGV.Rows.Add(xRow.Split(',')[0], xRow.Split(',')[1]); }
            }
            catch (Exception) { }
        }

        public static void Define(DataGridView DGVCanal, DataGridView DGVHRT, DataGridView DGVStrata)
        {
            try
            {
                if (!KXMTRoadNoMed.xSaveParams(DGVCanal) || !KXMTRoadNoMed.xSaveParams(DGVHRT)) { return; }
                List<string[]> xStrata = new List<string[]>();
                foreach (DataGridViewRow xR in DGVStrata.Rows)
                {
                    double d;
                    if (xR.IsNewRow || xR.Cells[0].Value == null || !double.TryParse(Convert.ToString(xR.Cells[1].Value), out d)) { continue; }
                    xStrata.Add(new[] { xR.Cells[0].Value.ToString().Trim(), d.ToString() });
                }
                Application.UserAppDataRegistry.SetValue("CanalStrata", string.Join(";", xStrata.Select(p => p[0] + "," + p[1])));
                List<short> xTypes = new List<short>();
                foreach (string xSide in new[] { "R", "L" })
                {
                    short xNo = KXMTRoadNoMed.xType("Canal-" + xSide);
                    KXBuildDefs.DeleteByType(xNo);
                    List<string[]> xPoints = new List<string[]> {
                        new[] { "Bed-CL-{s}", "X-Y", "", "0", "BedLevel", "1", "1" },
                        new[] { "B1-{s}", "dx-dy", "Bed-CL-{s}", "HalfBedW", "0", "{m}", "1" },
                        new[] { "T1-{s}", "dy-Sl", "B1-{s}", "BankHeight", "InSlope", "1", "1", "{d}" },
                        new[] { "T2-{s}", "dx-dy", "T1-{s}", "BankTopW", "0", "{m}", "1" },
                        new[] { "Toe-{s}", "Toe", "T2-{s}", "102101", "{dd}", "OutSlope", "0", "RefPoint", "0", "0", "1" },
                        new[] { "W0-{s}", "dx-dy", "Bed-CL-{s}", "0", "FSD", "1", "1" },
                        new[] { "W1-{s}", "dy-Sl", "B1-{s}", "FSD", "InSlope", "1", "1", "{d}" },
                        new[] { "H1-{s}", "dx-dy", "T1-{s}", "0", "HrtCover", "1", "-1" },
                        new[] { "H2-{s}", "dx-dy", "H1-{s}", "HrtTopW", "0", "{m}", "1" },
                        new[] { "H3-{s}", "Toe", "H2-{s}", "102101", "{dd}", "HrtSlope", "0", "RefPoint", "0", "0", "1" } };
                    List<string[]> xLines = new List<string[]> {
                        new[] { "Canal-{s}", "Bed-CL-{s}", "B1-{s}", "T1-{s}", "T2-{s}", "Toe-{s}" },
                        new[] { "FSL-{s}", "W0-{s}", "W1-{s}" },
                        new[] { "Hearting-{s}", "H1-{s}", "H2-{s}", "H3-{s}" } };
                    KXMTRoadNoMed.xBuild(xNo, xSide, xPoints, xLines);
                    xTypes.Add(xNo);
                }
                // The strata are copies of the ground, lowered by their depth, made once per
                // section by the first type.
                if (xStrata.Count > 0)
                {
                    short xOld = CQBVar.KX.TypeNo;
                    CQBVar.KX.TypeNo = xTypes[0];
                    int xGr = KXBuildDefs.GetNewID3();
                    KXBuildDefs.Add(new KXBuildDef(xTypes[0], "Strata", xGr, "ProcessLevelGroup", 0, "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-"));
                    foreach (string[] xS in xStrata)
                    {
                        string xLevelNo = KXMTRoadNoMed.xLevel("Strata-" + xS[0], 102).ToString();
                        KXBuildDefs.Add(new KXBuildDef(xTypes[0], "Copy Level : OGL", KXBuildDefs.GetNewID6(xGr), "Copy Level", KXBuildDefs.GetNewSeqNo(), "-", "102101", xLevelNo, "0", "-" + xS[1], "Always", "0", "0", "0", "0", "0", "0", "0", "0", "-"));
                    }
                    CQBVar.KX.TypeNo = xOld;
                }
                KXMTRoadNoMed.xAssign(xTypes.ToArray());
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
