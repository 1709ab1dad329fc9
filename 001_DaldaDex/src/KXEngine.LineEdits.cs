/*
 * Edits the point lists of lines stored in KXCS.CS.mPoints, where a point joins a line through
 * LvNo, takes its place in it by SeqNo and is found by its PtNo name; OS and Z serve as the two
 * coordinates in every distance and interpolation here. Trimming reads a line's points, builds a
 * new list, calls DeleteLine and appends the new list. Inserting between named points raises the
 * SeqNo of later points by one and stores the whole line again. Helpers interpolate Z at an
 * offset, intersect segments, drop collinear or near-duplicate points and cast slopes toward a
 * level. xBuildPoints runs a group's build definitions in xSeqNo order and hands each to a builder
 * chosen by its V1 text. Every method catches exceptions and turns them into false, an empty list
 * or no change.
 */
using DrareRel;
using DaldaDex;
using System;
using System.Collections.Generic;
using System.Linq;

//              * * *   Model and Calculations  ***
namespace DaldaDex
{

    public static partial class KXEngine
    {
        //  *********************  Sequence Line
        internal static bool PLSeqTrimEdgeSingle(int LNoToTrim, string xSide, double xValue)
        {
            // Trims a sequence line at offset xValue, keeps the part on one side and adds an
            // interpolated point wherever the path crosses that offset. A side starting with "l"
            // (any case) keeps points whose OS is greater than xValue, and any other side keeps
            // points whose OS is smaller. Returns false if the line's points cannot be read or an
            // exception occurs. A line with fewer than two points is left untouched and reports
            // true.
            try
            {
                // The rounded value is used both in every inside test and as the OS of every cut
                // point, so the two always agree.
                xValue = Math.Round(xValue, 3);
                int ind = -1;
                List<KXPoint> ModPoints = new List<KXPoint>();
                List<KXPoint> InitPoints = new List<KXPoint>();
                Boolean previousInside = false;
                Boolean currentInside = false;
                // bolclosed marks a ring whose last point repeats the first, and bolfpptin records
                // whether that first point was kept.
                Boolean bolclosed = false;
                Boolean bolfpptin = false;
                if (KXCS.GetPointsForLineNo1(LNoToTrim, out InitPoints) == false) { return false; }
                int mc = InitPoints.Count();
                if (mc < 2) { return true; }
                // Points are walked in SeqNo order, so crossings are found along the drawn path
                // rather than by OS.
                InitPoints = InitPoints.OrderBy(p => p.SeqNo).ToList();
                // A line counts as closed when its first and last points lie within 0.01 of each
                // other, that is, when their squared distance is below 0.0001.
                if ((InitPoints[0].OS - InitPoints[mc - 1].OS) * (InitPoints[0].OS - InitPoints[mc - 1].OS) + (InitPoints[0].Z - InitPoints[mc - 1].Z) * (InitPoints[0].Z - InitPoints[mc - 1].Z) < 0.0001) { bolclosed = true; }
                // ind flips the comparison. With ind = 1 a point is inside when xValue < OS. With
                // ind = -1 both sides are negated, so a point is inside when OS < xValue. An empty
                // xSide makes Substring throw, and the catch then returns false.
                if (xSide.Substring(0, 1).ToLower() == "l") { ind = 1; }
                // Example: xValue 5 with side "Left" keeps a point at OS 7, while any other side
                // would keep a point at OS 3 instead.
                if (xValue * ind < InitPoints[0].OS * ind)
                {
                    currentInside = true;
                    // A first point that is already on the kept side starts the new list unchanged
                    // and keeps its original SeqNo.
                    ModPoints.Add(new KXPoint(InitPoints[0].LvNo, InitPoints[0].TypeNo, true, InitPoints[0].SeqNo, InitPoints[0].PtNo, InitPoints[0].Code, InitPoints[0].OS, InitPoints[0].CH, InitPoints[0].Z, InitPoints[0].Y, InitPoints[0].X));
                    bolfpptin = true;
                }
                // Each step compares the inside state of point i with that of point i-1, and a
                // change of state means the segment between them crosses xValue. The inside test
                // is strict on both sides, so a crossing segment always has two different OS
                // values and the interpolations below never divide by zero.
                for (int i = 1; i < InitPoints.Count; i++)
                {
                    previousInside = currentInside;
                    if (xValue * ind < InitPoints[i].OS * ind) { currentInside = true; }
                    else { currentInside = false; }
                    if (currentInside == true)
                    {
                        if (previousInside == false)
                        {
                            KXPoint CutPoint = new KXPoint();
                            // Linear interpolation of Z at OS = xValue. Example: from (OS 4, Z 10)
                            // to (OS 8, Z 14), a cut at 5 gives 10 + 4 × 1/4 = 11.
                            double NewZ = InitPoints[i - 1].Z + (InitPoints[i].Z - InitPoints[i - 1].Z) * (xValue - InitPoints[i - 1].OS) / (InitPoints[i].OS - InitPoints[i - 1].OS);
                            // The entry cut point copies the outside point's level, type, name and
                            // code but takes point i's SeqNo, so it sorts just before point i once
                            // point i is renumbered below. Its last two arguments receive xValue
                            // and CH, where plain copies pass Y and X.
                            KXPoint Pt = new KXPoint(InitPoints[i - 1].LvNo, InitPoints[i - 1].TypeNo, true, InitPoints[i].SeqNo, InitPoints[i - 1].PtNo, InitPoints[i - 1].Code, xValue, InitPoints[i - 1].CH, Math.Round(NewZ, 3), xValue, InitPoints[i - 1].CH);
                            ModPoints.Add(Pt);
                        }
                        // Point i and every later point move up so that they stay ahead of the
                        // SeqNo the cut point took. Example: with SeqNos 1,2,3,4 and entry at i =
                        // 1, the cut point takes 2 and the originals become 3,4,5. The shift
                        // repeats for every kept point, so the numbers keep growing but their
                        // order never changes.
                        int RunSeq = InitPoints[i].SeqNo;
                        for (int k = i; k < InitPoints.Count; k++)
                        {
                            InitPoints[k].SeqNo = ++RunSeq;
                        }
                        // The kept point is copied into a new object that carries the shifted
                        // SeqNo.
                        KXPoint Pt1 = new KXPoint(InitPoints[i].LvNo, InitPoints[i].TypeNo, true, InitPoints[i].SeqNo, InitPoints[i].PtNo, InitPoints[i].Code, InitPoints[i].OS, InitPoints[i].CH, InitPoints[i].Z, InitPoints[i].Y, InitPoints[i].X);
                        ModPoints.Add(Pt1);
                    }
                    else if (currentInside == false)
                    {
                        // Leaving the kept side: the exit cut point takes the outside point's
                        // attributes and its current SeqNo. The shift below then moves point i and
                        // all later points up by one, so that number belongs to the cut point
                        // alone.
                        if (previousInside == true)
                        {
                            KXPoint CutPoint = new KXPoint();
                            double NewZ = InitPoints[i - 1].Z + (InitPoints[i].Z - InitPoints[i - 1].Z) * (xValue - InitPoints[i - 1].OS) / (InitPoints[i].OS - InitPoints[i - 1].OS);
                            KXPoint Pt = new KXPoint(InitPoints[i].LvNo, InitPoints[i].TypeNo, true, InitPoints[i].SeqNo, InitPoints[i].PtNo, InitPoints[i].Code, xValue, InitPoints[i].CH, Math.Round(NewZ, 3), xValue, InitPoints[i].CH);
                            ModPoints.Add(Pt);
                            int RunSeq = InitPoints[i].SeqNo;
                            for (int k = i; k < InitPoints.Count; k++)
                            {
                                InitPoints[k].SeqNo = ++RunSeq;
                            }
                        }
                    }
                }
                if (ModPoints.Count > 0)
                {
                    // A closed line whose first point was cut away no longer returns to its start.
                    // The first entry cut point, which is ModPoints[0] in that case, is therefore
                    // repeated at the end with the next SeqNo to close the ring again.
                    if (bolclosed == true && bolfpptin == false)
                    {
                        KXPoint Pt = new KXPoint(ModPoints[0].LvNo, ModPoints[0].TypeNo, true, ModPoints[ModPoints.Count - 1].SeqNo + 1, ModPoints[0].PtNo, ModPoints[0].Code, ModPoints[0].OS, ModPoints[0].CH, ModPoints[0].Z, ModPoints[0].OS, ModPoints[0].CH);
                        ModPoints.Add(Pt);
                    }
                }
                // ModPoints is appended after DeleteLine even when it is empty. Its points carry
                // the LvNo values that were read from the line.
                KXCS.DeleteLine(LNoToTrim);
                KXCS.CS.mPoints.AddRange(ModPoints);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        internal static bool PLSeqTrimByEntity(int LNoToTrim, int LNoCutEdge, string TrimStyle, string xDir)
        {
            // Trims the sequence line LNoToTrim against the polyline LNoCutEdge by moving one pair
            // of its named points onto the cut edge: the inner pair (-I-T, -I-B) or the outer pair
            // (-O-T, -O-B), as TrimStyle selects. The targets are where the top segment (-I-T to
            // -O-T) and the bottom segment (-I-B to -O-B) cross the cut edge. Cut-edge vertices
            // that fall inside the trimmed line are then inserted between the moved pair. Returns
            // false when either line or any of the four named points cannot be read, when a
            // segment misses the cut edge, or on an exception.
            try
            {
                List<KXPoint> ModPoints = new List<KXPoint>();
                List<KXPoint> PLine1 = new List<KXPoint>();
                if (KXCS.GetPointsForseqLineNo(LNoToTrim, out ModPoints) == false) { return false; }
                if (KXCS.GetPointsForseqLineNo(LNoCutEdge, out PLine1) == false) { return false; }
                if (ModPoints.Count < 2) { return true; }
                KXPoint IPI1 = new KXPoint();
                KXPoint IPO1 = new KXPoint();
                KXPoint IPI2 = new KXPoint();
                KXPoint IPO2 = new KXPoint();

                KXPoint Pto1 = new KXPoint();

                KXPoint Ptb1 = new KXPoint();
                string xName;
                // The line's name is the prefix of the four point names, which are looked up under
                // mTypeNo.
                xName = KXLevels.GetNameByNo(Convert.ToInt32(LNoToTrim));
                if (KXCS.GetPointFromName(xName + "-I-T", mTypeNo, out IPI1) == false) { return false; }
                if (KXCS.GetPointFromName(xName + "-O-T", mTypeNo, out IPO1) == false) { return false; }

                if (KXCS.GetPointFromName(xName + "-I-B", mTypeNo, out IPI2) == false) { return false; }
                if (KXCS.GetPointFromName(xName + "-O-B", mTypeNo, out IPO2) == false) { return false; }

                List<KXPoint> IPs1 = new List<KXPoint>();
                List<KXPoint> IPs2 = new List<KXPoint>();
                List<KXPoint> ExtraPoints = new List<KXPoint>();
                // Vertex 0 of the cut edge is never tested. Each later vertex that lies inside the
                // trimmed line's outline, tested as a convex polygon, becomes a candidate for
                // insertion.
                for (int i = 1; i < PLine1.Count(); i++)
                {
                    if (ISPtInConvexPolygon(ModPoints, PLine1[i]) == true)
                    {
                        ExtraPoints.Add(PLine1[i]);
                    }
                }
                // Every crossing of the top segment with a cut-edge segment is collected. Pto1 is
                // refilled on each hit, so a new KXPoint is built from its OS and Z every time.
                // These copies pass Z and then OS in the last two arguments.
                for (int i = 1; i < PLine1.Count(); i++)
                {
                    if (GetIntersection(IPI1, IPO1, PLine1[(i - 1)], PLine1[i], Pto1) == true)
                    {
                        IPs1.Add(new KXPoint(0, 0, true, 0, "0", "0", Pto1.OS, 0, Pto1.Z, Pto1.Z, Pto1.OS));
                    }
                }
                // The same collection is made for the bottom segment, using Ptb1.
                for (int i = 1; i < PLine1.Count(); i++)
                {
                    if (GetIntersection(IPI2, IPO2, PLine1[(i - 1)], PLine1[i], Ptb1) == true)
                    {
                        IPs2.Add(new KXPoint(0, 0, true, 0, "0", "0", Ptb1.OS, 0, Ptb1.Z, Ptb1.Z, Ptb1.OS));
                    }
                }
                // Both segments must cross the cut edge. At this point nothing has been written
                // yet, so a miss leaves the data unchanged.
                if (IPs1.Count == 0 || IPs2.Count == 0)
                {
                    return false;
                }

                // After sorting by OS, element 0 is the crossing with the smallest OS. Reversing
                // for right-inner and left-outer makes element 0 the crossing with the largest OS,
                // so the chosen crossing depends on both the direction and the pair being moved.
                // An xDir that starts with neither "r" nor "l" keeps the ascending order, and any
                // TrimStyle not starting with "i" takes the outer branch.
                IPs2 = IPs2.OrderBy(p => p.OS).ToList();
                IPs1 = IPs1.OrderBy(p => p.OS).ToList();
                if ((xDir.Substring(0, 1).ToLower() == "r" && TrimStyle.Substring(0, 1).ToLower() == "i") || (xDir.Substring(0, 1).ToLower() == "l" && TrimStyle.Substring(0, 1).ToLower() == "o"))
                {
                    IPs2.Reverse();
                    IPs1.Reverse();
                }
                // Only the first crossing in each list is used. The named points are moved through
                // UpDatePointFromNo, and the crossing copies take the same names so that the
                // insertions below can find the anchors by PtNo.
                if (TrimStyle.Substring(0, 1).ToLower() == "i")
                {
                    IPs1[0].PtNo = xName + "-I-T";
                    IPs2[0].PtNo = xName + "-I-B";
                    KXCS.UpDatePointFromNo(xName + "-I-B", mTypeNo, IPs2[0].OS, IPs2[0].Z);
                    KXCS.UpDatePointFromNo(xName + "-I-T", mTypeNo, IPs1[0].OS, IPs1[0].Z);
                }
                else
                {
                    IPs1[0].PtNo = xName + "-O-T";
                    IPs2[0].PtNo = xName + "-O-B";

                    KXCS.UpDatePointFromNo(xName + "-O-B", mTypeNo, IPs2[0].OS, IPs2[0].Z);
                    KXCS.UpDatePointFromNo(xName + "-O-T", mTypeNo, IPs1[0].OS, IPs1[0].Z);

                }
                // One inside vertex goes between the moved top and bottom points, and two go in
                // with the nearer one placed beside an anchor. With zero or more than two inside
                // vertices, no vertex is added.
                if (ExtraPoints.Count == 1)
                {
                    AddPtInBetToSeqLine(LNoToTrim, IPs1[0].PtNo, IPs2[0].PtNo, ExtraPoints[0]);
                }
                if (ExtraPoints.Count == 2)
                {
                    Add2PtsInBetToSeqLine(LNoToTrim, IPs1[0], IPs2[0], ExtraPoints[0], ExtraPoints[1]);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private static bool GetLevelEndPt(KXBuildDef BD, out KXPoint RefPoint1)
        {
            // RefPoint1 is assigned before the try so that the out value exists on every failure
            // path.
            RefPoint1 = new KXPoint();
            try
            {
                // Returns the first or the last point of the line numbered by V3, in the order
                // GetPointsForLineNo1 returns them. A V2 starting with "L" (any case) picks the
                // first point and anything else picks the last. An empty list, or a V3 that
                // Convert.ToInt32 cannot read, throws and reports false.
                int LNo = Convert.ToInt32(BD.V3);
                List<KXPoint> Pts = new List<KXPoint>();
                if (KXCS.GetPointsForLineNo1(LNo, out Pts) == false)
                {
                    return false;
                }
                if (BD.V2.Substring(0, 1).ToUpper() == "L")
                {
                    RefPoint1 = Pts[0];
                }
                else
                {
                    RefPoint1 = Pts[(Pts.Count - 1)];
                }
                return true;
            }
            catch (Exception Err)
            {
                return false;
            }
        }
        internal static void Add2PtsInBetToSeqLine(int LNo, KXPoint xPrePoint, KXPoint xNextPoint, KXPoint xNewPoint1, KXPoint xNewPoint2 )
        {
            // Inserts two points between the neighbours xPrePoint and xNextPoint of a sequence
            // line. The anchor is whichever of the two names appears first in the list read from
            // the line. The new point nearer to that anchor, by IsFirstPointNear, is inserted
            // right after it. The other new point is then inserted using the nearer point and the
            // remaining named point as its two anchors. Each insertion reads the line again
            // because AddPtInBetToSeqLine stores it anew. If neither name is found, nothing is
            // inserted.
            try
            {
                List<KXPoint> Points = new List<KXPoint>();
                if (KXCS.GetPointsForseqLineNo(LNo, out Points) == false) { return; }
                if (Points.Count < 2) { return; }
                int xtype = Points[0].LvNo;
                for (int i = 0; i < Points.Count; i++)
                {
                    if (Points[i].PtNo == xPrePoint.PtNo)
                    {
                        if (IsFirstPointNear(xPrePoint, xNewPoint1, xNewPoint2) == true)
                        {
                            AddPtInBetToSeqLine(LNo, xPrePoint.PtNo, xNextPoint.PtNo, xNewPoint1);
                            KXCS.GetPointsForseqLineNo(LNo, out Points);
                            AddPtInBetToSeqLine(LNo, xNewPoint1.PtNo, xNextPoint.PtNo, xNewPoint2);
                            break;
                        }
                        else
                        {
                            AddPtInBetToSeqLine(LNo, xPrePoint.PtNo, xNextPoint.PtNo, xNewPoint2);
                            KXCS.GetPointsForseqLineNo(LNo, out Points);
                            AddPtInBetToSeqLine(LNo, xNewPoint2.PtNo, xNextPoint.PtNo, xNewPoint1);
                            break;
                        }
                    }
                    else if (Points[i].PtNo == xNextPoint.PtNo)
                    {
                        if (IsFirstPointNear(xNextPoint, xNewPoint1, xNewPoint2) == true)
                        {
                            AddPtInBetToSeqLine(LNo, xPrePoint.PtNo, xNextPoint.PtNo, xNewPoint1);
                            KXCS.GetPointsForseqLineNo(LNo, out Points);
                            AddPtInBetToSeqLine(LNo, xPrePoint.PtNo, xNewPoint1.PtNo, xNewPoint2);
                            break;
                        }
                        else
                        {
                            AddPtInBetToSeqLine(LNo, xPrePoint.PtNo, xNextPoint.PtNo, xNewPoint2);
                            KXCS.GetPointsForseqLineNo(LNo, out Points);
                            AddPtInBetToSeqLine(LNo, xPrePoint.PtNo, xNewPoint2.PtNo, xNewPoint1);
                            break;
                        }
                    }
                }
            }
            catch (Exception Err)
            {
            }
        }
        internal static void AddPtInBetToSeqLine(int LNo, string xPrePointName, string xNextPointName, KXPoint xNewPoint)
        {
            // Inserts xNewPoint after the first point in list order whose PtNo matches either
            // name, then stores the line again. Points after the anchor in the list move up one
            // SeqNo, and the new point takes the anchor's SeqNo + 1. Example: with SeqNos 1,2,3,4
            // and the anchor at 2, the old 3 and 4 become 4 and 5 and the new point gets 3. If
            // neither name matches, nothing changes.
            try
            {
                List<KXPoint> Points = new List<KXPoint>();
                if (KXCS.GetPointsForseqLineNo(LNo, out Points) == false) { return; }
                if (Points.Count < 2) { return; }
                int xtype = Points[0].LvNo;

                int j = 0;
                for (j = 0; j < Points.Count; j++)
                {
                    if (Points[j].PtNo == xPrePointName || Points[j].PtNo == xNextPointName)
                    {
                        for (int k = j + 1; k < Points.Count; k++)
                        {
                            Points[k].SeqNo += 1;
                        }
                        // xNewPoint's own LvNo and SeqNo are overwritten, so it joins the anchor's
                        // line directly after the anchor.
                        xNewPoint.LvNo = Points[j].LvNo;
                        xNewPoint.SeqNo = Points[j].SeqNo + 1;
                        Points.Add(xNewPoint);
                        // Every stored point whose LvNo equals LNo is removed, and the edited
                        // list, including the new point, is appended in their place.
                        KXCS.CS.mPoints.RemoveAll(p => p.LvNo == LNo);
                        KXCS.CS.mPoints.AddRange(Points);
                        break;
                    }
                }
            }
            catch (Exception Err)
            {
            }
        }
        private static void RemoveLinearPoints(ref List<KXPoint> xPoints)
        {
            try
            {
                // Sorts the points by OS, then keeps dropping the middle point of any three
                // neighbours when the middle lies on the segment joining the outer two. That case
                // is detected when the two short lengths add up to the long one within 1e-9.
                // Example: for (0,0), (1,1), (2,2), √2 + √2 = 2√2, so (1,1) is dropped. The list
                // is passed by ref because sorting builds a new list that replaces the caller's.
                xPoints = xPoints.OrderBy(p => p.OS).ToList();
                Boolean Removed;
                do
                {
                    Removed = false;

                    if (xPoints.Count < 3)
                    {
                        return;
                    }
                    // After a removal, i steps back so that the new triple ending at the same
                    // index is checked. The do-loop repeats until a full pass removes nothing, and
                    // it stops once fewer than three points remain.
                    for (int i = 2; i < xPoints.Count; i++)
                    {
                        double L1 = Math.Sqrt((xPoints[i - 2].OS - xPoints[i - 1].OS) * (xPoints[i - 2].OS - xPoints[i - 1].OS) + (xPoints[i - 2].Z - xPoints[i - 1].Z) * (xPoints[i - 2].Z - xPoints[i - 1].Z));
                        double L2 = Math.Sqrt((xPoints[i - 1].OS - xPoints[i].OS) * (xPoints[i - 1].OS - xPoints[i].OS) + (xPoints[i - 1].Z - xPoints[i].Z) * (xPoints[i - 1].Z - xPoints[i].Z));
                        double L3 = Math.Sqrt((xPoints[i - 2].OS - xPoints[i].OS) * (xPoints[i - 2].OS - xPoints[i].OS) + (xPoints[i - 2].Z - xPoints[i].Z) * (xPoints[i - 2].Z - xPoints[i].Z));
                        if (Math.Abs(L3 - L1 - L2) < 0.000000001)
                        {
                            xPoints.RemoveAt(i - 1);
                            i--;
                            Removed = true;
                        }
                    }

                } while (Removed == true);
            }
            catch (Exception ex) { }
        }
        private static void RemoveClosePoints(ref List<KXPoint> xPoints)
        {
            try
            {
                // Sorts by OS, then drops the later point of every neighbouring pair closer than
                // about 0.0032, that is, with a squared distance below 0.00001; the earlier point
                // is kept. Example: (1.000, 2) and (1.002, 2) give a squared distance of 0.000004,
                // so the second point goes. The list is passed by ref for the same reason as in
                // RemoveLinearPoints.
                xPoints = xPoints.OrderBy(p => p.OS).ToList();
                Boolean Removed;
                do
                {
                    Removed = false;
                    if (xPoints.Count < 2)
                    {
                        return;
                    }
                    for (int i = 1; i < xPoints.Count; i++)
                    {
                        double L1 = (xPoints[i].OS - xPoints[i - 1].OS) * (xPoints[i].OS - xPoints[i - 1].OS) + (xPoints[i].Z - xPoints[i - 1].Z) * (xPoints[i].Z - xPoints[i - 1].Z);
                        if (L1 < 0.00001)
                        {
                            xPoints.RemoveAt(i);
                            // Stepping i back compares the kept point with the point that moved
                            // into position i, so a run of close points collapses to its first
                            // point.
                            i--;
                            Removed = true;
                        }
                    }
                }
                while (Removed == true);
            }
            catch (Exception ex) { }
        }
        internal static Boolean IsFirstPointNear(KXPoint P, KXPoint P1, KXPoint P2)
        {
            try
            {
                // Squared distances give the same order as real distances without a square root. A
                // tie returns false, so P2 then counts as the nearer point.
                double d1 = (P.OS - P1.OS) * (P.OS - P1.OS) + (P.Z - P1.Z) * (P.Z - P1.Z);
                double d2 = (P.OS - P2.OS) * (P.OS - P2.OS) + (P.Z - P2.Z) * (P.Z - P2.Z);
                if (d1 < d2) { return true; }
                else { return false; }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private static Boolean GetIntersection(KXPoint L1P1, KXPoint L1P2, KXPoint L2P1, KXPoint L2P2, KXPoint RetPoint)
        {
            try
            {
                // Finds where segment L1P1–L1P2 crosses segment L2P1–L2P2 and writes only OS and Z
                // into RetPoint. D is the cross product of the two directions, and a value near
                // zero means the segments are parallel or degenerate, so no result is given. BS is
                // the position along the first segment measured from L1P2, and AS the position
                // along the second measured from L2P1. Both must lie in 0..1, so touching at an
                // end counts as a crossing. Example: (0,0)–(2,0) against (1,-1)–(1,3) gives D 8,
                // AS 0.25, BS 0.5 and the point (1,0).
                double D = (L1P1.Z - L1P2.Z) * (L2P2.OS - L2P1.OS) - (L1P1.OS - L1P2.OS) * (L2P2.Z - L2P1.Z);
                double AL = (L1P1.OS - L1P2.OS) * (L2P1.Z - L1P2.Z) - (L1P1.Z - L1P2.Z) * (L2P1.OS - L1P2.OS);
                double BL = (L2P2.OS - L2P1.OS) * (L2P1.Z - L1P2.Z) - (L2P2.Z - L2P1.Z) * (L2P1.OS - L1P2.OS);
                if (Math.Abs(D) > 0.00000000001)
                {
                    double AS = AL / D;
                    double BS = BL / D;
                    if (BS >= 0 && BS <= 1 && AS >= 0 && AS <= 1)
                    {
                        RetPoint.OS = L1P2.OS + BS * (L1P1.OS - L1P2.OS);
                        RetPoint.Z = L1P2.Z + BS * (L1P1.Z - L1P2.Z);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private static List<KXPoint> GetPartLevelBeyondOffset1(int LineNo, double OS, string xSideToRetain)
        {
            try
            {
                // Returns the points of level LineNo that lie beyond OS on the retained side,
                // starting with a point interpolated 0.0002 past OS. Exactly "Right" keeps the
                // larger offsets in ascending order. Any other text keeps the smaller offsets and
                // returns them in descending OS. Example: OS 5 with "Right" adds a point at
                // 5.0002, drops everything below 5.0001, and so the list starts at 5.0002. If no
                // point is left or the level yields none, an empty list comes back.
                double off = 0;
                List<KXPoint> LevelPts = new List<KXPoint>();
                KXCS.GetPointsForLineNo1(LineNo, out LevelPts);
                if (xSideToRetain == "Right")
                {
                    off = OS + 0.0002;
                }
                else
                {
                    off = OS - 0.0002;
                }
                KXPoint ExtraPoint = new KXPoint(0, off, 0);
                if (KXCS.GetPointOnLevelForOS(LineNo, 0, off, out ExtraPoint,true) == true)
                {
                    // The added point takes the level's first CH as both its CH and its X, the
                    // offset as its Y, PtNo "0" and an empty code.
                    ExtraPoint.CH = LevelPts[0].CH;
                    ExtraPoint.X = LevelPts[0].CH;
                    ExtraPoint.Y = off;
                    ExtraPoint.PktFlag = (int)1;
                    ExtraPoint.LvNo = LineNo;
                    ExtraPoint.Status = true;
                    ExtraPoint.Code = "";
                    ExtraPoint.PtNo = (string)"0";
                    LevelPts.Add(ExtraPoint);
                }
                LevelPts = LevelPts.OrderBy(p => p.OS).ToList();
                // The 0.0001 margin lies between OS and the added point at 0.0002. An original
                // point within 0.0001 of OS is therefore dropped, while the added point is kept.
                if (xSideToRetain == "Right")
                {
                    while (LevelPts[0].OS < OS + 0.0001)
                    {
                        LevelPts.RemoveAt(0);
                    }
                }
                else
                {
                    LevelPts.Reverse();
                    while (LevelPts[0].OS > OS - 0.0001)
                    {
                        LevelPts.RemoveAt(0);
                    }
                }

                if (LevelPts.Count > 0)
                {
                    return LevelPts;
                }
                return LevelPts = new List<KXPoint>();
            }
            catch (Exception ex)
            {
                return (new List<KXPoint>());
            }
        }
        private static bool GetSlopeIntForLevelExtendSingle(KXPoint EndPoint, List<KXPoint> lstLevelBase, int LevelBaseNo, double xSlopeFill, double xSlopeCut, int xSide, out KXPoint IntPoint)
        {
            IntPoint = new KXPoint();
            try
            {
                // Casts a slope line outward from EndPoint and passes it, together with
                // LevelBaseNo, to GetInterSectionPointWithLevel. The Z of lstLevelBase under
                // EndPoint decides the case: a lower base means fill, and an equal or higher base
                // means cut. Both slopes are made positive and act as rise per unit of OS. Going
                // outward, fill slopes fall and cut slopes rise; outward is to the right for xSide
                // > 0 and to the left otherwise. The line reaches 1 unit inward and 100 units
                // outward. Example: EndPoint (10, 5), base Z 3, right side and fill 2 give a line
                // from (9, 7) to (110, -195).
                KXPoint BasePoint= new KXPoint();
                BasePoint.OS = EndPoint.OS;
                xSlopeCut = Math.Abs(xSlopeCut); xSlopeFill = Math.Abs(xSlopeFill);
                double xSl = 0;
                KXPoint Point1 = new KXPoint();
                KXPoint Point2 = new KXPoint();
                // If EndPoint's OS lies outside the range of lstLevelBase, fill or cut cannot be
                // decided and false is returned.
                if (GetPointOnLevelForOSForExtend(lstLevelBase, ref BasePoint) == false) { return false; }
                if (xSide > 0)
                {
                    if (BasePoint.Z < EndPoint.Z)
                    { xSl = -1 * xSlopeFill; }
                    else
                    { xSl = xSlopeCut; }
                    Point1.OS = EndPoint.OS - 1; Point1.Z = EndPoint.Z - xSl * 1;
                    Point2.OS = EndPoint.OS + 100; Point2.Z = EndPoint.Z + xSl * 100;
                }
                else
                {
                    if (BasePoint.Z < EndPoint.Z)
                    { xSl = xSlopeFill; }
                    else
                    { xSl = -1 * xSlopeCut; }
                    Point1.OS = EndPoint.OS - 100; Point1.Z = EndPoint.Z - xSl * 100;
                    Point2.OS = EndPoint.OS + 1; Point2.Z = EndPoint.Z + xSl * 1;
                }
                return GetInterSectionPointWithLevel(LevelBaseNo, 0, Point1, Point2, out IntPoint);
            }
            catch (Exception ex) { return false; }
        }
        private static Boolean GetPointOnLevelForOSForExtend(List<KXPoint> xPoints, ref KXPoint RetPoint)
        {
            try
            {
                // Sets RetPoint.Z to the Z interpolated at RetPoint.OS and rounds it to 4
                // decimals. The sort creates a new local list, so the caller's list keeps its
                // order. An OS before the first point or after the last, an empty list, or a
                // single point all give false. Example: points (0, 10) and (10, 20) with OS 4 give
                // Z 14.
                if (xPoints.Count == 0)
                {
                    return false;
                }
                xPoints = xPoints.OrderBy(p => p.OS).ToList();
                if (RetPoint.OS < xPoints[0].OS) { return false; }
                for (int i = 1; i < xPoints.Count; i++)
                {
                    if (RetPoint.OS <= xPoints[i].OS)
                    {
                        double ZR;
                        if (xPoints[i].OS != xPoints[i - 1].OS)
                        {
                            ZR = xPoints[i - 1].Z + (xPoints[i].Z - xPoints[i - 1].Z) * (RetPoint.OS - xPoints[i - 1].OS) / (xPoints[i].OS - xPoints[i - 1].OS);
                        }
                        else
                        {
                            // Two points at the same OS form a vertical step, which takes the Z of
                            // the later point.
                            ZR = xPoints[i].Z;
                        }
                        RetPoint.Z = Math.Round(ZR, 4);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private static bool xBuildPoints(int xGrNo)
        {
            try
            {
                // Runs the build definitions of group xGrNo for type mTypeNo in xSeqNo order. A
                // key belongs to the group when it has exactly three more digits than the group
                // number and starts with it. Example: for group 12 the length is 5, so 12001 and
                // 12999 match but 1200 and 120001 do not. Definitions whose xCondition evaluates
                // true are dispatched on V1. Unmatched V1 texts are skipped, and builder results
                // are not checked.
                int xCL = Convert.ToString(xGrNo).Length + 3;
                List<KXBuildDef> BDs1 = KXBuildDefs.GetListByType(mTypeNo).FindAll(p => (p.xBDKey.ToString().Length == xCL && p.xBDKey.ToString().Substring(0, xCL - 3) == xGrNo.ToString()));

                BDs1 = BDs1.OrderBy(p => p.xSeqNo).ToList();

                if (BDs1.Count > 0)
                {
                    for (int i = 0; i < BDs1.Count; i++)
                    {
                        if (EvaluateCondition(BDs1[i].xCondition) == true)
                        {
                            if (BDs1[i].V1 == "X-Y")
                            {
                                xBuildPoint_XY(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "dx-dy")
                            {
                                xBuildPoint_dxdy(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "dx-Y")
                            {
                                xBuildPoint_dxY(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "X-dy")
                            {
                                xBuildPoint_Xdy(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "dx-Sl")
                            {
                                xBuildPoint_dxSl(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "dy-Sl")
                            {
                                xBuildPoint_dySl(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "X-Sl")
                            {
                                xBuildPoint_XSl(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Y-Sl")
                            {
                                xBuildPoint_YSl(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "L-Sl")
                            {
                                xBuildPoint_LSl(BDs1[i]);
                            }
                            else if (BDs1[i].V1.Trim() == "L-Per-Sl")
                            {
                                xBuildPoint_LPerSl(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Int")
                            {
                                xBuildPoint_Int(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Toe")
                            {
                                xBuildPoint_Toe(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "ALN")
                            {
                                xBuildPoint_Alignment(BDs1[i]);
                            }
                            else if (BDs1[i].V1.Substring(0, 4) == "Toe-")
                            {
                                xBuildPoint_Toe_Limited(BDs1[i]);
                            }
                            else if (BDs1[i].V1.Substring(0, 6) == "No-Toe")
                            {
                                xBuildPoint_NoToe(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Point-On-Level")
                            {
                                xBuildPoint_PointOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Point-On-PLine-Seq")
                            {
                                xBuildPoint_PointOnPLineSeq(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Tangent-Point-On-Level-1")
                            {
                                // All three tangent names go to one builder, which receives the
                                // definition with its V1 unchanged.
                                xBuildPoint_TangentPointOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Tangent-Point-On-Level-2")
                            {
                                xBuildPoint_TangentPointOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Tangent-Point-On-Level-Ext")
                            {
                                xBuildPoint_TangentPointOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Shoulder-Point-On-Level")
                            {
                                xBuildPoint_ShoulderPointOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Existing-Toe-Point-On-Level")
                            {
                                xBuildPoint_ExistingToePointOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "dx-On-Level")
                            {
                                xBuildPoint_dxOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "X-On-Level")
                            {
                                xBuildPoint_XOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Min-RL-On-Level")
                            {
                                xBuildPoint_MinRLOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Max-RL-On-Level")
                            {
                                xBuildPoint_MaxRLOnLevel(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "OS-To-PLine")
                            {
                                xBuildPoint_OSToLine(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "R-Theta")
                            {
                                xBuildPoint_RTheta(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Compare-Points")
                            {
                                xBuildPoint_ComparePoints(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Multi-Ref-Points")
                            {
                                xBuildPoint_MultiRefPoints(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Pt-From-Other-Type")
                            {
                                xBuildPoint_PtFromOtherType(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "Int-PLines")
                            {
                                xBuildPoint_IntPLines(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "RadialHit")
                            {
                                xBuildPoint_RadialHit(BDs1[i]);
                            }
                            else if (BDs1[i].V1 == "RadialExt")
                            {
                                xBuildPoint_RadialExt(BDs1[i]);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        private static Boolean xBuildPoint_XY(KXBuildDef BD)
        {
            try
            {
                // Creates a point named by V2 at absolute values: OS is parameter V4 times
                // multiplier V6, and Z is parameter V5 times multiplier V7, with mCH as CH. Unlike
                // the relative builders, these values are not rounded.
                double X, Y;
                double xm1 = 1;
                double xm2 = 1;
                // TryParse leaves 0 on failure, so the default of 1 is restored and a missing or
                // non-numeric multiplier means no scaling. Example: V4 resolving to 2.5 with V6
                // "2" gives OS 5.
                if (!double.TryParse(BD.V6, out xm1)) { xm1 = 1; }
                if (!double.TryParse(BD.V7, out xm2)) { xm2 = 1; }
                X = GetParametervalue(BD.V4) * xm1;
                Y = GetParametervalue(BD.V5) * xm2;
                xDelPointByNo(BD.V2);
                // The new point gets LvNo 0, SeqNo 0 and the definition's type, and its last two
                // arguments repeat OS and CH.
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", X, mCH, Y, X, mCH));
                return true;
            }
            catch (Exception ex) { return false; }
        }
        private static Boolean xBuildPoint_dxdy(KXBuildDef BD)
        {
            try
            {
                // Places a point named by V2 relative to the point named by V3 of the definition's
                // type: OS is the reference OS + V4 × V6, and Z is the reference Z + V5 × V7, each
                // rounded to 4 decimals. Example: a reference at (10, 100) with V4 2, V5 -0.5 and
                // no multipliers gives (12, 99.5).
                double X, Y;
                KXPoint Pt;
                double xm1 = 1;
                double xm2 = 1;
                if (!double.TryParse(BD.V6, out xm1)) { xm1 = 1; }
                if (!double.TryParse(BD.V7, out xm2)) { xm2 = 1; }
                // A missing reference returns false before xDelPointByNo is reached, so the store
                // is left as it was.
                if (KXCS.GetPointFromName(BD.V3, BD.xType, out Pt) == false) { return false; }
                X = Math.Round(Pt.OS + (GetParametervalue(BD.V4) * xm1), 4);
                Y = Math.Round(Pt.Z + (GetParametervalue(BD.V5) * xm2), 4);
                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", X, mCH, Y, X, mCH));
                return true;
            }
            catch (Exception ex) { return false; }
        }
        private static Boolean xBuildPoint_dxY(KXBuildDef BD)
        {
            try
            {
                // OS is offset from the point named by V3, as in xBuildPoint_dxdy, while Z is the
                // absolute value V5 × V7. Both are rounded to 4 decimals.
                double X, Y;
                KXPoint Pt;
                double xm1 = 1;
                double xm2 = 1;
                if (!double.TryParse(BD.V6, out xm1)) { xm1 = 1; }
                if (!double.TryParse(BD.V7, out xm2)) { xm2 = 1; }
                // A missing reference returns false before xDelPointByNo or the add is reached.
                if (KXCS.GetPointFromName(BD.V3, BD.xType, out Pt) == false) { return false; }
                X = Math.Round(Pt.OS + (GetParametervalue(BD.V4) * xm1), 4);
                Y = Math.Round(GetParametervalue(BD.V5) * xm2, 4);
                xDelPointByNo(BD.V2);
                KXCS.CS.mPoints.Add(new KXPoint(0, BD.xType, true, 0, BD.V2, "", X, mCH, Y, X, mCH));
                return true;
            }
            catch (Exception ex) { return false; }
        }
    }
}
