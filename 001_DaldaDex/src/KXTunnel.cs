/*
 * Merges two closed polylines, given as KXPoint lists with OS as x and Z as y, into one outline
 * that keeps the outer or inner boundary relative to a centre point. xMixSingle runs the steps in
 * a fixed order, and each step reads and writes the static fields set by the one before it. Both
 * loops are closed and cut into numbered segments. Segments are split wherever the loops cross or
 * touch, until every meeting point is a vertex of both loops. Shared vertices are numbered along
 * loop 1. Each stretch between consecutive shared vertices is then taken from whichever loop
 * sweeps the larger or smaller area around the centre, and the kept segments are turned back into
 * points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DrareRel;
using System.Windows.Forms;
namespace DaldaDex
{
    public class KXTunnel
    {
        /// <summary>
        /// Centre point (OS, Z) used as the common apex of the triangles in CalcAreaForInOut.
        /// </summary>
        private static double mCX = 0;
        private static double mCY = 0;
        /// <summary>
        /// True keeps the span with the larger swept area, which gives the outer boundary; false
        /// keeps the smaller one.
        /// </summary>
        private static bool mOut = true;
        /// <summary>
        /// Count of vertices shared by both loops after splitting; xArrangeInterSections sets it
        /// and xEvaluateInOut reads it.
        /// </summary>
        private static int mVNo = 0;
        /// <summary>
        /// Value stamped as the Ch of new segments and as the CH of the output points.
        /// </summary>
        private static double mKmNo = 0;
        /// <summary>
        /// Segment chains of loop 1 and loop 2, numbered by No along each loop; splitting renumbers
        /// them in place.
        /// </summary>
        private static List<TunLine> mLstTempLine1 = new List<TunLine>();
        private static List<TunLine> mLstTempLine2 = new List<TunLine>();
        /// <summary>
        /// Working spans from loop 1 and loop 2, which CalcAreaForInOut compares; EvaluatePartLoop
        /// refills them for each span.
        /// </summary>
        private static List<TunLine> mLstTempLine3 = new List<TunLine>();
        private static List<TunLine> mLstTempLine4 = new List<TunLine>();
        /// <summary>
        /// Result chain: the chosen spans are appended here in order and renumbered from 1 upward.
        /// </summary>
        private static List<TunLine> mLstTempLine5 = new List<TunLine>();
        /// <summary>
        /// Output points returned through xNew.
        /// </summary>
        private static List<KXPoint> mLstNew = new List<KXPoint>();
        /// <summary>
        /// Closed copies of the two input loops, sorted by SeqNo.
        /// </summary>
        private static List<KXPoint> mLstEx1 = new List<KXPoint>();
        private static List<KXPoint> mLstEx2 = new List<KXPoint>();

        /// <summary>
        /// Returns false if either loop has fewer than 3 points, if splitting doesn't settle within
        /// 500 passes, or if no segments are kept. On success xNew holds the merged loop as points
        /// with LvNo xLevelNo and SeqNo 1, 2, 3 and so on.
        /// </summary>
        public static bool xMixSingle(double xCH, List<KXPoint> xLstEx1, List<KXPoint> xLstEx2, bool xOutter,
                                      KXPoint xCenPoint, int xLevelNo, out List<KXPoint> xNew)
        {
            xNew = new List<KXPoint>();
            try
            {
                mLstNew.Clear();
                // ToList makes new lists, so the Reverse and Add done in xCloseLoop don't change
                // the caller's lists.
                mLstEx1 = xLstEx1.ToList();
                mLstEx2 = xLstEx2.ToList();
                if (!xCloseLoop(mLstEx1)) { return false; }
                if (!xCloseLoop(mLstEx2)) { return false; }
                // xCloseLoop leaves the list reversed; sorting by SeqNo restores loop order and
                // puts the added closing point after the last one.
                mLstEx1 = mLstEx1.OrderBy(p => p.SeqNo).ToList();
                mLstEx2 = mLstEx2.OrderBy(p => p.SeqNo).ToList();
                mLstTempLine1 = xCreateLines(mLstEx1);
                mLstTempLine2 = xCreateLines(mLstEx2);
                mLstTempLine3.Clear();
                mLstTempLine4.Clear();
                mLstTempLine5.Clear();
                mCX = xCenPoint.OS;
                mCY = xCenPoint.Z;
                mOut = xOutter;
                mKmNo = xCH;
                if (mLstTempLine1[0].LoopNo == 113101)
                {
                    int m = mLstTempLine2[0].LoopNo;
                }
                // These steps must run in this order: intersections must be vertices before they
                // can be numbered, and numbering must exist before spans can be chosen.
                if (!xFindInterSections()) { return false; }

                if (!xArrangeInterSections()) { return false; }
                if (!xEvaluateInOut()) { return false; }
                if (!xSaveDataFromTempLine5(xLevelNo)) { return false; }
                xNew = mLstNew;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Makes sure the last point repeats the first within 1e-3 in both coordinates, appending a
        /// copy of the first point if it doesn't, so the segments built later close the loop.
        /// </summary>
        private static bool xCloseLoop(List<KXPoint> xLst)
        {
            try
            {
                if (xLst.Count < 3) { return false; }
                double x1 = xLst[0].OS;
                double y1 = xLst[0].Z;
                // After reversing, index 0 holds the original last point, so its OS and Z can be
                // compared with the saved first point.
                xLst.Reverse();
                double x2 = xLst[0].OS;
                double y2 = xLst[0].Z;
                if (Math.Abs(x1 - x2) < 1e-3 && Math.Abs(y1 - y2) < 1e-3) { return true; };
                // The closing point takes LvNo and CH from the original last point and that
                // point's SeqNo plus one, so the later sort places it at the end.
                KXPoint zAdd = new KXPoint(xLst[0].LvNo, xLst[0].CH, x1, y1, xLst[0].SeqNo + 1);
                xLst.Add(zAdd);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Turns n points into n-1 segments that join consecutive points, numbered 1 to n-1. A
        /// closed 4-point triangle gives segments 1, 2, 3.
        /// </summary>
        private static List<TunLine> xCreateLines(List<KXPoint> LstPt)
        {
            List<TunLine> RetLines = new List<TunLine>();
            try
            {
                double x1 = 0;
                double y1 = 0;
                double x2 = 0;
                double y2 = 0;
                int iNo = 0;
                if (LstPt.Count < 2) { return new List<TunLine>(); }
                // Coordinates are rounded to 3 decimals because the matching code later compares
                // points with exact equality.
                x1 = Math.Round(LstPt[0].OS, 3);
                y1 = Math.Round(LstPt[0].Z, 3);

                for (int i = 1; i < LstPt.Count; i++)
                {
                    iNo = iNo + 1;
                    x2 = Math.Round(LstPt[i].OS, 3);
                    y2 = Math.Round(LstPt[i].Z, 3);
                    // The second argument becomes the segment's LoopNo, taken from the first
                    // point's LvNo.
                    RetLines.Add(new TunLine(mKmNo, LstPt[0].LvNo, x1, y1, x2, y2, iNo));
                    x1 = x2;
                    y1 = y2;
                }
                return RetLines;
            }
            catch { return new List<TunLine>(); }
        }
        /// <summary>
        /// Repeats a scan of loop 1's segments in No order; the first intersection found splits the
        /// segments involved and starts the scan again. The loop ends when a full pass finds
        /// nothing, which means every place where the loops meet is an end point shared by both.
        /// </summary>
        private static bool xFindInterSections()
        {
            try
            {
                double e = 0;
                bool xRestart = true;
                while (xRestart)
                {
                    xRestart = false;
                    e += 1;
                    // Each restart adds at least one segment, so a cap of 500 passes stops the
                    // loop if splitting never settles.
                    if (e > 500) { return false; }
                    // Splitting appends the new segments at the end of the list, so each pass
                    // sorts again to walk the loop in order.
                    mLstTempLine1 = mLstTempLine1.OrderBy(p => p.No).ToList();
                    mLstTempLine2 = mLstTempLine2.OrderBy(p => p.No).ToList();
                    if (mLstTempLine1.Count < 3) { return false; }
                    for (int i = 0; i < mLstTempLine1.Count; i++)
                    {
                        int no1 = mLstTempLine1[i].No;
                        double x1 = mLstTempLine1[i].X1;
                        double y1 = mLstTempLine1[i].Y1;
                        double x2 = mLstTempLine1[i].X2;
                        double y2 = mLstTempLine1[i].Y2;
                        double xxi;
                        double yyi;
                        int no2;
                        double iIntStyle;
                        if (xxFindIntersections(x1, y1, x2, y2, out xxi, out yyi, out no2, out iIntStyle)) // (xxi,yyi)は(x1,y1),(x2,y2)と交点。
                        {
                            xxi = Math.Round(xxi, 3);
                            yyi = Math.Round(yyi, 3);
                            if (iIntStyle == 3) // Line(x1,y1),(x2,y2) crosses a line of Loop2! 
                            {
                                // A true crossing lies inside both segments, so both are split at
                                // the same rounded point.
                                xReviseLineTemp(1, no1, xxi, yyi);
                                xReviseLineTemp(2, no2, xxi, yyi);
                                // Both lists have changed and the loop index is no longer valid,
                                // so the scan starts over.
                                xRestart = true;
                                break;
                            }
                            else if (iIntStyle == 2) // An end point of Line(x1,y1),(x2,y2) lies on a line of Loop2! 
                            {
                                // The point is already an end of the loop 1 segment, so only the
                                // loop 2 segment needs splitting.
                                xReviseLineTemp(2, no2, xxi, yyi);
                                xRestart = true;
                                break;
                            }
                            else if (iIntStyle == 1) // A point of Loop2 lies on Line(x1,y1),(x2,y2)! 
                            {
                                // The point is already a vertex of loop 2, so only the loop 1
                                // segment is split.
                                xReviseLineTemp(1, no1, xxi, yyi);

                                xRestart = true;
                                break;
                            }

                        }
                    }
                }

                return true;
            }
            catch (Exception wqe) { MessageBox.Show(wqe.Message); return false; }
        }
        /// <summary>
        /// Tests one loop 1 segment against all of loop 2 and reports the first hit, in this order:
        /// an end point inside a loop 2 segment (style 2), a loop 2 vertex strictly inside this
        /// segment (style 1), then a proper crossing (style 3). xNo2 stays 0 for style 1.
        /// </summary>
        private static bool xxFindIntersections(double x1, double y1, double x2, double y2, out double xi, out double yi, out int xNo2, out double xIntStyle)
        {
            xi = 0;
            yi = 0;
            xNo2 = 0;
            xIntStyle = 0;
            try
            {
                double xx = 0;
                double yy = 0;
                int no2 = 0;
                // A segment that matches a loop 2 segment in either direction is already shared,
                // so it gives no intersection.
                if (IsX1Y1X2Y2InLoop2(x1, y1, x2, y2)) { return false; }
                // In a closed chain every vertex is the start of some segment, so checking only
                // X1/Y1 means the end point isn't already a loop 2 vertex.
                if (!PtOnPtOfLoop2(x1, y1))
                {
                    if (PtOnLineOfLoop2(x1, y1, out no2))
                    {
                        xi = Math.Round(x1, 3);
                        yi = Math.Round(y1, 3);
                        xNo2 = no2;
                        xIntStyle = 2;
                        return true;
                    }
                }
                if (!PtOnPtOfLoop2(x2, y2))
                {
                    if (PtOnLineOfLoop2(x2, y2, out no2))
                    {
                        xi = Math.Round(x2, 3);
                        yi = Math.Round(y2, 3);
                        xNo2 = no2;
                        xIntStyle = 2;
                        return true;
                    }
                }
                if (PtOfLoop2OnX1Y1X2Y2(x1, y1, x2, y2, out xx, out yy))
                {
                    xi = Math.Round(xx, 3);
                    yi = Math.Round(yy, 3);
                    xIntStyle = 1;
                    return true;
                }
                double ox1 = 0;
                double ox2 = 0;
                double oy1 = 0;
                double oy2 = 0;
                ox1 = x1;
                ox2 = x2;
                oy1 = y1;
                oy2 = y2;
                // The proper-crossing test rejects touching ends, so only crossings strictly
                // inside both segments reach style 3.
                for (int i = 0; i < mLstTempLine2.Count; i++)
                {
                    no2 = mLstTempLine2[i].No;
                    double tx1 = mLstTempLine2[i].X1;
                    double tx2 = mLstTempLine2[i].X2;
                    double ty1 = mLstTempLine2[i].Y1;
                    double ty2 = mLstTempLine2[i].Y2;
                    if (getXXSection(ox1, oy1, ox2, oy2, tx1, ty1, tx2, ty2, out xx, out yy))
                    {
                        xi = Math.Round(xx, 3);
                        yi = Math.Round(yy, 3);
                        xNo2 = no2;
                        xIntStyle = 3;
                        return true;
                    }

                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// 計算兩線段的交點，請保證兩線段不平行或不重合
        /// </summary>
        /// <param name="L1P1">線段1的端點</param>
        /// <param name="L1P2">線段1的端點</param>
        /// <param name="L2P1">線段2的端點</param>
        /// <param name="L2P2">線段2的端點</param>
        /// <param name="RetPoint">交點</param>
        /// <returns>如果兩線段相交則返回true,否則false</returns>
        public static bool getXXSection(KXPoint L1P1, KXPoint L1P2, KXPoint L2P1, KXPoint L2P2, out KXPoint RetPoint)
        {
            RetPoint = new KXPoint();
            try
            {
                Double a, b, d;
                // r = a/d is the position along segment 2 from L2P1, and s = b/d is the position
                // along segment 1 from L2P1's partner point L1P2 toward L1P1. Example: L1P1 (0,0),
                // L1P2 (2,2), L2P1 (0,2), L2P2 (2,0) give d = -8, a = -4, b = -4, so r = s = 0.5
                // and the point is (1,1).
                d = (L1P1.Z - L1P2.Z) * (L2P2.OS - L2P1.OS) - (L1P1.OS - L1P2.OS) * (L2P2.Z - L2P1.Z);
                a = (L1P1.OS - L1P2.OS) * (L2P1.Z - L1P2.Z) - (L1P1.Z - L1P2.Z) * (L2P1.OS - L1P2.OS);
                b = (L2P2.OS - L2P1.OS) * (L2P1.Z - L1P2.Z) - (L2P2.Z - L2P1.Z) * (L2P1.OS - L1P2.OS);
                // A near-zero d means the segments are parallel or collinear, and false is
                // returned.
                if (Math.Abs(d) > 0.00000000001)
                {
                    var r = a / d;
                    var s = b / d;
                    // The strict bounds leave out touching at an end point.
                    if (s > 0 && s < 1 && r > 0 && r < 1)
                    {
                        RetPoint.OS = Math.Round(L1P2.OS + s * (L1P1.OS - L1P2.OS), 3);
                        RetPoint.Z = Math.Round(L1P2.Z + s * (L1P1.Z - L1P2.Z), 3);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Works on x-sorted copies of both segments. It rejects them when their x or y ranges
        /// don't overlap strictly, when they share an end point, or when both are vertical. A
        /// single vertical segment goes to VerXSec. Otherwise both segments are clipped to their
        /// common x interval and the crossing is interpolated from the vertical gaps at its two
        /// ends.
        /// </summary>
        public static bool getXXSection(double ox1, double oy1, double ox2, double oy2,
                                        double ox3, double oy3, double ox4, double oy4, out double oX, out double oY)
        {
            oX = 0;
            oY = 0;
            try
            {
                double bx1 = 0;
                double by1 = 0;
                double bx2 = 0;
                double by2 = 0;
                double bx3 = 0;
                double by3 = 0;
                double bx4 = 0;
                double by4 = 0;
                double x = 0;
                double xj = 0;
                double xk = 0;
                double yj = 0;
                // (bx1,by1) becomes the left end of segment 1 and (bx3,by3) the left end of
                // segment 2; equal x keeps the given order.
                if (ox1 > ox2) { bx1 = ox2; by1 = oy2; bx2 = ox1; by2 = oy1; }
                else if (ox1 < ox2) { bx1 = ox1; by1 = oy1; bx2 = ox2; by2 = oy2; }
                else { bx1 = ox1; by1 = oy1; bx2 = ox2; by2 = oy2; }
                if (ox3 > ox4) { bx3 = ox4; by3 = oy4; bx4 = ox3; by4 = oy3; }
                else if (ox3 < ox4) { bx3 = ox3; by3 = oy3; bx4 = ox4; by4 = oy4; }
                else { bx3 = ox3; by3 = oy3; bx4 = ox4; by4 = oy4; }
                // 划定线端1(bx1,by1)，(bx2,by2)；线端2(bx3,by3)，(bx4,by4)
                if (bx1 >= bx4) { return false; }   //线端1不在线端2左边      
                if (bx2 <= bx3) { return false; }   //线端1不在线端2右边
                // Segment 2 must not lie wholly above or below segment 1's y range; meeting it
                // only at the range edge also counts as no crossing.
                if (by1 >= by2)
                {
                    if (by3 >= by1 && by4 >= by1) { return false; }
                    if (by3 <= by2 && by4 <= by2) { return false; }
                }
                else
                {
                    if (by3 >= by2 && by4 >= by2) { return false; }
                    if (by3 <= by1 && by4 <= by1) { return false; }
                }
                // Segments that share an end point are treated as touching, not crossing.
                if ((bx1 == bx3) && (by1 == by3)) { return false; }
                if ((bx2 == bx4) && (by2 == by4)) { return false; }
                if ((bx1 == bx4) && (by1 == by4)) { return false; }
                if ((bx2 == bx3) && (by2 == by3)) { return false; }
                // Vertical segment 1 is tested with an exact equality check, while vertical
                // segment 2 below uses a 1e-5 tolerance.
                if ((ox1 == ox2))
                {
                    if (ox3 == ox4) { return false; }//排除平行于oY的可能
                    if (VerXSec(ox1, oy1, oy2, ox3, oy3, ox4, oy4, out yj)) //求出交点yj
                    {
                        oX = ox1;
                        oY = yj;
                        return true;
                    }
                    else { return false; }
                }
                if (Math.Abs(ox3 - ox4) < 0.00001)  //(线端2平行于oY)
                {
                    if (VerXSec(ox3, oy3, oy4, ox1, oy1, ox2, oy2, out yj)) //求出交点yj
                    {
                        oX = ox3;
                        oY = yj;
                        return true;
                    }
                    else { return false; }
                }
                // Moves the leftmost start onto the other segment's start x and recomputes its y
                // by the line's slope, so both segments span the same x interval.
                if (bx1 > bx3)
                {
                    by3 = by3 - (bx3 - bx1) * (by4 - by3) / (bx4 - bx3);
                    bx3 = bx1;
                }
                else if (bx1 < bx3)
                {
                    by1 = by1 - (bx1 - bx3) * (by2 - by1) / (bx2 - bx1);
                    bx1 = bx3;
                }
                // Likewise trims the right ends to the smaller of the two end x values.
                if (bx2 < bx4)
                {
                    by4 = by4 + (bx2 - bx4) * (by4 - by3) / (bx4 - bx3);
                    bx4 = bx2;
                }
                else if (bx2 > bx4)
                {
                    by2 = by2 - (bx2 - bx4) * (by2 - by1) / (bx2 - bx1);
                    bx2 = bx4;
                }
                if (!((by3 - by1) * (by4 - by2) <= 0))//A、B(y坐标)对CD(y坐标)完全在线段CD的同侧。
                { return false; }
                //求交点
                xj = bx2 - bx1;
                xk = by1 - by3;
                yj = by2 - by4;
                if ((yj != 0) || (xk != 0))
                {
                    x = xj * System.Math.Abs(xk) / (System.Math.Abs(yj) + System.Math.Abs(xk));
                    oX = bx1 + x;
                    oY = CalIntY(bx1, by1, bx2, by2, oX);
                }
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// Checks where the line through (x3,y3) and (x4,y4) meets the vertical x = x12, and
        /// accepts only y strictly between y1 and y2. The caller has already required x12 to lie
        /// strictly inside the other segment's x range. Example: x12 = 1, y from 0 to 4, other
        /// segment (0,0)-(2,4): kx = 0, ky = 2, so yi = 2.
        /// </summary>
        private static bool VerXSec(double x12, double y1, double y2, double x3, double y3, double x4, double y4, out double yi)
        {
            yi = 0;
            try
            {
                double kx = 0;
                double ky = 0;
                if (x3 == x4) { return false; }
                // kx is the line's y at x = 0, and ky is its y at x12.
                kx = y3 - x3 * (y3 - y4) / (x3 - x4);
                ky = x12 * (y3 - y4) / (x3 - x4) + kx;
                if (y1 > ky && ky > y2)
                {
                    yi = ky;
                    return true;
                }
                else if (y1 < ky && ky < y2)
                {
                    yi = ky;
                    return true;
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Splits segment xNo of loop 1 or loop 2 at (X,Y) by working directly on the static list.
        /// Example: with segments 1 to 5, splitting 3 turns 4 and 5 into 5 and 6, and then adds 3
        /// (start to X,Y) and 4 (X,Y to end).
        /// </summary>
        private static void xReviseLineTemp(int TempLineNo, int xNo, double X, double Y)
        {
            try
            {
                if (TempLineNo > 2) { return; }
                List<TunLine> xLstSorted = new List<TunLine>();
                if (TempLineNo == 1) { xLstSorted = mLstTempLine1; }
                if (TempLineNo == 2) { xLstSorted = mLstTempLine2; }
                List<TunLine> RetLstLoop2 = new List<TunLine>();
                int loopNo = xLstSorted[0].LoopNo;
                RetLstLoop2 = xLstSorted.FindAll(p => p.No > xNo).OrderByDescending(p => p.No).ToList();// 反排序
                double cx1 = 0;
                double cy1 = 0;
                double cx2 = 0;
                double cy2 = 0;
                // Renumbering the later segments before the two halves are added keeps the numbers
                // unique and in loop order.
                for (int i = 0; i < RetLstLoop2.Count; i++) { RetLstLoop2[i].No = RetLstLoop2[i].No + 1; }// 增量
                TunLine ln = xLstSorted.Find(p => p.No == xNo);
                if (ln == null) { return; }
                cx1 = ln.X1;
                cy1 = ln.Y1;
                cx2 = ln.X2;
                cy2 = ln.Y2;
                xLstSorted.RemoveAll(p => p.No == xNo);
                xLstSorted.Add(new TunLine(mKmNo, loopNo, cx1, cy1, X, Y, xNo));
                xLstSorted.Add(new TunLine(mKmNo, loopNo, X, Y, cx2, cy2, xNo + 1));
            }
            catch { }
        } // 修改。

        /// <summary>
        /// Exact match against the start points of loop 2's segments, which relies on the 3-decimal
        /// rounding.
        /// </summary>
        private static bool PtOnPtOfLoop2(double x1, double y1)
        {
            try
            {
                return mLstTempLine2.Exists(p => (p.X1 == x1 && p.Y1 == y1));
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns the No of the first loop 2 segment that contains the point, end points included.
        /// </summary>
        private static bool PtOnLineOfLoop2(double x, double Y, out int xNo2)
        {
            xNo2 = 0;
            try
            {
                for (int i = 0; i < mLstTempLine2.Count; i++)
                {
                    double x1 = mLstTempLine2[i].X1;
                    double y1 = mLstTempLine2[i].Y1;
                    double x2 = mLstTempLine2[i].X2;
                    double y2 = mLstTempLine2[i].Y2;
                    // A point lies on segment AB when |AB| - |AP| - |PB| is about 0. For A(0,0),
                    // B(4,0): P(1,0) gives 0, so it is on the segment; P(1,1) gives about -0.58,
                    // so it is not.
                    if (Math.Abs(Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2)) -
                        Math.Sqrt((x1 - x) * (x1 - x) + (y1 - Y) * (y1 - Y)) -
                        Math.Sqrt((x2 - x) * (x2 - x) + (y2 - Y) * (y2 - Y))) < 0.000001)
                    {
                        xNo2 = mLstTempLine2[i].No;
                        return true;
                    }
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Looks for a loop 2 vertex that lies on the segment (x1,y1)-(x2,y2) by the same
        /// distance-sum test.
        /// </summary>
        private static bool PtOfLoop2OnX1Y1X2Y2(double x1, double y1, double x2, double y2, out double xxi, out double yyi)
        {
            xxi = 0;
            yyi = 0;
            try
            {
                if (mLstTempLine2.Count == 0) { return false; }
                for (int i = 0; i < mLstTempLine2.Count; i++)
                {
                    double x = mLstTempLine2[i].X1;
                    double y = mLstTempLine2[i].Y1;
                    if (Math.Abs(Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2)) -
                        Math.Sqrt((x1 - x) * (x1 - x) + (y1 - y) * (y1 - y)) -
                        Math.Sqrt((x2 - x) * (x2 - x) + (y2 - y) * (y2 - y))) < 0.000001)
                    {
                        // Vertices equal to either end of the segment are skipped, so only a
                        // vertex strictly inside the segment is returned.
                        if (x1 != x || y1 != y)
                        {
                            if (x2 != x || y2 != y)
                            {
                                xxi = x;
                                yyi = y;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Linear interpolation of y at x on the line through the two points.
        /// </summary>
        private static double CalIntY(double x1, double y1, double x2, double y2, double x)
        {
            try
            {
                return y1 + (y2 - y1) * (x - x1) / (x2 - x1);
            }
            catch { return 0; }
        }
        /// <summary>
        /// True when loop 2 holds the same segment in either direction.
        /// </summary>
        private static bool IsX1Y1X2Y2InLoop2(double x1, double y1, double x2, double y2)
        {
            try
            {
                if (mLstTempLine2.FindAll(p => p.X1 == x1 && p.Y1 == y1 && p.X2 == x2 && p.Y2 == y2).Count > 0) { return true; }
                if (mLstTempLine2.FindAll(p => p.X2 == x1 && p.Y2 == y1 && p.X1 == x2 && p.Y1 == y2).Count > 0) { return true; }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Numbers the shared vertices 1 to mVNo in the order met along loop 1. The final pass of
        /// xFindInterSections left loop 1 sorted by No.
        /// </summary>
        private static bool xArrangeInterSections()
        {
            try
            {
                mVNo = 0;
                if (mLstTempLine1.Count == 0) { return false; }
                else
                {
                    for (int i = 0; i < mLstTempLine1.Count; i++)
                    {
                        double x1 = mLstTempLine1[i].X1;
                        double y1 = mLstTempLine1[i].Y1;
                        IsXYinLoop2(x1, y1);

                    }
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// A point counts as shared only if it starts and ends a segment in both loops, by exact
        /// equality. The loop 1 and loop 2 segments that start there get V1 = k, and those that end
        /// there get V2 = k.
        /// </summary>
        private static bool IsXYinLoop2(double X, double Y)
        {
            //判断X,Y是否包含在Loop2所有的坐标中。OS , Z.
            try
            {
                TunLine line1 = mLstTempLine1.Find(p => p.X1 == X && p.Y1 == Y);
                if (line1 == null) { return false; }
                TunLine line2 = mLstTempLine1.Find(p => p.X2 == X && p.Y2 == Y);
                if (line2 == null) { return false; }
                TunLine line3 = mLstTempLine2.Find(p => p.X1 == X && p.Y1 == Y);
                if (line3 == null) { return false; }
                TunLine line4 = mLstTempLine2.Find(p => p.X2 == X && p.Y2 == Y);
                if (line4 == null) { return false; }
                mVNo += 1;
                line1.V1 = mVNo;
                line2.V2 = mVNo;
                line4.V2 = mVNo;
                line3.V1 = mVNo;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// With at most one shared vertex, whichever whole loop has the larger area around the centre is
        /// kept for the outer result and the smaller for the inner result. Otherwise each span
        /// between consecutive shared vertices is decided on its own, and the last span wraps from
        /// vertex mVNo back to vertex 1.
        /// </summary>
        private static bool xEvaluateInOut()
        {
            try
            {
                double e1 = 0; //從這裡
                double e2 = 0; //到這裡.
                double p1 = 0; //從這裡
                double p2 = 0; //到這裡.
                double a1 = 0;
                double a2 = 0;
                if (mVNo <= 1)
                {
                    // With no crossing, each whole loop is copied to its working list, so the two
                    // complete loops are compared by area.
                    mLstTempLine3.AddRange(xTransferData(mLstTempLine1, mLstTempLine3));
                    mLstTempLine4.AddRange(xTransferData(mLstTempLine2, mLstTempLine4));
                    CalcAreaForInOut(1, out a1);
                    CalcAreaForInOut(2, out a2);
                    if (mOut)
                    {
                        if (a1 > a2) { SaveTempLine3Or4To5(mLstTempLine3); } else { SaveTempLine3Or4To5(mLstTempLine4); }
                    }
                    else
                    {
                        if (a1 > a2) { SaveTempLine3Or4To5(mLstTempLine4); } else { SaveTempLine3Or4To5(mLstTempLine3); }
                    }
                    return true;
                }
                // For span i, the segments strictly between the one ending at vertex i and the one
                // starting at vertex i+1 form the path from i to i+1. Example: vertex 1 ends
                // segment 1 and vertex 2 starts segment 5, so segments 2, 3 and 4 are used. If a
                // lookup finds nothing, the resulting exception makes the method return false.
                for (int i = 1; i < mVNo; i++)
                {
                    e1 = mLstTempLine1.Find(p => p.V2 == i).No;
                    e2 = mLstTempLine1.Find(p => p.V1 == i + 1).No;
                    p1 = mLstTempLine2.Find(p => p.V2 == i).No;
                    p2 = mLstTempLine2.Find(p => p.V1 == i + 1).No;
                    EvaluatePartLoop(e1, e2, p1, p2);
                }
                // The closing span runs from the last vertex back to vertex 1, so its numbers
                // usually wrap past the end of the loop.
                e1 = mLstTempLine1.Find(p => p.V2 == mVNo).No;
                e2 = mLstTempLine1.Find(p => p.V1 == 1).No;
                p1 = mLstTempLine2.Find(p => p.V2 == mVNo).No;
                p2 = mLstTempLine2.Find(p => p.V1 == 1).No;
                EvaluatePartLoop(e1, e2, p1, p2);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Collects one span from each loop between the same two shared vertices and appends the
        /// chosen span to list 5. The order of spans in list 5 follows the order of the calls.
        /// </summary>
        private static void EvaluatePartLoop(double xNo11, double xNo12, double xNo21, double xNo22)
        {
            try
            {
                double a1 = 0;
                double a2 = 0;
                mLstTempLine3.Clear();
                mLstTempLine4.Clear();
                TransferDataFromTempLine12To34(mLstTempLine1, mLstTempLine3, xNo11, xNo12);
                TransferDataFromTempLine12To34(mLstTempLine2, mLstTempLine4, xNo21, xNo22);
                CalcAreaForInOut(1, out a1);
                CalcAreaForInOut(2, out a2);
                // When the areas are equal, the loop 2 span is kept for outer and the loop 1 span
                // for inner.
                if (mOut)
                {
                    if (a1 > a2) { SaveTempLine3Or4To5(mLstTempLine3); } else { SaveTempLine3Or4To5(mLstTempLine4); }
                }
                else
                {
                    if (a1 > a2) { SaveTempLine3Or4To5(mLstTempLine4); } else { SaveTempLine3Or4To5(mLstTempLine3); }
                }
            }
            catch { }
        }
        /// <summary>
        /// Sums the triangles from the centre to each segment of list 3 (Temp12 = 1) or list 4
        /// (Temp12 = 2). For the same two end vertices, the span farther from the centre sweeps
        /// more area. An empty list or any other Temp12 value gives 0.
        /// </summary>
        private static void CalcAreaForInOut(double Temp12, out double Area)
        {
            Area = 0;
            try
            {
                List<TunLine> lst1 = new List<TunLine>();
                double area = 0;
                Area = 0;
                if (Temp12 == 1)
                {
                    lst1 = mLstTempLine3.ToList();
                }
                else if (Temp12 == 2)
                {
                    lst1 = mLstTempLine4.ToList();
                }
                if (lst1.Count == 0)
                {
                    Area = 0; return;
                }
                for (int i = 0; i < lst1.Count; i++)
                {
                    area = AreaOfTri(mCX, mCY,
                         lst1[i].X1, lst1[i].Y1,
                         lst1[i].X2, lst1[i].Y2);
                    Area = Area + area;
                }
            }
            catch { }
        }
        /// <summary>
        /// Shoelace formula, taken as an absolute value. Example: (0,0), (1,0), (0,1) gives 1/2 =
        /// 0.5.
        /// </summary>
        private static double AreaOfTri(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            try
            {
                return Math.Abs(x1 * y2 + x2 * y3 + x3 * y1 - y1 * x2 - y2 * x3 - y3 * x1) / 2;
            }
            catch { return 0; }
        }
        /// <summary>
        /// Appends the span in No order, numbering on from the current maximum No in list 5. If
        /// list 5 tops out at 4, three new segments become 5, 6 and 7.
        /// </summary>
        private static void SaveTempLine3Or4To5(List<TunLine> xLst1)
        {
            try
            {
                if (xLst1.Count == 0) { return; }
                xLst1 = xLst1.OrderBy(p => p.No).ToList();
                List<TunLine> xLst2 = mLstTempLine5.OrderByDescending(p => p.No).ToList();
                int n = 0;
                if (xLst2.Count > 0) { n = xLst2[0].No; }
                for (int i = 0; i < xLst1.Count; i++)
                {
                    n = n + 1;
                    mLstTempLine5.Add(new TunLine(mKmNo, xLst1[i].LoopNo, xLst1[i].X1, xLst1[i].Y1, xLst1[i].X2, xLst1[i].Y2, n));
                }
            }
            catch { }
        }
        /// <summary>
        /// Copies the segments with No strictly between xNo1 and xNo2. When xNo1 &gt; xNo2, the
        /// range wraps: first those above xNo1, then those below xNo2.
        /// </summary>
        private static void TransferDataFromTempLine12To34(List<TunLine> LstFrom, List<TunLine> LstTo, double xNo1, double xNo2)
        {
            try
            {
                if (xNo1 <= xNo2)
                {
                    List<TunLine> xLstOne = LstFrom.FindAll(p => p.No > xNo1 && p.No < xNo2).OrderBy(p => p.No).ToList();
                    LstTo.AddRange(xTransferData(xLstOne, LstTo));
                }
                else
                {
                    List<TunLine> xLstOne1 = LstFrom.FindAll(p => p.No > xNo1).OrderBy(p => p.No).ToList();
                    LstTo.AddRange(xTransferData(xLstOne1, LstTo));
                    List<TunLine> xLstOne2 = LstFrom.FindAll(p => p.No < xNo2).OrderBy(p => p.No).ToList();
                    LstTo.AddRange(xTransferData(xLstOne2, LstTo));
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns renumbered copies and doesn't add them itself. Numbering starts at the target's
        /// current maximum No, or 0 when the target is empty, so copying three segments into an
        /// empty list gives 0, 1 and 2.
        /// </summary>
        private static List<TunLine> xTransferData(List<TunLine> xLstFrom, List<TunLine> xLstTo)
        {
            List<TunLine> RetLst = new List<TunLine>();
            try
            {
                if (xLstFrom.Count == 0) { return new List<TunLine>(); }
                int n = 0;
                if (xLstTo.Count > 0)
                {
                    xLstTo = xLstTo.OrderByDescending(p => p.No).ToList();
                    n = xLstTo[0].No; //將最大的No,存入n;
                }
                for (int i = 0; i < xLstFrom.Count; i++) { RetLst.Add(new TunLine(xLstFrom[i].Ch, xLstFrom[i].LoopNo, xLstFrom[i].X1, xLstFrom[i].Y1, xLstFrom[i].X2, xLstFrom[i].Y2, n++)); }
                return RetLst;
            }
            catch { return new List<TunLine>(); }
        }
        /// <summary>
        /// Returns false when no segment was kept.
        /// </summary>
        private static bool xSaveDataFromTempLine5(int xLevelNo)
        {
            try
            {
                int iSeqNo = 1;
                if (mLstTempLine5.Count == 0) { return false; }
                List<TunLine> lstTL5 = mLstTempLine5.OrderBy(p => p.No).ToList();
                for (int i = 0; i < lstTL5.Count; i++)
                {
                    // Only each segment's start point is output, because each end is the start of
                    // the next segment; SeqNo counts up from 1.
                    mLstNew.Add(new KXPoint(xLevelNo, mKmNo, lstTL5[i].X1, lstTL5[i].Y1, iSeqNo++));
                }
                return true;
            }
            catch { return false; }
        }
    }
}
