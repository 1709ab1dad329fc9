/*
 * Writes three section reports into a worksheet. They are fill areas and average-end-area volumes
 * for a group of levels, the offset and level pairs of each level in that group, and the size of
 * one level's closed loop. Each report clears the sheet and resets the shared static row counter
 * mRowNo to 0. It then lets xHeader write the title row there, so every later row lands below it.
 * An empty level group, a failed area calculation or any exception gives false and leaves whatever
 * rows were already written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using DrareRel;

namespace DaldaDex
{
    public partial class gReportGen
    {
        /// <summary>
        /// The member levels of the fill-layer group named xGroupName, in their order.
        /// </summary>
        private static List<KXLevel> xFillLayers(string xGroupName)
        {
            // An unknown group name gives an empty list, which each report turns into false;
            // otherwise the group's number, as text, picks its members through GetList6.
            KXLevel xGroup = KXLevels.GetByName(xGroupName);
            if (xGroup == null) { return new List<KXLevel>(); }
            return KXLevels.GetList6(xGroup.xNo.ToString());
        }

        private static void xHeader(Worksheet WS, StyleCollection xStyles, params string[] xTitles)
        {
            // The titles go in row mRowNo, which the callers set to 0 first; the counter then
            // moves on one row so data starts under the header.
            Row R = WS.Rows[mRowNo];
            R.Style = xStyles["BOLDGRAY"];
            WS.FreezeRows(0);
            for (int i = 0; i < xTitles.Length; i++) { R[i].Value = xTitles[i]; WS.Columns[i].Width = 250; }
            mRowNo++;
        }

        /// <summary>
        /// The area of each fill layer of group xGroupName at each chainage: the fill between the
        /// layer's level and the next layer's (the ground xGroundName below the last), then the
        /// volume of each layer by average end areas.
        /// </summary>
        public static bool ProcessEmbLayers(string xGroupName, string xGroundName, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            // The sheet is emptied before anything can fail, so a false result leaves an empty or
            // partly written sheet, never the previous report.
            WS.GetUsedRange().Clear();
            try
            {
                List<KXLevel> xLayers = xFillLayers(xGroupName);
                int xGround = KXLevels.GetNoByName(xGroundName);
                if (xLayers.Count == 0) { return false; }
                List<List<KXRepArea>> xAreas = new List<List<KXRepArea>>();
                for (int i = 0; i < xLayers.Count; i++)
                {
                    List<KXRepArea> xLst = new List<KXRepArea>();
                    // Layer i is measured against layer i + 1 and the last against the ground:
                    // layers A, B, C give A–B, B–C and C–ground. One failed pair ends the whole
                    // report.
                    if (!CalSecAreas(xLayers[i].xNo, i + 1 < xLayers.Count ? xLayers[i + 1].xNo : xGround, ref xLst, xTypes)) { return false; }
                    // Sorted by chainage because row r below reads the r-th entry of every list as
                    // one section; a list shorter than the first throws, and the catch turns that
                    // into false.
                    xAreas.Add(xLst.OrderBy(p => p.mCH).ToList());
                }
                mRowNo = 0;
                xHeader(WS, xStyles, new[] { "CH" }.Concat(xLayers.Select(p => p.xName)).Concat(new[] { "Total" }).ToArray());
                double[] xVol = new double[xLayers.Count];
                for (int r = 0; r < xAreas[0].Count; r++)
                {
                    Row R = WS.Rows[mRowNo++];
                    R[0].Value = Math.Round(xAreas[0][r].mCH, 3);
                    double xTotal = 0;
                    for (int i = 0; i < xLayers.Count; i++)
                    {
                        double xA = xAreas[i][r].mFillArea;
                        R[i + 1].Value = Math.Round(xA, 3);
                        xTotal += xA;
                        // Average end areas on each layer's own chainages: areas 10 and 14 at CH
                        // 100 and 120 give 20 × (10 + 14) / 2 = 240. Row 0 has no previous section
                        // and adds nothing.
                        if (r > 0) { xVol[i] += (xAreas[i][r].mCH - xAreas[i][r - 1].mCH) * (xA + xAreas[i][r - 1].mFillArea) / 2; }
                    }
                    // The total adds the unrounded areas, so it can differ in the last digit from
                    // the rounded cells beside it.
                    R[xLayers.Count + 1].Value = Math.Round(xTotal, 3);
                }
                Row RV = WS.Rows[mRowNo++];
                RV.Style = xStyles["BOLDGRAY"];
                RV[0].Value = "Volume";
                for (int i = 0; i < xLayers.Count; i++) { RV[i + 1].Value = Math.Round(xVol[i], 3); }
                RV[xLayers.Count + 1].Value = Math.Round(xVol.Sum(), 3);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The points of each fill layer of group xGroupName at each chainage: one row per layer,
        /// its offsets and levels in pairs from left to right.
        /// </summary>
        public static bool ProcessEmbLayersPoints(string xGroupName, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                List<KXLevel> xLayers = xFillLayers(xGroupName);
                if (xLayers.Count == 0) { return false; }
                mRowNo = 0;
                // Only two OS/RL pairs have titles; a layer with more points runs on in untitled
                // pairs to the right.
                xHeader(WS, xStyles, "CH", "Layer", "OS", "RL", "OS", "RL");
                foreach (double xCH in xGetRepChainages(xTypes))
                {
                    // Deserialise is called for each chainage before KXCS.CS.mPoints is read, so
                    // the points are whatever that call leaves in KXCS.CS.
                    KXCS.Deserialise(xCH);
                    foreach (KXLevel xL in xLayers)
                    {
                        List<KXPoint> xPts = KXCS.CS.mPoints.FindAll(p => p.LvNo == xL.xNo).OrderBy(p => p.OS).ToList();
                        // A layer with no points here gets no row, so chainages can have different
                        // numbers of rows.
                        if (xPts.Count == 0) { continue; }
                        Row R = WS.Rows[mRowNo++];
                        R[0].Value = Math.Round(xCH, 3);
                        R[1].Value = xL.xName;
                        for (int k = 0; k < xPts.Count; k++)
                        {
                            // Point k fills columns 2 + 2k and 3 + 2k: the first point columns 2
                            // and 3, the third 6 and 7.
                            R[2 + 2 * k].Value = Math.Round(xPts[k].OS, 3);
                            R[3 + 2 * k].Value = Math.Round(xPts[k].Z, 3);
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The closed loop of level xLevelNo at each chainage: its area, perimeter, width and height
        /// and its lowest and highest levels.
        /// </summary>
        public static bool SecDetailsLoop(int xLevelNo, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                mRowNo = 0;
                xHeader(WS, xStyles, "CH", "Area", "Perimeter", "Width", "Height", "Min RL", "Max RL");
                foreach (double xCH in xGetRepChainages(xTypes))
                {
                    KXCS.Deserialise(xCH);
                    // Ordered by SeqNo, not by offset, because the perimeter below walks the
                    // points in this order and GetAreaLoop receives them in it.
                    List<KXPoint> xPts = KXCS.CS.mPoints.FindAll(p => p.LvNo == xLevelNo).OrderBy(p => p.SeqNo).ToList();
                    // Fewer than three points enclose no area, so that chainage gets no row.
                    if (xPts.Count < 3) { continue; }
                    double xArea;
                    List<gRepAreaDetails> xDetails = new List<gRepAreaDetails>();
                    gKXArea.GetAreaLoop(xPts, out xArea, ref xDetails);
                    double xPerimeter = 0;
                    for (int k = 0; k < xPts.Count; k++)
                    {
                        // (k + 1) % Count closes the loop: with four points the edges are 0–1,
                        // 1–2, 2–3 and 3–0.
                        KXPoint a = xPts[k], b = xPts[(k + 1) % xPts.Count];
                        xPerimeter += Math.Sqrt((b.OS - a.OS) * (b.OS - a.OS) + (b.Z - a.Z) * (b.Z - a.Z));
                    }
                    Row R = WS.Rows[mRowNo++];
                    R[0].Value = Math.Round(xCH, 3);
                    // Abs keeps the reported area non-negative whichever sign GetAreaLoop gives.
                    R[1].Value = Math.Round(Math.Abs(xArea), 3);
                    R[2].Value = Math.Round(xPerimeter, 3);
                    // Width and height are the extents of the points' bounding box, not lengths
                    // along the loop.
                    R[3].Value = Math.Round(xPts.Max(p => p.OS) - xPts.Min(p => p.OS), 3);
                    R[4].Value = Math.Round(xPts.Max(p => p.Z) - xPts.Min(p => p.Z), 3);
                    R[5].Value = Math.Round(xPts.Min(p => p.Z), 3);
                    R[6].Value = Math.Round(xPts.Max(p => p.Z), 3);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
