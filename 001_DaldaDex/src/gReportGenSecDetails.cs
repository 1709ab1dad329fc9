/*
 * Writes per-chainage cross-section detail reports into a DevExpress worksheet, comparing two
 * levels picked by level number, in two column layouts. Each method clears the sheet and gets
 * chainages from xGetRepChainages. For each chainage it loads the section with KXCS.Deserialise
 * and keeps the points whose LvNo matches xV1 or xV2. It passes both lists to
 * gKXArea.GetAreaLayer, which fills a list of gRepAreaDetails strips. The strips become a block of
 * rows: a header, a start row, one row per strip end with gap rows where strips do not touch, a
 * totals row and a blank row. Both methods share the class-level row cursor mRowNo and reset it at
 * the start.
 */
using System;
using System.Collections.Generic;

using DevExpress.Spreadsheet;
using DrareRel;

namespace DaldaDex
{
    public partial class gReportGen
    {
        /// <summary>
        /// Writes nine columns per row, with one signed height H per offset. Returns true once
        /// every chainage is written. Returns false if any step inside the try throws, and any rows
        /// already written stay on the sheet.
        /// </summary>
        public static bool SecDetailsA(int xV1, int xV2, DevExpress.Spreadsheet.Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            // This clear runs before the try, so an exception here reaches the caller instead of
            // becoming false. It also removes rows from an earlier, longer report, because the
            // code below only writes the cells it reaches.
            WS.GetUsedRange().Clear();
            try
            {
                // Widths are set for columns 0 to 8, the nine columns this layout writes.
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 300;
                WS.Columns[4].Width = 300;
                WS.Columns[5].Width = 200;
                WS.Columns[6].Width = 300;
                WS.Columns[7].Width = 200;
                WS.Columns[8].Width = 200;


                string vVLN1 = KXLevels.GetNameByNo(xV1);
                string vVLN2 = KXLevels.GetNameByNo(xV2);

                // Sets the decimal places for offsets, levels, widths, heights and areas.
                // Chainages are rounded to 3 places separately.
                int vDP = 3;

                // Starting at -1 lets every row write pre-increment the cursor, so the first
                // header lands on row 0.
                mRowNo = -1;
                double j = 0;
                double k = 0;
                double vTAV;
                double vTAV1 = vTAV = 0.0;
                double vAreaFill = 0, vAreaCut = 0, vAreaCut1 = 0;

                List<gRepAreaDetails> vAreaList = new List<gRepAreaDetails>();

                // One block is written per chainage, in list order. An empty list writes nothing
                // and still returns true.
                List<double> vChainages = xGetRepChainages(xTypes);

                // FreezeRows(0) keeps the sheet's first row, which is the first block's header,
                // frozen while scrolling.
                WS.FreezeRows(0);

                for (int i = 0; i < vChainages.Count; i++)
                {
                    mRowNo++;
                    Row vRW = WS.Rows[mRowNo];

                    vRW.Style = xStyles["BOLDGRAY"];

                    vRW[0].Value = "CH";
                    vRW[1].Value = "OS";
                    vRW[2].Value = "RL-L";
                    vRW[3].Value = "RL-R";
                    vRW[4].Value = "Width";
                    vRW[5].Value = "H";
                    vRW[6].Value = "AvgH";
                    vRW[7].Value = "CutArea";
                    vRW[8].Value = "FillArea";

                    // Deserialise loads this chainage's section into KXCS.CS, which the next lines
                    // read, so it must come first. A level with no points at this chainage gives
                    // an empty list.
                    KXCS.Deserialise(vChainages[i]);

                    List<KXPoint> vLVPointsA = new List<KXPoint>();
                    List<KXPoint> vLVPointsB = new List<KXPoint>();

                    vLVPointsA = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV1);
                    vLVPointsB = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV2);

                    j = 0;
                    k = 0;

                    // The totals are reset for every chainage, so each totals row covers only its
                    // own chainage's strips.
                    vAreaCut = vAreaCut1 = 0;
                    vAreaCut1 = vAreaFill = 0;

                    // A fresh list is created before each call so strips from the previous
                    // chainage cannot carry over into this block.
                    vAreaList = new List<gRepAreaDetails>();
                    gKXArea.GetAreaLayer(vLVPointsA, vLVPointsB, ref j, ref k, ref vAreaList);


                    // When there are no strips, one entry of zeros is added so the [0] reads below
                    // stay in range. The block then shows the chainage with zero offsets, heights
                    // and areas.
                    if (vAreaList.Count == 0)
                    {
                        vAreaList.Add(new gRepAreaDetails(vChainages[i], 0, 0, 0, 0, 0, 0, 0, 0));
                    }

                    double vSubH = 0, vSubH1 = 0;
                    
                    #region Set OS
                    
                    // The first data row is the left edge of strip 0 at OS1. H is RL21 minus RL11,
                    // and Width, AvgH and the areas show "-" because no strip has been covered
                    // yet.
                    mRowNo++;
                    vRW = WS.Rows[mRowNo];
                    
                    vRW[0].Value = Math.Round(vChainages[i], 3);
                    vRW[1].Value = Math.Round(vAreaList[0].OS1, vDP);
                    vRW[2].Value = Math.Round(vAreaList[0].RL11, vDP);
                    vRW[3].Value = Math.Round(vAreaList[0].RL21, vDP);
                    vRW[4].Value = "-";
                    vSubH = Math.Round(vAreaList[0].RL21 - vAreaList[0].RL11, vDP);
                    vRW[5].Value = Math.Round(vSubH, 3);
                    vRW[6].Value = "-";
                    vRW[7].Value = "-";
                    vRW[8].Value = "-";

                    // The second row is the right edge of strip 0. Width is OS2 minus OS1, and
                    // AvgH is the mean of the rounded heights at both edges. Example: heights 0.4
                    // at OS1 and 0.6 at OS2 give AvgH 0.5.
                    mRowNo++;
                    vRW = WS.Rows[mRowNo];

                    vRW[0].Value = Math.Round(vChainages[i], 3);
                    vRW[1].Value = Math.Round(vAreaList[0].OS2, vDP);
                    vRW[2].Value = Math.Round(vAreaList[0].RL12, vDP);
                    vRW[3].Value = Math.Round(vAreaList[0].RL22, vDP);
                    vRW[4].Value = Math.Round(vAreaList[0].OS2 - vAreaList[0].OS1, vDP);
                    vSubH = Math.Round(vAreaList[0].RL21 - vAreaList[0].RL11, vDP);
                    vSubH1 = Math.Round(vAreaList[0].RL22 - vAreaList[0].RL12, vDP);
                    vRW[5].Value = Math.Round(vSubH1, 3);
                    vRW[6].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                    vRW[7].Value = Math.Round(vAreaList[0].ACut, vDP);
                    vRW[8].Value = Math.Round(vAreaList[0].AFill, vDP);

                    // The totals start with strip 0 here, and later strips add to them in the
                    // loop.
                    vAreaCut += vAreaList[0].ACut;
                    vAreaFill += vAreaList[0].AFill;
                    
                    #endregion

                    // Each further strip adds one row at its right edge, preceded by a gap row
                    // when it does not start where the previous strip ended. Example: strips 0–5,
                    // 5–10 and 12–15 give rows at 0, 5 and 10, then a gap row at 12 with Width 2
                    // and zeros, then a row at 15 with Width 3.
                    for (int w = 1; w < vAreaList.Count; w++)
                    {

                        #region Set TO

                        // This is an exact double comparison, so any difference between OS1 and
                        // the previous OS2, however small, produces a gap row.
                        if (vAreaList[w].OS1 != vAreaList[w - 1].OS2)
                        {
                            mRowNo++;
                            Row vRWC = WS.Rows[mRowNo];
                            WS.FreezeRows(0);
                            vRWC[0].Value = Math.Round(vChainages[i], 3);
                            vRWC[1].Value = Math.Round(vAreaList[w].OS1, vDP);
                            vRWC[2].Value = Math.Round(vAreaList[w].RL11, vDP);
                            vRWC[3].Value = Math.Round(vAreaList[w].RL21, vDP);
                            // The gap row's Width is the distance from the previous strip's right
                            // edge to this strip's left edge. Its heights and areas are written as
                            // the text "0".
                            vRWC[4].Value = Math.Round(vAreaList[w].OS1 - vAreaList[w - 1].OS2, vDP);
                            vSubH = 0;
                            vSubH1 = 0;
                            vRWC[5].Value = "0";
                            vRWC[6].Value = "0";
                            vRWC[7].Value = "0";
                            vRWC[8].Value = "0";

                        }

                        #endregion

                        #region Set OS

                        mRowNo++;
                        Row vRW1 = WS.Rows[mRowNo];
                        WS.FreezeRows(0);
                        vRW1[0].Value = Math.Round(vChainages[i], 3);
                        vRW1[1].Value = Math.Round(vAreaList[w].OS2, vDP);
                        vRW1[2].Value = Math.Round(vAreaList[w].RL12, vDP);
                        vRW1[3].Value = Math.Round(vAreaList[w].RL22, vDP);
                        vRW1[4].Value = Math.Round(vAreaList[w].OS2 - vAreaList[w].OS1, vDP);
                        // The left-edge height RL21 minus RL11 feeds AvgH, even though column 5
                        // shows only the right-edge height.
                        vSubH = Math.Round(vAreaList[w].RL21 - vAreaList[w].RL11, vDP);
                        vSubH1 = Math.Round(vAreaList[w].RL22 - vAreaList[w].RL12, vDP);
                        
                        vRW1[5].Value = Math.Round(vSubH1, 3);
                        vRW1[6].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                        vRW1[7].Value = Math.Round(vAreaList[w].ACut, vDP);
                        vRW1[8].Value = Math.Round(vAreaList[w].AFill, vDP);

                        vAreaCut += vAreaList[w].ACut;
                        vAreaFill += vAreaList[w].AFill;

                        #endregion
                    }


                    #region Set OT
                    // The totals row fills only the chainage and the summed cut and fill areas of
                    // all strips at this chainage.
                    mRowNo++;
                    Row vRX = WS.Rows[mRowNo];
                    vRX[0].Value = Math.Round(vChainages[i], 3);
                    vRX[1].Value = "-";
                    vRX[2].Value = "-";
                    vRX[3].Value = "-";
                    vRX[4].Value = "-";
                    vRX[5].Value = "-";
                    vRX[6].Value = "-";
                    vRX[7].Value = Math.Round(vAreaCut, vDP);
                    vRX[8].Value = Math.Round(vAreaFill, vDP);

                    #endregion

                    // Skipping one row leaves a blank line between chainage blocks, so the next
                    // header goes below it.
                    mRowNo++; //ADD AN EMPTY ROW
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same flow as SecDetailsA but writes eleven columns. Each height and average
        /// height goes to either the cut or the fill columns by its sign, with negative values on
        /// the cut side. Returns false if anything inside the try throws, leaving any rows already
        /// written.
        /// </summary>
        public static bool SecDetailsB(int xV1, int xV2, DevExpress.Spreadsheet.Worksheet WS, List<int> xTypes, StyleCollection xStyles)
        {
            // As in SecDetailsA, the clear runs outside the try, so its exceptions reach the
            // caller.
            WS.GetUsedRange().Clear();
            try
            {
                // Widths are set for columns 0 to 10, the eleven columns of this layout.
                WS.Columns[0].Width = 200;
                WS.Columns[1].Width = 200;
                WS.Columns[2].Width = 200;
                WS.Columns[3].Width = 200;
                WS.Columns[4].Width = 200;
                WS.Columns[5].Width = 200;
                WS.Columns[6].Width = 300;
                WS.Columns[7].Width = 300;
                WS.Columns[8].Width = 300;
                WS.Columns[9].Width = 300;
                WS.Columns[10].Width = 200;


                string vVLN1 = KXLevels.GetNameByNo(xV1);
                string vVLN2 = KXLevels.GetNameByNo(xV2);

                int vDP = 3;

                mRowNo = -1;
                double j = 0;
                double k = 0;
                double vTAV;
                double vTAV1 = vTAV = 0.0;
                double vAreaFill = 0, vAreaCut = 0, vAreaCut1 = 0;

                List<gRepAreaDetails> vAreaList = new List<gRepAreaDetails>();

                List<double> vChainages = xGetRepChainages(xTypes);

                for (int i = 0; i < vChainages.Count; i++)
                {
                    mRowNo++;
                    Row vRW = WS.Rows[mRowNo];
                    vRW.Style = xStyles["BOLDGRAY"];
                    // Here the top-row freeze is repeated inside the loop for every block, and it
                    // still freezes only the sheet's first row.
                    WS.FreezeRows(0);

                    vRW[0].Value = "CH";
                    vRW[1].Value = "OS";
                    vRW[2].Value = "RL-L";
                    vRW[3].Value = "RL-R";
                    vRW[4].Value = "Width";
                    vRW[5].Value = "Cut-H";
                    vRW[6].Value = "Fill-H";
                    vRW[7].Value = "Cut-AvgH";
                    vRW[8].Value = "Fill-AvgH";
                    vRW[9].Value = "CutArea";
                    vRW[10].Value = "FillArea";

                    // The section must be loaded before KXCS.CS.mPoints is read for this
                    // chainage's two levels.
                    KXCS.Deserialise(vChainages[i]);

                    List<KXPoint> vLVPointsA = new List<KXPoint>();
                    List<KXPoint> vLVPointsB = new List<KXPoint>();

                    vLVPointsA = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV1);
                    vLVPointsB = KXCS.CS.mPoints.FindAll(p => p.LvNo == xV2);

                    j = 0;
                    k = 0;

                    // The totals are zeroed for every chainage, so each totals row covers only its
                    // own block.
                    vAreaCut = vAreaCut1 = 0;
                    vAreaCut1 = vAreaFill = 0;

                    vAreaList = new List<gRepAreaDetails>();
                    gKXArea.GetAreaLayer(vLVPointsA, vLVPointsB, ref j, ref k, ref vAreaList);

                    // When there are no strips, one entry of zeros is added so the [0] reads below
                    // stay in range.
                    if (vAreaList.Count == 0)
                    {
                        vAreaList.Add(new gRepAreaDetails(vChainages[i], 0, 0, 0, 0, 0, 0, 0, 0));
                    }

                    double vSubH = 0, vSubH1 = 0;

                    #region Set OS
                    
                    mRowNo++;
                    vRW = WS.Rows[mRowNo];
                    vRW[0].Value = Math.Round(vChainages[i], 3);
                    vRW[1].Value = Math.Round(vAreaList[0].OS1, vDP);
                    vRW[2].Value = Math.Round(vAreaList[0].RL11, vDP);
                    vRW[3].Value = Math.Round(vAreaList[0].RL21, vDP);
                    vRW[4].Value = "-";
                    vSubH = Math.Round(vAreaList[0].RL21 - vAreaList[0].RL11, vDP);
                    // At the left edge, a negative height goes to Cut-H and any other value,
                    // including zero, goes to Fill-H. Example: RL11 10.2 and RL21 10.0 give -0.2
                    // under Cut-H.
                    if (vSubH < 0)
                    {
                        vRW[5].Value = Math.Round(vSubH, 3);
                        vRW[6].Value = "-";
                    }
                    else
                    {
                        vRW[5].Value = "-";
                        vRW[6].Value = Math.Round(vSubH, 3);
                    }
                    vRW[7].Value = "-";
                    vRW[8].Value = "-";
                    vRW[9].Value = "-";
                    vRW[10].Value = "-";
                    
                    mRowNo++;
                    vRW = WS.Rows[mRowNo];

                    vRW[0].Value = Math.Round(vChainages[i], 3);
                    vRW[1].Value = Math.Round(vAreaList[0].OS2, vDP);
                    vRW[2].Value = Math.Round(vAreaList[0].RL12, vDP);
                    vRW[3].Value = Math.Round(vAreaList[0].RL22, vDP);
                    vRW[4].Value = Math.Round(vAreaList[0].OS2 - vAreaList[0].OS1, vDP);
                    vSubH = Math.Round(vAreaList[0].RL21 - vAreaList[0].RL11, vDP);
                    vSubH1 = Math.Round(vAreaList[0].RL22 - vAreaList[0].RL12, vDP);
                    // The right-edge height chooses the side first. Only when it is exactly zero
                    // does the left-edge height decide, and column 5 or 6 then shows that zero. If
                    // both are zero, columns 5 to 8 stay blank. Example: left -0.4 and right 0
                    // give Cut-H 0 and Cut-AvgH -0.2.
                    if (vSubH1 < 0)
                    {
                        vRW[5].Value = Math.Round(vSubH1, 3);
                        vRW[6].Value = "-";
                        vRW[7].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                        vRW[8].Value = "-";
                    }
                    else if (vSubH1 > 0)
                    {
                        vRW[5].Value = "-";
                        vRW[6].Value = Math.Round(vSubH1, 3);
                        vRW[7].Value = "-";
                        vRW[8].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                    }
                    else if (vSubH < 0)
                    {
                        vRW[5].Value = Math.Round(vSubH1, 3);
                        vRW[6].Value = "-";
                        vRW[7].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                        vRW[8].Value = "-";
                    }
                    else if (vSubH > 0)
                    {
                        vRW[5].Value = "-";
                        vRW[6].Value = Math.Round(vSubH1, 3);
                        vRW[7].Value = "-";
                        vRW[8].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                    }
                    
                    vRW[9].Value = Math.Round(vAreaList[0].ACut, vDP);
                    vRW[10].Value = Math.Round(vAreaList[0].AFill, vDP);

                    // Plain assignment starts this chainage's totals from strip 0, and the later
                    // strips add to them with +=.
                    vAreaCut = vAreaList[0].ACut;
                    vAreaFill = vAreaList[0].AFill;
                    
                    #endregion

                    // The gap and strip-row rules are the same as in SecDetailsA. A gap row writes
                    // 0 into all six height and area columns, 5 to 10.
                    for (int w = 1; w < vAreaList.Count; w++)
                    {

                        #region Set TO

                        if (vAreaList[w].OS1 != vAreaList[w - 1].OS2)
                        {
                            mRowNo++;
                            vRW = WS.Rows[mRowNo];
                            vRW[0].Value = Math.Round(vChainages[i], 3);
                            vRW[1].Value = Math.Round(vAreaList[w].OS1, vDP);
                            vRW[2].Value = Math.Round(vAreaList[w].RL11, vDP);
                            vRW[3].Value = Math.Round(vAreaList[w].RL21, vDP);
                            vRW[4].Value = Math.Round(vAreaList[w].OS1 - vAreaList[w - 1].OS2, vDP);
                            vSubH = 0;
                            vSubH1 = 0;
                            vRW[5].Value = "0";
                            vRW[6].Value = "0";
                            vRW[7].Value = "0";
                            vRW[8].Value = "0";
                            vRW[9].Value = "0";
                            vRW[10].Value = "0";
                        }

                        #endregion

                        #region Set OS
                        
                        mRowNo++;
                        vRW = WS.Rows[mRowNo];

                        vRW[0].Value = Math.Round(vChainages[i], 3);
                        vRW[1].Value = Math.Round(vAreaList[w].OS2, vDP);
                        vRW[2].Value = Math.Round(vAreaList[w].RL12, vDP);
                        vRW[3].Value = Math.Round(vAreaList[w].RL22, vDP);
                        vRW[4].Value = Math.Round(vAreaList[w].OS2 - vAreaList[w].OS1, vDP);
                        vSubH = Math.Round(vAreaList[w].RL21 - vAreaList[w].RL11, vDP);
                        vSubH1 = Math.Round(vAreaList[w].RL22 - vAreaList[w].RL12, vDP);
                        // Uses the same sign rule as the right edge of strip 0. The right-edge
                        // height decides first, and the left-edge height decides only when the
                        // right-edge height is zero.
                        if (vSubH1 < 0)
                        {
                            vRW[5].Value = Math.Round(vSubH1, 3);
                            vRW[6].Value = "-";
                            vRW[7].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                            vRW[8].Value = "-";
                        }
                        else if (vSubH1 > 0)
                        {
                            vRW[5].Value = "-";
                            vRW[6].Value = Math.Round(vSubH1, 3);
                            vRW[7].Value = "-";
                            vRW[8].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                        }
                        else if (vSubH < 0)
                        {
                            vRW[5].Value = Math.Round(vSubH1, 3);
                            vRW[6].Value = "-";
                            vRW[7].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                            vRW[8].Value = "-";
                        }
                        else if (vSubH > 0)
                        {
                            vRW[5].Value = "-";
                            vRW[6].Value = Math.Round(vSubH1, 3);
                            vRW[7].Value = "-";
                            vRW[8].Value = Math.Round((vSubH / 2 + vSubH1 / 2), vDP);
                        }
                        
                        // Areas are written unsigned into their own columns regardless of which
                        // height side was chosen above.
                        vRW[9].Value = Math.Round(vAreaList[w].ACut, vDP);
                        vRW[10].Value = Math.Round(vAreaList[w].AFill, vDP);

                        vAreaCut += vAreaList[w].ACut;
                        vAreaFill += vAreaList[w].AFill;

                        #endregion
                    }


                    #region Set OT
                    // The totals row fills only the chainage and the summed cut and fill areas,
                    // with "-" in the other columns.
                    mRowNo++;
                    vRW = WS.Rows[mRowNo];

                    vRW[0].Value = Math.Round(vChainages[i], 3);
                    vRW[1].Value = "-";
                    vRW[2].Value = "-";
                    vRW[3].Value = "-";
                    vRW[4].Value = "-";
                    vRW[5].Value = "-";
                    vRW[6].Value = "-";
                    vRW[7].Value = "-";
                    vRW[8].Value = "-";
                    vRW[9].Value = Math.Round(vAreaCut, vDP);
                    vRW[10].Value = Math.Round(vAreaFill, vDP);

                    #endregion

                    // Skipping one row leaves a blank line before the next chainage's header.
                    mRowNo++; //ADD AN EMPTY ROW
                }

                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
