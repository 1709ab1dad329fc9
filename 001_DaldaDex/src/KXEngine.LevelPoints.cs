/*
 * Builds single cross-section points at the current chainage mCH from a KXBuildDef. Each private
 * builder reads its inputs from the string fields V1 to V9 and writes one point into
 * KXCS.CS.mPoints. Builders pick or search among the points of a line fetched by number V4 through
 * KXCS.GetPointsForLineNo1, sample that line at a given OS through KXCS.GetPointOnLevelForOS, or
 * derive a position from named reference points found with KXCS.GetPointFromName. The builders
 * that produce a point call xDelPointByNo with the target number V2 just before appending the new
 * KXPoint, with its OS and mCH each passed twice. Every builder catches any exception and returns
 * false, and most failed lookups also return false.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public static partial class KXEngine
    {
        /// <summary>
        /// Picks the V6-th point (counting from 1) of line V4 after ordering the line by the
        /// direction in V5, and stores it under number V2 with the current type. Example: with OS
        /// values -4, -1, 2, 5 and V6 "3", LeftToRight gives 2 and RightToLeft gives -1. An unknown
        /// V5 keeps the order that GetPointsForLineNo1 returned. A V6 below 1 indexes before the
        /// list, which throws and ends as false. A V6 past the count returns false directly.
        /// </summary>
        private static bool xBuildPoint_PointOnLevel(KXBuildDef BD)
        {
            try
            {
                List<KXPoint> xPts = new List<KXPoint>();

                if (KXCS.GetPointsForLineNo1(System.Convert.ToInt32(BD.V4), out xPts) == false)
                {
                    return false;
                }

                if (BD.V5 == "LeftToRight")
                {
                    xPts = xPts.OrderBy(p => p.OS).ToList();
                }
                else if (BD.V5 == "RightToLeft")
                {
                    // Sorting ascending and then reversing gives descending OS; points with equal
                    // OS end up in the reverse of their ascending order.
                    xPts = xPts.OrderBy(p => p.OS).ToList();
                    xPts.Reverse();
                }
                else if (BD.V5 == "CenterToRight")
                {
                    xPts = xPts.OrderBy(p => p.OS).ToList();
                    // Drops the points with negative OS, so counting starts at the first point
                    // with OS of zero or more; with -4, -1, 2, 5 and V6 "1" the result is 2.
                    while (xPts[0].OS < 0)
                    {
                        if (xPts.Count == 0) return false;
                        xPts.RemoveAt(0);
                    }
                }
                else if (BD.V5 == "CenterToLeft")
                {
                    xPts = xPts.OrderBy(p => p.OS).ToList();
                    xPts.Reverse();
                    // This is the mirror case. From the descending list it drops points with OS
                    // above zero, so counting runs leftward from the first point with OS of zero
                    // or less, for example -1 and then -4.
                    while (xPts[0].OS > 0)
                    {
                        xPts.RemoveAt(0);
                        if (xPts.Count == 0) return false;
                    }
                }

                // Convert.ToInt32 on a non-numeric V6 throws, and the catch turns that into false.
                int V6 = System.Convert.ToInt32(BD.V6);
                if (xPts.Count >= V6)
                {
                    xDelPointByNo(BD.V2);

                    // The new point takes OS and Z from the chosen line point, but carries
                    // BD.xType, number V2 and chainage mCH.
                    KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", xPts[V6 - 1].OS, mCH, xPts[V6 - 1].Z, xPts[V6 - 1].OS, mCH));


                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Makes the same pick as the level variant, but orders by SeqNo rather than OS, so V6
        /// counts points along the line's stored sequence. With V5 "RightToLeft" the count starts
        /// from the last sequence number; any other V5 counts from the first.
        /// </summary>
        private static bool xBuildPoint_PointOnPLineSeq(KXBuildDef BD)
        {

            try
            {
                List<KXPoint> xPts = new List<KXPoint>();
                if (KXCS.GetPointsForLineNo1(System.Convert.ToInt32(BD.V4), out xPts) == false)
                {
                    return false;
                }
                xPts = xPts.OrderBy(p => p.SeqNo).ToList();
                if (BD.V5 == "RightToLeft")
                {
                    xPts.Reverse();
                }
                int V6 = System.Convert.ToInt32(BD.V6);
                if (xPts.Count >= V6)
                {
                    xDelPointByNo(BD.V2);

                    KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", xPts[V6 - 1].OS, mCH, xPts[V6 - 1].Z, xPts[V6 - 1].OS, mCH));

                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {

                return false;
            }
        }



        /// <summary>
        /// Finds where a straight line of slope V6 touches line V4 between two edge offsets. By
        /// default the line touches from above; when V5 is "Lowest" it touches from below. The
        /// edges come from the OS of the points named V7 and V8 when V1 is
        /// "Tangent-Point-On-Level-2", and otherwise from the values of V7 and V8. The variant
        /// "Tangent-Point-On-Level-Ext" then slides the result along that line to the OS in V9.
        /// </summary>
        private static bool xBuildPoint_TangentPointOnLevel(KXBuildDef BD)
        {
            try
            {


                List<KXPoint> xPts = new List<KXPoint>();
                if (KXCS.GetPointsForLineNo1(System.Convert.ToInt32(BD.V4), out xPts) == false)
                {
                    return false;
                }

                double xInnerEdge, xOutterEdge;
                if (BD.V1 == "Tangent-Point-On-Level-2")
                {
                    KXPoint IP, OP;
                    if (KXCS.GetPointFromName(BD.V7, BD.xType, out IP) == false)
                    {
                        return false;
                    }
                    if (KXCS.GetPointFromName(BD.V8, BD.xType, out OP) == false)
                    {
                        return false;
                    }

                    xInnerEdge = IP.OS;
                    xOutterEdge = OP.OS;


                }
                else
                {

                    xInnerEdge = GetParametervalue(BD.V7);
                    xOutterEdge = GetParametervalue(BD.V8);
                }




                // Adds a sampled point at each edge so the search range is closed even when no
                // vertex lies exactly on an edge. If sampling fails, that edge stays open and only
                // the existing vertices count. Re-sorting after each insert keeps the list
                // ascending for the trims below.
                KXPoint tp2 = new KXPoint(mCH, xInnerEdge, 0);
                if (KXCS.GetPointOnLevelForOS(System.Convert.ToInt32(BD.V4), mCH, xInnerEdge, out tp2, true))
                {
                    xPts.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", tp2.OS, mCH, tp2.Z, tp2.OS, mCH));
                    xPts = xPts.OrderBy(p => p.OS).ToList();
                }

                KXPoint tp3 = new KXPoint(mCH, xOutterEdge, 0);
                if (KXCS.GetPointOnLevelForOS(System.Convert.ToInt32(BD.V4), mCH, xOutterEdge, out tp3, true))
                {
                    xPts.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", tp3.OS, mCH, tp3.Z, tp3.OS, mCH));
                    xPts = xPts.OrderBy(p => p.OS).ToList();
                }

                // Trims from the low-OS end up to the inner edge, so the inner edge is taken as
                // the smaller OS. Emptying the list returns false.
                while (xPts[0].OS < xInnerEdge)
                {
                    xPts.RemoveAt(0);
                    if (xPts.Count == 0) return false;
                }

                // After reversing, index 0 holds the highest remaining OS. The next loop therefore
                // trims down to the outer edge, and the search starts at the outer end.
                xPts.Reverse();

                while (xPts[0].OS > xOutterEdge)
                {
                    xPts.RemoveAt(0);
                    if (xPts.Count == 0) return false;
                }



                double TangentEx = xPts[0].OS;
                double TangentExLevel = xPts[0].Z;

               

                double Tangent_slope = GetParametervalue(BD.V6);

                // dir flips both sides of the comparison, so the same test finds the upper tangent
                // by default and the lower one for "Lowest".
                int dir = 1;
                if (BD.V5 == "Lowest")
                {
                    dir = -1;
                }

                // The candidate moves to any point lying above (or, for "Lowest", below) the line
                // of slope V6 through the current candidate. This leaves the point with the
                // largest Z minus slope times OS (the smallest for "Lowest"), and ties keep the
                // earlier, outer point. Example: slope 0.5 and points (6,1), (4,2), (2,0). At OS 4
                // the line gives 0, which is below 2, so the candidate becomes (4,2). At OS 2 it
                // gives 1, which is not below 0, so (4,2) stays.
                int i = 1;
                while (i < xPts.Count)
                {
                    if((TangentExLevel + Tangent_slope * (xPts[i].OS - TangentEx)) *dir < xPts[i].Z * dir)
                    {
                        TangentEx = xPts[i].OS;
                        TangentExLevel = xPts[i].Z;
                    }

                    i++;
                }


               
                if(BD.V1 == "Tangent-Point-On-Level-Ext")
                {
                    // Extends the result along the tangent. With slope 0.5 from (4,2) and V9 of
                    // 10, the level becomes 2 + 0.5*6 = 5 at OS 10. An exact match leaves the
                    // point unchanged.
                    double pntx = GetParametervalue(BD.V9);
                    if(pntx != TangentEx)
                    {
                        TangentExLevel = TangentExLevel + Tangent_slope * (pntx - TangentEx);
                        TangentEx = pntx;
                    }
                }

                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", TangentEx, mCH, TangentExLevel, TangentEx, mCH));


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Walks line V4 from the inner edge V7 toward the outer edge V8. It returns the last point
        /// reached before the first segment that is vertical or steeper than |V6|, and the
        /// outer-edge point if no segment is. Unlike the tangent builder, an edge that is missing
        /// and cannot be sampled returns false. V5 "Right" treats the inner edge as the lower OS
        /// and walks upward; any other V5 treats it as the higher OS and walks downward.
        /// </summary>
        private static bool xBuildPoint_ShoulderPointOnLevel(KXBuildDef BD)
        {
            try
            {


                List<KXPoint> xPts = new List<KXPoint>();
                double xInnerEdge = GetParametervalue(BD.V7);
                double xOutterEdge = GetParametervalue(BD.V8);
                if (KXCS.GetPointsForLineNo1(System.Convert.ToInt32(BD.V4), out xPts) == false)
                {
                    return false;
                }

                // An edge point is sampled only when no vertex has exactly that OS, so an existing
                // vertex at the edge is reused instead of duplicated.
                if (xPts.Find(p => p.OS == xInnerEdge) == null)
                {
                    KXPoint tp2 = new KXPoint(mCH, xInnerEdge, 0);
                    if (KXCS.GetPointOnLevelForOS(System.Convert.ToInt32(BD.V4), mCH, xInnerEdge, out tp2, true))
                    {
                        xPts.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", tp2.OS, mCH, tp2.Z, tp2.OS, mCH));
                    }
                    else
                    {
                        return false;
                    }
                }
                if (xPts.Find(p => p.OS == xOutterEdge) == null)
                {
                    KXPoint tp2 = new KXPoint(mCH, xOutterEdge, 0);
                    if (KXCS.GetPointOnLevelForOS(System.Convert.ToInt32(BD.V4), mCH, xOutterEdge, out tp2, true))
                    {
                        xPts.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", tp2.OS, mCH, tp2.Z, tp2.OS, mCH));
                    }
                    else
                    {
                        return false;
                    }
                }

                xPts = xPts.OrderBy(p => p.OS).ToList();



                double TangentEx = 0, TangentExLevel = 0;
                double Tangent_slope = GetParametervalue(BD.V6);
                if (BD.V5 == "Right")
                {
                    xPts = xPts.OrderBy(p => p.OS).ToList();

                    // Trimming stops with false once fewer than two points remain, since the walk
                    // needs at least one segment.
                    while (xPts[0].OS < xInnerEdge)
                    {
                        xPts.RemoveAt(0);
                        if (xPts.Count < 2)
                        {
                            return false;
                        }
                    }


                    xPts.Reverse();

                    while (xPts[0].OS > xOutterEdge)
                    {
                        xPts.RemoveAt(0);
                        if (xPts.Count < 2)
                        {
                            return false;
                        }
                    }



                    // Sorts back to ascending so the walk starts at the inner edge.
                    xPts = xPts.OrderBy(p => p.OS).ToList();

                    int i = 1;
                    // i stops at the first segment that is vertical (equal OS, which also avoids
                    // dividing by zero) or whose absolute gradient exceeds |V6|; the result is
                    // that segment's start point, i-1. Example: with |V6| 0.1 and points (0,5),
                    // (3,5.2), (5,5.1), (7,4), the gradients 0.067 and 0.05 pass and 0.55 breaks
                    // at i=3, giving (5,5.1). If nothing breaks, i equals Count and the last point
                    // is used.
                    for (; i < xPts.Count; i++)
                    {
                        if (xPts[i].OS == xPts[i - 1].OS || Math.Abs((xPts[i].Z - xPts[i - 1].Z) / (xPts[i].OS - xPts[i - 1].OS)) > Math.Abs(Tangent_slope))
                        {
                            break;
                        }
                    }
                    TangentEx = xPts[i - 1].OS;
                    TangentExLevel = xPts[i - 1].Z;
                }
                else
                {
                    // Mirrors the "Right" case. Points above the inner edge are trimmed from the
                    // descending list; after reversing, points below the outer edge are trimmed.
                    // The re-sort to descending makes the walk run from the inner edge toward
                    // lower OS.
                    xPts = xPts.OrderByDescending(p => p.OS).ToList();
                    while (xPts[0].OS > xInnerEdge)
                    {

                        xPts.RemoveAt(0);
                        if (xPts.Count < 2)
                        {
                            return false;

                        }
                    }


                    xPts.Reverse();

                    while (xPts[0].OS < xOutterEdge)
                    {
                        xPts.RemoveAt(0);
                        if (xPts.Count < 2)
                        {
                            return false;
                        }
                    }

                    xPts = xPts.OrderByDescending(p => p.OS).ToList();

                    int i = 1;
                    for (; i < xPts.Count; i++)
                    {

                        if (xPts[i].OS == xPts[i - 1].OS || Math.Abs((xPts[i].Z - xPts[i - 1].Z) / (xPts[i].OS - xPts[i - 1].OS)) > Math.Abs(Tangent_slope))
                        {
                            break;
                        }
                    }
                    TangentEx = xPts[i - 1].OS;
                    TangentExLevel = xPts[i - 1].Z;
                }


                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", TangentEx, mCH, TangentExLevel, TangentEx, mCH));


                return true;




            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Uses the same edge sampling and trimming as the shoulder builder, but walks the kept
        /// points from the outer edge inward. "Right" walks them in descending OS, and any other V5
        /// walks them in ascending OS. It returns the start of the first vertical segment or
        /// segment steeper than |V6|. A steep segment at the outer edge therefore returns the
        /// outer-edge point itself, and a profile with no steep segment returns the inner-edge
        /// point.
        /// </summary>
        private static bool xBuildPoint_ExistingToePointOnLevel(KXBuildDef BD)
        {
            try
            {

                List<KXPoint> xPts = new List<KXPoint>();
                double xInnerEdge = GetParametervalue(BD.V7);
                double xOutterEdge = GetParametervalue(BD.V8);
                if (KXCS.GetPointsForLineNo1(System.Convert.ToInt32(BD.V4), out xPts) == false)
                {
                    return false;
                }

                if (xPts.Find(p => p.OS == xInnerEdge) == null)
                {
                    KXPoint tp2 = new KXPoint(mCH, xInnerEdge, 0);
                    if (KXCS.GetPointOnLevelForOS(System.Convert.ToInt32(BD.V4), mCH, xInnerEdge, out tp2, true))
                    {
                        xPts.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", tp2.OS, mCH, tp2.Z, tp2.OS, mCH));
                    }
                    else
                    {
                        return false;
                    }
                }
                if (xPts.Find(p => p.OS == xOutterEdge) == null)
                {
                    KXPoint tp2 = new KXPoint(mCH, xOutterEdge, 0);
                    if (KXCS.GetPointOnLevelForOS(System.Convert.ToInt32(BD.V4), mCH, xOutterEdge, out tp2, true))
                    {
                        xPts.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", tp2.OS, mCH, tp2.Z, tp2.OS, mCH));
                    }
                    else
                    {
                        return false;
                    }
                }




                double TangentEx = 0, TangentExLevel = 0;
                double Tangent_slope = GetParametervalue(BD.V6);
                if (BD.V5 == "Right")
                {
                    xPts = xPts.OrderBy(p => p.OS).ToList();

                    while (xPts[0].OS < xInnerEdge)
                    {
                        xPts.RemoveAt(0);
                        if (xPts.Count < 2)
                        {
                            return false;
                        }
                    }


                    xPts.Reverse();

                    while (xPts[0].OS > xOutterEdge)
                    {
                        xPts.RemoveAt(0);
                        if (xPts.Count < 2)
                        {
                            return false;
                        }
                    }



                    // Sorts descending, unlike the shoulder builder, so index 0 is the outer edge.
                    // With |V6| 0.1 and points (7,4), (5,5.1), (3,5.2), (0,5), the first gradient
                    // is 0.55, so i stops at 1 and (7,4) is returned. With |V6| 1 no segment
                    // breaks and (0,5) is returned.
                    xPts = xPts.OrderByDescending(p => p.OS).ToList();

                    int i = 1;
                    for (; i < xPts.Count; i++)
                    {
                        if (xPts[i].OS == xPts[i - 1].OS || Math.Abs((xPts[i].Z - xPts[i - 1].Z) / (xPts[i].OS - xPts[i - 1].OS)) > Math.Abs(Tangent_slope))
                        {
                            break;
                        }
                    }
                    TangentEx = xPts[i - 1].OS;
                    TangentExLevel = xPts[i - 1].Z;
                }
                else
                {
                    xPts = xPts.OrderByDescending(p => p.OS).ToList();
                    while (xPts[0].OS > xInnerEdge)
                    {

                        xPts.RemoveAt(0);
                        if (xPts.Count < 2)
                        {
                            return false;

                        }
                    }


                    xPts.Reverse();

                    while (xPts[0].OS < xOutterEdge)
                    {
                        xPts.RemoveAt(0);
                        if (xPts.Count < 2)
                        {
                            return false;
                        }
                    }

                    // Sorts ascending so the walk starts at the outer edge, which has the lower OS
                    // in this branch.
                    xPts = xPts.OrderBy(p => p.OS).ToList();

                    int i = 1;
                    for (; i < xPts.Count; i++)
                    {

                        if (xPts[i].OS == xPts[i - 1].OS || Math.Abs((xPts[i].Z - xPts[i - 1].Z) / (xPts[i].OS - xPts[i - 1].OS)) > Math.Abs(Tangent_slope))
                        {
                            break;
                        }
                    }
                    TangentEx = xPts[i - 1].OS;
                    TangentExLevel = xPts[i - 1].Z;
                }


                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", TangentEx, mCH, TangentExLevel, TangentEx, mCH));


                return true;




            }
            catch (Exception ex)
            {
                return false;
            }
        }




        /// <summary>
        /// Samples line V4 at an OS measured from the point named V3, where xos = P1.OS + V7 * V6.
        /// V7 acts as a multiplier and falls back to 1 when it is within 1E-07 of zero. Example:
        /// P1.OS 3, V6 2.5 and V7 -1 give xos 0.5; V7 of 0 gives 5.5.
        /// </summary>
        private static bool xBuildPoint_dxOnLevel(KXBuildDef BD)
        {

            try
            {
                double dx = 1;
                double xa = 0;

                KXPoint P1;
                if (!KXCS.GetPointFromName(BD.V3, BD.xType, out P1))
                {
                    return false;
                }

                int V4 = System.Convert.ToInt32(BD.V4);
                xa = GetParametervalue(BD.V6);
                dx = GetParametervalue(BD.V7);

                if (Math.Abs(dx) < 1E-07) dx = 1;

                double xos = P1.OS + (dx) * xa;
                KXPoint P2 = new KXPoint(mCH, xos, 0);

                // If the line cannot be sampled at xos, nothing is added, yet the method still
                // returns true.
                if (KXCS.GetPointOnLevelForOS(V4, mCH, xos, out P2, true))
                {
                    xDelPointByNo(BD.V2);
                    KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", P2.OS, mCH, P2.Z, P2.OS, mCH));

                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Samples line V4 at the absolute OS V6 * V7 (V7 falls back to 1 near zero) and raises the
        /// sampled Z by V5. Example: V6 4, V7 -1 and V5 0.3 give OS -4 and the line's Z there plus
        /// 0.3.
        /// </summary>
        private static bool xBuildPoint_XOnLevel(KXBuildDef BD)
        {


            try
            {

                double dx = 1;

                int V4 = System.Convert.ToInt32(BD.V4);
                double r = GetParametervalue(BD.V5);
                double xa = GetParametervalue(BD.V6);
                dx = GetParametervalue(BD.V7);


                if (Math.Abs(dx) < 1E-07) dx = 1;

                xa = xa * (dx);
                KXPoint P2 = new KXPoint(mCH, xa, 0);

                // As in the dx builder, a failed sample adds no point but still returns true.
                if (KXCS.GetPointOnLevelForOS(V4, mCH, xa, out P2, true))
                {
                    xDelPointByNo(BD.V2);
                    KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", P2.OS, mCH, P2.Z + r, P2.OS, mCH));

                }


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        private static bool xBuildPoint_MinRLOnLevel(KXBuildDef BD)
        {
            try
            {

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private static bool xBuildPoint_MaxRLOnLevel(KXBuildDef BD)
        {
            try
            {

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Places a point at perpendicular distance V4 from the polyline through the points named
        /// V6, V3 and V7, beside the corner point V3. The point goes on the "Up" side when V5 is
        /// "Up" and on the other side otherwise. A missing V6 or V7 falls back to a copy of V3;
        /// that neighbour then coincides with V3, which reduces the corner to a single segment.
        /// </summary>
        private static bool xBuildPoint_OSToLine(KXBuildDef BD)
        {
            try
            {


                KXPoint P1 = new KXPoint();
                KXPoint P2 = new KXPoint();
                KXPoint P3 = new KXPoint();
                double alpha = 0;
                double beta = 0;
                bool isSame1 = false, isSame2 = false;

                if (!KXCS.GetPointFromName(BD.V3, BD.xType, out P1))
                {
                    return false;
                }
                if (!KXCS.GetPointFromName(BD.V6, BD.xType, out P2))
                {
                    P2 = new KXPoint(mCH, P1.OS, P1.Z);
                }

                if (!KXCS.GetPointFromName(BD.V7, BD.xType, out P3))
                {
                    P3 = new KXPoint(mCH, P1.OS, P1.Z);
                }

                // Neighbours closer than the square root of 0.00001, about 0.0032, count as
                // coinciding. When both coincide there is no direction to offset from, so the
                // method returns false.
                if ((P1.OS - P2.OS) * (P1.OS - P2.OS) + (P1.Z - P2.Z) * (P1.Z - P2.Z) < 0.00001)
                {
                    isSame1 = true;
                }


                if ((P1.OS - P3.OS) * (P1.OS - P3.OS) + (P1.Z - P3.Z) * (P1.Z - P3.Z) < 0.00001)
                {
                    isSame2 = true;
                }


                if (isSame1 == true && isSame2 == true)
                {
                    return false;
                }

                // Math.Atan of the slope keeps each direction within -90 to 90 degrees, so a
                // segment's left or right orientation does not change its angle. A vertical
                // segment divides by zero into infinity, which Atan maps to plus or minus 90
                // degrees without throwing.
                if (isSame1 == true)
                {
                    alpha = Math.Atan((P3.Z - P1.Z) / (P3.OS - P1.OS));
                    beta = 0;
                }
                else if (isSame2 == true)
                {
                    alpha = Math.Atan((P1.Z - P2.Z) / (P1.OS - P2.OS));
                    beta = 0;
                }
                else
                {
                    double b1 = Math.Atan((P3.Z - P1.Z) / (P3.OS - P1.OS));
                    double b2 = Math.Atan((P1.Z - P2.Z) / (P1.OS - P2.OS));

                    // alpha bisects the two segment directions and beta is half the turn between
                    // them, so the offset follows the corner's bisector.
                    alpha = (b1 + b2) / 2.0;
                    beta = Math.Abs(b1 - b2) / 2.0;
                }


                if (BD.V5 == "Up")
                {
                    alpha += 90.0 * Math.PI / 180.0;
                }
                else
                {
                    alpha -= 90.0 * Math.PI / 180.0;
                }

                double dxx = GetParametervalue(BD.V4);

                // Dividing by cos(beta) lengthens the offset along the bisector so the point lies
                // V4 away from both segments. Example: P2 (0,0), P1 (10,0) and P3 (20,10) give b2
                // 0 and b1 45 degrees, so alpha and beta are both 22.5. "Up" turns alpha to 112.5,
                // and V4 of 1 gives dxx 1.0824 and the point (9.586, 1.0), one unit from each
                // segment.
                dxx = (dxx / Math.Cos(beta));
                double xx = P1.OS + (dxx) * Math.Cos(alpha);
              
                double yy = P1.Z + (dxx) * Math.Sin(alpha);


                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", xx, mCH, yy, xx, mCH));

                return true;


            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Offsets the point named V3 by radius V4 at angle V5 degrees, measured from the OS axis
        /// toward increasing Z and scaled by V7, which falls back to 1 near zero. Example: V4 2, V5
        /// 30 and V7 -1 move the point by -1.732 in OS and -1 in Z, mirroring the unscaled offset
        /// through P1.
        /// </summary>
        private static bool xBuildPoint_RTheta(KXBuildDef BD)
        {


            try
            {

                KXPoint P1 = new KXPoint();
                if (!KXCS.GetPointFromName(BD.V3, BD.xType, out P1))
                {
                    return false;
                }

                double r = GetParametervalue(BD.V4);
                double theta = GetParametervalue(BD.V5) * Math.PI / 180.0;

                double dx = GetParametervalue(BD.V7);

                if (Math.Abs(dx) < 1E-07) dx = 1;


                double xx = P1.OS + r * Math.Cos(theta) * dx;
                double yy = P1.Z + r * Math.Sin(theta) * dx;

                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", xx, mCH, yy, xx, mCH));

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Chooses among the points named V4 to V7 according to V8: "Bottom" keeps the lowest Z,
        /// "Top" the highest Z, "Left" the smallest OS and "Right" the largest OS. The first name
        /// that resolves seeds the choice, and any other V8 keeps that seed. Comparisons are
        /// strict, so the earlier name wins a tie; p1 is never compared because it can only be the
        /// seed.
        /// </summary>
        private static bool xBuildPoint_ComparePoints(KXBuildDef BD)
        {
            try
            {


                KXPoint p1 = new KXPoint();
                KXPoint p2 = new KXPoint();
                KXPoint p3 = new KXPoint();
                KXPoint p4 = new KXPoint();

                double xos;
                double xz;

                bool hasP1 = KXCS.GetPointFromName(BD.V4, BD.xType, out p1);
                bool hasP2 = KXCS.GetPointFromName(BD.V5, BD.xType, out p2);
                bool hasP3 = KXCS.GetPointFromName(BD.V6, BD.xType, out p3);
                bool hasP4 = KXCS.GetPointFromName(BD.V7, BD.xType, out p4);

                if (hasP1)
                {
                    xos = p1.OS;
                    xz = p1.Z;

                }
                else if (hasP2)
                {
                    xos = p2.OS;
                    xz = p2.Z;
                }
                else if (hasP3)
                {
                    xos = p3.OS;
                    xz = p3.Z;
                }
                else if (hasP4)
                {
                    xos = p4.OS;
                    xz = p4.Z;
                }
                else
                {
                    return false;
                }




                // Example for "Bottom": V4 is missing, V5 has Z 3.0, and V6 and V7 both have Z
                // 2.5. The choice is seeded with V5, moves to V6, and keeps V6 over the equal V7.
                if (BD.V8 == "Bottom")
                {
                    if (hasP2 && p2.Z < xz)
                    {
                        xz = p2.Z;
                        xos = p2.OS;
                    }

                    if (hasP3 && p3.Z < xz)
                    {
                        xz = p3.Z;
                        xos = p3.OS;
                    }
                    if (hasP4 && p4.Z < xz)
                    {
                        xz = p4.Z;
                        xos = p4.OS;
                    }
                }
                else if (BD.V8 == "Top")
                {
                    if (hasP2 && p2.Z > xz)
                    {
                        xz = p2.Z;
                        xos = p2.OS;
                    }

                    if (hasP3 && p3.Z > xz)
                    {
                        xz = p3.Z;
                        xos = p3.OS;
                    }
                    if (hasP4 && p4.Z > xz)
                    {
                        xz = p4.Z;
                        xos = p4.OS;
                    }
                }
                else if (BD.V8 == "Left")
                {
                    if (hasP2 && p2.OS < xos)
                    {
                        xz = p2.Z;
                        xos = p2.OS;
                    }

                    if (hasP3 && p3.OS < xos)
                    {
                        xz = p3.Z;
                        xos = p3.OS;
                    }
                    if (hasP4 && p4.OS < xos)
                    {
                        xz = p4.Z;
                        xos = p4.OS;
                    }
                }
                else if (BD.V8 == "Right")
                {
                    if (hasP2 && p2.OS > xos)
                    {
                        xz = p2.Z;
                        xos = p2.OS;
                    }

                    if (hasP3 && p3.OS > xos)
                    {
                        xz = p3.Z;
                        xos = p3.OS;
                    }
                    if (hasP4 && p4.OS > xos)
                    {
                        xz = p4.Z;
                        xos = p4.OS;
                    }

                }

                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", xos, mCH, xz, xos, mCH));

                return true;


            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies one of the points named V4 to V7. With V8 "First", it takes the first name that
        /// resolves and stops looking. Otherwise it looks up all four, and the last one that
        /// resolves wins because each success overwrites xos and xz. Example: if only V5 and V7
        /// resolve, "First" gives V5 and any other V8 gives V7.
        /// </summary>
        private static bool xBuildPoint_MultiRefPoints(KXBuildDef BD)
        {
            try
            {
                double xos = 0;
                double xz = 0;

                KXPoint p1 = new KXPoint();
                KXPoint p2 = new KXPoint();
                KXPoint p3 = new KXPoint();

                KXPoint p4 = new KXPoint();

                if (BD.V8 == "First")
                {
                    if (KXCS.GetPointFromName(BD.V4, BD.xType, out p1))
                    {
                        xos = p1.OS;
                        xz = p1.Z;

                    }
                    else if (KXCS.GetPointFromName(BD.V5, BD.xType, out p2))
                    {

                        xos = p2.OS;
                        xz = p2.Z;

                    }
                    else if (KXCS.GetPointFromName(BD.V6, BD.xType, out p3))
                    {

                        xos = p3.OS;
                        xz = p3.Z;

                    }
                    else if (KXCS.GetPointFromName(BD.V7, BD.xType, out p4))
                    {
                        xos = p4.OS;
                        xz = p4.Z;

                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    bool AnyPoint = false;
                    if (KXCS.GetPointFromName(BD.V4, BD.xType, out p1))
                    {
                        xos = p1.OS;
                        xz = p1.Z;
                        AnyPoint = true;

                    }

                    if (KXCS.GetPointFromName(BD.V5, BD.xType, out p2))
                    {

                        xos = p2.OS;
                        xz = p2.Z;
                        AnyPoint = true;
                    }

                    if (KXCS.GetPointFromName(BD.V6, BD.xType, out p3))
                    {

                        xos = p3.OS;
                        xz = p3.Z;
                        AnyPoint = true;
                    }

                    if (KXCS.GetPointFromName(BD.V7, BD.xType, out p4))
                    {
                        xos = p4.OS;
                        xz = p4.Z;
                        AnyPoint = true;
                    }
                    if (AnyPoint == false)
                    {
                        return false;
                    }


                }

                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", xos, mCH, xz, xos, mCH));



            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the point numbered V2 through KXCS.GetPointFromNo and re-adds its OS and Z under
        /// BD.xType at chainage mCH. OS and Z are copied into locals first, so they are still
        /// available after xDelPointByNo is called with that same number. An unknown number returns
        /// false before anything is changed.
        /// </summary>
        private static bool xBuildPoint_PtFromOtherType(KXBuildDef BD)
        {
            try
            {
                double xos;
                double xz;
                KXPoint P1;

                if (KXCS.GetPointFromNo(BD.V2, out P1))
                {
                    xos = P1.OS;
                    xz = P1.Z;
                }
                else
                {
                    return false;
                }

                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", xos, mCH, xz, xos, mCH));



                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
    
}
