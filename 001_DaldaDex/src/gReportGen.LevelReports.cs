/*
 * Builds worksheet reports from cross-section data along a list of report chainages, and builds
 * the area records behind a cut/fill area sheet. Each report clears the sheet's used range and
 * resets the shared row counter mRowNo to 0. The level and point reports then take chainages from
 * xGetRepChainages and call KXCS.Deserialise for each one before querying KXCS at that same
 * chainage. AreaDetials1 flattens per-strip area records into one list, separated by sentinel
 * records (CH of -99999 or -9999, AvgH of -999). Fill3ColAreaSDB reads those sentinels to decide
 * where to start a new header, subtotal or net-total row. Exceptions inside each try are caught:
 * the public reports return false, the others return silently, and rows already written stay on
 * the sheet.
 */
using DrareRel;
using DaldaDex;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class gReportGen
    {
        /// <summary>
        /// Writes an area record list (as AreaDetials1 builds it) to WS as an 11-column cut/fill
        /// table. Data records become one or two rows. A CH of -99999 marks a summary row and a CH
        /// of -9999 starts a new header. Columns 7–10 of every row, header rows included, are
        /// filled last from the AvgH, ACut and AFill values or their sentinels.
        /// </summary>
        internal static void Fill3ColAreaSDB(string xV1, List<gRepAreaDetails> xTotalAreaSD, Worksheet WS, List<string> xHeaders, StyleCollection xStyles)
        {
            // Clearing runs before the try, so an exception here reaches the caller instead of
            // being swallowed.
            WS.GetUsedRange().Clear();
            try
            {
                // mRowNo is a class-level counter shared with the other reports; it always points
                // at the last row written.
                mRowNo = 0;
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 300;
                WS.Columns[3].Width = 300;
                WS.Columns[4].Width = 200;
                WS.Columns[5].Width = 200;
                WS.Columns[6].Width = 300;
                WS.Columns[7].Width = 300;
                WS.Columns[8].Width = 300;
                WS.Columns[9].Width = 300;
                WS.Columns[10].Width = 300;
                Row row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                bool SecOpen = true;
                // headercnt indexes xHeaders, and every header row uses two entries. With headers
                // [A,B,C,D], the first layer shows RLA/RLB, the next RLC/RLD, and so on. xHeaders
                // needs two entries per layer header, or the indexer throws and the catch ends the
                // sheet early.
                int headercnt = -1;
                row[0].Value = "CH";
                row[1].Value = "OS";
                headercnt++;
                row[2].Value = "RL" + xHeaders[headercnt];
                headercnt++;
                row[3].Value = "RL" + xHeaders[headercnt];
                row[4].Value = "Width";
                row[5].Value = "Cut H";
                row[6].Value = "Fill H";
                row[7].Value = "Cut AvgH";
                row[8].Value = "Fill AvgH";
                row[9].Value = "Cut Area";
                row[10].Value = "Fill Area";
                for (int i = 0; i < xTotalAreaSD.Count; i++)
                {
                    // A summary record puts dashes in columns 0–6. Its label or total in columns
                    // 7–10 comes from the AvgH, ACut and AFill checks further down.
                    if (xTotalAreaSD[i].CH == -99999)
                    {
                        mRowNo += 1;
                        row = WS.Rows[mRowNo];
                        row[0].Value = "-";
                        row[1].Value = "-";
                        row[2].Value = "-";
                        row[3].Value = "-";
                        row[4].Value = "-";
                        row[5].Value = "-";
                        row[6].Value = "-";
                    }
                    else if (xTotalAreaSD[i].CH == -9999)
                    {
                        // Advancing twice leaves one blank row between the previous block and this
                        // new header row.
                        mRowNo += 1;
                        mRowNo += 1;
                        row = WS.Rows[mRowNo];
                        row.Style = xStyles["BOLDGRAY"];
                        row[0].Value = "CH";
                        row[1].Value = "OS1";
                        headercnt++;
                        row[2].Value = "RL" + xHeaders[headercnt];
                        headercnt++;
                        row[3].Value = "RL" + xHeaders[headercnt];
                        row[4].Value = "Width";
                        row[5].Value = "Cut H";
                        row[6].Value = "Fill H";
                        // Re-arming SecOpen makes the first data record after this header emit an
                        // extra opening row for its left edge.
                        SecOpen = true;
                    }
                    else
                    {
                        // The opening row shows the strip's left edge (OS1, RL11, RL21, H1) with
                        // no width. Later rows show only right edges, so adjacent strips aren't
                        // printed twice. A positive H1 goes in Fill H; zero or negative goes in
                        // Cut H.
                        if (SecOpen)
                        {
                            mRowNo += 1;
                            row = WS.Rows[mRowNo];
                            row[0].Value = xTotalAreaSD[i].CH;
                            row[1].Value = Math.Round(xTotalAreaSD[i].OS1, 3);
                            row[2].Value = Math.Round(xTotalAreaSD[i].RL11, 3);
                            row[3].Value = Math.Round(xTotalAreaSD[i].RL21, 3);
                            row[4].Value = "-";
                            if (Math.Round(xTotalAreaSD[i].H1, 3) > 0)
                            {
                                row[5].Value = "0";
                                row[6].Value = Math.Round(xTotalAreaSD[i].H1, 3);
                            }
                            else
                            {
                                row[5].Value = Math.Round(xTotalAreaSD[i].H1, 3);
                                row[6].Value = "0";
                            }
                            row[7].Value = "-";
                            row[8].Value = "-";
                            row[9].Value = "-";
                            row[10].Value = "-";
                            SecOpen = false;
                        }
                        mRowNo += 1;
                        row = WS.Rows[mRowNo];
                        row[0].Value = Math.Round(xTotalAreaSD[i].CH, 3);
                        row[1].Value = Math.Round(xTotalAreaSD[i].OS2, 3);
                        row[2].Value = Math.Round(xTotalAreaSD[i].RL12, 3);
                        row[3].Value = Math.Round(xTotalAreaSD[i].RL22, 3);
                        row[4].Value = Math.Round(xTotalAreaSD[i].Width, 3);
                        // Positive heights go in Fill H and negative ones in Cut H. For example,
                        // H2 = -0.2 gives Cut H -0.2 and Fill H "0".
                        if (Math.Round(xTotalAreaSD[i].H2, 3) > 0)
                        {
                            row[5].Value = "0";
                            row[6].Value = Math.Round(xTotalAreaSD[i].H2, 3);
                        }
                        else if (Math.Round(xTotalAreaSD[i].H2, 3) < 0)
                        {
                            row[5].Value = Math.Round(xTotalAreaSD[i].H2, 3);
                            row[6].Value = "0";
                        }
                        else if (Math.Round(xTotalAreaSD[i].H1, 3) > 0)
                        {
                            // When H2 rounds to zero, the zero is placed on the side of H1's sign.
                            // For example, H1 = 0.5 with H2 = 0 gives Cut H "0" and Fill H 0. If
                            // both are zero, columns 5 and 6 stay empty.
                            row[5].Value = "0";
                            row[6].Value = Math.Round(xTotalAreaSD[i].H2, 3);
                        }
                        else if (Math.Round(xTotalAreaSD[i].H1, 3) < 0)
                        {
                            row[5].Value = Math.Round(xTotalAreaSD[i].H2, 3);
                            row[6].Value = "0";
                        }
                    }
                    // AvgH values -1, 1, -999 and -9999 act as row markers: subtract-layer total,
                    // add-layer total, net total, and the header labels. A real average that
                    // happens to equal one of these values would be shown as a label.
                    if (xTotalAreaSD[i].AvgH == -1)
                        row[8].Value = "SUB.AREA";
                    else if (xTotalAreaSD[i].AvgH == 1)
                        row[8].Value = "ADD AREA";
                    else if (xTotalAreaSD[i].AvgH == -999)
                    {
                        row[8].Value = "NET AREA";
                        // Resetting after the net total lets the next area definition's header
                        // rows start again at xHeaders[0].
                        headercnt = -1;
                    }
                    else if (xTotalAreaSD[i].AvgH == -9999)
                    {
                        row[7].Value = "Cut AvgH";
                        row[8].Value = "Fill AvgH";
                    }
                    else if (Math.Round(xTotalAreaSD[i].AvgH, 3) > 0)
                    {
                        row[7].Value = "0";
                        row[8].Value = Math.Round(xTotalAreaSD[i].AvgH, 3);
                    }
                    else
                    {
                        row[7].Value = Math.Round(xTotalAreaSD[i].AvgH, 3);
                        row[8].Value = "0";
                    }
                    // -9999 in ACut or AFill gives the header label. Any other value is printed as
                    // a number rounded to three places.
                    if (xTotalAreaSD[i].ACut == -9999)
                        row[9].Value = "CutArea";
                    else
                        row[9].Value = Math.Round(xTotalAreaSD[i].ACut, 3);
                    if (xTotalAreaSD[i].AFill == -9999)
                        row[10].Value = "FillArea";
                    else
                        row[10].Value = Math.Round(xTotalAreaSD[i].AFill, 3);
                }

            }
            catch (Exception er) { }
        }

        /// <summary>
        /// Appends to xSecAreaSD the strip records of every layer in the area definition xAreaID3
        /// at chainage xCh. Each layer is followed by a total record, and a separator record goes
        /// between layers. A net total record and a closing separator come last. If the first
        /// definition's condition is false at this chainage, nothing is appended.
        /// </summary>
        private static void AreaDetials1(string xAreaID3, double xCh, ref List<gRepAreaDetails> xSecAreaSD)
        {
            try
            {
                // An empty definition list throws at index 0 below, and the catch leaves
                // xSecAreaSD unchanged.
                List<KXAreaDefn> mListAreaDefn = KXAreaDefns.GetListByID3(xAreaID3);
                // The section at xCh is loaded first. The condition check and the KXCS.CS.mPoints
                // searches below both depend on it.
                KXCS.Deserialise(xCh);
                if (!KXCS.GetCondtValue(mListAreaDefn[0].xCondName))
                    return;
                double Areasum = 0;
                double avgHeightsum = 0;
                for (int i = 0; i < mListAreaDefn.Count; ++i)
                {
                    // AddSub1 is the sign factor applied to this layer's areas in the running
                    // sums.
                    double AddSub = mListAreaDefn[i].AddSub1;
                    int xTempLNo = Convert.ToInt32(mListAreaDefn[i].Tb1);
                    // Tb1 and Tb2 hold the two level numbers that bound the layer. Points are kept
                    // only when they are on that level and at exactly this chainage.
                    List<KXPoint> mPoints = KXCS.CS.mPoints.FindAll(p => p.LvNo == xTempLNo && p.CH == xCh);
                    xTempLNo = Convert.ToInt32(mListAreaDefn[i].Tb2);
                    List<KXPoint> mPoints1 = KXCS.CS.mPoints.FindAll(p => p.LvNo == xTempLNo && p.CH == xCh);
                    double AreaCS, AreaF;
                    AreaCS = AreaF = 0;
                    List<gRepAreaDetails> xTotalAreaSD = new List<gRepAreaDetails>();
                    gKXArea.GetAreaLayer(mPoints, mPoints1, ref AreaCS, ref AreaF, ref xTotalAreaSD);
                    // For example, layer areas 12 with AddSub 1 and 3 with AddSub -1 give Areasum
                    // 9.
                    Areasum += AreaCS * AddSub;
                    avgHeightsum += AreaF * AddSub;
                    // A layer with no strips still gets one all-zero record at xCh, so the sheet
                    // shows a row for it.
                    if (xTotalAreaSD.Count == 0)
                    {
                        xTotalAreaSD.Add(new gRepAreaDetails(xCh, 0, 0, 0, 0, 0, 0, 0, 0));
                    }
                    // The records are objects, so the rounding and derived values set in the loop
                    // below still reach xSecAreaSD after this AddRange.
                    xSecAreaSD.AddRange(xTotalAreaSD);
                    for (int ii = 0; ii < xTotalAreaSD.Count; ii++)
                    {
                        xTotalAreaSD[ii].CH = xCh;
                        xTotalAreaSD[ii].OS1 = Math.Round(xTotalAreaSD[ii].OS1, 4);
                        xTotalAreaSD[ii].OS2 = Math.Round(xTotalAreaSD[ii].OS2, 4);
                        xTotalAreaSD[ii].RL11 = Math.Round(xTotalAreaSD[ii].RL11, 4);
                        xTotalAreaSD[ii].RL12 = Math.Round(xTotalAreaSD[ii].RL12, 4);
                        xTotalAreaSD[ii].RL21 = Math.Round(xTotalAreaSD[ii].RL21, 4);
                        xTotalAreaSD[ii].RL22 = Math.Round(xTotalAreaSD[ii].RL22, 4);
                        // Values are derived from the already rounded offsets and levels. For
                        // example, OS 2→5 gives Width 3. RL11 10 with RL21 10.5 gives H1 0.5. RL12
                        // 10 with RL22 9.8 gives H2 -0.2. AvgH is then 0.15.
                        xTotalAreaSD[ii].Width = Math.Round(xTotalAreaSD[ii].OS2 - xTotalAreaSD[ii].OS1, 4);
                        xTotalAreaSD[ii].H1 = Math.Round(xTotalAreaSD[ii].RL21 - xTotalAreaSD[ii].RL11, 4);
                        xTotalAreaSD[ii].H2 = Math.Round(xTotalAreaSD[ii].RL22 - xTotalAreaSD[ii].RL12, 4);
                        xTotalAreaSD[ii].AvgH = Math.Round((xTotalAreaSD[ii].H1 + xTotalAreaSD[ii].H2) / 2, 4);
                    }
                    // This is the layer total record: -99999 fills every other slot so
                    // Fill3ColAreaSDB shows it as a summary row, and the last argument passes the
                    // layer's AddSub1.
                    xSecAreaSD.Add(new gRepAreaDetails(-99999, -99999, -99999, -99999, -99999, -99999, -99999, AreaCS, AreaF, -99999, -99999, -99999, mListAreaDefn[i].AddSub1));
                    if (i == mListAreaDefn.Count - 1) break;//It may be that next area will be of different definition and hence the sections length may vary so we need to leave a separator
                    // The separator makes Fill3ColAreaSDB start a new header row for the next
                    // layer.
                    xSecAreaSD.Add(new gRepAreaDetails(-9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999));
                }
                // The -999 in the last slot marks the net total, which carries the AddSub-weighted
                // sums of all layers.
                xSecAreaSD.Add(new gRepAreaDetails(-99999, -99999, -99999, -99999, -99999, -99999, -99999, Areasum, avgHeightsum, -99999, -99999, -99999, -999));
                xSecAreaSD.Add(new gRepAreaDetails(-9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999));
            }
            catch (Exception er) { }
        }

        /// <summary>
        /// Lists, for each report chainage, the point where level xLevelNo meets the offset named
        /// by xOS. The chainage, offset and RL are rounded to three places.
        /// </summary>
        public static bool LSection(int xLevelNo, string xOS, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                string xLevelName;
                xLevelName = KXLevels.GetNameByNo(xLevelNo);

                mRowNo = 0;
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                Row row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                row[0].Value = "CH";
                row[1].Value = "OS";
                row[2].Value = "RL";
                List<double> mChainages = xGetRepChainages(xTypes);
                for (int i = 0; i < mChainages.Count; ++i)
                {
                    mRowNo += 1;
                    row = WS.Rows[mRowNo];
                    KXCS.Deserialise(mChainages[i]);
                    // The offset is looked up by name for each chainage, so it can vary along the
                    // alignment.
                    double xOSV = KXParameters.GetValue(xOS, mChainages[i]);
                    KXPoint xLPtC = new KXPoint(mChainages[i], xOSV, 0);
                    // If no point is found, the row is still used but left empty, so there is one
                    // row per chainage.
                    if (KXCS.GetPointOnLevelForOS(xLevelNo, mChainages[i], xOSV, out xLPtC, true))
                    {
                        row[0].Value = Math.Round(xLPtC.CH, 3);
                        row[1].Value = Math.Round(xLPtC.OS, 3);
                        row[2].Value = Math.Round(xLPtC.Z, 3);
                    }
                }
                return true;
            }
            catch (Exception e) { return false; }
        }

        /// <summary>
        /// For each report chainage, writes the RL of two levels at the offset named by xOS and
        /// their absolute difference. Chainage and offset are written even when neither level has a
        /// point there.
        /// </summary>
        public static bool Height(int LineNo1, int LineNo2, string xOS, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                string Lname1, Lname2;
                Lname1 = KXLevels.GetNameByNo(LineNo1);
                Lname2 = KXLevels.GetNameByNo(LineNo2);

                mRowNo = 0;
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 200;
                WS.Columns[4].Width = 200;
                Row row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                row[0].Value = "CH";
                row[1].Value = " OS ( " + xOS.ToString() + " )";
                row[2].Value = Lname1;
                row[3].Value = Lname2;
                row[4].Value = "Height";

                List<double> mChainages = xGetRepChainages(xTypes);

                for (int i = 0; i < mChainages.Count; ++i)
                {
                    mRowNo += 1;
                    row = WS.Rows[mRowNo];
                    KXCS.Deserialise(mChainages[i]);
                    double xOSV = 0;
                    xOSV = KXParameters.GetValue(xOS, mChainages[i]);
                    KXPoint xLPt = new KXPoint(mChainages[i], xOSV, 0);
                    KXPoint xLPt1 = new KXPoint(mChainages[i], xOSV, 0);
                    row[0].Value = Math.Round(mChainages[i], 3);
                    row[1].Value = Math.Round(xOSV, 3);
                    // Column 2 needs a point on LineNo1. Columns 3 and 4 also need one on LineNo2,
                    // so a missing second level leaves only the first RL.
                    if (KXCS.GetPointOnLevelForOS(LineNo1, mChainages[i], xOSV,out xLPt,true))
                    {
                        row[2].Value = Math.Round(xLPt.Z, 3);
                        if (KXCS.GetPointOnLevelForOS(LineNo1, mChainages[i], xOSV, out xLPt,true) && KXCS.GetPointOnLevelForOS(LineNo2, mChainages[i], xOSV, out xLPt1,true))
                        {
                            row[3].Value = Math.Round(xLPt1.Z, 3);
                            // For example, Z values 102.345 and 100.1 give a height of 2.245,
                            // whichever level is higher.
                            row[4].Value = Math.Abs(Math.Round(xLPt.Z - xLPt1.Z, 3));
                        }
                    }
                }
                return true;
            }
            catch (Exception ee) { return false; }
        }

        /// <summary>
        /// For each report chainage, writes the plain mean RL of the level's points and a
        /// width-weighted mean from trapezoids between consecutive points.
        /// </summary>
        public static bool AvgLevel(int LineNo, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                string sname = KXLevels.GetNameByNo(LineNo);
                mRowNo = 0;
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 300;
                WS.Columns[2].Width = 300;
                Row row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                row[0].Value = "CH";
                row[1].Value = "AVG RL";
                row[2].Value = "W - AVG RL";
                List<KXPoint> xPPs = new List<KXPoint>();
                List<double> mChainages = xGetRepChainages(xTypes);
                for (int x = 0; x < mChainages.Count; x++)
                {
                    mRowNo += 1;
                    row = WS.Rows[mRowNo];
                    double sum, wsum, wxsum;
                    sum = wsum = wxsum = 0;
                    xPPs = new List<KXPoint>();
                    KXCS.Deserialise(mChainages[x]);
                    KXCS.GetPointsForLineNo1(LineNo, out xPPs);
                    // Sorting by offset makes each pair of neighbours a real trapezoid, and puts
                    // the extreme offsets at the two ends of the list.
                    xPPs = xPPs.OrderBy(p => p.OS).ToList();
                    row[0].Value = Math.Round(mChainages[x], 3); ;
                    if (xPPs.Count > 0)
                    {
                        for (int i = 0; i < xPPs.Count; ++i)
                        {
                            sum += xPPs[i].Z;
                        }
                        // Abs keeps each strip positive whatever the offset order. For points
                        // (0,10), (2,12) and (6,11), the strips are 2×11 and 4×11.5, so wsum is
                        // 68.
                        for (int i = 1; i < xPPs.Count; ++i)
                        {
                            wsum += Math.Abs((xPPs[i - 1].OS - xPPs[i].OS) * ((xPPs[i - 1].Z + xPPs[i].Z) / 2));
                        }
                        // Dividing by the total width gives 68/6 = 11.333 against a plain mean of
                        // 11. A single point gives 0/0, which produces NaN for doubles rather than
                        // an exception.
                        wxsum = Math.Round(Math.Abs(wsum / (xPPs[0].OS - xPPs[xPPs.Count - 1].OS)), 3);
                        row[1].Value = Math.Round(sum / xPPs.Count, 3); ;
                        row[2].Value = Math.Round(wxsum, 3);
                    }
                }
                return true;
            }
            catch (Exception e) { return false; }
        }

        /// <summary>
        /// For each report chainage, writes the point numbered PtNo with its offset, RL, X, Y and
        /// status. Chainages without that point keep only their chainage cell.
        /// </summary>
        public static bool Points(string PtNo, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                mRowNo = 0;
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 300;
                WS.Columns[2].Width = 300;
                WS.Columns[3].Width = 300;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 300;
                Row row = WS.Rows[mRowNo];
                row.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                List<double> mChainages = xGetRepChainages(xTypes);
                // With no chainages, the method returns false after the sheet is cleared and the
                // top row is styled, but before the header labels are written.
                if (mChainages.Count == 0)
                    return false;
                double xCh = mChainages[0];
                row[0].Value = "CH";
                row[1].Value = "OS";
                row[2].Value = "RL";
                row[3].Value = "X";
                row[4].Value = "Y";
                row[5].Value = "Status";
                for (int i = 0; i < mChainages.Count; i++)
                {
                    mRowNo += 1;
                    row = WS.Rows[mRowNo];
                    KXCS.Deserialise(mChainages[i]);
                    KXPoint Kxp = new KXPoint();
                    // The chainage is written unrounded here, unlike the other reports.
                    row[0].Value = mChainages[i];
                    if (KXCS.GetPointFromNo(PtNo, out Kxp))
                    {
                        row[1].Value = Math.Round(Kxp.OS, 3);
                        row[2].Value = Math.Round(Kxp.Z, 3);
                        row[3].Value = Math.Round(Kxp.X, 3);
                        row[4].Value = Math.Round(Kxp.Y, 3);
                        row[5].Value = Kxp.Status;
                        xCh = mChainages[i];
                    }
                }
                return true;
            }
            catch (Exception e) { return false; }
        }

        /// <summary>
        /// For each report chainage, writes a "CH" label row and then has ProcessRLCharts1 write
        /// the chart named xChartName into the same sheet, with the first column frozen.
        /// </summary>
        public static bool ProcessRLCharts(string xChartName, Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {

                mRowNo = 0;
                Row row = WS.Rows[mRowNo];
                WS.FreezeColumns(0);
                KXRLChart xChart = KXRLCharts.GetByName(xChartName);
                // V1 is split on commas, and the raw strings are passed on to ProcessRLCharts1 for
                // every chainage.
                string[] mRLChainage = xChart.V1.Split(',');
                List<double> mChainages = xGetRepChainages(xTypes);
                for (int i = 0; i < mChainages.Count; ++i)
                {
                    mRowNo += 1;
                    Row row1 = WS.Rows[mRowNo];                    
                    row1[0].Value = "CH";
                    row1[1].Value = Math.Round(mChainages[i], 3);
                    KXCS.Deserialise(mChainages[i]);
                    // The section for this chainage is loaded just before, so ProcessRLCharts1
                    // runs with KXCS holding it. It shares the class-level mRowNo and writes into
                    // WS.
                    ProcessRLCharts1(mChainages[i], xChart, mRLChainage, WS);                    
                    // The second increment adds one more row after wherever mRowNo stands once
                    // ProcessRLCharts1 returns, before the next chainage's label row.
                    mRowNo += 1;
                }
                return true;
            }
            catch (Exception e) { return false; }
        }
    }
}
