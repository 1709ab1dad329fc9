/*
 * Draws annotation items onto a cross-section drawing: chained horizontal dimensions, cut-width
 * dimensions above the section, runs of supplied labels, slope labels and tabular data blocks.
 * Each Add entry point filters a shared detail list, either mTypeDwgDetails by the first three
 * characters of EntKey or mTypeDwgDetails1 by xItem, and hands each row or group to a worker
 * method. The workers resolve point numbers through KXCS, take size and colour from a gFonts
 * lookup, and emit geometry through xDrawLine, xDrawText2 and AddBlock, mostly passing the shared
 * mHS and mVS factors. Every method wraps its body in try/catch and reports any exception as false
 * instead of throwing. The slope worker changes alignment, precision and orientation on the font
 * object in place and sets them back after its text is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Geometry;
using DrareRel;
using System.Drawing;

namespace DaldaDex
{
    public partial class KXDwg
    {
        #region Add horizontal width
        /// <summary>
        /// Draws a chain of horizontal dimensions across the points named by each row's V2, set at
        /// a height offset from the highest or lowest of those points. Returns true when there is
        /// nothing to draw. Sets no end blocks when the first row's V5 is empty or "-".
        /// </summary>
        private static bool AddHorWidths1(List<KXDwgDetails> xLst)
        {
            try
            {
                // Returning here keeps the xLst[0] read below from throwing on an empty list.
                if (xLst.Count == 0) { return true; }

                // These defaults stay in force only if no row's font lookup succeeds.
                double fsize = 0.2;
                double dist = 1;
                int mColor = -16777216;
                gFont mFont = new gFont();
                List<gPoint> mPoints = new List<gPoint>();

                string BlkName = xLst[0].V5;
                // An empty V5 is normalised to "-", so a single comparison decides whether end
                // blocks are placed.
                if (BlkName == "") { BlkName = "-"; }
                bool UseBlk = false;
                if (BlkName != "-") { UseBlk = true; }

                for (int i = 0; i < xLst.Count; i++)
                {
                    // The lookup runs per row, so the size, colour and font object used later come
                    // from the last row whose lookup ran. A null result keeps the earlier size and
                    // colour, but mFont itself still becomes null.
                    mFont = gFonts.GetByName(xLst[i].xID, "KX-Hor Width");
                    if (mFont != null)
                    {
                        fsize = mFont.Size;
                        mColor = mFont.Color;
                    }
                    // Overwritten on each pass, so only the last row's V4 sets the offset. Text
                    // that is not numeric throws, and the method then returns false.
                    dist = Convert.ToDouble(xLst[i].V4);
                    KXPoint P;
                    // Rows whose V2 does not resolve to a point are skipped without any error.
                    if (KXCS.GetPointFromNo(xLst[i].V2, out P))
                    {
                        mPoints.Add(new gPoint(P.OS, P.Z));
                    }
                }

                //order nodes
                mPoints = mPoints.OrderBy(p => p.y).ToList();
                // The list was just sorted by y, so its ends hold the lowest and highest
                // elevations. Example: points at y 10 and 14 with mVS 2. A dist of 2 gives 14 + 1
                // = 15, and a dist of -2 gives 10 - 1 = 9. A zero dist takes the else branch and
                // sits on the lowest point.
                double LocZ = 0;
                // This check comes after the sort, which is harmless on an empty list. It must
                // come before the index reads that follow.
                if (mPoints.Count == 0) { return true; }
                if (dist > 0)
                {
                    LocZ = mPoints[mPoints.Count - 1].y + dist / mVS;
                }
                else
                {
                    LocZ = mPoints[0].y + dist / mVS;
                }

                //order nodes
                mPoints = mPoints.OrderBy(p => p.x).ToList();

                {
                    // The tick at the leftmost point spans half the font size above and below
                    // LocZ, divided by mVS. The loop below only adds ticks at the right end of
                    // each segment, so this tick closes the left end.
                    gPoint P1 = new gPoint(mPoints[0].x, LocZ + 0.5 * fsize / mVS, 0);
                    gPoint P2 = new gPoint(mPoints[0].x, LocZ - 0.5 * fsize / mVS, 0);
                    xDrawLine(P1, P2, mColor, mHS, mVS, "SOLID", "LW_20");
                }

                double dx;
                // After the sort by x, each adjacent pair of points gives one dimension segment,
                // so n points give n-1 segments.
                for (int i = 1; i < mPoints.Count; i++)
                {
                    gPoint P1 = new gPoint(mPoints[i - 1].x, LocZ, 0);
                    gPoint P2 = new gPoint(mPoints[i].x, LocZ, 0);

                    if (UseBlk)
                    {
                        // One block goes at each end of the segment, the second rotated by 180
                        // relative to the first.
                        AddBlock(P1, BlkName, 1, 1, 0);
                        AddBlock(P2, BlkName, 1, 1, 180);
                    }

                    xDrawLine(P1, P2, mColor, mHS, mVS, "SOLID", "LW_20");
                    // Because the points are sorted by x, dx is never negative.
                    dx = P2.x - P1.x;
                    // Coincident points, closer than 0.001, get no label and no right-end tick.
                    if (Math.Abs(dx) > 0.001)
                    {
                        // The label is the width rounded to three decimals, centred on the
                        // segment. For example, 2.34567 prints as "2.346".
                        xDrawText2(Convert.ToString(Math.Round(dx, 3)), new gPoint((P1.x + P2.x) / 2, LocZ, 0), mFont, mColor, mHS, mVS);
                        // P1 and P2 are reused to build a vertical tick at the segment's right
                        // end, with the same half-height as the leftmost tick.
                        P2.y = LocZ + 0.5 * fsize / mVS;
                        P1.x = P2.x;
                        P1.y = LocZ - 0.5 * fsize / mVS;
                        xDrawLine(P1, P2, mColor, mHS, mVS, "SOLID", "LW_20");
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Cut Widths
        /// <summary>
        /// Draws one cut-width dimension set for each detail row whose EntKey text begins with
        /// "122". V1 and V2 name the two levels and V3 gives the vertical margin.
        /// </summary>
        private static bool AddCutWidths()
        {
            try
            {
                // Substring(0, 3) throws on a key shorter than three characters, which ends the
                // whole pass with false.
                List<KXDwgDetails> xLst = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "122");

                for (int i = 0; i < xLst.Count; i++)
                {
                    gFont mFont = gFonts.GetByName(xLst[i].xID, "KX-Cut-Width");
                    // The worker's result is ignored, so a failing row does not stop the rows
                    // after it.
                    AddCutWidths1(xLst[i].V1, xLst[i].V2, Convert.ToDouble(xLst[i].V3), mFont);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Compares the points of two levels using gKXArea.GetAreaLayerForMisc. It keeps the pieces
        /// with a positive ACut, joins pieces that touch end to end, and draws one dimension for
        /// each joined run at mMaxY plus Margin.
        /// </summary>
        private static bool AddCutWidths1(string LV1, string LV2, double Margin, gFont xFont)
        {
            try
            {
                double Oss1 = 0, Oss2 = 0;
                List<gRepAreaDetails> mDetails = new List<gRepAreaDetails>();

                // Points are matched by comparing the text of LvNo with the level string exactly.
                List<KXPoint> mPoints1 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == LV1);
                List<KXPoint> mPoints2 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == LV2);

                gKXArea.GetAreaLayerForMisc(mPoints1, mPoints2, ref Oss1, ref Oss2, ref mDetails);

                if (mDetails.Count == 0) { return true; }

                // Only pieces with a positive cut area are kept. Sorting by OS1 lets the merge
                // below walk them from left to right.
                mDetails = mDetails.FindAll(p => p.ACut > 0).ToList();
                mDetails = mDetails.OrderBy(p => p.OS1).ToList();
                // All runs for this pair of levels share one height above mMaxY.
                double yLoc = mMaxY + Margin;

                double os1 = mDetails[0].OS1;
                double os2 = mDetails[0].OS2;

                if (mDetails.Count == 1)
                {
                    DrawCutWidths(os1, os2, yLoc, xFont);
                    return true;
                }

                // A run grows while the next piece starts exactly where it ends, and a gap closes
                // it. Example: pieces (0,2), (2,5) and (7,9) draw 0–5 here and leave 7–9 open.
                // Because the comparison is exact, a tiny floating gap splits a run.
                for (int i = 1; i < mDetails.Count; i++)
                {
                    if (os2 == mDetails[i].OS1)
                    {
                        os2 = mDetails[i].OS2;
                    }
                    else
                    {
                        DrawCutWidths(os1, os2, yLoc, xFont);
                        os1 = mDetails[i].OS1;
                        os2 = mDetails[i].OS2;
                    }
                }

                // The last open run is drawn here, because the loop only draws a run when a gap
                // closes it.
                DrawCutWidths(os1, os2, yLoc, xFont);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Draws one width dimension: a horizontal line from OS1 to OS2 at YLoc, vertical end ticks
        /// reaching the font size above and below, and the width as centred text.
        /// </summary>
        private static bool DrawCutWidths(double OS1, double OS2, double YLoc, gFont xFont)
        {
            try
            {
                double Size = xFont.Size;

                xDrawLine(new gPoint(OS1, YLoc), new gPoint(OS2, YLoc), xFont.Color, mHS, mVS, "SOLID", "LW_20");
                // Tick half-length is the raw font size with no division by mVS, unlike the ticks
                // in the horizontal-width methods.
                xDrawLine(new gPoint(OS1, YLoc + Size), new gPoint(OS1, YLoc - Size), xFont.Color, mHS, mVS, "SOLID", "LW_20");
                xDrawLine(new gPoint(OS2, YLoc + Size), new gPoint(OS2, YLoc - Size), xFont.Color, mHS, mVS, "SOLID", "LW_20");

                // The "0.##" format drops trailing zeros: 3.456 prints as "3.46" and 3 prints as
                // "3".
                xDrawText2((OS2 - OS1).ToString("0.##"), new gPoint((OS1 + OS2) / 2, YLoc, 0), xFont, xFont.Color, mHS, mVS);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region Add TTR
        /// <summary>
        /// Draws label runs for detail rows whose EntKey begins with "121". Rows are grouped by V1
        /// read as an integer, and the groups are processed in ascending numeric order.
        /// </summary>
        private static bool AddTTR()
        {
            try
            {
                List<KXDwgDetails> xLst = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "121");
                if (xLst.Count == 0) { return true; }

                // Convert.ToInt32 throws on non-integer V1 text, which ends the whole pass with
                // false.
                List<int> LineNos = xLst.Select(p => Convert.ToInt32(p.V1)).Distinct().ToList();
                LineNos.Sort();

                for (int intNo = 0; intNo < LineNos.Count; intNo++)
                {
                    // A group holds the rows whose V1 text equals the string form of the number.
                    List<KXDwgDetails> xDwgDetailsTTRByLvNo = xLst.FindAll(p => p.V1 == LineNos[intNo].ToString());
                    // Only the first row's V6 condition decides whether the whole group is drawn.
                    if (KXEngine.EvaluateCondition(xDwgDetailsTTRByLvNo[0].V6))
                    {
                        AddTTR1(xDwgDetailsTTRByLvNo);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same layout as AddHorWidths1, but labels each gap with a supplied text instead
        /// of its measured width. Font, distance and texts all come from the first row, and no end
        /// blocks are placed.
        /// </summary>
        private static bool AddTTR1(List<KXDwgDetails> xDwgDetailsTTRByLvNo)
        {
            try
            {
                double fsize = 0.2;
                int mColor = -16777216;
                string Texts = xDwgDetailsTTRByLvNo[0].V5;

                // A null lookup keeps the default size and colour and passes a null font on to the
                // text calls.
                gFont mFont = gFonts.GetByName(xDwgDetailsTTRByLvNo[0].xID, "KX-Hor Width");
                if (mFont != null)
                {
                    fsize = mFont.Size;
                    mColor = mFont.Color;
                }
                // Unlike AddHorWidths1, the offset comes from the first row rather than the last.
                double dist = Convert.ToDouble(xDwgDetailsTTRByLvNo[0].V4);

                List<gPoint> mPoints = new List<gPoint>();

                for (int i = 0; i < xDwgDetailsTTRByLvNo.Count; i++)
                {
                    KXPoint P;
                    if (KXCS.GetPointFromNo(xDwgDetailsTTRByLvNo[i].V2, out P))
                    {
                        mPoints.Add(new gPoint(P.OS, P.Z));
                    }
                }

                //order nodes
                mPoints = mPoints.OrderBy(p => p.y).ToList();
                double LocZ = 0;
                if (mPoints.Count == 0) { return true; }
                if (dist > 0)
                {
                    LocZ = mPoints[mPoints.Count - 1].y + dist / mVS;
                }
                else
                {
                    LocZ = mPoints[0].y + dist / mVS;
                }

                //order nodes
                mPoints = mPoints.OrderBy(p => p.x).ToList();

                {
                    gPoint P1 = new gPoint(mPoints[0].x, LocZ + 0.5 * fsize / mVS, 0);
                    gPoint P2 = new gPoint(mPoints[0].x, LocZ - 0.5 * fsize / mVS, 0);
                    xDrawLine(P1, P2, mColor, mHS, mVS, "SOLID", "LW_20");
                }

                // The first row's V5 is split on commas, giving one label per gap. For example,
                // "A,B" needs exactly 3 points.
                var textParts = Texts.Split(',');
                // On a count mismatch the method returns false after the leftmost tick has already
                // been drawn.
                if (textParts.Length + 1 != mPoints.Count) return false;

                for (int i = 1; i < mPoints.Count; i++)
                {
                    gPoint P1 = new gPoint(mPoints[i - 1].x, LocZ, 0);
                    gPoint P2 = new gPoint(mPoints[i].x, LocZ, 0);

                    xDrawLine(P1, P2, mColor, mHS, mVS, "SOLID", "LW_20");

                    // A gap narrower than 0.001 gets no label and no tick, and the label meant for
                    // it is left unused.
                    if (Math.Abs(P2.x - P1.x) > 0.001)
                    {
                        // Segment i takes part i-1, so labels pair with the gaps in left-to-right
                        // order.
                        xDrawText2(Convert.ToString(textParts[i - 1]), new gPoint((P1.x + P2.x) / 2, LocZ, 0), mFont, mColor, mHS, mVS);
                        P2.y = LocZ + 0.5 * fsize / mVS;
                        P1.x = P2.x;
                        P1.y = LocZ - 0.5 * fsize / mVS;
                        xDrawLine(P1, P2, mColor, mHS, mVS, "SOLID", "LW_20");
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Slope
        /// <summary>
        /// Draws a slope label for each detail row whose EntKey begins with "104" and whose V11
        /// condition evaluates true.
        /// </summary>
        private static bool AddSlope()
        {
            try
            {
                List<KXDwgDetails> xLst = mTypeDwgDetails.FindAll(p => p.EntKey.ToString().Substring(0, 3) == "104");
                if (xLst.Count == 0) { return true; }

                for (int i = 0; i < xLst.Count; i++)
                {
                    if (KXEngine.EvaluateCondition(xLst[i].V11))
                    {
                        AddSlope1(xLst[i]);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Measures the slope between the points named by V1 and V2. It then draws either a
        /// triangle symbol with two numbers, when V9 is "SideSlope", or a single text label set
        /// along the line.
        /// </summary>
        private static bool AddSlope1(KXDwgDetails xDwgDetail)
        {
            try
            {
                bool Slope1Top = false, Slope1Bot = false, Slope1Right = false;
                bool Slope1Left = false;

                gFont mSlopeFont = gFonts.GetByName(xDwgDetail.xID, "KX-Side-Slope");

                KXPoint P1, P2;
                // If either point number fails to resolve, the method returns false and draws
                // nothing.
                if (!KXCS.GetPointFromNo(xDwgDetail.V1, out P1)) { return false; }
                if (!KXCS.GetPointFromNo(xDwgDetail.V2, out P2)) { return false; }

                gPoint pt1 = new gPoint(P1.OS, P1.Z);
                gPoint pt2 = new gPoint(P2.OS, P2.Z);
                gPoint ptBH = new gPoint();
                gPoint ptGN = new gPoint();
                gPoint ptYN = new gPoint();
                gPoint ptText = new gPoint();

                // The points are swapped so that pt1 is always the higher one, which the direction
                // tests below rely on.
                if (pt2.y > pt1.y)
                {
                    gPoint ptT = new gPoint(pt1.x, pt1.y);
                    pt1 = new gPoint(pt2.x, pt2.y);
                    pt2 = new gPoint(ptT.x, ptT.y);
                }

                // Vertical lines return before the division below and produce no label.
                if (Math.Abs(pt1.x - pt2.x) < 0.00001) { return true; }
                // dx is the horizontal run per unit of rise. The pair is then scaled so the
                // smaller side equals 1: dy holds the horizontal part and fs the vertical part.
                // Example: a run of 3 over a rise of 1 gives dy 3 and fs 1. A run of 1 over a rise
                // of 4 gives dx 0.25, so fs becomes 4 and dy becomes 1.
                double dx = Math.Abs((pt1.x - pt2.x) / (pt1.y - pt2.y));
                double dy = dx, fs = 1;
                if (dy < 1)
                {
                    fs = 1 / dy;
                    dy = 1;
                }

                int mColor = -16777216;
                if (mSlopeFont != null)
                {
                    mColor = mSlopeFont.Color;
                }

                // V10 sets where the symbol sits. "-1" places it below the line, "1" above and "0"
                // on it. Any other value leaves ptCent at the midpoint and the other points as
                // newly constructed.
                if (xDwgDetail.V9 == "SideSlope")
                {
                    gPoint ptCent = new gPoint((pt1.x + pt2.x) / 2, (pt1.y + pt2.y) / 2);
                    double hor = 0.2;

                    if (mSlopeFont != null)
                    {
                        hor = mSlopeFont.Size;
                    }

                    // Only this case rounds hor/mHS and hor/mVS to three decimals. Example: with
                    // hor 0.2 and mHS 1, the centre shifts 0.4 to the left.
                    if (xDwgDetail.V10 == "-1")
                    { //Below line
                        if (pt1.x > pt2.x)
                        { // Slope towards Bot right side
                            Slope1Bot = true;
                            ptCent.x = ptCent.x - 2 * Math.Round(hor / mHS, 3);
                            ptCent.y = ptCent.y + 2 * Math.Round(hor / mVS, 3);

                            ptYN.x = ptCent.x;
                            ptYN.y = ptCent.y - 2 * Math.Round(hor / mVS, 3);

                            ptGN.x = ptCent.x + 2 * Math.Round(hor / mHS, 3);
                            ptGN.y = ptCent.y;

                            ptBH.x = ptCent.x;
                            ptBH.y = ptCent.y + 0.1 * Math.Round(hor / mVS, 3);

                            ptText.x = ptCent.x - 0.2 * Math.Round(hor / mHS, 3);
                            ptText.y = ptCent.y;
                        }
                        else
                        { // Slope towards Top right
                            Slope1Top = true;
                            ptCent.x = ptCent.x - 2 * Math.Round(hor / mHS, 3);
                            ptCent.y = ptCent.y - 2 * Math.Round(hor / mVS, 3);

                            ptYN.x = ptCent.x;
                            ptYN.y = ptCent.y + 2 * Math.Round(hor / mVS, 3);

                            ptGN.x = ptCent.x + 2 * Math.Round(hor / mHS, 3);
                            ptGN.y = ptCent.y;

                            ptBH.x = ptCent.x;
                            ptBH.y = ptCent.y - 0.1 * Math.Round(hor / mVS, 3);

                            ptText.x = ptCent.x - 0.2 * Math.Round(hor / mHS, 3);
                            ptText.y = ptCent.y;
                        }
                    }
                    else if (xDwgDetail.V10 == "1")
                    {//Above line
                        if (pt1.x > pt2.x)
                        { // Slope towards Bot right side
                            // Only the "-1" and "1" cases set one of the four flags. The "0" case
                            // therefore keeps the font's own alignment for both numbers.
                            Slope1Left = true;
                            ptCent.x = ptCent.x + 2 * hor / mHS;
                            ptCent.y = ptCent.y - 2 * hor / mVS;

                            ptYN.x = ptCent.x;
                            ptYN.y = ptCent.y + 2 * hor / mVS;

                            ptGN.x = ptCent.x - 2 * hor / mHS;
                            ptGN.y = ptCent.y;

                            ptBH.x = ptCent.x;
                            ptBH.y = ptCent.y - 0.1 * hor / mVS;

                            ptText.x = ptCent.x + 0.2 * hor / mHS;
                            ptText.y = ptCent.y;
                        }
                        else
                        { // Slope towards Top right
                            Slope1Right = true;
                            ptCent.x = ptCent.x + 2 * hor / mHS;
                            ptCent.y = ptCent.y + 2 * hor / mVS;

                            ptYN.x = ptCent.x;
                            ptYN.y = ptCent.y - 2 * hor / mVS;

                            ptGN.x = ptCent.x - 2 * hor / mHS;
                            ptGN.y = ptCent.y;

                            ptBH.x = ptCent.x;
                            ptBH.y = ptCent.y + 0.1 * hor / mVS;

                            ptText.x = ptCent.x + 0.2 * hor / mHS;
                            ptText.y = ptCent.y;
                        }
                    }
                    else if (xDwgDetail.V10 == "0")
                    {//On the line
                        if (pt1.x > pt2.x)
                        { // Slope towards Bot right side
                            ptCent.x = ptCent.x - 2 * hor / mHS;
                            ptCent.y = ptCent.y + 2 * hor / mVS;

                            ptYN.x = ptCent.x;
                            ptYN.y = ptCent.y - 2 * hor / mHS;

                            ptGN.x = ptCent.x + 2 * hor / mHS;
                            ptGN.y = ptCent.y;

                            ptBH.x = ptCent.x;
                            ptBH.y = ptCent.y + 0.5 * hor / mVS;

                            ptText.x = ptCent.x - 1 * hor / mHS;
                            ptText.y = ptCent.y - 2 * hor / mVS;
                        }
                        else
                        { // Slope towards Top right
                            ptCent.x = ptCent.x + 2 * hor / mHS;
                            ptCent.y = ptCent.y + 2 * hor / mVS;

                            ptYN.x = ptCent.x;
                            ptYN.y = ptCent.y - 2 * hor / mVS;

                            ptGN.x = ptCent.x - 2 * hor / mHS;
                            ptGN.y = ptCent.y;

                            ptBH.x = ptCent.x - 2 * hor / mHS;
                            ptBH.y = ptCent.y + 0.5 * hor / mVS;

                            ptText.x = ptCent.x + 0.5 * hor / mHS;
                            ptText.y = ptCent.y - 2 * hor / mVS;
                        }
                    }

                    // The two legs of the triangle run from ptCent: vertically to ptYN and
                    // horizontally to ptGN.
                    xDrawLine(ptCent, ptYN, mColor, mHS, mVS, "SOLID", "LW_20");
                    xDrawLine(ptCent, ptGN, mColor, mHS, mVS, "SOLID", "LW_20");

                    // The font object is changed in place, so its alignment is saved here and
                    // restored at the end of the branch.
                    string mOrientation = mSlopeFont.HorAln;
                    string mOrientationVer = mSlopeFont.VerAln;

                    // These alignments apply only to the first number (dy), drawn at ptBH.
                    if (Slope1Top)
                    {
                        mSlopeFont.HorAln = "Left";
                        mSlopeFont.VerAln = "Top";
                    }
                    if (Slope1Left)
                    {
                        mSlopeFont.HorAln = "Right";
                        mSlopeFont.VerAln = "Top";
                    }
                    if (Slope1Right)
                    {
                        mSlopeFont.HorAln = "Right";
                        mSlopeFont.VerAln = "Bot";
                    }
                    if (Slope1Bot)
                    {
                        mSlopeFont.HorAln = "Left";
                        mSlopeFont.VerAln = "Bot";
                    }
                    // While the value 1 is drawn, the precision is forced to "0", and the saved
                    // precision is put back afterwards.
                    string Precision = mSlopeFont.Precision;
                    if (dy == 1)
                    {
                        mSlopeFont.Precision = "0";
                    }

                    xDrawText2(dy.ToString(), ptBH, mSlopeFont, mColor, mHS, mVS);

                    if (dy == 1)
                    {
                        mSlopeFont.Precision = Precision;
                    }

                    // The second number (fs), drawn at ptText, takes the opposite alignment in
                    // each flagged case.
                    if (Slope1Top)
                    {
                        mSlopeFont.HorAln = "Right";
                        mSlopeFont.VerAln = "Bot";
                    }

                    if (Slope1Left)
                    {
                        mSlopeFont.HorAln = "Left";
                        mSlopeFont.VerAln = "Bot";
                    }

                    if (Slope1Right)
                    {
                        mSlopeFont.HorAln = "Left";
                        mSlopeFont.VerAln = "Top";
                    }

                    if (Slope1Bot)
                    {
                        mSlopeFont.HorAln = "Right";
                        mSlopeFont.VerAln = "Top";
                    }

                    if (fs == 1)
                    {
                        mSlopeFont.Precision = "0";
                    }

                    xDrawText2(fs.ToString(), ptText, mSlopeFont, mColor, mHS, mVS);

                    if (fs == 1)
                    {
                        mSlopeFont.Precision = Precision;
                    }

                    mSlopeFont.HorAln = mOrientation;
                    mSlopeFont.VerAln = mOrientationVer;

                }
                else
                {
                    // Formats whichever of dy and fs is not 1, using the font precision as a
                    // custom format string. For example, "0.0" applied to 2.5 gives "2.5". At
                    // exactly 45 degrees both are 1 and the second assignment wins.
                    string mTextSlope = "";

                    if (dy == 1)
                    {
                        mTextSlope = string.Format("{0:" + mSlopeFont.Precision + "}", Math.Abs(fs));
                    }
                    if (fs == 1)
                    {
                        mTextSlope = string.Format("{0:" + mSlopeFont.Precision + "}", Math.Abs(dy));
                    }

                    if (xDwgDetail.V9 == "Slope1InHor")
                    {

                        // Example: a rise of 4 over a run of 1 reads "Slope 4 (V) In 1 (H)", and a
                        // rise of 1 over a run of 3 reads "Slope 1 (V) In 3 (H)".
                        if (dy == 1)
                        {
                            mTextSlope = "Slope " + Convert.ToString(mTextSlope) + " (V) In 1 (H)";
                        }
                        else if (fs == 1)
                        {
                            mTextSlope = "Slope 1 (V) In " + Convert.ToString(mTextSlope) + " (H)";
                        }
                    }
                    else if (xDwgDetail.V9 == "SlopeDegrees")
                    {
                        // The angle is taken from the horizontal and overwrites dx. Example: dx 1
                        // gives 45, and dx 3 gives about 18.43, printed as "18.4deg" with
                        // precision "0.0".
                        dx = 180 * Math.Atan(1 / dx) / Math.PI;
                        mTextSlope = string.Format("{0:" + mSlopeFont.Precision + "}", dx) + "deg";
                    }
                    else
                    {
                        // The default wording is a ratio such as "4 V :  1 H" or "1 V : 3 H".
                        if (dy == 1)
                        {
                            mTextSlope = Convert.ToString(mTextSlope) + " V :  1 H";
                        }
                        else if (fs == 1)
                        {
                            mTextSlope = "1 V : " + Convert.ToString(mTextSlope) + " H";
                        }
                    }

                    // The label is centred on the midpoint of the two points.
                    gPoint ptLoc = new gPoint((pt1.x + pt2.x) / 2, (pt1.y + pt2.y) / 2);

                    double mLabelAngle = mSlopeFont.Oritentation;

                    if (Math.Abs(pt1.x - pt2.x) < 0.00001)
                    {
                        mSlopeFont.Oritentation = 90;
                    }
                    else if (pt1.x != pt2.x)
                    {
                        // The text angle follows the line on paper, so the rise is scaled by mVS
                        // and the run by mHS. Example: a rise of 1, a run of 2, mVS 2 and mHS 1
                        // give atan(2/2), which is 45 degrees. The result always lies between -90
                        // and 90.
                        mSlopeFont.Oritentation = (180 * Math.Atan(((pt1.y - pt2.y) * mVS) / ((pt1.x - pt2.x) * mHS))) / Math.PI;
                    }

                    xDrawText2(mTextSlope, ptLoc, mSlopeFont, mColor, mHS, mVS);
                    // The font's own orientation is restored so later users of the object see it
                    // unchanged.
                    mSlopeFont.Oritentation = mLabelAngle;
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region Data Blocks
        /// <summary>
        /// Draws each data block defined by mTypeDwgDetails1 rows whose xItem is "DataBlock". Each
        /// distinct V1 is one block, and blocks are drawn in first-seen order.
        /// </summary>
        private static bool AddDataBlock()
        {
            try
            {
                //BlockNo->Dwg ItemName-> Data,Col,Row,Content,Merge

                List<KXDwgDetails1> xItemDwgDetails1 = mTypeDwgDetails1.FindAll(p => p.xItem == "DataBlock");
                if (xItemDwgDetails1.Count == 0) { return true; }

                List<string> DBNo = xItemDwgDetails1.Select(p => p.V1).Distinct().ToList();

                for (int i = 0; i < DBNo.Count; i++)
                {
                    // The worker's result is ignored, so one failing block does not stop the
                    // others.
                    AddDataBlock1(xItemDwgDetails1, DBNo[i]);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Builds one block from its rows. "Data" rows give cell positions (V3 as the row, V4 as
        /// the column), and other V2 keys carry settings in V3. It then places the grid, optionally
        /// draws its lines, and writes the cell texts.
        /// </summary>
        private static bool AddDataBlock1(List<KXDwgDetails1> xItemDwgDetails1, string BlockName)
        {
            try
            {
                //BlockNo->Dwg ItemName-> Data,Col,Row,Content,Merge
                List<KXDwgDetails1> mDets = xItemDwgDetails1.FindAll(p => p.V1 == BlockName);

                // Size is the highest index plus one. Example: a top column of 2 and a top row of
                // 4 give 3 columns and 5 rows. A block with no "Data" rows makes Max throw, and
                // the method returns false.
                int mColumns = mDets.FindAll(p => p.V2 == "Data").Select(p => Convert.ToInt32(p.V4)).Max() + 1;
                int mRows = mDets.FindAll(p => p.V2 == "Data").Select(p => Convert.ToInt32(p.V3)).Max() + 1;

                // These defaults apply when no matching setting rows exist.
                double dX = 0, dY = 0, CellH = 1, CellW = 1;
                bool ShowGrid = false;
                string BorderCorner = "", BlockCorner = "";

                gFont mFont = new gFont();

                // If a key appears more than once, the later row overwrites the earlier one.
                for (int i = 0; i < mDets.Count; i++)
                {
                    if (mDets[i].V2 == "dX")
                    {
                        dX = Convert.ToDouble(mDets[i].V3);
                    }
                    else if (mDets[i].V2 == "dY")
                    {
                        dY = Convert.ToDouble(mDets[i].V3);
                    }
                    else if (mDets[i].V2 == "RowH")
                    {
                        CellH = Convert.ToDouble(mDets[i].V3);
                    }
                    else if (mDets[i].V2 == "ColW")
                    {
                        CellW = Convert.ToDouble(mDets[i].V3);
                    }
                    else if (mDets[i].V2 == "Border Corner")
                    {
                        BorderCorner = mDets[i].V3;
                    }
                    else if (mDets[i].V2 == "Block Corner")
                    {
                        BlockCorner = mDets[i].V3;
                    }
                    else if (mDets[i].V2 == "ShowGrid")
                    {
                        // Any ShowGrid value other than "1" leaves the grid off.
                        if (mDets[i].V3 == "1")
                        {
                            ShowGrid = true;
                        }
                    }
                    else if (mDets[i].V2 == "FontID")
                    {
                        // This replaces the default font with whatever the lookup returns. A null
                        // is handled by the text method's fallback.
                        mFont = gFonts.GetByName(mDets[i].V3, "KX-Data Block Area");
                    }
                }

                gPoint PI = new gPoint(mMinX, mMinY);
                // As an out argument, PI is always reassigned by CalInsPtForDataBlock, so its
                // initial value is never used.
                CalInsPtForDataBlock(mRows, mColumns, dX, dY, CellH, CellW, BorderCorner, BlockCorner, out PI, 0); //Boundary

                if (ShowGrid)
                {
                    DrawGrid(PI, mRows, mColumns, CellH, CellW, mFont, false);
                }

                // Text is drawn after the grid so it sits over the grid lines.
                DrawDataBlockText(PI, BlockName, CellH, CellW, mRows, mFont);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes each "Data" cell at its cell centre, with row 0 at the top. Example: PI (10,20),
        /// CellW 2, CellH 1 and Rows 3, with row 0 and column 1, give x = 10 + 2 + 1 = 13 and y =
        /// 20 + 2 + 0.5 = 22.5.
        /// </summary>
        private static bool DrawDataBlockText(gPoint PI, string BlockName, double CellH, double CellW, int Rows, gFont xFont)
        {
            try
            {
                //BlockNo->Dwg ItemName-> Data,Col,Row,Content,Merge
                gPoint PI1 = new gPoint();
                // The rows are filtered again from the shared list, selecting this block's "Data"
                // rows only.
                List<KXDwgDetails1> mDets = mTypeDwgDetails1.FindAll(p => p.xItem == "DataBlock" && p.V1 == BlockName && p.V2 == "Data");

                if (mDets == null)
                {
                    return true;
                }

                // This fallback font is used when the block named no font or its lookup returned
                // null.
                if (xFont == null)
                {
                    xFont = new gFont("1", "-", 0.2, 90, 0, 0, "0.0", "Bot Left", "Bot Left", 6, "-", "-", "-", ":");
                }

                int mColor = xFont.Color;

                for (int i = 0; i < mDets.Count; i++)
                {
                    PI1.x = PI.x + Convert.ToInt32(mDets[i].V4) * CellW + CellW / 2;
                    PI1.y = PI.y + (Rows - Convert.ToInt32(mDets[i].V3) - 1) * CellH + CellH / 2;

                    string Txt;
                    // A "TotalRow" cell sums every cell in its own row, itself included, whose
                    // resolved value parses as a number. Text that does not parse is skipped.
                    if (mDets[i].V6 == "TotalRow")
                    {
                        string Row = mDets[i].V3;
                        double total = 0;

                        for (int j = 0; j < mDets.Count; j++)
                        {
                            if (mDets[j].V3 == Row)
                            {
                                string Val = GetDataBlockCellValue(mDets[j].V6, mDets[j].V5, xFont);
                                double dVal;
                                if (Double.TryParse(Val, out dVal))
                                {
                                    total += Convert.ToDouble(Val);
                                }
                            }
                        }
                        Txt = Convert.ToString(total);
                    }
                    else if (mDets[i].V6 == "TotalCol")
                    {
                        string Column = mDets[i].V4;
                        double total = 0;

                        for (int j = 0; j < mDets.Count; j++)
                        {
                            double dVal;
                            if (mDets[j].V4 == Column)
                            {
                                if (Double.TryParse(GetDataBlockCellValue(mDets[j].V6, mDets[j].V5, xFont), out dVal))
                                {
                                    total += dVal;
                                }
                            }
                        }
                        Txt = Convert.ToString(total);
                    }
                    else
                    {
                        Txt = GetDataBlockCellValue(mDets[i].V6, mDets[i].V5, xFont);
                    }

                    // Commas split the text into stacked lines, each CellH/(n+1) apart. Example: 3
                    // lines in a cell of height 1 give a step of 0.25, placing the lines at 0.125,
                    // -0.125 and -0.375 from the centre.
                    string[] TxtMultiLines = Txt.Split(',');
                    if (TxtMultiLines.Length == 1)
                    {
                        // This passes 1 and 1 where the other drawing calls pass mHS and mVS.
                        xDrawText2(Txt, PI1, xFont, mColor, 1, 1);
                    }
                    else
                    {
                        double ht = CellH / (TxtMultiLines.Length + 1);
                        PI1.y = PI1.y + ht * TxtMultiLines.Length / 2;
                        for (int k = 0; k < TxtMultiLines.Length; k++)
                        {
                            PI1.y = PI1.y - ht;
                            xDrawText2(TxtMultiLines[k], PI1, xFont, mColor, 1, 1);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion
    }
}
