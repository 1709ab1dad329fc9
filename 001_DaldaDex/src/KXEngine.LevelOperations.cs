/*
 * Builds and edits the levels of one cross-section, held as points in the shared list
 * KXCS.CS.mPoints and grouped by their LvNo. Each public External method first sets the shared
 * field mCH from its chainage argument. It then evaluates an optional condition, resolves its text
 * parameters through GetParametervalue and calls an internal Single helper. The helpers read lines
 * through KXCS.GetPointsForLineNo1, compute new points (extend, copy, trim, merge, slope-extend),
 * write them back into mPoints and usually call KXCS.SortLR. New points take their CH from mCH, so
 * a helper called directly uses whatever chainage was set last. Every method catches exceptions
 * and reports them as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DrareRel;

namespace DaldaDex
{
    public static partial class KXEngine
    {
        /// <summary>
        /// Reads both source lines and hands them, with P1, xOut and xCH, to KXTunnel.xMixSingle,
        /// which produces P0 as line NewLineNo. It returns false without touching mPoints when
        /// either source is unreadable or empty. It does not set mCH; the chainage reaches
        /// xMixSingle only through xCH.
        /// </summary>
        internal static bool LoopMixSingle(double xCH, KXPoint P1, int LineNo1, int LineNo2, int NewLineNo, bool xOut)
        {
            try
            {
                List<KXPoint> P2 = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(LineNo1, out P2)) { return false; }
                if (P2.Count == 0) { return false; }
                List<KXPoint> lRef2 = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(LineNo2, out lRef2)) { return false; }
                if (lRef2.Count == 0) { return false; }
                List<KXPoint> P0 = new List<KXPoint>();
                KXTunnel.xMixSingle(xCH, P2, lRef2, xOut, P1, NewLineNo, out P0);
                // The old points of NewLineNo are removed only after P0 has been produced, so the
                // inputs are read before the target is cleared. The match compares LvNo as text.
                KXCS.CS.mPoints.RemoveAll(p => p.LvNo.ToString() == NewLineNo.ToString());
                KXCS.CS.mPoints.AddRange(P0);
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Each comma-separated piece of CrossChOffSet is added on its own, so "2.5,-3" adds points
        /// at two offsets. The result of LevelAddSingle is not checked, so this returns true unless
        /// an exception escapes here.
        /// </summary>
        public static bool LevelAddExternal(double xCH, int LevelName, int ExtHoriOrLastSlope, string CrossChOffSet, string xCondName)
        {
            try
            {
                mCH = xCH;
                // A non-blank condition that evaluates false skips the work but still returns
                // true, so the caller sees a skip as success; the other External methods follow
                // the same rule.
                if (xCondName.Trim() != "") { if (!EvaluateCondition(xCondName)) { return true; } }
                string[] ccOffset = CrossChOffSet.Split(',');
                for (int i = 0; i < ccOffset.Length; i++)
                {
                    LevelAddSingle(LevelName, ExtHoriOrLastSlope, ccOffset[i]);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Adds one point to a level at a given offset. Inside the line's span the point takes the
        /// level found on the line; outside it, the end is extended. The line must have points and
        /// pass xChkLR.
        /// </summary>
        internal static bool LevelAddSingle(int LevelName, int ExtHoriOrLastSlope, string CrossChOffSet)
        {
            try
            {
                int lineNo = Convert.ToInt32(LevelName);
                List<KXPoint> lLinePoints = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(lineNo, out lLinePoints)) { return false; }
                if (lLinePoints.Count == 0) { return false; }
                if (!xChkLR(lLinePoints)) { return false; }
                // The offset may be a parameter name or a number, whichever GetParametervalue
                // accepts.
                double OS = GetParametervalue(CrossChOffSet);
                KXPoint Z2 = new KXPoint(0, OS, 0);
                // When a point is found on the line, its Z is stored rounded to 4 decimals. It is
                // skipped if the line already holds a point with exactly the same OS; the
                // comparison is exact double equality.
                if (KXCS.GetPointOnLevelForOS(lineNo, 0, OS, out Z2, true))
                {
                    if (KXCS.CS.mPoints.Find(p => p.OS == OS && p.LvNo == lineNo) == null)
                    {
                        KXCS.CS.mPoints.Add(new KXPoint(lineNo, 0, true, 0, "0", "", OS, mCH, Math.Round(Z2.Z, 4), OS, mCH));
                    }
                }
                else
                {
                    // The ends are taken in SeqNo order, and the first and last points in that
                    // order are compared with OS as the left and right ends.
                    lLinePoints = lLinePoints.OrderBy(p => p.SeqNo).ToList();
                    // Horizontal extension is used when ExtHoriOrLastSlope is 1 or the line has a
                    // single point: the new point copies the Z of the nearer end. For example, an
                    // end at OS 10 with Z 52.3 gives Z 52.3 at OS 14.
                    if ((ExtHoriOrLastSlope == 1) || (lLinePoints.Count < 2))
                    {
                        if (OS < lLinePoints[0].OS)
                        {
                            KXCS.CS.mPoints.Add(new KXPoint(lineNo, 0, true, 0, "0", "", OS, mCH, Math.Round(lLinePoints[0].Z, 4), OS, mCH));
                        }
                        if (OS > lLinePoints[lLinePoints.Count - 1].OS)
                        {
                            KXCS.CS.mPoints.Add(new KXPoint(lineNo, 0, true, 0, "0", "", OS, mCH, Math.Round(lLinePoints[lLinePoints.Count - 1].Z, 4), OS, mCH));
                        }
                    }
                    else
                    {
                        // Otherwise the slope of the first two points is carried on. For example,
                        // (OS 2, Z 10) and (OS 5, Z 11.5) give slope 0.5. At OS 0, dif is -2, so
                        // rL = 10 + 0.5 × -2 = 9.
                        if (OS < lLinePoints[0].OS)
                        {
                            double dif = OS - lLinePoints[0].OS;
                            double slp = (lLinePoints[0].Z - lLinePoints[1].Z) / (lLinePoints[0].OS - lLinePoints[1].OS);
                            double rL = lLinePoints[0].Z + (slp * dif);
                            KXCS.CS.mPoints.Add(new KXPoint(lineNo, 0, true, 0, "0", "", OS, mCH, Math.Round(rL, 4), OS, mCH));
                        }
                        // Same rule on the last two points. For example, (5, 11.5) and (8, 13)
                        // give slope 0.5. At OS 10, dif is 2, so rL = 14.
                        if (OS > lLinePoints[lLinePoints.Count - 1].OS)
                        {
                            double dif = OS - lLinePoints[lLinePoints.Count - 1].OS;
                            double slp = (lLinePoints[lLinePoints.Count - 1].Z - lLinePoints[lLinePoints.Count - 2].Z) / (lLinePoints[lLinePoints.Count - 1].OS - lLinePoints[lLinePoints.Count - 2].OS);
                            double rL = lLinePoints[lLinePoints.Count - 1].Z + (slp * dif);
                            KXCS.CS.mPoints.Add(new KXPoint(lineNo, 0, true, 0, "0", "", OS, mCH, Math.Round(rL, 4), OS, mCH));
                        }
                    }
                }
                // Sorting runs on every successful path, including when no point was added, for
                // example an OS inside the span for which no point was found.
                KXCS.SortLR(lineNo);
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// The offsets dX and dY are resolved and the copy runs with style "Always", so an empty
        /// source also clears the target line.
        /// </summary>
        public static bool LevelCopyExternal(double xCH, int LevelNoEx, int LevelNoNew, string dX, string dY, string xCondName)
        {
            try
            {
                mCH = xCH;
                if (xCondName.Trim() != "") { if (!EvaluateCondition(xCondName)) { return true; } }
                double fX = 0, fY = 0;
                fY = GetParametervalue(dY);
                fX = GetParametervalue(dX);
                if (!LevelCopySingle(LevelNoEx, LevelNoNew, fX, fY, "Always"))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Writes a copy of line LNo as LNoNew, shifted by DX in offset and DY in level. For
        /// example, a point at OS 3.5, Z 100 with DX 2 and DY -0.5 becomes OS 5.5, Z 99.5.
        /// </summary>
        internal static bool LevelCopySingle(int LNo, int LNoNew, double DX, double DY, string CopyStyle)
        {
            try
            {
                List<KXPoint> lLinePoints = new List<KXPoint>();
                List<KXPoint> lNewPoints = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(LNo, out lLinePoints)) { return false; }
                // With "Always", an empty source deletes the target so that no older copy remains.
                // Other styles leave the target as it is. Both cases return false.
                if (lLinePoints.Count == 0) { if (CopyStyle == "Always") { KXCS.DeleteLine(LNoNew); } return false; }
                for (int i = 0; i < lLinePoints.Count; i++)
                {
                    // New point objects are built with CH from mCH, so later deletions on either
                    // line do not affect them.
                    lNewPoints.Add(new KXPoint(LNoNew, 0, true, 0, "0", "", lLinePoints[i].OS + DX, mCH, lLinePoints[i].Z + DY, lLinePoints[i].OS + DX, mCH));
                }
                // The target is deleted only after the new list is built, which lets LNoNew equal
                // LNo. The copy is added in source order without SortLR.
                KXCS.DeleteLine(LNoNew);
                KXCS.CS.mPoints.AddRange(lNewPoints);
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Trims a level at a distance beyond the outer edge of a toe level. A toe line that is
        /// missing or empty returns true and leaves everything unchanged.
        /// </summary>
        internal static bool LevelTrimToeSingle(int LevelToBeTrimed, string TrimStyle, int ToeLevel, string EdgDist)
        {
            try
            {
                double tOS = 0;
                List<KXPoint> lLinePoints = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(ToeLevel, out lLinePoints)) { return true; }
                lLinePoints = lLinePoints.OrderBy(p => p.OS).ToList();
                if (lLinePoints.Count == 0) { return true; }
                double Dist = GetParametervalue(EdgDist);
                // Only the first four characters are tested: "Left…" trims at the toe's leftmost
                // OS minus Dist, and any other style trims at the rightmost OS plus Dist. For
                // example, a toe from -8 to 12 with Dist 1.5 gives -9.5 for Left and 13.5
                // otherwise. A style shorter than four characters throws and ends in false.
                if (TrimStyle.Substring(0, 4) == "Left") { tOS = lLinePoints[0].OS - Dist; }
                else { tOS = lLinePoints[lLinePoints.Count - 1].OS + Dist; }
                // The result of PLSeqTrimEdgeSingle is not checked.
                PLSeqTrimEdgeSingle(LevelToBeTrimed, TrimStyle, tOS);
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Trims a level where it crosses ToeLevel. Both lines must be readable and pass xChkLR.
        /// </summary>
        internal static bool LevelTrimIntSingle(int LevelToBeTrimed, string TrimStyle, int ToeLevel, string CutStyle)
        {
            try
            {
                List<KXPoint> P2 = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(LevelToBeTrimed, out P2)) { return false; }
                if (!xChkLR(P2)) { return false; }
                List<KXPoint> P1 = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(ToeLevel, out P1)) { return false; }
                if (!xChkLR(P1)) { return false; }
                List<KXPoint> Pt = new List<KXPoint>();
                GetIntersectionsBetPLines(P2, P1, out Pt);
                double tOS = 0, tZ = 0;
                // With no intersection nothing changes and the method still returns true.
                if (Pt.Count > 0)
                {
                    Pt = Pt.OrderBy(p => p.OS).ToList();
                    // A CutStyle starting with "o" (in any case) picks the outermost crossing on
                    // the trim side; anything else picks the one on the far side. For example,
                    // with crossings at -6, -2 and 4, Left with "o" cuts at -6, otherwise at 4.
                    // Right with "o" cuts at 4, otherwise at -6.
                    if (TrimStyle.Substring(0, 4) == "Left")
                    {
                        if (CutStyle.Substring(0, 1).ToLower() == "o") { tOS = Pt[0].OS; tZ = Pt[0].Z; }
                        else { tOS = Pt[Pt.Count - 1].OS; tZ = Pt[Pt.Count - 1].Z; }
                    }
                    else
                    {
                        if (CutStyle.Substring(0, 1).ToLower() == "o") { tOS = Pt[Pt.Count - 1].OS; tZ = Pt[Pt.Count - 1].Z; }
                        else { tOS = Pt[0].OS; tZ = Pt[0].Z; }
                    }
                    PLSeqTrimEdgeSingle(LevelToBeTrimed, TrimStyle, tOS);
                    // Close points are removed and the line is re-sorted after the trim.
                    KXCS.RemoveClosePoints(LevelToBeTrimed);
                    KXCS.SortLR(LevelToBeTrimed);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Here the resolved EdgDist is passed straight to PLSeqTrimEdgeSingle as the trim offset,
        /// rather than being measured from a toe level. Its result is returned.
        /// </summary>
        public static bool LevelTrimEdgeExternal(double xCH, int LevelToBeTrimed, string TrimStyle, string EdgDist, string xCondName)
        {
            try
            {
                mCH = xCH;
                if (xCondName.Trim() != "") { if (!EvaluateCondition(xCondName)) { return true; } }
                double Dist = 0;
                Dist = GetParametervalue(EdgDist);
                if (!PLSeqTrimEdgeSingle(LevelToBeTrimed, TrimStyle, Dist))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        public static bool LevelTrimToeExternal(double xCH, int LevelToBeTrimed, string TrimStyle, int ToeLevel, string EdgDist, string xCondName)
        {
            try
            {
                // Like the other external calls, this one sets mCH from xCH, so the condition
                // and the trim use the chainage of this call.
                mCH = xCH;
                if (xCondName.Trim() != "") { if (!EvaluateCondition(xCondName)) { return true; } }
                // This fails only when LevelTrimToeSingle throws, because a missing toe line
                // counts as success there.
                if (!LevelTrimToeSingle(LevelToBeTrimed, TrimStyle, ToeLevel, EdgDist))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Returns false when either line is unreadable or fails xChkLR; a level that never crosses
        /// the toe returns true unchanged.
        /// </summary>
        public static bool LevelTrimIntExternal(double xCH, int LevelToBeTrimed, string TrimStyle, int ToeLevel, string CutStyle, string xCondName)
        {
            try
            {
                mCH = xCH;
                if (xCondName.Trim() != "") { if (!EvaluateCondition(xCondName)) { return true; } }
                if (!LevelTrimIntSingle(LevelToBeTrimed, TrimStyle, ToeLevel, CutStyle))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        public static bool LevelMixSingleExternal(int NewLevelToCreate, int Level1, int Level2, string HighOrLow, double xCh, string xCondName)
        {
            try
            {
                mCH = xCh;
                if (xCondName.Trim() != "") { if (!EvaluateCondition(xCondName)) { return true; } }
                int HL = -1;
                // Only the exact text "High" selects 1. Any other value, including "high", selects
                // -1.
                if (HighOrLow == "High")
                {
                    HL = 1;
                }
                if (!LevelMixSingle(Level1, Level2, NewLevelToCreate, HL, 0, "Yes"))  //setting slope as low = -1  xExtend = yes
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Builds NewLineNo from LineNo and BaseLNo by keeping, over their shared span, the higher
        /// (HighLow 1) or lower (HighLow -1) of the two levels at each segment end. With xExtend
        /// "Yes" it also extends the result beyond that span.
        /// </summary>
        internal static bool LevelMixSingle(int LineNo, int BaseLNo, int NewLineNo, int HighLow, int xTypeNo, string xExtend)
        {
            try
            {
                // The target is cleared first, so every later return leaves it either rebuilt or
                // empty. For example, when both sources are empty it returns true with no points.
                KXCS.CS.mPoints.RemoveAll(p => p.LvNo.ToString() == NewLineNo.ToString());
                List<KXPoint> P2 = new List<KXPoint>();
                // The fetch results are ignored here; an empty list stands for a missing line.
                KXCS.GetPointsForLineNo1(LineNo, out P2);
                List<KXPoint> P1 = new List<KXPoint>();
                KXCS.GetPointsForLineNo1(BaseLNo, out P1);
                if (P2.Count == 0 && P1.Count == 0) { return true; }
                if (P2.Count > 0)
                {
                    if (!xChkLR(P2)) { return false; }
                }
                if (P1.Count > 0)
                {
                    if (!xChkLR(P1)) { return false; }
                }
                // With no points on LineNo and extension on, the new line is a rounded copy of the
                // base line.
                if (P2.Count == 0 && xExtend == "Yes")
                {
                    List<KXPoint> B1 = new List<KXPoint>();
                    if (!KXCS.GetPointsForLineNo1(BaseLNo, out B1))
                    {
                        return false;
                    }
                    List<KXPoint> lTarPnts1 = new List<KXPoint>();
                    for (int i = 0; i < B1.Count; i++)
                    { lTarPnts1.Add(new KXPoint(NewLineNo, xTypeNo, true, 0, "0", "0", Math.Round(B1[i].OS, 4), Math.Round(B1[i].CH, 4), Math.Round(B1[i].Z, 4), Math.Round(B1[i].Y, 4), Math.Round(B1[i].X, 4))); }
                    RemoveClosePoints(ref lTarPnts1);
                    RemoveLinearPoints(ref lTarPnts1);
                    KXCS.CS.mPoints.AddRange(lTarPnts1);
                    KXCS.SortLR(NewLineNo);
                    return true;
                }
                else if (P1.Count == 0)
                {
                    // With no base points, the new line is a rounded copy of LineNo whatever
                    // xExtend is.
                    List<KXPoint> lTarPnts1 = new List<KXPoint>();
                    for (int i = 0; i < P2.Count; i++) { lTarPnts1.Add(new KXPoint(NewLineNo, xTypeNo, true, 0, "0", "0", Math.Round(P2[i].OS, 4), Math.Round(P2[i].CH, 4), Math.Round(P2[i].Z, 4), Math.Round(P2[i].Y, 4), Math.Round(P2[i].X, 4))); }
                    RemoveClosePoints(ref lTarPnts1);
                    RemoveLinearPoints(ref lTarPnts1);
                    KXCS.CS.mPoints.AddRange(lTarPnts1);
                    KXCS.SortLR(NewLineNo);
                    return true;
                }
                double Area = 0, Length = 0;
                List<KXPoint> lTarPnts = new List<KXPoint>();
                List<gRepAreaDetails> lAreaDetails = new List<gRepAreaDetails>();
                // If the area layer cannot be computed, the method returns true with the new line
                // left empty.
                if (!gKXArea.GetAreaLayer(P2, P1, ref Area, ref Length, ref lAreaDetails)) { return true; }

                if (lAreaDetails.Count > 0)
                {
                    KXPoint p1 = new KXPoint(mCH, lAreaDetails[0].OS1, lAreaDetails[0].RL11);
                    // Multiplying the difference by HighLow makes one test serve both choices. For
                    // example, with RL11 101.2 and RL21 100.8 the difference is 0.4: HighLow 1
                    // keeps 101.2, while HighLow -1 makes it negative and switches to 100.8. Each
                    // later segment applies the same rule at its end OS2.
                    if ((lAreaDetails[0].RL11 - lAreaDetails[0].RL21) * HighLow < 0) { p1.Z = lAreaDetails[0].RL21; }
                    lTarPnts.Add(new KXPoint(NewLineNo, xTypeNo, true, 0, "0", "0", Math.Round(p1.OS, 4), mCH, Math.Round(p1.Z, 4), Math.Round(p1.OS, 4), mCH));
                    for (int i = 0; i < lAreaDetails.Count; i++)
                    {
                        KXPoint p2 = new KXPoint(mCH, lAreaDetails[i].OS2, lAreaDetails[i].RL12);
                        if ((lAreaDetails[i].RL12 - lAreaDetails[i].RL22) * HighLow < 0) { p2.Z = lAreaDetails[i].RL22; }
                        lTarPnts.Add(new KXPoint(NewLineNo, xTypeNo, true, 0, "0", "0", Math.Round(p2.OS, 4), mCH, Math.Round(p2.Z, 4), Math.Round(p2.OS, 4), mCH));
                    }
                    // The pieces beyond the span are joined on. When that step returns false, only
                    // the merged points are stored and sorted.
                    if (!LevelMixSingleAddExtention(LineNo, BaseLNo, NewLineNo, HighLow, lTarPnts, xExtend))
                    {
                        KXCS.CS.mPoints.AddRange(lTarPnts);
                        KXCS.SortLR(NewLineNo);
                    }
                }
                else
                {
                    // With no overlapping segments, the new line is LineNo's points, plus the base
                    // points when xExtend is "Yes". Near and collinear points are then thinned.
                    List<KXPoint> xTPts = new List<KXPoint>();
                    for (int i = 0; i < P2.Count; i++) { xTPts.Add(new KXPoint(NewLineNo, xTypeNo, true, 0, "0", "0", Math.Round(P2[i].OS, 4), Math.Round(P2[i].CH, 4), Math.Round(P2[i].Z, 4), Math.Round(P2[i].Y, 4), Math.Round(P2[i].X, 4))); }
                    if (xExtend == "Yes") { for (int i = 0; i < P1.Count; i++) { xTPts.Add(new KXPoint(NewLineNo, xTypeNo, true, 0, "0", "0", Math.Round(P1[i].OS, 4), Math.Round(P1[i].CH, 4), Math.Round(P1[i].Z, 4), Math.Round(P1[i].Y, 4), Math.Round(P1[i].X, 4))); } }
                    RemoveClosePoints(ref xTPts);
                    RemoveLinearPoints(ref xTPts);
                    KXCS.CS.mPoints.AddRange(xTPts);
                    KXCS.SortLR(NewLineNo);
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Extends the merged points sideways with the parts of either source line that lie beyond
        /// them, then stores the whole set as NewLineNo. It returns false without adding anything
        /// when a source line cannot be read.
        /// </summary>
        private static bool LevelMixSingleAddExtention(int LineNo1, int LineNo2, int NewLineNo, int HighLow, List<KXPoint> RetPointsLine, string xExtend)
        {
            try
            {
                List<KXPoint> P1 = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(LineNo1, out P1)) { return false; }
                List<KXPoint> P2 = new List<KXPoint>();
                if (!KXCS.GetPointsForLineNo1(LineNo2, out P2)) { return false; }

                double F1 = 0, F2 = 0;
                if (RetPointsLine.Count > 0)
                {
                    // The limits sit 0.001 outside the merged span. For example, a span from -4.5
                    // to 6.0 gives F1 = -4.501 and F2 = 6.001; rounding the joining points to 3
                    // decimals keeps that gap.
                    RetPointsLine = RetPointsLine.OrderBy(p => p.OS).ToList();
                    F1 = RetPointsLine[0].OS - 0.001;
                    F2 = RetPointsLine[RetPointsLine.Count - 1].OS + 0.001;
                }
                List<KXPoint> PtLeftPoints = new List<KXPoint>();
                // The side source is chosen by comparing the first stored points of the two lines,
                // not their sorted ends. LineNo1 is used whenever it starts further left, even
                // when xExtend is not "Yes".
                if (P1[0].OS < P2[0].OS)
                {
                    PtLeftPoints = GetPartLevelBeyondOffset1(LineNo1, F1, "Left");
                    KXPoint pout = new KXPoint(mCH, F1, 0);
                    // A joining point interpolated at F1 is added so that the extension meets the
                    // merged part.
                    if (KXFunctions.GetPointOnLevelForOS(P1, mCH, F1, out pout)) { PtLeftPoints.Add(new KXPoint(NewLineNo, 0, true, 0, "0", "", Math.Round(pout.OS, 3), mCH, Math.Round(pout.Z, 3), Math.Round(pout.OS, 3), mCH)); }
                }
                else if (xExtend == "Yes")
                {
                    PtLeftPoints = GetPartLevelBeyondOffset1(LineNo2, F1, "Left");
                    KXPoint pbase = new KXPoint(mCH, F1, 0);
                    if (KXFunctions.GetPointOnLevelForOS(P2, mCH, F1, out pbase)) { PtLeftPoints.Add(new KXPoint(NewLineNo, 0, true, 0, "0", "", Math.Round(pbase.OS, 3), mCH, Math.Round(pbase.Z, 3), Math.Round(pbase.OS, 3), mCH)); }
                }
                // GetPartLevelBeyondOffset1 may return null, and then the side is skipped.
                // Otherwise every piece is relabelled to NewLineNo before it is merged.
                if (PtLeftPoints != null)
                {
                    for (int i = 0; i < PtLeftPoints.Count; i++) { PtLeftPoints[i].LvNo = NewLineNo; }
                    RetPointsLine.AddRange(PtLeftPoints);
                }

                List<KXPoint> PtRightPoints = new List<KXPoint>();
                // The right side follows the same rule, using the last stored points and F2.
                if (P1[P1.Count - 1].OS > P2[P2.Count - 1].OS)
                {
                    PtRightPoints = GetPartLevelBeyondOffset1(LineNo1, F2, "Right");
                    KXPoint pout = new KXPoint(mCH, F2, 0);
                    if (KXFunctions.GetPointOnLevelForOS(P1, mCH, F2, out pout)) { PtRightPoints.Add(new KXPoint(NewLineNo, 0, true, 0, "0", "", Math.Round(pout.OS, 3), mCH, Math.Round(pout.Z, 3), Math.Round(pout.OS, 3), mCH)); }
                }
                else if (xExtend == "Yes")
                {
                    PtRightPoints = GetPartLevelBeyondOffset1(LineNo2, F2, "Right");
                    KXPoint pbase = new KXPoint(mCH, F2, 0);
                    if (KXFunctions.GetPointOnLevelForOS(P2, mCH, F2, out pbase)) { PtRightPoints.Add(new KXPoint(NewLineNo, 0, true, 0, "0", "", Math.Round(pbase.OS, 3), mCH, Math.Round(pbase.Z, 3), Math.Round(pbase.OS, 3), mCH)); }
                }
                if (PtRightPoints != null)
                {
                    for (int i = 0; i < PtRightPoints.Count; i++) { PtRightPoints[i].LvNo = NewLineNo; }
                    RetPointsLine.AddRange(PtRightPoints);
                }

                // Either line being empty makes the P1[0] or P2[0] access throw, which returns
                // false; the caller then stores the merged points alone.
                RemoveClosePoints(ref RetPointsLine);
                RemoveLinearPoints(ref RetPointsLine);
                KXCS.CS.mPoints.AddRange(RetPointsLine);
                KXCS.SortLR(NewLineNo);
                return true;
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// Extends LvNoToExtend from both of its ends by slopes until it meets LvNoBase. It uses
        /// the LHS slope pair on the left and the RHS pair on the right, and writes the result as
        /// LvNoNew. xCondName is not read here.
        /// </summary>
        internal static bool LevelExtendSingle(int LvNoToExtend, int LvNoBase, int LvNoNew, double xSlCutLHS, double xSlCutRHS, double xSlFillLHS, double xSlFillRHS, string xCondName, string AppendBase)
        {
            try
            {
                List<KXPoint> P2 = new List<KXPoint>();
                List<KXPoint> lTarPnts = new List<KXPoint>();
                List<KXPoint> P1 = new List<KXPoint>();
                KXCS.GetPointsForLineNo1(LvNoBase, out P1);
                KXCS.GetPointsForLineNo1(LvNoToExtend, out P2);
                // When both lines are empty, the new line is deleted and the method returns true.
                if (P2.Count == 0 && P1.Count == 0) { KXCS.DeleteLine(LvNoNew); return true; }
                if (!xChkLR(P2))
                {
                    return false;
                }
                if (!xChkLR(P1))
                {
                    return false;
                }
                if (P2.Count == 0)
                {
                    // With nothing to extend, AppendBase "Yes" makes the new line a copy of the
                    // base; any other value just deletes it.
                    if (AppendBase == "Yes")
                    {
                        for (int i = 0; i < P1.Count; i++)
                        {
                            lTarPnts.Add(new KXPoint(LvNoNew, 0, true, 0, "0", "0", P1[i].OS, P1[i].CH, P1[i].Z, P1[i].Y, P1[i].X));
                        }
                        RemoveClosePoints(ref lTarPnts);
                        RemoveLinearPoints(ref lTarPnts);
                        KXCS.DeleteLine(LvNoNew);
                        KXCS.CS.mPoints.AddRange(lTarPnts);
                        KXCS.SortLR(LvNoNew);
                        return true;
                    }
                    KXCS.DeleteLine(LvNoNew);
                    return true;
                }
                else if (P1.Count == 0)
                {
                    // With no base, the new line is a plain copy of LvNoToExtend, added without
                    // SortLR.
                    for (int i = 0; i < P2.Count; i++)
                    {
                        lTarPnts.Add(new KXPoint(LvNoNew, 0, true, 0, "0", "0", P2[i].OS, P2[i].CH, P2[i].Z, P2[i].Y, P2[i].X));
                    }
                    RemoveClosePoints(ref lTarPnts);
                    RemoveLinearPoints(ref lTarPnts);
                    KXCS.DeleteLine(LvNoNew);
                    KXCS.CS.mPoints.AddRange(lTarPnts);
                    return true;
                }

                // The old new line is cleared before any piece is added, so the parts added below
                // do not stack on earlier results.
                KXCS.DeleteLine(LvNoNew);
                // Sorting by OS makes P2[0] the left end and the last point the right end for the
                // two slope searches.
                P2 = P2.OrderBy(p => p.OS).ToList();
                KXPoint P21 = P2[0];
                KXPoint p1cut = new KXPoint();
                // The direction argument is -1 for the search from the left end and 1 for the
                // search from the right end.
                bool ResCut = GetSlopeIntForLevelExtendSingle(P21, P1, LvNoBase, xSlFillLHS, xSlCutLHS, -1, out p1cut);
                KXPoint P22 = P2[P2.Count - 1];
                KXPoint p2cut = new KXPoint();
                bool ResFill = GetSlopeIntForLevelExtendSingle(P22, P1, LvNoBase, xSlFillRHS, xSlCutRHS, 1, out p2cut);

                List<KXPoint> GetPartLevel1 = new List<KXPoint>();
                List<KXPoint> GetPartLevel2 = new List<KXPoint>();
                // When AppendBase is "No", only the two slope meeting points are added. Each is
                // added only when its search succeeded.
                if (AppendBase == "No")
                {
                    p2cut.CH = mCH; p2cut.PktFlag = 1; p2cut.LvNo = LvNoNew; p2cut.Status = true; p2cut.Code = ""; p2cut.PtNo = "0";
                    p1cut.CH = mCH; p1cut.PktFlag = 1; p1cut.LvNo = LvNoNew; p1cut.Status = true; p1cut.Code = ""; p1cut.PtNo = "0";
                    if (ResFill) { KXCS.CS.mPoints.Add(p2cut); }
                    if (ResCut) { KXCS.CS.mPoints.Add(p1cut); }
                }
                else
                {
                    // For any AppendBase other than "No", the base line beyond each found meeting
                    // point is taken as the continuation of the new line.
                    if (ResCut)
                    {
                        double cut = p1cut.OS;
                        // Takes the part of the base lying left of the left meeting point's offset
                        // and relabels it to LvNoNew.
                        GetPartLevel1 = GetPartLevelBeyondOffset1(LvNoBase, cut, "Left");
                        if (GetPartLevel1 != null)
                        {
                            for (int i = 0; i < GetPartLevel1.Count; i++) { GetPartLevel1[i].LvNo = LvNoNew; }
                            KXCS.CS.mPoints.AddRange(GetPartLevel1);
                            KXCS.SortLR(LvNoBase);
                        }
                    }
                    if (ResFill)
                    {
                        double fill = p2cut.OS;
                        // Takes the part of the base lying right of the right meeting point's
                        // offset.
                        GetPartLevel2 = GetPartLevelBeyondOffset1(LvNoBase, fill, "Right");
                        if (GetPartLevel2 != null)
                        {
                            for (int i = 0; i < GetPartLevel2.Count; i++) { GetPartLevel2[i].LvNo = LvNoNew; }
                            KXCS.CS.mPoints.AddRange(GetPartLevel2);
                            KXCS.SortLR(LvNoBase);
                        }
                    }
                }

                RemoveClosePoints(ref lTarPnts);
                RemoveLinearPoints(ref lTarPnts);


                // The points of the extended line are relabelled to LvNoNew and added, so the new
                // line holds them together with the added end pieces. SortLR then puts the new
                // line in order.
                for (int i = 0; i < P2.Count; i++) { P2[i].LvNo = LvNoNew; }
                KXCS.CS.mPoints.AddRange(P2);
                KXCS.SortLR(LvNoNew);
                return true;
            }
            catch (Exception ex) { return false; }
        }
    }
}
