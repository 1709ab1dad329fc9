/*
 * Builds the rows of values printed beneath a drawing, in one of two ways: some methods print rows
 * directly and others return points for the caller to print. Each detail record names two levels
 * in V3 and V4, and the points of each level are picked from KXCS.CS.mPoints. The two levels are
 * turned into strips by gKXArea or GetCutFillForSinglePoint. Each row is a list of gPoint whose x
 * is the offset where a value is printed and whose y is the value itself, handed to DrawBTRText or
 * returned to the caller. The static mMinY works as a cursor that moves down before each row is
 * drawn, so the order of calls sets the order of rows on the sheet.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using MiviTro.Geometry;

namespace DaldaDex
{
    public partial class KXDwg
    {
        /// <summary>
        /// For each detail, collects one height point per strip edge between the two levels and
        /// appends them all to RetPoints; the return value of the per-detail call is ignored, so
        /// whatever it produced is still appended.
        /// </summary>
        static bool GetBTRValuesForLevelHeight(List<KXDwgDetails> xDwgDetails, out List<gPoint> RetPoints)
        {
            RetPoints = new List<gPoint>();
            try
            {
                for (int ii = 0; ii < xDwgDetails.Count; ii++)
                {
                    // Remove(0, 4) drops the first four characters of V3, and the rest must equal
                    // LvNo.ToString(); for example, if the text after those four characters is 3,
                    // every point on level 3 is selected. A V3 shorter than four characters
                    // throws, and the method returns false.
                    List<KXPoint> SelLevel1 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDwgDetails[ii].V3.Remove(0, 4));
                    List<KXPoint> SelLevel2 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDwgDetails[ii].V4.Remove(0, 4));
                    // FindAll returns an empty list rather than null when nothing matches, so
                    // empty selections reach the callee, which returns no points for them.
                    if (SelLevel1 != null && SelLevel2 != null)
                    {
                        List<gPoint> TempPt;
                        GetBTRValuesForLevelHeight1(SelLevel1, SelLevel2, out TempPt);
                        RetPoints.AddRange(TempPt);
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
        /// Turns two level selections into height points, one at the start offset of each strip
        /// plus one at the end of the last strip, so N strips give N+1 points.
        /// </summary>
        static bool GetBTRValuesForLevelHeight1(
            List<KXPoint> SelLevel1, List<KXPoint> SelLevel2,
            out List<gPoint> RetPoints)
        {
            RetPoints = new List<gPoint>();
            try
            {
                double HCut = 0, HFill = 0;
                List<gRepAreaDetails> xRepAreaDetails = new List<gRepAreaDetails>();

                // An empty level returns true with an empty list, so the caller appends nothing
                // for this detail.
                if (SelLevel1.Count == 0) return true;
                if (SelLevel2.Count == 0) return true;



                // A level with a single point cannot form strips, so the single-point routine
                // builds the strip data instead; either level having one point takes this path.
                if (SelLevel1.Count == 1)
                {
                    if (!GetCutFillForSinglePoint(SelLevel1, SelLevel2, out xRepAreaDetails))
                        return true;
                }
                else if (SelLevel2.Count == 1)
                {
                    if (!GetCutFillForSinglePoint(SelLevel1, SelLevel2, out xRepAreaDetails))
                        return true;
                }
                else
                {
                    // A failed strip build returns true with no points rather than reporting an
                    // error.
                    if (!gKXArea.GetAreaLayerForMisc(SelLevel1, SelLevel2, ref HCut, ref HFill, ref xRepAreaDetails))
                        return true;
                }


                int k;
                // The height is RL11 minus RL21 at OS1, so a point where level 1 lies above level
                // 2 is positive; for example, RL11 100.5 and RL21 99.0 give 1.5.
                for (k = 0; k < xRepAreaDetails.Count; k++)
                {
                    double H = xRepAreaDetails[k].RL11 - xRepAreaDetails[k].RL21;
                    RetPoints.Add(new gPoint(xRepAreaDetails[k].OS1, H));
                }
                // After the loop k equals Count, so k - 1 is the last strip and its end offset OS2
                // closes the row. An empty strip list makes the index -1, which throws into the
                // catch and returns false.
                double H1 = xRepAreaDetails[k - 1].RL12 - xRepAreaDetails[k - 1].RL22;
                RetPoints.Add(new gPoint(xRepAreaDetails[k - 1].OS2, H1));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Draws the area-section rows for every detail, choosing the style-5 layout or the general
        /// layout by xStyle.
        /// </summary>
        static bool GetBTRValuesForAreaSD(List<KXDwgDetails> xDD, gFont xFont,
            int xStyle, double xBotMargin)
        {
            try
            {
                // The font is turned to orientation 90 here and is not turned back on return, so
                // later users of the same gFont see the change.
                xFont.Oritentation = 90;
                double OrgMinY = mMinY;
                for (int i = 0; i < xDD.Count; i++)
                {
                    List<KXPoint> SelLevel1 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDD[i].V3.Remove(0, 4));
                    List<KXPoint> SelLevel2 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == xDD[i].V4.Remove(0, 4));
                    // A detail with an empty level is skipped; later details are still drawn.
                    if (SelLevel1.Count == 0 || SelLevel2.Count == 0) continue;

                    // Each detail restarts from the saved mMinY, so the rows of every detail begin
                    // at the same baseline; mMinY is left wherever the last drawn detail put it.
                    mMinY = OrgMinY;
                    double HCut = 0, HFill = 0;
                    List<gRepAreaDetails> xRepAreaDetails = new List<gRepAreaDetails>();
                    // The return value of GetAreaLayer is not checked; an empty strip list is
                    // handled by the layout methods.
                    gKXArea.GetAreaLayer(SelLevel1, SelLevel2, ref HCut, ref HFill, ref xRepAreaDetails);

                    // Both layouts receive the shared mBoxFlag and mSideMargin values rather than
                    // values taken from the detail.
                    if (xStyle == 5)
                        GetBTRValuesForAreaSD5(xRepAreaDetails, xFont, mBoxFlag, mSideMargin, xBotMargin, xDD[i]);
                    else
                        GetBTRValuesForAreaSD1(xRepAreaDetails, xFont, mBoxFlag, xStyle,
                                              mSideMargin, xBotMargin, xDD[i]);

                }


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Prints the general area-section rows, each one xBotMargin below the last, in this order:
        /// Offsets, RL 1, RL 2, then style-dependent height rows, then Width, then Cut Area and
        /// Fill Area.
        /// </summary>
        static bool GetBTRValuesForAreaSD1(List<gRepAreaDetails> ASD, gFont xFont,
            bool xFlagDrawBox, int xStyle, double xSideMargin, double xBotMargin, KXDwgDetails DD)
        {
            try
            {
                double dTotalCut = 0, dTotalFill = 0;
                if (ASD == null) return true;


                // H1 and H2 are level 2 minus level 1 at the strip's two ends, and AvgH is their
                // mean, each rounded to 4 places. For example, H1 -1.5 and H2 0.5 give AvgH -0.5.
                for (int i = 0; i < ASD.Count; i++)
                {
                    ASD[i].Width = Math.Round(ASD[i].OS2 - ASD[i].OS1, 4);
                    ASD[i].H1 = Math.Round(ASD[i].RL21 - ASD[i].RL11, 4);
                    ASD[i].H2 = Math.Round(ASD[i].RL22 - ASD[i].RL12, 4);
                    ASD[i].AvgH = Math.Round((ASD[i].H1 / 2) + (ASD[i].H2 / 2), 4);
                    // The cut and fill totals are summed before zero-width strips are removed, so
                    // those strips still count toward whether the area rows are drawn.
                    dTotalCut = dTotalCut + ASD[i].ACut;
                    dTotalFill = dTotalFill + ASD[i].AFill;
                }

                // Strips narrower than 0.001 are dropped so that no duplicate offset columns are
                // printed. If every strip is dropped, ASD[0] below throws and the method returns
                // false.
                ASD.RemoveAll(p => Math.Abs(p.Width) < 0.001);



                // The offsets row holds the start of the first strip and the end of every strip,
                // so each entry has the offset as both its position and its printed value.
                List<gPoint> TempPt = new List<gPoint>();
                TempPt.Add(new gPoint((ASD[0].OS1), ASD[0].OS1));
                for (int i = 0; i < ASD.Count; i++)
                {
                    TempPt.Add(new gPoint((ASD[i].OS2), ASD[i].OS2));
                }
                if (TempPt.Count == 0 && DD.V5 == "1") return true;

                // The cursor moves down one margin before each row, so each row is drawn one band
                // below the previous one.
                mMinY = mMinY - xBotMargin;
                DrawBTRText(TempPt, "OffSets", xFont, xBotMargin);



                TempPt.Clear();
                TempPt.Add(new gPoint(ASD[0].OS1, ASD[0].RL11));
                for (int i = 0; i < ASD.Count; i++)
                {
                    TempPt.Add(new gPoint(ASD[i].OS2, ASD[i].RL12));
                }
                mMinY = mMinY - xBotMargin;
                DrawBTRText(TempPt, "RL 1", xFont, xBotMargin);

                TempPt.Clear();
                TempPt.Add(new gPoint(ASD[0].OS1, ASD[0].RL21));
                for (int i = 0; i < ASD.Count; i++)
                {
                    TempPt.Add(new gPoint(ASD[i].OS2, ASD[i].RL22));
                }
                mMinY = mMinY - xBotMargin;
                DrawBTRText(TempPt, "RL 2", xFont, xBotMargin);

                // Style 1 prints one signed Height row; any other style splits the heights into
                // Cut and Fill rows.
                if (xStyle == 1)
                {

                    TempPt.Clear();
                    TempPt.Add(new gPoint(ASD[0].OS1, ASD[0].H1));
                    for (int i = 0; i < ASD.Count; i++)
                    {
                        TempPt.Add(new gPoint(ASD[i].OS2, ASD[i].H2));
                    }
                    mMinY = mMinY - xBotMargin;
                    DrawBTRText(TempPt, "Height", xFont, xBotMargin);
                }
                else
                {
                    // Cut Height lists only points where level 2 is at or below level 1 (H ≤ 0),
                    // printed as absolute values, and the row appears only when the total cut area
                    // is not near zero. A height of exactly zero appears in both this row and the
                    // Fill Height row.
                    if (Math.Abs(dTotalCut) > 0.0001)
                    {

                        TempPt.Clear();
                        if (ASD[0].H1 <= 0)
                            TempPt.Add(new gPoint(ASD[0].OS1, Math.Abs(ASD[0].H1)));
                        for (int i = 0; i < ASD.Count; i++)
                        {

                            if (ASD[i].H2 <= 0)
                                TempPt.Add(new gPoint(ASD[i].OS2, Math.Abs(ASD[i].H2)));
                        }
                        mMinY = mMinY - xBotMargin;
                        DrawBTRText(TempPt, "Cut Height", xFont, xBotMargin);
                    }

                    if (Math.Abs(dTotalFill) > 0.0001)
                    {

                        TempPt.Clear();
                        if (ASD[0].H1 >= 0)
                            TempPt.Add(new gPoint(ASD[0].OS1, Math.Abs(ASD[0].H1)));
                        for (int i = 0; i < ASD.Count; i++)
                        {

                            if (ASD[i].H2 >= 0)
                                TempPt.Add(new gPoint(ASD[i].OS2, Math.Abs(ASD[i].H2)));
                        }
                        mMinY = mMinY - xBotMargin;
                        DrawBTRText(TempPt, "Fill Height", xFont, xBotMargin);
                    }
                }
                // Average and Width rows are printed at each strip's midpoint; styles other than 1
                // and 2 skip them.
                if (xStyle == 1)
                {

                    TempPt.Clear();
                    for (int i = 0; i < ASD.Count; i++)
                    {
                        // This average is taken from the rounded H1 and H2 again rather than from
                        // AvgH, so it is not rounded to 4 places.
                        TempPt.Add(new gPoint((ASD[i].OS1 + ASD[i].OS2) / 2, (ASD[i].H1 + ASD[i].H2) / 2));
                    }
                    mMinY = mMinY - xBotMargin;
                    DrawBTRText(TempPt, "Avg Height", xFont, xBotMargin);
                }
                else if (xStyle == 2)
                {
                    if (Math.Abs(dTotalCut) > 0.0001)
                    {

                        TempPt.Clear();
                        for (int i = 0; i < ASD.Count; i++)
                        {
                            // The average is split by sign the same way as the end heights: AvgH ≤
                            // 0 goes to the cut row and AvgH ≥ 0 to the fill row, each printed as
                            // an absolute value.
                            if (ASD[i].AvgH <= 0)
                                TempPt.Add(new gPoint((ASD[i].OS1 + ASD[i].OS2) / 2, Math.Abs(ASD[i].AvgH)));
                        }
                        mMinY = mMinY - xBotMargin;
                        DrawBTRText(TempPt, "Avg Cut Height", xFont, xBotMargin);
                    }
                    if (Math.Abs(dTotalFill) > 0.0001)
                    {
                        TempPt.Clear();
                        for (int i = 0; i < ASD.Count; i++)
                        {
                            if (ASD[i].AvgH >= 0)
                                TempPt.Add(new gPoint((ASD[i].OS1 + ASD[i].OS2) / 2, Math.Abs(ASD[i].AvgH)));
                        }
                        mMinY = mMinY - xBotMargin;
                        DrawBTRText(TempPt, "Avg Fill Height", xFont, xBotMargin);
                    }
                }

                TempPt.Clear();
                if (xStyle == 1 || xStyle == 2)
                {
                    for (int i = 0; i < ASD.Count; i++)
                    {
                        // The width printed here is recomputed from the offsets and is not the
                        // rounded Width field.
                        TempPt.Add(new gPoint((ASD[i].OS1 + ASD[i].OS2) / 2, ASD[i].OS2 - ASD[i].OS1));
                    }
                    mMinY = mMinY - xBotMargin;
                    DrawBTRText(TempPt, "Width", xFont, xBotMargin);
                }

                // Area rows print each strip's ACut or AFill at its midpoint, including zero
                // values, whenever the matching total is not near zero.
                if (Math.Abs(dTotalCut) > 0.0001)
                {

                    TempPt.Clear();
                    for (int i = 0; i < ASD.Count; i++)
                    {
                        TempPt.Add(new gPoint((ASD[i].OS1 + ASD[i].OS2) / 2, ASD[i].ACut));
                    }
                    mMinY = mMinY - xBotMargin;
                    DrawBTRText(TempPt, "Cut Area", xFont, xBotMargin);
                }
                if (Math.Abs(dTotalFill) > 0.0001)
                {

                    TempPt.Clear();
                    for (int i = 0; i < ASD.Count; i++)
                    {
                        TempPt.Add(new gPoint((ASD[i].OS1 + ASD[i].OS2) / 2, ASD[i].AFill));
                    }
                    mMinY = mMinY - xBotMargin;
                    DrawBTRText(TempPt, "Fill Area", xFont, xBotMargin);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Prints the style-5 area-section rows: Cut Height, Fill Height, RL 1, RL 2, then Offsets.
        /// This is the same data as the general layout but in a different order, with no width,
        /// average or area rows.
        /// </summary>
        static bool GetBTRValuesForAreaSD5(List<gRepAreaDetails> ASD, gFont xFont,
                                bool xFlagDrawBox, double xSideMargin, double xBotMargin, KXDwgDetails DD)
        {
            try
            {

                double dTotalCut = 0, dTotalFill = 0;
                // Only an empty input list returns early. A list that becomes empty after
                // zero-width strips are removed throws at ASD[0] and returns false.
                if (ASD.Count == 0) return true;

                for (int i = 0; i < ASD.Count; i++)
                {
                    ASD[i].Width = Math.Round(ASD[i].OS2 - ASD[i].OS1, 4);
                    ASD[i].H1 = Math.Round(ASD[i].RL21 - ASD[i].RL11, 4);
                    ASD[i].H2 = Math.Round(ASD[i].RL22 - ASD[i].RL12, 4);
                    ASD[i].AvgH = Math.Round((ASD[i].H1 / 2) + (ASD[i].H2 / 2), 4);
                    dTotalCut = dTotalCut + ASD[i].ACut;
                    dTotalFill = dTotalFill + ASD[i].AFill;
                }

                ASD.RemoveAll(p => Math.Abs(p.Width) < 0.001);


                List<gPoint> TempPt = new List<gPoint>();



                // The same sign rule as the general layout applies: H ≤ 0 is cut and H ≥ 0 is
                // fill, both printed as absolute values.
                if (Math.Abs(dTotalCut) > 0.0001)
                {
                    TempPt.Clear();
                    if (ASD[0].H1 <= 0)
                        TempPt.Add(new gPoint(ASD[0].OS1, Math.Abs(ASD[0].H1)));
                    for (int i = 0; i < ASD.Count; i++)
                    {
                        if (ASD[i].H2 <= 0)
                            TempPt.Add(new gPoint(ASD[i].OS2, Math.Abs(ASD[i].H2)));
                    }
                    mMinY = mMinY - xBotMargin;
                    DrawBTRText(TempPt, "Cut Height", xFont, xBotMargin);
                }

                if (Math.Abs(dTotalFill) > 0.0001)
                {
                    TempPt.Clear();
                    if (ASD[0].H1 >= 0)
                        TempPt.Add(new gPoint(ASD[0].OS1, Math.Abs(ASD[0].H1)));
                    for (int i = 0; i < ASD.Count; i++)
                    {
                        if (ASD[i].H2 >= 0)
                            TempPt.Add(new gPoint(ASD[i].OS2, Math.Abs(ASD[i].H2)));
                    }
                    mMinY = mMinY - xBotMargin;
                    DrawBTRText(TempPt, "Fill Height", xFont, xBotMargin);
                }

                // The level rows start at the first strip's start offset and then take each
                // strip's end value.
                TempPt.Clear();
                TempPt.Add(new gPoint(ASD[0].OS1, ASD[0].RL11));
                for (int i = 0; i < ASD.Count; i++)
                {
                    TempPt.Add(new gPoint(ASD[i].OS2, ASD[i].RL12));
                }
                mMinY = mMinY - xBotMargin;
                DrawBTRText(TempPt, "RL 1", xFont, xBotMargin);


                TempPt.Clear();
                TempPt.Add(new gPoint(ASD[0].OS1, ASD[0].RL21));
                for (int i = 0; i < ASD.Count; i++)
                {
                    TempPt.Add(new gPoint(ASD[i].OS2, ASD[i].RL22));
                }
                mMinY = mMinY - xBotMargin;
                DrawBTRText(TempPt, "RL 2", xFont, xBotMargin);


                // Offsets are printed last in this layout, so they end up in the lowest band.
                TempPt.Clear();
                TempPt.Add(new gPoint((ASD[0].OS1), ASD[0].OS1));
                for (int i = 0; i < ASD.Count; i++)
                {
                    TempPt.Add(new gPoint((ASD[i].OS2), ASD[i].OS2));
                }
                if (TempPt.Count == 0 && DD.V5 == "1") return true;

                mMinY = mMinY - xBotMargin;
                DrawBTRText(TempPt, "OffSets", xFont, xBotMargin);



                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }



        /// <summary>
        /// Prints cutting, filling and offset rows for every detail; each detail's result is
        /// ignored.
        /// </summary>
        static bool GetBTRValuesForLevelCutFill(List<KXDwgDetails> DD, gFont xFont, double xBotMargin)
        {
            try
            {

                for (int i = 0; i < DD.Count; i++)
                {
                    List<KXPoint> LvPts1 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == DD[i].V3.Remove(0, 4));
                    List<KXPoint> LvlPts2 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == DD[i].V4.Remove(0, 4));
                    if (LvPts1 != null && LvlPts2 != null)
                    {
                        GetBTRValuesForLevelCutFill1(LvPts1, LvlPts2, DD[i], xFont, xBotMargin);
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
        /// Prints up to three rows for one pair of levels: Cutting, Filling and Offsets. Rows are
        /// spaced by the detail's V8 value rather than by xBotMargin.
        /// </summary>
        static bool GetBTRValuesForLevelCutFill1(List<KXPoint> LvPts1, List<KXPoint> LvlPts2,
                  KXDwgDetails DD, gFont xFont, double xBotMargin)
        {
            try
            {
                // A V8 that cannot be read as a number throws here, and the catch returns true, so
                // nothing is drawn for this detail.
                double OffSetBase = Convert.ToDouble(DD.V8);
                double HCut = 0, HFill = 0;
                List<gPoint> TempPt = new List<gPoint>();
                List<gRepAreaDetails> xRepAreaDetails = new List<gRepAreaDetails>();

                if (LvPts1.Count == 0) return true;
                if (LvlPts2.Count == 0) return true;



                if (LvPts1.Count == 1)
                {
                    if (!GetCutFillForSinglePoint(LvPts1, LvlPts2, out xRepAreaDetails))
                        return true;
                }
                else if (LvlPts2.Count == 1)
                {
                    if (!GetCutFillForSinglePoint(LvPts1, LvlPts2, out xRepAreaDetails))
                        return true;
                }
                else
                {
                    if (!gKXArea.GetAreaLayer(LvPts1, LvlPts2, ref HCut, ref HFill, ref xRepAreaDetails))
                        return true;
                }


                // Without this check the k - 1 indexing below would throw; the catch would hide
                // that and the offsets row would not be drawn.
                if (xRepAreaDetails.Count == 0) return true;

                // Raising mMinY by V8 first cancels the first decrement below, so the first row
                // drawn sits on the current cursor. For example, with mMinY 50 and V8 10, the rows
                // land at 50, 40 and 30, or at 50 and 40 when there are no cutting points.
                mMinY = mMinY + Convert.ToDouble(DD.V8);


                // Sign 1 keeps points where level 1 is above level 2 (RL11 − RL21 > 0). Heights
                // within 0.0001 of zero are in neither row.
                int Sign = 1;
                int k;
                for (k = 0; k < xRepAreaDetails.Count; k++)
                {
                    double H = xRepAreaDetails[k].RL11 - xRepAreaDetails[k].RL21;
                    if (H * Sign > 0 && Math.Abs(H) > 0.0001)
                        TempPt.Add(new gPoint(xRepAreaDetails[k].OS1, H));
                }
                // The last strip's end closes the row, as in GetBTRValuesForLevelHeight1, and gets
                // the same sign filter.
                double H1 = xRepAreaDetails[k - 1].RL12 - xRepAreaDetails[k - 1].RL22;
                if (H1 * Sign > 0 && Math.Abs(H1) > 0.0001)
                    TempPt.Add(new gPoint(xRepAreaDetails[k - 1].OS2, H1));


                if (TempPt.Count > 0)
                {
                    mMinY = mMinY - OffSetBase;
                    DrawBTRText(TempPt, "Cutting ", xFont, xBotMargin);
                }

                TempPt = new List<gPoint>();
                // Sign -1 keeps the points where level 1 is below level 2; they are stored as
                // absolute values so the filling row prints positive numbers.
                Sign = -1;
                for (k = 0; k < xRepAreaDetails.Count; k++)
                {
                    double H = xRepAreaDetails[k].RL11 - xRepAreaDetails[k].RL21;
                    if (H * Sign > 0 && Math.Abs(H) > 0.0001)
                        TempPt.Add(new gPoint(xRepAreaDetails[k].OS1, Math.Abs(H)));
                }
                H1 = xRepAreaDetails[k - 1].RL12 - xRepAreaDetails[k - 1].RL22;
                if (H1 * Sign > 0 && Math.Abs(H1) > 0.0001)
                    TempPt.Add(new gPoint(xRepAreaDetails[k - 1].OS2, Math.Abs(H1)));

                if (TempPt.Count > 0)
                {
                    mMinY = mMinY - OffSetBase;
                    DrawBTRText(TempPt, "Filling ", xFont, xBotMargin);
                }


                // Offsets are printed even when both height rows were empty, one per strip start
                // plus the last strip's end.
                TempPt = new List<gPoint>();
                for (k = 0; k < xRepAreaDetails.Count; k++)
                {
                    TempPt.Add(new gPoint(xRepAreaDetails[k].OS1, xRepAreaDetails[k].OS1));
                }
                TempPt.Add(new gPoint(xRepAreaDetails[k - 1].OS2, xRepAreaDetails[k - 1].OS2));
                mMinY = mMinY - OffSetBase;
                DrawBTRText(TempPt, "OffSets ", xFont, xBotMargin);

                return true;
            }
            catch (Exception ex)
            {
                // Any failure still reports success to the caller.
                return true;
            }
        }


        /// <summary>
        /// Same loop as GetBTRValuesForLevelCutFill, but each detail gets a single signed cut/fill
        /// row instead of separate rows.
        /// </summary>
        static bool GetBTRValuesForLevelCutFill_1(List<KXDwgDetails> DD, gFont xFont, double xBotMargin)
        {
            try
            {

                for (int i = 0; i < DD.Count; i++)
                {
                    List<KXPoint> LvPts1 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == DD[i].V3.Remove(0, 4));
                    List<KXPoint> LvlPts2 = KXCS.CS.mPoints.FindAll(p => p.LvNo.ToString() == DD[i].V4.Remove(0, 4));
                    if (LvPts1 != null && LvlPts2 != null)
                    {
                        GetBTRValuesForLevelCutFill1_1(LvPts1, LvlPts2, DD[i], xFont, xBotMargin);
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
        /// Prints one signed Cut / Fill row and an Offsets row for a pair of levels, with rows
        /// spaced by V8 as in GetBTRValuesForLevelCutFill1.
        /// </summary>
        static bool GetBTRValuesForLevelCutFill1_1(List<KXPoint> LvPts1, List<KXPoint> LvlPts2,
         KXDwgDetails DD, gFont xFont, double xBotMargin)
        {
            try
            {
                double OffSetBase = Convert.ToDouble(DD.V8);
                double HCut = 0, HFill = 0;
                List<gPoint> TempPt = new List<gPoint>();
                List<gRepAreaDetails> xRepAreaDetails = new List<gRepAreaDetails>();

                if (LvPts1.Count == 0) return true;
                if (LvlPts2.Count == 0) return true;


                if (LvPts1.Count == 1)
                {
                    if (!GetCutFillForSinglePoint(LvPts1, LvlPts2, out xRepAreaDetails))
                        return true;
                }
                else if (LvlPts2.Count == 1)
                {
                    if (!GetCutFillForSinglePoint(LvPts1, LvlPts2, out xRepAreaDetails))
                        return true;
                }
                else
                {
                    if (!gKXArea.GetAreaLayer(LvPts1, LvlPts2, ref HCut, ref HFill, ref xRepAreaDetails))
                        return true;
                }


                if (xRepAreaDetails.Count == 0) return true;

                // As in the unsigned version, this cancels the first decrement, so the Cut / Fill
                // row sits on the current cursor and Offsets sit one V8 below it.
                mMinY = mMinY + Convert.ToDouble(DD.V8);



                int k;
                for (k = 0; k < xRepAreaDetails.Count; k++)
                {
                    double H = xRepAreaDetails[k].RL11 - xRepAreaDetails[k].RL21;
                    // The height is negated to RL21 minus RL11, so cut prints as a negative value
                    // and fill as a positive one. For example, RL11 100 and RL21 101 print 1.
                    // Every node is kept, including zeros, so this row always has Count + 1
                    // points.
                    TempPt.Add(new gPoint(xRepAreaDetails[k].OS1, -1 * H));
                }
                double H1 = xRepAreaDetails[k - 1].RL12 - xRepAreaDetails[k - 1].RL22;
                TempPt.Add(new gPoint(xRepAreaDetails[k - 1].OS2, -1 * H1));


                if (TempPt.Count > 0)
                {
                    mMinY = mMinY - OffSetBase;
                    DrawBTRText(TempPt, "Cut / Fill ", xFont, xBotMargin);
                }



                TempPt = new List<gPoint>();
                for (k = 0; k < xRepAreaDetails.Count; k++)
                {
                    TempPt.Add(new gPoint(xRepAreaDetails[k].OS1, xRepAreaDetails[k].OS1));
                }
                TempPt.Add(new gPoint(xRepAreaDetails[k - 1].OS2, xRepAreaDetails[k - 1].OS2));
                mMinY = mMinY - OffSetBase;
                DrawBTRText(TempPt, "OffSets ", xFont, xBotMargin);

                return true;
            }
            catch (Exception ex)
            {
                // Failures are swallowed and reported as success, as in the unsigned version.
                return true;
            }
        }



        /// <summary>
        /// Returns one offset point for each detail whose V3 names an existing point; missing
        /// points are skipped and repeated numbers give repeated entries.
        /// </summary>
        static bool GetBTRValuesForPointsOffSet(List<KXDwgDetails> xDwgDetails, out List<gPoint> RetPoints)
        {
            RetPoints = new List<gPoint>();
            try
            {

                for (int i = 0; i < xDwgDetails.Count; i++)
                {
                    KXCS.GetPointFromNo(xDwgDetails[i].V3, out KXPoint KXPoint);
                    if (KXPoint != null)
                        RetPoints.Add(new gPoint(KXPoint.OS, KXPoint.OS));
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Returns, for each detail whose V3 names an existing point, a point at its offset
        /// carrying its Z value for printing.
        /// </summary>
        static bool GetBTRValuesForPointsRL(List<KXDwgDetails> xDwgDetails,
            out List<gPoint> RetPoints)
        {
            RetPoints = new List<gPoint>();
            try
            {

                for (int i = 0; i < xDwgDetails.Count; i++)
                {
                    KXCS.GetPointFromNo(xDwgDetails[i].V3, out KXPoint KXPoint);
                    if (KXPoint != null)
                        RetPoints.Add(new gPoint(KXPoint.OS, KXPoint.Z));
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Prints each detail's V4 text at its point's offset, then rules the row off. When
        /// mBoxFlag is set, it also draws a caption cell to the left holding V6 split at commas.
        /// </summary>
        static bool GetBTRValuesForText(List<KXDwgDetails> DD, gFont xFont, double xBotMargin)
        {
            try
            {
                bool xDrawFlag = false;
                // Caption text comes from the first detail only; an empty list throws here and
                // returns false.
                string xText = DD[0].V6;
                // Y is computed before the cursor moves, so the texts sit on the line that becomes
                // the new mMinY.
                double Y = mMinY - xBotMargin;

                for (int i = 0; i < DD.Count; i++)
                {
                    KXCS.GetPointFromNo(DD[i].V3, out KXPoint KXPoint);
                    if (KXPoint != null)
                    {
                        gPoint TempPt = new gPoint(KXPoint.OS, Y);
                        xDrawText2(DD[i].V4, TempPt, xFont, xFont.Color, 1, 1);
                        xDrawFlag = true;
                    }
                }

                // When the first detail's V5 is 1 and no text was drawn, the row is skipped
                // entirely and the cursor is not moved.
                if (DD[0].V5 == "1" && !xDrawFlag) return true;
                mMinY = mMinY - xBotMargin;

                gPoint PtA = new gPoint(mMinX, mMinY);
                gPoint PtB = new gPoint(mMaxX, mMinY);
                int color = xFont.Color;
                xDrawLine(PtA, PtB, xFont.Color, 1, 1, "SOLID", "LW_20");
                // Without the box flag the method stops after the horizontal rule, so the caption
                // text is not drawn either.
                if (!mBoxFlag) return true;
                // These lines trace the row's left edge, then a cell mSideMargin wide to the left
                // of mMinX spanning the band height, then the row's right edge at mMaxX.
                gPoint Pt1 = new gPoint(mMinX, mMinY);
                gPoint Pt2 = new gPoint(mMinX, mMinY + xBotMargin);
                xDrawLine(Pt1, Pt2, color, 1, 1, "SOLID", "LW_20");
                Pt1 = new gPoint(Pt2.x - mSideMargin, Pt2.y);
                xDrawLine(Pt1, Pt2, color, 1, 1, "SOLID", "LW_20");
                Pt2 = new gPoint(Pt1.x, Pt2.y - xBotMargin);
                xDrawLine(Pt1, Pt2, color, 1, 1, "SOLID", "LW_20");
                Pt1 = new gPoint(PtA.x, PtA.y);
                xDrawLine(Pt1, Pt2, color, 1, 1, "SOLID", "LW_20");
                Pt1 = new gPoint(PtB.x, PtB.y + xBotMargin);
                xDrawLine(PtB, Pt1, color, 1, 1, "SOLID", "LW_20");
                gPoint TexttPt = new gPoint(mMinX, mMinY + xBotMargin);


                double xOrientaion = xFont.Oritentation;
                double xdx = xFont.dX;
                string xHorAln = xFont.HorAln;
                // Orientation, dX and HorAln are saved and restored around the caption, but VerAln
                // is left at Center afterwards.
                xFont.Oritentation = 0;
                xFont.dX = -1 * xFont.Size;
                xFont.HorAln = "Right";
                xFont.VerAln = "Center";
                string[] xArrayText = xText.Split(',');
                // The caption lines are spaced evenly down the band. For example, with xBotMargin
                // 12 and two parts, the step is 4, so the lines sit 4 and 8 below the top.
                double Yy = xBotMargin / (xArrayText.Length + 1);
                for (int ii = 0; ii < xArrayText.Length; ii++)
                {
                    TexttPt.y = TexttPt.y - Yy;
                    xDrawText2(xArrayText[ii], TexttPt, xFont, color, 1, 1);
                }
                xFont.Oritentation = xOrientaion;
                xFont.dX = xdx;
                xFont.HorAln = xHorAln;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Adds the area-section rows by calling AddAreaSDBTRCutOrFillArea with codes 1 to 8 in
        /// order; the return values of these calls are not checked.
        /// </summary>
        static bool AddAreaSDBTR(KXDwgDetails xDwgDetailASD,
            List<gRepAreaDetails> xRepAreaDetails, gFont xFont, double CutArea, double FillArea)
        {
            try
            {
                if (CutArea > 0)
                {
                    // Code 1 is used only when there is a positive cut area and code 2 only when
                    // there is a positive fill area.
                    AddAreaSDBTRCutOrFillArea(xDwgDetailASD, xRepAreaDetails, xFont, CutArea, FillArea, 1);
                }
                if (FillArea > 0)
                {
                    AddAreaSDBTRCutOrFillArea(xDwgDetailASD, xRepAreaDetails, xFont, CutArea, FillArea, 2);
                }

                // Codes 3 to 8 run every time, whatever the cut and fill areas are.
                AddAreaSDBTRCutOrFillArea(xDwgDetailASD, xRepAreaDetails, xFont, CutArea, FillArea, 3);
                AddAreaSDBTRCutOrFillArea(xDwgDetailASD, xRepAreaDetails, xFont, CutArea, FillArea, 4);

                AddAreaSDBTRCutOrFillArea(xDwgDetailASD, xRepAreaDetails, xFont, CutArea, FillArea, 5);
                AddAreaSDBTRCutOrFillArea(xDwgDetailASD, xRepAreaDetails, xFont, CutArea, FillArea, 6);

                AddAreaSDBTRCutOrFillArea(xDwgDetailASD, xRepAreaDetails, xFont, CutArea, FillArea, 7);
                AddAreaSDBTRCutOrFillArea(xDwgDetailASD, xRepAreaDetails, xFont, CutArea, FillArea, 8);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
