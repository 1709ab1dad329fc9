/*
 * Writes survey reports into a DevExpress worksheet from stored cross-section points. Each public
 * writer clears the sheet's used range and gets the in-range chainages from xGetRepChainages. It
 * then calls KXCS.Deserialise for each chainage, reads that section's points from KXCS.CS.mPoints,
 * and writes rows. LevelDataV lists one level's points one per row, and LevelDataH pivots one
 * level into a chainage-by-offset grid of RLs. SecAreas turns per-chainage areas from CalSecAreas
 * into end-area volumes with running totals, and SecDetails prints each chainage's segment
 * details. The writers share the static row cursor mRowNo and the loaded KXCS.CS, so one call must
 * finish before another starts; any exception returns false and keeps the rows already written.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    [Serializable]
    public partial class gReportGen
    {
        static int mi, mj;
        static string mCellValue, mV1, mV2, mV3;

        /// <summary>
        /// The sheet row the report writers are on; each writer sets it before it starts.
        /// </summary>
        static int mRowNo = 0;

        public gReportGen()
        {

        }

        /// <summary>
        /// The chainages a report covers: those within the report range (CQBVar.KX.MinKmNo to
        /// MaxKmNo, both kept) and, when xTypes names any type, assigned one of them. Ascending.
        /// </summary>
        private static List<double> xGetRepChainages(List<int> xTypes)
        {
            // Any exception here yields an empty list, which CalSecAreas treats as failure and the
            // other writers turn into a report with only headers.
            try
            {
                List<double> xLst = KXChainages.GetList(false).FindAll(p => p >= CQBVar.KX.MinKmNo && p <= CQBVar.KX.MaxKmNo);
                if (xTypes != null && xTypes.Count > 0)
                {
                    List<double> xCHs = KXTypeAssigns.GetChForTypes(xTypes);
                    // Matching uses exact double equality, so a chainage is kept only if the
                    // assigned value is bit-for-bit the same. List.Contains is a linear scan for
                    // each item.
                    xLst = xLst.FindAll(p => xCHs.Contains(p));
                }
                return xLst;
            }
            catch (Exception) { return new List<double>(); }
        }

        /// <summary>
        /// The fields set here are static, so every new instance overwrites the values seen through
        /// all instances.
        /// </summary>
        internal gReportGen(int xi, int xj, string xCellValue)
        {
            mi = xi;
            mj = xj;
            mCellValue = xCellValue;
        }

        public static bool LevelDataV(int xLevelNo, Worksheet WS, List<int>  xTypes,
            StyleCollection xStyles)
        {
            // Clearing sits before the try, so an exception from Clear reaches the caller instead
            // of returning false.
            WS.GetUsedRange().Clear();
            try
            {
                // Row 0 is the header, and each point pre-increments the cursor, so the first
                // point lands on row 1.
                mRowNo = 0;
                List<gReportGen> xxChainages = new List<gReportGen>();

                string xx = KXLevels.GetNameByNo(xLevelNo);

                List<KXPoint> mPoints = new List<KXPoint>();

                List<double> xChainages = xGetRepChainages(xTypes);

                // Points from every chainage and every level are gathered first; only the level
                // filter below narrows them.
                for (int p = 0; p < xChainages.Count; p++)
                {
                    KXCS.Deserialise(xChainages[p]);
                    mPoints.AddRange(KXCS.CS.mPoints);
                }

                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 200;
                WS.Columns[4].Width = 200;
                WS.Columns[5].Width = 400;

                Row r1 = WS.Rows[0];
                r1.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                r1[0].Value = "CH";
                r1[1].Value = "OS";
                r1[2].Value = "RL";
                r1[3].Value = "X";
                r1[4].Value = "Y";
                r1[5].Value = "Point Name";


                var FilteredPoints = mPoints.FindAll(p => p.LvNo == xLevelNo);
                // Sorting by CH then OS groups rows by chainage with offsets ascending, e.g.
                // (100,-5), (100,5), (120,-5).
                FilteredPoints = FilteredPoints.OrderBy(p => p.CH).ThenBy(p => p.OS).ToList();
               
                for (int i = 0; i < FilteredPoints.Count; i++)
                {
                    mRowNo++;
                    Row r = WS.Rows[mRowNo];
                    // Values are rounded to 3 places for display only, e.g. 1250.12349 is written
                    // as 1250.123.
                    r[0].Value = Math.Round(FilteredPoints[i].CH, 3);
                    r[1].Value = Math.Round(FilteredPoints[i].OS, 3);
                    r[2].Value = Math.Round(FilteredPoints[i].Z, 3);
                    r[3].Value = Math.Round(FilteredPoints[i].X, 3);
                    r[4].Value = Math.Round(FilteredPoints[i].Y, 3); ;
                    r[5].Value = FilteredPoints[i].PtNo;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool LevelDataH(int xLevelNo, Worksheet WS, List<int>  xTypes,
            StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                string xx = KXLevels.GetNameByNo(xLevelNo);

                List<KXPoint> mPoints = new List<KXPoint>();

                List<double> xChainages = xGetRepChainages(xTypes);

                for (int p = 0; p < xChainages.Count; p++)
                {
                    KXCS.Deserialise(xChainages[p]);
                    mPoints.AddRange(KXCS.CS.mPoints);
                }

                // Sets a shared report setting as a side effect, visible to other code after this
                // call; the filter below reads it back, so it selects level xLevelNo.
                CQBVar.KX.LineNoForReport = xLevelNo;

                var FilteredPoints = mPoints.FindAll(p => p.LvNo == CQBVar.KX.LineNoForReport);
                FilteredPoints = FilteredPoints.OrderBy(p => p.CH).ToList();

                //get unique chainages
                List<double> xxChainages = new List<double>();
                List<double> xxOS = new List<double>();
                // Collects distinct chainages and offsets with exact equality. Points (100,-5),
                // (100,5), (120,-5) give chainages [100,120] and offsets [-5,5]. The repeated
                // Contains scans make this quadratic in the point count.
                for (int i = 0; i < FilteredPoints.Count; i++)
                {
                    if (!xxChainages.Contains(FilteredPoints[i].CH))
                    {
                        xxChainages.Add(FilteredPoints[i].CH);
                    }
                    if (!xxOS.Contains(FilteredPoints[i].OS))
                    {
                        xxOS.Add(FilteredPoints[i].OS);
                    }
                }
                xxChainages.Sort();
                xxOS.Sort();

                //start print
                WS.Columns[0].Width = 200;
                // Column 0 holds chainages and columns 1 onward hold one distinct offset each.
                // Headers are rounded to 3 places, while matching below compares raw values.
                Row r1 = WS.Rows[0];
                r1[0].Value = "CH/OS";
                r1.Style = xStyles["BOLDGRAY"];
                WS.FreezePanes(0, 0);
                for (int j = 0; j < xxOS.Count; j++)
                {
                    r1[j + 1].Value = Math.Round(xxOS[j], 3);
                }

                // Chainage i goes on sheet row i+1, under the header.
                for (int i = 0; i < xxChainages.Count; i++)
                {
                    r1 = WS.Rows[i + 1];
                    r1[0].Value = xxChainages[i];

                    // Never empty, because every chainage in xxChainages was taken from a point in
                    // FilteredPoints.
                    var FilteredPoints2 = FilteredPoints.FindAll(p => p.CH == xxChainages[i]);
                    FilteredPoints2 = FilteredPoints2.OrderBy(p => p.OS).ToList();
                    int k = 0;
                    // Merge walk over two ascending lists: k moves to the next point only when
                    // offset j equals it, and offsets with no point stay blank. With offsets
                    // [-5,0,5] and points at -5 and 5: j=0 writes column 1, j=1 skips, j=2 writes
                    // column 3, and k reaches 2 so the loop breaks.
                    for (int j = 0; j < xxOS.Count; j++)
                    {
                        if (xxOS[j] == FilteredPoints2[k].OS)
                        {
                            r1[j + 1].Value = Math.Round(FilteredPoints2[k].Z, 3);
                            k++;
                            if (k>FilteredPoints2.Count-1)
                            {
                                break;
                            }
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
        public static bool SecAreas(int xV1, int xV2, Worksheet WS, List<int>  xTypes,
            StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                string ss1 = KXLevels.GetNameByNo(xV1);
                string ss2 = KXLevels.GetNameByNo(xV2);

                List<KXRepArea> xRepAreas = new List<KXRepArea>();

                // CalSecAreas fills xRepAreas; if it fails, the report stops and leaves the
                // cleared sheet.
                if (!CalSecAreas(xV1, xV2, ref xRepAreas, xTypes))
                {
                    return false;
                }

                // Runs before the sort, so it sees the list in CalSecAreas order. The mMF factors
                // read below are the values it leaves.
                ApplyDedToCutFillAreas(ref xRepAreas);

                // Volumes pair each section with the one before it, so the list must be in
                // ascending chainage order.
                xRepAreas = xRepAreas.OrderBy(p => p.mCH).ToList();
                mRowNo = 0;
                double CutVol = 0, totcut = 0, totfill = 0, FillVol = 0, CutArea = 0, FillArea = 0, PrevCutArea = 0, PrevFillArea = 0;
                // xRepAreas is not empty here, because CalSecAreas returns false when it finds no
                // chainages. Any other exception is caught below and returns false with the sheet already cleared.
                double xPrevCH = xRepAreas[0].mCH;

                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 200;
                WS.Columns[4].Width = 200;
                WS.Columns[5].Width = 200;
                WS.Columns[6].Width = 200;
                WS.Columns[7].Width = 200;
                WS.Columns[8].Width = 200;

                Row R = WS.Rows[mRowNo];
                R.Style = xStyles["BOLDGRAY"];
                WS.FreezeRows(0);
                R[0].Value = "CH";
                R[1].Value = "CutArea";
                R[2].Value = "FillArea";
                R[3].Value = "AvgCut";
                R[4].Value = "AvgFill";
                R[5].Value = "CutVol";
                R[6].Value = "FillVol";
                R[7].Value = "TotCut";
                R[8].Value = "TotFill";
                mRowNo++;
                R = WS.Rows[mRowNo];
                // The first section has no previous section to pair with, so only its areas are
                // shown and the other columns are dashes.
                R[0].Value = Math.Round(xRepAreas[0].mCH, 3);
                R[1].Value = Math.Round(xRepAreas[0].mCutArea, 3);
                R[2].Value = Math.Round(xRepAreas[0].mFillArea, 3);
                R[3].Value = "-";
                R[4].Value = "-";
                R[5].Value = "-";
                R[6].Value = "-";
                R[7].Value = "-";
                R[8].Value = "-";
                PrevCutArea = xRepAreas[0].mCutArea;
                PrevFillArea = xRepAreas[0].mFillArea;
                // End-area method: volume = span × (previous area + current area) / 2. CH 100 with
                // cut 10 and CH 120 with cut 14 give (20 × 24) / 2 = 240.
                for (int p = 1; p < xRepAreas.Count; p++)
                {
                    mRowNo++;
                    R = WS.Rows[mRowNo];
                    CutVol = FillVol = CutArea = FillArea = 0;
                    double xxPrev = xPrevCH;
                    xPrevCH = xRepAreas[p].mCH;
                    // Areas are rounded to 3 places before use and kept as
                    // PrevCutArea/PrevFillArea, so the next span also uses rounded areas.
                    CutArea = Math.Round(xRepAreas[p].mCutArea, 3);
                    FillArea = Math.Round(xRepAreas[p].mFillArea, 3);
                    CutVol = Math.Round(((xPrevCH - xxPrev) * (CutArea + PrevCutArea)) / 2, 3);
                    FillVol = Math.Round(((xPrevCH - xxPrev) * (FillArea + PrevFillArea)) / 2, 3);
                    // The running totals are rounded to 4 places at each step. The displayed
                    // totals are therefore sums of rounded volumes, not of the raw ones. A span
                    // ending at a zero mMF (a deducted range) adds nothing.
                    totcut = Math.Round(totcut + CutVol * xRepAreas[p].mMF, 4);
                    totfill = Math.Round(totfill + FillVol * xRepAreas[p].mMF, 4);
                    R[0].Value = Math.Round(xPrevCH, 3);
                    R[1].Value = Math.Round(CutArea, 3);
                    R[2].Value = Math.Round(FillArea, 3);
                    // A zero mMF hides the average and volume columns for this row.
                    if (xRepAreas[p].mMF == 0)
                    {
                        R[3].Value = "-";
                        R[4].Value = "-";
                        R[5].Value = "-";
                        R[6].Value = "-";
                    }
                    else
                    {
                        R[3].Value = Math.Round(((CutArea + PrevCutArea) / 2), 3);
                        R[4].Value = Math.Round(((FillArea + PrevFillArea) / 2), 3);
                        // These columns show the span volume before mMF is applied; only the
                        // totals are scaled by it.
                        R[5].Value = Math.Round(CutVol, 3);
                        R[6].Value = Math.Round(FillVol, 3);
                    }

                    // Totals accumulate from the first chainage and appear on every row, including
                    // rows whose other columns are dashes.
                    R[7].Value = Math.Round(totcut, 3);
                    R[8].Value = Math.Round(totfill, 3);
                    PrevCutArea = Math.Round(CutArea, 3);
                    PrevFillArea = Math.Round(FillArea, 3);
                }
                return true;
            }
            catch (Exception)
            {
                return false; ;
            }
        }

        /// <summary>
        /// Appends one KXRepArea per report chainage to xRepAreas without clearing it first.
        /// Returns false when there are no chainages or on any exception; an exception can leave
        /// some entries already added.
        /// </summary>
        internal static bool CalSecAreas(int xV1, int xV2, ref List<KXRepArea> xRepAreas, List<int> xTypes)
        {
            try
            {
                List<double> xxChainages = xGetRepChainages(xTypes);
                if(xxChainages.Count==0)
                {
                    return false;
                }
                string ss1 = KXLevels.GetNameByNo(xV1);
                string ss2 = KXLevels.GetNameByNo(xV2);
                double ttArea1 = 0, ttArea2 = 0;

                // The first chainage is handled before the loop, and its areas are stored
                // unrounded. Later chainages are rounded to 3 places.
                KXCS.Deserialise(xxChainages[0]);
                List<KXPoint> mPoints = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV1);
                List<KXPoint> mPoints2 = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV2);

                ttArea1 = 0;
                ttArea2 = 0;
                List<gRepAreaDetails> xxDetails2 = new List<gRepAreaDetails>();
                // Points are passed in stored order, whereas SecDetails sorts them by OS first.
                // The two areas come back through the ref arguments and go to KXRepArea in that
                // order. The detail list is not used here.
                gKXArea.GetAreaLayer(mPoints, mPoints2, ref ttArea1, ref ttArea2, ref xxDetails2);
                xRepAreas.Add(new KXRepArea(xxChainages[0], ttArea1, ttArea2, 1));

                for (int i = 1; i < xxChainages.Count; i++)
                {
                    KXCS.Deserialise(xxChainages[i]);
                    ttArea1 = 0;
                    ttArea2 = 0;
                    // Fresh filtered lists for each chainage, taken from the section just loaded.
                    List<KXPoint> xmPoints = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV1);
                    List<KXPoint> xmPoints2 = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV2); ;
                    ttArea1 = 0;
                    ttArea2 = 0;
                    List<gRepAreaDetails> yDetails = new List<gRepAreaDetails>();
                    gKXArea.GetAreaLayer(xmPoints, xmPoints2, ref ttArea1, ref ttArea2, ref yDetails);
                    ttArea1 = Math.Round(ttArea1, 3);
                    ttArea2 = Math.Round(ttArea2, 3);
                    xRepAreas.Add(new KXRepArea(xxChainages[i], ttArea1, ttArea2, 1));
                }
                
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool SecDetails(int xV1, int xV2, Worksheet WS,List<int> xTypes, 
            StyleCollection xStyles)
        {
            WS.GetUsedRange().Clear();
            try
            {
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 300;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 300;
                WS.Columns[6].Width = 300;
                WS.Columns[7].Width = 200;
                WS.Columns[8].Width = 200;
                WS.Columns[9].Width = 200;
                WS.Columns[10].Width = 200;
                WS.Columns[11].Width = 300;
                WS.Columns[12].Width = 300;


                string ss1 = KXLevels.GetNameByNo(xV1);
                string ss2 = KXLevels.GetNameByNo(xV2);
                int digs = 3;
                // Each chainage block pre-increments before writing its header, so starting at -1
                // puts the first header on row 0.
                mRowNo = -1;
                double ll1=0, ll2=0, tcut=0, tfill=0;

                ll1 = 0;
                ll2 = 0;

                List<gRepAreaDetails> xxDetails = new List<gRepAreaDetails>();

                List<double> xChainages = xGetRepChainages (xTypes);

                // Each chainage gets its own block: a header row, one row per area segment, a
                // totals row, and then one empty row.
                for (int p = 0; p < xChainages.Count; p++)
                {
                    mRowNo++;
                    Row R = WS.Rows[mRowNo];
                    R.Style = xStyles["BOLDGRAY"];
                    WS.FreezeRows(0);
                    R[0].Value = "CH";
                    R[1].Value = "OS-L";
                    R[2].Value = "OS-R";
                    // The RL headers carry the two level names, so the columns show which level
                    // each RL comes from.
                    R[3].Value = "RL-L (" + ss1 + ")";
                    R[4].Value = "RL-R (" + ss1 + ")";
                    R[5].Value = "RL-L (" + ss2 + ")";
                    R[6].Value = "RL-R (" + ss2 + ")";
                    R[7].Value = "Width";
                    R[8].Value = "H-L";
                    R[9].Value = "H-R";
                    R[10].Value = "AvgH";
                    R[11].Value = "CutArea";
                    R[12].Value = "FillArea";

                    KXCS.Deserialise(xChainages[p]);

                    List<KXPoint> xPoints = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV1);
                    List<KXPoint> xPoints2 = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV2);

                    // Points are sorted by offset before the area calculation, unlike in
                    // CalSecAreas.
                    xPoints = xPoints.OrderBy(p => p.OS).ToList();
                    xPoints2 = xPoints2.OrderBy(p => p.OS).ToList();

                    ll1 = 0;
                    ll2 = 0;
                    tcut = tfill = 0;
                    List<gRepAreaDetails> xxDetails2 = new List<gRepAreaDetails>();
                    gKXArea.GetAreaLayer(xPoints, xPoints2, ref ll1, ref ll2, ref xxDetails2);

                    // A chainage with no segments still gets one all-zero row, so it appears in
                    // the report.
                    if(xxDetails2.Count==0 )
                    {
                        xxDetails2.Add(new gRepAreaDetails(xChainages[p],0,0,0,0,0,0,0,0));
                    }

                    double hl = 0;double hr = 0;
                    for (int k = 0; k < xxDetails2.Count; k++)
                    {
                        mRowNo++;
                        Row R2 = WS.Rows[mRowNo];
                        R2[0].Value = Math.Round(xChainages[p], 3);
                        R2[1].Value = Math.Round(xxDetails2[k].OS1, digs);
                        R2[2].Value = Math.Round(xxDetails2[k].OS2, digs);
                        R2[3].Value = Math.Round(xxDetails2[k].RL11, digs);
                        R2[4].Value = Math.Round(xxDetails2[k].RL12, digs);
                        R2[5].Value = Math.Round(xxDetails2[k].RL21, digs);
                        R2[6].Value = Math.Round(xxDetails2[k].RL22, digs);
                        // Width is OS2 − OS1, and heights are second level minus first level. OS
                        // -5 to 0 with RL11 100.2, RL21 101.0, RL12 100.4, RL22 100.8 gives width
                        // 5, H-L 0.8, H-R 0.4 and AvgH 0.6.
                        R2[7].Value = Math.Round(xxDetails2[k].OS2 - xxDetails2[k].OS1, digs);
                        hl=Math.Round(xxDetails2[k].RL21 - xxDetails2[k].RL11, digs);
                        hr = Math.Round(xxDetails2[k].RL22 - xxDetails2[k].RL12, digs);
                        R2[8].Value = Math.Round(hl, 3);
                        R2[9].Value = Math.Round(hr,3);
                        R2[10].Value = Math.Round( (hl/2) + (hr/2), digs);
                        R2[11].Value = Math.Round(xxDetails2[k].ACut, digs);
                        R2[12].Value = Math.Round(xxDetails2[k].AFill, digs);
                        // Totals add the unrounded segment areas, so they can differ in the last
                        // place from the sum of the displayed values.
                        tcut += xxDetails2[k].ACut;
                        tfill += xxDetails2[k].AFill;
                    }
                    //totals
                    mRowNo++;
                    Row R3 = WS.Rows[mRowNo];
                    R3[0].Value = Math.Round(xChainages[p], 3);
                    R3[1].Value = "-";
                    R3[2].Value = "-";
                    R3[3].Value = "-";
                    R3[4].Value = "-";
                    R3[5].Value = "-";
                    R3[6].Value = "-";
                    R3[7].Value = "-";
                    R3[8].Value = "-";
                    R3[9].Value = "-";
                    R3[10].Value = "-";
                    R3[11].Value = Math.Round(tcut, digs);
                    R3[12].Value = Math.Round(tfill, digs);
                    // This extra increment, after the one for the totals row, leaves one empty row
                    // before the next block's header.
                    mRowNo++;
                }
                return true;
            }
            catch
            {
                // The catch takes any exception; rows already written stay on the sheet.
                return false;
            }
        }
    }
}
