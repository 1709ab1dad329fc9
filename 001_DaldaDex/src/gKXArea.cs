/*
 * Computes cross-section quantities from point levels held in the shared section point list: areas
 * between two levels split into cut and fill, areas enclosed by one level, and lengths measured on
 * points or along levels. Item definitions are looked up by ID, each row counts only when its
 * named condition holds, and row results are summed after scaling by the row's AddSub1 factor.
 * GetAreaLayer pairs every segment of one level with every segment of the other. CalculateArea
 * clips each pair to its shared offset range and splits it where the levels cross, and
 * CalculateArea1 turns each piece into a trapezoid area. Detail rows are stamped with the static
 * mCH.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    [Serializable]
    public class gKXArea
    {
        /// <summary>
        /// Value written into every detail row; it is not taken from the xCh arguments.
        /// </summary>
        internal static double mCH = 0;

        /// <summary>
        /// Private constructor; every member is static.
        /// </summary>
        private gKXArea()
        {
        }

        /// <summary>
        /// Resolves the name to an ID3 and delegates; an unknown name returns false with Area 0.
        /// </summary>
        public static bool GetAreaOfItemByName(double xCh, string xName, out double Area)
        {
            Area = 0;
            try
            {
                string xID3 = "000";
                if (!KXAreaDefns.GetID3ByName(xName, out xID3))
                {
                    return false;
                }
                return GetAreaOfItem(xCh, xID3, out Area);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An item whose own condition is false yields true with Area 0, while an unknown ID yields
        /// false. Each row adds its value times AddSub1, so a factor of -1 subtracts: a fill of
        /// 12.5 from one row and a constant 3 with factor -1 give 9.5.
        /// </summary>
        public static bool GetAreaOfItem(double xCh, string xId3, out double Area)
        {
            Area = 0;
            try
            {
                DrareRel.KXAreaDefn xAD = DaldaDex.KXAreaDefns.GetById(xId3);
                if (xAD == null)
                {
                    return false;
                }
                if (!KXCS.GetCondtValue(xAD.xCondName))
                {
                    return true;
                }
                List<DrareRel.KXAreaDefn> xAList = KXAreaDefns.GetListByID3(xId3);
                List<DrareRel.gRepAreaDetails> RepAreaDetails = new List<DrareRel.gRepAreaDetails>();
                for (int i = 0; i < xAList.Count; i++)
                {
                    if (!KXCS.GetCondtValue(xAList[i].xCondName))
                    {
                        continue;
                    }

                    // Type 1: area between the levels numbered Tb1 and Tb2; only the fill part,
                    // where the Tb2 level lies above the Tb1 level, is counted.
                    if (xAList[i].xType == 1)
                    {
                        double CutArea = 0, FillArea = 0;
                        int xTempLNo = Convert.ToInt32(xAList[i].Tb1);
                        List<DrareRel.KXPoint> xLevel1 = KXCS.CS.mPoints.FindAll(p => p.LvNo == xTempLNo);
                        xTempLNo = Convert.ToInt32(xAList[i].Tb2);
                        List<DrareRel.KXPoint> xLevel2 = KXCS.CS.mPoints.FindAll(p => p.LvNo == xTempLNo);
                        if (xLevel1.Count > 0 && xLevel2.Count > 0)
                            gKXArea.GetAreaLayer(xLevel1, xLevel2, ref CutArea, ref FillArea, ref RepAreaDetails);
                        Area = Area + FillArea * xAList[i].AddSub1;
                    }

                    // Type 2: area enclosed by the level numbered Tb1, taken as absolute so the
                    // order of its points does not change the sign.
                    if (xAList[i].xType == 2)
                    {
                        double xSArea = 0;
                        int xTempLNo = Convert.ToInt32(xAList[i].Tb1);
                        List<DrareRel.KXPoint> xLevel = KXCS.CS.mPoints.FindAll(p => p.LvNo == xTempLNo);
                        gKXArea.GetAreaLoop(xLevel, out xSArea, ref RepAreaDetails);
                        Area = Area + Math.Abs(xSArea) * xAList[i].AddSub1;
                    }

                    // Type 0: Tb1 is either a number or a parameter name whose value for xCh is
                    // looked up.
                    if (xAList[i].xType == 0)
                    {
                        double xValue = 0;
                        if (!double.TryParse(xAList[i].Tb1, out xValue))
                        {
                            KXParamChValues.GetValue(xAList[i].Tb1, xCh, out xValue);
                        }
                        Area = Area + xValue * xAList[i].AddSub1;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Fewer than two points on either level gives true with zero areas; after sorting by
        /// SeqNo, offsets that go backwards on either level give false. The totals and
        /// RepAreaDetails are reset first, so the caller's detail list is replaced by a new one
        /// holding only this call's rows.
        /// </summary>
        public static bool GetAreaLayer(List<DrareRel.KXPoint> xLevel1, List<DrareRel.KXPoint> xLevel2, ref double CutArea, ref double FillArea, ref List<DrareRel.gRepAreaDetails> RepAreaDetails)
        {
            CutArea = FillArea = 0;
            RepAreaDetails = new List<DrareRel.gRepAreaDetails>();
            try
            {
                if (xLevel1.Count < 2 || xLevel2.Count < 2)
                {
                    CutArea = 0;
                    FillArea = 0;
                    return true;
                }
                xLevel1 = (xLevel1.OrderBy(p => p.SeqNo)).ToList();
                xLevel2 = (xLevel2.OrderBy(p => p.SeqNo)).ToList();

                // Ch is advanced, so each point is compared with its neighbour's offset.
                double Ch = xLevel1[0].OS;
                for (int i = 1; i < xLevel1.Count; i++)
                {
                    if (Ch > xLevel1[i].OS)
                    {
                        return false;
                    }
                    Ch = xLevel1[i].OS;
                }

                Ch = xLevel2[0].OS;
                for (int i = 1; i < xLevel2.Count; i++)
                {
                    if (Ch > xLevel2[i].OS)
                    {
                        return false;
                    }
                    Ch = xLevel2[i].OS;
                }

                // Every segment of level 1 is tried against every segment of level 2;
                // CalculateArea rejects pairs that do not overlap in offset, and those add
                // nothing.
                for (int i = 0; i < xLevel1.Count - 1; i++)
                {
                    double dCutArea, dFillArea;
                    for (int j = 0; j < xLevel2.Count - 1; j++)
                    {
                        if (CalculateArea(xLevel1[i], xLevel1[i + 1], xLevel2[j], xLevel2[j + 1], out dCutArea, out dFillArea, ref RepAreaDetails))
                        {
                            // PktFlag on the level 1 start point scales each piece, so a negative
                            // PktFlag takes its piece off the running totals.
                            CutArea = Math.Round(CutArea + dCutArea * xLevel1[i].PktFlag, 4);
                            FillArea = Math.Round(FillArea + dFillArea * xLevel1[i].PktFlag, 4);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Trapezoid area between two lines over one offset interval: the vertical gaps at the two
        /// ends (P3Z-P1Z and P4Z-P2Z) are averaged and multiplied by the width. With level 1 flat
        /// at 10, level 2 at 12 and 11, and width 4, the area is (2+1)*4/2 = 6, reported as fill; a
        /// negative result is reported as cut. Unlike CalculateArea1, it adds a detail row even
        /// when both are zero.
        /// </summary>
        internal static void GetSecdetails2(double P1Z, double P2Z, double P3Z, double P4Z, double P1OS, double P2OS, out double CutArea, out double FillArea, ref List<DrareRel.gRepAreaDetails> RepAreaDetails)
        {
            CutArea = FillArea = 0;
            try
            {
                double Area = (((P3Z - P1Z) + (P4Z - P2Z)) * (P2OS - P1OS)) / 2;
                Area = Math.Round(Area, 6);
                if (Area < 0)
                {
                    CutArea = Math.Round(-1 * Area, 6);
                    FillArea = 0;
                }
                else if (Area > 0)
                {
                    FillArea = Area;
                    CutArea = 0;
                }
                else
                {
                    FillArea = 0;
                    CutArea = 0;
                }
                DrareRel.gRepAreaDetails RowRepAreaDetails = new DrareRel.gRepAreaDetails(mCH, P1OS, P2OS, P1Z, P2Z, P3Z, P4Z, CutArea, FillArea);
                RepAreaDetails.Add(RowRepAreaDetails);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Takes segment P1–P2 of level 1 and P3–P4 of level 2, each ordered by offset. Returns
        /// false when they do not overlap in offset or when either is narrower than 0.0002, which
        /// also keeps the interpolation below from dividing by a near-zero width.
        /// </summary>
        internal static bool CalculateArea(DrareRel.KXPoint P1, DrareRel.KXPoint P2, DrareRel.KXPoint P3, DrareRel.KXPoint P4, out double CutArea, out double FillArea, ref List<DrareRel.gRepAreaDetails> RepAreaDetails)
        {
            CutArea = FillArea = 0;
            try
            {
                double P1OS = P1.OS;
                double P2OS = P2.OS;
                double P3OS = P3.OS;
                double P4OS = P4.OS;

                double P1Z = P1.Z;
                double P2Z = P2.Z;
                double P3Z = P3.Z;
                double P4Z = P4.Z;

                if (P1OS > P4OS)
                {// Requires for Bench type 01
                    return false;
                }

                if (P2OS < P3OS)
                {// Requires for Bench type 02
                    return false;
                }

                if ((P2OS - P1OS) < 0.0002)
                {
                    return false;
                }

                if ((P4OS - P3OS) < 0.0002)
                {
                    return false;
                }

                // Both segments are clipped to their common range by linear interpolation, keeping
                // the later start and the earlier end. Example: level 1 from OS 0 to 10 and level
                // 2 from OS 4 to 14 leave the range 4 to 10, with P1 moved to 4 and P4 to 10.
                if (P1OS < P3OS)
                {
                    P1Z = P1Z + ((P3OS - P1OS) * (P2Z - P1Z)) / (P2OS - P1OS);
                    P1OS = P3OS;
                }
                else
                {
                    P3Z = P3Z + ((P1OS - P3OS) * (P4Z - P3Z)) / (P4OS - P3OS);
                    P3OS = P1OS;
                }
                if (P2OS > P4OS)
                {
                    // P1 may already have moved, but it still lies on the same line, so
                    // interpolating from it gives the right height.
                    P2Z = P1Z + ((P4OS - P1OS) * (P2Z - P1Z)) / (P2OS - P1OS);
                    P2OS = P4OS;
                }
                else
                {
                    P4Z = P3Z + ((P2OS - P3OS) * (P4Z - P3Z)) / (P4OS - P3OS);
                    P4OS = P2OS;
                }
                // When level 1 starts above and ends below level 2, or the reverse, the levels
                // cross inside the range, so the area is split at the crossing into two triangles
                // of opposite sign. Example: level 1 from Z 12 to 8 and level 2 flat at 10 over
                // width 4 cross at OS 2, Z 10, giving cut 2 and fill 2.
                if (P1Z > P3Z && P2Z < P4Z)
                {
                    double PZ, POS;
                    if (GetIntersection(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, out PZ, out POS))
                    {
                        double tCutArea, tFillArea;
                        // The second piece is written straight into the out values, and the first
                        // piece's values are then added to them.
                        CalculateArea1(P1Z, PZ, P3Z, PZ, P1OS, POS, out tCutArea, out tFillArea, ref RepAreaDetails);
                        CalculateArea1(PZ, P2Z, PZ, P4Z, POS, P2OS, out CutArea, out FillArea, ref RepAreaDetails);
                        CutArea = CutArea + tCutArea;
                        FillArea = FillArea + tFillArea;
                        return true;
                    }
                }
                else if (P1Z > P3Z && P2Z >= P4Z)
                {
                    CalculateArea1(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, out CutArea, out FillArea, ref RepAreaDetails);
                    return true;
                }
                else if (P1Z <= P3Z && P2Z > P4Z)
                {
                    double PZ, POS;
                    if (GetIntersection(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, out PZ, out POS))
                    {
                        double tCutArea, tFillArea;
                        CalculateArea1(P1Z, PZ, P3Z, PZ, P1OS, POS, out tCutArea, out tFillArea, ref RepAreaDetails);
                        CalculateArea1(PZ, P2Z, PZ, P4Z, POS, P2OS, out CutArea, out FillArea, ref RepAreaDetails);
                        CutArea = CutArea + tCutArea;
                        FillArea = FillArea + tFillArea;
                        return true;
                    }
                }
                else if (P1Z <= P3Z && P2Z <= P4Z)
                {
                    CalculateArea1(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, out CutArea, out FillArea, ref RepAreaDetails);
                    return true;
                }
                // Reached when none of the four height cases matches or GetIntersection returns
                // false.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same trapezoid rule as GetSecdetails2, but a detail row is recorded only when cut or
        /// fill exceeds 0.0001, so slivers add to the totals yet leave no row.
        /// </summary>
        internal static void CalculateArea1(double P1Z, double P2Z, double P3Z, double P4Z, double P1OS, double P2OS, out double CutArea, out double FillArea, ref List<DrareRel.gRepAreaDetails> RepAreaDetails)
        {
            CutArea = FillArea = 0;
            try
            {
                double Area = (((P3Z - P1Z) + (P4Z - P2Z)) * (P2OS - P1OS)) / 2;
                Area = Math.Round(Area, 6);
                if (Area < 0)
                {
                    CutArea = Math.Round(-1 * Area, 6);
                    FillArea = 0;
                }
                else if (Area > 0)
                {
                    FillArea = Area;
                    CutArea = 0;
                }
                else
                {
                    FillArea = 0;
                    CutArea = 0;
                }
                if (CutArea > 0.0001 || FillArea > 0.0001)
                {
                    DrareRel.gRepAreaDetails RowRepAreaDetails = new DrareRel.gRepAreaDetails(mCH, P1OS, P2OS, P1Z, P2Z, P3Z, P4Z, CutArea, FillArea);
                    RepAreaDetails.Add(RowRepAreaDetails);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Places the crossing by splitting the width in the ratio of the end gaps |P3Z-P1Z| and
        /// |P2Z-P4Z|, which holds because the callers use it only when the gap changes sign across
        /// the range. PZ is then read off the level 1 line at that offset.
        /// </summary>
        private static bool GetIntersection(double P1Z, double P2Z, double P3Z, double P4Z, double P1OS, double P2OS, out double PZ, out double POS)
        {
            PZ = POS = 0;
            try
            {
                POS = P1OS + ((P2OS - P1OS) * Math.Abs(P3Z - P1Z)) / (Math.Abs(P3Z - P1Z) + Math.Abs(P2Z - P4Z));
                PZ = P1Z + ((P2Z - P1Z) * (POS - P1OS)) / (P2OS - P1OS);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// An unknown ID or a false item condition returns true with length 0. Rows with a false
        /// condition are skipped. Types below 4 measure between two points, 4 measures along a
        /// level, 6 measures a level's offset span, and 5 is a constant in Tb1; any other type adds
        /// 0.
        /// </summary>
        public static bool GetLengthOfItem(double xCh, string xID3, out double xLength)
        {
            xLength = 0;
            try
            {
                DrareRel.KXLenDef xLD = KXLengthDefs.GetByID(xID3);
                if (xLD == null)
                {
                    return true;
                }
                if (!KXCS.GetCondtValue(xLD.xCondName))
                    return true;

                List<DrareRel.KXLenDef> xLenDefs = DaldaDex.KXLengthDefs.GetList6(xLD.xID);
                for (int i = 0; i < xLenDefs.Count; i++)
                {
                    double xLen = 0;
                    if (!KXCS.GetCondtValue(xLenDefs[i].xCondName))
                        continue;
                    if (xLenDefs[i].xType < 4)
                    {
                        GetLenByHorVerAln(xCh, xLenDefs[i], out xLen);
                    }
                    else if (xLenDefs[i].xType == 4)
                    {
                        GetLenAlongLevel(xCh, xLenDefs[i], out xLen);
                    }
                    else if (xLenDefs[i].xType == 6)
                    {
                        GetLenHorizantalLevel(xCh, xLenDefs[i], out xLen);
                    }
                    else if (xLenDefs[i].xType == 5)
                    {
                        double.TryParse(xLenDefs[i].Tb1, out xLen);
                    }
                    xLength = xLength + xLen * xLenDefs[i].AddSub1;
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Tb1 and Tb2 name two points; if either cannot be found, the length is 0 and true is
        /// returned. Example: points at (OS 0, Z 0) and (3, 4) give 3 for type 1, 4 for type 2, 5
        /// for type 3, and 0 for any other type.
        /// </summary>
        internal static bool GetLenByHorVerAln(double xCh, DrareRel.KXLenDef xLenDef, out double xLength)
        {
            xLength = 0;
            try
            {
                xLength = 0;
                DrareRel.KXPoint xP1 = new DrareRel.KXPoint();
                DrareRel.KXPoint xP2 = new DrareRel.KXPoint();
                if (!KXCS.GetPointFromNo(xLenDef.Tb1, out xP1))
                {
                    return true;
                }
                if (!KXCS.GetPointFromNo(xLenDef.Tb2, out xP2))
                {
                    return true;
                }
                if (xLenDef.xType == 1)
                    xLength = Math.Abs(xP1.OS - xP2.OS);
                else if (xLenDef.xType == 2)
                    xLength = Math.Abs(xP1.Z - xP2.Z);
                else if (xLenDef.xType == 3)
                    xLength = Math.Sqrt((xP1.OS - xP2.OS) * (xP1.OS - xP2.OS) + (xP1.Z - xP2.Z) * (xP1.Z - xP2.Z));
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Sums the straight distances between consecutive points after sorting by offset. FindAll
        /// returns an empty list rather than null, so a level with no points gives 0. Example:
        /// (0,0), (3,4) and (6,4) give 5 + 3 = 8.
        /// </summary>
        internal static bool GetLenAlongLevel(double xCh, DrareRel.KXLenDef xLenDef, out double xLength)
        {
            xLength = 0;
            try
            {
                xLength = 0;
                int xTempLNo = Convert.ToInt32(xLenDef.Tb1);
                List<DrareRel.KXPoint> xLevel = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == xTempLNo).OrderBy(p => p.OS).ToList();
                if (xLevel == null)
                {
                    return true;
                }
                for (int i = 0; i < xLevel.Count - 1; i++)
                {
                    xLength = xLength + Math.Sqrt((xLevel[i].Z - xLevel[i + 1].Z) * (xLevel[i].Z - xLevel[i + 1].Z) + (xLevel[i].OS - xLevel[i + 1].OS) * (xLevel[i].OS - xLevel[i + 1].OS));
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// The length is the span from the smallest to the largest offset on the level, ignoring
        /// height; a level with no points makes the index throw, and the method then returns false.
        /// </summary>
        internal static bool GetLenHorizantalLevel(double xCh, DrareRel.KXLenDef xLenDef, out double xLength)
        {
            xLength = 0;
            try
            {
                xLength = 0;
                int xTempLNo = Convert.ToInt32(xLenDef.Tb1);
                List<DrareRel.KXPoint> xLevel = DaldaDex.KXCS.CS.mPoints.FindAll(p => p.LvNo == xTempLNo);
                if (xLevel == null)
                {
                    return true;
                }
                xLevel = xLevel.OrderBy(p => p.OS).ToList();
                xLength = xLevel[xLevel.Count - 1].OS - xLevel[0].OS;
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Computes the signed area enclosed by the level's points in SeqNo order, closing the loop
        /// back to the first point when the last one is farther than a squared distance of 0.00001
        /// from it. An empty level gives true with area 0.
        /// </summary>
        public static bool GetAreaLoop(List<DrareRel.KXPoint> xLevel, out double xArea, ref List<DrareRel.gRepAreaDetails> xSDArea)
        {
            xArea = 0;
            if (xLevel.Count == 0)
                return true;

            try
            {
                // Sorting produces a new list, so the closing point is added to that copy and the
                // caller's list is unchanged.
                xLevel = (xLevel.OrderBy(p => p.SeqNo)).ToList();
                if ((xLevel[0].OS - xLevel[xLevel.Count - 1].OS) * (xLevel[0].OS - xLevel[xLevel.Count - 1].OS) +
                    (xLevel[0].Z - xLevel[xLevel.Count - 1].Z) * (xLevel[0].Z - xLevel[xLevel.Count - 1].Z) > 0.00001)
                {
                    int Seq = xLevel[xLevel.Count - 1].SeqNo + 1;
                    xLevel.Add(new DrareRel.KXPoint(0, 0, true, Seq, "-", "-", xLevel[0].OS, xLevel[0].CH, xLevel[0].Z, xLevel[0].OS, xLevel[0].CH));
                }
                xArea = 0;

                // Each edge adds the area between it and the offset axis, (OS sum) × (Z change) /
                // 2, and the signed sum is the enclosed area. Example: (0,0), (2,0), (2,2), (0,2)
                // closed back to (0,0) give 0 + 4 + 0 + 0 = 4; the reverse order gives -4.
                for (int i = 1; i < xLevel.Count; i++)
                {
                    double dArea = 0;
                    dArea = ((xLevel[i].OS + xLevel[i - 1].OS) * (xLevel[i].Z - xLevel[i - 1].Z)) / 2;
                    xArea = xArea + dArea;
                    // Detail rows are appended to the caller's list rather than replacing it, and
                    // they hold the rounded mid offset and Z change in place of level heights.
                    xSDArea.Add(new DrareRel.gRepAreaDetails(mCH, xLevel[i].OS, xLevel[i - 1].OS, xLevel[i].Z, xLevel[i - 1].Z,
                        Math.Round((xLevel[i].OS + xLevel[i - 1].OS) / 2, 3), Math.Round((xLevel[i].Z - xLevel[i - 1].Z), 3), 0, Math.Round(dArea, 3)));
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Like GetAreaLayer but orders by offset and keeps earlier totals and detail rows.
        /// </summary>
        public static bool GetAreaLayerForMisc(List<DrareRel.KXPoint> xLevel1, List<DrareRel.KXPoint> xLevel2, ref double CutArea, ref double FillArea, ref List<DrareRel.gRepAreaDetails> RepAreaDetails)
        {
            try
            {
                // Fewer than two points on either level still sets both totals to zero; offsets
                // are not checked for order here, since both levels are sorted by offset.
                if (xLevel1.Count < 2 || xLevel2.Count < 2)
                {
                    CutArea = 0;
                    FillArea = 0;
                    return true;
                }
                xLevel1 = (xLevel1.OrderBy(p => p.OS)).ToList();
                xLevel2 = (xLevel2.OrderBy(p => p.OS)).ToList();

                for (int i = 0; i < xLevel1.Count - 1; i++)
                {
                    // dCutArea and dFillArea are overwritten by each successful
                    // CalculateAreaForMisc call, and only a pair that returns true adds to the
                    // totals.
                    double dCutArea = 0;
                    double dFillArea = 0;
                    for (int j = 0; j < xLevel2.Count - 1; j++)
                    {
                        if (CalculateAreaForMisc(xLevel1[i], xLevel1[i + 1], xLevel2[j], xLevel2[j + 1], ref dCutArea, ref dFillArea, ref RepAreaDetails))
                        {
                            CutArea = Math.Round(CutArea + dCutArea * xLevel1[i].PktFlag, 4);
                            FillArea = Math.Round(FillArea + dFillArea * xLevel1[i].PktFlag, 4);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same clipping and crossing split as CalculateArea, but results come back
        /// through ref parameters, which every accepted case overwrites.
        /// </summary>
        internal static bool CalculateAreaForMisc(DrareRel.KXPoint P1, DrareRel.KXPoint P2, DrareRel.KXPoint P3, DrareRel.KXPoint P4, ref double CutArea, ref double FillArea, ref List<DrareRel.gRepAreaDetails> RepAreaDetails)
        {
            try
            {
                double P1OS = P1.OS;
                double P2OS = P2.OS;
                double P3OS = P3.OS;
                double P4OS = P4.OS;

                double P1Z = P1.Z;
                double P2Z = P2.Z;
                double P3Z = P3.Z;
                double P4Z = P4.Z;

                if (P1OS > P4OS)
                {// Requires for Bench type 01
                    return false;
                }

                if (P2OS < P3OS)
                {// Requires for Bench type 02
                    return false;
                }

                if ((P2OS - P1OS) < 0.0002)
                {
                    return false;
                }

                if ((P4OS - P3OS) < 0.0002)
                {
                    return false;
                }

                if (P1OS < P3OS)
                {
                    P1Z = P1Z + ((P3OS - P1OS) * (P2Z - P1Z)) / (P2OS - P1OS);
                    P1OS = P3OS;
                }
                else
                {
                    P3Z = P3Z + ((P1OS - P3OS) * (P4Z - P3Z)) / (P4OS - P3OS);
                    P3OS = P1OS;
                }
                if (P2OS > P4OS)
                {
                    P2Z = P1Z + ((P4OS - P1OS) * (P2Z - P1Z)) / (P2OS - P1OS);
                    P2OS = P4OS;
                }
                else
                {
                    P4Z = P3Z + ((P2OS - P3OS) * (P4Z - P3Z)) / (P4OS - P3OS);
                    P4OS = P2OS;
                }
                if (P1Z > P3Z && P2Z < P4Z)
                {
                    double PZ, POS;
                    if (GetIntersection(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, out PZ, out POS))
                    {
                        double tCutArea = 0, tFillArea = 0;
                        CalculateArea1ForMisc(P1Z, PZ, P3Z, PZ, P1OS, POS, ref tCutArea, ref tFillArea, ref RepAreaDetails);
                        CalculateArea1ForMisc(PZ, P2Z, PZ, P4Z, POS, P2OS, ref CutArea, ref FillArea, ref RepAreaDetails);
                        CutArea = CutArea + tCutArea;
                        FillArea = FillArea + tFillArea;
                        return true;
                    }
                }
                else if (P1Z > P3Z && P2Z >= P4Z)
                {
                    CalculateArea1ForMisc(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, ref CutArea, ref FillArea, ref RepAreaDetails);
                    return true;
                }
                else if (P1Z <= P3Z && P2Z > P4Z)
                {
                    double PZ, POS;
                    if (GetIntersection(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, out PZ, out POS))
                    {
                        double tCutArea = 0, tFillArea = 0;
                        CalculateArea1ForMisc(P1Z, PZ, P3Z, PZ, P1OS, POS, ref tCutArea, ref tFillArea, ref RepAreaDetails);
                        CalculateArea1ForMisc(PZ, P2Z, PZ, P4Z, POS, P2OS, ref CutArea, ref FillArea, ref RepAreaDetails);
                        CutArea = CutArea + tCutArea;
                        FillArea = FillArea + tFillArea;
                        return true;
                    }
                }
                else if (P1Z <= P3Z && P2Z <= P4Z)
                {
                    CalculateArea1ForMisc(P1Z, P2Z, P3Z, P4Z, P1OS, P2OS, ref CutArea, ref FillArea, ref RepAreaDetails);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes through ref parameters and rounds fill as well as cut to 6 decimals; a detail row
        /// is recorded when either exceeds 0.000001, a lower cut-off than CalculateArea1 uses.
        /// </summary>
        internal static void CalculateArea1ForMisc(double P1Z, double P2Z, double P3Z, double P4Z, double P1OS, double P2OS, ref double CutArea, ref double FillArea, ref List<DrareRel.gRepAreaDetails> RepAreaDetails)
        {
            try
            {
                double Area = (((P3Z - P1Z) + (P4Z - P2Z)) * (P2OS - P1OS)) / 2;
                Area = Math.Round(Area, 6);
                if (Area < 0)
                {
                    CutArea = Math.Round(-1 * Area, 6);
                    FillArea = 0;
                }
                else if (Area > 0)
                {
                    FillArea = Math.Round(Area, 6);
                    CutArea = 0;
                }
                else
                {
                    FillArea = 0;
                    CutArea = 0;
                }
                if (CutArea > 0.000001 || FillArea > 0.000001)
                {
                    DrareRel.gRepAreaDetails RowRepAreaDetails = new DrareRel.gRepAreaDetails(mCH, P1OS, P2OS, P1Z, P2Z, P3Z, P4Z, CutArea, FillArea);
                    RepAreaDetails.Add(RowRepAreaDetails);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Sums the areas of every item in the group. An item whose lookup fails adds 0, because
        /// GetAreaOfItem zeroes its output before anything can fail, and its false result is not
        /// checked.
        /// </summary>
        public static bool GetGroupAreas(double xCH, string xID3, out double GroupArea)
        {
            GroupArea = 0;
            try
            {
                List<DrareRel.KXGrpArea> xGAs = KXGrpAreas.GetList6(xID3);
                for (int i = 0; i < xGAs.Count; i++)
                {
                    double xArea = 0;
                    string xID = xGAs[i].xItemId;
                    GetAreaOfItem(xCH, xID, out xArea);
                    GroupArea = GroupArea + xArea;
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves the group name to its ID and delegates; any exception returns false with
        /// GroupArea 0.
        /// </summary>
        public static bool GetGroupAreasByName(double xCH, string xName, out double GroupArea)
        {
            GroupArea = 0;
            try
            {
                string xID3 = DaldaDex.KXGrpAreas.GetByName(xName).xID;
                return GetGroupAreas(xCH, xID3, out GroupArea);
            }
            catch
            {
                return false;
            }
        }
    }
}
